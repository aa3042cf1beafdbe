/*
 * Renders the calibration screen of the main form and also steps the calibration sequence forward,
 * one step per call. Each call queues a read of the calibration state, draws into the off-screen
 * bitmap through offScreenDC, and copies strips of that bitmap to the form through FormGDC: a
 * title for CalModeAktiv, a status line, and a body chosen by CalibrationState. Depending on the
 * state, the body shows a message box or a leak-rate graph drawn segment by segment with
 * countdowns, or it polls device parameters, or it shows old and new results. Polling uses a
 * request-then-check handshake on ReceivedFlagEnable and ReceivedFlag. Because the method changes
 * CalibrationState itself, progress depends on it being called again; fields such as
 * redrawCALgraph, executeNextStepOnce and the *Old snapshots carry state between calls.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace LDS3000RC
{
	public partial class FormMain : Form
	{
		// ---------------------------------------------------------------------------
		//
		// update the front end with the selected calibration mode.
		// ---------------------------------------------------------------------------
		private void update_GraphState_CALIBRATION()
		{
			// Height of the state box at (28, 85) that is 174 pixels wide. It bounds the CalMate
			// message box and the area cleared on entry to the wait-result states; the idle/error
			// branch clears the same area with the literal 130.
			const int STATE_AREA_HEIGHT = 130;

			// State READ
			WriteCommand2Queue(CmdNos.CMD0260_StateCalibration, CmdCodes.READ_VALUE, CmdModes.FAST);

			// The state read above is queued even when there is nothing to draw into. `is Bitmap`
			// is also false for null, so the method returns before any drawing until the
			// off-screen bitmap exists.
			if (!(offScreenBmp is Bitmap)) return;

			// Reused for each strip copied from offScreenBmp to the form; only the width and the
			// number of rows copied change.
			Rectangle SrcRect;
			// Scratch text shared by the branches below. It is always assigned before it is drawn
			// in the branch that uses it.
			string TextLines;

			// The enabled state of the right button on entry. It is compared at the end so the
			// button is repainted only when some branch changed it.
			bool OldRightEnabled = pictureBoxRight.Enabled;

			//Display calibration mode
			offScreenDC.Clear(Program.PanelBackgroundColor);
			{
				// The title is centred at (110, 10) on a freshly cleared panel background. Modes
				// with no case here, such as Idle, get an empty title area. The MachineFactor
				// title also depends on sniffer mode, and both proof modes share one title.
				switch (CalModeAktiv)
				{
					case CalibrationMode.Internal:
						offScreenDC.DrawString(StringRes.Get("CAL_INTERN"), Program.drawFont_Bold[5], Program.SB_White, 110, 10, Program.strFormatCenterCenter);
						break;

					case CalibrationMode.External:
						offScreenDC.DrawString(StringRes.Get("CAL_EXTERN"), Program.drawFont_Bold[5], Program.SB_White, 110, 10, Program.strFormatCenterCenter);
						break;

					case CalibrationMode.Dynamic:
						offScreenDC.DrawString(StringRes.Get("CAL_DYN"), Program.drawFont_Bold[5], Program.SB_White, 110, 10, Program.strFormatCenterCenter);
						break;

					case CalibrationMode.MachineFactor:
						if (Param.IsModeSniffer)
							offScreenDC.DrawString(StringRes.Get("CAL_SNIFFER"), Program.drawFont_Bold[5], Program.SB_White, 110, 10, Program.strFormatCenterCenter);
						else
							offScreenDC.DrawString(StringRes.Get("CAL_MACHINE"), Program.drawFont_Bold[5], Program.SB_White, 110, 10, Program.strFormatCenterCenter);
						break;

					case CalibrationMode.ProofInt:
					case CalibrationMode.ProofExt:
						offScreenDC.DrawString(StringRes.Get("CAL_PROOF"), Program.drawFont_Bold[5], Program.SB_White, 110, 10, Program.strFormatCenterCenter);
						break;

					case CalibrationMode.Air:
						offScreenDC.DrawString(StringRes.Get("CAL_AIR"), Program.drawFont_Bold[5], Program.SB_White, 110, 10, Program.strFormatCenterCenter);
						break;

					case CalibrationMode.Peakfind:
						offScreenDC.DrawString(StringRes.Get("CAL_PEAKFIND"), Program.drawFont_Bold[5], Program.SB_White, 110, 10, Program.strFormatCenterCenter);
						break;

					case CalibrationMode.Zero:
						offScreenDC.DrawString(StringRes.Get("ZeroAQ"), Program.drawFont_Bold[5], Program.SB_White, 110, 10, Program.strFormatCenterCenter);
						break;

					case CalibrationMode.CalMateCal:
						offScreenDC.DrawString(StringRes.Get("CAL_CALMATE_CAL"), Program.drawFont_Bold[5], Program.SB_White, 110, 10, Program.strFormatCenterCenter);
						break;

					case CalibrationMode.CalMateProof:
						offScreenDC.DrawString(StringRes.Get("CAL_CALMATE_PROOF"), Program.drawFont_Bold[5], Program.SB_White, 110, 10, Program.strFormatCenterCenter);
						break;

					case CalibrationMode.CalModeGeneral:
						offScreenDC.DrawString(StringRes.Get("CAL"), Program.drawFont_Bold[5], Program.SB_White, 110, 10, Program.strFormatCenterCenter);
						break;
				}
			}

			// Calibration State
			if (CalibrationState != CalibrationStates.CAL_STATE_SHOW_ERROR)
			{
				// The status line under the title at y = 33. While results are awaited or shown,
				// the text comes from the device's StateCalibration value, not from the local
				// CalibrationState.
				if (CalibrationState == CalibrationStates.CAL_STATE_WAIT_PROOF_RESULT || CalibrationState == CalibrationStates.CAL_STATE_SHOW_PROOF_RESULT)
				{
					// Casts the first StateCalibration byte to the state enum.
					// GetCalibrationStateText turns it into display text.
					var txt = GetCalibrationStateText((Param.StateCalibrationValues)Param.StateCalibration.Val[0]);
					offScreenDC.DrawString(txt, Program.drawFont_Reg[1], Program.SB_Caption, 110, 33, Program.strFormatCenterCenter);
				}
				else if (CalibrationState == CalibrationStates.CAL_STATE_WAIT_RESULT || CalibrationState == CalibrationStates.CAL_STATE_SHOW_RESULT)
				{
					// Same source as the proof-result branch above, used for ordinary calibration
					// results.
					var txt = GetCalibrationStateText((Param.StateCalibrationValues)Param.StateCalibration.Val[0]);
					offScreenDC.DrawString(txt, Program.drawFont_Reg[1], Program.SB_Caption, 110, 33, Program.strFormatCenterCenter);
				}
				else if (Param.IsAccu)
				{
					//prevent default handling in combination with AQ, where these states appear as defined states in CalModeSequenceAQ
					//deactivating these lines would cause a "CAL_WAIT" display
					if (CalibrationState != CalibrationStates.CAL_STATE_WAIT_TL && CalibrationState != CalibrationStates.CAL_STATE_WAIT_ZERO)
					{
						// In chamber (IsAccu) mode the zero-measurement state is shown with its
						// own resource text instead of the generic state name.
						if (CalibrationState == CalibrationStates.CAL_STATE_MEAS_ZERO)
						{
							offScreenDC.DrawString(StringRes.Get("AmplifierTest"), Program.drawFont_Reg[1], Program.SB_Caption, 110, 33, Program.strFormatCenterCenter);
						}
						else
						{
							// The enum value is converted to its member name, for example
							// "CAL_STATE_MEAS_TL", and that name is used directly as the resource
							// key.
							offScreenDC.DrawString(StringRes.Get("" + CalibrationState), Program.drawFont_Reg[1], Program.SB_Caption, 110, 33, Program.strFormatCenterCenter);
						}
					}
				}
				else if (CalModeAktiv == CalibrationMode.CalModeGeneral)
				{
					// In the general calibration mode the status always mirrors the device state,
					// whatever the local CalibrationState is.
					var txt = GetCalibrationStateText((Param.StateCalibrationValues)Param.StateCalibration.Val[0]);
					offScreenDC.DrawString(txt, Program.drawFont_Reg[1], Program.SB_Caption, 110, 33, Program.strFormatCenterCenter);
				}
				else
				{
					// Default status: the resource text keyed by the local state's enum name, as
					// in the chamber branch.
					offScreenDC.DrawString(StringRes.Get("" + CalibrationState), Program.drawFont_Reg[1], Program.SB_Caption, 110, 33, Program.strFormatCenterCenter);
				}
			}
			else
			{
				// In the error state the device's state text is drawn in red, so the error reason
				// comes from the device and not from the local state.
				var txt = GetCalibrationStateText((Param.StateCalibrationValues)Param.StateCalibration.Val[0]);
				offScreenDC.DrawString(txt, Program.drawFont_Reg[1], Program.SB_Red, 110, 33, Program.strFormatCenterCenter);
			}

			// Copies the top 42 rows (title plus status line) of the bitmap to the form at (10,
			// 40). It must run before the body code below clears the bitmap again.
			SrcRect = new Rectangle(0, 0, CHART_Y0, 42);
			FormGDC.DrawImage(offScreenBmp, 10, 40, SrcRect, GraphicsUnit.Pixel);

			// Array slot of the current mass in the per-mass parameter arrays (calibration factor,
			// machine factor, external test leak). It is captured once and used both to snapshot
			// old values and to display new ones.
			int MassIndex = Param.GetMassArrayIndexFromValue(Param.Mass.Val[0]);

			//Display Calibration State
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
					// Active measuring and waiting states. CalMate modes replace the graph with a
					// text box; the other modes extend the leak-rate graph once data exists.
					if (CalModeAktiv == CalibrationMode.CalMateCal || CalModeAktiv == CalibrationMode.CalMateProof)
					{
						//Display Message in a box above the graph
						offScreenDC.Clear(Program.PanelBackgroundColor);
						// Only these CalMate states get instructions. Every other active state
						// gets an empty text, which blanks the box.
						if (CalibrationState == CalibrationStates.CAL_STATE_START || CalibrationState == CalibrationStates.CAL_STATE_WAIT_TL_EXT ||
							CalibrationState == CalibrationStates.CAL_STATE_FIND_PEAK || CalibrationState == CalibrationStates.CAL_STATE_MEAS_TL_EXT ||
							CalibrationState == CalibrationStates.CAL_STATE_WAIT_ZERO_EXT || CalibrationState == CalibrationStates.CAL_STATE_MEAS_ZERO_EXT)
						{
							// Disables the right button while the CalMate box shows an
							// instruction. The end-of-method check then repaints it.
							pictureBoxRight.Enabled = false;

							if (CalibrationState == CalibrationStates.CAL_STATE_MEAS_ZERO_EXT)
							{
								TextLines = StringRes.Get("MSG_CAL_MeasAirSL3000");
							}
							else if (CalibrationState == CalibrationStates.CAL_STATE_WAIT_ZERO_EXT)
							{
								TextLines = StringRes.Get("MSG_CAL_WaitZeroSL3000");
							}
							else
							{
								TextLines = StringRes.Get("MSG_CAL_WaitTestleakSL3000");
							}
						}
						else
						{
							TextLines = "";
						}
						// Wraps the text to the 174-pixel box width. At most 4 lines are drawn, at
						// y = 30, 60, 90 and 120 (30 + 30 × index), all inside the 130-pixel state
						// box and centred at x = 87.
						var TextLinesArray = Subroutines.SplitToMultilineText(TextLines, 174, offScreenDC, Program.drawFont_Bold[6]);
						int LineCount = 4;
						if (TextLinesArray.Length < LineCount)
							LineCount = TextLinesArray.Length;
						for (int TextLinesIndex = 0; TextLinesIndex < LineCount; TextLinesIndex++)
						{
							offScreenDC.DrawString(TextLinesArray[TextLinesIndex], Program.drawFont_Bold[6], Program.SB_White, 174 / 2, 30 + 30 * TextLinesIndex, Program.strFormatCenterCenter);
						}
						// Copies the 174 × 130 box to the form at (28, 85), the same rectangle the
						// graph and the cleared state area use.
						SrcRect = new Rectangle(0, 0, 174, STATE_AREA_HEIGHT);
						FormGDC.DrawImage(offScreenBmp, 28, 85, SrcRect, GraphicsUnit.Pixel);
						// The box has painted over the graph area, so the next graph pass must
						// start with a full init_calibration_graph instead of adding one segment.
						if (!redrawCALgraph)
						{
							redrawCALgraph = true;
						}
					}
					//Display Graph
					else if (chart_buffer_pointer > 0 && TelegramReceived > 0)
					{
						// A full redraw happens once after anything else has painted over the
						// area. After that, each call adds only the newest segment.
						if (redrawCALgraph)
						{
							init_calibration_graph();
							redrawCALgraph = false;
						}
						else
						{
							// Joins buffer points p-1 and p, with x offset from CAL_GRAPH_X0 and y
							// drawn upward from CAL_GRAPH_Y0. For p = 5 it draws from (X0+4,
							// Y0−buf[4]) to (X0+5, Y0−buf[5]); the p > 0 check above keeps index
							// p-1 valid.
							FormGDC.DrawLine(Program.Pen_Leakrate_3Pt, CAL_GRAPH_X0 + chart_buffer_pointer - 1, CAL_GRAPH_Y0 - chart_buffer_int[chart_buffer_pointer - 1],
												 CAL_GRAPH_X0 + chart_buffer_pointer, CAL_GRAPH_Y0 - chart_buffer_int[chart_buffer_pointer]
											);
						}
					}

					//Display Notifications
					if (CalModeAktiv == CalibrationMode.External || CalModeAktiv == CalibrationMode.Dynamic || CalModeAktiv == CalibrationMode.ProofExt ||
						CalModeAktiv == CalibrationMode.Peakfind || CalModeAktiv == CalibrationMode.Zero ||
						CalModeAktiv == CalibrationMode.CalMateCal || CalModeAktiv == CalibrationMode.CalMateProof)
					{

						// The notification area is two 14-row strips: the first is drawn on the
						// panel background and copied to y = 224, the second on the form
						// background and copied to y = 244. Each strip is cleared before drawing
						// so old text does not remain.
						offScreenDC.Clear(Program.PanelBackgroundColor);
						if (CalibrationState == CalibrationStates.CAL_STATE_WAIT_TL || CalibrationState == CalibrationStates.CAL_STATE_WAIT)
						{
							if (Param.IsModeSniffer)
								offScreenDC.DrawString(StringRes.Get("MSG_CAL_WaitTestleakSL3000"), Program.drawFont_Bold[1], Program.SB_White, 110, 6, Program.strFormatCenterCenter);
							else if (Param.IsAccu) // Chamber
								offScreenDC.DrawString(StringRes.Get(CalModeAktiv == CalibrationMode.External ? "MSG_CAL_WaitTestleakAQ" : "MSG_CAL_WaitZeroAQ"), Program.drawFont_Bold[1], Program.SB_White, 110, 6, Program.strFormatCenterCenter);
							else
								offScreenDC.DrawString(StringRes.Get("MSG_CAL_WaitTestleak"), Program.drawFont_Bold[1], Program.SB_White, 110, 6, Program.strFormatCenterCenter);
						}
						else if (CalibrationState == CalibrationStates.CAL_STATE_WAIT_TIME_MEAS)
						{
							// Remaining wait time, EndzeitWait minus Timer_msCount, divided by
							// ButtonLongPressTime. While it is above 0 a countdown is shown and
							// the button stays disabled.
							var DelayTimeInSeconds = (EndzeitWait - Timer_msCount) / ButtonLongPressTime;
							// In AQ2 compatibility mode the end of the measurement wait only
							// re-enables the button. Otherwise the calibration is started
							// automatically below.
							if (Param.IsCompModeAQ2)
							{
								if (DelayTimeInSeconds > 0)
								{
									pictureBoxRight.Enabled = false;
									// Set on every countdown pass, so the end-of-wait action
									// further down fires exactly once, on the first call after the
									// countdown reaches 0.
									executeNextStepOnce = true;

									TextLines = StringRes.Get("MSG_CAL_TimeRemaining");
									TextLines += DelayTimeInSeconds;
									TextLines += " sec";
									offScreenDC.DrawString(TextLines, Program.drawFont_Bold[1], Program.SB_White, 110, 6, Program.strFormatCenterCenter);
								}
								else
								{
									if (executeNextStepOnce)
									{
										// Cleared first so later calls, which still see a delay of
										// 0 or less, do not repeat the transition.
										executeNextStepOnce = false;
										//continue
										pictureBoxRight.Enabled = true;
									}
								}
							}
							else
							{
								DelayTimeInSeconds = (EndzeitWait - Timer_msCount) / ButtonLongPressTime;
								if (DelayTimeInSeconds > 0)
								{
									pictureBoxRight.Enabled = false;
									executeNextStepOnce = true;

									TextLines = StringRes.Get("MSG_CAL_TimeRemaining");
									TextLines += DelayTimeInSeconds;
									TextLines += " sec";
									offScreenDC.DrawString(TextLines, Program.drawFont_Bold[1], Program.SB_White, 110, 6, Program.strFormatCenterCenter);
								}
								else
								{
									if (executeNextStepOnce)
									{
										executeNextStepOnce = false;
										//continue 
										pictureBoxRight.Enabled = true;
										// Resets the graph's upper limit before the measurement
										// starts. It then writes the active mode number as the
										// start-calibration value and queues that write.
										GraphUpperLimitExpLeak = GraphUpperLimitExp;    // Leakrate-Graph: Automatic increasing of the upper limit for the start-up
										Param.StartCalibration.ValSet[0] = (byte)CalModeAktiv;
										WriteCommand2Queue(Param.StartCalibration.CmdNo, CmdCodes.WRITE_VALUE, CmdModes.FAST);
									}
								}
							}
						}
						else if (CalibrationState == CalibrationStates.CAL_STATE_WAIT_TIME_ZERO)
						{
							// Zero-wait countdown. The same once-only pattern on
							// executeNextStepOnce applies, but the end action depends on mode.
							var DelayTimeInSeconds = (EndzeitWait - Timer_msCount) / ButtonLongPressTime;
							if (Param.IsCompModeAQ2)
							{
								if (DelayTimeInSeconds > 0)
								{
									pictureBoxRight.Enabled = false;
									executeNextStepOnce = true;

									TextLines = StringRes.Get("MSG_CAL_TimeRemaining");
									TextLines += DelayTimeInSeconds;
									TextLines += " sec";

									offScreenDC.DrawString(TextLines, Program.drawFont_Bold[1], Program.SB_White, 110, 6, Program.strFormatCenterCenter);
								}
								else
								{
									//on DelayTimeInSeconds == 0 (only once, as flag is cleared after done)
									if (executeNextStepOnce)
									{
										executeNextStepOnce = false;
										//continue
										pictureBoxRight.Enabled = true;
										GraphUpperLimitExpLeak = GraphUpperLimitExp;    // Leakrate-Graph: Automatic increasing of the upper limit for the start-up
										// In AQ2 mode the end of the zero wait is acknowledged to
										// the device by writing 1 to CALAck.
										Param.CALAck.ValSet[0] = 1;
										WriteCommand2Queue(Param.CALAck.CmdNo, CmdCodes.WRITE_VALUE, CmdModes.FAST);
									}
								}
							}
							else
							{
								//show remaining time when time is waiting
								if (DelayTimeInSeconds > 0)
								{
									pictureBoxRight.Enabled = false;
									executeNextStepOnce = true;

									TextLines = StringRes.Get("MSG_CAL_TimeRemaining");
									TextLines += DelayTimeInSeconds;
									TextLines += " sec";
									offScreenDC.DrawString(TextLines, Program.drawFont_Bold[1], Program.SB_White, 110, 6, Program.strFormatCenterCenter);
								}
								else
								{
									//on DelayTimeInSeconds == 0 (only once, as flag is cleared after done)
									if (executeNextStepOnce)
									{
										executeNextStepOnce = false;
										//continue 

										if (CalModeAktiv == CalibrationMode.Zero)
										{
											// In Zero mode the zeroing is switched on, and the
											// local state jumps straight to MEAS_ZERO. The next
											// call then handles the measurement branch instead of
											// this countdown.
											Param.ZeroOnOff.ValSet[0] = 1;
											WriteCommand2Queue(Param.ZeroOnOff.CmdNo, CmdCodes.WRITE_VALUE, CmdModes.FAST);
											CalibrationState = CalibrationStates.CAL_STATE_MEAS_ZERO;
										}
										else
										{
											// In the other modes the end of the wait is
											// acknowledged with CALAck = 1, and the device drives
											// the next state.
											Param.CALAck.ValSet[0] = 1;
											WriteCommand2Queue(Param.CALAck.CmdNo, CmdCodes.WRITE_VALUE, CmdModes.FAST);
										}
									}
								}
							}
						}
						//Air / Purge / Zero / Cal
						else if (Param.IsAccu && !Param.IsCal /*Air*/ && CalibrationState == CalibrationStates.CAL_STATE_WAIT_ZERO)
						{
							//for discrete steps userinput via button is necessary (Air)
							pictureBoxRight.Enabled = true;
							// Air step in chamber mode: the button is enabled, as the existing
							// comment requires, and the zero-wait prompt is shown.
							offScreenDC.DrawString(StringRes.Get("MSG_CAL_WaitZeroAQ"), Program.drawFont_Bold[1], Program.SB_White, 110, 6, Program.strFormatCenterCenter);
						}
						else if (Param.IsCal /*Air/Cal*/ && CalibrationState == CalibrationStates.CAL_STATE_WAIT_ZERO)
						{
							//for discrete steps userinput via button is necessary (cal=air; purge=cal)
							if (Param.IsModeSniffer)
								offScreenDC.DrawString(StringRes.Get("MSG_CAL_WaitZeroSL3000"), Program.drawFont_Bold[1], Program.SB_White, 110, 6, Program.strFormatCenterCenter);
							else if (Param.IsAccu)
							{
								// With IsCal set, only the chamber variant needs the button
								// enabled. Sniffer and plain vacuum only show their prompt text.
								pictureBoxRight.Enabled = true;
								offScreenDC.DrawString(StringRes.Get("MSG_CAL_WaitZeroAQ"), Program.drawFont_Bold[1], Program.SB_White, 110, 6, Program.strFormatCenterCenter);
							}
							else
								offScreenDC.DrawString(StringRes.Get("MSG_CAL_WaitZero"), Program.drawFont_Bold[1], Program.SB_White, 110, 6, Program.strFormatCenterCenter);
						}
						else if (Param.IsAccu && CalModeAktiv == CalibrationMode.Zero && !Param.IsCal && CalibrationState == CalibrationStates.CAL_STATE_MEAS_ZERO)
						{
							//MSG_CAL_MeasZero: background offset detection finished 
							CalibrationState = CalibrationStates.CAL_STATE_WAIT_RESULT;  //jump over WAIT_ZERO, automatical transition to next state (such as showing offset)
						}
						else if (Param.IsAccu && CalModeAktiv == CalibrationMode.Peakfind && CalibrationState == CalibrationStates.CAL_STATE_FIND_PEAK)
						{
							// In chamber peak-find, AQ2 mode counts down on EndzeitWait and
							// enables the button once the countdown reaches 0. Without AQ2 the
							// button stays disabled for the whole peak search.
							if (Param.IsCompModeAQ2)
							{
								var DelayTimeInSeconds = (EndzeitWait - Timer_msCount) / ButtonLongPressTime;
								//show remaining time when time is waiting
								if (DelayTimeInSeconds > 0)
								{
									pictureBoxRight.Enabled = false;

									TextLines = StringRes.Get("MSG_CAL_TimeRemaining");
									TextLines += DelayTimeInSeconds;
									TextLines += " sec";
									offScreenDC.DrawString(TextLines, Program.drawFont_Bold[1], Program.SB_White, 110, 6, Program.strFormatCenterCenter);
								}
								else
								{
									pictureBoxRight.Enabled = true;
								}
							}
							else
							{
								pictureBoxRight.Enabled = false;
							}
						}
						// Copies the first notification strip, full width CHART_Y0 and 14 rows, to
						// the form.
						SrcRect = new Rectangle(0, 0, CHART_Y0, 14);
						FormGDC.DrawImage(offScreenBmp, 10, 224, SrcRect, GraphicsUnit.Pixel);

						// Prepares the second strip, which holds the hint about how to continue.
						offScreenDC.Clear(Program.BackgroundColor);

						// Because && binds tighter than ||, this reads WAIT_TL or WAIT or
						// (WAIT_ZERO and IsCal).
						if (CalibrationState == CalibrationStates.CAL_STATE_WAIT_TL || CalibrationState == CalibrationStates.CAL_STATE_WAIT
							|| CalibrationState == CalibrationStates.CAL_STATE_WAIT_ZERO && Param.IsCal /*Air*/
						)
						{
							// Chamber mode uses its own continue hint. All other modes share
							// MSG_CAL_Wait.
							if (Param.IsAccu)
							{
								// AQ
								offScreenDC.DrawString(StringRes.Get("MSG_CAL_WaitDone"), Program.drawFont_Bold[1], Program.SB_White, 110, 6, Program.strFormatCenterCenter);
							}
							else
							{
								offScreenDC.DrawString(StringRes.Get("MSG_CAL_Wait"), Program.drawFont_Bold[1], Program.SB_White, 110, 6, Program.strFormatCenterCenter);
							}
						}
						else if (Param.IsAccu && !Param.IsCal && CalibrationState == CalibrationStates.CAL_STATE_WAIT_ZERO /*Air*/)
						{
							// Air step in chamber mode without IsCal also gets the chamber
							// continue hint.
							offScreenDC.DrawString(StringRes.Get("MSG_CAL_WaitDone"), Program.drawFont_Bold[1], Program.SB_White, 110, 6, Program.strFormatCenterCenter);
						}
						else if (CalModeAktiv == CalibrationMode.CalMateProof)
						{
							// CalMate proof shows this hint only in its start and external
							// test-leak states. In its other states the strip stays empty.
							if (CalibrationState == CalibrationStates.CAL_STATE_START || CalibrationState == CalibrationStates.CAL_STATE_WAIT_TL_EXT ||
								CalibrationState == CalibrationStates.CAL_STATE_MEAS_TL_EXT)
							{
								offScreenDC.DrawString(StringRes.Get("MSG_CalMateProofSwitchToCAL"), Program.drawFont_Bold[1], Program.SB_White, 110, 6, Program.strFormatCenterCenter);
							}
						}

						// Copies the second strip to y = 244, just below the first.
						SrcRect = new Rectangle(0, 0, CHART_Y0, 14);
						FormGDC.DrawImage(offScreenBmp, 10, 244, SrcRect, GraphicsUnit.Pixel);

						//Wait for End
						if ((CalibrationState == CalibrationStates.CAL_STATE_MEAS_ZERO || CalibrationState == CalibrationStates.CAL_STATE_WAIT_ZERO)
							&& !Param.IsCal && CalModeAktiv != CalibrationMode.Zero)
						{
							// The zero phase counts as the last measuring step when IsCal is
							// clear, so the state moves to WAIT_RESULT. Zero mode is excluded
							// because it is handled by its own branches above.
							CalibrationState = CalibrationStates.CAL_STATE_WAIT_RESULT;
						}
					}
					else
					{
						// In modes without the notification strips only MachineFactor draws
						// messages, using its external test-leak and zero states.
						if (CalModeAktiv == CalibrationMode.MachineFactor)
						{
							offScreenDC.Clear(Program.PanelBackgroundColor);
							if (CalibrationState == CalibrationStates.CAL_STATE_WAIT_TL_EXT)
							{
								offScreenDC.DrawString(StringRes.Get("MSG_CAL_WaitTestleak"), Program.drawFont_Bold[1], Program.SB_White, 110, 6, Program.strFormatCenterCenter);
							}
							if (CalibrationState == CalibrationStates.CAL_STATE_WAIT_ZERO_EXT)
							{
								offScreenDC.DrawString(StringRes.Get("MSG_CAL_WaitZero"), Program.drawFont_Bold[1], Program.SB_White, 110, 6, Program.strFormatCenterCenter);
							}
							// Same two-strip layout as above, at y = 224 and y = 244.
							SrcRect = new Rectangle(0, 0, CHART_Y0, 14);
							FormGDC.DrawImage(offScreenBmp, 10, 224, SrcRect, GraphicsUnit.Pixel);

							offScreenDC.Clear(Program.BackgroundColor);
							if (CalibrationState == CalibrationStates.CAL_STATE_WAIT_TL_EXT ||
								CalibrationState == CalibrationStates.CAL_STATE_WAIT ||
								CalibrationState == CalibrationStates.CAL_STATE_WAIT_ZERO_EXT
							)
							{
								offScreenDC.DrawString(StringRes.Get("MSG_CAL_Wait"), Program.drawFont_Bold[1], Program.SB_White, 110, 6, Program.strFormatCenterCenter);
							}
							SrcRect = new Rectangle(0, 0, CHART_Y0, 14);
							FormGDC.DrawImage(offScreenBmp, 10, 244, SrcRect, GraphicsUnit.Pixel);

							//Wait for End
							if ((CalibrationState == CalibrationStates.CAL_STATE_MEAS_ZERO_EXT ||
								CalibrationState == CalibrationStates.CAL_STATE_WAIT_ZERO_EXT) && !Param.IsCal)
							{
								// Ending a machine-factor run is the only place that sets
								// ShowMachineFactorCALresult. With it set, the result page adds
								// old and new machine-factor rows.
								CalibrationState = CalibrationStates.CAL_STATE_WAIT_RESULT;
								ShowMachineFactorCALresult = true;
							}
						}
						else
						{
							//Wait for End
							if (CalibrationState == CalibrationStates.CAL_STATE_MEAS_ZERO && !Param.IsCal)
							{
								// Other modes leave the measurement phase for WAIT_RESULT once the
								// zero measurement is reached and IsCal is clear.
								CalibrationState = CalibrationStates.CAL_STATE_WAIT_RESULT;
							}
						}
					}
					// Ends the active-states case. Any transition made above takes effect on the
					// next call, not within this one.
					break;

				// Result collection. Each mode requests its parameters once, then checks on later
				// calls whether they arrived. Only then does the state move to a SHOW state.
				case CalibrationStates.CAL_STATE_WAIT_RESULT:
				case CalibrationStates.CAL_STATE_WAIT_PROOF_RESULT:
					//State Graph
					FormGDC.FillRectangle(Program.SB_PanelBackground, 28, 85, 174, STATE_AREA_HEIGHT);

					// Held at 0 for as long as results are awaited. The exit check in the SHOW
					// states compares it with CalModeEndTime, so that check only counts from when
					// results are displayed.
					CalModeEndMilliSeconds = 0;
					//Get Results
					if (CalModeAktiv == CalibrationMode.ProofInt || CalModeAktiv == CalibrationMode.ProofExt || CalModeAktiv == CalibrationMode.CalMateProof)
					{
						// Request-then-check handshake. With the enable flag clear, the reads are
						// queued and the flag is set. On a later call, once ReceivedFlag is set,
						// the enable flag is cleared and the result is shown.
						if (Param.ProofResultMBARLS.ReceivedFlagEnable)
						{
							if (Param.ProofResultMBARLS.ReceivedFlag)
							{
								Param.ProofResultMBARLS.ReceivedFlagEnable = false;
								// The proof-result wait leads to SHOW_PROOF_RESULT, which selects
								// the fail texts on the result page. The plain wait leads to
								// SHOW_RESULT.
								if (CalibrationState == CalibrationStates.CAL_STATE_WAIT_PROOF_RESULT)
								{
									CalibrationState = CalibrationStates.CAL_STATE_SHOW_PROOF_RESULT;
								}
								else
								{
									CalibrationState = CalibrationStates.CAL_STATE_SHOW_RESULT;
								}
							}
						}
						else
						{
							// The error list is read along with the proof value. The result page
							// then checks it for an active error to choose between OK and the
							// deviation message.
							WriteCommand2Queue(Param.ListOfActiveErrors.CmdNo, CmdCodes.READ_VALUE, CmdModes.FAST); //Save Param.E_PROOF_OVL to display Fail Message
							if (CalModeAktiv == CalibrationMode.CalMateProof)
							{
								// CalMate proof also needs CalibrationResult, whose sixth-index
								// flag controls the low-flow-only note on the result page.
								WriteCommand2Queue(Param.CalibrationResult.CmdNo, CmdCodes.READ_VALUE, CmdModes.FAST);
							}
							Param.ProofResultMBARLS.ReceivedFlagEnable = true;
							WriteCommand2Queue(Param.ProofResultMBARLS.CmdNo, CmdCodes.READ_VALUE, CmdModes.FAST);
						}
					}
					else
					{
						if (CalModeAktiv == CalibrationMode.Peakfind)
						{
							// Peak-find reads the anode voltage of the current mass. For each
							// mass, bConsistent selects which of the two anode-voltage parameters
							// is used, and the result page makes the same choice.
							Param.MassIndex PeakMassIndex = Param.GetMassIndexFromValue(Param.Mass.Val[0]);
							switch (PeakMassIndex)
							{
								case Param.MassIndex.MASS_A:
									if (Param.AnodeVoltageM2.bConsistent)
									{
										//M2 Consineyt
										if (Param.AnodeVoltageM2.ReceptionFinishedOrOff())
										{
											// The voltage before the read is kept as the old
											// value, and a read with notification is requested.
											// The new value is then expected on a later call.
											AnodeVoltageOld = Param.AnodeVoltageM2.Val[0];
											ReadParameterWithNotification(Param.AnodeVoltageM2);
										}
										else if (Param.AnodeVoltageM2.NewValueReceived()) // Received
										{
											// The new anode voltage has arrived: the button is
											// enabled and the old/new comparison is shown.
											pictureBoxRight.Enabled = true;
											CalibrationState = CalibrationStates.CAL_STATE_SHOW_RESULT;
										}
									}
									else
									{
										if (Param.AnodeVoltageMassA.ReceptionFinishedOrOff())
										{
											// Same handshake on the fallback parameter used when
											// AnodeVoltageM2 is not consistent.
											AnodeVoltageOld = Param.AnodeVoltageMassA.Val[0];
											ReadParameterWithNotification(Param.AnodeVoltageMassA);
										}
										else if (Param.AnodeVoltageMassA.NewValueReceived()) // Received
										{
											pictureBoxRight.Enabled = true;
											CalibrationState = CalibrationStates.CAL_STATE_SHOW_RESULT;
										}
									}
									break;

								case Param.MassIndex.MASS_B:
									// The MASS_B branch follows MASS_A, using M3 or the mass-B
									// parameter.
									if (Param.AnodeVoltageM3.bConsistent)
									{
										if (Param.AnodeVoltageM3.ReceptionFinishedOrOff())
										{
											// Snapshot and read request for M3. Arrival is
											// detected on a later call through NewValueReceived.
											AnodeVoltageOld = Param.AnodeVoltageM3.Val[0];
											ReadParameterWithNotification(Param.AnodeVoltageM3);
										}
										else if (Param.AnodeVoltageM3.NewValueReceived()) // Received
										{
											pictureBoxRight.Enabled = true;
											CalibrationState = CalibrationStates.CAL_STATE_SHOW_RESULT;
										}
									}
									else
									{
										// Fallback parameter for MASS_B when M3 is not consistent.
										if (Param.AnodeVoltageMassB.ReceptionFinishedOrOff())
										{
											AnodeVoltageOld = Param.AnodeVoltageMassB.Val[0];
											ReadParameterWithNotification(Param.AnodeVoltageMassB);
										}
										else if (Param.AnodeVoltageMassB.NewValueReceived()) // Received
										{
											pictureBoxRight.Enabled = true;
											CalibrationState = CalibrationStates.CAL_STATE_SHOW_RESULT;
										}
									}
									break;

								case Param.MassIndex.MASS_C:
									// The MASS_C branch follows the same pattern with M4 or the
									// mass-C parameter.
									if (Param.AnodeVoltageM4.bConsistent)
									{
										if (Param.AnodeVoltageM4.ReceptionFinishedOrOff())
										{
											AnodeVoltageOld = Param.AnodeVoltageM4.Val[0];
											ReadParameterWithNotification(Param.AnodeVoltageM4);
										}
										else if (Param.AnodeVoltageM4.NewValueReceived()) // Received
										{
											pictureBoxRight.Enabled = true;
											CalibrationState = CalibrationStates.CAL_STATE_SHOW_RESULT;
										}
									}
									else
									{
										// Fallback parameter for MASS_C when M4 is not consistent.
										if (Param.AnodeVoltageMassC.ReceptionFinishedOrOff())
										{
											AnodeVoltageOld = Param.AnodeVoltageMassC.Val[0];
											ReadParameterWithNotification(Param.AnodeVoltageMassC);
										}
										else if (Param.AnodeVoltageMassC.NewValueReceived()) // Received
										{
											pictureBoxRight.Enabled = true;
											CalibrationState = CalibrationStates.CAL_STATE_SHOW_RESULT;
										}
									}
									break;

								default:
									// A mass outside A to C has no anode voltage to read. The old
									// value is shown as 0 and the result page is entered at once.
									AnodeVoltageOld = 0;
									pictureBoxRight.Enabled = true;
									CalibrationState = CalibrationStates.CAL_STATE_SHOW_RESULT;
									break;
							}
						}
						else if (CalModeAktiv == CalibrationMode.Zero)
						{
							// Zero mode waits for a fresh AccumulationOffset, using the same
							// two-call handshake.
							if (Param.AccumulationOffset.ReceivedFlagEnable)
							{
								//exit if offset received
								if (Param.AccumulationOffset.ReceivedFlag)
								{
									Param.AccumulationOffset.ReceivedFlagEnable = false;
									pictureBoxRight.Enabled = true;
									CalibrationState = CalibrationStates.CAL_STATE_SHOW_RESULT;
								}
							}
							else
							{
								//read offset
								OffsetOld = Param.AccumulationOffset.Val[0];
								Param.AccumulationOffset.ReceivedFlagEnable = true;
								WriteCommand2Queue(Param.AccumulationOffset.CmdNo, CmdCodes.READ_VALUE, CmdModes.FAST);
							}
						}
						else if (CalModeAktiv == CalibrationMode.CalMateCal)
						{
							// CalMate calibration waits only for CalibrationResult. That one array
							// holds both the old and the new low- and high-flow factors.
							if (Param.CalibrationResult.ReceivedFlagEnable)
							{
								if (Param.CalibrationResult.ReceivedFlag)
								{
									Param.CalibrationResult.ReceivedFlagEnable = false;
									if (CalibrationState == CalibrationStates.CAL_STATE_WAIT_PROOF_RESULT)
									{
										CalibrationState = CalibrationStates.CAL_STATE_SHOW_PROOF_RESULT;
									}
									else
									{
										CalibrationState = CalibrationStates.CAL_STATE_SHOW_RESULT;
									}
								}
							}
							else
							{
								Param.CalibrationResult.ReceivedFlagEnable = true;
								WriteCommand2Queue(Param.CalibrationResult.CmdNo, CmdCodes.READ_VALUE, CmdModes.FAST);
							}
						}
						else
						{
							//Find Calibration Process
							if (Param.IsModeSniffer)
							{
								if (Param.IsSL3000)
								{
									//check flow mode for appropriate parameters
									if (Param.FlowControl.Val[0] == 1)//HighFlow
									{
										if (Param.CalibrationFactorSNIF.ReceivedFlagEnable)
										{
											if (Param.CalibrationFactorSNIF.ReceivedFlag)
											{
												Param.CalibrationFactorSNIF.ReceivedFlagEnable = false;
												if (CalibrationState == CalibrationStates.CAL_STATE_WAIT_PROOF_RESULT)
												{
													CalibrationState = CalibrationStates.CAL_STATE_SHOW_PROOF_RESULT;
												}
												else
												{
													CalibrationState = CalibrationStates.CAL_STATE_SHOW_RESULT;
												}
											}
										}
										else
										{
											// The old factor of the current mass is taken from the
											// local array before the read overwrites it.
											CalFactorOld = Param.CalibrationFactorSNIF.Val[MassIndex];
											Param.CalibrationFactorSNIF.ReceivedFlagEnable = true;
											WriteCommand2Queue(Param.CalibrationFactorSNIF.CmdNo, CmdCodes.READ_VALUE, CmdModes.FAST);
										}
									}
									else
									{
										//XL Mode
										if (Param.CalibrationFactorXL.ReceivedFlagEnable)
										{
											if (Param.CalibrationFactorXL.ReceivedFlag)
											{
												Param.CalibrationFactorXL.ReceivedFlagEnable = false;
												if (CalibrationState == CalibrationStates.CAL_STATE_WAIT_PROOF_RESULT)
												{
													CalibrationState = CalibrationStates.CAL_STATE_SHOW_PROOF_RESULT;
												}
												else
												{
													CalibrationState = CalibrationStates.CAL_STATE_SHOW_RESULT;
												}
											}
										}
										else
										{
											CalFactorOld = Param.CalibrationFactorXL.Val[MassIndex];
											Param.CalibrationFactorXL.ReceivedFlagEnable = true;
											// The XL factor read is queued through the
											// consistency-checked variant, while the other factor
											// reads use WriteCommand2Queue directly.
											WriteCommand2QueueIfConsistent(Param.CalibrationFactorXL, CmdCodes.READ_VALUE, CmdModes.FAST);
										}
									}
								}
								else //no SL3000
								{
									// Without SL3000 both the calibration factor and the machine
									// factor must be requested and received before the result is
									// shown. If either enable flag is clear, both are requested
									// again and both old values are snapshot again.
									if (Param.CalibrationFactorSNIF.ReceivedFlagEnable
										&& Param.MachineFactorSNIF.ReceivedFlagEnable
									)
									{
										if (Param.CalibrationFactorSNIF.ReceivedFlag
											&& Param.MachineFactorSNIF.ReceivedFlag
										)
										{
											Param.CalibrationFactorSNIF.ReceivedFlagEnable = false;
											Param.MachineFactorSNIF.ReceivedFlagEnable = false;
											if (CalibrationState == CalibrationStates.CAL_STATE_WAIT_PROOF_RESULT)
											{
												CalibrationState = CalibrationStates.CAL_STATE_SHOW_PROOF_RESULT;
											}
											else
											{
												CalibrationState = CalibrationStates.CAL_STATE_SHOW_RESULT;
											}
										}
									}
									else
									{
										CalFactorOld = Param.CalibrationFactorSNIF.Val[MassIndex];
										Param.CalibrationFactorSNIF.ReceivedFlagEnable = true;
										WriteCommand2Queue(Param.CalibrationFactorSNIF.CmdNo, CmdCodes.READ_VALUE, CmdModes.FAST);
										MachineFactorOld = Param.MachineFactorSNIF.Val[MassIndex];
										Param.MachineFactorSNIF.ReceivedFlagEnable = true;
										WriteCommand2Queue(Param.MachineFactorSNIF.CmdNo, CmdCodes.READ_VALUE, CmdModes.FAST);
									}
								}
							}
							else
							{
								// In vacuum mode the calibration and machine factors are handled
								// in pairs, as in the non-SL3000 sniffer branch.
								if (Param.CalibrationFactorVAC.ReceivedFlagEnable
									&& Param.MachineFactorVAC.ReceivedFlagEnable)
								{
									if (Param.CalibrationFactorVAC.ReceivedFlag
										&& Param.MachineFactorVAC.ReceivedFlag)
									{
										Param.CalibrationFactorVAC.ReceivedFlagEnable = false;
										Param.MachineFactorVAC.ReceivedFlagEnable = false;
										if (CalibrationState == CalibrationStates.CAL_STATE_WAIT_PROOF_RESULT)
										{
											CalibrationState = CalibrationStates.CAL_STATE_SHOW_PROOF_RESULT;
										}
										else
										{
											if (Param.IsAccu)
											{
												// In chamber mode the right button is re-enabled
												// when the result appears. The other vacuum modes
												// leave it as it is until the SHOW states enable it.
												pictureBoxRight.Enabled = true;
											}
											CalibrationState = CalibrationStates.CAL_STATE_SHOW_RESULT;
										}
									}
								}
								else
								{
									CalFactorOld = Param.CalibrationFactorVAC.Val[MassIndex];
									Param.CalibrationFactorVAC.ReceivedFlagEnable = true;
									WriteCommand2Queue(Param.CalibrationFactorVAC.CmdNo, CmdCodes.READ_VALUE, CmdModes.FAST);
									MachineFactorOld = Param.MachineFactorVAC.Val[MassIndex];
									Param.MachineFactorVAC.ReceivedFlagEnable = true;
									WriteCommand2Queue(Param.MachineFactorVAC.CmdNo, CmdCodes.READ_VALUE, CmdModes.FAST);
								}
							}
						}
					}
					// Nothing is drawn in the wait-result states except the cleared state area.
					// The result page appears on the call after the state changes.
					break;

				case CalibrationStates.CAL_STATE_SHOW_RESULT:
				case CalibrationStates.CAL_STATE_SHOW_PROOF_RESULT:
					/********* Display Result *********************************************/
					offScreenDC.Clear(Program.PanelBackgroundColor);
					// The result page always enables the right button, so every mode can be left
					// from here.
					pictureBoxRight.Enabled = true;
					if (CalModeAktiv == CalibrationMode.ProofInt || CalModeAktiv == CalibrationMode.ProofExt)
					{
						//Display Cal. Testleak
						offScreenDC.DrawString(StringRes.Get("MSG_ProofTestleakValue"), Program.drawFont_Bold[1], Program.SB_White, 0, 0);
						// The expected test-leak value comes from the external array of the
						// sniffer or vacuum mode (indexed by mass), or from the internal leak. It
						// is converted from mbar·l/s to the display unit and formatted with
						// "0.00E+00", so 0.000000123 becomes "1.23E-07".
						if (CalModeAktiv == CalibrationMode.ProofExt)
						{
							if (Param.IsModeSniffer)
							{
								var bslrates = CalculateUnit.Leakrate(Param.TLexternSNIF.Val[MassIndex], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispSNIF)).ToString("0.00E+00");
								TextLines = bslrates + " " + CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispSNIF) + "\n";
							}
							else
							{

								TextLines = CalculateUnit.Leakrate(Param.TLexternVAC.Val[MassIndex], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC)).ToString("0.00E+00")
											   + " " + CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispVAC) + "\n";
							}
						}
						else
						{

							var bslrates = CalculateUnit.Leakrate(Param.TLintern.Val[0], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC)).ToString("0.00E+00");
							TextLines = bslrates
								   + " " + CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispVAC) + "\n";
						}
						// Values are right-aligned at x = 215 and labels sit at x = 0, giving two
						// label/value rows at y 0/16 and 32/48.
						offScreenDC.DrawString(TextLines, Program.drawFont_Bold[1], Program.SB_White, 215, 16, Program.strFormatRightTop);
						//Display Proof Testleak
						offScreenDC.DrawString(StringRes.Get("MSG_ProofResult"), Program.drawFont_Bold[1], Program.SB_White, 0, 32);
						// The measured proof leak rate is converted to the display unit of the
						// current mode, sniffer or vacuum.
						var str = CalculateUnit.Leakrate(Param.ProofResultMBARLS.Val[0], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit((Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC))).ToString("0.00E+00");
						TextLines = str + " " + CalculateUnit.GetLeakUnitString((Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC)) + "\n";
						offScreenDC.DrawString(TextLines, Program.drawFont_Bold[1], Program.SB_White, 215, 48, Program.strFormatRightTop);

						//Display Proof Result
						if (CalibrationState == CalibrationStates.CAL_STATE_SHOW_PROOF_RESULT)
						{
							// After a proof wait, failure is always reported. A deviation code in
							// the device state selects the more specific message.
							if (Param.StateCalibration.Val[0] == (byte)Param.StateCalibrationValues.CAL_PAR_STATE_PROOF_DEV)
							{
								offScreenDC.DrawString(StringRes.Get("MSG_ProofFailDev"), Program.drawFont_Bold[1], Program.SB_Red, 110, 135, Program.strFormatCenterCenter);
							}
							else
							{
								offScreenDC.DrawString(StringRes.Get("MSG_ProofFail"), Program.drawFont_Bold[1], Program.SB_Red, 110, 135, Program.strFormatCenterCenter);
							}
						}
						else if (Param.FindActiveErrorInList(680))
						{
							offScreenDC.DrawString(StringRes.Get("MSG_ProofFailDev"), Program.drawFont_Bold[1], Program.SB_Red, 110, 135, Program.strFormatCenterCenter);
						}
						else
						{
							offScreenDC.DrawString(StringRes.Get("MSG_ProofOK"), Program.drawFont_Bold[1], Program.SB_White, 110, 135, Program.strFormatCenterCenter);
						}

						SrcRect = new Rectangle(0, 0, CHART_Y0, 143);
						FormGDC.DrawImage(offScreenBmp, 10, 95, SrcRect, GraphicsUnit.Pixel);
					}
					else if (CalModeAktiv == CalibrationMode.Peakfind)
					{
						//Display Anode Voltage
						TextLines = StringRes.Get("AnodeVolt") + " " + Param.GetMassNameFromValue(Param.Mass.Val[0], false);
						float AnodeVoltage;
						// Picks the new voltage from the same parameter the wait-result step
						// polled, so the value shown matches the one received.
						switch (Param.GetMassIndexFromValue(Param.Mass.Val[0]))
						{
							case Param.MassIndex.MASS_A:
								if (Param.AnodeVoltageM2.bConsistent)
								{
									AnodeVoltage = Param.AnodeVoltageM2.Val[0];
								}
								else
								{
									AnodeVoltage = Param.AnodeVoltageMassA.Val[0];
								}
								break;

							case Param.MassIndex.MASS_B:
								if (Param.AnodeVoltageM3.bConsistent)
								{
									AnodeVoltage = Param.AnodeVoltageM3.Val[0];
								}
								else
								{
									AnodeVoltage = Param.AnodeVoltageMassB.Val[0];
								}
								break;

							case Param.MassIndex.MASS_C:
								if (Param.AnodeVoltageM4.bConsistent)
								{
									AnodeVoltage = Param.AnodeVoltageM4.Val[0];
								}
								else
								{
									AnodeVoltage = Param.AnodeVoltageMassC.Val[0];
								}
								break;

							default:
								AnodeVoltage = 0;
								break;
						}
						TextLines += " ";
						// Two label/value pairs: the label at x = 0 and the value indented to x =
						// 110 one row lower, for old (y 0/16) and new (y 32/48).
						offScreenDC.DrawString(TextLines + StringRes.Get("Old") + ":", Program.drawFont_Bold[1], Program.SB_White, 0, 0);
						offScreenDC.DrawString(Subroutines.FloatToString(AnodeVoltageOld, Subroutines.FloatTextFormat.ANODE_VOLTAGE, "V"), Program.drawFont_Bold[1], Program.SB_White, 110, 16);
						offScreenDC.DrawString(TextLines + StringRes.Get("New") + ":", Program.drawFont_Bold[1], Program.SB_White, 0, 32);
						offScreenDC.DrawString(Subroutines.FloatToString(AnodeVoltage, Subroutines.FloatTextFormat.ANODE_VOLTAGE, "V"), Program.drawFont_Bold[1], Program.SB_White, 110, 48);

						SrcRect = new Rectangle(0, 0, CHART_Y0, 143);
						FormGDC.DrawImage(offScreenBmp, 10, 95, SrcRect, GraphicsUnit.Pixel);
					}
					else if (CalModeAktiv == CalibrationMode.Zero)
					{
						//Display offset
						TextLines = StringRes.Get("LeakrateOffset");
						TextLines += " ";
						// The new offset is the value the handshake just received. OffsetOld is
						// the value captured before the read.
						var newOffset = Param.AccumulationOffset.Val[0];
						offScreenDC.DrawString(TextLines + StringRes.Get("Old") + ":", Program.drawFont_Bold[1], Program.SB_White, 0, 0);
						offScreenDC.DrawString(Subroutines.FloatToString(OffsetOld, Subroutines.FloatTextFormat.COMMON, ""), Program.drawFont_Bold[1], Program.SB_White, 110, 16);
						offScreenDC.DrawString(TextLines + StringRes.Get("New") + ":", Program.drawFont_Bold[1], Program.SB_White, 0, 32);
						offScreenDC.DrawString(Subroutines.FloatToString(newOffset, Subroutines.FloatTextFormat.COMMON, ""), Program.drawFont_Bold[1], Program.SB_White, 110, 48);

						SrcRect = new Rectangle(0, 0, CHART_Y0, 143);
						FormGDC.DrawImage(offScreenBmp, 10, 95, SrcRect, GraphicsUnit.Pixel);
					}
					else if (CalModeAktiv == CalibrationMode.CalMateCal)
					{
						//Display CalFactors
						offScreenDC.DrawString(StringRes.Get("CalFactor_old"), Program.drawFont_Bold[1], Program.SB_White, 0, 0);
						// Table layout: the caption is right-aligned at x = 60, the flow names
						// start at x = 65 and the values at x = 130. Old values sit on rows 16/32,
						// new on 64/80.
						offScreenDC.DrawString(StringRes.Get("Flow_caption") + ":", Program.drawFont_Bold[1], Program.SB_White, 60, 16, Program.strFormatRightTop);
						offScreenDC.DrawString(StringRes.Get("Flow_Low"), Program.drawFont_Bold[1], Program.SB_White, 60 + 5, 16);
						offScreenDC.DrawString(StringRes.Get("Flow_High"), Program.drawFont_Bold[1], Program.SB_White, 60 + 5, 32);

						// Index 0 holds the old low-flow factor and index 4 the old high-flow
						// factor. The new ones sit at indices 1 and 5.
						offScreenDC.DrawString(Subroutines.FloatToString(Param.CalibrationResult.Val[0], Subroutines.FloatTextFormat.COMMON, ""), Program.drawFont_Bold[1], Program.SB_White, 130, 16);  //old low 
						offScreenDC.DrawString(Subroutines.FloatToString(Param.CalibrationResult.Val[4], Subroutines.FloatTextFormat.COMMON, ""), Program.drawFont_Bold[1], Program.SB_White, 130, 32);  //old high

						offScreenDC.DrawString(StringRes.Get("CalFactor_new"), Program.drawFont_Bold[1], Program.SB_White, 0, 48);
						offScreenDC.DrawString(StringRes.Get("Flow_caption") + ":", Program.drawFont_Bold[1], Program.SB_White, 60, 64, Program.strFormatRightTop);
						offScreenDC.DrawString(StringRes.Get("Flow_Low"), Program.drawFont_Bold[1], Program.SB_White, 60 + 5, 64);
						offScreenDC.DrawString(StringRes.Get("Flow_High"), Program.drawFont_Bold[1], Program.SB_White, 60 + 5, 80);

						offScreenDC.DrawString(Subroutines.FloatToString(Param.CalibrationResult.Val[1], Subroutines.FloatTextFormat.COMMON, ""), Program.drawFont_Bold[1], Program.SB_White, 130, 64);
						// Index 6 of CalibrationResult is treated as a flag: any value above 0.5
						// counts as set.
						if (Param.CalibrationResult.Val[6] > 0.5) // Old value in brackets if not valid due to wrong flow, will be overwritten on next successful calibration
						{
							offScreenDC.DrawString("(" + Subroutines.FloatToString(Param.CalibrationResult.Val[5], Subroutines.FloatTextFormat.COMMON, "") + ")", Program.drawFont_Bold[1], Program.SB_White, 130, 80);
						}
						else
						{
							offScreenDC.DrawString(Subroutines.FloatToString(Param.CalibrationResult.Val[5], Subroutines.FloatTextFormat.COMMON, ""), Program.drawFont_Bold[1], Program.SB_White, 130, 80);
						}

						SrcRect = new Rectangle(0, 0, CHART_Y0, 143);
						FormGDC.DrawImage(offScreenBmp, 10, 95, SrcRect, GraphicsUnit.Pixel);
					}
					else if (CalModeAktiv == CalibrationMode.CalMateProof)
					{
						//Display Cal. Testleak
						offScreenDC.DrawString(StringRes.Get("MSG_ProofTestleakValue"), Program.drawFont_Bold[1], Program.SB_White, 0, 0);
						// CalMate proof always uses the sniffer test leak and the sniffer display
						// unit, whatever the mode setting.
						var bslrates = CalculateUnit.Leakrate(Param.TLexternSNIF.Val[MassIndex],
							CalculateUnit.LeakUnits.MBAR_L_S,
							CalculateUnit.GetLeakUnit(Settings.LeakUnitDispSNIF)).ToString("0.00E+00");
						TextLines = bslrates + " " + CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispSNIF) + "\n";
						offScreenDC.DrawString(TextLines, Program.drawFont_Bold[1], Program.SB_White, 215, 16, Program.strFormatRightTop);
						//Display Proof
						offScreenDC.DrawString(StringRes.Get("MSG_ProofResult"), Program.drawFont_Bold[1], Program.SB_White, 0, 32);
						bslrates = CalculateUnit.Leakrate(Param.ProofResultMBARLS.Val[0],
							CalculateUnit.LeakUnits.MBAR_L_S,
							CalculateUnit.GetLeakUnit(Settings.LeakUnitDispSNIF)).ToString("0.00E+00");
						TextLines = bslrates + " " + CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispSNIF) + "\n";
						offScreenDC.DrawString(TextLines, Program.drawFont_Bold[1], Program.SB_White, 215, 48, Program.strFormatRightTop);

						// The same index-6 flag adds a note that the proof covered low flow only.
						if (Param.CalibrationResult.Val[6] > 0.5)
						{
							offScreenDC.DrawString(StringRes.Get("MSG_ProofResultLowFlowOnly"), Program.drawFont_Bold[1], Program.SB_White, 110 + 10, 72, Program.strFormatCenterTop);
						}

						SrcRect = new Rectangle(0, 0, CHART_Y0, 143);
						FormGDC.DrawImage(offScreenBmp, 10, 95, SrcRect, GraphicsUnit.Pixel);
					}
					//display factors
					else
					{
						//display CalFactors+MachineFactor
						offScreenDC.DrawString(StringRes.Get("CalFactor_old") + ":", Program.drawFont_Bold[1], Program.SB_White, 0, 0);
						// CalFactorOld is the snapshot taken when the factor read was requested.
						// The new value is read from the parameter array at the same mass index.
						offScreenDC.DrawString(Subroutines.FloatToString(CalFactorOld, Subroutines.FloatTextFormat.COMMON, ""), Program.drawFont_Bold[1], Program.SB_White, 110, 16);
						offScreenDC.DrawString(StringRes.Get("CalFactor_new") + ":", Program.drawFont_Bold[1], Program.SB_White, 0, 32);
						if (Param.IsModeSniffer)
						{
							if (Param.IsSL3000)
							{
								//check flow mode for appropriate parameters
								if (Param.FlowControl.Val[0] == 1)//HighFlow
								{
									offScreenDC.DrawString(Subroutines.FloatToString(Param.CalibrationFactorSNIF.Val[MassIndex], Subroutines.FloatTextFormat.COMMON, ""), Program.drawFont_Bold[1], Program.SB_White, 110, 48);
								}
								else
								{
									offScreenDC.DrawString(Subroutines.FloatToString(Param.CalibrationFactorXL.Val[MassIndex], Subroutines.FloatTextFormat.COMMON, ""), Program.drawFont_Bold[1], Program.SB_White, 110, 48);
								}
							}
							else
							{
								offScreenDC.DrawString(Subroutines.FloatToString(Param.CalibrationFactorSNIF.Val[MassIndex], Subroutines.FloatTextFormat.COMMON, ""), Program.drawFont_Bold[1], Program.SB_White, 110, 48);
							}
						}
						else
						{
							offScreenDC.DrawString(Subroutines.FloatToString(Param.CalibrationFactorVAC.Val[MassIndex], Subroutines.FloatTextFormat.COMMON, ""), Program.drawFont_Bold[1], Program.SB_White, 110, 48);
						}
						// After a machine-factor run the page adds old and new machine-factor rows
						// at y 64 to 112. Otherwise it may show the current machine factor and the
						// equivalence gas factor instead.
						if (ShowMachineFactorCALresult)
						{
							offScreenDC.DrawString(StringRes.Get("MachineFactor_old") + ":", Program.drawFont_Bold[1], Program.SB_White, 0, 64);
							offScreenDC.DrawString(Subroutines.FloatToString(MachineFactorOld, Subroutines.FloatTextFormat.COMMON, ""), Program.drawFont_Bold[1], Program.SB_White, 110, 80);
							offScreenDC.DrawString(StringRes.Get("MachineFactor_new") + ":", Program.drawFont_Bold[1], Program.SB_White, 0, 96);
							if (Param.IsModeSniffer)
							{
								offScreenDC.DrawString(Subroutines.FloatToString(Param.MachineFactorSNIF.Val[MassIndex], Subroutines.FloatTextFormat.COMMON, ""), Program.drawFont_Bold[1], Program.SB_White, 110, 112);
							}
							else
							{
								offScreenDC.DrawString(Subroutines.FloatToString(Param.MachineFactorVAC.Val[MassIndex], Subroutines.FloatTextFormat.COMMON, ""), Program.drawFont_Bold[1], Program.SB_White, 110, 112);
							}
						}
						else
						{
							// The current machine factor is shown read-only only for models that
							// are neither SL3000 nor chamber.
							if (!Param.IsSL3000 && !Param.IsAccu)
							{
								offScreenDC.DrawString(StringRes.Get("MachineFactor") + ":", Program.drawFont_Bold[1], Program.SB_White, 0, 64);
								if (Param.IsModeSniffer)
								{
									offScreenDC.DrawString(Subroutines.FloatToString(Param.MachineFactorSNIF.Val[MassIndex], Subroutines.FloatTextFormat.COMMON, ""), Program.drawFont_Bold[1], Program.SB_White, 110, 80);
								}
								else
								{
									offScreenDC.DrawString(Subroutines.FloatToString(Param.MachineFactorVAC.Val[MassIndex], Subroutines.FloatTextFormat.COMMON, ""), Program.drawFont_Bold[1], Program.SB_White, 110, 80);
								}
							}
							// In equivalence mode the gas factor goes in rows 96/112, below the
							// machine-factor rows, using its own number format.
							if (EquiLRMode)
							{
								offScreenDC.DrawString(StringRes.Get("EquivalenceGasFactorSNIF") + ":", Program.drawFont_Bold[1], Program.SB_White, 0, 96);
								offScreenDC.DrawString(Subroutines.FloatToString(Param.EquivalenceGasFactorSNIF.Val[MassIndex], Subroutines.FloatTextFormat.EQUI_FACTOR, ""), Program.drawFont_Bold[1], Program.SB_White, 110, 112);
							}
						}
						// Each result layout copies 143 rows from the bitmap to the form at (10,
						// 95).
						SrcRect = new Rectangle(0, 0, CHART_Y0, 143);
						FormGDC.DrawImage(offScreenBmp, 10, 95, SrcRect, GraphicsUnit.Pixel);
					}

					/********* Exit ********************************/
					offScreenDC.Clear(Program.BackgroundColor);
					SrcRect = new Rectangle(0, 0, CHART_Y0, 14);
					FormGDC.DrawImage(offScreenBmp, 10, 244, SrcRect, GraphicsUnit.Pixel);
					// Once the end time has passed, the beep is unmuted and the graph, peak-hold
					// and machine-factor flags are reset. The mode and state then go back to Idle,
					// which ends the calibration display.
					if (CalModeEndMilliSeconds > CalModeEndTime)
					{
						Param.MuteBeep.ValSet[0] = 0;
						WriteCommand2QueueIfConsistent(Param.MuteBeep, CmdCodes.WRITE_VALUE, CmdModes.FAST);
						chart_buffer_pointer = 0;
						PeakHoldCounter = 0;
						ShowMachineFactorCALresult = false;
						CalModeSet = CalibrationMode.Idle;
						CalibrationState = CalibrationStates.CAL_STATE_IDLE;
					}
					break;

				case CalibrationStates.CAL_STATE_IDLE:
				case CalibrationStates.CAL_STATE_SHOW_ERROR:
					// Idle and error clear the 174 × 130 state box. They also flag the graph for a
					// full redraw, so a later run starts on a clean graph.
					FormGDC.FillRectangle(Program.SB_PanelBackground, 28, 85, 174, 130);
					if (!redrawCALgraph)
					{
						redrawCALgraph = true;
					}
					break;

				default:
					// Any other state clears the machine-factor result flag, so it cannot carry
					// over to a later result page.
					ShowMachineFactorCALresult = false;
					break;
			}

			// Repaints the right button only when its enabled state differs from the value saved
			// on entry. Changes that are undone within one call cause no repaint.
			if (OldRightEnabled != pictureBoxRight.Enabled)
			{
				pictureBoxRight.Refresh();
			}
		}
	}
}
