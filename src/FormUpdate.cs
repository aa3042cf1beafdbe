using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;


namespace LDS3000RC
{
    /// <summary>
    /// Software updates from the USB stick ("\Hard Disk"), opened by the menu's update entries:
    /// the handset program (RC), the firmware of the MS board (MSB) and of the IO module, and the
    /// gas library. MSB and IO images are checked by FormMain (header: LoadCheckHeaderBinFile,
    /// page CRCs: LoadBinFile) and flashed by FormMain.FlashCortex, which timerCom drives; its
    /// result comes back through UpdateState (FormMain.ErrorViewAndStatus.cs).
    /// </summary>
    public class FormUpdate : System.Windows.Forms.Form
    {
        public enum UpdateTargets
        {
            RC,
            MSB,
            IO,
            GasLibrary
        }

        public enum UpdateStates
        {
            IDLE,
            NO_UPDATE_FILE,
            FILE_CHECK_FAIL,
            UPDATE_READY,
            UPDATE_RUNNING,
            UPDATE_OK,
            UPDATE_FAIL
        }

        /// <summary>
        /// State of the last update; FormMain sets UPDATE_OK or UPDATE_FAIL when a flash run ends.
        /// </summary>
        public static UpdateStates UpdateState = UpdateStates.IDLE;

        /// <summary>
        /// The handset program on the stick: an executable with the assembly name of this
        /// program.
        /// </summary>
        public const string RCSearchPattern = "LDS3000RC*.exe";
        private const string USBPath = "\\Hard Disk\\";

        /// <summary>
        /// An empty string and null mean that nothing was found; CheckForUpdateFiles clears and
        /// refills these on every run.
        /// </summary>
        private static string RCUpdateFile = "";
        private static Version RCUpdateVersion = null;
        private static string GasLibUpdateFile = "";
        private static int GasLibUpdateMajor = 0;
        private static int GasLibUpdateMinor = 0;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelCaption;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.PictureBox pictureBoxProgress;
        private System.Windows.Forms.PictureBox pictureBoxMiddle;
        private System.Windows.Forms.PictureBox pictureBoxRight;
        private System.Windows.Forms.Timer timerUpdate;

        private FormMain frmMain;
        private UpdateTargets Target;
        private bool bUpdateStarted = false;

