using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Menu = LDS3000RC.FormMenu.FormStatiMenu;
using Level = LDS3000RC.FormMain.UserLevel;
using TL = LDS3000RC.FormTrigLev.FormTrigLevSettings;

namespace LDS3000RC.Tests
{
    /// <summary>
    /// The keypad dialog FormTrigLev: each kind of entry (number, PIN, date/time, text), the jobs
    /// that use it from the menu and the rules they rest on.
    /// </summary>
    [Collection("rig")]
    public class KeypadTests : IDisposable
    {
        readonly Rig rig;
        public KeypadTests(Rig rig) { this.rig = rig; }
        public void Dispose() { rig.CloseDialogs(); }

        // ---- helpers ----

        /// <summary>The keypad opened last (or f, if given), once the value it waits for has arrived.</summary>
        FormTrigLev Keypad(FormTrigLev f = null)
        {
            if (f == null) f = rig.Wait<FormTrigLev>();
            System.Windows.Forms.Timer t = (System.Windows.Forms.Timer)Rig.Field(f, "timerUpdate");
            Rig.WaitFor(() => !rig.Ui(() => t.Enabled), 10);
            return f;
        }

        FormTrigLev Open(TL setting)
        {
            rig.Post(() => { FormTrigLev f = new FormTrigLev(rig.Main, setting); f.ShowDialog(); f.Dispose(); });
            return rig.Wait<FormTrigLev>();
        }

        /// <summary>Presses keypad keys: digits, 'L'/'R' cursor, 'X' cancel, 'K' OK.</summary>
        void Keys(FormTrigLev f, string keys)
        {
            foreach (char k in keys)
            {
                string name = k == 'L' ? "pictureBoxCursorLeft" : k == 'R' ? "pictureBoxCursorRight"
                    : k == 'X' ? "pictureBoxMiddle" : k == 'K' ? "pictureBoxRight" : "pictureBox" + k;
                rig.Press(f, name);
            }
        }

        string Entered(FormTrigLev f)
        {
            return rig.Ui(() => new string((char[])Rig.Field(f, "EnteredString")));
        }

        int CursorPos(FormTrigLev f) { return rig.Ui(() => (int)Rig.Field(f, "CursorPos")); }

        /// <summary>Logs in through the PIN prompt of FormMenu.Login with pin typed on the keypad.</summary>
        bool Login(Level level, string pin)
        {
            bool? ok = null;
            rig.Post(() => ok = FormMenu.Login(rig.Main, level));
            Keys(rig.Wait<FormTrigLev>(), pin + "K");
            Rig.WaitFor(() => ok.HasValue || rig.IsOpen<FormMsg>(), 10);
            if (!ok.HasValue)
                rig.Acknowledge<FormMsg>();
            Rig.WaitFor(() => ok.HasValue, 10);
            return ok.Value;
        }

        /// <summary>Runs job on page, opened after the service login; closes the page and ends the access afterwards.</summary>
        void AsService(Menu page, Action<FormMenu> job)
        {
            Assert.True(Login(Level.LEVEL4_SERVICE, "4711"));
            FormMenu m = rig.OpenMenu(page);
            try
            {
                job(m);
            }
            finally
            {
                rig.CloseMenu(m);
                FormMenu.EndUserAccess();
            }
        }

        // ---- entry kinds and jobs ----

        /// <summary>
        /// The number entry: Settings → Trigger → Trigger 1 shows the device's value as
        /// mantissa and exponent; digits fill the mantissa, a digit on the sign toggles it, the
        /// cursor key skips it, and OK writes the value to the device (CMD0385).
        /// </summary>
        [Fact]
        public void TriggerLevelEnteredFromTheMenuReachesTheDevice()
        {
            double old = rig.DeviceValue(385, 0);
            FormMenu m = rig.OpenMenu(Menu.Trigger);
            rig.PressSlot(m, 4);
            FormTrigLev f = Keypad();
            Assert.Matches(@"^\d\d\d[+-]\d\d", Entered(f));

            Keys(f, "250");
            Assert.Equal(3, CursorPos(f));
            char sign = Entered(f)[3];
            Keys(f, "1");
            Assert.NotEqual(sign, Entered(f)[3]);
            Assert.Equal(3, CursorPos(f));
            if (Entered(f)[3] == '+') Keys(f, "1");
            Keys(f, "R07");
            Assert.Equal("250-07", Entered(f).Substring(0, 6));
            Assert.Equal("2", rig.Ui(() => ((Label)Rig.Field(f, "labelVorkomma")).Text));
            Keys(f, "K");
            rig.WaitClosed(f);
            Rig.WaitFor(() => Math.Abs(rig.DeviceValue(385, 0) - 2.5e-7) < 1e-12, 10);

            rig.WriteTrigger(old);
            rig.CloseMenu(m);
        }

