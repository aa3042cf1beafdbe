/*
 * Assigns each ParaListEntry index a FormMain.UserLevel and reports how many entries belong to a
 * list that starts at a given head index. GetParaListArrayCount gives the size of such a list, or
 * -1. GetParaAccess gives one of three kinds of result for any index: a level read from Settings
 * for a head or standalone entry, the fixed LEVEL5_PARTIALLY_SHOW for the trailing members of a
 * list, or LEVEL6_SHOW_NEVER when a guard fails. The guards are device flags of the partial Param
 * class (IsSlimFast, IsZenridor, IsZenridorWithSniff, IsAccu, IsModeSniffer, IsIO1500,
 * IsTellerixTMP, IsSL3000) and per-parameter bConsistent flags. Both methods are static and only
 * read that shared state, so a list size and the levels of its members agree only as long as the
 * flags do not change between the two calls.
 */
using System;
using System.Windows.Forms;

namespace LDS3000RC
{
    public partial class Param
	{
        /// <summary>
        /// Returns how many ParaListEntry indices form the list headed by Index, counting the head
        /// itself. For example, the head PAR_DIConfig_I01 gives 10, which covers I01 and the nine
        /// followers I02 to I10 that GetParaAccess handles together. Only head indices have a case
        /// here. Trailing members such as PAR_Trigger2 and standalone parameters such as PAR_Date
        /// both fall to the default. The only state read is IsIO1500.
        /// </summary>
        public static int GetParaListArrayCount(int Index)
        {
            // The switch works on the raw int, so any integer can be passed in. Values that match
            // none of the cast ParaListEntry constants reach the default.
            switch (Index)
            {
                case (int)ParaListEntry.PAR_Trigger1:
                    // Four entries: the head and the three triggers after it (PAR_Trigger2 to
                    // PAR_Trigger4 in GetParaAccess).
                    return 4;

                // Each _M2 head opens a triple of three entries (M2, M3 and M4), so 3 is returned.
                // For example, PAR_CalFactorXL_M2 gives 3, and GetParaAccess has matching cases
                // for PAR_CalFactorXL_M3 and PAR_CalFactorXL_M4. The mass-less PAR_TLexternVAC and
                // PAR_TLexternSNIFF have no case here and give -1.
                case (int)ParaListEntry.PAR_TLexternVAC_M2:
                case (int)ParaListEntry.PAR_TLexternSNIFF_M2:
                case (int)ParaListEntry.PAR_CalFactorVAC_M2:
                case (int)ParaListEntry.PAR_CalFactorSNIFF_M2:
                case (int)ParaListEntry.PAR_CalFactorXL_M2:
                case (int)ParaListEntry.PAR_MachineFactor_M2:
                case (int)ParaListEntry.PAR_SniffFactor_M2:
                case (int)ParaListEntry.PAR_GasPercentage_M2:
                case (int)ParaListEntry.PAR_EquivalenceGasFactorSNIF_M2:
                case (int)ParaListEntry.PAR_MolarMassEquivalenceGas_M2:
                    return 3;

                // These heads have one follower each, so they return 2: LOWER with UPPER for the
                // leak-rate limits, and P1 with P2 for the analog output configuration. In
                // GetParaAccess, PAR_LRLimitVAC_UPPER and PAR_AOConfig_P2 return the fixed
                // LEVEL5_PARTIALLY_SHOW.
                case (int)ParaListEntry.PAR_LRLimitVAC_LOWER:
                case (int)ParaListEntry.PAR_LRLimitSNIF_LOWER:
                case (int)ParaListEntry.PAR_AOConfig_P1:
                    return 2;

                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas1_Name:
                    // Twenty-eight entries: the LEFT head plus the 27 entries of the four gases
                    // that follow it in GetParaAccess (PAR_EquivalenceGasList_Gas1_Molmass to
                    // PAR_EquivalenceGasList_Gas4_ViscosityFactor).
                    return 28;

                // Ten entries: I01 itself plus PAR_DIConfig_I02 to PAR_DIConfig_I10. GetParaAccess
                // gives those nine followers LEVEL5_PARTIALLY_SHOW with no guard.
                case (int)ParaListEntry.PAR_DIConfig_I01:
                    return 10;

                // The size depends on IsIO1500 at the time of the call. It is 16 (O1 to O16) with
                // the flag set and 8 (O1 to O8) without it. GetParaAccess hides PAR_DOConfig_O9 to
                // O16 under the same flag, so the list gets shorter and its extra members become
                // hidden together.
                case (int)ParaListEntry.PAR_DOConfig_O1:
                    if (IsIO1500 == true)
                    {
                        return 16;
                    }
                    else
                    {
                        return 8;
                    }

                // Eight entries: PAR_WarningsShownAsErrors_1 plus _2 to _8. All eight share the
                // WarningsShownAsErrors.bConsistent guard in GetParaAccess.
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_1:
                    return 8;

                // Followers also land here, so -1 alone cannot tell a trailing list member apart
                // from a standalone parameter.
                default:
                    return -1; // no list attached
            }
        }

