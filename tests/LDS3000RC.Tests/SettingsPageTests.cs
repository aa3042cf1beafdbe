using System;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Menu = LDS3000RC.FormMenu.FormStatiMenu;
using S = LDS3000RC.FormScale.FormScaleSetting;

namespace LDS3000RC.Tests
{
    /// <summary>
    /// The settings pages of FormScale, each opened from its menu button: an arrow key changes the
    /// value, OK hands it to the detector stand-in or to Settings; then it is set back the same way.
    /// </summary>
    [Collection("rig")]
    public class SettingsPageTests
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        readonly Rig rig;
        public SettingsPageTests(Rig rig) { this.rig = rig; }

        static readonly string[] Arrows = { "buttonSub1Left", "buttonSub1Right", "buttonSub2Left", "buttonSub2Right", "buttonSub3Left", "buttonSub3Right" };

        /// <summary>Opens the menu with the main screen's menu key and presses the button in slot of page.</summary>
        FormMenu OpenFromMenu(Menu page, int slot)
        {
            rig.Press(rig.Main, "pictureBoxLeft");
            FormMenu m = rig.Wait<FormMenu>();
            rig.Ui(() => typeof(FormMenu).GetMethod("ShowMenu", Any).Invoke(m, new object[] { page }));
            rig.Post(() => typeof(FormMenu).GetMethod("ExecuteButton", Any).Invoke(m, new object[] { slot }));
            return m;
        }

        /// <summary>Opens the page; it is ready once the values are read and CheckSetUserLevel has enabled the arrow.</summary>
        FormScale OpenPage(Menu page, int slot, string arrow, out FormMenu m)
        {
            m = OpenFromMenu(page, slot);
            FormScale f = rig.Wait<FormScale>();
            Control c = (Control)Rig.Field(f, arrow);
            Rig.WaitFor(() => rig.Ui(() => c.Enabled), 10);
            return f;
        }

        /// <summary>Presses OK; a question on the way is answered with OK.</summary>
        void Ok(FormScale f)
        {
            rig.Press(f, "pictureBoxRight");
            Rig.WaitFor(() => !rig.Ui(() => f.Visible) || rig.IsOpen<FormMsg>(), 10);
            if (rig.IsOpen<FormMsg>()) rig.Acknowledge<FormMsg>();
            rig.WaitClosed(f);
        }

        /// <summary>"S:key" a value of Settings, "D:cmd[:index]" the value the detector stand-in holds.</summary>
        string Probe(string probe)
        {
            string[] p = probe.Split(':');
            if (p[0] == "D") return rig.DeviceValue(int.Parse(p[1]), p.Length > 2 ? int.Parse(p[2]) : 0).ToString();
            NameValueCollection nv = (NameValueCollection)typeof(Settings).GetField("m_settings", Any).GetValue(null);
            return rig.Ui(() => nv[p[1]]);
        }

        void ChangeWith(Menu page, int slot, string arrow)
        {
            FormMenu m;
            FormScale f = OpenPage(page, slot, arrow, out m);
            rig.Press(f, arrow);
            Ok(f);
            rig.Ui(() => m.Close());
        }

