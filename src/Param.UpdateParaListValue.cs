/*
 * Maps a parameter-list position to one of the static Param fields and hands that field to
 * FormMain.WriteCommand2QueueIfConsistent with the WRITE_VALUE code. The method reads and writes
 * only static state: the Param fields themselves, IsIO1500, UsedInterface and, in one case,
 * Settings. A few entries go beyond a plain hand-off. The device-selection entry works out the
 * next protocol from the current interface, the output-configuration entry picks one of two
 * arrays, two entries check the set value before queueing, and the equivalence-gas entry only
 * refreshes Settings. Array fields always have WriteEntireArray called before the queue call in
 * the same case.
 */
using System;


namespace LDS3000RC
{
    public partial class Param
    {
        /// <summary>
        /// Queues the device write for the parameter at list position Index after the user changes
        /// it. Indexes with no case, such as 1 to 5 or 13, do nothing and raise no error. Array
        /// parameters are marked with WriteEntireArray first, and scalar ones are queued directly.
        /// All writes use NORMAL mode except the interface switch at 134.
        /// </summary>
        public static void UpdateParaListValue(int Index)
        {
            // The switch has no default section, so an int that matches no label, including a
            // negative one, leaves the method with no effect. Each label is an enum constant cast
            // to int, so two entries with the same numeric value would be rejected by the compiler
            // as duplicate case labels.
            switch (Index)
            {
            
            case (int)ParaListEntry.PAR_Trigger1:
                // WriteEntireArray is called before queueing, so the whole array is prepared for
                // the write by the time the command is built. Swapping the two calls would queue
                // the write before that preparation.
                TriggerMBARLS.WriteEntireArray();
                // Each queue call in this switch passes WRITE_VALUE. This method never checks what
                // the call does afterwards, so whether a command really reaches the queue is
                // decided inside FormMain.
                FormMain.WriteCommand2QueueIfConsistent(TriggerMBARLS, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;                
            case (int)ParaListEntry.PAR_TLintern:
                // Indexes 6, 7 and 8 are scalar parameters, so they are queued without
                // WriteEntireArray.
                FormMain.WriteCommand2QueueIfConsistent(TLintern, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            // The entry without the _M2 suffix queues the scalar TLexternVACnoMass. The _M2 entry
            // below queues the separate array TLexternVAC. Editing one of the two does not resend
            // the other.
            case (int)ParaListEntry.PAR_TLexternVAC:
                FormMain.WriteCommand2QueueIfConsistent(TLexternVACnoMass, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_TLexternVAC_M2:
                // The same pattern applies to every array parameter below: WriteEntireArray first,
                // then the queue call.
                TLexternVAC.WriteEntireArray();
                FormMain.WriteCommand2QueueIfConsistent(TLexternVAC, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            // The cases are not in index order; 8 comes after 9. The switch does not depend on
            // order, so new cases can go anywhere.
            case (int)ParaListEntry.PAR_TLexternSNIFF:
                // This follows the same split as the VAC pair above. PAR_TLexternSNIFF writes the
                // scalar TLexternSNIFnoMass, and PAR_TLexternSNIFF_M2 writes the array
                // TLexternSNIF.
                FormMain.WriteCommand2QueueIfConsistent(TLexternSNIFnoMass, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_TLexternSNIFF_M2:
                TLexternSNIF.WriteEntireArray();
                FormMain.WriteCommand2QueueIfConsistent(TLexternSNIF, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            // The VAC, SNIF and XL calibration factors are three separate arrays, and each has its
            // own case. A change to one of them prepares and queues only that array.
            case (int)ParaListEntry.PAR_CalFactorVAC_M2:
                CalibrationFactorVAC.WriteEntireArray();
                FormMain.WriteCommand2QueueIfConsistent(CalibrationFactorVAC, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_CalFactorSNIFF_M2:
                CalibrationFactorSNIF.WriteEntireArray();
                FormMain.WriteCommand2QueueIfConsistent(CalibrationFactorSNIF, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_CalFactorXL_M2:
                CalibrationFactorXL.WriteEntireArray();
                FormMain.WriteCommand2QueueIfConsistent(CalibrationFactorXL, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            // ChamberVolume is a scalar placed among array entries, so this case has no
            // WriteEntireArray call.
            case (int)ParaListEntry.PAR_ChamberVolume:
                FormMain.WriteCommand2QueueIfConsistent(ChamberVolume, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            // Both factor entries write arrays. PAR_MachineFactor_M2 maps to MachineFactorVAC and
            // PAR_SniffFactor_M2 maps to MachineFactorSNIF.
            case (int)ParaListEntry.PAR_MachineFactor_M2:
                MachineFactorVAC.WriteEntireArray();
                FormMain.WriteCommand2QueueIfConsistent(MachineFactorVAC, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_SniffFactor_M2:
                MachineFactorSNIF.WriteEntireArray();
                FormMain.WriteCommand2QueueIfConsistent(MachineFactorSNIF, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            // PAR_EmissionCur writes EmissionSetCurrent. The PAR_Emission entry further down
            // writes the different field EmissionOnOff.
            case (int)ParaListEntry.PAR_EmissionCur:
                FormMain.WriteCommand2QueueIfConsistent(EmissionSetCurrent, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            // PAR_FilterSettings writes LeakrateThresholdFilter. PAR_Filter further down writes
            // LeakrateFilter, so the two filter entries never share a write.
            case (int)ParaListEntry.PAR_FilterSettings:
                FormMain.WriteCommand2QueueIfConsistent(LeakrateThresholdFilter, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            // GasPercentage, EquivalenceGasFactorSNIF and MolarMassEquivalenceGas are three
            // independent arrays. Each one is prepared and queued only by its own entry.
            case (int)ParaListEntry.PAR_GasPercentage_M2:
                GasPercentage.WriteEntireArray();
                FormMain.WriteCommand2QueueIfConsistent(GasPercentage, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_EquivalenceGasFactorSNIF_M2:
                EquivalenceGasFactorSNIF.WriteEntireArray();
                FormMain.WriteCommand2QueueIfConsistent(EquivalenceGasFactorSNIF, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_MolarMassEquivalenceGas_M2:
                MolarMassEquivalenceGas.WriteEntireArray();
                // Index 40 is the last array parameter in this range. The next cases, 43 to 51,
                // are scalars.
                FormMain.WriteCommand2QueueIfConsistent(MolarMassEquivalenceGas, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);

                break;
            // PAR_ResistorValue writes Value500GOhm. The related delay, RangeDownDelay500GOhm, has
            // its own entry below.
            case (int)ParaListEntry.PAR_ResistorValue:
                FormMain.WriteCommand2QueueIfConsistent(Value500GOhm, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_IZero3TimeConstant:
                FormMain.WriteCommand2QueueIfConsistent(IZero3TimeConstant, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            // Each minimum and maximum pressure is a separate scalar with its own case. One edit
            // queues only one bound, and nothing here compares a minimum with its maximum.
            case (int)ParaListEntry.PAR_MinPressureSniff:
                FormMain.WriteCommand2QueueIfConsistent(MinPressureSniffer, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_MaxPressureSniff:
                FormMain.WriteCommand2QueueIfConsistent(MaxPressureSniffer, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_MinPressureXLSniff:
                FormMain.WriteCommand2QueueIfConsistent(MinPressureXLSniffer, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_MaxPressureXLSniff:
                FormMain.WriteCommand2QueueIfConsistent(MaxPressureXLSniffer, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            // This case and the next follow the same min/max pattern for MinPressureAQMode and
            // MaxPressureAQMode.
            case (int)ParaListEntry.PAR_MinPressureAQMode:
                FormMain.WriteCommand2QueueIfConsistent(MinPressureAQMode, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_MaxPressureAQMode:
                FormMain.WriteCommand2QueueIfConsistent(MaxPressureAQMode, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_BusAddress:
                // The bus module address is queued like any other scalar, with no check on its
                // value here.
                FormMain.WriteCommand2QueueIfConsistent(BusModulAddress, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            // The entry is named for the lower limit, but the field queued is the whole
            // LeakrateLimitsVAC array after WriteEntireArray. The SNIF entry below does the same
            // with LeakrateLimitsSNIF.
            case (int)ParaListEntry.PAR_LRLimitVAC_LOWER:
                LeakrateLimitsVAC.WriteEntireArray();
                FormMain.WriteCommand2QueueIfConsistent(LeakrateLimitsVAC, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_LRLimitSNIF_LOWER:
                LeakrateLimitsSNIF.WriteEntireArray();
                FormMain.WriteCommand2QueueIfConsistent(LeakrateLimitsSNIF, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            // The _P1 and _P2 amplifier entries map to two separate scalars,
            // AmplifierControlLocation and AmplifierRange. They are not two elements of one array.
            case (int)ParaListEntry.PAR_AmplifierRange_P1:
                FormMain.WriteCommand2QueueIfConsistent(AmplifierControlLocation, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_AmplifierRange_P2:
                FormMain.WriteCommand2QueueIfConsistent(AmplifierRange, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_AmplifierAlternatingMonitoring:
                FormMain.WriteCommand2QueueIfConsistent(AmplifierAlternatingMonitoring, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_AmplifierTestAtCal:
                FormMain.WriteCommand2QueueIfConsistent(AmplifierTestAtCal, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            // The three _P entries write AnodeVoltageM2, AnodeVoltageM3 and AnodeVoltageM4 in that
            // order. The three mass entries after them write their own AnodeVoltageMass fields.
            // All six are scalars and are queued one at a time.
            case (int)ParaListEntry.PAR_AnodeVolt_P1:
                FormMain.WriteCommand2QueueIfConsistent(AnodeVoltageM2, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_AnodeVolt_P2:
                FormMain.WriteCommand2QueueIfConsistent(AnodeVoltageM3, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_AnodeVolt_P3:
                FormMain.WriteCommand2QueueIfConsistent(AnodeVoltageM4, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_AnodeVolt_MassA:
                FormMain.WriteCommand2QueueIfConsistent(AnodeVoltageMassA, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_AnodeVolt_MassB:
                FormMain.WriteCommand2QueueIfConsistent(AnodeVoltageMassB, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_AnodeVolt_MassC:
                FormMain.WriteCommand2QueueIfConsistent(AnodeVoltageMassC, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            // Only the _P1 configuration entry has a case for AnalogOutputsConfigIO, and that case
            // prepares and queues the whole array.
            case (int)ParaListEntry.PAR_AOConfig_P1:
                AnalogOutputsConfigIO.WriteEntireArray();
                FormMain.WriteCommand2QueueIfConsistent(AnalogOutputsConfigIO, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_AOScale_P1:
                // Index 126 is written as a scalar, even though index 124 writes the whole analog
                // output configuration array.
                FormMain.WriteCommand2QueueIfConsistent(AnalogOutputsScaleIO, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            // PAR_AOScale_P2 writes AnalogOutputsUpperExpIO, a different field from the one
            // written by PAR_AOScale_P1.
            case (int)ParaListEntry.PAR_AOScale_P2:
                FormMain.WriteCommand2QueueIfConsistent(AnalogOutputsUpperExpIO, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_AutoStandbyInterval:
                FormMain.WriteCommand2QueueIfConsistent(AutoStandbyInterval, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            // PAR_Calibration queues CalibrationInquiry with the same WRITE_VALUE code and NORMAL
            // mode as any other scalar.
            case (int)ParaListEntry.PAR_Calibration:
                FormMain.WriteCommand2QueueIfConsistent(CalibrationInquiry, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_CalMateMode:
                FormMain.WriteCommand2QueueIfConsistent(CalMateMode, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_CALmessages:
                FormMain.WriteCommand2QueueIfConsistent(CalibrationMessages, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            // CathodeSelection is queued as a scalar with no check on its value here.
            case (int)ParaListEntry.PAR_Cathode:
                FormMain.WriteCommand2QueueIfConsistent(CathodeSelection, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            // In C# a local declared in a switch section is in scope for the whole switch block.
            // The names Val and Next therefore cannot be declared again in any other case of this
            // switch.
            case (int)ParaListEntry.PAR_DeviceSelection:
                // UsedInterface.Val[0] is only trusted when it is below 3. Any larger value is
                // replaced by USED_IF_UNKNOWN, so the comparison on the next line never sees an
                // out-of-range reading.
                byte Val = (UsedInterface.Val[0] < (byte)Param.UsedInterfaceValues.USED_IF_UNKNOWN) ? UsedInterface.Val[0] : (byte)Param.UsedInterfaceValues.USED_IF_UNKNOWN;
                // This works as a toggle. When the IO interface is active the next protocol is 1,
                // and from any other state, including unknown, it is 3. Only the IO case is
                // tested, so a new interface value also ends up at 3 unless this line is changed.
                byte Next = (Val == (byte)Param.UsedInterfaceValues.USED_IF_IO) ? (byte)1 : (byte)3;
                // Only one element is set through WriteElement, not the whole array. This is why
                // WriteEntireArray is not called here, unlike the other array parameters.
                SwitchInterfaceProtocol.WriteElement = Next;
                // This is the only write queued in FAST mode rather than NORMAL. Changing the mode
                // changes how it is queued relative to the other pending writes.
                FormMain.WriteCommand2QueueIfConsistent(SwitchInterfaceProtocol, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                break;
            // This is the only input-configuration entry in the switch, and one edit to it
            // prepares and queues the whole IOPLCInputConfig array.
            case (int)ParaListEntry.PAR_DIConfig_I01:
                IOPLCInputConfig.WriteEntireArray();
                FormMain.WriteCommand2QueueIfConsistent(IOPLCInputConfig, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_DOConfig_O1:
                // IsIO1500 chooses which output configuration is written. Exactly one of the two
                // arrays is queued for index 145, never both.
                if (IsIO1500)
                {
                    // IsIO1500 is read each time this method runs. If that flag changes between
                    // two edits, the same list entry writes a different array on each edit.
                    IOPLC16OutputConfig.WriteEntireArray();
                    FormMain.WriteCommand2QueueIfConsistent(IOPLC16OutputConfig, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                }
                else
                {
                    // This branch follows the same prepare-then-queue order as the IsIO1500
                    // branch, but works on IOPLCOutputConfig.
                    IOPLCOutputConfig.WriteEntireArray();
                    FormMain.WriteCommand2QueueIfConsistent(IOPLCOutputConfig, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                }
                break;
            case (int)ParaListEntry.PAR_Emission:
                FormMain.WriteCommand2QueueIfConsistent(EmissionOnOff, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_FieldbusProfile:
                FormMain.WriteCommand2QueueIfConsistent(FieldBusProfile, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            // PAR_Filter writes LeakrateFilter, which is a separate field from the threshold
            // filter written earlier.
            case (int)ParaListEntry.PAR_Filter:
                FormMain.WriteCommand2QueueIfConsistent(LeakrateFilter, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            // Both guarded cases test ValSet[0], while the device-selection case reads Val[0].
            // These are different fields, so any new guard has to choose which of the two it
            // tests. Only element 0 is checked. For example, with bWritable true and ValSet[0]
            // equal to 3, nothing is queued.
            case (int)ParaListEntry.PAR_FlowControl:
                // FlowControl is queued only when it is writable and its set value is 1 or 2. Any
                // other value, or a read-only parameter, is dropped silently with no command and
                // no message.
                if (FlowControl.bWritable && ((FlowControl.ValSet[0] == 1) || (FlowControl.ValSet[0] == 2)))
                    FormMain.WriteCommand2QueueIfConsistent(FlowControl, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_IOAudioVolume:
                FormMain.WriteCommand2QueueIfConsistent(SpeakerVolume, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_IOAudioAlarmType:
                FormMain.WriteCommand2QueueIfConsistent(AudioAlarmType, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            // PAR_IOProtocol writes ProtocolIO in NORMAL mode. This is a separate path from the
            // device-selection case, which writes SwitchInterfaceProtocol in FAST mode.
            case (int)ParaListEntry.PAR_IOProtocol:
                FormMain.WriteCommand2QueueIfConsistent(ProtocolIO, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            // PAR_LRCorrection writes the field MachineFactorStandby, not any of the MachineFactor
            // arrays above.
            case (int)ParaListEntry.PAR_LRCorrection:
                FormMain.WriteCommand2QueueIfConsistent(MachineFactorStandby, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_MaintenanceOnOff:
                FormMain.WriteCommand2QueueIfConsistent(MaintenanceOnOff, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            // PAR_Masse writes the Mass scalar.
            case (int)ParaListEntry.PAR_Masse:
                FormMain.WriteCommand2QueueIfConsistent(Mass, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_MeasurementTime:
                FormMain.WriteCommand2QueueIfConsistent(MeasurementTime, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            // ZeroTimeAQ and ZeroTime, further down, are separate scalars with separate entries.
            case (int)ParaListEntry.PAR_ZeroTimeAQ:
                FormMain.WriteCommand2QueueIfConsistent(ZeroTimeAQ, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_RangeDownDelay500GOhm:
                FormMain.WriteCommand2QueueIfConsistent(RangeDownDelay500GOhm, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_SearchMode:
                FormMain.WriteCommand2QueueIfConsistent(SearchMode, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            // The zero-key and flow-key enables, SnifferZeroKeyEnable and SnifferFlowKeyEnable,
            // are separate fields. Each is queued only by its own entry.
            case (int)ParaListEntry.PAR_SnifferKey:
                FormMain.WriteCommand2QueueIfConsistent(SnifferZeroKeyEnable, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_SnifferKeyFlow:
                FormMain.WriteCommand2QueueIfConsistent(SnifferFlowKeyEnable, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            // The sniffer LED, beep and detection entries that follow are plain scalar writes with
            // no value checks.
            case (int)ParaListEntry.PAR_SnifferLEDAlarmConfig:
                FormMain.WriteCommand2QueueIfConsistent(SnifferLEDAlarmConfig, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_SnifferLEDBrightness:
                FormMain.WriteCommand2QueueIfConsistent(SnifferLEDBrightness, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_SnifferBeep:
                FormMain.WriteCommand2QueueIfConsistent(SnifferBeep, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_SnifferDetection:
                FormMain.WriteCommand2QueueIfConsistent(SnifferDetection, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            // The three _P entries map to three separate scalars: TMPOnOff, TMPSetFrequency and
            // TMPFanOutput.
            case (int)ParaListEntry.PAR_TMP_P1:
                FormMain.WriteCommand2QueueIfConsistent(TMPOnOff, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_TMP_P2:
                FormMain.WriteCommand2QueueIfConsistent(TMPSetFrequency, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_TMP_P3:
                FormMain.WriteCommand2QueueIfConsistent(TMPFanOutput, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            // The unit entries _P1 to _P3 write LeakUnitVac, LeakUnitSnif and PressureUnit, each
            // as its own scalar.
            case (int)ParaListEntry.PAR_UnitsInterface_P1:
                FormMain.WriteCommand2QueueIfConsistent(LeakUnitVac, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_UnitsInterface_P2:
                FormMain.WriteCommand2QueueIfConsistent(LeakUnitSnif, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_UnitsInterface_P3:
                FormMain.WriteCommand2QueueIfConsistent(PressureUnit, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            // For example, with bWritable false the OperationMode write is skipped even when
            // ValSet[0] is 0.
            case (int)ParaListEntry.PAR_VAC_SNIFF:
                // This uses the same guard as FlowControl but accepts only 0 or 1. Other set
                // values are never sent to the device.
                if (OperationMode.bWritable && ((OperationMode.ValSet[0] == 0) || (OperationMode.ValSet[0] == 1)))
                    FormMain.WriteCommand2QueueIfConsistent(OperationMode, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            // Only the _1 entry has a case here, and one edit to it prepares and queues the whole
            // WarningsShownAsErrors array.
            case (int)ParaListEntry.PAR_WarningsShownAsErrors_1:
                WarningsShownAsErrors.WriteEntireArray();
                FormMain.WriteCommand2QueueIfConsistent(WarningsShownAsErrors, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            // The _P1 and _P2 zero-setting entries map to two scalars, ZeroWithStart and ZeroMode.
            case (int)ParaListEntry.PAR_ZeroSettings_P1:
                FormMain.WriteCommand2QueueIfConsistent(ZeroWithStart, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_ZeroSettings_P2:
                FormMain.WriteCommand2QueueIfConsistent(ZeroMode, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;
            case (int)ParaListEntry.PAR_ZeroTime:
                FormMain.WriteCommand2QueueIfConsistent(ZeroTime, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.NORMAL);
                break;

            // This is the only case that calls into Settings and the only one with no queue call.
            // If this entry also needs to reach the device, a queue call has to be added to this
            // case.
            case (int)ParaListEntry.PAR_EquivalenceGasList_Gas1_Name:
                // Index 86 sends nothing to the device. It only rebuilds the equivalence gas list
                // in Settings, so a change to this entry stays local.
                Settings.InitEquivalenceGasList();
                break;
            }
        }

    } // class Param

}
