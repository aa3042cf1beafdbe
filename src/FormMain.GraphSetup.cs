/*
 * Draws the graph areas of the main panel onto FormGDC and steps the device start-up sequence. The
 * init_ methods each repaint one view: a leak-rate-over-time chart with axes, trigger marker and
 * buffered curve; a calibration chart chosen by CalibrationState; and the frame and scale of a bar
 * display. update_graph is called repeatedly and hands control to one update method per
 * GraphState. During INITIALISATION it walks InitialisationState through request and wait steps,
 * advancing on a live wire connection and an empty CommandQueueNormal. The chart code shares
 * GraphUpperLimitExp, chart_buffer_float, chart_buffer_int and chart_buffer_pointer with the rest
 * of the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Timer = System.Windows.Forms.Timer;
using Control = System.Windows.Forms.Control;

namespace LDS3000RC
{
	public partial class FormMain : System.Windows.Forms.Form
	{
		#region Funktionen grafische Ausgabe

		/// <summary>
		/// Repaints the time chart in a fixed order. First it clears the chart and axis text areas
		/// and draws the time axis. Then it clamps the decade range and draws the ordinate scale,
		/// followed by the trigger marker. Last it converts the sample buffer to pixel heights and
		/// draws the curve, split into colours at the trigger height. SuspendLayout here is paired
		/// with ResumeLayout at the end.
		/// </summary>
		private void init_q_t_graph()								// Drüberliegenden Grafikbereich mit Hintergrundfarbe füllen. Die Achsen und Beschriftungen zeichnen.
		{
			SuspendLayout();
			int x_position;
			int y_position;

			long sec;
			string strseconds;
			int iTextWidth;
			int decadeCntMinusOne;

			decadeCntMinusOne = GetDecadeCnt();

			// Sets the old trigger flag to the opposite of the current one, so any comparison of
			// the two sees a change.
			TriggerFlagOld = ! TriggerFlag;
			
			labelMal10.Text = "·10";
			labelStatusLine.Visible = true;

			FormGDC.DrawImage(Program.BitmapPanel, 0, 28);												// punzeln

			// Clears the plot area and the x and y label strips before anything is drawn on top of
			// them.
			FormGDC.FillRectangle(Program.SB_PanelBackground, 61, (FormMain.CHART_Y0 - FormMain.CHART_HOEHE - 1), FormMain.CHART_BREITE + 2, FormMain.CHART_HOEHE + 1);
			FormGDC.FillRectangle(Program.SB_PanelBackground, 57, CHART_Y0, 170, 17);						// x-Achsen-Textfenster, 17 tief
			FormGDC.FillRectangle(Program.SB_PanelBackground, 27, BIG_TEXT_Y0, 34, 160);					// y-Achsen-Textfenster, 34 breit

			// Gives the time at the right edge: the start time plus the window span of width times
			// time base times 100. The value is divided by 1000 before formatting. For example, a
			// time base of 2 and a width of 150 give a span of 30000, formatted as 30.
			sec = StartzeitGraph + time_base_val * CHART_BREITE * 100;									// 1/100 Sek
			strseconds = Subroutines.FormatSecondToTime(sec/1000);

			FormGDC.DrawString(strseconds, Program.drawFont_Reg_Latin[1], Program.SB_AxisText, 227, 222, Program.strFormatRightTop);

			// The left axis segment runs from 117 back to 64, with its arrowhead at 64. The gap up
			// to 155 holds the span label centred at 137.
			FormGDC.DrawLine(Program.Pen_Axis,64,230,117,230);										// x-Achse
			FormGDC.DrawLine(Program.Pen_Axis, 64, 230, 64 + 3, 230 - 3);
			FormGDC.DrawLine(Program.Pen_Axis, 64, 230, 64 + 3, 230 + 3);
			iTextWidth=(int)FormGDC.MeasureString(strseconds,Program.drawFont_Reg_Latin[1]).Width;
			// The right segment stops 17 px plus the measured label width short of DSP_BREITE. Its
			// arrowhead therefore ends just before the right-aligned end-time label.
			FormGDC.DrawLine(Program.Pen_Axis,155,230,DSP_BREITE-iTextWidth-17,230);
			FormGDC.DrawLine(Program.Pen_Axis,(DSP_BREITE-iTextWidth-17),230,(DSP_BREITE-iTextWidth-17)-3, 230-3);
			FormGDC.DrawLine(Program.Pen_Axis,(DSP_BREITE-iTextWidth-17),230,(DSP_BREITE-iTextWidth-17)-3, 230+3);
			// Same span as above without the start offset, shown as the window length in the gap
			// of the axis.
			sec = (time_base_val * CHART_BREITE) * 100;											// 1/100 Sek
			strseconds = Subroutines.FormatSecondToTime(sec/1000);
			FormGDC.DrawString(strseconds, Program.drawFont_Reg_Latin[1], Program.SB_AxisText, 137, 230, Program.strFormatCenterCenter);

			//limit limits
			GraphUpperLimitExp=GraphUpperLimitExp>LeakrateLimitHighDsp.Expn?LeakrateLimitHighDsp.Expn:((GraphUpperLimitExp-decadeCntMinusOne<LeakrateLimitLow.Expn)?(LeakrateLimitLow.Expn+decadeCntMinusOne):GraphUpperLimitExp);
			// The line above caps GraphUpperLimitExp at LeakrateLimitHighDsp.Expn. Otherwise it
			// raises the value so that the lowest shown decade is not below LeakrateLimitLow.Expn.
			// For example, with high -1, low -12 and 5 decades, 2 becomes -1 and -10 becomes -7.
			// When the cap applies, the lower bound is not checked.
			int LimitHigh=GraphUpperLimitExp;
			int LimitLow=GraphUpperLimitExp-decadeCntMinusOne;

			FormGDC.DrawLine(Program.Pen_Axis, 61, 75, 61, 226);									// y-Achse

			if (Settings.LogOrdinateScale)
			{
				if(Settings.GraphShowValue)
				{
					string strLimitUpper, strLimitLower;
					// The format gives a signed exponent: -6 becomes "-6", 3 becomes "+3" and 0
					// becomes " 0". It is drawn raised beside the "10" text.
					strLimitLower=LimitLow.ToString("+#;-#; 0");
					FormGDC.DrawString("10", Program.drawFont_Reg_Latin[1], Program.SB_AxisText, 22, 211);
					FormGDC.DrawString(strLimitLower, Program.drawFont_Reg_Latin[1], Program.SB_AxisText, 33, 202);

					strLimitUpper=LimitHigh.ToString("+#;-#; 0");
					FormGDC.DrawString("10", Program.drawFont_Reg_Latin[1], Program.SB_AxisText, 22, 66);
					FormGDC.DrawString(strLimitUpper, Program.drawFont_Reg_Latin[1], Program.SB_AxisText, 33, 57);
				}
				// The decade lines use integer division, so decadeCntMinusOne must not be zero.
				// With a height of 150 and 5 decades they are 30 px apart. Any remainder pixels
				// stay above the top line.
				for(int i = 0; i <= decadeCntMinusOne; ++i)										// y-Achsenmarkierungen
					FormGDC.DrawLine(Program.Pen_Axis, 56, (CHART_Y0-1) - (CHART_HOEHE / decadeCntMinusOne) * i, 212, (CHART_Y0-1) - (CHART_HOEHE / decadeCntMinusOne) * i);
			}
			else // linear
			{
				// The linear scale only labels 0 and 10 to the power LimitHigh, and the exponent
				// is printed without the signed format.
				if(Settings.GraphShowValue)
				{
					FormGDC.DrawString("0", Program.drawFont_Reg_Latin[1], Program.SB_AxisText, 42, 211);
					FormGDC.DrawString("10", Program.drawFont_Reg_Latin[1], Program.SB_AxisText, 22, 66);
					FormGDC.DrawString(System.Convert.ToString(LimitHigh), Program.drawFont_Reg_Latin[1], Program.SB_AxisText, 33, 57);
				}
				FormGDC.DrawLine(Program.Pen_Axis, 56,219,212,219);										// x-Achse
				FormGDC.DrawLine(Program.Pen_Axis, 56,74,212,74);										// y-Achsenmarkierungen
			}
			labelLrUnit.Visible = false;
			// The y-axis unit image is replaced only while SectorMouseDown is Outside. It is
			// picked by the leak unit of the sniffer or vacuum display setting, whichever mode is
			// active.
			if (SectorMouseDown == Sectors.Outside)
			{
				pictureBoxYachse.Image = Program.BitmapLrUnit[(int)CalculateUnit.GetLeakUnit(
					Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC)];
			}
			if (Settings.GraphShowValue)
			{
				pictureBoxYachse.Visible = true;
			}
			else
			{
				pictureBoxYachse.Visible = false;
			}
			UpdateTrigger();
			// The trigger height in pixels is also the threshold for colouring the curve below, so
			// it is computed even when no trigger marker is drawn.
			y_position=calc_chart_ordinate(TriggerLevelMBARLS, FormMain.CHART_HOEHE, false);
			if(Settings.GraphShowValue && !Param.IsCompModeAQ2)
			{
				// Strictly inside the plot, a horizontal line with the trigger index is drawn. At
				// or outside either edge, a label and a small triangle are drawn at the right wall
				// instead.
				if (y_position>0 && y_position<CHART_HOEHE)
				{
					FormGDC.DrawLine(LDS3000RC.Program.Pen_TriggerLevel_2Pt, 61, (CHART_Y0)-y_position, 211, (CHART_Y0 )-y_position);				// Triggerstrich
					FormGDC.DrawString(TriggerIndex.ToString("0"), Program.drawFont_Reg_Latin[1], Program.SB_TriggerLevel, 214, (CHART_Y0 )-y_position-9);	// Triggerlevel
				}
				else
				{
					if(y_position<=0)
					{
						// At or below the floor, the third triangle point lies below the other
						// two, so the triangle points down.
						FormGDC.DrawString(TriggerIndex.ToString("0"), Program.drawFont_Reg_Latin[1], Program.SB_TriggerLevel, (CHART_X0 + CHART_BREITE) + 5, (CHART_Y0 )-17);	// Triggerlevel an der Wand
						trianglePoint1.X=(CHART_X0 + CHART_BREITE) +3;
						trianglePoint1.Y=(CHART_Y0 )-2;
						trianglePoint2.X=(CHART_X0 + CHART_BREITE) +13;
						trianglePoint2.Y=(CHART_Y0 )-2;
						trianglePoint3.X=(CHART_X0 + CHART_BREITE) +8;
						trianglePoint3.Y=(CHART_Y0 )+3;
						FormGDC.FillPolygon(Program.SB_TriggerLevel, trianglePoints);				// Triggerlevel im Boden
					}
					if(y_position>=FormMain.CHART_HOEHE)
					{
						// At or above the top, the third point lies above the base, so the
						// triangle points up.
						FormGDC.DrawString(TriggerIndex.ToString("0"), Program.drawFont_Reg_Latin[1], Program.SB_TriggerLevel, (CHART_X0 + CHART_BREITE) + 5, (CHART_Y0)-FormMain.CHART_HOEHE);	// Triggerlevel an der Wand
						trianglePoint1.X=(CHART_X0 + CHART_BREITE) +3;
						trianglePoint1.Y=(CHART_Y0 )-FormMain.CHART_HOEHE+2;
						trianglePoint2.X=(CHART_X0 + CHART_BREITE) +13;
						trianglePoint2.Y=(CHART_Y0-FormMain.CHART_HOEHE)+2;
						trianglePoint3.X=(CHART_X0 + CHART_BREITE) +8;
						trianglePoint3.Y=(CHART_Y0-FormMain.CHART_HOEHE)-3;
						FormGDC.FillPolygon(Program.SB_TriggerLevel, trianglePoints);				// Triggerlevel an der Decke
					}
				}
			}

			// Converts every slot of the buffer, including those past chart_buffer_pointer, though
			// only filled slots are drawn.
			for(x_position=0; x_position<FormMain.CHART_BREITE; x_position++)
				chart_buffer_int[x_position] = calc_chart_ordinate(chart_buffer_float[x_position], FormMain.CHART_HOEHE, true);
		
			// Each step joins sample x-1 to sample x. Segments fully above the trigger use the
			// trigger pen, and segments at or below it use the leak-rate pen. A segment that
			// crosses is split at the trigger height into two vertical strokes. For example, going
			// from 40 to 20 with a trigger at 30 draws 40 to 30 in the trigger pen at column x and
			// 30 to 20 in the leak-rate pen at column x+1.
			for(x_position=1; x_position<=chart_buffer_pointer && x_position<FormMain.CHART_BREITE; x_position++)
			{
				if(chart_buffer_int[x_position]>y_position && chart_buffer_int[x_position-1]>y_position)
				{
					FormGDC.DrawLine(Program.Pen_Trigger_3Pt,(CHART_X0-1)+x_position,CHART_Y0-chart_buffer_int[x_position-1],	(CHART_X0-1)+x_position+1,CHART_Y0-chart_buffer_int[x_position]);
				}
				else if(chart_buffer_int[x_position]<=y_position && chart_buffer_int[x_position-1]<=y_position)
				{
					FormGDC.DrawLine(Program.Pen_Leakrate_3Pt,(CHART_X0-1)+x_position,CHART_Y0-chart_buffer_int[x_position-1],	(CHART_X0-1)+x_position+1,CHART_Y0-chart_buffer_int[x_position]);
				}
				else if(chart_buffer_int[x_position]<=y_position && chart_buffer_int[x_position-1]>y_position)
				{
					FormGDC.DrawLine(Program.Pen_Trigger_3Pt,(CHART_X0-1)+x_position,CHART_Y0-chart_buffer_int[x_position-1],	(CHART_X0-1)+x_position,CHART_Y0-y_position);
					FormGDC.DrawLine(Program.Pen_Leakrate_3Pt,(CHART_X0-1)+x_position+1,CHART_Y0-y_position,(CHART_X0-1)+x_position+1,CHART_Y0-chart_buffer_int[x_position]);
				}
				else
				{
					FormGDC.DrawLine(Program.Pen_Leakrate_3Pt,(CHART_X0-1)+x_position,CHART_Y0-chart_buffer_int[x_position-1],	(CHART_X0-1)+x_position,CHART_Y0-y_position);
					FormGDC.DrawLine(Program.Pen_Trigger_3Pt,(CHART_X0-1)+x_position+1,CHART_Y0-y_position,(CHART_X0-1)+x_position+1,CHART_Y0-chart_buffer_int[x_position]);
				}
			}
			ResumeLayout();
		}

		/// <summary>
		/// Draws the calibration view. While a calibration mode is active, measuring states draw a
		/// 0 to 10 scale and the curve. Result, idle and error states clear the plot and set
		/// redrawCALgraph. With no active mode it only sets redrawCALgraph.
		/// </summary>
		private void init_calibration_graph()
		{
			SuspendLayout();
			FormGDC.DrawImage(Program.BitmapPanel, 0, 28);												// punzeln
			pictureBoxXachse.Visible = false;
			labelStatusLine.Visible = false;

			if (CalModeAktiv != CalibrationMode.Idle)
			{
				switch (CalibrationState)
				{
					case CalibrationStates.CAL_STATE_START:
					case CalibrationStates.CAL_STATE_WAIT_TL:
					case CalibrationStates.CAL_STATE_FIND_PEAK:
					case CalibrationStates.CAL_STATE_MEAS_TL:
					case CalibrationStates.CAL_STATE_WAIT_ZERO:
					case CalibrationStates.CAL_STATE_MEAS_ZERO:
					case CalibrationStates.CAL_STATE_WAIT:
					case CalibrationStates.CAL_STATE_WAIT_TIME_ZERO:
					case CalibrationStates.CAL_STATE_WAIT_TIME_MEAS:
					case CalibrationStates.CAL_STATE_WAIT_TL_EXT:
					case CalibrationStates.CAL_STATE_MEAS_TL_EXT:
					case CalibrationStates.CAL_STATE_WAIT_ZERO_EXT: 
					case CalibrationStates.CAL_STATE_MEAS_ZERO_EXT:
					case CalibrationStates.CAL_STATE_MEAS_AIR:
						// Both branches draw the same axes and ticks. The accu branch has no
						// numeric labels. It also sets GraphUpperLimit and resets the min/max
						// pair, so the minimum is above the maximum. It converts and draws in one
						// loop.
						if (!Param.IsAccu)
						{
							int i=0;
							FormGDC.FillRectangle(Program.SB_PanelBackground, 49, 89, 152, 102);
							FormGDC.DrawLine(Program.Pen_Axis, 49, 89, 49, 213);
							// There are ten ticks 12 px apart above CAL_GRAPH_Y0, spanning 120 px.
							for(i = 1; i <= 10; ++i)										// y-Achsenmarkierungen
								FormGDC.DrawLine(Program.Pen_Axis, 46, CAL_GRAPH_Y0 - (12) * i, 52, CAL_GRAPH_Y0 - (12) * i);

							FormGDC.DrawString("10", Program.drawFont_Reg_Latin[1], Program.SB_AxisText, 28, 82);
							FormGDC.DrawString("5", Program.drawFont_Reg_Latin[1],Program.SB_AxisText, 35, 141);
							FormGDC.DrawString("0", Program.drawFont_Reg_Latin[1], Program.SB_AxisText, 35, 201);
							FormGDC.DrawLine(Program.Pen_Axis, 46, 209, 200, 209);										// x-Achse

							// A fixed span of one decade is used for the clamp. The exponent stays
							// at or below the display maximum, and at least one above the low
							// limit unless the cap applies.
							int decadeCntMinusOne=1;
							GraphUpperLimitExp=GraphUpperLimitExp>LeakrateLimitHighDsp.Expn?LeakrateLimitHighDsp.Expn:((GraphUpperLimitExp-decadeCntMinusOne<LeakrateLimitLow.Expn)?(LeakrateLimitLow.Expn+decadeCntMinusOne):GraphUpperLimitExp);

							for(i = 0; i < CHART_BREITE; i++)
								chart_buffer_int[i] = calibrate_calc_chart_ordinate(chart_buffer_float[i]);

							// Only samples up to chart_buffer_pointer are joined, and never beyond
							// the buffer width.
							for(i = 1; i <= chart_buffer_pointer && i < CHART_BREITE; i++)
								FormGDC.DrawLine(LDS3000RC.Program.Pen_Leakrate_3Pt,(CAL_GRAPH_X0-1)+i,CAL_GRAPH_Y0-chart_buffer_int[i-1],(CAL_GRAPH_X0-1)+i+1,CAL_GRAPH_Y0-chart_buffer_int[i]);
						}
						else
						{
							int i=0;
							FormGDC.FillRectangle(Program.SB_PanelBackground, 49, 89, 152, 102);
							FormGDC.DrawLine(Program.Pen_Axis, 49, 89, 49, 213);
							for(i = 1; i <= 10; ++i)										// y-Achsenmarkierungen
								FormGDC.DrawLine(Program.Pen_Axis, 46, CAL_GRAPH_Y0 - (12) * i, 52, CAL_GRAPH_Y0 - (12) * i);

							FormGDC.DrawLine(Program.Pen_Axis, 46, 209, 200, 209);										// x-Achse

							int decadeCntMinusOne=1;
							GraphUpperLimitExp=GraphUpperLimitExp>LeakrateLimitHighDsp.Expn?LeakrateLimitHighDsp.Expn:((GraphUpperLimitExp-decadeCntMinusOne<LeakrateLimitLow.Expn)?(LeakrateLimitLow.Expn+decadeCntMinusOne):GraphUpperLimitExp);

							GraphUpperLimit=System.Math.Pow(10, GraphUpperLimitExp);
							chart_buffer_float_min=1; 
							chart_buffer_float_max=-1; 
							for(i = 0; i < CHART_BREITE; i++)
							{
								chart_buffer_int[i] = calibrate_calc_chart_ordinate(chart_buffer_float[i]);
								// The same bounds as the separate loop in the other branch: skip
								// index 0 and stop at chart_buffer_pointer.
								if(i > 0 && i <= chart_buffer_pointer)
									FormGDC.DrawLine(Program.Pen_Leakrate_3Pt,(CAL_GRAPH_X0-1)+i,CAL_GRAPH_Y0-chart_buffer_int[i-1],(CAL_GRAPH_X0-1)+i+1,CAL_GRAPH_Y0-chart_buffer_int[i]);
							}
						}
						break;


					// These states show no curve. The plot area is cleared and redrawCALgraph is
					// set so the view gets repainted.
					case CalibrationStates.CAL_STATE_IDLE:
					case CalibrationStates.CAL_STATE_WAIT_RESULT:
					case CalibrationStates.CAL_STATE_SHOW_RESULT:
					case CalibrationStates.CAL_STATE_WAIT_PROOF_RESULT:
					case CalibrationStates.CAL_STATE_SHOW_PROOF_RESULT:
					case CalibrationStates.CAL_STATE_SHOW_ERROR:
						FormGDC.FillRectangle(Program.SB_PanelBackground, 49, 89, 152, 102);
						if(!redrawCALgraph)
							redrawCALgraph = true;
						break;
				}
			}
			else
			{
				if(!redrawCALgraph)
					redrawCALgraph = true;
			}
			ResumeLayout();
		}

		/// <summary>
		/// Prepares the bar view: its frame, the unit text label and the decade scale along the x
		/// axis. The bar itself is not drawn here.
		/// </summary>
		private void init_bar_graph()
		{
			int decadeCntMinusOne;

			decadeCntMinusOne = GetDecadeCnt();

			TriggerFlagOld = !TriggerFlag;
			labelMal10.Text = "·10";

			FormGDC.DrawImage(Program.BitmapPanel, 0, 28);
			pictureBoxXachse.Visible = false;
			labelStatusLine.Visible = true;

			// The frame spans x 19 to 221, enclosing the scale lines drawn from x 20 to 220.
			FormGDC.DrawRectangle(Program.Pen_Axis, 19, 169, 202, 37);								// graphische Leckrate (Balken von 10 bis 10^-6 mbar.l/s)

			pictureBoxYachse.Visible = false;
			// Unlike the time chart, the unit is shown as label text, and the y-axis image is
			// hidden.
			labelLrUnit.Text = CalculateUnit.GetLeakUnitString(
				Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC);
			if(Settings.GraphShowValue)
			{
				labelLrUnit.Visible = true;
			}
			else
			{
				labelLrUnit.Visible = false;
			}

			GraphUpperLimitExp=GraphUpperLimitExp>LeakrateLimitHighDsp.Expn?LeakrateLimitHighDsp.Expn:((GraphUpperLimitExp-decadeCntMinusOne<LeakrateLimitLow.Expn)?(LeakrateLimitLow.Expn+decadeCntMinusOne):GraphUpperLimitExp);
			int LimitHigh=GraphUpperLimitExp;
			int LimitLow=GraphUpperLimitExp-decadeCntMinusOne;
			//y-Achsenskalierung: von 0 bis 10^x (normal bis maximal)

			if (Settings.LogOrdinateScale)
			{
				if(Settings.GraphShowValue)
				{
					string strLimitUpper, strLimitLower;
					strLimitLower=LimitLow.ToString("+#;-#; 0");
					// The lower exponent label sits at the left end of the bar and the upper one
					// at the right end.
					FormGDC.DrawString("10", Program.drawFont_Reg_Latin[1], Program.SB_AxisText, 9, 221);
					FormGDC.DrawString(strLimitLower, Program.drawFont_Reg_Latin[1], Program.SB_AxisText, 20, 210);

					strLimitUpper=LimitHigh.ToString("+#;-#; 0");
					FormGDC.DrawString("10", Program.drawFont_Reg_Latin[1], Program.SB_AxisText, 204, 221);
					FormGDC.DrawString(strLimitUpper, Program.drawFont_Reg_Latin[1], Program.SB_AxisText, 215, 210);
				}
				// The decade lines are spread over 200 px by integer division. With 5 decades they
				// are 40 px apart, and decadeCntMinusOne must not be zero.
				for(int i = 0; i <= decadeCntMinusOne; ++i)										// y-Achsenmarkierungen
					FormGDC.DrawLine(Program.Pen_Axis, 20 + (200 / decadeCntMinusOne) * i, PROGRESS_BAR_Y0, 20 + (200 / decadeCntMinusOne) * i, CAL_GRAPH_Y0);
			}
			else
			{
				if(Settings.GraphShowValue)
				{
					FormGDC.DrawString("0", Program.drawFont_Reg_Latin[1], Program.SB_AxisText, 15, 210);
					string strLimitUpper =LimitHigh.ToString("+#;-#; 0");
					FormGDC.DrawString("10", Program.drawFont_Reg_Latin[1], Program.SB_AxisText, 204, 221);
					FormGDC.DrawString(strLimitUpper, Program.drawFont_Reg_Latin[1], Program.SB_AxisText, 215, 210);
				}
				FormGDC.DrawLine(Program.Pen_Axis, 20, PROGRESS_BAR_Y0, 20, CAL_GRAPH_Y0);
				FormGDC.DrawLine(Program.Pen_Axis, 220, PROGRESS_BAR_Y0, 220, CAL_GRAPH_Y0);
			}
			UpdateTrigger();
		}
		#endregion update(grafische Ausgabe)-funktionen


		/// <summary>
		/// Draws one tick of the current view by calling the update method for GraphState. Any
		/// state not listed only suspends and resumes layout.
		/// </summary>
		private void update_graph() // welcher grafische Bereich wird zur Anzeige verwendet? u = update
		{
			SuspendLayout();
			switch (GraphState)
			{
				case GraphStates.INITIALISATION:
					update_GraphState_INITIALISATION();
					break;
				case GraphStates.RUNUP:
					update_GraphState_RUNUP();
					break;
				case GraphStates.STANDBY:
					update_GraphState_STANDBY();
					break;
				case GraphStates.BAR_GRAPH:
					update_GraphState_BARGRAPH();
					break;
				case GraphStates.Q_T_GRAPH:
					update_GraphState_Q_T_GRAPH();
					break;
				case GraphStates.CALIBRATION:
					update_GraphState_CALIBRATION();
					break;
				case GraphStates.ERROR:
				case GraphStates.WARNING:
					update_GraphState_ERROR();
					break;
			}
			ResumeLayout();
		}

		/// <summary>
		/// Runs when the start-up sequence passes FINISH_INIT. It sets the clock from the device,
		/// settles the user level, syncs settings and checks software versions, which may raise
		/// message boxes.
		/// </summary>
		private void InitialisationStateFinishOnce()
		{
			Subroutines.SetRTCfromParamDateTime();
			FormMain.UserLevel PWlevel = Param.GetKeyUserLevel();
			// The user level is only raised here, never lowered. It goes first to the key's level,
			// then to each of levels 1 to 3 whose stored setting equals the fixed string compared.
			if((int) ActiveUserLevel < (int) PWlevel)
				ActiveUserLevel = PWlevel;
			if(Settings.UserLevel1=="0000" && (int) ActiveUserLevel < 1)
				ActiveUserLevel=FormMain.UserLevel.LEVEL1_OPERATOR;
			if(Settings.UserLevel2=="0000" && (int) ActiveUserLevel < 2 )
				ActiveUserLevel=FormMain.UserLevel.LEVEL2_SUPERVISOR;
			if(Settings.UserLevel3=="0000" && (int) ActiveUserLevel < 3 )
				ActiveUserLevel=FormMain.UserLevel.LEVEL3_INTEGRATOR;

			if(Param.IsRalleria)
			{
				// The pressure unit from the device is copied into the settings and saved only
				// when it differs.
				if(Param.PressureUnit.Val[0]!=Settings.PressureUnitDisp)
				{
					Settings.PressureUnitDisp=Param.PressureUnit.Val[0];
					Settings.WriteSettingsToXml();
				}
			}
			if((int)Favorite.FavMode==0)
			{
				Favorite.SetFavoritesToDefault((Param.CompatibilityModeValues)Param.CompatibilityMode.Val[0],true);
			}
			// Builds the device version from the three parts reported in SWVersionMSB, for the
			// checks below.
			Program.actualMSBVersion=new System.Version((int)Param.SWVersionMSB.Val[0],(int)Param.SWVersionMSB.Val[1],(int)Param.SWVersionMSB.Val[2]);
			// If a USB stick is already present, its removal and plug handling run again with the
			// device data now loaded.
			if (bUSBPlugged)
			{
				USBStickRemoved();
				USBStickPlugged();
			}
			// A TMPTempBottom value that is not consistent is taken to mean the Tellerix TMP
			// variant.
			if(Param.TMPTempBottom.bConsistent)
				Param.IsTellerixTMP=false;
			else
				Param.IsTellerixTMP=true;
			string msg;
			// A non-zero build number in either this program's version or the device version shows
			// the preview warning.
			if(	Program.myVersion.Build!=0 || Program.actualMSBVersion.Build!=0)
			{
				msg="Preview version.\nNot for sale!";
				FormMsg.ShowBox(StringRes.Get("Warning"),msg, ContentAlignment.TopCenter, false);
			}
			if(!Param.IsSL3000)
			{
				// If any part of the sniffer probe version is non-zero and the user confirms,
				// compatibility mode 3 is written as a fast command.
				if(Param.SWVersionSnifferProbe.Val[0]!=0
					|| Param.SWVersionSnifferProbe.Val[1]!=0
					|| Param.SWVersionSnifferProbe.Val[2]!=0)
				{
					if(FormMsg.ShowBox(StringRes.Get("Message"),
						StringRes.Get("MSG_SwitchToSL3000Mode"), true)==DialogResult.OK)
					{
						Param.CompatibilityMode.ValSet[0]=3;
						WriteCommand2Queue(Param.CompatibilityMode.CmdNo, CmdCodes.WRITE_VALUE,CmdModes.FAST);
					}
				}
			}
			// The expected device version depends on the variant. A lower actual version gives a
			// warning with both versions.
			System.Version expecting;
			if(Param.IsSlimFast)
			{
				expecting=Program.expectedMSBliteVersion;
			}
			else if(Param.IsZenridor)
			{
				expecting = Program.expectedMSBZenridorVersion;
			}
			else
			{
				expecting = Program.expectedMSBVersion;
			}
			if(Program.CompareSoftwareVersions(Program.actualMSBVersion,expecting )<0)
			{
				string strFormat=StringRes.Get("MSG_CheckSWversionMSBold");
				// Versions print with three parts only when the build is non-zero. For example,
				// 2.1.0 becomes "V2.1" and 2.1.3 becomes "V2.1.3".
				if(Program.actualMSBVersion.Build>0)
				{
					msg=String.Format(strFormat, ("V"+Program.actualMSBVersion.ToString(3)));
				}
				else
				{
					msg=String.Format(strFormat, ("V"+Program.actualMSBVersion.ToString(2)));
				}
				msg+="\n";
				strFormat=StringRes.Get("MSG_CheckSWversionMSBrecommended");

				if(expecting.Build>0)
				{
					msg+=String.Format(strFormat, ("V"+expecting.ToString(3)));
				}
				else
				{
					msg+=String.Format(strFormat, ("V"+expecting.ToString(2)));
				}
				FormMsg.ShowBox(StringRes.Get("Warning"),msg, false);
			}
		}

		/// <summary>
		/// Each REQUEST state waits for a connected wire, sends a batch of reads or writes and
		/// advances. Each WAITING state advances once CommandQueueNormal is empty. Because steps
		/// use += 1, the enum order defines the sequence. A progress bar proportional to the state
		/// is redrawn on every call.
		/// </summary>
		private void update_GraphState_INITIALISATION()
		{
			switch (InitialisationState)
			{
				case InitialisationStates.NO_CONNECTION:
					if (ConnectStateWire == ConnectStates.CONNECTED)
					{
						UpdateBalken();
						InitialisationState += 1;
						GetAllInfo();
						Invalidate();
					}
					break;
				case InitialisationStates.WAITING_FOR_INFO:
					UpdateBalken();
					if (CommandQueueNormal.Count < 1)
						InitialisationState += 1;
					break;
				case InitialisationStates.REQUEST_MIN:
					if (ConnectStateWire == ConnectStates.CONNECTED)
					{
						UpdateBalken();
						InitialisationState += 1;
						GetAllMin();
					}
					break;
				case InitialisationStates.WAITING_FOR_MIN:
					UpdateBalken();
					if (CommandQueueNormal.Count < 1)
						InitialisationState += 1;
					break;
				case InitialisationStates.REQUEST_MAX:
					if (ConnectStateWire == ConnectStates.CONNECTED)
					{
						UpdateBalken();
						InitialisationState += 1;
						GetAllMax();
					}
					break;
				case InitialisationStates.WAITING_FOR_MAX:
					UpdateBalken();
					if (CommandQueueNormal.Count < 1)
					{
						InitialisationState += 1;
						// Min/max checking runs as soon as the maximum values have been received,
						// before the defaults are requested.
						CheckValueMinMax();
					}
					break;
				case InitialisationStates.REQUEST_DEF:
					if (ConnectStateWire == ConnectStates.CONNECTED)
					{
						UpdateBalken();
						InitialisationState += 1;
						GetAllDefault();
					}
					break;
				case InitialisationStates.WAITING_FOR_DEF:
					UpdateBalken();
					if (CommandQueueNormal.Count < 1)
						InitialisationState += 1;
					break;
				case InitialisationStates.REQUEST_VALUES:
					if (ConnectStateWire == ConnectStates.CONNECTED)
					{
						UpdateBalken();
						InitialisationState += 1;
						GetAllValues();
					}
					break;
				case InitialisationStates.WAITING_FOR_VALUES:
						UpdateBalken();
						if (CommandQueueNormal.Count < 1)
							InitialisationState += 1;
						break;
				case InitialisationStates.WRITE_INFO:
					if (ConnectStateWire == ConnectStates.CONNECTED)
					{
						UpdateBalken();
						InitialisationState += 1;
						WriteAllInfoValues();
					}
					break;
				case InitialisationStates.FINISH_INIT:
					if (ConnectStateWire == ConnectStates.CONNECTED)
					{
						UpdateBalken();
						InitialisationState += 1;
						InitialisationStateFinishOnce();
					}
					break;
				case InitialisationStates.READY:
					// LDStateChangeLocked is cleared here, so the end-of-init actions run once
					// even though READY is visited on every tick.
					if(LDStateChangeLocked)
					{
						timerBalken.Enabled = false;
						LDStateChangeLocked = false;
						pictureBoxLeft.Invalidate();
						pictureBoxMiddle.Invalidate();
						pictureBoxRight.Invalidate();
						Invalidate();
						CommunicationState = CommunicationStates.INIT_END;
					}
					break;
				default:
					// Any unexpected state restarts the sequence from NO_CONNECTION.
					InitialisationState=InitialisationStates.NO_CONNECTION;
					break;
			}
			FormGDC.FillRectangle(Program.SB_PanelBackground, 27, PROGRESS_BAR_Y0, 186, 20);

			int progressbarwidth = 0;
			// Width is state times 186 divided by READY, in unsigned integer arithmetic. For
			// example, state 7 of 14 gives 93 px. The cap keeps states past READY inside the 186
			// px track.
			progressbarwidth = Convert.ToUInt16(Convert.ToUInt32(InitialisationState) * Convert.ToUInt32(186) / Convert.ToUInt32(InitialisationStates.READY));
				if (progressbarwidth > 186) progressbarwidth = 186;

			FormGDC.FillRectangle(Program.SB_ProgressBar, 27, PROGRESS_BAR_Y0, progressbarwidth, 20);
		}

	}
}
