/*
 * Holds the shared enums, form lifecycle handlers and display helpers for a settings-entry form.
 * FormType (a FormTrigLevType) drives both GetFormatString and GetDisplayableMinValue.
 * ShowMessageBox uses both to build a wrong-input message listing the minimum, default and maximum
 * values in the base unit and the selected unit. Load creates a pair of four-digit access numbers,
 * and Closed stops the update timer and decrements the shared open-form counter. The keypad arrays
 * group characters under each digit key.
 */
#region Using Directives

using System;
using System.Windows.Forms;


#endregion

namespace LDS3000RC
{
	#region Class FormTrigLev

	public partial class FormTrigLev : System.Windows.Forms.Form
	{
		#region Constants used for identification of Forms

		public enum FormTrigLevSettings
		{
			Trigger1,
			Trigger2,
			Trigger3,
			Trigger4,
			SetPinUserLevel1,
			SetPinUserLevel2,
			SetPinUserLevel3,
			Pin,
			SetPinAccu,
			SerialNo,
			SerialNoSL,
			SerialNoMSB,
			SerialNoLD,
			Date,
			Time,
			TLintern,
			TLexternVAC,
			TLexternVAC_M2,
			TLexternVAC_M3,
			TLexternVAC_M4,
			TLexternSNIF,
			TLexternSNIF_M2,
			TLexternSNIF_M3,
			TLexternSNIF_M4,
			CalFactorVAC_M2,
			CalFactorVAC_M3,
			CalFactorVAC_M4,
			CalFactorSNIF_M2,
			CalFactorSNIF_M3,
			CalFactorSNIF_M4,
			CalFactorXL_M2,
			CalFactorXL_M3,
			CalFactorXL_M4,
			MachineFactor_M2,
			MachineFactor_M3,
			MachineFactor_M4,
			SNIF_Factor_M2,
			SNIF_Factor_M3,
			SNIF_Factor_M4,
			EmissionCur,
			FilterSettings,
			GasPercentage_M2,
			GasPercentage_M3,
			GasPercentage_M4,
			ResistorValue,
			MinPressureSnif,
			MaxPressureSnif,
			MinPressureXLSnif,
			MaxPressureXLSnif,
			P3PressureMin,
			P3PressureMax,
			P4PressureMin,
			P4PressureMax,
			P3VoltageMin,
			P3VoltageMax,
			P4CurrentMin,
			P4CurrentMax,
			BusAddress,
			LRLimitIF_VAC_Lower,
			LRLimitIF_VAC_Upper,
			LRLimitIF_SNIF_Lower,
			LRLimitIF_SNIF_Upper,

			ChamberVolume,
			EquivalenceGasFactorSNIF_M2,
			EquivalenceGasFactorSNIF_M3,
			EquivalenceGasFactorSNIF_M4,
			MolarMassEquivalenceGas_M2,
			MolarMassEquivalenceGas_M3,
			MolarMassEquivalenceGas_M4,
			EquivalenceGasName,
			EquivalenceGasMolmass,
			ViscosityFactor,
			AbsPressureEquivalenceGas,
			MeasuringGasPercentage,
			AbsPressureMeasuringGas,
			MinPressureAQMode,
			MaxPressureAQMode,
			IZero3TimeConstant,
			AnodeVoltageMassA,
			AnodeVoltageMassB,
			AnodeVoltageMassC,
		};

		/// <summary>
		/// Each member selects a display format in GetFormatString and a minimum clamp in
		/// GetDisplayableMinValue, so a new member needs a case in both or it takes their default
		/// branches.
		/// </summary>
		private enum FormTrigLevType
		{
			FloatE10,
			Float7_0,
			Float6_1,
			Float4_1,
			Float3_1,
			Float3_4,
			Float3_0,
			Float2_1,
			Float2_2,
			Float1_2,
			Float1_3,
			SetPin4,
			Pin4,
			SerialNo7,
			Date,
			Time,
			Integer2,
			Integer3,
			Pin12,
			Name8
		};

		#endregion

		#region Private FormTrigLev_Closed

		private void FormTrigLev_Closed(
			Object sender,
			System.EventArgs e)
		{
			// Disabling the timer stops its ticks from running against a form that has already
			// closed.
			timerUpdate.Enabled = false;

			// The guard keeps the shared counter from going negative if Closed runs without a
			// matching increment.
			if (FormMain.FormCounter > 0)
			{
				FormMain.FormCounter--;
			}

		} // FormTrigLev_Closed

