/*
 * Assigns access levels to the entries of a sorted parameter list, opens the matching editor
 * dialog for an entry, and supplies stepping rules for enumerated settings whose legal values
 * depend on the controller variant. SetParaAccess and CallSortedListFunction switch over the same
 * ParaListEntry indexes. The first writes one shared Settings level field per group of entries.
 * The second maps each entry to a FormTrigLev setting or a FormScale page, shows it modally, and
 * reports whether a language change was confirmed. The compatibility mode, leak rate filter and
 * zero mode GetNext and GetPrev walkers step through raw byte values and skip whatever the
 * matching _IsAllowed predicate rejects. All state lives in static members of Param and Settings,
 * so every result reflects the device data and variant flags held at call time.
 */
using System;
using System.Windows.Forms;

namespace LDS3000RC {
    /* Parameters */
    public partial class Param {


        /// <summary>
        /// Writes UserLevel into the Settings field that the entry at Index maps to. Many entries
        /// share one field, so a call for any member of a group sets the level for the whole group.
        /// For example, PAR_Trigger3 writes TriggerMBARLS_UserLevel, which PAR_Trigger1, 2 and 4
        /// also write. There is no default branch, so an index with no case, such as
        /// PAR_AccumulationStatus, returns without changing anything.
        /// </summary>
        public static void SetParaAccess(int Index, FormMain.UserLevel UserLevel) {
            switch(Index) {
                // The four trigger entries share one level, although CallSortedListFunction opens
                // a separate FormTrigLev setting for each of them.
                case (int)ParaListEntry.PAR_Trigger1:
                case (int)ParaListEntry.PAR_Trigger2:
                case (int)ParaListEntry.PAR_Trigger3:
                case (int)ParaListEntry.PAR_Trigger4:
                    Settings.TriggerMBARLS_UserLevel = UserLevel;
                    break;

                // Date and Time share DateTime_UserLevel. WriteUserLevelOnly still singles out
                // PAR_Date, so the two entries can behave differently while holding the same
                // stored level.
                case (int)ParaListEntry.PAR_Date:
                case (int)ParaListEntry.PAR_Time:
                    Settings.DateTime_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_TLintern:
                    Settings.TLintern_UserLevel = UserLevel;
                    break;
                // The plain VAC entry and the three per-mass VAC entries below all write
                // TLexternVAC_UserLevel, so they cannot carry separate levels. The SNIF cases that
                // follow pair up the same way on TLexternSNIF_UserLevel.
                case (int)ParaListEntry.PAR_TLexternVAC:
                    Settings.TLexternVAC_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_TLexternVAC_M2:
                case (int)ParaListEntry.PAR_TLexternVAC_M3:
                case (int)ParaListEntry.PAR_TLexternVAC_M4:
                    Settings.TLexternVAC_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_TLexternSNIFF:
                    Settings.TLexternSNIF_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_TLexternSNIFF_M2:
                case (int)ParaListEntry.PAR_TLexternSNIFF_M3:
                case (int)ParaListEntry.PAR_TLexternSNIFF_M4:
                    Settings.TLexternSNIF_UserLevel = UserLevel;
                    break;
                // Each set of three per-mass calibration factors, VAC, SNIF and XL, collapses into
                // one level per set.
                case (int)ParaListEntry.PAR_CalFactorVAC_M2:
                case (int)ParaListEntry.PAR_CalFactorVAC_M3:
                case (int)ParaListEntry.PAR_CalFactorVAC_M4:
                    Settings.CalibrationFactorVAC_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_CalFactorSNIFF_M2:
                case (int)ParaListEntry.PAR_CalFactorSNIFF_M3:
                case (int)ParaListEntry.PAR_CalFactorSNIFF_M4:
                    Settings.CalibrationFactorSNIF_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_CalFactorXL_M2:
                case (int)ParaListEntry.PAR_CalFactorXL_M3:
                case (int)ParaListEntry.PAR_CalFactorXL_M4:
                    Settings.CalibrationFactorXL_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_ChamberVolume:
                    Settings.ChamberVolume_UserLevel = UserLevel;
                    break;
                // The per-mass VAC and SNIF correction factors each collapse into a single field.
                // The M2 to M4 variants cannot be given different levels.
                case (int)ParaListEntry.PAR_MachineFactor_M2:
                case (int)ParaListEntry.PAR_MachineFactor_M3:
                case (int)ParaListEntry.PAR_MachineFactor_M4:
                    Settings.MachineFactorVAC_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_SniffFactor_M2:
                case (int)ParaListEntry.PAR_SniffFactor_M3:
                case (int)ParaListEntry.PAR_SniffFactor_M4:
                    Settings.MachineFactorSNIF_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_EmissionCur:
                    Settings.EmissionSetCurrent_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_FilterSettings:
                    Settings.LeakrateThresholdFilter_UserLevel = UserLevel;
                    break;
                // Gas percentage, equivalence gas factor and molar mass each have three per-mass
                // entries, and each of these three kinds shares one field.
                case (int)ParaListEntry.PAR_GasPercentage_M2:
                case (int)ParaListEntry.PAR_GasPercentage_M3:
                case (int)ParaListEntry.PAR_GasPercentage_M4:
                    Settings.GasPercentage_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_EquivalenceGasFactorSNIF_M2:
                case (int)ParaListEntry.PAR_EquivalenceGasFactorSNIF_M3:
                case (int)ParaListEntry.PAR_EquivalenceGasFactorSNIF_M4:
                    Settings.EquivalenceGasFactorSNIF_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_MolarMassEquivalenceGas_M2:
                case (int)ParaListEntry.PAR_MolarMassEquivalenceGas_M3:
                case (int)ParaListEntry.PAR_MolarMassEquivalenceGas_M4:
                    Settings.MolarMassEquivalenceGas_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_ResistorValue:
                    Settings.Value500GOhm_UserLevel = UserLevel;
                    break;
                // The H2 time constant has its own level field here, separate from
                // ZeroModeEcoBoost_UserLevel. In CallSortedListFunction, however, it opens the
                // same FormScale page as PAR_EcoBoost.
                case (int)ParaListEntry.PAR_IZero3TimeConstant:
                    Settings.IZero3TimeConstantH2_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_MinPressureSniff:
                    Settings.MinPressureSniffer_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_MaxPressureSniff:
                    Settings.MaxPressureSniffer_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_MinPressureXLSniff:
                    Settings.MinPressureXLSniffer_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_MaxPressureXLSniff:
                    Settings.MaxPressureXLSniffer_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_MinPressureAQMode:
                    Settings.MinPressureAQMode_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_MaxPressureAQMode:
                    Settings.MaxPressureAQMode_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_BusAddress:
                    Settings.BusModulAddress_UserLevel = UserLevel;
                    break;
                // The lower and upper leak rate limits share one level per operating mode: one for
                // VAC, one for SNIF.
                case (int)ParaListEntry.PAR_LRLimitVAC_LOWER:
                case (int)ParaListEntry.PAR_LRLimitVAC_UPPER:
                    Settings.LeakrateLimitsVAC_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_LRLimitSNIF_LOWER:
                case (int)ParaListEntry.PAR_LRLimitSNIF_UPPER:
                    Settings.LeakrateLimitsSNIF_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_ActiveTrigger:
                    Settings.TriggerIndex_UserLevel = UserLevel;
                    break;
                // Audio P1 and P2 get separate level fields, while CallSortedListFunction opens
                // one Audio page for both. Graph view, limit decades, recorder, scale, display
                // units and warnings below are split the same way.
                case (int)ParaListEntry.PAR_Audio_P1:
                    Settings.VolumeRC_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Audio_P2:
                    Settings.AudioMode_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Brightness:
                    Settings.BackLightLevel_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Graph_view_P1:
                    Settings.Q_t_graph_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Graph_view_P2:
                    Settings.GraphShowValue_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Language:
                    Settings.Language_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_LimitDSP_P1:
                    Settings.HighLimitDecade_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_LimitDSP_P3:
                    Settings.LowLimitDecade_UserLevel = UserLevel;
                    break;
                // Messages, calibration request and calibration note keep three separate levels
                // but share the Messages page in CallSortedListFunction.
                case (int)ParaListEntry.PAR_Messages:
                    Settings.ShowWarnings_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_ShowCalRequest:
                    Settings.ShowCalRequest_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_ShowCalNote:
                    Settings.ShowCalNote_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_PeakHoldMode:
                    Settings.PeakHoldMode_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_PeakHoldTime:
                    Settings.PeakHoldTime_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Power:
                    Settings.BacklightOffTime_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Recorder_P1:
                    Settings.RecordData_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Recorder_P2:
                    Settings.RecordInterval_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Recorder_P3:
                    Settings.MemoryLocationUSB_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Scale_P1:
                    Settings.LogOrdinateScale_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Scale_P2:
                    Settings.DecadeCnt_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Scale_P3:
                    Settings.AutoScale_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_TimeBase:
                    Settings.TimeBase_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_UnitsDisp_P1:
                    Settings.LeakUnitDispVAC_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_UnitsDisp_P2:
                    Settings.LeakUnitDispSNIF_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_UnitsDisp_P3:
                    Settings.PressureUnitDisp_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_VolumeUnitDisp:
                    Settings.VolumeUnitDisp_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Warnings_P1:
                    Settings.ErrorInfoLevel0_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Warnings_P2:
                    Settings.ErrorInfoLevel1_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Warnings_P3:
                    Settings.ErrorInfoLevel2_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_EquivalenceGasIndex:
                    Settings.EquivalenceGasIndex_UserLevel = UserLevel;
                    break;
                // All 28 equivalence gas list entries, seven fields for each of four gases, share
                // EquivalenceGas_UserLevel. One level therefore governs the whole list.
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas1_Name:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas1_Molmass:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas1_MeasuringGasMass:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas1_MeasuringGasPercentage:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas1_PressureEquivalenceGas:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas1_PressureMeasuringGas:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas1_ViscosityFactor:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas2_Name:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas2_Molmass:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas2_MeasuringGasMass:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas2_MeasuringGasPercentage:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas2_PressureEquivalenceGas:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas2_PressureMeasuringGas:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas2_ViscosityFactor:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas3_Name:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas3_Molmass:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas3_MeasuringGasMass:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas3_MeasuringGasPercentage:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas3_PressureEquivalenceGas:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas3_PressureMeasuringGas:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas3_ViscosityFactor:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas4_Name:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas4_Molmass:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas4_MeasuringGasMass:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas4_MeasuringGasPercentage:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas4_PressureEquivalenceGas:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas4_PressureMeasuringGas:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas4_ViscosityFactor:
                    Settings.EquivalenceGas_UserLevel = UserLevel;
                    break;
                // Amplifier range P1, P2 and alternating monitoring get three level fields here
                // but open a single AmplifierRange page.
                case (int)ParaListEntry.PAR_AmplifierRange_P1:
                    Settings.AmplifierControlLocation_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_AmplifierRange_P2:
                    Settings.AmplifierRange_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_AmplifierAlternatingMonitoring:
                    Settings.AmplifierAlternatingMonitoring_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_AmplifierTestAtCal:
                    Settings.AmplifierTestAtCal_UserLevel = UserLevel;
                    break;
                // Each anode voltage P entry pairs with a mass entry: P1 with MassA into
                // AnodeVoltageM2_UserLevel, P2 with MassB into M3, P3 with MassC into M4.
                case (int)ParaListEntry.PAR_AnodeVolt_P1:
                case (int)ParaListEntry.PAR_AnodeVolt_MassA:
                    Settings.AnodeVoltageM2_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_AnodeVolt_P2:
                case (int)ParaListEntry.PAR_AnodeVolt_MassB:
                    Settings.AnodeVoltageM3_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_AnodeVolt_P3:
                case (int)ParaListEntry.PAR_AnodeVolt_MassC:
                    Settings.AnodeVoltageM4_UserLevel = UserLevel;
                    break;
                // Both analog output config entries share one field. The analog output scale pair
                // below is split into two fields.
                case (int)ParaListEntry.PAR_AOConfig_P1:
                case (int)ParaListEntry.PAR_AOConfig_P2:
                    Settings.AnalogOutputsConfigIO_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_AOScale_P1:
                    Settings.AnalogOutputsScaleIO_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_AOScale_P2:
                    Settings.AnalogOutputsUpperExpIO_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_AutoStandbyInterval:
                    Settings.AutoStandbyInterval_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Calibration:
                    Settings.CalibrationInquiry_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_CalMateMode:
                    Settings.CalMateMode_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_CALmessages:
                    Settings.CalibrationMessages_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Cathode:
                    Settings.CathodeSelection_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Compatibility:
                    Settings.CompatibilityMode_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_DeviceSelection:
                    Settings.SwitchInterfaceProtocol_UserLevel = UserLevel;
                    break;
                // All ten digital input entries share one level. All sixteen digital output
                // entries below share another, whatever number of output channels
                // CallSortedListFunction lets the user open.
                case (int)ParaListEntry.PAR_DIConfig_I01:
                case (int)ParaListEntry.PAR_DIConfig_I02:
                case (int)ParaListEntry.PAR_DIConfig_I03:
                case (int)ParaListEntry.PAR_DIConfig_I04:
                case (int)ParaListEntry.PAR_DIConfig_I05:
                case (int)ParaListEntry.PAR_DIConfig_I06:
                case (int)ParaListEntry.PAR_DIConfig_I07:
                case (int)ParaListEntry.PAR_DIConfig_I08:
                case (int)ParaListEntry.PAR_DIConfig_I09:
                case (int)ParaListEntry.PAR_DIConfig_I10:
                    Settings.IOPLCInputConfig_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_DOConfig_O1:
                case (int)ParaListEntry.PAR_DOConfig_O2:
                case (int)ParaListEntry.PAR_DOConfig_O3:
                case (int)ParaListEntry.PAR_DOConfig_O4:
                case (int)ParaListEntry.PAR_DOConfig_O5:
                case (int)ParaListEntry.PAR_DOConfig_O6:
                case (int)ParaListEntry.PAR_DOConfig_O7:
                case (int)ParaListEntry.PAR_DOConfig_O8:
                case (int)ParaListEntry.PAR_DOConfig_O9:
                case (int)ParaListEntry.PAR_DOConfig_O10:
                case (int)ParaListEntry.PAR_DOConfig_O11:
                case (int)ParaListEntry.PAR_DOConfig_O12:
                case (int)ParaListEntry.PAR_DOConfig_O13:
                case (int)ParaListEntry.PAR_DOConfig_O14:
                case (int)ParaListEntry.PAR_DOConfig_O15:
                case (int)ParaListEntry.PAR_DOConfig_O16:
                    Settings.IOPLCOutputConfig_UserLevel = UserLevel;
                    break;
                // PAR_EcoBoost keeps a level separate from the H2 time constant, although both
                // entries open the same EcoBoost page.
                case (int)ParaListEntry.PAR_EcoBoost:
                    Settings.ZeroModeEcoBoost_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Emission:
                    Settings.EmissionOnOff_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_FieldbusProfile:
                    Settings.FieldBusProfile_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Filter:
                    Settings.LeakrateFilter_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_FlowControl:
                    Settings.FlowControl_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_IOAudioVolume:
                    Settings.SpeakerVolume_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_IOAudioAlarmType:
                    Settings.AudioAlarmType_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_IOProtocol:
                    Settings.ProtocolIO_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_LRCorrection:
                    Settings.MachineFactorStandby_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_MaintenanceOnOff:
                    Settings.MaintenanceOnOff_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Masse:
                    Settings.Mass_UserLevel = UserLevel;
                    break;
                // Measurement time and AQ zero time keep separate levels while sharing the
                // MeasurementTime page.
                case (int)ParaListEntry.PAR_MeasurementTime:
                    Settings.MeasurementTime_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_ZeroTimeAQ:
                    Settings.ZeroTimeAQ_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_RangeDownDelay500GOhm:
                    Settings.RangeDownDelay500GOhm_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_SearchMode:
                    Settings.SearchMode_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_SnifferKey:
                    Settings.SnifferZeroKeyEnable_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_SnifferKeyFlow:
                    Settings.SnifferFlowKeyEnable_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_SnifferLEDAlarmConfig:
                    Settings.SnifferLEDAlarmConfig_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_SnifferLEDBrightness:
                    Settings.SnifferLEDBrightness_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_SnifferBeep:
                    Settings.SnifferBeep_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_SnifferDetection:
                    Settings.SnifferDetection_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_StartStop:
                    Settings.Start_UserLevel = UserLevel;
                    break;
                // The three TMP entries get three level fields but one TMP page.
                case (int)ParaListEntry.PAR_TMP_P1:
                    Settings.TMPOnOff_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_TMP_P2:
                    Settings.TMPSetFrequency_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_TMP_P3:
                    Settings.TMPFanOutput_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_UnitsInterface_P1:
                    Settings.LeakUnitVac_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_UnitsInterface_P2:
                    Settings.LeakUnitSnif_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_UnitsInterface_P3:
                    Settings.PressureUnit_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_VAC_SNIFF:
                    Settings.OperationMode_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Valves_P1:
                    Settings.InternalTestleakOpCl_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Valves_P2:
                    Settings.GasballastMode_UserLevel = UserLevel;
                    break;
                // All eight warnings-shown-as-errors entries share one level, although each passes
                // its own index to the dialog.
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_1:
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_2:
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_3:
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_4:
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_5:
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_6:
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_7:
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_8:
                    Settings.WarningsShownAsErrors_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Zero:
                    Settings.ZeroOnOff_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_ZeroSettings_P1:
                    Settings.ZeroWithStart_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_ZeroSettings_P2:
                    Settings.ZeroMode_UserLevel = UserLevel;
                    break;
                case (int)ParaListEntry.PAR_ZeroTime:
                    Settings.ZeroTime_UserLevel = UserLevel;
                    break;
            }
        }


