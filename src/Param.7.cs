using System;
using System.Windows.Forms;

namespace LDS3000RC
{
    public partial class Param
	{
        /// <summary>
        /// Returns how many consecutive entries a setting spans in the parameter list, counting the
        /// head entry itself; -1 means the setting has no list attached and callers must not treat
        /// it as a count.
        /// </summary>
        public static int GetParaListArrayCount(int Index)
        {
            // Only head indices are listed here. Passing a trailing sub-entry index, such as a
            // MIDDLE or LEFT index, falls to the default and yields -1.
            switch (Index)
            {
                case Settings.TRIGGER_MBAR_L_S_IND:
                    // Four entries: the head at TRIGGER_MBAR_L_S_IND and the three indices after
                    // it, which GetParaAccess handles as cases 1, 2 and 3 when the head index is
                    // 0.
                    return 4;

                case Settings.TLEXTERN_VAC_RIGHT_IND:
                case Settings.TLEXTERN_SNIF_RIGHT_IND:
                case Settings.CALIBRATION_FACTOR_VAC_RIGHT_IND:
                case Settings.CALIBRATION_FACTOR_SNIF_IND:
                case Settings.CALIBRATION_FACTOR_XL_IND:
                case Settings.MACHINE_FACTOR_VAC_RIGHT_IND:
                case Settings.MACHINE_FACTOR_SNIF_IND:
                case Settings.GAS_PERCENTAGE_IND:
                case Settings.EQUIVALENCE_GAS_FACTOR_SNIF_IND:
                case Settings.MOLAR_MASS_EQUIVALENCE_GAS_IND:
                    // Three entries per setting: the RIGHT or head index plus its MIDDLE and LEFT
                    // companions, which GetParaAccess handles right after the head.
                    return 3;

                case Settings.LEAK_RATE_LIMITS_VAC_RIGHT_IND:
                case Settings.LEAK_RATE_LIMITS_SNIF_IND:
                case Settings.ANALOG_OUTPUTS_CONFIG_IO_IND:
                    // Two entries: the head plus one companion, for example
                    // ANALOG_OUTPUTS_CONFIG_IO_IND together with
                    // ANALOG_OUTPUTS_CONFIG_IO_RIGHT_IND.
                    return 2;

                case Settings.EQUIVALENCE_GAS_INDEX_LEFT_IND:
                    // Twenty-eight entries: the LEFT head plus the 27 indices that GetParaAccess
                    // lists as cases 87 to 113. This only matches if the head sits directly before
                    // 87, and both places must change together.
                    return 28;

                case Settings.PLC_OUTPUT_CONFIG_IND:
                    // Ten entries: PLC_OUTPUT_CONFIG_IND plus the nine PLC_OUTPUT_CONFIG_*_SAW_IND
                    // companions.
                    return 10;

                case Settings.PLC_OUTPUT_CONFIG_IO_IND:
                    // The length depends on the variant. With IsIO1500 the list grows from 8 to
                    // 16, and the extra entries match the cases 153 to 160 that GetParaAccess
                    // hides when IsIO1500 is false.
                    if (IsIO1500 == true)
                    {
                        return 16;
                    }
                    else
                    {
                        return 8;
                    }

                case Settings.WARNINGS_SHOWN_AS_ERRORS_IND:
                    // Eight entries for the warnings-as-errors group, which GetParaAccess spreads
                    // over the head and its IO and LEFT companion indices.
                    return 8;

                default:
                    return -1; // no list attached
            }
        }

