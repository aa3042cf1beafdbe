/*
 * Runs the main measuring screen of a touch display that talks to a leak detector over the wired
 * serial port. The constructor binds the serial events and sets colors and images. FormMain_Load
 * then prepares units, graphics, hardware, registry values and a licence counter, opens COM1 and
 * starts the polling timers. Touch handlers turn press and release positions into screen sectors,
 * and the sector pairs change graph scaling and time base. Paint draws the panel for the current
 * GraphState, and the SetParamToBuffer overloads append history read requests to the shared
 * transmit buffer TxArray and queue follow-up reads.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using System.ComponentModel;
using System.IO.Ports;


namespace LDS3000RC
{
	public partial class FormMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Prepares a READ_VALUE request for one calibration history entry by appending the entry
		/// index to TxArray, and returns false when the request must not be sent. Codes other than
		/// READ_VALUE and WRITE_VALUE pass straight through to true without touching the buffer.
		/// The parameter is passed by ref so the ValSet step persists in the caller's variable.
		/// </summary>
		public static bool SetParamToBuffer(ref Param.ParamCALHistory Parameter, FormMain.CmdCodes Code)
		{
			// A parameter without access rights is never sent, whatever the code.
			if (Parameter.AccessRW == Param.ParamAccess.NO_PARAM_ACCESS)
				return false;

			// READ_INFO is let through even when the parameter is not consistent, because that is
			// the request that fetches its description; every other code needs bConsistent.
			if ((Code != CmdCodes.READ_INFO) && (Parameter.bConsistent == false))
				return false;

			switch (Code)
			{
				case CmdCodes.READ_VALUE:
					if (Parameter.bReadable == false)
						return false;

					// Appends two bytes, 0xFF and the entry index, and raises the count held in
					// TxArray[1] by two to match them.
					TxArray[5] = 0xFF;
					TxArray[6] = Parameter.ValSet;
					TxArray[1] += 2;

					// Walks the history one entry per request: with ElementCnt 3 the indices sent
					// are 0, 1 and 2, and a new READ_VALUE is queued after the first two, while
					// after the third ValSet reaches 3 and wraps to 0 for the next full read.
					Parameter.ValSet++;
					if (Parameter.ValSet < Parameter.ElementCnt)
						WriteCommand2Queue(Parameter.CmdNo, CmdCodes.READ_VALUE, CmdModes.NORMAL);
					else
						Parameter.ValSet = 0;
					break;

				// Writing history entries is refused, so callers get false and nothing is
				// appended.
				case CmdCodes.WRITE_VALUE:
					return false;
			}
			return true;
		}

		/// <summary>
		/// Same request building as the calibration history overload, but the index sent is
		/// one-based.
		/// </summary>
		public static bool SetParamToBuffer(ref Param.ParamTMPHistory Parameter, FormMain.CmdCodes Code)
		{
			if (Parameter.AccessRW == Param.ParamAccess.NO_PARAM_ACCESS)
				return false;

			if ((Code != CmdCodes.READ_INFO) && (Parameter.bConsistent == false))
				return false;

			switch (Code)
			{
				case CmdCodes.READ_VALUE:
					if (Parameter.bReadable == false)
						return false;

					TxArray[5] = 0xFF;
					// Sends ValSet + 1, so with ElementCnt 3 the indices on the wire are 1, 2 and
					// 3 while ValSet itself still runs 0 to 2 and wraps to 0.
					TxArray[6] = (byte)(Parameter.ValSet + 1);
					TxArray[1] += 2;

					Parameter.ValSet++;
					if (Parameter.ValSet < Parameter.ElementCnt)
						WriteCommand2Queue(Parameter.CmdNo, CmdCodes.READ_VALUE, CmdModes.NORMAL);
					else
						Parameter.ValSet = 0;
					break;

				case CmdCodes.WRITE_VALUE:
					return false;
			}
			return true;
		}

		/// <summary>
		/// Same flow as the calibration history overload, with a zero-based index and one queued
		/// follow-up read per remaining entry.
		/// </summary>
		public static bool SetParamToBuffer(ref Param.ParamMaintenanceHistory Parameter, FormMain.CmdCodes Code)
		{
			if (Parameter.AccessRW == Param.ParamAccess.NO_PARAM_ACCESS)
				return false;

			if ((Code != CmdCodes.READ_INFO) && (Parameter.bConsistent == false))
				return false;

			switch (Code)
			{
				case CmdCodes.READ_VALUE:
					if (Parameter.bReadable == false)
						return false;

					TxArray[5] = 0xFF;
					TxArray[6] = Parameter.ValSet;
					TxArray[1] += 2;

					Parameter.ValSet++;
					if (Parameter.ValSet < Parameter.ElementCnt)
						WriteCommand2Queue(Parameter.CmdNo, CmdCodes.READ_VALUE, CmdModes.NORMAL);
					else
						Parameter.ValSet = 0;
					break;

				case CmdCodes.WRITE_VALUE:
					return false;
			}
			return true;
		}

		/// <summary>
		/// Text parameters append the current ValSet as the index but do not advance it or queue
		/// further reads, so one request fetches one text.
		/// </summary>
		public static bool SetParamToBuffer(ref Param.ParamText Parameter, FormMain.CmdCodes Code)
		{
			if (Parameter.AccessRW == Param.ParamAccess.NO_PARAM_ACCESS)
				return false;

			if ((Code != CmdCodes.READ_INFO) && (Parameter.bConsistent == false))
				return false;

			switch (Code)
			{
				case CmdCodes.READ_VALUE:
					if (Parameter.bReadable == false)
						return false;

					TxArray[5] = 0xFF;
					TxArray[6] = Parameter.ValSet;
					TxArray[1] += 2;
					break;

				case CmdCodes.WRITE_VALUE:
					return false;
			}
			return true;
		}

		/// <summary>
		/// Fills a shared byte table with 71 * Index + 17, truncated to a byte, so the values wrap
		/// modulo 256: index 0 gives 17, index 3 gives 230 and index 4 gives 301 - 256 = 45.
		/// </summary>
		public static void CreateObfuscateArray()
		{
			for (int Index = 0; Index < ObfuscateArray.Length; Index++)
			{
				ObfuscateArray[Index] = (byte)(71 * Index + 17);
			}
		}

		/// <summary>
		/// Sector where the current touch started; MouseUp compares it with SectorMouseUp to
		/// recognise a swipe or a tap and then resets it to Outside.
		/// </summary>
		public FormMain.Sectors SectorMouseDown = FormMain.Sectors.Outside;
		public FormMain.Sectors SectorMouseUp = FormMain.Sectors.Outside;
		private HiResTimer HRTimer = new HiResTimer();
		private int[] AudioFrequenzBuffer = new int[8];
		public int CntOpHour = 180;
		public byte SnifferProbeTypeOld = 254;
		private uint FlashAddress = 0x08000000;
		private int NumberOfBytes = 2;
		private byte[] ReadProtection = new byte[2];
		private byte[] UniqueDeviceID = new byte[12];
		private byte[] OptionBytes = new byte[16];

		/// <summary>
		/// Builds the form and binds the serial port handlers before the port is opened in
		/// FormMain_Load.
		/// </summary>
		public FormMain()
		{
			InitializeComponent();

			// The handler delegates are kept in fields so the same instances can be attached here
			// and detached elsewhere by reference.
			DataReceivedEvent = new SerialDataReceivedEventHandler(serialPortWire_DataReceived);
			ErrorReceivedEvent = new SerialErrorReceivedEventHandler(serialPortWire_ErrorReceived);

			serialPortWire.DataReceived += DataReceivedEvent;
			serialPortWire.ErrorReceived += ErrorReceivedEvent;

			// Layout is suspended while many control properties change, and resumed once at the
			// end.
			this.SuspendLayout();

			// Hintergrund
			this.BackColor = Program.BackgroundColor;
			
			// Lock-Screen
			if (Settings.TouchDisplayLocked == true)
			{
                this.pictureBoxLock.Image = Program.BitmapLocked;
			}
			else
			{
                this.pictureBoxLock.Image = Program.BitmapUnlocked;
			}

			this.pictureBoxLeft.Image = Program.MeasButtonLeft;
			// Tag holds the pressed state of each button; it starts false here and is set true on
			// MouseDown.
			this.pictureBoxLeft.Tag = false;
			this.pictureBoxMiddle.Image = Program.MeasButtonMiddle;
			this.pictureBoxMiddle.Tag = false;
			this.pictureBoxRight.Image = Program.MeasButtonRight;
			this.pictureBoxRight.Tag = false;

			this.pictureBoxConnection.Image = Program.WireDisconnected;

			// Peak-Anzeige
			this.pictureBoxLabelPeak.Image = Program.PeakLabel;

			// Textfarben
            labelVorkomma.ForeColor = Program.CaptionColor;
            labelKomma.ForeColor = Program.CaptionColor;
            labelNachkomma.ForeColor = Program.CaptionColor;
            labelMal10.ForeColor = Program.CaptionColor;
            labelExponent.ForeColor = Program.CaptionColor;
            labelStatusLine.ForeColor = Program.CaptionColor;
			// Einheitentext und Anzeigepanel
            labelLrUnit.ForeColor = Program.CaptionColor;
			labelLrUnit.BackColor = Program.PanelBackgroundColor;
			// Peakvalue-Text und Peakvalue-Panel
			labelPeakValue.ForeColor = Program.PeakTextColor;
			labelPeakValue.BackColor = Program.PeakBackgroundColor;
			// Peak-Text und Panel
			labelPeak.ForeColor = Program.PeakBackgroundColor;
			labelPeak.BackColor = Program.PanelBackgroundColor;

            // The shared byte table is filled once at startup, before any communication can use
            // it.
            CreateObfuscateArray();

			// Wird benoetigt, um festzustellen, ob sich was verstellt hat
			GraphShowValueOld = Settings.GraphShowValue;
			ShowPeakHoldValueOld = Settings.PeakHoldMode;

            this.ResumeLayout();
		}

		private void FormMain_Load(object sender, System.EventArgs e)
		{
			// Hides and disables the system taskbar window found by its class name so the
			// application fills the screen; FormMain_Closing shows and enables it again.
			int	hWndTaskbar = CoreDLL.FindWindow("HHTaskBar", "");

			if (hWndTaskbar != 0)
			{
				CoreDLL.ShowWindow(hWndTaskbar, SW_HIDE);
				CoreDLL.EnableWindow(hWndTaskbar, false);
			}

			StringRes.NewLanguage(false);

			// The unit list is built in this order, so any selection by position in the list
			// depends on it.
			CalculateUnit.FlowNorm = 25.0f;
			CalculateUnit.MassNorm = 4.0f;
			CalculateUnit.AddToLeakrateUnitsList(CalculateUnit.LeakUnits.MBAR_L_S);
			CalculateUnit.AddToLeakrateUnitsList(CalculateUnit.LeakUnits.PA_M3_S);
			CalculateUnit.AddToLeakrateUnitsList(CalculateUnit.LeakUnits.ATM_CC_S);
			CalculateUnit.AddToLeakrateUnitsList(CalculateUnit.LeakUnits.TORR_L_S);
			CalculateUnit.AddToLeakrateUnitsList(CalculateUnit.LeakUnits.PPM);
			CalculateUnit.AddToLeakrateUnitsList(CalculateUnit.LeakUnits.G_A);
			CalculateUnit.AddToLeakrateUnitsList(CalculateUnit.LeakUnits.OZ_YR);
			CalculateUnit.AddToLeakrateUnitsList(CalculateUnit.LeakUnits.SCCM);
			CalculateUnit.AddToLeakrateUnitsList(CalculateUnit.LeakUnits.SFT3_YR);

			GasLibrary.SortGasLibrary();

			// Off-screen bitmap and its Graphics for chart drawing, plus a Graphics for the form
			// itself; both must exist before the timers start drawing.
			this.offScreenBmp = new Bitmap(CHART_Y0, 160);
			this.offScreenDC = Graphics.FromImage(offScreenBmp);

			this.FormGDC = this.CreateGraphics();

			Program.InitHWHandles();
			Program.SetBacklightLevel(Settings.BackLightLevel);
			AudioAlarm.SwitchAmplifier(true);
			AudioAlarm.setVolume_0_15(Settings.VolumeRC);
			try 
			{
				// The time base text of the selected entry has its "s" removed, is parsed as an
				// integer and is divided by TIME_BASE; a parse failure or an index out of range
				// falls back to value 2 with setting index 1.
				time_base_val = Convert.ToInt32(Program.time_base_string[(int)Settings.TimeBase].Replace("s",""));
				time_base_val = time_base_val / TIME_BASE;
			}
			catch 
			{
				time_base_val = 0x02;
				Settings.TimeBase = 0x01;
			}
			// Values above 64 also fall back, which keeps time_base_val in the range that MouseUp
			// halves and doubles between 1 and 64.
			if (time_base_val > 64)
			{
				time_base_val = 0x02;
				Settings.TimeBase = 0x01;
			}
			GraphUpperLimitExp = Settings.HighLimitDecade;

			// A non-zero result from the security check writes a log entry and starts or continues
			// a grace period counted from the operation hour stored in SMDFail.
			int	retSecurity = SMD.Check_Security_and_Init();
			if (retSecurity != 0)
			{
				// Log-File schreiben
				TextWriter TW = null;
				// Log writing errors are swallowed so a full or missing drive does not stop
				// startup, and the writer is closed in finally whenever it was created.
				try
				{
					TW = new StreamWriter(Path.Combine(Program.ApplicationPath, "log.txt"), true);
					TW.WriteLine("--------------------BEGIN--------------------");
					TW.WriteLine("Security check failed! (" + retSecurity.ToString() + ")");
					TW.WriteLine("Version: ELRINOR_" + Program.GetMyVersion());
					TW.WriteLine("Running-Time [s]: " + ((DateTime.Now.Ticks - Program.BootTimestamp) / 10000000).ToString());
					TW.WriteLine("--------------------END--------------------");
				}
				catch {}
				finally
				{
					if (TW != null)
						TW.Close();
				}

				// 250 Stunden sind per Fernwartung entsperrbar
				if (Settings.SMDFail == 0)
				{
					// SMDFail records the operation hour of the first failure; when the counter is
					// still 0 it stores 1 so the value cannot be mistaken for "not yet failed".
					if (Settings.OperationHour == 0)
						Settings.SMDFail = 1;
					else
						Settings.SMDFail = Settings.OperationHour;

					Settings.WriteSettingsToXml();
				}

				UInt64	Expiry, SMDFail;
				UInt64	Difference = 0;
				
				Expiry = Settings.OperationHour;
				SMDFail = 0;
				SMDFail = Settings.SMDFail;
				
				// Difference is the elapsed counter divided by 10 and stays 0 if the counter is
				// below the stored value: with OperationHour 3000 and SMDFail 1000 it is 200,
				// which leaves 50 shown as remaining.
				if (SMDFail < Expiry)
					Difference = (Expiry - SMDFail) / 10;

				// From 250 on, for example OperationHour 3600 against SMDFail 1000 giving 260, the
				// message is shown and loading never continues.
				if (Difference >= (UInt64)250)
				{
					FormMsg.ShowBox(StringRes.Get("Error"), "Security check failed!\nSecurity code: " + retSecurity.ToString() + "\n\nProgram will be closed!", false, 0);
					
					// After the message the thread stays in an endless loop, so the form never
					// finishes loading.
					while (true)
					{ };
				}
				else
				{
					// Below the limit the remaining amount is shown with a timeout argument of 10
					// and startup continues normally.
					FormMsg.ShowBox(	StringRes.Get("Error"), 
										"Security check failed!\nSecurity code: " + retSecurity.ToString() + "\n\n" + Convert.ToString(((UInt64)250 - Difference)) + " hours remaining!",
										false,
										10);
				}
			}

			// Bildschirm kalibrieren, falls noch nicht geschehen oder Software nach einem Update zum ersten Mal startet
			bool	TouchCalibratedTemp = false;
			// Touch calibration runs on the first start or whenever the stored flag is false.
			TouchCalibratedTemp = Settings.TouchCalibrated;

			if (TouchCalibratedTemp == false)
			{
				Subroutines.TouchCalibrate(this);
			}

            int AutoDST = 0;
            int DblTapTime = 0;
            int Mute = 0;

            try
            {
                // Each registry value is read with a default, and a read or cast failure uses a
                // fallback; AutoDST falls back to 1, which forces the rewrite below.
                AutoDST = (int)Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Clock", "AutoDST", 1);
            }
            catch
            {
                AutoDST = 1;
            }
            try
            {
                DblTapTime = (int)Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\ControlPanel\\Pen", "DblTapTime", 0);
            }
            catch
            {
                DblTapTime = 0;
            }			
            try
            {
                Mute = (int)Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\ControlPanel\\Volume", "Mute", 0);
            }
            catch
            {
                Mute = 0;
            }
            // The registry is rewritten when any of the three values differs from the expected
            // AutoDST 0, double tap time 0x00FA and Mute 3.
            if ((AutoDST != 0) || (DblTapTime != 0x00FA) || (Mute != 3))
			{
                // initialisiert die Registry
                FormWait FW = new FormWait(this, StringRes.Get("MSG_Please_wait"), StringRes.Get("MSG_Saving_values"));
                FW.Show();
                // DoEvents lets the wait form paint before the blocking registry write starts.
                Application.DoEvents();
                Program.WriteRegistryValues();
                FW.Close();
                FW.Dispose();
			}

			// Port für Kabelverbindung öffnen
			this.serialPortWire.PortName = "COM1";

			// The wired link always uses COM1; if it cannot be opened the user is told and the
			// form is closed.
			try
			{
				this.serialPortWire.Open();
			}
			catch 
			{
				FormMsg.ShowBox("Error", "Could not open port for wired connection!", false, 0);
				Close();
			}
			
			// The timers are started last, so communication and display updates begin only after
			// everything above is set up.
			timerCom.Enabled = true;
			timerMain.Enabled = true;
		}

		public void FormMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Undoes the taskbar hiding from FormMain_Load, then releases the hardware handles and
			// the serial port.
			int	hWndTaskbar = CoreDLL.FindWindow("HHTaskBar", "");

			if (hWndTaskbar != 0)
			{
				CoreDLL.ShowWindow(hWndTaskbar, SW_SHOW);
				CoreDLL.EnableWindow(hWndTaskbar, true);
			}

			Program.CloseHWHandles();
			serialPortWire.Close();
		}

        private void FormMain_MouseDown(object sender, MouseEventArgs e)
        {
            int X = e.X;
            int Y = e.Y;


            // In error and warning view only the key strip at the bottom reacts: X below 79 is key
            // 1, 79 to 148 is key 2 and 149 upward is key 3.
            if ((GraphState == GraphStates.ERROR) || (GraphState == GraphStates.WARNING))
            {
                // Both bounds are exclusive, so a touch exactly on ERRWRN_KEYAREA_Y0 or on 234 is
                // ignored.
                if ((Y > ERRWRN_KEYAREA_Y0) && (Y < 234))
                {
                    if (X < 79)
                    {
                        if (NumberOfActualErrorKey1 > 0)
                        {
                            NumberOfActualErrorDsp = NumberOfActualErrorKey1;
                        }
                    }
                    else if (X < 149)
                    {
                        if (NumberOfActualErrorKey2 > 0)
                        {
                            NumberOfActualErrorDsp = NumberOfActualErrorKey2;
                        }
                    }
                    else
                    {
                        if (NumberOfActualErrorKey3 > 0)
                        {
                            // A key 3 number of 999 or more is not an error to show but pages on
                            // by advancing ActualErrorListIndex.
                            if (NumberOfActualErrorKey3 >= 999)
                            {
                                ActualErrorListIndex++;
                            }
                            else
                            {
                                NumberOfActualErrorDsp = NumberOfActualErrorKey3;
                            }
                        }
                    }
                }
                // else nix tun, nur im Banner-Bereich reagieren
            }
            else
            {
                if (Y < 30)
                {
                    SectorMouseDown = Sectors.Outside;      // neue Division in y
                }
                else if (Y < 148)
                {
                    if (X > CAL_GRAPH_HOEHE)
                        SectorMouseDown = FormMain.Sectors.II;
                    else
                        SectorMouseDown = FormMain.Sectors.I;
                }
                else if (Y < 245)
                {
                    if (X > CAL_GRAPH_HOEHE)
                        SectorMouseDown = FormMain.Sectors.IV;
                    else
                        SectorMouseDown = FormMain.Sectors.III;
                }
                else
                {
                    SectorMouseDown = Sectors.Outside;
                }

                // Y-Achsenskalierung ueberpruefen
                if (GraphState == GraphStates.Q_T_GRAPH)
                {
                    // In the time graph the arrow hints show which swipe is possible from the
                    // touched sector; Y arrows only appear with manual scaling and visible values.
                    if (SectorMouseDown == Sectors.II)
                    {
                        if (Settings.AutoScale == false && Settings.GraphShowValue == true)
                            pictureBoxYachse.Image = Program.BitmapArrowY[0];
                    }
                    else if (SectorMouseDown == Sectors.III)
                    {
                        if (Settings.AutoScale == false && Settings.GraphShowValue == true)
                            pictureBoxYachse.Image = Program.BitmapArrowY[1];
                        pictureBoxXachse.Visible = true;
                        pictureBoxXachse.Image = Program.BitmapArrowX[1];
                    }
                    else if (SectorMouseDown == Sectors.IV)
                    {
                        pictureBoxXachse.Visible = true;
                        pictureBoxXachse.Image = Program.BitmapArrowX[0];
                    }
                }
            }
        }

        private void FormMain_MouseUp(object sender, MouseEventArgs e)
        {
            int X = e.X;
            int Y = e.Y;

            if (GraphState != GraphStates.ERROR && GraphState != GraphStates.WARNING)
            {
                if (Y < 30)
                {
                    SectorMouseUp = Sectors.Outside;      // neue Division in y
                }
                else if (Y < 148)
                {
                    if (X > CAL_GRAPH_HOEHE)
                        SectorMouseUp = FormMain.Sectors.II;
                    else
                        SectorMouseUp = FormMain.Sectors.I;
                }
                else if (Y < 245)
                {
                    if (X > CAL_GRAPH_HOEHE)
                        SectorMouseUp = FormMain.Sectors.IV;
                    else
                        SectorMouseUp = FormMain.Sectors.III;
                }
                else
                {
                    SectorMouseUp = FormMain.Sectors.Outside;
                }

                if (GraphState == GraphStates.Q_T_GRAPH)
                {
                    // On release the Y axis picture always returns to the unit bitmap of the
                    // active mode, sniffer or vacuum, replacing any arrow hint from MouseDown.
                    pictureBoxYachse.Image = Program.BitmapLrUnit[(int)CalculateUnit.GetLeakUnit((Param.IsModeSniffer) ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC)];
                    // Swiping from II to III raises the upper decade by one, but only while it is
                    // below the display's high limit exponent.
                    if (SectorMouseDown == Sectors.II && SectorMouseUp == Sectors.III)
                    {
                        if ((Settings.AutoScale == false) && (Settings.GraphShowValue == true) && (GraphUpperLimitExp < LeakrateLimitHighDsp.Expn))
                        {
                            GraphUpperLimitExp++;
                            init_q_t_graph();
                        }
                    }
                    else if (SectorMouseDown == Sectors.III && SectorMouseUp == Sectors.II)
                    {
                        // Swiping from III to II lowers the upper decade only while the lowest
                        // shown decade stays above the low limit: with upper -5 and 4 decades, -9
                        // is above -10, so it becomes -6.
                        if ((Settings.AutoScale == false) && (Settings.GraphShowValue == true))
                        {
                            int DecadeCnt = GetDecadeCnt();
                            if ((GraphUpperLimitExp - DecadeCnt) > LeakrateLimitLow.Expn)
                            {
                                GraphUpperLimitExp--;
                                init_q_t_graph();
                            }
                        }
                    }
                    else if (SectorMouseDown == Sectors.III && SectorMouseUp == Sectors.IV)
                    {
                        // Swiping from III to IV halves the time base, for example 8 to 4, moves
                        // the setting index down one step and restarts the chart from the current
                        // time, because the buffered points no longer fit the new scale.
                        if (time_base_val > 1)
                        {
                            time_base_val = time_base_val / 2;
                            chart_buffer_pointer = 0;
                            PeakHoldCounter = 0;
                            StartzeitGraph = Timer_msCount - StartzeitMeasure;
                            init_q_t_graph();
                            Settings.TimeBase--;
                            Settings.WriteSettingsToXml();
                        }
                    }
                    else if (SectorMouseDown == Sectors.IV && SectorMouseUp == Sectors.III)
                    {
                        // Swiping from IV to III doubles the time base up to 64 and moves the
                        // setting index up one step, with the same chart restart.
                        if (time_base_val < 64)
                        {
                            time_base_val = time_base_val * 2;
                            chart_buffer_pointer = 0;
                            PeakHoldCounter = 0;
                            StartzeitGraph = Timer_msCount - StartzeitMeasure;
                            init_q_t_graph();
                            Settings.TimeBase++;
                            Settings.WriteSettingsToXml();
                        }
                    }
                }
                else if (GraphState == GraphStates.BAR_GRAPH)
                {
                    // In the bar graph a tap that starts and ends in III lowers the upper decade,
                    // and one in IV raises it, within the same limits as the time graph.
                    if (SectorMouseDown == Sectors.III && SectorMouseUp == Sectors.III)
                    {
                        if ((Settings.AutoScale == false) && (Settings.GraphShowValue == true))
                        {
                            int DecadeCnt = GetDecadeCnt();
                            if ((GraphUpperLimitExp - DecadeCnt) > LeakrateLimitLow.Expn)
                            {
                                GraphUpperLimitExp--;
                                init_bar_graph();
                            }
                        }
                    }
                    else if (SectorMouseDown == Sectors.IV && SectorMouseUp == Sectors.IV)
                    {
                        if ((Settings.AutoScale == false) && (Settings.GraphShowValue == true) && (GraphUpperLimitExp < LeakrateLimitHighDsp.Expn))
                        {
                            GraphUpperLimitExp++;
                            init_bar_graph();
                        }
                    }
                }

                // The touch state is cleared after each release so a later release cannot pair
                // with an old press.
                SectorMouseDown = Sectors.Outside;
                pictureBoxXachse.Visible = false;
            }
        }

        private void FormMain_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            this.SuspendLayout();

            SolidBrush SB;

            // Text is drawn in gray while the wired link is not connected.
            if (ConnectStateWire == ConnectStates.CONNECTED)
            {
                SB = Program.SB_Text;
            }
            else
            {
                SB = Program.SB_Gray;
            }

            // The Y axis, unit label and status line are hidden for every state except the bar and
            // time graphs.
            if ((GraphState != FormMain.GraphStates.BAR_GRAPH) && (GraphState != FormMain.GraphStates.Q_T_GRAPH))
            {
                pictureBoxYachse.Visible = false;
                labelLrUnit.Visible = false;
                labelStatusLine.Visible = false;
            }
            else
            {
                labelStatusLine.Visible = true;
            }

            switch (GraphState)
            {
                case GraphStates.RUNUP:
                    hide_digits();

                    e.Graphics.DrawImage(Program.BitmapPanel, 0, 28);

                    e.Graphics.DrawRectangle(Program.Pen_Axis, 26, 104, 188, 21);
                    e.Graphics.DrawString("0%", Program.drawFont_Reg_Latin[1], SB, 19f, 87f);
                    e.Graphics.DrawString("100%", Program.drawFont_Reg_Latin[1], SB, 197f, 87f);

                    // The value labels are stacked 20 pixels apart from y 135.
                    int x = 25;
                    int y = 135;
                    e.Graphics.DrawString(StringRes.Get("Drehzahl") + ":", Program.drawFont_Reg[1], SB, x, y);
                    y = y + 20;
                    e.Graphics.DrawString(StringRes.Get("Pressure_P1") + ":", Program.drawFont_Reg[1], SB, x, y);
                    if (Param.IsSL3000 == true)
                    {
                        y = y + 20;
                        e.Graphics.DrawString(StringRes.Get("Pressure_P2") + ":", Program.drawFont_Reg[1], SB, x, y);
                    }
                    else
                    {
                        // Without the second pressure row the position still advances, so Emission
                        // and Cathode keep the same place on both device types.
                        y = y + 20;
                    }
                    y = y + 20;
                    e.Graphics.DrawString(StringRes.Get("Emission") + ":", Program.drawFont_Reg[1], SB, x, y);
                    y = y + 20;
                    e.Graphics.DrawString(StringRes.Get("Cathode") + ":", Program.drawFont_Reg[1], SB, x, y);

                    update_graph();

                    break;

                case GraphStates.STANDBY:
                    hide_digits();

                    BalkenCount = 0;
                    timerBalken.Enabled = false;

                    e.Graphics.DrawImage(Program.BitmapPanel, 0, 28);

                    labelStatusLine.Visible = false;

                    e.Graphics.DrawString(StringRes.Get("StandbyWaitForStart"), Program.drawFont_Bold[4], SB, 120f, 60f, Program.strFormatCenterCenter);

                    x = 25;
                    y = 100;
                    if (Param.IsCompModeAQ2 == false)
                    {
                        e.Graphics.DrawString(StringRes.Get("Signal") + ":", Program.drawFont_Reg[1], SB, x, y);
                        y = y + 20;
                    }
                    e.Graphics.DrawString(StringRes.Get("Pressure_P1") + ":", Program.drawFont_Reg[1], SB, x, y);
                    if (Param.IsSL3000 == true)
                    {
                        y = y + 20;
                        e.Graphics.DrawString(StringRes.Get("Pressure_P2") + ":", Program.drawFont_Reg[1], SB, x, y);
                    }
                    else
                    {
                        y = y + 20;
                    }

                    // In AQ2 mode a pending request queues one fast READ_VALUE for the measurement
                    // group, clearing ReceivedFlag so the answer can be detected, and the request
                    // flag is cleared so it is sent only once.
                    if (Param.IsCompModeAQ2 == true && AQ2RequestNewResult == true)
                    {
                        if (Param.GroupMeasure.bReadable == true)
                        {
                            Param.GroupMeasure.ReceivedFlagEnable = true;
                            Param.GroupMeasure.ReceivedFlag = false;
                            WriteCommand2Queue(Param.GroupMeasure.CmdNo, CmdCodes.READ_VALUE, CmdModes.FAST);
                        }
                        AQ2RequestNewResult = false;
                    }

                    update_graph();

                    break;

                case GraphStates.BAR_GRAPH:
                    timerBalken.Enabled = false;

                    init_bar_graph();
                    update_graph();

                    break;

                case GraphStates.Q_T_GRAPH:
                    timerBalken.Enabled = false;

                    init_q_t_graph();
                    update_graph();

                    break;

                case GraphStates.INITIALISATION:
                    hide_digits();

                    BalkenCount = 0;
                    // The progress bar timer runs only in this state; the other states switch it
                    // off.
                    timerBalken.Enabled = true;

                    e.Graphics.DrawImage(Program.BitmapPanel, 0, 28);

                    
                    e.Graphics.DrawString(StringRes.Get("Initialisation"), Program.drawFont_Bold[4], SB, 120f, 60f, Program.strFormatCenterCenter);
               
                    e.Graphics.DrawRectangle(Program.Pen_Axis, 26, 104, 188, 21);
                    e.Graphics.DrawRectangle(Program.Pen_Axis, 26, 204, 188, 21);
                    e.Graphics.DrawString("0%", Program.drawFont_Reg_Latin[1], SB, 19f, 187f);
                    e.Graphics.DrawString("100%", Program.drawFont_Reg_Latin[1], SB, 197f, 187f);

                    switch (InitialisationState)
                    {
                        // READY draws nothing beyond the frames; every other state shows a status
                        // text and updates the graph.
                        case InitialisationStates.READY:
                            break;
                        case InitialisationStates.NO_CONNECTION:
                            e.Graphics.DrawString(StringRes.Get("No_connection"), Program.drawFont_Bold[3], SB, 120f, 82f, Program.strFormatCenterCenter);
                            update_graph();
                            break;
                        case InitialisationStates.WAITING_FOR_INFO:
                            e.Graphics.DrawString(StringRes.Get("Waiting_for_data"), Program.drawFont_Bold[3], SB, 120f, 82f, Program.strFormatCenterCenter);
                            update_graph();
                            break;
                        case InitialisationStates.REQUEST_MIN:
                            e.Graphics.DrawString(StringRes.Get("Waiting_for_data"), Program.drawFont_Bold[3], SB, 120f, 82f, Program.strFormatCenterCenter);
                            update_graph();
                            break;
                        case InitialisationStates.WAITING_FOR_MIN:
                            e.Graphics.DrawString(StringRes.Get("Waiting_for_data"), Program.drawFont_Bold[3], SB, 120f, 82f, Program.strFormatCenterCenter);
                            update_graph();
                            break;
                        case InitialisationStates.REQUEST_MAX:
                            e.Graphics.DrawString(StringRes.Get("Waiting_for_data"), Program.drawFont_Bold[3], SB, 120f, 82f, Program.strFormatCenterCenter);
                            update_graph();
                            break;
                        case InitialisationStates.WAITING_FOR_MAX:
                            e.Graphics.DrawString(StringRes.Get("Waiting_for_data"), Program.drawFont_Bold[3], SB, 120f, 82f, Program.strFormatCenterCenter);
                            update_graph();
                            break;
                        case InitialisationStates.REQUEST_DEF:
                            e.Graphics.DrawString(StringRes.Get("Waiting_for_data"), Program.drawFont_Bold[3], SB, 120f, 82f, Program.strFormatCenterCenter);
                            update_graph();
                            break;
                        case InitialisationStates.WAITING_FOR_DEF:
                            e.Graphics.DrawString(StringRes.Get("Waiting_for_data"), Program.drawFont_Bold[3], SB, 120f, 82f, Program.strFormatCenterCenter);
                            update_graph();
                            break;
                        case InitialisationStates.REQUEST_VALUES:
                            e.Graphics.DrawString(StringRes.Get("Waiting_for_data"), Program.drawFont_Bold[3], SB, 120f, 82f, Program.strFormatCenterCenter);
                            update_graph();
                            break;
                        case InitialisationStates.WAITING_FOR_VALUES:
                            e.Graphics.DrawString(StringRes.Get("Waiting_for_data"), Program.drawFont_Bold[3], SB, 120f, 82f, Program.strFormatCenterCenter);
                            update_graph();
                            break;
                        case InitialisationStates.WRITE_INFO:
                            e.Graphics.DrawString(StringRes.Get("Waiting_for_data"), Program.drawFont_Bold[3], SB, 120f, 82f, Program.strFormatCenterCenter);
                            update_graph();
                            break;
                        case InitialisationStates.FINISH_INIT:
                            e.Graphics.DrawString(StringRes.Get("Waiting_for_data"), Program.drawFont_Bold[3], SB, 120f, 82f, Program.strFormatCenterCenter);
                            update_graph();
                            break;
                    }
                    break;

                case GraphStates.CALIBRATION:
                    timerBalken.Enabled = false;

                    hide_digits();
                    ResetChartDiagram(false);
                    init_calibration_graph();

                    break;

                case GraphStates.ERROR:
                case GraphStates.WARNING:
                    // Entering the error or warning view resets the shown, previous and last error
                    // numbers to 0xFFFF and clears the key slots and list position, so the banner
                    // and keys are rebuilt from scratch.
                    NumberOfActualErrorDsp = 0xFFFF;
                    NumberOfActualErrorDspOld = 0xFFFF;
                    NumberOfActualErrorOld = 0xFFFF;

                    NumberOfActualErrorKey1 = 0x00;
                    NumberOfActualErrorKey2 = 0x00;
                    NumberOfActualErrorKey3 = 0x00;
                    ActualErrorListIndex = 0x00;
                    ActualErrorListEntries = 0x00;

                    timerBalken.Enabled = false;
                    hide_digits();

                    e.Graphics.DrawImage(Program.BitmapPanel, 0, 28);

                    break;
            }

            // The user level check runs after every repaint, whatever the state.
            CheckSetUserLevel();

            this.ResumeLayout();

        }

        public void FormMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            char Chr = e.KeyChar;
            // Every key press is marked handled so none goes on to default processing.
            e.Handled = true;
        }

        public void FormMain_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // The 1 key takes a screenshot when screenshots are allowed and otherwise starts
                // touch calibration.
                case Keys.D1:
                    if(Program.ScreenshotAllowed == true)
                        Subroutines.DoScreenshot();
                    else    
                        Subroutines.TouchCalibrate(this);
                    break;
                default:
                    break;
            }
            e.Handled = true;
        }

        private void pictureBoxLeft_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            write_text_to_button(e, pictureBoxLeft);
        }

        private void pictureBoxLeft_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The press duration counts again from zero on each press.
            ButtonLeftPressedMilliSeconds = 0;		// wenn gedrückt wird, dann wird "neu" angefangen zu zählen

            ButtonLeftPressed = true;
            this.pictureBoxLeft.Tag = true;
            this.pictureBoxLeft.Image = Program.MeasButtonLeftHL;
            this.pictureBoxLeft.Refresh();
        }

        private void pictureBoxLeft_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ButtonLeftPressed = false;
            this.pictureBoxLeft.Tag = false;
            this.pictureBoxLeft.Image = Program.MeasButtonLeft;

            // In calibration the left button opens the calibration help; in every other state it
            // opens the main menu.
            switch (GraphState)
            {
                case GraphStates.CALIBRATION:
                    FormHelp FH = new FormHelp(this, "HELP_CAL");
                    FH.ShowDialog();
                    FH.Dispose();
                    break;

                case GraphStates.RUNUP:
                case GraphStates.BAR_GRAPH:
                case GraphStates.Q_T_GRAPH:
                case GraphStates.STANDBY:
                case GraphStates.ERROR:
                case GraphStates.WARNING:
                default:
                    // ShowDialog blocks until the menu closes, and the form is disposed right
                    // after.
                    FormMenu FM = new FormMenu(this, FormMenu.FormStatiMenu.Main, FormMenu.FormStatiMenu.Nothing);
                    FM.ShowDialog();
                    FM.Dispose();
                    break;
            }
            // The repaint after the dialog closes shows the released button image.
            this.pictureBoxLeft.Refresh();
        }

        private void pictureBoxMiddle_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Same press handling as the left button: the counter restarts, the flag and Tag are
            // set and the highlighted image is drawn at once.
            ButtonMiddlePressedMilliSeconds = 0;		// wenn gedrückt wird, dann wird "neu" angefangen zu zählen

            ButtonMiddlePressed = true;
            
            this.pictureBoxMiddle.Tag = true;
            this.pictureBoxMiddle.Image = Program.MeasButtonMiddleHL;
            this.pictureBoxMiddle.Refresh();
        }
    }
}