		#endregion

		#region Private FormTrigLev_Load

		private void FormTrigLev_Load(
			Object sender,
			System.EventArgs e)
		{
			Random rnd = new Random();
			// Next(10000) yields 0..9999, and the "0000" format pads it to exactly four digits.
			int i = rnd.Next(10000);
			RandomAccessNumberDisplay = i.ToString("0000");
			// The second number is derived from the first rather than drawn separately. For
			// example, 1234 * 4711 = 5813374, and 5813374 % 10000 = 3374, giving "3374". The
			// largest product, 9999 * 4711, still fits in an int.
			i = (i * 4711) % 10000;
			RandomAccessNumber = i.ToString("0000");
		} // FormTrigLev_Load

		#endregion

		#region Private GetFormatString

		string GetFormatString()
		{
			string strFormat = "{0:0.0E+0}";

			switch(FormType)
			{
				case FormTrigLevType.Float7_0:
				// Alignment 7 right-pads to width 7, and F0 rounds to whole numbers, so 42.6
				// renders as "     43".
				strFormat = "{0,7:F0}";
				break;

				case FormTrigLevType.Float6_1:
				strFormat = "{0,8:F1}";
				break;

				case FormTrigLevType.Float4_1:
				strFormat = "{0,6:F1}";
				break;

				case FormTrigLevType.Float3_4:
				strFormat = "{0,8:F4}";
				break;

				case FormTrigLevType.Float3_1:
				strFormat = "{0,5:F1}";
				break;

				case FormTrigLevType.Float3_0:
				strFormat = "{0,3:F0}";
				break;

				case FormTrigLevType.Float2_1:
				strFormat = "{0,4:F1}";
				break;

				case FormTrigLevType.Float2_2:
				strFormat = "{0,5:F2}";
				break;

				case FormTrigLevType.Float1_2:
				strFormat = "{0,4:F2}";
				break;

				case FormTrigLevType.Float1_3:
				strFormat = "{0,5:F3}";
				break;

				case FormTrigLevType.SetPin4:
				strFormat = "{0,4:F2}";
				break;

				case FormTrigLevType.Pin4:
				case FormTrigLevType.SerialNo7:
				case FormTrigLevType.Date:
				case FormTrigLevType.Time:
				case FormTrigLevType.Integer2:
				case FormTrigLevType.Integer3:
				case FormTrigLevType.Pin12:
				// With an empty format, string.Format returns an empty string, so the message
				// shows the labels for these types with no numbers.
				strFormat = "";
				break;

				default:
				// Name8 and any unlisted type also land here. Scientific notation with two
				// decimals renders 1234.5 as "1.23E+3".
				case FormTrigLevType.FloatE10:
				strFormat = "{0:0.00E+0}";
				break;
			}

			return strFormat;
		} // GetFormatString

		#endregion

		#region Private GetDisplayableMinValue

		/// <summary>
		/// Raises a value below the smallest step the type's decimals can show up to that step.
		/// This stops a minimum of 0 from rendering as "0.0". For example, Float2_1 with 0.04
		/// returns 0.1, while 0.25 is returned unchanged.
		/// </summary>
		float GetDisplayableMinValue(
			float	Value)
		{
			float Ret = Value;
			float MinValue;

			switch(FormType)
			{
				case FormTrigLevType.Float7_0:
				case FormTrigLevType.Float3_0:
				{
					MinValue = 1.0f;
					if (Value < MinValue)
					{
						Ret = MinValue;
					}
				}
				break;

				case FormTrigLevType.Float6_1:
				case FormTrigLevType.Float4_1:
				case FormTrigLevType.Float3_1:
				case FormTrigLevType.Float2_1:
				{
					MinValue = 0.1f;
					if (Value < MinValue)
					{
						Ret = MinValue;
					}
				}
				break;

				case FormTrigLevType.Float2_2:
				case FormTrigLevType.Float1_2:
				case FormTrigLevType.SetPin4:
				{
					MinValue = 0.01f;
					if (Value < MinValue)
					{
						Ret = MinValue;
					}
				}
				break;

				case FormTrigLevType.Float1_3:
				{
					MinValue = 0.001f;
					if (Value < MinValue)
					{
						Ret = MinValue;
					}
				}
				break;

				case FormTrigLevType.Float3_4:
				{
					MinValue = 0.0001f;
					if (Value < MinValue)
					{
						Ret = MinValue;
					}
				}
				break;

				// Scientific and non-numeric types pass through unchanged.
				case FormTrigLevType.FloatE10:
				case FormTrigLevType.Pin12:
				default:
				Ret = Value;
				break;
			}

			return Ret;
		} // GetDisplayableMinValue

