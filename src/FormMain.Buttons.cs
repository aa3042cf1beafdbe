/*
 * Handles the release of the middle and right on-screen buttons of the main form, and draws their
 * labels, the leak-rate digit labels and the run-up progress bar. Each MouseUp handler clears the
 * button's pressed flag, Tag and image, then acts on the current GraphState. In measuring states a
 * short press calls a favorite function, in calibration the buttons cancel or confirm a step by
 * queuing device commands, and in error or warning they show help or clear the error.
 * write_text_to_button reads the same GraphState and the bool kept in each PictureBox Tag to pick
 * the label and colour. show_digits rebuilds the digit layout only when it differs from what is
 * shown, and timerBalken_Tick drives a counter that UpdateBalken draws as moving boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;


namespace LDS3000RC
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Clears the pressed state before acting on it, so that the Refresh at the end paints the
        /// button unhighlighted. Only a press shorter than ButtonLongPressTime counts in the
        /// measuring states; a longer press does nothing here.
        /// </summary>
        void pictureBoxMiddle_MouseUp(object sender, MouseEventArgs e)
        {
            ButtonMiddlePressed = false;
            // write_text_to_button casts Tag to bool to choose the highlight colour, so Tag must
            // hold a bool whenever the button paints.
            pictureBoxMiddle.Tag = false;
            pictureBoxMiddle.Image = Program.MeasButtonMiddle;
                
            switch (GraphState)
            {
                case GraphStates.BAR_GRAPH:
                case GraphStates.Q_T_GRAPH:
                case GraphStates.STANDBY:
                    // short key 2 presses
                    if (ButtonMiddlePressedMilliSeconds < ButtonLongPressTime)
                    {
                        Favorite.CallButtonFunction(this, Favorite.FavoriteNo.Favorite1, false);
                    }
                    break;

                // In calibration the middle button, labelled "X", cancels. It sends CALAck 0 when
                // IsCal is set, clears the mute flag and resets the calibration state machine to
                // idle. The steps are the same as the cleanup CalibrationOkFunction runs after a
                // result.
                case GraphStates.CALIBRATION:

                    if (Param.IsCal)
                    {
                        // ValSet is filled before queuing because WriteCommand2Queue receives only
                        // the command number, not the value.
                        Param.CALAck.ValSet[0] = 0;
                        WriteCommand2Queue(Param.CALAck.CmdNo, CmdCodes.WRITE_VALUE, CmdModes.FAST);
                    }

                    Param.MuteBeep.ValSet[0] = 0;
                    // Unlike WriteCommand2Queue, this call takes the whole parameter object rather
                    // than its command number.
                    WriteCommand2QueueIfConsistent(Param.MuteBeep, CmdCodes.WRITE_VALUE, CmdModes.FAST);

                    // Resets the chart buffer and the peak-hold counter so that the next graph
                    // starts empty, and sets the requested mode back to Idle.
                    chart_buffer_pointer = 0;
                    PeakHoldCounter = 0;
                    ShowMachineFactorCALresult = false;
                    CalModeSet = CalibrationMode.Idle;
                    CalibrationState = CalibrationStates.CAL_STATE_IDLE;
                    break;

                case GraphStates.ERROR:
                case GraphStates.WARNING:
                    // The help key is the current error number padded to three digits; for example
                    // 7 gives "ERR007_INFO".
                    FormHelp DFH = new FormHelp(this, "ERR" + (NumberOfActualErrorDsp).ToString("000") + "_INFO");
                    // ShowDialog blocks until the help form closes. A form shown modally is not
                    // disposed when it closes, hence the explicit Dispose after it.
                    DFH.ShowDialog();
                    DFH.Dispose();
                    break;

                // During run-up and initialisation the middle button has no action; only the
                // repaint below happens.
                case GraphStates.RUNUP:
                    break;

                case GraphStates.INITIALISATION:
                    break;
            }

            // Refresh repaints at once, which runs pictureBoxMiddle_Paint and so
            // write_text_to_button with the Tag that was just cleared.
            pictureBoxMiddle.Refresh();
        }

        private void pictureBoxMiddle_Paint(object sender, PaintEventArgs e)
        {
            write_text_to_button(e, pictureBoxMiddle);
        }


        /// <summary>
        /// Starts a press of the right button. It zeroes the press time that MouseUp compares with
        /// ButtonLongPressTime, and sets Tag to true so the label paints highlighted.
        /// </summary>
        void pictureBoxRight_MouseDown(object sender, MouseEventArgs e)
        {
            ButtonRightPressedMilliSeconds = 0;
            ButtonRightPressed = true;
            pictureBoxRight.Tag = true;
            pictureBoxRight.Image = Program.MeasButtonRightHL;
            pictureBoxRight.Refresh();
        }

        /// <summary>
        /// Confirms the current calibration step, depending on CalibrationState and CalModeAktiv.
        /// It either starts the calibration on the device, acknowledges a step with CALAck 1, moves
        /// into a timed wait state with the deadline EndzeitWait, or finishes a result. States that
        /// are not listed do nothing. pictureBoxRight_MouseUp calls it in the CALIBRATION graph
        /// state.
        /// </summary>
        public void CalibrationOkFunction()
        {
            switch (CalibrationState)
            {
                case CalibrationStates.CAL_STATE_WAIT_TL:
                case CalibrationStates.CAL_STATE_WAIT:
                    // Only these four modes start from the TL and WAIT states; any other mode
                    // leaves the state unchanged.
                    if ((CalModeAktiv == CalibrationMode.External) ||
                        (CalModeAktiv == CalibrationMode.Dynamic) ||
                        (CalModeAktiv == CalibrationMode.ProofExt) ||
                        (CalModeAktiv == CalibrationMode.Peakfind))
                    {
                        // An accu device in External mode sends the start command only in AQ2
                        // compatibility. Otherwise it queues nothing and only moves to
                        // WAIT_TIME_MEAS with a deadline.
                        if (Param.IsAccu && (CalModeAktiv == CalibrationMode.External))
                        {
                            // am Ende der Kalibrierung wird bei Zalridex-Geräten das Meßergebnis in F0 gelesen
                            if (Param.IsCompModeAQ2)
                            {
                                GraphUpperLimitExpLeak = FormMain.GraphUpperLimitExp;
                                // The deadline is the current ms count plus (MeasurementTime + 2)
                                // times ButtonLongPressTime. For example, with MeasurementTime 3
                                // and a long-press time of 1000, EndzeitWait = Timer_msCount +
                                // 5000.
                                EndzeitWait = Timer_msCount + ((Param.MeasurementTime.Val[0] + 2) * ButtonLongPressTime);
                                // The device receives the numeric value of the CalibrationMode
                                // enum as a single byte.
                                Param.StartCalibration.ValSet[0] = (byte)CalModeAktiv;
                                WriteCommand2Queue(Param.StartCalibration.CmdNo, CmdCodes.WRITE_VALUE, CmdModes.FAST);
                            }
                            else
                            {
                                CalibrationState = CalibrationStates.CAL_STATE_WAIT_TIME_MEAS;
                                EndzeitWait = Timer_msCount + ((Param.MeasurementTime.Val[0] + 2) * ButtonLongPressTime);
                            }
                        }
                        else
                        {
                            // Peakfind on an accu device in AQ2 mode takes the same path as
                            // External in AQ2: it starts with a deadline. Every other case starts
                            // the calibration with no deadline.
                            if (Param.IsAccu && (CalModeAktiv == CalibrationMode.Peakfind) && (Param.IsCompModeAQ2))
                            {
                                GraphUpperLimitExpLeak = FormMain.GraphUpperLimitExp;
                                EndzeitWait = Timer_msCount + ((Param.MeasurementTime.Val[0] + 2) * ButtonLongPressTime);
                                Param.StartCalibration.ValSet[0] = (byte)CalModeAktiv;
                                WriteCommand2Queue(Param.StartCalibration.CmdNo, CmdCodes.WRITE_VALUE, CmdModes.FAST);
                            }
                            else
                            {
                                // Every start path copies the static GraphUpperLimitExp into
                                // GraphUpperLimitExpLeak before it queues the start.
                                GraphUpperLimitExpLeak = FormMain.GraphUpperLimitExp;
                                Param.StartCalibration.ValSet[0] = (byte)CalModeAktiv;
                                WriteCommand2Queue(Param.StartCalibration.CmdNo, CmdCodes.WRITE_VALUE, CmdModes.FAST);
                            }
                        }
                    }
                    break;

                // The zero step accepts Zero mode in place of Peakfind.
                case CalibrationStates.CAL_STATE_WAIT_ZERO:
                    if ((CalModeAktiv == CalibrationMode.External) ||
                        (CalModeAktiv == CalibrationMode.Dynamic) ||
                        (CalModeAktiv == CalibrationMode.ProofExt) ||
                        (CalModeAktiv == CalibrationMode.Zero))
                    {
                        // With IsCal set, External mode on an accu device waits for a timed zero
                        // phase, and every other mode acknowledges the zero step with CALAck 1.
                        if (Param.IsCal)
                        {
                            if (Param.IsAccu && (CalModeAktiv == CalibrationMode.External))
                            {
                                // am Ende der Kalibrierung wird bei Zalridex-Geräten das Meßergebnis in F0 gelesen
                                CalibrationState = CalibrationStates.CAL_STATE_WAIT_TIME_ZERO;
                                EndzeitWait = Timer_msCount + ((Param.MeasurementTime.Val[0] + 2) * ButtonLongPressTime);
                            }
                            else
                            {
                                Param.CALAck.ValSet[0] = 1;
                                WriteCommand2Queue(Param.CALAck.CmdNo, CmdCodes.WRITE_VALUE, CmdModes.FAST);
                            }
                        }
                        else
                        {
                            // Without IsCal, only accu devices in Zero mode act. In AQ2
                            // compatibility they switch zeroing on through ZeroOnOff with a
                            // deadline; otherwise they only enter the timed WAIT_TIME_ZERO state.
                            if (Param.IsAccu && (CalibrationState == CalibrationStates.CAL_STATE_WAIT_ZERO) && (CalModeAktiv == CalibrationMode.Zero))
                            {
                                // am Ende der Kalibrierung wird bei Zalridex-Geräten das Meßergebnis in F0 gelesen
                                if (Param.IsCompModeAQ2)
                                {
                                    GraphUpperLimitExpLeak = FormMain.GraphUpperLimitExp;
                                    EndzeitWait = Timer_msCount + ((Param.MeasurementTime.Val[0] + 2) * ButtonLongPressTime);
                                    Param.ZeroOnOff.ValSet[0] = 1;
                                    WriteCommand2Queue(Param.ZeroOnOff.CmdNo, CmdCodes.WRITE_VALUE, CmdModes.FAST);

                                }
                                else
                                {
                                    CalibrationState = CalibrationStates.CAL_STATE_WAIT_TIME_ZERO;
                                    EndzeitWait = Timer_msCount + ((Param.MeasurementTime.Val[0] + 2) * ButtonLongPressTime);
                                }
                            }
                        }
                    }
                    break;

                // The machine-factor steps are acknowledged only when IsCal is set; otherwise OK
                // has no effect in these two states.
                case CalibrationStates.CAL_STATE_WAIT_TL_EXT:
                    if ((CalModeAktiv == CalibrationMode.MachineFactor) && (Param.IsCal))
                    {
                        Param.CALAck.ValSet[0] = 1;
                        WriteCommand2Queue(Param.CALAck.CmdNo, CmdCodes.WRITE_VALUE, CmdModes.FAST);
                    }
                    break;

                case CalibrationStates.CAL_STATE_WAIT_ZERO_EXT:
                    if ((CalModeAktiv == CalibrationMode.MachineFactor) && (Param.IsCal))
                    {
                        Param.CALAck.ValSet[0] = 1;
                        WriteCommand2Queue(Param.CALAck.CmdNo, CmdCodes.WRITE_VALUE, CmdModes.FAST);
                    }
                    break;

                // In a result or error state, OK closes the calibration. IsCal devices receive
                // CALAck 0 for an error and 1 for a result. The cleanup then matches the cancel
                // path of the middle button.
                case CalibrationStates.CAL_STATE_WAIT_RESULT:
                case CalibrationStates.CAL_STATE_SHOW_RESULT:
                case CalibrationStates.CAL_STATE_WAIT_PROOF_RESULT:
                case CalibrationStates.CAL_STATE_SHOW_PROOF_RESULT:
                case CalibrationStates.CAL_STATE_SHOW_ERROR:
                    if (Param.IsCal)
                    {
                        if (CalibrationState == CalibrationStates.CAL_STATE_SHOW_ERROR)
                        {
                            Param.CALAck.ValSet[0] = 0;
                        }
                        else
                        {
                            Param.CALAck.ValSet[0] = 1;
                        }

                        WriteCommand2Queue(Param.CALAck.CmdNo, CmdCodes.WRITE_VALUE, CmdModes.FAST);
                    }

                    Param.MuteBeep.ValSet[0] = 0;
                    WriteCommand2QueueIfConsistent(Param.MuteBeep, CmdCodes.WRITE_VALUE, CmdModes.FAST);

                    chart_buffer_pointer = 0;
                    PeakHoldCounter = 0;
                    ShowMachineFactorCALresult = false;
                    CalModeSet = CalibrationMode.Idle;
                    CalibrationState = CalibrationStates.CAL_STATE_IDLE;
                    break;
            }
        }

        /// <summary>
        /// Like the middle handler, it clears the pressed state first so that the final Refresh
        /// draws the normal label.
        /// </summary>
        void pictureBoxRight_MouseUp(object sender, MouseEventArgs e)
        {
            ButtonRightPressed = false;
            pictureBoxRight.Tag = false;
            pictureBoxRight.Image = Program.MeasButtonRight;
      
            switch (GraphState)
            {
                case GraphStates.INITIALISATION:
                    // In initialisation the right button, labelled "English", switches the
                    // language to "en" and reloads the strings. The whole form is then refreshed
                    // so every text is redrawn.
                    Settings.Language = "en";
                    StringRes.NewLanguage(true);
                    Refresh();
                    break;
                case GraphStates.BAR_GRAPH:
                case GraphStates.Q_T_GRAPH:
                case GraphStates.STANDBY:
                    // A short press runs Favorite2; a press at or beyond ButtonLongPressTime does
                    // nothing here.
                    if (ButtonRightPressedMilliSeconds < ButtonLongPressTime)
                    {
                        Favorite.CallButtonFunction(this, Favorite.FavoriteNo.Favorite2, false);
                    }
                    break;

                case GraphStates.CALIBRATION:
                    CalibrationOkFunction();
                    break;

                // In error or warning, the button labelled "C" queues the clear-error command. No
                // ValSet is filled first, because only the command number is sent.
                case GraphStates.ERROR:
                case GraphStates.WARNING:
                    /* clear ERROR */
                    WriteCommand2Queue(CmdNos.CMD0005_ClearError, CmdCodes.WRITE_VALUE, CmdModes.FAST);
                    break;

                case GraphStates.RUNUP:
                    break;
            }

            // The repaint runs pictureBoxRight_Paint with the cleared Tag.
            pictureBoxRight.Refresh();
        }

        private void pictureBoxRight_Paint(object sender, PaintEventArgs e)
        {
            write_text_to_button(e, pictureBoxRight);
        }

        /// <summary>
        /// Draws the label of one of the three buttons from its Name, the GraphState and its Tag.
        /// Some states draw a menu icon or a favorite label right away. The others set text, which
        /// is drawn at the end centred with a shadow. A Name not listed draws nothing, and the
        /// (bool) casts fail if Tag holds no bool.
        /// </summary>
        void write_text_to_button(PaintEventArgs e, PictureBox p)
        {
            int x;
            int y;
            Color color;
            SolidBrush sb;
            Pen pe;
            string text = "";
            int pos_x0 = 0;
            SuspendLayout();

            // The centre of the box is the anchor for both the menu icon and the centred text; the
            // left and right buttons shift it by 10 pixels in some cases.
            x = p.Width / 2;
            y = p.Height / 2;

            if (p.Enabled)
            {
                // Tag true marks a press in progress, set by the MouseDown handler, and selects
                // the highlight colour. A disabled button gets grey whatever its Tag holds.
                if ((bool)p.Tag)
                {
                    color = Program.HighlightColor;
                    sb = Program.SB_Highlight;
                    pe = Program.Pen_Highlight;
                }
                else
                {
                    color = Program.ButtonTextColor;
                    sb = Program.SB_ButtonText;
                    pe = Program.Pen_ButtonText;
                }
            }
            else
            {
                color = Color.DarkGray;
                sb = Program.SB_Disabled;
                pe = Program.Pen_Disabled;
            }


            switch (p.Name)
            {
                case "pictureBoxLeft":
                    // pos_x0 is handed on to CalculateFontSize and to WriteButtonLabel, so each
                    // button passes its own value.
                    pos_x0 = CAL_GRAPH_X0;
                    switch (GraphState)
                    {
                        case GraphStates.RUNUP:
                            Program.DrawMenu(e, x, y, pe, sb);
                            break;
                        case GraphStates.INITIALISATION:
                            Program.DrawMenu(e, x, y, pe, sb);
                            break;
                        case GraphStates.CALIBRATION:
                            // In calibration the left button shows "?", shifted 10 pixels right of
                            // centre.
                            x += 10;

                            text = "?";
                            break;
                        case GraphStates.ERROR:
                            Program.DrawMenu(e, x, y, pe, sb);
                            break;
                        case GraphStates.WARNING:
                            Program.DrawMenu(e, x, y, pe, sb);
                            break;
                        default:
                            Program.DrawMenu(e, x, y, pe, sb);
                            break;
                    }
                    break;

                case "pictureBoxMiddle":
                    pos_x0 = ERRWRN_KEYAREA_KEY2_X0 + 2;
                    // States missing from this switch, such as any not named here, leave text
                    // empty and draw nothing on the middle button.
                    switch (GraphState)
                    {
                        case GraphStates.RUNUP:
                            Program.DrawMenu(e, x, y, pe, sb);
                            break;
                        case GraphStates.INITIALISATION:
                            Program.DrawMenu(e, x, y, pe, sb);
                            break;
                        case GraphStates.BAR_GRAPH:
                        case GraphStates.Q_T_GRAPH:
                        case GraphStates.STANDBY:
                            Favorite.WriteButtonLabel(e, p, color, pe, sb, Favorite.FavoriteNo.Favorite1, pos_x0);
                            break;
                        case GraphStates.CALIBRATION:
                            text = "X";
                            break;
                        case GraphStates.ERROR:
                        case GraphStates.WARNING:
                            text = "i";
                            break;
                    }
                    break;

                case "pictureBoxRight":
                    pos_x0 = CAL_GRAPH_X0;
                    // The right button's anchor moves 10 pixels left in every state, before the
                    // state switch.
                    x -= 10;
                    switch (GraphState)
                    {
                        case GraphStates.RUNUP:
                            Program.DrawMenu(e, x, y, pe, sb);
                            break;
                        case GraphStates.INITIALISATION:
                            text = "English";
                            break;
                        case GraphStates.BAR_GRAPH:
                        case GraphStates.Q_T_GRAPH:
                        case GraphStates.STANDBY:
                            Favorite.WriteButtonLabel(e, p, color, pe, sb, Favorite.FavoriteNo.Favorite2, pos_x0);
                            break;
                        case GraphStates.CALIBRATION:
                            text = "OK";
                            break;
                        case GraphStates.ERROR:
                        case GraphStates.WARNING:
                            text = "C";
                            break;
                    }
                    break;

            }

            // An empty text means the label was already drawn above, or that nothing is to be
            // drawn.
            if (text != "")
            {
                // The font index is computed for the text starting from pt16. A pressed button
                // then uses the next index, so its label draws one size step larger; this needs
                // fSize to stay below the last index of drawFont_Bold.
                Program.fsize fSize = Program.CalculateFontSize(e.Graphics, Program.drawFont_Bold, Program.fsize.pt16, text, pos_x0);
                Font textFont = Program.drawFont_Bold[(int)fSize];
                if ((bool)p.Tag)
                {
                    textFont = Program.drawFont_Bold[(int)++fSize];
                }
                // The shadow is drawn first, one pixel right and down, so the coloured text drawn
                // next lies on top of it.
                e.Graphics.DrawString(text, textFont, Program.SB_ButtonTextShadow, (float)x+1, (float)y+1, Program.strFormatCenterCenter);
                e.Graphics.DrawString(text, textFont, sb, (float)x, (float)y, Program.strFormatCenterCenter);
            }

            ResumeLayout();
        }

        /// <summary>
        /// labelVorkomma serves as the marker for the whole digit group, because show_digits makes
        /// the group visible together. If it is already hidden, nothing is touched.
        /// </summary>
        public void hide_digits()
        {
            if (labelVorkomma.Visible)
            {
            
                labelVorkomma.Visible = false;
                labelKomma.Visible = false;
                labelNachkomma.Visible = false;
                labelMal10.Visible = false;
                labelExponent.Visible = false;

                labelEquiLRinfo.Visible = false;
                labelEquiLRenabled.Visible = false;

                pictureBoxOverflow.Visible = false;
                pictureBoxUnderflow.Visible = false;

                labelPeakValue.Visible = false;
                labelPeak.Visible = false;
                pictureBoxLabelPeak.Visible = false;
            }
        }

        /// <summary>
        /// Shows the leak-rate digits in big or small layout. The peak display follows
        /// Settings.PeakHoldMode, except that LDS1000 compatibility always shows it and LDS2010
        /// always hides it. The digits are grey while the wire connection is not CONNECTED.
        /// </summary>
        public void show_digits(DIGITS_SIZE big_digits)
        {
            Color color;
            int digitWidth;
            int digitHeight;
            int digitPointSize;
            bool peakVisible = Settings.PeakHoldMode;
            bool equiLRVisible = EquiLRMode;


            if (Param.CompatibilityMode.Val[0] == (int)Param.CompatibilityModeValues.CompMode_LDS1000 || Param.CompatibilityMode.Val[0] == (int)Param.CompatibilityModeValues.CompMode_LDS2010)
            {
                if (Param.CompatibilityMode.Val[0] == (int)Param.CompatibilityModeValues.CompMode_LDS1000)
                {
                    peakVisible = true;
                }
                else
                {
                    peakVisible = false;
                }
            }

            if (ConnectStateWire != ConnectStates.CONNECTED)
                color = Color.Gray;
            else
                color = Program.LeakrateColor;

            // digitWidth matches the width given to labelExponent below, 74 or 54, and serves to
            // detect a size switch. digitHeight and digitPointSize are indices into
            // drawFont_Bold_Latin.
            if (big_digits == DIGITS_SIZE.BIG_DIGITS)
            {
                digitWidth = 74;
                digitHeight = 14;
                digitPointSize = 11;
            }
            else
            {
                digitWidth = 54;
                digitHeight = 9;
                digitPointSize = 7;
            }

            // The layout is rebuilt only when the size, the digit visibility, the peak visibility
            // or the EquiLR visibility differs. For example, going from small to big finds width
            // 54 against 74 and rebuilds. A change of connection colour alone fails this test, so
            // colours change only together with a rebuild.
            if ((labelExponent.Size.Width != digitWidth) ||
                (!labelVorkomma.Visible) ||
                (labelPeakValue.Visible != peakVisible) ||
                (labelEquiLRenabled.Visible != equiLRVisible))
            {
                if (big_digits == DIGITS_SIZE.BIG_DIGITS)
                {
                    labelExponent.Location = new Point(158, 45);
                    labelExponent.Size = new Size(74, 42);
                    labelExponent.TextAlign = ContentAlignment.TopCenter;

                    labelVorkomma.Location = new Point(10, 80);
                    labelVorkomma.Size = new Size(36, 55);

                    labelKomma.Location = new Point(45, 80);
                    labelKomma.Size = new Size(22, 55);

                    labelNachkomma.Location = new Point(66, 80);
                    labelNachkomma.Size = new Size(36, 55);

                    labelMal10.Location = new Point(95, 80);
                    labelMal10.Size = new Size(97, 55);

                    pictureBoxOverflow.Location = new Point(195, 92);
                    pictureBoxUnderflow.Location = new Point(195, 102);
                }
                else
                {
                    labelExponent.Location = new Point(174, 34);
                    labelExponent.Size = new Size(54, 31);
                    labelExponent.TextAlign = ContentAlignment.TopLeft;

                    labelVorkomma.Location = new Point(55, 36);
                    labelVorkomma.Size = new Size(20, 37);

                    labelKomma.Location = new Point(79, 36);
                    labelKomma.Size = new Size(10, 37);
                    
                    labelNachkomma.Location = new Point(92, 36);
                    labelNachkomma.Size = new Size(20, 37);

                    labelMal10.Location = new Point(109, 36);
                    labelMal10.Size = new Size(70, 37);

                    pictureBoxOverflow.Location = new Point(20, 85);
                    pictureBoxUnderflow.Location = new Point(20, 192);
                }

                labelEquiLRinfo.Visible = equiLRVisible;
                labelEquiLRenabled.Visible = equiLRVisible;


                labelExponent.Font = Program.drawFont_Bold_Latin[digitPointSize];
                labelExponent.ForeColor = color;
                labelExponent.BackColor = Program.PanelBackgroundColor;
                labelExponent.Visible = true;

                labelVorkomma.Font = Program.drawFont_Bold_Latin[digitHeight];
                labelVorkomma.ForeColor = color;
                labelVorkomma.BackColor = Program.PanelBackgroundColor;
                labelVorkomma.Visible = true;

                labelKomma.Font = Program.drawFont_Bold_Latin[digitHeight];
                labelKomma.ForeColor = color;
                labelKomma.BackColor = Program.PanelBackgroundColor;
                labelKomma.Visible = true;

                labelNachkomma.Font = Program.drawFont_Bold_Latin[digitHeight];
                labelNachkomma.ForeColor = color;
                labelNachkomma.BackColor = Program.PanelBackgroundColor;
                labelNachkomma.Visible = true;

                labelMal10.Font = Program.drawFont_Bold_Latin[digitHeight];
                labelMal10.ForeColor = color;
                labelMal10.BackColor = Program.PanelBackgroundColor;
                labelMal10.Visible = true;

                pictureBoxOverflow.BackColor = Program.PanelBackgroundColor;
                pictureBoxOverflow.Visible = true;

                pictureBoxUnderflow.BackColor = Program.PanelBackgroundColor;
                pictureBoxUnderflow.Visible = true;

                // In AQ2 compatibility, a 16x16 timer icon marks the peak value and the text label
                // stays hidden. Otherwise big digits use the labelPeak text and small digits a
                // 16x32 peak image.
                if (Param.IsCompModeAQ2)
                {
                    if (big_digits == DIGITS_SIZE.BIG_DIGITS)
                    {
                        labelPeakValue.Location = new Point(85, 135);
                        pictureBoxLabelPeak.Location = new Point(66, 137);
                        pictureBoxLabelPeak.Size = new Size(16, 16);
                    }
                    else
                    {
                        labelPeakValue.Location = new Point(140, 77);
                        pictureBoxLabelPeak.Location = new Point(215, 79);
                        pictureBoxLabelPeak.Size = new Size(16, 16);
                    }
                    labelPeakValue.Font = Program.drawFont_Bold_Latin[2];
                    labelPeakValue.ForeColor = (ConnectStateWire != ConnectStates.CONNECTED) ? Color.Gray : Program.PeakTextColor;
                    labelPeakValue.Visible = peakVisible;

                    labelPeak.Visible = false;                  
                    pictureBoxLabelPeak.Visible = peakVisible;
                    pictureBoxLabelPeak.Image = Program.Timer;
                }
                else
                {
                    if (big_digits == DIGITS_SIZE.BIG_DIGITS)
                    {
                        labelPeakValue.Location = new Point(85, 135);
                    }
                    else
                    {
                        labelPeakValue.Location = new Point(140, 77);
                    }
                    labelPeakValue.Font = Program.drawFont_Bold_Latin[2];
                    labelPeakValue.ForeColor = (ConnectStateWire != ConnectStates.CONNECTED) ? Color.Gray : Program.PeakTextColor;
                    labelPeakValue.Visible = peakVisible;

                    labelPeak.Font = Program.drawFont_Bold_Latin[2];
                    labelPeak.Visible = (big_digits == DIGITS_SIZE.BIG_DIGITS) ? peakVisible : false;

                    pictureBoxLabelPeak.Location = new Point(215, 71);
                    pictureBoxLabelPeak.Size = new Size(16, 32);
                    pictureBoxLabelPeak.Visible = (big_digits == DIGITS_SIZE.BIG_DIGITS) ? false : peakVisible;
                    pictureBoxLabelPeak.Image = Program.PeakLabel;
                }
            }
        }


        /// <summary>
        /// Cycles BalkenCount through 0 to 36, 37 values, wrapping from 36 back to 0.
        /// </summary>
        void timerBalken_Tick(object sender, EventArgs e)
        {
            BalkenCount = (BalkenCount < 36) ? (BalkenCount + 1) : 0;
        }

        /// <summary>
        /// Redraws only when the counter has moved since the last draw. It clears the strip at
        /// (28,106), 185x19, then draws three boxes in consecutive slots modulo 37, each slot one
        /// box width plus one pixel wide. For example, BalkenAct 36 draws slots 36, 0 and 1, so the
        /// group wraps to the start.
        /// </summary>
        void UpdateBalken()
        {
            if (BalkenCount != BalkenAct)
            {
                Image img = Program.BitmapRunupBox;
                BalkenAct = BalkenCount;

                FormGDC.FillRectangle(Program.SB_PanelBackground, 28, 106, 185, 19);
                FormGDC.DrawImage(img, 28 + (BalkenAct + 0) % (37) * (Program.BitmapRunupBox.Width + 1), 106);
                FormGDC.DrawImage(img, 28 + (BalkenAct + 1) % (37) * (Program.BitmapRunupBox.Width + 1), 106);
                FormGDC.DrawImage(img, 28 + (BalkenAct + 2) % (37) * (Program.BitmapRunupBox.Width + 1), 106);
            }
        }
    }
}