        /// <summary>
        /// A value beyond the limits is refused: the message names the limits, the dialog stays
        /// open and nothing reaches the device.
        /// </summary>
        [Fact]
        public void OutOfRangeValueIsRefusedWithItsLimits()
        {
            double old = rig.DeviceValue(385, 1);
            FormTrigLev f = Keypad(Open(TL.Trigger2));
            Keys(f, "999");
            if (Entered(f)[3] == '-') Keys(f, "1");
            Keys(f, "R99");
            Assert.Equal("999+99", Entered(f).Substring(0, 6));
            Keys(f, "K");
            string text = rig.Acknowledge<FormMsg>();
            Assert.Contains("Min", text);
            Assert.Contains("Max", text);
            Assert.True(rig.Ui(() => f.Visible));
            Keys(f, "X");
            rig.WaitClosed(f);
            Assert.Equal(old, rig.DeviceValue(385, 1));
        }

        /// <summary>
        /// A per-mass page (Setup → Operating modes → Vacuum → CAL factor, mass 2) shows its mass
        /// and writes its own slot of the device's array (CMD0520); the other masses stay.
        /// </summary>
        [Fact]
        public void PerMassPageWritesItsOwnSlot()
        {
            double[] old = Enumerable.Range(0, 3).Select(i => rig.DeviceValue(520, i)).ToArray();
            FormTrigLev f = Keypad(Open(TL.CalFactorVAC_M2));
            Assert.EndsWith(Param.GetMassNameFromIndex(Param.MassIndex.MASS_A), rig.Ui(() => ((Label)Rig.Field(f, "labelCaption")).Text));
            Keys(f, "110");
            if (Entered(f)[3] == '-') Keys(f, "1");
            Keys(f, "R00K");
            rig.WaitClosed(f);
            Rig.WaitFor(() => Math.Abs(rig.DeviceValue(520, 0) - 1.1) < 1e-6, 10);
            Assert.Equal(old[1], rig.DeviceValue(520, 1));
            Assert.Equal(old[2], rig.DeviceValue(520, 2));

            Param.CalibrationFactorVAC.WriteSingleArrayValue((float)old[0], 0);
            FormMain.WriteCommand2Queue(Param.CalibrationFactorVAC.CmdNo);
            Rig.WaitFor(() => Math.Abs(rig.DeviceValue(520, 0) - old[0]) < 1e-6, 10);
        }

        /// <summary>
        /// The bus address (Setup → Interfaces → Bus module) is checked as entered: 999 is refused
        /// with its limits and the device keeps its address (CMD0331).
        /// </summary>
        [Fact]
        public void BusAddressBeyondItsRangeIsRefused()
        {
            double old = rig.DeviceValue(331);
            FormTrigLev f = Keypad(Open(TL.BusAddress));
            Keys(f, "999K");
            Assert.Contains("Max", rig.Acknowledge<FormMsg>());
            Assert.True(rig.Ui(() => f.Visible));
            Keys(f, "X");
            rig.WaitClosed(f);
            Assert.Equal(old, rig.DeviceValue(331));
        }

