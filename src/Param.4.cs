using System;
using System.Windows.Forms;

namespace LDS3000RC
{
    /// <summary>
    /// This class handles all parameter stuff
    /// </summary>
    public partial class Param
    {
        /// <summary>
        /// Queues a read request for the device setting behind one entry of the settings list.
        /// Index is cast straight to ParaListEntry without a range check, so a value that matches
        /// no case below falls through the switch and queues nothing. Each case queues a plain
        /// READ_VALUE in NORMAL mode. Whether a command is actually added is decided inside
        /// WriteCommand2QueueIfConsistent, not here.
        /// </summary>
        public static void RequestParaListValue(int Index)
        {
            // Several list entries map onto one device setting, so the cases below are grouped.
            // Any entry added to ParaListEntry needs its own case here, or selecting it in the
            // list will never trigger a read.
            switch ((ParaListEntry)Index)
            {
                // The trigger entry and the three evaluation offset entries are all served by one
                // read of TriggerMBARLS. Reading any one of them refreshes the whole group.
                case ParaListEntry.TriggerMBARLS:
                case ParaListEntry.EvalOffsetVAC:
                case ParaListEntry.EvalOffsetSNIF:
                case ParaListEntry.EvalOffsetStandby:
                    FormMain.WriteCommand2QueueIfConsistent(TriggerMBARLS,
                        FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // The prompt calibration date entry has no setting of its own here and reads the
                // same DateTime setting as the date and time entry.
                case ParaListEntry.PromptCalDate:
                case ParaListEntry.DateTime:
                    FormMain.WriteCommand2QueueIfConsistent(DateTime, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.TLintern:
                    FormMain.WriteCommand2QueueIfConsistent(TLintern, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.TLexternVACnoMass:
                    FormMain.WriteCommand2QueueIfConsistent(TLexternVACnoMass, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // The three numbered VAC entries share the single TLexternVAC read, while the
                // entry without a mass number above uses its own setting.
                case ParaListEntry.TLexternVAC1:
                case ParaListEntry.TLexternVAC2:
                case ParaListEntry.TLexternVAC3:
                    FormMain.WriteCommand2QueueIfConsistent(TLexternVAC, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.TLexternSNIFnoMass:
                    FormMain.WriteCommand2QueueIfConsistent(TLexternSNIFnoMass, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // Same pattern as VAC: the three numbered SNIF entries share one read, and the
                // entry without a mass number is read separately.
                case ParaListEntry.TLexternSNIF1:
                case ParaListEntry.TLexternSNIF2:
                case ParaListEntry.TLexternSNIF3:
                    FormMain.WriteCommand2QueueIfConsistent(TLexternSNIF, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // The three numbered entries of each calibration factor group (VAC, SNIF, XL)
                // share one read for that group.
                case ParaListEntry.CalibrationFactorVAC1:
                case ParaListEntry.CalibrationFactorVAC2:
                case ParaListEntry.CalibrationFactorVAC3:
                    FormMain.WriteCommand2QueueIfConsistent(CalibrationFactorVAC, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.CalibrationFactorSNIF1:
                case ParaListEntry.CalibrationFactorSNIF2:
                case ParaListEntry.CalibrationFactorSNIF3:
                    FormMain.WriteCommand2QueueIfConsistent(CalibrationFactorSNIF, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.CalibrationFactorXL1:
                case ParaListEntry.CalibrationFactorXL2:
                case ParaListEntry.CalibrationFactorXL3:
                    FormMain.WriteCommand2QueueIfConsistent(CalibrationFactorXL, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.ChamberVolume:
                    FormMain.WriteCommand2QueueIfConsistent(ChamberVolume, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.AccumulationStatus:
                    FormMain.WriteCommand2QueueIfConsistent(AccumulationStatus, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // The machine factor entries follow the same rule as the calibration factors, with
                // one read per VAC or SNIF group of three.
                case ParaListEntry.MachineFactorVAC1:
                case ParaListEntry.MachineFactorVAC2:
                case ParaListEntry.MachineFactorVAC3:
                    FormMain.WriteCommand2QueueIfConsistent(MachineFactorVAC, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.MachineFactorSNIF1:
                case ParaListEntry.MachineFactorSNIF2:
                case ParaListEntry.MachineFactorSNIF3:
                    FormMain.WriteCommand2QueueIfConsistent(MachineFactorSNIF, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.EmissionSetCurrent:
                    FormMain.WriteCommand2QueueIfConsistent(EmissionSetCurrent, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.LeakrateThresholdFilter:
                    FormMain.WriteCommand2QueueIfConsistent(LeakrateThresholdFilter, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // The base entry and its _sel1 and _sel2 variants all read the same setting. The
                // same holds for the two gas factor groups that follow.
                case ParaListEntry.GasPercentage:
                case ParaListEntry.GasPercentage_sel1:
                case ParaListEntry.GasPercentage_sel2:
                    FormMain.WriteCommand2QueueIfConsistent(GasPercentage, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.EquivalenceGasFactorSNIF:
                case ParaListEntry.EquivalenceGasFactorSNIF_sel1:
                case ParaListEntry.EquivalenceGasFactorSNIF_sel2:
                    FormMain.WriteCommand2QueueIfConsistent(EquivalenceGasFactorSNIF, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.MolarMassEquivalenceGas:
                case ParaListEntry.MolarMassEquivalenceGas_sel1:
                case ParaListEntry.MolarMassEquivalenceGas_sel2:
                    FormMain.WriteCommand2QueueIfConsistent(MolarMassEquivalenceGas, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.Value500GOhm:
                    FormMain.WriteCommand2QueueIfConsistent(Value500GOhm, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.IZero3TimeConstant:
                    FormMain.WriteCommand2QueueIfConsistent(IZero3TimeConstant, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.MinPressureSniffer:
                    FormMain.WriteCommand2QueueIfConsistent(MinPressureSniffer, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.MaxPressureSniffer:
                    FormMain.WriteCommand2QueueIfConsistent(MaxPressureSniffer, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.MinPressureXLSniffer:
                    FormMain.WriteCommand2QueueIfConsistent(MinPressureXLSniffer, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.MaxPressureXLSniffer:
                    FormMain.WriteCommand2QueueIfConsistent(MaxPressureXLSniffer, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.MinPressureAQMode:
                    FormMain.WriteCommand2QueueIfConsistent(MinPressureAQMode, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.MaxPressureAQMode:
                    FormMain.WriteCommand2QueueIfConsistent(MaxPressureAQMode, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.BusModulAddress:
                    FormMain.WriteCommand2QueueIfConsistent(BusModulAddress, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // The minimum and maximum entries of each leak rate limit pair are both refreshed
                // by one read of the pair's setting.
                case ParaListEntry.LeakrateLimitsVAC_Min:
                case ParaListEntry.LeakrateLimitsVAC_Max:
                    FormMain.WriteCommand2QueueIfConsistent(LeakrateLimitsVAC, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.LeakrateLimitsSNIF_Min:
                case ParaListEntry.LeakrateLimitsSNIF_Max:
                    FormMain.WriteCommand2QueueIfConsistent(LeakrateLimitsSNIF, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.AmplifierControlLocation:
                    FormMain.WriteCommand2QueueIfConsistent(AmplifierControlLocation, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.AmplifierRange:
                    FormMain.WriteCommand2QueueIfConsistent(AmplifierRange, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.AmplifierAlternatingMonitoring:
                    FormMain.WriteCommand2QueueIfConsistent(AmplifierAlternatingMonitoring, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.AmplifierTestAtCal:
                    FormMain.WriteCommand2QueueIfConsistent(AmplifierTestAtCal, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.AnodeVoltageM2:
                    FormMain.WriteCommand2QueueIfConsistent(AnodeVoltageM2, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.AnodeVoltageM3:
                    FormMain.WriteCommand2QueueIfConsistent(AnodeVoltageM3, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.AnodeVoltageM4:
                    FormMain.WriteCommand2QueueIfConsistent(AnodeVoltageM4, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.AnodeVoltageMassA:
                    FormMain.WriteCommand2QueueIfConsistent(AnodeVoltageMassA, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.AnodeVoltageMassB:
                    FormMain.WriteCommand2QueueIfConsistent(AnodeVoltageMassB, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.AnodeVoltageMassC:
                    FormMain.WriteCommand2QueueIfConsistent(AnodeVoltageMassC, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // The definition entry reads the same AnalogOutputsConfigIO setting as the config
                // entry.
                case ParaListEntry.AnalogOutputsConfigIO:
                case ParaListEntry.AnalogOutputsDefinition:
                    FormMain.WriteCommand2QueueIfConsistent(AnalogOutputsConfigIO, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.AnalogOutputsScaleIO:
                    FormMain.WriteCommand2QueueIfConsistent(AnalogOutputsScaleIO, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.AnalogOutputsUpperExpIO:
                    FormMain.WriteCommand2QueueIfConsistent(AnalogOutputsUpperExpIO, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.AutoStandbyInterval:
                    FormMain.WriteCommand2QueueIfConsistent(AutoStandbyInterval, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.CalibrationInquiry:
                    FormMain.WriteCommand2QueueIfConsistent(CalibrationInquiry, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.CalMateMode:
                    FormMain.WriteCommand2QueueIfConsistent(CalMateMode, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.CalibrationMessages:
                    FormMain.WriteCommand2QueueIfConsistent(CalibrationMessages, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.CathodeSelection:
                    FormMain.WriteCommand2QueueIfConsistent(CathodeSelection, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.CompatibilityMode:
                    FormMain.WriteCommand2QueueIfConsistent(CompatibilityMode, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // This entry is the only one that queues two reads. The protocol switch is queued
                // before the used interface, so both values are requested each time this entry is
                // selected, in that order.
                case ParaListEntry.InterfaceProtocol:
                    FormMain.WriteCommand2QueueIfConsistent(SwitchInterfaceProtocol, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    FormMain.WriteCommand2QueueIfConsistent(UsedInterface, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // The base input config entry and its numbered entries 01 to 09 all share one
                // input configuration read.
                case ParaListEntry.IOPLCInputConfig:
                case ParaListEntry.IOPLCInputConfig01:
                case ParaListEntry.IOPLCInputConfig02:
                case ParaListEntry.IOPLCInputConfig03:
                case ParaListEntry.IOPLCInputConfig04:
                case ParaListEntry.IOPLCInputConfig05:
                case ParaListEntry.IOPLCInputConfig06:
                case ParaListEntry.IOPLCInputConfig07:
                case ParaListEntry.IOPLCInputConfig08:
                case ParaListEntry.IOPLCInputConfig09:
                    FormMain.WriteCommand2QueueIfConsistent(IOPLCInputConfig, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // The base output config entry and its numbered entries 01 to 16 share one read.
                // Which setting is read depends on IsIO1500 at the moment of the call, not when
                // the list was built.
                case ParaListEntry.IOPLCOutputConfig:
                case ParaListEntry.IOPLCOutputConfig01:
                case ParaListEntry.IOPLCOutputConfig02:
                case ParaListEntry.IOPLCOutputConfig03:
                case ParaListEntry.IOPLCOutputConfig04:
                case ParaListEntry.IOPLCOutputConfig05:
                case ParaListEntry.IOPLCOutputConfig06:
                case ParaListEntry.IOPLCOutputConfig07:
                case ParaListEntry.IOPLCOutputConfig08:
                case ParaListEntry.IOPLCOutputConfig09:
                case ParaListEntry.IOPLCOutputConfig10:
                case ParaListEntry.IOPLCOutputConfig11:
                case ParaListEntry.IOPLCOutputConfig12:
                case ParaListEntry.IOPLCOutputConfig13:
                case ParaListEntry.IOPLCOutputConfig14:
                case ParaListEntry.IOPLCOutputConfig15:
                case ParaListEntry.IOPLCOutputConfig16:
                    // With IsIO1500 set, the 16-output configuration setting is read. Otherwise
                    // the standard output configuration setting is read. Only one of the two is
                    // ever queued per call.
                    if (IsIO1500)
                    {
                        FormMain.WriteCommand2QueueIfConsistent(IOPLC16OutputConfig, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    }
                    else
                    {
                        FormMain.WriteCommand2QueueIfConsistent(IOPLCOutputConfig, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    }
                    break;
                case ParaListEntry.ZeroMode:
                    FormMain.WriteCommand2QueueIfConsistent(ZeroMode, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.EmissionOnOff:
                    FormMain.WriteCommand2QueueIfConsistent(EmissionOnOff, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.FieldBusProfile:
                    FormMain.WriteCommand2QueueIfConsistent(FieldBusProfile, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.LeakrateFilter:
                    FormMain.WriteCommand2QueueIfConsistent(LeakrateFilter, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.FlowControl:
                    FormMain.WriteCommand2QueueIfConsistent(FlowControl, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.SpeakerVolume:
                    FormMain.WriteCommand2QueueIfConsistent(SpeakerVolume, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.AudioAlarmType:
                    FormMain.WriteCommand2QueueIfConsistent(AudioAlarmType, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.ProtocolIO:
                    FormMain.WriteCommand2QueueIfConsistent(ProtocolIO, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.MachineFactorStandby:
                    FormMain.WriteCommand2QueueIfConsistent(MachineFactorStandby, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.MaintenanceOnOff:
                    FormMain.WriteCommand2QueueIfConsistent(MaintenanceOnOff, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.Mass:
                    FormMain.WriteCommand2QueueIfConsistent(Mass, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.MeasurementTime:
                    FormMain.WriteCommand2QueueIfConsistent(MeasurementTime, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.ZeroTimeAQ:
                    FormMain.WriteCommand2QueueIfConsistent(ZeroTimeAQ, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.RangeDownDelay500GOhm:
                    FormMain.WriteCommand2QueueIfConsistent(RangeDownDelay500GOhm, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.SearchMode:
                    FormMain.WriteCommand2QueueIfConsistent(SearchMode, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.SnifferZeroKeyEnable:
                    FormMain.WriteCommand2QueueIfConsistent(SnifferZeroKeyEnable, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.SnifferFlowKeyEnable:
                    FormMain.WriteCommand2QueueIfConsistent(SnifferFlowKeyEnable, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.SnifferLEDAlarmConfig:
                    FormMain.WriteCommand2QueueIfConsistent(SnifferLEDAlarmConfig, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.SnifferLEDBrightness:
                    FormMain.WriteCommand2QueueIfConsistent(SnifferLEDBrightness, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.SnifferBeep:
                    FormMain.WriteCommand2QueueIfConsistent(SnifferBeep, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.SnifferDetection:
                    FormMain.WriteCommand2QueueIfConsistent(SnifferDetection, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.TMPOnOff:
                    FormMain.WriteCommand2QueueIfConsistent(TMPOnOff, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.TMPSetFrequency:
                    FormMain.WriteCommand2QueueIfConsistent(TMPSetFrequency, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.TMPFanOutput:
                    FormMain.WriteCommand2QueueIfConsistent(TMPFanOutput, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.LeakUnitVac:
                    FormMain.WriteCommand2QueueIfConsistent(LeakUnitVac, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.LeakUnitSnif:
                    FormMain.WriteCommand2QueueIfConsistent(LeakUnitSnif, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PressureUnit:
                    FormMain.WriteCommand2QueueIfConsistent(PressureUnit, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.OperationMode:
                    FormMain.WriteCommand2QueueIfConsistent(OperationMode, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.InternalTestleakOpCl:
                    FormMain.WriteCommand2QueueIfConsistent(InternalTestleakOpCl, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.GasballastMode:
                    FormMain.WriteCommand2QueueIfConsistent(GasballastMode, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // The base entry and its numbered entries 1 to 7 share one read of
                // WarningsShownAsErrors.
                case ParaListEntry.WarningsShownAsErrors:
                case ParaListEntry.WarningsShownAsErrors_1:
                case ParaListEntry.WarningsShownAsErrors_2:
                case ParaListEntry.WarningsShownAsErrors_3:
                case ParaListEntry.WarningsShownAsErrors_4:
                case ParaListEntry.WarningsShownAsErrors_5:
                case ParaListEntry.WarningsShownAsErrors_6:
                case ParaListEntry.WarningsShownAsErrors_7:
                    FormMain.WriteCommand2QueueIfConsistent(WarningsShownAsErrors, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.ZeroTime:
                    FormMain.WriteCommand2QueueIfConsistent(ZeroTime, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.ZeroWithStart:
                    FormMain.WriteCommand2QueueIfConsistent(ZeroWithStart, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.ResetSecretCode:
                    FormMain.WriteCommand2QueueIfConsistent(ZeroMode, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
            }
        }

        /// <summary>
        /// Returns the list position of the ParaListEntry whose name equals Name. The search runs
        /// over positions 0 to 203, and 204 is returned when nothing matches. Callers must treat
        /// 204 as "not found" and must not use it as a real list position.
        /// </summary>
        public static int GetIndexFromParaListName(string Name)
        {
            // Starts out at the not-found value, so the loop only has to overwrite it on a match.
            int Index = 204;
            // The upper bound 204 is tied to the not-found value above. If the enum grows past it,
            // both numbers have to change together, or the new entries can never be found.
            for (int i = 0; i < 204; i++)
            {
                // The comparison is an exact, case-sensitive ordinal match against the enum name.
                // A null Name never matches and yields 204. For a position with no defined enum
                // name, ToString gives the number as text, so for example "57" would match
                // position 57.
                if (Name == ((ParaListEntry)i).ToString())
                {
                    // The first match wins, and the break stops the search there.
                    Index = i;
                    break;
                }
            }

            return Index;
        }
    }
}