        /* Call the Dialogs depending on the selection in the sorted list */
        public static bool CallSortedListFunction(int Index, FormMain frmMain) {

            // Opens the editor for the entry at Index as a modal dialog and returns true only for
            // a confirmed language change. The switch first chooses either a FormTrigLev setting
            // or a FormScale page and raises the matching flag; the dialog is created only after
            // the switch. Every case that sets a flag also assigns the matching parameter, so
            // these starting values are never shown; they only give the variables a value on every
            // path.
            FormTrigLev.FormTrigLevSettings TrigLevParameter = FormTrigLev.FormTrigLevSettings.Trigger1;

            // No case sets both flags, so at most one dialog appears per call.
            bool bCallTrigLevDialog = false;

            FormScale.FormScaleSetting ScaleParameter = FormScale.FormScaleSetting.ActiveTrigger;

            bool bCallScaleDialog = false;

            // Both start at 0xFF and keep that value unless a digital input, digital output or
            // warnings-as-errors case overwrites one of them. FormScale receives both values
            // whichever page is opened.
            byte iPLCNumberInit = 0xFF;
            byte iIndexNumberInit = 0xFF;

            // Stays false unless the Language page closes with OK and a different language. This
            // is the method's only return value.
            bool bChangeLanguageFlagLocal = false;

            // Taken before any dialog runs, so the language check after the dialog compares
            // against the value in force when the entry was picked.
            string LanguageBeforeDialog = Settings.Language;


            // An Index with no case reaches default, leaves both flags false, opens nothing and
            // makes the method return false.
            switch (Index) {
                /* Triggers level 1-4 */
                case (int)ParaListEntry.PAR_Trigger1:
                case (int)ParaListEntry.PAR_Trigger2:
                case (int)ParaListEntry.PAR_Trigger3:
                case (int)ParaListEntry.PAR_Trigger4:
                    // Casts the list index straight to the dialog setting, so TriggerLevel1 to
                    // TriggerLevel4 must have the same numeric values in ParaListEntry and in
                    // FormTrigLevSettings.
                    TrigLevParameter = ((FormTrigLev.FormTrigLevSettings)Index);
                    bCallTrigLevDialog = true;
                    break;

                /* Date */
                case (int)ParaListEntry.PAR_Date:
                    // Date and Time open two separate FormTrigLev settings, even though they share
                    // one access level.
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.Date;
                    bCallTrigLevDialog = true;
                    break;
                /* Time*/
                case (int)ParaListEntry.PAR_Time:
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.Time;
                    bCallTrigLevDialog = true;
                    break;
                /* TL intern */
                case (int)ParaListEntry.PAR_TLintern:
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.TLintern;
                    bCallTrigLevDialog = true;
                    break;
                /* TL extern VAC*/
                case (int)ParaListEntry.PAR_TLexternVAC:
                    // The plain VAC entry uses its own named setting. Only the per-mass entries
                    // below use the offset mapping.
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.TLexternVAC;
                    bCallTrigLevDialog = true;
                    break;
                /* Trigger levels VAC */
                case (int)ParaListEntry.PAR_TLexternVAC_M2:
                case (int)ParaListEntry.PAR_TLexternVAC_M3:
                case (int)ParaListEntry.PAR_TLexternVAC_M4:
                    // Depends on the three VAC trigger entries being consecutive and in the same
                    // order in ParaListEntry and in FormTrigLevSettings. For example,
                    // TriggerLevelHighVakuum is 2 above TriggerLevelLowVakuum, so it maps to
                    // FormTrigLevSettings.TLexternVAC_M2 + 2. Reordering either enum opens
                    // the wrong editor.
                    TrigLevParameter = ((FormTrigLev.FormTrigLevSettings)(Index - (int)ParaListEntry.PAR_TLexternVAC_M2 + (int)FormTrigLev.FormTrigLevSettings.TLexternVAC_M2));
                    bCallTrigLevDialog = true;
                    break;
                /* TL extern SNIF */
                case (int)ParaListEntry.PAR_TLexternSNIFF:
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.TLexternSNIF;
                    bCallTrigLevDialog = true;
                    break;
                /* Trigger levels SNIF */
                case (int)ParaListEntry.PAR_TLexternSNIFF_M2:
                case (int)ParaListEntry.PAR_TLexternSNIFF_M3:
                case (int)ParaListEntry.PAR_TLexternSNIFF_M4:
                    // Uses the same offset scheme as the VAC group, anchored at TLexternSNIF_M2.
                    // The three SNIF entries must keep the same count and order in both enums.
                    TrigLevParameter = ((FormTrigLev.FormTrigLevSettings)(Index - (int)ParaListEntry.PAR_TLexternSNIFF_M2 + (int)FormTrigLev.FormTrigLevSettings.TLexternSNIF_M2));
                    bCallTrigLevDialog = true;
                    break;
                /* Cal G VAC */
                case (int)ParaListEntry.PAR_CalFactorVAC_M2:
                case (int)ParaListEntry.PAR_CalFactorVAC_M3:
                case (int)ParaListEntry.PAR_CalFactorVAC_M4:
                    // Worked case for this group: PAR_CalFactorVAC_M3 is one above
                    // PAR_CalFactorVAC_M2, so it opens CalFactorVAC_M2 + 1 in FormTrigLevSettings.
                    // The SNIF, XL, correction factor, gas percentage, equivalence gas factor and
                    // molar mass groups below use the same arithmetic, each with its own anchor.
                    TrigLevParameter = ((FormTrigLev.FormTrigLevSettings)(Index - (int)ParaListEntry.PAR_CalFactorVAC_M2 + (int)FormTrigLev.FormTrigLevSettings.CalFactorVAC_M2));
                    bCallTrigLevDialog = true;
                    break;
                /* Cal G SNIF */
                case (int)ParaListEntry.PAR_CalFactorSNIFF_M2:
                case (int)ParaListEntry.PAR_CalFactorSNIFF_M3:
                case (int)ParaListEntry.PAR_CalFactorSNIFF_M4:
                    TrigLevParameter = ((FormTrigLev.FormTrigLevSettings)(Index - (int)ParaListEntry.PAR_CalFactorSNIFF_M2 + (int)FormTrigLev.FormTrigLevSettings.CalFactorSNIF_M2));
                    bCallTrigLevDialog = true;
                    break;
                /* XL Cal G */
                case (int)ParaListEntry.PAR_CalFactorXL_M2:
                case (int)ParaListEntry.PAR_CalFactorXL_M3:
                case (int)ParaListEntry.PAR_CalFactorXL_M4:
                    TrigLevParameter = ((FormTrigLev.FormTrigLevSettings)(Index - (int)ParaListEntry.PAR_CalFactorXL_M2 + (int)FormTrigLev.FormTrigLevSettings.CalFactorXL_M2));
                    bCallTrigLevDialog = true;
                    break;
                /* Gas volume */
                case (int)ParaListEntry.PAR_ChamberVolume:
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.ChamberVolume;
                    bCallTrigLevDialog = true;
                    break;
                /* pin accumulation */
                case (int)ParaListEntry.PAR_AccumulationStatus:
                    // Opens the pin accumulation editor only when the first element of
                    // AccumulationStatus.Val is 0. Any other value sets neither flag, so no dialog
                    // appears and the call returns false.
                    if(Param.AccumulationStatus.Val[0] == 0) {
                        TrigLevParameter = FormTrigLev.FormTrigLevSettings.SetPinAccu;
                        bCallTrigLevDialog = true;
                    } /* else accumulation not allowed */
                    break;
                /* Corr factors VAC */
                case (int)ParaListEntry.PAR_MachineFactor_M2:
                case (int)ParaListEntry.PAR_MachineFactor_M3:
                case (int)ParaListEntry.PAR_MachineFactor_M4:
                    TrigLevParameter = ((FormTrigLev.FormTrigLevSettings)(Index - (int)ParaListEntry.PAR_MachineFactor_M2 + (int)FormTrigLev.FormTrigLevSettings.MachineFactor_M2));
                    bCallTrigLevDialog = true;
                    break;
                /* Corr factors SNIF */
                case (int)ParaListEntry.PAR_SniffFactor_M2:
                case (int)ParaListEntry.PAR_SniffFactor_M3:
                case (int)ParaListEntry.PAR_SniffFactor_M4:
                    // The anchor here is SNIF_Factor_M2 in the dialog enum, although the list
                    // entries are named SniffFactor. Both names must stay in step when either enum
                    // changes.
                    TrigLevParameter = ((FormTrigLev.FormTrigLevSettings)(Index - (int)ParaListEntry.PAR_SniffFactor_M2 + (int)FormTrigLev.FormTrigLevSettings.SNIF_Factor_M2));
                    bCallTrigLevDialog = true;
                    break;
                /* Emission Current */
                case (int)ParaListEntry.PAR_EmissionCur:
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.EmissionCur;
                    bCallTrigLevDialog = true;
                    break;
                /* filter settings */
                case (int)ParaListEntry.PAR_FilterSettings:
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.FilterSettings;
                    bCallTrigLevDialog = true;
                    break;
                /* gas percentage */
                case (int)ParaListEntry.PAR_GasPercentage_M2:
                case (int)ParaListEntry.PAR_GasPercentage_M3:
                case (int)ParaListEntry.PAR_GasPercentage_M4:
                    TrigLevParameter = ((FormTrigLev.FormTrigLevSettings)(Index - (int)ParaListEntry.PAR_GasPercentage_M2 + (int)FormTrigLev.FormTrigLevSettings.GasPercentage_M2));
                    bCallTrigLevDialog = true;
                    break;
                /* equivalence gas factor SNIF */
                case (int)ParaListEntry.PAR_EquivalenceGasFactorSNIF_M2:
                case (int)ParaListEntry.PAR_EquivalenceGasFactorSNIF_M3:
                case (int)ParaListEntry.PAR_EquivalenceGasFactorSNIF_M4:
                    TrigLevParameter = ((FormTrigLev.FormTrigLevSettings)(Index - (int)ParaListEntry.PAR_EquivalenceGasFactorSNIF_M2 + (int)FormTrigLev.FormTrigLevSettings.EquivalenceGasFactorSNIF_M2));
                    bCallTrigLevDialog = true;
                    break;
                /* molar mass of the equivalence gas */
                case (int)ParaListEntry.PAR_MolarMassEquivalenceGas_M2:
                case (int)ParaListEntry.PAR_MolarMassEquivalenceGas_M3:
                case (int)ParaListEntry.PAR_MolarMassEquivalenceGas_M4:
                    TrigLevParameter = ((FormTrigLev.FormTrigLevSettings)(Index - (int)ParaListEntry.PAR_MolarMassEquivalenceGas_M2 + (int)FormTrigLev.FormTrigLevSettings.MolarMassEquivalenceGas_M2));
                    bCallTrigLevDialog = true;
                    break;
                /* Resistor value */
                case (int)ParaListEntry.PAR_ResistorValue:
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.ResistorValue;
                    bCallTrigLevDialog = true;
                    break;
                /* H2 Time Constant */
                case (int)ParaListEntry.PAR_IZero3TimeConstant:
                    // The H2 time constant opens the FormScale EcoBoost page, the same page
                    // PAR_EcoBoost opens, not a FormTrigLev setting like its neighbours.
                    ScaleParameter = FormScale.FormScaleSetting.EcoBoost;
                    bCallScaleDialog = true;
                    break;
                /* Min pressure Sniffer*/
                case (int)ParaListEntry.PAR_MinPressureSniff:
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.MinPressureSnif;
                    bCallTrigLevDialog = true;
                    break;
                /* Max pressure Sniffer*/
                case (int)ParaListEntry.PAR_MaxPressureSniff:
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.MaxPressureSnif;
                    bCallTrigLevDialog = true;
                    break;
                /* Min pressure XL Sniffer*/
                case (int)ParaListEntry.PAR_MinPressureXLSniff:
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.MinPressureXLSnif;
                    bCallTrigLevDialog = true;
                    break;
                /* Max pressure XL Sniffer*/
                case (int)ParaListEntry.PAR_MaxPressureXLSniff:
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.MaxPressureXLSnif;
                    bCallTrigLevDialog = true;
                    break;
                /* Min pressure AQMode*/
                case (int)ParaListEntry.PAR_MinPressureAQMode:
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.MinPressureAQMode;
                    bCallTrigLevDialog = true;
                    break;
                /* Max pressure AQMode*/
                case (int)ParaListEntry.PAR_MaxPressureAQMode:
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.MaxPressureAQMode;
                    bCallTrigLevDialog = true;
                    break;
                /* module address */
                case (int)ParaListEntry.PAR_BusAddress:
                    // The bus address is edited through FormTrigLev like the numeric values above,
                    // not through a FormScale page.
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.BusAddress;
                    bCallTrigLevDialog = true;
                    break;
                /* VAC leak rate limits */
                case (int)ParaListEntry.PAR_LRLimitVAC_LOWER:
                case (int)ParaListEntry.PAR_LRLimitVAC_UPPER:
                    // Only two entries use this mapping. LOWER has offset 0 and opens
                    // LRLimitIF_VAC_Lower; UPPER opens the member directly after it, so the dialog
                    // enum must keep the upper limit right after the lower one. The SNIF pair
                    // below works the same way from LRLimitIF_SNIF_Lower.
                    TrigLevParameter = ((FormTrigLev.FormTrigLevSettings)(Index - (int)ParaListEntry.PAR_LRLimitVAC_LOWER + (int)FormTrigLev.FormTrigLevSettings.LRLimitIF_VAC_Lower));
                    bCallTrigLevDialog = true;
                    break;
                /* SNIF leak rate limits */
                case (int)ParaListEntry.PAR_LRLimitSNIF_LOWER:
                case (int)ParaListEntry.PAR_LRLimitSNIF_UPPER:
                    TrigLevParameter = ((FormTrigLev.FormTrigLevSettings)(Index - (int)ParaListEntry.PAR_LRLimitSNIF_LOWER + (int)FormTrigLev.FormTrigLevSettings.LRLimitIF_SNIF_Lower));
                    bCallTrigLevDialog = true;
                    break;
                /* active trigger */
                case (int)ParaListEntry.PAR_ActiveTrigger:
                    // From here on every case picks a FormScale page. Several entries often share
                    // one page, and unless a case sets iPLCNumberInit or iIndexNumberInit, the
                    // page gets no hint of which of its entries was picked.
                    ScaleParameter = FormScale.FormScaleSetting.ActiveTrigger;
                    bCallScaleDialog = true;
                    break;
                /* volume and audio mode */
                case (int)ParaListEntry.PAR_Audio_P1:
                case (int)ParaListEntry.PAR_Audio_P2:
                    ScaleParameter = FormScale.FormScaleSetting.Audio;
                    bCallScaleDialog = true;
                    break;
                /* Brightness handset display */
                case (int)ParaListEntry.PAR_Brightness:
                    ScaleParameter = FormScale.FormScaleSetting.Brightness;
                    bCallScaleDialog = true;
                    break;
                /* Graph view */
                case (int)ParaListEntry.PAR_Graph_view_P1:
                case (int)ParaListEntry.PAR_Graph_view_P2:
                    ScaleParameter = FormScale.FormScaleSetting.Graph_view;
                    bCallScaleDialog = true;
                    break;
                /* Language */
                case (int)ParaListEntry.PAR_Language:
                    // Language is the only page whose outcome can change the return value.
                    ScaleParameter = FormScale.FormScaleSetting.Language;
                    bCallScaleDialog = true;
                    break;
                /* Limits */
                case (int)ParaListEntry.PAR_LimitDSP_P1:
                case (int)ParaListEntry.PAR_LimitDSP_P3:
                    ScaleParameter = FormScale.FormScaleSetting.LimitDSP;
                    bCallScaleDialog = true;
                    break;
                /* messages */
                case (int)ParaListEntry.PAR_Messages:
                // Three entries with separate access levels open the same Messages page.
                case (int)ParaListEntry.PAR_ShowCalRequest:
                case (int)ParaListEntry.PAR_ShowCalNote:
                    ScaleParameter = FormScale.FormScaleSetting.Messages;
                    bCallScaleDialog = true;
                    break;
                /* Peak Hold */
                case (int)ParaListEntry.PAR_PeakHoldMode:
                case (int)ParaListEntry.PAR_PeakHoldTime:
                    ScaleParameter = FormScale.FormScaleSetting.PeakHold;
                    bCallScaleDialog = true;
                    break;
                /* Auto Power Off time */
                case (int)ParaListEntry.PAR_Power:
                    ScaleParameter = FormScale.FormScaleSetting.Power;
                    bCallScaleDialog = true;
                    break;
                /* Recorder */
                case (int)ParaListEntry.PAR_Recorder_P1:
                case (int)ParaListEntry.PAR_Recorder_P2:
                case (int)ParaListEntry.PAR_Recorder_P3:
                    ScaleParameter = FormScale.FormScaleSetting.Recorder;
                    bCallScaleDialog = true;
                    break;
                /* Q t Ordinate Scale,  Display Range, Bereichsumschaltung */
                case (int)ParaListEntry.PAR_Scale_P1:
                case (int)ParaListEntry.PAR_Scale_P2:
                case (int)ParaListEntry.PAR_Scale_P3:
                    ScaleParameter = FormScale.FormScaleSetting.Scale;
                    bCallScaleDialog = true;
                    break;
                /* Time base */
                case (int)ParaListEntry.PAR_TimeBase:
                    ScaleParameter = FormScale.FormScaleSetting.TimeBase;
                    bCallScaleDialog = true;
                    break;
                /* Units,             Units,             Units */
                /* VAC, SNIF, Pressure*/
                case (int)ParaListEntry.PAR_UnitsDisp_P1:
                case (int)ParaListEntry.PAR_UnitsDisp_P2:
                case (int)ParaListEntry.PAR_UnitsDisp_P3:
                    ScaleParameter = FormScale.FormScaleSetting.UnitsDisp;
                    bCallScaleDialog = true;
                    break;
                /* volume unit display */
                case (int)ParaListEntry.PAR_VolumeUnitDisp:
                    ScaleParameter = FormScale.FormScaleSetting.VolumeUnitDisp;
                    bCallScaleDialog = true;
                    break;
                /* errors & warnings */
                case (int)ParaListEntry.PAR_Warnings_P1:
                case (int)ParaListEntry.PAR_Warnings_P2:
                case (int)ParaListEntry.PAR_Warnings_P3:
                    ScaleParameter = FormScale.FormScaleSetting.Warnings;
                    bCallScaleDialog = true;
                    break;
                /* equivalence gas */
                case (int)ParaListEntry.PAR_EquivalenceGasIndex:
                    ScaleParameter = FormScale.FormScaleSetting.ActiveEquiGas;
                    bCallScaleDialog = true;
                    break;
                /* equivalence gas list configuration */
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas1_Name:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas1_Molmass:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas1_MeasuringGasMass:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas1_MeasuringGasPercentage:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas1_PressureEquivalenceGas:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas1_PressureMeasuringGas:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas1_ViscosityFactor:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas2_Name:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas2_Molmass:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas2_MeasuringGasMass:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas2_MeasuringGasPercentage:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas2_PressureEquivalenceGas:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas2_PressureMeasuringGas:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas2_ViscosityFactor:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas3_Name:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas3_Molmass:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas3_MeasuringGasMass:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas3_MeasuringGasPercentage:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas3_PressureEquivalenceGas:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas3_PressureMeasuringGas:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas3_ViscosityFactor:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas4_Name:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas4_Molmass:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas4_MeasuringGasMass:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas4_MeasuringGasPercentage:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas4_PressureEquivalenceGas:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas4_PressureMeasuringGas:
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas4_ViscosityFactor:
                    ScaleParameter = FormScale.FormScaleSetting.EquiGasListConfig;
                    bCallScaleDialog = true;
                    break;
                /* all amplifier */
                case (int)ParaListEntry.PAR_AmplifierRange_P1:
                case (int)ParaListEntry.PAR_AmplifierRange_P2:
                case (int)ParaListEntry.PAR_AmplifierAlternatingMonitoring:
                    // Alternating monitoring opens the amplifier range page and has no page of its
                    // own.
                    ScaleParameter = FormScale.FormScaleSetting.AmplifierRange;
                    bCallScaleDialog = true;
                    break;
                /* Amplifier Test at Calibration */
                case (int)ParaListEntry.PAR_AmplifierTestAtCal:
                    ScaleParameter = FormScale.FormScaleSetting.AmplifierTest;
                    bCallScaleDialog = true;
                    break;
                /* Anode voltage */
                case (int)ParaListEntry.PAR_AnodeVolt_P1:
                case (int)ParaListEntry.PAR_AnodeVolt_P2:
                case (int)ParaListEntry.PAR_AnodeVolt_P3:
                case (int)ParaListEntry.PAR_AnodeVolt_MassA:
                case (int)ParaListEntry.PAR_AnodeVolt_MassB:
                case (int)ParaListEntry.PAR_AnodeVolt_MassC:
                    // All six anode voltage entries, the P forms and the mass forms, open one
                    // page.
                    ScaleParameter = FormScale.FormScaleSetting.AnodeVolt;
                    bCallScaleDialog = true;
                    break;
                /* analog outputs */
                case (int)ParaListEntry.PAR_AOConfig_P1:
                case (int)ParaListEntry.PAR_AOConfig_P2:
                    ScaleParameter = FormScale.FormScaleSetting.AOConfig;
                    bCallScaleDialog = true;
                    break;
                case (int)ParaListEntry.PAR_AOScale_P1:
                case (int)ParaListEntry.PAR_AOScale_P2:
                    ScaleParameter = FormScale.FormScaleSetting.AOScale;
                    bCallScaleDialog = true;
                    break;
                /* Auto Standby Time */
                case (int)ParaListEntry.PAR_AutoStandbyInterval:
                    ScaleParameter = FormScale.FormScaleSetting.AutoStandby;
                    bCallScaleDialog = true;
                    break;
                /* CalMate handling */
                case (int)ParaListEntry.PAR_CalMateMode:
                    ScaleParameter = FormScale.FormScaleSetting.CalMate;
                    bCallScaleDialog = true;
                    break;
                case (int)ParaListEntry.PAR_Calibration:
                case (int)ParaListEntry.PAR_CALmessages:
                    // Calibration inquiry and calibration messages share the Calibration page,
                    // which is separate from the CalMate page above.
                    ScaleParameter = FormScale.FormScaleSetting.Calibration;
                    bCallScaleDialog = true;
                    break;
                /* Cathode selection */
                case (int)ParaListEntry.PAR_Cathode:
                    ScaleParameter = FormScale.FormScaleSetting.Cathode;
                    bCallScaleDialog = true;
                    break;
                /* Compatibility mode */
                case (int)ParaListEntry.PAR_Compatibility:
                    ScaleParameter = FormScale.FormScaleSetting.Compatibility;
                    bCallScaleDialog = true;
                    break;
                /* Device selection */
                case (int)ParaListEntry.PAR_DeviceSelection:
                    ScaleParameter = FormScale.FormScaleSetting.DeviceSelection;
                    bCallScaleDialog = true;
                    break;
                /* digital inputs */
                case (int)ParaListEntry.PAR_DIConfig_I01:
                case (int)ParaListEntry.PAR_DIConfig_I02:
                case (int)ParaListEntry.PAR_DIConfig_I03:
                case (int)ParaListEntry.PAR_DIConfig_I04:
                case (int)ParaListEntry.PAR_DIConfig_I05:
                case (int)ParaListEntry.PAR_DIConfig_I06:
                case (int)ParaListEntry.PAR_DIConfig_I07:
                case (int)ParaListEntry.PAR_DIConfig_I08:
                case (int)ParaListEntry.PAR_DIConfig_I09:
                case (int)ParaListEntry.PAR_DIConfig_I10:
                    ScaleParameter = FormScale.FormScaleSetting.DIConfig;
                    // Passes a zero-based channel number to the dialog: DigitalInput1config gives
                    // 0 and DigitalInput10config gives 9. This relies on the ten input entries
                    // being consecutive in ParaListEntry.
                    iPLCNumberInit = (byte)(Index - (int)ParaListEntry.PAR_DIConfig_I01);
                    bCallScaleDialog = true;
                    break;
                /* digital outputs */
                case (int)ParaListEntry.PAR_DOConfig_O1:
                case (int)ParaListEntry.PAR_DOConfig_O2:
                case (int)ParaListEntry.PAR_DOConfig_O3:
                case (int)ParaListEntry.PAR_DOConfig_O4:
                case (int)ParaListEntry.PAR_DOConfig_O5:
                case (int)ParaListEntry.PAR_DOConfig_O6:
                case (int)ParaListEntry.PAR_DOConfig_O7:
                case (int)ParaListEntry.PAR_DOConfig_O8:
                case (int)ParaListEntry.PAR_DOConfig_O9:
                case (int)ParaListEntry.PAR_DOConfig_O10:
                case (int)ParaListEntry.PAR_DOConfig_O11:
                case (int)ParaListEntry.PAR_DOConfig_O12:
                case (int)ParaListEntry.PAR_DOConfig_O13:
                case (int)ParaListEntry.PAR_DOConfig_O14:
                case (int)ParaListEntry.PAR_DOConfig_O15:
                case (int)ParaListEntry.PAR_DOConfig_O16:
                    // With IsIO1500 set, all sixteen outputs open DO16Config with a channel from 0
                    // to 15. Otherwise only offsets 0 to 7, outputs O1 to O8, open DOConfig; O9 to
                    // O16 set no flag, so nothing opens and false is returned. Example: O12 is
                    // offset 11, which gives channel 11 with IsIO1500 and no dialog without it.
                    if(Param.IsIO1500) {
                        ScaleParameter = FormScale.FormScaleSetting.DO16Config;
                        iPLCNumberInit = (byte)(Index - (int)ParaListEntry.PAR_DOConfig_O1);
                        bCallScaleDialog = true;
                    } else if((Index - (int)ParaListEntry.PAR_DOConfig_O1) < 8) {
                        ScaleParameter = FormScale.FormScaleSetting.DOConfig;
                        iPLCNumberInit = (byte)(Index - (int)ParaListEntry.PAR_DOConfig_O1);
                        bCallScaleDialog = true;
                    } /* else not supportet */
                    break;
                /* Eco Boost */
                case (int)ParaListEntry.PAR_EcoBoost:
                    // The same page the H2 time constant entry opens.
                    ScaleParameter = FormScale.FormScaleSetting.EcoBoost;
                    bCallScaleDialog = true;
                    break;
                /* Emission */
                case (int)ParaListEntry.PAR_Emission:
                    ScaleParameter = FormScale.FormScaleSetting.Emission;
                    bCallScaleDialog = true;
                    break;
                /* field bus profile */
                case (int)ParaListEntry.PAR_FieldbusProfile:
                    ScaleParameter = FormScale.FormScaleSetting.FieldBusProfile;
                    bCallScaleDialog = true;
                    break;
                /* filter */
                case (int)ParaListEntry.PAR_Filter:
                    ScaleParameter = FormScale.FormScaleSetting.Filter;
                    bCallScaleDialog = true;
                    break;
                /* flow control at VAC */
                case (int)ParaListEntry.PAR_FlowControl:
                    ScaleParameter = FormScale.FormScaleSetting.FlowControl;
                    bCallScaleDialog = true;
                    break;
                /* speaker volume and volume alarm*/
                case (int)ParaListEntry.PAR_IOAudioVolume:
                case (int)ParaListEntry.PAR_IOAudioAlarmType:
                    ScaleParameter = FormScale.FormScaleSetting.IOAudio;
                    bCallScaleDialog = true;
                    break;
                /* Protocol IO */
                case (int)ParaListEntry.PAR_IOProtocol:
                    ScaleParameter = FormScale.FormScaleSetting.IOProtocol;
                    bCallScaleDialog = true;
                    break;
                /* Machine factor Standby */
                case (int)ParaListEntry.PAR_LRCorrection:
                    ScaleParameter = FormScale.FormScaleSetting.LRCorrection;
                    bCallScaleDialog = true;
                    break;
                /* maintenance */
                case (int)ParaListEntry.PAR_MaintenanceOnOff:
                    ScaleParameter = FormScale.FormScaleSetting.Maintenance;
                    bCallScaleDialog = true;
                    break;
                /* mass */
                case (int)ParaListEntry.PAR_Masse:
                    ScaleParameter = FormScale.FormScaleSetting.Masse;
                    bCallScaleDialog = true;
                    break;
                /* Measurement Time and Zero time */
                case (int)ParaListEntry.PAR_MeasurementTime:
                // AQ zero time is edited on the MeasurementTime page together with the measurement
                // time.
                case (int)ParaListEntry.PAR_ZeroTimeAQ:
                    ScaleParameter = FormScale.FormScaleSetting.MeasurementTime;
                    bCallScaleDialog = true;
                    break;
                /* 500GOhm Range Down delay */
                case (int)ParaListEntry.PAR_RangeDownDelay500GOhm:
                    ScaleParameter = FormScale.FormScaleSetting.AmplifierRangeTime;
                    bCallScaleDialog = true;
                    break;
                /* Search Mode */
                case (int)ParaListEntry.PAR_SearchMode:
                    ScaleParameter = FormScale.FormScaleSetting.SearchMode;
                    bCallScaleDialog = true;
                    break;
                /* Sniffer keyboard */
                case (int)ParaListEntry.PAR_SnifferKey:
                case (int)ParaListEntry.PAR_SnifferKeyFlow:
                    ScaleParameter = FormScale.FormScaleSetting.SnifferKey;
                    bCallScaleDialog = true;
                    break;
                /* sniffer LED */
                case (int)ParaListEntry.PAR_SnifferLEDAlarmConfig:
                case (int)ParaListEntry.PAR_SnifferLEDBrightness:
                    ScaleParameter = FormScale.FormScaleSetting.SnifferLED;
                    bCallScaleDialog = true;
                    break;
                /* sniffer beep */
                case (int)ParaListEntry.PAR_SnifferBeep:
                    ScaleParameter = FormScale.FormScaleSetting.SnifferBeep;
                    bCallScaleDialog = true;
                    break;
                /* sniffer messages */
                case (int)ParaListEntry.PAR_SnifferDetection:
                    ScaleParameter = FormScale.FormScaleSetting.SnifferMessages;
                    bCallScaleDialog = true;
                    break;
                /* Start button */
                case (int)ParaListEntry.PAR_StartStop:
                    ScaleParameter = FormScale.FormScaleSetting.StartStop;
                    bCallScaleDialog = true;
                    break;
                /* TMP frequency, TMP ON, fan output */
                case (int)ParaListEntry.PAR_TMP_P1:
                case (int)ParaListEntry.PAR_TMP_P2:
                case (int)ParaListEntry.PAR_TMP_P3:
                    ScaleParameter = FormScale.FormScaleSetting.TMP;
                    bCallScaleDialog = true;
                    break;
                /* units interface VAC, SNIF, pressure */
                case (int)ParaListEntry.PAR_UnitsInterface_P1:
                case (int)ParaListEntry.PAR_UnitsInterface_P2:
                case (int)ParaListEntry.PAR_UnitsInterface_P3:
                    ScaleParameter = FormScale.FormScaleSetting.UnitsInterface;
                    bCallScaleDialog = true;
                    break;
                /* operation mode */
                case (int)ParaListEntry.PAR_VAC_SNIFF:
                    ScaleParameter = FormScale.FormScaleSetting.VAC_SNIF;
                    bCallScaleDialog = true;
                    break;
                /* valves */
                case (int)ParaListEntry.PAR_Valves_P1:
                case (int)ParaListEntry.PAR_Valves_P2:
                    ScaleParameter = FormScale.FormScaleSetting.Valves;
                    bCallScaleDialog = true;
                    break;
                /* warnings shown as errors */
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_1:
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_2:
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_3:
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_4:
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_5:
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_6:
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_7:
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_8:
                    ScaleParameter = FormScale.FormScaleSetting.WarningToError;
                    // Only the index number is set here, from 0 for _1 to 7 for _8, while
                    // iPLCNumberInit stays 0xFF. The subtraction depends on the eight entries
                    // being consecutive in ParaListEntry.
                    iIndexNumberInit = (byte)(Index - (int)ParaListEntry.PAR_WarningsShownAsErrors_1);
                    bCallScaleDialog = true;
                    break;
                /* zero */
                case (int)ParaListEntry.PAR_Zero:
                    ScaleParameter = FormScale.FormScaleSetting.Zero;
                    bCallScaleDialog = true;
                    break;
                /* zero settings */
                case (int)ParaListEntry.PAR_ZeroSettings_P1:
                case (int)ParaListEntry.PAR_ZeroSettings_P2:
                    ScaleParameter = FormScale.FormScaleSetting.ZeroSettings;
                    bCallScaleDialog = true;
                    break;
                /* Zero time: */
                case (int)ParaListEntry.PAR_ZeroTime:
                    ScaleParameter = FormScale.FormScaleSetting.ZeroTime;
                    bCallScaleDialog = true;
                    break;
                default:
                    break;
            }


            // FormTrigLev is shown modally and disposed right after it closes. Its DialogResult is
            // not read, so this branch never affects the return value.
            if(bCallTrigLevDialog) {
                FormTrigLev frmTrigLevTemp = new FormTrigLev(frmMain, TrigLevParameter);
                frmTrigLevTemp.ShowDialog();
                frmTrigLevTemp.Dispose();
            }

            if(bCallScaleDialog) {
                // The page receives the main form and the current FormMain.ActiveUserLevel along
                // with the chosen setting.
                FormScale frmScaleTemp = new FormScale(frmMain, ScaleParameter, FormMain.ActiveUserLevel);

                // Assigned after construction and before ShowDialog, so both values are in place
                // while the dialog runs.
                frmScaleTemp.PLCNumberInit = iPLCNumberInit;
                frmScaleTemp.IndexNumberInit = iIndexNumberInit;

                // ShowDialog blocks until the page closes. The result is kept for the language
                // check below.
                DialogResult ret = frmScaleTemp.ShowDialog();

                // All three conditions must hold: the dialog closed with OK, the page was
                // Language, and Settings.Language now differs from the snapshot. Picking the same
                // language and pressing OK gives false, and so does OK on any other page.
                if((ret == DialogResult.OK) && (ScaleParameter == FormScale.FormScaleSetting.Language) && (LanguageBeforeDialog != Settings.Language)) {
                    bChangeLanguageFlagLocal = true;
                }

                // Disposed only after the result and Settings.Language have been checked; a new
                // instance is built on every call.
                frmScaleTemp.Dispose();
            }

            // False on every path except a confirmed language change on the Language page.
            return bChangeLanguageFlagLocal;
        }



