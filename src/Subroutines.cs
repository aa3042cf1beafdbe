/*
 * Static helpers for the display code: turning numbers and seconds into display text, wrapping
 * text to a pixel width, touch recalibration, screenshots, leak-rate graph limits, moving the date
 * and time between device parameters and the local clock, and version and warning-bit checks.
 * LRLimitsCalc writes the low and high limits into FormMain and LRLimit clamps values against
 * them, so LRLimitsCalc must run first, and again after the settings it reads change.
 * SplitToMultilineText reuses one static list, and ScreenshotFilecounter carries the last
 * screenshot number from one call to the next. The clock setters record the new time in
 * BootTimestamp and, for SetRTCforCUandMB, in Param.DateTime.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

#endregion Using directives

namespace LDS3000RC
{
    public static class Subroutines
    {
		#region Public Consts
public const float FLOW_NORM_SCCM = 25;
public const float FLOW_NORM_SL_SCCM = 300;
public const float FLOW_NORM_XL_SCCM = 3000;
		#endregion Public Consts

		#region Public Variables
        /// <summary>
        /// Cleared at the start of each SplitToMultilineText call and copied out to a new array at
        /// the end, so callers keep no reference to it.
        /// </summary>
        private static List<string> StringList = new List<string>();
        /// <summary>
        /// Number of the last screenshot name tried; DoScreenshot starts its search one above it,
        /// so numbering continues across calls.
        /// </summary>
        public static int ScreenshotFilecounter = 0;
        public static string ScreenshotFilename = "ELRINOR_";
		#endregion Public Variables

		#region Public Types
        /// <summary>
        /// Selects the rounding ladder FloatToString applies; any value outside these falls to its
        /// default scientific form.
        /// </summary>
        public enum FloatTextFormat
        {
            PRESSURE = 0,
            VOLTAGE = 1,
            AMPLIFIER_V = 2,
            RESISTOR = 3,
            GASPERCENTAGE = 4,
            COMMON = 5,
            MASS = 6,
            EQUI_FACTOR = 7,
            ABS_PRESSURE = 8,
            VISCOSITY_FACTOR = 9,
            ANODE_VOLTAGE = 10,
        }

		#endregion Public Types

		#region Public Methods
        /// <summary>
        /// Picks a number format by magnitude so the text keeps about three or four significant
        /// digits, then appends Unit. PRESSURE, VOLTAGE, AMPLIFIER_V, RESISTOR, COMMON and the
        /// default put a space before the unit. The other formats append Unit directly, so any
        /// separator must be in Unit. Decimal separators follow the current culture.
        /// </summary>
        public static string FloatToString(float Value, FloatTextFormat Format, string Unit)
        {
            string result = "";
            float tmpFloat;

            switch (Format)
            {
                case FloatTextFormat.PRESSURE:
                    // Zero or negative pressure shows as dashes without the unit. Otherwise 0.05
                    // gives 5.00E-2, 3.14159 gives 3.142, 42.5 gives 42.50, 250 gives 250.0 and
                    // 1500 gives 1500, each followed by a space and Unit.
                    if (Value <= 0) result = "- - -";
                    else if (Value < 1000)
                    {
                        if (Value < 100)
                        {
                            if (Value < 10)
                            {
                                if (Value < 0.1f)
                                {
                                    result = string.Format("{0:0.00E+0} ", Value);
                                    result += Unit;
                                }
                                else
                                {
                                    result = string.Format("{0:F3} ", Value);
                                    result += Unit;
                                }
                            }
                            else
                            {
                                result = string.Format("{0:F2} ", Value);
                                result += Unit;
                            }
                        }
                        else
                        {
                            result = string.Format("{0:F1} ", Value);
                            result += Unit;
                        }
                    }
                    else
                    {
                        result = string.Format("{0:F0} ", Value);
                        result += Unit;
                    }
                    break;
                    
                case FloatTextFormat.VOLTAGE:
                    // Magnitude picks the branch, so negatives format like positives but keep
                    // their sign. Below 0.0001 scientific form is used, and zero gives 0.0E+0.
                    // Below 0.1 the value is shown in milli, so 0.0123 gives 12.3 m plus Unit.
                    tmpFloat = Math.Abs(Value);
                    if (tmpFloat < 0.1f)
                    {
                        if (tmpFloat < 0.0001f)
                        {
                            result = string.Format("{0:0.0E+0} ", Value);
                            result += Unit;
                        }
                        else
                        {
                            result = string.Format("{0:F1} m", Value * 1000);
                            result += Unit;
                        }
                    }
                    else
                    {
                        result = string.Format("{0:F1} ", Value);
                        result += Unit;
                    }
                    break;

                case FloatTextFormat.AMPLIFIER_V:
                    // Same as VOLTAGE, but the milli range reaches up to 1, so 0.5 gives 500.0 m
                    // while 2.5 stays 2.5.
                    tmpFloat = Math.Abs(Value);
                    if (tmpFloat < 1)
                    {
                        if (tmpFloat < 0.0001f)
                        {
                            result = string.Format("{0:0.0E+0} ", Value);
                            result += Unit;
                        }
                        else
                        {
                            result = string.Format("{0:F1} m", Value * 1000);
                            result += Unit;
                        }
                    }
                    else
                    {
                        result = string.Format("{0:F1} ", Value);
                        result += Unit;
                    }
                    break;

                case FloatTextFormat.RESISTOR:
                    // Steps down in milli and up in K, M and G so each band shows three
                    // significant digits. For example, 0.005 gives 5.00 m, 0.47 gives 470 m, 4.7
                    // gives 4.70, 4700 gives 4.70 K and 2200000 gives 2.20 M. Below 0.001
                    // scientific form is used, and values of 100 G or more keep F0 with the G
                    // prefix.
                    tmpFloat = Math.Abs(Value);
                    if (tmpFloat < 1000)
                    {
                        if (tmpFloat < 100)
                        {
                            if (tmpFloat < 10)
                            {
                                if (tmpFloat < 1)
                                {
                                    if (tmpFloat < 0.1f)
                                    {
                                        if (tmpFloat < 0.01f)
                                        {
                                            if (tmpFloat < 0.001f)
                                            {
                                                result = string.Format("{0:0.00E+0} ", Value);
                                                result += Unit;
                                            }
                                            else
                                            {
                                                result = string.Format("{0:F2} m", Value * 1000);
                                                result += Unit;
                                            }
                                        }
                                        else
                                        {
                                            result = string.Format("{0:F1} m", Value * 1000);
                                            result += Unit;
                                        }
                                    }
                                    else
                                    {
                                        result = string.Format("{0:F0} m", Value * 1000);
                                        result += Unit;
                                    }
                                }
                                else
                                {
                                    result = string.Format("{0:F2} ", Value);
                                    result += Unit;
                                }
                            }
                            else
                            {
                                result = string.Format("{0:F1} ", Value);
                                result += Unit;
                            }
                        }
                        else
                        {
                            result = string.Format("{0:F0} ", Value);
                            result += Unit;
                        }

                    }
                    else if (tmpFloat < 10000.0)
                    {
                        result = string.Format("{0:F2} K", Value / 1000.0);
                        result += Unit;
                    }
                    else if (tmpFloat < 100000.0)
                    {
                        result = string.Format("{0:F1} K", Value / 1000.0);
                        result += Unit;
                    }
                    else if (tmpFloat < 1000000.0)
                    {
                        result = string.Format("{0:F0} K", Value / 1000.0);
                        result += Unit;
                    }
                    else if (tmpFloat < 10000000.0)
                    {
                        result = string.Format("{0:F2} M", Value / 1000000.0);
                        result += Unit;
                    }
                    else if (tmpFloat < 100000000.0)
                    {
                        result = string.Format("{0:F1} M", Value / 1000000.0);
                        result += Unit;
                    }
                    else if (tmpFloat < 1000000000.0)
                    {
                        result = string.Format("{0:F0} M", Value / 1000000.0);
                        result += Unit;
                    }
                    else if (tmpFloat < 10000000000.0)
                    {
                        result = string.Format("{0:F2} G", Value / 1000000000.0);
                        result += Unit;
                    }
                    else if (tmpFloat < 100000000000.0)
                    {
                        result = string.Format("{0:F1} G", Value / 1000000000.0);
                        result += Unit;
                    }
                    else
                    {
                        result = string.Format("{0:F0} G", Value / 1000000000.0);
                        result += Unit;
                    }
                    break;
                    
                case FloatTextFormat.GASPERCENTAGE:
                    // One decimal below 100 and none above, with Unit appended without a space, so
                    // 12.34 with a percent sign gives 12.3%.
                    tmpFloat = Math.Abs(Value);
                    if (tmpFloat < 100)
                    {
                        result = string.Format("{0:F1}", Value);
                        result += Unit;
                    }
                    else
                    {
                        result = string.Format("{0:F0}", Value);
                        result += Unit;
                    }
                    break;
                    
                case FloatTextFormat.COMMON:
                    // Like PRESSURE but by magnitude and with no dash text, so zero gives 0.00E+0
                    // and -3.5 gives -3.500.
                    tmpFloat = Math.Abs(Value);
                    if (tmpFloat < 1000)
                    {
                        if (tmpFloat < 100)
                        {
                            if (tmpFloat < 10)
                            {
                                if(tmpFloat < 0.1f)
                                {
                                    result = string.Format("{0:0.00E+0} ", Value);
                                    result += Unit;
                                }
                                else
                                {
                                    result = string.Format("{0:F3} ", Value);
                                    result += Unit;
                                }
                            }
                            else
                            {
                                result = string.Format("{0:F2} ", Value);
                                result += Unit;
                            }
                        }
                        else
                        {
                            result = string.Format("{0:F1} ", Value);
                            result += Unit;
                        }
                    }
                    else
                    {
                        result = string.Format("{0:F0} ", Value);
                        result += Unit;
                    }
                    break;
                    
                case FloatTextFormat.MASS:
                    tmpFloat = Math.Abs(Value);
                    if (tmpFloat < 1000)
                    {
                        result = string.Format("{0:F1}", Value);
                        result += Unit;
                    }
                    else
                    {
                        result = string.Format("{0:F0}", Value);
                        result += Unit;
                    }
                    break;
                    
                case FloatTextFormat.EQUI_FACTOR:
                    // Two decimals below 10, one below 100, none above: 1.5 gives 1.50 and 25
                    // gives 25.0.
                    tmpFloat = Math.Abs(Value);
                    if (tmpFloat < 100)
                    {
                    	if (tmpFloat < 10)
                    	{
                            result = string.Format("{0:F2}", Value);
                            result += Unit;
                    	}
                        else
                        {
                            result = string.Format("{0:F1}", Value);
                            result += Unit;
                        }
                    }
                    else
                    {
                        result = string.Format("{0:F0}", Value);
                        result += Unit;
                    }
                    break;
                    
                case FloatTextFormat.ABS_PRESSURE:
                    tmpFloat = Math.Abs(Value);
                    if (tmpFloat < 1000)
                    {
                        result = string.Format("{0:F1}", Value);
                        result += Unit;
                    }
                    else
                    {
                        result = string.Format("{0:F0}", Value);
                        result += Unit;
                    }
                    break;

                case FloatTextFormat.VISCOSITY_FACTOR:
                    // One more decimal than EQUI_FACTOR in each band: 1.5 gives 1.500 and 250
                    // gives 250.0.
                    tmpFloat = Math.Abs(Value);
                    if (tmpFloat < 100)
                    {
                    	if (tmpFloat < 10)
                    	{
                            result = string.Format("{0:F3}", Value);
                            result += Unit;
                    	}
                        else
                        {
                            result = string.Format("{0:F2}", Value);
                            result += Unit;
                        }
                    }
                    else
                    {
                        result = string.Format("{0:F1}", Value);
                        result += Unit;
                    }
                    break;

                case FloatTextFormat.ANODE_VOLTAGE:
                    tmpFloat = Math.Abs(Value);
                    if (tmpFloat < 1000)
                    {
                        result = string.Format("{0:F1}", Value);
                        result += Unit;
                    }
                    else
                    {
                        result = string.Format("{0:F0}", Value);
                        result += Unit;
                    }
                    break;
                    
                default:
                    // Any other value, such as an integer cast to the enum, gets one-decimal
                    // scientific form.
                    result = string.Format("{0:0.0E+0} ", Value);
                    result += Unit;
                    break;
            }
            
            return result;

        }

		/// <summary>
		/// Below 60 seconds, 45 gives 45s. Below an hour the form is m:ss, so 125 gives 2:05.
		/// Otherwise it is h:mm:ss with hours not capped, so 3725 gives 1:02:05. Negative input
		/// takes the first branch, giving for example -5s.
		/// </summary>
		public static string FormatSecondToTime(long TimeInSeconds)
		{
			string result = "";
			
			if(TimeInSeconds < 60)
			{
				result = TimeInSeconds.ToString() + "s";
			}
			else if(TimeInSeconds < 3600)
			{
				long tmpLong = (TimeInSeconds/60);
				result = tmpLong.ToString() + ":" + (TimeInSeconds%60).ToString("00");
			}
			else
			{
				long tmpHour = (TimeInSeconds/3600);
				TimeInSeconds = TimeInSeconds%3600;
				result = tmpHour.ToString() + ":" + (TimeInSeconds/60).ToString("00") + ":" + (TimeInSeconds%60).ToString("00");
			}
			
			return result;
		}

        /// <summary>
        /// Greedy word wrap: a word joins the current line while the measured width with it stays
        /// strictly below LineWidth; otherwise the line is stored and the word starts the next one.
        /// Splitting is on single spaces, so double spaces yield empty words. A word wider than
        /// LineWidth still gets a line of its own, and an empty string returns one empty line.
        /// </summary>
        public static string[] SplitToMultilineText(string TextToSplit, int LineWidth, Graphics GDC, Font font)
        {
            string[] textArray;
            string tempText;
            int i;

            textArray = TextToSplit.Split(new Char[] { ' ' } );
            tempText = textArray[0];

            StringList.Clear();
            
            for (i = 1; i < textArray.Length; i++)
            {
                if (GDC.MeasureString(tempText + " " + textArray[i], font).Width < LineWidth)
                {
                    tempText = tempText + " " + textArray[i];
                }
                else
                {
                    StringList.Add(tempText);    
                    tempText = textArray[i];
                }
            }
            // The line still being built when the loop ends is stored here, so the result always
            // has at least one entry.
            StringList.Add(tempText);    

            return StringList.ToArray(); 
        }

		/// <summary>
		/// Recalibrates first, then shows the wait form and pumps messages with DoEvents so it
		/// paints before the blocking registry write. Only after closing it is the calibration
		/// recorded in the XML settings.
		/// </summary>
		public static void TouchCalibrate(FormMain frmMain)
		{
			CoreDLL.TouchCalibrate();											//Touch screen recalibration

			FormWait frmWait = new FormWait(frmMain, StringRes.Get("MSG_Please_wait"), StringRes.Get("MSG_Saving_values"));
            frmWait.Show();
            Application.DoEvents();

			Program.WriteRegistryValues();

            frmWait.Close();
            frmWait.Dispose();

			Settings.TouchCalibrated = true;
			Settings.WriteSettingsToXml();
		}

		/// <summary>
		/// The screen is captured before the name search, so a message shown during the search is
		/// not in the image. The counter is raised first, so from 0 the first name tried ends in
		/// 0001, and existing files push it higher. Past 1000 the counter resets to 0 and a message
		/// is shown, which also ends the loop, so that save uses 0000. Any exception from the probe
		/// or the save is swallowed.
		/// </summary>
		public static void DoScreenshot()
		{
            ScreenshotFilecounter++;
            Bitmap bitmap = Program.DeviceScreen.GetScreenCapture();

            try
            {
				bool fileCheck = true;
            	while(ScreenshotFilecounter > 0)
            	{
                    // Names are the prefix, the language, an underscore and the four-digit
                    // counter, with a png extension, in the Hard Disk folder.
                    fileCheck = System.IO.File.Exists("Hard Disk\\" + ScreenshotFilename + Settings.Language + "_" + ScreenshotFilecounter.ToString("0000") + ".png");
                    if (fileCheck == false)
                    {
                        break;
                    }
                    ScreenshotFilecounter++;
                    if (ScreenshotFilecounter > 1000)
                    {
                        ScreenshotFilecounter = 0;
                        FormMsg.ShowBox(StringRes.Get("Message"), StringRes.Get("MSG_Screenshot_StickFull"), false, 0);
                    }
                }
            		
				bitmap.Save("Hard Disk\\" + ScreenshotFilename + Settings.Language + "_" + ScreenshotFilecounter.ToString("0000") + ".png", System.Drawing.Imaging.ImageFormat.Png);

            }            	
            catch
            {
            }
		}

		public static void LRLimitsCalc()
		{
			float LimitGraph;
			sbyte LimitLowBe = -((sbyte) 12);
			sbyte LimitHighBe = -((sbyte) 1);
			sbyte DispProt = 3;
			
			// A readable device parameter gives the low limit, with 0 meaning 1e-7 for accu or
			// 1e-12 otherwise. That value is used as is, with no unit conversion or rounding here.
			if(Param.DisplayLimitActSelUnit.bReadable == true)
			{
				float ParamLimitLow = Param.DisplayLimitActSelUnit.Val[0];
				if(ParamLimitLow == 0)ParamLimitLow = ((float)Math.Pow(10.0f, ((Param.IsAccu == true) ? -7 : -12) ) );
				
				LimitGraph = ParamLimitLow;
			}
			else
			{
					
				// Otherwise the low exponent is -8 in sniffer mode, -7 for accu and -12 otherwise,
				// raised by LowLimitDecade. For example, -12 with 2 gives 1e-10 mbar l/s before
				// conversion to the display unit and UP_125 rounding.
				if( Param.IsModeSniffer == true)
				{
					LimitLowBe = -((sbyte) 8);
				}
				else
				{
					if(Param.IsAccu == true)
					{
						LimitLowBe = -((sbyte) 7);
					}
					else
					{
						LimitLowBe = -((sbyte) 12);
					}
				}
				
				LimitLowBe += ((sbyte) Settings.LowLimitDecade);
				
				LimitGraph = ((float)Math.Pow(10.0f, LimitLowBe) );
				LimitGraph = CalculateUnit.Leakrate(LimitGraph, CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC));
				LimitGraph = CalculateUnit.FloatRound(LimitGraph, CalculateUnit.RoundType.UP_125);
			}

			FormMain.LeakrateLimitLow.Value = LimitGraph;

			// Both high-limit branches test the same flag as the low one, so LimitLowBe is used
			// only after the else branch above has set it.
			if(Param.DisplayLimitActSelUnit.bReadable == true)
			{
				float ParamLimitHigh = Param.DisplayLimitActSelUnit.Val[1];
				float TempLimit = FormMain.LeakrateLimitLow.Value;	
				float DecadeMultiplier = ((float)Math.Pow(10.0f, Settings.DecadeCnt));

				// The high limit must sit at least DecadeCnt decades above the low one: with low
				// 1e-10 and DecadeCnt 4, a parameter of 0 or of anything below 1e-6 becomes 1e-6.
				if(ParamLimitHigh == 0  || ParamLimitHigh < (TempLimit*DecadeMultiplier) )
				{
					LimitGraph = (TempLimit*DecadeMultiplier) ;
				}
				else
				{
					LimitGraph = ParamLimitHigh;
				}
			}
			else
			{
				
				// The exponent starts at -1, drops by HighLimitDecade, and is raised to LimitLowBe
				// plus DecadeCnt when lower. With LimitLowBe -10 and DecadeCnt 4, HighLimitDecade
				// 2 keeps -3, while 8 gives -9, which is raised to -6.
				LimitHighBe = -((sbyte) 1);
				LimitHighBe -= ((sbyte) Settings.HighLimitDecade);
				
				DispProt = ((sbyte) Settings.DecadeCnt);
				if(LimitHighBe < (LimitLowBe+DispProt) )
				{
					LimitHighBe = ((sbyte) (LimitLowBe+DispProt) );
				}
				
				LimitGraph = ((float)Math.Pow(10.0f, LimitHighBe) );
				LimitGraph = CalculateUnit.Leakrate(LimitGraph, CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC));
				LimitGraph = CalculateUnit.FloatRound(LimitGraph,  CalculateUnit.RoundType.UP_10);
			}
            
			FormMain.LeakrateLimitHigh.Value = LimitGraph;
			// The display copy gets UP_10 rounding in every case, including the parameter branch,
			// whose value is not rounded above.
			FormMain.LeakrateLimitHighDsp.Value = CalculateUnit.FloatRound(LimitGraph,  CalculateUnit.RoundType.UP_10);
		}
		
		public static float LRLimit(float fLR)
		{
			// The high check runs first, so if the low limit exceeds the high one, the low limit
			// wins. With limits 1e-10 and 1e-3, 5e-12 becomes 1e-10 and 0.1 becomes 1e-3.
			if(fLR >= FormMain.LeakrateLimitHigh.Value)fLR = FormMain.LeakrateLimitHigh.Value;
			if(fLR < FormMain.LeakrateLimitLow.Value)fLR = FormMain.LeakrateLimitLow.Value;
			
			return fLR;
		} 

        public static void SetRTCfromParamDateTime()
        {
            // Val[0] holds years after 2000. Only ranges are checked, so a day such as 31 in a
            // 30-day month passes on to SetLocalTime, whose result decides whether BootTimestamp
            // is reset.
            if (Param.DateTime.Val[0] >= 0 && Param.DateTime.Val[1] >= 1 && Param.DateTime.Val[1] <= 12 && Param.DateTime.Val[2] >= 1 && Param.DateTime.Val[2] <= 31 && Param.DateTime.Val[3] <= 23 && Param.DateTime.Val[4] <= 59 && Param.DateTime.Val[5] <= 59)
            {
                CoreDLL.SYSTEMTIME systemTime = new CoreDLL.SYSTEMTIME();
                systemTime.Year = (short)(Param.DateTime.Val[0] + 2000);
                systemTime.Month = Param.DateTime.Val[1];
                systemTime.Day = Param.DateTime.Val[2];
                systemTime.Hour = Param.DateTime.Val[3];
                systemTime.Minute = Param.DateTime.Val[4];
                systemTime.Second = Param.DateTime.Val[5];

                bool success = CoreDLL.SetLocalTime(ref systemTime);
                if (success == true)
                {
                    // Taken from the clock just set, and only when setting it succeeded.
                    Program.BootTimestamp = DateTime.Now.Ticks;
                }
            }
        }

		/// <summary>
		/// Years before 2011 are refused with ERROR_INVALID_DATA before the clock is touched. On
		/// success the time is copied back into Param.DateTime.ValSet with the year minus 2000, and
		/// a fast write command is queued so the device gets the same time. On failure the code
		/// from CoreDLL.GetLastError is returned, cast to ErrorCodes.
		/// </summary>
		public static Program.ErrorCodes SetRTCforCUandMB(ref CoreDLL.SYSTEMTIME systemTime)
		{
			Program.ErrorCodes result = Program.ErrorCodes.ERROR_SUCCESS;
			
			if(systemTime.Year < 2011)
			{
				result = Program.ErrorCodes.ERROR_INVALID_DATA;
			}
			else
			{
				bool success;
				success = CoreDLL.SetLocalTime(ref systemTime);
				if(success == true)
				{
					Param.DateTime.ValSet[0] = (byte)(systemTime.Year - 2000);
					Param.DateTime.ValSet[1] = (byte)(systemTime.Month);
					Param.DateTime.ValSet[2] = (byte)(systemTime.Day);
					Param.DateTime.ValSet[3] = (byte)(systemTime.Hour);
					Param.DateTime.ValSet[4] = (byte)(systemTime.Minute);
					Param.DateTime.ValSet[5] = (byte)(systemTime.Second);

					FormMain.WriteCommand2Queue(Param.DateTime.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

					Program.BootTimestamp = DateTime.Now.Ticks;
				}
				else
				{
					result = (Program.ErrorCodes)CoreDLL.GetLastError();
				}
			}
			
			return result;
		}

        /// <summary>
        /// The two bytes are decoded as one UTF-16 little-endian code unit, low byte first, so 0x41
        /// and 0x00 give A.
        /// </summary>
        public static string GetUnicodeChar(byte byteLow, byte byteHigh)
        {
            System.Text.Encoding unicode = System.Text.Encoding.Unicode;
            byte[] unicodeBytes = new byte[] { byteLow, byteHigh };

            return unicode.GetString(unicodeBytes, 0, 2);
        }

		public static bool IsPresentWarning(Param.PresentWarningsValues WarningID)
		{
			bool result = false;
			
			// Only the low 32 bits of Val[0] are tested, and IDs of 32 or more report false. For
			// ID 5 the mask is 1 shifted left by 5, which is 0x20.
			if((int)WarningID < 32)
			{
				if(((Param.PresentWarnings.Val[0]) & (((long)1)<<((int)WarningID))) != 0)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			else
			{
				result = false;
			}
			
			return result;
		}

        /// <summary>
        /// The three elements are packed in base 256, first element highest, so 1.2.3 gives 65536 +
        /// 512 + 3 = 66051. An unreadable parameter, or one without exactly three elements, counts
        /// as older.
        /// </summary>
        public static bool IsOlderVersion(Param.ParamUInt8 Parameter, uint Version)
        {
            if (!Parameter.bReadable) return true;
            if (Parameter.ElementCnt != 3) return true;

            uint fromServer;
            fromServer = Parameter.Val[0];
            fromServer *= 256;
            fromServer += Parameter.Val[1];
            fromServer *= 256;
            fromServer += Parameter.Val[2];

            if (fromServer < Version) return true;
            return false;
        }

        /// <summary>
        /// Same packing as the overload above; an unreadable, wrong-length or all-zero version
        /// counts as missing.
        /// </summary>
        public static bool IsNoVersion(Param.ParamUInt8 Parameter)
        {
            if (!Parameter.bReadable) return true;
            if (Parameter.ElementCnt != 3) return true;

            uint fromServer;
            fromServer = Parameter.Val[0];
            fromServer *= 256;
            fromServer += Parameter.Val[1];
            fromServer *= 256;
            fromServer += Parameter.Val[2];

            if (fromServer == 0) return true;
            return false;
        }

        /// <summary>
        /// Packs with factor 1000 instead of 256 before comparing with Firmware.Version, so 1.2.3
        /// gives 1002003, and each part must be below 1000 to stay separate. Unlike the base-256
        /// check, missing data gives false here; the result is true only when the firmware number
        /// is below the parameter's.
        /// </summary>
        public static bool IsOlderVersion(FormMain.Firmwarestruct Firmware, Param.ParamUInt8 Parameter)
		{
            if (!Parameter.bReadable) return false;
            if (!Firmware.Checked) return false;
			if(Parameter.ElementCnt != 3) return false;

			int fromServer;
            fromServer = Parameter.Val[0];
            fromServer *= 1000;
            fromServer += Parameter.Val[1];
            fromServer *= 1000;
            fromServer += Parameter.Val[2];

			if(Firmware.Version < fromServer)return true;
			return false;
		}

        /// <summary>
        /// Same packing and false-on-missing rules as the overload above, but it tests for equality
        /// instead.
        /// </summary>
        public static bool IsSameVersion(FormMain.Firmwarestruct Firmware, Param.ParamUInt8 Parameter)
        {
            if (!Parameter.bReadable) return false;
            if (!Firmware.Checked) return false;
            if (Parameter.ElementCnt != 3) return false;

            int fromServer;
            fromServer = Parameter.Val[0];
            fromServer *= 1000;
            fromServer += Parameter.Val[1];
            fromServer *= 1000;
            fromServer += Parameter.Val[2];

            if (Firmware.Version == fromServer) return true;
            return false;
        }
        
		#endregion Public Methods

    }
}
