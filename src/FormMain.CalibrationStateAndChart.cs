/*
 * Translates calibration status codes and leak-rate samples into what the main form displays.
 * SetNormalCalibrationStateAndMode maps each status code to a display step in CalibrationState and
 * a procedure in CalModeAktiv, and GetCalibrationStateText supplies a text for the code. On each
 * tick counted in ChartUpdate_cnt, AddValToChartBuffer appends the current leak rate to the shared
 * float and pixel buffers, shifts them when full and moves GraphUpperLimitExp. calc_chart_ordinate
 * and calibrate_calc_chart_ordinate turn values into pixel heights against that exponent, so a
 * scale change needs the pixel buffer recomputed or redrawn. ResetChartDiagram clears the buffers,
 * and the remaining handlers reflect the connection and the lock button.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace LDS3000RC
{
	public partial class FormMain : Form
	{
	  //Variablen fuer die Messwertdiagramm
		public enum GraphStates{BAR_GRAPH,Q_T_GRAPH,CALIBRATION,INITIALISATION,RUNUP,STANDBY,ERROR,WARNING};
		
		// ***********************
		
		private void SetNormalCalibrationStateAndMode(Param.StateCalibrationValues StateCalibration)
		{
			// ***********************
			switch(StateCalibration)
			{
				// Each device code sets two things: a generic display step, such as START,
				// WAIT_TL, FIND_PEAK, MEAS_TL, WAIT_ZERO or MEAS_ZERO, and the procedure that step
				// belongs to. Several device codes can collapse onto the same step; for example,
				// both START_INT and START_EXT give CAL_STATE_START, and only CalModeAktiv tells
				// them apart.
				case Param.StateCalibrationValues.CAL_PAR_STATE_READY:
					CalibrationState = CalibrationStates.CAL_STATE_IDLE;
					CalModeAktiv = CalibrationMode.CalModeGeneral;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_START_INT:
					CalibrationState = CalibrationStates.CAL_STATE_START;
					CalModeAktiv = CalibrationMode.Internal;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_WAIT_TL_INT:
					CalibrationState = CalibrationStates.CAL_STATE_WAIT_TL;
					CalModeAktiv = CalibrationMode.Internal;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_PEAK_INT:
					CalibrationState = CalibrationStates.CAL_STATE_FIND_PEAK;
					CalModeAktiv = CalibrationMode.Internal;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_MEAS_TL_INT:
					CalibrationState = CalibrationStates.CAL_STATE_MEAS_TL;
					CalModeAktiv = CalibrationMode.Internal;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_WAIT_ZERO_INT:
					CalibrationState = CalibrationStates.CAL_STATE_WAIT_ZERO;
					CalModeAktiv = CalibrationMode.Internal;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_MEAS_ZERO_INT:
					CalibrationState = CalibrationStates.CAL_STATE_MEAS_ZERO;
					CalModeAktiv = CalibrationMode.Internal;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_START_EXT:
					CalibrationState = CalibrationStates.CAL_STATE_START;
					CalModeAktiv = CalibrationMode.External;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_PEAK_EXT:
					CalibrationState = CalibrationStates.CAL_STATE_FIND_PEAK;
					CalModeAktiv = CalibrationMode.External;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_MEAS_TL_EXT:
					CalibrationState = CalibrationStates.CAL_STATE_MEAS_TL;
					CalModeAktiv = CalibrationMode.External;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_WAIT_ZERO_EXT:
					CalibrationState = CalibrationStates.CAL_STATE_WAIT_ZERO;
					CalModeAktiv = CalibrationMode.External;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_MEAS_ZERO_EXT:
					CalibrationState = CalibrationStates.CAL_STATE_MEAS_ZERO;
					CalModeAktiv = CalibrationMode.External;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_START_DYN:
					CalibrationState = CalibrationStates.CAL_STATE_START;
					CalModeAktiv = CalibrationMode.Dynamic;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_MEAS_TL_DYN:
					CalibrationState = CalibrationStates.CAL_STATE_MEAS_TL;
					CalModeAktiv = CalibrationMode.Dynamic;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_WAIT_ZERO_DYN:
					CalibrationState = CalibrationStates.CAL_STATE_WAIT_ZERO;
					CalModeAktiv = CalibrationMode.Dynamic;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_MEAS_ZERO_DYN:
					CalibrationState = CalibrationStates.CAL_STATE_MEAS_ZERO;
					CalModeAktiv = CalibrationMode.Dynamic;
					break;
				// The air procedure has its own measuring step, MEAS_AIR, in place of the TL/ZERO
				// pair used by the other procedures.
				case Param.StateCalibrationValues.CAL_PAR_STATE_START_AIR:
					CalibrationState = CalibrationStates.CAL_STATE_START;
					CalModeAktiv = CalibrationMode.Air;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_PEAK_AIR:
					CalibrationState = CalibrationStates.CAL_STATE_FIND_PEAK;
					CalModeAktiv = CalibrationMode.Air;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_MEAS_AIR:
					CalibrationState = CalibrationStates.CAL_STATE_MEAS_AIR;
					CalModeAktiv = CalibrationMode.Air;
					break;
				// The machine-factor codes map the internal part to the plain steps and the
				// external part to the *_EXT steps, all under CalibrationMode.MachineFactor.
				case Param.StateCalibrationValues.CAL_PAR_STATE_START_MACH:
					CalibrationState = CalibrationStates.CAL_STATE_START;
					CalModeAktiv = CalibrationMode.MachineFactor;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_WAIT_TL_INT_MACH:
					CalibrationState = CalibrationStates.CAL_STATE_WAIT_TL;
					CalModeAktiv = CalibrationMode.MachineFactor;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_PEAK_INT_MACH:
					CalibrationState = CalibrationStates.CAL_STATE_FIND_PEAK;
					CalModeAktiv = CalibrationMode.MachineFactor;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_MEAS_TL_INT_MACH:
					CalibrationState = CalibrationStates.CAL_STATE_MEAS_TL;
					CalModeAktiv = CalibrationMode.MachineFactor;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_WAIT_ZERO_INT_MACH:
					CalibrationState = CalibrationStates.CAL_STATE_WAIT_ZERO;
					CalModeAktiv = CalibrationMode.MachineFactor;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_MEAS_ZERO_INT_MACH:
					CalibrationState = CalibrationStates.CAL_STATE_MEAS_ZERO;
					CalModeAktiv = CalibrationMode.MachineFactor;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_WAIT_TL_EXT_MACH :
					CalibrationState = CalibrationStates.CAL_STATE_WAIT_TL_EXT;
					CalModeAktiv = CalibrationMode.MachineFactor;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_MEAS_TL_EXT_MACH :
					CalibrationState = CalibrationStates.CAL_STATE_MEAS_TL_EXT;
					CalModeAktiv = CalibrationMode.MachineFactor;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_WAIT_ZERO_EXT_MACH :
					CalibrationState = CalibrationStates.CAL_STATE_WAIT_ZERO_EXT;
					CalModeAktiv = CalibrationMode.MachineFactor;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_MEAS_ZERO_EXT_MACH :
					CalibrationState = CalibrationStates.CAL_STATE_MEAS_ZERO_EXT;
					CalModeAktiv = CalibrationMode.MachineFactor;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_START_PROOF_EXT:
					CalibrationState = CalibrationStates.CAL_STATE_START;
					CalModeAktiv = CalibrationMode.ProofExt;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_MEAS_TL_PROOF_EXT:
					CalibrationState = CalibrationStates.CAL_STATE_MEAS_TL;
					CalModeAktiv = CalibrationMode.ProofExt;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_WAIT_ZERO_PROOF_EXT:
					CalibrationState = CalibrationStates.CAL_STATE_WAIT_ZERO;
					CalModeAktiv = CalibrationMode.ProofExt;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_MEAS_ZERO_PROOF_EXT:
					CalibrationState = CalibrationStates.CAL_STATE_MEAS_ZERO;
					CalModeAktiv = CalibrationMode.ProofExt;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_START_PROOF:
					CalibrationState = CalibrationStates.CAL_STATE_START;
					CalModeAktiv = CalibrationMode.ProofInt;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_WAIT_TL_PROOF:
					CalibrationState = CalibrationStates.CAL_STATE_WAIT_TL;
					CalModeAktiv = CalibrationMode.ProofInt;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_MEAS_TL_PROOF:
					CalibrationState = CalibrationStates.CAL_STATE_MEAS_TL;
					CalModeAktiv = CalibrationMode.ProofInt;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_WAIT_ZERO_PROOF:
					CalibrationState = CalibrationStates.CAL_STATE_WAIT_ZERO;
					CalModeAktiv = CalibrationMode.ProofInt;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_MEAS_ZERO_PROOF:
					CalibrationState = CalibrationStates.CAL_STATE_MEAS_ZERO;
					CalModeAktiv = CalibrationMode.ProofInt;
					break;
				// The acquire start and measure codes reuse the plain START and MEAS_TL steps;
				// only the mode marks them as part of this procedure.
				case Param.StateCalibrationValues.CAL_PAR_STATE_START_AQ:
					CalibrationState = CalibrationStates.CAL_STATE_START;
					CalModeAktiv = CalibrationMode.External;		//Aquire wird wie die externe Kalibrierung final behandelt
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_MEAS_TL_AQ:
					CalibrationState = CalibrationStates.CAL_STATE_MEAS_TL;		//Aquire wird wie die externe Kalibrierung final behandelt
					CalModeAktiv = CalibrationMode.External;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_WAIT_ZERO_AQ:
					if( CalibrationState != CalibrationStates.CAL_STATE_WAIT_TIME_ZERO)	//bei Anzeige von "Nulltage" soll Anzeige nicht springen
						CalibrationState = CalibrationStates.CAL_STATE_WAIT_ZERO;
					CalModeAktiv = CalibrationMode.External;		//Aquire wird wie die externe Kalibrierung final behandelt
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_MEAS_ZERO_AQ:
					CalibrationState = CalibrationStates.CAL_STATE_MEAS_ZERO;		//Aquire wird wie die externe Kalibrierung final behandelt
					CalModeAktiv = CalibrationMode.External;
					break;
				// All three acquire peak codes give FIND_PEAK with the Peakfind mode, not
				// External, so the peak search can be shown apart from the rest of the acquire
				// run.
				case Param.StateCalibrationValues.CAL_PAR_STATE_START_PEAK_AQ:
					CalibrationState = CalibrationStates.CAL_STATE_FIND_PEAK;		//Aquire wird wie die externe Kalibrierung final behandelt
					CalModeAktiv = CalibrationMode.Peakfind;
					break;
				// This code gets its own waiting-time step, WAIT_TIME_MEAS, in place of WAIT_TL.
				case Param.StateCalibrationValues.CAL_PAR_STATE_WAIT_TL_EXT_AQ2:
					CalibrationState = CalibrationStates.CAL_STATE_WAIT_TIME_MEAS;
					CalModeAktiv = CalibrationMode.External;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_PEAK_AQ:
					CalibrationState = CalibrationStates.CAL_STATE_FIND_PEAK;		//Aquire wird wie die externe Kalibrierung final behandelt
					CalModeAktiv = CalibrationMode.Peakfind;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_WAIT_PEAK_AQ_2:
					CalibrationState = CalibrationStates.CAL_STATE_FIND_PEAK;		//Aquire wird wie die externe Kalibrierung final behandelt
					CalModeAktiv = CalibrationMode.Peakfind;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_WAIT_ZERO_AQ2:		//wird fuer Ablauf nicht (dauerhaft) verwendet
					CalibrationState = CalibrationStates.CAL_STATE_WAIT_TIME_ZERO;	//daher zu spaeteren Zeitpunkt kleine Einschraenkung/Bug moeglich im Ablauf der Anzeige
					CalModeAktiv = CalibrationMode.Zero;								//wegen zusaetzlich benoetigten flag fuer Zeitablauf anzeige....
					break;
				// Calibration Parameters and States for "MBar Pi"  from CalMate
				case Param.StateCalibrationValues.CAL_PAR_STATE_EXT_START_PI:
					// Each CalMate code maps onto an *_EXT display step. The initial-wait and wait
					// codes share WAIT_TL_EXT, and all three background codes share MEAS_ZERO_EXT.
					CalibrationState = CalibrationStates.CAL_STATE_START;
					CalModeAktiv = CalibrationMode.CalMateCal;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_EXT_WAIT_INIT_TL_PI:
					CalibrationState = CalibrationStates.CAL_STATE_WAIT_TL_EXT;
					CalModeAktiv = CalibrationMode.CalMateCal;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_EXT_WAIT_TL_PI:
					CalibrationState = CalibrationStates.CAL_STATE_WAIT_TL_EXT;
					CalModeAktiv = CalibrationMode.CalMateCal;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_EXT_PEAKFIND_PI:
					CalibrationState = CalibrationStates.CAL_STATE_FIND_PEAK;
					CalModeAktiv = CalibrationMode.CalMateCal;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_EXT_MEAS_TL_PI:
					CalibrationState = CalibrationStates.CAL_STATE_MEAS_TL_EXT;
					CalModeAktiv = CalibrationMode.CalMateCal;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_EXT_REMOVE_SNIFFER_PI:
					CalibrationState = CalibrationStates.CAL_STATE_WAIT_ZERO_EXT;
					CalModeAktiv = CalibrationMode.CalMateCal;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_EXT_WAIT_INIT_BG_PI:
					CalibrationState = CalibrationStates.CAL_STATE_MEAS_ZERO_EXT;
					CalModeAktiv = CalibrationMode.CalMateCal;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_EXT_WAIT_BG_PI:
					CalibrationState = CalibrationStates.CAL_STATE_MEAS_ZERO_EXT;
					CalModeAktiv = CalibrationMode.CalMateCal;
					break;
				case Param.StateCalibrationValues.CAL_PAR_STATE_EXT_MEAS_BG_PI:
					CalibrationState = CalibrationStates.CAL_STATE_MEAS_ZERO_EXT;
					CalModeAktiv = CalibrationMode.CalMateCal;
					break;
				// End of Calibration Parameters for "MBar Pi"  from CalMate
				
				// Calibration Parameters for "Proof Internal" mode from CalMate
				case Param.StateCalibrationValues.CAL_STATE_PROOF_EXT_PI_START:
					// This mirrors the CalMate calibration mapping above, but sets the
					// CalMateProof mode, so the same EXT steps can be shown as a proof run.
					CalibrationState = CalibrationStates.CAL_STATE_START;
					CalModeAktiv = CalibrationMode.CalMateProof;
					break;
				case Param.StateCalibrationValues.CAL_STATE_PROOF_EXT_PI_WAIT_INIT_TL:
					CalibrationState = CalibrationStates.CAL_STATE_WAIT_TL_EXT;
					CalModeAktiv = CalibrationMode.CalMateProof;
					break;
				case Param.StateCalibrationValues.CAL_STATE_PROOF_EXT_PI_WAIT_TL:
					CalibrationState = CalibrationStates.CAL_STATE_WAIT_TL_EXT;
					CalModeAktiv = CalibrationMode.CalMateProof;
					break;
				case Param.StateCalibrationValues.CAL_STATE_PROOF_EXT_PI_MEAS:
					CalibrationState = CalibrationStates.CAL_STATE_MEAS_TL_EXT;
					CalModeAktiv = CalibrationMode.CalMateProof;
					break;
				case Param.StateCalibrationValues.CAL_STATE_PROOF_EXT_PI_REMOVE_SNIFFER:
					CalibrationState = CalibrationStates.CAL_STATE_WAIT_ZERO_EXT;
					CalModeAktiv = CalibrationMode.CalMateProof;
					break;
				case Param.StateCalibrationValues.CAL_STATE_PROOF_EXT_PI_WAIT_INIT_BG:
					CalibrationState = CalibrationStates.CAL_STATE_MEAS_ZERO_EXT;
					CalModeAktiv = CalibrationMode.CalMateProof;
					break;
				case Param.StateCalibrationValues.CAL_STATE_PROOF_EXT_PI_WAIT_BG:
					CalibrationState = CalibrationStates.CAL_STATE_MEAS_ZERO_EXT;
					CalModeAktiv = CalibrationMode.CalMateProof;
					break;
				case Param.StateCalibrationValues.CAL_STATE_PROOF_EXT_PI_MEAS_BG:
					CalibrationState = CalibrationStates.CAL_STATE_MEAS_ZERO_EXT;
					CalModeAktiv = CalibrationMode.CalMateProof;
					break;
				// End of Calibration Parameters for "Proof Internal" mode from CalMate
				
				case Param.StateCalibrationValues.CAL_PAR_STATE_CURRENT:
				// All these failure and warning codes go to SHOW_ERROR and leave CalModeAktiv
				// untouched, so the error display still knows which procedure failed.
				case Param.StateCalibrationValues.CAL_PAR_STATE_FAIL_STATUS:
				case Param.StateCalibrationValues.CAL_PAR_STATE_FAIL_TL_TO_SMALL:
				case Param.StateCalibrationValues.CAL_PAR_STATE_FAIL_FACTOR:
				case Param.StateCalibrationValues.CAL_PAR_STATE_WARN_FACTOR:
				case Param.StateCalibrationValues.CAL_PAR_STATE_FAIL_EMIS:
				case Param.StateCalibrationValues.CAL_PAR_STATE_PEAKERR:
					CalibrationState = CalibrationStates.CAL_STATE_SHOW_ERROR;
					break;
				// A proof deviation is only a result inside a proof mode. Any other mode treats it
				// as an error. The check against SHOW_PROOF_RESULT stops a repeated code from
				// restarting the result display once it is showing.
				case Param.StateCalibrationValues.CAL_PAR_STATE_PROOF_DEV:
					if((CalModeAktiv == CalibrationMode.ProofInt) || (CalModeAktiv == CalibrationMode.ProofExt))
					{
						//Einmalige Anzeige der Warnung, wenn von Kalibrierung kommend nach PRUEFUNG gewechselt wird
						if(CalibrationState != CalibrationStates.CAL_STATE_SHOW_PROOF_RESULT)
							CalibrationState = CalibrationStates.CAL_STATE_WAIT_PROOF_RESULT;
					}
					else
						CalibrationState = CalibrationStates.CAL_STATE_SHOW_ERROR;
					break;
				// Unlike PROOF_DEV, this case does not check the mode and does not change
				// CalModeAktiv.
				case Param.StateCalibrationValues.CAL_PAR_STATE_PROOF_EXT_PI_OK:
					//Einmalige Anzeige der Warnung, wenn von Kalibrierung kommend nach PRUEFUNG gewechselt wird
					if(CalibrationState != CalibrationStates.CAL_STATE_SHOW_PROOF_RESULT)
						CalibrationState = CalibrationStates.CAL_STATE_WAIT_PROOF_RESULT;
					break;
					//Einmalige Anzeige des Ergebnisses "OK" der externen Kalibrierung
				case Param.StateCalibrationValues.CAL_PAR_STATE_EXT_PI_OK:
					// aktuelle Anzeige ist nicht anzuzeigendes Ergebnis
					// einmalige Anzeige des Ergebnisses
					if(CalibrationState != CalibrationStates.CAL_STATE_SHOW_RESULT)
						CalibrationState = CalibrationStates.CAL_STATE_WAIT_RESULT;
					break;
				// Any code not listed, including READY handled above, drops back to idle in the
				// general mode.
				default:
					CalibrationState = CalibrationStates.CAL_STATE_IDLE;
					CalModeAktiv = CalibrationMode.CalModeGeneral;
					break;
			}
		}
		
		private string GetCalibrationStateText(Param.StateCalibrationValues StateCalibration)
		{
			// The enum member name serves as the resource key, so renaming a member changes which
			// text is looked up.
			string s = StringRes.Get(StateCalibration.ToString());
			// A text wrapped in '?' is taken as an unresolved key. The numeric code is then shown
			// with three digits; for example, a code of 7 gives "007".
			if (s.StartsWith("?") && s.EndsWith("?"))
					s = ((UInt16)StateCalibration).ToString("000");
			return s;
		}
		
		private static int GetDecadeCnt()
		{
			// With a linear ordinate the range always counts as one decade. This fixes the lower
			// decade in calc_chart_ordinate and the auto-scale minimum.
			int ResultCnt = Settings.DecadeCnt;
			if (!Settings.LogOrdinateScale)
				ResultCnt = 1;				// 1 Decade ist Minimum
			return(ResultCnt);
		}
		
		public static void ResetChartDiagram (Boolean bResetStartTime)
		{
			// Both buffers are cleared across the full CHART_BREITE width, so no old pixels remain
			// after a mode or scale change.
			Array.Clear(chart_buffer_float, 0, CHART_BREITE);
			Array.Clear(chart_buffer_int, 0, CHART_BREITE);
			
			// The pointer is incremented before each write in AddValToChartBuffer, so the first
			// sample after a reset lands at index 1.
			chart_buffer_pointer = 0;
			
			//Peak-Hold value reset
			PeakHoldCounter = 0;		// variable in Sekunden in settings Settings.PeakHoldTime *10 fuer Anzeige im Chartgraph
			
			if (bResetStartTime)
			{
				// The measurement start is tied to the current millisecond count, and the graph
				// time axis restarts at zero.
				StartzeitMeasure = Timer_msCount;
				StartzeitGraph = 0;
			}
		}
		private void AddValToChartBuffer()
		{
			// The Q/t and bar graphs take one sample every time_base_val calls. For example, with
			// time_base_val 4 the counts 0, 4, 8 and so on store a value.
			if ((GraphState == GraphStates.BAR_GRAPH) || (GraphState == GraphStates.Q_T_GRAPH))
			{
				if (( ChartUpdate_cnt % time_base_val ) == 0)
				{
					chart_buffer_pointer++;
					// When the buffer is full, the oldest 30 samples are dropped and the rest move
					// down by 30. Their pixel heights are recomputed from the float values,
					// because the scale may have changed since they were stored.
					if (chart_buffer_pointer >= CHART_BREITE)		// nur fuer Q/t-Graph (und Fehlverhalten des Bar-Graph)
					{
						int i;
						for (i = 30; i < CHART_BREITE; i++)
						{
							chart_buffer_float[i - 30] = chart_buffer_float[i];
							chart_buffer_int[i - 30] = calc_chart_ordinate(chart_buffer_float[i-30], CHART_HOEHE, true);	// mit Grenzwerttest
						}
						// This zeroes the 30 slots starting at CAL_GRAPH_HOEHE, the same index the
						// pointer is reset to below.
						for (i = 0; i < 30; i++)
						{
							chart_buffer_float[CAL_GRAPH_HOEHE + i] = 0f;
							chart_buffer_int[CAL_GRAPH_HOEHE + i] = 0;
						}
						chart_buffer_pointer = CAL_GRAPH_HOEHE;					// setze Shiftposition
						if (GraphState == GraphStates.Q_T_GRAPH)
						{
							// Only the Q/t graph has a time axis to move. A full redraw is
							// requested because the axis labels change along with the shifted
							// data.
							StartzeitGraph += ( time_base_val * TIME_BASE * 1000 ) / 5;		// zeigt ab sofort entsprechende Zeitachse
							redraw_graph = true;
						}
					}
					
					// The float value is kept next to the pixel height, so heights can be
					// recomputed after a scale change.
					chart_buffer_float[chart_buffer_pointer] = Param.LeakrateMBARLS.Val[0];
					chart_buffer_int[chart_buffer_pointer] = calc_chart_ordinate(Param.LeakrateMBARLS.Val[0], CHART_HOEHE, true);
					
					//Peak-Hold
					if (Param.LeakrateMBARLS.Val[0] > PeakHoldValue)
					{
						PeakHoldValue = Param.LeakrateMBARLS.Val[0];
						PeakHoldCounter = Settings.PeakHoldTime * 10;
					}
					else
					{
						if (PeakHoldCounter > 0)
							PeakHoldCounter--;
						if (PeakHoldCounter <= 0)
						{
							PeakHoldValue = Param.LeakrateMBARLS.Val[0];
							PeakHoldCounter = Settings.PeakHoldTime * 10;
						}
					}

					// Auto-scaling runs when it is enabled and also whenever the numeric value is
					// hidden, so the graph always keeps the value visible in that case.
					if (Settings.AutoScale || !Settings.GraphShowValue )
					{
						// A height of 0 means the value is below the range. The exponent drops one
						// decade at a time until the value becomes visible, or until the lower
						// decade would reach LeakrateLimitLow.Expn. For example, with 3 decades
						// and a low limit of -12, it stops at an upper exponent of -9.
						if (chart_buffer_int[chart_buffer_pointer] == 0)
						{
							int oldscale = GraphUpperLimitExp;
							int mindecade = GetDecadeCnt();
							while (((GraphUpperLimitExp - mindecade) > LeakrateLimitLow.Expn)&&(chart_buffer_int[chart_buffer_pointer] == 0))
							{
								GraphUpperLimitExp--;
								chart_buffer_int[chart_buffer_pointer] = calc_chart_ordinate(Param.LeakrateMBARLS.Val[0], CHART_HOEHE, true);
							}
							// The redraw is requested only if the scale actually moved. Older
							// pixels were computed with the old exponent and must be redrawn.
							if (oldscale != GraphUpperLimitExp)
							{
								redraw_graph = true;
							}
						}
						else if (chart_buffer_int[chart_buffer_pointer] >= CHART_HOEHE)
						{
							int oldscale = GraphUpperLimitExp;
							while ((GraphUpperLimitExp < LeakrateLimitHighDsp.Expn)&&(chart_buffer_int[chart_buffer_pointer] >= CHART_HOEHE))
							{
								GraphUpperLimitExp++;
								chart_buffer_int[chart_buffer_pointer] = calc_chart_ordinate(Param.LeakrateMBARLS.Val[0], CHART_HOEHE, true);
							}
							if (oldscale != GraphUpperLimitExp)
							{
								redraw_graph = true;
							}
						}
					}
				}
			}
			else if (GraphState == GraphStates.CALIBRATION)
			{
				// bei Kalibrierung Graph alle 50ms updaten
				if (( ChartUpdate_cnt % 2 ) == 0)
				{
					// In normal calibration the scale moves by at most one decade per sample,
					// unlike the loops above. Values in the bottom 8 pixels or at CAL_GRAPH_HOEHE
					// trigger the change.
					if (!Param.IsAccu)	//fuer normale Kalibrierung
					{
						chart_buffer_pointer++;
						// This is the same 30-sample shift as the measuring graph, but the heights
						// are recomputed with the calibration mapping and without the limit test.
						if (chart_buffer_pointer >= CHART_BREITE)
						{
							int i;
							for (i = 30; i < CHART_BREITE; i++)
							{
								chart_buffer_float[i - 30] = chart_buffer_float[i];
								chart_buffer_int[i - 30] = calibrate_calc_chart_ordinate(chart_buffer_float[i-30]);		// ohne Grenzwerttest
							}
							for (i = 0; i < 30; i++)
							{
								chart_buffer_float[CAL_GRAPH_HOEHE + i] = 0f;
								chart_buffer_int[CAL_GRAPH_HOEHE + i] = 0;
							}
							chart_buffer_pointer = CAL_GRAPH_HOEHE;					// setze Shiftposition
							if (!redrawCALgraph)
								redrawCALgraph = true;
						}
						chart_buffer_float[chart_buffer_pointer] = Param.LeakrateMBARLS.Val[0];
						chart_buffer_int[chart_buffer_pointer] = calibrate_calc_chart_ordinate(Param.LeakrateMBARLS.Val[0]);

						// Änderung Fpr Floating scale Cursor im unteren Drittel
						if( chart_buffer_int[chart_buffer_pointer] <= 8 )
						{
							if( GraphUpperLimitExp - 1 > LeakrateLimitLow.Expn )
							{
								GraphUpperLimitExp--;
								if (!redrawCALgraph)
									redrawCALgraph = true;
							}
						}
						else if (chart_buffer_int[chart_buffer_pointer] >= CAL_GRAPH_HOEHE)
						{
							if( GraphUpperLimitExp < LeakrateLimitHighDsp.Expn)
							{
								GraphUpperLimitExp++;
								if (!redrawCALgraph)
									redrawCALgraph = true;
							}
						}
					}
					else	//fuer Sonderkalibrierung Integrationszeit
					{
						chart_buffer_pointer++;
						if (chart_buffer_pointer >= CHART_BREITE)
						{
							// min and max are reset before the rebuild, so
							// calibrate_calc_chart_ordinate tracks them again over the retained
							// samples only.
							chart_buffer_float_min = 1.0;
							chart_buffer_float_max = -1.0;
							int i;
							for (i = 30; i < CHART_BREITE; i++)
							{
								chart_buffer_float[i - 30] = chart_buffer_float[i];
								chart_buffer_int[i - 30] = calibrate_calc_chart_ordinate(chart_buffer_float[i-30]);		// ohne Grenzwerttest
							}
							for (i = 0; i < 30; i++)
							{
								chart_buffer_float[CAL_GRAPH_HOEHE + i] = 0f;
								chart_buffer_int[CAL_GRAPH_HOEHE + i] = 0;
							}
							chart_buffer_pointer = CAL_GRAPH_HOEHE;					// setze Shiftposition
							if (!redrawCALgraph)
								redrawCALgraph = true;
						}
						// In the integration-time calibration the accumulated leak rate is plotted
						// in place of the instantaneous value.
						chart_buffer_float[chart_buffer_pointer] = Param.AccumulationLeakrate.Val[0];
						chart_buffer_int[chart_buffer_pointer] = calibrate_calc_chart_ordinate(chart_buffer_float[chart_buffer_pointer]);
						// Änderung Für Floating scale Cursor im unteren Drittel
						if( chart_buffer_int[chart_buffer_pointer] <= 8 )
						{
							// Skalieren nur in der INTEGRATIONSzeit ohne Überlauf (StatusCode 75 DIM_OVERLOAD_AQ)
							if( (Param.StateCalibration.Val[0] != 75) && (GraphUpperLimitExp - 1 > LeakrateLimitLow.Expn) )
							{
								// The exponent never drops below GraphUpperLimitExpLeak - 1. For
								// example, with GraphUpperLimitExpLeak at -7 the scale can fall to
								// -8 but no further.
								if( GraphUpperLimitExp > GraphUpperLimitExpLeak - 1)
								{
									GraphUpperLimitExp--;
									// GraphUpperLimit must follow the exponent, because the
									// accumulation branch of calibrate_calc_chart_ordinate scales
									// against GraphUpperLimit, not against the exponent.
									GraphUpperLimit = Math.Pow( 10.0, GraphUpperLimitExp );
									if (!redrawCALgraph)
										redrawCALgraph = true;
								}
							}
						}
						else if (chart_buffer_int[chart_buffer_pointer] >= CAL_GRAPH_HOEHE)
						{
							if( GraphUpperLimitExp < LeakrateLimitHighDsp.Expn)
							{
								GraphUpperLimitExp++;
								GraphUpperLimit = Math.Pow( 10.0, GraphUpperLimitExp );
								if (!redrawCALgraph)
									redrawCALgraph = true;
							}
						}
					}
				}
			}
		}
		
		public static int calc_chart_ordinate(double val, int Hoehe, bool bLimit)
		{
			int UpperDecade;
			int LowerDecade;
			// The visible range spans ResultCnt decades below 10^GraphUpperLimitExp.
			int ResultCnt = GetDecadeCnt();
			double result;
			
			UpperDecade = GraphUpperLimitExp;
			LowerDecade = GraphUpperLimitExp - ResultCnt;
			
			// The value arrives in mbar·l/s and is converted to the display unit of the current
			// mode, sniffer or vacuum, before scaling. The optional limit test goes through
			// Subroutines.LRLimit.
			result = CalculateUnit.Leakrate((float)val, CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC));
			if (bLimit)
				result = Subroutines.LRLimit((float)result);

			if (Settings.LogOrdinateScale)	//log. Skalierung
			{
				if(result >= Math.Pow(10, UpperDecade))	//Ist der Wert groesser ist als die obere Grenze...
				{
					return Hoehe;
				}
				else if(result < Math.Pow(10, LowerDecade))	//Ist der Wert kleiner als die untere Grenze...
				{
					return 0;
				}
				else								//Kleineren Wert dahin rechnen	
				{
					// The position is the decade distance above the lower bound as a fraction of
					// the range. For example, with an upper exponent of -5, 3 decades and Hoehe
					// 200, a value of 1e-6 gives (-6 + 8) / 3 * 200 = 133.
					result = Math.Log10(result);
					result -= LowerDecade;
					result /= ResultCnt;
					result *= Hoehe;
					if(result <= Hoehe)
						return (int)result;
					else
						return Hoehe;
				}
			}
			else	// lin. Skalierung
			{
				if(result >= Math.Pow(10, UpperDecade))	//Ist der Wert groesser ist als die obere Grenze...
				{
					return Hoehe;
				}
				else								//Kleineren Wert dahin rechnen
				{
					// The linear scale starts at zero. For example, 2.5e-6 with an upper exponent
					// of -5 and Hoehe 200 gives 0.25 * 200 = 50.
					result = result / Math.Pow(10, UpperDecade) * Hoehe;
					if(result <= Hoehe)
						return (int)result;
					else
						return Hoehe;
				}
			}
		}
		
		public static int calibrate_calc_chart_ordinate(double val)
		{
			if (!Param.IsAccu)
			{
				// Normal calibration uses a linear scale in the display unit. For example, with an
				// upper exponent of -6, a value of 5e-7 gives 0.5 * 120 = 60.
				val = CalculateUnit.Leakrate((float)val, CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC));
				if(val >= Math.Pow(10, GraphUpperLimitExp))	//Ist der Wert groesser ist als die obere Grenze...
					return CAL_GRAPH_HOEHE;						//Oberen maximal Wert zurueck geben
				else								//Kleineren Wert dahin rechnen
				{
					double result = val / Math.Pow(10, GraphUpperLimitExp) * 120;
	
					return (int)result;
				}
			}
			else
			{
				// The accumulation branch tracks the minimum and maximum seen. A new negative
				// minimum sets an offset that lifts the minimum to zero, except while
				// WAIT_TIME_ZERO is shown. The offset stays in place until it is overwritten.
				if (val < chart_buffer_float_min)
				{
					chart_buffer_float_min = val;
					if (chart_buffer_float_min < 0)
					{
						if (CalibrationState != CalibrationStates.CAL_STATE_WAIT_TIME_ZERO)
						{
							chart_buffer_float_offset = val * -1;
						}
					}
				}
				if (val > chart_buffer_float_max)
					chart_buffer_float_max = val;
				// For example, with an offset of 2e-8, a value of 3e-8 becomes 5e-8. With
				// GraphUpperLimit at 1e-7 that is half of CAL_GRAPH_HOEHE. No unit conversion is
				// applied in this branch.
				val += chart_buffer_float_offset;
				if(val > GraphUpperLimit)	//Ist der Wert groesser ist als die obere Grenze...
					return CAL_GRAPH_HOEHE;						//Oberen maximal Wert zurueck geben
				else												//Kleineren Wert dahin rechnen
					if(val >= 0)
						return (int)((val / GraphUpperLimit) * CAL_GRAPH_HOEHE );
					else
						return 0;
			}
		}
				
		private void update_display_connect_state(bool InvalidateFlag)
		{
			// Only the wired connection state controls the icon and whether the value labels are
			// enabled. The graph is then refreshed in both cases.
			if (ConnectStateWire == ConnectStates.CONNECTED)
			{
				pictureBoxConnection.Image = Program.WireConnected;
				
				labelExponent.Enabled = true;
				labelStatusLine.Enabled = true;
				labelKomma.Enabled = true;
				labelVorkomma.Enabled = true;
				labelNachkomma.Enabled = true;
				labelMal10.Enabled = true;
			}
			else
			{
				pictureBoxConnection.Image = Program.WireDisconnected;
				labelExponent.Enabled = false;
				labelStatusLine.Enabled = false;
				labelKomma.Enabled = false;
				labelVorkomma.Enabled = false;
				labelNachkomma.Enabled = false;
				labelMal10.Enabled = false;
			}
			update_graph();
			// Invalidate repaints the whole form. Callers that repaint anyway can pass false.
			if (InvalidateFlag)
				Invalidate();
		}
		
		private void pictureBoxLock_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The lock timer runs only while the lock button is held down, so its tick takes
			// effect only if the button stays pressed for at least one interval.
			timerDisplayLock.Enabled = true;
		}
		
		private void pictureBoxLock_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Releasing the button before the interval ends stops the timer, so no tick occurs.
			timerDisplayLock.Enabled = false;
		}
	}
}