        /// <summary>
        /// A date and a time entered from Settings → Date/Time set the clock (the CoreDLL
        /// stand-in records SetLocalTime) and are written to the device (CMD0450).
        /// </summary>
        [Fact]
        public void DateAndTimeEnteredSetTheClockAndTheDevice()
        {
            FormMenu m = rig.OpenMenu(Menu.DateTime);
            rig.PressSlot(m, 5);
            FormTrigLev f = Keypad();
            Assert.Matches(@"^\d{6}", Entered(f));
            Keys(f, "240627");
            Assert.Equal("240627", Entered(f).Substring(0, 6));
            Keys(f, "K");
            rig.WaitClosed(f);
            Rig.WaitFor(() => CoreDLL.LastLocalTime.HasValue && CoreDLL.LastLocalTime.Value.Year == 2027
                && CoreDLL.LastLocalTime.Value.Month == 6 && CoreDLL.LastLocalTime.Value.Day == 24, 10);
            Rig.WaitFor(() => rig.DeviceValue(450, 0) == 27 && rig.DeviceValue(450, 1) == 6 && rig.DeviceValue(450, 2) == 24, 10);

            rig.PressSlot(m, 1);
            f = Keypad();
            Keys(f, "0930K");
            rig.WaitClosed(f);
            Rig.WaitFor(() => CoreDLL.LastLocalTime.Value.Hour == 9 && CoreDLL.LastLocalTime.Value.Minute == 30, 10);
            Rig.WaitFor(() => rig.DeviceValue(450, 3) == 9 && rig.DeviceValue(450, 4) == 30, 10);
            rig.CloseMenu(m);

            DateTime now = DateTime.Now;
            CoreDLL.SYSTEMTIME t = new CoreDLL.SYSTEMTIME { Year = (short)now.Year, Month = (short)now.Month, Day = (short)now.Day,
                Hour = (short)now.Hour, Minute = (short)now.Minute, Second = (short)now.Second };
            rig.Ui(() => Subroutines.SetRTCforCUandMB(ref t));
        }

        /// <summary>
        /// Text entry: repeated presses of one key cycle through its characters in place; another
        /// key, or the key resting NEXT_CHAR_TIME ticks, takes the character and moves on.
        /// </summary>
        [Fact]
        public void TextEntryCyclesThroughTheCharactersOfAKey()
        {
            string old = FormScale.EquivalenceGasTmp.EquivalenceGasName;
            FormScale.EquivalenceGasTmp.EquivalenceGasName = "";
            try
            {
                FormTrigLev f = Open(TL.EquivalenceGasName);
                Keys(f, "222");
                Assert.Equal('B', Entered(f)[0]);
                Assert.Equal(0, CursorPos(f));
                Keys(f, "33");
                Assert.Equal("BD", Entered(f).Substring(0, 2));
                Assert.Equal(1, CursorPos(f));
                Rig.WaitFor(() => CursorPos(f) == 2, 5);
                Keys(f, "3");
                Assert.Equal("BD3", Entered(f).Substring(0, 3));
                Keys(f, "K");
                rig.WaitClosed(f);
                Assert.Equal("BD3", FormScale.EquivalenceGasTmp.EquivalenceGasName);
            }
            finally
            {
                FormScale.EquivalenceGasTmp.EquivalenceGasName = old;
            }
        }

        /// <summary>
        /// The 12-digit AQ licence key from Setup → Accessories goes to the device
        /// (CMD1755), which refuses every key: the status CMD1760 stays 0.
        /// </summary>
        [Fact]
        public void LicenceKeyGoesToTheDeviceWhichRefusesIt()
        {
            StringWriter log = new StringWriter();
            TextWriter before;
            lock (rig.Device) { before = rig.Device.Model.Log; rig.Device.Model.Log = log; }
            try
            {
                FormMenu m = rig.OpenMenu(Menu.Accessory);
                rig.PressSlot(m, 6);
                FormTrigLev f = Keypad();
                Assert.Equal("------------", Entered(f));
                Keys(f, "123456789012K");
                rig.WaitClosed(f);
                Assert.Equal("123456789012", Param.AccumulationPIN.ValSet);
                Rig.WaitFor(() => { lock (rig.Device) { return log.ToString().Contains("licence key refused"); } }, 10);
                Assert.Equal(0, rig.DeviceValue(1760));
                Assert.Equal(0, Param.AccumulationStatus.Val[0]);
                rig.CloseMenu(m);
            }
            finally
            {
                lock (rig.Device) { rig.Device.Model.Log = before; }
            }
        }

