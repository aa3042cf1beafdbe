using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace LDS3000RC.Tests
{
    /// <summary>
    /// Service and infrastructure jobs: the control-unit test, settings file, key "1", language.
    /// </summary>
    [Collection("rig")]
    public class ServiceTests
    {
        readonly Rig rig;
        public ServiceTests(Rig rig) { this.rig = rig; }

        static string Step(FormTest f) { return Rig.Field(f, "FormTestStep").ToString(); }

        /// <summary>
        /// A tap moves through the colour screens, the test picture and the backlight sweep;
        /// the key test waits for the rear key "1"; the PWM and WAV audio steps follow; any other
        /// key outside the key test aborts the test with a message and closes it.
        /// </summary>
        [Fact]
        public void ControlUnitTestStepsThroughAndAnyOtherKeyAborts()
        {
            rig.Post(() => { FormTest t = new FormTest(rig.Main); t.ShowDialog(); t.Dispose(); });
            FormTest f = rig.Wait<FormTest>();
            MouseEventArgs tap = new MouseEventArgs(MouseButtons.Left, 1, 120, 160, 0);
            for (int i = 0; i < 7; i++) rig.Ui(() => Rig.Raise(f, "OnMouseUp", tap));
            Assert.Equal("KEY_TEST", rig.Ui(() => Step(f)));
            rig.Ui(() => Rig.Raise(f, "OnMouseUp", tap));
            Assert.Equal("KEY_TEST", rig.Ui(() => Step(f)));
            rig.Ui(() => Rig.Raise(f, "OnKeyUp", new KeyEventArgs(Keys.D1)));
            Assert.Equal("AUDIOTEST_PWM", rig.Ui(() => Step(f)));
            Assert.True(Program.TestFunctionActive);
            rig.Ui(() => Rig.Raise(f, "OnMouseUp", tap));
            Assert.Equal("AUDIOTEST_WAVE", rig.Ui(() => Step(f)));
            rig.Post(() => Rig.Raise(f, "OnKeyUp", new KeyEventArgs(Keys.A)));
            Assert.Contains("Test aborted!", rig.Acknowledge<FormMsg>());
            Rig.WaitFor(() => !rig.IsOpen<FormTest>(), 10);
            Assert.False(Program.TestFunctionActive);
        }

        /// <summary>
        /// The touch test to its end: the cursor targets touched in turn, the USB step skipped by a double
        /// tap; the end shows "Test completed!" once and the form closes.
        /// </summary>
        [Fact]
        public void ControlUnitTestEndsWithOneMessageAndCloses()
        {
            rig.Post(() => { FormTest t = new FormTest(rig.Main); t.ShowDialog(); t.Dispose(); });
            FormTest f = rig.Wait<FormTest>();
            Action<int, int> tap = (x, y) => rig.Ui(() => Rig.Raise(f, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)));
            for (int i = 0; i < 7; i++) tap(120, 160);
            rig.Ui(() => Rig.Raise(f, "OnKeyUp", new KeyEventArgs(Keys.D1)));
            tap(120, 160);
            tap(120, 160);
            Assert.Equal("CURSOR_TEST", rig.Ui(() => Step(f)));
            foreach (int[] p in new[] { new[] { 120, 160 }, new[] { 50, 60 }, new[] { 50, 260 }, new[] { 190, 260 }, new[] { 190, 60 } })
                tap(p[0], p[1]);
            Assert.Equal("USB_STICK_TEST", rig.Ui(() => Step(f)));
            rig.Ui(() => Rig.Raise(f, "OnDoubleClick", EventArgs.Empty));
            rig.Post(() => Rig.Raise(f, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 120, 160, 0)));
            Assert.Contains("Test completed!", rig.Acknowledge<FormMsg>());
            Rig.WaitFor(() => !rig.IsOpen<FormTest>(), 10);
            System.Threading.Thread.Sleep(1000);
            Assert.False(rig.IsOpen<FormMsg>());
        }

        static void Reload()
        {
            foreach (string m in new[] { "LoadSettingsFromXml", "InitSettingsXml" })
                typeof(Settings).GetMethod(m, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
        }

        /// <summary>
        /// Settings.xml lies beside the program from the first start on; a changed setting is
        /// read back from it on the next start; a value the typed getter cannot use (not a
        /// number, out of range, empty) is replaced by its default.
        /// </summary>
        [Theory]
        [InlineData("3", 3)]
        [InlineData("abc", 8)]
        [InlineData("99", 8)]
        [InlineData("", 8)]
        public void SettingsFileKeepsAChangedSettingAndRepairsAMalformedOne(string stored, int read)
        {
            string file = Path.Combine(Rig.AppDir, "Settings.xml");
            Assert.True(File.Exists(file));
            int before = Settings.VolumeRC;
            try
            {
                rig.Ui(() =>
                {
                    Settings.VolumeRC = 5;
                    Settings.WriteSettingsToXml();
                    File.WriteAllText(file, File.ReadAllText(file).Replace("key=\"VolumeRC\" value=\"5\"", "key=\"VolumeRC\" value=\"" + stored + "\""));
                    Reload();
                });
                Assert.Equal(read, Settings.VolumeRC);
            }
            finally
            {
                rig.Ui(() => { Settings.VolumeRC = before; Settings.WriteSettingsToXml(); });
            }
        }

        /// <summary>
        /// Key "1" on the main screen takes no screenshot (ScreenshotAllowed is never set
        /// here) but runs the touch calibration, which marks the screen calibrated.
        /// </summary>
        [Fact]
        public void KeyOneRunsTouchCalibrationWithoutScreenshotPermission()
        {
            Assert.False(Program.ScreenshotAllowed);
            rig.Ui(() => { Settings.TouchCalibrated = false; rig.Main.FormMain_KeyUp(rig.Main, new KeyEventArgs(Keys.D1)); });
            Assert.True(Settings.TouchCalibrated);
        }

        /// <summary>
        /// A language chosen by the user switches the text set and is written to the device
        /// (CMD0398); switching back restores both.
        /// </summary>
        [Fact]
        public void LanguageSwitchChangesTheTextsAndTheDeviceLanguage()
        {
            string english = StringRes.Get("Settings");
            string before = Settings.Language;
            try
            {
                rig.Ui(() => { Settings.Language = "de"; StringRes.NewLanguage(true); });
                Assert.Equal("Einstellungen", StringRes.Get("Settings"));
                Rig.WaitFor(() => (int)rig.DeviceValue(398) == Program.GetLanguageID("de"), 20);
            }
            finally
            {
                rig.Ui(() => { Settings.Language = before; StringRes.NewLanguage(true); });
            }
            Assert.Equal(english, StringRes.Get("Settings"));
            Rig.WaitFor(() => (int)rig.DeviceValue(398) == Program.GetLanguageID(before), 20);
        }

        /// <summary>
        /// On the maintenance page (reached at the integrator level) "work done" asks for
        /// confirmation and then writes the maintenance type to the device (CMD2661).
        /// </summary>
        [Fact]
        public void MaintenanceWorkDoneIsConfirmedAndWrittenToTheDevice()
        {
            lock (rig.Device) { rig.Device.Model.Set(2661, 0); }
            rig.Post(() => { FormScale s = new FormScale(rig.Main, FormScale.FormScaleSetting.Maintenance, FormMain.ActiveUserLevel); s.ShowDialog(); s.Dispose(); });
            FormScale f = rig.Wait<FormScale>();
            try
            {
                rig.Press(f, "buttonSub3Right");
                Assert.Contains(StringRes.Get("MSG_MaintenanceWorkDone"), rig.Acknowledge<FormMsg>());
                Rig.WaitFor(() => rig.DeviceValue(2661) == 1, 10);
            }
            finally
            {
                rig.Ui(() => f.Close());
            }
        }
    }
}
