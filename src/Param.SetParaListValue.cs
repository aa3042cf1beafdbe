/*
 * Applies one text value to the parameter chosen by a ParaListEntry number, parsing the text to
 * that parameter's type and storing it only if it passes the parameter's check. An accepted value
 * goes either into a slot of a parameter object's ValSet array, which returns 1, or into a
 * Settings property, which returns -1. Text that cannot be parsed, a value outside its limits, or
 * an index with no case changes nothing and returns 0. Grouped parameters share one case and pick
 * their slot by subtracting the group's first entry from the index. A few Settings cases also set
 * FormMain flags or reload the language strings.
 */
using System;

namespace LDS3000RC
{
    public partial class Param
    {
        /// <summary>
        /// Set new parameter value
        /// </summary>
        /// <param name="Index">Binary list index to set</param>
        /// <param name="Value">Value to set</param>
        /// <returns>0: Not set, 1: Binary list, -1: Configuration</returns>
        public static int SetParaListValue(int Index, string Value)
        {
            // Ret starts at 0, and each case overwrites it only after its value has been stored. A
            // case whose parse or check fails therefore leaves it at 0. Because the switch has no
            // default label, an Index that matches no case also returns 0 without touching any
            // store.
            int Ret = 0;
            // iTemp has two uses. In grouped cases it holds the slot offset into ValSet. In the
            // list-lookup cases (language, backlight time, record interval) it is the loop
            // counter, and its final value shows whether a match was found before the end of the
            // array.
            int iTemp;
            // There is one temporary per target type, and each case uses the temporary that
            // matches what its parameter stores. The parsed value is therefore assigned to ValSet
            // or to the Settings property without a cast.
            float fTemp;
            byte btTemp;
            int iTemp32;
            bool bTemp;
            sbyte sbTemp;
            UInt16 uTemp;
            // Used only by the device-selection case. It holds the interface read from
            // UsedInterface, with any raw value at or above USED_IF_UNKNOWN folded into
            // USED_IF_UNKNOWN before the enum is used.
            UsedInterfaceValues uiv;

            // Each label is an enum member cast to int and compared with the raw Index. C#
            // requires every case label to be a distinct constant, so two ParaListEntry members
            // with the same value cannot both appear in this switch.
            switch (Index)
            {
                case (int)ParaListEntry.PAR_Trigger1:
                case (int)ParaListEntry.PAR_Trigger2:
                case (int)ParaListEntry.PAR_Trigger3:
                case (int)ParaListEntry.PAR_Trigger4:
                #region TriggerMBARLS
                    // The offset from PAR_Trigger1 selects the ValSet slot. With consecutive enum
                    // values, PAR_Trigger1 gives 0 and PAR_Trigger3 gives 2. The slot is only
                    // correct if the four trigger entries are consecutive and in this order in
                    // ParaListEntry.
                    iTemp = Index - (int)ParaListEntry.PAR_Trigger1;
                    // The Program.TryParseFloat check runs before float.Parse so that text it
                    // rejects never reaches the parse. float.Parse reads the text with the current
                    // culture's number format, so the decimal separator in Value must match that
                    // culture.
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        // Both limits are inclusive, so Min and Max themselves are accepted. A NaN
                        // result fails both comparisons and is rejected, which leaves Ret at 0 and
                        // the slot unchanged.
                        if (fTemp >= TriggerMBARLS.Min && fTemp <= TriggerMBARLS.Max)
                        {
                            // Only the slot of the addressed trigger is written. The other three
                            // slots keep their current contents, so setting PAR_Trigger2 leaves
                            // slots 0, 2 and 3 as they were.
                            TriggerMBARLS.ValSet[iTemp] = fTemp;
                            Ret = 1;
                        }
                    }
                #endregion //TriggerMBARLS
                    break;
                case (int)ParaListEntry.PAR_TLintern:
                #region TLintern
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= TLintern.Min && fTemp <= TLintern.Max)
                        {
                            // Single-value float parameters follow the same parse-then-limit
                            // sequence as the triggers, but they always write slot 0 of their
                            // ValSet and need no offset.
                            TLintern.ValSet[0] = fTemp;
                            Ret = 1;
                        }
                    }
                #endregion //TLintern
                    break;
                // The plain PAR_TLexternVAC entry writes to TLexternVACnoMass. The _M2 to _M4
                // entries below write to the separate TLexternVAC object, and each object is
                // checked against its own Min and Max.
                case (int)ParaListEntry.PAR_TLexternVAC:
                #region TLexternVACnoMass
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= TLexternVACnoMass.Min && fTemp <= TLexternVACnoMass.Max)
                        {
                            TLexternVACnoMass.ValSet[0] = fTemp;
                            Ret = 1;
                        }
                    }
                #endregion //TLexternVACnoMass
                    break;
                case (int)ParaListEntry.PAR_TLexternVAC_M2:
                case (int)ParaListEntry.PAR_TLexternVAC_M3:
                case (int)ParaListEntry.PAR_TLexternVAC_M4:
                #region TLexternVAC
                    // Slots count from the M2 entry, so M2, M3 and M4 map to slots 0, 1 and 2 when
                    // their enum values are consecutive. For example, PAR_TLexternVAC_M4 minus
                    // PAR_TLexternVAC_M2 gives 2, the third slot.
                    iTemp = Index - (int)ParaListEntry.PAR_TLexternVAC_M2;
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= TLexternVAC.Min && fTemp <= TLexternVAC.Max)
                        {
                            // One Min/Max pair on TLexternVAC checks all three mass slots. A value
                            // that is accepted for M2 is accepted for M4 as well.
                            TLexternVAC.ValSet[iTemp] = fTemp;
                            Ret = 1;
                        }
                    }
                #endregion //TLexternVAC
                    break;
                // The sniff threshold is split the same way as the vacuum one. The entry without a
                // mass suffix writes slot 0 of TLexternSNIFnoMass, and the suffixed entries below
                // go to TLexternSNIF.
                case (int)ParaListEntry.PAR_TLexternSNIFF:
                #region TLexternSNIFnoMass
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= TLexternSNIFnoMass.Min && fTemp <= TLexternSNIFnoMass.Max)
                        {
                            TLexternSNIFnoMass.ValSet[0] = fTemp;
                            Ret = 1;
                        }
                    }
                #endregion //TLexternSNIFnoMass
                    break;
                case (int)ParaListEntry.PAR_TLexternSNIFF_M2:
                case (int)ParaListEntry.PAR_TLexternSNIFF_M3:
                case (int)ParaListEntry.PAR_TLexternSNIFF_M4:
                #region TLexternSNIF
                    // Same offset rule as the vacuum group. PAR_TLexternSNIFF_M3 lands in slot 1
                    // of TLexternSNIF when the three entries are consecutive.
                    iTemp = Index - (int)ParaListEntry.PAR_TLexternSNIFF_M2;
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= TLexternSNIF.Min && fTemp <= TLexternSNIF.Max)
                        {
                            TLexternSNIF.ValSet[iTemp] = fTemp;
                            Ret = 1;
                        }
                    }
                #endregion //TLexternSNIF
                    break;
                case (int)ParaListEntry.PAR_CalFactorVAC_M2:
                case (int)ParaListEntry.PAR_CalFactorVAC_M3:
                case (int)ParaListEntry.PAR_CalFactorVAC_M4:
                #region CalibrationFactorVAC
                    // Calibration factors for vacuum mode use M2 as slot 0. For example,
                    // PAR_CalFactorVAC_M3 gives offset 1 and writes
                    // CalibrationFactorVAC.ValSet[1].
                    iTemp = Index - (int)ParaListEntry.PAR_CalFactorVAC_M2;
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= CalibrationFactorVAC.Min && fTemp <= CalibrationFactorVAC.Max)
                        {
                            // As in the other M2 to M4 groups, the shared limits of
                            // CalibrationFactorVAC check every mass slot. There is no per-mass
                            // range.
                            CalibrationFactorVAC.ValSet[iTemp] = fTemp;
                            Ret = 1;
                        }
                    }
                #endregion //CalibrationFactorVAC
                    break;
                case (int)ParaListEntry.PAR_CalFactorSNIFF_M2:
                case (int)ParaListEntry.PAR_CalFactorSNIFF_M3:
                case (int)ParaListEntry.PAR_CalFactorSNIFF_M4:
                #region CalibrationFactorSNIF
                    // The sniff factors use the same offset rule as the vacuum factors. They are
                    // checked against CalibrationFactorSNIF's own Min and Max, not against
                    // CalibrationFactorVAC's.
                    iTemp = Index - (int)ParaListEntry.PAR_CalFactorSNIFF_M2;
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= CalibrationFactorSNIF.Min && fTemp <= CalibrationFactorSNIF.Max)
                        {
                            CalibrationFactorSNIF.ValSet[iTemp] = fTemp;
                            Ret = 1;
                        }
                    }
                #endregion //CalibrationFactorSNIF
                    break;
                case (int)ParaListEntry.PAR_CalFactorXL_M2:
                case (int)ParaListEntry.PAR_CalFactorXL_M3:
                case (int)ParaListEntry.PAR_CalFactorXL_M4:
                #region CalibrationFactorXL
                    // The third family of calibration factors follows the same offset rule. Its
                    // three slots are validated against CalibrationFactorXL's limits.
                    iTemp = Index - (int)ParaListEntry.PAR_CalFactorXL_M2;
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= CalibrationFactorXL.Min && fTemp <= CalibrationFactorXL.Max)
                        {
                            CalibrationFactorXL.ValSet[iTemp] = fTemp;
                            Ret = 1;
                        }
                    }
                #endregion //CalibrationFactorXL
                    break;
                // ChamberVolume is a single float value in slot 0, checked against its inclusive
                // Min and Max.
                case (int)ParaListEntry.PAR_ChamberVolume:
                #region ChamberVolume
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= ChamberVolume.Min && fTemp <= ChamberVolume.Max)
                        {
                            ChamberVolume.ValSet[0] = fTemp;
                            Ret = 1;
                        }
                    }
                #endregion //ChamberVolume
                    break;
                case (int)ParaListEntry.PAR_MachineFactor_M2:
                case (int)ParaListEntry.PAR_MachineFactor_M3:
                case (int)ParaListEntry.PAR_MachineFactor_M4:
                #region MachineFactorVAC
                    // The PAR_MachineFactor entries write MachineFactorVAC, while the
                    // PAR_SniffFactor entries below write MachineFactorSNIF. Each family uses
                    // slots 0 to 2 counted from its own M2 entry.
                    iTemp = Index - (int)ParaListEntry.PAR_MachineFactor_M2;
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= MachineFactorVAC.Min && fTemp <= MachineFactorVAC.Max)
                        {
                            MachineFactorVAC.ValSet[iTemp] = fTemp;
                            Ret = 1;
                        }
                    }

                #endregion //MachineFactorVAC
                    break;
                case (int)ParaListEntry.PAR_SniffFactor_M2:
                case (int)ParaListEntry.PAR_SniffFactor_M3:
                case (int)ParaListEntry.PAR_SniffFactor_M4:
                #region MachineFactorSNIF
                    // The sniff-mode machine factors use MachineFactorSNIF's own limits.
                    // PAR_SniffFactor_M4 writes slot 2 when the entries are consecutive.
                    iTemp = Index - (int)ParaListEntry.PAR_SniffFactor_M2;
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= MachineFactorSNIF.Min && fTemp <= MachineFactorSNIF.Max)
                        {
                            MachineFactorSNIF.ValSet[iTemp] = fTemp;
                            Ret = 1;
                        }
                    }

                #endregion //MachineFactorSNIF
                    break;
                // The emission current is parsed as a float and stored in EmissionSetCurrent slot
                // 0. This is separate from PAR_Emission further down, which writes the byte
                // EmissionOnOff.
                case (int)ParaListEntry.PAR_EmissionCur:
                #region EmissionSetCurrent
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= EmissionSetCurrent.Min && fTemp <= EmissionSetCurrent.Max)
                        {
                            EmissionSetCurrent.ValSet[0] = fTemp;
                            Ret = 1;
                        }
                    }

                #endregion //EmissionSetCurrent
                    break;
                // PAR_FilterSettings takes a float for LeakrateThresholdFilter. It is a different
                // parameter from PAR_Filter further down, which takes a byte for LeakrateFilter,
                // so the two index values are not interchangeable.
                case (int)ParaListEntry.PAR_FilterSettings:
                #region LeakrateThresholdFilter
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= LeakrateThresholdFilter.Min && fTemp <= LeakrateThresholdFilter.Max)
                        {
                            LeakrateThresholdFilter.ValSet[0] = fTemp;
                            Ret = 1;
                        }
                    }
                #endregion //LeakrateThresholdFilter
                    break;
                case (int)ParaListEntry.PAR_GasPercentage_M2:
                case (int)ParaListEntry.PAR_GasPercentage_M3:
                case (int)ParaListEntry.PAR_GasPercentage_M4:
                #region GasPercentage
                    // Gas percentages per mass use the M2-based offset. The GasPercentage limits
                    // checked here are also used for the percentage fields of the four
                    // equivalence-gas entries in Settings.
                    iTemp = Index - (int)ParaListEntry.PAR_GasPercentage_M2;
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= GasPercentage.Min && fTemp <= GasPercentage.Max)
                        {
                            GasPercentage.ValSet[iTemp] = fTemp;
                            Ret = 1;
                        }
                    }

                #endregion //GasPercentage
                    break;
                case (int)ParaListEntry.PAR_EquivalenceGasFactorSNIF_M2:
                case (int)ParaListEntry.PAR_EquivalenceGasFactorSNIF_M3:
                case (int)ParaListEntry.PAR_EquivalenceGasFactorSNIF_M4:
                #region EquivalenceGasFactorSNIF
                    // Equivalence gas factors for sniff mode have three slots counted from the M2
                    // entry. Each slot is checked against the same EquivalenceGasFactorSNIF
                    // limits.
                    iTemp = Index - (int)ParaListEntry.PAR_EquivalenceGasFactorSNIF_M2;
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= EquivalenceGasFactorSNIF.Min && fTemp <= EquivalenceGasFactorSNIF.Max)
                        {
                            EquivalenceGasFactorSNIF.ValSet[iTemp] = fTemp;
                            Ret = 1;
                        }
                    }
                #endregion //EquivalenceGasFactorSNIF
                    break;
                case (int)ParaListEntry.PAR_MolarMassEquivalenceGas_M2:
                case (int)ParaListEntry.PAR_MolarMassEquivalenceGas_M3:
                case (int)ParaListEntry.PAR_MolarMassEquivalenceGas_M4:
                #region MolarMassEquivalenceGas
                    // Molar masses per mass go into MolarMassEquivalenceGas slots 0 to 2. The same
                    // Min and Max also bound the Molmass field of each Settings equivalence gas.
                    iTemp = Index - (int)ParaListEntry.PAR_MolarMassEquivalenceGas_M2;
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= MolarMassEquivalenceGas.Min && fTemp <= MolarMassEquivalenceGas.Max)
                        {
                            MolarMassEquivalenceGas.ValSet[iTemp] = fTemp;
                            Ret = 1;
                        }
                    }
                #endregion //MolarMassEquivalenceGas
                    break;
                // PAR_ResistorValue stores into Value500GOhm slot 0 after the usual float parse
                // and inclusive range check.
                case (int)ParaListEntry.PAR_ResistorValue:
                #region Value500GOhm
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= Value500GOhm.Min && fTemp <= Value500GOhm.Max)
                        {
                            Value500GOhm.ValSet[0] = fTemp;
                            Ret = 1;
                        }
                    }
                #endregion //Value500GOhm
                    break;
                // IZero3TimeConstant is a single float checked against its own inclusive limits.
                case (int)ParaListEntry.PAR_IZero3TimeConstant:
                #region IZero3TimeConstant
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= IZero3TimeConstant.Min && fTemp <= IZero3TimeConstant.Max)
                        {
                            IZero3TimeConstant.ValSet[0] = fTemp;
                            Ret = 1;
                        }
                    }
                #endregion //IZero3TimeConstant
                    break;
                // Each sniffer pressure bound is checked only against its own object's Min and
                // Max. The minimum entry is validated independently of the value held for the
                // paired maximum entry.
                case (int)ParaListEntry.PAR_MinPressureSniff:
                #region MinPressureSniffer
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= MinPressureSniffer.Min && fTemp <= MinPressureSniffer.Max)
                        {
                            MinPressureSniffer.ValSet[0] = fTemp;
                            Ret = 1;
                        }
                    }
                #endregion //MinPressureSniffer
                    break;
                // The maximum sniffer pressure is validated on its own, against
                // MaxPressureSniffer's limits.
                case (int)ParaListEntry.PAR_MaxPressureSniff:
                #region MaxPressureSniffer
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= MaxPressureSniffer.Min && fTemp <= MaxPressureSniffer.Max)
                        {
                            MaxPressureSniffer.ValSet[0] = fTemp;
                            Ret = 1;
                        }
                    }
                #endregion //MaxPressureSniffer
                    break;
                // The XL sniffer pressure bounds follow the same pattern as the standard sniffer
                // bounds, each in slot 0 of its own object.
                case (int)ParaListEntry.PAR_MinPressureXLSniff:
                #region MinPressureXLSniffer
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= MinPressureXLSniffer.Min && fTemp <= MinPressureXLSniffer.Max)
                        {
                            MinPressureXLSniffer.ValSet[0] = fTemp;
                            Ret = 1;
                        }
                    }
                #endregion //MinPressureXLSniffer
                    break;
                // MaxPressureXLSniffer is written only when the parsed float lies within that
                // object's inclusive range.
                case (int)ParaListEntry.PAR_MaxPressureXLSniff:
                #region MaxPressureXLSniffer
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= MaxPressureXLSniffer.Min && fTemp <= MaxPressureXLSniffer.Max)
                        {
                            MaxPressureXLSniffer.ValSet[0] = fTemp;
                            Ret = 1;
                        }
                    }
                #endregion //MaxPressureXLSniffer
                    break;
                // The AQ mode pressure bounds are two more independent single-value float
                // parameters.
                case (int)ParaListEntry.PAR_MinPressureAQMode:
                #region MinPressureAQMode
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= MinPressureAQMode.Min && fTemp <= MinPressureAQMode.Max)
                        {
                            MinPressureAQMode.ValSet[0] = fTemp;
                            Ret = 1;
                        }
                    }
                #endregion //MinPressureAQMode
                    break;
                // MaxPressureAQMode is written to slot 0 when it is in range; otherwise Ret stays
                // 0.
                case (int)ParaListEntry.PAR_MaxPressureAQMode:
                #region MaxPressureAQMode
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= MaxPressureAQMode.Min && fTemp <= MaxPressureAQMode.Max)
                        {
                            MaxPressureAQMode.ValSet[0] = fTemp;
                            Ret = 1;
                        }
                    }
                #endregion //MaxPressureAQMode
                    break;
                // The bus address is parsed as a byte, and byte.Parse only yields 0 to 255.
                // BusModulAddress.Min and Max then narrow that range before the value is stored.
                case (int)ParaListEntry.PAR_BusAddress:
                #region BusModulAddress
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= BusModulAddress.Min && btTemp <= BusModulAddress.Max)
                        {
                            BusModulAddress.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                #endregion //BusModulAddress
                    break;
                case (int)ParaListEntry.PAR_LRLimitVAC_LOWER:
                case (int)ParaListEntry.PAR_LRLimitVAC_UPPER:
                #region LeakrateLimitsVAC
                    // LOWER gives offset 0 and UPPER gives offset 1, so the two limits share one
                    // ValSet. Both slots are checked against the same LeakrateLimitsVAC range, and
                    // neither is compared with the other.
                    iTemp = Index - (int)ParaListEntry.PAR_LRLimitVAC_LOWER;
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= LeakrateLimitsVAC.Min && fTemp <= LeakrateLimitsVAC.Max)
                        {
                            LeakrateLimitsVAC.ValSet[iTemp] = fTemp;
                            Ret = 1;
                        }
                    }
                #endregion //LeakrateLimitsVAC
                    break;
                case (int)ParaListEntry.PAR_LRLimitSNIF_LOWER:
                case (int)ParaListEntry.PAR_LRLimitSNIF_UPPER:
                #region LeakrateLimitsSNIF
                    // The sniff leak-rate limits use the same two-slot layout as the vacuum ones:
                    // PAR_LRLimitSNIF_UPPER writes slot 1 of LeakrateLimitsSNIF.
                    iTemp = Index - (int)ParaListEntry.PAR_LRLimitSNIF_LOWER;
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= LeakrateLimitsSNIF.Min && fTemp <= LeakrateLimitsSNIF.Max)
                        {
                            LeakrateLimitsSNIF.ValSet[iTemp] = fTemp;
                            Ret = 1;
                        }
                    }
                #endregion //LeakrateLimitsSNIF
                    break;
                case (int)ParaListEntry.PAR_ActiveTrigger:
                #region TriggerIndex
                    // From this case the method stores into Settings rather than into a ValSet,
                    // and it signals that by returning -1. The limits come from
                    // Settings.TriggerIndex_Min and TriggerIndex_Max.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= Settings.TriggerIndex_Min && btTemp <= Settings.TriggerIndex_Max)
                        {
                            Settings.TriggerIndex = btTemp;
                            Ret = -1;
                        }
                    }
                #endregion //TriggerIndex
                    break;
                case (int)ParaListEntry.PAR_Audio_P1:
                #region VolumeRC
                    // The volume is parsed as a full Int32 and then bounded by
                    // Settings.VolumeRC_Min and VolumeRC_Max. Negative text can pass the parse and
                    // is accepted only if VolumeRC_Min allows it.
                    if (Program.TryParseInt32(Value))
                    {
                        iTemp32 = int.Parse(Value);
                        if (iTemp32 >= Settings.VolumeRC_Min && iTemp32 <= Settings.VolumeRC_Max)
                        {
                            Settings.VolumeRC = iTemp32;
                            Ret = -1;
                        }
                    }
                #endregion //VolumeRC
                    break;
                case (int)ParaListEntry.PAR_Audio_P2:
                #region AudioMode
                    // AudioMode is a byte checked against its inclusive Settings bounds before it
                    // is stored.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= Settings.AudioMode_Min && btTemp <= Settings.AudioMode_Max)
                        {
                            Settings.AudioMode = btTemp;
                            Ret = -1;
                        }
                    }
                #endregion //AudioMode
                    break;
                case (int)ParaListEntry.PAR_Brightness:
                #region BackLightLevel_Prz
                    // The brightness is a byte checked against BackLightLevel_MinPrz and
                    // BackLightLevel_MaxPrz before it is stored.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= Settings.BackLightLevel_MinPrz && btTemp <= Settings.BackLightLevel_MaxPrz)
                        {
                            Settings.BackLightLevel_Prz = btTemp;
                            Ret = -1;
                        }
                    }
                #endregion //BackLightLevel_Prz
                    break;
                case (int)ParaListEntry.PAR_Graph_view_P1:
                #region Q_t_graph
                    // Boolean settings have no range check because both values are valid.
                    // bool.Parse accepts "True" or "False" in any letter case, with surrounding
                    // white space; "1" or "yes" are not accepted by bool.Parse.
                    if (Program.TryParseBool(Value))
                    {
                        bTemp = bool.Parse(Value);
                        Settings.Q_t_graph = bTemp;
                        Ret = -1;
                    }
                #endregion //Q_t_graph
                    break;
                case (int)ParaListEntry.PAR_Graph_view_P2:
                #region GraphShowValue
                    // GraphShowValue takes the same true/false text as Q_t_graph and returns -1
                    // once it is stored.
                    if (Program.TryParseBool(Value))
                    {
                        bTemp = bool.Parse(Value);
                        Settings.GraphShowValue = bTemp;
                        Ret = -1;
                    }
                #endregion //GraphShowValue
                    break;
                case (int)ParaListEntry.PAR_Language:
                #region Language
                    // The loop stops at the first entry equal to Value. If no entry matches, iTemp
                    // ends equal to the array length, and the check below uses that to reject the
                    // value.
                    iTemp = 0;
                    while (iTemp < Program.language_string_short.Length)
                    {
                        // The string == operator compares ordinally and is case-sensitive, so a
                        // code that differs from the list only in letter case is treated as
                        // unknown and returns 0.
                        if (Value == Program.language_string_short[iTemp])
                            break;
                        iTemp++;
                    }
                    if (iTemp < Program.language_string_short.Length)
                    {
                        Settings.Language = Value;
                        // StringRes.NewLanguage is reached only when the code was found in the
                        // list. An unknown code skips both the assignment and this reload, so the
                        // current language stays active.
                        StringRes.NewLanguage(true);
                        Ret = -1;
                    }
                #endregion //Language
                    break;
                case (int)ParaListEntry.PAR_LimitDSP_P1:
                #region HighLimitDecade
                    if (Program.TryParseByte(Value))
                    {
                        // The decade is a byte within HighLimitDecade_Min and HighLimitDecade_Max.
                        // When it is accepted, FormMain.bNewLimitSet is raised after the value is
                        // stored, so the flag is never set for a rejected value.
                        btTemp = byte.Parse(Value);
                        if (btTemp >= Settings.HighLimitDecade_Min && btTemp <= Settings.HighLimitDecade_Max)
                        {
                            Settings.HighLimitDecade = btTemp;
                            Ret = -1;
                            FormMain.bNewLimitSet = true;
                        }
                    }
                #endregion //HighLimitDecade
                    break;
                case (int)ParaListEntry.PAR_LimitDSP_P3:
                #region LowLimitDecade
                    if (Program.TryParseByte(Value))
                    {
                        // The low limit decade follows the high limit rule: it is stored within
                        // its own Settings bounds and then FormMain.bNewLimitSet is raised.
                        btTemp = byte.Parse(Value);
                        if (btTemp >= Settings.LowLimitDecade_Min && btTemp <= Settings.LowLimitDecade_Max)
                        {
                            Settings.LowLimitDecade = btTemp;
                            Ret = -1;
                            FormMain.bNewLimitSet = true;
                        }
                    }
                #endregion //LowLimitDecade
                    break;
                case (int)ParaListEntry.PAR_Messages:
                #region ShowWarnings
                    if (Program.TryParseBool(Value))
                    {
                        // The three message switches (ShowWarnings, ShowCalRequest, ShowCalNote)
                        // are plain booleans stored directly in Settings.
                        bTemp = bool.Parse(Value);
                        Settings.ShowWarnings = bTemp;
                        Ret = -1;
                    }
                #endregion //ShowWarnings
                    break;
                case (int)ParaListEntry.PAR_ShowCalRequest:
                #region ShowCalRequest
                    if (Program.TryParseBool(Value))
                    {
                        bTemp = bool.Parse(Value);
                        Settings.ShowCalRequest = bTemp;
                        Ret = -1;
                    }
                #endregion //ShowCalRequest
                    break;
                case (int)ParaListEntry.PAR_ShowCalNote:
                #region ShowCalNote
                    if (Program.TryParseBool(Value))
                    {
                        bTemp = bool.Parse(Value);
                        Settings.ShowCalNote = bTemp;
                        Ret = -1;
                    }
                #endregion //ShowCalNote
                    break;
                case (int)ParaListEntry.PAR_PeakHoldMode:
                #region PeakHoldMode
                    // PeakHoldMode is a boolean switch. The hold time is set separately through
                    // PAR_PeakHoldTime.
                    if (Program.TryParseBool(Value))
                    {
                        bTemp = bool.Parse(Value);
                        Settings.PeakHoldMode = bTemp;
                        Ret = -1;
                    }
                #endregion //PeakHoldMode
                    break;
                case (int)ParaListEntry.PAR_PeakHoldTime:
                #region PeakHoldTime
                    // The peak hold time is parsed as UInt16, so negative text or text above 65535
                    // cannot get through. It is then bounded by PeakHoldTime_Min and
                    // PeakHoldTime_Max.
                    if (Program.TryParseUInt16(Value))
                    {
                        uTemp = UInt16.Parse(Value);
                        if (uTemp >= Settings.PeakHoldTime_Min && uTemp <= Settings.PeakHoldTime_Max)
                        {
                            Settings.PeakHoldTime = uTemp;
                            Ret = -1;
                        }
                    }
                #endregion //PeakHoldTime
                    break;
                case (int)ParaListEntry.PAR_Power:
                #region BacklightOffTime
                    if (Program.TryParseInt32(Value))
                    {
                        // The backlight time is accepted only if it exactly equals one entry of
                        // Program.time_values_backlight; it is not a range check. A value that
                        // lies between two listed entries is rejected.
                        iTemp32 = int.Parse(Value);
                        iTemp = 0;
                        while (iTemp < Program.time_values_backlight.Length)
                        {
                            if (iTemp32 == Program.time_values_backlight[iTemp])
                                break;
                            iTemp++;
                        }
                        // iTemp below the array length means the loop broke on a match. Only then
                        // is the parsed number, not the list position, stored in
                        // Settings.BacklightOffTime.
                        if (iTemp < Program.time_values_backlight.Length)
                        {
                            Settings.BacklightOffTime = iTemp32;
                            Ret = -1;
                        }
                    }
                #endregion //BacklightOffTime
                    break;
                case (int)ParaListEntry.PAR_Recorder_P1:
                #region RecordData
                    if (Program.TryParseBool(Value))
                    {
                        // RecordData is a boolean recorder switch with no further check.
                        bTemp = bool.Parse(Value);
                        Settings.RecordData = bTemp;
                        Ret = -1;
                    }
                #endregion //RecordData
                    break;
                case (int)ParaListEntry.PAR_Recorder_P2:
                #region RecordInterval
                    if (Program.TryParseInt32(Value))
                    {
                        // The record interval works like the backlight time: the number must
                        // appear exactly in Program.time_interval, and the number itself is
                        // stored, not its position in the list.
                        iTemp32 = int.Parse(Value);
                        iTemp = 0;
                        while (iTemp < Program.time_interval.Length)
                        {
                            if (iTemp32 == Program.time_interval[iTemp])
                                break;
                            iTemp++;
                        }
                        if (iTemp < Program.time_interval.Length)
                        {
                            Settings.RecordInterval = iTemp32;
                            Ret = -1;
                        }
                    }
                #endregion //RecordInterval
                    break;
                case (int)ParaListEntry.PAR_Recorder_P3:
                #region MemoryLocationUSB
                    if (Program.TryParseBool(Value))
                    {
                        // MemoryLocationUSB is a boolean stored directly in Settings.
                        bTemp = bool.Parse(Value);
                        Settings.MemoryLocationUSB = bTemp;
                        Ret = -1;
                    }
                #endregion // MemoryLocationUSB
                    break;
                case (int)ParaListEntry.PAR_Scale_P1:
                #region LogOrdinateScale
                    if (Program.TryParseBool(Value))
                    {
                        // LogOrdinateScale is a boolean stored directly in Settings.
                        bTemp = bool.Parse(Value);
                        Settings.LogOrdinateScale = bTemp;
                        Ret = -1;
                    }
                #endregion //LogOrdinateScale
                    break;
                case (int)ParaListEntry.PAR_Scale_P2:
                #region DecadeCnt
                    if (Program.TryParseByte(Value))
                    {
                        // The decade count is a byte checked against DecadeCnt_Min and
                        // DecadeCnt_Max before it is stored.
                        btTemp = byte.Parse(Value);
                        if (btTemp >= Settings.DecadeCnt_Min && btTemp <= Settings.DecadeCnt_Max)
                        {
                            Settings.DecadeCnt = btTemp;
                            Ret = -1;
                        }
                    }
                #endregion //DecadeCnt
                    break;
                case (int)ParaListEntry.PAR_Scale_P3:
                #region AutoScale
                    if (Program.TryParseBool(Value))
                    {
                        // AutoScale is a boolean stored directly in Settings.
                        bTemp = bool.Parse(Value);
                        Settings.AutoScale = bTemp;
                        Ret = -1;
                    }
                #endregion //AutoScale
                    break;
                case (int)ParaListEntry.PAR_TimeBase:
                #region TimeBase
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        // The time base is an index. It is accepted only if it is a valid position
                        // in Program.time_base_string, so with a five-entry array the values 0 to
                        // 4 pass and 5 is rejected.
                        if (Convert.ToInt32(btTemp) < Program.time_base_string.Length)
                        {
                            Settings.TimeBase = btTemp;
                            Ret = -1;
                        }
                    }
                #endregion //TimeBase
                    break;
                case (int)ParaListEntry.PAR_UnitsDisp_P1:
                #region LeakUnitDispVAC
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        // Allowed display units are decided by
                        // Settings.LeakUnitDispVAC_IsValueAllowed rather than by a Min/Max pair,
                        // so the accepted set does not have to be a contiguous range.
                        if (Settings.LeakUnitDispVAC_IsValueAllowed(btTemp))
                        {
                            Settings.LeakUnitDispVAC = btTemp;
                            Ret = -1;
                            // FormMain.bNewUnitSet is raised only after an accepted unit has been
                            // stored. A rejected unit leaves the flag as it was.
                            FormMain.bNewUnitSet = true;
                        }
                    }
                #endregion //LeakUnitDispVAC
                    break;
                case (int)ParaListEntry.PAR_UnitsDisp_P2:
                #region LeakUnitDispSNIF
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        // The sniff display unit uses its own allowed-value test and raises the
                        // same FormMain.bNewUnitSet flag as the vacuum unit.
                        if (Settings.LeakUnitDispSNIF_IsValueAllowed(btTemp))
                        {
                            Settings.LeakUnitDispSNIF = btTemp;
                            Ret = -1;
                            FormMain.bNewUnitSet = true;
                        }
                    }
                #endregion //LeakUnitDispSNIF
                    break;
                case (int)ParaListEntry.PAR_UnitsDisp_P3:
                #region PressureUnitDisp
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        // The pressure display unit is an index that must be below
                        // CalculateUnit.PressureUnitString.Length, so it can address that string
                        // array.
                        if (btTemp < CalculateUnit.PressureUnitString.Length)
                        {
                            Settings.PressureUnitDisp = btTemp;
                            Ret = -1;
                        }
                    }
                #endregion //PressureUnitDisp
                    break;
                case (int)ParaListEntry.PAR_VolumeUnitDisp:
                #region VolumeUnitDisp
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        // The volume display unit is bounded the same way, by the length of
                        // CalculateUnit.VolumeUnitString.
                        if (btTemp < CalculateUnit.VolumeUnitString.Length)
                        {
                            Settings.VolumeUnitDisp = btTemp;
                            Ret = -1;
                        }
                    }
                #endregion //VolumeUnitDisp
                    break;
                case (int)ParaListEntry.PAR_Warnings_P1:
                #region ErrorInfoLevel0
                    if (Program.TryParseByte(Value))
                    {
                        // Three error info levels, numbered 0 to 2, are separate Settings bytes,
                        // and each one has its own Min and Max pair.
                        btTemp = byte.Parse(Value);
                        if (btTemp >= Settings.ErrorInfoLevel0_Min && btTemp <= Settings.ErrorInfoLevel0_Max)
                        {
                            Settings.ErrorInfoLevel0 = btTemp;
                            Ret = -1;
                        }
                    }
                #endregion //ErrorInfoLevel0
                    break;
                case (int)ParaListEntry.PAR_Warnings_P2:
                #region ErrorInfoLevel1
                    if (Program.TryParseByte(Value))
                    {
                        // ErrorInfoLevel1 is checked only against its own bounds, independently of
                        // the other two levels.
                        btTemp = byte.Parse(Value);
                        if (btTemp >= Settings.ErrorInfoLevel1_Min && btTemp <= Settings.ErrorInfoLevel1_Max)
                        {
                            Settings.ErrorInfoLevel1 = btTemp;
                            Ret = -1;
                        }
                    }
                #endregion //ErrorInfoLevel1
                    break;
                case (int)ParaListEntry.PAR_Warnings_P3:
                #region ErrorInfoLevel2
                    if (Program.TryParseByte(Value))
                    {
                        // ErrorInfoLevel2 follows the same rule as the other two levels.
                        btTemp = byte.Parse(Value);
                        if (btTemp >= Settings.ErrorInfoLevel2_Min && btTemp <= Settings.ErrorInfoLevel2_Max)
                        {
                            Settings.ErrorInfoLevel2 = btTemp;
                            Ret = -1;
                        }
                    }
                #endregion //ErrorInfoLevel2
                    break;
                #region EquiGas1_Name
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas1_Name:
                    // Any non-null string passes this length test, including the empty string, so
                    // an empty name is stored. A null Value would fail here on the Length access
                    // before any store.
                    if (Value.Length >= 0)
                    {
                        // Names longer than eight characters are cut to their first eight. For
                        // example, "Hydrogen1" is stored as "Hydrogen". The shortened text
                        // replaces only the local parameter, not the caller's string.
                        if (Value.Length > 8)
                            Value = Value.Substring(0, 8);
                        Settings.EquiGas1_Name = Value;
                        Ret = -1;
                    }
                    break;
                #endregion // EquiGas1_Name
                #region EquiGas1_Molmass
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas1_Molmass:
                    // The equivalence-gas molar mass reuses the limits of the
                    // MolarMassEquivalenceGas parameter object. It is stored in Settings, so it
                    // returns -1 rather than 1.
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= MolarMassEquivalenceGas.Min && fTemp <= MolarMassEquivalenceGas.Max)
                        {
                            Settings.EquiGas1_Molmass = fTemp;
                            Ret = -1;
                        }
                    }
                    break;
                #endregion // EquiGas1_Molmass
                #region EquiGas1_MeasuringGasMass
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas1_MeasuringGasMass:
                    // The measuring gas mass of an equivalence gas is bounded by the same Mass.Min
                    // and Mass.Max used by PAR_Masse.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= Mass.Min && btTemp <= Mass.Max)
                        {
                            Settings.EquiGas1_MeasuringGasMass = btTemp;
                            Ret = -1;
                        }
                    }
                    break;
                #endregion // EquiGas1_MeasuringGasMass
                #region EquiGas1_MeasuringGasPercentage
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas1_MeasuringGasPercentage:
                    // The measuring gas percentage shares the GasPercentage limits used by the
                    // per-mass gas percentage parameters.
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= GasPercentage.Min && fTemp <= GasPercentage.Max)
                        {
                            Settings.EquiGas1_MeasuringGasPercentage = fTemp;
                            Ret = -1;
                        }
                    }
                    break;
                #endregion // EquiGas1_MeasuringGasPercentage
                #region EquiGas1_PressureEquivalenceGas
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas1_PressureEquivalenceGas:
                    // The equivalence gas pressure and the measuring gas pressure of each entry
                    // share one Settings range, EquivalenceGasPressure_Min to
                    // EquivalenceGasPressure_Max.
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= Settings.EquivalenceGasPressure_Min && fTemp <= Settings.EquivalenceGasPressure_Max)
                        {
                            Settings.EquiGas1_PressureEquivalenceGas = fTemp;
                            Ret = -1;
                        }
                    }
                    break;
                #endregion // EquiGas1_PressureEquivalenceGas
                #region EquiGas1_PressureMeasuringGas
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas1_PressureMeasuringGas:
                    // The measuring gas pressure is checked against the same shared pressure range
                    // as the equivalence gas pressure above.
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= Settings.EquivalenceGasPressure_Min && fTemp <= Settings.EquivalenceGasPressure_Max)
                        {
                            Settings.EquiGas1_PressureMeasuringGas = fTemp;
                            Ret = -1;
                        }
                    }
                    break;
                #endregion // EquiGas1_PressureMeasuringGas
                #region EquiGas1_ViscosityFactor
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas1_ViscosityFactor:
                    // The viscosity factor has its own Settings range, which is used by all four
                    // equivalence gas entries.
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= Settings.EquivalenceGasViscosityFactor_Min && fTemp <= Settings.EquivalenceGasViscosityFactor_Max)
                        {
                            Settings.EquiGas1_ViscosityFactor = fTemp;
                            Ret = -1;
                        }
                    }
                    break;
                #endregion // EquiGas1_ViscosityFactor
                #region EquiGas2_Name
                // Gas entries 2 to 4 repeat Gas1's rules field for field, including the
                // eight-character name truncation. They differ only in which Settings property
                // receives the value.
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas2_Name:
                    if (Value.Length >= 0)
                    {
                        if (Value.Length > 8)
                            Value = Value.Substring(0, 8);
                        Settings.EquiGas2_Name = Value;
                        Ret = -1;
                    }
                    break;
                #endregion // EquiGas2_Name
                #region EquiGas2_Molmass
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas2_Molmass:
                    // Same molar mass limits as Gas1, stored in EquiGas2_Molmass.
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= MolarMassEquivalenceGas.Min && fTemp <= MolarMassEquivalenceGas.Max)
                        {
                            Settings.EquiGas2_Molmass = fTemp;
                            Ret = -1;
                        }
                    }
                    break;
                #endregion // EquiGas2_Molmass
                #region EquiGas2_MeasuringGasMass
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas2_MeasuringGasMass:
                    // Same Mass limits as Gas1, stored for the second entry.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= Mass.Min && btTemp <= Mass.Max)
                        {
                            Settings.EquiGas2_MeasuringGasMass = btTemp;
                            Ret = -1;
                        }
                    }
                    break;
                #endregion // EquiGas2_MeasuringGasMass
                #region EquiGas2_MeasuringGasPercentage
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas2_MeasuringGasPercentage:
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= GasPercentage.Min && fTemp <= GasPercentage.Max)
                        {
                            Settings.EquiGas2_MeasuringGasPercentage = fTemp;
                            Ret = -1;
                        }
                    }
                    break;
                #endregion // EquiGas2_MeasuringGasPercentage
                #region EquiGas2_PressureEquivalenceGas
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas2_PressureEquivalenceGas:
                    // The second entry's pressures use the shared EquivalenceGasPressure range.
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= Settings.EquivalenceGasPressure_Min && fTemp <= Settings.EquivalenceGasPressure_Max)
                        {
                            Settings.EquiGas2_PressureEquivalenceGas = fTemp;
                            Ret = -1;
                        }
                    }
                    break;
                #endregion // EquiGas2_PressureEquivalenceGas
                #region EquiGas2_PressureMeasuringGas
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas2_PressureMeasuringGas:
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= Settings.EquivalenceGasPressure_Min && fTemp <= Settings.EquivalenceGasPressure_Max)
                        {
                            Settings.EquiGas2_PressureMeasuringGas = fTemp;
                            Ret = -1;
                        }
                    }
                    break;
                #endregion // EquiGas2_PressureMeasuringGas
                #region EquiGas2_ViscosityFactor
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas2_ViscosityFactor:
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= Settings.EquivalenceGasViscosityFactor_Min && fTemp <= Settings.EquivalenceGasViscosityFactor_Max)
                        {
                            Settings.EquiGas2_ViscosityFactor = fTemp;
                            Ret = -1;
                        }
                    }
                    break;
                #endregion // EquiGas2_ViscosityFactor
                #region EquiGas3_Name
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas3_Name:
                    // The third entry's name has the same length rule as Gas1: any non-null text,
                    // truncated to eight characters.
                    if (Value.Length >= 0)
                    {
                        if (Value.Length > 8)
                            Value = Value.Substring(0, 8);
                        Settings.EquiGas3_Name = Value;
                        Ret = -1;
                    }
                    break;
                #endregion // EquiGas3_Name
                #region EquiGas3_Molmass
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas3_Molmass:
                    // The third entry's molar mass is bounded by the MolarMassEquivalenceGas
                    // limits.
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= MolarMassEquivalenceGas.Min && fTemp <= MolarMassEquivalenceGas.Max)
                        {
                            Settings.EquiGas3_Molmass = fTemp;
                            Ret = -1;
                        }
                    }
                    break;
                #endregion // EquiGas3_Molmass
                #region EquiGas3_MeasuringGasMass
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas3_MeasuringGasMass:
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= Mass.Min && btTemp <= Mass.Max)
                        {
                            Settings.EquiGas3_MeasuringGasMass = btTemp;
                            Ret = -1;
                        }
                    }
                    break;
                #endregion // EquiGas3_MeasuringGasMass
                #region EquiGas3_MeasuringGasPercentage
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas3_MeasuringGasPercentage:
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= GasPercentage.Min && fTemp <= GasPercentage.Max)
                        {
                            Settings.EquiGas3_MeasuringGasPercentage = fTemp;
                            Ret = -1;
                        }
                    }
                    break;
                #endregion // EquiGas3_MeasuringGasPercentage
                #region EquiGas3_PressureEquivalenceGas
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas3_PressureEquivalenceGas:
                    // The third entry's pressures use the shared pressure range, like the other
                    // entries.
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= Settings.EquivalenceGasPressure_Min && fTemp <= Settings.EquivalenceGasPressure_Max)
                        {
                            Settings.EquiGas3_PressureEquivalenceGas = fTemp;
                            Ret = -1;
                        }
                    }
                    break;
                #endregion // EquiGas3_PressureEquivalenceGas
                #region EquiGas3_PressureMeasuringGas
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas3_PressureMeasuringGas:
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= Settings.EquivalenceGasPressure_Min && fTemp <= Settings.EquivalenceGasPressure_Max)
                        {
                            Settings.EquiGas3_PressureMeasuringGas = fTemp;
                            Ret = -1;
                        }
                    }
                    break;
                #endregion // EquiGas3_PressureMeasuringGas
                #region EquiGas3_ViscosityFactor
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas3_ViscosityFactor:
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= Settings.EquivalenceGasViscosityFactor_Min && fTemp <= Settings.EquivalenceGasViscosityFactor_Max)
                        {
                            Settings.EquiGas3_ViscosityFactor = fTemp;
                            Ret = -1;
                        }
                    }
                    break;
                #endregion // EquiGas3_ViscosityFactor
                #region EquiGas4_Name
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas4_Name:
                    // The fourth entry's name follows the same truncation rule.
                    if (Value.Length >= 0)
                    {
                        if (Value.Length > 8)
                            Value = Value.Substring(0, 8);
                        Settings.EquiGas4_Name = Value;
                        Ret = -1;
                    }
                    break;
                #endregion // EquiGas4_Name
                #region EquiGas4_Molmass
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas4_Molmass:
                    // The fourth entry's numeric fields use the same limit sources as the first
                    // three entries.
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= MolarMassEquivalenceGas.Min && fTemp <= MolarMassEquivalenceGas.Max)
                        {
                            Settings.EquiGas4_Molmass = fTemp;
                            Ret = -1;
                        }
                    }
                    break;
                #endregion // EquiGas4_Molmass
                #region EquiGas4_MeasuringGasMass
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas4_MeasuringGasMass:
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= Mass.Min && btTemp <= Mass.Max)
                        {
                            Settings.EquiGas4_MeasuringGasMass = btTemp;
                            Ret = -1;
                        }
                    }
                    break;
                #endregion // EquiGas4_MeasuringGasMass
                #region EquiGas4_MeasuringGasPercentage
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas4_MeasuringGasPercentage:
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= GasPercentage.Min && fTemp <= GasPercentage.Max)
                        {
                            Settings.EquiGas4_MeasuringGasPercentage = fTemp;
                            Ret = -1;
                        }
                    }
                    break;
                #endregion // EquiGas4_MeasuringGasPercentage
                #region EquiGas4_PressureEquivalenceGas
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas4_PressureEquivalenceGas:
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= Settings.EquivalenceGasPressure_Min && fTemp <= Settings.EquivalenceGasPressure_Max)
                        {
                            Settings.EquiGas4_PressureEquivalenceGas = fTemp;
                            Ret = -1;
                        }
                    }
                    break;
                #endregion // EquiGas4_PressureEquivalenceGas
                #region EquiGas4_PressureMeasuringGas
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas4_PressureMeasuringGas:
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= Settings.EquivalenceGasPressure_Min && fTemp <= Settings.EquivalenceGasPressure_Max)
                        {
                            Settings.EquiGas4_PressureMeasuringGas = fTemp;
                            Ret = -1;
                        }
                    }
                    break;
                #endregion // EquiGas4_PressureMeasuringGas
                #region EquiGas4_ViscosityFactor
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas4_ViscosityFactor:
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= Settings.EquivalenceGasViscosityFactor_Min && fTemp <= Settings.EquivalenceGasViscosityFactor_Max)
                        {
                            Settings.EquiGas4_ViscosityFactor = fTemp;
                            Ret = -1;
                        }
                    }
                    break;
                #endregion // EquiGas4_ViscosityFactor

                case (int)ParaListEntry.PAR_AmplifierRange_P1:
                #region AmplifierControlLocation
                    // From here to the end, cases write parameter objects again and return 1.
                    // AmplifierControlLocation is a byte stored in slot 0.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= AmplifierControlLocation.Min && btTemp <= AmplifierControlLocation.Max)
                        {
                            AmplifierControlLocation.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                #endregion //AmplifierControlLocation
                    break;
                case (int)ParaListEntry.PAR_AmplifierRange_P2:
                #region AmplifierRange
                    // AmplifierRange is a byte checked against its own Min and Max before it is
                    // stored in slot 0.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= AmplifierRange.Min && btTemp <= AmplifierRange.Max)
                        {
                            AmplifierRange.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }

                #endregion //AmplifierRange
                    break;
                case (int)ParaListEntry.PAR_AmplifierAlternatingMonitoring:
                #region AmplifierAlternatingMonitoring
                    // AmplifierAlternatingMonitoring is a byte setting stored in slot 0.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= AmplifierAlternatingMonitoring.Min && btTemp <= AmplifierAlternatingMonitoring.Max)
                        {
                            AmplifierAlternatingMonitoring.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                #endregion //AmplifierAlternatingMonitoring
                    break;
                case (int)ParaListEntry.PAR_AmplifierTestAtCal:
                #region AmplifierTestAtCal
                    // AmplifierTestAtCal is a byte setting stored in slot 0.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= AmplifierTestAtCal.Min && btTemp <= AmplifierTestAtCal.Max)
                        {
                            AmplifierTestAtCal.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                #endregion //AmplifierTestAtCal
                    break;
                case (int)ParaListEntry.PAR_AnodeVolt_P1:
                #region AnodeVoltageM2
                    // The anode voltage entries alternate between two types: M2, M3 and M4 are
                    // parsed as UInt16, while MassA, MassB and MassC are parsed as float. Text
                    // such as "12.5" is therefore rejected for M2 but can be accepted for MassA.
                    if (Program.TryParseUInt16(Value))
                    {
                        uTemp = UInt16.Parse(Value);
                        if (uTemp >= AnodeVoltageM2.Min && uTemp <= AnodeVoltageM2.Max)
                        {
                            AnodeVoltageM2.ValSet[0] = uTemp;
                            Ret = 1;
                        }
                    }
                #endregion //AnodeVoltageM2
                    break;
                case (int)ParaListEntry.PAR_AnodeVolt_MassA:
                #region AnodeVoltageMassA
                    // AnodeVoltageMassA takes a float, checked against its own inclusive range.
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= AnodeVoltageMassA.Min && fTemp <= AnodeVoltageMassA.Max)
                        {
                            AnodeVoltageMassA.ValSet[0] = fTemp;
                            Ret = 1;
                        }
                    }
                #endregion //AnodeVoltageMassA
                    break;
                case (int)ParaListEntry.PAR_AnodeVolt_P2:
                #region AnodeVoltageM3
                    // AnodeVoltageM3 is an unsigned 16-bit value, so fractional or negative text
                    // fails the parse.
                    if (Program.TryParseUInt16(Value))
                    {
                        uTemp = UInt16.Parse(Value);
                        if (uTemp >= AnodeVoltageM3.Min && uTemp <= AnodeVoltageM3.Max)
                        {
                            AnodeVoltageM3.ValSet[0] = uTemp;
                            Ret = 1;
                        }
                    }
                #endregion //AnodeVoltageM3
                    break;
                case (int)ParaListEntry.PAR_AnodeVolt_MassB:
                #region AnodeVoltageMassB
                    // AnodeVoltageMassB is a float value with its own limits.
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= AnodeVoltageMassB.Min && fTemp <= AnodeVoltageMassB.Max)
                        {
                            AnodeVoltageMassB.ValSet[0] = fTemp;
                            Ret = 1;
                        }
                    }
                #endregion //AnodeVoltageMassB
                    break;
                case (int)ParaListEntry.PAR_AnodeVolt_P3:
                #region AnodeVoltageM4
                    // AnodeVoltageM4 uses the same UInt16 parse as M2 and M3.
                    if (Program.TryParseUInt16(Value))
                    {
                        uTemp = UInt16.Parse(Value);
                        if (uTemp >= AnodeVoltageM4.Min && uTemp <= AnodeVoltageM4.Max)
                        {
                            AnodeVoltageM4.ValSet[0] = uTemp;
                            Ret = 1;
                        }
                    }
                #endregion //AnodeVoltageM4
                    break;
                case (int)ParaListEntry.PAR_AnodeVolt_MassC:
                #region AnodeVoltageMassC
                    // AnodeVoltageMassC completes the float set of anode voltages.
                    if (Program.TryParseFloat(Value))
                    {
                        fTemp = float.Parse(Value);
                        if (fTemp >= AnodeVoltageMassC.Min && fTemp <= AnodeVoltageMassC.Max)
                        {
                            AnodeVoltageMassC.ValSet[0] = fTemp;
                            Ret = 1;
                        }
                    }
                #endregion //AnodeVoltageMassC
                    break;
                case (int)ParaListEntry.PAR_AOConfig_P1:
                case (int)ParaListEntry.PAR_AOConfig_P2:
                #region AnalogOutputsConfigIO
                    // The two analog output configuration entries share AnalogOutputsConfigIO: P1
                    // is slot 0 and P2 is slot 1. Both slots have the same byte limits.
                    iTemp = Index - (int)ParaListEntry.PAR_AOConfig_P1;
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= AnalogOutputsConfigIO.Min && btTemp <= AnalogOutputsConfigIO.Max)
                        {
                            AnalogOutputsConfigIO.ValSet[iTemp] = btTemp;
                            Ret = 1;
                        }
                    }
                #endregion //AnalogOutputsConfigIO
                    break;
                case (int)ParaListEntry.PAR_AOScale_P1:
                #region AnalogOutputsScaleIO
                    if (Program.TryParseByte(Value))
                    {
                        // The analog output scale is a single byte in AnalogOutputsScaleIO slot 0.
                        btTemp = byte.Parse(Value);
                        if (btTemp >= AnalogOutputsScaleIO.Min && btTemp <= AnalogOutputsScaleIO.Max)
                        {
                            AnalogOutputsScaleIO.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                #endregion //AnalogOutputsScaleIO
                    break;
                case (int)ParaListEntry.PAR_AOScale_P2:
                #region AnalogOutputsUpperExpIO
                    // The upper exponent is parsed as sbyte, so negative text such as "-5" can
                    // pass, within -128 to 127 and then the object's own limits.
                    if (Program.TryParseSByte(Value))
                    {
                        sbTemp = sbyte.Parse(Value);
                        if (sbTemp >= AnalogOutputsUpperExpIO.Min && sbTemp <= AnalogOutputsUpperExpIO.Max)
                        {
                            AnalogOutputsUpperExpIO.ValSet[0] = sbTemp;
                            Ret = 1;
                        }
                    }
                #endregion //AnalogOutputsUpperExpIO
                    break;
                case (int)ParaListEntry.PAR_AutoStandbyInterval:
                #region AutoStandbyInterval
                    // AutoStandbyInterval is a byte stored in slot 0.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= AutoStandbyInterval.Min && btTemp <= AutoStandbyInterval.Max)
                        {
                            AutoStandbyInterval.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                #endregion //AutoStandbyInterval
                    break;
                case (int)ParaListEntry.PAR_Calibration:
                #region CalibrationInquiry
                    // PAR_Calibration writes CalibrationInquiry, a byte setting.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= CalibrationInquiry.Min && btTemp <= CalibrationInquiry.Max)
                        {
                            CalibrationInquiry.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                #endregion //CalibrationInquiry
                    break;
                case (int)ParaListEntry.PAR_CalMateMode:
                #region CalMateMode
                    // CalMateMode is a byte checked against its own inclusive range.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= CalMateMode.Min && btTemp <= CalMateMode.Max)
                        {
                            CalMateMode.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                #endregion //CalMateMode
                    break;
                case (int)ParaListEntry.PAR_CALmessages:
                #region CalibrationMessages
                    // Calibration messages are parsed as UInt16 and stored in CalibrationMessages
                    // slot 0.
                    if (Program.TryParseUInt16(Value))
                    {
                        uTemp = UInt16.Parse(Value);
                        if (uTemp >= CalibrationMessages.Min && uTemp <= CalibrationMessages.Max)
                        {
                            CalibrationMessages.ValSet[0] = uTemp;
                            Ret = 1;
                        }
                    }
                #endregion //CalibrationMessages
                    break;
                case (int)ParaListEntry.PAR_Cathode:
                #region CathodeSelection
                    // CathodeSelection is a byte setting.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= CathodeSelection.Min && btTemp <= CathodeSelection.Max)
                        {
                            CathodeSelection.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                #endregion //CathodeSelection
                    break;
                case (int)ParaListEntry.PAR_DeviceSelection:
                #region SwitchInterfaceProtocol
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        // Only the values 0 and 2 are accepted. Any other byte, including 1,
                        // returns 0 and writes nothing.
                        if (btTemp == 0 || btTemp == 2)
                        {
                            // Raw interface values at or above USED_IF_UNKNOWN are folded into
                            // USED_IF_UNKNOWN, so the switch below never works on a number outside
                            // the enum's known range.
                            if (UsedInterface.Val[0] < (byte)UsedInterfaceValues.USED_IF_UNKNOWN)
                                uiv = (UsedInterfaceValues)UsedInterface.Val[0];
                            else
                                uiv = UsedInterfaceValues.USED_IF_UNKNOWN;
                            byte iIndex;
                            // The interface in use picks the slot. USED_IF_IO writes
                            // SwitchInterfaceProtocol slot 1, and every other interface, including
                            // the unknown fallback, writes slot 3. For example, a raw value of 200
                            // becomes USED_IF_UNKNOWN and uses slot 3.
                            switch (uiv)
                            {
                                case UsedInterfaceValues.USED_IF_IO: iIndex = 1; break;
                                default: iIndex = 3; break;
                            }

                            SwitchInterfaceProtocol.ValSet[iIndex] = btTemp;
                            Ret = 1;
                        }
                    }
                #endregion //SwitchInterfaceProtocol
                    break;
                #region IOPLCInputConfig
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
                    // The ten digital input entries map to IOPLCInputConfig slots 0 to 9. For
                    // example, PAR_DIConfig_I05 gives offset 4 when the enum values are
                    // consecutive.
                    iTemp = Index - (int)ParaListEntry.PAR_DIConfig_I01;
                    // Input configurations are signed bytes, so negative values can pass the
                    // parse. Each value must then fall within IOPLCInputConfig's limits.
                    if (Program.TryParseSByte(Value))
                    {
                        sbTemp = sbyte.Parse(Value);
                        if (sbTemp >= IOPLCInputConfig.Min && sbTemp <= IOPLCInputConfig.Max)
                        {
                            IOPLCInputConfig.ValSet[iTemp] = sbTemp;
                            Ret = 1;
                        }
                    }
                    break;
                #endregion //IOPLCInputConfig

                #region IOPLCOutputConfig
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
                    // The output group writes to one of two objects. When IsIO1500 is true, all
                    // sixteen outputs go to IOPLC16OutputConfig slots 0 to 15.
                    if (IsIO1500)
                    {
                        //IO1500
                        iTemp = Index - (int)ParaListEntry.PAR_DOConfig_O1;
                        if (Program.TryParseSByte(Value))
                        {
                            sbTemp = sbyte.Parse(Value);
                            if (sbTemp >= IOPLC16OutputConfig.Min && sbTemp <= IOPLC16OutputConfig.Max)
                            {
                                IOPLC16OutputConfig.ValSet[iTemp] = sbTemp;
                                Ret = 1;
                            }
                        }
                    }
                    else
                    {
                        //IO500
                        iTemp = Index - (int)ParaListEntry.PAR_DOConfig_O1;
                        // Without IsIO1500 only the first eight outputs exist in
                        // IOPLCOutputConfig. PAR_DOConfig_O10 gives offset 9, skips the parse
                        // entirely and returns 0.
                        if (iTemp < 8)
                        {
                            if (Program.TryParseSByte(Value))
                            {
                                sbTemp = sbyte.Parse(Value);
                                if (sbTemp >= IOPLCOutputConfig.Min && sbTemp <= IOPLCOutputConfig.Max)
                                {
                                    IOPLCOutputConfig.ValSet[iTemp] = sbTemp;
                                    Ret = 1;
                                }
                            }
                        }
                    }
                    break;
                #endregion //IOPLCOutputConfig

                #region EmissionOn
                case (int)ParaListEntry.PAR_Emission:
                    // PAR_Emission switches the emission through the byte EmissionOnOff, which is
                    // separate from the float current set by PAR_EmissionCur.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= EmissionOnOff.Min && btTemp <= EmissionOnOff.Max)
                        {
                            EmissionOnOff.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                    break;
                #endregion //EmissionOn
                #region FieldBusProfile
                case (int)ParaListEntry.PAR_FieldbusProfile:
                    // FieldBusProfile is a byte stored in slot 0.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= FieldBusProfile.Min && btTemp <= FieldBusProfile.Max)
                        {
                            FieldBusProfile.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                    break;
                #endregion //FieldBusProfile
                #region LeakrateFilter
                case (int)ParaListEntry.PAR_Filter:
                    // PAR_Filter writes LeakrateFilter as a byte, distinct from the float
                    // threshold set by PAR_FilterSettings.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= LeakrateFilter.Min && btTemp <= LeakrateFilter.Max)
                        {
                            LeakrateFilter.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }

                    break;
                #endregion //LeakrateFilter
                #region FlowControl
                case (int)ParaListEntry.PAR_FlowControl:
                    // FlowControl is a byte setting.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= FlowControl.Min && btTemp <= FlowControl.Max)
                        {
                            FlowControl.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }

                    break;
                #endregion //FlowControl
                #region SpeakerVolume
                case (int)ParaListEntry.PAR_IOAudioVolume:
                    // PAR_IOAudioVolume writes SpeakerVolume, a parameter object. The
                    // Settings.VolumeRC value set by PAR_Audio_P1 is a separate value.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= SpeakerVolume.Min && btTemp <= SpeakerVolume.Max)
                        {
                            SpeakerVolume.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }

                    break;
                #endregion //SpeakerVolume
                #region AudioAlarmType
                case (int)ParaListEntry.PAR_IOAudioAlarmType:
                    // AudioAlarmType is a byte setting.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= AudioAlarmType.Min && btTemp <= AudioAlarmType.Max)
                        {
                            AudioAlarmType.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }

                    break;
                #endregion //AudioAlarmType
                #region ProtocolIO
                case (int)ParaListEntry.PAR_IOProtocol:
                    // PAR_IOProtocol writes ProtocolIO, which is separate from the slot-based
                    // SwitchInterfaceProtocol set through device selection.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= ProtocolIO.Min && btTemp <= ProtocolIO.Max)
                        {
                            ProtocolIO.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                    break;
                #endregion //ProtocolIO
                #region MachineFactorStandby
                case (int)ParaListEntry.PAR_LRCorrection:
                    // PAR_LRCorrection stores into MachineFactorStandby as a byte.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= MachineFactorStandby.Min && btTemp <= MachineFactorStandby.Max)
                        {
                            MachineFactorStandby.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                    break;
                #endregion //MachineFactorStandby
                #region MaintenanceOnOff
                case (int)ParaListEntry.PAR_MaintenanceOnOff:
                    // MaintenanceOnOff is a byte setting.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= MaintenanceOnOff.Min && btTemp <= MaintenanceOnOff.Max)
                        {
                            MaintenanceOnOff.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                    break;
                #endregion //MaintenanceOnOff
                #region Mass
                case (int)ParaListEntry.PAR_Masse:
                    // PAR_Masse writes Mass. Its Min and Max also bound the measuring gas mass of
                    // every equivalence gas entry in Settings.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= Mass.Min && btTemp <= Mass.Max)
                        {
                            Mass.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                    break;
                #endregion //Mass
                #region MeasurementTime
                case (int)ParaListEntry.PAR_MeasurementTime:
                    // The measurement time is parsed as UInt16 and checked against
                    // MeasurementTime's limits.
                    if (Program.TryParseUInt16(Value))
                    {
                        uTemp = UInt16.Parse(Value);
                        if (uTemp >= MeasurementTime.Min && uTemp <= MeasurementTime.Max)
                        {
                            MeasurementTime.ValSet[0] = uTemp;
                            Ret = 1;
                        }
                    }
                    break;
                #endregion //MeasurementTime
                #region ZeroTimeAQ
                case (int)ParaListEntry.PAR_ZeroTimeAQ:
                    // ZeroTimeAQ is a byte, while ZeroTime further down is a UInt16, so the two
                    // accept different ranges of text.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= ZeroTimeAQ.Min && btTemp <= ZeroTimeAQ.Max)
                        {
                            ZeroTimeAQ.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                    break;
                #endregion //ZeroTimeAQ
                #region RangeDownDelay500GOhm
                case (int)ParaListEntry.PAR_RangeDownDelay500GOhm:
                    // RangeDownDelay500GOhm is a byte setting.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= RangeDownDelay500GOhm.Min && btTemp <= RangeDownDelay500GOhm.Max)
                        {
                            RangeDownDelay500GOhm.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                    break;
                #endregion //RangeDownDelay500GOhm
                #region SearchMode
                case (int)ParaListEntry.PAR_SearchMode:
                    // SearchMode is a byte setting.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= SearchMode.Min && btTemp <= SearchMode.Max)
                        {
                            SearchMode.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                    break;
                #endregion //SearchMode
                #region SnifferZeroKeyEnable
                case (int)ParaListEntry.PAR_SnifferKey:
                    // PAR_SnifferKey writes SnifferZeroKeyEnable, and PAR_SnifferKeyFlow below
                    // writes SnifferFlowKeyEnable.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= SnifferZeroKeyEnable.Min && btTemp <= SnifferZeroKeyEnable.Max)
                        {
                            SnifferZeroKeyEnable.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                    break;
                #endregion //SnifferZeroKeyEnable
                #region SnifferFlowKeyEnable
                case (int)ParaListEntry.PAR_SnifferKeyFlow:
                    // SnifferFlowKeyEnable is a byte setting.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= SnifferFlowKeyEnable.Min && btTemp <= SnifferFlowKeyEnable.Max)
                        {
                            SnifferFlowKeyEnable.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                    break;
                #endregion //SnifferFlowKeyEnable
                #region LEDAlarm
                case (int)ParaListEntry.PAR_SnifferLEDAlarmConfig:
                    // SnifferLEDAlarmConfig is a byte setting.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= SnifferLEDAlarmConfig.Min && btTemp <= SnifferLEDAlarmConfig.Max)
                        {
                            SnifferLEDAlarmConfig.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                    break;
                #endregion //LEDAlarm
                #region SnifferLEDBrightness
                case (int)ParaListEntry.PAR_SnifferLEDBrightness:
                    // SnifferLEDBrightness is a byte bounded by its own limits, separate from the
                    // display brightness in Settings.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= SnifferLEDBrightness.Min && btTemp <= SnifferLEDBrightness.Max)
                        {
                            SnifferLEDBrightness.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                    break;
                #endregion //SnifferLEDBrightness
                #region Beep
                case (int)ParaListEntry.PAR_SnifferBeep:
                    // SnifferBeep is a byte setting.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= SnifferBeep.Min && btTemp <= SnifferBeep.Max)
                        {
                            SnifferBeep.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                    break;
                #endregion //Beep
                #region SnifferDetection
                case (int)ParaListEntry.PAR_SnifferDetection:
                    // SnifferDetection is a byte setting.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= SnifferDetection.Min && btTemp <= SnifferDetection.Max)
                        {
                            SnifferDetection.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                    break;
                #endregion //SnifferDetection
                #region TMPOn
                case (int)ParaListEntry.PAR_TMP_P1:
                    // The three TMP entries write TMPOnOff, TMPSetFrequency and TMPFanOutput. Only
                    // the frequency is wider than a byte.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= TMPOnOff.Min && btTemp <= TMPOnOff.Max)
                        {
                            TMPOnOff.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                    break;
                #endregion //TMPOn
                #region TMPSetFrequency
                case (int)ParaListEntry.PAR_TMP_P2:
                    // The frequency is parsed as UInt16 before its range check.
                    if (Program.TryParseUInt16(Value))
                    {
                        uTemp = UInt16.Parse(Value);
                        if (uTemp >= TMPSetFrequency.Min && uTemp <= TMPSetFrequency.Max)
                        {
                            TMPSetFrequency.ValSet[0] = uTemp;
                            Ret = 1;
                        }
                    }
                    break;
                #endregion //TMPSetFrequency
                #region TMPFanOutput
                case (int)ParaListEntry.PAR_TMP_P3:
                    // TMPFanOutput is a byte setting.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= TMPFanOutput.Min && btTemp <= TMPFanOutput.Max)
                        {
                            TMPFanOutput.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                    break;
                #endregion //TMPFanOutput
                #region LeakUnitVac
                case (int)ParaListEntry.PAR_UnitsInterface_P1:
                    // The interface units for vacuum, sniff and pressure are separate byte
                    // objects. They are not checked against the display-unit arrays used by the
                    // PAR_UnitsDisp cases.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= LeakUnitVac.Min && btTemp <= LeakUnitVac.Max)
                        {
                            LeakUnitVac.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                    break;
                #endregion //LeakUnitVac
                #region LeakUnitSnif
                case (int)ParaListEntry.PAR_UnitsInterface_P2:
                    // LeakUnitSnif is checked against its own Min and Max.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= LeakUnitSnif.Min && btTemp <= LeakUnitSnif.Max)
                        {
                            LeakUnitSnif.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                    break;
                #endregion //LeakUnitSnif
                #region PressureUnit
                case (int)ParaListEntry.PAR_UnitsInterface_P3:
                    // PressureUnit is checked against its own Min and Max.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= PressureUnit.Min && btTemp <= PressureUnit.Max)
                        {
                            PressureUnit.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                    break;
                #endregion //PressureUnit
                #region OperationMode
                case (int)ParaListEntry.PAR_VAC_SNIFF:
                    // PAR_VAC_SNIFF writes OperationMode as a byte.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= OperationMode.Min && btTemp <= OperationMode.Max)
                        {
                            OperationMode.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                    break;
                #endregion //OperationMode
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_1:
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_2:
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_3:
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_4:
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_5:
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_6:
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_7:
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_8:
                #region WarningsShownAsErrors
                    // The eight warning-mask entries map to WarningsShownAsErrors slots 0 to 7.
                    // For example, PAR_WarningsShownAsErrors_8 gives offset 7. Each slot is a
                    // UInt16 checked against the same limits.
                    iTemp = Index - (int)ParaListEntry.PAR_WarningsShownAsErrors_1;
                    if (Program.TryParseUInt16(Value))
                    {
                        uTemp = UInt16.Parse(Value);
                        if (uTemp >= WarningsShownAsErrors.Min && uTemp <= WarningsShownAsErrors.Max)
                        {
                            WarningsShownAsErrors.ValSet[iTemp] = uTemp;
                            Ret = 1;
                        }
                    }
                #endregion //WarningsShownAsErrors
                    break;
                #region ZeroWithStart
                case (int)ParaListEntry.PAR_ZeroSettings_P1:
                    // PAR_ZeroSettings_P1 writes ZeroWithStart, and P2 writes ZeroMode.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= ZeroWithStart.Min && btTemp <= ZeroWithStart.Max)
                        {
                            ZeroWithStart.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                    break;
                #endregion //ZeroWithStart
                #region ZeroMode
                case (int)ParaListEntry.PAR_ZeroSettings_P2:
                    // ZeroMode is a byte setting.
                    if (Program.TryParseByte(Value))
                    {
                        btTemp = byte.Parse(Value);
                        if (btTemp >= ZeroMode.Min && btTemp <= ZeroMode.Max)
                        {
                            ZeroMode.ValSet[0] = btTemp;
                            Ret = 1;
                        }
                    }
                    break;
                #endregion //ZeroMode
                #region ZeroTime
                case (int)ParaListEntry.PAR_ZeroTime:
                    // ZeroTime is parsed as UInt16 and checked against its own inclusive limits.
                    if (Program.TryParseUInt16(Value))
                    {
                        uTemp = UInt16.Parse(Value);
                        if (uTemp >= ZeroTime.Min && uTemp <= ZeroTime.Max)
                        {
                            ZeroTime.ValSet[0] = uTemp;
                            Ret = 1;
                        }
                    }
                    break;
                #endregion //ZeroTime
            }
            // The result is 1 when a ValSet was written, -1 when Settings was written, and 0
            // otherwise. The method itself only stores the value and does not send it anywhere.
            return Ret;
        }
    }
}