        /* Some parameters need write and read user level seperately.
           Currently there is only one case */
        public static bool WriteUserLevelOnly(int Index) {
            // Returns true only for PAR_Date. PAR_Time, which shares DateTime_UserLevel with it,
            // and every other index return false.
            bool bRetVal;

            switch(Index) {
                case (int)ParaListEntry.PAR_Date:
                    bRetVal = true;
                    break;
                default:
                    bRetVal = false;
                    break;
            }

            return bRetVal;
        }

        /* Check if the current error or warning number (a bit) is in the list of active errors and warnings */
        public static bool FindActiveErrorInList(ushort uiErrWarNo) {
            // Stays false when ListOfActiveErrors is not readable; the list is then not examined
            // at all.
            bool bRetVal = false;

            /* Get list from device, will be there at each bus scan */
            if(Param.ListOfActiveErrors.bReadable) {
                /* Search in the list. Number of items in the list is hardcoded in AHEx code */
                for(uint j = 0; j < 10; j++) {
                    // Checks all ten slots from Val[0] to Val[9] without stopping at a match, so
                    // the result is true if any slot equals uiErrWarNo. Val must hold at least ten
                    // elements.
                    if(Param.ListOfActiveErrors.Val[j] == uiErrWarNo) {
                        bRetVal = true;
                    }
                } /* for j */
            } /* if readlistOfActiveErros  */

            return bRetVal;
        }

