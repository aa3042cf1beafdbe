namespace LDS3000RC
{
    public partial class FormScale
    {
        /// <summary>
        /// Sets the Enabled state of the three setting rows and of pictureBoxRight for the screen
        /// chosen by FormVersion. The inputs are ActiveUserLevel, whether each parameter is
        /// writable, and the current values. Row N always uses buttonSubNLeft and buttonSubNRight
        /// with labelSubCaptionN and labelSubValueN. Most branches only switch controls on. Any
        /// control a branch does not touch keeps the Enabled state it had on entry, so the controls
        /// must already be in their base state before this runs.
        /// </summary>
        private void CheckSetUserLevel()
        {
            // Used only on the analog output screen, as the ValSet index of the output being
            // checked.
            byte num;

            switch (FormVersion)
            {
                // The trigger index is clamped to Settings.TriggerIndex_Min and
                // Settings.TriggerIndex_Max.
                case FormScaleSetting.ActiveTrigger: // 'Active trigger'

                    if (ActiveUserLevel >= Settings.TriggerIndex_UserLevel)
                    {
                        pictureBoxRight.Enabled = true;
                        if (TriggerIndexSav <= Settings.TriggerIndex_Min)
                        {
                            buttonSub1Left.Enabled = false;
                        }
                        else
                        {
                            buttonSub1Left.Enabled = true;
                        }

                        if (TriggerIndexSav >= Settings.TriggerIndex_Max)
                        {
                            buttonSub1Right.Enabled = false;
                        }
                        else
                        {
                            buttonSub1Right.Enabled = true;
                        }
                    }
                    break;
                case FormScaleSetting.Audio: // 'Audio'

                    // Volume is clamped to the Settings volume limits, and the audio mode below
                    // has its own user level and limits.
                    if (ActiveUserLevel >= Settings.VolumeRC_UserLevel)
                    {
                        pictureBoxRight.Enabled = true;
                        if (VolumeRCSav <= Settings.VolumeRC_Min)
                        {
                            buttonSub1Left.Enabled = false;
                        }
                        else
                        {
                            buttonSub1Left.Enabled = true;
                        }

                        if (VolumeRCSav >= Settings.VolumeRC_Max)
                        {
                            buttonSub1Right.Enabled = false;
                        }
                        else
                        {
                            buttonSub1Right.Enabled = true;
                        }
                    }

                    // pictureBoxRight is set true again here. It is on if either audio row is
                    // editable at this level.
                    if (ActiveUserLevel >= Settings.AudioMode_UserLevel)
                    {
                        pictureBoxRight.Enabled = true;
                        if (AudioModeSav <= Settings.AudioMode_Min)
                        {
                            buttonSub2Left.Enabled = false;
                        }
                        else
                        {
                            buttonSub2Left.Enabled = true;
                        }

                        if (AudioModeSav >= Settings.AudioMode_Max)
                        {
                            buttonSub2Right.Enabled = false;
                        }
                        else
                        {
                            buttonSub2Right.Enabled = true;
                        }
                    }
                    break;
                case FormScaleSetting.Brightness: // 'Brightness display/scale'

                    // The brightness percent limits come from Settings and are scaled by ten
                    // before comparing.
                    if (ActiveUserLevel >= Settings.BackLightLevel_UserLevel)
                    {
                        pictureBoxRight.Enabled = true;
                        // The saved brightness is held at one tenth of the percent scale, so both
                        // percent limits are divided by 10 to compare like with like. For example,
                        // a maximum of 100 percent is compared as 10.
                        if (BrightnessPrzSav_d10 <= Settings.BackLightLevel_MinPrz / 10)
                        {
                            buttonSub1Left.Enabled = false;
                        }
                        else
                        {
                            buttonSub1Left.Enabled = true;
                        }

                        if (BrightnessPrzSav_d10 >= Settings.BackLightLevel_MaxPrz / 10)
                        {
                            buttonSub1Right.Enabled = false;
                        }
                        else
                        {
                            buttonSub1Right.Enabled = true;
                        }
                    }
                    break;
                case FormScaleSetting.Graph_view: // 'Graph display'
                    // Two-state rows like these have no end checks. Both arrows stay on whenever
                    // the user level allows.
                    if (ActiveUserLevel >= Settings.Q_t_graph_UserLevel)
                    {
                        pictureBoxRight.Enabled = true;
                        buttonSub1Left.Enabled = true;
                        buttonSub1Right.Enabled = true;
                    }

                    if (ActiveUserLevel >= Settings.GraphShowValue_UserLevel)
                    {
                        pictureBoxRight.Enabled = true;
                        buttonSub2Left.Enabled = true;
                        buttonSub2Right.Enabled = true;
                    }
                    break;
                case FormScaleSetting.Language: // 'Language'

                    // The language lower end is index 0.
                    if (ActiveUserLevel >= Settings.Language_UserLevel)
                    {
                        pictureBoxRight.Enabled = true;
                        if (LanguageIndexSav <= 0)
                        {
                            buttonSub1Left.Enabled = false;
                        }
                        else
                        {
                            buttonSub1Left.Enabled = true;
                        }

                        // Languages are indexed from 0 to Program.language_string.Length - 1. For
                        // example, with 4 strings the right arrow locks at index 3.
                        if (LanguageIndexSav >= Program.language_string.Length - 1)
                        {
                            buttonSub1Right.Enabled = false;
                        }
                        else
                        {
                            buttonSub1Right.Enabled = true;
                        }
                    }
                    break;
                case FormScaleSetting.LimitDSP: // 'Limiting marks display'

                    // The high and low limit rows each have their own user level and decade
                    // limits.
                    if (ActiveUserLevel >= Settings.HighLimitDecade_UserLevel)
                    {
                        pictureBoxRight.Enabled = true;
                        if (LimitHighSav <= Settings.HighLimitDecade_Min)
                        {
                            buttonSub1Left.Enabled = false;
                        }
                        else
                        {
                            buttonSub1Left.Enabled = true;
                        }

                        // The right arrow also locks when the two limit exponents are less than
                        // two decades apart. For example, with fLimitMin.Expn at -9 and
                        // fLimitMax.Expn at -8, the test is -8 >= -8, so the arrow is disabled.
                        // With -10 and -8 it stays enabled.
                        if (LimitHighSav >= Settings.HighLimitDecade_Max ||
                            fLimitMin.Expn + 1 >= fLimitMax.Expn)
                        {
                            buttonSub1Right.Enabled = false;
                        }
                        else
                        {
                            buttonSub1Right.Enabled = true;
                        }
                    }

                    if (ActiveUserLevel >= Settings.LowLimitDecade_UserLevel)
                    {
                        pictureBoxRight.Enabled = true;
                        if (LimitLowSav <= Settings.LowLimitDecade_Min)
                        {
                            buttonSub3Left.Enabled = false;
                        }
                        else
                        {
                            buttonSub3Left.Enabled = true;
                        }

                        // This is the same exponent gap test as for the high limit. If either
                        // exponent moves within one decade of the other, both right arrows lock
                        // together.
                        if (LimitLowSav >= Settings.LowLimitDecade_Max ||
                            fLimitMin.Expn + 1 >= fLimitMax.Expn)
                        {
                            buttonSub3Right.Enabled = false;
                        }
                        else
                        {
                            buttonSub3Right.Enabled = true;
                        }
                    }
                    break;
                case FormScaleSetting.Messages: // 'Messages'

                    // The three message switches are enabled independently, each by its own user
                    // level.
                    if (ActiveUserLevel >= Settings.ShowWarnings_UserLevel)
                    {
                        pictureBoxRight.Enabled = true;
                        buttonSub1Left.Enabled = true;
                        buttonSub1Right.Enabled = true;
                    }

                    if (ActiveUserLevel >= Settings.ShowCalRequest_UserLevel)
                    {
                        pictureBoxRight.Enabled = true;
                        buttonSub2Left.Enabled = true;
                        buttonSub2Right.Enabled = true;
                    }

                    if (ActiveUserLevel >= Settings.ShowCalNote_UserLevel)
                    {
                        pictureBoxRight.Enabled = true;
                        buttonSub3Left.Enabled = true;
                        buttonSub3Right.Enabled = true;
                    }
                    break;
                case FormScaleSetting.PeakHold: // 'Peak hold'

                    // The peak hold mode row has no end checks. The hold time row below is clamped
                    // to its Min and Max.
                    if (ActiveUserLevel >= Settings.PeakHoldMode_UserLevel)
                    {
                        pictureBoxRight.Enabled = true;
                        buttonSub1Left.Enabled = true;
                        buttonSub1Right.Enabled = true;
                    }

                    if (ActiveUserLevel >= Settings.PeakHoldTime_UserLevel)
                    {
                        pictureBoxRight.Enabled = true;
                        if (PeakHoldTimeSav <= Settings.PeakHoldTime_Min)
                        {
                            buttonSub2Left.Enabled = false;
                        }
                        else
                        {
                            buttonSub2Left.Enabled = true;
                        }

                        if (PeakHoldTimeSav >= Settings.PeakHoldTime_Max)
                        {
                            buttonSub2Right.Enabled = false;
                        }
                        else
                        {
                            buttonSub2Right.Enabled = true;
                        }
                    }
                    break;
                case FormScaleSetting.Power: // 'Power-save mode'

                    // The backlight off time row is indexed into a table, with index 0 as the
                    // lower end.
                    if (ActiveUserLevel >= Settings.BacklightOffTime_UserLevel)
                    {
                        pictureBoxRight.Enabled = true;
                        if (TimeTableBacklightIndexSav <= 0)
                        {
                            buttonSub1Left.Enabled = false;
                        }
                        else
                        {
                            buttonSub1Left.Enabled = true;
                        }

                        // The backlight time index is bounded by the length of
                        // Program.time_values_backlight. The last valid index is Length - 1.
                        if (TimeTableBacklightIndexSav >= Program.time_values_backlight.Length - 1)
                        {
                            buttonSub1Right.Enabled = false;
                        }
                        else
                        {
                            buttonSub1Right.Enabled = true;
                        }
                    }
                    break;
                case FormScaleSetting.Recorder: // 'Recorder'

                    // The record switch and the USB location row have no end checks. Only the
                    // interval row is bounded.
                    if (ActiveUserLevel >= Settings.RecordData_UserLevel)
                    {
                        pictureBoxRight.Enabled = true;
                        buttonSub1Left.Enabled = true;
                        buttonSub1Right.Enabled = true;
                    }

                    if (ActiveUserLevel >= Settings.RecordInterval_UserLevel)
                    {
                        pictureBoxRight.Enabled = true;
                        if (TimeIntervalIndexSav <= 0)
                        {
                            buttonSub2Left.Enabled = false;
                        }
                        else
                        {
                            buttonSub2Left.Enabled = true;
                        }

                        // The record interval index is bounded by the length of
                        // Program.time_interval. The last valid index is Length - 1.
                        if (TimeIntervalIndexSav >= Program.time_interval.Length - 1)
                        {
                            buttonSub2Right.Enabled = false;
                        }
                        else
                        {
                            buttonSub2Right.Enabled = true;
                        }
                    }

                    if (ActiveUserLevel >= Settings.MemoryLocationUSB_UserLevel)
                    {
                        pictureBoxRight.Enabled = true;
                        buttonSub3Left.Enabled = true;
                        buttonSub3Right.Enabled = true;
                    }
                    break;
                case FormScaleSetting.Scale: // 'Scale'

                    // The log/linear switch row and the auto scale row have no end checks. Only
                    // the decade count is bounded.
                    if (ActiveUserLevel >= Settings.LogOrdinateScale_UserLevel)
                    {
                        pictureBoxRight.Enabled = true;
                        buttonSub1Left.Enabled = true;
                        buttonSub1Right.Enabled = true;
                    }

                    if (ActiveUserLevel >= Settings.DecadeCnt_UserLevel)
                    {
                        pictureBoxRight.Enabled = true;
                        // The decade count can only be stepped while the scale row shows the exact
                        // text "LOG". The comparison is ordinal and case-sensitive, so any other
                        // text on labelSubValue1 locks both decade arrows.
                        if (labelSubValue1.Text == "LOG")
                        {
                            if (DecadeCounterSav <= Settings.DecadeCnt_Min)
                            {
                                buttonSub2Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub2Left.Enabled = true;
                            }

                            if (DecadeCounterSav >= Settings.DecadeCnt_Max)
                            {
                                buttonSub2Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub2Right.Enabled = true;
                            }
                        }
                        else
                        {
                            // When the scale is not LOG, both decade arrows are forced off,
                            // whatever the saved count is.
                            buttonSub2Left.Enabled = false;
                            buttonSub2Right.Enabled = false;
                        }
                    }

                    if (ActiveUserLevel >= Settings.AutoScale_UserLevel)
                    {
                        pictureBoxRight.Enabled = true;
                        buttonSub3Left.Enabled = true;
                        buttonSub3Right.Enabled = true;
                    }
                    break;
                case FormScaleSetting.TimeBase: // 'Time base display'

                    // The time base row is indexed into a string table, with index 0 as the lower
                    // end.
                    if (ActiveUserLevel >= Settings.TimeBase_UserLevel)
                    {
                        pictureBoxRight.Enabled = true;
                        if (TimeBaseIndexSav <= 0)
                        {
                            buttonSub1Left.Enabled = false;
                        }
                        else
                        {
                            buttonSub1Left.Enabled = true;
                        }

                        // The time base index is bounded by the length of
                        // Program.time_base_string. The last valid index is Length - 1.
                        if (TimeBaseIndexSav >= Program.time_base_string.Length - 1)
                        {
                            buttonSub1Right.Enabled = false;
                        }
                        else
                        {
                            buttonSub1Right.Enabled = true;
                        }
                    }
                    break;
                case FormScaleSetting.UnitsDisp: // 'Units of indication'

                    // When IsSL3000 is set, the vacuum unit row (row 1) is greyed and only the
                    // sniff and pressure rows remain.
                    if (!Param.IsSL3000)
                    {
                        if (ActiveUserLevel >= Settings.LeakUnitDispVAC_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;

                            // Here GetPrev and GetNext return their argument when there is no
                            // neighbouring entry. That equality is the only end test, so these
                            // helpers must keep that behaviour at both ends.
                            if (Settings.LeakUnitDispVAC_GetPrev(LeakUnitSavVAC) == LeakUnitSavVAC)
                            {
                                buttonSub1Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Left.Enabled = true;
                            }

                            if (Settings.LeakUnitDispVAC_GetNext(LeakUnitSavVAC) == LeakUnitSavVAC)
                            {
                                buttonSub1Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Right.Enabled = true;
                            }
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }

                    // The sniff display unit is checked even when IsSL3000 is set.
                    if (ActiveUserLevel >= Settings.LeakUnitDispSNIF_UserLevel)
                    {
                        pictureBoxRight.Enabled = true;
                        if (Settings.LeakUnitDispSNIF_GetPrev(LeakUnitSavSNIF) == LeakUnitSavSNIF)
                        {
                            buttonSub2Left.Enabled = false;
                        }
                        else
                        {
                            buttonSub2Left.Enabled = true;
                        }

                        if (Settings.LeakUnitDispSNIF_GetNext(LeakUnitSavSNIF) == LeakUnitSavSNIF)
                        {
                            buttonSub2Right.Enabled = false;
                        }
                        else
                        {
                            buttonSub2Right.Enabled = true;
                        }
                    }

                    // The display pressure unit is stepped over the unit string table, starting at
                    // index 0.
                    if (ActiveUserLevel >= Settings.PressureUnitDisp_UserLevel)
                    {
                        pictureBoxRight.Enabled = true;
                        if (PressureUnitSav <= 0)
                        {
                            buttonSub3Left.Enabled = false;
                        }
                        else
                        {
                            buttonSub3Left.Enabled = true;
                        }

                        // The pressure unit is bounded by the length of
                        // CalculateUnit.PressureUnitString, from 0 to Length - 1.
                        if (PressureUnitSav >= CalculateUnit.PressureUnitString.Length - 1)
                        {
                            buttonSub3Right.Enabled = false;
                        }
                        else
                        {
                            buttonSub3Right.Enabled = true;
                        }
                    }
                    break;
                case FormScaleSetting.Warnings: // 'Warnings'

                    // Each of the three error info levels has its own user level and its own Min
                    // and Max.
                    if (ActiveUserLevel >= Settings.ErrorInfoLevel0_UserLevel)
                    {
                        pictureBoxRight.Enabled = true;
                        if (ErrorInfoUser0Sav <= Settings.ErrorInfoLevel0_Min)
                        {
                            buttonSub1Left.Enabled = false;
                        }
                        else
                        {
                            buttonSub1Left.Enabled = true;
                        }

                        if (ErrorInfoUser0Sav >= Settings.ErrorInfoLevel0_Max)
                        {
                            buttonSub1Right.Enabled = false;
                        }
                        else
                        {
                            buttonSub1Right.Enabled = true;
                        }
                    }

                    if (ActiveUserLevel >= Settings.ErrorInfoLevel1_UserLevel)
                    {
                        pictureBoxRight.Enabled = true;
                        if (ErrorInfoUser1Sav <= Settings.ErrorInfoLevel1_Min)
                        {
                            buttonSub2Left.Enabled = false;
                        }
                        else
                        {
                            buttonSub2Left.Enabled = true;
                        }

                        if (ErrorInfoUser1Sav >= Settings.ErrorInfoLevel1_Max)
                        {
                            buttonSub2Right.Enabled = false;
                        }
                        else
                        {
                            buttonSub2Right.Enabled = true;
                        }
                    }

                    if (ActiveUserLevel >= Settings.ErrorInfoLevel2_UserLevel)
                    {
                        pictureBoxRight.Enabled = true;
                        if (ErrorInfoUser2Sav <= Settings.ErrorInfoLevel2_Min)
                        {
                            buttonSub3Left.Enabled = false;
                        }
                        else
                        {
                            buttonSub3Left.Enabled = true;
                        }

                        if (ErrorInfoUser2Sav >= Settings.ErrorInfoLevel2_Max)
                        {
                            buttonSub3Right.Enabled = false;
                        }
                        else
                        {
                            buttonSub3Right.Enabled = true;
                        }
                    }
                    break;
                case FormScaleSetting.VolumeUnitDisp: // 'Volume units of indication'

                    // The volume unit lower end is index 0.
                    if (ActiveUserLevel >= Settings.VolumeUnitDisp_UserLevel)
                    {
                        pictureBoxRight.Enabled = true;
                        if (VolumeUnitSav <= 0)
                        {
                            buttonSub1Left.Enabled = false;
                        }
                        else
                        {
                            buttonSub1Left.Enabled = true;
                        }

                        // The volume unit upper bound is the constant 3, so the range is 0 to 3.
                        // Adding a unit means changing this constant.
                        if (VolumeUnitSav >= 3)
                        {
                            buttonSub1Right.Enabled = false;
                        }
                        else
                        {
                            buttonSub1Right.Enabled = true;
                        }
                    }
                    break;
                case FormScaleSetting.ResetSetup: // 'Reset system'
                    // This screen is gated by the allowed-function check for ChangeSerialNo, not
                    // by ActiveUserLevel. The flag is read right after that call.
                    Program.CheckSetAllowedFunction(Program.AllowedFunction.ChangeSerialNo);
                    if (Program.ChangeSerialNoAllowed)
                    {
                        buttonSub1Right.Enabled = true;
                    }
                    break;
                case FormScaleSetting.ResetUser: // 'Reset user settings'
                    // The reset rows offer a single action, so only right arrows are enabled. The
                    // thresholds are fixed levels rather than Settings values.
                    if (ActiveUserLevel >= FormMain.UserLevel.LEVEL3_INTEGRATOR)
                    {
                        buttonSub1Right.Enabled = true;
                        buttonSub2Right.Enabled = true;
                        buttonSub3Right.Enabled = true;
                    }
                    break;
                case FormScaleSetting.ResetHistory: // 'Reset Q counter and history memory'
                    // The Q counter and history reset needs LEVEL4_SERVICE for both of its rows.
                    if (ActiveUserLevel >= FormMain.UserLevel.LEVEL4_SERVICE)
                    {
                        buttonSub1Right.Enabled = true;
                        buttonSub2Right.Enabled = true;
                    }
                    break;
                case FormScaleSetting.ResetOpHours: // 'Reset operating hours'
                    if (ActiveUserLevel >= FormMain.UserLevel.LEVEL4_SERVICE)
                    {
                        buttonSub1Right.Enabled = true;
                    }
                    break;
                case FormScaleSetting.ResetGlobal: // 'Reset all settings to factory default'
                    if (ActiveUserLevel >= FormMain.UserLevel.LEVEL4_SERVICE)
                    {
                        buttonSub1Right.Enabled = true;
                    }
                    break;
                case FormScaleSetting.SetAQmodeID: // 'Set AQ mode ID'
                    if (ActiveUserLevel >= FormMain.UserLevel.LEVEL4_SERVICE)
                    {
                        buttonSub1Right.Enabled = true;
                    }
                    break;
                case FormScaleSetting.SLXLBit:  // 'SL X/L bit'

                    // The row needs SetXLBit to be writable and IsSL3000 to be set. In any other
                    // case its caption and value are greyed.
                    if (
                        Param.SetXLBit.bWritable &&
                        Param.IsSL3000
                        )
                    {
                        // The X/L bit is editable only at LEVEL4_SERVICE and when at least one of
                        // the first three probe version entries is nonzero. A version with all
                        // three entries zero keeps the row locked.
                        if (
                            ActiveUserLevel >= FormMain.UserLevel.LEVEL4_SERVICE &&
                            (
                                            Param.SWVersionSnifferProbe.ValSet[0] != 0 ||
                                            Param.SWVersionSnifferProbe.ValSet[1] != 0 ||
                                            Param.SWVersionSnifferProbe.ValSet[2] != 0
                                            )
                            )
                        {
                            pictureBoxRight.Enabled = true;
                            buttonSub1Left.Enabled = true;
                            buttonSub1Right.Enabled = true;
                        }

                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }
                    break;
                case FormScaleSetting.AmplifierService: // 'Amplifier_Service'

                    // Both the control location and the range rows depend on
                    // AmplifierControlLocation being writable.
                    if (Param.AmplifierControlLocation.bWritable)
                    {
                        // In this branch the row 1 arrows are enabled but pictureBoxRight is not
                        // set here.
                        if (ActiveUserLevel >= Settings.AmplifierControlLocation_UserLevel)
                        {
                            buttonSub1Left.Enabled = true;
                            buttonSub1Right.Enabled = true;

                            if (Param.AmplifierRange.bWritable)
                            {
                                // The range arrows are only live when
                                // AmplifierControlLocation.ValSet[0] is 0. Any other location
                                // forces both off.
                                if (Param.AmplifierControlLocation.ValSet[0] == 0)
                                {
                                    if (Param.AmplifierRange.ValSet[0] <= Param.AmplifierRange.Min)
                                    {
                                        buttonSub2Left.Enabled = false;
                                    }
                                    else
                                    {
                                        buttonSub2Left.Enabled = true;
                                    }

                                    if (Param.AmplifierRange.ValSet[0] >= Param.AmplifierRange.Max)
                                    {
                                        buttonSub2Right.Enabled = false;
                                    }
                                    else
                                    {
                                        buttonSub2Right.Enabled = true;
                                    }
                                }
                                else
                                {
                                    buttonSub2Right.Enabled = false;
                                    buttonSub2Left.Enabled = false;
                                }
                            }

                            else
                            {
                                // When AmplifierRange is not writable, row 2 is greyed even though
                                // the control location row can still be used.
                                labelSubCaption2.Enabled = false;
                                labelSubValue2.Enabled = false;
                            }

                        }
                    }

                    else
                    {
                        // When the control location is not writable, rows 1 and 2 are both greyed,
                        // because row 2 depends on it.
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;

                        labelSubCaption2.Enabled = false;
                        labelSubValue2.Enabled = false;
                    }
                    break;
                case FormScaleSetting.MassTune: // 'Mass/tune'

                    if (Param.Mass.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.Mass_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            // On this screen the mass is clamped to Param.Mass.Min and
                            // Param.Mass.Max. The Masse screen steps it through GetPrev and
                            // GetNext.
                            if (Param.Mass.ValSet[0] <= Param.Mass.Min)
                            {
                                buttonSub1Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Left.Enabled = true;
                            }

                            if (Param.Mass.ValSet[0] >= Param.Mass.Max)
                            {
                                buttonSub1Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Right.Enabled = true;
                            }
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }

                    // The mass index is read from Param.Mass.ValSet[0] even when Mass is not
                    // writable. It only chooses which anode voltage user level applies to row 2.
                    Param.MassIndex index = Param.GetMassIndexFromValue(Param.Mass.ValSet[0]);
                    FormMain.UserLevel level1;
                    switch (index)
                    {
                        case Param.MassIndex.MASS_A:
                            level1 = Settings.AnodeVoltageM2_UserLevel;
                            break;

                        case Param.MassIndex.MASS_B:
                            level1 = Settings.AnodeVoltageM3_UserLevel;
                            break;

                        case Param.MassIndex.MASS_C:
                            level1 = Settings.AnodeVoltageM4_UserLevel;
                            break;

                        // A mass that maps to none of A, B or C uses LEVEL6_SHOW_NEVER as its
                        // threshold, so row 2 of this screen follows that level.
                        default:
                            level1 = FormMain.UserLevel.LEVEL6_SHOW_NEVER;
                            break;
                    }

                    // The integer anode voltage values (M2, M3, M4) are used only when all three
                    // are writable. Otherwise the float set (MassA, MassB, MassC) is tried, and
                    // only when all three of those are writable.
                    if (Param.AnodeVoltageM2.bWritable &&
                        Param.AnodeVoltageM3.bWritable &&
                        Param.AnodeVoltageM4.bWritable)
                    {
                        if (ActiveUserLevel >= level1)
                        {
                            pictureBoxRight.Enabled = true;
                            if (AnodeVoltageValue <= AnodeVoltageValueMin)
                            {
                                buttonSub2Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub2Left.Enabled = true;
                            }

                            if (AnodeVoltageValue >= AnodeVoltageValueMax)
                            {
                                buttonSub2Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub2Right.Enabled = true;
                            }
                        }

                        else
                        {
                            // This screen explicitly turns both row 2 arrows off when the user is
                            // below the level for the current mass. The level check is made for
                            // the current mass only.
                            buttonSub2Right.Enabled = false;
                            buttonSub2Left.Enabled = false;
                        }
                    }

                    else if (Param.AnodeVoltageMassA.bWritable &&
                                 Param.AnodeVoltageMassB.bWritable &&
                                 Param.AnodeVoltageMassC.bWritable)
                    {
                        // This is the float variant of the row above. It uses the same level1,
                        // with AnodeVoltageFloatValue and its own Min and Max.
                        if (ActiveUserLevel >= level1)
                        {
                            pictureBoxRight.Enabled = true;
                            if (AnodeVoltageFloatValue <= AnodeVoltageFloatValueMin)
                            {
                                buttonSub2Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub2Left.Enabled = true;
                            }

                            if (AnodeVoltageFloatValue >= AnodeVoltageFloatValueMax)
                            {
                                buttonSub2Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub2Right.Enabled = true;
                            }
                        }

                        else
                        {
                            buttonSub2Right.Enabled = false;
                            buttonSub2Left.Enabled = false;
                        }
                    }

                    else
                    {
                        labelSubCaption2.Enabled = false;
                        labelSubValue2.Enabled = false;
                    }
                    break;
                case FormScaleSetting.Assistant: // 'Assistant_Service'

                    // This reuses MeasurementTime with the same level and bounds as the
                    // measurement time screen.
                    if (Param.MeasurementTime.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.MeasurementTime_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            if (Param.MeasurementTime.ValSet[0] <= Param.MeasurementTime.Min)
                            {
                                buttonSub1Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Left.Enabled = true;
                            }

                            if (Param.MeasurementTime.ValSet[0] >= Param.MeasurementTime.Max)
                            {
                                buttonSub1Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Right.Enabled = true;
                            }
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }
                    break;
                case FormScaleSetting.ActiveEquiGas:

                    // The gas index row needs both gas parameters to be readable, not writable.
                    if (Param.EquivalenceGasFactorSNIF.bReadable &&
                        Param.MolarMassEquivalenceGas.bReadable)
                    {
                        if (ActiveUserLevel >= Settings.EquivalenceGasIndex_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            if (ActiveEquiGasIndex <= Settings.EquivalenceGasIndex_Min)
                            {
                                buttonSub1Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Left.Enabled = true;
                            }

                            // The upper bound is EquivalenceGasIndex_Max from Settings, not the
                            // list length.
                            if (ActiveEquiGasIndex >= Settings.EquivalenceGasIndex_Max)
                            {
                                buttonSub1Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Right.Enabled = true;
                            }

                            // Index 0 is not a list entry, so index k refers to
                            // EquivalenceGasList[k - 1]. For example, index 3 reads entry 2.
                            // Because of the ActiveEquiGasIndex > 0 guard, index 0 never reads
                            // element -1. An entry with a null or empty name, or
                            // EquiParaOutOfRange being set, turns pictureBoxRight back off.
                            if ((ActiveEquiGasIndex > 0) && (
                                string.IsNullOrEmpty(Settings.EquivalenceGasList[ActiveEquiGasIndex - 1].EquivalenceGasName) ||
                                EquiParaOutOfRange))
                            {
                                // This is the only place that sets pictureBoxRight to false. It
                                // must come after the true at the top of this branch, or it would
                                // be overwritten.
                                pictureBoxRight.Enabled = false;
                            }
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }
                    break;
                case FormScaleSetting.EquiGasListConfig:

                    // Only pictureBoxRight depends on the user level here. The list arrows below
                    // are set for every level.
                    if (ActiveUserLevel >= Settings.EquivalenceGas_UserLevel)
                    {
                        pictureBoxRight.Enabled = true;
                    }

                    // EquiGasIndexSav runs from 0 to EquivalenceGasList.Length - 1. For example, a
                    // list of 5 entries gives indexes 0 to 4, and the right arrow locks at 4.
                    if (EquiGasIndexSav <= 0)
                    {
                        buttonSub1Left.Enabled = false;
                    }

                    else
                    {
                        buttonSub1Left.Enabled = true;
                    }

                    if (EquiGasIndexSav >= Settings.EquivalenceGasList.Length - 1)
                    {
                        buttonSub1Right.Enabled = false;
                    }
                    else
                    {
                        buttonSub1Right.Enabled = true;
                    }

                    break;
                case FormScaleSetting.MeasuringGasMass: // 'Measuring gas mass number'

                    if (ActiveUserLevel >= Settings.EquivalenceGas_UserLevel)
                    {
                        pictureBoxRight.Enabled = true;
                        // The measuring gas mass is bounded by Param.Mass.Min and Param.Mass.Max,
                        // not by a range of its own.
                        if (EquivalenceGasTmp.MeasuringGasMass <= Param.Mass.Min)
                        {
                            buttonSub1Left.Enabled = false;
                        }

                        else
                        {
                            buttonSub1Left.Enabled = true;
                        }

                        if (EquivalenceGasTmp.MeasuringGasMass >= Param.Mass.Max)
                        {
                            buttonSub1Right.Enabled = false;
                        }

                        else
                        {
                            buttonSub1Right.Enabled = true;
                        }
                    }
                    break;
                case FormScaleSetting.AmplifierRange:


                    if (Param.AmplifierControlLocation.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.AmplifierControlLocation_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            buttonSub1Left.Enabled = true;
                            buttonSub1Right.Enabled = true;

                            if (Param.AmplifierRange.bWritable)
                            {
                                // This is the same location rule as the service screen: a range
                                // can only be stepped while the location value is 0.
                                if (Param.AmplifierControlLocation.ValSet[0] == 0)
                                {
                                    if (Param.AmplifierRange.ValSet[0] <= Param.AmplifierRange.Min)
                                    {
                                        buttonSub2Left.Enabled = false;
                                    }
                                    else
                                    {
                                        buttonSub2Left.Enabled = true;
                                    }

                                    if (Param.AmplifierRange.ValSet[0] >= Param.AmplifierRange.Max)
                                    {
                                        buttonSub2Right.Enabled = false;
                                    }
                                    else
                                    {
                                        buttonSub2Right.Enabled = true;
                                    }
                                }
                                else
                                {
                                    buttonSub2Right.Enabled = false;
                                    buttonSub2Left.Enabled = false;
                                }
                            }

                            else
                            {
                                labelSubCaption2.Enabled = false;
                                labelSubValue2.Enabled = false;
                            }
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;

                        labelSubCaption2.Enabled = false;
                        labelSubValue2.Enabled = false;
                    }

                    // Alternating monitoring (row 3) is checked on its own, after and
                    // independently of the range rows.
                    if (Param.AmplifierAlternatingMonitoring.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.AmplifierAlternatingMonitoring_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            buttonSub3Left.Enabled = true;
                            buttonSub3Right.Enabled = true;
                        }
                    }

                    else
                    {
                        labelSubCaption3.Enabled = false;
                        labelSubValue3.Enabled = false;
                    }
                    break;
                case FormScaleSetting.AmplifierRangeTime: // 'Amplifier_Range of 500 GOhm time'

                    // The delay value is clamped to the parameter's own Min and Max, read from
                    // ValSet[0].
                    if (Param.RangeDownDelay500GOhm.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.RangeDownDelay500GOhm_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            if (Param.RangeDownDelay500GOhm.ValSet[0] <= Param.RangeDownDelay500GOhm.Min)
                            {
                                buttonSub1Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Left.Enabled = true;
                            }

                            if (Param.RangeDownDelay500GOhm.ValSet[0] >= Param.RangeDownDelay500GOhm.Max)
                            {
                                buttonSub1Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Right.Enabled = true;
                            }
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }
                    break;
                case FormScaleSetting.AmplifierTest:

                    // The amplifier test row is a switch, greyed when the parameter is not
                    // writable.
                    if (Param.AmplifierTestAtCal.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.AmplifierTestAtCal_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            buttonSub1Left.Enabled = true;
                            buttonSub1Right.Enabled = true;
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }
                    break;
                case FormScaleSetting.AnodeVolt: // 'Anode voltage'

                    // Anode Voltage_1 (m/z=2)
                    if (Param.AnodeVoltageM2.bWritable)
                    {
                        // Row 1 prefers the integer parameter AnodeVoltageM2 and clamps its arrows
                        // to that parameter's Min and Max. If it is not writable, the MassA branch
                        // below is used instead.
                        if (ActiveUserLevel >= Settings.AnodeVoltageM2_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            if (Param.AnodeVoltageM2.ValSet[0] <= Param.AnodeVoltageM2.Min)
                            {
                                buttonSub1Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Left.Enabled = true;
                            }

                            if (Param.AnodeVoltageM2.ValSet[0] >= Param.AnodeVoltageM2.Max)
                            {
                                buttonSub1Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Right.Enabled = true;
                            }
                        }
                    }

                    else if (Param.AnodeVoltageMassA.bWritable)
                    {
                        // In the MassA variant only the right arrow is switched on. The left arrow
                        // keeps whatever state it had on entry.
                        if (ActiveUserLevel >= Settings.AnodeVoltageM2_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            buttonSub1Right.Enabled = true;
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }

                    // Anode Voltage_2 (m/z=3)
                    if (Param.AnodeVoltageM3.bWritable)
                    {
                        // Row 2 follows the same pattern for M3, with MassB as the fallback.
                        if (ActiveUserLevel >= Settings.AnodeVoltageM3_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            if (Param.AnodeVoltageM3.ValSet[0] <= Param.AnodeVoltageM3.Min)
                            {
                                buttonSub2Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub2Left.Enabled = true;
                            }

                            if (Param.AnodeVoltageM3.ValSet[0] >= Param.AnodeVoltageM3.Max)
                            {
                                buttonSub2Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub2Right.Enabled = true;
                            }
                        }
                    }

                    else if (Param.AnodeVoltageMassB.bWritable)
                    {
                        // In the MassB variant only the right arrow is switched on. The left arrow
                        // keeps its state on entry.
                        if (ActiveUserLevel >= Settings.AnodeVoltageM3_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            buttonSub2Right.Enabled = true;
                        }
                    }

                    else
                    {
                        labelSubCaption2.Enabled = false;
                        labelSubValue2.Enabled = false;
                    }

                    // Anode Voltage_3 (m/z=4)
                    if (Param.AnodeVoltageM4.bWritable)
                    {
                        // Row 3 follows the same pattern for M4, with MassC as the fallback.
                        if (ActiveUserLevel >= Settings.AnodeVoltageM4_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            if (Param.AnodeVoltageM4.ValSet[0] <= Param.AnodeVoltageM4.Min)
                            {
                                buttonSub3Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub3Left.Enabled = true;
                            }

                            if (Param.AnodeVoltageM4.ValSet[0] >= Param.AnodeVoltageM4.Max)
                            {
                                buttonSub3Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub3Right.Enabled = true;
                            }
                        }
                    }

                    else if (Param.AnodeVoltageMassC.bWritable)
                    {
                        // In the MassC variant only the right arrow is switched on. The left arrow
                        // keeps its state on entry.
                        if (ActiveUserLevel >= Settings.AnodeVoltageM4_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            buttonSub3Right.Enabled = true;
                        }
                    }

                    else
                    {
                        labelSubCaption3.Enabled = false;
                        labelSubValue3.Enabled = false;
                    }
                    break;
                case FormScaleSetting.AOConfig: // 'AO_Configuration'

                    if (Param.AnalogOutputsConfigIO.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.AnalogOutputsConfigIO_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;

                            // num selects the analog output. Outputs 0 and 1 map to rows 1 and 2
                            // and share one Min and Max.
                            num = 0;
                            if (Param.AnalogOutputsConfigIO.ValSet[num] <= Param.AnalogOutputsConfigIO.Min)
                            {
                                buttonSub1Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Left.Enabled = true;
                            }

                            if (Param.AnalogOutputsConfigIO.ValSet[num] >= Param.AnalogOutputsConfigIO.Max)
                            {
                                buttonSub1Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Right.Enabled = true;
                            }

                            // This is the second output. The same limits are applied to ValSet[1].
                            num = 1;
                            if (Param.AnalogOutputsConfigIO.ValSet[num] <= Param.AnalogOutputsConfigIO.Min)
                            {
                                buttonSub2Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub2Left.Enabled = true;
                            }

                            if (Param.AnalogOutputsConfigIO.ValSet[num] >= Param.AnalogOutputsConfigIO.Max)
                            {
                                buttonSub2Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub2Right.Enabled = true;
                            }
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;

                        labelSubCaption2.Enabled = false;
                        labelSubValue2.Enabled = false;
                    }
                    break;
                case FormScaleSetting.AOScale: // 'AO_Output scale'

                    if (Param.AnalogOutputsScaleIO.bWritable)
                    {
                        // The scale row and the upper exponent row are checked independently, each
                        // against its own writability and user level.
                        if (ActiveUserLevel >= Settings.AnalogOutputsScaleIO_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;

                            if (Param.AnalogOutputsScaleIO.ValSet[0] <= Param.AnalogOutputsScaleIO.Min)
                            {
                                buttonSub1Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Left.Enabled = true;
                            }

                            if (Param.AnalogOutputsScaleIO.ValSet[0] >= Param.AnalogOutputsScaleIO.Max)
                            {
                                buttonSub1Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Right.Enabled = true;
                            }
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }

                    // The upper exponent row greys its caption and value when the parameter is not
                    // writable.
                    if (Param.AnalogOutputsUpperExpIO.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.AnalogOutputsUpperExpIO_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;

                            if (Param.AnalogOutputsUpperExpIO.ValSet[0] <= Param.AnalogOutputsUpperExpIO.Min)
                            {
                                buttonSub2Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub2Left.Enabled = true;
                            }

                            if (Param.AnalogOutputsUpperExpIO.ValSet[0] >= Param.AnalogOutputsUpperExpIO.Max)
                            {
                                buttonSub2Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub2Right.Enabled = true;
                            }
                        }
                    }

                    else
                    {
                        labelSubCaption2.Enabled = false;
                        labelSubValue2.Enabled = false;
                    }
                    break;
                case FormScaleSetting.AutoStandby: // 'Auto standby'

                    // The standby interval is clamped to the parameter's Min and Max.
                    if (Param.AutoStandbyInterval.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.AutoStandbyInterval_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            if (Param.AutoStandbyInterval.ValSet[0] <= Param.AutoStandbyInterval.Min)
                            {
                                buttonSub1Left.Enabled = false;
                            }

                            else
                            {
                                buttonSub1Left.Enabled = true;
                            }

                            if (Param.AutoStandbyInterval.ValSet[0] >= Param.AutoStandbyInterval.Max)
                            {
                                buttonSub1Right.Enabled = false;
                            }

                            else
                            {
                                buttonSub1Right.Enabled = true;
                            }
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }
                    break;
                case FormScaleSetting.Calibration: // 'Calibration'

                    // Calibration inquiry and calibration messages are switches with no end
                    // checks.
                    if (Param.CalibrationInquiry.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.CalibrationInquiry_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            buttonSub1Left.Enabled = true;
                            buttonSub1Right.Enabled = true;
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }

                    if (Param.CalibrationMessages.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.CalibrationMessages_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            buttonSub2Left.Enabled = true;
                            buttonSub2Right.Enabled = true;
                        }
                    }

                    else
                    {
                        labelSubCaption2.Enabled = false;
                        labelSubValue2.Enabled = false;
                    }
                    break;
                case FormScaleSetting.CalMate: // 'CalMate'

                    // The CalMate mode is clamped to the parameter's Min and Max.
                    if (Param.CalMateMode.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.CalMateMode_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            if (Param.CalMateMode.ValSet[0] <= Param.CalMateMode.Min)
                            {
                                buttonSub1Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Left.Enabled = true;
                            }

                            if (Param.CalMateMode.ValSet[0] >= Param.CalMateMode.Max)
                            {
                                buttonSub1Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Right.Enabled = true;
                            }
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }
                    break;
                case FormScaleSetting.Cathode: // 'Cathode'

                    // The cathode selection is clamped to the parameter's Min and Max.
                    if (Param.CathodeSelection.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.CathodeSelection_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            if (Param.CathodeSelection.ValSet[0] <= Param.CathodeSelection.Min)
                            {
                                buttonSub1Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Left.Enabled = true;
                            }

                            if (Param.CathodeSelection.ValSet[0] >= Param.CathodeSelection.Max)
                            {
                                buttonSub1Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Right.Enabled = true;
                            }
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }
                    break;
                case FormScaleSetting.Compatibility: // 'Compatibility'

                    if (Param.CompatibilityMode.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.CompatibilityMode_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            // An arrow is disabled at the end of the mode list, and both arrows
                            // lock when Param.IsRalleria is set and the mode equals the value
                            // compared here. That holds the mode at that value.
                            if ((Param.CompatibilityMode_GetPrev(Param.CompatibilityMode.ValSet[0]) == Param.CompatibilityMode.ValSet[0]) ||
                                ((Param.IsRalleria) && (Param.CompatibilityMode.ValSet[0] == (int)Param.CompatibilityModeValues.CompMode_YAMAHA)))
                            {
                                buttonSub1Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Left.Enabled = true;
                            }

                            if ((Param.CompatibilityMode_GetNext(Param.CompatibilityMode.ValSet[0]) == Param.CompatibilityMode.ValSet[0]) ||
                                ((Param.IsRalleria) && (Param.CompatibilityMode.ValSet[0] == (int)Param.CompatibilityModeValues.CompMode_YAMAHA)))
                            {
                                buttonSub1Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Right.Enabled = true;
                            }
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }
                    break;
                case FormScaleSetting.DeviceSelection: // 'Device selection'

                    // The protocol switch row has no end checks, only the level gate.
                    if (Param.SwitchInterfaceProtocol.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.SwitchInterfaceProtocol_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            buttonSub1Left.Enabled = true;
                            buttonSub1Right.Enabled = true;
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }
                    break;
                case FormScaleSetting.DIConfig: // 'DI_Configuration'

                    if (Param.IOPLCInputConfig.bWritable)
                    {
                        // Row 1 and the row 2 value depend on the user level. Row 3 below only
                        // depends on writability.
                        if (ActiveUserLevel >= Settings.IOPLCInputConfig_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;

                            // The value is the configuration of the input selected by PLCNumber.
                            // PLCinv is passed to GetPrev and GetNext as well, so the reachable
                            // neighbours depend on it.
                            if (Param.IOPLCInputConfig_GetPrev(Param.IOPLCInputConfig.ValSet[(int)PLCNumber], PLCinv) == Param.IOPLCInputConfig.ValSet[(int)PLCNumber])
                            {
                                buttonSub1Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Left.Enabled = true;
                            }

                            if (Param.IOPLCInputConfig_GetNext(Param.IOPLCInputConfig.ValSet[(int)PLCNumber], PLCinv) == Param.IOPLCInputConfig.ValSet[(int)PLCNumber])
                            {
                                buttonSub1Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Right.Enabled = true;
                            }

                            // When the selected input has DI_NO_FUNCTION, its row 2 value is
                            // greyed and its right arrow is locked. Otherwise both are enabled
                            // again. These are the only places labelSubValue2 is switched back on.
                            if (Param.IOPLCInputConfig.ValSet[(int)PLCNumber] == (int)Param.IOPLCInputConfigValues.DI_NO_FUNCTION)
                            {
                                labelSubValue2.Enabled = false;
                                buttonSub2Right.Enabled = false;
                            }
                            else
                            {
                                labelSubValue2.Enabled = true;
                                buttonSub2Right.Enabled = true;
                            }
                        }

                        // The input selector arrows ignore the user level; they only need the
                        // parameter to be writable. PLCNumber runs from 0 to 9, so ten inputs.
                        if (PLCNumber <= 0)
                        {
                            buttonSub3Left.Enabled = false;
                        }
                        else
                        {
                            buttonSub3Left.Enabled = true;
                        }

                        if (PLCNumber >= 9)
                        {
                            buttonSub3Right.Enabled = false;
                        }
                        else
                        {
                            buttonSub3Right.Enabled = true;
                        }
                    }

                    else
                    {
                        // If the input config is not writable, all three rows are greyed,
                        // including the selector.
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;

                        labelSubCaption2.Enabled = false;
                        labelSubValue2.Enabled = false;

                        labelSubCaption3.Enabled = false;
                        labelSubValue3.Enabled = false;
                    }
                    break;
                case FormScaleSetting.DOConfig: // 'DO_Configuration'

                    if (Param.IOPLCOutputConfig.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.IOPLCOutputConfig_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;

                            if (Param.IOPLCOutputConfig_GetPrev(Param.IOPLCOutputConfig.ValSet[(int)PLCNumber], PLCinv) == Param.IOPLCOutputConfig.ValSet[(int)PLCNumber])
                            {
                                buttonSub1Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Left.Enabled = true;
                            }

                            if (Param.IOPLCOutputConfig_GetNext(Param.IOPLCOutputConfig.ValSet[(int)PLCNumber], PLCinv) == Param.IOPLCOutputConfig.ValSet[(int)PLCNumber])
                            {
                                buttonSub1Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Right.Enabled = true;
                            }

                            // An output set to DO_OPEN_0 greys the row 2 value and locks its right
                            // arrow. Any other setting enables both.
                            if (Param.IOPLCOutputConfig.ValSet[(int)PLCNumber] == (int)Param.IOPLCOutputConfigValues.DO_OPEN_0)
                            {
                                labelSubValue2.Enabled = false;
                                buttonSub2Right.Enabled = false;
                            }
                            else
                            {
                                labelSubValue2.Enabled = true;
                                buttonSub2Right.Enabled = true;
                            }
                        }

                        // The output selector runs from 0 to 7, so eight outputs. Like the input
                        // screen, it does not depend on the user level.
                        if (PLCNumber <= 0)
                        {
                            buttonSub3Left.Enabled = false;
                        }
                        else
                        {
                            buttonSub3Left.Enabled = true;
                        }

                        if (PLCNumber >= 7)
                        {
                            buttonSub3Right.Enabled = false;
                        }
                        else
                        {
                            buttonSub3Right.Enabled = true;
                        }
                    }

                    else
                    {
                        // If the output config is not writable, all three rows are greyed.
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;

                        labelSubCaption2.Enabled = false;
                        labelSubValue2.Enabled = false;

                        labelSubCaption3.Enabled = false;
                        labelSubValue3.Enabled = false;
                    }
                    break;
                case FormScaleSetting.DO16Config: // 'DO_16_Configuration'

                    if (Param.IOPLC16OutputConfig.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.IOPLCOutputConfig_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;

                            // This 16-output screen reuses the output GetPrev and GetNext helpers
                            // and the same user level as the 8-output screen.
                            if (Param.IOPLCOutputConfig_GetPrev(Param.IOPLC16OutputConfig.ValSet[(int)PLCNumber], PLCinv) == Param.IOPLC16OutputConfig.ValSet[(int)PLCNumber])
                            {
                                buttonSub1Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Left.Enabled = true;
                            }

                            if (Param.IOPLCOutputConfig_GetNext(Param.IOPLC16OutputConfig.ValSet[(int)PLCNumber], PLCinv) == Param.IOPLC16OutputConfig.ValSet[(int)PLCNumber])
                            {
                                buttonSub1Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Right.Enabled = true;
                            }

                            if (Param.IOPLC16OutputConfig.ValSet[(int)PLCNumber] == (int)Param.IOPLCOutputConfigValues.DO_OPEN_0)
                            {
                                labelSubValue2.Enabled = false;
                                buttonSub2Right.Enabled = false;
                            }
                            else
                            {
                                labelSubValue2.Enabled = true;
                                buttonSub2Right.Enabled = true;
                            }
                        }

                        // The selector runs from 0 to 15, so sixteen outputs. It does not depend
                        // on the user level.
                        if (PLCNumber <= 0)
                        {
                            buttonSub3Left.Enabled = false;
                        }
                        else
                        {
                            buttonSub3Left.Enabled = true;
                        }

                        if (PLCNumber >= 15)
                        {
                            buttonSub3Right.Enabled = false;
                        }
                        else
                        {
                            buttonSub3Right.Enabled = true;
                        }
                    }

                    else
                    {
                        // If the 16-output config is not writable, all three rows are greyed.
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;

                        labelSubCaption2.Enabled = false;
                        labelSubValue2.Enabled = false;

                        labelSubCaption3.Enabled = false;
                        labelSubValue3.Enabled = false;
                    }
                    break;
                case FormScaleSetting.EcoBoost: // 'Eco_Boost'

                    // The EcoBoost row depends on ZeroMode being writable, which is the same
                    // parameter as row 2 of the zero settings screen.
                    if (Param.ZeroMode.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.ZeroModeEcoBoost_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            buttonSub1Left.Enabled = true;
                            // The left arrow is always on at this level. The right arrow depends
                            // on whether EcoBoost is allowed.
                            if (Param.ZeroModeEcoBoost_IsAllowed((int)Param.ZeroModeValues.ZEROMODE_EcoBoost))
                            {
                                buttonSub1Right.Enabled = true;
                            }
                            else
                            {
                                buttonSub1Right.Enabled = false;
                            }
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }

                    // The time constant row uses the H2 user level setting.
                    if (Param.IZero3TimeConstant.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.IZero3TimeConstantH2_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            // Row 2 has only its right arrow enabled. The left arrow keeps its
                            // state on entry.
                            buttonSub2Right.Enabled = true;
                        }
                    }

                    else
                    {
                        labelSubCaption2.Enabled = false;
                        labelSubValue2.Enabled = false;
                    }
                    break;
                case FormScaleSetting.Emission: // 'Emission'

                    if (Param.EmissionOnOff.bWritable)
                    {
                        // The emission row is a switch, greyed when the parameter is not writable.
                        if (ActiveUserLevel >= Settings.EmissionOnOff_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            buttonSub1Left.Enabled = true;
                            buttonSub1Right.Enabled = true;
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }
                    break;
                case FormScaleSetting.FieldBusProfile:

                    // The fieldbus profile row is a switch, greyed when the parameter is not
                    // writable.
                    if (Param.FieldBusProfile.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.FieldBusProfile_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            buttonSub1Left.Enabled = true;
                            buttonSub1Right.Enabled = true;
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }
                    break;
                case FormScaleSetting.Filter: // 'Filter'

                    // The leak rate filter row is greyed when the parameter is not writable.
                    if (Param.LeakrateFilter.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.LeakrateFilter_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            // The filter steps through GetPrev and GetNext, which return the same
                            // value at either end.
                            if (Param.LeakrateFilter_GetPrev(Param.LeakrateFilter.ValSet[0]) == Param.LeakrateFilter.ValSet[0])
                            {
                                buttonSub1Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Left.Enabled = true;
                            }

                            if (Param.LeakrateFilter_GetNext(Param.LeakrateFilter.ValSet[0]) == Param.LeakrateFilter.ValSet[0])
                            {
                                buttonSub1Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Right.Enabled = true;
                            }
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }
                    break;
                case FormScaleSetting.FlowControl: // 'Flow control'

                    // The flow control row is a switch with no end checks.
                    if (Param.FlowControl.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.FlowControl_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            buttonSub1Left.Enabled = true;
                            buttonSub1Right.Enabled = true;
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }
                    break;
                case FormScaleSetting.IOAudio: // 'I/O_Audio'

                    if (Param.SpeakerVolume.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.SpeakerVolume_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            // The row 2 right arrow is enabled together with the volume row and
                            // has no value check of its own.
                            buttonSub2Right.Enabled = true;
                            if (Param.SpeakerVolume.ValSet[0] <= Param.SpeakerVolume.Min)
                            {
                                buttonSub1Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Left.Enabled = true;
                            }

                            if (Param.SpeakerVolume.ValSet[0] >= Param.SpeakerVolume.Max)
                            {
                                buttonSub1Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Right.Enabled = true;
                            }
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }

                    // The alarm type (row 3) is clamped to its Min and Max, separately from
                    // volume.
                    if (Param.AudioAlarmType.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.AudioAlarmType_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            if (Param.AudioAlarmType.ValSet[0] <= Param.AudioAlarmType.Min)
                            {
                                buttonSub3Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub3Left.Enabled = true;
                            }

                            if (Param.AudioAlarmType.ValSet[0] >= Param.AudioAlarmType.Max)
                            {
                                buttonSub3Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub3Right.Enabled = true;
                            }
                        }
                    }

                    else
                    {
                        labelSubCaption3.Enabled = false;
                        labelSubValue3.Enabled = false;
                    }
                    break;
                case FormScaleSetting.IOProtocol: // 'IO_Protocol'

                    if (Param.ProtocolIO.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.ProtocolIO_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            // The protocol steps through GetPrev and GetNext, which return the
                            // same value at either end.
                            if (Param.ProtocolIO_GetPrev(Param.ProtocolIO.ValSet[0]) == Param.ProtocolIO.ValSet[0])
                            {
                                buttonSub1Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Left.Enabled = true;
                            }

                            if (Param.ProtocolIO_GetNext(Param.ProtocolIO.ValSet[0]) == Param.ProtocolIO.ValSet[0])
                            {
                                buttonSub1Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Right.Enabled = true;
                            }
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }
                    break;
                case FormScaleSetting.LRCorrection: // 'L/R correction'

                    // The L/R correction row is a switch with no end checks.
                    if (Param.MachineFactorStandby.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.MachineFactorStandby_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            buttonSub1Left.Enabled = true;
                            buttonSub1Right.Enabled = true;
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }
                    break;
                case FormScaleSetting.Maintenance: // 'Maintenance'

                    if (Param.MaintenanceOnOff.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.MaintenanceOnOff_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            if (Param.MaintenanceOnOff.ValSet[0] <= Param.MaintenanceOnOff.Min)
                            {
                                buttonSub1Left.Enabled = false;
                            }

                            else
                            {
                                buttonSub1Left.Enabled = true;
                            }

                            // The upper bound here is not Param.MaintenanceOnOff.Max. It is 3 when
                            // IsSL3000 is set and 1 otherwise.
                            if (Param.MaintenanceOnOff.ValSet[0] >= (Param.IsSL3000 ? 3 : 1))
                            {
                                buttonSub1Right.Enabled = false;
                            }

                            else
                            {
                                buttonSub1Right.Enabled = true;
                            }
                        }

                        // The maintenance type runs from 1 to 3 when IsSL3000 is set and from 1 to
                        // 2 otherwise. This row does not depend on the user level, only on
                        // MaintenanceOnOff being writable.
                        if (MaintenanceType <= 1)
                        {
                            buttonSub2Left.Enabled = false;
                        }

                        else
                        {
                            buttonSub2Left.Enabled = true;
                        }

                        if (MaintenanceType >= (Param.IsSL3000 ? 3 : 2))
                        {
                            buttonSub2Right.Enabled = false;
                        }

                        else
                        {
                            buttonSub2Right.Enabled = true;
                        }

                        // Row 3 has only a right arrow, and it needs LEVEL3_INTEGRATOR. It is
                        // still inside the writable check.
                        if (ActiveUserLevel >= FormMain.UserLevel.LEVEL3_INTEGRATOR)
                        {
                            buttonSub3Right.Enabled = true;
                        }
                    }
                    break;
                case FormScaleSetting.Masse:

                    if (Param.Mass.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.Mass_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            // This screen steps the mass through Mass_GetPrev and Mass_GetNext.
                            // The mass/tune screen clamps the same value with Min and Max instead.
                            if (Param.Mass_GetPrev(Param.Mass.ValSet[0]) == Param.Mass.ValSet[0])
                            {
                                buttonSub1Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Left.Enabled = true;
                            }

                            if (Param.Mass_GetNext(Param.Mass.ValSet[0]) == Param.Mass.ValSet[0])
                            {
                                buttonSub1Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Right.Enabled = true;
                            }
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }
                    break;
                case FormScaleSetting.P3mode:

                    if (Param.P3TransmitterMode.bWritable)
                    {
                        // The P3 mode row is a switch with no end checks.
                        if (ActiveUserLevel >= Settings.P3TransmitterMode_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            buttonSub1Left.Enabled = true;
                            buttonSub1Right.Enabled = true;
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }
                    break;
                case FormScaleSetting.P4mode:

                    if (Param.P4TransmitterMode.bWritable)
                    {
                        // The P4 mode row is a switch with no end checks.
                        if (ActiveUserLevel >= Settings.P4TransmitterMode_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            buttonSub1Left.Enabled = true;
                            buttonSub1Right.Enabled = true;
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }
                    break;
                case FormScaleSetting.SnifferKey: // 'SnifferKey'

                    if (Param.SnifferZeroKeyEnable.bWritable)
                    {
                        // The zero key row is a switch, and it greys its caption and value when
                        // the parameter is not writable.
                        if (ActiveUserLevel >= Settings.SnifferZeroKeyEnable_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;

                            buttonSub1Left.Enabled = true;
                            buttonSub1Right.Enabled = true;
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }

                    // The flow key row is offered only when IsSL3000 is set. Otherwise it is
                    // greyed.
                    if (Param.SnifferFlowKeyEnable.bWritable && Param.IsSL3000)
                    {
                        if (ActiveUserLevel >= Settings.SnifferFlowKeyEnable_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;

                            buttonSub2Left.Enabled = true;
                            buttonSub2Right.Enabled = true;
                        }
                    }

                    else
                    {
                        labelSubCaption2.Enabled = false;
                        labelSubValue2.Enabled = false;
                    }
                    break;
                case FormScaleSetting.SnifferLED: // 'Sniffer_LED_Brightness_Out'

                    if (Param.SnifferLEDBrightness.bWritable)
                    {
                        // LED brightness (row 1) and LED alarm config (row 2) are clamped
                        // separately.
                        if (ActiveUserLevel >= Settings.SnifferLEDBrightness_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            if (Param.SnifferLEDBrightness.ValSet[0] <= Param.SnifferLEDBrightness.Min)
                            {
                                buttonSub1Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Left.Enabled = true;
                            }

                            if (Param.SnifferLEDBrightness.ValSet[0] >= Param.SnifferLEDBrightness.Max)
                            {
                                buttonSub1Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Right.Enabled = true;
                            }
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }

                    if (Param.SnifferLEDAlarmConfig.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.SnifferLEDAlarmConfig_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            if (Param.SnifferLEDAlarmConfig.ValSet[0] <= Param.SnifferLEDAlarmConfig.Min)
                            {
                                buttonSub2Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub2Left.Enabled = true;
                            }

                            if (Param.SnifferLEDAlarmConfig.ValSet[0] >= Param.SnifferLEDAlarmConfig.Max)
                            {
                                buttonSub2Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub2Right.Enabled = true;
                            }
                        }
                    }

                    else
                    {
                        labelSubCaption2.Enabled = false;
                        labelSubValue2.Enabled = false;
                    }
                    break;
                case FormScaleSetting.SnifferMessages: // 'Sniffer_Messages'

                    // The sniffer detection row is offered only when IsSL3000 is not set.
                    if ((Param.SnifferDetection.bWritable) && !Param.IsSL3000)
                    {
                        if (ActiveUserLevel >= Settings.SnifferDetection_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            buttonSub1Left.Enabled = true;
                            buttonSub1Right.Enabled = true;
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }
                    break;
                case FormScaleSetting.SearchMode: // 'Search mode'

                    if (Param.SearchMode.bWritable)
                    {
                        // The search mode row is a switch with no end checks.
                        if (ActiveUserLevel >= Settings.SearchMode_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            buttonSub1Left.Enabled = true;
                            buttonSub1Right.Enabled = true;
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }
                    break;
                case FormScaleSetting.SnifferBeep: // 'SnifferBeep'

                    if (Param.SnifferBeep.bWritable)
                    {
                        // The sniffer beep row is a switch with no end checks.
                        if (ActiveUserLevel >= Settings.SnifferBeep_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            buttonSub1Left.Enabled = true;
                            buttonSub1Right.Enabled = true;
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }
                    break;
                case FormScaleSetting.StartStop: // 'Start / Stop'

                    if (Param.Start.bWritable)
                    {
                        // Start/stop is a switch with no end checks.
                        if (ActiveUserLevel >= Settings.Start_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            buttonSub1Left.Enabled = true;
                            buttonSub1Right.Enabled = true;
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }
                    break;
                case FormScaleSetting.TMP: // 'TMP'

                    if (Param.TMPOnOff.bWritable)
                    {
                        // The TMP on/off and fan output rows are switches. Frequency also depends
                        // on IsSL3000 not being set.
                        if (ActiveUserLevel >= Settings.TMPOnOff_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            buttonSub1Left.Enabled = true;
                            buttonSub1Right.Enabled = true;
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }

                    // The TMP frequency row is greyed when IsSL3000 is set.
                    if (Param.TMPSetFrequency.bWritable && !Param.IsSL3000)
                    {
                        if (ActiveUserLevel >= Settings.TMPSetFrequency_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            buttonSub2Left.Enabled = true;
                            buttonSub2Right.Enabled = true;
                        }
                    }

                    else
                    {
                        labelSubCaption2.Enabled = false;
                        labelSubValue2.Enabled = false;
                    }

                    if (Param.TMPFanOutput.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.TMPFanOutput_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            buttonSub3Left.Enabled = true;
                            buttonSub3Right.Enabled = true;
                        }
                    }

                    else
                    {
                        labelSubCaption3.Enabled = false;
                        labelSubValue3.Enabled = false;
                    }
                    break;
                case FormScaleSetting.UnitsInterface: // 'Units_Interface'

                    if (Param.LeakUnitVac.bWritable && !Param.IsSL3000)
                    {
                        if (ActiveUserLevel >= Settings.LeakUnitVac_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            // The vacuum interface unit row is greyed when IsSL3000 is set, even
                            // if the parameter is writable.
                            if (Param.LeakUnitInterfaceVAC_GetPrev(Param.LeakUnitVac.ValSet[0]) == Param.LeakUnitVac.ValSet[0])
                            {
                                buttonSub1Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Left.Enabled = true;
                            }

                            if (Param.LeakUnitInterfaceVAC_GetNext(Param.LeakUnitVac.ValSet[0]) == Param.LeakUnitVac.ValSet[0])
                            {
                                buttonSub1Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Right.Enabled = true;
                            }
                        }
                    }
                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }

                    if (Param.LeakUnitSnif.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.LeakUnitSnif_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            // The sniff interface unit uses GetPrev and GetNext, and the same
                            // value marks an end.
                            if (Param.LeakUnitInterfaceSNIF_GetPrev(Param.LeakUnitSnif.ValSet[0]) == Param.LeakUnitSnif.ValSet[0])
                            {
                                buttonSub2Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub2Left.Enabled = true;
                            }

                            if (Param.LeakUnitInterfaceSNIF_GetNext(Param.LeakUnitSnif.ValSet[0]) == Param.LeakUnitSnif.ValSet[0])
                            {
                                buttonSub2Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub2Right.Enabled = true;
                            }
                        }
                    }

                    else
                    {
                        labelSubCaption2.Enabled = false;
                        labelSubValue2.Enabled = false;
                    }

                    // The pressure unit uses the parameter's Min and Max. The display pressure
                    // unit row is bounded by the string table length instead.
                    if (Param.PressureUnit.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.PressureUnit_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            if (Param.PressureUnit.ValSet[0] <= Param.PressureUnit.Min)
                            {
                                buttonSub3Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub3Left.Enabled = true;
                            }

                            if (Param.PressureUnit.ValSet[0] >= Param.PressureUnit.Max)
                            {
                                buttonSub3Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub3Right.Enabled = true;
                            }
                        }
                    }

                    else
                    {
                        labelSubCaption3.Enabled = false;
                        labelSubValue3.Enabled = false;
                    }
                    break;
                case FormScaleSetting.VAC_SNIF: // 'VAC_SNIF'

                    if (Param.OperationMode.bWritable)
                    {
                        // The left arrow is always on at this level, and the right arrow depends
                        // on the parameter maximum.
                        if (ActiveUserLevel >= Settings.OperationMode_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            buttonSub1Left.Enabled = true;
                            // The right arrow is enabled only if OperationMode.Max reaches
                            // OpMode_SNIFFER. When the parameter cannot go that high, the arrow
                            // stays off.
                            if (Param.OperationMode.Max >= (int)Param.OperationModeValues.OpMode_SNIFFER)
                            {
                                buttonSub1Right.Enabled = true;
                            }
                            else
                            {
                                buttonSub1Right.Enabled = false;
                            }
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }
                    break;
                case FormScaleSetting.Valves: // 'Valves'

                    // The test leak row is a switch. The gas ballast row is clamped to its Min and
                    // Max.
                    if (Param.InternalTestleakOpCl.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.InternalTestleakOpCl_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            buttonSub1Left.Enabled = true;
                            buttonSub1Right.Enabled = true;
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }

                    if (Param.GasballastMode.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.GasballastMode_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            if (Param.GasballastMode.ValSet[0] <= Param.GasballastMode.Min)
                            {
                                buttonSub2Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub2Left.Enabled = true;
                            }

                            if (Param.GasballastMode.ValSet[0] >= Param.GasballastMode.Max)
                            {
                                buttonSub2Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub2Right.Enabled = true;
                            }
                        }
                    }

                    else
                    {
                        labelSubCaption2.Enabled = false;
                        labelSubValue2.Enabled = false;
                    }
                    break;
                case FormScaleSetting.WarningToError: // 'Warning to error'

                    if (Param.WarningsShownAsErrors.bWritable)
                    {
                        // The index arrows ignore the user level and only need
                        // WarningsShownAsErrors to be writable. IndexNumber runs from 0 to 7, and
                        // ValSet[IndexNumber] below relies on that range.
                        if (IndexNumber <= 0)
                        {
                            buttonSub1Left.Enabled = false;
                        }
                        else
                        {
                            buttonSub1Left.Enabled = true;
                        }

                        if (IndexNumber >= 7)
                        {
                            buttonSub1Right.Enabled = false;
                        }
                        else
                        {
                            buttonSub1Right.Enabled = true;
                        }

                        if (ActiveUserLevel >= Settings.WarningsShownAsErrors_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            // Row 2 steps the entry that IndexNumber selects, bounded by the
                            // shared Min and Max.
                            if (Param.WarningsShownAsErrors.ValSet[IndexNumber] <= Param.WarningsShownAsErrors.Min)
                            {
                                buttonSub2Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub2Left.Enabled = true;
                            }

                            if (Param.WarningsShownAsErrors.ValSet[IndexNumber] >= Param.WarningsShownAsErrors.Max)
                            {
                                buttonSub2Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub2Right.Enabled = true;
                            }
                        }
                    }

                    else
                    {
                        // If WarningsShownAsErrors is not writable, both the index row and the
                        // value row are greyed.
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;

                        labelSubCaption2.Enabled = false;
                        labelSubValue2.Enabled = false;
                    }
                    break;
                case FormScaleSetting.Zero: // 'Zero '

                    if (Param.ZeroOnOff.bWritable)
                    {
                        // The zero on/off row is a switch with no end checks.
                        if (ActiveUserLevel >= Settings.ZeroOnOff_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            buttonSub1Left.Enabled = true;
                            buttonSub1Right.Enabled = true;
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }
                    break;
                case FormScaleSetting.ZeroSettings: // 'Zero Settings'

                    if (Param.ZeroWithStart.bWritable)
                    {
                        // Zero with start is a switch. The zero mode row below has its own level
                        // and EcoBoost rule.
                        if (ActiveUserLevel >= Settings.ZeroWithStart_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            buttonSub1Left.Enabled = true;
                            buttonSub1Right.Enabled = true;
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }

                    if (Param.ZeroMode.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.ZeroMode_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            // While the zero mode is EcoBoost, both row 2 arrows here are locked.
                            // The EcoBoost screen is where that mode is offered.
                            if (Param.ZeroMode.ValSet[0] == (int)Param.ZeroModeValues.ZEROMODE_EcoBoost)
                            {
                                buttonSub2Left.Enabled = false;
                                buttonSub2Right.Enabled = false;
                            }
                            else
                            {
                                // Outside EcoBoost, the zero mode steps through GetPrev and
                                // GetNext, and an unchanged value marks an end.
                                if (Param.ZeroMode_GetPrev(Param.ZeroMode.ValSet[0]) == Param.ZeroMode.ValSet[0])
                                {
                                    buttonSub2Left.Enabled = false;
                                }
                                else
                                {
                                    buttonSub2Left.Enabled = true;
                                }

                                if (Param.ZeroMode_GetNext(Param.ZeroMode.ValSet[0]) == Param.ZeroMode.ValSet[0])
                                {
                                    buttonSub2Right.Enabled = false;
                                }
                                else
                                {
                                    buttonSub2Right.Enabled = true;
                                }
                            }
                        }
                    }

                    else
                    {
                        labelSubCaption2.Enabled = false;
                        labelSubValue2.Enabled = false;
                    }
                    break;
                case FormScaleSetting.ZeroTime: // 'Zero_Time'

                    // The zero time is clamped to its Min and Max.
                    if (Param.ZeroTime.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.ZeroTime_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            if (Param.ZeroTime.ValSet[0] <= Param.ZeroTime.Min)
                            {
                                buttonSub1Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Left.Enabled = true;
                            }

                            if (Param.ZeroTime.ValSet[0] >= Param.ZeroTime.Max)
                            {
                                buttonSub1Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Right.Enabled = true;
                            }
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }
                    break;
                case FormScaleSetting.MeasurementTime: // 'Measurement / Zero time (AQ mode)'

                    // The measurement time (row 1) and the AQ zero time (row 2) are clamped
                    // separately.
                    if (Param.MeasurementTime.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.MeasurementTime_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            if (Param.MeasurementTime.ValSet[0] <= Param.MeasurementTime.Min)
                            {
                                buttonSub1Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Left.Enabled = true;
                            }

                            if (Param.MeasurementTime.ValSet[0] >= Param.MeasurementTime.Max)
                            {
                                buttonSub1Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub1Right.Enabled = true;
                            }
                        }
                    }

                    else
                    {
                        labelSubCaption1.Enabled = false;
                        labelSubValue1.Enabled = false;
                    }

                    if (Param.ZeroTimeAQ.bWritable)
                    {
                        if (ActiveUserLevel >= Settings.ZeroTimeAQ_UserLevel)
                        {
                            pictureBoxRight.Enabled = true;
                            if (Param.ZeroTimeAQ.ValSet[0] <= Param.ZeroTimeAQ.Min)
                            {
                                buttonSub2Left.Enabled = false;
                            }
                            else
                            {
                                buttonSub2Left.Enabled = true;
                            }

                            if (Param.ZeroTimeAQ.ValSet[0] >= Param.ZeroTimeAQ.Max)
                            {
                                buttonSub2Right.Enabled = false;
                            }
                            else
                            {
                                buttonSub2Right.Enabled = true;
                            }
                        }
                    }

                    else
                    {
                        labelSubCaption2.Enabled = false;
                        labelSubValue2.Enabled = false;
                    }
                    break;
            }
            // Refresh repaints each control at once, so the new Enabled states show before control
            // returns to the caller. It runs after every case, including screens whose case sets
            // nothing.
            buttonSub1Left.Refresh();
            buttonSub1Right.Refresh();
            buttonSub2Left.Refresh();
            buttonSub2Right.Refresh();
            buttonSub3Left.Refresh();
            buttonSub3Right.Refresh();
            pictureBoxLeft.Refresh();
            pictureBoxMiddle.Refresh();
            pictureBoxRight.Refresh();
        }
    }
}
