using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LDS3000RC.Tests
{
    /// <summary>Info, history, help and list jobs.</summary>
    [Collection("rig")]
    public class InfoHistoryTests : IDisposable
    {
        readonly Rig rig;
        public InfoHistoryTests(Rig rig) { this.rig = rig; }

        /// <summary>
        /// Runs after every test, passed or failed, so a dialog left open by a failed assertion
        /// does not block the next test.
        /// </summary>
        public void Dispose() { rig.CloseDialogs(); }

        #region helpers
        /// <summary>Presses OK (the right key) of a dialog and waits until it has closed.</summary>
        void Confirm(Form f)
        {
            rig.Press(f, "pictureBoxRight");
            rig.WaitClosed(f);
        }

        /// <summary>
        /// Leaves a dialog by the given key (the middle key unless told otherwise) and waits until
        /// it has closed.
        /// </summary>
        void Closes(Form f, string key = "pictureBoxMiddle")
        {
            rig.Press(f, key);
            rig.WaitClosed(f);
        }

        /// <summary>A history or list page opened from a menu slot; waits for its sorting message to go.</summary>
        FormHistory OpenHistory(FormMenu m, int slot)
        {
            rig.PressSlot(m, slot);
            FormHistory h = rig.Wait<FormHistory>();
            Rig.WaitFor(() => !rig.IsOpen<FormMsg>(), 10);
            return h;
        }

        /// <summary>Pages a parameter list to the row of a list entry and taps it.</summary>
        void TapEntry(FormHistory h, int entry)
        {
            // The entry's position in the sorted list, searched only among the first
            // ParameterCount items; a negative result means the list does not hold the entry.
            int pos = Array.IndexOf((int[])Rig.Field(h, "SortedIndexList"), entry, 0, (int)Rig.Field(h, "ParameterCount"));
            Assert.True(pos >= 0);
            // Pages hold six rows, so pos / 6 presses of the right key reach the entry's page; for
            // example, pos 14 takes two presses.
            for (int i = 0; i < pos / 6; i++) rig.Press(h, "pictureBoxRight");
            // Rows are 37 pixels apart below a top edge at 28, and the tap lands 10 pixels into
            // the row; pos 14 is row 2 of its page, so the tap is at y = 28 + 74 + 10 = 112.
            rig.Touch(h, 100, 28 + 37 * (pos % 6) + 10);
        }

        /// <summary>Opens the equivalence-gas choice, steps it to index with its arrow keys and confirms it.</summary>
        void ChooseEquiGas(FormMenu m, sbyte index)
        {
            rig.PressSlot(m, 4);
            FormScale s = rig.Wait<FormScale>();
            // At most six key presses: right while the current index is below the target, left
            // while above, stopping as soon as it matches.
            for (int i = 0; i < 6 && (sbyte)Rig.Field(s, "ActiveEquiGasIndex") != index; i++)
                rig.Press(s, (sbyte)Rig.Field(s, "ActiveEquiGasIndex") < index ? "buttonSub1Right" : "buttonSub1Left");
            Assert.Equal(index, (sbyte)Rig.Field(s, "ActiveEquiGasIndex"));
            Confirm(s);
        }
        #endregion

        [Fact]
        public void InfoPagesPageThroughAndReadTheirValuesFromTheDevice()
        {
            // The device's value for CMD0321 before the test, written back after each page that
            // changes it.
            double dip = rig.DeviceValue(321);
            FormMenu m = rig.OpenMenu(FormMenu.FormStatiMenu.Info);
            rig.PressSlot(m, 6);                                    // MS module
            FormInfo f = rig.Wait<FormInfo>();
            // The MS-module info has at least three pages (indices 0 to 2), so paging right is
            // possible.
            Assert.True((int)Rig.Field(f, "InfoPageMaxIndex") >= 2);
            rig.Press(f, "pictureBoxRight");
            Assert.Equal(1, (int)Rig.Field(f, "InfoPageIndex"));
            lock (rig.Device) { rig.Device.Model.Table.Get(321).SetNumber(0, 5); }
            Rig.WaitFor(() => Param.DIPswitchMSB.Val[0] == 5, 10);  // page 2 reads the DIP switch every 500 ms
            rig.Press(f, "pictureBoxLeft");
            Assert.Equal(0, (int)Rig.Field(f, "InfoPageIndex"));
            // A second press of the left key on the first page stays at index 0 and does not wrap.
            rig.Press(f, "pictureBoxLeft");
            Assert.Equal(0, (int)Rig.Field(f, "InfoPageIndex"));
            Closes(f);
            lock (rig.Device) { rig.Device.Model.Table.Get(321).SetNumber(0, dip); }

            rig.PressSlot(m, 5);                                    // RC page: no device values, gas-library version
            f = rig.Wait<FormInfo>();
            Assert.Equal(FormInfo.FormInfoPages.InfoRC, (FormInfo.FormInfoPages)Rig.Field(f, "FormVersion"));
            Closes(f);
            rig.CloseMenu(m);

            m = rig.OpenMenu(FormMenu.FormStatiMenu.MSB);           // MSB info: the two MSB pages of the MS module
            rig.PressSlot(m, 7);
            f = rig.Wait<FormInfo>();
            // Only pages 0 and 1 in the MSB info.
            Assert.Equal(1, (int)Rig.Field(f, "InfoPageMaxIndex"));
            rig.Press(f, "pictureBoxRight");
            lock (rig.Device) { rig.Device.Model.Table.Get(321).SetNumber(0, 6); }
            Rig.WaitFor(() => Param.DIPswitchMSB.Val[0] == 6, 10);
            Closes(f);
            lock (rig.Device) { rig.Device.Model.Table.Get(321).SetNumber(0, dip); }
            rig.CloseMenu(m);
        }

        [Fact]
        public void HistoryPagesShowTheRecordsTheDeviceKeeps()
        {
            lock (rig.Device)
            {
                foreach (int no in new[] { 41, 42 })
                    rig.Device.Model.GetType().GetMethod("AddErrHistory", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(rig.Device.Model, new object[] { "ERR", no });
            }
            FormMenu m = rig.OpenMenu(FormMenu.FormStatiMenu.History);
            FormHistory h = OpenHistory(m, 1);
            // the page lists from the last entry backwards: the newest first, the one before next
            Func<int, string> entry = back => Param.ParamErrHistory.GetErrWrnNumber(Param.ErrorHistory.ErrText[(Param.LastEntryErrorHistory.Val[0] + 16 - back) % 16]);
            // The error history is a ring of 16 slots; for example, with the last entry in slot 0,
            // back = 1 reads slot (0 + 16 - 1) % 16 = 15.
            Rig.WaitFor(() => entry(0).Contains("042") && entry(1).Contains("041"), 10);
            rig.Press(h, "pictureBoxRight");
            // One press of the right key moves the page number to 2.
            Assert.Equal(2, (int)Rig.Field(h, "HistoryPageNo"));
            Closes(h);

            h = OpenHistory(m, 2);
            Rig.WaitFor(() => Param.CalHistory.CalText.Any(t => (t ?? "").Contains("5.00E-08")), 10);   // the stand-in's first record; a calibration may have added newer ones
            Closes(h);
            h = OpenHistory(m, 3);
            Rig.WaitFor(() => Param.ParamTMPHistory.GetErrorText(Param.TMPErrorHistory.TMPText[0]).Contains("61"), 10);
            Closes(h);
            h = OpenHistory(m, 6);
            Rig.WaitFor(() => Param.MaintenanceHistory.MaintenanceText.Any(t => (t ?? "").Contains("Filter changed")), 10);   // the maintenance test may have added a newer one
            Closes(h);
            h = OpenHistory(m, 5);
            Rig.WaitFor(() => (int)Rig.Field(h, "HistoryPageMax") == 1, 10);   // no warning: one page, "no entry"
            Closes(h);
            rig.CloseMenu(m);
        }

        [Fact]
        public void HelpShowsTheTextPagesOfItsKey()
        {
            FormMenu m = rig.OpenMenu(FormMenu.FormStatiMenu.Parameter);
            FormHistory h = OpenHistory(m, 5);                     // parameter list; "?" on its first page
            rig.Press(h, "pictureBoxLeft");
            FormHelp help = rig.Wait<FormHelp>();
            string text = rig.Ui(() => ((Label)Rig.Field(help, "labelTextBox")).Text);
            // Only the first 14 characters of the help resource are compared with the start of the
            // shown text.
            Assert.StartsWith(StringRes.Get("HELP_PARA_LIST_01").Substring(0, 14), text);
            Closes(help);
            Closes(h);
            rig.CloseMenu(m);
        }

        [Fact]
        public void ParameterAccessTapCyclesUpToTheOwnLevelAndApplyStoresIt()
        {
            // The test needs a level of at least operator, so that some row is open to changes.
            FormMain.UserLevel own = FormMain.ActiveUserLevel;
            Assert.True(own >= FormMain.UserLevel.LEVEL1_OPERATOR);
            FormMenu m = rig.OpenMenu(FormMenu.FormStatiMenu.Parameter);
            FormHistory h = OpenHistory(m, 6);
            int[] sorted = (int[])Rig.Field(h, "SortedIndexList");
            FormMain.UserLevel[] levels = (FormMain.UserLevel[])Rig.Field(h, "TempParamAccessList");
            int count = (int)Rig.Field(h, "ParameterCount");
            // The first of up to six rows on the first page that the own level may change; First
            // throws when there is none.
            int row = Enumerable.Range(0, Math.Min(6, count)).First(i => levels[i] <= own);
            int entry = sorted[row];
            FormMain.UserLevel before = Param.GetParaAccess(entry, Param.AccessLevelForView.NO_VIEW);
            // Taps the row own + 2 times, enough to step through every level up to the own one,
            // and after each tap the level must not exceed it.
            for (int i = 0; i <= (int)own + 1; i++)
            {
                rig.Touch(h, 100, 28 + 37 * row + 10);
                Assert.True(levels[row] <= own);
            }
            // The level the row holds after the taps; it has to differ from the stored one, or
            // applying would show no change.
            FormMain.UserLevel chosen = levels[row];
            Assert.NotEqual(before, chosen);
            // A row above the own level is locked.
            int locked = Enumerable.Range(0, Math.Min(6, count)).FirstOrDefault(i => levels[i] > own);
            // FirstOrDefault gives 0 when no row is above the own level, so this check skips the
            // locked-row part in that case.
            if (levels[locked] > own)
            {
                FormMain.UserLevel l = levels[locked];
                rig.Touch(h, 100, 28 + 37 * locked + 10);
                Assert.Equal(l, levels[locked]);
            }
            // The middle key leaves the list, and the program asks with a message whether to apply
            // the changes.
            rig.Press(h, "pictureBoxMiddle");
            Assert.Contains(StringRes.Get("MSG_apply_changes"), rig.Acknowledge<FormMsg>());
            Rig.WaitFor(() => !rig.IsOpen<FormHistory>(), 10);
            try
            {
                Assert.Equal(chosen, Param.GetParaAccess(entry, Param.AccessLevelForView.NO_VIEW));
                // The applied level is stored in Settings.xml in the program's folder, as the
                // level's byte value.
                string xml = File.ReadAllText(Path.Combine(Rig.AppDir, "Settings.xml"));
                Assert.Contains("_UserLevel\" value=\"" + (byte)chosen + "\"", xml);
            }
            finally
            {
                // Set back in finally, on the UI thread, and written to the XML again, so a failed
                // assertion does not leave a changed access level behind.
                rig.Ui(() => { Param.SetParaAccess(entry, before); Settings.WriteSettingsToXml(); });
                rig.CloseMenu(m);
            }
        }

        /// <summary>
        /// Every list index 0..203 gives a name and a value, and an access level set through the
        /// list reads back the same (one name written, the same name read).
        /// </summary>
        [Fact]
        public void ParameterListEntriesHaveNameValueAndAConsistentAccessLevel()
        {
            string[] bad = rig.Ui(() =>
            {
                var faults = new System.Collections.Generic.List<string>();
                // Runs in one UI-thread call over the 204 list indices, gathering every fault so a
                // single failure does not hide the others.
                for (int i = 0; i < 204; i++)
                {
                    string name = Param.GetParaListName(i, false);
                    string value = Param.GetParaListValue(i, false);
                    if (string.IsNullOrEmpty(name) || name.StartsWith("?") || value == null)
                        faults.Add(i + " name/value '" + name + "' '" + value + "'");
                    FormMain.UserLevel before = Param.GetParaAccess(i, Param.AccessLevelForView.NO_VIEW);
                    // Indices whose level is 5 or more are skipped for the set-and-read check.
                    if ((int)before >= 5) continue;
                    // The level written is always different from the one read, supervisor or
                    // operator, so the read-back tests a real change; the old level is restored
                    // right after.
                    FormMain.UserLevel set = before == FormMain.UserLevel.LEVEL2_SUPERVISOR ? FormMain.UserLevel.LEVEL1_OPERATOR : FormMain.UserLevel.LEVEL2_SUPERVISOR;
                    Param.SetParaAccess(i, set);
                    FormMain.UserLevel after = Param.GetParaAccess(i, Param.AccessLevelForView.NO_VIEW);
                    Param.SetParaAccess(i, before);
                    if (after != set)
                        faults.Add(i + " " + name + ": set " + set + " read " + after);
                }
                return faults.ToArray();
            });
            Assert.Empty(bad);
        }

        [Fact]
        public void ParameterListTapOpensTheEntrysPage()
        {
            FormMenu m = rig.OpenMenu(FormMenu.FormStatiMenu.Main);
            FormHistory h = OpenHistory(m, 6);
            Assert.Equal(FormHistory.FormHistoryPages.ParameterList, (FormHistory.FormHistoryPages)Rig.Field(h, "FormVersion"));
            TapEntry(h, (int)Param.ParaListEntry.PAR_Trigger1);
            FormTrigLev t = rig.Wait<FormTrigLev>();
            Assert.Equal(FormTrigLev.FormTrigLevSettings.Trigger1, (FormTrigLev.FormTrigLevSettings)Rig.Field(t, "FormVersion"));
            Closes(t);
            Rig.WaitFor(() => !rig.IsOpen<FormMsg>(), 10);
            Closes(h);
            rig.CloseMenu(m);
        }

        [Fact]
        public void ResetOfAccessLevelsRestoresTheDefaults()
        {
            // Reset first, so def is the default level.
            rig.Ui(() => Settings.ResetSettingsAccessToDefault());
            FormMain.UserLevel def = Settings.TriggerMBARLS_UserLevel;
            // Changes the trigger's level to one that differs from the default, so the reset has
            // something to restore.
            rig.Ui(() => Settings.TriggerMBARLS_UserLevel = def == FormMain.UserLevel.LEVEL0_VIEWER ? FormMain.UserLevel.LEVEL2_SUPERVISOR : FormMain.UserLevel.LEVEL0_VIEWER);
            FormMenu m = rig.OpenMenu(FormMenu.FormStatiMenu.Parameter);
            rig.PressSlot(m, 7);
            FormScale s = rig.Wait<FormScale>();
            // This key starts the reset of the access levels; two messages follow, the question
            // and then the done note.
            rig.Press(s, "buttonSub3Right");
            rig.Acknowledge<FormMsg>();                              // confirm
            rig.Acknowledge<FormMsg>();                              // reset done
            Assert.Equal(def, Settings.TriggerMBARLS_UserLevel);

            // A value other than 0 put into CMD1161 beforehand, so seeing 0 shows that the handset
            // wrote it.
            lock (rig.Device) { rig.Device.Model.Table.Get(1161).SetNumber(0, 99); }
            rig.Press(s, "buttonSub2Right");
            rig.Acknowledge<FormMsg>();
            Rig.WaitFor(() => rig.DeviceValue(1161) == 0, 10);       // CMD1161: factory settings in LDS3000 mode
            // Waits briefly, then acknowledges any messages that are still open or arrive late.
            Thread.Sleep(300);
            while (rig.IsOpen<FormMsg>()) rig.Acknowledge<FormMsg>();
            Closes(s);
            rig.CloseMenu(m);
        }

        [Fact]
        public void GasLibraryPickFillsTheEquivalenceGasSlotAndChoosingItChangesTheDevice()
        {
            Assert.True(GasLibrary.GasList.Count > 1);
            FormMenu m = rig.OpenMenu(FormMenu.FormStatiMenu.EquivalenceLR);
            rig.PressSlot(m, 7);
            FormScale s = rig.Wait<FormScale>();
            rig.Press(s, "pictureBoxRight");                         // edit: the gas library
            FormHistory h = rig.Wait<FormHistory>();
            Assert.Equal(FormHistory.FormHistoryPages.GasLibrary, (FormHistory.FormHistoryPages)Rig.Field(h, "FormVersion"));
            rig.Touch(h, 100, 28 + 10);                              // the first gas
            Confirm(rig.Wait<FormTrigLev>());                        // its pressure
            Confirm(rig.Wait<FormScale>(except: s));                 // measuring gas mass
            Confirm(rig.Wait<FormTrigLev>());                        // percentage
            Confirm(rig.Wait<FormTrigLev>());                        // its pressure
            Rig.WaitFor(() => !rig.IsOpen<FormHistory>(), 10);
            // The settings slot the gas library filled; its entry in EquivalenceGasList is checked
            // against the first library gas.
            int slot = (int)(byte)Rig.Field(s, "EquiGasIndexSav");
            UserEquivalenceGasInfo g = Settings.EquivalenceGasList[slot];
            Assert.Equal(GasLibrary.GasList[0].GasName, g.EquivalenceGasName);
            Closes(s);

            // Choosing the gas writes its factor, molar mass, mass and percentage; the device flags
            // the change with its reasons and the handset reads the values again (FormMain.DeviceEvents.cs).
            int idx = Param.GetMassArrayIndexFromValue(g.MeasuringGasMass);
            // The reason bits are cleared, so the bit awaited below can only come from this
            // choice.
            rig.Ui(() => Param.ValueChangedReason.Val[0] = 0);
            // The chooser's index counts from one above the list slot.
            ChooseEquiGas(m, (sbyte)(slot + 1));
            // The device's CMD0469 value at the index of the gas's measuring mass must reach the
            // gas's factor.
            Rig.WaitFor(() => Math.Abs(rig.DeviceValue(469, idx) - g.EquivalenceFactor) < 1e-4, 10);
            Rig.WaitFor(() => (Param.ValueChangedReason.Val[0] & (1u << (int)Param.ValueChangedReasonValues.ValueChanged_EquiGasFactor)) != 0, 10);
            // the main screen's equivalence-gas labels (shown while a sniffer measures)
            Rig.WaitFor(() => rig.Ui(() => ((Label)Rig.Field(rig.Main, "labelEquiLRenabled")).Text) == g.EquivalenceGasName, 10);
            Assert.StartsWith("F=", rig.Ui(() => ((Label)Rig.Field(rig.Main, "labelEquiLRinfo")).Text));

            // The lowest index switches the equivalence gas off, after which the device's factor
            // is 1 again.
            ChooseEquiGas(m, Settings.EquivalenceGasIndex_Min);    // switched off: factor 1 again
            Rig.WaitFor(() => rig.DeviceValue(469, idx) == 1, 10);
            rig.CloseMenu(m);
        }

        /// <summary>Factor = (pE² - 1) / (pM² - 1) / viscosity; pressures of 1 or less and a viscosity of 0 or less are not taken.</summary>
        [Fact]
        public void EquivalenceFactorRule()
        {
            UserEquivalenceGasInfo g = new UserEquivalenceGasInfo();
            // A new gas has factor 1.
            Assert.Equal(1.0f, g.EquivalenceFactor);
            g.PressureEquivalenceGas = 3;
            g.ViscosityFactor = 2;
            // (3² - 1) = 8 over 3, and divided by the viscosity 2; the divisor 3 is the default
            // measuring-gas term.
            Assert.Equal(8f / 3f / 2f, g.EquivalenceFactor, 5);
            g.PressureMeasuringGas = 1;                              // ignored
            g.ViscosityFactor = 0;                                   // ignored
            Assert.Equal(8f / 3f / 2f, g.EquivalenceFactor, 5);
            UserEquivalenceGasInfo c = new UserEquivalenceGasInfo();
            // Copy carries the pressures and viscosity over, so the copy gives the same factor.
            c.Copy(g);
            Assert.Equal(g.EquivalenceFactor, c.EquivalenceFactor, 5);
        }

        [Fact]
        public void FavouritesConfigureFromSupervisorOn()
        {
            // Precondition: the active level is at least supervisor, as configuring favourites
            // needs.
            Assert.True(FormMain.ActiveUserLevel >= FormMain.UserLevel.LEVEL2_SUPERVISOR);
            Favorite.FavoriteFunction f1 = Favorite.Fav1Function;
            FormMenu m = rig.OpenMenu(FormMenu.FormStatiMenu.Settings);
            rig.PressSlot(m, 3);
            FormFavoriten f = rig.Wait<FormFavoriten>();
            // Changes the first favourite, and the right key confirms and closes the form.
            rig.Press(f, "buttonSub1Right");
            rig.Press(f, "pictureBoxRight");
            Rig.WaitFor(() => !rig.IsOpen<FormFavoriten>(), 10);
            Assert.NotEqual(f1, Favorite.Fav1Function);
            // Puts the first favourite back on the UI thread and leaves the other two as they are.
            rig.Ui(() => Favorite.ChangeFavorites(f1, Favorite.Fav2Function, Favorite.Fav3Function, true, Favorite.FavoriteModes.USER));
            rig.CloseMenu(m);
        }
    }
}
