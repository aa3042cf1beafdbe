/*
 * Handles the row-2 step keys of the scale/settings form: releasing the left key lowers the row-2
 * value of whichever setting page FormVersion selects, and pressing the right key arms the
 * long-press timer. Most branches lower a value by one step only while it is above its lower
 * bound, show the new value in labelSubValue2 and then call CheckSetUserLevel. Some branches
 * change form-held copies such as AudioModeSav or PeakHoldTimeSav, while others write straight
 * into Param value sets. The Tag, Image and timerLongPress.Enabled fields are the state shared
 * between press and release.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace LDS3000RC
{
    public partial class FormScale : Form
    {
        #region Private Methods

        /// <summary>
        /// On release, restores the key to its normal look and stops the long-press timer, then
        /// either only tidies up after a timer-driven interval or applies one decrement step for
        /// the current setting page.
        /// </summary>
        private void buttonSub2Left_MouseUp(object sender, MouseEventArgs e)
        {
            // Tag is the pressed flag that MouseDown sets to true; clearing it marks the key as
            // released.
            buttonSub2Left.Tag = false;
            buttonSub2Left.Image = Program.MenuButton;
            // The timer is stopped before any value change so no further timer ticks act on this
            // key after release.
            timerLongPress.Enabled = false;

            // If the interval is below 1000, the release only restores the interval and refreshes
            // state; no decrement step is taken in this branch.
            if (timerLongPress.Interval < 1000)
            {
                // Putting the interval back to 1000 means the next press starts from the same
                // timing as before.
                timerLongPress.Interval = 1000;
                switch (FormVersion)
                {
                    case FormScaleSetting.WarningToError:
                        // On the warning-to-error page the description text is requested again for
                        // the warning number selected by IndexNumber.
                        RequestNewErrWrnInfoText(Param.WarningsShownAsErrors.ValSet[IndexNumber]);
                        break;
                    default:
                        break;
                }

                // The else branch below runs only when the interval is still at least 1000, so
                // each such release lowers the value by at most one step.
                CheckSetUserLevel();
            }
            else
            {
                // In the cases below that have a bound, the check uses the minimum, so a value
                // already at its minimum is left unchanged and the label is not rewritten.
                switch (FormVersion)
                {
                    case FormScaleSetting.Audio:
                        // AudioModeSav is cast to AudioAlarm.AudioAlarmStates, and the enum name
                        // is used as the key for the localized label text.
                        if (AudioModeSav > Settings.AudioMode_Min)
                        {
                            AudioModeSav--;
                            labelSubValue2.Text = StringRes.Get(((AudioAlarm.AudioAlarmStates)AudioModeSav).ToString());
                            CheckSetUserLevel();
                        }
                        break;
                    // Graph_view and Messages only show "Off" and highlight the left key; they
                    // change no stored value here.
                    case FormScaleSetting.Graph_view:
                        labelSubValue2.Text = "Off";
                        HighlightButtonSubLeft(ParaRow.ROW_2);
                        break;
                    case FormScaleSetting.Messages:
                        labelSubValue2.Text = "Off";
                        HighlightButtonSubLeft(ParaRow.ROW_2);
                        break;
                    case FormScaleSetting.PeakHold:
                        // PeakHoldTimeSav is shown in whole seconds, for example 5 becomes "5 s".
                        if (PeakHoldTimeSav > Settings.PeakHoldTime_Min)
                        {
                            PeakHoldTimeSav--;
                            labelSubValue2.Text = String.Format("{0:D} s", PeakHoldTimeSav);
                            CheckSetUserLevel();
                        }
                        break;
                    case FormScaleSetting.Recorder:
                        // The recorder index is kept at 0 or above because it indexes
                        // Program.time_interval_string directly.
                        if (TimeIntervalIndexSav > 0)
                        {
                            TimeIntervalIndexSav--;
                            labelSubValue2.Text = Program.time_interval_string[TimeIntervalIndexSav];
                            CheckSetUserLevel();
                        }
                        break;
                    case FormScaleSetting.Scale:
                        // The decade counter never goes below 1.
                        if (DecadeCounterSav > 1)
                        {
                            DecadeCounterSav--;
                            labelSubValue2.Text = DecadeCounterSav.ToString("0");
                            CheckSetUserLevel();
                        }

                        break;
                    case FormScaleSetting.UnitsDisp:
                        // No bound is checked here; LeakUnitDispSNIF_GetPrev alone decides the
                        // previous display unit.
                        LeakUnitSavSNIF = Settings.LeakUnitDispSNIF_GetPrev(LeakUnitSavSNIF);

                        labelSubValue2.Text = CalculateUnit.GetLeakUnitString(LeakUnitSavSNIF);
                        CheckSetUserLevel();
                        break;
                    case FormScaleSetting.Warnings:
                        if (ErrorInfoUser1Sav > Settings.ErrorInfoLevel1_Min)
                        {
                            ErrorInfoUser1Sav--;
                            labelSubValue2.Text = StringRes.Get(((FormMain.ErrorInfoLevel)ErrorInfoUser1Sav).ToString());
                            CheckSetUserLevel();
                        }
                        break;
                    case FormScaleSetting.AmplifierService:
                        // The service page changes the same AmplifierRange value as the
                        // AmplifierRange page, but only this branch also queues a write command.
                        if (Param.AmplifierRange.ValSet[0] > Param.AmplifierRange.Min)
                        {
                            Param.AmplifierRange.ValSet[0]--;
                            // The new range is queued as a FAST WRITE_VALUE command right after
                            // the local value changes, so the setting is sent out as well as
                            // shown.
                            FormMain.WriteCommand2Queue(Param.AmplifierRange.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                            Param.AmplifierRangeValues amplifierRange = (Param.AmplifierRangeValues)Param.AmplifierRange.ValSet[0];
                            labelSubValue2.Text = StringRes.Get(amplifierRange.ToString());
                            CheckSetUserLevel();
                        }
                        break;
                    case FormScaleSetting.MassTune:
                        // Zenridor devices step the anode voltage in 0.1 V as a float, and other
                        // devices step it in whole volts.
                        if (Param.IsZenridor)
                        {
                            // A step is only taken if it stays above the minimum; otherwise the
                            // value is set to the minimum. With a minimum of 100.0, 100.3 becomes
                            // 100.2 and 100.05 becomes 100.0.
                            if (AnodeVoltageFloatValue > AnodeVoltageFloatValueMin + 0.1f)
                            {
                                AnodeVoltageFloatValue -= 0.1f;
                            }
                            else
                            {
                                // Clamping avoids float rounding leaving the value just under the
                                // minimum after repeated 0.1 steps.
                                AnodeVoltageFloatValue = AnodeVoltageFloatValueMin;
                            }

                            AnodeVoltageSet(Param.Mass.ValSet[0], AnodeVoltageFloatValue);

                            labelSubValue2.Text = AnodeVoltageFloatValue.ToString("000.0") + "V";
                            CheckSetUserLevel();
                        }
                        else
                        {
                            // The integer path has no clamp; at the minimum, nothing is sent and
                            // the label keeps its old text.
                            if (AnodeVoltageValue > AnodeVoltageValueMin)
                            {
                                AnodeVoltageValue--;
                                AnodeVoltageSet(Param.Mass.ValSet[0], AnodeVoltageValue);

                                labelSubValue2.Text = AnodeVoltageValue.ToString("000") + "V";
                                CheckSetUserLevel();
                            }
                        }
                        break;
                    case FormScaleSetting.AmplifierRange:
                        if (Param.AmplifierRange.ValSet[0] > Param.AmplifierRange.Min)
                        {
                            Param.AmplifierRange.ValSet[0]--;
                            Param.AmplifierRangeValues amplifierRange = (Param.AmplifierRangeValues)Param.AmplifierRange.ValSet[0];
                            labelSubValue2.Text = StringRes.Get(amplifierRange.ToString());
                            CheckSetUserLevel();
                        }
                        break;
                    case FormScaleSetting.AnodeVolt:
                        // The M3 anode voltage can only be lowered while AnodeVoltageMassB is not
                        // marked consistent.
                        if (Param.AnodeVoltageMassB.bConsistent == false &&
                            Param.AnodeVoltageM3.ValSet[0] > Param.AnodeVoltageM3.Min)
                        {
                            Param.AnodeVoltageM3.ValSet[0]--;
                            labelSubValue2.Text = Param.AnodeVoltageM3.ValSet[0].ToString("000") + "V";
                            CheckSetUserLevel();
                        }
                        break;
                    case FormScaleSetting.AOConfig:
                        // This page edits the analog-output config entry at index 1 of the value
                        // set, not index 0.
                        Byte idx = 1;
                        if (Param.AnalogOutputsConfigIO.ValSet[idx] > Param.AnalogOutputsConfigIO.Min)
                        {
                            Param.AnalogOutputsConfigIO.ValSet[idx]--;
                            Param.AnalogOutputsConfigIOValues aov = (Param.AnalogOutputsConfigIOValues)Param.AnalogOutputsConfigIO.ValSet[idx];
                            labelSubValue2.Text = StringRes.Get(aov.ToString());
                            CheckSetUserLevel();
                        }
                        break;
                    case FormScaleSetting.AOScale:
                        if (Param.AnalogOutputsUpperExpIO.ValSet[0] > Param.AnalogOutputsUpperExpIO.Min)
                        {
                            Param.AnalogOutputsUpperExpIO.ValSet[0]--;
                            labelSubValue2.Text = Param.AnalogOutputsUpperExpIO.ValSet[0].ToString();
                            CheckSetUserLevel();
                        }
                        break;
                    case FormScaleSetting.Calibration:
                        // Calibration and SnifferKey set their parameter to 0 instead of stepping
                        // it, so the left key works as an "off" choice.
                        Param.CalibrationMessages.ValSet[0] = 0;
                        HighlightButtonSubLeft(ParaRow.ROW_2);
                        break;
                    case FormScaleSetting.MeasurementTime:
                        if (Param.ZeroTimeAQ.ValSet[0] > Param.ZeroTimeAQ.Min)
                        {
                            Param.ZeroTimeAQ.ValSet[0]--;
                            labelSubValue2.Text = String.Format("{0:D} x", Param.ZeroTimeAQ.ValSet[0]);
                            CheckSetUserLevel();
                        }
                        break;
                    case FormScaleSetting.Maintenance:
                        if (MaintenanceType > 1)
                        {
                            MaintenanceType--;
                            Param.SetMaintenanceValues maint = (Param.SetMaintenanceValues)MaintenanceType;
                            labelSubValue2.Text = StringRes.Get(maint.ToString());
                            CheckSetUserLevel();
                        }
                        break;
                    case FormScaleSetting.SnifferKey:
                        // Only the value and the key highlight change here; CheckSetUserLevel is
                        // not called.
                        Param.SnifferFlowKeyEnable.ValSet[0] = 0; 
                        HighlightButtonSubLeft(ParaRow.ROW_2);
                        break;
                    case FormScaleSetting.SnifferLED:
                        if (Param.SnifferLEDAlarmConfig.ValSet[0] > Param.SnifferLEDAlarmConfig.Min)
                        {
                            Param.SnifferLEDAlarmConfig.ValSet[0]--;
                            Param.SnifferLEDAlarmConfigValues ledAlarmConfig = (Param.SnifferLEDAlarmConfigValues)Param.SnifferLEDAlarmConfig.ValSet[0];
                            labelSubValue2.Text = StringRes.Get(ledAlarmConfig.ToString());
                            // The LED alarm names can be long, so the label is checked against the
                            // 12 pt size after the text is set.
                            CheckLableLength(labelSubValue2, Program.fsize.pt12);
                            CheckSetUserLevel();
                        }
                        break;
                    case FormScaleSetting.TMP:
                        // The TMP left key sets a fixed frequency, 1250 when Param.IsAccu is true
                        // and 1500 otherwise, instead of decrementing.
                        if (Param.IsAccu) Param.TMPSetFrequency.ValSet[0] = 1250; else Param.TMPSetFrequency.ValSet[0] =1500; 
                        HighlightButtonSubLeft(ParaRow.ROW_2);
                        // The label is only updated if it is visible on this page.
                        if (labelSubValue2.Visible) labelSubValue2.Text = Param.TMPSetFrequency.ValSet[0].ToString();
                        break;
                    case FormScaleSetting.UnitsInterface:
                        // The Min check guards the call, but LeakUnitInterfaceSNIF_GetPrev chooses
                        // the actual previous unit.
                        if (Param.LeakUnitSnif.ValSet[0] > Param.LeakUnitSnif.Min)
                        {
                            Param.LeakUnitSnif.ValSet[0] = Param.LeakUnitInterfaceSNIF_GetPrev(Param.LeakUnitSnif.ValSet[0]);
                            labelSubValue2.Text = CalculateUnit.GetLeakUnitString(Param.LeakUnitSnif.ValSet[0]);
                            CheckSetUserLevel();
                        }
                        break;
                    case FormScaleSetting.Valves:
                        if (Param.GasballastMode.ValSet[0] > Param.GasballastMode.Min)
                        {
                            Param.GasballastMode.ValSet[0]--;
                            Param.GasballastModeValues GBMState = (Param.GasballastModeValues)Param.GasballastMode.ValSet[0];
                            labelSubValue2.Text = StringRes.Get(GBMState.ToString());
                            CheckSetUserLevel();
                        }
                        break;
                    case FormScaleSetting.WarningToError:
                        // IndexNumber selects which warning slot is edited; the warning number and
                        // its description text are both refreshed after the change.
                        if (Param.WarningsShownAsErrors.ValSet[IndexNumber] > Param.WarningsShownAsErrors.Min)
                        {
                            // WarningToError_GetPrev is called with false and its result replaces
                            // the slot value.
                            Param.WarningsShownAsErrors.ValSet[IndexNumber] = WarningToError_GetPrev(false);
                            UpdateWarningToErrorNumber();
                            RequestNewErrWrnInfoText(Param.WarningsShownAsErrors.ValSet[IndexNumber]);
                            CheckSetUserLevel();
                        }
                        break;
                    case FormScaleSetting.ZeroSettings:
                        if (Param.ZeroMode.ValSet[0] > Param.ZeroMode.Min)
                        {
                            // ZeroMode_GetPrev supplies the previous mode, and its enum name
                            // becomes the localized label key.
                            Param.ZeroMode.ValSet[0] = Param.ZeroMode_GetPrev(Param.ZeroMode.ValSet[0]);

                            Param.ZeroModeValues zm = (Param.ZeroModeValues)Param.ZeroMode.ValSet[0];
                            labelSubValue2.Text = StringRes.Get(zm.ToString());
                            CheckSetUserLevel();
                        }
                        break;
                    default:
                        break;
                }
            }
            // Repaints the key at once so the normal image set at the start of the release shows
            // without waiting for a later paint.
            buttonSub2Left.Refresh();
        }
        /// <summary>
        /// Marks the right key as pressed, shows its highlighted image and starts the long-press
        /// timer.
        /// </summary>
        private void buttonSub2Right_MouseDown(object sender, MouseEventArgs e)
        {
            buttonSub2Right.Tag = true;
            buttonSub2Right.Image = Program.MenuButtonHL;
            // The timer is enabled last so the Tag flag and the image are already set when it
            // first fires.
            timerLongPress.Enabled = true;
            buttonSub2Right.Refresh();
        }

        #endregion
    }
}