		#endregion

		#region Private ShowMessageBox

		void ShowMessageBox(
			string strParaName,
			string strBaseLeakUnit,
			float fMinValue,
			float fDefValue,
			float fMaxValue,
			string strSelLeakUnit,
			float fUnitMinValue,
			float fUnitDefValue,
			float fUnitMaxValue)
		{
			// The message is built as two blocks, base unit and then selected unit, each with up
			// to three value lines.
			string strText = strParaName;
			if (!string.IsNullOrEmpty(strBaseLeakUnit))
			{
				strText += "\n" + StringRes.Get("Unit") + ": " + strBaseLeakUnit;
			}
			else
			{
				// Both branches start a new line, so the first value line never joins the
				// parameter name.
				strText += "\n";
			}

			// A NaN argument omits that value line, so callers pass NaN for limits that do not
			// apply.
			if (fMinValue.ToString() != "NaN")
			{
				// Only the base-unit minimum goes through GetDisplayableMinValue. The
				// selected-unit minimum below is formatted as given.
				strText += "\n  " + StringRes.Get("ValueMin") + ": " + string.Format(GetFormatString(), GetDisplayableMinValue(fMinValue));
			}

			if (fDefValue.ToString() != "NaN")
			{
				strText += "\n  " + StringRes.Get("ValueDef") + ": " + string.Format(GetFormatString(), fDefValue);
			}

			if (fMaxValue.ToString() != "NaN")
			{
				strText += "\n  " + StringRes.Get("ValueMax") + ": " + string.Format(GetFormatString(), fMaxValue);
			}

			if (!string.IsNullOrEmpty(strSelLeakUnit))
			{
				strText += "\n" + StringRes.Get("UnitSelected") + ": " + strSelLeakUnit;
			}
			else
			{
				strText += "\n";
			}

			if (fUnitMinValue.ToString() != "NaN")
			{
				strText += "\n  " + StringRes.Get("ValueMin") + ": " + string.Format(GetFormatString(), fUnitMinValue);
			}

			if (fUnitDefValue.ToString() != "NaN")
			{
				strText += "\n  " + StringRes.Get("ValueDef") + ": " + string.Format(GetFormatString(), fUnitDefValue);
			}

			if (fUnitMaxValue.ToString() != "NaN")
			{
				strText += "\n  " + StringRes.Get("ValueMax") + ": " + string.Format(GetFormatString(), fUnitMaxValue);
			}

			// The composed text is appended below the localized wrong-input message and shown
			// under the localized "Message" title.
			FormMsg.ShowBox(StringRes.Get("Message"), StringRes.Get("MSG_WrongInput") + "\n" + strText, false, 0);
		} // ShowMessageBox

		#endregion

		#region Private Variables

		/// <summary>
		/// Each array lists its digit first, followed by the letters grouped under that key in
		/// upper and then lower case. Key 1 adds a space, and key 0 has only its digit.
		/// </summary>
		static char[] Key0Chars = { '0' };
		static char[] Key1Chars = { '1', ' ' };
		static char[] Key2Chars = { '2', 'A', 'B', 'C', 'a', 'b', 'c' };
		static char[] Key3Chars = { '3', 'D', 'E', 'F', 'd', 'e', 'f' };
		static char[] Key4Chars = { '4', 'G', 'H', 'I', 'g', 'h', 'i' };
		static char[] Key5Chars = { '5', 'J', 'K', 'L', 'j', 'k', 'l' };
		static char[] Key6Chars = { '6', 'M', 'N', 'O', 'm', 'n', 'o' };
		static char[] Key7Chars = { '7', 'P', 'Q', 'R', 'S', 'p', 'q', 'r', 's' };
		static char[] Key8Chars = { '8', 'T', 'U', 'V', 't', 'u', 'v' };
		static char[] Key9Chars = { '9', 'W', 'X', 'Y', 'Z', 'w', 'x', 'y', 'z' };

		#endregion
	}

	#endregion
}