        /// <summary>
        /// Returns the user level for one parameter index as seen from DestView. Most cases have
        /// the same shape: a head or standalone entry reads its own Settings.*_UserLevel, a
        /// follower returns LEVEL5_PARTIALLY_SHOW, and either one becomes LEVEL6_SHOW_NEVER when
        /// its guard is false. DestView is read only in the equivalence-gas list cases. Every case,
        /// including the default, writes ret before the single return at the end.
        /// </summary>
        public static FormMain.UserLevel GetParaAccess(int Index, AccessLevelForView DestView)
        {
            FormMain.UserLevel ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;

            // Each case ends in break, so there is no fall-through between different guards.
            // Stacked case labels are used only where several indices share exactly the same body.
            switch (Index)
            {
                // The trigger head has no guard, so on every device variant it reads
                // Settings.TriggerMBARLS_UserLevel.
                case (int)ParaListEntry.PAR_Trigger1:
                    ret = Settings.TriggerMBARLS_UserLevel;
                    break;
                // The sub-entries that follow a head index.
                case (int)ParaListEntry.PAR_Trigger2:
                case (int)ParaListEntry.PAR_Trigger3:
                case (int)ParaListEntry.PAR_Trigger4:
                    // The followers get a fixed level and never read TriggerMBARLS_UserLevel, so
                    // changing that setting moves only PAR_Trigger1.
                    ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    break;
                // PAR_Date reads Settings.DateTime_UserLevel, while PAR_Time below returns the
                // fixed LEVEL5_PARTIALLY_SHOW used for trailing list members.
                // GetParaListArrayCount nevertheless gives -1 for PAR_Date.
                case (int)ParaListEntry.PAR_Date:
                    ret = Settings.DateTime_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Time:
                    ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    break;
                case (int)ParaListEntry.PAR_TLintern:
                    ret = Settings.TLintern_UserLevel;
                    break;
                // The mass-less entry checks TLexternVACnoMass.bConsistent, while the _M2 to _M4
                // triple checks TLexternVAC.bConsistent. Both read Settings.TLexternVAC_UserLevel,
                // so the two flags decide independently which of them is hidden while sharing one
                // configured level.
                case (int)ParaListEntry.PAR_TLexternVAC:
                    if (TLexternVACnoMass.bConsistent == true)
                    {
                        ret = Settings.TLexternVAC_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case (int)ParaListEntry.PAR_TLexternVAC_M2:
                    if (TLexternVAC.bConsistent == true)
                    {
                        ret = Settings.TLexternVAC_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // M3 and M4 repeat the M2 guard but return the fixed level. When
                // TLexternVAC.bConsistent is false, the whole triple becomes LEVEL6_SHOW_NEVER
                // together.
                case (int)ParaListEntry.PAR_TLexternVAC_M3:
                case (int)ParaListEntry.PAR_TLexternVAC_M4:
                    if (TLexternVAC.bConsistent == true)
                    {
                        ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // The mass-less sniffer entry checks only its own flag and IsSlimFast. Unlike the
                // _M2 case below, it has no Zenridor term, so on a Zenridor without a sniffer it
                // can still return Settings.TLexternSNIF_UserLevel.
                case (int)ParaListEntry.PAR_TLexternSNIFF:
                    if ((TLexternSNIFnoMass.bConsistent == true) && !IsSlimFast)
                    {
                        ret = Settings.TLexternSNIF_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // Worked case for the guard below, with the flag consistent and IsSlimFast false.
                // A Zenridor with a sniffer has IsZenridor true and IsZenridorWithSniff true, so
                // (false || true) is true and the Settings level is returned. A Zenridor without a
                // sniffer gives (false || false), which is false, so the result is
                // LEVEL6_SHOW_NEVER.
                case (int)ParaListEntry.PAR_TLexternSNIFF_M2:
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
                case (int)ParaListEntry.PAR_TLexternSNIFF_M3:
                case (int)ParaListEntry.PAR_TLexternSNIFF_M4:
                    // This guard is a copy of the M2 guard, repeated word for word. If one copy is
                    // edited and the other is not, M3 and M4 could be shown while M2 is hidden, or
                    // the other way round.
                    if ((TLexternSNIF.bConsistent == true) && (IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;

                // The vacuum calibration-factor triple has no guard of any kind. M2 reads
                // Settings.CalibrationFactorVAC_UserLevel on every variant, and M3 and M4 always
                // return LEVEL5_PARTIALLY_SHOW.
                case (int)ParaListEntry.PAR_CalFactorVAC_M2:
                    ret = Settings.CalibrationFactorVAC_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_CalFactorVAC_M3:
                case (int)ParaListEntry.PAR_CalFactorVAC_M4:
                    ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    break;
                // The sniffer calibration factor has no bConsistent check. Only the
                // SlimFast/Zenridor-with-sniffer variant rule decides whether it is hidden.
                case (int)ParaListEntry.PAR_CalFactorSNIFF_M2:
                    if ((IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = Settings.CalibrationFactorSNIF_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case (int)ParaListEntry.PAR_CalFactorSNIFF_M3:
                case (int)ParaListEntry.PAR_CalFactorSNIFF_M4:
                    if ((IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case (int)ParaListEntry.PAR_CalFactorXL_M2:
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
                // The M3 and M4 followers copy the XL head guard, so on any Zenridor the whole XL
                // triple is LEVEL6_SHOW_NEVER.
                case (int)ParaListEntry.PAR_CalFactorXL_M3:
                case (int)ParaListEntry.PAR_CalFactorXL_M4:
                    if ((CalibrationFactorXL.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // The chamber volume needs its own flag, must not be on SlimFast, and must not be
                // on any Zenridor. Here IsZenridorWithSniff does not matter.
                case (int)ParaListEntry.PAR_ChamberVolume:
                    if ((ChamberVolume.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.ChamberVolume_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // This standalone entry uses the same three-part guard as the chamber volume. When
                // that guard passes, it returns the fixed LEVEL5_PARTIALLY_SHOW instead of a
                // Settings level.
                case (int)ParaListEntry.PAR_AccumulationStatus:
                    if ((AccumulationStatus.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // The vacuum machine-factor triple is unguarded, like the vacuum calibration
                // factors. The sniffer machine factor below carries the sniffer variant rule
                // instead.
                case (int)ParaListEntry.PAR_MachineFactor_M2:
                    ret = Settings.MachineFactorVAC_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_MachineFactor_M3:
                case (int)ParaListEntry.PAR_MachineFactor_M4:
                    ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    break;
                // PAR_SniffFactor_M2 reads Settings.MachineFactorSNIF_UserLevel, which is the
                // sniffer counterpart of MachineFactorVAC_UserLevel above.
                case (int)ParaListEntry.PAR_SniffFactor_M2:
                    if ((IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = Settings.MachineFactorSNIF_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case (int)ParaListEntry.PAR_SniffFactor_M3:
                case (int)ParaListEntry.PAR_SniffFactor_M4:
                    if ((IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // The emission current depends only on EmissionSetCurrent.bConsistent. No device
                // variant can hide it.
                case (int)ParaListEntry.PAR_EmissionCur:
                    if (EmissionSetCurrent.bConsistent == true)
                    {
                        ret = Settings.EmissionSetCurrent_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // The filter settings are hidden only on SlimFast. On all other variants,
                // including Zenridor, they read Settings.LeakrateThresholdFilter_UserLevel.
                case (int)ParaListEntry.PAR_FilterSettings:
                    if (IsSlimFast == false)
                    {
                        ret = Settings.LeakrateThresholdFilter_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // The gas-percentage triple combines its own bConsistent flag with the sniffer
                // variant rule. The M3/M4 case below repeats both parts.
                case (int)ParaListEntry.PAR_GasPercentage_M2:
                    if ((GasPercentage.bConsistent == true) && (IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = Settings.GasPercentage_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case (int)ParaListEntry.PAR_GasPercentage_M3:
                case (int)ParaListEntry.PAR_GasPercentage_M4:
                    if ((GasPercentage.bConsistent == true) && (IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // The equivalence-gas factor triple follows the same pattern as the gas
                // percentage, guarded by EquivalenceGasFactorSNIF.bConsistent.
                case (int)ParaListEntry.PAR_EquivalenceGasFactorSNIF_M2:
                    if ((EquivalenceGasFactorSNIF.bConsistent == true) && (IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = Settings.EquivalenceGasFactorSNIF_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case (int)ParaListEntry.PAR_EquivalenceGasFactorSNIF_M3:
                case (int)ParaListEntry.PAR_EquivalenceGasFactorSNIF_M4:
                    if ((EquivalenceGasFactorSNIF.bConsistent == true) && (IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // The molar-mass triple follows the same pattern again, guarded by
                // MolarMassEquivalenceGas.bConsistent.
                case (int)ParaListEntry.PAR_MolarMassEquivalenceGas_M2:
                    if ((MolarMassEquivalenceGas.bConsistent == true) && (IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = Settings.MolarMassEquivalenceGas_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case (int)ParaListEntry.PAR_MolarMassEquivalenceGas_M3:
                case (int)ParaListEntry.PAR_MolarMassEquivalenceGas_M4:
                    if ((MolarMassEquivalenceGas.bConsistent == true) && (IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // The resistor value is unguarded and reads Settings.Value500GOhm_UserLevel on
                // every variant.
                case (int)ParaListEntry.PAR_ResistorValue:
                    ret = Settings.Value500GOhm_UserLevel;
                    break;
                // Four conditions must all hold: the entry's own flag, not SlimFast, not IsAccu
                // and not IsModeSniffer. For example, with the flag consistent but IsModeSniffer
                // true, the result is LEVEL6_SHOW_NEVER. This guard has no Zenridor term.
                case (int)ParaListEntry.PAR_IZero3TimeConstant:
                    if ((IZero3TimeConstant.bConsistent == true) && (IsSlimFast == false) && (IsAccu == false) && (IsModeSniffer == false))
                    {
                        ret = Settings.IZero3TimeConstantH2_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // The minimum and maximum sniffer pressure have no bConsistent flag. Only the
                // sniffer variant rule applies, so both appear or disappear together.
                case (int)ParaListEntry.PAR_MinPressureSniff:
                    if ((IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = Settings.MinPressureSniffer_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case (int)ParaListEntry.PAR_MaxPressureSniff:
                    if ((IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = Settings.MaxPressureSniffer_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // The XL sniffer pressure limits require their own flag and exclude every
                // Zenridor, matching the XL calibration factors.
                case (int)ParaListEntry.PAR_MinPressureXLSniff:
                    if ((MinPressureXLSniffer.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.MinPressureXLSniffer_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case (int)ParaListEntry.PAR_MaxPressureXLSniff:
                    if ((MaxPressureXLSniffer.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.MaxPressureXLSniffer_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // The AQ-mode pressure limits use the same three-part guard: own flag, not
                // SlimFast, not Zenridor.
                case (int)ParaListEntry.PAR_MinPressureAQMode:
                    if ((MinPressureAQMode.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.MinPressureAQMode_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case (int)ParaListEntry.PAR_MaxPressureAQMode:
                    if ((MaxPressureAQMode.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.MaxPressureAQMode_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // The bus address is unguarded and reads Settings.BusModulAddress_UserLevel.
                case (int)ParaListEntry.PAR_BusAddress:
                    ret = Settings.BusModulAddress_UserLevel;
                    break;
                // LOWER heads a two-entry list and reads Settings.LeakrateLimitsVAC_UserLevel
                // without a guard. UPPER, its follower, is likewise unguarded.
                case (int)ParaListEntry.PAR_LRLimitVAC_LOWER:
                    ret = Settings.LeakrateLimitsVAC_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_LRLimitVAC_UPPER:
                    ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    break;
                // The sniffer lower limit uses the sniffer variant rule with no bConsistent flag.
                // Its UPPER follower below repeats that rule.
                case (int)ParaListEntry.PAR_LRLimitSNIF_LOWER:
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
                case (int)ParaListEntry.PAR_LRLimitSNIF_UPPER:
                    if ((IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // The active trigger is hidden only on Accu devices, with IsAccu true giving
                // LEVEL6_SHOW_NEVER. It does not depend on SlimFast or Zenridor.
                case (int)ParaListEntry.PAR_ActiveTrigger:
                    if (IsAccu == false)
                    {
                        ret = Settings.TriggerIndex_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // From here to PAR_ShowCalNote, every entry is unguarded and reads a Settings
                // level of its own. The _P1/_P2/_P3 entries here are separate settings, each with
                // its own level, and none of them is a list follower.
                case (int)ParaListEntry.PAR_Audio_P1:
                    ret = Settings.VolumeRC_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Audio_P2:
                    ret = Settings.AudioMode_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Brightness:
                    ret = Settings.BackLightLevel_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Graph_view_P1:
                    ret = Settings.Q_t_graph_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Graph_view_P2:
                    ret = Settings.GraphShowValue_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Language:
                    ret = Settings.Language_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_LimitDSP_P1:
                    ret = Settings.HighLimitDecade_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_LimitDSP_P3:
                    ret = Settings.LowLimitDecade_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Messages:
                    ret = Settings.ShowWarnings_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_ShowCalRequest:
                    ret = Settings.ShowCalRequest_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_ShowCalNote:
                    ret = Settings.ShowCalNote_UserLevel;
                    break;
                // Peak hold mode and time are hidden on SlimFast and on every Zenridor. Neither
                // has a bConsistent check.
                case (int)ParaListEntry.PAR_PeakHoldMode:
                    if ((IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.PeakHoldMode_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case (int)ParaListEntry.PAR_PeakHoldTime:
                    if ((IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.PeakHoldTime_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case (int)ParaListEntry.PAR_Power:
                    ret = Settings.BacklightOffTime_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Recorder_P1:
                    ret = Settings.RecordData_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Recorder_P2:
                    ret = Settings.RecordInterval_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Recorder_P3:
                    ret = Settings.MemoryLocationUSB_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Scale_P1:
                    ret = Settings.LogOrdinateScale_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Scale_P2:
                    ret = Settings.DecadeCnt_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Scale_P3:
                    ret = Settings.AutoScale_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_TimeBase:
                    ret = Settings.TimeBase_UserLevel;
                    break;
                // The vacuum display unit is unguarded. The sniffer display unit below adds IsAccu
                // to the sniffer variant rule.
                case (int)ParaListEntry.PAR_UnitsDisp_P1:
                    ret = Settings.LeakUnitDispVAC_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_UnitsDisp_P2:
                    // Worked case: an Accu device with IsSlimFast false and IsZenridor false still
                    // gets LEVEL6_SHOW_NEVER, because the IsAccu == false term fails before the
                    // Zenridor term is looked at.
                    if ((IsSlimFast == false) && (IsAccu == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = Settings.LeakUnitDispSNIF_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case (int)ParaListEntry.PAR_UnitsDisp_P3:
                    ret = Settings.PressureUnitDisp_UserLevel;
                    break;
                // The volume unit is hidden on SlimFast and on every Zenridor. It has no own-flag
                // check.
                case (int)ParaListEntry.PAR_VolumeUnitDisp:
                    if ((IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.VolumeUnitDisp_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // The three warning entries map in order to Settings.ErrorInfoLevel0, 1 and 2,
                // with no guard.
                case (int)ParaListEntry.PAR_Warnings_P1:
                    ret = Settings.ErrorInfoLevel0_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Warnings_P2:
                    ret = Settings.ErrorInfoLevel1_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Warnings_P3:
                    ret = Settings.ErrorInfoLevel2_UserLevel;
                    break;
                // The gas-index selector uses the same variant rule as the equivalence-gas list.
                // It does not look at DestView, so unlike the list it can appear in
                // PARAMETER_LIST_VIEW.
                case (int)ParaListEntry.PAR_EquivalenceGasIndex:
                    if ((IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.EquivalenceGasIndex_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // The device variant is checked first, so on SlimFast or Zenridor the view does
                // not matter and the result is always LEVEL6_SHOW_NEVER. Otherwise, for example on
                // a standard device, PARAMETER_LIST_VIEW gives LEVEL6_SHOW_NEVER and any other
                // AccessLevelForView value gives Settings.EquivalenceGas_UserLevel.
                case (int)ParaListEntry.PAR_EquivalenceGasList_Gas1_Name:
                    if ((IsSlimFast == false) && (IsZenridor == false))
                    {
                        if (DestView == AccessLevelForView.PARAMETER_LIST_VIEW)
                        {
                            ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER; // "only" shown in UserLevel View
                        }
                        else
                        {
                            ret = Settings.EquivalenceGas_UserLevel;
                        }
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // These are the 27 trailing entries of the equivalence-gas list, so the head plus
                // these 27 makes the count of 28. They follow the view rule and the variant
                // conditions of the head.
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
                    if ((IsSlimFast == false) && (IsZenridor == false))
                    {
                        if (DestView == AccessLevelForView.PARAMETER_LIST_VIEW)
                        {
                            ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER; // "only" shown in UserLevel View
                        }
                        else
                        {
                            // The followers do not read Settings.EquivalenceGas_UserLevel. Outside
                            // the parameter list view they always get the fixed level, whatever
                            // level is set for the head.
                            ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                        }
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;

                // The two amplifier-range entries and alternating monitoring are unguarded. Each
                // reads its own Settings level.
                case (int)ParaListEntry.PAR_AmplifierRange_P1:
                    ret = Settings.AmplifierControlLocation_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_AmplifierRange_P2:
                    ret = Settings.AmplifierRange_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_AmplifierAlternatingMonitoring:
                    ret = Settings.AmplifierAlternatingMonitoring_UserLevel;
                    break;
                // The amplifier test at calibration is gated only by its own bConsistent flag.
                case (int)ParaListEntry.PAR_AmplifierTestAtCal:
                    if (AmplifierTestAtCal.bConsistent == true) 
                    { 
                        ret = Settings.AmplifierTestAtCal_UserLevel; 
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // P1, P2 and P3 read the M2, M3 and M4 anode-voltage levels, each gated by its own
                // flag. The MassA/B/C entries below have separate flags but read the same three
                // Settings values. Changing AnodeVoltageM2_UserLevel therefore moves both P1 and
                // MassA.
                case (int)ParaListEntry.PAR_AnodeVolt_P1:
                    if (AnodeVoltageM2.bConsistent == true) 
                    { 
                        ret = Settings.AnodeVoltageM2_UserLevel; 
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // MassA is gated by AnodeVoltageMassA.bConsistent, independently of
                // AnodeVoltageM2.bConsistent. Either or both of the two can be visible.
                case (int)ParaListEntry.PAR_AnodeVolt_MassA:
                    if (AnodeVoltageMassA.bConsistent == true)
                    {
                        ret = Settings.AnodeVoltageM2_UserLevel; // MASS A is Mass 2 if exists or shown instead
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case (int)ParaListEntry.PAR_AnodeVolt_P2:
                    if (AnodeVoltageM3.bConsistent == true) 
                    { 
                        ret = Settings.AnodeVoltageM3_UserLevel; 
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case (int)ParaListEntry.PAR_AnodeVolt_MassB:
                    if (AnodeVoltageMassB.bConsistent == true)
                    {
                        ret = Settings.AnodeVoltageM3_UserLevel; // MASS B is Mass 3 if exists or shown instead
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case (int)ParaListEntry.PAR_AnodeVolt_P3:
                    if (AnodeVoltageM4.bConsistent == true) 
                    { 
                        ret = Settings.AnodeVoltageM4_UserLevel; 
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case (int)ParaListEntry.PAR_AnodeVolt_MassC:
                    if (AnodeVoltageMassC.bConsistent == true)
                    {
                        ret = Settings.AnodeVoltageM4_UserLevel; // MASS C is Mass 4 if exists or shown instead
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // P1 heads a two-entry list and reads Settings.AnalogOutputsConfigIO_UserLevel. P2
                // is its fixed-level follower.
                case (int)ParaListEntry.PAR_AOConfig_P1:
                    ret = Settings.AnalogOutputsConfigIO_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_AOConfig_P2:
                    ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    break;                    
                // The two scale entries are not a list: each reads its own Settings level and has
                // no guard.
                case (int)ParaListEntry.PAR_AOScale_P1:
                    ret = Settings.AnalogOutputsScaleIO_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_AOScale_P2:
                    ret = Settings.AnalogOutputsUpperExpIO_UserLevel;
                    break;
                // The auto standby interval uses the usual three-part guard: own flag, not
                // SlimFast, not Zenridor.
                case (int)ParaListEntry.PAR_AutoStandbyInterval:
                    if ((AutoStandbyInterval.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.AutoStandbyInterval_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // The calibration inquiry is unguarded.
                case (int)ParaListEntry.PAR_Calibration:
                    ret = Settings.CalibrationInquiry_UserLevel;
                    break;
                // CalMate mode is hidden on SlimFast and on any Zenridor. It has no own-flag
                // check.
                case (int)ParaListEntry.PAR_CalMateMode:
                    if ((IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.CalMateMode_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // The calibration messages are gated only by CalibrationMessages.bConsistent.
                case (int)ParaListEntry.PAR_CALmessages:
                    if (CalibrationMessages.bConsistent == true)
                    {
                        ret = Settings.CalibrationMessages_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // The cathode selection is unguarded.
                case (int)ParaListEntry.PAR_Cathode:
                    ret = Settings.CathodeSelection_UserLevel;
                    break;
                // The compatibility mode uses the variant-only rule, with no exception for a
                // Zenridor with a sniffer.
                case (int)ParaListEntry.PAR_Compatibility:
                    if ((IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.CompatibilityMode_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // The device selection reads Settings.SwitchInterfaceProtocol_UserLevel and has no
                // guard.
                case (int)ParaListEntry.PAR_DeviceSelection:
                    ret = Settings.SwitchInterfaceProtocol_UserLevel;
                    break;
                // The digital-input head is unguarded. Its nine followers below are unguarded as
                // well, so all ten inputs share one visibility pattern.
                case (int)ParaListEntry.PAR_DIConfig_I01:
                    ret = Settings.IOPLCInputConfig_UserLevel;
                    break;

                /* no parameter list */
                case (int)ParaListEntry.PAR_DIConfig_I02:
                case (int)ParaListEntry.PAR_DIConfig_I03:
                case (int)ParaListEntry.PAR_DIConfig_I04:
                case (int)ParaListEntry.PAR_DIConfig_I05:
                case (int)ParaListEntry.PAR_DIConfig_I06:
                case (int)ParaListEntry.PAR_DIConfig_I07:
                case (int)ParaListEntry.PAR_DIConfig_I08:
                case (int)ParaListEntry.PAR_DIConfig_I09:
                case (int)ParaListEntry.PAR_DIConfig_I10:
                    ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    break;
                // The digital-output head and O2 to O8 are unguarded. These eight entries are the
                // list when IsIO1500 is false.
                case (int)ParaListEntry.PAR_DOConfig_O1:
                    ret = Settings.IOPLCOutputConfig_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_DOConfig_O2:
                case (int)ParaListEntry.PAR_DOConfig_O3:
                case (int)ParaListEntry.PAR_DOConfig_O4:
                case (int)ParaListEntry.PAR_DOConfig_O5:
                case (int)ParaListEntry.PAR_DOConfig_O6:
                case (int)ParaListEntry.PAR_DOConfig_O7:
                case (int)ParaListEntry.PAR_DOConfig_O8:
                    ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    break;
                // These eight outputs exist only in the 16-entry list. For example, with IsIO1500
                // false, GetParaListArrayCount gives 8 and each of O9 to O16 gives
                // LEVEL6_SHOW_NEVER.
                case (int)ParaListEntry.PAR_DOConfig_O9:
                case (int)ParaListEntry.PAR_DOConfig_O10:
                case (int)ParaListEntry.PAR_DOConfig_O11:
                case (int)ParaListEntry.PAR_DOConfig_O12:
                case (int)ParaListEntry.PAR_DOConfig_O13:
                case (int)ParaListEntry.PAR_DOConfig_O14:
                case (int)ParaListEntry.PAR_DOConfig_O15:
                case (int)ParaListEntry.PAR_DOConfig_O16:
                    if (IsIO1500 == true)
                    {
                        ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // EcoBoost uses the same SlimFast, Accu and sniffer-mode exclusions as
                // PAR_IZero3TimeConstant, but without any bConsistent flag.
                case (int)ParaListEntry.PAR_EcoBoost:
                    if ((IsSlimFast == false) && (IsAccu == false) && (IsModeSniffer == false))
                    {
                        ret = Settings.ZeroModeEcoBoost_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case (int)ParaListEntry.PAR_Emission:
                    ret = Settings.EmissionOnOff_UserLevel;
                    break;
                // The fieldbus profile is gated only by FieldBusProfile.bConsistent.
                case (int)ParaListEntry.PAR_FieldbusProfile:
                    if (FieldBusProfile.bConsistent == true)
                    {
                        ret = Settings.FieldBusProfile_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // The leak-rate filter is unguarded. PAR_FilterSettings above is the entry that is
                // hidden on SlimFast.
                case (int)ParaListEntry.PAR_Filter:
                    ret = Settings.LeakrateFilter_UserLevel;
                    break;
                // Flow control uses the three-part guard with its own flag.
                case (int)ParaListEntry.PAR_FlowControl:
                    if ((FlowControl.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.FlowControl_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // The I/O audio volume and the alarm type appear only when IsIO1500 is true, like
                // the upper digital outputs.
                case (int)ParaListEntry.PAR_IOAudioVolume:
                    if (IsIO1500 == true)
                    {
                        ret = Settings.SpeakerVolume_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case (int)ParaListEntry.PAR_IOAudioAlarmType:
                    if (IsIO1500 == true)
                    {
                        ret = Settings.AudioAlarmType_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // The I/O protocol, the leak-rate correction, the maintenance switch and the mass
                // are unguarded. Note that PAR_LRCorrection reads
                // Settings.MachineFactorStandby_UserLevel.
                case (int)ParaListEntry.PAR_IOProtocol:
                    ret = Settings.ProtocolIO_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_LRCorrection:
                    ret = Settings.MachineFactorStandby_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_MaintenanceOnOff:
                    ret = Settings.MaintenanceOnOff_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Masse:
                    ret = Settings.Mass_UserLevel;
                    break;
                // Measurement time and AQ zero time each use the three-part guard with their own
                // flag.
                case (int)ParaListEntry.PAR_MeasurementTime:
                    if ((MeasurementTime.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.MeasurementTime_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case (int)ParaListEntry.PAR_ZeroTimeAQ:
                    if ((ZeroTimeAQ.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.ZeroTimeAQ_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // This is the only guard in the method that requires IsSL3000 to be true, in
                // addition to the own flag, not SlimFast and not Zenridor. With IsSL3000 false the
                // result is LEVEL6_SHOW_NEVER even when all other terms pass.
                case (int)ParaListEntry.PAR_RangeDownDelay500GOhm:
                    if ((RangeDownDelay500GOhm.bConsistent == true) && (IsSL3000 == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.RangeDownDelay500GOhm_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // Search mode uses the three-part guard with its own flag.
                case (int)ParaListEntry.PAR_SearchMode:
                    if ((SearchMode.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.SearchMode_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // The sniffer zero key has no own flag and follows the sniffer variant rule. The
                // flow key below needs its own flag and excludes every Zenridor.
                case (int)ParaListEntry.PAR_SnifferKey:
                    if ((IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = Settings.SnifferZeroKeyEnable_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case (int)ParaListEntry.PAR_SnifferKeyFlow:
                    if ((SnifferFlowKeyEnable.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.SnifferFlowKeyEnable_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // Each one checks its own sniffer LED flag together with the usual SlimFast and
                // Zenridor exclusions.
                case (int)ParaListEntry.PAR_SnifferLEDAlarmConfig:
                    if ((SnifferLEDAlarmConfig.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.SnifferLEDAlarmConfig_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case (int)ParaListEntry.PAR_SnifferLEDBrightness:
                    if ((SnifferLEDBrightness.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.SnifferLEDBrightness_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case (int)ParaListEntry.PAR_SnifferBeep:
                    if ((SnifferBeep.bConsistent == true) && (IsSlimFast == false) && (IsZenridor == false))
                    {
                        ret = Settings.SnifferBeep_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // Unlike the LED and beep entries just above, sniffer detection allows a Zenridor
                // that has a sniffer. This matches the (IsZenridor == false) ||
                // (IsZenridorWithSniff == true) rule.
                case (int)ParaListEntry.PAR_SnifferDetection:
                    if ((SnifferDetection.bConsistent == true) && (IsSlimFast == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = Settings.SnifferDetection_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;

                // Start/stop and the TMP on/off switch are unguarded. Only the two other TMP
                // entries depend on IsTellerixTMP.
                case (int)ParaListEntry.PAR_StartStop:
                    ret = Settings.Start_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_TMP_P1:
                    ret = Settings.TMPOnOff_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_TMP_P2:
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
                // The fan output uses the same IsTellerixTMP check as the frequency entry above.
                case (int)ParaListEntry.PAR_TMP_P3:
                    if (IsTellerixTMP == false)
                    {
                        ret = Settings.TMPFanOutput_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // The vacuum interface unit is unguarded. The sniffer interface unit below uses
                // the same four-part guard as PAR_UnitsDisp_P2.
                case (int)ParaListEntry.PAR_UnitsInterface_P1:
                    ret = Settings.LeakUnitVac_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_UnitsInterface_P2:
                    if ((IsSlimFast == false) && (IsAccu == false) && ((IsZenridor == false) || (IsZenridorWithSniff == true)))
                    {
                        ret = Settings.LeakUnitSnif_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case (int)ParaListEntry.PAR_UnitsInterface_P3:
                    ret = Settings.PressureUnit_UserLevel;
                    break;
                // The operation-mode selector is hidden only on SlimFast.
                case (int)ParaListEntry.PAR_VAC_SNIFF:
                    if (IsSlimFast == false)
                    {
                        ret = Settings.OperationMode_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // The internal test-leak valve entry is unguarded. The gas-ballast entry below is
                // hidden only on SlimFast.
                case (int)ParaListEntry.PAR_Valves_P1:
                    ret = Settings.InternalTestleakOpCl_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_Valves_P2:
                    if (IsSlimFast == false)
                    {
                        ret = Settings.GasballastMode_UserLevel;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // The head reads Settings.WarningsShownAsErrors_UserLevel. The seven followers
                // check the same flag, so when it is false all eight entries become
                // LEVEL6_SHOW_NEVER together.
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_1:
                    if (WarningsShownAsErrors.bConsistent == true) 
                    { 
                        ret = Settings.WarningsShownAsErrors_UserLevel; 
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_2:
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_3:
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_4:
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_5:
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_6:
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_7:
                case (int)ParaListEntry.PAR_WarningsShownAsErrors_8:
                    if (WarningsShownAsErrors.bConsistent == true)
                    {
                        ret = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                    }
                    else
                    {
                        ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    }
                    break;
                // The four zero-related entries are unguarded. Each reads its own Settings level.
                case (int)ParaListEntry.PAR_Zero:
                    ret = Settings.ZeroOnOff_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_ZeroSettings_P1:
                    ret = Settings.ZeroWithStart_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_ZeroSettings_P2:
                    ret = Settings.ZeroMode_UserLevel;
                    break;
                case (int)ParaListEntry.PAR_ZeroTime:
                    ret = Settings.ZeroTime_UserLevel;
                    break;
                // Any index without a case here, whether an unlisted ParaListEntry or an arbitrary
                // integer, gets LEVEL6_SHOW_NEVER. An entry therefore needs its own case to
                // receive any other level.
                default:
                    ret = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                    break;

            } /* switch */

            // Every branch above has already written ret, so the value returned comes from the
            // case that matched.
            return ret;

        } /* GetParaAccess */

	} /* Param */

} /* LDS3000RC */
