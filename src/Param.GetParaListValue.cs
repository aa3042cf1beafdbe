/*
 * Turns one parameter-list entry into text, either as a bare value for storing or comparing
 * (ValueOnly true) or as a labelled, unit-converted and localized string for display (ValueOnly
 * false). A single switch on the entry's numeric value picks where the data comes from: the static
 * parameter objects of Param, whose Val arrays hold the device-side values, or the Settings object
 * for values kept on the local side. Leak rates and pressures go through CalculateUnit into the
 * display unit, many floats go through Subroutines.FloatToString with a format class, and on/off
 * and enum names are looked up through StringRes. Every branch only assigns the local valueText,
 * and a final text replacement runs on the result of every case before it is returned.
 */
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
		/// Index is compared against the ParaListEntry values cast to int, so any number outside
		/// those cases falls to the default branch and yields an empty string. With ValueOnly true
		/// most cases return the stored number with no unit conversion and no label, for example a
		/// leak rate in its stored base unit or a bool as "True"/"False". With ValueOnly false the
		/// same value is converted and given a unit or a localized word. Some entries, such as
		/// calibration factors and the bus address, give the same text in both modes.
		/// </summary>
		public static string GetParaListValue(int Index, bool ValueOnly)
		{
			// Starting empty matters: cases that assign nothing give back "". These include date
			// and time with ValueOnly set, digital outputs 9 to 16 when IsIO1500 is false, and the
			// default branch.
			string valueText = "";
			// Slot within a parameter's Val array for entries that come in groups. Each group
			// computes it as Index minus its first member.
			int element;
			// Holds a float after any unit conversion and before formatting. It is reused by every
			// case, and no case reads a value left by another.
			float convertedValue;
			// Local clock reading for the date and time cases. It is fully qualified because an
			// unqualified DateTime inside Param resolves to the Param member used further down.
			System.DateTime now;
			switch (Index)
			{
			// The four trigger entries share one branch and differ only in the array slot they
			// read.
			case (int)ParaListEntry.PAR_Trigger1:
			case (int)ParaListEntry.PAR_Trigger2:
			case (int)ParaListEntry.PAR_Trigger3:
			case (int)ParaListEntry.PAR_Trigger4:
				// Here the slot is the entry's own numeric value and is not offset from the first
				// trigger, so TriggerMBARLS.Val must be large enough to be indexed by those enum
				// values.
				element = Index;
				if (ValueOnly)
				{
					// The stored value is in the MBAR_L_S base unit and is printed as is in
					// two-decimal scientific form, so 1.234e-7 becomes "1.23E-07".
					valueText = TriggerMBARLS.Val[element].ToString("0.00E+00");
				}
				else
				{
					// The target unit depends on the current mode: the sniffer display unit when
					// IsModeSniffer is set, the vacuum one otherwise. The next line must choose
					// the unit string with the same test, or the number and its label would
					// disagree.
					convertedValue = CalculateUnit.Leakrate(TriggerMBARLS.Val[element], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC));
					valueText = convertedValue.ToString("0.00E+00") + " " + CalculateUnit.GetLeakUnitString(IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC);
				}
				break;
			case (int)ParaListEntry.PAR_Date:
				if (!ValueOnly)
				{
					// The clock is read fresh on each call. Date and time are fetched separately,
					// so two calls made across midnight can come from different days.
					now = System.DateTime.Now;
					// Each part is zero-padded to two digits and the year is reduced with % 100.
					// Day 5 of month 3 therefore appears as "05.03." followed by the last two
					// digits of the year.
					valueText = "CU: " + now.Day.ToString("00") + "." + now.Month.ToString("00") + "." + (now.Year % 100).ToString("00");
					// The stored date is laid out in day.month.year order from Val[2], Val[1] and
					// Val[0], the reverse of their positions in the array.
					valueText = valueText + "   MSB: " + DateTime.Val[2].ToString("00") + "." + DateTime.Val[1].ToString("00") + "." + DateTime.Val[0].ToString("00");
				}
				break;
			case (int)ParaListEntry.PAR_Time:
				if (!ValueOnly)
				{
					now = System.DateTime.Now;
					// Only hours and minutes are shown. Seconds are not part of either the local
					// or the stored time text.
					valueText = "CU: " + now.Hour.ToString("00") + ":" + now.Minute.ToString("00");
					// Val[3] and Val[4] supply hour and minute, continuing the same array the date
					// case reads at positions 0 to 2.
					valueText = valueText + "   MSB: " + DateTime.Val[3].ToString("00") + ":" + DateTime.Val[4].ToString("00");
				}
				break;
			// Unlike the trigger entries, this one is always shown in the vacuum display unit,
			// whatever mode is active.
			case (int)ParaListEntry.PAR_TLintern:
				if (ValueOnly)
				{
					valueText = TLintern.Val[0].ToString("0.00E+00");
				}
				else
				{
					convertedValue = CalculateUnit.Leakrate(TLintern.Val[0], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC));
					valueText = convertedValue.ToString("0.00E+00") + " " + CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispVAC);
				}
				break;
			case (int)ParaListEntry.PAR_TLexternVAC:
				if (ValueOnly)
				{
					valueText = TLexternVACnoMass.Val[0].ToString("0.00E+00");
				}
				else
				{
					convertedValue = CalculateUnit.Leakrate(TLexternVACnoMass.Val[0], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC));
					valueText = convertedValue.ToString("0.00E+00") + " " + CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispVAC);
				}
				break;
			case (int)ParaListEntry.PAR_TLexternVAC_M2:
			case (int)ParaListEntry.PAR_TLexternVAC_M3:
			case (int)ParaListEntry.PAR_TLexternVAC_M4:
				// Relies on the M2, M3 and M4 entries being consecutive and ascending in
				// ParaListEntry. PAR_TLexternVAC_M3 then gives element 1, so TLexternVAC.Val needs
				// at least three slots.
				element = Index - (int)ParaListEntry.PAR_TLexternVAC_M2;
				if (ValueOnly)
				{
					valueText = TLexternVAC.Val[element].ToString("0.00E+00");
				}
				else
				{
					convertedValue = CalculateUnit.Leakrate(TLexternVAC.Val[element], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC));
					valueText = convertedValue.ToString("0.00E+00") + " " + CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispVAC);
				}
				break;
			// The single-value sniffer entry mirrors the vacuum one but always uses the sniffer
			// display unit.
			case (int)ParaListEntry.PAR_TLexternSNIFF:
				if (ValueOnly)
				{
					valueText = TLexternSNIFnoMass.Val[0].ToString("0.00E+00");
				}
				else
				{
					convertedValue = CalculateUnit.Leakrate(TLexternSNIFnoMass.Val[0], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispSNIF));
					valueText = convertedValue.ToString("0.00E+00") + " " + CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispSNIF);
				}
				break;
			case (int)ParaListEntry.PAR_TLexternSNIFF_M2:
			case (int)ParaListEntry.PAR_TLexternSNIFF_M3:
			case (int)ParaListEntry.PAR_TLexternSNIFF_M4:
				// Same offset rule as the vacuum group. PAR_TLexternSNIFF_M4 maps to element 2 of
				// TLexternSNIF.Val.
				element = Index - (int)ParaListEntry.PAR_TLexternSNIFF_M2;
				if (ValueOnly)
				{
					valueText = TLexternSNIF.Val[element].ToString("0.00E+00");
				}
				else
				{
					convertedValue = CalculateUnit.Leakrate(TLexternSNIF.Val[element], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispSNIF));
					valueText = convertedValue.ToString("0.00E+00") + " " + CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispSNIF);
				}
				break;
			case (int)ParaListEntry.PAR_CalFactorVAC_M2:
			case (int)ParaListEntry.PAR_CalFactorVAC_M3:
			case (int)ParaListEntry.PAR_CalFactorVAC_M4:
				// Calibration factors ignore ValueOnly: both modes give the COMMON float format
				// with an empty unit text.
				element = Index - (int)ParaListEntry.PAR_CalFactorVAC_M2;
				convertedValue = CalibrationFactorVAC.Val[element];
				valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.COMMON, "");
				break;
			case (int)ParaListEntry.PAR_CalFactorSNIFF_M2:
			case (int)ParaListEntry.PAR_CalFactorSNIFF_M3:
			case (int)ParaListEntry.PAR_CalFactorSNIFF_M4:
				element = Index - (int)ParaListEntry.PAR_CalFactorSNIFF_M2;
				convertedValue = CalibrationFactorSNIF.Val[element];
				valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.COMMON, "");
				break;
			case (int)ParaListEntry.PAR_CalFactorXL_M2:
			case (int)ParaListEntry.PAR_CalFactorXL_M3:
			case (int)ParaListEntry.PAR_CalFactorXL_M4:
				// The XL calibration factors follow the same pattern with their own array. Each of
				// these groups needs its three entries adjacent in the enumeration.
				element = Index - (int)ParaListEntry.PAR_CalFactorXL_M2;
				convertedValue = CalibrationFactorXL.Val[element];
				valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.COMMON, "");
				break;
			case (int)ParaListEntry.PAR_ChamberVolume:
				if (ValueOnly)
				{
					// With ValueOnly the stored volume is printed unconverted in scientific form,
					// so it is not in the display unit.
					valueText = ChamberVolume.Val[0].ToString("0.00E+00");
				}
				else
				{
					convertedValue = CalculateUnit.Volume(ChamberVolume.Val[0], Settings.VolumeUnitDisp);
					// Display unit 1 gets four decimals, units 0 and 2 get one, unit 3 gets none,
					// and any other index falls back to scientific notation. For example, 2.5 in
					// unit 3 prints as "3" or "2" depending on .NET rounding of the F0 format.
					switch (Settings.VolumeUnitDisp)
					{
					case 0:
						valueText = convertedValue.ToString("F1");
						break;
					case 1:
						valueText = convertedValue.ToString("F4");
						break;
					case 2:
						valueText = convertedValue.ToString("F1");
						break;
					case 3:
						valueText = convertedValue.ToString("F0");
						break;
					default:
						valueText = convertedValue.ToString("0.00E+00");
						break;
					}
					// The label is read from CalculateUnit.VolumeUnitString with the same index
					// used for the number's format.
					valueText = valueText + " " + CalculateUnit.VolumeUnitString[Settings.VolumeUnitDisp];
				}
				break;
			case (int)ParaListEntry.PAR_AccumulationStatus:
				if (ValueOnly)
				{
					valueText = AccumulationStatus.Val[0].ToString();
				}
				else
				{
					// Zero maps to "No key entered" and any non-zero value maps to "Key OK". These
					// two texts are fixed in the code and are not looked up through StringRes.
					valueText = ((AccumulationStatus.Val[0] == 0) ? "No key entered" : "Key OK");
				}
				break;
			case (int)ParaListEntry.PAR_MachineFactor_M2:
			case (int)ParaListEntry.PAR_MachineFactor_M3:
			case (int)ParaListEntry.PAR_MachineFactor_M4:
				element = Index - (int)ParaListEntry.PAR_MachineFactor_M2;
				// Machine factors, like calibration factors, give the same COMMON-formatted text
				// whether or not ValueOnly is set.
				convertedValue = MachineFactorVAC.Val[element];
				valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.COMMON, "");
				break;
			case (int)ParaListEntry.PAR_SniffFactor_M2:
			case (int)ParaListEntry.PAR_SniffFactor_M3:
			case (int)ParaListEntry.PAR_SniffFactor_M4:
				element = Index - (int)ParaListEntry.PAR_SniffFactor_M2;
				convertedValue = MachineFactorSNIF.Val[element];
				valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.COMMON, "");
				break;
			case (int)ParaListEntry.PAR_EmissionCur:
				// The only difference between the two modes is the "A" unit text passed to
				// FloatToString.
				convertedValue = EmissionSetCurrent.Val[0];
				if (ValueOnly)
				{
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.COMMON, "");
				}
				else
				{
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.COMMON, "A");
				}
				break;
			case (int)ParaListEntry.PAR_FilterSettings:
				if (ValueOnly)
				{
					valueText = LeakrateThresholdFilter.Val[0].ToString("0.00E+00");
				}
				else
				{
					// The ternary is written with a negated condition here but chooses the same
					// unit as the line after it: sniffer unit in sniffer mode, vacuum unit
					// otherwise.
					convertedValue = CalculateUnit.Leakrate(LeakrateThresholdFilter.Val[0], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit((!IsModeSniffer) ? Settings.LeakUnitDispVAC : Settings.LeakUnitDispSNIF));
					valueText = convertedValue.ToString("0.00E+00") + " " + CalculateUnit.GetLeakUnitString(IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC);
				}
				break;
			case (int)ParaListEntry.PAR_GasPercentage_M2:
			case (int)ParaListEntry.PAR_GasPercentage_M3:
			case (int)ParaListEntry.PAR_GasPercentage_M4:
				element = Index - (int)ParaListEntry.PAR_GasPercentage_M2;
				convertedValue = GasPercentage.Val[element];
				// bReadable is checked only for display. With ValueOnly the number is returned
				// even when the flag says the parameter cannot be read.
				if (ValueOnly)
				{
					valueText = convertedValue.ToString("F1");
				}
				else if (GasPercentage.bReadable)
				{
					// One decimal plus a percent sign, so 99.95 prints with .NET rounding of the
					// F1 format followed by " %".
					valueText = convertedValue.ToString("F1") + " %";
				}
				else
				{
					valueText = StringRes.Get("NotAvailable");
				}
				break;
			case (int)ParaListEntry.PAR_EquivalenceGasFactorSNIF_M2:
			case (int)ParaListEntry.PAR_EquivalenceGasFactorSNIF_M3:
			case (int)ParaListEntry.PAR_EquivalenceGasFactorSNIF_M4:
				element = Index - (int)ParaListEntry.PAR_EquivalenceGasFactorSNIF_M2;
				convertedValue = EquivalenceGasFactorSNIF.Val[element];
				if (ValueOnly)
				{
					// Both readable branches produce the same EQUI_FACTOR text. ValueOnly matters
					// only because it skips the readability test.
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.EQUI_FACTOR, "");
				}
				else if (EquivalenceGasFactorSNIF.bReadable)
				{
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.EQUI_FACTOR, "");
				}
				else
				{
					valueText = StringRes.Get("NotAvailable");
				}
				break;
			case (int)ParaListEntry.PAR_MolarMassEquivalenceGas_M2:
			case (int)ParaListEntry.PAR_MolarMassEquivalenceGas_M3:
			case (int)ParaListEntry.PAR_MolarMassEquivalenceGas_M4:
				element = Index - (int)ParaListEntry.PAR_MolarMassEquivalenceGas_M2;
				convertedValue = MolarMassEquivalenceGas.Val[element];
				if (ValueOnly)
				{
					// Molar mass uses the MASS format and carries no unit label in either mode.
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.MASS, "");
				}
				else if (MolarMassEquivalenceGas.bReadable)
				{
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.MASS, "");
				}
				else
				{
					valueText = StringRes.Get("NotAvailable");
				}
				break;
			case (int)ParaListEntry.PAR_ResistorValue:
				// The resistor value is shown in scientific form in both modes. Display adds the
				// localized "Ohm" word after a space.
				convertedValue = Value500GOhm.Val[0];
				if (ValueOnly)
				{
					valueText = convertedValue.ToString("0.00E+00");
				}
				else
				{
					valueText = convertedValue.ToString("0.00E+00") + " " + StringRes.Get("Ohm");
				}
				break;
			case (int)ParaListEntry.PAR_IZero3TimeConstant:
				convertedValue = IZero3TimeConstant.Val[0];
				if (ValueOnly)
				{
					valueText = convertedValue.ToString("0.00E+00");
				}
				else
				{
					// The two modes use different formats: ValueOnly gives scientific notation,
					// display gives one decimal and " s". A value of 12.34 becomes "1.23E+01" or
					// "12.3 s".
					valueText = convertedValue.ToString("F1") + " s";
				}
				break;
			case (int)ParaListEntry.PAR_MinPressureSniff:
				if (ValueOnly)
				{
					// The stored pressure is formatted without conversion, so a caller comparing
					// values gets the device-side unit, not the display unit.
					convertedValue = MinPressureSniffer.Val[0];
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.PRESSURE, "");
				}
				else
				{
					// Conversion uses the selected pressure display unit with IsAbsolute false,
					// and the same Settings.PressureUnitDisp index selects the label from
					// CalculateUnit.PressureUnitString.
					convertedValue = CalculateUnit.Pressure(MinPressureSniffer.Val[0], Settings.PressureUnitDisp, IsAbsolute: false);
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.PRESSURE, CalculateUnit.PressureUnitString[Settings.PressureUnitDisp]);
				}
				break;
			case (int)ParaListEntry.PAR_MaxPressureSniff:
				if (ValueOnly)
				{
					convertedValue = MaxPressureSniffer.Val[0];
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.PRESSURE, "");
				}
				else
				{
					convertedValue = CalculateUnit.Pressure(MaxPressureSniffer.Val[0], Settings.PressureUnitDisp, IsAbsolute: false);
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.PRESSURE, CalculateUnit.PressureUnitString[Settings.PressureUnitDisp]);
				}
				break;
			case (int)ParaListEntry.PAR_MinPressureXLSniff:
				if (ValueOnly)
				{
					// The XL sniffer and AQ-mode pressure limits below repeat this pattern. Each
					// entry reads its own parameter and shares the same display unit.
					convertedValue = MinPressureXLSniffer.Val[0];
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.PRESSURE, "");
				}
				else
				{
					convertedValue = CalculateUnit.Pressure(MinPressureXLSniffer.Val[0], Settings.PressureUnitDisp, IsAbsolute: false);
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.PRESSURE, CalculateUnit.PressureUnitString[Settings.PressureUnitDisp]);
				}
				break;
			case (int)ParaListEntry.PAR_MaxPressureXLSniff:
				if (ValueOnly)
				{
					convertedValue = MaxPressureXLSniffer.Val[0];
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.PRESSURE, "");
				}
				else
				{
					convertedValue = CalculateUnit.Pressure(MaxPressureXLSniffer.Val[0], Settings.PressureUnitDisp, IsAbsolute: false);
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.PRESSURE, CalculateUnit.PressureUnitString[Settings.PressureUnitDisp]);
				}
				break;
			case (int)ParaListEntry.PAR_MinPressureAQMode:
				if (ValueOnly)
				{
					convertedValue = MinPressureAQMode.Val[0];
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.PRESSURE, "");
				}
				else
				{
					convertedValue = CalculateUnit.Pressure(MinPressureAQMode.Val[0], Settings.PressureUnitDisp, IsAbsolute: false);
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.PRESSURE, CalculateUnit.PressureUnitString[Settings.PressureUnitDisp]);
				}
				break;
			case (int)ParaListEntry.PAR_MaxPressureAQMode:
				if (ValueOnly)
				{
					convertedValue = MaxPressureAQMode.Val[0];
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.PRESSURE, "");
				}
				else
				{
					convertedValue = CalculateUnit.Pressure(MaxPressureAQMode.Val[0], Settings.PressureUnitDisp, IsAbsolute: false);
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.PRESSURE, CalculateUnit.PressureUnitString[Settings.PressureUnitDisp]);
				}
				break;
			case (int)ParaListEntry.PAR_BusAddress:
				// The bus address is always the plain number, regardless of ValueOnly.
				valueText = BusModulAddress.Val[0].ToString();
				break;
			case (int)ParaListEntry.PAR_LRLimitVAC_LOWER:
			case (int)ParaListEntry.PAR_LRLimitVAC_UPPER:
				// The lower limit maps to slot 0 and the upper to slot 1, provided the two entries
				// are adjacent in the enumeration with LOWER first.
				element = Index - (int)ParaListEntry.PAR_LRLimitVAC_LOWER;
				if (ValueOnly)
				{
					valueText = LeakrateLimitsVAC.Val[element].ToString("0.00E+00");
				}
				else
				{
					// The unit for these stored vacuum limits follows the current mode, not the
					// array they come from. So does the sniffer limit group below.
					convertedValue = CalculateUnit.Leakrate(LeakrateLimitsVAC.Val[element], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC));
					valueText = convertedValue.ToString("0.00E+00") + " " + CalculateUnit.GetLeakUnitString(IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC);
				}
				break;
			case (int)ParaListEntry.PAR_LRLimitSNIF_LOWER:
			case (int)ParaListEntry.PAR_LRLimitSNIF_UPPER:
				element = Index - (int)ParaListEntry.PAR_LRLimitSNIF_LOWER;
				if (ValueOnly)
				{
					valueText = LeakrateLimitsSNIF.Val[element].ToString("0.00E+00");
				}
				else
				{
					convertedValue = CalculateUnit.Leakrate(LeakrateLimitsSNIF.Val[element], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC));
					valueText = convertedValue.ToString("0.00E+00") + " " + CalculateUnit.GetLeakUnitString(IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC);
				}
				break;
			case (int)ParaListEntry.PAR_ActiveTrigger:
				// TriggerIndex is read from Settings, not from the device, and is shown with no
				// padding or label.
				valueText = Settings.TriggerIndex.ToString("0");
				break;
			case (int)ParaListEntry.PAR_Audio_P1:
				valueText = Settings.VolumeRC.ToString();
				break;
			case (int)ParaListEntry.PAR_Audio_P2:
				if (ValueOnly)
				{
					valueText = Settings.AudioMode.ToString();
				}
				else
				{
					// The numeric setting is cast to an AudioAlarm.AudioAlarmStates value and its
					// name is used as the StringRes key. A number with no matching enum member
					// turns into its digits, and those digits become the key.
					valueText = StringRes.Get(((AudioAlarm.AudioAlarmStates)Settings.AudioMode).ToString());
				}
				break;
			case (int)ParaListEntry.PAR_Brightness:
				// If BackLightLevel_Prz is an integer type, the division truncates before the
				// multiply, so 57 is shown as 50 and 9 as 0.
				valueText = $"{Settings.BackLightLevel_Prz / 10 * 10}";
				break;
			case (int)ParaListEntry.PAR_Graph_view_P1:
				if (ValueOnly)
				{
					// Bool settings return "True" or "False" for ValueOnly. The display branches
					// map them to localized pairs such as the graph type names or On/Off.
					valueText = Settings.Q_t_graph.ToString();
				}
				else
				{
					valueText = (Settings.Q_t_graph ? StringRes.Get("Q_t_graph") : StringRes.Get("Bargraph"));
				}
				break;
			case (int)ParaListEntry.PAR_Graph_view_P2:
				if (ValueOnly)
				{
					valueText = Settings.GraphShowValue.ToString();
				}
				else
				{
					valueText = (Settings.GraphShowValue ? StringRes.Get("On") : StringRes.Get("Off"));
				}
				break;
			case (int)ParaListEntry.PAR_Language:
				if (ValueOnly)
				{
					// ValueOnly returns the short language code stored in Settings. This break
					// leaves the outer switch, so the following block only runs for display.
					valueText = Settings.Language;
					break;
				}
				{
					// The placeholder stays if no short code matches. After the final replacement
					// "- - -" turns into "-".
					valueText = "- - -";
					for (int i = 0; i < Program.language_string_short.Length; i++)
					{
						if (Settings.Language == Program.language_string_short[i])
						{
							// The long name is taken from the same position in
							// Program.language_string, so that array must be at least as long as
							// language_string_short and in the same order.
							valueText = Program.language_string[i];
							break;
						}
					}
					break;
				}
			case (int)ParaListEntry.PAR_LimitDSP_P1:
				if (ValueOnly)
				{
					valueText = Settings.HighLimitDecade.ToString();
				}
				else
				{
					// The D format needs an integral HighLimitDecade. A value of 1 gives "1 " plus
					// the singular word, and every other value, 0 included, uses the plural.
					valueText = $"{Settings.HighLimitDecade:D} " + ((Settings.HighLimitDecade == 1) ? StringRes.Get("Decade") : StringRes.Get("Decades"));
				}
				break;
			case (int)ParaListEntry.PAR_LimitDSP_P3:
				if (ValueOnly)
				{
					valueText = Settings.LowLimitDecade.ToString();
				}
				else
				{
					// The low limit uses the same singular/plural rule as the high limit above.
					valueText = $"{Settings.LowLimitDecade:D} " + ((Settings.LowLimitDecade == 1) ? StringRes.Get("Decade") : StringRes.Get("Decades"));
				}
				break;
			case (int)ParaListEntry.PAR_Messages:
				if (ValueOnly)
				{
					valueText = Settings.ShowWarnings.ToString();
				}
				else
				{
					valueText = (Settings.ShowWarnings ? StringRes.Get("On") : StringRes.Get("Off"));
				}
				break;
			case (int)ParaListEntry.PAR_ShowCalRequest:
				if (ValueOnly)
				{
					valueText = Settings.ShowCalRequest.ToString();
				}
				else
				{
					valueText = (Settings.ShowCalRequest ? StringRes.Get("On") : StringRes.Get("Off"));
				}
				break;
			case (int)ParaListEntry.PAR_ShowCalNote:
				if (ValueOnly)
				{
					valueText = Settings.ShowCalNote.ToString();
				}
				else
				{
					valueText = (Settings.ShowCalNote ? StringRes.Get("On") : StringRes.Get("Off"));
				}
				break;
			case (int)ParaListEntry.PAR_PeakHoldMode:
				if (ValueOnly)
				{
					valueText = Settings.PeakHoldMode.ToString();
				}
				else
				{
					valueText = (Settings.PeakHoldMode ? StringRes.Get("On") : StringRes.Get("Off"));
				}
				break;
			case (int)ParaListEntry.PAR_PeakHoldTime:
				if (ValueOnly)
				{
					valueText = Settings.PeakHoldTime.ToString();
				}
				else
				{
					// The hold time is shown as a whole number of seconds. D again requires an
					// integral setting.
					valueText = $"{Settings.PeakHoldTime:D} s";
				}
				break;
			case (int)ParaListEntry.PAR_Power:
				if (ValueOnly)
				{
					// The raw off-time is returned as stored. Only display maps it onto the preset
					// table.
					valueText = Settings.BacklightOffTime.ToString();
					break;
				}
				{
					valueText = "- - -";
					// Picks the first table entry that is at or above the setting, so the
					// thresholds must ascend. With entries 30, 60 and 300, a setting of 45 shows
					// the label for 60; a setting above 300 keeps the placeholder, which ends as
					// "-".
					for (int i = 0; i < Program.time_values_backlight.Length; i++)
					{
						if (Settings.BacklightOffTime <= Program.time_values_backlight[i])
						{
							// Labels come from Program.time_values_backlight_string at the same
							// index, so the two arrays must line up.
							valueText = Program.time_values_backlight_string[i];
							break;
						}
					}
					break;
				}
			case (int)ParaListEntry.PAR_Recorder_P1:
				if (ValueOnly)
				{
					valueText = Settings.RecordData.ToString();
				}
				else
				{
					valueText = (Settings.RecordData ? StringRes.Get("On") : StringRes.Get("Off"));
				}
				break;
			case (int)ParaListEntry.PAR_Recorder_P2:
				if (ValueOnly)
				{
					valueText = Settings.RecordInterval.ToString();
					break;
				}
				{
					valueText = "- - -";
					// The recorder interval uses the same first-threshold-at-or-above lookup
					// against Program.time_interval and the matching string array.
					for (int i = 0; i < Program.time_interval.Length; i++)
					{
						if (Settings.RecordInterval <= Program.time_interval[i])
						{
							valueText = Program.time_interval_string[i];
							break;
						}
					}
					break;
				}
			case (int)ParaListEntry.PAR_Recorder_P3:
				if (ValueOnly)
				{
					valueText = Settings.MemoryLocationUSB.ToString();
				}
				else
				{
					// A true MemoryLocationUSB shows the USB word and false shows the
					// internal-memory word.
					valueText = (Settings.MemoryLocationUSB ? StringRes.Get("USB") : StringRes.Get("Internal"));
				}
				break;
			case (int)ParaListEntry.PAR_Scale_P1:
				if (ValueOnly)
				{
					valueText = Settings.LogOrdinateScale.ToString();
				}
				else
				{
					valueText = (Settings.LogOrdinateScale ? StringRes.Get("Log") : StringRes.Get("Lin"));
				}
				break;
			case (int)ParaListEntry.PAR_Scale_P2:
				// The decade count is shown with no padding and no label in both modes.
				valueText = Settings.DecadeCnt.ToString("0");
				break;
			case (int)ParaListEntry.PAR_Scale_P3:
				if (ValueOnly)
				{
					valueText = Settings.AutoScale.ToString();
				}
				else
				{
					valueText = (Settings.AutoScale ? StringRes.Get("On") : StringRes.Get("Off"));
				}
				break;
			case (int)ParaListEntry.PAR_TimeBase:
				if (ValueOnly)
				{
					valueText = Settings.TimeBase.ToString();
					break;
				}
				{
					// A copy is made so clamping does not change the stored setting.
					byte timeBase = Settings.TimeBase;
					// Values past the end of Program.time_base_string are pulled back to its last
					// index. A TimeBase of 9 with six labels shows label 5 and does not throw.
					if (Convert.ToInt32(timeBase) > Program.time_base_string.Length - 1)
					{
						timeBase = Convert.ToByte(Program.time_base_string.Length - 1);
					}
					valueText = Program.time_base_string[timeBase];
					break;
				}
			case (int)ParaListEntry.PAR_UnitsDisp_P1:
				if (ValueOnly)
				{
					valueText = Settings.LeakUnitDispVAC.ToString();
				}
				else
				{
					// Display shows the unit name for the stored unit code. ValueOnly returns the
					// code itself, which callers can feed back into CalculateUnit.
					valueText = CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispVAC);
				}
				break;
			case (int)ParaListEntry.PAR_UnitsDisp_P2:
				if (ValueOnly)
				{
					valueText = Settings.LeakUnitDispSNIF.ToString();
				}
				else
				{
					valueText = CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispSNIF);
				}
				break;
			case (int)ParaListEntry.PAR_UnitsDisp_P3:
				if (ValueOnly)
				{
					valueText = Settings.PressureUnitDisp.ToString();
				}
				else
				{
					// The pressure unit code indexes CalculateUnit.PressureUnitString directly,
					// with no clamping here.
					valueText = CalculateUnit.PressureUnitString[Settings.PressureUnitDisp];
				}
				break;
			case (int)ParaListEntry.PAR_VolumeUnitDisp:
				if (ValueOnly)
				{
					valueText = Settings.VolumeUnitDisp.ToString();
				}
				else
				{
					valueText = CalculateUnit.VolumeUnitString[Settings.VolumeUnitDisp];
				}
				break;
			case (int)ParaListEntry.PAR_Warnings_P1:
				if (ValueOnly)
				{
					valueText = Settings.ErrorInfoLevel0.ToString();
				}
				else
				{
					// Each of the three warning levels is cast to FormMain.ErrorInfoLevel, and the
					// member name is used as the localization key.
					valueText = StringRes.Get(((FormMain.ErrorInfoLevel)Settings.ErrorInfoLevel0).ToString());
				}
				break;
			case (int)ParaListEntry.PAR_Warnings_P2:
				if (ValueOnly)
				{
					valueText = Settings.ErrorInfoLevel1.ToString();
				}
				else
				{
					valueText = StringRes.Get(((FormMain.ErrorInfoLevel)Settings.ErrorInfoLevel1).ToString());
				}
				break;
			case (int)ParaListEntry.PAR_Warnings_P3:
				if (ValueOnly)
				{
					valueText = Settings.ErrorInfoLevel2.ToString();
				}
				else
				{
					valueText = StringRes.Get(((FormMain.ErrorInfoLevel)Settings.ErrorInfoLevel2).ToString());
				}
				break;
			case (int)ParaListEntry.PAR_EquivalenceGasIndex:
				if (ValueOnly)
				{
					// The sign of the index carries meaning for display: negative shows the
					// switched-off word, zero the user-defined word, and positive values their
					// number. ValueOnly returns the signed number in every case.
					valueText = Settings.EquivalenceGasIndex.ToString("0");
				}
				else if (Settings.EquivalenceGasIndex < 0)
				{
					valueText = StringRes.Get("SwitchOff");
				}
				else if (Settings.EquivalenceGasIndex == 0)
				{
					valueText = StringRes.Get("UserDefined");
				}
				else
				{
					valueText = Settings.EquivalenceGasIndex.ToString("0");
				}
				break;
			case (int)ParaListEntry.PAR_EquivalenceGasList_Gas1_Name:
				// Gas names are returned as stored in both modes. Any "- " inside a name is still
				// removed by the final replacement.
				valueText = Settings.EquiGas1_Name;
				break;
			case (int)ParaListEntry.PAR_EquivalenceGasList_Gas1_Molmass:
				convertedValue = Settings.EquiGas1_Molmass;
				// Molar mass uses the MASS format with no unit, matching the
				// MolarMassEquivalenceGas entries above.
				valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.MASS, "");
				break;
			case (int)ParaListEntry.PAR_EquivalenceGasList_Gas1_MeasuringGasMass:
				// The measuring-gas mass is an integer-style number with no decimals and no label.
				valueText = Settings.EquiGas1_MeasuringGasMass.ToString("0");
				break;
			case (int)ParaListEntry.PAR_EquivalenceGasList_Gas1_MeasuringGasPercentage:
				convertedValue = Settings.EquiGas1_MeasuringGasPercentage;
				if (ValueOnly)
				{
					valueText = convertedValue.ToString("F1");
				}
				else
				{
					// One decimal and " %", so 4.25 shows with .NET rounding of F1 followed by the
					// percent sign.
					valueText = convertedValue.ToString("F1") + " %";
				}
				break;
			case (int)ParaListEntry.PAR_EquivalenceGasList_Gas1_PressureEquivalenceGas:
				convertedValue = Settings.EquiGas1_PressureEquivalenceGas;
				if (ValueOnly)
				{
					// These pressures are not passed through CalculateUnit. Display only appends
					// the fixed "bar" text, so the stored value is treated as bar whatever
					// pressure unit is selected.
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.ABS_PRESSURE, "");
				}
				else
				{
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.ABS_PRESSURE, "bar");
				}
				break;
			case (int)ParaListEntry.PAR_EquivalenceGasList_Gas1_PressureMeasuringGas:
				convertedValue = Settings.EquiGas1_PressureMeasuringGas;
				if (ValueOnly)
				{
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.ABS_PRESSURE, "");
				}
				else
				{
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.ABS_PRESSURE, "bar");
				}
				break;
			case (int)ParaListEntry.PAR_EquivalenceGasList_Gas1_ViscosityFactor:
				convertedValue = Settings.EquiGas1_ViscosityFactor;
				// The viscosity factor has its own format class and no unit in either mode.
				valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.VISCOSITY_FACTOR, "");
				break;
			case (int)ParaListEntry.PAR_EquivalenceGasList_Gas2_Name:
				// Gases 2 to 4 repeat the gas 1 layout entry for entry, each reading its own
				// Settings fields.
				valueText = Settings.EquiGas2_Name;
				break;
			case (int)ParaListEntry.PAR_EquivalenceGasList_Gas2_Molmass:
				convertedValue = Settings.EquiGas2_Molmass;
				valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.MASS, "");
				break;
			case (int)ParaListEntry.PAR_EquivalenceGasList_Gas2_MeasuringGasMass:
				valueText = Settings.EquiGas2_MeasuringGasMass.ToString("0");
				break;
			case (int)ParaListEntry.PAR_EquivalenceGasList_Gas2_MeasuringGasPercentage:
				convertedValue = Settings.EquiGas2_MeasuringGasPercentage;
				if (ValueOnly)
				{
					valueText = convertedValue.ToString("F1");
				}
				else
				{
					valueText = convertedValue.ToString("F1") + " %";
				}
				break;
			case (int)ParaListEntry.PAR_EquivalenceGasList_Gas2_PressureEquivalenceGas:
				convertedValue = Settings.EquiGas2_PressureEquivalenceGas;
				if (ValueOnly)
				{
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.ABS_PRESSURE, "");
				}
				else
				{
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.ABS_PRESSURE, "bar");
				}
				break;
			case (int)ParaListEntry.PAR_EquivalenceGasList_Gas2_PressureMeasuringGas:
				convertedValue = Settings.EquiGas2_PressureMeasuringGas;
				if (ValueOnly)
				{
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.ABS_PRESSURE, "");
				}
				else
				{
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.ABS_PRESSURE, "bar");
				}
				break;
			case (int)ParaListEntry.PAR_EquivalenceGasList_Gas2_ViscosityFactor:
				convertedValue = Settings.EquiGas2_ViscosityFactor;
				valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.VISCOSITY_FACTOR, "");
				break;
			case (int)ParaListEntry.PAR_EquivalenceGasList_Gas3_Name:
				valueText = Settings.EquiGas3_Name;
				break;
			case (int)ParaListEntry.PAR_EquivalenceGasList_Gas3_Molmass:
				convertedValue = Settings.EquiGas3_Molmass;
				valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.MASS, "");
				break;
			case (int)ParaListEntry.PAR_EquivalenceGasList_Gas3_MeasuringGasMass:
				valueText = Settings.EquiGas3_MeasuringGasMass.ToString("0");
				break;
			case (int)ParaListEntry.PAR_EquivalenceGasList_Gas3_MeasuringGasPercentage:
				convertedValue = Settings.EquiGas3_MeasuringGasPercentage;
				if (ValueOnly)
				{
					valueText = convertedValue.ToString("F1");
				}
				else
				{
					valueText = convertedValue.ToString("F1") + " %";
				}
				break;
			case (int)ParaListEntry.PAR_EquivalenceGasList_Gas3_PressureEquivalenceGas:
				convertedValue = Settings.EquiGas3_PressureEquivalenceGas;
				if (ValueOnly)
				{
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.ABS_PRESSURE, "");
				}
				else
				{
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.ABS_PRESSURE, "bar");
				}
				break;
			case (int)ParaListEntry.PAR_EquivalenceGasList_Gas3_PressureMeasuringGas:
				convertedValue = Settings.EquiGas3_PressureMeasuringGas;
				if (ValueOnly)
				{
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.ABS_PRESSURE, "");
				}
				else
				{
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.ABS_PRESSURE, "bar");
				}
				break;
			case (int)ParaListEntry.PAR_EquivalenceGasList_Gas3_ViscosityFactor:
				convertedValue = Settings.EquiGas3_ViscosityFactor;
				valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.VISCOSITY_FACTOR, "");
				break;
			case (int)ParaListEntry.PAR_EquivalenceGasList_Gas4_Name:
				valueText = Settings.EquiGas4_Name;
				break;
			case (int)ParaListEntry.PAR_EquivalenceGasList_Gas4_Molmass:
				convertedValue = Settings.EquiGas4_Molmass;
				valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.MASS, "");
				break;
			case (int)ParaListEntry.PAR_EquivalenceGasList_Gas4_MeasuringGasMass:
				valueText = Settings.EquiGas4_MeasuringGasMass.ToString("0");
				break;
			case (int)ParaListEntry.PAR_EquivalenceGasList_Gas4_MeasuringGasPercentage:
				convertedValue = Settings.EquiGas4_MeasuringGasPercentage;
				if (ValueOnly)
				{
					valueText = convertedValue.ToString("F1");
				}
				else
				{
					valueText = convertedValue.ToString("F1") + " %";
				}
				break;
			case (int)ParaListEntry.PAR_EquivalenceGasList_Gas4_PressureEquivalenceGas:
				convertedValue = Settings.EquiGas4_PressureEquivalenceGas;
				if (ValueOnly)
				{
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.ABS_PRESSURE, "");
				}
				else
				{
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.ABS_PRESSURE, "bar");
				}
				break;
			case (int)ParaListEntry.PAR_EquivalenceGasList_Gas4_PressureMeasuringGas:
				convertedValue = Settings.EquiGas4_PressureMeasuringGas;
				if (ValueOnly)
				{
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.ABS_PRESSURE, "");
				}
				else
				{
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.ABS_PRESSURE, "bar");
				}
				break;
			case (int)ParaListEntry.PAR_EquivalenceGasList_Gas4_ViscosityFactor:
				convertedValue = Settings.EquiGas4_ViscosityFactor;
				valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.VISCOSITY_FACTOR, "");
				break;
			case (int)ParaListEntry.PAR_AmplifierRange_P1:
				if (ValueOnly)
				{
					// A value of 1 shows the automatic word and any other value shows the input
					// word.
					valueText = AmplifierControlLocation.Val[0].ToString();
				}
				else if (AmplifierControlLocation.Val[0] == 1)
				{
					valueText = StringRes.Get("Auto");
				}
				else
				{
					valueText = StringRes.Get("Input");
				}
				break;
			case (int)ParaListEntry.PAR_AmplifierRange_P2:
				if (ValueOnly)
				{
					valueText = AmplifierRange.Val[0].ToString();
				}
				else
				{
					// The stored range is cast to AmplifierRangeValues, and the member name serves
					// as the resource key.
					valueText = StringRes.Get(((AmplifierRangeValues)AmplifierRange.Val[0]).ToString());
				}
				break;
			case (int)ParaListEntry.PAR_AmplifierAlternatingMonitoring:
				if (ValueOnly)
				{
					valueText = AmplifierAlternatingMonitoring.Val[0].ToString();
				}
				else if (AmplifierAlternatingMonitoring.Val[0] == 1)
				{
					// Here and in many cases below, only exactly 1 is shown as On. Zero and every
					// other value fall to Off.
					valueText = StringRes.Get("On");
				}
				else
				{
					valueText = StringRes.Get("Off");
				}
				break;
			case (int)ParaListEntry.PAR_AmplifierTestAtCal:
				if (ValueOnly)
				{
					valueText = AmplifierTestAtCal.Val[0].ToString();
				}
				else if (AmplifierTestAtCal.Val[0] == 1)
				{
					valueText = StringRes.Get("On");
				}
				else
				{
					valueText = StringRes.Get("Off");
				}
				break;
			case (int)ParaListEntry.PAR_AnodeVolt_P1:
				if (ValueOnly)
				{
					valueText = AnodeVoltageM2.Val[0].ToString();
				}
				else
				{
					// The integer voltage is zero-padded to three digits with "V" attached
					// directly, so 95 becomes "095V". ValueOnly gives "95".
					valueText = AnodeVoltageM2.Val[0].ToString("000") + "V";
				}
				break;
			case (int)ParaListEntry.PAR_AnodeVolt_MassA:
				convertedValue = AnodeVoltageMassA.Val[0];
				if (ValueOnly)
				{
					// The per-mass anode voltages are floats and go through the ANODE_VOLTAGE
					// format, unlike the integer M2 to M4 entries.
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.ANODE_VOLTAGE, "");
				}
				else
				{
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.ANODE_VOLTAGE, "V");
				}
				break;
			case (int)ParaListEntry.PAR_AnodeVolt_P2:
				if (ValueOnly)
				{
					valueText = AnodeVoltageM3.Val[0].ToString();
				}
				else
				{
					valueText = AnodeVoltageM3.Val[0].ToString("000") + "V";
				}
				break;
			case (int)ParaListEntry.PAR_AnodeVolt_MassB:
				convertedValue = AnodeVoltageMassB.Val[0];
				if (ValueOnly)
				{
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.ANODE_VOLTAGE, "");
				}
				else
				{
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.ANODE_VOLTAGE, "V");
				}
				break;
			case (int)ParaListEntry.PAR_AnodeVolt_P3:
				if (ValueOnly)
				{
					valueText = AnodeVoltageM4.Val[0].ToString();
				}
				else
				{
					valueText = AnodeVoltageM4.Val[0].ToString("000") + "V";
				}
				break;
			case (int)ParaListEntry.PAR_AnodeVolt_MassC:
				convertedValue = AnodeVoltageMassC.Val[0];
				if (ValueOnly)
				{
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.ANODE_VOLTAGE, "");
				}
				else
				{
					valueText = Subroutines.FloatToString(convertedValue, Subroutines.FloatTextFormat.ANODE_VOLTAGE, "V");
				}
				break;
			case (int)ParaListEntry.PAR_AOConfig_P1:
			case (int)ParaListEntry.PAR_AOConfig_P2:
				// The two analog-output configuration entries must be adjacent, with P1 mapping to
				// slot 0 of AnalogOutputsConfigIO.Val.
				element = Index - (int)ParaListEntry.PAR_AOConfig_P1;
				if (ValueOnly)
				{
					valueText = AnalogOutputsConfigIO.Val[element].ToString();
				}
				else
				{
					valueText = StringRes.Get(((AnalogOutputsConfigIOValues)AnalogOutputsConfigIO.Val[element]).ToString());
				}
				break;
			case (int)ParaListEntry.PAR_AOScale_P1:
				if (ValueOnly)
				{
					valueText = AnalogOutputsScaleIO.Val[0].ToString();
				}
				else
				{
					valueText = StringRes.Get(((AnalogOutputsScaleIOValues)AnalogOutputsScaleIO.Val[0]).ToString());
				}
				break;
			case (int)ParaListEntry.PAR_AOScale_P2:
				// The upper exponent is printed as stored in both modes.
				valueText = AnalogOutputsUpperExpIO.Val[0].ToString();
				break;
			case (int)ParaListEntry.PAR_AutoStandbyInterval:
				if (ValueOnly)
				{
					valueText = AutoStandbyInterval.Val[0].ToString();
				}
				else if (AutoStandbyInterval.Val[0] == 0)
				{
					// Zero means the auto-standby is off. Other values print as whole minutes with
					// "Min.", which the D format requires to be integral.
					valueText = StringRes.Get("Off");
				}
				else
				{
					valueText = $"{AutoStandbyInterval.Val[0]:D} Min.";
				}
				break;
			case (int)ParaListEntry.PAR_Calibration:
				if (ValueOnly)
				{
					valueText = CalibrationInquiry.Val[0].ToString();
				}
				else if (CalibrationInquiry.Val[0] == 1)
				{
					valueText = StringRes.Get("On");
				}
				else
				{
					valueText = StringRes.Get("Off");
				}
				break;
			case (int)ParaListEntry.PAR_CalMateMode:
				if (ValueOnly)
				{
					valueText = CalMateMode.Val[0].ToString();
				}
				else
				{
					valueText = StringRes.Get(((CalMateModeValues)CalMateMode.Val[0]).ToString());
				}
				break;
			case (int)ParaListEntry.PAR_CALmessages:
				if (ValueOnly)
				{
					valueText = CalibrationMessages.Val[0].ToString();
				}
				else if (CalibrationMessages.Val[0] == 1)
				{
					valueText = StringRes.Get("On");
				}
				else
				{
					valueText = StringRes.Get("Off");
				}
				break;
			case (int)ParaListEntry.PAR_Cathode:
				if (ValueOnly)
				{
					valueText = CathodeSelection.Val[0].ToString();
				}
				else
				{
					valueText = StringRes.Get(((CathodeSelectionValues)CathodeSelection.Val[0]).ToString());
				}
				break;
			case (int)ParaListEntry.PAR_Compatibility:
				if (ValueOnly)
				{
					valueText = CompatibilityMode.Val[0].ToString();
				}
				else
				{
					// Unlike most enum-backed entries, the display name comes from
					// CompatibilityMode_GetName rather than straight from StringRes.
					valueText = CompatibilityMode_GetName((CompatibilityModeValues)CompatibilityMode.Val[0]);
				}
				break;
			case (int)ParaListEntry.PAR_DeviceSelection:
				{
					UsedInterfaceValues usedInterface;
					// Raw values at or above USED_IF_UNKNOWN are collapsed to USED_IF_UNKNOWN, so
					// no undefined enum value is carried further.
					if (UsedInterface.Val[0] < (byte)UsedInterfaceValues.USED_IF_UNKNOWN)
					{
						usedInterface = (UsedInterfaceValues)UsedInterface.Val[0];
					}
					else
					{
						usedInterface = UsedInterfaceValues.USED_IF_UNKNOWN;
					}
					// The IO interface reads protocol slot 1 and every other interface, unknown
					// included, reads slot 3 of SwitchInterfaceProtocol.Val.
					int protocolIndex = (usedInterface == UsedInterfaceValues.USED_IF_IO) ? 1 : 3;
					if (ValueOnly)
					{
						valueText = SwitchInterfaceProtocol.Val[protocolIndex].ToString();
						// This break leaves the outer switch, so the inner switch never runs for
						// ValueOnly.
						break;
					}
					// Only the two known protocols get named. Any other stored number shows the
					// localized unknown word.
					switch ((SwitchInterfaceProtocolValues)SwitchInterfaceProtocol.Val[protocolIndex])
					{
					case SwitchInterfaceProtocolValues.Protocol_LD:
						valueText = StringRes.Get("IO");
						break;
					case SwitchInterfaceProtocolValues.Protocol_ANYBUS:
						valueText = StringRes.Get("Bus");
						break;
					default:
						valueText = StringRes.Get("Unknown");
						break;
					}
					// The inner switch's breaks only leave that switch, so this break is needed to
					// end the outer case.
					break;
				}
			case (int)ParaListEntry.PAR_DIConfig_I01:
			case (int)ParaListEntry.PAR_DIConfig_I02:
			case (int)ParaListEntry.PAR_DIConfig_I03:
			case (int)ParaListEntry.PAR_DIConfig_I04:
			case (int)ParaListEntry.PAR_DIConfig_I05:
			case (int)ParaListEntry.PAR_DIConfig_I06:
			case (int)ParaListEntry.PAR_DIConfig_I07:
			case (int)ParaListEntry.PAR_DIConfig_I08:
			case (int)ParaListEntry.PAR_DIConfig_I09:
			case (int)ParaListEntry.PAR_DIConfig_I10:
				// Ten adjacent entries map onto slots 0 to 9 of IOPLCInputConfig.Val.
				element = Index - (int)ParaListEntry.PAR_DIConfig_I01;
				if (ValueOnly)
				{
					valueText = IOPLCInputConfig.Val[element].ToString();
				}
				else
				{
					// The sign encodes polarity and the magnitude the function. A stored -3 is
					// looked up as function 3 and then labelled inverse; ValueOnly returns "-3"
					// unchanged.
					valueText = IOPLCInputConfig_GetName((IOPLCInputConfigValues)Math.Abs(IOPLCInputConfig.Val[element]));
					// Zero and positive values are labelled normal and only negative values
					// inverse, so function 0 cannot be stored inverted.
					valueText = ((IOPLCInputConfig.Val[element] >= 0) ? (valueText + " (" + StringRes.Get("Normal") + ")") : (valueText + " (" + StringRes.Get("Inverse") + ")"));
				}
				break;
			case (int)ParaListEntry.PAR_DOConfig_O1:
			case (int)ParaListEntry.PAR_DOConfig_O2:
			case (int)ParaListEntry.PAR_DOConfig_O3:
			case (int)ParaListEntry.PAR_DOConfig_O4:
			case (int)ParaListEntry.PAR_DOConfig_O5:
			case (int)ParaListEntry.PAR_DOConfig_O6:
			case (int)ParaListEntry.PAR_DOConfig_O7:
			case (int)ParaListEntry.PAR_DOConfig_O8:
			case (int)ParaListEntry.PAR_DOConfig_O9:
			case (int)ParaListEntry.PAR_DOConfig_O10:
			case (int)ParaListEntry.PAR_DOConfig_O11:
			case (int)ParaListEntry.PAR_DOConfig_O12:
			case (int)ParaListEntry.PAR_DOConfig_O13:
			case (int)ParaListEntry.PAR_DOConfig_O14:
			case (int)ParaListEntry.PAR_DOConfig_O15:
			case (int)ParaListEntry.PAR_DOConfig_O16:
				element = Index - (int)ParaListEntry.PAR_DOConfig_O1;
				// With IsIO1500 all sixteen outputs come from IOPLC16OutputConfig. The
				// sign-and-magnitude encoding is the same as for the inputs.
				if (IsIO1500)
				{
					if (ValueOnly)
					{
						valueText = IOPLC16OutputConfig.Val[element].ToString();
					}
					else
					{
						valueText = StringRes.Get(((IOPLCOutputConfigValues)Math.Abs(IOPLC16OutputConfig.Val[element])).ToString());
						valueText = ((IOPLC16OutputConfig.Val[element] >= 0) ? (valueText + " (" + StringRes.Get("Normal") + ")") : (valueText + " (" + StringRes.Get("Inverse") + ")"));
					}
				}
				else if (element < 8)
				{
					if (ValueOnly)
					{
						valueText = IOPLCOutputConfig.Val[element].ToString();
					}
					else
					{
						// Output functions are named through IOPLCOutputConfigValues member names
						// used as StringRes keys, not through a helper function.
						valueText = StringRes.Get(((IOPLCOutputConfigValues)Math.Abs(IOPLCOutputConfig.Val[element])).ToString());
						valueText = ((IOPLCOutputConfig.Val[element] >= 0) ? (valueText + " (" + StringRes.Get("Normal") + ")") : (valueText + " (" + StringRes.Get("Inverse") + ")"));
					}
				}
				break;
			case (int)ParaListEntry.PAR_EcoBoost:
				if (ValueOnly)
				{
					valueText = ZeroMode.Val[0].ToString();
				}
				else if (ZeroMode.Val[0] == (byte)ZeroModeValues.ZEROMODE_EcoBoost)
				{
					valueText = StringRes.Get("On");
				}
				else
				{
					valueText = StringRes.Get("Off");
				}
				break;
			case (int)ParaListEntry.PAR_Emission:
				if (ValueOnly)
				{
					valueText = EmissionOnOff.Val[0].ToString();
				}
				else if (EmissionOnOff.Val[0] == 1)
				{
					valueText = StringRes.Get("On");
				}
				else
				{
					valueText = StringRes.Get("Off");
				}
				break;
			case (int)ParaListEntry.PAR_FieldbusProfile:
				if (ValueOnly)
				{
					valueText = FieldBusProfile.Val[0].ToString();
				}
				else if (FieldBusProfile.Val[0] == 1)
				{
					// A profile value of 1 maps to one fixed, non-localized label and every other
					// value to the other.
					valueText = "NORTADEX";
				}
				else
				{
					valueText = "HMS";
				}
				break;
			case (int)ParaListEntry.PAR_Filter:
				if (ValueOnly)
				{
					valueText = LeakrateFilter.Val[0].ToString();
				}
				else
				{
					valueText = StringRes.Get(((LeakrateFilterValues)LeakrateFilter.Val[0]).ToString());
				}
				break;
			case (int)ParaListEntry.PAR_FlowControl:
				if (ValueOnly)
				{
					valueText = FlowControl.Val[0].ToString();
				}
				else if (FlowControl.Val[0] == 0 || !IsSL3000XL)
				{
					valueText = StringRes.Get("NotAvailable");
				}
				else if (FlowControl.ValSet[0] == 1)
				{
					valueText = StringRes.Get("Flow_Low");
				}
				else
				{
					valueText = StringRes.Get("Flow_High");
				}
				break;
			case (int)ParaListEntry.PAR_IOAudioVolume:
				// The speaker volume is shown as a plain number in both modes.
				valueText = SpeakerVolume.Val[0].ToString();
				break;
			case (int)ParaListEntry.PAR_IOAudioAlarmType:
				if (ValueOnly)
				{
					valueText = AudioAlarmType.Val[0].ToString();
				}
				else
				{
					valueText = StringRes.Get(((AudioAlarmTypeValues)AudioAlarmType.Val[0]).ToString());
				}
				break;
			case (int)ParaListEntry.PAR_IOProtocol:
				if (ValueOnly)
				{
					valueText = ProtocolIO.Val[0].ToString();
				}
				else
				{
					valueText = StringRes.Get(((ProtocolIOValues)ProtocolIO.Val[0]).ToString());
				}
				break;
			case (int)ParaListEntry.PAR_LRCorrection:
				if (ValueOnly)
				{
					valueText = MachineFactorStandby.Val[0].ToString();
				}
				else if (MachineFactorStandby.Val[0] == 1)
				{
					valueText = StringRes.Get("On");
				}
				else
				{
					valueText = StringRes.Get("Off");
				}
				break;
			case (int)ParaListEntry.PAR_MaintenanceOnOff:
				if (ValueOnly)
				{
					valueText = MaintenanceOnOff.Val[0].ToString();
				}
				else
				{
					valueText = StringRes.Get(((MaintenanceOnOffValues)MaintenanceOnOff.Val[0]).ToString());
				}
				break;
			case (int)ParaListEntry.PAR_Masse:
				if (ValueOnly)
				{
					valueText = Mass.Val[0].ToString("0");
				}
				else
				{
					// The mass is mapped to its name through GetMassNameFromValue with its second
					// argument true. ValueOnly prints the stored number with no decimals.
					valueText = GetMassNameFromValue(Mass.Val[0], true);
				}
				break;
			case (int)ParaListEntry.PAR_MeasurementTime:
				if (ValueOnly)
				{
					valueText = MeasurementTime.Val[0].ToString();
				}
				else
				{
					valueText = $"{MeasurementTime.Val[0]:D} s";
				}
				break;
			case (int)ParaListEntry.PAR_ZeroTimeAQ:
				if (ValueOnly)
				{
					valueText = ZeroTimeAQ.Val[0].ToString();
				}
				else
				{
					// The zero time in AQ mode is printed with a "*" suffix, not a unit word.
					valueText = $"{ZeroTimeAQ.Val[0]:D} *";
				}
				break;
			case (int)ParaListEntry.PAR_RangeDownDelay500GOhm:
				if (ValueOnly)
				{
					valueText = RangeDownDelay500GOhm.Val[0].ToString();
				}
				else if (RangeDownDelay500GOhm.Val[0] == RangeDownDelay500GOhm.Max)
				{
					valueText = "∞";
				}
				else
				{
					// Each step counts 20 ms. A stored 25 gives 25 * 20 = 500, and 500 / 1000 =
					// 0.50, shown as "0.50 s".
					valueText = ((float)(RangeDownDelay500GOhm.Val[0] * 20) / 1000d).ToString("0.00") + " s";
				}
				break;
			case (int)ParaListEntry.PAR_SearchMode:
				if (ValueOnly)
				{
					valueText = SearchMode.Val[0].ToString();
				}
				else if (SearchMode.Val[0] == (byte)SearchModeValues.ON)
				{
					valueText = StringRes.Get("On");
				}
				else
				{
					valueText = StringRes.Get("Off");
				}
				break;
			case (int)ParaListEntry.PAR_SnifferKey:
				if (ValueOnly)
				{
					valueText = SnifferZeroKeyEnable.Val[0].ToString();
				}
				else if (SnifferZeroKeyEnable.Val[0] == 1)
				{
					valueText = StringRes.Get("On");
				}
				else
				{
					valueText = StringRes.Get("Off");
				}
				break;
			case (int)ParaListEntry.PAR_SnifferKeyFlow:
				if (ValueOnly)
				{
					valueText = SnifferFlowKeyEnable.Val[0].ToString();
				}
				else if (SnifferFlowKeyEnable.Val[0] == 1)
				{
					valueText = StringRes.Get("On");
				}
				else
				{
					valueText = StringRes.Get("Off");
				}
				break;
			case (int)ParaListEntry.PAR_SnifferLEDAlarmConfig:
				if (ValueOnly)
				{
					valueText = SnifferLEDAlarmConfig.Val[0].ToString();
				}
				else
				{
					valueText = StringRes.Get(((SnifferLEDAlarmConfigValues)SnifferLEDAlarmConfig.Val[0]).ToString());
				}
				break;
			case (int)ParaListEntry.PAR_SnifferLEDBrightness:
				valueText = SnifferLEDBrightness.Val[0].ToString();
				break;
			case (int)ParaListEntry.PAR_SnifferBeep:
				if (ValueOnly)
				{
					valueText = SnifferBeep.Val[0].ToString();
				}
				else if (SnifferBeep.Val[0] == 1)
				{
					// For the beep, 1 is labelled with the trigger word rather than On.
					valueText = StringRes.Get("Trigger");
				}
				else
				{
					valueText = StringRes.Get("Off");
				}
				break;
			case (int)ParaListEntry.PAR_SnifferDetection:
				if (ValueOnly)
				{
					valueText = SnifferDetection.Val[0].ToString();
				}
				else if (SnifferDetection.Val[0] == 1)
				{
					valueText = StringRes.Get("On");
				}
				else
				{
					valueText = StringRes.Get("Off");
				}
				break;
			case (int)ParaListEntry.PAR_StartStop:
				if (ValueOnly)
				{
					// IsMeasure and IsZero are Param state, not device parameters, and are shown
					// as start/stop and on/off words.
					valueText = IsMeasure.ToString();
				}
				else
				{
					valueText = (IsMeasure ? StringRes.Get("Start") : StringRes.Get("Stop"));
				}
				break;
			case (int)ParaListEntry.PAR_TMP_P1:
				if (ValueOnly)
				{
					valueText = TMPOnOff.Val[0].ToString();
				}
				else if (TMPOnOff.Val[0] == 1)
				{
					valueText = StringRes.Get("On");
				}
				else
				{
					valueText = StringRes.Get("Off");
				}
				break;
			case (int)ParaListEntry.PAR_TMP_P2:
				if (ValueOnly)
				{
					valueText = TMPSetFrequency.Val[0].ToString();
				}
				else if (TMPSetFrequency.Val[0] == 1000)
				{
					valueText = "1000";
				}
				else
				{
					valueText = "1500";
				}
				break;
			case (int)ParaListEntry.PAR_TMP_P3:
				if (ValueOnly)
				{
					valueText = TMPFanOutput.Val[0].ToString();
				}
				else if (TMPFanOutput.Val[0] == 0)
				{
					valueText = StringRes.Get("On");
				}
				else
				{
					valueText = StringRes.Get("Temp");
				}
				break;
			case (int)ParaListEntry.PAR_UnitsInterface_P1:
				if (ValueOnly)
				{
					valueText = LeakUnitVac.Val[0].ToString();
				}
				else
				{
					// These entries show the unit used on the interface side, read from
					// LeakUnitVac, LeakUnitSnif and PressureUnit rather than from the Settings
					// display units.
					valueText = CalculateUnit.GetLeakUnitString(LeakUnitVac.Val[0]);
				}
				break;
			case (int)ParaListEntry.PAR_UnitsInterface_P2:
				if (ValueOnly)
				{
					valueText = LeakUnitSnif.Val[0].ToString();
				}
				else
				{
					valueText = CalculateUnit.GetLeakUnitString(LeakUnitSnif.Val[0]);
				}
				break;
			case (int)ParaListEntry.PAR_UnitsInterface_P3:
				if (ValueOnly)
				{
					valueText = PressureUnit.Val[0].ToString();
				}
				else
				{
					valueText = CalculateUnit.PressureUnitString[PressureUnit.Val[0]];
				}
				break;
			case (int)ParaListEntry.PAR_VAC_SNIFF:
				if (ValueOnly)
				{
					valueText = OperationMode.Val[0].ToString();
				}
				else
				{
					// The operation mode name is the OperationModeValues member name used as the
					// resource key.
					valueText = StringRes.Get(((OperationModeValues)OperationMode.Val[0]).ToString());
				}
				break;
			case (int)ParaListEntry.PAR_Valves_P1:
				if (ValueOnly)
				{
					valueText = InternalTestleakOpCl.Val[0].ToString();
				}
				else if (InternalTestleakOpCl.Val[0] == 1)
				{
					valueText = StringRes.Get("On");
				}
				else
				{
					valueText = StringRes.Get("Off");
				}
				break;
			case (int)ParaListEntry.PAR_Valves_P2:
				if (ValueOnly)
				{
					valueText = GasballastMode.Val[0].ToString();
				}
				else
				{
					valueText = StringRes.Get(((GasballastModeValues)GasballastMode.Val[0]).ToString());
				}
				break;
			case (int)ParaListEntry.PAR_WarningsShownAsErrors_1:
			case (int)ParaListEntry.PAR_WarningsShownAsErrors_2:
			case (int)ParaListEntry.PAR_WarningsShownAsErrors_3:
			case (int)ParaListEntry.PAR_WarningsShownAsErrors_4:
			case (int)ParaListEntry.PAR_WarningsShownAsErrors_5:
			case (int)ParaListEntry.PAR_WarningsShownAsErrors_6:
			case (int)ParaListEntry.PAR_WarningsShownAsErrors_7:
			case (int)ParaListEntry.PAR_WarningsShownAsErrors_8:
				// Eight adjacent entries map onto slots 0 to 7 of WarningsShownAsErrors.Val.
				element = Index - (int)ParaListEntry.PAR_WarningsShownAsErrors_1;
				if (ValueOnly)
				{
					valueText = WarningsShownAsErrors.Val[element].ToString();
				}
				else if (WarningsShownAsErrors.Val[element] == 0)
				{
					valueText = StringRes.Get("NoEntry");
				}
				else
				{
					valueText = WarningsShownAsErrors.Val[element].ToString();
				}
				break;
			case (int)ParaListEntry.PAR_Zero:
				if (ValueOnly)
				{
					valueText = IsZero.ToString();
				}
				else
				{
					valueText = (IsZero ? StringRes.Get("On") : StringRes.Get("Off"));
				}
				break;
			case (int)ParaListEntry.PAR_ZeroSettings_P1:
				if (ValueOnly)
				{
					valueText = ZeroWithStart.Val[0].ToString();
				}
				else if (ZeroWithStart.Val[0] == 1)
				{
					valueText = StringRes.Get("On");
				}
				else
				{
					valueText = StringRes.Get("Off");
				}
				break;
			case (int)ParaListEntry.PAR_ZeroSettings_P2:
				if (ValueOnly)
				{
					valueText = ZeroMode.Val[0].ToString();
				}
				else
				{
					// The same ZeroMode value is shown by name here and as an on/off test by the
					// EcoBoost entry.
					valueText = StringRes.Get(((ZeroModeValues)ZeroMode.Val[0]).ToString());
				}
				break;
			case (int)ParaListEntry.PAR_ZeroTime:
				if (ValueOnly)
				{
					valueText = ZeroTime.Val[0].ToString();
				}
				else
				{
					// The stored zero time is in tenths of a second. A stored 25 shows as "2.5 s".
					valueText = $"{(float)ZeroTime.Val[0] / 10f:F1} s";
				}
				break;
			default:
				// Unknown indexes return an empty string rather than throwing.
				valueText = "";
				break;
			}
			// Applied to every result, this removes each "- " pair. The "- - -" placeholder
			// collapses to "-", while a negative number such as "-3" is kept because no space
			// follows its minus sign.
			valueText = valueText.Replace("- ", "");
			return valueText;
		}
	}
}