        /* Find out if the value of that parameter is displayed on several places and
           if on one of those the value is temporarily not consistent because the user changed the value, but it
           is not written to the device yet. This happens at Anode voltage and filter, which are editable in two plc channels at the same time. *
           If a not consistent value is found, return false and the input paramater ParaValue will return the inconsistent value. */
        public static bool FindConsistentPara(FormMain.CmdNos Command, ref Param.Parameter ParaValue) {
            // Starts as consistent. Any inconsistent entry bound to the command turns this to
            // false.
            bool bRetVal = true;

            // Scans every parameter entry bound to this command. Consistent entries do not end
            // the search, so an inconsistent entry is reported wherever it stands in aParameter.
            foreach(Param.Parameter temp_p in Param.aParameter) {
                // Entries bound to other commands are skipped. If no entry matches Command, the
                // method returns true and ParaValue keeps whatever the caller passed in.
                if(temp_p.CmdNo == Command) {
                    if(temp_p.bConsistent == false) {
                        // Keeps the last inconsistent entry found, so the caller sees the later
                        // one if several mismatch.
                        ParaValue = temp_p;
                        bRetVal = false;
                    } else {
                        continue;
                    }
                } /* if used command */
            } /* foreach Parameter */

            // Equivalent to returning bRetVal. On true, ParaValue is left untouched.
            if(bRetVal == false) {
                return false;
            } else {
                return true;
            }
        }


