/*
 * Commits the setting page chosen by FormVersion when the right-hand OK button is released. Pages
 * that hold local display preferences copy their saved working values (the *Sav fields and
 * sub-value labels) into Settings, and the settings are then written to XML. Most pages that hold
 * instrument parameters queue write commands through FormMain.WriteCommand2Queue and skip the XML
 * write. Some pages also tell FormMain to redraw its graph, recalculate limits or reset the chart.
 * Unless a page sets exitEvent, the handler ends by setting DialogResult to OK, which closes the
 * modal form. The two unit pages can open a nested FormScale for the opposite unit set.
 */
#region Using
using System;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace LDS3000RC
{
    public partial class FormScale : Form
    {
        /// <summary>
        /// Two flags set inside the switch decide what happens after it. ExitWrite controls the XML
        /// save, and exitEvent keeps the form open instead of closing it.
        /// </summary>
        private void pictureBoxRight_MouseUp(object sender, MouseEventArgs e)
        {
            // The Tag flag is cleared and the released image restored before any branch runs. The
            // button therefore shows as released on every path, including those that keep the form
            // open.
            pictureBoxRight.Tag = false;
            pictureBoxRight.Image = Program.MeasButtonRight;
            // ExitWrite starts true, so pages that only change Settings are saved by
            // WriteSettingsToXml after the switch. Pages that talk to the instrument set it false,
            // because their values go out through the command queue instead.
            bool ExitWrite = true;
            // exitEvent starts false, so the form closes with DialogResult.OK unless a page asks
            // to stay open. The recorder and gas library pages can ask for this.
            bool exitEvent = false;
            // messageStr is assigned only inside the unit-mismatch and equivalence-gas range
            // branches, and each of them builds it from scratch.
            string messageStr;
            switch (FormVersion)
            {
                // The graph is marked for redraw only when the main form currently shows the Q(t)
                // or bar graph. The later cases use the same test.
                case FormScaleSetting.ActiveTrigger:
                    Settings.TriggerIndex = TriggerIndexSav;
                    if (FormMain.GraphState == FormMain.GraphStates.Q_T_GRAPH || FormMain.GraphState == FormMain.GraphStates.BAR_GRAPH)
                        FormMain.redraw_graph = true;
                    break;

                // Volume and audio mode are stored locally only and are saved with the XML write.
                // No device command is queued.
                case FormScaleSetting.Audio:
                    Settings.VolumeRC = VolumeRCSav;
                    Settings.AudioMode = AudioModeSav;
                    break;

                case FormScaleSetting.Brightness:
                    // The working value is in tens of percent: a working value of 7 is stored as
                    // 70. The product must fit in a byte (0..255) for the cast to keep it.
                    Settings.BackLightLevel_Prz = (byte)(BrightnessPrzSav_d10 * 10);
                    break;

                case FormScaleSetting.Graph_view:  // Q(t) or Q-T Graph
                    // The choice is read back from the sub-value labels. Exactly "Qt" selects the
                    // Q(t) graph and any other text the bar graph. Value display is on for any
                    // text other than "Off".
                    Settings.Q_t_graph = labelSubValue1.Text == "Qt";
                    Settings.GraphShowValue = labelSubValue2.Text != "Off";

                    // GraphState is switched only while a graph is already on screen. From any
                    // other view, only the stored preference changes.
                    if (FormMain.GraphState == FormMain.GraphStates.Q_T_GRAPH || FormMain.GraphState == FormMain.GraphStates.BAR_GRAPH)
                    {
                        if (Settings.Q_t_graph) FormMain.GraphState = FormMain.GraphStates.Q_T_GRAPH;
                        else FormMain.GraphState = FormMain.GraphStates.BAR_GRAPH;
                    }
                    break;

                case FormScaleSetting.Language:
                    // The saved index selects the short language code from language_string_short,
                    // and must lie inside that array. StringRes.NewLanguage is then called so the
                    // string resources follow the new setting.
                    Settings.Language = Program.language_string_short[LanguageIndexSav];
                    StringRes.NewLanguage(true);
                    break;

                case FormScaleSetting.LimitDSP:
                    // The update timer is stopped before the limit decades change and is not
                    // restarted on this path. The form closes at the end.
                    timerUpdate.Enabled = false;

                    Settings.LowLimitDecade = LimitLowSav;
                    Settings.HighLimitDecade = LimitHighSav;

                    // LRLimitsCalc runs only after both decade fields are stored, so it works from
                    // the new low and high pair rather than a mix of old and new.
                    Subroutines.LRLimitsCalc();

                    if (FormMain.GraphState == FormMain.GraphStates.Q_T_GRAPH ||
                    FormMain.GraphState == FormMain.GraphStates.BAR_GRAPH)
                        FormMain.redraw_graph = true;

                    // bNewLimitSet is raised for the main form even when no graph is on screen;
                    // only the redraw flag depends on the view.
                    FormMain.bNewLimitSet = true;
                    break;

                case FormScaleSetting.Messages:
                    // Each of the three message flags is true for any label text other than "Off".
                    Settings.ShowWarnings = labelSubValue1.Text != "Off";
                    Settings.ShowCalRequest = labelSubValue2.Text != "Off";
                    Settings.ShowCalNote = labelSubValue3.Text != "Off";
                    break;

                case FormScaleSetting.PeakHold:
                    // Peak hold is on unless the label reads "Off". The hold time comes from the
                    // saved working value.
                    Settings.PeakHoldMode = labelSubValue1.Text != "Off";
                    Settings.PeakHoldTime = PeakHoldTimeSav;
                    break;

                case FormScaleSetting.Power:
                    // The backlight-off time is stored as the table entry at the saved index, not
                    // as the index itself, so the index must lie inside time_values_backlight.
                    Settings.BacklightOffTime = Program.time_values_backlight[TimeTableBacklightIndexSav];
                    break;

                case FormScaleSetting.Recorder:
                    // Switching recording on is checked against the chosen storage before anything
                    // is stored. Switching it off stores all three recorder settings directly.
                    if (labelSubValue1.Text == "On")
                    {
                        if (labelSubValue3.Text == "USB")
                        {
                            // USB storage is accepted only if the "\Hard Disk" directory exists.
                            // If it does not, recording is switched back off on the page, a
                            // message is shown, and the form stays open.
                            if (System.IO.Directory.Exists("\\Hard Disk"))
                            {
                                // At this point labelSubValue1 reads "On" and labelSubValue3 reads
                                // "USB". RecordData and MemoryLocationUSB therefore both become
                                // true, and the interval is taken from time_interval at the saved
                                // index.
                                Settings.RecordData = labelSubValue1.Text == "On";
                                Settings.RecordInterval = Program.time_interval[TimeIntervalIndexSav];
                                Settings.MemoryLocationUSB = labelSubValue3.Text == "USB";
                            }
                            else
                            {
                                // The label is reset and row 1 highlighted so the page shows
                                // recording as off. Settings is not changed in this branch.
                                // ExitWrite stays true, so the unchanged settings are still
                                // written to XML.
                                labelSubValue1.Text = "Off";
                                HighlightButtonSubLeft(ParaRow.ROW_1);
                                FormMsg.ShowBox("Message", StringRes.Get("MSG_DataRecordUSBSwitchedOff"), false, true, 2);
                                exitEvent = true;
                            }
                        }
                        else
                        {
                            // Internal storage needs CheckRecorderDiskFreeSpace to pass. On
                            // failure, recording is switched off on the page exactly as in the USB
                            // case.
                            if (Program.CheckRecorderDiskFreeSpace() == false)
                            {
                                labelSubValue1.Text = "Off";
                                HighlightButtonSubLeft(ParaRow.ROW_1);
                                FormMsg.ShowBox("Message", StringRes.Get("MSG_DataRecordInternSwitchedOff"), false, true, 2);
                                exitEvent = true;
                            }
                            else if (FormMsg.ShowBox("Message", StringRes.Get("MSG_DataRecordUseUSB"), true) == DialogResult.OK)
                            {
                                // This branch is reached only when the USB question is answered
                                // with OK. MemoryLocationUSB becomes false here because the label
                                // is not "USB". Any other answer leaves Settings unchanged and
                                // keeps the form open.
                                Settings.RecordData = labelSubValue1.Text == "On";
                                Settings.RecordInterval = Program.time_interval[TimeIntervalIndexSav];
                                Settings.MemoryLocationUSB = labelSubValue3.Text == "USB";
                            }
                            else exitEvent = true;
                        }
                    }
                    else
                    {
                        // With recording off, RecordData becomes false, but the interval and
                        // storage location on the page are still stored.
                        Settings.RecordData = labelSubValue1.Text == "On";
                        Settings.RecordInterval = Program.time_interval[TimeIntervalIndexSav];
                        Settings.MemoryLocationUSB = labelSubValue3.Text == "USB";
                    }
                    break;

                case FormScaleSetting.Scale:
                    // Any label text other than "LIN" selects the logarithmic ordinate. Autoscale
                    // needs exactly "On".
                    Settings.LogOrdinateScale = labelSubValue1.Text != "LIN";
                    Settings.DecadeCnt = DecadeCounterSav;
                    Settings.AutoScale = labelSubValue3.Text == "On";

                    // Limits are recalculated after the decade count and scale type are stored, so
                    // the calculation sees the new values.
                    Subroutines.LRLimitsCalc();
                    break;

                case FormScaleSetting.TimeBase:
                    Settings.TimeBase = TimeBaseIndexSav;
                    // The "s" is stripped from the time-base text, the rest is parsed as an
                    // integer and divided by 15 using integer division. An entry such as "60s"
                    // gives 4, and "20s" gives 1. Convert.ToInt32 throws if any other non-digit
                    // character remains.
                    FormMain.time_base_val = Convert.ToInt32(Program.time_base_string[TimeBaseIndexSav].Replace("s", "")) / 15;
                    // The chart buffer pointer and peak-hold counter restart at zero, so
                    // collection begins afresh under the new time base.
                    FormMain.chart_buffer_pointer = 0;
                    FormMain.PeakHoldCounter = 0;

                    if (FormMain.GraphState == FormMain.GraphStates.Q_T_GRAPH ||
                        FormMain.GraphState == FormMain.GraphStates.BAR_GRAPH)
                        FormMain.redraw_graph = true;
                    break;

                case FormScaleSetting.UnitsDisp:
                    // The VAC display unit is always stored. The SNIF unit is stored only when the
                    // device test below passes.
                    Settings.LeakUnitDispVAC = LeakUnitSavVAC;
                    // This device test recurs throughout the handler. SNIF units are handled only
                    // if the device is neither SlimFast nor Accu, and is either not a Zenridor or
                    // a Zenridor with sniff.
                    if ((Param.IsSlimFast == false) && (Param.IsAccu == false) && ((Param.IsZenridor == false) || (Param.IsZenridorWithSniff == true)))
                    {
                        Settings.LeakUnitDispSNIF = LeakUnitSavSNIF;
                    }
                    Settings.PressureUnitDisp = PressureUnitSav;
                    // bNewUnitSet flags the main form. LRLimitsCalc runs after all display units
                    // are stored, so it uses the new ones.
                    FormMain.bNewUnitSet = true;
                    Subroutines.LRLimitsCalc();

                    if (FormMain.GraphState == FormMain.GraphStates.Q_T_GRAPH ||
                        FormMain.GraphState == FormMain.GraphStates.BAR_GRAPH)
                        FormMain.redraw_graph = true;

                    #region Display Interface Unit Mismatch Dialog
                    // The newly stored display units are compared with the interface units read
                    // back from the device (Val[0]). Devices failing the SNIF test compare only
                    // VAC and pressure.
                    bool UnitsDifferent = false;
                    if ((Param.IsSlimFast == false) && (Param.IsAccu == false) && ((Param.IsZenridor == false) || (Param.IsZenridorWithSniff == true)))
                    {
                        if (((Param.LeakUnitVac.Val[0] != Settings.LeakUnitDispVAC) ||
                            (Param.LeakUnitSnif.Val[0] != Settings.LeakUnitDispSNIF) ||
                            (Param.PressureUnit.Val[0] != Settings.PressureUnitDisp)))
                        {
                            UnitsDifferent = true;
                        }
                    }
                    else
                    {
                        if ((Param.LeakUnitVac.Val[0] != Settings.LeakUnitDispVAC) ||
                            (Param.PressureUnit.Val[0] != Settings.PressureUnitDisp))
                        {
                            UnitsDifferent = true;
                        }
                    }

                    // The mismatch dialog is offered only while bUnitChangeActive is false. This
                    // handler sets the flag to true around the nested form it opens below.
                    if (UnitsDifferent && (bUnitChangeActive == false))
                    {
                        // The message is laid out as a small table. It has a caption, a "Display -
                        // Interface" header, then one tab-separated row per unit with the display
                        // unit on the left and the interface unit on the right.
                        messageStr = StringRes.Get("MSG_UnitsDifferentCaption") + "\n";
                        messageStr += "\n";
                        messageStr += "\t" + StringRes.Get("Display") + " - " + StringRes.Get("Interface") + "\n";

                        messageStr += StringRes.Get("VAC") + "\t" +
                        CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispVAC) + " - " +
                        CalculateUnit.GetLeakUnitString(Param.LeakUnitVac.Val[0]) + "\n";

                        if ((Param.IsSlimFast == false) && (Param.IsAccu == false) && ((Param.IsZenridor == false) || (Param.IsZenridorWithSniff == true)))
                        {
                            messageStr += StringRes.Get("SNIF") + "\t" +
                            CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispSNIF) + " - " +
                            CalculateUnit.GetLeakUnitString(Param.LeakUnitSnif.Val[0]) + "\n";
                        }

                        // Pressure units are looked up by casting their values to positions in
                        // PressureUnitString, so each value must index that array.
                        messageStr += StringRes.Get("Pressure_short") + "\t" +
                        CalculateUnit.PressureUnitString[(int)Settings.PressureUnitDisp] + " - " +
                        CalculateUnit.PressureUnitString[(int)Param.PressureUnit.Val[0]] + "\n";

                        messageStr += "\n";
                        messageStr += StringRes.Get("MSG_UnitsDifferentQuestionIF");

                        // A Cancel result opens the interface unit page as a nested modal form.
                        // bUnitChangeActive is held true while it is open, and the form is
                        // disposed once it closes.
                        if (FormMsg.ShowBox(StringRes.Get("Message"), messageStr, true, StringRes.Get("Check")) == DialogResult.Cancel)
                        {
                            bUnitChangeActive = true;
                            FormScale frmScale = new FormScale(frmMain, FormScaleSetting.UnitsInterface, ActiveUserLevel);
                            frmScale.ShowDialog();
                            frmScale.Dispose();
                            bUnitChangeActive = false;
                        }
                    }
                    #endregion
                    break;

                case FormScaleSetting.Warnings:
                    Settings.ErrorInfoLevel0 = ErrorInfoUser0Sav;
                    Settings.ErrorInfoLevel1 = ErrorInfoUser1Sav;
                    Settings.ErrorInfoLevel2 = ErrorInfoUser2Sav;
                    break;

                case FormScaleSetting.VolumeUnitDisp:
                    // The volume unit is stored locally only. Unlike the leak and pressure units,
                    // no limit recalculation or redraw follows.
                    Settings.VolumeUnitDisp = VolumeUnitSav;
                    break;

                // The reset pages, like the AQ-mode page, commit nothing here. They only suppress
                // the XML write before the form closes.
                case FormScaleSetting.ResetSetup:
                    {
                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.ResetUser:
                    {
                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.ResetHistory:
                    {
                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.ResetOpHours:
                    {
                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.ResetGlobal:
                    {
                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.SetAQmodeID:
                    {
                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.SLXLBit:
                    {
                        // The on/off choice in ValSet[0] is replaced by one of two fixed values
                        // before queuing. After this line, ValSet[0] no longer holds 1 or 0.
                        if (Param.SetXLBit.ValSet[0] == 1) // XL Bit
                            Param.SetXLBit.ValSet[0] = 43265; //Set XL-Bit
                        else
                            Param.SetXLBit.ValSet[0] = 18176; //Clear XL-Bit

                        // The queued write sends whatever ValSet[0] holds at this moment, so the
                        // replacement above must come first.
                        FormMain.WriteCommand2Queue(Param.SetXLBit.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        ExitWrite = false;
                    }
                    break;

                // Closing the form is all this page does. No value is stored or queued.
                case FormScaleSetting.AmplifierService:
                    ExitWrite = false;
                    break;

                case FormScaleSetting.MassTune:
                    // The timer is stopped before the mass write is queued. AnodeVoltageResetOnOK
                    // then receives the same mass value that was just queued.
                    timerUpdate.Enabled = false;

                    FormMain.WriteCommand2Queue(Param.Mass.CmdNo,
                        FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                    AnodeVoltageResetOnOK(Param.Mass.ValSet[0]);

                    ExitWrite = false;
                    break;

                case FormScaleSetting.Assistant:
                    {
                        // The chart is reset before the measurement-time write is queued.
                        FormMain.ResetChartDiagram(true);
                        FormMain.WriteCommand2Queue(Param.MeasurementTime.CmdNo,
                        FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.ActiveEquiGas:
                    {
                        // A positive index is one-based into EquivalenceGasList, so index 3
                        // selects entry 2. An index of 0 sends nothing, and a negative index
                        // restores the default gas.
                        if (ActiveEquiGasIndex > 0)
                        {
                            float var_f;
                            int index = ActiveEquiGasIndex - 1;
                            // The entry's measuring-gas mass gives two things: the array position
                            // for the per-mass parameter arrays, and the mass index used to name
                            // it in the range message.
                            int param_index = Param.GetMassArrayIndexFromValue(Settings.EquivalenceGasList[index].MeasuringGasMass);
                            Param.MassIndex mass_no = Param.GetMassIndexFromValue(Settings.EquivalenceGasList[index].MeasuringGasMass);

                            // Write Equivalence Gas Factor
                            var_f = Settings.EquivalenceGasList[index].EquivalenceFactor;
                            // The factor must lie within Min..Max of EquivalenceGasFactorSNIF,
                            // bounds included. Outside that range, a message names the parameter
                            // and mass and shows the allowed range, and nothing is queued.
                            if ((var_f > Param.EquivalenceGasFactorSNIF.Max) ||
                                (var_f < Param.EquivalenceGasFactorSNIF.Min))
                            {
                                messageStr = StringRes.Get(Param.EquivalenceGasFactorSNIF.Name) + " " +
                                Param.GetMassNameFromIndex(mass_no);
                                // The minimum is shown as at least 0.1, with one decimal,
                                // right-aligned in six characters. A Min of 0.01 shows as "
                                // 0.1", and a Min of 0.5 as "   0.5".
                                messageStr += "\n  " + StringRes.Get("ValueMin") + ": " + string.Format("{0,6:F1}", (Param.EquivalenceGasFactorSNIF.Min < 0.1F ? 0.1F : Param.EquivalenceGasFactorSNIF.Min));
                                messageStr += "\n  " + StringRes.Get("ValueMax") + ": " + string.Format("{0,6:F1}", Param.EquivalenceGasFactorSNIF.Max);
                                FormMsg.ShowBox(StringRes.Get("Message"),
                                    StringRes.Get("MSG_value_out_of_range") + "\n" +
                                    messageStr, false, 0);
                                // With ExitWrite false, the active gas index is neither stored nor
                                // saved. The form still closes, because exitEvent stays false.
                                ExitWrite = false;
                            }
                            else
                            {
                                // Only the element at param_index is changed before the parameter
                                // is queued. Factor, molar mass, mass and gas percentage are
                                // queued in that order.
                                Param.EquivalenceGasFactorSNIF.WriteSingleArrayValue(var_f, param_index);
                                FormMain.WriteCommand2Queue(Param.EquivalenceGasFactorSNIF.CmdNo,
                                  FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                                // Write Molmass Equivalence Gas
                                var_f = Settings.EquivalenceGasList[index].EquivalenceGasMolmass;
                                Param.MolarMassEquivalenceGas.WriteSingleArrayValue(var_f, param_index);
                                FormMain.WriteCommand2Queue(Param.MolarMassEquivalenceGas.CmdNo,
                                  FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                                // Write Mass
                                Param.Mass.ValSet[0] = Settings.EquivalenceGasList[index].MeasuringGasMass;
                                // The mass is set directly in ValSet[0] instead of through an
                                // array position like the other three values.
                                FormMain.WriteCommand2Queue(Param.Mass.CmdNo,
                                  FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                                // Write Gas Percentage
                                var_f = Settings.EquivalenceGasList[index].MeasuringGasPercentage;
                                Param.GasPercentage.WriteSingleArrayValue(var_f, param_index);
                                FormMain.WriteCommand2Queue(Param.GasPercentage.CmdNo,
                                  FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                            }
                        }
                        else if (ActiveEquiGasIndex < 0) // default gas
                        { // Reset to original values
                            // The default gas sets all three array entries and writes the whole
                            // arrays, rather than one element as the branch above does.
                            Param.EquivalenceGasFactorSNIF.ValSet[0] = 1;
                            Param.EquivalenceGasFactorSNIF.ValSet[1] = 1;
                            Param.EquivalenceGasFactorSNIF.ValSet[2] = 1;
                            Param.EquivalenceGasFactorSNIF.WriteEntireArray();
                            FormMain.WriteCommand2Queue(Param.EquivalenceGasFactorSNIF.CmdNo,
                              FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                            Param.MolarMassEquivalenceGas.ValSet[0] = 2;
                            Param.MolarMassEquivalenceGas.ValSet[1] = 3;
                            Param.MolarMassEquivalenceGas.ValSet[2] = 4;
                            Param.MolarMassEquivalenceGas.WriteEntireArray();
                            FormMain.WriteCommand2Queue(Param.MolarMassEquivalenceGas.CmdNo,
                              FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                        }

                        // The index is stored only if no range error occurred. An index of 0 is
                        // stored as well, even though nothing was queued for it.
                        if (ExitWrite == true) Settings.EquivalenceGasIndex = ActiveEquiGasIndex;
                    }
                    break;

                case FormScaleSetting.EquiGasListConfig:
                    {
                        // The update timer is paused while the gas library form is open and
                        // restarted after it closes.
                        timerUpdate.Enabled = false;

                        // The selected entry is copied into EquivalenceGasTmp before the library
                        // page opens. Only an OK result copies it back into the list. Otherwise
                        // the list is untouched and the XML write is skipped.
                        EquivalenceGasTmp.Copy(Settings.EquivalenceGasList[EquiGasIndexSav]);

                        FormHistory frmConfig = new FormHistory(frmMain, FormHistory.FormHistoryPages.GasLibrary);

                        DialogResult dr = frmConfig.ShowDialog();

                        if (dr == DialogResult.OK)
                            Settings.EquivalenceGasList[EquiGasIndexSav].Copy(EquivalenceGasTmp);
                        else
                            ExitWrite = false;

                        // On either result, the temporary entry is emptied and EquiGasIndexSavOld
                        // is set to 255. exitEvent keeps this page open after the library form
                        // closes.
                        EquivalenceGasTmp.Empty();
                        EquiGasIndexSavOld = 255;
                        timerUpdate.Enabled = true;
                        exitEvent = true;
                    }
                    break;


                case FormScaleSetting.MeasuringGasMass:
                    ExitWrite = false;
                    break;

                case FormScaleSetting.AmplifierRange:
                    // A location value of 1 queues the control-location parameter; any other value
                    // queues the range parameter. The alternating-monitoring write is queued in
                    // both cases.
                    if (Param.AmplifierControlLocation.ValSet[0] == 1) // amplifier
                        FormMain.WriteCommand2Queue(Param.AmplifierControlLocation.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                    else // automatic
                        FormMain.WriteCommand2Queue(Param.AmplifierRange.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                    
                    FormMain.WriteCommand2Queue(Param.AmplifierAlternatingMonitoring.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                    ExitWrite = false;
                    break;

                case FormScaleSetting.AmplifierRangeTime:
                    // The range-down delay goes through the IfConsistent variant, which takes the
                    // parameter object rather than its command number.
                    FormMain.WriteCommand2QueueIfConsistent(Param.RangeDownDelay500GOhm, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                    ExitWrite = false;
                    break;

				case FormScaleSetting.AmplifierTest:
					// Only the amplifier-test-at-calibration parameter is queued; nothing is
					// stored locally.
					FormMain.WriteCommand2Queue(Param.AmplifierTestAtCal.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

					ExitWrite = false;
					break;

                case FormScaleSetting.AnodeVolt:
                    // For each of the three mass slots, the MassA, MassB or MassC parameter is
                    // queued when it is marked consistent. Otherwise the M2, M3 or M4 parameter is
                    // queued in its place.
                    if (Param.AnodeVoltageMassA.bConsistent)
                        FormMain.WriteCommand2Queue(Param.AnodeVoltageMassA.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                    else
                        FormMain.WriteCommand2Queue(Param.AnodeVoltageM2.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                    if (Param.AnodeVoltageMassB.bConsistent)
                        FormMain.WriteCommand2Queue(Param.AnodeVoltageMassB.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                    else
                        FormMain.WriteCommand2Queue(Param.AnodeVoltageM3.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                    if (Param.AnodeVoltageMassC.bConsistent)
                        FormMain.WriteCommand2Queue(Param.AnodeVoltageMassC.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                    else
                        FormMain.WriteCommand2Queue(Param.AnodeVoltageM4.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                    ExitWrite = false;
                    break;

                case FormScaleSetting.AOConfig:
                    {
                        // WriteEntireArray is called on the configuration array before its command
                        // is queued. The DI, DO, DO16 and warning-to-error pages follow the same
                        // order.
                        Param.AnalogOutputsConfigIO.WriteEntireArray();

                        FormMain.WriteCommand2Queue(Param.AnalogOutputsConfigIO.CmdNo,
                          FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.AOScale:
                    {
                        // Scale and upper exponent are queued as two separate writes, scale first.
                        FormMain.WriteCommand2Queue(Param.AnalogOutputsScaleIO.CmdNo,
                          FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                        FormMain.WriteCommand2Queue(Param.AnalogOutputsUpperExpIO.CmdNo,
                          FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.AutoStandby:
                    {
                        // The auto-standby interval is queued as already set on the page.
                        FormMain.WriteCommand2Queue(Param.AutoStandbyInterval.CmdNo,
                            FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.Calibration:
                    {
                        // Calibration inquiry and calibration messages are queued in that order.
                        FormMain.WriteCommand2Queue(Param.CalibrationInquiry.CmdNo,
                            FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                        FormMain.WriteCommand2Queue(Param.CalibrationMessages.CmdNo,
                            FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.CalMate:
                    {
                        FormMain.WriteCommand2Queue(Param.CalMateMode.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.Cathode:
                    {
                        FormMain.WriteCommand2Queue(Param.CathodeSelection.CmdNo,
                        FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.Compatibility:
                    {
                        // Only a changed mode is acted on, and only after the warning is confirmed
                        // with OK. Favorites are reset to the defaults of the new mode before the
                        // mode write is queued. If the mode is unchanged or the warning is
                        // declined, nothing is queued.
                        if (CompatibilitySav != Param.CompatibilityMode.ValSet[0])
                        {
                            if (FormMsg.ShowBox(StringRes.Get("Warning"), StringRes.Get("MSG_ChangeCompatibility"), true) == DialogResult.OK)
                            {
                                Favorite.SetFavoritesToDefault(
                                    (Param.CompatibilityModeValues)Param.CompatibilityMode.ValSet[0], true);

                                FormMain.WriteCommand2Queue(Param.CompatibilityMode.CmdNo,
                                FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                            }
                        }

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.DeviceSelection:
                    {
                        // WriteElement is set to the chosen protocol index before the command is
                        // queued, selecting which element the write carries.
                        Param.SwitchInterfaceProtocol.WriteElement = SwitchInterfaceProtocolIndex;

                        FormMain.WriteCommand2Queue(Param.SwitchInterfaceProtocol.CmdNo,
                        FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.DIConfig:
                    {
                        Param.IOPLCInputConfig.WriteEntireArray();

                        FormMain.WriteCommand2Queue(Param.IOPLCInputConfig.CmdNo,
                            FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.DOConfig:
                    {
                        Param.IOPLCOutputConfig.WriteEntireArray();

                        FormMain.WriteCommand2Queue(Param.IOPLCOutputConfig.CmdNo,
                          FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.DO16Config:
                    {
                        Param.IOPLC16OutputConfig.WriteEntireArray();

                        FormMain.WriteCommand2Queue(Param.IOPLC16OutputConfig.CmdNo,
                          FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.EcoBoost:
                    {
                        // Both the zero mode and the I-zero time constant are queued, zero mode
                        // first.
                        FormMain.WriteCommand2Queue(Param.ZeroMode.CmdNo,
                            FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        FormMain.WriteCommand2Queue(Param.IZero3TimeConstant.CmdNo,
                            FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.Emission:
                    {
                        FormMain.WriteCommand2Queue(Param.EmissionOnOff.CmdNo,
                            FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.FieldBusProfile:
                    {
                        FormMain.WriteCommand2Queue(Param.FieldBusProfile.CmdNo,
                        FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.Filter:
                    FormMain.WriteCommand2Queue(Param.LeakrateFilter.CmdNo,
                        FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                    ExitWrite = false;
                    break;

                case FormScaleSetting.FlowControl:
                    {
                        // Flow control is queued only if the parameter is writable and its set
                        // value is 1 or 2. Any other value is not sent, but the form still closes.
                        if (Param.FlowControl.bWritable == true)
                        {
                            if ((Param.FlowControl.ValSet[0] == 1) ||
                            (Param.FlowControl.ValSet[0] == 2))
                            {
                                FormMain.WriteCommand2Queue(Param.FlowControl.CmdNo,
                                FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                            }
                        }

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.IOAudio:
                    {
                        // Unlike the neighbouring device pages, ExitWrite is left true here.
                        // Settings is therefore also written to XML after the two audio writes are
                        // queued.
                        FormMain.WriteCommand2Queue(Param.SpeakerVolume.CmdNo,
                        FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                        FormMain.WriteCommand2Queue(Param.AudioAlarmType.CmdNo,
                            FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                    }
                    break;

                case FormScaleSetting.IOProtocol:
                    {
                        FormMain.WriteCommand2Queue(Param.ProtocolIO.CmdNo,
                        FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.LRCorrection:
                    {
                        // Only the standby machine factor is queued for this correction page.
                        FormMain.WriteCommand2Queue(Param.MachineFactorStandby.CmdNo,
                            FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.Maintenance:
                    {
                        FormMain.WriteCommand2Queue(Param.MaintenanceOnOff.CmdNo,
                            FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.Masse:
                    // The SL3000 prompt appears only when all of these hold: the mass was changed
                    // on this page, the new mass maps to MASS_A, and the read-back gas percentage
                    // lies strictly between 4.9 and 5.1 (for example 5.0).
                    if (Param.IsSL3000 && (MassSav != Param.Mass.ValSet[0]) && (Param.GetMassIndexFromValue(Param.Mass.ValSet[0]) == Param.MassIndex.MASS_A) &&
                        (Param.GasPercentage.Val[0] > 4.9F) && (Param.GasPercentage.Val[0] < 5.1F)) // nur bei SL3000
                    {
                        // A Cancel result opens the gas percentage editor first. The mass write is
                        // queued after that editor closes, whichever answer was given.
                        if (FormMsg.ShowBox(StringRes.Get("Message"), StringRes.Get("MSG_ChangeMassSL3000"), true, StringRes.Get("Check")) == DialogResult.Cancel)
                        {
                            FormTrigLev frmGasPercentage = new FormTrigLev(frmMain, FormTrigLev.FormTrigLevSettings.GasPercentage_M2);
                            frmGasPercentage.ShowDialog();
                            frmGasPercentage.Dispose();
                        }

                        FormMain.WriteCommand2Queue(Param.Mass.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                    }
                    else
                    {
                        // On Accu devices the chart is reset before a mass change is queued.
                        if (Param.IsAccu == true)
                            FormMain.ResetChartDiagram(true);

                        FormMain.WriteCommand2Queue(Param.Mass.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                    }

                    ExitWrite = false;
                    break;

                case FormScaleSetting.P3mode:
                    {
                        FormMain.WriteCommand2Queue(Param.P3TransmitterMode.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.P4mode:
                    {
                        FormMain.WriteCommand2Queue(Param.P4TransmitterMode.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.SnifferKey:
                    // The zero-key enable is always queued. The flow-key enable goes through the
                    // IfConsistent variant.
                    FormMain.WriteCommand2Queue(Param.SnifferZeroKeyEnable.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                    FormMain.WriteCommand2QueueIfConsistent(Param.SnifferFlowKeyEnable, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                    ExitWrite = false;
                    break;

                case FormScaleSetting.SnifferLED:
                    {
                        FormMain.WriteCommand2Queue(Param.SnifferLEDAlarmConfig.CmdNo,
                        FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.SnifferMessages:
                    {
                        FormMain.WriteCommand2Queue(Param.SnifferDetection.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.SearchMode:
                    {
                        FormMain.WriteCommand2Queue(Param.SearchMode.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.SnifferBeep:
                    {
                        FormMain.WriteCommand2Queue(Param.SnifferBeep.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.StartStop:
                    {
                        // Exactly "Start" queues the start command; any other label text queues
                        // stop.
                        if (labelSubValue1.Text == "Start")
                        {
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0001_Start,
                              FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                        }
                        else
                        {
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0002_Stop,
                              FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                        }

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.TMP:
                    {
                        // On/off and frequency are always queued, on/off first. Fan output follows
                        // only if writable.
                        FormMain.WriteCommand2Queue(Param.TMPOnOff.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                        FormMain.WriteCommand2Queue(Param.TMPSetFrequency.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                        if (Param.TMPFanOutput.bWritable)
                            FormMain.WriteCommand2Queue(Param.TMPFanOutput.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.UnitsInterface:
                    {
                        // Interface units are queued first. They are then compared with the
                        // display units using ValSet[0], the values just set and queued, rather
                        // than Val[0] as the display page uses.
                        FormMain.WriteCommand2Queue(Param.LeakUnitVac.CmdNo,
                            FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        if ((Param.IsSlimFast == false) && (Param.IsAccu == false) && ((Param.IsZenridor == false) || (Param.IsZenridorWithSniff == true)))
                        {
                            FormMain.WriteCommand2Queue(Param.LeakUnitSnif.CmdNo,
                            FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                        }
                        FormMain.WriteCommand2Queue(Param.PressureUnit.CmdNo,
                            FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        ExitWrite = false;

                        #region Display Display Unit Mismatch Dialog
                        bool UnitsDifferentInterface = false;
                        if ((Param.IsSlimFast == false) && (Param.IsAccu == false) && ((Param.IsZenridor == false) || (Param.IsZenridorWithSniff == true)))
                        {
                            if (((Param.LeakUnitVac.ValSet[0] != Settings.LeakUnitDispVAC) ||
                               (Param.LeakUnitSnif.ValSet[0] != Settings.LeakUnitDispSNIF) ||
                               (Param.PressureUnit.ValSet[0] != Settings.PressureUnitDisp)))
                            {
                                UnitsDifferentInterface = true;
                            }
                        }
                        else
                        {
                            if ((Param.LeakUnitVac.ValSet[0] != Settings.LeakUnitDispVAC) ||
                            (Param.PressureUnit.ValSet[0] != Settings.PressureUnitDisp))
                            {
                                UnitsDifferentInterface = true;
                            }

                        }
                        // The dialog is offered only while bUnitChangeActive is false, mirroring
                        // the display page. This handler sets the flag to true around the nested
                        // display page it opens below.
                        if (UnitsDifferentInterface && (bUnitChangeActive == false))
                        {
                            messageStr = StringRes.Get("MSG_UnitsDifferentCaption") + "\n";
                            messageStr += "\n";
                            // Header and rows are reversed compared with the display page: the
                            // interface unit is on the left and the display unit on the right.
                            messageStr += "\t" + StringRes.Get("Interface") + " - " + StringRes.Get("Display") + "\n";

                            messageStr += StringRes.Get("VAC") + "\t" +
                            CalculateUnit.GetLeakUnitString(Param.LeakUnitVac.ValSet[0]) + " - " +
                            CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispVAC) + "\n";

                            if ((Param.IsSlimFast == false) && (Param.IsAccu == false) && ((Param.IsZenridor == false) || (Param.IsZenridorWithSniff == true)))
                            {
                                messageStr += StringRes.Get("SNIF") + "\t" +
                                CalculateUnit.GetLeakUnitString(Param.LeakUnitSnif.ValSet[0]) + " - " +
                                CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispSNIF) + "\n";
                            }

                            messageStr += StringRes.Get("Pressure_short") + "\t" +
                            CalculateUnit.PressureUnitString[(int)Param.PressureUnit.ValSet[0]] + " - " +
                            CalculateUnit.PressureUnitString[(int)Settings.PressureUnitDisp] + "\n";

                            messageStr += "\n";
                            messageStr += StringRes.Get("MSG_UnitsDifferentQuestionDSP");

                            if (FormMsg.ShowBox(StringRes.Get("Message"), messageStr, true, StringRes.Get("Check")) == DialogResult.Cancel)
                            {
                                bUnitChangeActive = true;
                                // A Cancel result opens the display unit page nested. Its own OK
                                // handling stores the display units into Settings.
                                FormScale frmScale = new FormScale(frmMain, FormScaleSetting.UnitsDisp, ActiveUserLevel);
                                frmScale.ShowDialog();
                                frmScale.Dispose();
                                bUnitChangeActive = false;
                            }
                        }
                        #endregion
                    }
                    break;

                case FormScaleSetting.VAC_SNIF:
                    {
                        if (Param.OperationMode.bWritable == true)
                        {
                            // Operation mode is queued only when writable and set to 0 or 1. Other
                            // values are not sent.
                            if ((Param.OperationMode.ValSet[0] == 0) ||
                            (Param.OperationMode.ValSet[0] == 1))
                            {
                                FormMain.WriteCommand2Queue(Param.OperationMode.CmdNo,
                                FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                            }
                        }

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.Valves:
                    {
                        FormMain.WriteCommand2Queue(Param.InternalTestleakOpCl.CmdNo,
                        FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                        // On non-SlimFast devices, gas ballast mode is queued as set. On SlimFast
                        // devices it is forced to its default first, and only when writable.
                        if (Param.IsSlimFast == false)
                        {
                            FormMain.WriteCommand2Queue(Param.GasballastMode.CmdNo,
                            FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                        }
                        else if (Param.GasballastMode.bWritable == true)
                        {
                            Param.GasballastMode.ValSet[0] = Param.GasballastMode.Def;
                            FormMain.WriteCommand2Queue(Param.GasballastMode.CmdNo,
                            FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                        }

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.WarningToError:
                    {
                        // The whole warning array is prepared before its single command is queued.
                        Param.WarningsShownAsErrors.WriteEntireArray();

                        FormMain.WriteCommand2Queue(Param.WarningsShownAsErrors.CmdNo,
                            FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.Zero:
                    {
                        // The set value comes from the page label: 1 for exactly "On", 0 for any
                        // other text.
                        Param.ZeroOnOff.ValSet[0] = (byte)(labelSubValue1.Text == "On" ? 1 : 0);

                        FormMain.WriteCommand2Queue(Param.ZeroOnOff.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        ExitWrite = false;
                        break;
                    }

                case FormScaleSetting.ZeroSettings:
                    {
                        // Zero-with-start and zero mode are queued in that order.
                        FormMain.WriteCommand2Queue(Param.ZeroWithStart.CmdNo,
                        FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        FormMain.WriteCommand2Queue(Param.ZeroMode.CmdNo,
                        FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.ZeroTime:
                    {
                        FormMain.WriteCommand2Queue(Param.ZeroTime.CmdNo,
                        FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        ExitWrite = false;
                    }
                    break;

                case FormScaleSetting.MeasurementTime:
                    {
                        // The chart reset comes before the writes. Measurement time is queued
                        // before the AQ zero time.
                        FormMain.ResetChartDiagram(true);
                        FormMain.WriteCommand2Queue(Param.MeasurementTime.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                        FormMain.WriteCommand2Queue(Param.ZeroTimeAQ.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                        ExitWrite = false;
                    }
                    break;
            }

            // This runs for every page that left ExitWrite true, including pages that set
            // exitEvent and keep the form open.
            if (ExitWrite) Settings.WriteSettingsToXml();


            // Pages that set exitEvent keep FormScale open. The button is redrawn so its released
            // image shows at once.
            if (exitEvent == true)
            {
                pictureBoxRight.Refresh();
                return; //Don't exit FormScale
            }

            //Exit FormScale
            DialogResult = DialogResult.OK;
        }

    }
}
