/*
 * Turns an entry of the parameter list into read requests for the device parameters that hold its
 * value, and maps an entry name back to its numeric index. GetIndexFromParaListName resolves a
 * name to the int that RequestParaListValue takes. RequestParaListValue casts that int to
 * ParaListEntry and passes the matching static Param field to
 * FormMain.WriteCommand2QueueIfConsistent, with READ_VALUE and NORMAL in every case. Many list
 * entries share one device parameter, so requesting any of them issues the same read. The only
 * other state consulted is the static IsIO1500 flag, for the digital output entries.
 */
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
        /// Index is the int value of a ParaListEntry member. The cast below does not check the
        /// range. An int with no matching case label falls through the switch, which has no default
        /// branch, and no request is issued. That includes INDEXMAX, which GetIndexFromParaListName
        /// returns for an unknown name. Nothing is returned. Every case passes READ_VALUE with
        /// NORMAL mode, so only the parameter object differs between cases.
        /// </summary>
        public static void RequestParaListValue(int Index)
        {
            switch ((ParaListEntry)Index)
            {
                // The four trigger entries share TriggerMBARLS, so one read covers all four.
                // Asking for PAR_Trigger1 and then PAR_Trigger3 hands the same parameter to the
                // queue call twice.
                case ParaListEntry.PAR_Trigger1:
                case ParaListEntry.PAR_Trigger2:
                case ParaListEntry.PAR_Trigger3:
                case ParaListEntry.PAR_Trigger4:
                    FormMain.WriteCommand2QueueIfConsistent(TriggerMBARLS,
                        FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // Date and time are both read from the single DateTime member of Param, not from
                // the System.DateTime type. Inside this class, the simple name resolves to the
                // member before any imported type.
                case ParaListEntry.PAR_Date:
                case ParaListEntry.PAR_Time:
                    FormMain.WriteCommand2QueueIfConsistent(DateTime, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_TLintern:
                    FormMain.WriteCommand2QueueIfConsistent(TLintern, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // The entry without a mass suffix reads TLexternVACnoMass, while the M2 to M4
                // entries below read TLexternVAC. Keep that split when adding entries.
                case ParaListEntry.PAR_TLexternVAC:
                    FormMain.WriteCommand2QueueIfConsistent(TLexternVACnoMass, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_TLexternVAC_M2:
                case ParaListEntry.PAR_TLexternVAC_M3:
                case ParaListEntry.PAR_TLexternVAC_M4:
                    FormMain.WriteCommand2QueueIfConsistent(TLexternVAC, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // This is the same split as the vacuum case: the plain entry reads
                // TLexternSNIFnoMass and the mass-suffixed entries read TLexternSNIF.
                case ParaListEntry.PAR_TLexternSNIFF:
                    FormMain.WriteCommand2QueueIfConsistent(TLexternSNIFnoMass, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_TLexternSNIFF_M2:
                case ParaListEntry.PAR_TLexternSNIFF_M3:
                case ParaListEntry.PAR_TLexternSNIFF_M4:
                    FormMain.WriteCommand2QueueIfConsistent(TLexternSNIF, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // The three mass variants of each calibration factor share one parameter per mode.
                // VAC, SNIF and XL each map to their own field.
                case ParaListEntry.PAR_CalFactorVAC_M2:
                case ParaListEntry.PAR_CalFactorVAC_M3:
                case ParaListEntry.PAR_CalFactorVAC_M4:
                    FormMain.WriteCommand2QueueIfConsistent(CalibrationFactorVAC, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_CalFactorSNIFF_M2:
                case ParaListEntry.PAR_CalFactorSNIFF_M3:
                case ParaListEntry.PAR_CalFactorSNIFF_M4:
                    FormMain.WriteCommand2QueueIfConsistent(CalibrationFactorSNIF, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_CalFactorXL_M2:
                case ParaListEntry.PAR_CalFactorXL_M3:
                case ParaListEntry.PAR_CalFactorXL_M4:
                    FormMain.WriteCommand2QueueIfConsistent(CalibrationFactorXL, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_ChamberVolume:
                    FormMain.WriteCommand2QueueIfConsistent(ChamberVolume, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_AccumulationStatus:
                    FormMain.WriteCommand2QueueIfConsistent(AccumulationStatus, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // MachineFactor entries read MachineFactorVAC and SniffFactor entries read
                // MachineFactorSNIF, so the list name and the field name differ here.
                case ParaListEntry.PAR_MachineFactor_M2:
                case ParaListEntry.PAR_MachineFactor_M3:
                case ParaListEntry.PAR_MachineFactor_M4:
                    FormMain.WriteCommand2QueueIfConsistent(MachineFactorVAC, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_SniffFactor_M2:
                case ParaListEntry.PAR_SniffFactor_M3:
                case ParaListEntry.PAR_SniffFactor_M4:
                    FormMain.WriteCommand2QueueIfConsistent(MachineFactorSNIF, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_EmissionCur:
                    FormMain.WriteCommand2QueueIfConsistent(EmissionSetCurrent, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_FilterSettings:
                    FormMain.WriteCommand2QueueIfConsistent(LeakrateThresholdFilter, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // Gas percentage, equivalence gas factor and molar mass entries also collapse
                // their M2, M3 and M4 variants onto one field each.
                case ParaListEntry.PAR_GasPercentage_M2:
                case ParaListEntry.PAR_GasPercentage_M3:
                case ParaListEntry.PAR_GasPercentage_M4:
                    FormMain.WriteCommand2QueueIfConsistent(GasPercentage, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_EquivalenceGasFactorSNIF_M2:
                case ParaListEntry.PAR_EquivalenceGasFactorSNIF_M3:
                case ParaListEntry.PAR_EquivalenceGasFactorSNIF_M4:
                    FormMain.WriteCommand2QueueIfConsistent(EquivalenceGasFactorSNIF, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_MolarMassEquivalenceGas_M2:
                case ParaListEntry.PAR_MolarMassEquivalenceGas_M3:
                case ParaListEntry.PAR_MolarMassEquivalenceGas_M4:
                    FormMain.WriteCommand2QueueIfConsistent(MolarMassEquivalenceGas, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // PAR_ResistorValue reads Value500GOhm; the entry name and the field name differ.
                case ParaListEntry.PAR_ResistorValue:
                    FormMain.WriteCommand2QueueIfConsistent(Value500GOhm, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_IZero3TimeConstant:
                    FormMain.WriteCommand2QueueIfConsistent(IZero3TimeConstant, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // The sniffer, XL sniffer and AQ mode pressure bounds each have separate min and
                // max fields, with one read per entry. The leak rate limits below work
                // differently.
                case ParaListEntry.PAR_MinPressureSniff:
                    FormMain.WriteCommand2QueueIfConsistent(MinPressureSniffer, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_MaxPressureSniff:
                    FormMain.WriteCommand2QueueIfConsistent(MaxPressureSniffer, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_MinPressureXLSniff:
                    FormMain.WriteCommand2QueueIfConsistent(MinPressureXLSniffer, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_MaxPressureXLSniff:
                    FormMain.WriteCommand2QueueIfConsistent(MaxPressureXLSniffer, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_MinPressureAQMode:
                    FormMain.WriteCommand2QueueIfConsistent(MinPressureAQMode, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_MaxPressureAQMode:
                    FormMain.WriteCommand2QueueIfConsistent(MaxPressureAQMode, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_BusAddress:
                    FormMain.WriteCommand2QueueIfConsistent(BusModulAddress, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // Lower and upper limit share one field per mode, so asking for either bound reads
                // the combined limits parameter.
                case ParaListEntry.PAR_LRLimitVAC_LOWER:
                case ParaListEntry.PAR_LRLimitVAC_UPPER:
                    FormMain.WriteCommand2QueueIfConsistent(LeakrateLimitsVAC, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_LRLimitSNIF_LOWER:
                case ParaListEntry.PAR_LRLimitSNIF_UPPER:
                    FormMain.WriteCommand2QueueIfConsistent(LeakrateLimitsSNIF, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // P1 reads AmplifierControlLocation and P2 reads AmplifierRange. Here the suffix
                // picks a different field, not a different mass.
                case ParaListEntry.PAR_AmplifierRange_P1:
                    FormMain.WriteCommand2QueueIfConsistent(AmplifierControlLocation, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_AmplifierRange_P2:
                    FormMain.WriteCommand2QueueIfConsistent(AmplifierRange, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_AmplifierAlternatingMonitoring:
                    FormMain.WriteCommand2QueueIfConsistent(AmplifierAlternatingMonitoring, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_AmplifierTestAtCal:
                    FormMain.WriteCommand2QueueIfConsistent(AmplifierTestAtCal, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // The P1 to P3 anode entries map in order to AnodeVoltageM2, M3 and M4, so P1
                // pairs with M2, not M1. The MassA to MassC entries have their own fields.
                case ParaListEntry.PAR_AnodeVolt_P1:
                    FormMain.WriteCommand2QueueIfConsistent(AnodeVoltageM2, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_AnodeVolt_P2:
                    FormMain.WriteCommand2QueueIfConsistent(AnodeVoltageM3, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_AnodeVolt_P3:
                    FormMain.WriteCommand2QueueIfConsistent(AnodeVoltageM4, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_AnodeVolt_MassA:
                    FormMain.WriteCommand2QueueIfConsistent(AnodeVoltageMassA, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_AnodeVolt_MassB:
                    FormMain.WriteCommand2QueueIfConsistent(AnodeVoltageMassB, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_AnodeVolt_MassC:
                    FormMain.WriteCommand2QueueIfConsistent(AnodeVoltageMassC, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // Both analog output config entries read AnalogOutputsConfigIO. The scale entries
                // split: P1 reads AnalogOutputsScaleIO and P2 reads AnalogOutputsUpperExpIO.
                case ParaListEntry.PAR_AOConfig_P1:
                case ParaListEntry.PAR_AOConfig_P2:
                    FormMain.WriteCommand2QueueIfConsistent(AnalogOutputsConfigIO, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_AOScale_P1:
                    FormMain.WriteCommand2QueueIfConsistent(AnalogOutputsScaleIO, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_AOScale_P2:
                    FormMain.WriteCommand2QueueIfConsistent(AnalogOutputsUpperExpIO, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_AutoStandbyInterval:
                    FormMain.WriteCommand2QueueIfConsistent(AutoStandbyInterval, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // PAR_Calibration reads CalibrationInquiry rather than a field named after the
                // entry.
                case ParaListEntry.PAR_Calibration:
                    FormMain.WriteCommand2QueueIfConsistent(CalibrationInquiry, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_CalMateMode:
                    FormMain.WriteCommand2QueueIfConsistent(CalMateMode, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_CALmessages:
                    FormMain.WriteCommand2QueueIfConsistent(CalibrationMessages, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_Cathode:
                    FormMain.WriteCommand2QueueIfConsistent(CathodeSelection, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_Compatibility:
                    FormMain.WriteCommand2QueueIfConsistent(CompatibilityMode, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // This is the only case that issues two reads. On each call,
                // SwitchInterfaceProtocol is handed over first and UsedInterface second.
                case ParaListEntry.PAR_DeviceSelection:
                    FormMain.WriteCommand2QueueIfConsistent(SwitchInterfaceProtocol, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    FormMain.WriteCommand2QueueIfConsistent(UsedInterface, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // All ten digital input entries share IOPLCInputConfig.
                case ParaListEntry.PAR_DIConfig_I01:
                case ParaListEntry.PAR_DIConfig_I02:
                case ParaListEntry.PAR_DIConfig_I03:
                case ParaListEntry.PAR_DIConfig_I04:
                case ParaListEntry.PAR_DIConfig_I05:
                case ParaListEntry.PAR_DIConfig_I06:
                case ParaListEntry.PAR_DIConfig_I07:
                case ParaListEntry.PAR_DIConfig_I08:
                case ParaListEntry.PAR_DIConfig_I09:
                case ParaListEntry.PAR_DIConfig_I10:
                    FormMain.WriteCommand2QueueIfConsistent(IOPLCInputConfig, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // All sixteen digital output entries share one read, but the branch below picks
                // the field.
                case ParaListEntry.PAR_DOConfig_O1:
                case ParaListEntry.PAR_DOConfig_O2:
                case ParaListEntry.PAR_DOConfig_O3:
                case ParaListEntry.PAR_DOConfig_O4:
                case ParaListEntry.PAR_DOConfig_O5:
                case ParaListEntry.PAR_DOConfig_O6:
                case ParaListEntry.PAR_DOConfig_O7:
                case ParaListEntry.PAR_DOConfig_O8:
                case ParaListEntry.PAR_DOConfig_O9:
                case ParaListEntry.PAR_DOConfig_O10:
                case ParaListEntry.PAR_DOConfig_O11:
                case ParaListEntry.PAR_DOConfig_O12:
                case ParaListEntry.PAR_DOConfig_O13:
                case ParaListEntry.PAR_DOConfig_O14:
                case ParaListEntry.PAR_DOConfig_O15:
                case ParaListEntry.PAR_DOConfig_O16:
                    // IsIO1500 is checked at the moment of the call: true picks
                    // IOPLC16OutputConfig and false picks IOPLCOutputConfig. If the flag changes
                    // between two requests for the same entry, the second request reads the other
                    // field.
                    if (IsIO1500)
                    {
                        FormMain.WriteCommand2QueueIfConsistent(IOPLC16OutputConfig, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    }
                    else
                    {
                        FormMain.WriteCommand2QueueIfConsistent(IOPLCOutputConfig, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    }
                    break;
                // EcoBoost reads ZeroMode, the same field as PAR_ZeroSettings_P2 further down, so
                // both entries request the same parameter.
                case ParaListEntry.PAR_EcoBoost:
                    FormMain.WriteCommand2QueueIfConsistent(ZeroMode, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_Emission:
                    FormMain.WriteCommand2QueueIfConsistent(EmissionOnOff, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_FieldbusProfile:
                    FormMain.WriteCommand2QueueIfConsistent(FieldBusProfile, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_Filter:
                    FormMain.WriteCommand2QueueIfConsistent(LeakrateFilter, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_FlowControl:
                    FormMain.WriteCommand2QueueIfConsistent(FlowControl, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_IOAudioVolume:
                    FormMain.WriteCommand2QueueIfConsistent(SpeakerVolume, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_IOAudioAlarmType:
                    FormMain.WriteCommand2QueueIfConsistent(AudioAlarmType, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_IOProtocol:
                    FormMain.WriteCommand2QueueIfConsistent(ProtocolIO, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // PAR_LRCorrection reads MachineFactorStandby; the entry name and the field name
                // differ.
                case ParaListEntry.PAR_LRCorrection:
                    FormMain.WriteCommand2QueueIfConsistent(MachineFactorStandby, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_MaintenanceOnOff:
                    FormMain.WriteCommand2QueueIfConsistent(MaintenanceOnOff, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_Masse:
                    FormMain.WriteCommand2QueueIfConsistent(Mass, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_MeasurementTime:
                    FormMain.WriteCommand2QueueIfConsistent(MeasurementTime, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_ZeroTimeAQ:
                    FormMain.WriteCommand2QueueIfConsistent(ZeroTimeAQ, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_RangeDownDelay500GOhm:
                    FormMain.WriteCommand2QueueIfConsistent(RangeDownDelay500GOhm, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_SearchMode:
                    FormMain.WriteCommand2QueueIfConsistent(SearchMode, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_SnifferKey:
                    FormMain.WriteCommand2QueueIfConsistent(SnifferZeroKeyEnable, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_SnifferKeyFlow:
                    FormMain.WriteCommand2QueueIfConsistent(SnifferFlowKeyEnable, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_SnifferLEDAlarmConfig:
                    FormMain.WriteCommand2QueueIfConsistent(SnifferLEDAlarmConfig, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_SnifferLEDBrightness:
                    FormMain.WriteCommand2QueueIfConsistent(SnifferLEDBrightness, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_SnifferBeep:
                    FormMain.WriteCommand2QueueIfConsistent(SnifferBeep, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_SnifferDetection:
                    FormMain.WriteCommand2QueueIfConsistent(SnifferDetection, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // The three TMP entries map in order, P1 to P3, to the on/off, set frequency and
                // fan output fields.
                case ParaListEntry.PAR_TMP_P1:
                    FormMain.WriteCommand2QueueIfConsistent(TMPOnOff, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_TMP_P2:
                    FormMain.WriteCommand2QueueIfConsistent(TMPSetFrequency, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_TMP_P3:
                    FormMain.WriteCommand2QueueIfConsistent(TMPFanOutput, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // Units P1 to P3 map to the vacuum leak unit, the sniff leak unit and the pressure
                // unit.
                case ParaListEntry.PAR_UnitsInterface_P1:
                    FormMain.WriteCommand2QueueIfConsistent(LeakUnitVac, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_UnitsInterface_P2:
                    FormMain.WriteCommand2QueueIfConsistent(LeakUnitSnif, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_UnitsInterface_P3:
                    FormMain.WriteCommand2QueueIfConsistent(PressureUnit, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // One entry covers the VAC/SNIFF choice, read through OperationMode.
                case ParaListEntry.PAR_VAC_SNIFF:
                    FormMain.WriteCommand2QueueIfConsistent(OperationMode, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // Valves P1 reads InternalTestleakOpCl and P2 reads GasballastMode, two unrelated
                // fields under one list group.
                case ParaListEntry.PAR_Valves_P1:
                    FormMain.WriteCommand2QueueIfConsistent(InternalTestleakOpCl, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_Valves_P2:
                    FormMain.WriteCommand2QueueIfConsistent(GasballastMode, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // All eight warning entries read WarningsShownAsErrors, one parameter for the
                // whole group.
                case ParaListEntry.PAR_WarningsShownAsErrors_1:
                case ParaListEntry.PAR_WarningsShownAsErrors_2:
                case ParaListEntry.PAR_WarningsShownAsErrors_3:
                case ParaListEntry.PAR_WarningsShownAsErrors_4:
                case ParaListEntry.PAR_WarningsShownAsErrors_5:
                case ParaListEntry.PAR_WarningsShownAsErrors_6:
                case ParaListEntry.PAR_WarningsShownAsErrors_7:
                case ParaListEntry.PAR_WarningsShownAsErrors_8:
                    FormMain.WriteCommand2QueueIfConsistent(WarningsShownAsErrors, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_ZeroTime:
                    FormMain.WriteCommand2QueueIfConsistent(ZeroTime, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                // P1 reads ZeroWithStart. P2 repeats the ZeroMode read that PAR_EcoBoost already
                // uses.
                case ParaListEntry.PAR_ZeroSettings_P1:
                    FormMain.WriteCommand2QueueIfConsistent(ZeroWithStart, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
                case ParaListEntry.PAR_ZeroSettings_P2:
                    FormMain.WriteCommand2QueueIfConsistent(ZeroMode, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    break;
            }
        }

        /// <summary>
        /// Runs a linear search over the enum member names from 0 to INDEXMAX minus 1, using
        /// case-sensitive ordinal string equality. The first match wins. For a name that matches no
        /// member, including null, the result stays INDEXMAX. Example: if PAR_Date had the value 5,
        /// "PAR_Date" would return 5, while "par_date" would return INDEXMAX. Passing INDEXMAX on
        /// to RequestParaListValue issues no read, because no case handles it.
        /// </summary>
        public static int GetIndexFromParaListName(string Name)
        {
            // Starts at the not-found value, so a loop that finds no match leaves it unchanged.
            int Index = (int)ParaListEntry.INDEXMAX;
            // The upper bound is the not-found value above, the end of the list.
            for (int i = 0; i < (int)ParaListEntry.INDEXMAX; i++)
            {
                // Each index is cast back to the enum and its name text compared with Name. Every
                // lookup walks the list from the start, so the cost grows with the number of
                // entries.
                if (Name == ((ParaListEntry)i).ToString())
                {
                    // Records the matching index; the break that follows keeps the first match and
                    // skips the rest of the list.
                    Index = i;
                    break;
                }
            }

            // Returns either the matching index or INDEXMAX. Callers can compare the result with
            // INDEXMAX to detect an unknown name before using it.
            return Index;
        }
    }
}