        /* ******************** */
        /* ** Units handling ** */

        /* VAC Interface Unit */
        public static byte LeakUnitInterfaceVAC_GetNext(byte LeakUnitVac) {
            /* for DSP and interface: VAC is handeld as SNIF/XL, since all  leak rats are the same*/
            return Settings.LeakUnitDispVAC_GetNext(LeakUnitVac);
        }
        /// <summary>
        /// Backward stepping delegates the same way, so VAC interface units follow the VAC display
        /// unit order in both directions. Changing that order in Settings changes both lists.
        /// </summary>
        public static byte LeakUnitInterfaceVAC_GetPrev(byte LeakUnitVac) {
            /* for DSP and interface: VAC is handeld as SNIF/XL, since all  leak rats are the same*/
            return Settings.LeakUnitDispVAC_GetPrev(LeakUnitVac);
        }
        /* SNIFFER Interface Unit */
        public static byte LeakUnitInterfaceSNIF_GetNext(byte LeakUnitSniff) {
            // SNIF interface units step through the SNIF display unit list in both directions, so
            // the interface and display lists always match.
            return Settings.LeakUnitDispSNIF_GetNext(LeakUnitSniff);
        }
        public static byte LeakUnitInterfaceSNIF_GetPrev(byte LeakUnitSniff) {
            return Settings.LeakUnitDispSNIF_GetPrev(LeakUnitSniff);
        }



