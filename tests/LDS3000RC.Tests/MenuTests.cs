using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Menu = LDS3000RC.FormMenu.FormStatiMenu;

namespace LDS3000RC.Tests
{
    [Collection("rig")]
    public class MenuTests
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        readonly Rig rig;
        public MenuTests(Rig rig) { this.rig = rig; }

        /// <summary>Actions that start calibrations, updates or log out; covered by their own tests.</summary>
        static readonly Menu[] Skipped =
        {
            Menu.StartCALint, Menu.StartCALext, Menu.StartCALdyn, Menu.StartCAL_MF, Menu.StartPROOFint, Menu.StartPROOFext,
            Menu.SWUpdateRC, Menu.SWUpdateMSB, Menu.SWUpdateIO, Menu.SWUpdateGasLib, Menu.EndUserAccess,
        };

        static readonly Dictionary<Program.FormTypes, Type> Forms = new Dictionary<Program.FormTypes, Type>
        {
            { Program.FormTypes.Scale, typeof(FormScale) }, { Program.FormTypes.TrigLev, typeof(FormTrigLev) },
            { Program.FormTypes.Info, typeof(FormInfo) }, { Program.FormTypes.History, typeof(FormHistory) },
            { Program.FormTypes.FileManager, typeof(FormFileManager) }, { Program.FormTypes.Favoriten, typeof(FormFavoriten) },
            { Program.FormTypes.Test, typeof(FormTest) },
        };

        /// <summary>The menu key of the main screen opens the main page.</summary>
        FormMenu OpenMenu()
        {
            rig.Press(rig.Main, "pictureBoxLeft");
            FormMenu m = rig.Wait<FormMenu>();
            Assert.Equal(Menu.Main, Page(m));
            return m;
        }

        static Menu Page(FormMenu m) { return (Menu)Rig.Field(m, "ActualMenu"); }

        /// <summary>Closes the dialog on top as its user would: OK of a message, cancel of a setting page.</summary>
        void CloseTop(Form f)
        {
            if (f is FormMsg) rig.Acknowledge<FormMsg>();
            else if (f is FormScale) rig.Press(f, "pictureBoxMiddle");
            else rig.Ui(() => { f.DialogResult = DialogResult.Cancel; });
            rig.WaitClosed(f);
        }

        /// <summary>
        /// Walks the menu table: every page opens, and every visible button of it reaches its
        /// target (a page, or a dialog of its form type), which is then closed again.
        /// </summary>
        [Fact]
        public void EveryButtonOfTheMenuTableReachesItsTarget()
        {
            Array table = (Array)typeof(FormMenu).GetField("MenuEntryList", Any).GetValue(null);
            MethodInfo execute = typeof(FormMenu).GetMethod("ExecuteButton", Any);
            MethodInfo show = typeof(FormMenu).GetMethod("ShowMenu", Any);
            List<string> failed = new List<string>();
            // Each page is cancelled as soon as it shows. Mass tune, cancelled before its values have
            // arrived, writes back the 0 it holds for mass and anode voltages: the device's values
            // are put back after the walk for the tests that follow.
            Dictionary<int, byte[]> kept;
            lock (rig.Device) { kept = rig.Device.Model.Table.Entries.Values.Where(e => e.Value != null).ToDictionary(e => e.CmdNo, e => (byte[])e.Value.Clone()); }
            FormMenu m = OpenMenu();
            for (int page = 0; page < FormMenu.MENU_COUNT; page++)
            {
                Menu p = (Menu)page;
                rig.Ui(() => show.Invoke(m, new object[] { p }));
                object[] buttons = (object[])Rig.Field(table.GetValue(page), "MenuButtons");
                PictureBox[] boxes = (PictureBox[])Rig.Field(m, "buttonMenu");
                for (int slot = 0; slot < FormMenu.BUTTON_COUNT; slot++)
                {
                    int s = slot;
                    string text = (string)Rig.Field(buttons[s], "Text");
                    Program.FormTypes type = (Program.FormTypes)Rig.Field(buttons[s], "DestFormType");
                    object par = Rig.Field(buttons[s], "DestFormParameter");
                    if (!rig.Ui(() => boxes[s].Visible) || (par is Menu && Skipped.Contains((Menu)par))) continue;
                    try
                    {
                        rig.Post(() => execute.Invoke(m, new object[] { s }));
                        Form top = null;
                        Rig.WaitFor(() => (top = rig.Top()) != m || Page(m) != p, 20);
                        string got = top == m ? Page(m).ToString() : top == null ? "closed" : top.GetType().Name;
                        string want = type == Program.FormTypes.Menu ? Expected((Menu)par) : Forms[type].Name;
                        // A dialog that shows a message while it loads (sorting the list) or opens a chain
                        // (the assistant) counts once it is open; the file manager without a stick answers
                        // with its message.
                        if (type != Program.FormTypes.Menu && got != want)
                        {
                            try { Rig.WaitFor(() => rig.Ui(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType() == Forms[type])), 5); got = want; }
                            catch (TimeoutException) { }
                        }
                        if (top is FormMsg && type == Program.FormTypes.FileManager && rig.Ui(() => top.Controls.Cast<Control>().Any(c => c.Text == StringRes.Get("MSG_Stick_not_connected"))))
                            got = want;
                        if (want != "*" && got != want)
                            failed.Add(p + "/" + text + ": " + got + " instead of " + want);
                        // Back to the page under test
                        while ((top = rig.Top()) != null && top != m) CloseTop(top);
                        if (top == null) m = OpenMenu();
                        if (Page(m) != p) rig.Ui(() => show.Invoke(m, new object[] { p }));
                    }
                    catch (Exception e)
                    {
                        failed.Add(p + "/" + text + ": " + e.GetType().Name + " " + e.Message);
                        rig.CloseDialogs();
                        m = OpenMenu();
                    }
                }
            }
            rig.Ui(() => m.Close());
            lock (rig.Device) { foreach (KeyValuePair<int, byte[]> k in kept) rig.Device.Model.Table.Entries[k.Key].Value = k.Value; }
            Assert.True(failed.Count == 0, string.Join("\n", failed));
        }

        /// <summary>What a menu-type button should show: its page, or for an action what it opens.</summary>
        static string Expected(Menu target)
        {
            if ((int)target < FormMenu.MENU_COUNT)
                return target == Menu.Service ? typeof(FormTrigLev).Name : target.ToString();  // PIN prompt of a higher level
            switch (target)
            {
                case Menu.Close: return "closed";
                case Menu.CalFactor: return (Param.IsModeSniffer ? Menu.ModeSNIF_CF : Menu.ModeVAC_CF).ToString();
                case Menu.TLextern: return (Param.IsModeSniffer ? Menu.MODE_SNIF_TLext : Menu.MODE_VAC_TLext).ToString();
                case Menu.MachineSniffFactor: return (Param.IsModeSniffer ? Menu.ModeSNIF_SF : Menu.ModeVAC_MF).ToString();
                case Menu.FunctionOpMode: return typeof(FormScale).Name;
                default: return "*";   // Favourite 3 and the ACCU pages: whatever their setting opens
            }
        }
    }
}