        /// <summary>
        /// The PIN entry: PIN assign stores a new PIN in Settings; log-out drops to the
        /// level left open; a wrong PIN is refused and counted; the right one raises the level.
        /// </summary>
        [Fact]
        public void PinAssignLogoutWrongAndRightPin()
        {
            Assert.Equal(Level.LEVEL3_INTEGRATOR, FormMain.ActiveUserLevel);
            FormMenu m = rig.OpenMenu(Menu.PINassignUser3);
            rig.PressSlot(m, 1);
            FormTrigLev f = Keypad();
            Keys(f, "1234K");
            rig.WaitClosed(f);
            rig.CloseMenu(m);
            try
            {
                Assert.Equal("1234", Settings.UserLevel3);

                m = rig.OpenMenu(Menu.Access);
                rig.PressSlot(m, 7);
                Assert.Equal(Level.LEVEL2_SUPERVISOR, FormMain.ActiveUserLevel);

                rig.PressSlot(m, 1);
                f = Keypad();
                Assert.Equal("____", Entered(f).Substring(0, 4));
                Keys(f, "99");
                Assert.Equal("*", rig.Ui(() => ((Label)Rig.Field(f, "labelVorkomma")).Text));
                Keys(f, "99K");
                Assert.Contains("Attempts left: 2", rig.Acknowledge<FormMsg>());
                rig.WaitClosed(f);
                Assert.Equal(1, FormMain.PINWrongCnt);
                Assert.Equal(Level.LEVEL2_SUPERVISOR, FormMain.ActiveUserLevel);

                rig.PressSlot(m, 1);
                f = Keypad();
                Keys(f, "1234K");
                rig.WaitClosed(f);
                Assert.Equal(Level.LEVEL3_INTEGRATOR, FormMain.ActiveUserLevel);
                Assert.Equal(0, FormMain.PINWrongCnt);
                Assert.Equal(Menu.UserLevel3, rig.Ui(() => (Menu)Rig.Field(m, "ActualMenu")));
                rig.CloseMenu(m);
            }
            finally
            {
                Settings.UserLevel3 = "0000";
                Settings.WriteSettingsToXml();
                FormMenu.EndUserAccess();
            }

            Settings.UserLevel4 = "1357";                           // the service PIN is a setting as well
            try
            {
                Assert.False(Login(Level.LEVEL4_SERVICE, "4711"));
                Assert.True(Login(Level.LEVEL4_SERVICE, "1357"));
            }
            finally
            {
                Settings.UserLevel4 = "4711";
                FormMenu.EndUserAccess();
            }
        }

        /// <summary>
        /// The PIN block: after PINWrongMax wrong PINs the prompt is refused for PINBlockedTime
        /// seconds (FormMain counts PINBlockedCnt down each second); once it has run out, PINs
        /// are taken again.
        /// </summary>
        [Fact]
        public void PinIsBlockedAfterTheWrongTriesUntilTheTimeRunsOut()
        {
            Settings.UserLevel3 = "1234";
            FormMain.ActiveUserLevel = Level.LEVEL2_SUPERVISOR;
            try
            {
                for (int i = 1; i < FormMain.PINWrongMax; i++)
                    Assert.False(Login(Level.LEVEL3_INTEGRATOR, "9999"));
                rig.Post(() => FormMenu.Login(rig.Main, Level.LEVEL3_INTEGRATOR));
                FormTrigLev f = rig.Wait<FormTrigLev>();
                Keys(f, "9999K");
                Assert.Contains("Attempts left: 0", rig.Acknowledge<FormMsg>());
                Assert.Contains("blocked", rig.Acknowledge<FormMsg>());
                Assert.InRange(FormMain.PINBlockedCnt, FormMain.PINBlockedTime - 5, FormMain.PINBlockedTime);

                // While blocked the prompt does not open, not even for the right PIN.
                rig.Post(() => FormMenu.Login(rig.Main, Level.LEVEL3_INTEGRATOR));
                Assert.Contains("blocked", rig.Acknowledge<FormMsg>());
                Assert.False(rig.IsOpen<FormTrigLev>());

                FormMain.PINBlockedCnt = 1;
                Rig.WaitFor(() => FormMain.PINBlockedCnt == 0, 5);
                Assert.True(Login(Level.LEVEL3_INTEGRATOR, "1234"));
                Assert.Equal(Level.LEVEL3_INTEGRATOR, FormMain.ActiveUserLevel);
            }
            finally
            {
                FormMain.PINBlockedCnt = 0;
                FormMain.PINWrongCnt = 0;
                Settings.UserLevel3 = "0000";
                FormMenu.EndUserAccess();
            }
        }