        /* ******************* */
        /* *** Compatibility*/

        /* This local function check if the supplied compatibility mode is allowed for this software */
        public static bool CompatibilityMode_IsAllowed(byte CompMode) {
            // The byte is cast to CompatibilityModeValues without a range check. Values without a
            // case, including values no member names, reach default and are rejected. The result
            // depends on IsSlimFast, IsRalleria and IsAccuKey, so the same byte can be accepted on
            // one controller variant and rejected on another.
            bool bRetVal;
            switch((Param.CompatibilityModeValues)(CompMode)) {
                case Param.CompatibilityModeValues.CompMode_LDS3000:
                    bRetVal = true;     /* Native, always allowed */
                    break;
                case Param.CompatibilityModeValues.CompMode_LDS1000:
                case Param.CompatibilityModeValues.CompMode_LDS2010:
                case Param.CompatibilityModeValues.CompMode_SL3000:
                    // These three older modes are offered unless IsSlimFast is set.
                    if(Param.IsSlimFast) {
                        bRetVal = false;    /* old only, not allowed */
                    } else {
                        bRetVal = true;     /* from SW ver 3.0 */
                    }
                    break;
                case Param.CompatibilityModeValues.CompMode_YAMAHA:
                    /* - Not allowed for a regular controller (!IsRalleria)
                    * - Not allowed for a Slimfast controller (IsSlimfast)
                    * - Allowed only for a Ralleria controller (IsRalleria)
                    */
                    if(Param.IsRalleria && (!Param.IsSlimFast)) {
                        bRetVal = true;
                    } else {
                        bRetVal = false;
                    }
                    break;
                case Param.CompatibilityModeValues.CompMode_ACCU:
                case Param.CompatibilityModeValues.CompMode_AQ_2:
                    /* - Not allowed for a regular controller (!IsAccuKey)
                    * - Not allowed for a Slimfast controller (IsSlimfast)
                    * - Allowed only for an Accumulation controller (IsAccuKey)
                    */
                    if(Param.IsAccuKey && (!Param.IsSlimFast)) {
                        bRetVal = true;
                    } else {
                        bRetVal = false;
                    }
                    break;
                /* check is missing for following listed CompatibilityModeValues, because they are not implemented and this function should never be called
                 * these values are: CompMode_OLD_SL3000, CompMode_OLD_LDS2000, CompMode_OLD_LDS1000, ZENRIDOR, CompMode_USB_MENU, CompMode_GRAPH_MET_MENU_1 - CompMode_GRAPH_MET_MENU_6
                */
                default:
                    // Any value without a case is rejected, so the GetNext and GetPrev walkers
                    // pass over it.
                    bRetVal = false;    /* undefined, not allowed */
                    break;
            }

            return bRetVal;
        }

