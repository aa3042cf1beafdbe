/*
 * Handles the left button of the first value row on the scale/settings form, and the press of the
 * right button in that row. Pressing either button sets its Tag to true, shows the highlighted
 * image and starts timerLongPress; releasing the left button undoes that. Unless the timer's
 * interval has dropped below 1000, the release then moves the setting chosen by FormVersion one
 * step down or to its first option. Numeric settings decrement a saved field or a Param ValSet
 * entry and stop at a minimum, while on/off style settings store 0 (or a fixed or default value)
 * and highlight the left button of row 1. Most branches then call CheckSetUserLevel, and a few
 * queue a device write through FormMain.WriteCommand2Queue.
 */
using System;
using System.Windows.Forms;

namespace LDS3000RC
{
    public partial class FormScale : Form
    {
        /// <summary>
        /// Marks the left button as held by storing true in Tag, swaps in the highlighted image and
        /// starts timerLongPress. Refresh repaints at once, so the highlight shows while the finger
        /// is still down.
        /// </summary>
        void buttonSub1Left_MouseDown(object sender, MouseEventArgs e)
        {
            buttonSub1Left.Tag = true;
            buttonSub1Left.Image = Program.MenuButtonHL;
            timerLongPress.Enabled = true;
            buttonSub1Left.Refresh();
            
        }
        /// <summary>
        /// Ends a left-button press: restores the button and stops the timer, then either skips the
        /// step or lowers the active setting by one, as chosen by the Interval test below. Branches
        /// that step a value check the minimum first, so a release at the bound changes nothing and
        /// leaves the label as it is.
        /// </summary>
        void buttonSub1Left_MouseUp(object sender, MouseEventArgs e)
        {
            // Tag goes back to false and the normal image returns before any branching. This way
            // the button looks released even when the setting is already at its minimum and no
            // value changes.
            buttonSub1Left.Tag = false;
            buttonSub1Left.Image = Program.MenuButton;
            timerLongPress.Enabled = false;

            // This method never lowers Interval. A value below 1000 therefore means the
            // single-step change is skipped: the interval goes back to 1000 and only
            // CheckSetUserLevel runs. With Interval at 1000 or more, the switch below applies
            // exactly one decrement for this release.
            if (this.timerLongPress.Interval < 1000)
            {
                this.timerLongPress.Interval = 1000;
                CheckSetUserLevel();
            }
            else
            {
                // Each case edits its own setting and writes the new text into labelSubValue1
                // (labelSubValue2 in some cases). The Sav fields are working copies held by the
                // form, whereas Param.*.ValSet entries are changed in place. No case writes the
                // Sav fields back to Settings.
                switch (this.FormVersion)
                {
                    #region ACTIVE TRIGGER
                    case FormScaleSetting.ActiveTrigger:
                        // Settings.TriggerIndex_Min is the lower bound, so at the minimum the
                        // label and the user-level check stay untouched. The "0" format prints the
                        // index as a plain integer.
                        if (TriggerIndexSav > Settings.TriggerIndex_Min)
                        {
                            TriggerIndexSav--;
                            labelSubValue1.Text = TriggerIndexSav.ToString("0");
                            CheckSetUserLevel();
                        }
                        break;
                    #endregion
                    #region AUDIO
                    case FormScale.FormScaleSetting.Audio:
                        // Each accepted step applies the new volume straight away and plays
                        // beep.wav asynchronously from memory, so the user hears the new level
                        // while adjusting. Nothing happens at VolumeRC_Min, not even the beep.
                        if (VolumeRCSav > Settings.VolumeRC_Min)
                        {
                            VolumeRCSav--;
                            this.labelSubValue1.Text = VolumeRCSav.ToString();
                            AudioAlarm.setVolume_0_15(VolumeRCSav);
                            AudioAlarm.PlayFile("beep.wav", CoreDLL.SoundFlags.SND_ASYNC | CoreDLL.SoundFlags.SND_MEMORY);
                            CheckSetUserLevel();
                        }

                        break;
                    #endregion
                    #region BRIGHTNESS
                    case FormScale.FormScaleSetting.Brightness:
                        // The brightness is kept in tens of percent. The minimum percent is also
                        // divided by 10 with integer division, so a minimum of 15 gives a bound of
                        // 1. Stepping from 5 to 4 shows "40" and sets the backlight to (4*255)/10
                        // = 102 on the 0–255 scale.
                        if (BrightnessPrzSav_d10 > (Settings.BackLightLevel_MinPrz/10))
                        {
                            BrightnessPrzSav_d10--;
                            this.labelSubValue1.Text = String.Format("{0}", BrightnessPrzSav_d10 * 10);
                            Program.SetBacklightLevel((BrightnessPrzSav_d10 * 255) / 10);
                            CheckSetUserLevel();
                        }
                        break;
                    #endregion
                    #region GRAPH_VIEW
                    case FormScale.FormScaleSetting.Graph_view:
                        // Graph view, Messages, Peak hold and Recorder only change the label and
                        // the row-1 highlight. No stored value is changed in these branches, and
                        // CheckSetUserLevel is not called.
                        this.labelSubValue1.Text = "Qt";
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                        break;
                    #endregion
                    #region LANGUAGE
                    case FormScale.FormScaleSetting.Language:
                        // The index stops at 0, the first entry of Program.language_string. The
                        // font is picked before the text is set so the name shows in a font that
                        // has its glyphs: FontAsian for the "zh" and "ja" short codes, the first
                        // regular Latin font for all others.
                        if (LanguageIndexSav > 0)
                        {
                            LanguageIndexSav--;
                            if ((Program.language_string_short[LanguageIndexSav] == "zh") || 
                                (Program.language_string_short[LanguageIndexSav] == "ja"))
                            {
                                this.labelSubValue1.Font = Program.FontAsian;
                            }
                            else
                            {
                                this.labelSubValue1.Font = Program.drawFont_Reg_Latin[1];
                            }
                            this.labelSubValue1.Text = Program.language_string[LanguageIndexSav];
                            CheckSetUserLevel();
                        }
                        break;
                    #endregion
                    #region Limit
                    case FormScale.FormScaleSetting.LimitDSP:
                        // The label uses the singular "Decade" only when the value is exactly 1.
                        // For example, stepping from 2 to 1 shows "1 " followed by the localized
                        // "Decade", and any other value uses "Decades".
                        if (LimitHighSav > Settings.HighLimitDecade_Min)
                        {
                            LimitHighSav--;
                            this.labelSubValue1.Text = String.Format("{0:D} ", LimitHighSav) + ((LimitHighSav == 1) ? StringRes.Get("Decade") : StringRes.Get("Decades"));
                            CheckSetUserLevel();
                        }

                        break;
                    #endregion
                    #region MESSAGES
                    case FormScale.FormScaleSetting.Messages:
                        this.labelSubValue1.Text = "Off";
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                        break;
                    #endregion
                    #region PEAK_HOLD
                    case FormScale.FormScaleSetting.PeakHold:
                        this.labelSubValue1.Text = "Off";
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                        break;
                    #endregion
                    #region POWER
                    case FormScale.FormScaleSetting.Power:
                        // The index walks Program.time_values_backlight_string and stops at entry
                        // 0. The label shows the string at the new index, not the number itself.
                        if (TimeTableBacklightIndexSav > 0)
                        {
                            TimeTableBacklightIndexSav--;
                            this.labelSubValue1.Text = Program.time_values_backlight_string[TimeTableBacklightIndexSav];
                            CheckSetUserLevel();
                        }
                        break;
                    #endregion
                    #region RECORDER
                    case FormScale.FormScaleSetting.Recorder:
                        this.labelSubValue1.Text = "Off";
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                        break;
                    #endregion
                    #region SCALE /DECADES
                    case FormScale.FormScaleSetting.Scale:
                        // Choosing LIN also resets the decade counter copy to the stored
                        // Settings.DecadeCnt and shows it in the second label. This discards any
                        // unsaved change to the decade count made in the same dialog.
                        this.labelSubValue1.Text = "LIN";
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                        DecadeCounterSav = Settings.DecadeCnt;
                        this.labelSubValue2.Text = DecadeCounterSav.ToString("0");
                        CheckSetUserLevel();
                        break;
                    #endregion
                    #region TIME_BASE
                    case FormScale.FormScaleSetting.TimeBase:
                        // Same pattern as Power: the index stops at 0, and the label comes from
                        // Program.time_base_string at the new index.
                        if (TimeBaseIndexSav > 0)
                        {
                            TimeBaseIndexSav--;
                            this.labelSubValue1.Text = Program.time_base_string[TimeBaseIndexSav];
                            CheckSetUserLevel();
                        }
                        break;
                    #endregion
                    #region UNITS
                    case FormScale.FormScaleSetting.UnitsDisp:
                        // There is no minimum check here. Settings.LeakUnitDispVAC_GetPrev decides
                        // the previous unit, so the list does not have to be contiguous, and any
                        // bound or wrap-around comes from that helper.
                        this.LeakUnitSavVAC = Settings.LeakUnitDispVAC_GetPrev(LeakUnitSavVAC);
                        this.labelSubValue1.Text = CalculateUnit.GetLeakUnitString(LeakUnitSavVAC);
                        CheckSetUserLevel();

                        break;
                        #endregion
                        
                    #region WARNINGS
                    case FormScale.FormScaleSetting.Warnings:
                        // The stored integer is cast to FormMain.ErrorInfoLevel. Its enum name is
                        // used as the key into StringRes, so the label shows the localized name of
                        // the new level.
                        if(this.ErrorInfoUser0Sav > Settings.ErrorInfoLevel0_Min)
                        {
                            this.ErrorInfoUser0Sav--;
                            this.labelSubValue1.Text = StringRes.Get(((FormMain.ErrorInfoLevel)ErrorInfoUser0Sav).ToString());
                            CheckSetUserLevel();
                        }
                        break;
                    #endregion
                    #region VOLUME
                    case FormScale.FormScaleSetting.VolumeUnitDisp:
                        // VolumeUnitSav indexes CalculateUnit.VolumeUnitString directly, so the
                        // lower bound is 0.
                        if (VolumeUnitSav > 0)
                        {
                            VolumeUnitSav--;
                            this.labelSubValue1.Text = CalculateUnit.VolumeUnitString[VolumeUnitSav];
                            CheckSetUserLevel();
                        }
                        break;
                    #endregion
                    #region LIGHT
                    case FormScale.FormScaleSetting.SLXLBit:
                        // Only the value in ValSet changes here: the left choice stores 0 and row
                        // 1's left button is highlighted. No command is queued and
                        // CheckSetUserLevel is not called.
                        Param.SetXLBit.ValSet[0] = 0;
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                        break;
                    #endregion
                    #region SERVICE
                    case FormScale.FormScaleSetting.AmplifierService:
                        // This is the only on/off style branch in this file that also queues a
                        // FAST WRITE_VALUE for the changed parameter. It does so right after
                        // storing 0, so the device receives the new location at once.
                        Param.AmplifierControlLocation.ValSet[0] = 0;
                        FormMain.WriteCommand2Queue(Param.AmplifierControlLocation.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                        CheckSetUserLevel();
                        break;
                    #endregion
                    #region MASS
                    case FormScale.FormScaleSetting.MassTune:
                        // Param.Mass.ValSet[0] is lowered and sent at once with a FAST write,
                        // before the labels are updated. The anode voltage is then recomputed for
                        // the new mass. Zenridor devices show one decimal, so 85.5 prints as
                        // "085.5V", while others print three integer digits such as "085V".
                        if (Param.Mass.ValSet[0] > Param.Mass.Min)
                        {
                            Param.Mass.ValSet[0]--;
                            FormMain.WriteCommand2Queue(Param.Mass.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                            labelSubValue1.Text = Param.GetMassNameFromValue(Param.Mass.ValSet[0], true);
                            //Set anode voltage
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
                    #region EQUI GAS
                    #region ACTIVE EQUI GAS
                    case FormScale.FormScaleSetting.ActiveEquiGas:
                        // Only the index moves in this branch. No label is updated and
                        // CheckSetUserLevel is not called.
                        if (ActiveEquiGasIndex > Settings.EquivalenceGasIndex_Min)
                        {
                            ActiveEquiGasIndex--;
                        }
                        break;
                    #endregion
                    #region EQUI GAS LIST CONFIG
                    case FormScale.FormScaleSetting.EquiGasListConfig:
                        // EquiGasIndexSav stops at 0 and no label text is set here. Only the
                        // user-level check follows the step.
                        if (EquiGasIndexSav > 0)
                        {
                            EquiGasIndexSav--;

                            CheckSetUserLevel();
                        }
                        break;
                    #endregion
                    #region MEASURING GAS MASS NUMBER
                    case FormScale.FormScaleSetting.MeasuringGasMass:
                        // The measuring gas mass in the temporary equivalence gas shares its lower
                        // bound with Param.Mass.Min. The label uses the same mass-name lookup as
                        // the Mass tune branch.
                        if (EquivalenceGasTmp.MeasuringGasMass > Param.Mass.Min)
                        {
                            EquivalenceGasTmp.MeasuringGasMass--;
                            this.labelSubValue1.Text = Param.GetMassNameFromValue(EquivalenceGasTmp.MeasuringGasMass, true);
                            CheckSetUserLevel();
                        }
                        break;
                    #endregion
                    #endregion
                    #region AMPLIFIERRANGE
                    case FormScale.FormScaleSetting.AmplifierRange:
                        // This writes the same ValSet entry as AmplifierService, but queues no
                        // command; it only stores 0, highlights the left button and checks the
                        // user level.
                        Param.AmplifierControlLocation.ValSet[0] = 0;
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                        CheckSetUserLevel();
                        break;
                    #endregion
                    #region AMPLIFIERRANGETIME
                    case FormScale.FormScaleSetting.AmplifierRangeTime:
                        // The decremented delay is shown through UpdateRangeDownDelay500GOhm
                        // rather than being formatted inline here. The step is blocked at
                        // RangeDownDelay500GOhm.Min.
                        if (Param.RangeDownDelay500GOhm.ValSet[0] > Param.RangeDownDelay500GOhm.Min)
                        {
                            Param.RangeDownDelay500GOhm.ValSet[0]--;
                            UpdateRangeDownDelay500GOhm();
                            CheckSetUserLevel();
                        }
                        break;
                    #endregion
                    #region AMPLIFIERTEST
                    case FormScale.FormScaleSetting.AmplifierTest:
                        Param.AmplifierTestAtCal.ValSet[0] = 0;
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                        break;
                    #endregion
                    #region ANODEVOLT(AV)
                    case FormScale.FormScaleSetting.AnodeVolt:
                        // The M2 voltage can only be stepped while AnodeVoltageMassA.bConsistent
                        // is false; when it is true the release changes nothing. The label uses
                        // three integer digits, for example "120V".
                        if ((Param.AnodeVoltageMassA.bConsistent == false) && (Param.AnodeVoltageM2.ValSet[0] > Param.AnodeVoltageM2.Min))
                        {
                            Param.AnodeVoltageM2.ValSet[0]--;
                            this.labelSubValue1.Text = Param.AnodeVoltageM2.ValSet[0].ToString("000") + "V";
                            CheckSetUserLevel();
                        }
                        break;
                    #endregion
                    #region ANALOG OUTPUT
                    #region ANOLOG OUTPUT Config (AOConfig)
                    case FormScale.FormScaleSetting.AOConfig:
                        // Only output index 0 is edited from this row. The stepped value is cast
                        // to AnalogOutputsConfigIOValues, and its enum name is used as the
                        // StringRes key.
                        byte analogOutputConfigIoIndex = 0;
                        if (Param.AnalogOutputsConfigIO.ValSet[analogOutputConfigIoIndex] > Param.AnalogOutputsConfigIO.Min)
                        {
                            Param.AnalogOutputsConfigIO.ValSet[analogOutputConfigIoIndex]--;
                            Param.AnalogOutputsConfigIOValues setValue = (Param.AnalogOutputsConfigIOValues)Param.AnalogOutputsConfigIO.ValSet[analogOutputConfigIoIndex];
                            this.labelSubValue1.Text = StringRes.Get(setValue.ToString());
                            CheckSetUserLevel();
                        }
                        break;
                    #endregion
                    #region ANOLOG OUTPUT SCALE (AOScale)
                    case FormScale.FormScaleSetting.AOScale:
                        // Same pattern as AOConfig, applied to element 0 of AnalogOutputsScaleIO,
                        // with AnalogOutputsScaleIOValues names as the label keys.
                        if (Param.AnalogOutputsScaleIO.ValSet[0] > Param.AnalogOutputsScaleIO.Min)
                        {
                            Param.AnalogOutputsScaleIO.ValSet[0]--;
                            Param.AnalogOutputsScaleIOValues setValue = (Param.AnalogOutputsScaleIOValues)Param.AnalogOutputsScaleIO.ValSet[0];
                            this.labelSubValue1.Text = StringRes.Get(setValue.ToString());
                            CheckSetUserLevel();
                        }
                        break;
                    #endregion

                    #endregion
                    #region AUTO  STANDBY (Auto sBy)
                    case FormScale.FormScaleSetting.AutoStandby:
                        if (Param.AutoStandbyInterval.ValSet[0] > Param.AutoStandbyInterval.Min)
                        {
                            Param.AutoStandbyInterval.ValSet[0]--;

                            // Zero is shown as the localized "Off"; any other value is shown in
                            // minutes, so 5 becomes "5 Min.". The Min check above means 0 is
                            // reached only if Min is 0 or below.
                            if (Param.AutoStandbyInterval.ValSet[0] == 0)
                            {
                                this.labelSubValue1.Text = StringRes.Get("Off");
                            }
                            else
                            {
                                this.labelSubValue1.Text = String.Format("{0:D} Min.", Param.AutoStandbyInterval.ValSet[0]);
                            }
                            CheckSetUserLevel();
                        }
                        break;
                    #endregion
                    #region MEASURE
                    #region CALIBRATION
                    case FormScale.FormScaleSetting.Calibration:
                        Param.CalibrationInquiry.ValSet[0] = 0;
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                        break;
                    #endregion
                    #region CALMATE ACCESSORY
                    case FormScale.FormScaleSetting.CalMate:
                        if (Param.CalMateMode.ValSet[0] > Param.CalMateMode.Min)
                        {
                            Param.CalMateMode.ValSet[0]--;
                            Param.CalMateModeValues setValue = (Param.CalMateModeValues)Param.CalMateMode.ValSet[0];
                            this.labelSubValue1.Text = StringRes.Get(setValue.ToString());
                            CheckSetUserLevel();
                        }
                        break;
                    #endregion
                    #region Cathode (Cat)
                    case FormScale.FormScaleSetting.Cathode:
                        if (Param.CathodeSelection.ValSet[0] > Param.CathodeSelection.Min)
                        {
                            Param.CathodeSelection.ValSet[0]--;
                            Param.CathodeSelectionValues setValue = (Param.CathodeSelectionValues)Param.CathodeSelection.ValSet[0];
                            this.labelSubValue1.Text = StringRes.Get(setValue.ToString());
                            CheckSetUserLevel();
                        }
                        break;
                    #endregion

                    #region COMPATIBILITY (Comp)
                    case FormScale.FormScaleSetting.Compatibility:
                        // The Min check only guards entry; CompatibilityMode_GetPrev picks the
                        // actual previous mode, so steps may skip values. The label comes from
                        // CompatibilityMode_GetName rather than StringRes.
                        if (Param.CompatibilityMode.ValSet[0] > Param.CompatibilityMode.Min)
                        {
                            Param.CompatibilityMode.ValSet[0] = Param.CompatibilityMode_GetPrev(Param.CompatibilityMode.ValSet[0]);
                            Param.CompatibilityModeValues setValue = (Param.CompatibilityModeValues)Param.CompatibilityMode.ValSet[0];
                            this.labelSubValue1.Text = Param.CompatibilityMode_GetName(setValue);
                            CheckSetUserLevel();
                        }
                        break;
                    #endregion


                    #region DEVICE_SELECTION
                    case FormScale.FormScaleSetting.DeviceSelection:
                        // SwitchInterfaceProtocolIndex selects which ValSet entry is cleared. The
                        // value label is hidden and only the left-button highlight shows the
                        // choice.
                        Param.SwitchInterfaceProtocol.ValSet[this.SwitchInterfaceProtocolIndex] = 0;
                        this.labelSubValue1.Visible = false;
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                        break;
                    #endregion
                    #region IO PLC INPUT (IO_PLC_INPUT)
                    case FormScale.FormScaleSetting.DIConfig:
                        // The sign of the stored input config carries the inversion state, so the
                        // test uses the absolute value: a value of 0 blocks the step, whatever its
                        // sign. IOPLCInputConfig_GetPrev receives PLCinv so it can keep that sign,
                        // and the label is looked up from the absolute value.
                        if (Math.Abs(Param.IOPLCInputConfig.ValSet[this.PLCNumber]) > 0) // Min || -Max
                        {
                            Param.IOPLCInputConfig.ValSet[this.PLCNumber] = Param.IOPLCInputConfig_GetPrev(Param.IOPLCInputConfig.ValSet[this.PLCNumber], this.PLCinv);
                            Param.IOPLCInputConfigValues setValue = (Param.IOPLCInputConfigValues)Math.Abs(Param.IOPLCInputConfig.ValSet[this.PLCNumber]);
                            this.labelSubValue1.Text = Param.IOPLCInputConfig_GetName(setValue);
                            CheckSetUserLevel();
                        }
                        break;
                    #endregion
                    #region IO PLC OUTPUT (IO_PLC_OUTPUT) / 28
                    case FormScale.FormScaleSetting.DOConfig:
                        // Output configs use the same sign scheme as inputs, but the step is
                        // blocked once the absolute value is 1 or less. The 28-output table and
                        // the 16-output table below both go through IOPLCOutputConfig_GetPrev and
                        // the IOPLCOutputConfigValues names.
                        if (Math.Abs(Param.IOPLCOutputConfig.ValSet[this.PLCNumber]) > 1) // Min || -Max
                        {
                            Param.IOPLCOutputConfig.ValSet[this.PLCNumber] = Param.IOPLCOutputConfig_GetPrev(Param.IOPLCOutputConfig.ValSet[this.PLCNumber], this.PLCinv);
                            Param.IOPLCOutputConfigValues setValue = (Param.IOPLCOutputConfigValues)Math.Abs(Param.IOPLCOutputConfig.ValSet[this.PLCNumber]);
                            this.labelSubValue1.Text = StringRes.Get(setValue.ToString());
                            CheckSetUserLevel();
                        }
                        break;
                    #endregion
                    #region IO PLC OUTPUT (IO_PLC_OUTPUT) / 16
                    case FormScale.FormScaleSetting.DO16Config:
                        if (Math.Abs(Param.IOPLC16OutputConfig.ValSet[this.PLCNumber]) > 1) // Min || -Max
                        {
                            Param.IOPLC16OutputConfig.ValSet[this.PLCNumber] = Param.IOPLCOutputConfig_GetPrev(Param.IOPLC16OutputConfig.ValSet[this.PLCNumber], this.PLCinv);
                            Param.IOPLCOutputConfigValues setValue = (Param.IOPLCOutputConfigValues)Math.Abs(Param.IOPLC16OutputConfig.ValSet[this.PLCNumber]);
                            this.labelSubValue1.Text = StringRes.Get(setValue.ToString());
                            CheckSetUserLevel();
                        }
                        break;
                    #endregion
                    #region ECO BOOST (EcoBoost)

                    case FormScale.FormScaleSetting.EcoBoost:
                        // Unlike the other on/off branches, the left choice here stores
                        // ZeroMode.Def, the parameter's default value, not 0.
                        Param.ZeroMode.ValSet[0] = Param.ZeroMode.Def;
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                        break;
                    #endregion
                    #region EMISSION (Eim) Mode
                    case FormScale.FormScaleSetting.Emission:
                        Param.EmissionOnOff.ValSet[0] = 0;
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                        break;
                    #endregion
                    #region FIELD BUS PROFILE (FBP)

                    case FormScale.FormScaleSetting.FieldBusProfile:
                        Param.FieldBusProfile.ValSet[0] = 0;
                        this.labelSubValue1.Visible = false;
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                        break;
                    #endregion
                    #region FILTER (Filter)
                    case FormScale.FormScaleSetting.Filter:
                        // After the previous filter is chosen, CheckLableLength is applied to the
                        // label with a 12 pt size. This runs because filter names can be longer
                        // than the other values shown in this label.
                        if (Param.LeakrateFilter.ValSet[0] > Param.LeakrateFilter.Min)
                        {
                            Param.LeakrateFilter.ValSet[0] = Param.LeakrateFilter_GetPrev(Param.LeakrateFilter.ValSet[0]);
                            Param.LeakrateFilterValues setValue = (Param.LeakrateFilterValues)Param.LeakrateFilter.ValSet[0];
                            this.labelSubValue1.Text = StringRes.Get(setValue.ToString());
                            CheckLableLength(this.labelSubValue1, Program.fsize.pt12);
                            CheckSetUserLevel();
                        }
                        break;
                    #endregion
                    #region FLOW CONTROL
                    case FormScale.FormScaleSetting.FlowControl:
                        // Flow control stores 1 even for the left choice; only the highlight shows
                        // which button was pressed.
                        Param.FlowControl.ValSet[0] = 1; // fixed value
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                        break;
                    #endregion
                    #region IO Audio (IOAudio)
                    case FormScale.FormScaleSetting.IOAudio:
                        // Speaker volume is stepped in place and not sent to the device from this
                        // branch, unlike SnifferLED below.
                        if (Param.SpeakerVolume.ValSet[0] > Param.SpeakerVolume.Min)
                        {
                            Param.SpeakerVolume.ValSet[0]--;
                            this.labelSubValue1.Text = (Param.SpeakerVolume.ValSet[0]).ToString();
                            CheckSetUserLevel();
                        }
                        break;
                    #endregion
                    #region IO PROTOCOL (IOProtocol)
                    case FormScale.FormScaleSetting.IOProtocol:
                        if (Param.ProtocolIO.ValSet[0] > Param.ProtocolIO.Min)
                        {

                            Param.ProtocolIO.ValSet[0] = Param.ProtocolIO_GetPrev(Param.ProtocolIO.ValSet[0]);
                            Param.ProtocolIOValues setValue = (Param.ProtocolIOValues)Param.ProtocolIO.ValSet[0];
                            this.labelSubValue1.Text = StringRes.Get(setValue.ToString());
                            CheckSetUserLevel();
                        }
                        break;
                    #endregion
                    #region LR CORECTION
                    case FormScale.FormScaleSetting.LRCorrection:
                        Param.MachineFactorStandby.ValSet[0] = 0;
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                        break;
                    #endregion
                    #region MAINTENANCE (Maint)
                    case FormScale.FormScaleSetting.Maintenance:
                        // The on/off value is stepped numerically down to its Min, and its
                        // MaintenanceOnOffValues name is used as the StringRes key for the label.
                        if (Param.MaintenanceOnOff.ValSet[0] > Param.MaintenanceOnOff.Min)
                        {
                            Param.MaintenanceOnOff.ValSet[0]--;
                            this.labelSubValue1.Text = StringRes.Get(((Param.MaintenanceOnOffValues)Param.MaintenanceOnOff.ValSet[0]).ToString());
                            CheckSetUserLevel();
                        }
                        break;
                    #endregion
                    #region MASSE
                    case FormScale.FormScaleSetting.Masse:
                        // Mass_GetPrev chooses the previous mass. If IsAccu is true, the caption
                        // is switched to the localized "FormingGas"; nothing here changes the
                        // caption back when IsAccu is false.
                        if (Param.Mass.ValSet[0] > Param.Mass.Min)
                        {
                            Param.Mass.ValSet[0] = Param.Mass_GetPrev(Param.Mass.ValSet[0]);
                            this.labelSubValue1.Text = Param.GetMassNameFromValue(Param.Mass.ValSet[0], true);
                            if (Param.IsAccu == true)
                            {
                                this.labelSubCaption1.Text = StringRes.Get("FormingGas");
                            }

                            CheckSetUserLevel();
                        }
                        break;
                    #endregion

                    #region P3 MODE (P3Mode)
                    case FormScale.FormScaleSetting.P3mode:
                        Param.P3TransmitterMode.ValSet[0] = 0;
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                        break;
                    #endregion
                    #region P4 MODE (P4Mode)
                    case FormScale.FormScaleSetting.P4mode:
                        Param.P4TransmitterMode.ValSet[0] = 0;
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                        break;
                    #endregion
                    #region SNIFFER KEY (SniffKey)
                    case FormScale.FormScaleSetting.SnifferKey:
                        Param.SnifferZeroKeyEnable.ValSet[0] = 0;
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                        break;
                    #endregion
                    #region SNIFFER LED (SniffLED)
                    case FormScale.FormScaleSetting.SnifferLED:
                        // Each step queues a FAST write of the new LED brightness. This lets the
                        // user see the brightness change on the device while adjusting.
                        if (Param.SnifferLEDBrightness.ValSet[0] > Param.SnifferLEDBrightness.Min)
                        {
                            Param.SnifferLEDBrightness.ValSet[0]--;
                            FormMain.WriteCommand2Queue(Param.SnifferLEDBrightness.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                            this.labelSubValue1.Text = (Param.SnifferLEDBrightness.ValSet[0]).ToString();
                            CheckSetUserLevel();
                        }
                        break;
                    #endregion
                    #region SNIFFSEMS
                    case FormScale.FormScaleSetting.SnifferMessages:
                        Param.SnifferDetection.ValSet[0] = 0;
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                        break;
                    #endregion
                    #region SEARCH
                    case FormScale.FormScaleSetting.SearchMode:
                        Param.SearchMode.ValSet[0] = 0;
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                        break;
                    #endregion
                    #region SNIFFBEEP
                    case FormScale.FormScaleSetting.SnifferBeep:
                        Param.SnifferBeep.ValSet[0] = 0;
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                        break;
                    #endregion
                    #region START / STOP (SSt)
                    case FormScale.FormScaleSetting.StartStop:
                        // Start/stop only relabels and highlights; no parameter is changed and
                        // CheckSetUserLevel is not called.
                        this.labelSubValue1.Text = "Start";
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                        break;
                    #endregion
                    #region TMP
                    case FormScale.FormScaleSetting.TMP:
                        Param.TMPOnOff.ValSet[0] = 0;
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                        break;
                    #endregion
                    #region UNITS INTERFACE
                    case FormScale.FormScaleSetting.UnitsInterface:
                        if (Param.LeakUnitVac.ValSet[0] > Param.LeakUnitVac.Min)
                        {
                            Param.LeakUnitVac.ValSet[0] = Param.LeakUnitInterfaceVAC_GetPrev(Param.LeakUnitVac.ValSet[0]);
                            this.labelSubValue1.Text = CalculateUnit.GetLeakUnitString(Param.LeakUnitVac.ValSet[0]);
                            CheckSetUserLevel();
                        }
                        break;
                    #endregion
                    #region VAC / SNIFF
                    case FormScale.FormScaleSetting.VAC_SNIF:
                        Param.OperationMode.ValSet[0] = 0;
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                        break;
                    #endregion
                    #region VALVES
                    case FormScale.FormScaleSetting.Valves:
                        Param.InternalTestleakOpCl.ValSet[0] = 0;
                        this.labelSubValue1.Visible = false;
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                        break;
                    #endregion
                    #region WARNING_TO_ERROR 
                    case FormScale.FormScaleSetting.WarningToError:
                        // IndexNumber counts from 0 but is shown counting from 1, so stepping from
                        // 1 to 0 shows "1". After updating the label, the number display is
                        // refreshed and a new info text is requested for the warning code stored
                        // at the new index.
                        if (IndexNumber > 0)
                        {
                            IndexNumber--;
                            labelSubValue1.Text = (this.IndexNumber + 1).ToString();
                            UpdateWarningToErrorNumber();
                            RequestNewErrWrnInfoText(Param.WarningsShownAsErrors.ValSet[IndexNumber]);
                            CheckSetUserLevel();
                        }
                        break;
                    #endregion
                    #region ZERO / CLICK
                    case FormScale.FormScaleSetting.Zero:
                        this.labelSubValue1.Text = "Off";
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                        break;
                    #endregion
                    #region ZERO_SETTINGS
                    case FormScale.FormScaleSetting.ZeroSettings:
                        Param.ZeroWithStart.ValSet[0] = 0;
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                        break;
                    #endregion
                    #region ZERO TIME (zero.t)
                    case FormScale.FormScaleSetting.ZeroTime:
                        // ZeroTime is held in tenths of a second and shown with one decimal, so 25
                        // is displayed as "2.5s" and the step is blocked at ZeroTime.Min.
                        if (Param.ZeroTime.ValSet[0] > Param.ZeroTime.Min)
                        {
                            Param.ZeroTime.ValSet[0]--;
                            this.labelSubValue1.Text = String.Format("{0:F1}s", Param.ZeroTime.ValSet[0] / 10.0f);
                            CheckSetUserLevel();
                        }
                        break;
                    #endregion
                    #region Start-Up ASSISTANT
                    // This label has no statements of its own, so it falls through to
                    // MeasurementTime. The start-up assistant therefore steps the same measurement
                    // time parameter.
                    case FormScale.FormScaleSetting.Assistant:
                    #endregion
                    #region MEASUREMENT TIME
                    case FormScale.FormScaleSetting.MeasurementTime:
                        // Measurement time is stored in whole seconds and shown like "10s".
                        if (Param.MeasurementTime.ValSet[0] > Param.MeasurementTime.Min)
                        {
                            Param.MeasurementTime.ValSet[0]--;
                            this.labelSubValue1.Text = String.Format("{0:D}s", Param.MeasurementTime.ValSet[0]);
                            CheckSetUserLevel();
                        }
                        break;
                    #endregion
                    #endregion

                }
            }

            // The button is repainted after every release, in every branch, so its restored image
            // shows even when no setting changed.
            this.buttonSub1Left.Refresh();
        }

        /// <summary>
        /// Mirrors the left-button press: it sets Tag to true, shows the highlighted image and
        /// starts the same shared timerLongPress, whose Interval the left-button release reads.
        /// </summary>
        void buttonSub1Right_MouseDown(object sender, MouseEventArgs e)
        {
            buttonSub1Right.Tag = true;
            buttonSub1Right.Image = Program.MenuButtonHL;
            timerLongPress.Enabled = true;
            buttonSub1Right.Refresh();
        }

    }
}