        #region available updates
        /// <summary>
        /// Looks for the RC program and the gas library on the stick. MSB and IO images are looked
        /// for by FormMain.CheckForUpdateFiles.
        /// </summary>
        public static void CheckForUpdateFiles()
        {
            ResetAvailableUpdates();
            if (!Directory.Exists(USBPath))
            {
                return;
            }

            // RC: an executable whose assembly is this program
            try
            {
                string myName = Assembly.GetExecutingAssembly().GetName().Name;
                // The first file whose assembly name matches wins; a file that is not an assembly
                // throws in GetAssemblyName and is skipped by the inner catch.
                foreach (string file in Directory.GetFiles(USBPath, RCSearchPattern))
                {
                    try
                    {
                        AssemblyName an = AssemblyName.GetAssemblyName(file);
                        if (an.Name == myName)
                        {
                            RCUpdateFile = file;
                            RCUpdateVersion = an.Version;
                            break;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }

            // Gas library: root <GasLibrary Version="M.m">; version 0.0 counts as none, as for the
            // installed library (GasLibrary.GetGasLibraryVersion)
            try
            {
                // USBPath ends in a backslash, so plain concatenation gives a full path.
                string file = USBPath + Program.GasLibraryName;
                if (File.Exists(file))
                {
                    int major, minor;
                    using (StreamReader sr = new StreamReader(file))
                    {
                        GasLibrary.ReadVersion(XmlReader.Create(sr), out major, out minor);
                    }
                    if (major != 0 || minor != 0)
                    {
                        GasLibUpdateFile = file;
                        GasLibUpdateMajor = major;
                        GasLibUpdateMinor = minor;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stick removed: nothing to update any more. A flash run keeps its state.
        /// </summary>
        public static void ResetAvailableUpdates()
        {
            RCUpdateFile = "";
            RCUpdateVersion = null;
            GasLibUpdateFile = "";
            GasLibUpdateMajor = 0;
            GasLibUpdateMinor = 0;
            // Setting IDLE during a flash would stop timerUpdate_Tick from reporting the result,
            // because it only converts UPDATE_RUNNING.
            if (UpdateState != UpdateStates.UPDATE_RUNNING)
            {
                UpdateState = UpdateStates.IDLE;
            }
        }
        #endregion

        #region FormularImplementierung
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelCaption = new System.Windows.Forms.Label();
            this.labelInfo = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.pictureBoxProgress = new System.Windows.Forms.PictureBox();
            this.pictureBoxMiddle = new System.Windows.Forms.PictureBox();
            this.pictureBoxRight = new System.Windows.Forms.PictureBox();
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labelCaption
            // 
            this.labelCaption.Location = new System.Drawing.Point(0, 0);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(240, 25);
            this.labelCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new System.Drawing.Point(5, 34);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(230, 150);
            this.labelInfo.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(5, 188);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(230, 40);
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBoxProgress
            // 
            this.pictureBoxProgress.Location = new System.Drawing.Point(10, 232);
            this.pictureBoxProgress.Name = "pictureBoxProgress";
            this.pictureBoxProgress.Size = new System.Drawing.Size(220, 16);
            this.pictureBoxProgress.Visible = false;
            this.pictureBoxProgress.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxProgress_Paint);
            // 
            // pictureBoxMiddle
            // 
            this.pictureBoxMiddle.Location = new System.Drawing.Point(80, 260);
            this.pictureBoxMiddle.Name = "pictureBoxMiddle";
            this.pictureBoxMiddle.Size = new System.Drawing.Size(80, 60);
            this.pictureBoxMiddle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
            this.pictureBoxMiddle.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
            this.pictureBoxMiddle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
            // 
            // pictureBoxRight
            // 
            this.pictureBoxRight.Location = new System.Drawing.Point(160, 260);
            this.pictureBoxRight.Name = "pictureBoxRight";
            this.pictureBoxRight.Size = new System.Drawing.Size(80, 60);
            this.pictureBoxRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
            this.pictureBoxRight.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
            this.pictureBoxRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
            // 
            // timerUpdate
            // 
            this.timerUpdate.Interval = 200;
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            // 
            // FormUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.labelCaption);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.pictureBoxProgress);
            this.Controls.Add(this.pictureBoxMiddle);
            this.Controls.Add(this.pictureBoxRight);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormUpdate";
            this.Text = "FormUpdate";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormUpdate_Paint);
            this.Closed += new System.EventHandler(this.FormUpdate_Closed);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Shows what the stick holds for target and, on OK, runs the update. DialogResult is OK
        /// after an update has been started.
        /// </summary>
        public FormUpdate(FormMain f, UpdateTargets target)
        {
            // Layout stays suspended until fonts and texts are set, and is resumed at the end of
            // the constructor.
            this.SuspendLayout();
            InitializeComponent();
            this.BackColor = Program.BackgroundColor;
            pictureBoxMiddle.Image = Program.MeasButtonMiddle; pictureBoxMiddle.Tag = false;
            pictureBoxRight.Image = Program.MeasButtonRight; pictureBoxRight.Tag = false;
            labelCaption.Font = Program.drawFont_Reg[(int)Program.fsize.pt12];
            labelCaption.ForeColor = Program.CaptionColor;
            labelInfo.Font = Program.drawFont_Reg[(int)Program.fsize.pt10];
            labelInfo.ForeColor = Program.CaptionColor;
            labelStatus.Font = Program.drawFont_Bold[(int)Program.fsize.pt10];
            labelStatus.ForeColor = Program.CaptionColor;

            frmMain = f;
            // Counted down again in FormUpdate_Closed.
            FormMain.FormCounter++;
            Target = target;

            switch (target)
            {
                case UpdateTargets.RC: labelCaption.Text = StringRes.Get("Update") + " " + StringRes.Get("RemoteControl_btn"); break;
                case UpdateTargets.MSB: labelCaption.Text = StringRes.Get("Update") + " " + StringRes.Get("MSB"); break;
                case UpdateTargets.IO: labelCaption.Text = StringRes.Get("Update") + " " + StringRes.Get("IO_Modul_btn"); break;
                case UpdateTargets.GasLibrary: labelCaption.Text = StringRes.Get("Update") + " " + StringRes.Get("GasLibrary_btn"); break;
            }

            // While a flash runs, CheckFiles is skipped because it would overwrite UPDATE_RUNNING
            // with NO_UPDATE_FILE or UPDATE_READY.
            if (UpdateState != UpdateStates.UPDATE_RUNNING)
            {
                CheckFiles();
            }
            ShowState();
            this.ResumeLayout();
        }

        #region check
        /// <summary>
        /// Looks at the stick again and shows the file found with its version next to the
        /// installed one.
        /// </summary>
        private void CheckFiles()
        {
            if (!Directory.Exists(USBPath))
            {
                UpdateState = UpdateStates.NO_UPDATE_FILE;
                labelInfo.Text = StringRes.Get("MSG_Stick_not_connected");
                return;
            }

            string file = "";
            string fileVersion = "";
            string installedVersion = "";
            int compare = 0;
            bool versionValid = true;

            switch (Target)
            {
                case UpdateTargets.RC:
                    CheckForUpdateFiles();
                    if (RCUpdateFile != "")
                    {
                        file = RCUpdateFile;
                        fileVersion = RCUpdateVersion.ToString();
                        installedVersion = Program.GetMyVersion();
                        compare = RCUpdateVersion.CompareTo(Program.myVersion);
                    }
                    break;

                case UpdateTargets.GasLibrary:
                    CheckForUpdateFiles();
                    if (GasLibUpdateFile != "")
                    {
                        file = GasLibUpdateFile;
                        // Minor is padded to two digits, so 2.5 is shown as 2.05.
                        fileVersion = string.Format("{0}.{1:00}", GasLibUpdateMajor, GasLibUpdateMinor);
                        installedVersion = GasLibrary.GetGasLibraryVersion();
                        // Major decides first: a file of 3.01 against an installed 2.10 is an
                        // upgrade even though 1 < 10.
                        compare = (GasLibUpdateMajor != GasLibrary.GasLibraryVersionMajor)
                            ? GasLibUpdateMajor.CompareTo(GasLibrary.GasLibraryVersionMajor)
                            : GasLibUpdateMinor.CompareTo(GasLibrary.GasLibraryVersionMinor);
                        // An installed library of 0.0 counts as none, so no upgrade or downgrade
                        // verdict is shown.
                        versionValid = GasLibrary.GasLibraryVersionMajor != 0 || GasLibrary.GasLibraryVersionMinor != 0;
                    }
                    break;

                case UpdateTargets.MSB:
                case UpdateTargets.IO:
                    FormMain.Device dev = (Target == UpdateTargets.MSB) ? FormMain.Device.MSB : FormMain.Device.IO1000;
                    // Header check of the images on the stick (LoadCheckHeaderBinFile)
                    FormMain.CheckForUpdateFiles();
                    if (FormMain.IsUpdateAvailable(dev))
                    {
                        FormMain.Firmwarestruct fw = FormMain.Firmware[(int)dev];
                        file = fw.Filename;
                        fileVersion = string.Format("{0}.{1:00}.{2:00}", fw.Major, fw.Minor, fw.Build);
                        Param.ParamUInt8 sw = (Target == UpdateTargets.MSB) ? Param.SWVersionMSB : Param.SWVersionIO;
                        // Without a consistent installed version there is nothing to compare: "-"
                        // is shown with no verdict, yet the update is still offered.
                        if (sw.bConsistent)
                        {
                            // Packs major, minor and build into one number so a single compare
                            // orders all three, e.g. 2.13.4 gives 2013004; the order holds while
                            // minor and build stay below 1000.
                            int installed = sw.Val[0] * 1000000 + sw.Val[1] * 1000 + sw.Val[2];
                            installedVersion = string.Format("{0}.{1:00}.{2:00}", sw.Val[0], sw.Val[1], sw.Val[2]);
                            compare = fw.Version.CompareTo(installed);
                        }
                        else
                        {
                            installedVersion = "-";
                            versionValid = false;
                        }
                    }
                    break;
            }

            if (file == "")
            {
                UpdateState = UpdateStates.NO_UPDATE_FILE;
                labelInfo.Text = StringRes.Get("NotAvailable");
                return;
            }

            string verdict;
            if (!versionValid) verdict = "";
            else if (compare > 0) verdict = StringRes.Get("MSG_UpgradeVersion") + " " + fileVersion;
            else if (compare < 0) verdict = StringRes.Get("MSG_DowngradeVersion") + " " + fileVersion;
            else verdict = StringRes.Get("MSG_SameVersion");

            labelInfo.Text = StringRes.Get("VersionInfoFromFile") + "\n" +
                Path.GetFileName(file) + "\n\n" +
                StringRes.Get("New") + ": " + fileVersion + "\n" +
                StringRes.Get("Old") + ": " + installedVersion + "\n\n" +
                verdict;
            // UPDATE_READY is the only state in which OK calls StartUpdate.
            UpdateState = UpdateStates.UPDATE_READY;
        }
        #endregion

        #region update
        private void StartUpdate()
        {
            switch (Target)
            {
                case UpdateTargets.MSB:
                case UpdateTargets.IO:
                    StartFlash((Target == UpdateTargets.MSB) ? FormMain.Device.MSB : FormMain.Device.IO1000);
                    break;
                case UpdateTargets.RC:
                    // The running program file itself is replaced; the new one is loaded by the
                    // restart at the end of CopyAndRestart.
                    CopyAndRestart(RCUpdateFile, Assembly.GetExecutingAssembly().Location);
                    break;
                case UpdateTargets.GasLibrary:
                    CopyAndRestart(GasLibUpdateFile, Path.Combine(Program.ApplicationPath, Program.GasLibraryName));
                    break;
            }
            ShowState();
        }

        /// <summary>
        /// Checks the page CRCs of the image (LoadBinFile), copies it to the program folder
        /// (CopyFileToFlash) and starts FlashCortex; timerCom runs it and sets UpdateState.
        /// The MS board is reached by the bootloader's ESC sequence, the IO module through the
        /// detector's tunnel command.
        /// </summary>
        private void StartFlash(FormMain.Device dev)
        {
            // With a flash already running nothing changes and UpdateState stays UPDATE_READY;
            // ShowState then keeps OK disabled through FlashCortexFlag.
            if (FormMain.FlashCortexFlag)
            {
                return;
            }
            // CopyFileToFlash runs only when LoadBinFile has accepted the page CRCs.
            if (!FormMain.LoadBinFile(dev) || !FormMain.CopyFileToFlash(dev))
            {
                UpdateState = UpdateStates.FILE_CHECK_FAIL;
                FormMsg.ShowBox(StringRes.Get("Error"), StringRes.Get("MSG_FlashUpdateFAIL"), false);
                return;
            }

            FormMain.FlashCortexConfiguration cfg = new FormMain.FlashCortexConfiguration();
            cfg.UseESCSequence = (dev == FormMain.Device.MSB);
            cfg.NoTunnelCommand = false;
            cfg.NoStartBootloaderCommand = false;

            // FlashDevice and a fresh UNKNOWN result are set before FlashCortex starts, so
            // timerUpdate_Tick never takes the result of an earlier run as this one's.
            FormMain.FlashDevice = dev;
            FormMain.FlashResult = FormMain.FlashCortexResults.UNKNOWN;
            // UPDATE_RUNNING must be set before the ShowState call in StartUpdate, which starts
            // timerUpdate only in that state; it also makes the constructor and
            // ResetAvailableUpdates leave the state alone.
            UpdateState = UpdateStates.UPDATE_RUNNING;
            bUpdateStarted = true;
            frmMain.FlashCortex(true, cfg);
        }

        /// <summary>
        /// RC program and gas library: the file on the stick replaces the one in use (the old
        /// one is kept as .bak and put back on failure), then the program restarts to load it.
        /// </summary>
        private void CopyAndRestart(string source, string dest)
        {
            string bak = dest + ".bak";
            bool moved = false;
            try
            {
                // File.Move fails when its target exists, so a .bak left by an earlier update is
                // removed first.
                if (File.Exists(bak)) File.Delete(bak);
                if (File.Exists(dest))
                {
                    // Moving rather than copying frees dest for File.Copy and keeps the old file
                    // whole for the rollback below.
                    File.Move(dest, bak);
                    moved = true;
                }
                File.Copy(source, dest, true);
            }
            catch
            {
                try
                {
                    // Only a file that was moved away is put back; the partial copy at dest is
                    // deleted first so that File.Move can succeed.
                    if (moved)
                    {
                        if (File.Exists(dest)) File.Delete(dest);
                        File.Move(bak, dest);
                    }
                }
                catch
                {
                }
                // If the rollback itself fails, the update still ends as UPDATE_FAIL.
                UpdateState = UpdateStates.UPDATE_FAIL;
                FormMsg.ShowBox(StringRes.Get("Error"), StringRes.Get("MSG_FlashUpdateFAIL"), false);
                return;
            }

            UpdateState = UpdateStates.UPDATE_OK;
            bUpdateStarted = true;
            FormMsg.ShowBox(StringRes.Get("Message"), StringRes.Get("MSG_FlashUpdateOK"), false);
            // Settings are written before the restart so that changes made in this session survive
            // it.
            Settings.WriteSettingsToXml();
            Program.RestartApplication();
        }
        #endregion

        #region view
        private void ShowState()
        {
            bool running = (UpdateState == UpdateStates.UPDATE_RUNNING);
            pictureBoxProgress.Visible = running;
            pictureBoxMiddle.Enabled = !running;
            // OK is enabled only when a file is ready and no flash is in progress.
            pictureBoxRight.Enabled = (UpdateState == UpdateStates.UPDATE_READY) && !FormMain.FlashCortexFlag;

            switch (UpdateState)
            {
                case UpdateStates.UPDATE_RUNNING:
                    labelStatus.Text = StringRes.Get("MSG_Please_wait");
                    // The timer switches itself off in timerUpdate_Tick once the run is over.
                    timerUpdate.Enabled = true;
                    break;
                case UpdateStates.UPDATE_OK:
                    labelStatus.Text = StringRes.Get("MSG_FlashUpdateOK");
                    break;
                case UpdateStates.UPDATE_FAIL:
                case UpdateStates.FILE_CHECK_FAIL:
                    labelStatus.Text = StringRes.Get("MSG_FlashUpdateFAIL");
                    break;
                default:
                    labelStatus.Text = "";
                    break;
            }
            pictureBoxMiddle.Refresh();
            pictureBoxRight.Refresh();
            pictureBoxProgress.Refresh();
        }

        private void timerUpdate_Tick(object sender, System.EventArgs e)
        {
            // FlashCortexFlag stays set for the whole run; meanwhile only the progress bar is
            // repainted.
            if (UpdateState == UpdateStates.UPDATE_RUNNING && FormMain.FlashCortexFlag)
            {
                pictureBoxProgress.Refresh();
                return;
            }
            // Run over: FormMain has reported the result.
            timerUpdate.Enabled = false;
            // A state already set elsewhere, such as UPDATE_OK or UPDATE_FAIL from FormMain, is
            // kept as it is.
            if (UpdateState == UpdateStates.UPDATE_RUNNING)
            {
                // Any result other than OK, UNKNOWN included, counts as a failure.
                UpdateState = (FormMain.FlashResult == FormMain.FlashCortexResults.OK) ? UpdateStates.UPDATE_OK : UpdateStates.UPDATE_FAIL;
            }
            ShowState();
        }

        private void pictureBoxProgress_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            // FlashUpdateProgressCortex runs from 10 to 1000.
            int progress = Math.Max(0, Math.Min(1000, FormMain.FlashUpdateProgressCortex));
            int w = (p.Width - 2) * progress / 1000;
            e.Graphics.FillRectangle(Program.SB_PanelBackground, 0, 0, p.Width - 1, p.Height - 1);
            e.Graphics.FillRectangle(Program.SB_ProgressBar, 1, 1, w, p.Height - 2);
            e.Graphics.DrawRectangle(Program.Pen_CaptionColor, 0, 0, p.Width - 1, p.Height - 1);
        }

        private void FormUpdate_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Double separator lines under the caption and just above the button row, which starts
            // at y 260.
            e.Graphics.DrawLine(Program.Pen_CaptionColor, 0, 27, 239, 27); e.Graphics.DrawLine(Program.Pen_Black, 0, 28, 239, 28);
            e.Graphics.DrawLine(Program.Pen_CaptionColor, 0, 258, 239, 258); e.Graphics.DrawLine(Program.Pen_Black, 0, 259, 239, 259);
        }

        private void pictureBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            // Tag holds the pressed flag set by MouseDown and MouseUp; anything that is not a bool
            // counts as not pressed.
            bool pressed = (p.Tag is bool) && (bool)p.Tag;
            SolidBrush b = Program.SB_Disabled;
            if (p.Enabled)
            {
                if (pressed) b = (p == pictureBoxMiddle) ? Program.SB_Red : Program.SB_Green;
                else b = Program.SB_ButtonText;
            }
            int X = p.Width / 2;
            int Y = p.Height / 2;
            string txt = "X";
            if (p == pictureBoxRight) { X = X - 10; txt = "OK"; }

            Program.fsize sz = Program.CalculateFontSize(e.Graphics, Program.drawFont_Bold, Program.fsize.pt16, txt, 50);
            // While the button is pressed, the text is drawn in the next fsize member.
            if (pressed) sz = (Program.fsize)((int)sz + 1);
            Font f = Program.drawFont_Bold[(int)sz];
            // The shadow is drawn first, one pixel down and to the right, so the text lies on top
            // of it.
            e.Graphics.DrawString(txt, f, Program.SB_ButtonTextShadow, X + 1, Y + 1, Program.strFormatCenterCenter);
            e.Graphics.DrawString(txt, f, b, X, Y, Program.strFormatCenterCenter);
        }

        private void pictureBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            p.Tag = true;
            p.Image = (p == pictureBoxMiddle) ? Program.MeasButtonMiddleHL : Program.MeasButtonRightHL;
            p.Refresh();
        }

        private void pictureBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            p.Tag = false;
            if (p == pictureBoxMiddle)
            {
                p.Image = Program.MeasButtonMiddle;
                // The form cannot be closed while a flash runs.
                if (UpdateState == UpdateStates.UPDATE_RUNNING) { p.Refresh(); return; }
                // OK tells the caller that an update was started, even if it then failed.
                this.DialogResult = bUpdateStarted ? DialogResult.OK : DialogResult.Cancel;
                this.Close();
            }
            else
            {
                p.Image = Program.MeasButtonRight;
                p.Refresh();
                if (UpdateState == UpdateStates.UPDATE_READY)
                {
                    StartUpdate();
                }
            }
        }

        private void FormUpdate_Closed(object sender, System.EventArgs e)
        {
            timerUpdate.Enabled = false;
            // The guard keeps FormCounter from going below zero.
            if (FormMain.FormCounter > 0)
            {
                FormMain.FormCounter--;
            }
        }
        #endregion
    }
}
