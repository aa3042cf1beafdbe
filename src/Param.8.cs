using System;
using System.Windows.Forms;

namespace LDS3000RC {
    /* Parameters */
    public partial class Param {

        public static Param.ParamUInt8 FlowControl;
        public static Param.ParamUInt16 ListOfActiveErrors;
        public static Param.ParamUInt8 FieldBusProfile;
        public static Param.ParamUInt8 SearchMode;
        public static Param.ParamFloat TLexternVAC;
        public static Param.ParamFloat TLexternSNIF;
        public static Param.ParamFloat TLintern;
        public static Param.ParamUInt8 LeakrateFilter;
        public static Param.ParamUInt8 ZeroMode;
        public static Param.ParamUInt16 ZeroTime;
        public static Param.ParamUInt8 SnifferBeep;
        public static Param.ParamUInt8 LeakUnitVac;
        public static Param.ParamUInt8 AmplifierRange;
        public static Param.ParamFloat MinPressureAQMode;
        public static Param.ParamFloat MaxPressureAQMode;
        public static Param.ParamUInt8 AccumulationStatus;

        public static Param.ParamFloat ChamberVolume;
        public static Param.ParamUInt16 MeasurementTime;
        public static Param.ParamUInt8 CompatibilityMode;
                
        /* New added parameters are inserted here */
        public static Param.Parameter[] aParameter = new Param.Parameter[204];

        /// <summary>
        /// Device variant flags. They select which compatibility modes, filters and zero modes can
        /// be reached, and which digital-output dialog opens.
        /// </summary>
        public static bool IsRalleria = false;
        public static bool IsSlimFast = false;
        public static bool IsIO1500 = false;
        public static bool IsAccuKey = false;
        public static bool IsZenridor = false;