        /// <summary>
        /// Decides which user level may see a parameter-list entry for the given view.
        /// LEVEL6_SHOW_NEVER hides the entry entirely, and LEVEL5_PARTIALLY_SHOW is used for
        /// sub-entries that belong to a head entry.
        /// </summary>
        public static FormMain.UserLevel GetParaAccess(int Index, AccessLevelForView DestView)
        {
            // The initial value is overwritten on every path because the default case also
            // assigns, so any unknown index ends up hidden rather than shown.
            FormMain.UserLevel ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;

            // Head entries take their level from a configurable Settings.*_UserLevel field. Their
            // companion entries use a fixed LEVEL5 value but must repeat the same variant
            // conditions as the head, so that the head and its sub-entries are shown or hidden
            // together.
            switch (Index)
            {
                case Settings.TRIGGER_MBAR_L_S_IND:
                    ret = Settings.TriggerMBARLS_UserLevel;
                    break;
                // Plain numbers here are positions in the list that have no named constant; they
                // are the sub-entries that follow a head index, and they break if list positions
                // shift.
                case 1:
                case 2:
                case 3:
                    ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    break;
                case Settings.DATE_TIME_IND:
                    ret = Settings.DateTime_UserLevel;
                    break;
                case 5:
                    ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    break;
                case Settings.TL_INTERN_IND:
                    ret = Settings.TLintern_UserLevel;
                    break;
                case Settings.TL_EXTERN_VAC_IND:
                    // A bConsistent flag that is false hides the setting. The NoMass variant is
                    // gated by its own flag, separate from the RIGHT group below.
                    if (TLexternVACnoMass.bConsistent == true)
                    {
                        ret = Settings.TLexternVAC_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.TLEXTERN_VAC_RIGHT_IND:
                    if (TLexternVAC.bConsistent == true)
                    {
                        ret = Settings.TLexternVAC_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.TLEXTERN_VAC_MIDDLE_IND:
                case Settings.TLEXTERN_VAC_LEFT_IND:
                    if (TLexternVAC.bConsistent == true)
                    {
                        ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.TL_EXTERN_SNIF_IND:
                    // This sniffer head uses TLexternVAC_UserLevel rather than a SNIF level,
                    // unlike TLEXTERN_SNIF_RIGHT_IND below; keep that in mind when changing either
                    // level.
                    if ((TLexternSNIFnoMass.bConsistent == true) && !IsSlimFast)
                    {
                        ret = Settings.TLexternVAC_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.TLEXTERN_SNIF_RIGHT_IND:
                    // Sniffer settings are hidden on SlimFast and on Zenridor, except on Zenridor
                    // devices that have a sniffer.
                    if ((TLexternSNIF.bConsistent == true) && (IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = Settings.TLexternSNIF_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.TLEXTERN_SNIF_MIDDLE_IND:
                case Settings.TLEXTERN_SNIF_LEFT_IND:
                    if ((TLexternSNIF.bConsistent == true) && (IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;

                case Settings.CALIBRATION_FACTOR_VAC_RIGHT_IND:
                    ret = Settings.CalibrationFactorVAC_UserLevel;
                    break;
                case Settings.CALIBRATION_FACTOR_VAC_MIDDLE_IND:
                case Settings.CALIBRATION_FACTOR_VAC_LEFT_IND:
                    ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    break;
                case Settings.CALIBRATION_FACTOR_SNIF_IND:
                    if ((IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = Settings.CalibrationFactorSNIF_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.CALIBRATION_FACTOR_SNIF_MIDDLE_IND:
                case Settings.CALIBRATION_FACTOR_SNIF_LEFT_IND:
                    if ((IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.CALIBRATION_FACTOR_XL_IND:
                    // XL settings are hidden on every Zenridor, with no exception for a Zenridor
                    // with a sniffer.
                    if ((CalibrationFactorXL.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.CalibrationFactorXL_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.CALIBRATION_FACTOR_XL_MIDDLE_IND:
                case Settings.CALIBRATION_FACTOR_XL_LEFT_IND:
                    if ((CalibrationFactorXL.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.CHAMBER_VOLUME_IND:
                    if ((ChamberVolume.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.ChamberVolume_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.ACCUMULATION_STATUS_IND:
                    if ((AccumulationStatus.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.MACHINE_FACTOR_VAC_RIGHT_IND:
                    ret = Settings.MachineFactorVAC_UserLevel;
                    break;
                case Settings.MACHINE_FACTOR_VAC_MIDDLE_IND:
                case Settings.MACHINE_FACTOR_VAC_LEFT_IND:
                    ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    break;
                case Settings.MACHINE_FACTOR_SNIF_IND:
                    if ((IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = Settings.MachineFactorSNIF_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.MACHINE_FACTOR_SNIF_MIDDLE_IND:
                case Settings.MACHINE_FACTOR_SNIF_LEFT_IND:
                    if ((IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.EMISSION_SET_CURRENT_IND:
                    if (EmissionSetCurrent.bConsistent == true)
                    {
                        ret = Settings.EmissionSetCurrent_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.LEAK_RATE_THRESHOLD_FILTER_IND:
                    if (IsSlimFast == false)
                    {
                        ret = Settings.LeakrateThresholdFilter_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.GAS_PERCENTAGE_IND:
                    if ((GasPercentage.bConsistent == true) && (IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = Settings.GasPercentage_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.GAS_PERCENTAGE_MIDDLE_IND:
                case Settings.GAS_PERCENTAGE_LEFT_IND:
                    if ((GasPercentage.bConsistent == true) && (IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.EQUIVALENCE_GAS_FACTOR_SNIF_IND:
                    if ((EquivalenceGasFactorSNIF.bConsistent == true) && (IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = Settings.EquivalenceGasFactorSNIF_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.EQUIVALENCE_GAS_FACTOR_SNIF_MIDDLE_IND:
                case Settings.EQUIVALENCE_GAS_FACTOR_SNIF_LEFT_IND:
                    if ((EquivalenceGasFactorSNIF.bConsistent == true) && (IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.MOLAR_MASS_EQUIVALENCE_GAS_IND:
                    if ((MolarMassEquivalenceGas.bConsistent == true) && (IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = Settings.MolarMassEquivalenceGas_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.MOLAR_MASS_EQUIVALENCE_GAS_MIDDLE_IND:
                case Settings.MOLAR_MASS_EQUIVALENCE_GAS_LEFT_IND:
                    if ((MolarMassEquivalenceGas.bConsistent == true) && (IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.VALUE_500GOHM_IND:
                    ret = Settings.Value500GOhm_UserLevel;
                    break;
                case Settings.IZERO3_TIME_CONSTANT_IND:
                    // Hidden in accumulation mode and sniffer mode, as well as on SlimFast.
                    if ((IZero3TimeConstant.bConsistent == true) && (IsSlimFast == false) && (IsAccu == false) && (IsModeSniffer == false))
                    {
                        ret = Settings.IZero3TimeConstantH2_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.MIN_PRESSURE_SNIFFER_IND:
                    if ((IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = Settings.MinPressureSniffer_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.MAX_PRESSURE_SNIFFER_IND:
                    if ((IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = Settings.MaxPressureSniffer_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.MIN_PRESSURE_XL_SNIFFER_IND:
                    if ((MinPressureXLSniffer.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.MinPressureXLSniffer_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.MAX_PRESSURE_XL_SNIFFER_IND:
                    if ((MaxPressureXLSniffer.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.MaxPressureXLSniffer_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.MIN_PRESSURE_AQ_MODE_IND:
                    if ((MinPressureAQMode.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.MinPressureAQMode_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.MAX_PRESSURE_AQ_MODE_IND:
                    if ((MaxPressureAQMode.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.MaxPressureAQMode_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.BUS_MODUL_ADDRESS_IND:
                    ret = Settings.BusModulAddress_UserLevel;
                    break;
                case Settings.LEAK_RATE_LIMITS_VAC_RIGHT_IND:
                    ret = Settings.LeakrateLimitsVAC_UserLevel;
                    break;
                // This is the companion of LEAK_RATE_LIMITS_VAC_RIGHT_IND, as its count of 2
                // implies.
                case 53:
                    ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    break;
                case Settings.LEAK_RATE_LIMITS_SNIF_IND:
                    if ((IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = Settings.LeakrateLimitsSNIF_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // This is the companion of LEAK_RATE_LIMITS_SNIF_IND and carries the same
                // sniffer/Zenridor condition so that the pair stays in step.
                case 55:
                    if ((IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.TRIGGER_INDEX_IND:
                    if (IsAccu == false)
                    {
                        ret = Settings.TriggerIndex_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.VOLUME_RC_IND:
                    ret = Settings.VolumeRC_UserLevel;
                    break;
                case Settings.AUDIO_MODE_IND:
                    ret = Settings.AudioMode_UserLevel;
                    break;
                case Settings.BACKLIGHT_LEVEL_IND:
                    ret = Settings.BackLightLevel_UserLevel;
                    break;
                case Settings.Q_T_GRAPH_IND:
                    ret = Settings.Q_t_graph_UserLevel;
                    break;
                case Settings.GRAPH_SHOW_VALUE_IND:
                    ret = Settings.GraphShowValue_UserLevel;
                    break;
                case Settings.LANGUAGE_IND:
                    ret = Settings.Language_UserLevel;
                    break;
                case Settings.HIGH_LIMIT_DECADE_IND:
                    ret = Settings.HighLimitDecade_UserLevel;
                    break;
                case Settings.LOW_LIMIT_DECADE_IND:
                    ret = Settings.LowLimitDecade_UserLevel;
                    break;
                case Settings.SHOW_WARNINGS_IND:
                    ret = Settings.ShowWarnings_UserLevel;
                    break;
                case Settings.SHOW_CAL_REQUEST_IND:
                    ret = Settings.ShowCalRequest_UserLevel;
                    break;
                case Settings.SHOW_CAL_NOTE_IND:
                    ret = Settings.ShowCalNote_UserLevel;
                    break;
                case Settings.PEAK_HOLD_MODE_IND:
                    if ((IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.PeakHoldMode_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.PEAK_HOLD_TIME_IND:
                    if ((IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.PeakHoldTime_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.BACKLIGHT_OFF_TIME_IND:
                    ret = Settings.BacklightOffTime_UserLevel;
                    break;
                case Settings.RECORD_DATA_IND:
                    ret = Settings.RecordData_UserLevel;
                    break;
                case Settings.RECORD_INTERVAL_IND:
                    ret = Settings.RecordInterval_UserLevel;
                    break;
                case Settings.MEMORY_LOCATION_USB_IND:
                    ret = Settings.MemoryLocationUSB_UserLevel;
                    break;
                case Settings.LOG_ORDINATE_SCALE_IND:
                    ret = Settings.LogOrdinateScale_UserLevel;
                    break;
                case Settings.DECADE_CNT_IND:
                    ret = Settings.DecadeCnt_UserLevel;
                    break;
                case Settings.AUTO_SCALE_IND:
                    ret = Settings.AutoScale_UserLevel;
                    break;
                case Settings.TIME_BASE_IND:
                    ret = Settings.TimeBase_UserLevel;
                    break;
                case Settings.LEAK_UNIT_DISP_VAC_IND:
                    ret = Settings.LeakUnitDispVAC_UserLevel;
                    break;
                case Settings.LEAK_UNIT_DISP_SNIF_IND:
                    if ((IsSlimFast == false) && (IsAccu == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = Settings.LeakUnitDispSNIF_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.PRESSURE_UNIT_DISP_IND:
                    ret = Settings.PressureUnitDisp_UserLevel;
                    break;
                case Settings.VOLUME_UNIT_DISP_IND:
                    if ((IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.VolumeUnitDisp_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.ERROR_INFO_LEVEL0_IND:
                    ret = Settings.ErrorInfoLevel0_UserLevel;
                    break;
                case Settings.ERROR_INFO_LEVEL1_IND:
                    ret = Settings.ErrorInfoLevel1_UserLevel;
                    break;
                case Settings.ERROR_INFO_LEVEL2_IND:
                    ret = Settings.ErrorInfoLevel2_UserLevel;
                    break;
                case Settings.EQUIVALENCE_GAS_INDEX_IND:
                    if ((IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.EquivalenceGasIndex_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.EQUIVALENCE_GAS_INDEX_LEFT_IND:
                    if ((IsSlimFast == false) && (IsZenridor == false))
                    {
                        // The same index is visible or hidden depending on the view: the parameter
                        // list always hides it, while other views apply the configured level.
                        if (DestView == AccessLevelForView.PARAMETER_LIST_VIEW)
                        {
                            ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER; // "only" shown in UserLevel View
                        }
                        else
                        {
                            ret = Settings.EquivalenceGasIndex_UserLevel;
                        }
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // These are the 27 trailing entries of the equivalence-gas list, so the head plus
                // these 27 makes the count of 28. They follow the view rule of the head but check
                // only IsSlimFast and not IsZenridor.
                case 87:
                case 88:
                case 89:
                case 90:
                case 91:
                case 92:
                case 93:
                case 94:
                case 95:
                case 96:
                case 97:
                case 98:
                case 99:
                case 100:
                case 101:
                case 102:
                case 103:
                case 104:
                case 105:
                case 106:
                case 107:
                case 108:
                case 109:
                case 110:
                case 111:
                case 112:
                case 113:
                    if (IsSlimFast == false)
                    {
                        if (DestView == AccessLevelForView.PARAMETER_LIST_VIEW)
                        {
                            ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER; // "only" shown in UserLevel View
                        }
                        else
                        {
                            ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                        }
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;

                case Settings.AMPLIFIER_CONTROL_LOCATION_IND:
                    ret = Settings.AmplifierControlLocation_UserLevel;
                    break;
                case Settings.AMPLIFIER_RANGE_IND:
                    ret = Settings.AmplifierRange_UserLevel;
                    break;
                case Settings.AMPLIFIER_ALTERNATING_MONITORING_IND:
                    ret = Settings.AmplifierAlternatingMonitoring_UserLevel;
                    break;
                case Settings.AMPLIFIER_TEST_AT_CAL_IND:
                    if (AmplifierTestAtCal.bConsistent == true) 
                    { 
                        ret = Settings.AmplifierTestAtCal_UserLevel; 
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.ANODE_VOLTAGE_M2_IND:
                    if (AnodeVoltageM2.bConsistent == true) 
                    { 
                        ret = Settings.AnodeVoltageM2_UserLevel; 
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.ANODE_VOLTAGE_MASS_A_IND:
                    if (AnodeVoltageMassA.bConsistent == true)
                    {
                        // There is no separate level for mass A; it shares the M2 level. The same
                        // holds for mass B with M3 and mass C with M4 below.
                        ret = Settings.AnodeVoltageM2_UserLevel; // MASS A is Mass 2 if exists or shown instead
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.ANODE_VOLTAGE_M3_IND:
                    if (AnodeVoltageM3.bConsistent == true) 
                    { 
                        ret = Settings.AnodeVoltageM3_UserLevel; 
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.ANODE_VOLTAGE_MASS_B_IND:
                    if (AnodeVoltageMassB.bConsistent == true)
                    {
                        ret = Settings.AnodeVoltageM3_UserLevel; // MASS B is Mass 3 if exists or shown instead
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.ANODE_VOLTAGE_M4_IND:
                    if (AnodeVoltageM4.bConsistent == true) 
                    { 
                        ret = Settings.AnodeVoltageM4_UserLevel; 
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.ANODE_VOLTAGE_MASS_C_IND:
                    if (AnodeVoltageMassC.bConsistent == true)
                    {
                        ret = Settings.AnodeVoltageM4_UserLevel; // MASS C is Mass 4 if exists or shown instead
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.ANALOG_OUTPUTS_CONFIG_IO_IND:
                    ret = Settings.AnalogOutputsConfigIO_UserLevel;
                    break;
                case Settings.ANALOG_OUTPUTS_CONFIG_IO_RIGHT_IND:
                    ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    break;                    
                case Settings.ANALOG_OUTPUTS_SCALE_IO_IND:
                    ret = Settings.AnalogOutputsScaleIO_UserLevel;
                    break;
                case Settings.ANALOG_OUTPUTS_UPPER_EXP_IO_IND:
                    ret = Settings.AnalogOutputsUpperExpIO_UserLevel;
                    break;
                case Settings.AUTO_STANDBY_INTERVAL_IND:
                    if ((AutoStandbyInterval.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.AutoStandbyInterval_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.CALIBRATION_INQUIRY_IND:
                    ret = Settings.CalibrationInquiry_UserLevel;
                    break;
                case Settings.CAL_MATE_MODE_IND:
                    if ((IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.CalMateMode_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.CALIBRATION_MESSAGES_IND:
                    if (CalibrationMessages.bConsistent == true)
                    {
                        ret = Settings.CalibrationMessages_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.CATHODE_SELECTION_IND:
                    ret = Settings.CathodeSelection_UserLevel;
                    break;
                case Settings.COMPATIBILITY_MODE_IND:
                    if ((IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.CompatibilityMode_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.SWITCH_INTERFACE_PROTOCOL_IND:
                    ret = Settings.SwitchInterfaceProtocol_UserLevel;
                    break;
                case Settings.PLC_OUTPUT_CONFIG_IND:
                    // The output-config head uses the input-config level field.
                    ret = Settings.IOPLCInputConfig_UserLevel;
                    break;

                /* no parameter list */
                case Settings.PLC_OUTPUT_CONFIG_SAW_IND:
                case Settings.PLC_OUTPUT_CONFIG_2_SAW_IND:
                case Settings.PLC_OUTPUT_CONFIG_3_SAW_IND:
                case Settings.PLC_OUTPUT_CONFIG_4_SAW_IND:
                case Settings.PLC_OUTPUT_CONFIG_5_SAW_IND:
                case Settings.PLC_OUTPUT_CONFIG_6_SAW_IND:
                case Settings.PLC_OUTPUT_CONFIG_7_SAW_IND:
                case Settings.PLC_OUTPUT_CONFIG_8_SAW_IND:
                case Settings.PLC_OUTPUT_CONFIG_9_SAW_IND:
                    ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    break;
                case Settings.PLC_OUTPUT_CONFIG_IO_IND:
                    ret = Settings.IOPLCOutputConfig_UserLevel;
                    break;
                // These are the sub-entries of PLC_OUTPUT_CONFIG_IO_IND that are always present,
                // shown at LEVEL5 on every variant.
                case 146:
                case 147:
                case 148:
                case 149:
                case 150:
                case 151:
                case 152:
                    ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    break;
                // These are the eight extra entries that only exist on IO1500. They have to stay
                // hidden otherwise, to match the count of 8 versus 16 in GetParaListArrayCount.
                case 153:
                case 154:
                case 155:
                case 156:
                case 157:
                case 158:
                case 159:
                case 160:
                    if (IsIO1500 == true)
                    {
                        ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.ZERO_MODE_ECO_BOOST_IND:
                    if ((IsSlimFast == false) && (IsAccu == false) && (IsModeSniffer == false))
                    {
                        ret = Settings.ZeroModeEcoBoost_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.EMISSION_ON_OFF_IND:
                    ret = Settings.EmissionOnOff_UserLevel;
                    break;
                case Settings.FIELDBUS_PROFILE_IND:
                    if (FieldBusProfile.bConsistent == true)
                    {
                        ret = Settings.FieldBusProfile_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.FILTER_CONST_IND:
                    ret = Settings.LeakrateFilter_UserLevel;
                    break;
                case Settings.FLOW_CONTROL_IND:
                    if ((FlowControl.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.FlowControl_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.SPEAKER_VOLUME_IND:
                    if (IsIO1500 == true)
                    {
                        ret = Settings.SpeakerVolume_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.AUDIO_ALARM_TYPE_IND:
                    if (IsIO1500 == true)
                    {
                        ret = Settings.AudioAlarmType_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.PROTOCOL_IO_IND:
                    ret = Settings.ProtocolIO_UserLevel;
                    break;
                case Settings.QMASS_MODE_IND:
                    // The QMass mode entry is gated by the standby machine-factor level rather
                    // than by a level of its own.
                    ret = Settings.MachineFactorStandby_UserLevel;
                    break;
                case Settings.MAINTENANCE_ON_OFF_IND:
                    ret = Settings.MaintenanceOnOff_UserLevel;
                    break;
                case Settings.MASS_IND:
                    ret = Settings.Mass_UserLevel;
                    break;
                case Settings.MEASUREMENT_TIME_IND:
                    if ((MeasurementTime.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.MeasurementTime_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.ZEROTIME_AQ_IND:
                    if ((ZeroTimeAQ.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.ZeroTimeAQ_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.RANGE_DOWN_DELAY_500_G_OHM_IND:
                    // This is the only setting that also requires IsSL3000.
                    if ((RangeDownDelay500GOhm.bConsistent == true) && (IsSL3000 == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.RangeDownDelay500GOhm_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.SEARCH_MODE_IND:
                    if ((SearchMode.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.SearchMode_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.SNIFFER_ZERO_KEY_ENABLE_IND:
                    if ((IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = Settings.SnifferZeroKeyEnable_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.SNIFFER_FLOW_KEY_ENABLE_IND:
                    if ((SnifferFlowKeyEnable.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.SnifferFlowKeyEnable_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // These are plain numbers without a named constant. Each one checks its own
                // sniffer LED flag together with the usual SlimFast and Zenridor exclusions.
                case 178:
                    if ((SnifferLEDAlarmConfig.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.SnifferLEDAlarmConfig_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case 179:
                    if ((SnifferLEDBrightness.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.SnifferLEDBrightness_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.SNIFFER_BEEP_IND:
                    if ((SnifferBeep.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.SnifferBeep_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.SNIFFER_DETECTION_IND:
                    if ((SnifferDetection.bConsistent == true) && (IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = Settings.SnifferDetection_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;

                case Settings.START_IND:
                    ret = Settings.Start_UserLevel;
                    break;
                case Settings.TMP_ON_OFF_IND:
                    ret = Settings.TMPOnOff_UserLevel;
                    break;
                case Settings.TMP_SET_FREQUENCY_IND:
                    // The TMP frequency and fan settings are hidden when IsTellerixTMP is true.
                    if (IsTellerixTMP == false)
                    {
                        ret = Settings.TMPSetFrequency_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.TMP_FAN_OUTPUT_IND:
                    if (IsTellerixTMP == false)
                    {
                        ret = Settings.TMPFanOutput_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.LEAK_RATE_UNIT_VAC_IND:
                    ret = Settings.LeakUnitVac_UserLevel;
                    break;
                case Settings.LEAK_RATE_UNIT_SNIF_IND:
                    if ((IsSlimFast == false) && (IsAccu == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = Settings.LeakUnitSnif_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.PRESSURE_UNIT_IND:
                    ret = Settings.PressureUnit_UserLevel;
                    break;
                case Settings.OPERATION_MODE_IND:
                    if (IsSlimFast == false)
                    {
                        ret = Settings.OperationMode_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.INTERNAL_TESTLEAK_OP_CL_IND:
                    ret = Settings.InternalTestleakOpCl_UserLevel;
                    break;
                case Settings.GASBALLAST_MODE_IND:
                    if (IsSlimFast == false)
                    {
                        ret = Settings.GasballastMode_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.WARNINGS_SHOWN_AS_ERRORS_IND:
                    if (WarningsShownAsErrors.bConsistent == true) 
                    { 
                        ret = Settings.WarningsShownAsErrors_UserLevel; 
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.WARNINGS_SHOWN_AS_ERRORS_IO_IND:
                case Settings.WARNINGS_SHOWN_AS_ERRORS_IO_LEFT_IND:
                case Settings.WARNINGS_SHOWN_AS_ERRORS_IO_LEFT1_IND:
                case Settings.WARNINGS_SHOWN_AS_ERRORS_IO_LEFT2_IND:
                case Settings.WARNINGS_SHOWN_AS_ERRORS_IO_LEFT3_IND:
                case Settings.WARNINGS_SHOWN_AS_ERRORS_IO_LEFT4_IND:
                case Settings.WARNINGS_SHOWN_AS_ERRORS_IO_LEFT5_IND:
                    if (WarningsShownAsErrors.bConsistent == true)
                    {
                        ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case Settings.ZERO_ON_OFF_IND:
                    ret = Settings.ZeroOnOff_UserLevel;
                    break;
                case Settings.ZERO_WITH_START_IND:
                    ret = Settings.ZeroWithStart_UserLevel;
                    break;
                case Settings.ZERO_MODE_IND:
                    ret = Settings.ZeroMode_UserLevel;
                    break;
                case Settings.ZERO_TIME_IND:
                    ret = Settings.ZeroTime_UserLevel;
                    break;
                default:
                    // Any index that is not listed here, including out-of-range values, is never
                    // shown.
                    ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    break;

            } /* switch */

            return ret;

        } /* GetParaAccess */

	} /* Param */

} /* LDS3000RC */
