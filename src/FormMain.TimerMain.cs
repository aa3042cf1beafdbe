/*
 * Drives the periodic display update from a Windows Forms timer tick. It measures the real time
 * since the last tick with a high-resolution counter, caps long gaps, and uses that elapsed time
 * for the 100 ms slow cycle, the button hold timers and the calibration result timer. On every
 * tick it handles standby wake-up on mouse movement. It also refreshes status items while
 * connected and clears them while disconnected, maps the device state to a graph state and runs a
 * calibration state machine. That machine asks the device for values through the command queue.
 * The slow cycle feeds the chart, polls error numbers, formats leak rate, countdown and pressure
 * labels, and detects a USB stick.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Media;

namespace LDS3000RC
{
    public partial class FormMain : Form
    {
        #region TIMER - Call Function every 20 ms

        /// <summary>
        /// Workflow:
        /// Every 20 ms:
        /// - check if display button are pressed.
        /// - process data received from the LD.
        /// - update the selected display view
        ///   * the Leakrate will be calculated
        ///   * the update cycle for the graph is 100 ms
        /// </summary>
        void timerMain_Tick(object sender, EventArgs e)
        {
            // Set when the graph enters bar or Q-t view in this tick, so the digit layout below is
            // rebuilt even if no setting changed.
            bool MeasurementStartedUpdateNeeded = false;

            // While FlashCortexFlag is set, the whole tick is skipped: no counters, buttons or
            // states advance.
            if (!FlashCortexFlag)
            {
                TimerValueOld = TimerValue;
                // The previous reading is kept so the elapsed time can be computed from the
                // difference of two counter values.
                TimerValue = HRTimer.Value;
                Int64 delta1;
                if (TimerValue > TimerValueOld)
                {
                    // Elapsed milliseconds are ticks × 1000 / frequency, multiplied first to keep
                    // whole-millisecond resolution; e.g. a difference of 20,000 ticks at 1,000,000
                    // Hz gives 20 ms.
                    delta1 = ((TimerValue - TimerValueOld) * 1000L) / HRTimer.Frequency;
                }
                else
                {
                    // If the counter did not advance (equal or smaller value), one nominal 20 ms
                    // tick is assumed instead of a zero or negative delta.
                    delta1 = 20;
                }
                // Gaps above 5 s are capped: the millisecond counters advance by only 5000, and
                // delta1 drops to 20 so the slow cycle and button timers see one normal tick; e.g.
                // a 12,000 ms stall adds 5000 and uses 20.
                if (delta1 > 5000L)
                {
                    Timer_msCount += 5000L;
                    RecordTimingMilliSeconds += 5000L;
                    delta1 = 20L;
                }
                else
                {
                    Timer_msCount += delta1;
                    RecordTimingMilliSeconds += delta1;
                }

                // Mouse Position for StandBy function
                Point coordinates = MousePosition;
                // Any mouse movement counts as user activity. If the backlight level is 0,
                // SetStandby(false) is called; otherwise only the inactivity counter is reset.
                if (coordinates != ActualMousePosition)
                {
                    if (Program.BackLightLevelAct == 0)
                    {
                        Program.SetStandby(false);
                    }
                    else
                    {
                        Program.NoActionCounter = 0;
                    }
                }

                // Stored so the next tick compares against this position.
                ActualMousePosition = coordinates;

                // Runs on every tick, whatever the connection and initialisation state.
                PWM_AlarmUpdate();

                // Status, user, value and EquiLR updates and popups run only when initialisation
                // is READY and the wired connection is CONNECTED; otherwise the else branch below
                // runs.
                if (InitialisationState == InitialisationStates.READY && ConnectStateWire == ConnectStates.CONNECTED)
                {
                    StatusBarUpdate();
                    UserChangeUpdate();
                    ValueChangedUpdate();
                    EquiLRModeUpdate();

                    if (bDisplayNewPopupMessage)
                    {
                        // An empty message leaves bDisplayNewPopupMessage set, so the lookup is
                        // retried on the next tick until text is available.
                        string MessageString = GetPopupMessageInfo();
                        if (!string.IsNullOrEmpty(MessageString))
                        {
                            // Display Message and clear it  
                            bDisplayNewPopupMessage = false;
                            FormMsg.ShowBox(StringRes.Get("Message"), MessageString, false, true, 5);
                        }
                    }
                }
                else
                {
                    // LDSense is not connected
                    pictureBoxZero.Image = null;
                    // Runs on every disconnected tick, so the mode and mass icons stay cleared and
                    // EquiLRMode stays false until the connection is READY again.
                    pictureBoxMode.Image = null;
                    pictureBoxMasse.Image = null;
                    labelGasPercentage.Visible = false;
                    EquiLRMode = false;

                    pictureBoxWarning.Image = null;
                    pictureBoxRecord.Image = null;
                    // These three flags are raised again on every disconnected tick, and any
                    // pending popup request is dropped.
                    bLanguageInit = true;
                    bUnitInit = true;
                    bLimitInit = true;
                    bDisplayNewPopupMessage = false;

                    // Called each tick while disconnected, not just once on the transition.
                    Program.SetStandby(false);
                }


                // Runs every tick, whatever the connection state.
                UserLevelUpdate();
                float pressure, leakage;

                // Derives the graph view from the device state on every tick. MEASURE picks Q-t or
                // bar view from Settings.Q_t_graph, and UNKNOWN or any unlisted state gives
                // INITIALISATION. The calibration block below can still override this with
                // CALIBRATION in the same tick.
                switch (LDState)
                {
                    case LDStates.RUNUP:
                        GraphState = GraphStates.RUNUP;
                        break;
                    case LDStates.STANDBY:
                        GraphState = GraphStates.STANDBY;
                        break;
                    case LDStates.MEASURE:
                        if (Settings.Q_t_graph == true)
                        {
                            GraphState = GraphStates.Q_T_GRAPH;
                        }
                        else
                        {
                            GraphState = GraphStates.BAR_GRAPH;
                        }
                        break;
                    case LDStates.WARNING:
                        GraphState = GraphStates.WARNING;
                        break;
                    case LDStates.ERROR:
                        GraphState = GraphStates.ERROR;
                        break;
                    case LDStates.UNKNOWN:
                    default:
                        GraphState = GraphStates.INITIALISATION;
                        break;
                }

                // What should we do on a LDState change
                if (LDState != LDStateOld)
                {
                    // Runs once per device state change. STANDBY and MEASURE recalculate the leak
                    // rate limits, and MEASURE first resets the chart. RUNUP, ERROR and WARNING
                    // only trigger the SetStandby call.
                    Program.SetStandby(false);

                    switch (LDState)
                    {
                        case LDStates.STANDBY:
                            Subroutines.LRLimitsCalc();
                            break;
                        case LDStates.MEASURE:
                            ResetChartDiagram(true);
                            Subroutines.LRLimitsCalc();
                            break;
                        case LDStates.RUNUP:
                            break;
                        case LDStates.ERROR:
                            break;
                        case LDStates.WARNING:
                            break;
                    }

                    // Updating the old state here makes this block run only once for each change.
                    LDStateOld = LDState;
                }

                // Calibration handling is active while the device reports calibration or while the
                // user has requested a calibration mode.
                if (Param.IsCal || CalModeSet != CalibrationMode.Idle)
                {
                    // Works as a two-step handshake. The first pass (else-if below) queues a read
                    // of the calibration state and sets ReceivedFlagEnable. Later ticks only act
                    // once ReceivedFlag shows the answer has arrived.
                    if (Param.StateCalibration.ReceivedFlag)
                    {
                        // The CALIBRATION view replaces the normal view only in MEASURE, or in
                        // STANDBY when AQ2 compensation mode is on.
                        if ((LDState == LDStates.MEASURE) || ((LDState == LDStates.STANDBY) && (Param.IsCompModeAQ2)))
                        {
                            GraphState = GraphStates.CALIBRATION;
                        }

                        if (Param.IsCal)
                        {
                            // The device state value Val[0] is cast to the calibration state enum
                            // and drives the display. Both flags record that a calibration was
                            // seen running, so its end can be detected below.
                            SetNormalCalibrationStateAndMode((Param.StateCalibrationValues)Param.StateCalibration.Val[0]);
                            CalActiveWhileViewOff = true;
                            CalWasActive = true;
                        }
                        else
                        {
                            // The device stopped calibrating after having run one. The switch to
                            // waiting for the result happens only once, and only on a tick where
                            // the view is CALIBRATION; otherwise it stays pending.
                            if (CalWasActive)
                            {
                                if (CalActiveWhileViewOff)
                                {
                                    if (GraphState == GraphStates.CALIBRATION)
                                    {
                                        CalActiveWhileViewOff = false;
                                        CalibrationState = CalibrationStates.CAL_STATE_WAIT_RESULT;
                                    }
                                }
                            }
                            else
                            {
                                // The device is not calibrating yet and a mode was requested. If
                                // no mode is active, the request becomes active, and the start
                                // state depends on the mode: Internal, MachineFactor, ProofInt and
                                // Air start directly, Peakfind and Zero wait, and any other mode
                                // waits in WAIT_TL with the leak graph upper exponent set to -11.
                                if (CalModeAktiv == CalibrationMode.Idle)
                                {
                                    // Start CAL
                                    CalModeAktiv = CalModeSet;
                                    // The wait budget starts at CAL_GRAPH_X0 and is counted down
                                    // in the branch below.
                                    TimeoutWaitForCAL = CAL_GRAPH_X0;
                                    if (CalModeSet == CalibrationMode.Internal || CalModeSet == CalibrationMode.MachineFactor || CalModeSet == CalibrationMode.ProofInt || CalModeSet == CalibrationMode.Air)
                                    {
                                        CalibrationState = CalibrationStates.CAL_STATE_START;
                                    }
                                    else if (CalModeSet == CalibrationMode.Peakfind)
                                    {
                                        CalibrationState = CalibrationStates.CAL_STATE_WAIT;
                                    }
                                    else if (CalModeSet == CalibrationMode.Zero)
                                    {
                                        CalibrationState = CalibrationStates.CAL_STATE_WAIT_ZERO;
                                    }
                                    else
                                    {
                                        GraphUpperLimitExpLeak = -11;
                                        CalibrationState = CalibrationStates.CAL_STATE_WAIT_TL;
                                    }
                                }
                                else
                                {
                                    // Start CAL not possible
                                    if (TimeoutWaitForCAL > 0)
                                    {
                                        // The countdown drops by one for each tick that has a
                                        // received calibration state while the requested
                                        // calibration has not started on the device.
                                        TimeoutWaitForCAL--;
                                    }
                                    else
                                    {
                                        // Only these four modes give up when the wait budget is
                                        // used up. Clearing CalModeSet makes the outer condition
                                        // false on the next tick, so the reset branch below clears
                                        // the rest. Peakfind, Zero and other modes keep waiting.
                                        if (CalModeSet == CalibrationMode.Internal || CalModeSet == CalibrationMode.MachineFactor || CalModeSet == CalibrationMode.ProofInt || CalModeSet == CalibrationMode.Air)
                                        {
                                            // End CAL wait
                                            CalModeSet = CalibrationMode.Idle;
                                        }

                                    }
                                }
                            }
                        }
                    }
                    else if (!Param.StateCalibration.ReceivedFlagEnable)
                    {
                        // Sent only once per calibration session, because the enable flag stays
                        // set until the reset branch. The extra reads depend on the mode: sniffer
                        // reads SNIF factors (XL on SL3000, machine factor otherwise),
                        // accumulation reads offset, time and anode voltages, and vacuum reads the
                        // VAC factors.
                        Param.StateCalibration.ReceivedFlagEnable = true;
                        WriteCommand2Queue(Param.StateCalibration.CmdNo, CmdCodes.READ_VALUE, CmdModes.FAST);

                        if (Param.IsModeSniffer)
                        {
                            if (Param.IsSL3000)
                            {
                                WriteCommand2Queue(Param.CalibrationFactorSNIF.CmdNo, CmdCodes.READ_VALUE, CmdModes.FAST);
                                WriteCommand2Queue(Param.CalibrationFactorXL.CmdNo, CmdCodes.READ_VALUE, CmdModes.FAST);
                            }
                            else
                            {
                                WriteCommand2Queue(Param.CalibrationFactorSNIF.CmdNo, CmdCodes.READ_VALUE, CmdModes.FAST);
                                WriteCommand2Queue(Param.MachineFactorSNIF.CmdNo, CmdCodes.READ_VALUE, CmdModes.FAST);
                            }
                        }
                        else
                        {
                            if (Param.IsAccu)
                            {
                                WriteCommand2Queue(Param.AccumulationOffset.CmdNo, CmdCodes.READ_VALUE, CmdModes.FAST);
                                if (Param.IsCompModeAQ2)
                                {
                                    WriteCommand2Queue(Param.MeasurementTime.CmdNo, CmdCodes.READ_VALUE, CmdModes.FAST);
                                }

                                // The mass index comes from the current Mass value. Each of A, B
                                // and C reads its own pair of anode voltages, and any other index
                                // reads none. These reads pass the parameter object rather than
                                // its command number.
                                switch (Param.GetMassIndexFromValue(Param.Mass.Val[0]))
                                {
                                    case Param.MassIndex.MASS_A:
                                        WriteCommand2QueueIfConsistent(Param.AnodeVoltageM2, CmdCodes.READ_VALUE, CmdModes.FAST);
                                        WriteCommand2QueueIfConsistent(Param.AnodeVoltageMassA, CmdCodes.READ_VALUE, CmdModes.FAST);
                                        break;
                                    case Param.MassIndex.MASS_B:
                                        WriteCommand2QueueIfConsistent(Param.AnodeVoltageM3, CmdCodes.READ_VALUE, CmdModes.FAST);
                                        WriteCommand2QueueIfConsistent(Param.AnodeVoltageMassB, CmdCodes.READ_VALUE, CmdModes.FAST);
                                        break;
                                    case Param.MassIndex.MASS_C:
                                        WriteCommand2QueueIfConsistent(Param.AnodeVoltageM4, CmdCodes.READ_VALUE, CmdModes.FAST);
                                        WriteCommand2QueueIfConsistent(Param.AnodeVoltageMassC, CmdCodes.READ_VALUE, CmdModes.FAST);
                                        break;
                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                WriteCommand2Queue(Param.CalibrationFactorVAC.CmdNo, CmdCodes.READ_VALUE, CmdModes.FAST);
                                WriteCommand2Queue(Param.MachineFactorVAC.CmdNo, CmdCodes.READ_VALUE, CmdModes.FAST);
                            }
                        }
                    }
                }
                else
                {
                    // With no calibration running or requested, all calibration state returns to
                    // idle. Clearing both handshake flags makes the next calibration send a fresh
                    // state request.
                    CalModeAktiv = CalibrationMode.Idle;
                    CalibrationState = CalibrationStates.CAL_STATE_IDLE;
                    CalModeSet = CalibrationMode.Idle;

                    CalActiveWhileViewOff = false;
                    CalWasActive = false;
                    Param.StateCalibration.ReceivedFlagEnable = false;
                    Param.StateCalibration.ReceivedFlag = false;
                }

                // Runs once per graph view change; GraphStateOld is updated at the end of the
                // block.
                if (GraphState != GraphStateOld)
                {
                    if (GraphState == GraphStates.BAR_GRAPH || GraphState == GraphStates.Q_T_GRAPH)
                    {
                        MeasurementStartedUpdateNeeded = true;
                    }

                    // In AQ2 mode, going from bar or Q-t view to STANDBY requests a new result.
                    // Going from STANDBY into bar or Q-t starts the countdown from
                    // MeasurementTime.Val[0] seconds, measured from the current tick count.
                    // Outside AQ2 the result request is cleared.
                    if (Param.IsCompModeAQ2)
                    {
                        if (GraphState == GraphStates.STANDBY)
                        {
                            if ((GraphStateOld == GraphStates.BAR_GRAPH) || (GraphStateOld == GraphStates.Q_T_GRAPH))
                            {
                                AQ2RequestNewResult = true;
                            }
                        }

                        if ((GraphState == GraphStates.BAR_GRAPH || GraphState == GraphStates.Q_T_GRAPH) && GraphStateOld == GraphStates.STANDBY)
                        {
                            AQ2TimerCounter = Param.MeasurementTime.Val[0];
                            AQ2TimerTickStart = DateTime.Now.Ticks;
                        }
                    }
                    else
                    {
                        AQ2RequestNewResult = false;
                    }

                    // The form and the three picture boxes are repainted only when the view
                    // changes, not on every tick.
                    Invalidate();
                    pictureBoxLeft.Invalidate();
                    pictureBoxMiddle.Invalidate();
                    pictureBoxRight.Invalidate();
                    GraphStateOld = GraphState;
                }

                // The digit display is rebuilt when the show-value setting, the peak hold mode or
                // the EquiLR mode changes, or when measurement view was just entered. The old
                // values are stored first so the rebuild happens once per change.
                if ((GraphShowValueOld != Settings.GraphShowValue) || (MeasurementStartedUpdateNeeded == true) ||
                        (ShowPeakHoldValueOld != Settings.PeakHoldMode) || (EquiLRModeOld != EquiLRMode))
                {
                    GraphShowValueOld = Settings.GraphShowValue;
                    MeasurementStartedUpdateNeeded = false;
                    ShowPeakHoldValueOld = Settings.PeakHoldMode;
                    EquiLRModeOld = EquiLRMode;
                    // With values shown, Q-t view uses small digits and every other view uses big
                    // digits; with values off, the digits are hidden.
                    if (Settings.GraphShowValue == true)
                    {
                        if (GraphState == GraphStates.Q_T_GRAPH)
                        {
                            show_digits(DIGITS_SIZE.SMALL_DIGITS);
                        }
                        else
                        {
                            show_digits(DIGITS_SIZE.BIG_DIGITS);
                        }
                    }
                    else
                    {
                        hide_digits();
                    }
                }

                if (Param.IsSnifferKey != SnifferKeyOld)
                {
                    SnifferKeyOld = Param.IsSnifferKey;
                }

                // Called on every tick, not only in the slow cycle.
                RecorderUpdate();
                // Slow-cycle accumulator. Once it exceeds 100 (a strict comparison), only the
                // remainder is kept. With steady 20 ms ticks it reads 20, 40, 60, 80, 100, then
                // 120, which fires and keeps 20.
                Timer_100msCount += delta1;
                if (Timer_100msCount > 100)
                {
                    Timer_100msCount %= 100;
                    if (ConnectStateWire == ConnectStates.CONNECTED && InitialisationState == InitialisationStates.READY)
                    {
                        ChartUpdate_cnt++;
                        // One chart sample is added per slow cycle, and only while connected and
                        // READY.
                        AddValToChartBuffer();

                        // While an error or warning is active, the error number is polled as a
                        // handshake. One cycle queues the read, a later cycle sees it received,
                        // marks the number valid and re-arms, and the next cycle requests again.
                        // Without an error or warning, the number is marked invalid and the
                        // handshake is reset.
                        if (Param.IsDeviceError || Param.IsDeviceWarning)
                        {
                            if (!Param.NumberOfActualError.ReceivedFlagEnable)
                            {
                                WriteCommand2Queue(Param.NumberOfActualError.CmdNo, CmdCodes.READ_VALUE, CmdModes.NORMAL);
                                Param.NumberOfActualError.ReceivedFlagEnable = true;
                            }
                            else if (Param.NumberOfActualError.ReceivedFlag)
                            {
                                Param.IsErrorNoValid = true;
                                Param.NumberOfActualError.ReceivedFlagEnable = false;
                                Param.NumberOfActualError.ReceivedFlag = false;
                            }
                        }
                        else
                        {
                            Param.IsErrorNoValid = false;
                            Param.NumberOfActualError.ReceivedFlagEnable = false;
                            Param.NumberOfActualError.ReceivedFlag = false;
                        }

                        // Trigger colouring, digit text, peak or countdown, overflow and underflow
                        // icons and the pressure line are updated only in bar or Q-t view.
                        if ((GraphState == GraphStates.BAR_GRAPH) || (GraphState == GraphStates.Q_T_GRAPH))
                        {
                            // Trigger level value enough??
                            if (GraphState == GraphStates.Q_T_GRAPH)
                            {
                                // In Q-t view, the trigger level's chart ordinate is compared with
                                // the current chart buffer entry. In bar view, the leak rate and
                                // trigger level ordinates on the bar width are compared. AQ2 mode
                                // always forces the flag to false.
                                TriggerFlag = calc_chart_ordinate(TriggerLevelMBARLS, CHART_HOEHE, false) < chart_buffer_int[chart_buffer_pointer];
                            }
                            else
                            {
                                TriggerFlag = calc_chart_ordinate(Param.LeakrateMBARLS.Val[0], MEAS_BAR_GRAPH_BREITE, true) > 
                                            calc_chart_ordinate(TriggerLevelMBARLS, MEAS_BAR_GRAPH_BREITE, false);
                            }

                            if(Param.IsCompModeAQ2 == true)
                            {
                                TriggerFlag = false;
                            }

                            // Label colours change only when the trigger flag flips: all five
                            // digit labels use the trigger colour while triggered and the leak
                            // rate colour otherwise.
                            if (TriggerFlag != TriggerFlagOld)
                            {
                                TriggerFlagOld = TriggerFlag;
                                Color TriggerColor = TriggerFlag == true ? Program.TriggerColor : Program.LeakrateColor;
                                labelVorkomma.ForeColor = TriggerColor;
                                labelKomma.ForeColor = TriggerColor;
                                labelNachkomma.ForeColor = TriggerColor;
                                labelMal10.ForeColor = TriggerColor;
                                labelExponent.ForeColor = TriggerColor;
                            }

                            // Mant_10 holds the mantissa times ten, split into its integer and
                            // first decimal digit; e.g. Mant_10 = 35 and Expn = -7 give the texts
                            // "3", "5" and "-7".
                            labelVorkomma.Text = Convert.ToString(LeakrateMantExpn.Mant_10 / 10);
                            labelNachkomma.Text = Convert.ToString(LeakrateMantExpn.Mant_10 % 10);
                            labelExponent.Text = Convert.ToString(LeakrateMantExpn.Expn);

                            if (Param.IsCompModeAQ2)
                            {
                                Int64 msec;
                                int timeLeft;

                                // Despite its name, msec ends up holding whole elapsed seconds.
                                // The remaining time is clamped at 0 both ways; e.g. a 30 s
                                // counter started 12.7 s ago shows "18 s".
                                msec = DateTime.Now.Ticks - AQ2TimerTickStart;
                                msec /= TimeSpan.TicksPerSecond;
                                timeLeft = (int)msec;
                                if (timeLeft < 0)
                                {
                                    timeLeft = 0;
                                }
                                timeLeft = AQ2TimerCounter - timeLeft;
                                if (timeLeft < 0)
                                {
                                    timeLeft = 0;
                                }
                                labelPeakValue.Text = timeLeft.ToString() + " s";
                            }
                            else
                            {
                                // The peak hold value is converted from mbar·l/s to the display
                                // unit for the current sniffer or vacuum mode, passed through
                                // LRLimit, and shown in the same mantissa form; e.g. 35 and -7
                                // give "3.5E-7".
                                PeakHoldValueMantExpn.Value = Subroutines.LRLimit(CalculateUnit.Leakrate(PeakHoldValue, 
                                                                    CalculateUnit.LeakUnits.MBAR_L_S, 
                                                                    CalculateUnit.GetLeakUnit(Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC)));
                                
                                labelPeakValue.Text = Convert.ToString(PeakHoldValueMantExpn.Mant_10 / 10) + "." +
                                                    Convert.ToString(PeakHoldValueMantExpn.Mant_10 % 10) +
                                                    "E" +
                                                    Convert.ToString(PeakHoldValueMantExpn.Expn);                                
                            }

                           

                            // The current leak rate is compared in the display unit against the
                            // high and low limit values. Each icon is set or cleared on its own,
                            // every slow cycle.
                            leakage = CalculateUnit.Leakrate(Param.LeakrateMBARLS.Val[0], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC));
                            if (leakage > LeakrateLimitHigh.Value)
                            {
                                pictureBoxOverflow.Image = Program.BitmapOverflow;
                            }
                            else
                            {
                                pictureBoxOverflow.Image = null;
                            }
                            if (leakage < LeakrateLimitLow.Value)
                            {
                                pictureBoxUnderflow.Image = Program.BitmapUnderflow;
                            }
                            else
                            {
                                pictureBoxUnderflow.Image = null;
                            }

                            // Pressure 1 is always converted to the display pressure unit and
                            // labelled with that unit's string.
                            pressure = CalculateUnit.Pressure(Param.Pressure1MBAR.Val[0], Settings.PressureUnitDisp, false);
                            

                            string pressure1_astring = Subroutines.FloatToString(pressure, Subroutines.FloatTextFormat.PRESSURE, CalculateUnit.PressureUnitString[(int)Settings.PressureUnitDisp]);

                            string pressure1_string = "p1 = " + pressure1_astring;

                            string pressure2_string;

                            // A second pressure is shown only on SL3000 or Ralleria devices.
                            if (Param.IsSL3000 || Param.IsRalleria)
                            {
                                pressure = CalculateUnit.Pressure(Param.Pressure2MBAR.Val[0], Settings.PressureUnitDisp, false);

                                string pressure2_astring = Subroutines.FloatToString(pressure, Subroutines.FloatTextFormat.PRESSURE, CalculateUnit.PressureUnitString[(int)Settings.PressureUnitDisp]);

                                pressure2_string = "   p2 = " + pressure2_astring;

                                // On SL3000 with program build number 0 and a user level below
                                // LEVEL4_SERVICE, both pressures are blanked.
                                if (Param.IsSL3000 && (Program.myVersion.Build == 0) && (ActiveUserLevel < UserLevel.LEVEL4_SERVICE))
                                {
                                    pressure1_string = "";
                                    pressure2_string = "";
                                }
                            }
                            else
                            {
                                pressure2_string = "";
                            }


                            // The second pressure text carries its own leading spaces, so simple
                            // concatenation separates the two values.
                            labelStatusLine.Text = pressure1_string + pressure2_string;
                        }
                    }
                    // Runs on every slow cycle, even when disconnected or not READY.
                    update_graph();
                    // A USB stick counts as present when the "\Hard Disk" directory exists. The
                    // plugged and removed handlers run only when this state changes.
                    bUSBPlugged = System.IO.Directory.Exists("\\Hard Disk");
                    if (bUSBPlugged != bUSBPluggedOld)
                    {
                        bUSBPluggedOld = bUSBPlugged;
                        if (bUSBPlugged == true)
                        {
                            USBStickPlugged();
                        }
                        else
                        {
                            USBStickRemoved();
                        }
                    }

                }

                if (ButtonLeftPressed == true) //Button left pressed?
                {
                    // Left button hold time is only accumulated here; no long-press action follows
                    // in this method.
                    ButtonLeftPressedMilliSeconds += delta1;
                }
                if (ButtonMiddlePressed == true) //Button middle pressed?
                {
                    ButtonMiddlePressedMilliSeconds += delta1;
                    // Once the hold exceeds ButtonLongPressTime, the pressed flag is cleared so
                    // the action fires once per press. Favorite 1 runs only in bar, Q-t or standby
                    // view; in other views the long press is used up with no action.
                    if (ButtonMiddlePressedMilliSeconds > ButtonLongPressTime)
                    {
                        ButtonMiddlePressed = false;
                        switch (GraphState)
                        {
                            case GraphStates.BAR_GRAPH:
                            case GraphStates.Q_T_GRAPH:
                            case GraphStates.STANDBY:
                                Favorite.CallButtonFunction(this, Favorite.FavoriteNo.Favorite1, true);
                                break;
                            default:
                                break;
                        }
                    }
                }
                if (ButtonRightPressed == true) //Button right pressed?
                {
                    ButtonRightPressedMilliSeconds += delta1;
                    // Same long-press handling as the middle button, but it calls Favorite 2.
                    if (ButtonRightPressedMilliSeconds > ButtonLongPressTime)
                    {
                        ButtonRightPressed = false;
                        switch (GraphState)
                        {
                            case GraphStates.BAR_GRAPH:
                            case GraphStates.Q_T_GRAPH:
                            case GraphStates.STANDBY:
                                Favorite.CallButtonFunction(this, Favorite.FavoriteNo.Favorite2, true);
                                break;
                            default:
                                break;
                        }
                    }

                }

                // Counts how long a calibration or proof result has been shown, using the same
                // capped elapsed time as the other timers.
                if (CalibrationState == CalibrationStates.CAL_STATE_SHOW_RESULT || CalibrationState == CalibrationStates.CAL_STATE_SHOW_PROOF_RESULT) //Show result?
                {
                    CalModeEndMilliSeconds += delta1;
                }
            }
        }

        #endregion
    }
}
