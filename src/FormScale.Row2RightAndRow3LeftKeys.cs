/*
 * Handles releasing the row-2 right key, and pressing and releasing the row-3 left key, on the
 * scale settings form; pressing the row-3 right key is handled here too. What each key does
 * depends on FormVersion. A press sets Tag to true and shows the highlighted image. A release
 * restores the normal image and applies one change to the setting being edited: the row-2 right
 * key mostly steps a value up toward its Max, the row-3 left key mostly steps one down toward its
 * Min, and some cases pick a fixed option and highlight the key. Changes land in Param ValSet
 * entries or the form's ...Sav fields, the matching label is rewritten, and CheckSetUserLevel runs
 * after most of them; only a few cases queue a device command themselves.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace LDS3000RC {
    public partial class FormScale : Form {
        #region Event handling

        /// <summary>
        /// Runs when the row-2 right key is released. It first ends the pressed look and stops
        /// timerLongPress, then either finishes a shortened-timer phase or applies a single step
        /// chosen by FormVersion. The button is repainted on every path.
        /// </summary>
        private void buttonSub2Right_MouseUp(object sender, MouseEventArgs e) {
            buttonSub2Right.Tag = false;
            buttonSub2Right.Image = Program.MenuButton;
            // Stopping the timer here means no further timer ticks follow this release, whichever
            // branch runs below.
            timerLongPress.Enabled = false;

            // An interval below 1000 ms marks this release as the end of a shortened-timer phase.
            // In that case the method only restores the 1000 ms interval, refreshes the warning
            // info text for WarningToError, rechecks the user level and returns, so the one-step
            // change in the switch does not run on top of it.
            if (timerLongPress.Interval < 1000) {
                timerLongPress.Interval = 1000;
                if (FormVersion == FormScaleSetting.WarningToError) {
                    RequestNewErrWrnInfoText(Param.WarningsShownAsErrors.ValSet[IndexNumber]);
                }
                CheckSetUserLevel();
                buttonSub2Right.Refresh();
                return;
            }

            // Each case changes at most one setting by one step. A case whose value is already at
            // its limit leaves the value, its label and the user level check untouched.
            switch (FormVersion) {
                case FormScaleSetting.AmplifierService:
                    // The new value is written to the device at once through the command queue
                    // with FAST mode. The AmplifierRange case below makes the same increment but
                    // only changes ValSet in this handler.
                    if (Param.AmplifierRange.ValSet[0] < Param.AmplifierRange.Max) {
                        ++Param.AmplifierRange.ValSet[0];
                        FormMain.WriteCommand2Queue(Param.AmplifierRange.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                        // The stored number is cast to the AmplifierRangeValues enum, and the enum
                        // name is used as the key for the localized label text.
                        Param.AmplifierRangeValues AmplifierRangeValues = (Param.AmplifierRangeValues)Param.AmplifierRange.ValSet[0];
                        labelSubValue2.Text = StringRes.Get(AmplifierRangeValues.ToString());
                        CheckSetUserLevel();
                    }
                    break;

                // Same step and label as AmplifierService, but no command is queued here.
                case FormScaleSetting.AmplifierRange:
                    if (Param.AmplifierRange.ValSet[0] < Param.AmplifierRange.Max) {
                        ++Param.AmplifierRange.ValSet[0];
                        Param.AmplifierRangeValues AmplifierRangeValue = (Param.AmplifierRangeValues)Param.AmplifierRange.ValSet[0];
                        labelSubValue2.Text = StringRes.Get(AmplifierRangeValue.ToString());
                        CheckSetUserLevel();
                    }
                    break;

                case FormScaleSetting.Assistant:
                    // No step is taken here: the measurement time is set straight to
                    // RecommendedMeasurementTime and shown in whole seconds, for example 12 gives
                    // "12s".
                    Param.MeasurementTime.ValSet[0] = RecommendedMeasurementTime;
                    labelSubValue1.Text = string.Format("{0:D}s", Param.MeasurementTime.ValSet[0]);
                    CheckSetUserLevel();
                    break;

                case FormScaleSetting.MassTune:
                    // Zenridor units use a float anode voltage stepped by 0.1 V, and the top step
                    // is clamped to the maximum instead of being skipped. Example: with a maximum
                    // of 300.0 and a value of 299.95, the test 299.95 < 299.9 fails, so the value
                    // becomes exactly 300.0 and shows "300.0V".
                    if (Param.IsZenridor) {
                        if (AnodeVoltageFloatValue < AnodeVoltageFloatValueMax - 0.1f) {
                            AnodeVoltageFloatValue += 0.1f;
                        } else {
                            AnodeVoltageFloatValue = AnodeVoltageFloatValueMax;
                        }
                        AnodeVoltageSet(Param.Mass.ValSet[0], AnodeVoltageFloatValue);
                        labelSubValue2.Text = AnodeVoltageFloatValue.ToString("000.0") + "V";
                        CheckSetUserLevel();
                    } else {
                        // Units that are not Zenridor use an integer voltage stepped by 1 V up to
                        // AnodeVoltageValueMax and shown with three digits, for example 95 gives
                        // "095V".
                        if (AnodeVoltageValue < AnodeVoltageValueMax) {
                            ++AnodeVoltageValue;
                            AnodeVoltageSet(Param.Mass.ValSet[0], AnodeVoltageValue);
                            labelSubValue2.Text = AnodeVoltageValue.ToString("000") + "V";
                            CheckSetUserLevel();
                        }
                    }
                    break;

                case FormScaleSetting.AnodeVolt:
                    // When AnodeVoltageMassB is consistent, the key opens a modal FormTrigLev
                    // editor for it instead of stepping a value. After the dialog closes and is
                    // disposed, the label is re-read from the parameter. Otherwise the key steps
                    // the integer AnodeVoltageM3 up to its Max.
                    if (Param.AnodeVoltageMassB.bConsistent) {
                        FormTrigLev FormTrigLevAnodeVolt = new FormTrigLev(frmMain, FormTrigLev.FormTrigLevSettings.AnodeVoltageMassB);
                        FormTrigLevAnodeVolt.ShowDialog();
                        FormTrigLevAnodeVolt.Dispose();
                        labelSubValue2.Text = Subroutines.FloatToString(Param.AnodeVoltageMassB.ValSet[0], Subroutines.FloatTextFormat.ANODE_VOLTAGE, "V");
                    } else if (Param.AnodeVoltageM3.ValSet[0] < Param.AnodeVoltageM3.Max) {
                        Param.AnodeVoltageM3.ValSet[0]++;
                        labelSubValue2.Text = Param.AnodeVoltageM3.ValSet[0].ToString("000") + "V";
                        CheckSetUserLevel();
                    }
                    break;

                case FormScaleSetting.AOConfig:
                    // Only entry 1 of the AnalogOutputsConfigIO array is edited by this key. The
                    // row-2 label shows the enum name of that entry, localized.
                    Byte t = 1;
                    if (Param.AnalogOutputsConfigIO.ValSet[t] < Param.AnalogOutputsConfigIO.Max) {
                        Param.AnalogOutputsConfigIO.ValSet[t]++;
                        Param.AnalogOutputsConfigIOValues AnalogOutputsConfigIOValues = (Param.AnalogOutputsConfigIOValues)Param.AnalogOutputsConfigIO.ValSet[t];
                        labelSubValue2.Text = StringRes.Get(AnalogOutputsConfigIOValues.ToString());
                        CheckSetUserLevel();
                    }
                    break;

                case FormScaleSetting.AOScale:
                    if (Param.AnalogOutputsUpperExpIO.ValSet[0] < Param.AnalogOutputsUpperExpIO.Max) {
                        Param.AnalogOutputsUpperExpIO.ValSet[0]++;
                        // The upper exponent is shown as a plain number with no unit.
                        labelSubValue2.Text = Param.AnalogOutputsUpperExpIO.ValSet[0].ToString();
                        CheckSetUserLevel();
                    }
                    break;

                case FormScaleSetting.Audio:
                    // The audio mode is held in the form's AudioModeSav field rather than in
                    // Param. It is capped at Settings.AudioMode_Max and displayed through the
                    // AudioAlarm.AudioAlarmStates enum name.
                    if (AudioModeSav < Settings.AudioMode_Max) {
                        AudioModeSav++;
                        labelSubValue2.Text = StringRes.Get(((AudioAlarm.AudioAlarmStates)AudioModeSav).ToString());
                        CheckSetUserLevel();
                    }
                    break;

                case FormScaleSetting.Calibration:
                    // Selects option 1 for calibration messages and highlights the right key of
                    // row 2, so the right key is shown as the chosen one.
                    Param.CalibrationMessages.ValSet[0] = 1;
                    HighlightButtonSubRight(ParaRow.ROW_2);
                    break;

                // The three PLC config cases share one scheme. The sign of the stored value holds
                // the inversion and its magnitude holds the function, which the row-3 left handler
                // reads back with Math.Abs. Toggling PLCinv negates the value for the current
                // PLCNumber, for example 5 becomes -5, and the key stays highlighted (Tag true)
                // while the channel is inverted.
                case FormScaleSetting.DIConfig:
                    PLCinv = !PLCinv;
                    Param.IOPLCInputConfig.ValSet[PLCNumber] = (sbyte)(-1 * Param.IOPLCInputConfig.ValSet[PLCNumber]);
                    if (PLCinv) {
                        labelSubValue2.Text = StringRes.Get("Inverse");
                        buttonSub2Right.Tag = true;
                        buttonSub2Right.Image = Program.MenuButtonHL;
                    } else {
                        labelSubValue2.Text = StringRes.Get("Normal");
                        buttonSub2Right.Tag = false;
                        buttonSub2Right.Image = Program.MenuButton;
                    }
                    break;

                // Same sign-toggle scheme as DIConfig, applied to IOPLCOutputConfig.
                case FormScaleSetting.DOConfig:
                    PLCinv = !PLCinv;
                    Param.IOPLCOutputConfig.ValSet[PLCNumber] = (sbyte)(-1 * Param.IOPLCOutputConfig.ValSet[PLCNumber]);
                    if (PLCinv) {
                        labelSubValue2.Text = StringRes.Get("Inverse");
                        buttonSub2Right.Tag = true;
                        buttonSub2Right.Image = Program.MenuButtonHL;
                    } else {
                        labelSubValue2.Text = StringRes.Get("Normal");
                        buttonSub2Right.Tag = false;
                        buttonSub2Right.Image = Program.MenuButton;
                    }
                    break;

                // Same sign-toggle scheme as DIConfig, applied to IOPLC16OutputConfig.
                case FormScaleSetting.DO16Config:
                    PLCinv = !PLCinv;
                    Param.IOPLC16OutputConfig.ValSet[PLCNumber] = (sbyte)(-1 * Param.IOPLC16OutputConfig.ValSet[PLCNumber]);
                    if (PLCinv) {
                        labelSubValue2.Text = StringRes.Get("Inverse");
                        buttonSub2Right.Tag = true;
                        buttonSub2Right.Image = Program.MenuButtonHL;
                    } else {
                        labelSubValue2.Text = StringRes.Get("Normal");
                        buttonSub2Right.Tag = false;
                        buttonSub2Right.Image = Program.MenuButton;
                    }
                    break;

                case FormScaleSetting.EcoBoost:
                    // Opens a modal FormTrigLev editor for IZero3TimeConstant. After it is
                    // disposed, the label shows the value with one decimal and " s", for example
                    // 2.5 gives "2.5 s".
                    FormTrigLev FormTrigLevEcoBoost = new FormTrigLev(frmMain, FormTrigLev.FormTrigLevSettings.IZero3TimeConstant);
                    FormTrigLevEcoBoost.ShowDialog();
                    FormTrigLevEcoBoost.Dispose();
                    labelSubValue2.Text = Param.IZero3TimeConstant.ValSet[0].ToString("0.0") + " s";
                    break;

                case FormScaleSetting.IOAudio:
                    // Requests a test beep: entry 0 set to 1 triggers it and entry 1 carries the
                    // current speaker volume. The whole array is written before the command is
                    // queued, so both entries go out together.
                    Param.SpeakerBeep.ValSet[0] = 1;
                    Param.SpeakerBeep.ValSet[1] = Param.SpeakerVolume.ValSet[0];
                    Param.SpeakerBeep.WriteEntireArray();
                    FormMain.WriteCommand2Queue(Param.SpeakerBeep.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                    break;

                // The Language setting has no row-2 right action; the button is only repainted.
                case FormScaleSetting.Language:
                    break;

                case FormScaleSetting.Maintenance:
                    Param.SetMaintenanceValues SetMaintenanceValues;
                    // The upper bound on MaintenanceType depends on the device: 3 on SL3000 and 2
                    // otherwise. The number is displayed through the SetMaintenanceValues enum
                    // name.
                    if (MaintenanceType < (Param.IsSL3000 ? 3 : 2)) {
                        MaintenanceType++;
                        SetMaintenanceValues = (Param.SetMaintenanceValues)MaintenanceType;
                        labelSubValue2.Text = StringRes.Get(SetMaintenanceValues.ToString());
                        CheckSetUserLevel();
                    }
                    break;

                case FormScaleSetting.MeasurementTime:
                    if (Param.ZeroTimeAQ.ValSet[0] < Param.ZeroTimeAQ.Max) {
                        Param.ZeroTimeAQ.ValSet[0]++;
                        // The zero time is shown as a multiplier, for example 3 gives "3 x".
                        labelSubValue2.Text = string.Format("{0:D} x", Param.ZeroTimeAQ.ValSet[0]);
                        CheckSetUserLevel();
                    }
                    break;

                // Graph_view and Messages share this branch. It shows "On" and highlights the
                // right key of row 2, but does not change a value in this handler.
                case FormScaleSetting.Graph_view:
                case FormScaleSetting.Messages:
                    labelSubValue2.Text = "On";
                    HighlightButtonSubRight(ParaRow.ROW_2);
                    break;

                case FormScaleSetting.PeakHold:
                    // The peak hold time is held in PeakHoldTimeSav, capped at
                    // Settings.PeakHoldTime_Max and shown in seconds.
                    if (PeakHoldTimeSav < Settings.PeakHoldTime_Max) {
                        PeakHoldTimeSav++;
                        labelSubValue2.Text = string.Format("{0:D} s", PeakHoldTimeSav);
                        CheckSetUserLevel();
                    }
                    break;

                case FormScaleSetting.Recorder:
                    // The index is bounded by the length of Program.time_interval but is then used
                    // to index Program.time_interval_string, so the two arrays have to stay the
                    // same length and in the same order.
                    if (TimeIntervalIndexSav < Program.time_interval.Length - 1) {
                        TimeIntervalIndexSav++;
                        labelSubValue2.Text = Program.time_interval_string[TimeIntervalIndexSav];
                        CheckSetUserLevel();
                    }
                    break;

                case FormScaleSetting.Scale:
                    // The decade count is capped at 4 and shown as a single digit.
                    if (DecadeCounterSav < 4) {
                        DecadeCounterSav++;
                        labelSubValue2.Text = DecadeCounterSav.ToString("0");
                        CheckSetUserLevel();
                    }
                    break;

                case FormScaleSetting.ResetUser:
                    // Nothing is reset unless the user confirms the message box with OK.
                    if (FormMsg.ShowBox("Message", StringRes.Get("MSG_MSB_settings"), true, 0) == DialogResult.OK) {
                        // The reset type follows the compatibility mode last received from the
                        // device. If no fresh value has arrived, a factory reset is used. Within
                        // LDS1000 mode, Zenridor units also get a factory reset rather than the
                        // LDS1000 mode reset.
                        if (Param.CompatibilityMode.NewValueReceived()) {
                            Param.CompatibilityModeValues CompatibilityModeValue = (Param.CompatibilityModeValues)Param.CompatibilityMode.Val[0];
                            switch (CompatibilityModeValue) {
                                case Param.CompatibilityModeValues.CompMode_LDS1000:
                                    if (Param.IsZenridor) {
                                        Param.ParameterReset.ValSet[0] = (Byte)Param.ParameterResetValues.FACTORY_SETTINGS;
                                    } else {
                                        Param.ParameterReset.ValSet[0] = (Byte)Param.ParameterResetValues.PARA_RESET_LDS1000_MODE;
                                    }
                                    break;
                                case Param.CompatibilityModeValues.CompMode_LDS2010:
                                    Param.ParameterReset.ValSet[0] = (Byte)Param.ParameterResetValues.PARA_RESET_LDS2010_MODE;
                                    break;
                                case Param.CompatibilityModeValues.CompMode_SL3000:
                                    Param.ParameterReset.ValSet[0] = (Byte)Param.ParameterResetValues.PARA_RESET_SL3000_MODE;
                                    break;
                                // ACCU and AQ_2 modes share the ACCU-mode reset.
                                case Param.CompatibilityModeValues.CompMode_ACCU:
                                case Param.CompatibilityModeValues.CompMode_AQ_2:
                                    Param.ParameterReset.ValSet[0] = (Byte)Param.ParameterResetValues.PARA_RESET_ACCU_MODE;
                                    break;
                                default:
                                    Param.ParameterReset.ValSet[0] = (Byte)Param.ParameterResetValues.FACTORY_SETTINGS;
                                    break;
                            }
                        } else {
                            Param.ParameterReset.ValSet[0] = (Byte)Param.ParameterResetValues.FACTORY_SETTINGS;
                        }
                        // The chosen reset code is queued for writing, and a confirmation is shown
                        // without waiting on the device's reply.
                        FormMain.WriteCommand2Queue(Param.ParameterReset.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                        FormMsg.ShowBox("Message", StringRes.Get("MSG_Reset_done"), false, 0);
                    }
                    break;

                case FormScaleSetting.ResetHistory:
                    // After the user confirms, the CAL history reset is queued and a "Reset done."
                    // message is shown. That call passes an extra argument, 5, which the ResetUser
                    // message does not use.
                    if (FormMsg.ShowBox("Message", "Reset CAL history?", true, 0) == DialogResult.OK) {
                        Param.ParameterReset.ValSet[0] = (Byte)Param.ParameterResetValues.CAL_HISTORY;
                        FormMain.WriteCommand2Queue(Param.ParameterReset.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                        FormMsg.ShowBox("Message", "Reset done.", false, 0, 5);
                    }
                    break;

                case FormScaleSetting.SnifferKey:
                    // Enables the sniffer flow key and highlights the right key of row 2 as the
                    // selected option.
                    Param.SnifferFlowKeyEnable.ValSet[0] = 1;
                    HighlightButtonSubRight(ParaRow.ROW_2);
                    break;

                case FormScaleSetting.SnifferLED:
                    if (Param.SnifferLEDAlarmConfig.ValSet[0] < Param.SnifferLEDAlarmConfig.Max) {
                        Param.SnifferLEDAlarmConfig.ValSet[0]++;
                        Param.SnifferLEDAlarmConfigValues SnifferLEDAlarmConfigValues = (Param.SnifferLEDAlarmConfigValues)Param.SnifferLEDAlarmConfig.ValSet[0];
                        labelSubValue2.Text = StringRes.Get(SnifferLEDAlarmConfigValues.ToString());
                        // Enum names can produce long localized texts, so the label is passed to
                        // CheckLableLength with the 12 pt size after the text changes.
                        CheckLableLength(labelSubValue2, Program.fsize.pt12);
                        CheckSetUserLevel();
                    }
                    break;

                case FormScaleSetting.TMP:
                    // Sets the TMP frequency to 1000 and highlights the right key. The label is
                    // updated only while it is visible.
                    Param.TMPSetFrequency.ValSet[0] = 1000;
                    HighlightButtonSubRight(ParaRow.ROW_2);
                    if (labelSubValue2.Visible)
                        labelSubValue2.Text = Param.TMPSetFrequency.ValSet[0].ToString();
                    break;

                case FormScaleSetting.UnitsDisp:
                    // The next display unit comes from Settings.LeakUnitDispSNIF_GetNext, with no
                    // Max check in this case. The saved unit is kept in LeakUnitSavSNIF and its
                    // text is taken from CalculateUnit.
                    LeakUnitSavSNIF = Settings.LeakUnitDispSNIF_GetNext(LeakUnitSavSNIF);
                    labelSubValue2.Text = CalculateUnit.GetLeakUnitString(LeakUnitSavSNIF);
                    CheckSetUserLevel();
                    break;

                case FormScaleSetting.UnitsInterface:
                    // Steps to the next interface leak unit through
                    // Param.LeakUnitInterfaceSNIF_GetNext, but only while the current value is
                    // below Max.
                    if (Param.LeakUnitSnif.ValSet[0] < Param.LeakUnitSnif.Max) {
                        Param.LeakUnitSnif.ValSet[0] = Param.LeakUnitInterfaceSNIF_GetNext(Param.LeakUnitSnif.ValSet[0]);
                        labelSubValue2.Text = CalculateUnit.GetLeakUnitString(Param.LeakUnitSnif.ValSet[0]);
                        CheckSetUserLevel();
                    }
                    break;

                case FormScaleSetting.Valves:
                    // The gas ballast mode is stepped up to its Max and shown through its
                    // localized enum name.
                    if (Param.GasballastMode.ValSet[0] < Param.GasballastMode.Max) {
                        Param.GasballastMode.ValSet[0]++;
                        Param.GasballastModeValues GasballastModeValue = (Param.GasballastModeValues)Param.GasballastMode.ValSet[0];
                        labelSubValue2.Text = StringRes.Get(GasballastModeValue.ToString());
                        CheckSetUserLevel();
                    }
                    break;

                case FormScaleSetting.Warnings:
                    // Warning level 1 is held in ErrorInfoUser1Sav, capped at
                    // Settings.ErrorInfoLevel1_Max and displayed through the
                    // FormMain.ErrorInfoLevel enum name.
                    if (ErrorInfoUser1Sav < Settings.ErrorInfoLevel1_Max) {
                        ErrorInfoUser1Sav++;
                        labelSubValue2.Text = StringRes.Get(((FormMain.ErrorInfoLevel)ErrorInfoUser1Sav).ToString());
                        CheckSetUserLevel();
                    }
                    break;

                case FormScaleSetting.WarningToError:
                    // The entry at IndexNumber takes its next value from
                    // WarningToError_GetNext(false). The shown number is then updated and new info
                    // text is requested for the new value.
                    if (Param.WarningsShownAsErrors.ValSet[IndexNumber] < Param.WarningsShownAsErrors.Max) {
                        Param.WarningsShownAsErrors.ValSet[IndexNumber] = WarningToError_GetNext(false);
                        UpdateWarningToErrorNumber();
                        RequestNewErrWrnInfoText(Param.WarningsShownAsErrors.ValSet[IndexNumber]);
                        CheckSetUserLevel();
                    }
                    break;

                case FormScaleSetting.ZeroSettings:
                    // The next zero mode comes from Param.ZeroMode_GetNext rather than a plain
                    // increment, and only while the current value is below Max.
                    if (Param.ZeroMode.ValSet[0] < Param.ZeroMode.Max) {
                        Param.ZeroMode.ValSet[0] = Param.ZeroMode_GetNext(Param.ZeroMode.ValSet[0]);
                        Param.ZeroModeValues ZeroModeValue = (Param.ZeroModeValues)Param.ZeroMode.ValSet[0];
                        labelSubValue2.Text = StringRes.Get(ZeroModeValue.ToString());
                        CheckSetUserLevel();
                    }
                    break;

            }
            // Repaints the button so the restored or highlighted image shows at once.
            buttonSub2Right.Refresh();
        }

        /// <summary>
        /// Shows the pressed look of the row-3 left key at once. Tag true marks it as highlighted
        /// until MouseUp resets it.
        /// </summary>
        private void buttonSub3Left_MouseDown(object sender, MouseEventArgs e) {
            buttonSub3Left.Tag = true;
            buttonSub3Left.Image = Program.MenuButtonHL;
            buttonSub3Left.Refresh();
        }

        /// <summary>
        /// Runs when the row-3 left key is released. It restores the normal image, then mostly
        /// steps a setting down toward its minimum or picks a fixed option, depending on
        /// FormVersion. Unlike the row-2 right release, it does not use timerLongPress.
        /// </summary>
        private void buttonSub3Left_MouseUp(object sender, MouseEventArgs e) {
            buttonSub3Left.Tag = false;
            buttonSub3Left.Image = Program.MenuButton;

            switch (FormVersion) {
                case FormScaleSetting.AmplifierRange:
                    // Sets alternating monitoring to 0 and highlights the left key of row 3 as the
                    // chosen option.
                    Param.AmplifierAlternatingMonitoring.ValSet[0] = 0;
                    HighlightButtonSubLeft(ParaRow.ROW_3);
                    break;

                case FormScaleSetting.AnodeVolt:
                    // AnodeVoltageM4 is stepped down only while AnodeVoltageMassC is not
                    // consistent and the value is above Min.
                    if (!Param.AnodeVoltageMassC.bConsistent && Param.AnodeVoltageM4.ValSet[0] > Param.AnodeVoltageM4.Min) {
                        Param.AnodeVoltageM4.ValSet[0]--;
                        labelSubValue3.Text = Param.AnodeVoltageM4.ValSet[0].ToString("000") + "V";
                        CheckSetUserLevel();
                    }
                    break;

                case FormScaleSetting.DIConfig:
                    // Moves to the previous PLC input channel, stopping at channel 0. The new
                    // channel's inversion comes from the sign of its stored value and its function
                    // from the absolute value. The row-2 label and key highlight are redrawn to
                    // match, so they never show the previous channel's state.
                    if (PLCNumber > 0) {
                        PLCNumber--;
                        if (Param.IOPLCInputConfig.ValSet[PLCNumber] < 0)
                            PLCinv = true;
                        else
                            PLCinv = false;
                        Param.IOPLCInputConfigValues IOPLCInputConfigValue = (Param.IOPLCInputConfigValues)Math.Abs(Param.IOPLCInputConfig.ValSet[PLCNumber]);
                        // The input function name comes from Param.IOPLCInputConfig_GetName,
                        // whereas the output cases below use the localized enum name.
                        labelSubValue1.Text = Param.IOPLCInputConfig_GetName(IOPLCInputConfigValue);
                        if (PLCinv) {
                            labelSubValue2.Text = StringRes.Get("Inverse");
                            buttonSub2Right.Tag = true;
                            buttonSub2Right.Image = Program.MenuButtonHL;
                        } else {
                            labelSubValue2.Text = StringRes.Get("Normal");
                            buttonSub2Right.Tag = false;
                            buttonSub2Right.Image = Program.MenuButton;
                        }
                        // Channels are shown numbered from 1, so PLCNumber 0 displays "1".
                        labelSubValue3.Text = string.Format("{0:d}", PLCNumber + 1);
                        CheckSetUserLevel();
                    }
                    break;

                case FormScaleSetting.DOConfig:
                    // Same channel step-back as DIConfig, reading IOPLCOutputConfig.
                    if (PLCNumber > 0) {
                        PLCNumber--;
                        if (Param.IOPLCOutputConfig.ValSet[PLCNumber] < 0)
                            PLCinv = true;
                        else
                            PLCinv = false;
                        Param.IOPLCOutputConfigValues IOPLCOutputConfigValue = (Param.IOPLCOutputConfigValues)Math.Abs(Param.IOPLCOutputConfig.ValSet[PLCNumber]);
                        labelSubValue1.Text = StringRes.Get(IOPLCOutputConfigValue.ToString());
                        if (PLCinv) {
                            labelSubValue2.Text = StringRes.Get("Inverse");
                            buttonSub2Right.Tag = true;
                            buttonSub2Right.Image = Program.MenuButtonHL;
                        } else {
                            labelSubValue2.Text = StringRes.Get("Normal");
                            buttonSub2Right.Tag = false;
                            buttonSub2Right.Image = Program.MenuButton;
                        }
                        labelSubValue3.Text = string.Format("{0:d}", PLCNumber + 1);
                        CheckSetUserLevel();
                    }
                    break;

                case FormScaleSetting.DO16Config:
                    // Same channel step-back as DIConfig, reading IOPLC16OutputConfig; the value
                    // is cast to the same IOPLCOutputConfigValues enum as DOConfig.
                    if (PLCNumber > 0) {
                        PLCNumber--;
                        if (Param.IOPLC16OutputConfig.ValSet[PLCNumber] < 0)
                            PLCinv = true;
                        else
                            PLCinv = false;
                        Param.IOPLCOutputConfigValues IOPLC16OutputConfigValue = (Param.IOPLCOutputConfigValues)Math.Abs(Param.IOPLC16OutputConfig.ValSet[PLCNumber]);
                        labelSubValue1.Text = StringRes.Get(IOPLC16OutputConfigValue.ToString());
                        if (PLCinv) {
                            labelSubValue2.Text = StringRes.Get("Inverse");
                            buttonSub2Right.Tag = true;
                            buttonSub2Right.Image = Program.MenuButtonHL;
                        } else {
                            labelSubValue2.Text = StringRes.Get("Normal");
                            buttonSub2Right.Tag = false;
                            buttonSub2Right.Image = Program.MenuButton;
                        }
                        labelSubValue3.Text = string.Format("{0:d}", PLCNumber + 1);
                        CheckSetUserLevel();
                    }
                    break;

                case FormScaleSetting.IOAudio:
                    // The audio alarm type is stepped down to its Min and shown through its
                    // localized enum name.
                    if (Param.AudioAlarmType.ValSet[0] > Param.AudioAlarmType.Min) {
                        Param.AudioAlarmType.ValSet[0]--;
                        Param.AudioAlarmTypeValues AudioAlarmTypeValues1 = (Param.AudioAlarmTypeValues)Param.AudioAlarmType.ValSet[0];
                        labelSubValue3.Text = StringRes.Get(AudioAlarmTypeValues1.ToString());
                        CheckSetUserLevel();
                    }
                    break;

                case FormScaleSetting.LimitDSP:
                    if (LimitLowSav > Settings.LowLimitDecade_Min) {
                        LimitLowSav--;
                        // The low limit uses the singular word only for 1. Example: stepping from
                        // 2 down to 1 shows "1 " followed by the "Decade" text, while 3 would use
                        // "Decades".
                        labelSubValue3.Text = string.Format("{0:D} ", LimitLowSav) + (LimitLowSav == 1 ? StringRes.Get("Decade") : StringRes.Get("Decades"));
                        CheckSetUserLevel();
                    }
                    break;

                // The Maintenance setting has no row-3 left action.
                case FormScaleSetting.Maintenance:
                    break;

                // Messages, Recorder and Scale only set their row-3 label to a fixed text and
                // highlight the left key of row 3. No value changes in this handler.
                case FormScaleSetting.Messages:
                    labelSubValue3.Text = "Off";
                    HighlightButtonSubLeft(ParaRow.ROW_3);
                    break;

                case FormScaleSetting.Recorder:
                    labelSubValue3.Text = "USB";
                    HighlightButtonSubLeft(ParaRow.ROW_3);
                    break;

                case FormScaleSetting.Scale:
                    labelSubValue3.Text = "Off";
                    HighlightButtonSubLeft(ParaRow.ROW_3);
                    break;

                case FormScaleSetting.TMP:
                    // Sets the TMP fan output option to 1 and highlights the left key of row 3.
                    Param.TMPFanOutput.ValSet[0] = 1;
                    HighlightButtonSubLeft(ParaRow.ROW_3);
                    break;

                case FormScaleSetting.UnitsDisp:
                    // PressureUnitSav is used directly as an index into
                    // CalculateUnit.PressureUnitString, so the index stops at 0.
                    if (PressureUnitSav > 0) {
                        PressureUnitSav--;
                        labelSubValue3.Text = CalculateUnit.PressureUnitString[PressureUnitSav];
                        CheckSetUserLevel();
                    }
                    break;

                case FormScaleSetting.UnitsInterface:
                    // The interface pressure unit steps down to its Min and likewise indexes
                    // CalculateUnit.PressureUnitString.
                    if (Param.PressureUnit.ValSet[0] > Param.PressureUnit.Min) {
                        Param.PressureUnit.ValSet[0]--;
                        labelSubValue3.Text = CalculateUnit.PressureUnitString[Param.PressureUnit.ValSet[0]];
                        CheckSetUserLevel();
                    }
                    break;

                case FormScaleSetting.Warnings:
                    // Warning level 2 is held in ErrorInfoUser2Sav, stepped down to
                    // Settings.ErrorInfoLevel2_Min and displayed through the
                    // FormMain.ErrorInfoLevel enum name.
                    if (ErrorInfoUser2Sav > Settings.ErrorInfoLevel2_Min) {
                        ErrorInfoUser2Sav--;
                        labelSubValue3.Text = StringRes.Get(((FormMain.ErrorInfoLevel)ErrorInfoUser2Sav).ToString());
                        CheckSetUserLevel();
                    }
                    break;

            }
            buttonSub3Left.Refresh();
        }

        /// <summary>
        /// Shows the pressed look of the row-3 right key at once, using the same Tag and image
        /// pattern as the other key presses.
        /// </summary>
        private void buttonSub3Right_MouseDown(object sender, MouseEventArgs e) {
            buttonSub3Right.Tag = true;
            buttonSub3Right.Image = Program.MenuButtonHL;
            buttonSub3Right.Refresh();
        }
        #endregion
    }
}