        /// <summary>
        /// Walks upward one value at a time from CurrentCompMode + 1 and returns the first value
        /// CompatibilityMode_IsAllowed accepts. Max itself is still tested. The input does not have
        /// to be allowed itself. Example: with current 3, value 4 rejected and 5 accepted, the loop
        /// tries 4, then 5, and returns 5.
        /// </summary>
        public static byte CompatibilityMode_GetNext(byte CurrentCompMode) {
            byte NextCompMode;

            // At or above Max there is nothing further to try, so the input is returned unchanged
            // without calling the predicate.
            if(CurrentCompMode >= Param.CompatibilityMode.Max) {
                return CurrentCompMode;
            }
            byte tempCompMode = CurrentCompMode;
            bool NextValueFound = false;

            // The bound is tested before each increment, so tempCompMode stops at Max and is never
            // tested beyond it.
            while((tempCompMode < Param.CompatibilityMode.Max) && (NextValueFound == false)) {
                tempCompMode++;

                /* ex. software LDS-2010/SL3000: limit to LDS-3000, skip LDS-1000/LDS-2000/SL-3000 ((CompMode < 5) || (CompMode > 0x1F)) */
                if(Param.CompatibilityMode_IsAllowed(tempCompMode)) {
                    NextValueFound = true;
                }
            }

            // When no accepted value lies above, the input is returned unchanged. A caller can
            // detect the top by comparing the result with what it passed in.
            if(NextValueFound) {
                NextCompMode = tempCompMode;
            } else {
                NextCompMode = CurrentCompMode;
            }

            return NextCompMode;
        }

