using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DeviceStandIn;
using Xunit;

namespace LDS3000RC.Tests
{
    /// <summary>The jobs of the main screen as the user runs them.</summary>
    [Collection("rig")]
    public class MainScreenTests
    {
        /// <summary>
        /// The shared fixture is handed in by xUnit for the "rig" collection, so state left behind
        /// here is seen by every later test.
        /// </summary>
        readonly Rig rig;
        public MainScreenTests(Rig rig) { this.rig = rig; }

        // ---------------- helpers ----------------

        void WaitGraph(params FormMain.GraphStates[] states)
        {
            // Polls on the UI thread until GraphState equals any of the given states, with 20 as
            // the limit passed to Rig.WaitFor; Rig.WaitFor's own TimeoutException ends the test if
            // none appears.
            Rig.WaitFor(() => Array.IndexOf(states, rig.Ui(() => FormMain.GraphState)) >= 0, 20);
        }

        void WaitMeasuring()
        {
            // Measuring shows either the bar graph or the q(t) graph, depending on
            // Settings.Q_t_graph, so both count.
            WaitGraph(FormMain.GraphStates.BAR_GRAPH, FormMain.GraphStates.Q_T_GRAPH);
        }

        void Device(Action<DeviceModel> a)
        {
            // Changes to the model are made while holding the lock on rig.Device, so other code
            // that locks the same object never sees a half-made change such as an error number set
            // without its state.
            lock (rig.Device) { a(rig.Device.Model); }
        }

        T Private<T>(string name)
        {
            // Reads a non-public field of the main form by name; a field of another type throws
            // InvalidCastException here.
            return (T)Rig.Field(rig.Main, name);
        }