        /// <summary>
        /// One page per job: the arrow changes the value, OK hands it on (the questions of the units
        /// and compatibility pages answered with OK), the other arrow sets it back.
        /// </summary>
        [Theory]
        [InlineData(Menu.View, 2, "buttonSub1Right", "S:TimeBase")]                  // time axis
        [InlineData(Menu.View, 3, "buttonSub1Right", "D:397:1")]                     // display limits (upper), sent to the device
        [InlineData(Menu.View, 4, "buttonSub1Right", "S:LeakUnitDispVAC")]           // units, with the interface-unit question
        [InlineData(Menu.Settings, 5, "buttonSub1Left", "D:506")]                    // mass
        [InlineData(Menu.Settings, 2, "buttonSub1Right", "D:410")]                   // EcoBoost (ZERO mode)
        [InlineData(Menu.ZeroFilter, 2, "buttonSub1Right", "D:402")]                 // filter
        [InlineData(Menu.ZeroFilter, 1, "buttonSub1Right", "D:409")]                 // ZERO with start
        [InlineData(Menu.RemoteControl, 1, "buttonSub1Right", "D:398")]              // language, also to the device
        [InlineData(Menu.RemoteControl, 3, "buttonSub1Right", "S:VolumeRC")]         // audio
        [InlineData(Menu.RemoteControl, 5, "buttonSub1Right", "S:BacklightOffSec")]  // power
        [InlineData(Menu.OperationModes, 2, "buttonSub1Right", "D:401")]             // operating mode
        [InlineData(Menu.ModeACCU, 2, "buttonSub1Right", "D:1765")]                  // application parameter (measurement time)
        [InlineData(Menu.IOModul, 4, "buttonSub1Right", "D:2593")]                   // I/O protocol
        [InlineData(Menu.Ionenquelle, 3, "buttonSub1Right", "D:530")]                 // cathode
        [InlineData(Menu.Setup, 6, "buttonSub1Right", "D:2594")]                     // compatibility, after its warning
        [InlineData(Menu.Notifications, 5, "buttonSub1Right", "D:419")]              // CAL request
        [InlineData(Menu.Functions, 6, "buttonSub1Right", "D:12")]                   // valves
        public void ArrowAndOkHandTheValueOn(Menu page, int slot, string arrow, string probe)
        {
            Rig.WaitReady(120);
            sbyte equiGas = Settings.EquivalenceGasIndex;   // the mass page drops the equivalence gas
            string before = Probe(probe);
            ChangeWith(page, slot, arrow);
            Rig.WaitFor(() => Probe(probe) != before, 10);
            Rig.WaitReady(120);
            ChangeWith(page, slot, arrow.Replace("Right", "X").Replace("Left", "Right").Replace("X", "Left"));
            Rig.WaitFor(() => Probe(probe) == before, 10);
            Rig.WaitReady(120);
            rig.Ui(() => Settings.EquivalenceGasIndex = equiGas);
        }

        /// <summary>
        /// The rights rule (FormScale.CheckSetUserLevel): OK and the arrows are enabled only if the
        /// active level reaches the page's Settings.*_UserLevel and the parameter is writable;
        /// otherwise the page is read-only.
        /// </summary>
        [Theory]
        [InlineData(Menu.View, 2, FormMain.UserLevel.LEVEL0_VIEWER, true, false)]        // TimeBase_UserLevel is operator
        [InlineData(Menu.ZeroFilter, 2, FormMain.UserLevel.LEVEL2_SUPERVISOR, true, false)] // LeakrateFilter_UserLevel is integrator
        [InlineData(Menu.ZeroFilter, 2, FormMain.UserLevel.LEVEL3_INTEGRATOR, false, false)] // not writable
        [InlineData(Menu.ZeroFilter, 2, FormMain.UserLevel.LEVEL3_INTEGRATOR, true, true)]
        public void OkAndArrowsOnlyForTheLevelAndAWritableParameter(Menu page, int slot, FormMain.UserLevel level, bool writable, bool enabled)
        {
            Rig.WaitReady(120);
            FormMain.UserLevel was = FormMain.ActiveUserLevel;
            bool wasWritable = Param.LeakrateFilter.bWritable;
            rig.Ui(() => { FormMain.ActiveUserLevel = level; Param.LeakrateFilter.bWritable = writable; });
            try
            {
                FormMenu m = OpenFromMenu(page, slot);
                FormScale f = rig.Wait<FormScale>();
                Rig.WaitFor(() => !rig.Ui(() => ((Timer)Rig.Field(f, "timerUpdate")).Enabled), 10);
                Assert.Equal(enabled, rig.Ui(() => ((Control)Rig.Field(f, "pictureBoxRight")).Enabled));
                Assert.Equal(enabled, rig.Ui(() => ((Control)Rig.Field(f, "buttonSub1Left")).Enabled || ((Control)Rig.Field(f, "buttonSub1Right")).Enabled));
                rig.Press(f, "pictureBoxMiddle");
                rig.WaitClosed(f);
                rig.Ui(() => m.Close());
            }
            finally
            {
                rig.Ui(() => { FormMain.ActiveUserLevel = was; Param.LeakrateFilter.bWritable = wasWritable; });
            }
        }
    }
}
