/*
 * Draws the error and warning screen, runs the communication timer, drives the audible leak alarm,
 * tracks the equivalence-gas display and refreshes the status bar icons and user level for the
 * main form. Every method works from values that earlier device replies stored in Param and in
 * form fields, and several only act when a value differs from an "Old" or "Was" copy, so the work
 * happens once per change. The error screen reuses one off-screen bitmap twice per call: it clears
 * it, draws the error text block and copies it to the form, then clears it again for the row of
 * three keys. The timer tick either steps a firmware flash or exchanges telegrams and keeps the
 * connection state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


///  <summary>
/// This is the main form for the application.
///  </summary>
namespace LDS3000RC
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        #region methods

        // display error screen with status and error information
        private void update_GraphState_ERROR()
        {
            Rectangle rect;
            int row;

            // for normal communication
            WriteCommand2Queue(Param.SignalValueOfError.CmdNo, CmdCodes.READ_VALUE, CmdModes.NORMAL);
            // Only queues read requests for the error signal value, the active error list and the
            // signal values. The drawing below uses whatever Param holds at this moment.
            WriteCommand2Queue(Param.ListOfActiveErrors.CmdNo, CmdCodes.READ_VALUE, CmdModes.NORMAL);
            WriteCommand2Queue(Param.ListOfSignalValues.CmdNo, CmdCodes.READ_VALUE, CmdModes.NORMAL);

            // Without the off-screen bitmap nothing can be drawn, so the method stops here, after
            // the read requests are already queued.
            if (offScreenBmp == null)
            {
                return;
            }

            // Number of Device Error occurs
            if (Param.NumberOfActualError.Val[0] != NumberOfActualErrorOld)
            {
                // The displayed number follows the device only when the device's reported number
                // changes. Until that happens, NumberOfActualErrorDsp keeps whatever value it
                // holds.
                NumberOfActualErrorOld = Param.NumberOfActualError.Val[0];
                NumberOfActualErrorDsp = NumberOfActualErrorOld;
            }

            if (NumberOfActualErrorDsp != NumberOfActualErrorDspOld)
            {
                // The error text is requested once per change of the displayed number. ValSet
                // selects which number the TextOfErrorNumber read asks for.
                NumberOfActualErrorDspOld = NumberOfActualErrorDsp;
                Param.TextOfErrorNumber.ValSet = NumberOfActualErrorDsp;
                WriteCommand2Queue(Param.TextOfErrorNumber.CmdNo, CmdCodes.READ_VALUE, CmdModes.NORMAL);
            }
            // Clear Off-Screen Buffer
            offScreenDC.Clear(Program.PanelBackgroundColor);

            // draw warning or error indication
            row = 10;
            // A caption is drawn only when the stored text reply belongs to the number now
            // displayed. While that reply is still outstanding, neither WARNING nor ERROR is
            // shown.
            if (Param.TextOfErrorNumber.ErrType == "WRN" && Param.TextOfErrorNumber.Val == NumberOfActualErrorDsp)
            {
                offScreenDC.DrawString(StringRes.Get("WARNING_caption"), Program.drawFont_Bold[4], Program.SB_Text, 100f, row, Program.strFormatCenterCenter);
            }
            else if (Param.TextOfErrorNumber.ErrType == "ERR" && Param.TextOfErrorNumber.Val == NumberOfActualErrorDsp)
            {
                offScreenDC.DrawString(StringRes.Get("ERROR_caption"), Program.drawFont_Bold[4], Program.SB_Red, 100f, row, Program.strFormatCenterCenter);
            }

            // draw error or warning number
            row += 25;
            // The "000" format pads the number to three digits, so error 7 is shown as "Number:
            // 007".
            offScreenDC.DrawString(StringRes.Get("Number") + ": " + NumberOfActualErrorDsp.ToString("000"), Program.drawFont_Reg[3], Program.SB_Text, 100f, row, Program.strFormatCenterCenter);

            // only display error info at error info level 1 and 2
            if (ActualErrorInfoLevel >= ErrorInfoLevel.INFO_LEVEL_MINIMAL)
            {
                // draw error or warning explanation text
                string s = StringRes.Get("ERR" + NumberOfActualErrorDsp.ToString("000"));
                // The lookup key is built the same way, for example "ERR007". A result starting
                // with "?ERR" is treated as having no local text. The device's own text is then
                // used, but only if it belongs to the displayed number; otherwise the line stays
                // empty.
                if (s.StartsWith("?ERR"))
                {
                    if (Param.TextOfErrorNumber.Val == NumberOfActualErrorDsp)
                    {
                        s = Param.TextOfErrorNumber.ErrText;
                    }
                    else
                    {
                        s = "";
                    }
                }

                row += 25;
                // Text narrower than MEAS_BAR_GRAPH_BREITE is drawn centred on one line. Wider
                // text is wrapped word by word.
                SizeF sf = offScreenDC.MeasureString(s, Program.drawFont_Reg[3]);
                if (sf.Width < MEAS_BAR_GRAPH_BREITE)
                {
                    // display in one line
                    offScreenDC.DrawString(s, Program.drawFont_Reg[3], Program.SB_Text, 100f, row, Program.strFormatCenterCenter);
                }
                else
                {
                    // display in multiple lines
                    string[] splitStrings;
                    // Greedy wrap: words are added to the current line while the joined width
                    // stays below the limit. Otherwise the line is drawn, row moves down 25 pixels
                    // and a new line starts with that word. A single word wider than the limit
                    // still gets a line of its own.
                    splitStrings = s.Split(' ');

                    s = splitStrings[0];
                    for (int i = 1; i < splitStrings.Length; i++)
                    {
                        // test if adding substring further exceeds the allowed width
                        float ff = offScreenDC.MeasureString(s + " " + splitStrings[i], Program.drawFont_Reg[3]).Width;
                        if (ff < MEAS_BAR_GRAPH_BREITE)
                        {
                            s = s + " " + splitStrings[i];
                        }
                        else
                        {
                            offScreenDC.DrawString(s, Program.drawFont_Reg[3], Program.SB_Text, 100f, row, Program.strFormatCenterCenter);
                            row += 25;
                            s = splitStrings[i];
                        }
                    }
                    // output the final substring in the last display line
                    offScreenDC.DrawString(s, Program.drawFont_Reg[3], Program.SB_Text, 100f, row, Program.strFormatCenterCenter);
                }

                // 10 serves as the "not found" value for the ten list slots. If the displayed
                // number occurs more than once, the last matching slot wins. Its index selects the
                // matching entry in ListOfSignalValues.
                int k = 10;
                for (int i = 0; i < 10; i++)
                {
                    if (Param.ListOfActiveErrors.Val[i] == NumberOfActualErrorDsp)
                    {
                        k = i;
                    }
                }
                // The signal value is drawn only for a found slot with a readable, non-NaN value.
                // The "0.00E+0" format turns 0.000123 into "(Value= 1.23E-4)".
                if (k < 10 && Param.ListOfSignalValues.bReadable && !float.IsNaN(Param.ListOfSignalValues.Val[k]))
                {
                    row += 25;
                    offScreenDC.DrawString("(" + StringRes.Get("Value") + "= "
                        + Param.ListOfSignalValues.Val[k].ToString("0.00E+0") + ")",
                        Program.drawFont_Reg[2], Program.SB_Text, 100f, row, Program.strFormatCenterCenter);
                }
            }

            // draw contents of Off-Screen Buffer into Front-Screen
            rect = new Rectangle(0, 0, MEAS_BAR_GRAPH_BREITE, CHART_HOEHE);
            // Copies the top MEAS_BAR_GRAPH_BREITE by CHART_HOEHE pixels of the buffer to the form
            // at x 20, y CHART_HOEHE - 100.
            FormGDC.DrawImage(offScreenBmp, 20, CHART_HOEHE - 100, rect, GraphicsUnit.Pixel);

            // display more error or warnings
            int otherErrorCount = 0;
            int listIndex;
            int activeErrorCount = 0;
            // Counts the non-zero entries among the ten list slots. otherErrorCount leaves out the
            // entry equal to the displayed number, since the keys only offer the other errors.
            for (int i = 0; i < 10; i++)
            {
                if (Param.ListOfActiveErrors.Val[i] > 0)
                {
                    // counter number of entries in active error list
                    activeErrorCount++;
                    if (Param.ListOfActiveErrors.Val[i] != NumberOfActualErrorDsp)
                    {
                        // count number of relevant entries in active error list
                        otherErrorCount++;
                    }
                }
            }

            if (otherErrorCount > 0)
            {
                // The active entry count is used as the list length for wrapping the indices
                // below. So only slots 0 to activeErrorCount - 1 are visited.
                ActualErrorListEntries = activeErrorCount;
                // With more than three other errors the first two keys show a window that rotates
                // through the list from ActualErrorListIndex. The displayed number is skipped
                // once, and key 3 gets the 999 marker. Example: list 5, 7, 9, 11, 13 with 7
                // displayed and index 1. Slot 1 holds 7, so the index moves to 2 and key 1 = 9;
                // key 2 comes from slot 3 and is 11.
                if (otherErrorCount > 3)
                {
                    // The index can be past the end when the list has shrunk since the last call;
                    // it then restarts at slot 0.
                    if (ActualErrorListIndex >= ActualErrorListEntries)
                    {
                        ActualErrorListIndex = 0;
                    }

                    if (Param.ListOfActiveErrors.Val[ActualErrorListIndex] == NumberOfActualErrorDsp)
                    {
                        ActualErrorListIndex++;
                        if (ActualErrorListIndex >= ActualErrorListEntries)
                        {
                            ActualErrorListIndex = 0;
                        }
                    }
                    // ActualErrorListIndex keeps its skipped-forward value, so the window starts
                    // from there on the next call.
                    NumberOfActualErrorKey1 = Param.ListOfActiveErrors.Val[ActualErrorListIndex];

                    // Key 2 takes the slot after key 1, wrapping to 0 at the end of the active
                    // entries and skipping the displayed number the same way.
                    listIndex = ActualErrorListIndex + 1;
                    if (listIndex >= ActualErrorListEntries)
                    {
                        listIndex = 0;
                    }

                    if (Param.ListOfActiveErrors.Val[listIndex] == NumberOfActualErrorDsp)
                    {
                        listIndex++;
                        if (listIndex >= ActualErrorListEntries)
                        {
                            listIndex = 0;
                        }
                    }
                    NumberOfActualErrorKey2 = Param.ListOfActiveErrors.Val[listIndex];
                    NumberOfActualErrorKey3 = 999;
                }
                else
                {
                    // With one to three other errors, keys are filled from slot 0 onward, stepping
                    // past the displayed number. Example: list 4, 7, 9 with 7 displayed and
                    // otherErrorCount 2. Key 1 = 4; the next slot holds 7 and is passed over, so
                    // key 2 = 9; key 3 = 0 and stays blank.
                    listIndex = 0;
                    if (Param.ListOfActiveErrors.Val[listIndex] == NumberOfActualErrorDsp)
                    {
                        listIndex++;
                    }
                    NumberOfActualErrorKey1 = Param.ListOfActiveErrors.Val[listIndex];

                    if (otherErrorCount > 1)
                    {
                        listIndex++;
                        if (Param.ListOfActiveErrors.Val[listIndex] == NumberOfActualErrorDsp)
                        {
                            listIndex++;
                        }
                        NumberOfActualErrorKey2 = Param.ListOfActiveErrors.Val[listIndex];
                    }
                    else
                    {
                        // A key value of 0 means an empty key: nothing is drawn in its box.
                        NumberOfActualErrorKey2 = 0;
                    }
                    if (otherErrorCount > 2)
                    {
                        listIndex++;
                        if (Param.ListOfActiveErrors.Val[listIndex] == NumberOfActualErrorDsp)
                        {
                            listIndex++;
                        }
                        NumberOfActualErrorKey3 = Param.ListOfActiveErrors.Val[listIndex];
                    }
                    else
                    {
                        NumberOfActualErrorKey3 = 0;
                    }
                }
            }
            else
            {
                // No other errors: the rotation restarts at slot 0 next time and all three keys
                // are blank.
                ActualErrorListIndex = 0;
                ActualErrorListEntries = 0;

                NumberOfActualErrorKey1 = 0;
                NumberOfActualErrorKey2 = 0;
                NumberOfActualErrorKey3 = 0;
            }

            // Clear Off-Screen Buffer
            offScreenDC.Clear(Program.PanelBackgroundColor);

            // draw warning or error indication
            offScreenDC.DrawString(StringRes.Get("MoreErrorsOrWarnings"), Program.drawFont_Reg[1], Program.SB_Text, 100f, 10, Program.strFormatCenterCenter);

            // Three key boxes at y 22, each ERRWRN_KEYAREA_KEYS_WIDTH wide and 22 high, at x 0,
            // ERRWRN_KEYAREA_KEY2_X0 and 140. Their labels are centred at x 29, 99 and 169.
            offScreenDC.DrawRectangle(Program.Pen_CaptionColor, 0, 22, ERRWRN_KEYAREA_KEYS_WIDTH, 22);
            offScreenDC.DrawRectangle(Program.Pen_CaptionColor, ERRWRN_KEYAREA_KEY2_X0, 22, ERRWRN_KEYAREA_KEYS_WIDTH, 22);
            offScreenDC.DrawRectangle(Program.Pen_CaptionColor, 140, 22, ERRWRN_KEYAREA_KEYS_WIDTH, 22);

            if (NumberOfActualErrorKey1 > 0)
            {
                offScreenDC.DrawString(NumberOfActualErrorKey1.ToString("000"), Program.drawFont_Reg[2], Program.SB_Text, 29, 33, Program.strFormatCenterCenter);
            }

            if (NumberOfActualErrorKey2 > 0)
            {
                offScreenDC.DrawString(NumberOfActualErrorKey2.ToString("000"), Program.drawFont_Reg[2], Program.SB_Text, 99, 33, Program.strFormatCenterCenter);
            }

            if (NumberOfActualErrorKey3 > 0)
            {
                // 999 marks that more errors exist than fit, drawn as "•••" instead of a number.
                if (NumberOfActualErrorKey3 < 999)
                {
                    offScreenDC.DrawString(NumberOfActualErrorKey3.ToString("000"), Program.drawFont_Reg[2], Program.SB_Text, 169, 33, Program.strFormatCenterCenter);
                }
                else
                {
                    offScreenDC.DrawString("•••", Program.drawFont_Reg[2], Program.SB_Text, 169, 33, Program.strFormatCenterCenter);
                }
            }

            // draw contents of Off-Screen Buffer into Front-Screen
            rect = new Rectangle(0, 0, MEAS_BAR_GRAPH_BREITE, 45);
            // The second copy uses the same buffer, 45 pixels high, and places it at
            // ERRWRN_KEYAREA_Y0 below the error text.
            FormGDC.DrawImage(offScreenBmp, 20, ERRWRN_KEYAREA_Y0, rect, GraphicsUnit.Pixel);
        }

        #endregion

        #region event handling
        /// <summary>
        /// Each tick either steps a running firmware flash or does one communication cycle and
        /// updates the connection watchdog, never both.
        /// </summary>
        private void timerCom_Tick(object sender, System.EventArgs e)
        {
            if (FlashCortexFlag)
            {
                // FlashCortex is called again on every tick while the flag is set. Once the flag
                // is clear after a call, the flash run has ended and its result is reported
                // exactly once: a message box plus the matching FormUpdate state.
                FlashResult = FlashCortex(false, null);
                if (!FlashCortexFlag)
                {
                    if (FlashResult == FlashCortexResults.OK)
                    {
                        FormMsg.ShowBox(StringRes.Get("Message"), StringRes.Get("MSG_FlashUpdateOK"), false);
                        FormUpdate.UpdateState = FormUpdate.UpdateStates.UPDATE_OK;
                    }
                    else
                    {
                        FormMsg.ShowBox(StringRes.Get("Error"), StringRes.Get("MSG_FlashUpdateFAIL") + "\n" + StringRes.Get("Error") + ":\n" + FlashResult, false);
                        FormUpdate.UpdateState = FormUpdate.UpdateStates.UPDATE_FAIL;
                    }
                }
            }
            else
            {
                // Mono never raises DataReceived: waiting bytes are handed on here.
                if (serialPortWire.IsOpen && serialPortWire.BytesToRead > 0) serialPortWire_DataReceived(serialPortWire, null);
                // Sends and receives for this tick. TelegramReceived is then checked to decide the
                // connection state.
                TransmitReceive();

                if (TelegramReceived == 1)
                {
                    // The switch to CONNECTED, the cleared timeout and the display refresh happen
                    // only on the transition, not on every received telegram.
                    if (ConnectStateWire != ConnectStates.CONNECTED)
                    {
                        ConnectionTimeout = 0;
                        ConnectStateWire = ConnectStates.CONNECTED;
                        NoCommunicationAccess = false;
                        update_display_connect_state(true);
                    }
                }
                else
                {
                    // Ticks without a telegram are counted up to 1000. The next such tick, about
                    // 1001 in a row, ends the connection.
                    if (ConnectionTimeout < 1000)
                    {
                        ConnectionTimeout++;
                    }
                    else
                    {
                        // The connection display is refreshed and communication access is blocked
                        // only if the link was up. The state and counter are reset in every case,
                        // so the watchdog starts counting again.
                        if (ConnectStateWire == ConnectStates.CONNECTED)
                        {
                            ConnectStateWire = ConnectStates.DISCONNECTED;
                            NoCommunicationAccess = true;
                            update_display_connect_state(true);
                        }
                        ConnectStateWire = ConnectStates.DISCONNECTED;
                        ConnectionTimeout = 0;
                        // While still initialising, each timeout period also calls
                        // CheckSetUserLevel.
                        if (GraphState == GraphStates.INITIALISATION)
                        {
                            CheckSetUserLevel();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the alarm PWM from the device state on each call. A result of frequency 0 stops the
        /// sound.
        /// </summary>
        private void PWM_AlarmUpdate()
        {
            // During a test function or while audio settings are open, this method leaves the
            // current sound untouched.
            if (Program.TestFunctionActive || Program.AudioSettingsActive) return;

            int freqAdequate = 0;
            int volAdequate = 0;


            if (ConnectStateWire == ConnectStates.CONNECTED)
            {
                if (LDState == LDStates.ERROR)
                {
                    // In the error state the tone alternates between 500 and AudioErrorFrequency2
                    // every 20 calls. The counter counts down to 0, toggles the tone and reloads
                    // 20. On the first call in this state the counter is 0, so the toggle happens
                    // at once.
                    if (AudioTimerCounter != 0)
                    {
                        AudioTimerCounter--;
                    }

                    if (AudioTimerCounter == 0)
                    {
                        AudioTimerCounter = 20;
                        if (AudioErrorFrequency == AudioErrorFrequency2)
                        {
                            AudioErrorFrequency = 500;
                        }
                        else
                        {
                            AudioErrorFrequency = AudioErrorFrequency2;
                        }
                    }
                    freqAdequate = AudioErrorFrequency;
                    // The error alarm plays at volume 4 at least, or louder if the user volume is
                    // higher.
                    volAdequate = 4;
                    if (AudioAlarm.Volume_Act >= 4)
                        volAdequate = AudioAlarm.Volume_Act;
                }
                else
                {
                    // Leaving the error state clears the counter, so the next error starts with an
                    // immediate toggle.
                    AudioTimerCounter = 0;
                    // A leak tone is only produced while measuring, not calibrating, with a volume
                    // above 0. In every other case freqAdequate stays 0 and the sound is stopped
                    // below.
                    if ((AudioAlarm.Volume_Act > 0) && (ConnectStateWire == ConnectStates.CONNECTED) && (LDState == LDStates.MEASURE) && (!Param.IsCal))
                    {
                        if (Settings.AudioFilter)
                        {
                            // The filter keeps a ring buffer: the pointer advances and wraps at
                            // the buffer length before the new frequency is stored. The tone is
                            // then the integer mean of slots 0 to 7.
                            AudioFrequenzBufferPointer++;
                            if (AudioFrequenzBufferPointer >= AudioFrequenzBuffer.Length)
                            {
                                AudioFrequenzBufferPointer = 0;
                            }
                            // The upper display limit is 10^(GraphUpperLimitExp - GetDecadeCnt())
                            // in the display leak unit, converted to mbar·l/s. The sniffer or
                            // vacuum display unit is chosen by the current mode. With exponent 0
                            // and 6 decades the limit is 1E-6.
                            AudioFrequenzBuffer[AudioFrequenzBufferPointer] = AudioAlarm.calc_audio_freq((AudioAlarm.AudioAlarmStates)Settings.AudioMode, Param.LeakrateMBARLS.Val[0], TriggerLevelMBARLS, CalculateUnit.Leakrate((float)Math.Pow(10, GraphUpperLimitExp - GetDecadeCnt()), CalculateUnit.GetLeakUnit(Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC), CalculateUnit.LeakUnits.MBAR_L_S));
                            freqAdequate = AudioFrequenzBuffer[0] + AudioFrequenzBuffer[1] + AudioFrequenzBuffer[2] + AudioFrequenzBuffer[3] + AudioFrequenzBuffer[4] + AudioFrequenzBuffer[5] + AudioFrequenzBuffer[6] + AudioFrequenzBuffer[7];
                            freqAdequate = freqAdequate / 8;
                        }
                        else
                        {
                            freqAdequate = AudioAlarm.calc_audio_freq((AudioAlarm.AudioAlarmStates)Settings.AudioMode, Param.LeakrateMBARLS.Val[0], TriggerLevelMBARLS, CalculateUnit.Leakrate((float)Math.Pow(10, GraphUpperLimitExp - GetDecadeCnt()), CalculateUnit.GetLeakUnit(Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC), CalculateUnit.LeakUnits.MBAR_L_S));
                        }

                        volAdequate = AudioAlarm.Volume_Act;
                    }
                }
            }

            if (freqAdequate != 0)
            {
                // Clamps a non-zero frequency to the range PINBlockedTime to 3300 before it is
                // sent to the PWM.
                freqAdequate = (freqAdequate < PINBlockedTime) ? PINBlockedTime : (freqAdequate > 3300) ? 3300 : freqAdequate;
                AudioAlarm.PWM_Audio_Setup(freqAdequate, volAdequate);
            }
            else
            {
                AudioAlarm.PWM_Audio_Stop();
            }
        }

        /// <summary>
        /// Decides whether an equivalence gas is active for the current mass, sets
        /// CalculateUnit.MassNorm to match and keeps the two labels and the stored gas index up to
        /// date.
        /// </summary>
        private void EquiLRModeUpdate()
        {

            // If no branch below changes it, this settings value is kept, so the later comparison
            // finds no change and nothing is written.
            sbyte EquiLRMode_index = Settings.EquivalenceGasIndex; // initially read from settings

            if (Param.EquivalenceGasFactorSNIF.bReadable && Param.MolarMassEquivalenceGas.bReadable)
            {
                // The same mass index selects the factor, molar mass and gas percentage for the
                // current measuring gas.
                int MassArrayIndex = Param.GetMassArrayIndexFromValue(Param.Mass.Val[0]);
                float EquivalenceFactor;
                float MolmassEquivalenceGas;
                float MeasuringGasPercentage;
                float MolMassMeasureGass;
                MolMassMeasureGass = Param.GetMolMassFromValue(Param.Mass.Val[0]);

                EquivalenceFactor = Param.EquivalenceGasFactorSNIF.Val[MassArrayIndex];
                MolmassEquivalenceGas = Param.MolarMassEquivalenceGas.Val[MassArrayIndex];
                MeasuringGasPercentage = Param.GasPercentage.Val[MassArrayIndex];

                // check if enabled (also with rounding tolerance)
                if ((EquivalenceFactor > 0.99f) && (EquivalenceFactor < 1.01f) && (MolmassEquivalenceGas > MolMassMeasureGass - 0.01f) && (MolmassEquivalenceGas < MolMassMeasureGass + 0.01f))
                {
                    EquiLRMode = false;
                    CalculateUnit.MassNorm = MolMassMeasureGass;
                    labelEquiLRenabled.Text = "";
                    labelEquiLRinfo.Text = "";
                    EquiLRMode_index = Settings.EquivalenceGasIndex_Min;
                }
                else // is enabled
                {
                    EquiLRMode = true;
                    CalculateUnit.MassNorm = MolmassEquivalenceGas;
                    // The gas table is searched and the labels rebuilt only when the factor, one
                    // of the molar masses changed, or a label is still empty. Otherwise the labels
                    // keep their text.
                    if ((EquivalenceFactor != EquivalenceGasFactorOld) || (MolmassEquivalenceGas != MolarMassEquivalenceGasOld)
                         || (MolMassMeasureGass != MolMassReferenceOld) || (labelEquiLRenabled.Text == "") || (labelEquiLRinfo.Text == ""))
                    {
                        bool EquiGasFound;
                        int j;

                        EquiGasFound = false;
                        j = 0;
                        // Linear search through the whole table, where the last matching entry
                        // wins. The measuring mass must be equal, factor and equivalence molar
                        // mass within 0.001, and percentage within 0.01. Entries without a name
                        // are ignored.
                        for (int i = 0; i < Settings.EquivalenceGasList.Length; i++)
                        {
                            if (!string.IsNullOrEmpty(Settings.EquivalenceGasList[i].EquivalenceGasName)
                                && // exists
                                (Settings.EquivalenceGasList[i].MeasuringGasMass == Param.Mass.Val[0])
                                && // is for same measuring gas
                                (Settings.EquivalenceGasList[i].EquivalenceFactor > (EquivalenceFactor - 0.001f))
                                && (Settings.EquivalenceGasList[i].EquivalenceFactor < (EquivalenceFactor + 0.001f))
                                && // at same equivalence factor
                                (Settings.EquivalenceGasList[i].EquivalenceGasMolmass > (MolmassEquivalenceGas - 0.001f))
                                && (Settings.EquivalenceGasList[i].EquivalenceGasMolmass < (MolmassEquivalenceGas + 0.001f))
                                && // at amolecular mass of equivalence gas
                                (Settings.EquivalenceGasList[i].MeasuringGasPercentage > (MeasuringGasPercentage - 0.01f))
                                && (Settings.EquivalenceGasList[i].MeasuringGasPercentage < (MeasuringGasPercentage + 0.01f)))
                            { // gas has been found in table
                                EquiGasFound = true;
                                j = i;
                            }
                        }
                        if (EquiGasFound) // display the gas name found in table
                        {
                            // The stored index is 1-based, so table entry 0 is saved as 1. 0 means
                            // a gas that is not in the table.
                            EquiLRMode_index = (sbyte)(j + 1);
                            labelEquiLRenabled.Text = Settings.EquivalenceGasList[j].EquivalenceGasName;
                        }
                        else // override gas has not been found, display M = xyz  instead
                        {
                            EquiLRMode_index = 0;
                            // An unlisted gas is shown by its molar mass, as "M=" followed by the
                            // value.
                            labelEquiLRenabled.Text = "M=" + Subroutines.FloatToString(MolmassEquivalenceGas, Subroutines.FloatTextFormat.MASS, "");
                        }

                        // display the equivalence factor with 3 decimal places, 

                        labelEquiLRinfo.Text = "F=" + Subroutines.FloatToString(EquivalenceFactor, Subroutines.FloatTextFormat.EQUI_FACTOR, "");

                        // These copies are what the change test above compares against on the next
                        // call.
                        EquivalenceGasFactorOld = EquivalenceFactor;
                        MolarMassEquivalenceGasOld = MolmassEquivalenceGas;
                        MolMassReferenceOld = MolMassMeasureGass;
                    }
                }
            }
            else // reading variable failed
            {
                EquiLRMode = false;
                EquiLRMode_index = Settings.EquivalenceGasIndex_Min;
            }
            // Settings are written to XML only when the index actually changed, not on every call.
            if (EquiLRMode_index != Settings.EquivalenceGasIndex)
            {
                Settings.EquivalenceGasIndex = EquiLRMode_index;
                Settings.WriteSettingsToXml();
            }

            // Outside sniffer measuring, EquiLRMode ends up false. MassNorm and the saved index
            // have already been updated at this point.
            if (LDState != LDStates.MEASURE || !Param.IsModeSniffer) // submode differs from SNIF
            {
                EquiLRMode = false; // no equivalence settings available
                return;
            }
        }

        /// <summary>
        /// Refreshes the status bar icons. Zero, mode, mass and gas percentage are shown only in
        /// MEASURE or STANDBY, while the error and record icons are set in every state.
        /// </summary>
        private void StatusBarUpdate()
        {
            if (LDState == LDStates.MEASURE || LDState == LDStates.STANDBY)
            {
                // Zero symbol
                if (LDState == LDStates.MEASURE)
                {
                    // With IZERO30 status readable, the icon depends on both the zero flag and the
                    // idle, stable or other status. That gives six cases, one of them no icon:
                    // zero off and idle.
                    if (Param.StatusIZERO30.bReadable)
                    {
                        if (Param.IsZero)
                        {
                            if (Param.StatusIZERO30.Val[0] == (byte)Param.StatusIZERO30Values.IZERO30_IDLE)
                            {
                                pictureBoxZero.Image = Program.BitmapZero;
                            }
                            else if (Param.StatusIZERO30.Val[0] == (byte)Param.StatusIZERO30Values.IZERO30_STABLE)
                            {
                                pictureBoxZero.Image = Program.BitmapZero3OnStable;
                            }
                            else
                            {
                                pictureBoxZero.Image = Program.BitmapZero3OnUnstable;
                            }
                        }
                        else if (Param.StatusIZERO30.Val[0] == (byte)Param.StatusIZERO30Values.IZERO30_IDLE)
                        {
                            pictureBoxZero.Image = null;
                        }
                        else if (Param.StatusIZERO30.Val[0] == (byte)Param.StatusIZERO30Values.IZERO30_STABLE)
                        {
                            pictureBoxZero.Image = Program.BitmapZero3OffStable;
                        }
                        else
                        {
                            pictureBoxZero.Image = Program.BitmapZero3OffUnstable;
                        }
                    }
                    else
                    {
                        if (Param.IsZero)
                        {
                            pictureBoxZero.Image = Program.BitmapZero;
                        }
                        else
                        {
                            pictureBoxZero.Image = null;
                        }
                    }
                }
                else
                {
                    pictureBoxZero.Image = null;
                }

                // Measure symbol
                if (Param.IsMeasure != WasMeasure)
                {
                    WasMeasure = Param.IsMeasure;
                    pictureBoxMiddle.Invalidate();
                    pictureBoxRight.Invalidate();
                }

                // Evacuation Mode symbol
                if (Param.IsSL3000)
                {
                    // FlowNorm follows the flow control setting: 300 for low and high standby,
                    // 3000 for high, and 25 with no icon for any other value.
                    switch (Param.FlowControl.Val[0])
                    {
                        case (byte)Param.FlowControlValues.FlowControl_LOW:
                            pictureBoxMode.Image = Program.FlowLOW;
                            CalculateUnit.FlowNorm = 300f;
                            break;
                        case (byte)Param.FlowControlValues.FlowControl_HIGH:
                            pictureBoxMode.Image = Program.FlowHIGH;
                            CalculateUnit.FlowNorm = 3000f;
                            break;
                        case (byte)Param.FlowControlValues.FlowControl_HIGH_STANDBY:
                            pictureBoxMode.Image = Program.FlowHIGHstandby;
                            CalculateUnit.FlowNorm = 300f;
                            break;
                        default:
                            pictureBoxMode.Image = null;
                            CalculateUnit.FlowNorm = 25f;
                            break;
                    }
                }
                else
                {
                    // Mode symbol
                    if (Param.IsModeSniffer)
                    {
                        pictureBoxMode.Image = Program.ModeSNIF;
                    }
                    else if (Param.IsAccu)
                    {
                        pictureBoxMode.Image = Program.ModeAQ;
                    }
                    else
                    {
                        pictureBoxMode.Image = Program.ModeVAC;
                    }
                    // Without the SL3000 flag the flow norm is always 25, whichever mode icon is
                    // shown.
                    CalculateUnit.FlowNorm = 25f;
                }

                // Gas mixture concentration and mass symbol
                if (Param.IsModeSniffer == true)
                {
                    if (Param.GasPercentage.bReadable)
                    {
                        labelGasPercentage.Visible = true;
                    }
                    else
                    {
                        labelGasPercentage.Visible = false;
                    }
                }
                else
                {
                    labelGasPercentage.Visible = false;
                }

                // The percentage text is updated even while the label is hidden. MassNorm is
                // assigned here and also in EquiLRModeUpdate, so the method called later decides
                // the final value.
                int i = Param.GetMassArrayIndexFromValue(Param.Mass.Val[0]);
                labelGasPercentage.Text = Subroutines.FloatToString(Param.GasPercentage.Val[i], Subroutines.FloatTextFormat.GASPERCENTAGE, "%");
                CalculateUnit.MassNorm = Param.GetMolMassFromValue(Param.Mass.Val[0]);

                // Mass indexes 0 to 2 each have a bitmap, with a separate set when IsZenridor is
                // true. Any other index shows no mass icon.
                switch (i)
                {
                    case 0:
                        pictureBoxMasse.Image = Param.IsZenridor ? Program.BitmapMasse28Air : Program.BitmapMasse2;
                        break;
                    case 1:
                        pictureBoxMasse.Image = Param.IsZenridor ? Program.BitmapMasse40Air : Program.BitmapMasse3;
                        break;
                    case 2:
                        pictureBoxMasse.Image = Param.IsZenridor ? Program.BitmapMasse40Ar : Program.BitmapMasse4;
                        break;
                    default:
                        pictureBoxMasse.Image = null;
                        break;
                }
            }
            else
            {
                pictureBoxZero.Image = null;
                pictureBoxMode.Image = null;
                pictureBoxMasse.Image = null;
                labelGasPercentage.Visible = false;
            }

            // Device Error/Warning symbols
            if (Param.IsDeviceError)
            {
                pictureBoxWarning.Image = Program.BitmapError;
            }
            else if (Param.IsDeviceWarning)
            {
                pictureBoxWarning.Image = Program.BitmapWarning;
            }
            else if (Param.IsWarningPresent)
            {
                pictureBoxWarning.Image = Program.BitmapWarningPresent;
            }
            else
            {
                pictureBoxWarning.Image = null;
            }

            if (Settings.RecordData)
            {
                pictureBoxRecord.Image = Program.BitmapRecord;
            }
            else
            {
                pictureBoxRecord.Image = null;
            }
        }

        /// <summary>
        /// On a user change, once the key switch reception reports finished or off, the key switch
        /// is read again with notification and standby is left. Without a user change, a newly
        /// received key switch value sets the active user level.
        /// </summary>
        private void UserChangeUpdate()
        {
            if (Param.IsUserChange)
            {
                if (Param.KeySwitchState.ReceptionFinishedOrOff())
                {
                    ReadParameterWithNotification(Param.KeySwitchState);
                    Program.SetStandby(false);
                }
            }
            else
            {
                if (Param.KeySwitchState.NewValueReceived())
                {
                    ActiveUserLevel = Param.GetKeyUserLevel();
                }
            }
        }

        #endregion
    }
}