        /// <summary>
        /// Access → Service asks for the service PIN with the English prompt and grants the
        /// service level.
        /// </summary>
        [Fact]
        public void ServiceLoginAsksInEnglishAndGrantsTheServiceLevel()
        {
            FormMenu m = rig.OpenMenu(Menu.Access);
            rig.PressSlot(m, 4);
            FormTrigLev f = Keypad();
            Assert.Equal("Enter service PIN", rig.Ui(() => ((Label)Rig.Field(f, "labelCaption")).Text));
            Keys(f, "4711K");
            rig.WaitClosed(f);
            try
            {
                Assert.Equal(Level.LEVEL4_SERVICE, FormMain.ActiveUserLevel);
                Assert.Equal(Menu.Service, rig.Ui(() => (Menu)Rig.Field(m, "ActualMenu")));
            }
            finally
            {
                rig.CloseMenu(m);
                FormMenu.EndUserAccess();
            }
        }

        /// <summary>
        /// An MSB serial number not yet given is entered as 7 digits and written as
        /// "9000"+digits (CMD0407); once it is given the keypad is locked (ChangeSerialNoAllowed
        /// is never granted), and the stand-in's LD serial number is locked from the start.
        /// </summary>
        [Fact]
        public void SerialNumberIsWrittenOnceAsNineThousandAndSevenDigits()
        {
            AsService(Menu.ServiceSerialNo, m =>
            {
                try
                {
                    Assert.False(Program.ChangeSerialNoAllowed);
                    rig.PressSlot(m, 2);
                    FormTrigLev f = Keypad();
                    Assert.True(rig.Ui(() => ((Control)Rig.Field(f, "pictureBoxRight")).Enabled));
                    Keys(f, "1234567K");
                    Assert.Contains("Serial no. send.", rig.Acknowledge<FormMsg>());
                    rig.WaitClosed(f);
                    Rig.WaitFor(() => { lock (rig.Device) { return rig.Device.Model.Table.Get(407).Text.Trim() == "90001234567"; } }, 10);

                    foreach (int slot in new[] { 2, 3 })
                    {
                        rig.PressSlot(m, slot);
                        f = Keypad();
                        Assert.False(rig.Ui(() => ((Control)Rig.Field(f, "pictureBox1")).Enabled));
                        Assert.False(rig.Ui(() => ((Control)Rig.Field(f, "pictureBoxRight")).Enabled));
                        Keys(f, "X");
                        rig.WaitClosed(f);
                    }
                }
                finally
                {
                    lock (rig.Device) { rig.Device.Model.Table.Get(407).SetText("MSB-000001"); }
                }
            });
        }

        /// <summary>
        /// After the service login, Service → Reset → History and Service settings →
        /// AQ mode ID ask first, then write to the device: the error-history reset (CMD1161) and
        /// the processor ID (CMD1756).
        /// </summary>
        [Theory]
        [InlineData(Menu.ServiceReset, 1, 1161, (int)Param.ParameterResetValues.ERROR_HISTORY)]
        [InlineData(Menu.ServiceSettings, 3, 1756, (int)Param.ProcessorIdValues.SLXL)]
        public void ServicePageAsksThenWritesToTheDevice(Menu page, int slot, int cmd, int expected)
        {
            AsService(page, m =>
            {
                lock (rig.Device) { rig.Device.Model.Table.Get(cmd).SetNumber(0, 99); }
                rig.PressSlot(m, slot);
                FormScale s = rig.Wait<FormScale>();
                rig.Press(s, "buttonSub1Right");
                rig.Acknowledge<FormMsg>();                             // the question
                Rig.WaitFor(() => rig.DeviceValue(cmd) == expected, 10);
                rig.Acknowledge<FormMsg>();                             // done
                rig.Press(s, "pictureBoxMiddle");
                rig.WaitClosed(s);
            });
        }

        /// <summary>
        /// After the service login, Service functions → Mass tune shows the anode voltage of
        /// the device's mass; the arrow steps it on the device at once, and cancel writes back the
        /// voltage read on opening.
        /// </summary>
        [Fact]
        public void MassTuneStepsTheAnodeVoltageLiveAndCancelRestoresIt()
        {
            AsService(Menu.ServiceFunctions, m =>
            {
                int cmd = 431 + (int)rig.DeviceValue(506);              // CMD0433-0435 for masses 2-4
                double old = rig.DeviceValue(cmd);
                rig.PressSlot(m, 1);
                FormScale s = rig.Wait<FormScale>();
                Control up = (Control)Rig.Field(s, "buttonSub2Right");
                Rig.WaitFor(() => rig.Ui(() => up.Enabled && ((Label)Rig.Field(s, "labelSubValue2")).Text == old.ToString("000") + "V"), 10);
                rig.Press(s, "buttonSub2Right");
                Rig.WaitFor(() => rig.DeviceValue(cmd) > old, 10);      // 1 V a press, 10 V a repeat if held
                rig.Press(s, "pictureBoxMiddle");
                rig.WaitClosed(s);
                Rig.WaitFor(() => rig.DeviceValue(cmd) == old, 10);
            });
        }

