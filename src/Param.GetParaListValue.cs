using System;
using System.IO.Ports;
using System.Timers;
using System.Windows;
using System.Windows.Forms;

namespace LDS3000RC
{
	public partial class Param
	{
		/// <summary>
		/// Builds the display text for one numbered parameter. With ValueOnly set, most entries
		/// give the bare stored value. Otherwise they give converted, unit-labelled or localized
		/// text. An index with no case, or a branch that assigns nothing, yields an empty string.
		/// </summary>
		public static string GetParaListValue(int Index, bool ValueOnly)
		{
			string vt = "";
			int num;
			float num2;
			// This is fully qualified because the name DateTime in this class refers to the
			// instrument's own date/time parameter, not System.DateTime.
			System.DateTime now;
			switch (Index)
			{
			// Indices 0 to 3 map directly to the four trigger slots.
			case 0:
			case 1:
			case 2:
			case 3:
				num = Index;
				if (ValueOnly)
				{
					vt = TriggerMBARLS.Val[num].ToString("0.00E+00");
				}
				else
				{
					// Leak rates are stored in mbar·l/s and converted to the display unit of the
					// active mode. The unit passed to the conversion and the unit label must come
					// from the same mode setting, or the number and its label will disagree.
					num2 = CalculateUnit.Leakrate(TriggerMBARLS.Val[num], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC));
					vt = num2.ToString("0.00E+00") + " " + CalculateUnit.GetLeakUnitString(IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC);
				}
				break;
			// The date and time entries have no raw form, so they return an empty string when
			// ValueOnly is set.
			case 4:
				if (!ValueOnly)
				{
					now = System.DateTime.Now;
					// CU is the clock of this PC. Only the last two digits of the year are shown,
					// so 2024 becomes 24.
					vt = "CU: " + now.Day.ToString("00") + "." + now.Month.ToString("00") + "." + (now.Year % 100).ToString("00");
					// The MSB date is stored year, month, day in Val[0..2], so it is read in
					// reverse to match the day.month.year order shown for CU.
					vt = vt + "   MSB: " + DateTime.Val[2].ToString("00") + "." + DateTime.Val[1].ToString("00") + "." + DateTime.Val[0].ToString("00");
				}
				break;
			case 5:
				if (!ValueOnly)
				{
					now = System.DateTime.Now;
					vt = "CU: " + now.Hour.ToString("00") + ":" + now.Minute.ToString("00");
					// The MSB time uses Val[3] for the hour and Val[4] for the minute.
					vt = vt + "   MSB: " + DateTime.Val[3].ToString("00") + ":" + DateTime.Val[4].ToString("00");
				}
				break;
			case 6:
				if (ValueOnly)
				{
					vt = TLintern.Val[0].ToString("0.00E+00");
				}
				else
				{
					// Unlike the trigger entries, this one always uses the vacuum display unit,
					// whatever the current mode.
					num2 = CalculateUnit.Leakrate(TLintern.Val[0], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC));
					vt = num2.ToString("0.00E+00") + " " + CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispVAC);
				}
				break;
			case 7:
				if (ValueOnly)
				{
					vt = TLexternVACnoMass.Val[0].ToString("0.00E+00");
				}
				else
				{
					num2 = CalculateUnit.Leakrate(TLexternVACnoMass.Val[0], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC));
					vt = num2.ToString("0.00E+00") + " " + CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispVAC);
				}
				break;
			// The offset maps indices 9 to 11 onto slots 0 to 2.
			case 9:
			case 10:
			case 11:
				num = Index - 9;
				if (ValueOnly)
				{
					vt = TLexternVAC.Val[num].ToString("0.00E+00");
				}
				else
				{
					num2 = CalculateUnit.Leakrate(TLexternVAC.Val[num], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC));
					vt = num2.ToString("0.00E+00") + " " + CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispVAC);
				}
				break;
			// This case is placed after 9 to 11 in the source but is matched by its value, so
			// order within the switch does not matter.
			case 8:
				if (ValueOnly)
				{
					vt = TLexternSNIFnoMass.Val[0].ToString("0.00E+00");
				}
				else
				{
					// The sniffer entries (8 and 12 to 14) always use the sniffer display unit.
					num2 = CalculateUnit.Leakrate(TLexternSNIFnoMass.Val[0], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispSNIF));
					vt = num2.ToString("0.00E+00") + " " + CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispSNIF);
				}
				break;
			case 12:
			case 13:
			case 14:
				num = Index - 12;
				if (ValueOnly)
				{
					vt = TLexternSNIF.Val[num].ToString("0.00E+00");
				}
				else
				{
					num2 = CalculateUnit.Leakrate(TLexternSNIF.Val[num], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispSNIF));
					vt = num2.ToString("0.00E+00") + " " + CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispSNIF);
				}
				break;
			// The calibration and machine factor entries ignore ValueOnly, so both forms return
			// the same text.
			case 15:
			case 16:
			case 17:
				num = Index - 15;
				num2 = CalibrationFactorVAC.Val[num];
				vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.COMMON, "");
				break;
			case 18:
			case 19:
			case 20:
				num = Index - 18;
				num2 = CalibrationFactorSNIF.Val[num];
				vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.COMMON, "");
				break;
			case 21:
			case 22:
			case 23:
				num = Index - 21;
				num2 = CalibrationFactorXL.Val[num];
				vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.COMMON, "");
				break;
			case 24:
				if (ValueOnly)
				{
					vt = ChamberVolume.Val[0].ToString("0.00E+00");
				}
				else
				{
					// Each volume unit gets its own number of decimals. Any unit code other than 0
					// to 3 falls back to exponent notation.
					num2 = CalculateUnit.Volume(ChamberVolume.Val[0], Settings.VolumeUnitDisp);
					switch (Settings.VolumeUnitDisp)
					{
					case 0:
						vt = num2.ToString("F1");
						break;
					case 1:
						vt = num2.ToString("F4");
						break;
					case 2:
						vt = num2.ToString("F1");
						break;
					case 3:
						vt = num2.ToString("F0");
						break;
					default:
						vt = num2.ToString("0.00E+00");
						break;
					}
					vt = vt + " " + CalculateUnit.VolumeUnitString[Settings.VolumeUnitDisp];
				}
				break;
			case 25:
				if (ValueOnly)
				{
					vt = AccumulationStatus.Val[0].ToString();
				}
				else
				{
					vt = ((AccumulationStatus.Val[0] == 0) ? "No key entered" : "Key OK");
				}
				break;
			case 26:
			case 27:
			case 28:
				num = Index - 26;
				num2 = MachineFactorVAC.Val[num];
				vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.COMMON, "");
				break;
			case 29:
			case 30:
			case 31:
				num = Index - 29;
				num2 = MachineFactorSNIF.Val[num];
				vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.COMMON, "");
				break;
			case 32:
				num2 = EmissionSetCurrent.Val[0];
				if (ValueOnly)
				{
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.COMMON, "");
				}
				else
				{
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.COMMON, "A");
				}
				break;
			case 33:
				if (ValueOnly)
				{
					vt = LeakrateThresholdFilter.Val[0].ToString("0.00E+00");
				}
				else
				{
					// The condition is written the other way round to the label line below, but
					// both pick the sniffer unit in sniffer mode and the vacuum unit otherwise.
					num2 = CalculateUnit.Leakrate(LeakrateThresholdFilter.Val[0], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit((!IsModeSniffer) ? Settings.LeakUnitDispVAC : Settings.LeakUnitDispSNIF));
					vt = num2.ToString("0.00E+00") + " " + CalculateUnit.GetLeakUnitString(IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC);
				}
				break;
			case 34:
			case 35:
			case 36:
				num = Index - 34;
				num2 = GasPercentage.Val[num];
				if (ValueOnly)
				{
					vt = num2.ToString("F1");
				}
				else if (GasPercentage.bReadable)
				{
					vt = num2.ToString("F1") + " %";
				}
				else
				{
					vt = StringRes.Get("NotAvailable");
				}
				break;
			case 37:
			case 38:
			case 39:
				num = Index - 37;
				num2 = EquivalenceGasFactorSNIF.Val[num];
				if (ValueOnly)
				{
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.EQUI_FACTOR, "");
				}
				else if (EquivalenceGasFactorSNIF.bReadable)
				{
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.EQUI_FACTOR, "");
				}
				else
				{
					vt = StringRes.Get("NotAvailable");
				}
				break;
			case 40:
			case 41:
			case 42:
				num = Index - 40;
				num2 = MolarMassEquivalenceGas.Val[num];
				if (ValueOnly)
				{
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.MASS, "");
				}
				else if (MolarMassEquivalenceGas.bReadable)
				{
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.MASS, "");
				}
				else
				{
					vt = StringRes.Get("NotAvailable");
				}
				break;
			case 43:
				num2 = Value500GOhm.Val[0];
				if (ValueOnly)
				{
					vt = num2.ToString("0.00E+00");
				}
				else
				{
					vt = num2.ToString("0.00E+00") + " " + StringRes.Get("Ohm");
				}
				break;
			case 44:
				num2 = IZero3TimeConstant.Val[0];
				if (ValueOnly)
				{
					vt = num2.ToString("0.00E+00");
				}
				else
				{
					vt = num2.ToString("F1") + " s";
				}
				break;
			case 45:
				if (ValueOnly)
				{
					num2 = MinPressureSniffer.Val[0];
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.PRESSURE, "");
				}
				else
				{
					// Pressure limits are converted as relative values (IsAbsolute false) before
					// the display unit label is attached.
					num2 = CalculateUnit.Pressure(MinPressureSniffer.Val[0], Settings.PressureUnitDisp, IsAbsolute: false);
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.PRESSURE, CalculateUnit.PressureUnitString[Settings.PressureUnitDisp]);
				}
				break;
			case 46:
				if (ValueOnly)
				{
					num2 = MaxPressureSniffer.Val[0];
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.PRESSURE, "");
				}
				else
				{
					num2 = CalculateUnit.Pressure(MaxPressureSniffer.Val[0], Settings.PressureUnitDisp, IsAbsolute: false);
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.PRESSURE, CalculateUnit.PressureUnitString[Settings.PressureUnitDisp]);
				}
				break;
			case 47:
				if (ValueOnly)
				{
					num2 = MinPressureXLSniffer.Val[0];
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.PRESSURE, "");
				}
				else
				{
					num2 = CalculateUnit.Pressure(MinPressureXLSniffer.Val[0], Settings.PressureUnitDisp, IsAbsolute: false);
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.PRESSURE, CalculateUnit.PressureUnitString[Settings.PressureUnitDisp]);
				}
				break;
			case 48:
				if (ValueOnly)
				{
					num2 = MaxPressureXLSniffer.Val[0];
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.PRESSURE, "");
				}
				else
				{
					num2 = CalculateUnit.Pressure(MaxPressureXLSniffer.Val[0], Settings.PressureUnitDisp, IsAbsolute: false);
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.PRESSURE, CalculateUnit.PressureUnitString[Settings.PressureUnitDisp]);
				}
				break;
			case 49:
				if (ValueOnly)
				{
					num2 = MinPressureAQMode.Val[0];
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.PRESSURE, "");
				}
				else
				{
					num2 = CalculateUnit.Pressure(MinPressureAQMode.Val[0], Settings.PressureUnitDisp, IsAbsolute: false);
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.PRESSURE, CalculateUnit.PressureUnitString[Settings.PressureUnitDisp]);
				}
				break;
			case 50:
				if (ValueOnly)
				{
					num2 = MaxPressureAQMode.Val[0];
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.PRESSURE, "");
				}
				else
				{
					num2 = CalculateUnit.Pressure(MaxPressureAQMode.Val[0], Settings.PressureUnitDisp, IsAbsolute: false);
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.PRESSURE, CalculateUnit.PressureUnitString[Settings.PressureUnitDisp]);
				}
				break;
			case 51:
				vt = BusModulAddress.Val[0].ToString();
				break;
			case 52:
			case 53:
				num = Index - 52;
				if (ValueOnly)
				{
					vt = LeakrateLimitsVAC.Val[num].ToString("0.00E+00");
				}
				else
				{
					num2 = CalculateUnit.Leakrate(LeakrateLimitsVAC.Val[num], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC));
					vt = num2.ToString("0.00E+00") + " " + CalculateUnit.GetLeakUnitString(IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC);
				}
				break;
			case 54:
			case 55:
				num = Index - 54;
				if (ValueOnly)
				{
					vt = LeakrateLimitsSNIF.Val[num].ToString("0.00E+00");
				}
				else
				{
					num2 = CalculateUnit.Leakrate(LeakrateLimitsSNIF.Val[num], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC));
					vt = num2.ToString("0.00E+00") + " " + CalculateUnit.GetLeakUnitString(IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC);
				}
				break;
			case 56:
				vt = Settings.TriggerIndex.ToString("0");
				break;
			case 57:
				vt = Settings.VolumeRC.ToString();
				break;
			case 58:
				if (ValueOnly)
				{
					vt = Settings.AudioMode.ToString();
				}
				else
				{
					vt = StringRes.Get(((AudioAlarm.AudioAlarmStates)Settings.AudioMode).ToString());
				}
				break;
			case 59:
				// When the level is an integer, this rounds down to a multiple of ten, so 47 is
				// shown as 40.
				vt = $"{Settings.BackLightLevel_Prz / 10 * 10}";
				break;
			case 60:
				if (ValueOnly)
				{
					vt = Settings.Q_t_graph.ToString();
				}
				else
				{
					vt = (Settings.Q_t_graph ? StringRes.Get("Q_t_graph") : StringRes.Get("Bargraph"));
				}
				break;
			case 61:
				if (ValueOnly)
				{
					vt = Settings.GraphShowValue.ToString();
				}
				else
				{
					vt = (Settings.GraphShowValue ? StringRes.Get("On") : StringRes.Get("Off"));
				}
				break;
			case 62:
				if (ValueOnly)
				{
					vt = Settings.Language;
					break;
				}
				{
					// This placeholder remains only if the stored language code matches no short
					// code. The final Replace turns "- - -" into "-".
					vt = "- - -";
					for (int i = 0; i < Program.language_string_short.Length; i++)
					{
						if (Settings.Language == Program.language_string_short[i])
						{
							vt = Program.language_string[i];
							break;
						}
					}
					break;
				}
			case 63:
				if (ValueOnly)
				{
					vt = Settings.HighLimitDecade.ToString();
				}
				else
				{
					// The singular word is used only for exactly 1. Zero and every other count
					// take the plural.
					vt = $"{Settings.HighLimitDecade:D} " + ((Settings.HighLimitDecade == 1) ? StringRes.Get("Decade") : StringRes.Get("Decades"));
				}
				break;
			case 64:
				if (ValueOnly)
				{
					vt = Settings.LowLimitDecade.ToString();
				}
				else
				{
					vt = $"{Settings.LowLimitDecade:D} " + ((Settings.LowLimitDecade == 1) ? StringRes.Get("Decade") : StringRes.Get("Decades"));
				}
				break;
			case 65:
				if (ValueOnly)
				{
					vt = Settings.ShowWarnings.ToString();
				}
				else
				{
					vt = (Settings.ShowWarnings ? StringRes.Get("On") : StringRes.Get("Off"));
				}
				break;
			case 66:
				if (ValueOnly)
				{
					vt = Settings.ShowCalRequest.ToString();
				}
				else
				{
					vt = (Settings.ShowCalRequest ? StringRes.Get("On") : StringRes.Get("Off"));
				}
				break;
			case 67:
				if (ValueOnly)
				{
					vt = Settings.ShowCalNote.ToString();
				}
				else
				{
					vt = (Settings.ShowCalNote ? StringRes.Get("On") : StringRes.Get("Off"));
				}
				break;
			case 68:
				if (ValueOnly)
				{
					vt = Settings.PeakHoldMode.ToString();
				}
				else
				{
					vt = (Settings.PeakHoldMode ? StringRes.Get("On") : StringRes.Get("Off"));
				}
				break;
			case 69:
				if (ValueOnly)
				{
					vt = Settings.PeakHoldTime.ToString();
				}
				else
				{
					vt = $"{Settings.PeakHoldTime:D} s";
				}
				break;
			case 70:
				if (ValueOnly)
				{
					vt = Settings.BacklightOffTime.ToString();
					break;
				}
				{
					vt = "- - -";
					// This picks the first table entry that is at least the stored time, so a
					// value between two steps shows the next larger step. A value above every
					// entry keeps the placeholder.
					for (int i = 0; i < Program.time_values_backlight.Length; i++)
					{
						if (Settings.BacklightOffTime <= Program.time_values_backlight[i])
						{
							vt = Program.time_values_backlight_string[i];
							break;
						}
					}
					break;
				}
			case 71:
				if (ValueOnly)
				{
					vt = Settings.RecordData.ToString();
				}
				else
				{
					vt = (Settings.RecordData ? StringRes.Get("On") : StringRes.Get("Off"));
				}
				break;
			case 72:
				if (ValueOnly)
				{
					vt = Settings.RecordInterval.ToString();
					break;
				}
				{
					vt = "- - -";
					for (int i = 0; i < Program.time_interval.Length; i++)
					{
						// The same rounding-up lookup is used here for the recording interval.
						if (Settings.RecordInterval <= Program.time_interval[i])
						{
							vt = Program.time_interval_string[i];
							break;
						}
					}
					break;
				}
			case 73:
				if (ValueOnly)
				{
					vt = Settings.MemoryLocationUSB.ToString();
				}
				else
				{
					vt = (Settings.MemoryLocationUSB ? StringRes.Get("USB") : StringRes.Get("Internal"));
				}
				break;
			case 74:
				if (ValueOnly)
				{
					vt = Settings.LogOrdinateScale.ToString();
				}
				else
				{
					vt = (Settings.LogOrdinateScale ? StringRes.Get("Log") : StringRes.Get("Lin"));
				}
				break;
			case 75:
				vt = Settings.DecadeCnt.ToString("0");
				break;
			case 76:
				if (ValueOnly)
				{
					vt = Settings.AutoScale.ToString();
				}
				else
				{
					vt = (Settings.AutoScale ? StringRes.Get("On") : StringRes.Get("Off"));
				}
				break;
			case 77:
				if (ValueOnly)
				{
					vt = Settings.TimeBase.ToString();
					break;
				}
				{
					byte timeBase = Settings.TimeBase;
					// A time base beyond the table is clamped to the last entry instead of
					// indexing past the end.
					if (Convert.ToInt32(timeBase) > Program.time_base_string.Length - 1)
					{
						timeBase = Convert.ToByte(Program.time_base_string.Length - 1);
					}
					vt = Program.time_base_string[timeBase];
					break;
				}
			case 78:
				if (ValueOnly)
				{
					vt = Settings.LeakUnitDispVAC.ToString();
				}
				else
				{
					vt = CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispVAC);
				}
				break;
			case 79:
				if (ValueOnly)
				{
					vt = Settings.LeakUnitDispSNIF.ToString();
				}
				else
				{
					vt = CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispSNIF);
				}
				break;
			case 80:
				if (ValueOnly)
				{
					vt = Settings.PressureUnitDisp.ToString();
				}
				else
				{
					vt = CalculateUnit.PressureUnitString[Settings.PressureUnitDisp];
				}
				break;
			case 81:
				if (ValueOnly)
				{
					vt = Settings.VolumeUnitDisp.ToString();
				}
				else
				{
					vt = CalculateUnit.VolumeUnitString[Settings.VolumeUnitDisp];
				}
				break;
			case 82:
				if (ValueOnly)
				{
					vt = Settings.ErrorInfoLevel0.ToString();
				}
				else
				{
					vt = StringRes.Get(((FormMain.ErrorInfoLevel)Settings.ErrorInfoLevel0).ToString());
				}
				break;
			case 83:
				if (ValueOnly)
				{
					vt = Settings.ErrorInfoLevel1.ToString();
				}
				else
				{
					vt = StringRes.Get(((FormMain.ErrorInfoLevel)Settings.ErrorInfoLevel1).ToString());
				}
				break;
			case 84:
				if (ValueOnly)
				{
					vt = Settings.ErrorInfoLevel2.ToString();
				}
				else
				{
					vt = StringRes.Get(((FormMain.ErrorInfoLevel)Settings.ErrorInfoLevel2).ToString());
				}
				break;
			case 85:
				if (ValueOnly)
				{
					vt = Settings.EquivalenceGasIndex.ToString("0");
				}
				else if (Settings.EquivalenceGasIndex < 0)
				{
					vt = StringRes.Get("SwitchOff");
				}
				else if (Settings.EquivalenceGasIndex == 0)
				{
					vt = StringRes.Get("UserDefined");
				}
				else
				{
					vt = Settings.EquivalenceGasIndex.ToString("0");
				}
				break;
			case 86:
				vt = Settings.EquiGas1_Name;
				break;
			case 87:
				num2 = Settings.EquiGas1_Molmass;
				vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.MASS, "");
				break;
			case 88:
				vt = Settings.EquiGas1_MeasuringGasMass.ToString("0");
				break;
			case 89:
				num2 = Settings.EquiGas1_MeasuringGasPercentage;
				if (ValueOnly)
				{
					vt = num2.ToString("F1");
				}
				else
				{
					vt = num2.ToString("F1") + " %";
				}
				break;
			case 90:
				num2 = Settings.EquiGas1_PressureEquivalenceGas;
				if (ValueOnly)
				{
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.ABS_PRESSURE, "");
				}
				else
				{
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.ABS_PRESSURE, "bar");
				}
				break;
			case 91:
				num2 = Settings.EquiGas1_PressureMeasuringGas;
				if (ValueOnly)
				{
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.ABS_PRESSURE, "");
				}
				else
				{
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.ABS_PRESSURE, "bar");
				}
				break;
			case 92:
				num2 = Settings.EquiGas1_ViscosityFactor;
				vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.VISCOSITY_FACTOR, "");
				break;
			case 93:
				vt = Settings.EquiGas2_Name;
				break;
			case 94:
				num2 = Settings.EquiGas2_Molmass;
				vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.MASS, "");
				break;
			case 95:
				vt = Settings.EquiGas2_MeasuringGasMass.ToString("0");
				break;
			case 96:
				num2 = Settings.EquiGas2_MeasuringGasPercentage;
				if (ValueOnly)
				{
					vt = num2.ToString("F1");
				}
				else
				{
					vt = num2.ToString("F1") + " %";
				}
				break;
			case 97:
				num2 = Settings.EquiGas2_PressureEquivalenceGas;
				if (ValueOnly)
				{
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.ABS_PRESSURE, "");
				}
				else
				{
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.ABS_PRESSURE, "bar");
				}
				break;
			case 98:
				num2 = Settings.EquiGas2_PressureMeasuringGas;
				if (ValueOnly)
				{
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.ABS_PRESSURE, "");
				}
				else
				{
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.ABS_PRESSURE, "bar");
				}
				break;
			case 99:
				num2 = Settings.EquiGas2_ViscosityFactor;
				vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.VISCOSITY_FACTOR, "");
				break;
			case 100:
				vt = Settings.EquiGas3_Name;
				break;
			case 101:
				num2 = Settings.EquiGas3_Molmass;
				vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.MASS, "");
				break;
			case 102:
				vt = Settings.EquiGas3_MeasuringGasMass.ToString("0");
				break;
			case 103:
				num2 = Settings.EquiGas3_MeasuringGasPercentage;
				if (ValueOnly)
				{
					vt = num2.ToString("F1");
				}
				else
				{
					vt = num2.ToString("F1") + " %";
				}
				break;
			case 104:
				num2 = Settings.EquiGas3_PressureEquivalenceGas;
				if (ValueOnly)
				{
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.ABS_PRESSURE, "");
				}
				else
				{
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.ABS_PRESSURE, "bar");
				}
				break;
			case 105:
				num2 = Settings.EquiGas3_PressureMeasuringGas;
				if (ValueOnly)
				{
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.ABS_PRESSURE, "");
				}
				else
				{
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.ABS_PRESSURE, "bar");
				}
				break;
			case 106:
				num2 = Settings.EquiGas3_ViscosityFactor;
				vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.VISCOSITY_FACTOR, "");
				break;
			case 107:
				vt = Settings.EquiGas4_Name;
				break;
			case 108:
				num2 = Settings.EquiGas4_Molmass;
				vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.MASS, "");
				break;
			case 109:
				vt = Settings.EquiGas4_MeasuringGasMass.ToString("0");
				break;
			case 110:
				num2 = Settings.EquiGas4_MeasuringGasPercentage;
				if (ValueOnly)
				{
					vt = num2.ToString("F1");
				}
				else
				{
					vt = num2.ToString("F1") + " %";
				}
				break;
			case 111:
				num2 = Settings.EquiGas4_PressureEquivalenceGas;
				if (ValueOnly)
				{
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.ABS_PRESSURE, "");
				}
				else
				{
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.ABS_PRESSURE, "bar");
				}
				break;
			case 112:
				num2 = Settings.EquiGas4_PressureMeasuringGas;
				if (ValueOnly)
				{
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.ABS_PRESSURE, "");
				}
				else
				{
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.ABS_PRESSURE, "bar");
				}
				break;
			case 113:
				num2 = Settings.EquiGas4_ViscosityFactor;
				vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.VISCOSITY_FACTOR, "");
				break;
			case 114:
				if (ValueOnly)
				{
					vt = AmplifierControlLocation.Val[0].ToString();
				}
				else if (AmplifierControlLocation.Val[0] == 1)
				{
					vt = StringRes.Get("Auto");
				}
				else
				{
					vt = StringRes.Get("Input");
				}
				break;
			case 115:
				if (ValueOnly)
				{
					vt = AmplifierRange.Val[0].ToString();
				}
				else
				{
					vt = StringRes.Get(((AmplifierRangeValues)AmplifierRange.Val[0]).ToString());
				}
				break;
			case 116:
				if (ValueOnly)
				{
					vt = AmplifierAlternatingMonitoring.Val[0].ToString();
				}
				else if (AmplifierAlternatingMonitoring.Val[0] == 1)
				{
					vt = StringRes.Get("On");
				}
				else
				{
					vt = StringRes.Get("Off");
				}
				break;
			case 117:
				if (ValueOnly)
				{
					vt = AmplifierTestAtCal.Val[0].ToString();
				}
				else if (AmplifierTestAtCal.Val[0] == 1)
				{
					vt = StringRes.Get("On");
				}
				else
				{
					vt = StringRes.Get("Off");
				}
				break;
			case 118:
				if (ValueOnly)
				{
					vt = AnodeVoltageM2.Val[0].ToString();
				}
				else
				{
					vt = AnodeVoltageM2.Val[0].ToString("000") + "V";
				}
				break;
			case 121:
				num2 = AnodeVoltageMassA.Val[0];
				if (ValueOnly)
				{
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.ANODE_VOLTAGE, "");
				}
				else
				{
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.ANODE_VOLTAGE, "V");
				}
				break;
			case 119:
				if (ValueOnly)
				{
					vt = AnodeVoltageM3.Val[0].ToString();
				}
				else
				{
					vt = AnodeVoltageM3.Val[0].ToString("000") + "V";
				}
				break;
			case 122:
				num2 = AnodeVoltageMassB.Val[0];
				if (ValueOnly)
				{
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.ANODE_VOLTAGE, "");
				}
				else
				{
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.ANODE_VOLTAGE, "V");
				}
				break;
			case 120:
				if (ValueOnly)
				{
					vt = AnodeVoltageM4.Val[0].ToString();
				}
				else
				{
					vt = AnodeVoltageM4.Val[0].ToString("000") + "V";
				}
				break;
			case 123:
				num2 = AnodeVoltageMassC.Val[0];
				if (ValueOnly)
				{
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.ANODE_VOLTAGE, "");
				}
				else
				{
					vt = Subroutines.FloatToString(num2, Subroutines.FloatTextFormat.ANODE_VOLTAGE, "V");
				}
				break;
			case 124:
			case 125:
				num = Index - 124;
				if (ValueOnly)
				{
					vt = AnalogOutputsConfigIO.Val[num].ToString();
				}
				else
				{
					vt = StringRes.Get(((AnalogOutputsConfigIOValues)AnalogOutputsConfigIO.Val[num]).ToString());
				}
				break;
			case 126:
				if (ValueOnly)
				{
					vt = AnalogOutputsScaleIO.Val[0].ToString();
				}
				else
				{
					vt = StringRes.Get(((AnalogOutputsScaleIOValues)AnalogOutputsScaleIO.Val[0]).ToString());
				}
				break;
			case 127:
				vt = AnalogOutputsUpperExpIO.Val[0].ToString();
				break;
			case 128:
				if (ValueOnly)
				{
					vt = AutoStandbyInterval.Val[0].ToString();
				}
				else if (AutoStandbyInterval.Val[0] == 0)
				{
					vt = StringRes.Get("Off");
				}
				else
				{
					vt = $"{AutoStandbyInterval.Val[0]:D} Min.";
				}
				break;
			case 129:
				if (ValueOnly)
				{
					vt = CalibrationInquiry.Val[0].ToString();
				}
				else if (CalibrationInquiry.Val[0] == 1)
				{
					vt = StringRes.Get("On");
				}
				else
				{
					vt = StringRes.Get("Off");
				}
				break;
			case 130:
				if (ValueOnly)
				{
					vt = CalMateMode.Val[0].ToString();
				}
				else
				{
					vt = StringRes.Get(((CalMateModeValues)CalMateMode.Val[0]).ToString());
				}
				break;
			case 131:
				if (ValueOnly)
				{
					vt = CalibrationMessages.Val[0].ToString();
				}
				else if (CalibrationMessages.Val[0] == 1)
				{
					vt = StringRes.Get("On");
				}
				else
				{
					vt = StringRes.Get("Off");
				}
				break;
			case 132:
				if (ValueOnly)
				{
					vt = CathodeSelection.Val[0].ToString();
				}
				else
				{
					vt = StringRes.Get(((CathodeSelectionValues)CathodeSelection.Val[0]).ToString());
				}
				break;
			case 133:
				if (ValueOnly)
				{
					vt = CompatibilityMode.Val[0].ToString();
				}
				else
				{
					vt = CompatibilityMode_GetName((CompatibilityModeValues)CompatibilityMode.Val[0]);
				}
				break;
			case 134:
				{
					UsedInterfaceValues usedInterface;
					// Interface codes of 3 and above are treated as unknown.
					if (UsedInterface.Val[0] < 3)
					{
						usedInterface = (UsedInterfaceValues)UsedInterface.Val[0];
					}
					else
					{
						usedInterface = UsedInterfaceValues.USED_IF_UNKNOWN;
					}
					// The protocol is read from slot 1 for the IO interface and from slot 3 for
					// every other interface, including unknown.
					int protocolIndex = (usedInterface == UsedInterfaceValues.USED_IF_IO) ? 1 : 3;
					if (ValueOnly)
					{
						vt = SwitchInterfaceProtocol.Val[protocolIndex].ToString();
						break;
					}
					// Only the two listed protocols get a name. Any other code shows as unknown.
					switch ((SwitchInterfaceProtocolValues)SwitchInterfaceProtocol.Val[protocolIndex])
					{
					case SwitchInterfaceProtocolValues.Protocol_LD:
						vt = StringRes.Get("IO");
						break;
					case SwitchInterfaceProtocolValues.Protocol_ANYBUS:
						vt = StringRes.Get("Bus");
						break;
					default:
						vt = StringRes.Get("Unknown");
						break;
					}
					break;
				}
			case 135:
			case 136:
			case 137:
			case 138:
			case 139:
			case 140:
			case 141:
			case 142:
			case 143:
			case 144:
				// Indices 135 to 144 cover the ten PLC inputs.
				num = Index - 135;
				if (ValueOnly)
				{
					vt = IOPLCInputConfig.Val[num].ToString();
				}
				else
				{
					// The sign of the stored value carries the polarity and its magnitude selects
					// the function. For example, -5 shows function 5 marked as inverse, and 5
					// shows it as normal.
					vt = IOPLCInputConfig_GetName((IOPLCInputConfigValues)Math.Abs(IOPLCInputConfig.Val[num]));
					vt = ((IOPLCInputConfig.Val[num] >= 0) ? (vt + " (" + StringRes.Get("Normal") + ")") : (vt + " (" + StringRes.Get("Inverse") + ")"));
				}
				break;
			case 145:
			case 146:
			case 147:
			case 148:
			case 149:
			case 150:
			case 151:
			case 152:
			case 153:
			case 154:
			case 155:
			case 156:
			case 157:
			case 158:
			case 159:
			case 160:
				// Indices 145 to 160 cover up to sixteen PLC outputs.
				num = Index - 145;
				// The 16-output table is used only on IO1500. Otherwise only the first eight
				// outputs exist, and indices 153 to 160 return an empty string.
				if (IsIO1500)
				{
					if (ValueOnly)
					{
						vt = IOPLC16OutputConfig.Val[num].ToString();
					}
					else
					{
						// As with the inputs, a negative value means an inverted output with the
						// function given by its magnitude.
						vt = StringRes.Get(((IOPLCOutputConfigValues)Math.Abs(IOPLC16OutputConfig.Val[num])).ToString());
						vt = ((IOPLC16OutputConfig.Val[num] >= 0) ? (vt + " (" + StringRes.Get("Normal") + ")") : (vt + " (" + StringRes.Get("Inverse") + ")"));
					}
				}
				else if (num < 8)
				{
					if (ValueOnly)
					{
						vt = IOPLCOutputConfig.Val[num].ToString();
					}
					else
					{
						vt = StringRes.Get(((IOPLCOutputConfigValues)Math.Abs(IOPLCOutputConfig.Val[num])).ToString());
						vt = ((IOPLCOutputConfig.Val[num] >= 0) ? (vt + " (" + StringRes.Get("Normal") + ")") : (vt + " (" + StringRes.Get("Inverse") + ")"));
					}
				}
				break;
			case 161:
				if (ValueOnly)
				{
					vt = ZeroMode.Val[0].ToString();
				}
				else if (ZeroMode.Val[0] == 6)
				{
					vt = StringRes.Get("On");
				}
				else
				{
					vt = StringRes.Get("Off");
				}
				break;
			case 162:
				if (ValueOnly)
				{
					vt = EmissionOnOff.Val[0].ToString();
				}
				else if (EmissionOnOff.Val[0] == 1)
				{
					vt = StringRes.Get("On");
				}
				else
				{
					vt = StringRes.Get("Off");
				}
				break;
			case 163:
				if (ValueOnly)
				{
					vt = FieldBusProfile.Val[0].ToString();
				}
				else if (FieldBusProfile.Val[0] == 1)
				{
					vt = "NORTADEX";
				}
				else
				{
					vt = "HMS";
				}
				break;
			case 164:
				if (ValueOnly)
				{
					vt = LeakrateFilter.Val[0].ToString();
				}
				else
				{
					vt = StringRes.Get(((LeakrateFilterValues)LeakrateFilter.Val[0]).ToString());
				}
				break;
			case 165:
				if (ValueOnly)
				{
					vt = FlowControl.Val[0].ToString();
				}
				else if (FlowControl.Val[0] == 0 || !IsSL3000XL)
				{
					vt = StringRes.Get("NotAvailable");
				}
				else if (FlowControl.ValSet[0] == 1)
				{
					vt = StringRes.Get("Flow_Low");
				}
				else
				{
					vt = StringRes.Get("Flow_High");
				}
				break;
			case 166:
				vt = SpeakerVolume.Val[0].ToString();
				break;
			case 167:
				if (ValueOnly)
				{
					vt = AudioAlarmType.Val[0].ToString();
				}
				else
				{
					vt = StringRes.Get(((AudioAlarmTypeValues)AudioAlarmType.Val[0]).ToString());
				}
				break;
			case 168:
				if (ValueOnly)
				{
					vt = ProtocolIO.Val[0].ToString();
				}
				else
				{
					vt = StringRes.Get(((ProtocolIOValues)ProtocolIO.Val[0]).ToString());
				}
				break;
			case 169:
				if (ValueOnly)
				{
					vt = MachineFactorStandby.Val[0].ToString();
				}
				else if (MachineFactorStandby.Val[0] == 1)
				{
					vt = StringRes.Get("On");
				}
				else
				{
					vt = StringRes.Get("Off");
				}
				break;
			case 170:
				if (ValueOnly)
				{
					vt = MaintenanceOnOff.Val[0].ToString();
				}
				else
				{
					vt = StringRes.Get(((MaintenanceOnOffValues)MaintenanceOnOff.Val[0]).ToString());
				}
				break;
			case 171:
				if (ValueOnly)
				{
					vt = Mass.Val[0].ToString("0");
				}
				else
				{
					vt = GetMassNameFromValue(Mass.Val[0], true);
				}
				break;
			case 172:
				if (ValueOnly)
				{
					vt = MeasurementTime.Val[0].ToString();
				}
				else
				{
					vt = $"{MeasurementTime.Val[0]:D} s";
				}
				break;
			case 173:
				if (ValueOnly)
				{
					vt = ZeroTimeAQ.Val[0].ToString();
				}
				else
				{
					vt = $"{ZeroTimeAQ.Val[0]:D} *";
				}
				break;
			case 174:
				if (ValueOnly)
				{
					vt = RangeDownDelay500GOhm.Val[0].ToString();
				}
				else if (RangeDownDelay500GOhm.Val[0] == RangeDownDelay500GOhm.Max)
				{
					vt = "∞";
				}
				else
				{
					// Each step is 20 ms, so a stored 25 gives 25 × 20 / 1000 = 0.50 s.
					vt = ((float)(RangeDownDelay500GOhm.Val[0] * 20) / 1000d).ToString("0.00") + " s";
				}
				break;
			case 175:
				if (ValueOnly)
				{
					vt = SearchMode.Val[0].ToString();
				}
				else if (SearchMode.Val[0] == 1)
				{
					vt = StringRes.Get("On");
				}
				else
				{
					vt = StringRes.Get("Off");
				}
				break;
			case 176:
				if (ValueOnly)
				{
					vt = SnifferZeroKeyEnable.Val[0].ToString();
				}
				else if (SnifferZeroKeyEnable.Val[0] == 1)
				{
					vt = StringRes.Get("On");
				}
				else
				{
					vt = StringRes.Get("Off");
				}
				break;
			case 177:
				if (ValueOnly)
				{
					vt = SnifferFlowKeyEnable.Val[0].ToString();
				}
				else if (SnifferFlowKeyEnable.Val[0] == 1)
				{
					vt = StringRes.Get("On");
				}
				else
				{
					vt = StringRes.Get("Off");
				}
				break;
			case 178:
				if (ValueOnly)
				{
					vt = SnifferLEDAlarmConfig.Val[0].ToString();
				}
				else
				{
					vt = StringRes.Get(((SnifferLEDAlarmConfigValues)SnifferLEDAlarmConfig.Val[0]).ToString());
				}
				break;
			case 179:
				vt = SnifferLEDBrightness.Val[0].ToString();
				break;
			case 180:
				if (ValueOnly)
				{
					vt = SnifferBeep.Val[0].ToString();
				}
				else if (SnifferBeep.Val[0] == 1)
				{
					vt = StringRes.Get("Trigger");
				}
				else
				{
					vt = StringRes.Get("Off");
				}
				break;
			case 181:
				if (ValueOnly)
				{
					vt = SnifferDetection.Val[0].ToString();
				}
				else if (SnifferDetection.Val[0] == 1)
				{
					vt = StringRes.Get("On");
				}
				else
				{
					vt = StringRes.Get("Off");
				}
				break;
			case 182:
				if (ValueOnly)
				{
					vt = IsMeasure.ToString();
				}
				else
				{
					vt = (IsMeasure ? StringRes.Get("Start") : StringRes.Get("Stop"));
				}
				break;
			case 183:
				if (ValueOnly)
				{
					vt = TMPOnOff.Val[0].ToString();
				}
				else if (TMPOnOff.Val[0] == 1)
				{
					vt = StringRes.Get("On");
				}
				else
				{
					vt = StringRes.Get("Off");
				}
				break;
			case 184:
				if (ValueOnly)
				{
					vt = TMPSetFrequency.Val[0].ToString();
				}
				else if (TMPSetFrequency.Val[0] == 1000)
				{
					vt = "1000";
				}
				else
				{
					vt = "1500";
				}
				break;
			case 185:
				if (ValueOnly)
				{
					vt = TMPFanOutput.Val[0].ToString();
				}
				else if (TMPFanOutput.Val[0] == 0)
				{
					vt = StringRes.Get("On");
				}
				else
				{
					vt = StringRes.Get("Temp");
				}
				break;
			case 186:
				if (ValueOnly)
				{
					vt = LeakUnitVac.Val[0].ToString();
				}
				else
				{
					vt = CalculateUnit.GetLeakUnitString(LeakUnitVac.Val[0]);
				}
				break;
			case 187:
				if (ValueOnly)
				{
					vt = LeakUnitSnif.Val[0].ToString();
				}
				else
				{
					vt = CalculateUnit.GetLeakUnitString(LeakUnitSnif.Val[0]);
				}
				break;
			case 188:
				if (ValueOnly)
				{
					vt = PressureUnit.Val[0].ToString();
				}
				else
				{
					vt = CalculateUnit.PressureUnitString[PressureUnit.Val[0]];
				}
				break;
			case 189:
				if (ValueOnly)
				{
					vt = OperationMode.Val[0].ToString();
				}
				else
				{
					vt = StringRes.Get(((OperationModeValues)OperationMode.Val[0]).ToString());
				}
				break;
			case 190:
				if (ValueOnly)
				{
					vt = InternalTestleakOpCl.Val[0].ToString();
				}
				else if (InternalTestleakOpCl.Val[0] == 1)
				{
					vt = StringRes.Get("On");
				}
				else
				{
					vt = StringRes.Get("Off");
				}
				break;
			case 191:
				if (ValueOnly)
				{
					vt = GasballastMode.Val[0].ToString();
				}
				else
				{
					vt = StringRes.Get(((GasballastModeValues)GasballastMode.Val[0]).ToString());
				}
				break;
			case 192:
			case 193:
			case 194:
			case 195:
			case 196:
			case 197:
			case 198:
			case 199:
				// Indices 192 to 199 cover eight slots. A zero slot is shown as a localized "no
				// entry" text in readable form.
				num = Index - 192;
				if (ValueOnly)
				{
					vt = WarningsShownAsErrors.Val[num].ToString();
				}
				else if (WarningsShownAsErrors.Val[num] == 0)
				{
					vt = StringRes.Get("NoEntry");
				}
				else
				{
					vt = WarningsShownAsErrors.Val[num].ToString();
				}
				break;
			case 200:
				if (ValueOnly)
				{
					vt = IsZero.ToString();
				}
				else
				{
					vt = (IsZero ? StringRes.Get("On") : StringRes.Get("Off"));
				}
				break;
			case 201:
				if (ValueOnly)
				{
					vt = ZeroWithStart.Val[0].ToString();
				}
				else if (ZeroWithStart.Val[0] == 1)
				{
					vt = StringRes.Get("On");
				}
				else
				{
					vt = StringRes.Get("Off");
				}
				break;
			case 202:
				if (ValueOnly)
				{
					vt = ZeroMode.Val[0].ToString();
				}
				else
				{
					vt = StringRes.Get(((ZeroModeValues)ZeroMode.Val[0]).ToString());
				}
				break;
			case 203:
				if (ValueOnly)
				{
					vt = ZeroTime.Val[0].ToString();
				}
				else
				{
					// The zero time is stored in tenths of a second, so 25 is shown as 2.5 s.
					vt = $"{(float)ZeroTime.Val[0] / 10f:F1} s";
				}
				break;
			default:
				vt = "";
				break;
			}
			// This Replace runs on every result, both raw and readable. It turns the "- - -"
			// placeholder into "-", and it also strips any "- " found in localized or stored text
			// such as gas names.
			vt = vt.Replace("- ", "");
			return vt;
		}
	}
}