        /// <summary>
        /// Mirror of CompatibilityMode_GetNext, walking down to Min with Min included. Example:
        /// with current 5, values 4 and 3 rejected and Min 2 accepted, the result is 2; if 2 is
        /// rejected too, 5 is returned.
        /// </summary>
        public static byte CompatibilityMode_GetPrev(byte CurrentCompMode) {
            byte PrevCompMode;

            if(CurrentCompMode <= Param.CompatibilityMode.Min) {
                return CurrentCompMode;
            }
            byte tempCompMode = CurrentCompMode;
            bool PrevValueFound = false;

            // The bound is tested before each decrement, so tempCompMode never goes below Min.
            while((tempCompMode > Param.CompatibilityMode.Min) && (PrevValueFound == false)) {
                tempCompMode--;

                /* ex. software LDS-2010/SL3000: limit to LDS-3000, skip LDS-1000/LDS-2000/SL-3000 ((CompMode < 5) || (CompMode > 0x1F)) */
                if(Param.CompatibilityMode_IsAllowed(tempCompMode)) {
                    PrevValueFound = true;
                }
            }

            if(PrevValueFound) {
                PrevCompMode = tempCompMode;
            } else {
                PrevCompMode = CurrentCompMode;
            }

            return PrevCompMode;
        }

        /* compatibility mode names */
        public static string CompatibilityMode_GetName(Param.CompatibilityModeValues CompMode) {
            string ret;

            // For the native mode on IsSlimFast, a separate resource key is looked up. Every other
            // combination looks up the enum member's own name.
            if((CompMode == Param.CompatibilityModeValues.CompMode_LDS3000) && (Param.IsSlimFast)) {
                ret = StringRes.Get("CompMode_LDS800");
            } else {
                // Enum ToString yields the member name, so renaming a member changes the resource
                // key looked up. A value with no named member yields its number as the key.
                ret = StringRes.Get(CompMode.ToString());	/* use the spoken text as defined by enum */
            }

            return ret;
        }
        /* ********************************** */
        /* *** Filtering / Leakrate filter ***
         * is not a easily sorted list for the RC, it is a mixure of all PLCs and modes */

        /* This local function check if the supplied LeakrateFilterValue is allowed for this software */
        public static bool LeakrateFilter_IsAllowed(byte LeakrateFilterValue) {
            // FILTER_ICAL and FILTER_FIXED are accepted on every variant. The other named filters
            // depend on IsSlimFast and IsZenridor, and anything else is rejected.
            bool bRetVal;
            switch((Param.LeakrateFilterValues)(LeakrateFilterValue)) {
                case Param.LeakrateFilterValues.FILTER_ICAL:
                case Param.LeakrateFilterValues.FILTER_FIXED:
                    bRetVal = true;
                    break;
                case Param.LeakrateFilterValues.FILTER_IFILTER:
                case Param.LeakrateFilterValues.FILTER_IFILTER_SLOPE_SUPPRESS: /* IFILTER_SL*/
                    // IFILTER and its slope-suppress form are hidden on SlimFast and Zenridor.
                    // TWOZONE is hidden only on SlimFast.
                    if((Param.IsSlimFast) || (Param.IsZenridor)) {
                        bRetVal = false;
                    } else {
                        bRetVal = true;
                    }
                    break;
                case Param.LeakrateFilterValues.FILTER_TWOZONE:
                    if(Param.IsSlimFast) {
                        bRetVal = false;
                    } else {
                        bRetVal = true;
                    }
                    break;
                default:
                    // Unnamed values are rejected, so the walkers below step over gaps in the
                    // numbering.
                    bRetVal = false;    /* undefined, not allowed */
                    break;
            }

            return bRetVal;
        }

        /// <summary>
        /// Same upward walk as the compatibility stepping, driven by LeakrateFilter_IsAllowed. On
        /// IsSlimFast only ICAL and FIXED pass, so if neither lies above the current value the
        /// input comes back unchanged.
        /// </summary>
        public static byte LeakrateFilter_GetNext(byte CurrentLeakrateFilter) {
            byte NextLeakrateFilter;

            // An input at or above Max is returned as is, even if the predicate would reject it.
            if(CurrentLeakrateFilter >= Param.LeakrateFilter.Max) {
                return CurrentLeakrateFilter;
            }
            byte tempLeakrateFilter = CurrentLeakrateFilter;
            bool NextValueFound = false;

            // Max itself is still tested, because the bound is checked before the increment.
            while((tempLeakrateFilter < Param.LeakrateFilter.Max) && (NextValueFound == false)) {
                tempLeakrateFilter++;

                if(Param.LeakrateFilter_IsAllowed(tempLeakrateFilter)) {
                    NextValueFound = true;
                }
            }

            if(NextValueFound) {
                NextLeakrateFilter = tempLeakrateFilter;
            } else {
                NextLeakrateFilter = CurrentLeakrateFilter;
            }

            return NextLeakrateFilter;
        }

        /// <summary>
        /// Downward counterpart of LeakrateFilter_GetNext, testing values down to and including
        /// Min. It returns the input when it is at or below Min or when nothing lower is accepted.
        /// </summary>
        public static byte LeakrateFilter_GetPrev(byte CurrentLeakrateFilter) {
            byte PrevLeakrateFilter;

            if(CurrentLeakrateFilter <= Param.LeakrateFilter.Min) {
                return CurrentLeakrateFilter;
            }
            byte tempLeakrateFilter = CurrentLeakrateFilter;
            bool PrevValueFound = false;

            // The bound is checked before the decrement, so the walk ends at Min and never goes
            // lower.
            while((tempLeakrateFilter > Param.LeakrateFilter.Min) && (PrevValueFound == false)) {
                tempLeakrateFilter--;

                if(Param.LeakrateFilter_IsAllowed(tempLeakrateFilter)) {
                    PrevValueFound = true;
                }
            }

            if(PrevValueFound) {
                PrevLeakrateFilter = tempLeakrateFilter;
            } else {
                PrevLeakrateFilter = CurrentLeakrateFilter;
            }

            return PrevLeakrateFilter;
        }


        /* ********************************** */
        /* *** Zero mode
         * is not a easily sorted list for the RC, it is a mixure of all PLCs and modes */

        public static bool ZeroMode_IsAllowed(byte ZeroModeValue) {
            // SuppressAll is accepted on every variant. The five decade and signal modes are
            // offered unless IsSlimFast is set. ZEROMODE_EcoBoost and any unnamed value are never
            // accepted, so stepping passes over them. On IsSlimFast only SuppressAll passes.
            bool bRetVal;
            switch((Param.ZeroModeValues)(ZeroModeValue)) {
                case Param.ZeroModeValues.SuppressAll:
                    bRetVal = true;
                    break;
                case Param.ZeroModeValues.Decades_1_2:
                case Param.ZeroModeValues.Decades_2_3:
                case Param.ZeroModeValues.Decades_2:
                case Param.ZeroModeValues.Decades_3_4:
                case Param.ZeroModeValues.Signal_19_20:
                    if(Param.IsSlimFast) {
                        bRetVal = false;    /* not allowed */
                    } else {
                        bRetVal = true;
                    }
                    break;
                case Param.ZeroModeValues.ZEROMODE_EcoBoost:
                    bRetVal = false;    /* not allowed */
                    break;
                default:
                    bRetVal = false;    /* undefined, not allowed */
                    break;
            }

            return bRetVal;
        }

        /// <summary>
        /// Same upward walk as the other GetNext methods, driven by ZeroMode_IsAllowed. It returns
        /// the first accepted value above the input, or the input itself when it is at or above Max
        /// or when nothing above is accepted. On IsSlimFast the only value it can move to is
        /// SuppressAll.
        /// </summary>
        public static byte ZeroMode_GetNext(byte CurrentZeroMode) {
            byte NextZeroMode;

            if(CurrentZeroMode >= Param.ZeroMode.Max) {
                return CurrentZeroMode;
            }
            byte tempZeroMode = CurrentZeroMode;
            bool NextValueFound = false;

            // Max is included in the search because the bound is checked before the increment.
            while((tempZeroMode < Param.ZeroMode.Max) && (NextValueFound == false)) {
                tempZeroMode++;

                if(Param.ZeroMode_IsAllowed(tempZeroMode)) {
                    NextValueFound = true;
                }
            }

            // With no accepted value above, the input comes back unchanged, so the walk ends at
            // the top instead of wrapping around.
            if(NextValueFound) {
                NextZeroMode = tempZeroMode;
            } else {
                NextZeroMode = CurrentZeroMode;
            }

            return NextZeroMode;
        }
    }
}