        /// <summary>
        /// Functions → Assistant asks in turn for the chamber volume, the trigger, the mass and
        /// the gas percentage, recommends 100 · 5e-7 (helium) / gas% · volume / trigger · 1000 s,
        /// and the key beside it takes the recommendation, which OK writes to the device (CMD1765).
        /// </summary>
        [Fact]
        public void AssistantRecommendsAMeasurementTimeThatOkWrites()
        {
            double trigger = rig.DeviceValue(385, 0);
            Assert.Equal(4, rig.DeviceValue(506));
            FormMenu m = rig.OpenMenu(Menu.Functions);
            try
            {
                rig.PressSlot(m, 5);
                FormTrigLev f = Keypad();                               // chamber volume
                Keys(f, "K");
                rig.WaitClosed(f);
                f = Keypad();                                           // trigger
                Keys(f, "100");
                if (Entered(f)[3] == '+') Keys(f, "1");
                Keys(f, "R03K");
                rig.WaitClosed(f);
                FormScale mass = rig.Wait<FormScale>();
                Rig.WaitFor(() => rig.Ui(() => ((Control)Rig.Field(mass, "pictureBoxRight")).Enabled), 10);
                rig.Press(mass, "pictureBoxRight");
                rig.WaitClosed(mass);
                f = Keypad();                                           // gas percentage
                Keys(f, "K");
                rig.WaitClosed(f);

                FormScale s = rig.Wait<FormScale>();
                int expected = (int)Math.Round(100 * 5e-7 / rig.DeviceValue(416, 1) * rig.DeviceValue(1763) / 1e-3 * 1000);
                Assert.Equal(expected + "s", rig.Ui(() => ((Label)Rig.Field(s, "labelSubValue2")).Text));
                rig.Press(s, "buttonSub2Right");
                rig.Press(s, "pictureBoxRight");
                rig.WaitClosed(s);
                Rig.WaitFor(() => rig.DeviceValue(1765) == expected, 10);
            }
            finally
            {
                rig.CloseMenu(m);
                rig.WriteTrigger(trigger);
            }
        }

        // ---- rules ----

        /// <summary>
        /// FloatToEnteredString writes a value in the layout of the entry type and
        /// EnteredStringToFloat reads back the same value; a position without a digit reads NaN,
        /// which the OK handler refuses.
        /// </summary>
        [Theory]
        [InlineData("FloatE10", 2.5e-7, "250-07")]
        [InlineData("FloatE10", 1.23e12, "123+12")]
        [InlineData("FloatE10", 0.0, "000+00")]
        [InlineData("Float4_1", 12.5, "00125")]
        [InlineData("Float1_3", 1.234, "1234")]
        [InlineData("Integer3", 42.0, "042")]
        public void EnteredStringAndFloatAgree(string type, double value, string layout)
        {
            Type t = typeof(FormTrigLev).GetNestedType("FormTrigLevType", BindingFlags.NonPublic);
            BindingFlags any = BindingFlags.Instance | BindingFlags.NonPublic;
            rig.Ui(() =>
            {
                FormTrigLev f = new FormTrigLev(rig.Main, TL.Pin);
                try
                {
                    typeof(FormTrigLev).GetMethod("InitFormType", any).Invoke(f, new object[] { Enum.Parse(t, type) });
                    typeof(FormTrigLev).GetMethod("FloatToEnteredString", any).Invoke(f, new object[] { (float)value });
                    char[] s = (char[])Rig.Field(f, "EnteredString");
                    Assert.Equal(layout, new string(s, 0, layout.Length));
                    float back = (float)typeof(FormTrigLev).GetMethod("EnteredStringToFloat", any).Invoke(f, null);
                    Assert.InRange(back, value - 1e-6 * Math.Max(1.0, value), value + 1e-6 * Math.Max(1.0, value));
                    s[1] = '-';
                    Assert.True(float.IsNaN((float)typeof(FormTrigLev).GetMethod("EnteredStringToFloat", any).Invoke(f, null)));
                }
                finally
                {
                    f.Dispose();
                    FormMain.FormCounter--;
                }
            });
        }
    }
}
