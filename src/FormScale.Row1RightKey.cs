/*
 * Handles release of the first row's right-hand key on the settings form. A press whose timer
 * Interval is below 1000 only restores the timer and re-checks the user level. Otherwise
 * FormVersion picks one setting, which is stepped up by one or switched to its "on" choice. Most
 * settings change only a saved copy or a Param ValSet and refresh labelSubValue1 or
 * labelSubValue2. A few queue a device write at once through FormMain.WriteCommand2Queue, and the
 * reset cases ask for confirmation through FormMsg first. The second row's left-key MouseDown
 * handler at the end marks that key pressed and starts timerLongPress.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace LDS3000RC
{
   public partial class FormScale : System.Windows.Forms.Form
   {
      private void buttonSub1Right_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
      {
         // Tag false marks the key as released, and the plain image replaces the highlighted one
         // shown while it is held.
         this.buttonSub1Right.Tag = false;
         this.buttonSub1Right.Image = Program.MenuButton;

         // The timer is stopped before its Interval is read, so no tick runs while this handler
         // decides which branch to take.
         timerLongPress.Enabled = false;
         // The timer's Interval doubles as the press flag. A value below 1000 takes the first
         // branch; any value of 1000 or more runs the per-setting step below.
         if (timerLongPress.Interval < 1000)
         { // short press
            // Restoring 1000 matters: if Interval stayed below 1000, every later release would
            // take this branch and never reach the setting step.
            timerLongPress.Interval = 1000;
            CheckSetUserLevel();
            buttonSub1Right.Refresh();
         }
         else
         { // long press
            // Each case serves one setting named by FormVersion. A FormVersion with no matching
            // case changes nothing and only reaches the key refresh after the switch.
            switch (FormVersion)
            {
               #region *** Active trigger ***
               case FormScaleSetting.ActiveTrigger:
                  // Like most cases below, the value grows only while it is under its maximum, so
                  // presses at the top are ignored. For example, with TriggerIndex_Max 4 and
                  // TriggerIndexSav 4, nothing changes.
                  if (TriggerIndexSav < Settings.TriggerIndex_Max)
                  {
                     TriggerIndexSav++; // permitted
                     labelSubValue1.Text = TriggerIndexSav.ToString("0");
                     CheckSetUserLevel();
                  }
                  break;
               #endregion
               #region *** Audio ***
               case FormScaleSetting.Audio:
                  DialogResult DlgResult;
                  if (VolumeRCSav < Settings.VolumeRC_Max)
                  {
                     // The warning appears only on the step that lands exactly on
                     // VolumeRC_WRNlevel. With a level of 12, going from 11 shows the dialog, and
                     // any result other than OK keeps 11. Steps from 12 upward show no dialog.
                     if (VolumeRCSav + 1 == Settings.VolumeRC_WRNlevel)
                     {
                        DlgResult = FormMsg.ShowBox(StringRes.Get("Warning"), StringRes.Get("MSG_VolumeWarning"), true);
                     }
                     else DlgResult = DialogResult.OK;

                     if (DlgResult == DialogResult.OK)
                     {
                        VolumeRCSav++;
                        labelSubValue1.Text = VolumeRCSav.ToString();
                        // The new volume is applied right away so the beep plays at it. SND_ASYNC
                        // returns without waiting for the sound, and SND_NOSTOP leaves a sound
                        // that is already playing uninterrupted.
                        AudioAlarm.setVolume_0_15(VolumeRCSav);
                        if (VolumeRCSav > 0)
                        {
                           AudioAlarm.PlayFile("beep.wav", CoreDLL.SoundFlags.SND_ASYNC | CoreDLL.SoundFlags.SND_NOSTOP);
                        }
                     }
                     CheckSetUserLevel();
                  }
                  break;
               #endregion
               #region *** Brightness ***
               case FormScaleSetting.Brightness:
                  // Brightness is kept in 10 % steps, so the limit is BackLightLevel_MaxPrz
                  // divided by 10. For example, 7 shows as "70", and the backlight gets (7*255)/10
                  // = 178 after integer division.
                  if (BrightnessPrzSav_d10 < Settings.BackLightLevel_MaxPrz / 10)
                  {
                     BrightnessPrzSav_d10++;
                     labelSubValue1.Text = String.Format("{0}", BrightnessPrzSav_d10 * 10);
                     Program.SetBacklightLevel((BrightnessPrzSav_d10 * 255) / 10);
                     CheckSetUserLevel();
                  }
                  break;
               #endregion
               #region *** Graph (Bar/numeric) ***
               case FormScaleSetting.Graph_view:
                  // No value is stored here; the fixed text and the highlighted right key show
                  // which choice is selected.
                  labelSubValue1.Text = "Bar";
                  HighlightButtonSubRight(ParaRow.ROW_1);
                  break;
               #endregion
               #region *** Language ***
               case FormScaleSetting.Language:
                  // The index stops at the last entry of language_string. language_string_short is
                  // read with the same index, so the two arrays must line up entry for entry.
                  if (LanguageIndexSav < Program.language_string.Length - 1)
                  {
                     LanguageIndexSav++;

                     if (Program.language_string_short[LanguageIndexSav] == "zh" ||
                         Program.language_string_short[LanguageIndexSav] == "ja")
                     {
                        // Entries with short code "zh" or "ja" switch the label to FontAsian
                        // before the text is set; all other languages use the regular Latin font.
                        labelSubValue1.Font = Program.FontAsian;
                     }
                     else
                     {
                        labelSubValue1.Font = Program.drawFont_Reg_Latin[1];
                     }
                     labelSubValue1.Text = Program.language_string[LanguageIndexSav];
                     CheckSetUserLevel();
                  }
                  break;
               #endregion
               #region *** Limit display ***
               case FormScaleSetting.LimitDSP:
                  if (LimitHighSav < Settings.HighLimitDecade_Max)
                  {
                     LimitHighSav++;
                     // The count is followed by a space and the singular word only for 1. For
                     // example, 1 gives "1 " plus the "Decade" resource, and 3 gives "3 " plus
                     // "Decades".
                     labelSubValue1.Text = String.Format("{0:D} ", LimitHighSav) +
                        (LimitHighSav == 1 ? StringRes.Get("Decade") : StringRes.Get("Decades"));
                     CheckSetUserLevel();
                  }
                  break;
               #endregion
               #region *** Messages ***, ***Peak**, ***Recorder***
               case FormScaleSetting.Messages:
               case FormScaleSetting.PeakHold:
               case FormScaleSetting.Recorder:
                  labelSubValue1.Text = "On";
                  HighlightButtonSubRight(ParaRow.ROW_1);
                  break;
               #endregion
               #region *** Power ***
               // MainMenu: Service; back light power saving
               case FormScaleSetting.Power:
                  // The bound comes from time_values_backlight, but the label text comes from
                  // time_values_backlight_string at the same index, so both arrays must have
                  // matching length and order.
                  if (TimeTableBacklightIndexSav < Program.time_values_backlight.Length - 1)
                  {
                     TimeTableBacklightIndexSav++;
                     labelSubValue1.Text = Program.time_values_backlight_string[TimeTableBacklightIndexSav];
                     CheckSetUserLevel();
                  }
                  break;
               #endregion
               #region *** Scale ***
               case FormScaleSetting.Scale:
                  // Like the Graph case, this sets fixed label text and highlights the right key,
                  // but it also re-checks the user level.
                  labelSubValue1.Text = "LOG";
                  HighlightButtonSubRight(ParaRow.ROW_1);
                  CheckSetUserLevel();
                  break;
               #endregion
               #region *** Time base ***
               case FormScaleSetting.TimeBase:
                  // The index stops at the last entry of time_base_string, which also supplies the
                  // label.
                  if (Convert.ToInt32(TimeBaseIndexSav) < Program.time_base_string.Length - 1)
                  {
                     TimeBaseIndexSav++;
                     labelSubValue1.Text = Program.time_base_string[TimeBaseIndexSav];
                     CheckSetUserLevel();
                  }
                  break;
               #endregion
               #region *** Unit ***
               case FormScaleSetting.UnitsDisp:
                  // There is no bound check here. Which unit follows, including after the last
                  // one, is decided entirely by LeakUnitDispVAC_GetNext.
                  LeakUnitSavVAC = Settings.LeakUnitDispVAC_GetNext(LeakUnitSavVAC);
                  labelSubValue1.Text = CalculateUnit.GetLeakUnitString(LeakUnitSavVAC);
                  CheckSetUserLevel();
                  break;
               #endregion
               #region ***  Handset warnings***
               case FormScaleSetting.Warnings:
                  if (ErrorInfoUser0Sav < Settings.ErrorInfoLevel0_Max)
                  {
                     ErrorInfoUser0Sav++;
                     // The number is cast to FormMain.ErrorInfoLevel, and that member's name is
                     // used as the StringRes key. So every value up to ErrorInfoLevel0_Max needs
                     // both an enum member and a string resource.
                     labelSubValue1.Text = StringRes.Get(((FormMain.ErrorInfoLevel)ErrorInfoUser0Sav).ToString());
                     CheckSetUserLevel();
                  }
                  break;
               #endregion
               #region *** Unit volume ***
               case FormScaleSetting.VolumeUnitDisp:
                  // ENUM_SIZE minus one is the last valid index into VolumeUnitString.
                  if (VolumeUnitSav < (byte)CalculateUnit.VolumeUnitIndex.ENUM_SIZE - 1)
                  {
                     VolumeUnitSav++;
                     labelSubValue1.Text = CalculateUnit.VolumeUnitString[VolumeUnitSav];
                     CheckSetUserLevel();
                  }
                  break;
               #endregion
               #region *** Reset ***
               case FormScaleSetting.ResetSetup: // setup
                  if (FormMsg.ShowBox("Message", "Reset operating hours control unit?", true)
                     == DialogResult.OK)
                  {
                     // The counter is cleared and written to the XML settings before the label is
                     // rebuilt. The label shows tenths of hours with one decimal, so 0 appears as
                     // "0.0h" and 1234 would appear as "123.4h".
                     Settings.OperationHour = 0;
                     Settings.WriteSettingsToXml();
                     labelSubValue1.Text = String.Format("{0:F1}h", Settings.OperationHour / 10f);
                     FormMsg.ShowBox("Message", "Reset done.", false);
                  }
                  break;

               case FormScaleSetting.ResetUser:  // user level
                  if (FormMsg.ShowBox("Message", StringRes.Get("MSG_Control_unit_settings"), true, null)
                     == DialogResult.OK)
                  {
                     // The reset mode depends on the device. SET_VER1 applies when DisplayLanguage
                     // is not consistent. Otherwise accu devices get SET_AQ_2 or SET_AQ depending
                     // on IsCompModeAQ2, SL3000 gets SET_SL3000, and everything else gets
                     // SET_VER2.
                     if (Param.DisplayLanguage.bConsistent == false)
                     {
                        Settings.ResetSettingsParameterToDefault(Settings.ParameterResetMode.SET_VER1);
                     }
                     else
                     {
                        if (Param.IsAccu)
                        {
                           if (Param.IsCompModeAQ2)
                              Settings.ResetSettingsParameterToDefault(Settings.ParameterResetMode.SET_AQ_2);
                           else
                              Settings.ResetSettingsParameterToDefault(Settings.ParameterResetMode.SET_AQ);
                        }
                        else if (Param.IsSL3000)
                        {
                           Settings.ResetSettingsParameterToDefault(Settings.ParameterResetMode.SET_SL3000);
                        }
                        else
                        {
                           Settings.ResetSettingsParameterToDefault(Settings.ParameterResetMode.SET_VER2);
                        }
                     }
                     FormMsg.ShowBox("Message", StringRes.Get("MSG_Reset_done"), false);
                  }
                  break;
               case FormScaleSetting.ResetHistory: // history
                  if (FormMsg.ShowBox("Message", "Reset error/warnigs history?", true)
                     == DialogResult.OK)
                  {
                     // The reset kind goes into the first ValSet byte of ParameterReset before the
                     // write is queued, because the queued command sends that value.
                     Param.ParameterReset.ValSet[0] = (Byte)Param.ParameterResetValues.ERROR_HISTORY;
                     FormMain.WriteCommand2Queue(Param.ParameterReset.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                     FormMsg.ShowBox("Message", "Reset done.", false, 0, 5);
                  }
                  break;
               case FormScaleSetting.ResetOpHours: // Operating hours
                  if (FormMsg.ShowBox("Message", "Reset cathodes operating hours?", true)
                     == DialogResult.OK)
                  {
                     // Cathode-hour and global resets both set bReleaseCMD1160 and queue
                     // CMD1160_Internal first. Only then do they place their reset code in
                     // ParameterReset and queue that write, so the two commands enter the queue in
                     // this order.
                     FormMain.bReleaseCMD1160 = true;
                     FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD1160_Internal, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                     Param.ParameterReset.ValSet[0] = (Byte)Param.ParameterResetValues.CAT_OPERATION_HOURS;
                     FormMain.WriteCommand2Queue(Param.ParameterReset.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                     FormMsg.ShowBox("Message", "Reset done.", false, 0, 5);
                  }
                  break;
               case FormScaleSetting.ResetGlobal: // Global reset
                  if (FormMsg.ShowBox("Message", "Send global reset command to MSB?", true)
                     == DialogResult.OK)
                  {
                     FormMain.bReleaseCMD1160 = true;
                     FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD1160_Internal, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                     Param.ParameterReset.ValSet[0] = (Byte)Param.ParameterResetValues.GLOBAL;
                     FormMain.WriteCommand2Queue(Param.ParameterReset.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                     FormMsg.ShowBox("Message", "Reset done.", false, 0, 5);
                  }
                  break;
               #endregion
               #region *** AQ mode ID ***, ***SetXLBit***
               case FormScaleSetting.SetAQmodeID:
                  if (FormMsg.ShowBox("Message", "Set ID for AQ-Mode?", true)
                     == DialogResult.OK)
                  {
                     // SLXL is written into ProcessorID and sent at once as a fast write, before
                     // "ID stored." is shown.
                     Param.ProcessorID.ValSet[0] = (Byte)Param.ProcessorIdValues.SLXL;
                     FormMain.WriteCommand2Queue(Param.ProcessorID.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                     FormMsg.ShowBox("Message", "ID stored.", false, 0, 5);
                  }
                  break;
               case FormScaleSetting.SLXLBit:
                  // Only the setpoint changes here; no command is queued, unlike the AQ mode ID
                  // case above.
                  Param.SetXLBit.ValSet[0] = (Byte)Param.SetXLBitValues.SETXL_ON;
                  HighlightButtonSubRight(ParaRow.ROW_1);
                  break;
               #endregion
               #region *** Amplifier service ***
               case FormScaleSetting.AmplifierService:
                  // Control location is set to RC and its write is queued immediately; the range
                  // display is updated afterwards.
                  Param.AmplifierControlLocation.ValSet[0] = (Byte)Param.AmplifierControlLocationValues.RC;
                  FormMain.WriteCommand2Queue(Param.AmplifierControlLocation.CmdNo,
                     FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                  HighlightButtonSubRight(ParaRow.ROW_1);

                  // Once range reception is finished or off, the value read from the device (Val)
                  // is copied into the setpoint. labelSubValue2 then shows the current range
                  // through its enum name as a resource key.
                  if (Param.AmplifierRange.ReceptionFinishedOrOff())
                  {
                     Param.AmplifierRange.ValSet[0] = Param.AmplifierRange.Val[0];
                     Param.AmplifierRangeValues value = (Param.AmplifierRangeValues)Param.AmplifierRange.ValSet[0];
                     labelSubValue2.Text = StringRes.Get(value.ToString());
                  }
                  CheckSetUserLevel();
                  break;
               #endregion
               #region *** Emission mass ***
               case FormScaleSetting.MassTune:
                  if (Param.Mass.ValSet[0] < Param.Mass.Max)
                  {
                     // Unlike the Masse case, the mass is stepped by exactly one and written to
                     // the device at once.
                     Param.Mass.ValSet[0]++;
                     FormMain.WriteCommand2Queue(Param.Mass.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                     labelSubValue1.Text = Param.GetMassNameFromValue(Param.Mass.ValSet[0], true);
                     // The voltage labels are read after AnodeVoltageSelect runs with the new
                     // mass. Zenridor shows one decimal, so 85.5 becomes "085.5V"; other devices
                     // show a whole number, so 85 becomes "085V".
                     AnodeVoltageSelect(Param.Mass.ValSet[0]);
                     if (Param.IsZenridor)
                     {
                        labelSubValue2.Text = AnodeVoltageFloatValue.ToString("000.0") + "V";
                     }
                     else
                     {
                        labelSubValue2.Text = AnodeVoltageValue.ToString("000") + "V";
                     }
                     CheckSetUserLevel();
                  }
                  break;
               #endregion
               #region *** Anode voltage *** , ***equivalence gas config***, ***mass***

               case FormScaleSetting.ActiveEquiGas:
                  // Only the index changes in this case; no label or user-level update follows.
                  if (ActiveEquiGasIndex < Settings.EquivalenceGasIndex_Max)
                  {
                     ActiveEquiGasIndex++; // permitted
                  }
                  break;

               case FormScaleSetting.EquiGasListConfig:
                  if (EquiGasIndexSav < Settings.EquivalenceGasList.Length - 1)
                  {
                     EquiGasIndexSav++;
                     CheckSetUserLevel();
                  }
                  break;

               case FormScaleSetting.MeasuringGasMass:
                  // This edits the temporary equivalence-gas entry, not Param.Mass, but uses
                  // Param.Mass.Max as its upper bound.
                  if (EquivalenceGasTmp.MeasuringGasMass < Param.Mass.Max)
                  {
                     EquivalenceGasTmp.MeasuringGasMass++; // permitted
                     labelSubValue1.Text = Param.GetMassNameFromValue(EquivalenceGasTmp.MeasuringGasMass, true);
                     CheckSetUserLevel();
                  }
                  break;

               case FormScaleSetting.AmplifierRange:
                  // This works like the amplifier service case except that no control-location
                  // write is queued here.
                  Param.AmplifierControlLocation.ValSet[0] = (Byte)Param.AmplifierControlLocationValues.RC;
                  HighlightButtonSubRight(ParaRow.ROW_1);
                  if (Param.AmplifierRange.ReceptionFinishedOrOff())
                  {
                     Param.AmplifierRange.ValSet[0] = Param.AmplifierRange.Val[0];
                     Param.AmplifierRangeValues value = (Param.AmplifierRangeValues)Param.AmplifierRange.ValSet[0];
                     labelSubValue2.Text = StringRes.Get(value.ToString());
                  }
                  CheckSetUserLevel();
                  break;

               case FormScaleSetting.AmplifierRangeTime:
                  if (Param.RangeDownDelay500GOhm.ValSet[0] < Param.RangeDownDelay500GOhm.Max)
                  {
                     Param.RangeDownDelay500GOhm.ValSet[0]++;
                     // UpdateRangeDownDelay500GOhm runs after the increment so the display
                     // reflects the new delay.
                     UpdateRangeDownDelay500GOhm();
                     CheckSetUserLevel();
                  }
                  break;

               case FormScaleSetting.AmplifierTest:
                  Param.AmplifierTestAtCal.ValSet[0] = (Byte)Param.AmplifierTestAtCalValues.ON;
                  HighlightButtonSubRight(ParaRow.ROW_1);
                  break;

               case FormScaleSetting.AnodeVolt:
                  // When AnodeVoltageMassA is consistent, the value is edited in a modal
                  // FormTrigLev dialog instead of stepped. ShowDialog does not dispose the form,
                  // hence the explicit Dispose, and the label is rebuilt from the possibly changed
                  // setpoint. Otherwise AnodeVoltageM2 is raised by one volt and shown with three
                  // digits, for example "045V".
                  if (Param.AnodeVoltageMassA.bConsistent == true)
                  {
                     FormTrigLev myDialog = new FormTrigLev(frmMain, FormTrigLev.FormTrigLevSettings.AnodeVoltageMassA);
                     myDialog.ShowDialog();
                     myDialog.Dispose();
                     labelSubValue1.Text = Subroutines.FloatToString(Param.AnodeVoltageMassA.ValSet[0], Subroutines.FloatTextFormat.ANODE_VOLTAGE, "V");
                  }
                  else
                  {
                     if (Param.AnodeVoltageM2.ValSet[0] < Param.AnodeVoltageM2.Max)
                     {
                        Param.AnodeVoltageM2.ValSet[0]++;
                        labelSubValue1.Text = Param.AnodeVoltageM2.ValSet[0].ToString("000") + "V";
                        CheckSetUserLevel();
                     }
                  }
                  break;

               case FormScaleSetting.AOConfig:
                  // Only the first analog output entry (index 0) is configured by this row.
                  byte j = (byte)0;
                  if (Param.AnalogOutputsConfigIO.ValSet[j] < Param.AnalogOutputsConfigIO.Max)
                  {
                     Param.AnalogOutputsConfigIO.ValSet[j]++;
                     Param.AnalogOutputsConfigIOValues value = (Param.AnalogOutputsConfigIOValues)Param.AnalogOutputsConfigIO.ValSet[j];
                     labelSubValue1.Text = StringRes.Get(value.ToString());
                     CheckSetUserLevel();
                  }
                  break;

               case FormScaleSetting.AOScale:
                  if (Param.AnalogOutputsScaleIO.ValSet[0] < Param.AnalogOutputsScaleIO.Max)
                  {
                     Param.AnalogOutputsScaleIO.ValSet[0]++;
                     Param.AnalogOutputsScaleIOValues value = (Param.AnalogOutputsScaleIOValues)Param.AnalogOutputsScaleIO.ValSet[0];
                     labelSubValue1.Text = StringRes.Get(value.ToString());
                     CheckSetUserLevel();
                  }
                  break;

               case FormScaleSetting.AutoStandby:
                  if (Param.AutoStandbyInterval.ValSet[0] < Param.AutoStandbyInterval.Max)
                  {
                     Param.AutoStandbyInterval.ValSet[0]++;
                     // A stored 0 is shown as the "Off" resource; any other value is shown in
                     // minutes, for example 15 gives "15 Min.".
                     if (Param.AutoStandbyInterval.ValSet[0] == 0)
                     { labelSubValue1.Text = StringRes.Get("Off"); }
                     else
                     { labelSubValue1.Text = String.Format("{0:D} Min.", Param.AutoStandbyInterval.ValSet[0]); }
                     CheckSetUserLevel();
                  }
                  break;

               case FormScaleSetting.Calibration:
                  Param.CalibrationInquiry.ValSet[0] = (Byte)Param.CalibrationInquiryValues.ON;
                  HighlightButtonSubRight(ParaRow.ROW_1);
                  break;

               case FormScaleSetting.CalMate:
                  if (Param.CalMateMode.ValSet[0] < Param.CalMateMode.Max)
                  {
                     Param.CalMateMode.ValSet[0]++;
                     Param.CalMateModeValues value = (Param.CalMateModeValues)Param.CalMateMode.ValSet[0];
                     labelSubValue1.Text = StringRes.Get(value.ToString());
                     CheckSetUserLevel();
                  }
                  break;

               case FormScaleSetting.Cathode:
                  if (Param.CathodeSelection.ValSet[0] < Param.CathodeSelection.Max)
                  {
                     Param.CathodeSelection.ValSet[0]++;
                     Param.CathodeSelectionValues value = (Param.CathodeSelectionValues)Param.CathodeSelection.ValSet[0];
                     labelSubValue1.Text = StringRes.Get(value.ToString());
                     CheckSetUserLevel();
                  }
                  break;

               case FormScaleSetting.Compatibility:
                  if (Param.CompatibilityMode.ValSet[0] < Param.CompatibilityMode.Max)
                  {
                     // The next mode comes from CompatibilityMode_GetNext, so a step may skip
                     // values. The label uses CompatibilityMode_GetName rather than StringRes.
                     Param.CompatibilityMode.ValSet[0] = Param.CompatibilityMode_GetNext(Param.CompatibilityMode.ValSet[0]);
                     Param.CompatibilityModeValues value = (Param.CompatibilityModeValues)Param.CompatibilityMode.ValSet[0];
                     labelSubValue1.Text = Param.CompatibilityMode_GetName(value);
                     CheckSetUserLevel();
                  }
                  break;

               case FormScaleSetting.DeviceSelection:
                  // The entry at SwitchInterfaceProtocolIndex is set to the Anybus protocol, and
                  // the value label is hidden because the highlighted key alone shows the choice.
                  Param.SwitchInterfaceProtocol.ValSet[SwitchInterfaceProtocolIndex] = (Byte)Param.SwitchInterfaceProtocolValues.Protocol_ANYBUS;
                  labelSubValue1.Visible = false; ;
                  HighlightButtonSubRight(ParaRow.ROW_1);
                  break;

               case FormScaleSetting.DIConfig:
                  // The sign of the stored value is removed before comparing to Max and before the
                  // enum cast, so -3 and 3 both map to member 3. PLCinv is passed to GetNext along
                  // with the current value.
                  if (Math.Abs(Param.IOPLCInputConfig.ValSet[PLCNumber]) < Param.IOPLCInputConfig.Max)
                  {
                     Param.IOPLCInputConfig.ValSet[PLCNumber] = Param.IOPLCInputConfig_GetNext(Param.IOPLCInputConfig.ValSet[PLCNumber], PLCinv);
                     Param.IOPLCInputConfigValues value = (Param.IOPLCInputConfigValues)Math.Abs(Param.IOPLCInputConfig.ValSet[PLCNumber]);
                     labelSubValue1.Text = Param.IOPLCInputConfig_GetName(value);
                     CheckSetUserLevel();
                  }
                  break;

               case FormScaleSetting.DOConfig:
                  if (Math.Abs(Param.IOPLCOutputConfig.ValSet[PLCNumber]) < Param.IOPLCOutputConfig.Max)
                  {
                     // This follows the same signed pattern as the inputs, but the label is taken
                     // from StringRes by enum name.
                     Param.IOPLCOutputConfig.ValSet[PLCNumber] = Param.IOPLCOutputConfig_GetNext(Param.IOPLCOutputConfig.ValSet[PLCNumber], PLCinv);
                     Param.IOPLCOutputConfigValues value = (Param.IOPLCOutputConfigValues)Math.Abs(Param.IOPLCOutputConfig.ValSet[PLCNumber]);
                     labelSubValue1.Text = StringRes.Get(value.ToString());
                     CheckSetUserLevel();
                  }
                  break;

               case FormScaleSetting.DO16Config:
                  if (Math.Abs(Param.IOPLC16OutputConfig.ValSet[PLCNumber]) < Param.IOPLC16OutputConfig.Max)
                  {
                     // The 16-output array reuses the standard output GetNext and enum, with the
                     // same stripping of the sign.
                     Param.IOPLC16OutputConfig.ValSet[PLCNumber] = Param.IOPLCOutputConfig_GetNext(Param.IOPLC16OutputConfig.ValSet[PLCNumber], PLCinv);
                     Param.IOPLCOutputConfigValues value = (Param.IOPLCOutputConfigValues)Math.Abs(Param.IOPLC16OutputConfig.ValSet[PLCNumber]);
                     labelSubValue1.Text = StringRes.Get(value.ToString());
                     CheckSetUserLevel();
                  }
                  break;

               case FormScaleSetting.EcoBoost:
                  Param.ZeroMode.ValSet[0] = (Byte)Param.ZeroModeValues.ZEROMODE_EcoBoost;
                  HighlightButtonSubRight(ParaRow.ROW_1);
                  break;

               case FormScaleSetting.Emission:
                  Param.EmissionOnOff.ValSet[0] = (Byte)Param.EmissionOnOffValues.ON;
                  HighlightButtonSubRight(ParaRow.ROW_1);
                  break;

               case FormScaleSetting.FieldBusProfile:
                  Param.FieldBusProfile.ValSet[0] = (Byte)Param.FieldBusProfileValues.EtherCAT;
                  HighlightButtonSubRight(ParaRow.ROW_1);
                  break;

               case FormScaleSetting.Filter:
                  if (Param.LeakrateFilter.ValSet[0] < Param.LeakrateFilter.Max)
                  {
                     // After the text is set, CheckLableLength checks it against the 12-point
                     // size, so it must run after the assignment.
                     Param.LeakrateFilter.ValSet[0] = Param.LeakrateFilter_GetNext(Param.LeakrateFilter.ValSet[0]);
                     Param.LeakrateFilterValues value = (Param.LeakrateFilterValues)Param.LeakrateFilter.ValSet[0];
                     labelSubValue1.Text = StringRes.Get(value.ToString());
                     CheckLableLength(labelSubValue1, Program.fsize.pt12);
                     CheckSetUserLevel();
                  }
                  break;

               case FormScaleSetting.FlowControl:
                  Param.FlowControl.ValSet[0] = (Byte)Param.FlowControlValues.FlowControl_HIGH;
                  HighlightButtonSubRight(ParaRow.ROW_1);
                  break;

               case FormScaleSetting.IOAudio:
                  if (Param.SpeakerVolume.ValSet[0] < Param.SpeakerVolume.Max)
                  {
                     Param.SpeakerVolume.ValSet[0]++;
                     labelSubValue1.Text = Param.SpeakerVolume.ValSet[0].ToString();
                     CheckSetUserLevel();
                  }
                  break;

               case FormScaleSetting.IOProtocol:
                  if (Param.ProtocolIO.ValSet[0] < Param.ProtocolIO.Max)
                  {
                     Param.ProtocolIO.ValSet[0] = Param.ProtocolIO_GetNext(Param.ProtocolIO.ValSet[0]);
                     Param.ProtocolIOValues value = (Param.ProtocolIOValues)Param.ProtocolIO.ValSet[0];
                     labelSubValue1.Text = StringRes.Get(value.ToString());
                     CheckSetUserLevel();
                  }
                  break;

               case FormScaleSetting.LRCorrection:
                  Param.MachineFactorStandby.ValSet[0] = (Byte)Param.MachineFactorStandbyValues.STANDBY;
                  HighlightButtonSubRight(ParaRow.ROW_1);
                  break;

               case FormScaleSetting.Maintenance:
                  // The upper bound depends on the device: 3 for SL3000 and 1 for all others.
                  if (Param.MaintenanceOnOff.ValSet[0] < (Param.IsSL3000 ? 3 : 1))
                  {
                     Param.MaintenanceOnOff.ValSet[0]++;
                     labelSubValue1.Text = StringRes.Get(((Param.MaintenanceOnOffValues)Param.MaintenanceOnOff.ValSet[0]).ToString());
                     CheckSetUserLevel();
                  }
                  break;

               case FormScaleSetting.Masse:
                  if (Param.Mass.ValSet[0] < Param.Mass.Max)
                  {
                     // The next mass comes from Mass_GetNext, so values may be skipped. On accu
                     // devices the caption is fixed to "Helium".
                     Param.Mass.ValSet[0] = Param.Mass_GetNext(Param.Mass.ValSet[0]);
                     labelSubValue1.Text = Param.GetMassNameFromValue(Param.Mass.ValSet[0], true);
                     if (Param.IsAccu) { labelSubCaption1.Text = "Helium"; }
                     CheckSetUserLevel();
                  }
                  break;

               case FormScaleSetting.P3mode:
                  Param.P3TransmitterMode.ValSet[0] = (Byte)Param.P3TransmitterModeValues.ON;
                  HighlightButtonSubRight(ParaRow.ROW_1);
                  break;

               case FormScaleSetting.P4mode:
                  Param.P4TransmitterMode.ValSet[0] = (Byte)Param.P3TransmitterModeValues.ON;
                  HighlightButtonSubRight(ParaRow.ROW_1);
                  break;

               case FormScaleSetting.SnifferKey:
                  Param.SnifferZeroKeyEnable.ValSet[0] = (Byte)Param.SnifferZeroKeyEnableValues.ON;
                  HighlightButtonSubRight(ParaRow.ROW_1);
                  break;

               case FormScaleSetting.SnifferLED:
                  if (Param.SnifferLEDBrightness.ValSet[0] < Param.SnifferLEDBrightness.Max)
                  {
                     Param.SnifferLEDBrightness.ValSet[0]++;
                     // The brightness write is queued on every step, so the device follows each
                     // press without a separate confirmation.
                     FormMain.WriteCommand2Queue(Param.SnifferLEDBrightness.CmdNo,
                        FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                     labelSubValue1.Text = Param.SnifferLEDBrightness.ValSet[0].ToString();
                     CheckSetUserLevel();
                  }
                  break;

               case FormScaleSetting.SnifferMessages:
                  Param.SnifferDetection.ValSet[0] = (Byte)Param.SnifferDetectionValues.ON;
                  HighlightButtonSubRight(ParaRow.ROW_1);
                  break;

               case FormScaleSetting.SearchMode:
                  Param.SearchMode.ValSet[0] = (Byte)Param.SearchModeValues.ON;
                  HighlightButtonSubRight(ParaRow.ROW_1);
                  break;

               case FormScaleSetting.SnifferBeep:
                  Param.SnifferBeep.ValSet[0] = (Byte)Param.SnifferBeepValues.ON;
                  HighlightButtonSubRight(ParaRow.ROW_1);
                  break;

               case FormScaleSetting.StartStop:
                  labelSubValue1.Text = "Stop";
                  HighlightButtonSubRight(ParaRow.ROW_1);
                  break;

               case FormScaleSetting.TMP:
                  Param.TMPOnOff.ValSet[0] = (Byte)Param.TMPOnOffValues.ON;
                  HighlightButtonSubRight(ParaRow.ROW_1);
                  break;

               case FormScaleSetting.UnitsInterface:
                  if (Param.LeakUnitVac.ValSet[0] < Param.LeakUnitVac.Max)
                  {
                     Param.LeakUnitVac.ValSet[0] = Param.LeakUnitInterfaceVAC_GetNext(Param.LeakUnitVac.ValSet[0]);
                     labelSubValue1.Text = CalculateUnit.GetLeakUnitString(Param.LeakUnitVac.ValSet[0]);
                     CheckSetUserLevel();
                  }
                  break;

               case FormScaleSetting.VAC_SNIF:
                  Param.OperationMode.ValSet[0] = (Byte)Param.OperationModeValues.OpMode_SNIFFER;
                  HighlightButtonSubRight(ParaRow.ROW_1);
                  break;

               case FormScaleSetting.Valves:
                  Param.InternalTestleakOpCl.ValSet[0] = (Byte)Param.InternalTestleakOpClValues.OPEN;
                  labelSubValue1.Visible = false;
                  HighlightButtonSubRight(ParaRow.ROW_1);
                  break;

               // for setting: Warnings to Errors: error number
               case FormScaleSetting.WarningToError:
                  // IndexNumber runs from 0 to 7, so WarningsShownAsErrors must hold at least
                  // eight entries. The label is 1-based: IndexNumber 2 shows "3". The text request
                  // then uses the number stored at the new index.
                  if (IndexNumber < 7)
                  {
                     IndexNumber++;
                     labelSubValue1.Text = (IndexNumber + 1).ToString();
                     UpdateWarningToErrorNumber();
                     RequestNewErrWrnInfoText(Param.WarningsShownAsErrors.ValSet[IndexNumber]);
                     CheckSetUserLevel();
                  }
                  break;

               case FormScaleSetting.Zero:
                  labelSubValue1.Text = "On";
                  HighlightButtonSubRight(ParaRow.ROW_1);
                  break;

               case FormScaleSetting.ZeroSettings:
                  Param.ZeroWithStart.ValSet[0] = (Byte)Param.ZeroWithStartValues.ZERO_ZERO;
                  HighlightButtonSubRight(ParaRow.ROW_1);
                  break;

               case FormScaleSetting.ZeroTime:
                  if (Param.ZeroTime.ValSet[0] < Param.ZeroTime.Max)
                  {
                     Param.ZeroTime.ValSet[0]++;
                     // The stored value is in tenths of a second: 25 shows as "2.5s".
                     labelSubValue1.Text = String.Format("{0:F1}s", Param.ZeroTime.ValSet[0] / 10f);
                     CheckSetUserLevel();
                  }
                  break;

               case FormScaleSetting.Assistant:
               // Assistant shares this case, so both settings step Param.MeasurementTime, shown in
               // whole seconds, for example "12s".
               case FormScaleSetting.MeasurementTime:
                  if (Param.MeasurementTime.ValSet[0] < Param.MeasurementTime.Max)
                  {
                     Param.MeasurementTime.ValSet[0]++;
                     labelSubValue1.Text = String.Format("{0:D}s", Param.MeasurementTime.ValSet[0]);
                     CheckSetUserLevel();
                  }
                  break;
                  #endregion
            }
            // Repainting here shows the released image at once, whichever case ran.
            this.buttonSub1Right.Refresh();
         }
      }

      private void buttonSub2Left_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
      {
         // Tag true marks the key as held and the highlighted image is shown. Enabling the timer
         // starts the wait that the release handler later judges by the timer's Interval.
         this.buttonSub2Left.Tag = true;
         this.buttonSub2Left.Image = Program.MenuButtonHL;
         timerLongPress.Enabled = true;
         // Refresh paints the highlight at once instead of waiting for the next paint message.
         this.buttonSub2Left.Refresh();
      }
   }
}
