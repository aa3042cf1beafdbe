/*
 * Turns a numeric parameter-list index into the display name of a device or handset parameter. The
 * index is cast to ParaListEntry, and a switch picks a resource key (entry) and, for many entries,
 * a suffix (sym) that names a mass, a channel number, a gas slot or a unit context. The key is
 * resolved through StringRes.Get, and the suffix is appended afterwards without being looked up.
 * With BaseName set, most grouped entries collapse to their parameter's shared key with no suffix.
 * The flags IsZenridor and IsIO1500 change the key for a few entries, so the result depends on
 * their state at call time.
 */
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
            // Resource key passed to StringRes.Get at the end. Null is the marker for the fallback
            // path, which returns sym directly with no lookup.
            string entry = "";
            // Suffix appended to the looked-up text. It starts empty so that cases which set only
            // entry add nothing to the name.
            string sym = "";
            // Position of the entry within its group of related entries. Each case that uses it
            // computes it from Index, so it is never read unset.
            int rindex;

            // The cast does not validate Index. Any int is accepted, and values that match no case
            // end up in the default branch.
            switch ((ParaListEntry)Index)
            {
                // The four trigger entries share one parameter. In full mode the trigger number
                // becomes part of the resource key itself, not part of the untranslated suffix.
                case ParaListEntry.PAR_Trigger1:
                case ParaListEntry.PAR_Trigger2:
                case ParaListEntry.PAR_Trigger3:
                case ParaListEntry.PAR_Trigger4:
                    if (BaseName)
                        entry = Param.TriggerMBARLS.Name;
                    else
                    {
                        // The digit comes from the raw Index plus one, not from an offset against
                        // PAR_Trigger1. For example, an Index of 2 gives 3 and therefore "_T3".
                        rindex = Index + 1;
                        // The format {0:D1} pads to at least one digit and never truncates, so 12
                        // would print as "12". Because the suffix is inside entry, each trigger
                        // needs its own resource key of the form Name_Tn.
                        entry = Param.TriggerMBARLS.Name + String.Format("_T{0:D1}", rindex);
                    }
                    break;
                // Date and Time share the base key "DateTime", so a caller that groups by base
                // name treats them as one item. In full mode they resolve to separate keys.
                case ParaListEntry.PAR_Date:
                    if (BaseName)
                        entry = "DateTime";
                    else
                        entry = "Date";
                    break;
                // Mirror of the Date case, with "Time" as the full-name key.
                case ParaListEntry.PAR_Time:
                    if (BaseName)
                        entry = "DateTime";
                    else
                        entry = "Time";
                    break;
                // Single parameter with no group and no suffix, so BaseName has no effect here.
                case ParaListEntry.PAR_TLintern:
                    entry = Param.TLintern.Name;
                    break;
                // The entry without a mass number uses the separate noMass key. The M2–M4 entries
                // below use TLexternVAC plus a mass name instead.
                case ParaListEntry.PAR_TLexternVAC:
                    entry = Param.TLexternVACnoMass.Name;
                    break;

                // Per-mass group pattern, repeated for many parameters below. Base mode returns
                // only the shared key. Full mode subtracts the group's first entry to get a
                // 0-based mass position and appends that mass's name after a space.
                case ParaListEntry.PAR_TLexternVAC_M2:
                case ParaListEntry.PAR_TLexternVAC_M3:
                case ParaListEntry.PAR_TLexternVAC_M4:
                    if (BaseName)
                        entry = Param.TLexternVAC.Name;
                    else
                    {
                        // This relies on the M2, M3 and M4 entries being consecutive in
                        // ParaListEntry and on MassIndex positions 0, 1 and 2 following the same
                        // order. For example, PAR_TLexternVAC_M3 gives 1, which is passed on as
                        // (MassIndex)1.
                        rindex = Index - (int)ParaListEntry.PAR_TLexternVAC_M2;
                        entry = Param.TLexternVAC.Name;
                        // The mass name is added to sym rather than entry. It is therefore
                        // appended after the resource lookup and is never part of the key.
                        sym = " " + GetMassNameFromIndex((MassIndex)rindex);
                    }
                    break;
                // Sniff counterpart of the VAC entry above: a noMass key with no suffix.
                case ParaListEntry.PAR_TLexternSNIFF:
                    entry = Param.TLexternSNIFnoMass.Name;
                    break;

                case ParaListEntry.PAR_TLexternSNIFF_M2:
                case ParaListEntry.PAR_TLexternSNIFF_M3:
                case ParaListEntry.PAR_TLexternSNIFF_M4:
                    if (BaseName)
                        entry = Param.TLexternSNIF.Name;
                    else
                    {
                        // Same 0-based offset as the VAC group, measured from
                        // PAR_TLexternSNIFF_M2.
                        rindex = Index - (int)ParaListEntry.PAR_TLexternSNIFF_M2;
                        entry = Param.TLexternSNIF.Name;
                        sym = " " + GetMassNameFromIndex((MassIndex)rindex);
                    }
                    break;

                // Calibration factor for vacuum mode, using the same per-mass pattern and offset.
                case ParaListEntry.PAR_CalFactorVAC_M2:
                case ParaListEntry.PAR_CalFactorVAC_M3:
                case ParaListEntry.PAR_CalFactorVAC_M4:
                    if (BaseName)
                        entry = Param.CalibrationFactorVAC.Name;
                    else
                    {
                        rindex = Index - (int)ParaListEntry.PAR_CalFactorVAC_M2;
                        entry = Param.CalibrationFactorVAC.Name;
                        sym = " " + GetMassNameFromIndex((MassIndex)rindex);
                    }
                    break;

                // Calibration factor for sniff mode. The offset is taken from
                // PAR_CalFactorSNIFF_M2.
                case ParaListEntry.PAR_CalFactorSNIFF_M2:
                case ParaListEntry.PAR_CalFactorSNIFF_M3:
                case ParaListEntry.PAR_CalFactorSNIFF_M4:
                    if (BaseName)
                        entry = Param.CalibrationFactorSNIF.Name;
                    else
                    {
                        rindex = Index - (int)ParaListEntry.PAR_CalFactorSNIFF_M2;
                        entry = Param.CalibrationFactorSNIF.Name;
                        sym = " " + GetMassNameFromIndex((MassIndex)rindex);
                    }
                    break;

                // Calibration factor for the XL variant. The offset is taken from
                // PAR_CalFactorXL_M2.
                case ParaListEntry.PAR_CalFactorXL_M2:
                case ParaListEntry.PAR_CalFactorXL_M3:
                case ParaListEntry.PAR_CalFactorXL_M4:
                    if (BaseName)
                        entry = Param.CalibrationFactorXL.Name;
                    else
                    {
                        rindex = Index - (int)ParaListEntry.PAR_CalFactorXL_M2;
                        entry = Param.CalibrationFactorXL.Name;
                        sym = " " + GetMassNameFromIndex((MassIndex)rindex);
                    }
                    break;

                // Single entries whose key is simply the Name of the matching Param descriptor.
                case ParaListEntry.PAR_ChamberVolume:
                    entry = Param.ChamberVolume.Name;
                    break;
                case ParaListEntry.PAR_AccumulationStatus:
                    entry = Param.AccumulationStatus.Name;
                    break;

                // The MachineFactor group resolves to the MachineFactorVAC key.
                case ParaListEntry.PAR_MachineFactor_M2:
                case ParaListEntry.PAR_MachineFactor_M3:
                case ParaListEntry.PAR_MachineFactor_M4:
                    if (BaseName)
                        entry = Param.MachineFactorVAC.Name;
                    else
                    {
                        rindex = Index - (int)ParaListEntry.PAR_MachineFactor_M2;
                        entry = Param.MachineFactorVAC.Name;
                        sym = " " + GetMassNameFromIndex((MassIndex)rindex);
                    }
                    break;
                // The SniffFactor entries resolve to the MachineFactorSNIF key, with a per-mass
                // suffix in full mode.
                case ParaListEntry.PAR_SniffFactor_M2:
                case ParaListEntry.PAR_SniffFactor_M3:
                case ParaListEntry.PAR_SniffFactor_M4:
                    if (BaseName)
                        entry = Param.MachineFactorSNIF.Name;
                    else
                    {
                        rindex = Index - (int)ParaListEntry.PAR_SniffFactor_M2;
                        entry = Param.MachineFactorSNIF.Name;
                        sym = " " + GetMassNameFromIndex((MassIndex)rindex);
                    }
                    break;
                // PAR_EmissionCur maps to the EmissionSetCurrent parameter's key.
                case ParaListEntry.PAR_EmissionCur:
                    entry = Param.EmissionSetCurrent.Name;
                    break;

                // PAR_FilterSettings maps to the LeakrateThresholdFilter key, which is distinct
                // from the LeakrateFilter key used by PAR_Filter.
                case ParaListEntry.PAR_FilterSettings:
                    entry = Param.LeakrateThresholdFilter.Name;
                    break;

                // Per-mass gas percentage. The offset is taken from PAR_GasPercentage_M2.
                case ParaListEntry.PAR_GasPercentage_M2:
                case ParaListEntry.PAR_GasPercentage_M3:
                case ParaListEntry.PAR_GasPercentage_M4:
                    if (BaseName)
                        entry = Param.GasPercentage.Name;
                    else
                    {
                        rindex = Index - (int)ParaListEntry.PAR_GasPercentage_M2;
                        entry = Param.GasPercentage.Name;
                        sym = " " + GetMassNameFromIndex((MassIndex)rindex);
                    }
                    break;
                // Per-mass equivalence gas factor for sniff mode, using the same offset pattern.
                case ParaListEntry.PAR_EquivalenceGasFactorSNIF_M2:
                case ParaListEntry.PAR_EquivalenceGasFactorSNIF_M3:
                case ParaListEntry.PAR_EquivalenceGasFactorSNIF_M4:
                    if (BaseName)
                        entry = Param.EquivalenceGasFactorSNIF.Name;
                    else
                    {
                        rindex = Index - (int)ParaListEntry.PAR_EquivalenceGasFactorSNIF_M2;
                        entry = Param.EquivalenceGasFactorSNIF.Name;
                        sym = " " + GetMassNameFromIndex((MassIndex)rindex);
                    }
                    break;

                // Per-mass molar mass of the equivalence gas, using the same offset pattern.
                case ParaListEntry.PAR_MolarMassEquivalenceGas_M2:
                case ParaListEntry.PAR_MolarMassEquivalenceGas_M3:
                case ParaListEntry.PAR_MolarMassEquivalenceGas_M4:
                    if (BaseName)
                        entry = Param.MolarMassEquivalenceGas.Name;
                    else
                    {
                        rindex = Index - (int)ParaListEntry.PAR_MolarMassEquivalenceGas_M2;
                        entry = Param.MolarMassEquivalenceGas.Name;
                        sym = " " + GetMassNameFromIndex((MassIndex)rindex);
                    }
                    break;

                // PAR_ResistorValue resolves to the Value500GOhm key.
                case ParaListEntry.PAR_ResistorValue:
                    entry = Param.Value500GOhm.Name;
                    break;
                // When IsZenridor is set, both modes use the literal key "EcoBoostVacTimeConstant"
                // with no suffix. Otherwise base mode uses the IZero3TimeConstant key.
                case ParaListEntry.PAR_IZero3TimeConstant:
                    if (BaseName)
                        entry = IsZenridor ? "EcoBoostVacTimeConstant" : Param.IZero3TimeConstant.Name;
                    else if (IsZenridor)
                        entry = "EcoBoostVacTimeConstant";
                    else
                    {
                        // Full mode on other devices adds a suffix with the name of mass A. This
                        // is the only mass this entry ever reports, whatever the active mass.
                        entry = Param.IZero3TimeConstant.Name;
                        sym = " " + GetMassNameFromIndex(MassIndex.MASS_A);
                    }
                    break;

                // Sniffer pressure limits. Each entry maps one-to-one onto its own Param key.
                case ParaListEntry.PAR_MinPressureSniff:
                    entry = Param.MinPressureSniffer.Name;
                    break;
                case ParaListEntry.PAR_MaxPressureSniff:
                    entry = Param.MaxPressureSniffer.Name;
                    break;
                case ParaListEntry.PAR_MinPressureXLSniff:
                    entry = Param.MinPressureXLSniffer.Name;
                    break;
                case ParaListEntry.PAR_MaxPressureXLSniff:
                    entry = Param.MaxPressureXLSniffer.Name;
                    break;

                // Pressure limits for AQ mode, which are separate parameters from the sniffer
                // limits.
                case ParaListEntry.PAR_MinPressureAQMode:
                    entry = Param.MinPressureAQMode.Name;
                    break;

                case ParaListEntry.PAR_MaxPressureAQMode:
                    entry = Param.MaxPressureAQMode.Name;
                    break;

                // Fieldbus module address. This is a single key with no suffix.
                case ParaListEntry.PAR_BusAddress:
                    entry = Param.BusModulAddress.Name;
                    break;

                // A two-entry group for the lower and upper leak-rate limits in vacuum mode.
                case ParaListEntry.PAR_LRLimitVAC_LOWER:
                case ParaListEntry.PAR_LRLimitVAC_UPPER:
                    if (BaseName)
                        entry = Param.LeakrateLimitsVAC.Name;
                    else
                    {
                        // This gives 0 for LOWER and 1 for UPPER, provided the two entries are
                        // adjacent. The value is then read as a LeakrateLimitsIndex.
                        rindex = Index - (int)ParaListEntry.PAR_LRLimitVAC_LOWER;
                        // The enum member's own name is joined into the key. For example, position
                        // 0 yields the key Name + "_" + the name of LeakrateLimitsIndex member 0.
                        // Each limit therefore needs its own resource string.
                        entry = Param.LeakrateLimitsVAC.Name + "_" + ((LeakrateLimitsIndex)rindex).ToString();
                        // The localized "Interface" tag in brackets marks these limits as
                        // interface-side values.
                        sym = " (" + StringRes.Get("Interface") + ")";
                    }
                    break;

                // Sniff counterpart of the vacuum limits, using the same two-position offset and
                // key scheme.
                case ParaListEntry.PAR_LRLimitSNIF_LOWER:
                case ParaListEntry.PAR_LRLimitSNIF_UPPER:
                    if (BaseName)
                        entry = Param.LeakrateLimitsSNIF.Name;
                    else
                    {
                        rindex = Index - (int)ParaListEntry.PAR_LRLimitSNIF_LOWER;
                        entry = Param.LeakrateLimitsSNIF.Name + "_" + ((LeakrateLimitsIndex)rindex).ToString();
                        sym = " (" + StringRes.Get("Interface") + ")";
                    }
                    break;

                // Settings
                case ParaListEntry.PAR_ActiveTrigger:
                    // Settings entries take their keys from the Settings *_Name members rather
                    // than from Param descriptors. None of them add a suffix, so BaseName has no
                    // effect.
                    entry = Settings.TriggerIndex_Name;
                    break;

                // The two audio entries map to the handset volume and the audio mode.
                case ParaListEntry.PAR_Audio_P1:
                    entry = Settings.VolumeRC_Name;
                    break;

                case ParaListEntry.PAR_Audio_P2:
                    entry = Settings.AudioMode_Name;
                    break;

                // Display brightness is stored under the backlight level setting.
                case ParaListEntry.PAR_Brightness:
                    entry = Settings.BackLightLevel_Name;
                    break;

                // The two graph view entries map to the graph type and to the show-value option.
                case ParaListEntry.PAR_Graph_view_P1:
                    entry = Settings.Q_t_graph_Name;
                    break;

                case ParaListEntry.PAR_Graph_view_P2:
                    entry = Settings.GraphShowValue_Name;
                    break;

                case ParaListEntry.PAR_Language:
                    entry = Settings.Language_Name;
                    break;

                // The LimitDSP entries map to the high and low limit decades of the display.
                case ParaListEntry.PAR_LimitDSP_P1:
                    entry = Settings.HighLimitDecade_Name;
                    break;

                case ParaListEntry.PAR_LimitDSP_P3:
                    entry = Settings.LowLimitDecade_Name;
                    break;

                // Message, calibration request and calibration note display options.
                case ParaListEntry.PAR_Messages:
                    entry = Settings.ShowWarnings_Name;
                    break;

                case ParaListEntry.PAR_ShowCalRequest:
                    entry = Settings.ShowCalRequest_Name;
                    break;

                case ParaListEntry.PAR_ShowCalNote:
                    entry = Settings.ShowCalNote_Name;
                    break;

                // Peak hold mode and peak hold time.
                case ParaListEntry.PAR_PeakHoldMode:
                    entry = Settings.PeakHoldMode_Name;
                    break;

                case ParaListEntry.PAR_PeakHoldTime:
                    entry = Settings.PeakHoldTime_Name;
                    break;

                // PAR_Power resolves to the backlight-off time setting.
                case ParaListEntry.PAR_Power:
                    entry = Settings.BacklightOffTime_Name;
                    break;

                // The three recorder entries map to the on/off switch, the interval and the USB
                // memory location.
                case ParaListEntry.PAR_Recorder_P1:
                    entry = Settings.RecordData_Name;
                    break;

                case ParaListEntry.PAR_Recorder_P2:
                    entry = Settings.RecordInterval_Name;
                    break;

                case ParaListEntry.PAR_Recorder_P3:
                    entry = Settings.MemoryLocationUSB_Name;
                    break;

                // The three scale entries map to the log ordinate, the decade count and
                // auto-scale.
                case ParaListEntry.PAR_Scale_P1:
                    entry = Settings.LogOrdinateScale_Name;
                    break;

                case ParaListEntry.PAR_Scale_P2:
                    entry = Settings.DecadeCnt_Name;
                    break;

                case ParaListEntry.PAR_Scale_P3:
                    entry = Settings.AutoScale_Name;
                    break;

                case ParaListEntry.PAR_TimeBase:
                    entry = Settings.TimeBase_Name;
                    break;

                // The display unit entries get a localized "(Display)" tag. This separates them in
                // a list from the same kinds of units on the interface side, which are tagged
                // "(Interface)".
                case ParaListEntry.PAR_UnitsDisp_P1:
                    entry = Settings.LeakUnitDispVAC_Name;
                    sym = " (" + StringRes.Get("Display") + ")";
                    break;

                case ParaListEntry.PAR_UnitsDisp_P2:
                    entry = Settings.LeakUnitDispSNIF_Name;
                    sym = " (" + StringRes.Get("Display") + ")";
                    break;

                case ParaListEntry.PAR_UnitsDisp_P3:
                    entry = Settings.PressureUnitDisp_Name;
                    sym = " (" + StringRes.Get("Display") + ")";
                    break;

                case ParaListEntry.PAR_VolumeUnitDisp:
                    entry = Settings.VolumeUnitDisp_Name;
                    sym = " (" + StringRes.Get("Display") + ")";
                    break;

                // The three warning entries map to error info levels 0 to 2 in order.
                case ParaListEntry.PAR_Warnings_P1:
                    entry = Settings.ErrorInfoLevel0_Name;
                    break;

                case ParaListEntry.PAR_Warnings_P2:
                    entry = Settings.ErrorInfoLevel1_Name;
                    break;

                case ParaListEntry.PAR_Warnings_P3:
                    entry = Settings.ErrorInfoLevel2_Name;
                    break;

                // Index of the selected equivalence gas.
                case ParaListEntry.PAR_EquivalenceGasIndex:
                    entry = Settings.EquivalenceGasIndex_Name;
                    break;

                // Every equivalence gas list field shares the key "EquiGasList", and the gas slot
                // and field name are carried in an untranslated suffix such as " Gas1_Name". This
                // entry is the only one of these that checks BaseName, and in base mode it returns
                // the bare list key.
                case ParaListEntry.PAR_EquivalenceGasList_Gas1_Name:
                    if (BaseName)
                        entry = "EquiGasList";
                    else
                    {
                        entry = "EquiGasList";
                        sym = " Gas1_" + "Name";
                    }
                    break;
                // The remaining list fields set the suffix regardless of BaseName. A base-name
                // request for them still returns the slot and field suffix.
                case ParaListEntry.PAR_EquivalenceGasList_Gas1_Molmass:
                    entry = "EquiGasList";
                    sym = " Gas1_" + "Molmass";
                    break;
                case ParaListEntry.PAR_EquivalenceGasList_Gas1_MeasuringGasMass:
                    entry = "EquiGasList";
                    sym = " Gas1_" + "MeasuringGasMass";
                    break;
                case ParaListEntry.PAR_EquivalenceGasList_Gas1_MeasuringGasPercentage:
                    entry = "EquiGasList";
                    sym = " Gas1_" + "MeasuringGasPercentage";
                    break;
                case ParaListEntry.PAR_EquivalenceGasList_Gas1_PressureEquivalenceGas:
                    entry = "EquiGasList";
                    sym = " Gas1_" + "PressureEquivalenceGas";
                    break;
                case ParaListEntry.PAR_EquivalenceGasList_Gas1_PressureMeasuringGas:
                    entry = "EquiGasList";
                    sym = " Gas1_" + "PressureMeasuringGas";
                    break;
                case ParaListEntry.PAR_EquivalenceGasList_Gas1_ViscosityFactor:
                    entry = "EquiGasList";
                    sym = " Gas1_" + "ViscosityFactor";
                    break;
                // The fields of gas slot 2 follow the same key and suffix scheme as slot 1.
                case ParaListEntry.PAR_EquivalenceGasList_Gas2_Name:
                    entry = "EquiGasList";
                    sym = " Gas2_" + "Name";
                    break;
                case ParaListEntry.PAR_EquivalenceGasList_Gas2_Molmass:
                    entry = "EquiGasList";
                    sym = " Gas2_" + "Molmass";
                    break;
                case ParaListEntry.PAR_EquivalenceGasList_Gas2_MeasuringGasMass:
                    entry = "EquiGasList";
                    sym = " Gas2_" + "MeasuringGasMass";
                    break;
                case ParaListEntry.PAR_EquivalenceGasList_Gas2_MeasuringGasPercentage:
                    entry = "EquiGasList";
                    sym = " Gas2_" + "MeasuringGasPercentage";
                    break;
                case ParaListEntry.PAR_EquivalenceGasList_Gas2_PressureEquivalenceGas:
                    entry = "EquiGasList";
                    sym = " Gas2_" + "PressureEquivalenceGas";
                    break;
                case ParaListEntry.PAR_EquivalenceGasList_Gas2_PressureMeasuringGas:
                    entry = "EquiGasList";
                    sym = " Gas2_" + "PressureMeasuringGas";
                    break;
                case ParaListEntry.PAR_EquivalenceGasList_Gas2_ViscosityFactor:
                    entry = "EquiGasList";
                    sym = " Gas2_" + "ViscosityFactor";
                    break;
                // The fields of gas slot 3 follow the same scheme.
                case ParaListEntry.PAR_EquivalenceGasList_Gas3_Name:
                    entry = "EquiGasList";
                    sym = " Gas3_" + "Name";
                    break;
                case ParaListEntry.PAR_EquivalenceGasList_Gas3_Molmass:
                    entry = "EquiGasList";
                    sym = " Gas3_" + "Molmass";
                    break;
                case ParaListEntry.PAR_EquivalenceGasList_Gas3_MeasuringGasMass:
                    entry = "EquiGasList";
                    sym = " Gas3_" + "MeasuringGasMass";
                    break;
                case ParaListEntry.PAR_EquivalenceGasList_Gas3_MeasuringGasPercentage:
                    entry = "EquiGasList";
                    sym = " Gas3_" + "MeasuringGasPercentage";
                    break;
                case ParaListEntry.PAR_EquivalenceGasList_Gas3_PressureEquivalenceGas:
                    entry = "EquiGasList";
                    sym = " Gas3_" + "PressureEquivalenceGas";
                    break;
                case ParaListEntry.PAR_EquivalenceGasList_Gas3_PressureMeasuringGas:
                    entry = "EquiGasList";
                    sym = " Gas3_" + "PressureMeasuringGas";
                    break;
                case ParaListEntry.PAR_EquivalenceGasList_Gas3_ViscosityFactor:
                    entry = "EquiGasList";
                    sym = " Gas3_" + "ViscosityFactor";
                    break;
                // The fields of gas slot 4 follow the same scheme.
                case ParaListEntry.PAR_EquivalenceGasList_Gas4_Name:
                    entry = "EquiGasList";
                    sym = " Gas4_" + "Name";
                    break;
                case ParaListEntry.PAR_EquivalenceGasList_Gas4_Molmass:
                    entry = "EquiGasList";
                    sym = " Gas4_" + "Molmass";
                    break;
                case ParaListEntry.PAR_EquivalenceGasList_Gas4_MeasuringGasMass:
                    entry = "EquiGasList";
                    sym = " Gas4_" + "MeasuringGasMass";
                    break;
                case ParaListEntry.PAR_EquivalenceGasList_Gas4_MeasuringGasPercentage:
                    entry = "EquiGasList";
                    sym = " Gas4_" + "MeasuringGasPercentage";
                    break;
                case ParaListEntry.PAR_EquivalenceGasList_Gas4_PressureEquivalenceGas:
                    entry = "EquiGasList";
                    sym = " Gas4_" + "PressureEquivalenceGas";
                    break;
                case ParaListEntry.PAR_EquivalenceGasList_Gas4_PressureMeasuringGas:
                    entry = "EquiGasList";
                    sym = " Gas4_" + "PressureMeasuringGas";
                    break;
                case ParaListEntry.PAR_EquivalenceGasList_Gas4_ViscosityFactor:
                    entry = "EquiGasList";
                    sym = " Gas4_" + "ViscosityFactor";
                    break;

                // PARAIDX_AMP_CONTROL_LOCATION
                case ParaListEntry.PAR_AmplifierRange_P1:
                    // The two amplifier range entries map to separate parameters: the control
                    // location and the range itself.
                    entry = Param.AmplifierControlLocation.Name;
                    break;

                // PARAIDX_AMP_RANGE
                case ParaListEntry.PAR_AmplifierRange_P2:
                    entry = Param.AmplifierRange.Name;
                    break;

                // PARAIDX_AMP_ALT_MONITORING
                case ParaListEntry.PAR_AmplifierAlternatingMonitoring:
                    // Amplifier monitoring and the test at calibration. Each is a single key.
                    entry = Param.AmplifierAlternatingMonitoring.Name;
                    break;

                // PARAIDX_AMP_TEST_AT_CAL
                case ParaListEntry.PAR_AmplifierTestAtCal:
                    entry = Param.AmplifierTestAtCal.Name;
                    break;

                // PARAIDX_ANODE_HIGH_VOLTAGE_M2
                case ParaListEntry.PAR_AnodeVolt_P1:
                    // Configured anode voltages. Each mass has its own Param key and no suffix.
                    // This differs from the current-value entries below, which share one key.
                    entry = Param.AnodeVoltageM2.Name;
                    break;

                // PARAIDX_ANODE_HIGH_VOLTAGE_M3
                case ParaListEntry.PAR_AnodeVolt_P2:
                    entry = Param.AnodeVoltageM3.Name;
                    break;

                // PARAIDX_ANODE_HIGH_VOLTAGE_M4
                case ParaListEntry.PAR_AnodeVolt_P3:
                    entry = Param.AnodeVoltageM4.Name;
                    break;
                // Current value
                case ParaListEntry.PAR_AnodeVolt_MassA:
                    // The current anode voltage entries share the literal key "AnodeVolt". They
                    // are told apart by the name of mass A, B or C appended after the lookup.
                    entry = "AnodeVolt";
                    sym = " " + GetMassNameFromIndex(MassIndex.MASS_A);
                    break;
                case ParaListEntry.PAR_AnodeVolt_MassB:
                    entry = "AnodeVolt";
                    sym = " " + GetMassNameFromIndex(MassIndex.MASS_B);
                    break;
                case ParaListEntry.PAR_AnodeVolt_MassC:
                    entry = "AnodeVolt";
                    sym = " " + GetMassNameFromIndex(MassIndex.MASS_C);
                    break;

                // PARAIDX_ANALOG_OUTPUTS_CONFIG_IO1
                // PARAIDX_ANALOG_OUTPUTS_CONFIG_IO2
                case ParaListEntry.PAR_AOConfig_P1:
                // Both analog output channels share one parameter. Full mode appends the 1-based
                // channel number.
                case ParaListEntry.PAR_AOConfig_P2:
                    if (BaseName)
                        entry = Param.AnalogOutputsConfigIO.Name;
                    else
                    {
                        // The 1 added here makes the channels count from 1. For example, P2 is one
                        // past P1, which gives 2, and the suffix becomes " 2".
                        rindex = Index - (int)ParaListEntry.PAR_AOConfig_P1 + 1;
                        entry = Param.AnalogOutputsConfigIO.Name;
                        sym = String.Format(" {0:D1}", rindex);
                    }
                    break;

                // PARAIDX_ANALOG_OUTPUTS_SCALE_IO
                case ParaListEntry.PAR_AOScale_P1:
                    // Analog output scale and its upper exponent are separate parameters.
                    entry = Param.AnalogOutputsScaleIO.Name;
                    break;

                // PARAIDX_ANALOG_OUTPUTS_UPPEREXP_IO
                case ParaListEntry.PAR_AOScale_P2:
                    entry = Param.AnalogOutputsUpperExpIO.Name;
                    break;

                // PARAIDX_AUTO_STANDBY_INTERVALL
                case ParaListEntry.PAR_AutoStandbyInterval:
                    // Auto standby interval. This is a single key.
                    entry = Param.AutoStandbyInterval.Name;
                    break;

                // PARAIDX_CALIBRATION_INQ
                case ParaListEntry.PAR_Calibration:
                    // The calibration inquiry, CalMate mode and calibration message entries each
                    // map to one key.
                    entry = Param.CalibrationInquiry.Name;
                    break;

                // PARAIDX_CALMATE_MODE
                case ParaListEntry.PAR_CalMateMode:
                    entry = Param.CalMateMode.Name;
                    break;

                // PARAIDX_CALIBRATION_MESSAGE
                case ParaListEntry.PAR_CALmessages:
                    entry = Param.CalibrationMessages.Name;
                    break;

                // PARAIDX_CATHODE_SELECTION
                case ParaListEntry.PAR_Cathode:
                    // Cathode selection and compatibility mode.
                    entry = Param.CathodeSelection.Name;
                    break;

                // PARAIDX_COMPATIBILITY_MODE
                case ParaListEntry.PAR_Compatibility:
                    entry = Param.CompatibilityMode.Name;
                    break;
                // Device detection
                case ParaListEntry.PAR_DeviceSelection:
                    // The device detection entry uses a literal key rather than a Param
                    // descriptor.
                    entry = "IO_Connector_Device";
                    break;

                // PARAIDX_IO_PLC_INPUT_CONFIG01 -  PARAIDX_IO_PLC_INPUT_CONFIG10
                case ParaListEntry.PAR_DIConfig_I01:
                // The ten digital input configuration entries share one parameter. In full mode
                // the 1-based input number is appended.
                case ParaListEntry.PAR_DIConfig_I02:
                case ParaListEntry.PAR_DIConfig_I03:
                case ParaListEntry.PAR_DIConfig_I04:
                case ParaListEntry.PAR_DIConfig_I05:
                case ParaListEntry.PAR_DIConfig_I06:
                case ParaListEntry.PAR_DIConfig_I07:
                case ParaListEntry.PAR_DIConfig_I08:
                case ParaListEntry.PAR_DIConfig_I09:
                case ParaListEntry.PAR_DIConfig_I10:
                    if (BaseName)
                        entry = Param.IOPLCInputConfig.Name;
                    else
                    {
                        // This is the 1-based input position. It relies on I01 to I10 being
                        // consecutive, so PAR_DIConfig_I07 gives 7.
                        rindex = Index - (int)ParaListEntry.PAR_DIConfig_I01 + 1;
                        entry = Param.IOPLCInputConfig.Name;
                        // The format {0:D2} pads to two digits, so input 7 shows as " 07" and
                        // input 10 as " 10".
                        sym = String.Format(" {0:D2}", rindex);
                    }
                    break;

                // PARAIDX_IO_PLC_OUTPUT_CONFIG01 - PARAIDX_IO_PLC_OUTPUT_CONFIG16
                case ParaListEntry.PAR_DOConfig_O1:
                // The sixteen output entries share one case. The parameter and the padding depend
                // on IsIO1500.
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
                    // IO1500 use 16 outputs where all other variants use 7
                    // Difference is looked up here - if IO1500, need to access IOPLC16OutputConfig
                    if (IsIO1500)
                    {
                        // On IO1500 the key comes from the 16-output parameter, and the number is
                        // zero-padded to two digits.
                        if (BaseName)
                            entry = Param.IOPLC16OutputConfig.Name;
                        else
                        {
                            // This is the 1-based output position, computed the same way in both
                            // branches. For example, O9 gives 9.
                            rindex = Index - (int)ParaListEntry.PAR_DOConfig_O1 + 1;
                            entry = Param.IOPLC16OutputConfig.Name;
                            // This yields " 09" for output 9, which matches the two-digit padding
                            // used for the digital inputs.
                            sym = String.Format(" {0:D2}", rindex);
                        }
                    }
                    else
                    {
                        // On every other device the key comes from the standard output parameter.
                        if (BaseName)
                            entry = Param.IOPLCOutputConfig.Name;
                        else
                        {
                            rindex = Index - (int)ParaListEntry.PAR_DOConfig_O1 + 1;
                            entry = Param.IOPLCOutputConfig.Name;
                            // The format {0:D1} does not pad, so output 9 shows as " 9". Entries
                            // past the device's own output count still get a name.
                            sym = String.Format(" {0:D1}", rindex);
                        }
                    }
                    break;
                // PARAIDX_ECOBOOST
                case ParaListEntry.PAR_EcoBoost:
                    // The EcoBoost entry uses a literal key.
                    entry = "EcoBoost";
                    break;

                // PARAIDX_EMISSION
                case ParaListEntry.PAR_Emission:
                    // Emission on/off, the fieldbus profile, the leak-rate filter and flow control
                    // each map to a single key.
                    entry = Param.EmissionOnOff.Name;
                    break;

                // PARAIDX_FIELDBUSPROFIL
                case ParaListEntry.PAR_FieldbusProfile:
                    entry = Param.FieldBusProfile.Name;
                    break;

                // PARAIDX_FILTER
                case ParaListEntry.PAR_Filter:
                    entry = Param.LeakrateFilter.Name;
                    break;

                // PARAIDX_FLOW_CONTROL
                case ParaListEntry.PAR_FlowControl:
                    entry = Param.FlowControl.Name;
                    break;

                // PARAIDX_IO_SETPOINT_VALUE
                case ParaListEntry.PAR_IOAudioVolume:
                    // PAR_IOAudioVolume resolves to the SpeakerVolume key, and the alarm type to
                    // the AudioAlarmType key.
                    entry = Param.SpeakerVolume.Name;
                    break;
                // PARAIDX_LED_SPEAKER_MODE
                case ParaListEntry.PAR_IOAudioAlarmType:
                    entry = Param.AudioAlarmType.Name;
                    break;
                // PARAIDX_MASS_PROTOCOL
                case ParaListEntry.PAR_IOProtocol:
                    // The I/O protocol entry maps to the ProtocolIO key.
                    entry = Param.ProtocolIO.Name;
                    break;

                // PARAIDX_MACHINE_FACTOR_STANDBY
                case ParaListEntry.PAR_LRCorrection:
                    // PAR_LRCorrection resolves to the standby machine factor.
                    entry = Param.MachineFactorStandby.Name;
                    break;

                // PARAIDX_MAINTENANCE
                case ParaListEntry.PAR_MaintenanceOnOff:
                    // Maintenance, mass, measurement time, the AQ zero time and the range-down
                    // delay are all single keys.
                    entry = Param.MaintenanceOnOff.Name;
                    break;

                // PARAIDX_MASS
                case ParaListEntry.PAR_Masse:
                    entry = Param.Mass.Name;
                    break;

                // PARAIDX_MEAS_TIME
                case ParaListEntry.PAR_MeasurementTime:
                    entry = Param.MeasurementTime.Name;
                    break;

                // PARAIDX_ZEROTIMEAQ
                case ParaListEntry.PAR_ZeroTimeAQ:
                    entry = Param.ZeroTimeAQ.Name;
                    break;

                // PARAIDX_RANGEDOWNDELAY
                case ParaListEntry.PAR_RangeDownDelay500GOhm:
                    entry = Param.RangeDownDelay500GOhm.Name;
                    break;

                // PARAIDX_SEARCH_MODE
                case ParaListEntry.PAR_SearchMode:
                    // Search mode and the sniffer key options. Each is a single key with no
                    // suffix.
                    entry = Param.SearchMode.Name;
                    break;

                // PARAIDX_SNIFFER_ZERO_KEY_ENABLE
                case ParaListEntry.PAR_SnifferKey:
                    entry = Param.SnifferZeroKeyEnable.Name;
                    break;

                // PARAIDX_SNIFFER_FLOW_KEY_ENABLE
                case ParaListEntry.PAR_SnifferKeyFlow:
                    entry = Param.SnifferFlowKeyEnable.Name;
                    break;


                // PARAIDX_SNIFFER_LED_ALARM_CONFIG
                case ParaListEntry.PAR_SnifferLEDAlarmConfig:
                    // The sniffer LED alarm configuration, LED brightness, beep and detection
                    // entries are each single keys.
                    entry = Param.SnifferLEDAlarmConfig.Name;
                    break;


                // PARAIDX_SNIFFER_LED_BRIGHTNESS
                case ParaListEntry.PAR_SnifferLEDBrightness:
                    entry = Param.SnifferLEDBrightness.Name;
                    break;

                // PARAIDX_SNIFFER_BEEP
                case ParaListEntry.PAR_SnifferBeep:
                    entry = Param.SnifferBeep.Name;
                    break;

                // PARAIDX_SNIFFER_DETECTION
                case ParaListEntry.PAR_SnifferDetection:
                    entry = Param.SnifferDetection.Name;
                    break;

                // PARAIDX_STARTSTOP
                case ParaListEntry.PAR_StartStop:
                    // The start/stop entry uses a literal key.
                    entry = "StartStop";
                    break;

                // PARAIDX_TMP_CONTROL
                case ParaListEntry.PAR_TMP_P1:
                    // The three TMP entries map to on/off, the set frequency and the fan output,
                    // in that order.
                    entry = Param.TMPOnOff.Name;
                    break;

                // PARAIDX_TMP_SETFREQUENCY
                case ParaListEntry.PAR_TMP_P2:
                    entry = Param.TMPSetFrequency.Name;
                    break;

                // PARAIDX_TMP_FANOUTPUT
                case ParaListEntry.PAR_TMP_P3:
                    entry = Param.TMPFanOutput.Name;
                    break;

                // PARAIDX_UNIT_VAC
                case ParaListEntry.PAR_UnitsInterface_P1:
                    // The interface units get a localized "(Interface)" tag. This separates them
                    // from the display units, which are tagged "(Display)".
                    entry = Param.LeakUnitVac.Name;
                    sym = " (" + StringRes.Get("Interface") + ")";
                    break;

                // PARAIDX_UNIT_SNIF
                case ParaListEntry.PAR_UnitsInterface_P2:
                    entry = Param.LeakUnitSnif.Name;
                    sym = " (" + StringRes.Get("Interface") + ")";
                    break;

                // PARAIDX_PRESSURE
                case ParaListEntry.PAR_UnitsInterface_P3:
                    entry = Param.PressureUnit.Name;
                    sym = " (" + StringRes.Get("Interface") + ")";
                    break;

                // PARAIDX_OPERATION
                case ParaListEntry.PAR_VAC_SNIFF:
                    // The operation mode, internal test leak and gas ballast entries are each
                    // single keys.
                    entry = Param.OperationMode.Name;
                    break;

                // PARAIDX_INTERNALLEAK
                case ParaListEntry.PAR_Valves_P1:
                    entry = Param.InternalTestleakOpCl.Name;
                    break;

                // PARAIDX_GASBALLAST
                case ParaListEntry.PAR_Valves_P2:
                    entry = Param.GasballastMode.Name;
                    break;

                // PARAIDX_WARNINGS_SHOWN_AS_ERRORS
                case ParaListEntry.PAR_WarningsShownAsErrors_1:
                // The eight WarningsShownAsErrors entries share one parameter. Full mode appends
                // the 1-based number without padding, from 1 to 8.
                case ParaListEntry.PAR_WarningsShownAsErrors_2:
                case ParaListEntry.PAR_WarningsShownAsErrors_3:
                case ParaListEntry.PAR_WarningsShownAsErrors_4:
                case ParaListEntry.PAR_WarningsShownAsErrors_5:
                case ParaListEntry.PAR_WarningsShownAsErrors_6:
                case ParaListEntry.PAR_WarningsShownAsErrors_7:
                case ParaListEntry.PAR_WarningsShownAsErrors_8:
                    if (BaseName)
                        entry = Param.WarningsShownAsErrors.Name;
                    else
                    {
                        // For example, PAR_WarningsShownAsErrors_3 is two past _1, which gives 3
                        // and therefore " 3".
                        rindex = Index - (int)ParaListEntry.PAR_WarningsShownAsErrors_1 + 1;
                        entry = Param.WarningsShownAsErrors.Name;
                        sym = string.Format(" {0:D1}", rindex);
                    }
                    break;

                // PARAIDX_ZERO
                case ParaListEntry.PAR_Zero:
                    // The zero on/off, zero with start, zero mode and zero time entries each map
                    // to their own key.
                    entry = Param.ZeroOnOff.Name;
                    break;

                // PARAIDX_ZERO_WITH_START
                case ParaListEntry.PAR_ZeroSettings_P1:
                    entry = Param.ZeroWithStart.Name;
                    break;

                // PARAIDX_ZERO_MODE
                case ParaListEntry.PAR_ZeroSettings_P2:
                    entry = Param.ZeroMode.Name;
                    break;


                // PARAIDX_ZERO_TIME
                case ParaListEntry.PAR_ZeroTime:
                    entry = Param.ZeroTime.Name;
                    break;

                // Any index with no case, including ints that match no ParaListEntry member, is
                // not looked up.
                default:
                    entry = null;
                    // Enum ToString returns the member name for a defined value and the number as
                    // text for an undefined one. An unknown index of 999 therefore comes back as
                    // "999".
                    sym = ((ParaListEntry)Index).ToString();
                    break;
            }

            // In the fallback case the enum text goes straight to the caller, so it is neither
            // looked up nor translated.
            if (entry == null)
                return sym;

            // Only entry passes through the resource lookup. Any suffix is appended to the
            // localized text exactly as built.
            return StringRes.Get(entry) + sym;
        }
        #endregion
    }
}