        /// <summary>
        /// Stores the user level for the Settings access field that guards this list entry. Several
        /// entries share one field, so setting one of them changes the level for the whole group.
        /// Indices not listed here are ignored.
        /// </summary>
        public static void SetParaAccess(int Index, FormMain.UserLevel UserLevel) {
            switch(Index) {
                case (int)ListIndex.TriggerLevel1:
                case (int)ListIndex.TriggerLevel2:
                case (int)ListIndex.TriggerLevel3:
                case (int)ListIndex.TriggerLevel4:
                    Settings.TriggerMBARLS_UserLevel = UserLevel;
                    break;

                case (int)ListIndex.Date:
                case (int)ListIndex.Time:
                    Settings.DateTime_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.TLintern:
                    Settings.TLintern_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.TLexternVAC:
                    Settings.TLexternVAC_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.TriggerLevelLowVakuum:
                case (int)ListIndex.TriggerLevelMeasuringVakuum:
                case (int)ListIndex.TriggerLevelHighVakuum:
                    // The VAC trigger levels share TLexternVAC's access field, so their level
                    // cannot be set apart from that entry.
                    Settings.TLexternVAC_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.TLexternSNIF:
                    Settings.TLexternSNIF_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.TriggerLevelSens:
                case (int)ListIndex.TriggerLevelMeasuringSens:
                case (int)ListIndex.TriggerLevelHighSens:
                    // The sniffer trigger levels share TLexternSNIF's access field in the same
                    // way.
                    Settings.TLexternSNIF_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.CalibrationFactorVAC:
                case (int)ListIndex.CalibrationFactorVACOffset:
                case (int)ListIndex.CalibrationFactorVACBasic:
                    Settings.CalibrationFactorVAC_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.CalibrationFactorSNIF:
                case (int)ListIndex.CalibrationFactorSNIFOffset:
                case (int)ListIndex.CalibrationFactorSNIFBasic:
                    Settings.CalibrationFactorSNIF_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.XLCalibrationFactor:
                case (int)ListIndex.XLCalibrationFactorOffset:
                case (int)ListIndex.XLCalibrationFactorBasic:
                    Settings.CalibrationFactorXL_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.ChamberVolume:
                    Settings.ChamberVolume_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.MachineFactorVAC:
                case (int)ListIndex.MachineFactorVACIFilter:
                case (int)ListIndex.MachineFactorVACDynTime:
                    Settings.MachineFactorVAC_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.MachineFactorSNIF:
                case (int)ListIndex.MachineFactorSNIFIFilter:
                case (int)ListIndex.MachineFactorSNIFDynTime:
                    Settings.MachineFactorSNIF_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.EmissionSetCurrent:
                    Settings.EmissionSetCurrent_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.LeakrateThresholdFilter:
                    Settings.LeakrateThresholdFilter_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.GasPercentage:
                case (int)ListIndex.GasPercentageOffset:
                case (int)ListIndex.GasPercentageBasic:
                    Settings.GasPercentage_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.EquivalenceGasFactorSNIF:
                case (int)ListIndex.EquivalenceGasFactorSNIFOffset:
                case (int)ListIndex.EquivalenceGasFactorSNIFBasic:
                    Settings.EquivalenceGasFactorSNIF_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.MolarMassEquivalenceGas:
                case (int)ListIndex.MolarMassEquivalenceGasOffset:
                case (int)ListIndex.MolarMassEquivalenceGasBasic:
                    Settings.MolarMassEquivalenceGas_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.ResistorValue:
                    Settings.Value500GOhm_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.H2TimeConstant:
                    Settings.IZero3TimeConstantH2_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.MinPressureSnif:
                    Settings.MinPressureSniffer_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.MaxPressureSnif:
                    Settings.MaxPressureSniffer_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.MinPressureXLSnif:
                    Settings.MinPressureXLSniffer_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.MaxPressureXLSnif:
                    Settings.MaxPressureXLSniffer_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.MinPressureAQMode:
                    Settings.MinPressureAQMode_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.MaxPressureAQMode:
                    Settings.MaxPressureAQMode_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.BusAddress:
                    Settings.BusModulAddress_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.VACLimitMax:
                case (int)ListIndex.VACLimitMin:
                    Settings.LeakrateLimitsVAC_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.SNIFLimitMax:
                case (int)ListIndex.SNIFLimitMin:
                    Settings.LeakrateLimitsSNIF_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.TriggerIndex:
                    Settings.TriggerIndex_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.VolumeRC:
                    Settings.VolumeRC_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.AudioMode:
                    Settings.AudioMode_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.Brightness:
                    Settings.BackLightLevel_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.Graph_view:
                    Settings.Q_t_graph_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.GraphShowValue:
                    Settings.GraphShowValue_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.Language:
                    Settings.Language_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.HighLimitDecade:
                    Settings.HighLimitDecade_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.LowLimitDecade:
                    Settings.LowLimitDecade_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.ShowWarnings:
                    Settings.ShowWarnings_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.ShowCalRequest:
                    Settings.ShowCalRequest_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.ShowCalNote:
                    Settings.ShowCalNote_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.PeakHoldMode:
                    Settings.PeakHoldMode_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.PeakHoldTime:
                    Settings.PeakHoldTime_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.BacklightOffTime:
                    Settings.BacklightOffTime_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.RecordData:
                    Settings.RecordData_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.RecordInterval:
                    Settings.RecordInterval_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.MemoryLocationUSB:
                    Settings.MemoryLocationUSB_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.LogOrdinateScale:
                    Settings.LogOrdinateScale_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.DecadeCnt:
                    Settings.DecadeCnt_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.AutoScale:
                    Settings.AutoScale_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.TimeBase:
                    Settings.TimeBase_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.LeakUnitDispVAC:
                    Settings.LeakUnitDispVAC_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.LeakUnitDispSNIF:
                    Settings.LeakUnitDispSNIF_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.PressureUnitDisp:
                    Settings.PressureUnitDisp_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.VolumeUnitDisp:
                    Settings.VolumeUnitDisp_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.ErrorInfoLevel0:
                    Settings.ErrorInfoLevel0_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.ErrorInfoLevel1:
                    Settings.ErrorInfoLevel1_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.ErrorInfoLevel2:
                    Settings.ErrorInfoLevel2_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.EquivalenceGasIndex:
                    Settings.EquivalenceGasIndex_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.EquivalenceGas1:
                case (int)ListIndex.EquivalenceGas2:
                case (int)ListIndex.EquivalenceGas3:
                case (int)ListIndex.EquivalenceGas4:
                case (int)ListIndex.EquivalenceGas5:
                case (int)ListIndex.EquivalenceGas6:
                case (int)ListIndex.EquivalenceGas7:
                case (int)ListIndex.EquivalenceGas8:
                case (int)ListIndex.EquivalenceGas9:
                case (int)ListIndex.EquivalenceGas10:
                case (int)ListIndex.EquivalenceGas11:
                case (int)ListIndex.EquivalenceGas12:
                case (int)ListIndex.EquivalenceGas13:
                case (int)ListIndex.EquivalenceGas14:
                case (int)ListIndex.EquivalenceGas15:
                case (int)ListIndex.EquivalenceGas16:
                case (int)ListIndex.EquivalenceGas17:
                case (int)ListIndex.EquivalenceGas18:
                case (int)ListIndex.EquivalenceGas19:
                case (int)ListIndex.EquivalenceGas20:
                case (int)ListIndex.EquivalenceGas21:
                case (int)ListIndex.EquivalenceGas22:
                case (int)ListIndex.EquivalenceGas23:
                case (int)ListIndex.EquivalenceGas24:
                case (int)ListIndex.EquivalenceGas25:
                case (int)ListIndex.EquivalenceGas26:
                case (int)ListIndex.EquivalenceGas27:
                    Settings.EquivalenceGas_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.AmplifierControlLocation:
                    Settings.AmplifierControlLocation_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.AmplifierRange:
                    Settings.AmplifierRange_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.AmplifierAlternatingMonitoring:
                    Settings.AmplifierAlternatingMonitoring_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.AmplifierTestAtCal:
                    Settings.AmplifierTestAtCal_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.AnodeVoltageM2:
                case (int)ListIndex.AnodeVoltageM2Sniff:
                    Settings.AnodeVoltageM2_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.AnodeVoltageM3:
                case (int)ListIndex.AnodeVoltageM3Sniff:
                    Settings.AnodeVoltageM3_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.AnodeVoltageM4:
                case (int)ListIndex.AnodeVoltageM4Sniff:
                    Settings.AnodeVoltageM4_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.AnalogOutputConfigurationIO:
                case (int)ListIndex.AnalogOutputConfigurationSniffer:
                    // Both analog-output configuration entries, IO and sniffer, write the IO
                    // access field.
                    Settings.AnalogOutputsConfigIO_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.AnalogOutputsScaleIO:
                    Settings.AnalogOutputsScaleIO_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.AnalogOutputsUpperExpIO:
                    Settings.AnalogOutputsUpperExpIO_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.AutoStandbyTime:
                    Settings.AutoStandbyInterval_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.CalibrationInquiry:
                    Settings.CalibrationInquiry_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.CalMateMode:
                    Settings.CalMateMode_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.CalibrationMessages:
                    Settings.CalibrationMessages_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.CathodeSelection:
                    Settings.CathodeSelection_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.CompatibilityMode:
                    Settings.CompatibilityMode_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.SwitchInterfaceProtocol:
                    Settings.SwitchInterfaceProtocol_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.DigitalInput1config:
                case (int)ListIndex.DigitalInput2config:
                case (int)ListIndex.DigitalInput3config:
                case (int)ListIndex.DigitalInput4config:
                case (int)ListIndex.DigitalInput5config:
                case (int)ListIndex.DigitalInput6config:
                case (int)ListIndex.DigitalInput7config:
                case (int)ListIndex.DigitalInput8config:
                case (int)ListIndex.DigitalInput9config:
                case (int)ListIndex.DigitalInput10config:
                    Settings.IOPLCInputConfig_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.DigitalOutput1config:
                case (int)ListIndex.DigitalOutput2config:
                case (int)ListIndex.DigitalOutput3config:
                case (int)ListIndex.DigitalOutput4config:
                case (int)ListIndex.DigitalOutput5config:
                case (int)ListIndex.DigitalOutput6config:
                case (int)ListIndex.DigitalOutput7config:
                case (int)ListIndex.DigitalOutput8config:
                case (int)ListIndex.DigitalOutput9config:
                case (int)ListIndex.DigitalOutput10config:
                case (int)ListIndex.DigitalOutput11config:
                case (int)ListIndex.DigitalOutput12config:
                case (int)ListIndex.DigitalOutput13config:
                case (int)ListIndex.DigitalOutput14config:
                case (int)ListIndex.DigitalOutput15config:
                case (int)ListIndex.DigitalOutput16config:
                    Settings.IOPLCOutputConfig_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.EcoBoost:
                    Settings.ZeroModeEcoBoost_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.Emission:
                    Settings.EmissionOnOff_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.FieldBusProfile:
                    Settings.FieldBusProfile_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.Filter:
                    Settings.LeakrateFilter_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.FlowControl:
                    Settings.FlowControl_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.SpeakerVolume:
                    Settings.SpeakerVolume_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.AudioAlarmType:
                    Settings.AudioAlarmType_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.ProtocolIO:
                    Settings.ProtocolIO_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.MachineFactorStandby:
                    Settings.MachineFactorStandby_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.MaintenanceOn:
                    Settings.MaintenanceOnOff_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.Mass:
                    Settings.Mass_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.MeasurementTime:
                    Settings.MeasurementTime_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.ZeroTimeAQ:
                    Settings.ZeroTimeAQ_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.RangeDownDelay500GOhm:
                    Settings.RangeDownDelay500GOhm_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.SearchMode:
                    Settings.SearchMode_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.SnifferZeroKeyEnable:
                    Settings.SnifferZeroKeyEnable_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.SnifferFlowKeyEnable:
                    Settings.SnifferFlowKeyEnable_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.SnifferLED:
                    Settings.SnifferLEDAlarmConfig_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.SnifferLEDBrightness:
                    Settings.SnifferLEDBrightness_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.SnifferBeep:
                    Settings.SnifferBeep_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.SnifferDetection:
                    Settings.SnifferDetection_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.StartBtnOnOff:
                    Settings.Start_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.TMPOn:
                    Settings.TMPOnOff_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.TMPSetFrequency:
                    Settings.TMPSetFrequency_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.TMPFanOutput:
                    Settings.TMPFanOutput_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.LeakUnitVac:
                    Settings.LeakUnitVac_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.LeakUnitSnif:
                    Settings.LeakUnitSnif_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.PressureUnit:
                    Settings.PressureUnit_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.OperationMode:
                    Settings.OperationMode_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.InternalTestleakOpCl:
                    Settings.InternalTestleakOpCl_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.Gasballast:
                    Settings.GasballastMode_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.WarningsShownAsErrors0:
                case (int)ListIndex.WarningsShownAsErrors1:
                case (int)ListIndex.WarningsShownAsErrors2:
                case (int)ListIndex.WarningsShownAsErrors3:
                case (int)ListIndex.WarningsShownAsErrors4:
                case (int)ListIndex.WarningsShownAsErrors5:
                case (int)ListIndex.WarningsShownAsErrors6:
                case (int)ListIndex.WarningsShownAsErrors7:
                    Settings.WarningsShownAsErrors_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.ZeroOnOff:
                    Settings.ZeroOnOff_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.ZeroOnOffWithStart:
                    Settings.ZeroWithStart_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.ZeroMode:
                    Settings.ZeroMode_UserLevel = UserLevel;
                    break;
                case (int)ListIndex.ZeroTime:
                    Settings.ZeroTime_UserLevel = UserLevel;
                    break;
            }
        }


