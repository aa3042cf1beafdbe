using System;

namespace LDS3000RC
{
    /// <summary>
    /// Device and handset parameters
    /// </summary>
    public partial class Param
    {
        #region Interface
        /// <summary>
        /// Gets the parameter name from the Index
        /// </summary>
        /// <param name="Index">Parameter index</param>
        /// <param name="BaseName">Flag for name without units</param>
        /// <returns>Parameter name</returns>
        public static string GetParaListName(int Index, bool BaseName)
        {
            // entry holds a resource key that is localized at the end, and sym holds a suffix
            // appended after localization. sym starts empty, so most entries get no suffix.
            string entry = "";
            string sym = "";
            int rindex;

            // Casting to ParaListEntry does not check the value, so an Index that matches no
            // member is not rejected here and ends in the default branch.
            switch ((ParaListEntry)Index)
            {
                case ParaListEntry.LIST_IDX_TRIGGER_MBARLS:
                case ParaListEntry.LIST_IDX_TRIGGER_MBARLS_T2:
                case ParaListEntry.LIST_IDX_TRIGGER_MBARLS_T3:
                case ParaListEntry.LIST_IDX_TRIGGER_MBARLS_T4:
                    // With BaseName set, all trigger variants collapse to one key with no suffix.
                    if (BaseName)
                        entry = Param.TriggerMBARLS.Name;
                    else
                    {
                        // The suffix number is computed from Index itself rather than from an
                        // offset within the group.
                        rindex = Index + 1;
                        // "D1" writes at least one digit, so a value of 10 or more is written in
                        // full rather than cut off.
                        entry = Param.TriggerMBARLS.Name + String.Format("_T{0:D1}", rindex);
                    }
                    break;
                // Date and Time share the base name "DateTime", so with BaseName set both entries
                // map to the same key.
                case ParaListEntry.LIST_IDX_DATE_TIME:
                    if (BaseName)
                        entry = "DateTime";
                    else
                        entry = "Date";
                    break;
                case ParaListEntry.LIST_IDX_DATE_TIME2:
                    if (BaseName)
                        entry = "DateTime";
                    else
                        entry = "Time";
                    break;
                case ParaListEntry.LIST_IDX_TL_INTERN:
                    entry = Param.TLintern.Name;
                    break;
                case ParaListEntry.LIST_IDX_TL_EXTERNVAC_NOMASS:
                    entry = Param.TLexternVACnoMass.Name;
                    break;

                // With BaseName set, every mass variant of a group gives the same key, which lets
                // the three entries be handled as one parameter. Without it, a space and the mass
                // name are added.
                case ParaListEntry.LIST_IDX_TL_EXTERNVAC:
                case ParaListEntry.LIST_IDX_TL_EXTERNVAC_Mx2:
                case ParaListEntry.LIST_IDX_TL_EXTERNVAC_Mx3:
                    if (BaseName)
                        entry = Param.TLexternVAC.Name;
                    else
                    {
                        // The offset is taken from the first member of the group, so the mass
                        // variants must stay consecutive in ParaListEntry. The offset (0, 1 or 2)
                        // is cast straight to MassIndex, so both enums must keep the same order;
                        // for example, the Mx3 member gives offset 2.
                        rindex = Index - (int)ParaListEntry.LIST_IDX_TL_EXTERNVAC;
                        entry = Param.TLexternVAC.Name;
                        sym = " " + GetMassNameFromIndex((MassIndex)rindex);
                    }
                    break;
                case ParaListEntry.LIST_IDX_TL_EXTERNSNIF_NOMASS:
                    entry = Param.TLexternSNIFnoMass.Name;
                    break;

                case ParaListEntry.LIST_IDX_TL_EXTERNSNIF:
                case ParaListEntry.LIST_IDX_TL_EXTERNSNIF_Mx2:
                case ParaListEntry.LIST_IDX_TL_EXTERNSNIF_Mx3:
                    if (BaseName)
                        entry = Param.TLexternSNIF.Name;
                    else
                    {
                        rindex = Index - (int)ParaListEntry.LIST_IDX_TL_EXTERNSNIF;
                        entry = Param.TLexternSNIF.Name;
                        sym = " " + GetMassNameFromIndex((MassIndex)rindex);
                    }
                    break;

                case ParaListEntry.LIST_IDX_CAL_FACTOR_VAC:
                case ParaListEntry.LIST_IDX_CAL_FACTOR_VAC_Mx2:
                case ParaListEntry.LIST_IDX_CAL_FACTOR_VAC_Mx3:
                    if (BaseName)
                        entry = Param.CalibrationFactorVAC.Name;
                    else
                    {
                        // This follows the same offset-to-MassIndex rule as the other mass groups,
                        // so the three members must stay adjacent and in mass order.
                        rindex = Index - (int)ParaListEntry.LIST_IDX_CAL_FACTOR_VAC;
                        entry = Param.CalibrationFactorVAC.Name;
                        sym = " " + GetMassNameFromIndex((MassIndex)rindex);
                    }
                    break;

                case ParaListEntry.LIST_IDX_CAL_FACTOR_SNIF:
                case ParaListEntry.LIST_IDX_CAL_FACTOR_SNIF_Mx2:
                case ParaListEntry.LIST_IDX_CAL_FACTOR_SNIF_Mx3:
                    if (BaseName)
                        entry = Param.CalibrationFactorSNIF.Name;
                    else
                    {
                        rindex = Index - (int)ParaListEntry.LIST_IDX_CAL_FACTOR_SNIF;
                        entry = Param.CalibrationFactorSNIF.Name;
                        sym = " " + GetMassNameFromIndex((MassIndex)rindex);
                    }
                    break;

                case ParaListEntry.LIST_IDX_CAL_FACTOR_VAC_LARGE:
                case ParaListEntry.LIST_IDX_CAL_FACTOR_VAC_LARGE_Mx2:
                case ParaListEntry.LIST_IDX_CAL_FACTOR_VAC_LARGE_Mx3:
                    if (BaseName)
                        entry = Param.CalibrationFactorXL.Name;
                    else
                    {
                        rindex = Index - (int)ParaListEntry.LIST_IDX_CAL_FACTOR_VAC_LARGE;
                        entry = Param.CalibrationFactorXL.Name;
                        sym = " " + GetMassNameFromIndex((MassIndex)rindex);
                    }
                    break;

                case ParaListEntry.LIST_IDX_CHAMBER_VOLUME:
                    entry = Param.ChamberVolume.Name;
                    break;
                case ParaListEntry.LIST_IDX_ACCUMULATION_STATUS:
                    entry = Param.AccumulationStatus.Name;
                    break;

                case ParaListEntry.LIST_IDX_MACHINE_FACTOR_VAC:
                case ParaListEntry.LIST_IDX_MACHINE_FACTOR_VAC_Mx2:
                case ParaListEntry.LIST_IDX_MACHINE_FACTOR_VAC_Mx3:
                    if (BaseName)
                        entry = Param.MachineFactorVAC.Name;
                    else
                    {
                        rindex = Index - (int)ParaListEntry.LIST_IDX_MACHINE_FACTOR_VAC;
                        entry = Param.MachineFactorVAC.Name;
                        sym = " " + GetMassNameFromIndex((MassIndex)rindex);
                    }
                    break;
                case ParaListEntry.LIST_IDX_MACHINE_FACTOR_SNIF:
                case ParaListEntry.LIST_IDX_MACHINE_FACTOR_SNIF_Mx2:
                case ParaListEntry.LIST_IDX_MACHINE_FACTOR_SNIF_Mx3:
                    if (BaseName)
                        entry = Param.MachineFactorSNIF.Name;
                    else
                    {
                        rindex = Index - (int)ParaListEntry.LIST_IDX_MACHINE_FACTOR_SNIF;
                        entry = Param.MachineFactorSNIF.Name;
                        sym = " " + GetMassNameFromIndex((MassIndex)rindex);
                    }
                    break;
                case ParaListEntry.LIST_IDX_EMISSION_SETUP_VALUE:
                    entry = Param.EmissionSetCurrent.Name;
                    break;

                case ParaListEntry.LIST_IDX_LEAKRATE_THRESHOLD_FILTER:
                    entry = Param.LeakrateThresholdFilter.Name;
                    break;

                case ParaListEntry.LIST_IDX_GAS_PERCENTAGE:
                case ParaListEntry.LIST_IDX_GAS_PERCENTAGE_Mx2:
                case ParaListEntry.LIST_IDX_GAS_PERCENTAGE_Mx3:
                    if (BaseName)
                        entry = Param.GasPercentage.Name;
                    else
                    {
                        rindex = Index - (int)ParaListEntry.LIST_IDX_GAS_PERCENTAGE;
                        entry = Param.GasPercentage.Name;
                        sym = " " + GetMassNameFromIndex((MassIndex)rindex);
                    }
                    break;
                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_FACTOR:
                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_FACTOR_Mx2:
                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_FACTOR_Mx3:
                    if (BaseName)
                        entry = Param.EquivalenceGasFactorSNIF.Name;
                    else
                    {
                        rindex = Index - (int)ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_FACTOR;
                        entry = Param.EquivalenceGasFactorSNIF.Name;
                        sym = " " + GetMassNameFromIndex((MassIndex)rindex);
                    }
                    break;

                case ParaListEntry.LIST_IDX_MOLAR_MASS_OF_EQUIVALENCE_GAS_SNIF:
                case ParaListEntry.LIST_IDX_MOLAR_MASS_OF_EQUIVALENCE_GAS_SNIF_Mx2:
                case ParaListEntry.LIST_IDX_MOLAR_MASS_OF_EQUIVALENCE_GAS_SNIF_Mx3:
                    if (BaseName)
                        entry = Param.MolarMassEquivalenceGas.Name;
                    else
                    {
                        rindex = Index - (int)ParaListEntry.LIST_IDX_MOLAR_MASS_OF_EQUIVALENCE_GAS_SNIF;
                        entry = Param.MolarMassEquivalenceGas.Name;
                        sym = " " + GetMassNameFromIndex((MassIndex)rindex);
                    }
                    break;

                case ParaListEntry.LIST_IDX_500GOHM_VALUE:
                    entry = Param.Value500GOhm.Name;
                    break;
                case ParaListEntry.LIST_IDX_IZERO3_TIME_CONSTANT:
                    // On Arnova devices the name is the same with or without BaseName, and no mass
                    // suffix is added. Otherwise the full name is always tied to MassIndex.MASS_A.
                    if (BaseName)
                        entry = IsArnova ? "EcoBoostVacTimeConstant" : Param.IZero3TimeConstant.Name;
                    else if (IsArnova)
                        entry = "EcoBoostVacTimeConstant";
                    else
                    {
                        entry = Param.IZero3TimeConstant.Name;
                        sym = " " + GetMassNameFromIndex(MassIndex.MASS_A);
                    }
                    break;

                case ParaListEntry.LIST_IDX_MIN_PRESSURE_SNIFFER:
                    entry = Param.MinPressureSniffer.Name;
                    break;
                case ParaListEntry.LIST_IDX_MAX_PRESSURE_SNIFFER:
                    entry = Param.MaxPressureSniffer.Name;
                    break;
                case ParaListEntry.LIST_IDX_MIN_PRESSURE_XL_SNIFFER:
                    entry = Param.MinPressureXLSniffer.Name;
                    break;
                case ParaListEntry.LIST_IDX_MAX_PRESSURE_XL_SNIFFER:
                    entry = Param.MaxPressureXLSniffer.Name;
                    break;

                case ParaListEntry.LIST_IDX_MIN_P_BEFORE_DETECTION_AQ:
                    entry = Param.MinPressureAQMode.Name;
                    break;

                case ParaListEntry.LIST_IDX_MAX_P_BEFORE_DETECTION_AQ:
                    entry = Param.MaxPressureAQMode.Name;
                    break;

                case ParaListEntry.LIST_IDX_BUS_MODUL_ADDRESS:
                    entry = Param.BusModulAddress.Name;
                    break;

                case ParaListEntry.LIST_IDX_LEAK_LIMITS_VAC:
                case ParaListEntry.LIST_IDX_LEAK_LIMITS_VAC2:
                    if (BaseName)
                        entry = Param.LeakrateLimitsVAC.Name;
                    else
                    {
                        // The offset (0 or 1) is cast to LeakrateLimitsIndex and its member name
                        // is added to the key. That makes the key itself differ per variant, not
                        // only the suffix. An offset that is not defined in that enum would show
                        // up as a number.
                        rindex = Index - (int)ParaListEntry.LIST_IDX_LEAK_LIMITS_VAC;
                        entry = Param.LeakrateLimitsVAC.Name + "_" + ((LeakrateLimitsIndex)rindex).ToString();
                        // The Interface suffix separates these limits from the entries that are
                        // marked as Display.
                        sym = " (" + StringRes.Get("Interface") + ")";
                    }
                    break;

                case ParaListEntry.LIST_IDX_LEAK_LIMITS_SNIF:
                case ParaListEntry.LIST_IDX_LEAK_LIMITS_SNIF2:
                    if (BaseName)
                        entry = Param.LeakrateLimitsSNIF.Name;
                    else
                    {
                        rindex = Index - (int)ParaListEntry.LIST_IDX_LEAK_LIMITS_SNIF;
                        entry = Param.LeakrateLimitsSNIF.Name + "_" + ((LeakrateLimitsIndex)rindex).ToString();
                        sym = " (" + StringRes.Get("Interface") + ")";
                    }
                    break;

                // Settings
                case ParaListEntry.LIST_IDX_TRIGGER_INDEX:
                    entry = Settings.TriggerIndex_Name;
                    break;

                case ParaListEntry.LIST_IDX_VOLUME_RC:
                    entry = Settings.VolumeRC_Name;
                    break;

                case ParaListEntry.LIST_IDX_AUDIO_MODE:
                    entry = Settings.AudioMode_Name;
                    break;

                case ParaListEntry.LIST_IDX_BACK_LIGHT_LEVEL:
                    entry = Settings.BackLightLevel_Name;
                    break;

                case ParaListEntry.LIST_IDX_Q_T_GRAPH:
                    entry = Settings.Q_t_graph_Name;
                    break;

                case ParaListEntry.LIST_IDX_GRAPH_SHOW_VALUE:
                    entry = Settings.GraphShowValue_Name;
                    break;

                case ParaListEntry.LIST_IDX_LANGUAGE:
                    entry = Settings.Language_Name;
                    break;

                case ParaListEntry.LIST_IDX_HIGH_LIMIT_DECADE:
                    entry = Settings.HighLimitDecade_Name;
                    break;

                case ParaListEntry.LIST_IDX_LOW_LIMIT_DECADE:
                    entry = Settings.LowLimitDecade_Name;
                    break;

                case ParaListEntry.LIST_IDX_SHOW_WARNINGS:
                    entry = Settings.ShowWarnings_Name;
                    break;

                case ParaListEntry.LIST_IDX_SHOW_CAL_REQUEST:
                    entry = Settings.ShowCalRequest_Name;
                    break;

                case ParaListEntry.LIST_IDX_SHOW_CAL_NOTE:
                    entry = Settings.ShowCalNote_Name;
                    break;

                case ParaListEntry.LIST_IDX_PEAK_HOLD_MODE:
                    entry = Settings.PeakHoldMode_Name;
                    break;

                case ParaListEntry.LIST_IDX_PEAK_HOLD_TIME:
                    entry = Settings.PeakHoldTime_Name;
                    break;

                case ParaListEntry.LIST_IDX_BACKLIGHT_OFF_TIME:
                    entry = Settings.BacklightOffTime_Name;
                    break;

                case ParaListEntry.LIST_IDX_RECORD_DATA:
                    entry = Settings.RecordData_Name;
                    break;

                case ParaListEntry.LIST_IDX_RECORD_INTERVAL:
                    entry = Settings.RecordInterval_Name;
                    break;

                case ParaListEntry.LIST_IDX_MEMORY_LOCATION:
                    entry = Settings.MemoryLocationUSB_Name;
                    break;

                case ParaListEntry.LIST_IDX_LOG_ORDINATE_SCALE:
                    entry = Settings.LogOrdinateScale_Name;
                    break;

                case ParaListEntry.LIST_IDX_DECADE_COUNT:
                    entry = Settings.DecadeCnt_Name;
                    break;

                case ParaListEntry.LIST_IDX_AUTO_SCALE:
                    entry = Settings.AutoScale_Name;
                    break;

                case ParaListEntry.LIST_IDX_TIME_BASE:
                    entry = Settings.TimeBase_Name;
                    break;

                // The Display suffix marks the handset's own display unit, as opposed to the
                // device interface units that carry the Interface suffix further down.
                case ParaListEntry.LIST_IDX_LEAK_UNIT_DISP_VAC:
                    entry = Settings.LeakUnitDispVAC_Name;
                    sym = " (" + StringRes.Get("Display") + ")";
                    break;

                case ParaListEntry.LIST_IDX_LEAK_UNIT_DISP_SNIF:
                    entry = Settings.LeakUnitDispSNIF_Name;
                    sym = " (" + StringRes.Get("Display") + ")";
                    break;

                case ParaListEntry.LIST_IDX_PRESSURE_UNIT_DISP:
                    entry = Settings.PressureUnitDisp_Name;
                    sym = " (" + StringRes.Get("Display") + ")";
                    break;

                case ParaListEntry.LIST_IDX_VOLUME_UNIT_DISP:
                    entry = Settings.VolumeUnitDisp_Name;
                    sym = " (" + StringRes.Get("Display") + ")";
                    break;

                case ParaListEntry.LIST_IDX_ERROR_INFO_LEVEL_0:
                    entry = Settings.ErrorInfoLevel0_Name;
                    break;

                case ParaListEntry.LIST_IDX_ERROR_INFO_LEVEL_1:
                    entry = Settings.ErrorInfoLevel1_Name;
                    break;

                case ParaListEntry.LIST_IDX_ERROR_INFO_LEVEL_2:
                    entry = Settings.ErrorInfoLevel2_Name;
                    break;

                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_INDEX:
                    entry = Settings.EquivalenceGasIndex_Name;
                    break;

                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_1:
                    if (BaseName)
                        entry = "EquiGasList";
                    else
                    {
                        // All equivalence gas fields share the key "EquiGasList". Only the
                        // unlocalized sym tells gas slot 1 to 4 and the field apart.
                        entry = "EquiGasList";
                        sym = " Gas1_" + "Name";
                    }
                    break;
                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_1_MOLMASS:
                    // These gas fields have no BaseName branch, so the slot and field suffix is
                    // added even when a base name is requested.
                    entry = "EquiGasList";
                    sym = " Gas1_" + "Molmass";
                    break;
                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_1_MEASURINGGAS:
                    entry = "EquiGasList";
                    sym = " Gas1_" + "MeasuringGasMass";
                    break;
                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_1_MEAS_PERCENT:
                    entry = "EquiGasList";
                    sym = " Gas1_" + "MeasuringGasPercentage";
                    break;
                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_1_EQUI_PRESSURE:
                    entry = "EquiGasList";
                    sym = " Gas1_" + "PressureEquivalenceGas";
                    break;
                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_1_MEAS_PRESSURE:
                    entry = "EquiGasList";
                    sym = " Gas1_" + "PressureMeasuringGas";
                    break;
                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_1_VISCOSITY:
                    entry = "EquiGasList";
                    sym = " Gas1_" + "ViscosityFactor";
                    break;
                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_2:
                    entry = "EquiGasList";
                    sym = " Gas2_" + "Name";
                    break;
                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_2_MOLMASS:
                    entry = "EquiGasList";
                    sym = " Gas2_" + "Molmass";
                    break;
                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_2_MEASURINGGAS:
                    entry = "EquiGasList";
                    sym = " Gas2_" + "MeasuringGasMass";
                    break;
                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_2_MEAS_PERCENT:
                    entry = "EquiGasList";
                    sym = " Gas2_" + "MeasuringGasPercentage";
                    break;
                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_2_EQUI_PRESSURE:
                    entry = "EquiGasList";
                    sym = " Gas2_" + "PressureEquivalenceGas";
                    break;
                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_2_MEAS_PRESSURE:
                    entry = "EquiGasList";
                    sym = " Gas2_" + "PressureMeasuringGas";
                    break;
                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_2_VISCOSITY:
                    entry = "EquiGasList";
                    sym = " Gas2_" + "ViscosityFactor";
                    break;
                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_3:
                    entry = "EquiGasList";
                    sym = " Gas3_" + "Name";
                    break;
                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_3_MOLMASS:
                    entry = "EquiGasList";
                    sym = " Gas3_" + "Molmass";
                    break;
                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_3_MEASURINGGAS:
                    entry = "EquiGasList";
                    sym = " Gas3_" + "MeasuringGasMass";
                    break;
                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_3_MEAS_PERCENT:
                    entry = "EquiGasList";
                    sym = " Gas3_" + "MeasuringGasPercentage";
                    break;
                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_3_EQUI_PRESSURE:
                    entry = "EquiGasList";
                    sym = " Gas3_" + "PressureEquivalenceGas";
                    break;
                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_3_MEAS_PRESSURE:
                    entry = "EquiGasList";
                    sym = " Gas3_" + "PressureMeasuringGas";
                    break;
                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_3_VISCOSITY:
                    entry = "EquiGasList";
                    sym = " Gas3_" + "ViscosityFactor";
                    break;
                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_4:
                    entry = "EquiGasList";
                    sym = " Gas4_" + "Name";
                    break;
                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_4_MOLMASS:
                    entry = "EquiGasList";
                    sym = " Gas4_" + "Molmass";
                    break;
                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_4_MEASURINGGAS:
                    entry = "EquiGasList";
                    sym = " Gas4_" + "MeasuringGasMass";
                    break;
                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_4_MEAS_PERCENT:
                    entry = "EquiGasList";
                    sym = " Gas4_" + "MeasuringGasPercentage";
                    break;
                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_4_EQUI_PRESSURE:
                    entry = "EquiGasList";
                    sym = " Gas4_" + "PressureEquivalenceGas";
                    break;
                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_4_MEAS_PRESSURE:
                    entry = "EquiGasList";
                    sym = " Gas4_" + "PressureMeasuringGas";
                    break;
                case ParaListEntry.LIST_IDX_EQUIVALENCE_GAS_4_VISCOSITY:
                    entry = "EquiGasList";
                    sym = " Gas4_" + "ViscosityFactor";
                    break;

                // PARAIDX_AMP_CONTROL_LOCATION
                case ParaListEntry.LIST_IDX_AMP_CONTROL_LOCATION:
                    entry = Param.AmplifierControlLocation.Name;
                    break;

                // PARAIDX_AMP_RANGE
                case ParaListEntry.LIST_IDX_AMP_RANGE:
                    entry = Param.AmplifierRange.Name;
                    break;

                // PARAIDX_AMP_ALT_MONITORING
                case ParaListEntry.LIST_IDX_AMP_ALT_MONITORING:
                    entry = Param.AmplifierAlternatingMonitoring.Name;
                    break;

                // PARAIDX_AMP_TEST_AT_CAL
                case ParaListEntry.LIST_IDX_AMP_TEST_AT_CAL:
                    entry = Param.AmplifierTestAtCal.Name;
                    break;

                // PARAIDX_ANODE_HIGH_VOLTAGE_M2
                case ParaListEntry.LIST_IDX_ANODE_HIGH_VOLTAGE_M2:
                    entry = Param.AnodeVoltageM2.Name;
                    break;

                // PARAIDX_ANODE_HIGH_VOLTAGE_M3
                case ParaListEntry.LIST_IDX_ANODE_HIGH_VOLTAGE_M3:
                    entry = Param.AnodeVoltageM3.Name;
                    break;

                // PARAIDX_ANODE_HIGH_VOLTAGE_M4
                case ParaListEntry.LIST_IDX_ANODE_HIGH_VOLTAGE_M4:
                    entry = Param.AnodeVoltageM4.Name;
                    break;
                // Current value
                case ParaListEntry.LIST_IDX_ANODE_HIGH_VOLTAGE:
                    // Each anode voltage entry is tied to one fixed mass instead of working out an
                    // offset, so these three members do not need to be adjacent.
                    entry = "AnodeVolt";
                    sym = " " + GetMassNameFromIndex(MassIndex.MASS_A);
                    break;
                case ParaListEntry.LIST_IDX_ANODE_HIGH_VOLTAGE_Mx2:
                    entry = "AnodeVolt";
                    sym = " " + GetMassNameFromIndex(MassIndex.MASS_B);
                    break;
                case ParaListEntry.LIST_IDX_ANODE_HIGH_VOLTAGE_Mx3:
                    entry = "AnodeVolt";
                    sym = " " + GetMassNameFromIndex(MassIndex.MASS_C);
                    break;

                // PARAIDX_ANALOG_OUTPUTS_CONFIG_IO1
                // PARAIDX_ANALOG_OUTPUTS_CONFIG_IO2
                case ParaListEntry.LIST_IDX_ANALOG_OUTPUTS_CONFIG_IO1:
                case ParaListEntry.LIST_IDX_ANALOG_OUTPUTS_CONFIG_IO2:
                    if (BaseName)
                        entry = Param.AnalogOutputsConfigIO.Name;
                    else
                    {
                        // Adding 1 makes the number 1-based, so IO1 gives " 1" and IO2 gives " 2".
                        rindex = Index - (int)ParaListEntry.LIST_IDX_ANALOG_OUTPUTS_CONFIG_IO1 + 1;
                        entry = Param.AnalogOutputsConfigIO.Name;
                        sym = String.Format(" {0:D1}", rindex);
                    }
                    break;

                // PARAIDX_ANALOG_OUTPUTS_SCALE_IO
                case ParaListEntry.LIST_IDX_ANALOG_OUTPUTS_SCALE_IO:
                    entry = Param.AnalogOutputsScaleIO.Name;
                    break;

                // PARAIDX_ANALOG_OUTPUTS_UPPEREXP_IO
                case ParaListEntry.LIST_IDX_ANALOG_OUTPUTS_UPPEREXP_IO:
                    entry = Param.AnalogOutputsUpperExpIO.Name;
                    break;

                // PARAIDX_AUTO_STANDBY_INTERVALL
                case ParaListEntry.LIST_IDX_AUTO_STANDBY_INTERVALL:
                    entry = Param.AutoStandbyInterval.Name;
                    break;

                // PARAIDX_CALIBRATION_INQ
                case ParaListEntry.LIST_IDX_CALIBRATION_INQ:
                    entry = Param.CalibrationInquiry.Name;
                    break;

                // PARAIDX_CALMATE_MODE
                case ParaListEntry.LIST_IDX_CALMATE_MODE:
                    entry = Param.CalMateMode.Name;
                    break;

                // PARAIDX_CALIBRATION_MESSAGE
                case ParaListEntry.LIST_IDX_CALIBRATION_MESSAGE:
                    entry = Param.CalibrationMessages.Name;
                    break;

                // PARAIDX_CATHODE_SELECTION
                case ParaListEntry.LIST_IDX_CATHODE_SELECTION:
                    entry = Param.CathodeSelection.Name;
                    break;

                // PARAIDX_COMPATIBILITY_MODE
                case ParaListEntry.LIST_IDX_COMPATIBILITY_MODE:
                    entry = Param.CompatibilityMode.Name;
                    break;
                // Device detection
                case ParaListEntry.LIST_IDX_IO_DEVICES:
                    entry = "IO_Connector_Device";
                    break;

                // PARAIDX_IO_PLC_INPUT_CONFIG01 -  PARAIDX_IO_PLC_INPUT_CONFIG10
                case ParaListEntry.LIST_IDX_IO_PLC_INPUT_CONFIG01:
                case ParaListEntry.LIST_IDX_IO_PLC_INPUT_CONFIG02:
                case ParaListEntry.LIST_IDX_IO_PLC_INPUT_CONFIG03:
                case ParaListEntry.LIST_IDX_IO_PLC_INPUT_CONFIG04:
                case ParaListEntry.LIST_IDX_IO_PLC_INPUT_CONFIG05:
                case ParaListEntry.LIST_IDX_IO_PLC_INPUT_CONFIG06:
                case ParaListEntry.LIST_IDX_IO_PLC_INPUT_CONFIG07:
                case ParaListEntry.LIST_IDX_IO_PLC_INPUT_CONFIG08:
                case ParaListEntry.LIST_IDX_IO_PLC_INPUT_CONFIG09:
                case ParaListEntry.LIST_IDX_IO_PLC_INPUT_CONFIG10:
                    if (BaseName)
                        entry = Param.IOPLCInputConfig.Name;
                    else
                    {
                        // The numbers run from 1 and are padded to two digits, so CONFIG01 gives "
                        // 01" and CONFIG10 gives " 10".
                        rindex = Index - (int)ParaListEntry.LIST_IDX_IO_PLC_INPUT_CONFIG01 + 1;
                        entry = Param.IOPLCInputConfig.Name;
                        sym = String.Format(" {0:D2}", rindex);
                    }
                    break;

                // PARAIDX_IO_PLC_OUTPUT_CONFIG01 - PARAIDX_IO_PLC_OUTPUT_CONFIG16
                case ParaListEntry.LIST_IDX_IO_PLC_OUTPUT_CONFIG01:
                case ParaListEntry.LIST_IDX_IO_PLC_OUTPUT_CONFIG02:
                case ParaListEntry.LIST_IDX_IO_PLC_OUTPUT_CONFIG03:
                case ParaListEntry.LIST_IDX_IO_PLC_OUTPUT_CONFIG04:
                case ParaListEntry.LIST_IDX_IO_PLC_OUTPUT_CONFIG05:
                case ParaListEntry.LIST_IDX_IO_PLC_OUTPUT_CONFIG06:
                case ParaListEntry.LIST_IDX_IO_PLC_OUTPUT_CONFIG07:
                case ParaListEntry.LIST_IDX_IO_PLC_OUTPUT_CONFIG08:
                case ParaListEntry.LIST_IDX_IO_PLC_OUTPUT_CONFIG09:
                case ParaListEntry.LIST_IDX_IO_PLC_OUTPUT_CONFIG10:
                case ParaListEntry.LIST_IDX_IO_PLC_OUTPUT_CONFIG11:
                case ParaListEntry.LIST_IDX_IO_PLC_OUTPUT_CONFIG12:
                case ParaListEntry.LIST_IDX_IO_PLC_OUTPUT_CONFIG13:
                case ParaListEntry.LIST_IDX_IO_PLC_OUTPUT_CONFIG14:
                case ParaListEntry.LIST_IDX_IO_PLC_OUTPUT_CONFIG15:
                case ParaListEntry.LIST_IDX_IO_PLC_OUTPUT_CONFIG16:
                    // IO1500 use 16 outputs where all other variants use 7
                    // Difference is looked up here - if IO1500, need to access IOPLC16OutputConfig
                    if (IsIO1500)
                    {
                        if (BaseName)
                            entry = Param.IOPLC16OutputConfig.Name;
                        else
                        {
                            // With 16 outputs the numbers are padded to two digits, so
                            // OUTPUT_CONFIG16 gives " 16" and OUTPUT_CONFIG01 gives " 01".
                            rindex = Index - (int)ParaListEntry.LIST_IDX_IO_PLC_OUTPUT_CONFIG01 + 1;
                            entry = Param.IOPLC16OutputConfig.Name;
                            sym = String.Format(" {0:D2}", rindex);
                        }
                    }
                    else
                    {
                        if (BaseName)
                            entry = Param.IOPLCOutputConfig.Name;
                        else
                        {
                            // The other variants use a single-digit format, so output 7 gives "
                            // 7". "D1" never truncates, so higher entries are still written in
                            // full.
                            rindex = Index - (int)ParaListEntry.LIST_IDX_IO_PLC_OUTPUT_CONFIG01 + 1;
                            entry = Param.IOPLCOutputConfig.Name;
                            sym = String.Format(" {0:D1}", rindex);
                        }
                    }
                    break;
                // PARAIDX_ECOBOOST
                case ParaListEntry.LIST_IDX_EcoBoost:
                    entry = "EcoBoost";
                    break;

                // PARAIDX_EMISSION
                case ParaListEntry.LIST_IDX_EMISSION:
                    entry = Param.EmissionOnOff.Name;
                    break;

                // PARAIDX_FIELDBUSPROFIL
                case ParaListEntry.LIST_IDX_FIELDBUSPROFIL:
                    entry = Param.FieldBusProfile.Name;
                    break;

                // PARAIDX_FILTER
                case ParaListEntry.LIST_IDX_FILTER:
                    entry = Param.LeakrateFilter.Name;
                    break;

                // PARAIDX_FLOW_CONTROL
                case ParaListEntry.LIST_IDX_FLOW_CONTROL:
                    entry = Param.FlowControl.Name;
                    break;

                // PARAIDX_IO_SETPOINT_VALUE
                case ParaListEntry.LIST_IDX_IO_SETPOINT_VALUE:
                    entry = Param.SpeakerVolume.Name;
                    break;
                // PARAIDX_LED_SPEAKER_MODE
                case ParaListEntry.LIST_IDX_LED_SPEAKER_MODE:
                    entry = Param.AudioAlarmType.Name;
                    break;
                // PARAIDX_MASS_PROTOCOL
                case ParaListEntry.LIST_IDX_MASS_PROTOCOL:
                    entry = Param.ProtocolIO.Name;
                    break;

                // PARAIDX_MACHINE_FACTOR_STANDBY
                case ParaListEntry.LIST_IDX_MACHINE_FACTOR_STANDBY:
                    entry = Param.MachineFactorStandby.Name;
                    break;

                // PARAIDX_MAINTENANCE
                case ParaListEntry.LIST_IDX_MAINTENANCE:
                    entry = Param.MaintenanceOnOff.Name;
                    break;

                // PARAIDX_MASS
                case ParaListEntry.LIST_IDX_MASS:
                    entry = Param.Mass.Name;
                    break;

                // PARAIDX_MEAS_TIME
                case ParaListEntry.LIST_IDX_MEAS_TIME:
                    entry = Param.MeasurementTime.Name;
                    break;

                // PARAIDX_ZEROTIMEAQ
                case ParaListEntry.LIST_IDX_ZEROTIMEAQ:
                    entry = Param.ZeroTimeAQ.Name;
                    break;

                // PARAIDX_RANGEDOWNDELAY
                case ParaListEntry.LIST_IDX_RANGEDOWNDELAY:
                    entry = Param.RangeDownDelay500GOhm.Name;
                    break;

                // PARAIDX_SEARCH_MODE
                case ParaListEntry.LIST_IDX_SEARCH_MODE:
                    entry = Param.SearchMode.Name;
                    break;

                // PARAIDX_SNIFFER_ZERO_KEY_ENABLE
                case ParaListEntry.LIST_IDX_SNIFFER_ZERO_KEY_ENABLE:
                    entry = Param.SnifferZeroKeyEnable.Name;
                    break;

                // PARAIDX_SNIFFER_FLOW_KEY_ENABLE
                case ParaListEntry.LIST_IDX_SNIFFER_FLOW_KEY_ENABLE:
                    entry = Param.SnifferFlowKeyEnable.Name;
                    break;


                // PARAIDX_SNIFFER_LED_ALARM_CONFIG
                case ParaListEntry.LIST_IDX_SNIFFER_LED_ALARM_CONFIG:
                    entry = Param.SnifferLEDAlarmConfig.Name;
                    break;


                // PARAIDX_SNIFFER_LED_BRIGHTNESS
                case ParaListEntry.LIST_IDX_SNIFFER_LED_BRIGHTNESS:
                    entry = Param.SnifferLEDBrightness.Name;
                    break;

                // PARAIDX_SNIFFER_BEEP
                case ParaListEntry.LIST_IDX_SNIFFER_BEEP:
                    entry = Param.SnifferBeep.Name;
                    break;

                // PARAIDX_SNIFFER_DETECTION
                case ParaListEntry.LIST_IDX_SNIFFER_DETECTION:
                    entry = Param.SnifferDetection.Name;
                    break;

                // PARAIDX_STARTSTOP
                case ParaListEntry.LIST_IDX_STARTSTOP:
                    entry = "StartStop";
                    break;

                // PARAIDX_TMP_CONTROL
                case ParaListEntry.LIST_IDX_TMP_CONTROL:
                    entry = Param.TMPOnOff.Name;
                    break;

                // PARAIDX_TMP_SETFREQUENCY
                case ParaListEntry.LIST_IDX_TMP_SETFREQUENCY:
                    entry = Param.TMPSetFrequency.Name;
                    break;

                // PARAIDX_TMP_FANOUTPUT
                case ParaListEntry.LIST_IDX_TMP_FANOUTPUT:
                    entry = Param.TMPFanOutput.Name;
                    break;

                // PARAIDX_UNIT_VAC
                case ParaListEntry.LIST_IDX_LEAK_UNIT_IF_VAC:
                    // The interface units take the Interface suffix so they can be told apart from
                    // the Display unit entries above that have similar names.
                    entry = Param.LeakUnitVac.Name;
                    sym = " (" + StringRes.Get("Interface") + ")";
                    break;

                // PARAIDX_UNIT_SNIF
                case ParaListEntry.LIST_IDX_LEAK_UNIT_IF_SNIF:
                    entry = Param.LeakUnitSnif.Name;
                    sym = " (" + StringRes.Get("Interface") + ")";
                    break;

                // PARAIDX_PRESSURE
                case ParaListEntry.LIST_IDX_PRESSURE:
                    entry = Param.PressureUnit.Name;
                    sym = " (" + StringRes.Get("Interface") + ")";
                    break;

                // PARAIDX_OPERATION
                case ParaListEntry.LIST_IDX_OPERATION:
                    entry = Param.OperationMode.Name;
                    break;

                // PARAIDX_INTERNALLEAK
                case ParaListEntry.LIST_IDX_INTERNALLEAK:
                    entry = Param.InternalTestleakOpCl.Name;
                    break;

                // PARAIDX_GASBALLAST
                case ParaListEntry.LIST_IDX_GASBALLAST:
                    entry = Param.GasballastMode.Name;
                    break;

                // PARAIDX_WARNINGS_SHOWN_AS_ERRORS
                case ParaListEntry.LIST_IDX_WARNINGS_SHOWN_AS_ERRORS:
                case ParaListEntry.LIST_IDX_WARNINGS_SHOWN_AS_ERRORS2:
                case ParaListEntry.LIST_IDX_WARNINGS_SHOWN_AS_ERRORS3:
                case ParaListEntry.LIST_IDX_WARNINGS_SHOWN_AS_ERRORS4:
                case ParaListEntry.LIST_IDX_WARNINGS_SHOWN_AS_ERRORS5:
                case ParaListEntry.LIST_IDX_WARNINGS_SHOWN_AS_ERRORS6:
                case ParaListEntry.LIST_IDX_WARNINGS_SHOWN_AS_ERRORS7:
                case ParaListEntry.LIST_IDX_WARNINGS_SHOWN_AS_ERRORS8:
                    if (BaseName)
                        entry = Param.WarningsShownAsErrors.Name;
                    else
                    {
                        // The number is 1-based over the eight adjacent members, so ERRORS gives "
                        // 1" and ERRORS8 gives " 8".
                        rindex = Index - (int)ParaListEntry.LIST_IDX_WARNINGS_SHOWN_AS_ERRORS + 1;
                        entry = Param.WarningsShownAsErrors.Name;
                        sym = string.Format(" {0:D1}", rindex);
                    }
                    break;

                // PARAIDX_ZERO
                case ParaListEntry.LIST_IDX_ZERO:
                    entry = Param.ZeroOnOff.Name;
                    break;

                // PARAIDX_ZERO_WITH_START
                case ParaListEntry.LIST_IDX_ZERO_WITH_START:
                    entry = Param.ZeroWithStart.Name;
                    break;

                // PARAIDX_ZERO_MODE
                case ParaListEntry.LIST_IDX_ZERO_MODE:
                    entry = Param.ZeroMode.Name;
                    break;


                // PARAIDX_ZERO_TIME
                case ParaListEntry.LIST_IDX_ZERO_TIME:
                    entry = Param.ZeroTime.Name;
                    break;

                // Any list entry without its own case, including ones added to ParaListEntry
                // later, falls through to here and is shown by its enum name.
                default:
                    entry = null;
                    sym = ((ParaListEntry)Index).ToString();
                    break;
            }

            // A null entry is set only by the default branch. The raw enum name is then returned
            // without localization. For an Index that is not a defined member, Enum.ToString gives
            // the number as text.
            if (entry == null)
                return sym;

            // Only entry goes through StringRes. sym is appended as it stands, so mass names,
            // numbers and the "Gas1_…" texts appear untranslated, while the Interface and Display
            // words were already localized when sym was built.
            return StringRes.Get(entry) + sym;
        }
        #endregion
    }
}
