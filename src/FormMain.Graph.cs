/*
 * Draws the state-dependent parts of the main form's display: the run-up status, the standby
 * readings with the AQ2 compare result, the horizontal leak-rate bar graph and the
 * leak-rate-over-time chart. Text goes first into the shared off-screen bitmap through
 * offScreenDC, and then a rectangle of that bitmap is copied to the form through FormGDC. Each
 * method therefore clears the bitmap before drawing and copies it out before the next clear. Bars,
 * markers and chart segments are drawn straight to FormGDC. Readings come from Param and Settings,
 * and redraw_graph triggers a one-time rebuild through init_bar_graph or init_q_t_graph.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.Sockets;
using System.Timers;

namespace LDS3000RC
{
    public partial class FormMain
    {
        /// <summary>
        /// Shows the run-up screen: it queues reads for the values it needs, then draws a status
        /// heading, a frequency progress bar and a column of readings. The reads are queued even
        /// when the off-screen bitmap is missing, because the null check comes after them.
        /// </summary>
        private void update_GraphState_RUNUP()
        {
            int yy = 0;
            int xx = 0;
            string str = "";

            // Reads of TMP frequency, set frequency, emission status and cathode selection are
            // requested on every call; the drawing below uses whatever values Param holds at this
            // moment.
            WriteCommand2Queue(CmdNos.CMD0138_TMPFrequency,
                                    CmdCodes.READ_VALUE,
                                    CmdModes.NORMAL);

            WriteCommand2Queue(CmdNos.CMD0501_TMPSetFrequency,
                                    CmdCodes.READ_VALUE,
                                    CmdModes.NORMAL);

            WriteCommand2Queue(CmdNos.CMD0264_EmissionStatus,
                                    CmdCodes.READ_VALUE,
                                    CmdModes.NORMAL);

            WriteCommand2Queue(CmdNos.CMD0530_CathodeSelection,
                                CmdCodes.READ_VALUE,
                                CmdModes.NORMAL);

            // The hold time is only requested in accumulation mode, which is the only case whose
            // heading uses it.
            if (Param.IsAccu)
            {
                WriteCommand2Queue(CmdNos.CMD1761_AccumulationRunupHold,
                                CmdCodes.READ_VALUE,
                                CmdModes.NORMAL);
            }

            if(offScreenBmp == null) { return; }

            // Clears the heading strip; if no branch below matches, the strip is copied out blank
            // and erases the previous heading.
            offScreenDC.Clear(Program.PanelBackgroundColor);

            // The warm-up heading takes priority over the run-up and not-ready headings and needs
            // accumulation mode, emission in RAMP and a hold time above zero; the remaining time
            // is printed with no decimals.
            if (Param.IsAccu && Param.EmissionStatus.Val[0] == (int)Param.EmissionStatusValues.RAMP &&
                    Param.AccumulationRunupHold.Val[0] > 0)
            {
                offScreenDC.DrawString(StringRes.Get("WarmUp"),
                                Program.drawFont_Bold[4],
                                Program.SB_Text,
                       100, 10, Program.strFormatCenterCenter);

                str = StringRes.Get("MSG_CAL_TimeRemaining");
                str = str + Param.AccumulationRunupHold.Val[0].ToString("0") + " sec";

                offScreenDC.DrawString(str,
                                Program.drawFont_Bold[1],
                                Program.SB_Text,
                       100, 22, Program.strFormatCenterTop);


            }
            else if (Param.IsRunup)
            {
                // A frequency more than 25 above the setpoint counts as running down: with a
                // setpoint of 1000, 1026 shows RunningDown and 1025 shows RunningUp.
                if (Param.TMPFrequency.Val[0] > Param.TMPSetFrequency.Val[0] + 25)
                {
                    offScreenDC.DrawString(StringRes.Get("RunningDown"),
                                    Program.drawFont_Bold[4],
                                    Program.SB_Text,
                           100, 10, Program.strFormatCenterCenter);
                }
                else
                {
                    offScreenDC.DrawString(StringRes.Get("RunningUp"),
                                    Program.drawFont_Bold[4],
                                    Program.SB_Text,
                           100, 10, Program.strFormatCenterCenter);
                }

            }
            else if (Param.IsNotReady)
            {
                offScreenDC.DrawString(StringRes.Get("NotReady"),
                                Program.drawFont_Bold[4],
                                Program.SB_Text,
                       100, 10, Program.strFormatCenterCenter);
            }

            float pressure;
            // Only the top 36 pixel rows of the bitmap, MEAS_BAR_GRAPH_BREITE wide, hold the
            // heading; they are copied to x 20, y CAL_GRAPH_X0 on the form.
            Rectangle rr = new Rectangle(0, 0, MEAS_BAR_GRAPH_BREITE, 36);

            FormGDC.DrawImage(offScreenBmp, 20, CAL_GRAPH_X0, rr, GraphicsUnit.Pixel);

            int runupPgr;
            // The bar length scales the actual frequency to the 186-pixel bar with unsigned
            // integer maths, so it truncates: 600 against a setpoint of 1000 gives 600*186/1000 =
            // 111 px. A setpoint of zero skips the division and shows an empty bar.
            if (Param.TMPSetFrequency.Val[0] > 0)
            {
                runupPgr = Convert.ToUInt16((Convert.ToUInt32(Param.TMPFrequency.Val[0]) * Convert.ToUInt32(186)) / Convert.ToUInt32(Param.TMPSetFrequency.Val[0]));
            }
            else
            {
                runupPgr = 0;
            }

            // Frequencies above the setpoint would overrun the frame, so the length is capped at
            // the full 186 px.
            if (runupPgr > 186) { runupPgr = 186; }

            // The whole bar area is repainted with the background first, so a bar shorter than
            // last time leaves no old fill behind.
            FormGDC.FillRectangle(Program.SB_PanelBackground, 27, RUNUP_BAR_GRAPH_Y0, 186, 20);


            FormGDC.FillRectangle(Program.SB_ProgressBar, 27, RUNUP_BAR_GRAPH_Y0, runupPgr, 20);



            // The bitmap is reused for the readings column, so it is cleared only after the
            // heading has been copied out.
            offScreenDC.Clear(Program.PanelBackgroundColor);

            yy = 0;
            xx = 2;

            str = Param.TMPFrequency.Val[0].ToString("0") + " Hz";
            offScreenDC.DrawString(str, Program.drawFont_Reg_Latin[1], Program.SB_Caption, xx, yy);

            yy += 20;

            pressure = CalculateUnit.Pressure(
                                    Param.Pressure1MBAR.Val[0],
                                    Settings.PressureUnitDisp,
                                    false);

            str = Subroutines.FloatToString(
                                pressure,
                                Subroutines.FloatTextFormat.PRESSURE,
                                CalculateUnit.PressureUnitString[(int)Settings.PressureUnitDisp]);

            offScreenDC.DrawString(str, Program.drawFont_Reg_Latin[1], Program.SB_Caption, xx, yy);

            // Without a second pressure reading, its 20-pixel row stays empty, so the emission and
            // cathode lines keep the same position on either model.
            if (Param.IsSL3000)
            {
                yy += 20;

                pressure = CalculateUnit.Pressure(
                                        Param.Pressure2MBAR.Val[0],
                                        Settings.PressureUnitDisp,
                                        false);

                str = Subroutines.FloatToString(
                                    pressure,
                                    Subroutines.FloatTextFormat.PRESSURE,
                                    CalculateUnit.PressureUnitString[(int)Settings.PressureUnitDisp]);

                offScreenDC.DrawString(str, Program.drawFont_Reg_Latin[1], Program.SB_Caption, xx, yy);
            }
            else
            {
                yy += 20;
            }

            yy += 20;

            // Enum names are printed as text; a value with no matching member prints as its
            // number.
            Param.EmissionStatusValues es = (Param.EmissionStatusValues)Param.EmissionStatus.Val[0];
            offScreenDC.DrawString(es.ToString(), Program.drawFont_Reg_Latin[1], Program.SB_Caption, xx, yy);

            yy += 20;

            // "CAT" is removed first, then "AUTO_", which leaves a shortened cathode label.
            Param.CathodeSelectionValues cat = (Param.CathodeSelectionValues)Param.CathodeSelection.Val[0];
            string catStr = cat.ToString();
            catStr = catStr.Replace("CAT", "");
            catStr = catStr.Replace("AUTO_", "");

            offScreenDC.DrawString(catStr, Program.drawFont_Reg_Latin[1], Program.SB_Caption, xx, yy);

            yy += 20;

            // yy is 100 here in both branches, so a 115 x 100 block of five 20-pixel rows is
            // copied to x 115, y 135.
            rr = new Rectangle(0, 0, 115, yy);

            FormGDC.DrawImage(offScreenBmp, 115, 135, rr, GraphicsUnit.Pixel);

        }

        /// <summary>
        /// Shows standby readings, namely a leak rate (except in AQ2 compare mode) and one or two
        /// pressures; in AQ2 compare mode it also shows the last group measurement result.
        /// </summary>
        private void update_GraphState_STANDBY()
        {
            int yy = 0;
            int xx = 0;

            string str = "";

            float l;


            if (offScreenBmp == null) { return; }

            offScreenDC.Clear(Program.PanelBackgroundColor);

            yy = 0;

            // In AQ2 compare mode the leak-rate line is left out, and the pressure moves up to the
            // first row.
            if (!Param.IsCompModeAQ2)
            {
                // The stored leak rate is in mbar l/s. It is converted to the sniffer or vacuum
                // display unit, depending on the current mode, and printed in scientific form such
                // as 2.3E-7 followed by the unit text.
                l = CalculateUnit.Leakrate(Param.LeakrateMBARLS.Val[0],
                              CalculateUnit.LeakUnits.MBAR_L_S,
                              CalculateUnit.GetLeakUnit(Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC));

                str = l.ToString("0.0E+0") + " "
                            + CalculateUnit.GetLeakUnitString(Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC);
                offScreenDC.DrawString(str, Program.drawFont_Reg_Latin[1], Program.SB_Caption, 0, yy);
                yy += 20;
            }

            float pressure;

            pressure = CalculateUnit.Pressure(
                                    Param.Pressure1MBAR.Val[0],
                                    Settings.PressureUnitDisp,
                                    false);

            str = Subroutines.FloatToString(
                                pressure,
                                Subroutines.FloatTextFormat.PRESSURE,
                                CalculateUnit.PressureUnitString[(int)Settings.PressureUnitDisp]);

            offScreenDC.DrawString(str, Program.drawFont_Reg_Latin[1], Program.SB_Caption, xx, yy);

            if (Param.IsSL3000)
            {

                yy += 20;

                pressure = CalculateUnit.Pressure(
                                        Param.Pressure2MBAR.Val[0],
                                        Settings.PressureUnitDisp,
                                        false);

                str = Subroutines.FloatToString(
                                    pressure,
                                    Subroutines.FloatTextFormat.PRESSURE,
                                    CalculateUnit.PressureUnitString[(int)Settings.PressureUnitDisp]);

                offScreenDC.DrawString(str, Program.drawFont_Reg_Latin[1], Program.SB_Caption, xx, yy);

            }
            else
            {
                yy += 20;
            }

            // The copied height is the last row plus 20. With the leak-rate line, yy ends at 40
            // whether or not a second pressure was drawn, giving 60 rows; in AQ2 mode without
            // SL3000 it ends at 20, giving 40.
            Rectangle rr = new Rectangle(0, 0, 115, yy + 20);

            /* Copy updated Graph-State text strings to the screen-display */

            FormGDC.DrawImage(offScreenBmp, 115, 100, rr, GraphicsUnit.Pixel);



            // The AQ2 result area is 180 x BIG_TEXT_Y0 at x 30, y 160, and it reuses the
            // off-screen bitmap after the readings have been copied.
            if (Param.IsCompModeAQ2)
            {
                // While ReceivedFlagEnable is set, the result area is held blank until
                // ReceivedFlag arrives. Then both flags are cleared, so the block below draws the
                // result in the same call.
                if (Param.GroupMeasure.ReceivedFlagEnable)
                {
                    AQ2ResultAudioOnce = true;

                    if (Param.GroupMeasure.ReceivedFlag)
                    {
                        Param.GroupMeasure.ReceivedFlagEnable = false;
                        Param.GroupMeasure.ReceivedFlag = false;
                    }
                    else
                    {
                        offScreenDC.Clear(Program.PanelBackgroundColor);

                        rr = new Rectangle(0, 0, 180, BIG_TEXT_Y0);
                        FormGDC.DrawImage(offScreenBmp, 30, 160, rr, GraphicsUnit.Pixel);
                    }

                }

                // Once enabling is off, the area is redrawn on every call; if the status lacks the
                // Measurement bit, it is copied out blank.
                if (!Param.GroupMeasure.ReceivedFlagEnable)
                {
                    offScreenDC.Clear(Program.PanelBackgroundColor);

                    UInt16 sStatus = Param.GroupMeasure.Status;

                    if ((sStatus & (UInt16)Param.AQ2StatusBits.Measurement) ==
                          (UInt16)Param.AQ2StatusBits.Measurement)
                    {

                        offScreenDC.DrawString(StringRes.Get("MSG_AQ2_ResultHeader"),
                                        Program.drawFont_Reg[1],
                                        Program.SB_Caption,
                               90, 0, Program.strFormatCenterTop);

                        // The Limit bit selects the bad image, otherwise the good one, drawn under
                        // the header at y 20.
                        if ((sStatus & (UInt16)Param.AQ2StatusBits.Limit) ==
                                (UInt16)Param.AQ2StatusBits.Limit)
                        {
                            offScreenDC.DrawImage(Program.AQMode2Bad, 0, 20);

                            if (AQ2ResultAudioOnce)
                            {

                                AQ2ResultAudioOnce = false;
                            }
                        }
                        else
                        {
                            offScreenDC.DrawImage(Program.AQMode2Good, 0, 20);
                        }

                        // The group leak rate gets the same unit conversion and formatting as the
                        // standby line, but in a larger font centred at x 90, y 40.
                        float value = Param.GroupMeasure.Leakrate;

                        str = CalculateUnit.Leakrate(
                                               value,
                                               CalculateUnit.LeakUnits.MBAR_L_S,
                                               CalculateUnit.GetLeakUnit(Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC)).ToString("0.0E+0") + " "
                                    + CalculateUnit.GetLeakUnitString(Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC);
                        offScreenDC.DrawString(str, Program.drawFont_Reg_Latin[3], Program.SB_Caption, 90, 40, Program.strFormatCenterCenter);
                    }

                    rr = new Rectangle(0, 0, 180, BIG_TEXT_Y0);
                    FormGDC.DrawImage(offScreenBmp, 30, 160, rr, GraphicsUnit.Pixel);
                }
            }
        }

        /// <summary>
        /// Draws the horizontal leak-rate bar straight onto the form, followed by the trigger-level
        /// and peak-hold markers.
        /// </summary>
        private void update_GraphState_BARGRAPH()
        {
            int iLeakrateY;
            int iTriggerX;

            // calc_chart_ordinate turns the mbar l/s leak rate into a length in pixels for a bar
            // MEAS_BAR_GRAPH_BREITE wide that starts at x 20.
            iLeakrateY = calc_chart_ordinate(
                                    Param.LeakrateMBARLS.Val[0],
                                    MEAS_BAR_GRAPH_BREITE, true);

            // Gray marks a lost wire connection; otherwise the trigger brush is used while
            // TriggerFlag is set, and the leak-rate brush when it is not.
            if (ConnectStateWire != ConnectStates.CONNECTED)
            {
                FormGDC.FillRectangle(Program.SB_Gray,
                                      20, MEAS_BAR_GRAPH_Y0, iLeakrateY, MEAS_BAR_GRAPH_HOEHE);
            }
            else
            {
                if (TriggerFlag)
                {
                    FormGDC.FillRectangle(Program.SB_Trigger,
                                        20, MEAS_BAR_GRAPH_Y0, iLeakrateY, MEAS_BAR_GRAPH_HOEHE);
                }
                else
                {
                    FormGDC.FillRectangle(Program.SB_Leakrate,
                                        20, MEAS_BAR_GRAPH_Y0, iLeakrateY, MEAS_BAR_GRAPH_HOEHE);
                }
            }

            // Only the part to the right of the bar is repainted with the background, so the bar
            // area is never cleared as a whole.
            FormGDC.FillRectangle(Program.SB_PanelBackground,
                                  20 + iLeakrateY, MEAS_BAR_GRAPH_Y0, MEAS_BAR_GRAPH_BREITE - iLeakrateY, MEAS_BAR_GRAPH_HOEHE);

            // The trigger marker appears only when GraphShowValue is set and AQ2 compare mode is
            // off. It is computed with false as the third argument, whereas the bar and peak use
            // true.
            if (Settings.GraphShowValue && !Param.IsCompModeAQ2)
            {
                iTriggerX = calc_chart_ordinate(
                                        TriggerLevelMBARLS,
                                        MEAS_BAR_GRAPH_BREITE, false);

                // Inside the bar, a vertical line from y 171 to 204 marks the level, with the
                // trigger index as a label above it, shifted 3 px left.
                if (iTriggerX > 0 && iTriggerX < MEAS_BAR_GRAPH_BREITE)
                {
                    FormGDC.DrawLine(Program.Pen_TriggerLevel_2Pt,
                                                     20 + iTriggerX, 171,
                                                     20 + iTriggerX, 204);

                    FormGDC.DrawString(TriggerIndex.ToString("0"),
                                    Program.drawFont_Reg_Latin[1],
                                    Program.SB_TriggerLevel,
                        20 + iTriggerX - 3, 155);
                }
                else
                {
                    // Levels off the scale get no line, only the index with an arrow at the left
                    // edge (x 10) or the right edge (x 210).
                    if (iTriggerX <= 0)
                    {

                        FormGDC.DrawString("<-" + TriggerIndex.ToString("0"),
                                        Program.drawFont_Reg_Latin[1],
                                        Program.SB_TriggerLevel,
                            10, 155);
                    }

                    if (iTriggerX >= MEAS_BAR_GRAPH_BREITE)
                    {
                        FormGDC.DrawString(TriggerIndex.ToString("0") + "->",
                                        Program.drawFont_Reg_Latin[1],
                                        Program.SB_TriggerLevel,
                            210, 155);
                    }
                }
            }   // Settings.GraphShowValue

            // The peak hold value reuses iTriggerX. Its marker is drawn only when it lies strictly
            // inside the bar, with no label or arrow.
            iTriggerX = calc_chart_ordinate(
                                        PeakHoldValue,
                                        MEAS_BAR_GRAPH_BREITE, true);

            if (iTriggerX > 0 && iTriggerX < MEAS_BAR_GRAPH_BREITE)
            {
                FormGDC.DrawLine(Program.Pen_Peak_2Pt,
                                                 20 + iTriggerX, 171,
                                                 20 + iTriggerX, 204);
            }



            // A pending full redraw runs after this frame's drawing, and clearing the flag keeps
            // it to one run per request.
            if (redraw_graph)
            {
                init_bar_graph();
                redraw_graph = false;
            }
        }

        /// <summary>
        /// Adds one segment to the leak-rate-over-time chart each time the sample pointer moves,
        /// coloured by whether the samples lie above the trigger level.
        /// </summary>
        private void update_GraphState_Q_T_GRAPH()
        {
            int y_trigger;

            // Nothing is drawn until at least one sample exists and a telegram has been received.
            // The pointer must be at least 1 because the previous sample at pointer - 1 is read.
            if (chart_buffer_pointer > 0 && TelegramReceived > 0)
            {
                // A pending redraw rebuilds the chart and returns, so the newest segment is not
                // drawn in that call.
                if (redraw_graph)
                {
                    init_q_t_graph();
                    redraw_graph = false;
                    return;
                }

                // Only the segment ending at the current pointer is drawn, and only once per
                // pointer value; any change of the pointer, including a move backwards, counts.
                if (chart_buffer_pointer != chart_buffer_pointer_old)
                {
                    chart_buffer_pointer_old = chart_buffer_pointer;

                    // When the first sample arrives and slot 0 is still zero, slot 0 takes its
                    // value, so the first segment starts level instead of rising from the
                    // baseline.
                    if (chart_buffer_pointer == 1 && chart_buffer_int[0] == 0)
                    {
                        chart_buffer_float[0] = chart_buffer_float[1];
                        chart_buffer_int[0] = chart_buffer_int[1];
                    }

                    // Sample values are pixel heights: x grows by one pixel per sample from
                    // CHART_X0, and y is CHART_Y0 minus the value, so larger values sit higher.
                    // The trigger level is converted to the same height scale.
                    y_trigger = calc_chart_ordinate(
                                               TriggerLevelMBARLS,
                                               CHART_HOEHE, false);

                    // When both ends are above the trigger, the segment uses the trigger pen; when
                    // both are at or below it, the segment uses the leak-rate pen.
                    if (chart_buffer_int[chart_buffer_pointer] > y_trigger &&
                         chart_buffer_int[chart_buffer_pointer - 1] > y_trigger)
                    {
                        FormGDC.DrawLine(Program.Pen_Trigger_3Pt,
                                                CHART_X0 + chart_buffer_pointer - 1,
                                                CHART_Y0 - chart_buffer_int[chart_buffer_pointer - 1],
                                                CHART_X0 + chart_buffer_pointer,
                                                CHART_Y0 - chart_buffer_int[chart_buffer_pointer]);
                    }
                    else if (chart_buffer_int[chart_buffer_pointer] <= y_trigger &&
                             chart_buffer_int[chart_buffer_pointer - 1] <= y_trigger)
                    {
                        FormGDC.DrawLine(Program.Pen_Leakrate_3Pt,
                                               CHART_X0 + chart_buffer_pointer - 1,
                                                CHART_Y0 - chart_buffer_int[chart_buffer_pointer - 1],
                                                CHART_X0 + chart_buffer_pointer,
                                                CHART_Y0 - chart_buffer_int[chart_buffer_pointer]);
                    }
                    else if (chart_buffer_int[chart_buffer_pointer] <= y_trigger &&
                             chart_buffer_int[chart_buffer_pointer - 1] > y_trigger)
                    {
                        // A downward crossing is drawn as two vertical strokes instead of a slope.
                        // With trigger 50, previous 60 and current 40, the trigger pen runs from
                        // 60 to 50 at the previous x, and the leak-rate pen runs from 50 to 40 at
                        // the current x.
                        FormGDC.DrawLine(Program.Pen_Trigger_3Pt,
                                                CHART_X0 + chart_buffer_pointer - 1,
                                                CHART_Y0 - chart_buffer_int[chart_buffer_pointer - 1],
                                                CHART_X0 + chart_buffer_pointer - 1,
                                                CHART_Y0 - y_trigger);
                        FormGDC.DrawLine(Program.Pen_Leakrate_3Pt,
                                                CHART_X0 + chart_buffer_pointer,
                                                CHART_Y0 - y_trigger,
                                                CHART_X0 + chart_buffer_pointer,
                                                CHART_Y0 - chart_buffer_int[chart_buffer_pointer]);
                    }
                    else
                    {
                        // An upward crossing mirrors this: the leak-rate pen runs up to the
                        // trigger height at the previous x, and the trigger pen runs from there to
                        // the new value at the current x.
                        FormGDC.DrawLine(Program.Pen_Leakrate_3Pt,
                                                CHART_X0 + chart_buffer_pointer - 1,
                                                CHART_Y0 - chart_buffer_int[chart_buffer_pointer - 1],
                                                CHART_X0 + chart_buffer_pointer - 1,
                                                CHART_Y0 - y_trigger);
                        FormGDC.DrawLine(Program.Pen_Trigger_3Pt,
                                                CHART_X0 + chart_buffer_pointer,
                                                CHART_Y0 - y_trigger,
                                                CHART_X0 + chart_buffer_pointer,
                                                CHART_Y0 - chart_buffer_int[chart_buffer_pointer]);

                    }

                }
            }
        }
    }
}