        /* Call the Dialogs depending on the selection in the sorted list */
        public static bool CallSortedListFunction(int Index, FormMain frmMain) {

            FormTrigLev.FormTrigLevSettings TrigLevParameter = FormTrigLev.FormTrigLevSettings.Trigger1;

            bool bCallTrigLevDialog = false;

            FormScale.FormScaleSetting ScaleParameter = FormScale.FormScaleSetting.ActiveTrigger;

            bool bCallScaleDialog = false;

            // 0xFF means no channel or register was chosen. It stays 0xFF for every dialog except
            // the digital I/O and warning-to-error pages.
            byte iPLCNumberInit = 0xFF;
            byte iIndexNumberInit = 0xFF;

            bool bChangeLanguageFlagLocal = false;

            // Saved before any dialog runs, so a language change can be detected afterwards by
            // comparing with Settings.Language.
            string LanguageBeforeDialog = Settings.Language;


            switch (Index) {
                /* Triggers level 1-4 */
                case (int)ListIndex.TriggerLevel1:
                case (int)ListIndex.TriggerLevel2:
                case (int)ListIndex.TriggerLevel3:
                case (int)ListIndex.TriggerLevel4:
                    // Casts the list index straight to the dialog setting, so TriggerLevel1 to
                    // TriggerLevel4 must have the same numeric values in ListIndex and in
                    // FormTrigLevSettings.
                    TrigLevParameter = ((FormTrigLev.FormTrigLevSettings)Index);
                    bCallTrigLevDialog = true;
                    break;

                /* Date */
                case (int)ListIndex.Date:
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.Date;
                    bCallTrigLevDialog = true;
                    break;
                /* Time*/
                case (int)ListIndex.Time:
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.Time;
                    bCallTrigLevDialog = true;
                    break;
                /* TL intern */
                case (int)ListIndex.TLintern:
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.TLintern;
                    bCallTrigLevDialog = true;
                    break;
                /* TL extern VAC*/
                case (int)ListIndex.TLexternVAC:
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.TLexternVAC;
                    bCallTrigLevDialog = true;
                    break;
                /* Trigger levels VAC */
                case (int)ListIndex.TriggerLevelLowVakuum:
                case (int)ListIndex.TriggerLevelMeasuringVakuum:
                case (int)ListIndex.TriggerLevelHighVakuum:
                    // Depends on the three VAC trigger entries being consecutive and in the same
                    // order in ListIndex and in FormTrigLevSettings. For example,
                    // TriggerLevelHighVakuum is 2 above TriggerLevelLowVakuum, so it maps to
                    // FormTrigLevSettings.TriggerLevelLowVakuum + 2. Reordering either enum opens
                    // the wrong editor.
                    TrigLevParameter = ((FormTrigLev.FormTrigLevSettings)(Index - (int)ListIndex.TriggerLevelLowVakuum + (int)FormTrigLev.FormTrigLevSettings.TriggerLevelLowVakuum));
                    bCallTrigLevDialog = true;
                    break;
                /* TL extern SNIF */
                case (int)ListIndex.TLexternSNIF:
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.TLexternSNIF;
                    bCallTrigLevDialog = true;
                    break;
                /* Trigger levels SNIF */
                case (int)ListIndex.TriggerLevelSens:
                case (int)ListIndex.TriggerLevelMeasuringSens:
                case (int)ListIndex.TriggerLevelHighSens:
                    // Uses the same offset mapping as the VAC trigger levels, so the three sniffer
                    // trigger entries must be consecutive and in the same order in both enums.
                    TrigLevParameter = ((FormTrigLev.FormTrigLevSettings)(Index - (int)ListIndex.TriggerLevelSens + (int)FormTrigLev.FormTrigLevSettings.TriggerLevelSens));
                    bCallTrigLevDialog = true;
                    break;
                /* Cal G VAC */
                case (int)ListIndex.CalibrationFactorVAC:
                case (int)ListIndex.CalibrationFactorVACOffset:
                case (int)ListIndex.CalibrationFactorVACBasic:
                    // Maps value, offset and basic entries by their distance from
                    // CalibrationFactorVAC. The three entries must stay adjacent and in the same
                    // order in both enums.
                    TrigLevParameter = ((FormTrigLev.FormTrigLevSettings)(Index - (int)ListIndex.CalibrationFactorVAC + (int)FormTrigLev.FormTrigLevSettings.CalibrationFactorVAC));
                    bCallTrigLevDialog = true;
                    break;
                /* Cal G SNIF */
                case (int)ListIndex.CalibrationFactorSNIF:
                case (int)ListIndex.CalibrationFactorSNIFOffset:
                case (int)ListIndex.CalibrationFactorSNIFBasic:
                    TrigLevParameter = ((FormTrigLev.FormTrigLevSettings)(Index - (int)ListIndex.CalibrationFactorSNIF + (int)FormTrigLev.FormTrigLevSettings.CalibrationFactorSNIF));
                    bCallTrigLevDialog = true;
                    break;
                /* XL Cal G */
                case (int)ListIndex.XLCalibrationFactor:
                case (int)ListIndex.XLCalibrationFactorOffset:
                case (int)ListIndex.XLCalibrationFactorBasic:
                    TrigLevParameter = ((FormTrigLev.FormTrigLevSettings)(Index - (int)ListIndex.XLCalibrationFactor + (int)FormTrigLev.FormTrigLevSettings.XLCalibrationFactor));
                    bCallTrigLevDialog = true;
                    break;
                /* Gas volume */
                case (int)ListIndex.ChamberVolume:
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.ChamberVolume;
                    bCallTrigLevDialog = true;
                    break;
                /* pin accumulation */
                case (int)ListIndex.PinAccumulationSet:
                    // Opens the pin dialog only while AccumulationStatus reads 0. In any other
                    // state the method returns without showing anything.
                    if(Param.AccumulationStatus.Val[0] == 0) {
                        TrigLevParameter = FormTrigLev.FormTrigLevSettings.SetPinAccu;
                        bCallTrigLevDialog = true;
                    } /* else accumulation not allowed */
                    break;
                /* Corr factors VAC */
                case (int)ListIndex.MachineFactorVAC:
                case (int)ListIndex.MachineFactorVACIFilter:
                case (int)ListIndex.MachineFactorVACDynTime:
                    TrigLevParameter = ((FormTrigLev.FormTrigLevSettings)(Index - (int)ListIndex.MachineFactorVAC + (int)FormTrigLev.FormTrigLevSettings.MachineFactorVAC));
                    bCallTrigLevDialog = true;
                    break;
                /* Corr factors SNIF */
                case (int)ListIndex.MachineFactorSNIF:
                case (int)ListIndex.MachineFactorSNIFIFilter:
                case (int)ListIndex.MachineFactorSNIFDynTime:
                    TrigLevParameter = ((FormTrigLev.FormTrigLevSettings)(Index - (int)ListIndex.MachineFactorSNIF + (int)FormTrigLev.FormTrigLevSettings.MachineFactorSNIF));
                    bCallTrigLevDialog = true;
                    break;
                /* Emission Current */
                case (int)ListIndex.EmissionSetCurrent:
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.EmissionCur;
                    bCallTrigLevDialog = true;
                    break;
                /* filter settings */
                case (int)ListIndex.LeakrateThresholdFilter:
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.FilterSettings;
                    bCallTrigLevDialog = true;
                    break;
                /* gas percentage */
                case (int)ListIndex.GasPercentage:
                case (int)ListIndex.GasPercentageOffset:
                case (int)ListIndex.GasPercentageBasic:
                    TrigLevParameter = ((FormTrigLev.FormTrigLevSettings)(Index - (int)ListIndex.GasPercentage + (int)FormTrigLev.FormTrigLevSettings.GasPercentage));
                    bCallTrigLevDialog = true;
                    break;
                /* equivalence gas factor SNIF */
                case (int)ListIndex.EquivalenceGasFactorSNIF:
                case (int)ListIndex.EquivalenceGasFactorSNIFOffset:
                case (int)ListIndex.EquivalenceGasFactorSNIFBasic:
                    TrigLevParameter = ((FormTrigLev.FormTrigLevSettings)(Index - (int)ListIndex.EquivalenceGasFactorSNIF + (int)FormTrigLev.FormTrigLevSettings.EquivalenceGasFactorSNIF));
                    bCallTrigLevDialog = true;
                    break;
                /* molar mass of the equivalence gas */
                case (int)ListIndex.MolarMassEquivalenceGas:
                case (int)ListIndex.MolarMassEquivalenceGasOffset:
                case (int)ListIndex.MolarMassEquivalenceGasBasic:
                    TrigLevParameter = ((FormTrigLev.FormTrigLevSettings)(Index - (int)ListIndex.MolarMassEquivalenceGas + (int)FormTrigLev.FormTrigLevSettings.MolarMassEquivalenceGas));
                    bCallTrigLevDialog = true;
                    break;
                /* Resistor value */
                case (int)ListIndex.ResistorValue:
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.ResistorValue;
                    bCallTrigLevDialog = true;
                    break;
                /* H2 Time Constant */
                case (int)ListIndex.H2TimeConstant:
                    // The H2 time constant is edited in the EcoBoost scale page, the same page
                    // used for the EcoBoost entry below.
                    ScaleParameter = FormScale.FormScaleSetting.EcoBoost;
                    bCallScaleDialog = true;
                    break;
                /* Min pressure Sniffer*/
                case (int)ListIndex.MinPressureSnif:
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.MinPressureSnif;
                    bCallTrigLevDialog = true;
                    break;
                /* Max pressure Sniffer*/
                case (int)ListIndex.MaxPressureSnif:
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.MaxPressureSnif;
                    bCallTrigLevDialog = true;
                    break;
                /* Min pressure XL Sniffer*/
                case (int)ListIndex.MinPressureXLSnif:
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.MinPressureXLSnif;
                    bCallTrigLevDialog = true;
                    break;
                /* Max pressure XL Sniffer*/
                case (int)ListIndex.MaxPressureXLSnif:
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.MaxPressureXLSnif;
                    bCallTrigLevDialog = true;
                    break;
                /* Min pressure AQMode*/
                case (int)ListIndex.MinPressureAQMode:
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.MinPressureAQMode;
                    bCallTrigLevDialog = true;
                    break;
                /* Max pressure AQMode*/
                case (int)ListIndex.MaxPressureAQMode:
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.MaxPressureAQMode;
                    bCallTrigLevDialog = true;
                    break;
                /* module address */
                case (int)ListIndex.BusAddress:
                    TrigLevParameter = FormTrigLev.FormTrigLevSettings.BusAddress;
                    bCallTrigLevDialog = true;
                    break;
                /* VAC leak rate limits */
                case (int)ListIndex.VACLimitMax:
                case (int)ListIndex.VACLimitMin:
                    // Maps Max to Max and Min to Max + 1, so VACLimitMin must come directly after
                    // VACLimitMax in both enums.
                    TrigLevParameter = ((FormTrigLev.FormTrigLevSettings)(Index - (int)ListIndex.VACLimitMax + (int)FormTrigLev.FormTrigLevSettings.VACLimitMax));
                    bCallTrigLevDialog = true;
                    break;
                /* SNIF leak rate limits */
                case (int)ListIndex.SNIFLimitMax:
                case (int)ListIndex.SNIFLimitMin:
                    // Same adjacency rule as the VAC limits: SNIFLimitMin must follow SNIFLimitMax
                    // in both enums.
                    TrigLevParameter = ((FormTrigLev.FormTrigLevSettings)(Index - (int)ListIndex.SNIFLimitMax + (int)FormTrigLev.FormTrigLevSettings.SNIFLimitMax));
                    bCallTrigLevDialog = true;
                    break;
                /* active trigger */
                case (int)ListIndex.TriggerIndex:
                    ScaleParameter = FormScale.FormScaleSetting.ActiveTrigger;
                    bCallScaleDialog = true;
                    break;
                /* volume and audio mode */
                case (int)ListIndex.VolumeRC:
                case (int)ListIndex.AudioMode:
                    ScaleParameter = FormScale.FormScaleSetting.Audio;
                    bCallScaleDialog = true;
                    break;
                /* Brightness handset display */
                case (int)ListIndex.Brightness:
                    ScaleParameter = FormScale.FormScaleSetting.Brightness;
                    bCallScaleDialog = true;
                    break;
                /* Graph view */
                case (int)ListIndex.Graph_view:
                case (int)ListIndex.GraphShowValue:
                    ScaleParameter = FormScale.FormScaleSetting.Graph_view;
                    bCallScaleDialog = true;
                    break;
                /* Language */
                case (int)ListIndex.Language:
                    ScaleParameter = FormScale.FormScaleSetting.Language;
                    bCallScaleDialog = true;
                    break;
                /* Limits */
                case (int)ListIndex.HighLimitDecade:
                case (int)ListIndex.LowLimitDecade:
                    ScaleParameter = FormScale.FormScaleSetting.LimitDSP;
                    bCallScaleDialog = true;
                    break;
                /* messages */
                case (int)ListIndex.ShowWarnings:
                case (int)ListIndex.ShowCalRequest:
                case (int)ListIndex.ShowCalNote:
                    ScaleParameter = FormScale.FormScaleSetting.Messages;
                    bCallScaleDialog = true;
                    break;
                /* Peak Hold */
                case (int)ListIndex.PeakHoldMode:
                case (int)ListIndex.PeakHoldTime:
                    ScaleParameter = FormScale.FormScaleSetting.PeakHold;
                    bCallScaleDialog = true;
                    break;
                /* Auto Power Off time */
                case (int)ListIndex.BacklightOffTime:
                    ScaleParameter = FormScale.FormScaleSetting.Power;
                    bCallScaleDialog = true;
                    break;
                /* Recorder */
                case (int)ListIndex.RecordData:
                case (int)ListIndex.RecordInterval:
                case (int)ListIndex.MemoryLocationUSB:
                    ScaleParameter = FormScale.FormScaleSetting.Recorder;
                    bCallScaleDialog = true;
                    break;
                /* Q t Ordinate Scale,  Display Range, Bereichsumschaltung */
                case (int)ListIndex.LogOrdinateScale:
                case (int)ListIndex.DecadeCnt:
                case (int)ListIndex.AutoScale:
                    ScaleParameter = FormScale.FormScaleSetting.Scale;
                    bCallScaleDialog = true;
                    break;
                /* Time base */
                case (int)ListIndex.TimeBase:
                    ScaleParameter = FormScale.FormScaleSetting.TimeBase;
                    bCallScaleDialog = true;
                    break;
                /* Units,             Units,             Units */
                /* VAC, SNIF, Pressure*/
                case (int)ListIndex.LeakUnitDispVAC:
                case (int)ListIndex.LeakUnitDispSNIF:
                case (int)ListIndex.PressureUnitDisp:
                    ScaleParameter = FormScale.FormScaleSetting.UnitsDisp;
                    bCallScaleDialog = true;
                    break;
                /* volume unit display */
                case (int)ListIndex.VolumeUnitDisp:
                    ScaleParameter = FormScale.FormScaleSetting.VolumeUnitDisp;
                    bCallScaleDialog = true;
                    break;
                /* errors & warnings */
                case (int)ListIndex.ErrorInfoLevel0:
                case (int)ListIndex.ErrorInfoLevel1:
                case (int)ListIndex.ErrorInfoLevel2:
                    ScaleParameter = FormScale.FormScaleSetting.Warnings;
                    bCallScaleDialog = true;
                    break;
                /* equivalence gas */
                case (int)ListIndex.EquivalenceGasIndex:
                    ScaleParameter = FormScale.FormScaleSetting.ActiveEquiGas;
                    bCallScaleDialog = true;
                    break;
                /* equivalence gas list configuration */
                case (int)ListIndex.EquivalenceGas1:
                case (int)ListIndex.EquivalenceGas2:
                case (int)ListIndex.EquivalenceGas3:
                case (int)ListIndex.EquivalenceGas4:
                case (int)ListIndex.EquivalenceGas5:
                case (int)ListIndex.EquivalenceGas6:
                case (int)ListIndex.EquivalenceGas7:
                case (int)ListIndex.EquivalenceGas8:
                case (int)ListIndex.EquivalenceGas9:
                case (int)ListIndex.EquivalenceGas10:
                case (int)ListIndex.EquivalenceGas11:
                case (int)ListIndex.EquivalenceGas12:
                case (int)ListIndex.EquivalenceGas13:
                case (int)ListIndex.EquivalenceGas14:
                case (int)ListIndex.EquivalenceGas15:
                case (int)ListIndex.EquivalenceGas16:
                case (int)ListIndex.EquivalenceGas17:
                case (int)ListIndex.EquivalenceGas18:
                case (int)ListIndex.EquivalenceGas19:
                case (int)ListIndex.EquivalenceGas20:
                case (int)ListIndex.EquivalenceGas21:
                case (int)ListIndex.EquivalenceGas22:
                case (int)ListIndex.EquivalenceGas23:
                case (int)ListIndex.EquivalenceGas24:
                case (int)ListIndex.EquivalenceGas25:
                case (int)ListIndex.EquivalenceGas26:
                case (int)ListIndex.EquivalenceGas27:
                    ScaleParameter = FormScale.FormScaleSetting.EquiGasListConfig;
                    bCallScaleDialog = true;
                    break;
                /* all amplifier */
                case (int)ListIndex.AmplifierControlLocation:
                case (int)ListIndex.AmplifierRange:
                case (int)ListIndex.AmplifierAlternatingMonitoring:
                    ScaleParameter = FormScale.FormScaleSetting.AmplifierRange;
                    bCallScaleDialog = true;
                    break;
                /* Amplifier Test at Calibration */
                case (int)ListIndex.AmplifierTestAtCal:
                    ScaleParameter = FormScale.FormScaleSetting.AmplifierTest;
                    bCallScaleDialog = true;
                    break;
                /* Anode voltage */
                case (int)ListIndex.AnodeVoltageM2:
                case (int)ListIndex.AnodeVoltageM3:
                case (int)ListIndex.AnodeVoltageM4:
                case (int)ListIndex.AnodeVoltageM2Sniff:
                case (int)ListIndex.AnodeVoltageM3Sniff:
                case (int)ListIndex.AnodeVoltageM4Sniff:
                    ScaleParameter = FormScale.FormScaleSetting.AnodeVolt;
                    bCallScaleDialog = true;
                    break;
                /* analog outputs */
                case (int)ListIndex.AnalogOutputConfigurationIO:
                case (int)ListIndex.AnalogOutputConfigurationSniffer:
                    ScaleParameter = FormScale.FormScaleSetting.AOConfig;
                    bCallScaleDialog = true;
                    break;
                case (int)ListIndex.AnalogOutputsScaleIO:
                case (int)ListIndex.AnalogOutputsUpperExpIO:
                    ScaleParameter = FormScale.FormScaleSetting.AOScale;
                    bCallScaleDialog = true;
                    break;
                /* Auto Standby Time */
                case (int)ListIndex.AutoStandbyTime:
                    ScaleParameter = FormScale.FormScaleSetting.AutoStandby;
                    bCallScaleDialog = true;
                    break;
                /* CalMate handling */
                case (int)ListIndex.CalMateMode:
                    ScaleParameter = FormScale.FormScaleSetting.CalMate;
                    bCallScaleDialog = true;
                    break;
                case (int)ListIndex.CalibrationInquiry:
                case (int)ListIndex.CalibrationMessages:
                    ScaleParameter = FormScale.FormScaleSetting.Calibration;
                    bCallScaleDialog = true;
                    break;
                /* Cathode selection */
                case (int)ListIndex.CathodeSelection:
                    ScaleParameter = FormScale.FormScaleSetting.Cathode;
                    bCallScaleDialog = true;
                    break;
                /* Compatibility mode */
                case (int)ListIndex.CompatibilityMode:
                    ScaleParameter = FormScale.FormScaleSetting.Compatibility;
                    bCallScaleDialog = true;
                    break;
                /* Device selection */
                case (int)ListIndex.SwitchInterfaceProtocol:
                    ScaleParameter = FormScale.FormScaleSetting.DeviceSelection;
                    bCallScaleDialog = true;
                    break;
                /* digital inputs */
                case (int)ListIndex.DigitalInput1config:
                case (int)ListIndex.DigitalInput2config:
                case (int)ListIndex.DigitalInput3config:
                case (int)ListIndex.DigitalInput4config:
                case (int)ListIndex.DigitalInput5config:
                case (int)ListIndex.DigitalInput6config:
                case (int)ListIndex.DigitalInput7config:
                case (int)ListIndex.DigitalInput8config:
                case (int)ListIndex.DigitalInput9config:
                case (int)ListIndex.DigitalInput10config:
                    ScaleParameter = FormScale.FormScaleSetting.DIConfig;
                    // Passes a zero-based channel number to the dialog: DigitalInput1config gives
                    // 0 and DigitalInput10config gives 9. This relies on the ten input entries
                    // being consecutive in ListIndex.
                    iPLCNumberInit = (byte)(Index - (int)ListIndex.DigitalInput1config);
                    bCallScaleDialog = true;
                    break;
                /* digital outputs */
                case (int)ListIndex.DigitalOutput1config:
                case (int)ListIndex.DigitalOutput2config:
                case (int)ListIndex.DigitalOutput3config:
                case (int)ListIndex.DigitalOutput4config:
                case (int)ListIndex.DigitalOutput5config:
                case (int)ListIndex.DigitalOutput6config:
                case (int)ListIndex.DigitalOutput7config:
                case (int)ListIndex.DigitalOutput8config:
                case (int)ListIndex.DigitalOutput9config:
                case (int)ListIndex.DigitalOutput10config:
                case (int)ListIndex.DigitalOutput11config:
                case (int)ListIndex.DigitalOutput12config:
                case (int)ListIndex.DigitalOutput13config:
                case (int)ListIndex.DigitalOutput14config:
                case (int)ListIndex.DigitalOutput15config:
                case (int)ListIndex.DigitalOutput16config:
                    // IO1500 devices get the 16-output dialog for all sixteen entries. Other
                    // devices reach only the first eight outputs, numbered 0 to 7. For outputs 9
                    // to 16 on those devices no dialog opens.
                    if(Param.IsIO1500) {
                        ScaleParameter = FormScale.FormScaleSetting.DO16Config;
                        iPLCNumberInit = (byte)(Index - (int)ListIndex.DigitalOutput1config);
                        bCallScaleDialog = true;
                    } else if((Index - (int)ListIndex.DigitalOutput1config) < 8) {
                        ScaleParameter = FormScale.FormScaleSetting.DOConfig;
                        iPLCNumberInit = (byte)(Index - (int)ListIndex.DigitalOutput1config);
                        bCallScaleDialog = true;
                    } /* else not supportet */
                    break;
                /* Eco Boost */
                case (int)ListIndex.EcoBoost:
                    ScaleParameter = FormScale.FormScaleSetting.EcoBoost;
                    bCallScaleDialog = true;
                    break;
                /* Emission */
                case (int)ListIndex.Emission:
                    ScaleParameter = FormScale.FormScaleSetting.Emission;
                    bCallScaleDialog = true;
                    break;
                /* field bus profile */
                case (int)ListIndex.FieldBusProfile:
                    ScaleParameter = FormScale.FormScaleSetting.FieldBusProfile;
                    bCallScaleDialog = true;
                    break;
                /* filter */
                case (int)ListIndex.Filter:
                    ScaleParameter = FormScale.FormScaleSetting.Filter;
                    bCallScaleDialog = true;
                    break;
                /* flow control at VAC */
                case (int)ListIndex.FlowControl:
                    ScaleParameter = FormScale.FormScaleSetting.FlowControl;
                    bCallScaleDialog = true;
                    break;
                /* speaker volume and volume alarm*/
                case (int)ListIndex.SpeakerVolume:
                case (int)ListIndex.AudioAlarmType:
                    ScaleParameter = FormScale.FormScaleSetting.IOAudio;
                    bCallScaleDialog = true;
                    break;
                /* Protocol IO */
                case (int)ListIndex.ProtocolIO:
                    ScaleParameter = FormScale.FormScaleSetting.IOProtocol;
                    bCallScaleDialog = true;
                    break;
                /* Machine factor Standby */
                case (int)ListIndex.MachineFactorStandby:
                    ScaleParameter = FormScale.FormScaleSetting.LRCorrection;
                    bCallScaleDialog = true;
                    break;
                /* maintenance */
                case (int)ListIndex.MaintenanceOn:
                    ScaleParameter = FormScale.FormScaleSetting.Maintenance;
                    bCallScaleDialog = true;
                    break;
                /* mass */
                case (int)ListIndex.Mass:
                    ScaleParameter = FormScale.FormScaleSetting.Masse;
                    bCallScaleDialog = true;
                    break;
                /* Measurement Time and Zero time */
                case (int)ListIndex.MeasurementTime:
                case (int)ListIndex.ZeroTimeAQ:
                    ScaleParameter = FormScale.FormScaleSetting.MeasurementTime;
                    bCallScaleDialog = true;
                    break;
                /* 500GOhm Range Down delay */
                case (int)ListIndex.RangeDownDelay500GOhm:
                    ScaleParameter = FormScale.FormScaleSetting.AmplifierRangeTime;
                    bCallScaleDialog = true;
                    break;
                /* Search Mode */
                case (int)ListIndex.SearchMode:
                    ScaleParameter = FormScale.FormScaleSetting.SearchMode;
                    bCallScaleDialog = true;
                    break;
                /* Sniffer keyboard */
                case (int)ListIndex.SnifferZeroKeyEnable:
                case (int)ListIndex.SnifferFlowKeyEnable:
                    ScaleParameter = FormScale.FormScaleSetting.SnifferKey;
                    bCallScaleDialog = true;
                    break;
                /* sniffer LED */
                case (int)ListIndex.SnifferLED:
                case (int)ListIndex.SnifferLEDBrightness:
                    ScaleParameter = FormScale.FormScaleSetting.SnifferLED;
                    bCallScaleDialog = true;
                    break;
                /* sniffer beep */
                case (int)ListIndex.SnifferBeep:
                    ScaleParameter = FormScale.FormScaleSetting.SnifferBeep;
                    bCallScaleDialog = true;
                    break;
                /* sniffer messages */
                case (int)ListIndex.SnifferDetection:
                    ScaleParameter = FormScale.FormScaleSetting.SnifferMessages;
                    bCallScaleDialog = true;
                    break;
                /* Start button */
                case (int)ListIndex.StartBtnOnOff:
                    ScaleParameter = FormScale.FormScaleSetting.StartStop;
                    bCallScaleDialog = true;
                    break;
                /* TMP frequency, TMP ON, fan output */
                case (int)ListIndex.TMPOn:
                case (int)ListIndex.TMPSetFrequency:
                case (int)ListIndex.TMPFanOutput:
                    ScaleParameter = FormScale.FormScaleSetting.TMP;
                    bCallScaleDialog = true;
                    break;
                /* units interface VAC, SNIF, pressure */
                case (int)ListIndex.LeakUnitVac:
                case (int)ListIndex.LeakUnitSnif:
                case (int)ListIndex.PressureUnit:
                    ScaleParameter = FormScale.FormScaleSetting.UnitsInterface;
                    bCallScaleDialog = true;
                    break;
                /* operation mode */
                case (int)ListIndex.OperationMode:
                    ScaleParameter = FormScale.FormScaleSetting.VAC_SNIF;
                    bCallScaleDialog = true;
                    break;
                /* valves */
                case (int)ListIndex.InternalTestleakOpCl:
                case (int)ListIndex.Gasballast:
                    ScaleParameter = FormScale.FormScaleSetting.Valves;
                    bCallScaleDialog = true;
                    break;
                /* warnings shown as errors */
                case (int)ListIndex.WarningsShownAsErrors0:
                case (int)ListIndex.WarningsShownAsErrors1:
                case (int)ListIndex.WarningsShownAsErrors2:
                case (int)ListIndex.WarningsShownAsErrors3:
                case (int)ListIndex.WarningsShownAsErrors4:
                case (int)ListIndex.WarningsShownAsErrors5:
                case (int)ListIndex.WarningsShownAsErrors6:
                case (int)ListIndex.WarningsShownAsErrors7:
                    ScaleParameter = FormScale.FormScaleSetting.WarningToError;
                    // Passes a zero-based register number, 0 to 7, for the eight warning-to-error
                    // entries. PLC number stays at its 0xFF default here.
                    iIndexNumberInit = (byte)(Index - (int)ListIndex.WarningsShownAsErrors0);
                    bCallScaleDialog = true;
                    break;
                /* zero */
                case (int)ListIndex.ZeroOnOff:
                    ScaleParameter = FormScale.FormScaleSetting.Zero;
                    bCallScaleDialog = true;
                    break;
                /* zero settings */
                case (int)ListIndex.ZeroOnOffWithStart:
                case (int)ListIndex.ZeroMode:
                    ScaleParameter = FormScale.FormScaleSetting.ZeroSettings;
                    bCallScaleDialog = true;
                    break;
                /* Zero time: */
                case (int)ListIndex.ZeroTime:
                    ScaleParameter = FormScale.FormScaleSetting.ZeroTime;
                    bCallScaleDialog = true;
                    break;
                default:
                    break;
            }


            // At most one dialog opens, because every case sets only one of the two flags. Unknown
            // indices and blocked cases leave both flags false, so no dialog opens and the method
            // returns false.
            if(bCallTrigLevDialog) {
                FormTrigLev frmTrigLevTemp = new FormTrigLev(frmMain, TrigLevParameter);
                frmTrigLevTemp.ShowDialog();
                // ShowDialog does not dispose a modal form when it closes, so each temporary
                // dialog is disposed here.
                frmTrigLevTemp.Dispose();
            }

            if(bCallScaleDialog) {
                FormScale frmScaleTemp = new FormScale(frmMain, ScaleParameter, FormMain.ActiveUserLevel);

                // Both init values are set before ShowDialog, so the dialog sees the selected
                // channel or register when it opens.
                frmScaleTemp.PLCNumberInit = iPLCNumberInit;
                frmScaleTemp.IndexNumberInit = iIndexNumberInit;

                DialogResult ret = frmScaleTemp.ShowDialog();

                // Reports a language change only when the language dialog closed with OK and the
                // stored language really differs. Cancelling, or confirming the same language,
                // returns false.
                if((ret == DialogResult.OK) && (ScaleParameter == FormScale.FormScaleSetting.Language) && (LanguageBeforeDialog != Settings.Language)) {
                    bChangeLanguageFlagLocal = true;
                }

                frmScaleTemp.Dispose();
            }

            // True only when the user confirmed a different language in the Scale dialog. The
            // caller can use this to reload texts.
            return bChangeLanguageFlagLocal;
        }