        void CheckSetUserLevel()
        {
            // The private method is invoked by reflection after the user level or the touch lock
            // changes, so the keys' Enabled states are recomputed; the error and touch-lock tests
            // check pictureBoxRight and pictureBoxLeft right after it.
            typeof(FormMain).GetMethod("CheckSetUserLevel", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(rig.Main, null);
        }

        /// <summary>What the units page does on OK (FormScale.OkKey.cs UnitsDisp).</summary>
        void SetUnits(byte leakUnit, byte pressureUnit)
        {
            rig.Ui(() =>
            {
                Settings.LeakUnitDispVAC = leakUnit;
                Settings.PressureUnitDisp = pressureUnit;
                FormMain.bNewUnitSet = true;
                // The flag is set before the limits are recalculated and the redraw is requested,
                // all in one UI call, so the timer never sees the new units without the new
                // limits.
                Subroutines.LRLimitsCalc();
                FormMain.redraw_graph = true;
            });
        }

        /// <summary>The leak rate the digits show, as a number.</summary>
        double ShownLeakrate()
        {
            // Joins the three digit labels into invariant notation, for example "2", "0" and "-9"
            // give "2.0E-9", parsed as 2e-9; InvariantCulture keeps the dot as the decimal sign
            // whatever the thread's culture.
            string s = rig.Ui(() => Private<Label>("labelVorkomma").Text + "." + Private<Label>("labelNachkomma").Text
                                    + "E" + Private<Label>("labelExponent").Text);
            return double.Parse(s, CultureInfo.InvariantCulture);
        }

        /// <summary>Presses a main-screen key and holds it for ms before releasing it.</summary>
        void Hold(string control, int ms)
        {
            Control c = Private<Control>(control);
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            // Mouse down is raised and waited for on the UI thread; the test thread then sleeps
            // for the hold time so the UI's timers run while the key is down.
            rig.Ui(() => Rig.Raise(c, "OnMouseDown", e));
            Thread.Sleep(ms);
            // Mouse up is only posted, not waited for, and the 100 ms sleep gives the UI time to
            // handle it before the caller checks the result.
            rig.Post(() => Rig.Raise(c, "OnMouseUp", e));
            Thread.Sleep(100);
        }

        // ---------------- connect and initialise ----------------

        [Fact]
        public void InitialisationReadsTheDeviceAndWritesTheHandsetInfo()
        {
            // Once the rig is set up, initialisation has finished and both parameters have been
            // read from the device.
            Assert.Equal(FormMain.InitialisationStates.READY, FormMain.InitialisationState);
            Assert.True(Param.DisplayUnit.bConsistent && Param.TriggerMBARLS.bConsistent);
            // The device's state reaches the main screen: measuring shows a graph view.
            WaitMeasuring();
            Assert.Equal(FormMain.LDStates.MEASURE, FormMain.LDState);
        }

        // ---------------- leak rate in every unit, p1 in every pressure unit ----------------

        [Fact]
        public void LeakrateInEveryUnitOfTheUnitPageAndPressureInEveryPressureUnit()
        {
            // mbar·l/s per unit, as physics has them; the others follow the unit rules of CalculateUnit.
            double[] factor = { 1, 0.1, 0.986923, 0.750062 };
            string[] pressureUnits = { "mbar", "Pa", "atm", "Torr" };
            // Converts p1 from mbar into the shown unit: 1 mbar is 100 Pa, 1/1013.25 atm and
            // 0.750062 Torr.
            double[] pressureFactor = { 1, 100, 1 / 1013.25, 0.750062 };
            bool q = Settings.Q_t_graph;
            // The bar view is forced because the digits and the status line read below belong to
            // it; the old value is put back in finally.
            rig.Ui(() => Settings.Q_t_graph = false);
            try
            {
                WaitGraph(FormMain.GraphStates.BAR_GRAPH);
                // Unit numbers 0 to 8 are tried and those the settings refuse are skipped; the
                // pressure unit cycles with u % 4, so unit 5 is paired with Pa.
                for (byte u = 0; u <= 8; u++)
                {
                    if (!rig.Ui(() => Settings.LeakUnitDispVAC_IsValueAllowed(u))) continue;
                    SetUnits(u, (byte)(u % 4));
                    CalculateUnit.LeakUnits unit = CalculateUnit.GetLeakUnit(u);
                    string label = CalculateUnit.GetLeakUnitString(unit);
                    // The unit label changing to the new unit's text shows the redraw has
                    // happened; the 400 ms sleep then lets a fresh value reach the digits.
                    Rig.WaitFor(() => rig.Ui(() => Private<Label>("labelLrUnit").Text) == label, 10);
                    Thread.Sleep(400);
                    double mbar = rig.Ui(() => (double)Param.LeakrateMBARLS.Val[0]);
                    // For the first four units the expected value uses the physical factors,
                    // independent of CalculateUnit; for example u = 1 with 1e-9 mbar·l/s expects
                    // 1e-10. Higher units are checked against the program's own conversion.
                    double expected = u < factor.Length ? mbar * factor[u] : CalculateUnit.Leakrate((float)mbar, CalculateUnit.LeakUnits.MBAR_L_S, unit);
                    double shown = ShownLeakrate();
                    // The band of 0.8 to 1.25 allows for the digits' rounding and for the device
                    // value changing between the two reads.
                    Assert.True(shown / expected > 0.8 && shown / expected < 1.25, "unit " + u + ": shown " + shown + " expected " + expected);

                    int p = u % 4;
                    string line = rig.Ui(() => Private<Label>("labelStatusLine").Text);
                    double p1 = rig.Ui(() => (double)Param.Pressure1MBAR.Val[0]);
                    Assert.StartsWith("p1 = ", line);
                    Assert.EndsWith(" " + pressureUnits[p], line);
                    // Cuts the 5-character prefix "p1 = " and the space plus unit, so "p1 = 1.0E-3
                    // mbar" leaves "1.0E-3".
                    double shownP = double.Parse(line.Substring(5, line.Length - 5 - pressureUnits[p].Length - 1), CultureInfo.InvariantCulture);
                    Assert.InRange(shownP / (p1 * pressureFactor[p]), 0.9, 1.1);
                }
            }
            finally
            {
                // Restores mbar·l/s and mbar, not the units that were active before the test.
                SetUnits(0, 0);
                rig.Ui(() => Settings.Q_t_graph = q);
            }
        }

        /// <summary>
        /// A set leak rate of 5 lies above the display's upper limit and 1e-14 below its lower one,
        /// while 1e-9 lies inside both. Only one mark may show at a time.
        /// </summary>
        [Fact]
        public void OverAndUnderflowMarksFollowTheDisplayLimits()
        {
            try
            {
                Device(m => m.LeakrateSet = 5);
                // The waits use the image being set rather than visibility, so the check reads the
                // Image property of each box.
                Rig.WaitFor(() => rig.Ui(() => Private<PictureBox>("pictureBoxOverflow").Image != null), 10);
                Assert.Null(rig.Ui(() => Private<PictureBox>("pictureBoxUnderflow").Image));
                Device(m => m.LeakrateSet = 1e-14);
                Rig.WaitFor(() => rig.Ui(() => Private<PictureBox>("pictureBoxUnderflow").Image != null), 10);
                Assert.Null(rig.Ui(() => Private<PictureBox>("pictureBoxOverflow").Image));
                Device(m => m.LeakrateSet = 1e-9);
                Rig.WaitFor(() => rig.Ui(() => Private<PictureBox>("pictureBoxUnderflow").Image == null
                                               && Private<PictureBox>("pictureBoxOverflow").Image == null), 10);
            }
            finally { Device(m => m.LeakrateSet = 1e-9); }
        }

        /// <summary>The status word of every reply sets LDState and so the view (FormMain.Receive.cs, FormMain.TimerMain.cs).</summary>
        [Fact]
        public void StatusWordSelectsTheStateAndTheView()
        {
            // The first two switches show that the measuring view follows Settings.Q_t_graph
            // before the device's state is changed.
            bool q = Settings.Q_t_graph;
            try
            {
                rig.Ui(() => Settings.Q_t_graph = true);
                WaitGraph(FormMain.GraphStates.Q_T_GRAPH);
                rig.Ui(() => Settings.Q_t_graph = false);
                WaitGraph(FormMain.GraphStates.BAR_GRAPH);

                Device(m => m.State = DeviceState.Standby);
                WaitGraph(FormMain.GraphStates.STANDBY);
                Assert.Equal(FormMain.LDStates.STANDBY, FormMain.LDState);

                Device(m => m.RaiseWarning(30, "w"));       // a warning is shown once its number is read
                WaitGraph(FormMain.GraphStates.WARNING);
                Device(m => m.RaiseError(42, "e"));         // an error outranks the warning
                WaitGraph(FormMain.GraphStates.ERROR);
                Assert.Equal(FormMain.LDStates.ERROR, FormMain.LDState);

                // With both numbers cleared and the device measuring again, the bar graph comes
                // back because Q_t_graph was left false above.
                Device(m => { m.ErrorNo = 0; m.WarningNo = 0; m.State = DeviceState.Measure; });
                WaitGraph(FormMain.GraphStates.BAR_GRAPH);
            }
            finally
            {
                // The same reset runs again in finally, so a failed wait never leaves an error or
                // a standby device for the next test.
                Device(m => { m.ErrorNo = 0; m.WarningNo = 0; m.State = DeviceState.Measure; });
                rig.Ui(() => Settings.Q_t_graph = q);
                WaitMeasuring();
            }
        }

        // ---------------- graph scaling by touch ----------------

        [Fact]
        public void SwipesOnTheQtGraphMoveTheDecadeAndTheTimeBase()
        {
            bool q = Settings.Q_t_graph, auto = Settings.AutoScale, show = Settings.GraphShowValue;
            try
            {
                // Q(t) view, fixed scaling and value display are set together in one UI call, and
                // all three are restored in finally.
                rig.Ui(() => { Settings.Q_t_graph = true; Settings.AutoScale = false; Settings.GraphShowValue = true; });
                WaitGraph(FormMain.GraphStates.Q_T_GRAPH);
                // One swipe raises down and up on the form itself at the two points within one UI
                // call, then returns the upper limit exponent the swipe left.
                Func<int, int, int, int, int> swipe = (x0, y0, x1, y1) => rig.Ui(() =>
                {
                    Rig.Raise(rig.Main, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x0, y0, 0));
                    Rig.Raise(rig.Main, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
                    return FormMain.GraphUpperLimitExp;
                });
                // II (upper right) -> III (lower left) moves the top decade down, III -> II back up
                int exp = rig.Ui(() => FormMain.GraphUpperLimitExp);
                // When the exponent is already at the display's high limit it cannot rise, so the
                // test first swipes from (60,200) to (200,100) and expects exp - 1; otherwise it
                // swipes the other way and expects exp + 1. The reverse swipe must give exp back
                // in both cases.
                bool atTop = exp >= rig.Ui(() => FormMain.LeakrateLimitHighDsp.Expn);
                int first = atTop ? swipe(60, 200, 200, 100) : swipe(200, 100, 60, 200);   // III -> II : II -> III
                Assert.Equal(atTop ? exp - 1 : exp + 1, first);
                Assert.Equal(exp, atTop ? swipe(200, 100, 60, 200) : swipe(60, 200, 200, 100));

                int tb = rig.Ui(() => FormMain.time_base_val);
                byte setting = rig.Ui(() => Settings.TimeBase);
                // Swipes along y = 200 change the time base: right to left must double
                // time_base_val, for example 60 to 120, and raise the TimeBase index by one; the
                // reverse swipe restores both.
                swipe(200, 200, 60, 200);                // IV -> III doubles the time base
                Assert.Equal(tb * 2, rig.Ui(() => FormMain.time_base_val));
                Assert.Equal(setting + 1, rig.Ui(() => (int)Settings.TimeBase));
                swipe(60, 200, 200, 200);                // III -> IV halves it
                Assert.Equal(tb, rig.Ui(() => FormMain.time_base_val));
                Assert.Equal(setting, rig.Ui(() => Settings.TimeBase));
            }
            finally
            {
                rig.Ui(() => { Settings.Q_t_graph = q; Settings.AutoScale = auto; Settings.GraphShowValue = show; });
            }
        }

        // ---------------- start/stop, favourite keys ----------------

        [Fact]
        public void StartStopFavouriteStopsAndStartsTheDevice()
        {
            Favorite.FavoriteFunction fav = Favorite.Fav1Function;
            try
            {
                rig.Ui(() => Favorite.Fav1Function = Favorite.FavoriteFunction.StartStop);
                WaitMeasuring();
                // The middle key runs favourite 1, here start/stop, so a measuring device must go
                // to standby and then measure again.
                rig.Press(rig.Main, "pictureBoxMiddle");
                Rig.WaitFor(() => rig.Device.Model.State == DeviceState.Standby, 10);
                WaitGraph(FormMain.GraphStates.STANDBY);
                rig.Press(rig.Main, "pictureBoxMiddle");
                Rig.WaitFor(() => rig.Device.Model.State == DeviceState.Measure, 10);
                WaitMeasuring();
            }
            finally
            {
                Device(m => m.State = DeviceState.Measure);
                rig.Ui(() => Favorite.Fav1Function = fav);
            }
        }

        [Fact]
        public void RightKeyRunsFavourite2()
        {
            Favorite.FavoriteFunction fav = Favorite.Fav2Function;
            bool q = Settings.Q_t_graph;
            try
            {
                rig.Ui(() => { Favorite.Fav2Function = Favorite.FavoriteFunction.LeakrateView; Settings.Q_t_graph = false; });
                WaitGraph(FormMain.GraphStates.BAR_GRAPH);
                // Favourite 2, set to the leak rate view, toggles Settings.Q_t_graph, so two
                // presses move from the bar graph to q(t) and back.
                rig.Press(rig.Main, "pictureBoxRight");
                WaitGraph(FormMain.GraphStates.Q_T_GRAPH);
                Assert.True(Settings.Q_t_graph);
                rig.Press(rig.Main, "pictureBoxRight");
                WaitGraph(FormMain.GraphStates.BAR_GRAPH);
            }
            finally
            {
                rig.Ui(() => { Favorite.Fav2Function = fav; Settings.Q_t_graph = q; });
            }
        }

        // ---------------- zero ----------------

        [Fact]
        public void ZeroShortPressSwitchesOnAndLongPressOff()
        {
            Favorite.FavoriteFunction fav = Favorite.Fav1Function;
            try
            {
                rig.Ui(() => Favorite.Fav1Function = Favorite.FavoriteFunction.Zero);
                WaitMeasuring();
                // A short press of the middle key switches zero on in the device and then in the
                // program; a hold of 1500 ms must switch it off again.
                rig.Press(rig.Main, "pictureBoxMiddle");
                Rig.WaitFor(() => rig.Device.Model.Zero, 10);
                Rig.WaitFor(() => rig.Ui(() => Param.IsZero), 10);
                Hold("pictureBoxMiddle", 1500);
                Rig.WaitFor(() => !rig.Device.Model.Zero, 10);
                Rig.WaitFor(() => rig.Ui(() => !Param.IsZero), 10);
            }
            finally
            {
                // Puts the device's zero flag and offset back whether or not the presses
                // succeeded.
                Device(m => { m.Zero = false; m.ZeroOffset = 0; m.Set(6, 0); });
                rig.Ui(() => Favorite.Fav1Function = fav);
            }
        }

        // ---------------- calibration ----------------

        [Fact]
        public void CalibrationProofAndCancelRunInTheCalibrationView()
        {
            try
            {
                // internal calibration: the device ends it with a new factor; OK leaves the result
                WaitMeasuring();
                // The value read before each run is compared after it: an internal calibration
                // must change it, while a proof and an aborted external calibration must leave it
                // unchanged.
                double factor = rig.DeviceValue(520);
                Assert.True(rig.Ui(() => FormMenu.StartCalFunction(FormMenu.FormStatiMenu.StartCALint)));
                Rig.WaitFor(() => rig.Device.Model.State == DeviceState.Calibration, 20);
                WaitGraph(FormMain.GraphStates.CALIBRATION);

                // The help is opened and closed while the device is still calibrating, before the
                // wait for the device to return to measuring.
                rig.Press(rig.Main, "pictureBoxLeft");         // "?" opens the calibration help
                FormHelp help = rig.Wait<FormHelp>();
                Assert.Equal("HELP_CAL", (string)Rig.Field(help, "TextRessource"));
                rig.Ui(() => help.Close());

                Rig.WaitFor(() => rig.Device.Model.State == DeviceState.Measure, 30);
                // The device returns to measuring first, and only then does the program show the
                // result, which OK must dismiss before the next run starts.
                Rig.WaitFor(() => rig.Ui(() => FormMain.CalibrationState == FormMain.CalibrationStates.CAL_STATE_SHOW_RESULT), 20);
                Assert.NotEqual(factor, rig.DeviceValue(520));
                rig.Press(rig.Main, "pictureBoxRight");        // OK
                Rig.WaitFor(() => rig.Ui(() => FormMain.CalModeSet == FormMain.CalibrationMode.Idle), 10);
                WaitMeasuring();

                // internal proof: the result is the internal test leak (2E-8) as measured; the factor stays
                factor = rig.DeviceValue(520);
                Assert.True(rig.Ui(() => FormMenu.StartCalFunction(FormMenu.FormStatiMenu.StartPROOFint)));
                Rig.WaitFor(() => rig.Ui(() => FormMain.CalibrationState == FormMain.CalibrationStates.CAL_STATE_SHOW_RESULT), 40);
                // The measured proof result must lie between 1e-8 and 3e-8 mbar·l/s, which
                // brackets the 2E-8 test leak.
                Assert.InRange(rig.Ui(() => Param.ProofResultMBARLS.Val[0]), 1e-8f, 3e-8f);
                Assert.Equal(factor, rig.DeviceValue(520));
                rig.Press(rig.Main, "pictureBoxRight");        // OK
                Rig.WaitFor(() => rig.Ui(() => FormMain.CalModeSet == FormMain.CalibrationMode.Idle), 10);
                WaitMeasuring();

                // external calibration, started with OK once the test leak is on: X aborts it
                Assert.True(rig.Ui(() => FormMenu.StartCalFunction(FormMenu.FormStatiMenu.StartCALext)));
                WaitGraph(FormMain.GraphStates.CALIBRATION);
                rig.Press(rig.Main, "pictureBoxRight");        // OK
                // OK starts the external run; X is pressed only once Param.IsCal reports it, so
                // the abort meets a calibration that is actually running.
                Rig.WaitFor(() => Param.IsCal, 20);
                rig.Press(rig.Main, "pictureBoxMiddle");       // X
                Rig.WaitFor(() => rig.Device.Model.State == DeviceState.Measure, 10);
                WaitMeasuring();
                Assert.Equal(factor, rig.DeviceValue(520));
            }
            finally
            {
                // Only a device still calibrating is forced back to measuring with its step reset;
                // the program's own calibration mode and state are reset unconditionally.
                Device(m => { if (m.State == DeviceState.Calibration) { m.State = DeviceState.Measure; m.CalStep = 0; } });
                rig.Ui(() => { FormMain.CalModeSet = FormMain.CalibrationMode.Idle; FormMain.CalibrationState = FormMain.CalibrationStates.CAL_STATE_IDLE; });
                WaitMeasuring();
            }
        }

        // ---------------- peak hold ----------------

        [Fact]
        public void PeakHoldKeepsTheHighestLeakrateForThePeakHoldTime()
        {
            bool mode = Settings.PeakHoldMode;
            ushort time = Settings.PeakHoldTime;
            try
            {
                // The counter is cleared along with the mode and hold time so the hold starts from
                // a known state.
                rig.Ui(() => { Settings.PeakHoldMode = true; Settings.PeakHoldTime = 3; FormMain.PeakHoldCounter = 0; });
                WaitMeasuring();
                Rig.WaitFor(() => rig.Ui(() => FormMain.PeakHoldValue) < 1e-8, 10);
                Device(m => m.LeakrateSet = 5e-6);
                Rig.WaitFor(() => rig.Ui(() => FormMain.PeakHoldValue) > 3e-6, 10);
                Device(m => m.LeakrateSet = 1e-9);
                // One second after the leak rate drops, the held value and its label must still
                // show the 5e-6 peak, and the following wait requires it to fall below 1e-8 within
                // the limit.
                Thread.Sleep(1000);
                Assert.True(rig.Ui(() => FormMain.PeakHoldValue) > 3e-6);
                Assert.EndsWith("E-6", rig.Ui(() => Private<Label>("labelPeakValue").Text));
                Rig.WaitFor(() => rig.Ui(() => FormMain.PeakHoldValue) < 1e-8, 10);
            }
            finally
            {
                Device(m => m.LeakrateSet = 1e-9);
                rig.Ui(() => { Settings.PeakHoldMode = mode; Settings.PeakHoldTime = time; });
            }
        }

        // ---------------- errors and warnings ----------------

        [Fact]
        public void ErrorViewShowsHelpAndCClearsTheError()
        {
            FormMain.UserLevel level = FormMain.ActiveUserLevel;
            try
            {
                Device(m => m.RaiseError(42, "Stand-in error 42"));
                WaitGraph(FormMain.GraphStates.ERROR);
                // The view is rebuilt (and the shown number reset) while the device's state
                // settles, so the key is pressed again until it meets the error shown.
                string topic = null;
                // Up to three attempts are made; each one waits until the view shows error 42
                // before pressing "i" and reading the help topic.
                for (int i = 0; i < 3 && topic != "ERR042_INFO"; i++)
                {
                    Rig.WaitFor(() => rig.Ui(() => Private<ushort>("NumberOfActualErrorDsp")) == 42, 10);
                    rig.Press(rig.Main, "pictureBoxMiddle");       // "i"
                    FormHelp help = rig.Wait<FormHelp>();
                    topic = (string)Rig.Field(help, "TextRessource");
                    rig.Ui(() => help.Close());
                }
                Assert.Equal("ERR042_INFO", topic);

                // "C" is for the service level only.
                Assert.Equal(rig.Ui(() => FormMain.ActiveUserLevel) >= FormMain.UserLevel.LEVEL4_SERVICE,
                             rig.Ui(() => Private<PictureBox>("pictureBoxRight").Enabled));
                // Raising the level to service and recomputing the keys enables "C", which must
                // clear the device's error number.
                rig.Ui(() => { FormMain.ActiveUserLevel = FormMain.UserLevel.LEVEL4_SERVICE; CheckSetUserLevel(); });
                Assert.True(rig.Ui(() => Private<PictureBox>("pictureBoxRight").Enabled));
                rig.Press(rig.Main, "pictureBoxRight");
                Rig.WaitFor(() => rig.Device.Model.ErrorNo == 0, 10);
                WaitMeasuring();
            }
            finally
            {
                Device(m => { m.ErrorNo = 0; m.WarningNo = 0; });
                // The saved level is restored and the keys are recomputed, so later tests see the
                // original key states.
                rig.Ui(() => { FormMain.ActiveUserLevel = level; CheckSetUserLevel(); });
                WaitMeasuring();
            }
        }

        // ---------------- audio alarm ----------------

        [Fact]
        public void ToneFollowsTheLeakrateInAnyDisplayUnit()
        {
            byte mode = Settings.AudioMode;
            bool filter = Settings.AudioFilter;
            int volume = AudioAlarm.Volume_Act;
            try
            {
                rig.Ui(() =>
                {
                    Settings.AudioMode = (byte)AudioAlarm.AudioAlarmStates.AUDIO_TYP_LEAKRATE_PROP;
                    Settings.AudioFilter = false;
                    AudioAlarm.setVolume_0_15(8);
                });
                WaitMeasuring();
                foreach (byte unit in new byte[] { 0, 1 })      // mbar·l/s and Pa·m³/s
                {
                    SetUnits(unit, 0);
                    Thread.Sleep(300);
                    int[] r = rig.Ui(() =>
                    {
                        // The graph's lower limit is 10 raised to the upper exponent minus the
                        // decade count, in the display unit; for example an exponent of -4 and 6
                        // decades give 1e-10. It is converted to mbar·l/s because the leak rate
                        // and trigger passed to calc_audio_freq are in mbar·l/s.
                        double lower = Math.Pow(10, FormMain.GraphUpperLimitExp - (int)typeof(FormMain).GetMethod("GetDecadeCnt", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null));
                        float lowerMbar = CalculateUnit.Leakrate((float)lower, CalculateUnit.GetLeakUnit(unit), CalculateUnit.LeakUnits.MBAR_L_S);
                        int want = AudioAlarm.calc_audio_freq(AudioAlarm.AudioAlarmStates.AUDIO_TYP_LEAKRATE_PROP, Param.LeakrateMBARLS.Val[0], FormMain.TriggerLevelMBARLS, lowerMbar);
                        return new[] { CoreDLL.PwmFrequency, want, CoreDLL.PwmOn ? 1 : 0 };
                    });
                    // The tone must be on, and its frequency within 30 of the value
                    // calc_audio_freq gives for the same inputs, in both units.
                    Assert.Equal(1, r[2]);
                    Assert.InRange(r[0], r[1] - 30, r[1] + 30);
                }
            }
            finally
            {
                SetUnits(0, 0);
                rig.Ui(() => { Settings.AudioMode = mode; Settings.AudioFilter = filter; AudioAlarm.setVolume_0_15(volume); });
            }
        }

        [Fact]
        public void ErrorSoundsTheTwoToneAlarm()
        {
            try
            {
                Device(m => m.RaiseError(42, "e"));
                WaitGraph(FormMain.GraphStates.ERROR);
                // An error must produce a tone of 1500 and then one of 500, each seen while the
                // PWM is on, at a volume of at least 4.
                Rig.WaitFor(() => CoreDLL.PwmOn && CoreDLL.PwmFrequency == 1500, 5);
                Rig.WaitFor(() => CoreDLL.PwmOn && CoreDLL.PwmFrequency == 500, 5);
                Assert.True(CoreDLL.PwmVolume >= 4);
            }
            finally
            {
                Device(m => m.ErrorNo = 0);
                WaitMeasuring();
            }
        }

        // ---------------- touch lock ----------------

        [Fact]
        public void HoldingTheLockIconLocksAndUnlocksTheKeys()
        {
            try
            {
                WaitMeasuring();
                // A 300 ms hold must change nothing, while 1300 ms toggles the lock; with the lock
                // set, pictureBoxLeft is disabled.
                Hold("pictureBoxLock", 300);                   // too short: nothing
                Assert.False(Settings.TouchDisplayLocked);
                Hold("pictureBoxLock", 1300);
                Assert.True(Settings.TouchDisplayLocked);
                Assert.False(rig.Ui(() => Private<PictureBox>("pictureBoxLeft").Enabled));
                Hold("pictureBoxLock", 1300);
                Assert.False(Settings.TouchDisplayLocked);
                Assert.True(rig.Ui(() => Private<PictureBox>("pictureBoxLeft").Enabled));
            }
            finally
            {
                rig.Ui(() => { Settings.TouchDisplayLocked = false; CheckSetUserLevel(); });
            }
        }

        // ---------------- device pop-up messages ----------------

        [Fact]
        public void DevicePopupMessageIsShownAndCleared()
        {
            WaitMeasuring();
            File.WriteAllText(Path.Combine(rig.RunDir, "device-popup"), "Stand-in says hello\n");
            string text = rig.Acknowledge<FormMsg>(20);
            Assert.Contains("Stand-in says hello", text);
            Assert.False(rig.Device.Model.PopupPending);        // cleared with CMD0576
        }

        // ---------------- standby ----------------

        [Fact]
        public void BacklightGoesOffAfterBacklightOffTimeAndATouchWakesIt()
        {
            int off = Settings.BacklightOffTime;
            try
            {
                WaitMeasuring();
                // The no-action counter is reset together with the shorter off time so the
                // backlight goes off a known time after this call.
                rig.Ui(() => { Program.NoActionCounter = 0; Settings.BacklightOffTime = 2; });
                Rig.WaitFor(() => rig.Ui(() => Program.BackLightLevelAct) == 0, 10);
                // A touch moves the pointer; the main timer sees the move.
                rig.Ui(() => Cursor.Position = new System.Drawing.Point(Cursor.Position.X + 20, Cursor.Position.Y + 20));
                Rig.WaitFor(() => rig.Ui(() => Program.BackLightLevelAct) != 0, 5);
            }
            finally
            {
                rig.Ui(() => { Settings.BacklightOffTime = off; Program.SetStandby(false); });
            }
        }

        // ---------------- force English ----------------

        [Fact]
        public void RightKeyDuringInitialisationSwitchesToEnglish()
        {
            string lang = Settings.Language;
            try
            {
                // German is set first so the switch to English can be observed.
                rig.Ui(() => { Settings.Language = "de"; StringRes.NewLanguage(true); });
                rig.Ui(() =>
                {
                    // The program is past initialisation; the key is pressed in that view.
                    FormMain.GraphState = FormMain.GraphStates.INITIALISATION;
                    MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
                    Control key = Private<Control>("pictureBoxRight");
                    Rig.Raise(key, "OnMouseDown", e);
                    Rig.Raise(key, "OnMouseUp", e);
                });
                Assert.Equal("en", Settings.Language);
            }
            finally
            {
                // Language and strings are restored, then the wait lets the timer bring the view
                // back to measuring.
                rig.Ui(() => { Settings.Language = lang; StringRes.NewLanguage(true); });
                WaitMeasuring();
            }
        }
    }
}