        /* Some parameters need write and read user level seperately.
           Currently there is only one case */
        public static bool WriteUserLevelOnly(int Index) {
            // Only Date returns true. Every other index, including Time, is handled as one
            // combined read and write level.
            bool bRetVal;

            switch(Index) {
                case (int)Param.ListIndex.Date:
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
            // Returns false on any path where no slot equals uiErrWarNo.
            bool bRetVal = false;

            /* Get list from device, will be there at each bus scan */
            if(Param.ListOfActiveErrors.bReadable) {
                /* Search in the list. Number of items in the list is hardcoded in AHEx code */
                for(uint j = 0; j < 10; j++) {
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
            // Starts as consistent. Only an inconsistent entry that has no consistent entry ahead
            // of it turns this to false.
            bool bRetVal = true;

            // Scans every parameter entry bound to this command. The first consistent entry ends
            // the search with true at once, so an inconsistent entry is reported only when no
            // consistent one comes before it in aParameter.
            foreach(Param.Parameter temp_p in Param.aParameter) {
                // Dereferences every slot of aParameter, so each of the 204 slots must be filled
                // before this is called, or the loop throws on a null entry.
                if(temp_p.CmdNo == Command) {
                    if(temp_p.bConsistent == false) {
                        // Keeps the last inconsistent entry found, so the caller sees the later
                        // one if several mismatch before any consistent entry.
                        ParaValue = temp_p;
                        bRetVal = false;
                    } else {
                        return true;
                    }
                } /* if used command */
            } /* foreach Parameter */

            // When no entry matches Command at all, bRetVal stays true and the result is true, so
            // an unknown command counts as consistent and ParaValue is left unchanged.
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
            byte NextValue = Settings.LeakUnitDispVAC_GetNext(LeakUnitVac);
            return NextValue;
        }
        public static byte LeakUnitInterfaceVAC_GetPrev(byte LeakUnitVac) {
            /* for DSP and interface: VAC is handeld as SNIF/XL, since all  leak rats are the same*/
            byte PrevValue = Settings.LeakUnitDispVAC_GetPrev(LeakUnitVac);
            return PrevValue;
        }
        /* SNIFFER Interface Unit */
        public static byte LeakUnitInterfaceSNIF_GetNext(byte LeakUnitSniff) {
            // The sniffer interface unit steps through the same list as the sniffer display unit.
            byte NextValue = Settings.LeakUnitDispSNIF_GetNext(LeakUnitSniff);
            return NextValue;
        }
        public static byte LeakUnitInterfaceSNIF_GetPrev(byte LeakUnitSniff) {
            byte PrevValue = Settings.LeakUnitDispSNIF_GetPrev(LeakUnitSniff);
            return PrevValue;
        }



        /* ******************* */
        /* *** Compatibility*/

        /* This local function check if the supplied compatibility mode is allowed for this software */
        public static bool CompatibilityMode_IsAllowed(byte CompMode) {
            bool bRetVal;
            // The byte is cast straight to the enum, so any number not named below falls to the
            // default case and is rejected.
            switch((Param.CompatibilityModeValues)(CompMode)) {
                // LDS3000 is allowed on every variant, whatever the flags say.
                case Param.CompatibilityModeValues.CompMode_LDS3000:
                    bRetVal = true;     /* Native, always allowed */
                    break;
                case Param.CompatibilityModeValues.CompMode_LDS1000:
                case Param.CompatibilityModeValues.CompMode_LDS2010:
                case Param.CompatibilityModeValues.CompMode_SL3000:
                    // LDS1000, LDS2010 and SL3000 modes are blocked on SlimFast and offered on
                    // every other variant.
                    if(Param.IsSlimFast) {
                        bRetVal = false;    /* old only, not allowed */
                    } else {
                        bRetVal = true;     /* from SW ver 3.0 */
                    }
                    break;
                case Param.CompatibilityModeValues.CompMode_RALLERIA:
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
                    bRetVal = false;    /* undefined, not allowed */
                    break;
            }

            return bRetVal;
        }

        public static byte CompatibilityMode_GetNext(byte CurrentCompMode) {
            byte NextCompMode;

            // A value at or above Max is returned unchanged, so an out-of-range mode read from the
            // device is never stepped.
            if(CurrentCompMode >= Param.CompatibilityMode.Max) {
                return CurrentCompMode;
            }
            byte tempCompMode = CurrentCompMode;
            bool NextValueFound = false;

            // Steps upward one value at a time and skips values that are not allowed. If no
            // allowed value exists up to Max, the current mode is kept, so stepping stops at the
            // top instead of wrapping around.
            while((tempCompMode < Param.CompatibilityMode.Max) && (NextValueFound == false)) {
                // The loop guard keeps tempCompMode below Max before this increment, so the byte
                // cannot overflow as long as Max is at most 255.
                tempCompMode++;

                /* ex. software LDS-2010/SL3000: limit to LDS-3000, skip LDS-1000/LDS-2000/SL-3000 ((CompMode < 5) || (CompMode > 0x1F)) */
                if(Param.CompatibilityMode_IsAllowed(tempCompMode)) {
                    NextValueFound = true;
                }
            }

            if(NextValueFound) {
                NextCompMode = tempCompMode;
            } else {
                NextCompMode = CurrentCompMode;
            }

            return NextCompMode;
        }

        public static byte CompatibilityMode_GetPrev(byte CurrentCompMode) {
            byte PrevCompMode;

            // A value at or below Min is returned unchanged. This also keeps the byte decrement
            // below from wrapping past zero.
            if(CurrentCompMode <= Param.CompatibilityMode.Min) {
                return CurrentCompMode;
            }
            byte tempCompMode = CurrentCompMode;
            bool PrevValueFound = false;

            // Mirrors GetNext in the downward direction: it takes the nearest allowed lower value,
            // or keeps the current mode if none exists down to Min.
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

            // On SlimFast the native LDS3000 mode is shown under the CompMode_LDS800 text. Every
            // other mode uses its enum name as the resource key.
            if((CompMode == Param.CompatibilityModeValues.CompMode_LDS3000) && (Param.IsSlimFast)) {
                ret = StringRes.Get("CompMode_LDS800");
            } else {
                // The enum member name is the string resource key, so renaming a
                // CompatibilityModeValues member breaks its text lookup.
                ret = StringRes.Get(CompMode.ToString());	/* use the spoken text as defined by enum */
            }

            return ret;
        }
        /* ********************************** */
        /* *** Filtering / Leakrate filter ***
         * is not a easily sorted list for the RC, it is a mixure of all PLCs and modes */

        /* This local function check if the supplied LeakrateFilterValue is allowed for this software */
        public static bool LeakrateFilter_IsAllowed(byte LeakrateFilterValue) {
            bool bRetVal;
            switch((Param.LeakrateFilterValues)(LeakrateFilterValue)) {
                // ICAL and FIXED are offered on every variant.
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
                    bRetVal = false;    /* undefined, not allowed */
                    break;
            }

            return bRetVal;
        }

        public static byte LeakrateFilter_GetNext(byte CurrentLeakrateFilter) {
            byte NextLeakrateFilter;

            // Same stepping rule as the compatibility mode: values at or above Max are kept,
            // disallowed values are skipped, and stepping never wraps.
            if(CurrentLeakrateFilter >= Param.LeakrateFilter.Max) {
                return CurrentLeakrateFilter;
            }
            byte tempLeakrateFilter = CurrentLeakrateFilter;
            bool NextValueFound = false;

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

        public static byte LeakrateFilter_GetPrev(byte CurrentLeakrateFilter) {
            byte PrevLeakrateFilter;

            // Values at or below Min are kept, which also prevents the byte from underflowing.
            if(CurrentLeakrateFilter <= Param.LeakrateFilter.Min) {
                return CurrentLeakrateFilter;
            }
            byte tempLeakrateFilter = CurrentLeakrateFilter;
            bool PrevValueFound = false;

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
            bool bRetVal;
            switch((Param.ZeroModeValues)(ZeroModeValue)) {
                // SuppressAll is offered on every variant.
                case Param.ZeroModeValues.SuppressAll:
                    bRetVal = true;
                    break;
                case Param.ZeroModeValues.Decades_1_2:
                case Param.ZeroModeValues.Decades_2_3:
                case Param.ZeroModeValues.Decades_2:
                case Param.ZeroModeValues.Decades_3_4:
                case Param.ZeroModeValues.Signal_19_20:
                    // The decade and signal zero modes are hidden on SlimFast.
                    if(Param.IsSlimFast) {
                        bRetVal = false;    /* not allowed */
                    } else {
                        bRetVal = true;
                    }
                    break;
                // EcoBoost is never offered here. It has its own list entry and dialog.
                case Param.ZeroModeValues.ZEROMODE_EcoBoost:
                    bRetVal = false;    /* not allowed */
                    break;
                default:
                    bRetVal = false;    /* undefined, not allowed */
                    break;
            }

            return bRetVal;
        }

        public static byte ZeroMode_GetNext(byte CurrentZeroMode) {
            byte NextZeroMode;

            // Values at or above Max are kept. Upward search skips disallowed modes and keeps the
            // current one if none is found.
            if(CurrentZeroMode >= Param.ZeroMode.Max) {
                return CurrentZeroMode;
            }
            byte tempZeroMode = CurrentZeroMode;
            bool NextValueFound = false;

            while((tempZeroMode < Param.ZeroMode.Max) && (NextValueFound == false)) {
                tempZeroMode++;

                if(Param.ZeroMode_IsAllowed(tempZeroMode)) {
                    NextValueFound = true;
                }
            }

            if(NextValueFound) {
                NextZeroMode = tempZeroMode;
            } else {
                NextZeroMode = CurrentZeroMode;
            }

            return NextZeroMode;
        }
    }
}
