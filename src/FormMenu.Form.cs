using System;
using System.Drawing;
using System.Windows.Forms;


namespace LDS3000RC
{
    /// <summary>
    /// The menu form: shows one page of the static menu table (FormMenu.cs) with its caption and
    /// eight buttons, and runs what a button stands for. A button either opens another form with
    /// its parameter (Program.FormTypes), moves to another menu page, or runs one of the action
    /// codes of FormStatiMenu (Close and above).
    /// </summary>
    public partial class FormMenu : Form
    {
        /// <summary>
        /// Number of pages in the menu table.
        /// </summary>
        public const int MENU_COUNT = (int)FormStatiMenu.FormStatiMenuMax;

        /// <summary>
        /// Buttons per page. Slots 0..3 form the left column, slots 4..7 the right column, so
        /// slot n and slot n + 4 share a row (e.g. "Time" and "Date", "PressureMin" and
        /// "PressureMax").
        /// </summary>
        public const int BUTTON_COUNT = 8;

        /// <summary>
        /// Parameter of an empty slot. Compared by reference; the value itself has no meaning.
        /// </summary>
        public static readonly object ENTRY_NOT_USED = new object();

        /// <summary>
        /// Parameter of a button whose target form takes no parameter (FormTest).
        /// </summary>
        public static readonly object NO_PARAMETER_USED = new object();

        /// <summary>
        /// The menu table, indexed by FormStatiMenu 0..MENU_COUNT-1. Built once by the static
        /// constructor in FormMenu.cs.
        /// </summary>
        private static MenuEntry[] MenuEntryList;

        private const int BUTTON_WIDTH = 114;
        private const int BUTTON_HEIGHT = 62;
        private const int BUTTON_X0 = 4;
        private const int BUTTON_X1 = 122;
        private const int BUTTON_Y0 = 34;
        private const int BUTTON_ROW_PITCH = 71;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelCaption;
        private System.Windows.Forms.PictureBox[] buttonMenu = new System.Windows.Forms.PictureBox[BUTTON_COUNT];

        private FormMain frmMain;

        /// <summary>
        /// The page shown now.
        /// </summary>
        private FormStatiMenu ActualMenu;

        /// <summary>
        /// The page the form was opened with, and what "Back" on that page does: Nothing means
        /// the normal way up the table, Close closes the form, a page number moves to that page.
        /// </summary>
        private FormStatiMenu StartMenu;
        private FormStatiMenu ExitMenu;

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
            this.labelCaption = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelCaption
            // 
            this.labelCaption.Location = new System.Drawing.Point(30, 0);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(180, 25);
            this.labelCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelCaption.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.labelCaption);
            // 
            // buttonMenu0 .. buttonMenu7
            // 
            for (int i = 0; i < BUTTON_COUNT; i++)
            {
                PictureBox p = new System.Windows.Forms.PictureBox();
                p.Name = "buttonMenu" + i;
                p.Location = new System.Drawing.Point(i < 4 ? BUTTON_X0 : BUTTON_X1, BUTTON_Y0 + (i % 4) * BUTTON_ROW_PITCH);
                p.Size = new System.Drawing.Size(BUTTON_WIDTH, BUTTON_HEIGHT);
                p.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                p.Tag = false;
                p.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMenu_MouseDown);
                p.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonMenu_MouseUp);
                p.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonMenu_Paint);
                this.buttonMenu[i] = p;
                this.Controls.Add(p);
            }
            // 
            // FormMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FormMenu";
            this.Text = "FormMenu";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormMenu_Paint);
            this.Closed += new System.EventHandler(this.FormMenu_Closed);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Opens the menu at page. onExit tells what Back on that first page does: Nothing walks
        /// up the table as usual (main screen's menu key), Close closes the menu (favourites).
        /// </summary>
        public FormMenu(FormMain f, FormStatiMenu page, FormStatiMenu onExit)
        {
            this.SuspendLayout();
            InitializeComponent();
            this.BackColor = Program.BackgroundColor;
            labelCaption.Font = Program.drawFont_Reg[(int)Program.fsize.pt12];
            labelCaption.ForeColor = Program.CaptionColor;

            frmMain = f;
            // Balanced by FormMenu_Closed.
            FormMain.FormCounter++;

            StartMenu = page;
            ExitMenu = onExit;
            // A start outside the page range falls back to the main page.
            if ((int)page < 0 || (int)page >= MENU_COUNT)
            {
                StartMenu = FormStatiMenu.Main;
            }
            ShowMenu(StartMenu);
            this.ResumeLayout();
        }

        #region page view
        /// <summary>
        /// Shows page: caption and the visible buttons. A slot is hidden if it is empty or its
        /// Show predicate says so.
        /// </summary>
        private void ShowMenu(FormStatiMenu page)
        {
            ActualMenu = page;
            MenuEntry entry = MenuEntryList[(int)page];

            labelCaption.Text = StringRes.Get(entry.Header);

            for (int i = 0; i < BUTTON_COUNT; i++)
            {
                PictureBox p = buttonMenu[i];
                p.Tag = false;
                p.Image = Program.MenuButton;
                p.Visible = IsButtonShown(GetButton(page, i));
                p.Invalidate();
            }
            this.Invalidate();
        }

        private static MenuButton GetButton(FormStatiMenu page, int slot)
        {
            MenuEntry entry = MenuEntryList[(int)page];
            if (entry == null || entry.MenuButtons == null || slot >= entry.MenuButtons.Length)
            {
                return null;
            }
            return entry.MenuButtons[slot];
        }

        private static bool IsButtonShown(MenuButton btn)
        {
            if (btn == null) return false;
            if (btn.DestFormType == Program.FormTypes.None) return false;
            if (btn.DestFormParameter == ENTRY_NOT_USED) return false;
            if (btn.IsButtonVisible == null) return true;
            return btn.IsButtonVisible();
        }

        /// <summary>
        /// Button label: the mass buttons show the gas names on Arnova (Param.GetMassButtonText),
        /// every other text is a resource key.
        /// </summary>
        private static string GetButtonText(MenuButton btn)
        {
            switch (btn.Text)
            {
                case "Mass2":
                case "Mass3":
                case "Mass4":
                    return Param.GetMassButtonText(btn.Text);
                default:
                    return StringRes.Get(btn.Text);
            }
        }

        private void FormMenu_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            this.SuspendLayout();
            // Menu symbol left of the caption
            Program.DrawMenu(e, 15, 13, Program.Pen_CaptionColor, Program.SB_Caption);
            // Caption line
            e.Graphics.DrawLine(Program.Pen_CaptionColor, 0, 27, 239, 27); e.Graphics.DrawLine(Program.Pen_Black, 0, 28, 239, 28);
            this.ResumeLayout();
        }

        private void buttonMenu_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            int slot = Array.IndexOf(buttonMenu, p);
            MenuButton btn = GetButton(ActualMenu, slot);
            if (btn == null) return;

            string txt = GetButtonText(btn);
            if (String.IsNullOrEmpty(txt)) return;

            bool pressed = (p.Tag is bool) && (bool)p.Tag;
            SolidBrush b = p.Enabled ? (pressed ? Program.SB_Highlight : Program.SB_ButtonText) : Program.SB_Disabled;

            // Largest size from pt12 down at which the text fits into two lines of the button.
            int maxWidth = p.Width - 10;
            Program.fsize sz = Program.CalculateFontSize(e.Graphics, Program.drawFont_Bold, Program.fsize.pt12, txt, maxWidth, 2);
            Font f = Program.drawFont_Bold[(int)sz];
            RectangleF rcShadow = new RectangleF(6, 3, maxWidth, p.Height - 4);
            RectangleF rcText = new RectangleF(5, 2, maxWidth, p.Height - 4);
            e.Graphics.DrawString(txt, f, Program.SB_ButtonTextShadow, rcShadow, Program.strFormatCenterCenter);
            e.Graphics.DrawString(txt, f, b, rcText, Program.strFormatCenterCenter);
        }

        private void buttonMenu_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            p.Tag = true;
            p.Image = Program.MenuButtonHL;
            p.Refresh();
        }

        private void buttonMenu_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            bool wasPressed = (p.Tag is bool) && (bool)p.Tag;
            p.Tag = false;
            p.Image = Program.MenuButton;
            p.Refresh();

            // Released outside the button: nothing happens.
            if (!wasPressed || e.X < 0 || e.Y < 0 || e.X >= p.Width || e.Y >= p.Height)
            {
                return;
            }
            ExecuteButton(Array.IndexOf(buttonMenu, p));
        }

        private void FormMenu_Closed(object sender, System.EventArgs e)
        {
            if (FormMain.FormCounter > 0)
            {
                FormMain.FormCounter--;
            }
        }
        #endregion

        #region dispatcher
        /// <summary>
        /// Runs the button in slot of the page shown: another form with its parameter, another
        /// page, or an action of FormStatiMenu.
        /// </summary>
        private void ExecuteButton(int slot)
        {
            MenuButton btn = GetButton(ActualMenu, slot);
            if (!IsButtonShown(btn))
            {
                return;
            }

            object par = btn.DestFormParameter;
            Form dlg = null;

            switch (btn.DestFormType)
            {
                case Program.FormTypes.Menu:
                    FormStatiMenu target = (FormStatiMenu)par;
                    // Back on the page the form was opened with
                    if (slot == 0 && ActualMenu == StartMenu && ExitMenu != FormStatiMenu.Nothing)
                    {
                        target = ExitMenu;
                    }
                    GoTo(target);
                    return;

                case Program.FormTypes.Scale:
                    dlg = new FormScale(frmMain, (FormScale.FormScaleSetting)par, FormMain.ActiveUserLevel);
                    break;

                case Program.FormTypes.TrigLev:
                    dlg = new FormTrigLev(frmMain, (FormTrigLev.FormTrigLevSettings)par);
                    break;

                case Program.FormTypes.Info:
                    dlg = new FormInfo(frmMain, (FormInfo.FormInfoPages)par);
                    break;

                case Program.FormTypes.History:
                    dlg = new FormHistory(frmMain, (FormHistory.FormHistoryPages)par);
                    break;

                case Program.FormTypes.FileManager:
                    dlg = new FormFileManager(frmMain, (FormFileManager.FormFileManagerSettings)par);
                    break;

                case Program.FormTypes.Favoriten:
                    dlg = new FormFavoriten(frmMain, (FormFavoriten.FormFavSetting)par);
                    break;

                case Program.FormTypes.Test:
                    dlg = new FormTest(frmMain);
                    break;

                default:
                    return;
            }

            ShowModal(dlg);
        }

        /// <summary>
        /// Shows a dialog modally, disposes it and redraws the page, since the dialog may have
        /// changed what the Show predicates test (mode, favourites, device type). Returns the
        /// dialog's result.
        /// </summary>
        private DialogResult ShowModal(Form dlg)
        {
            if (dlg == null) return DialogResult.None;
            DialogResult r = dlg.ShowDialog();
            dlg.Dispose();
            if (!this.IsDisposed)
            {
                ShowMenu(ActualMenu);
            }
            return r;
        }

        /// <summary>
        /// Moves to a page (with the login check of the access pages) or runs an action code.
        /// </summary>
        private void GoTo(FormStatiMenu target)
        {
            if ((int)target >= 0 && (int)target < MENU_COUNT)
            {
                if (CheckPageAccess(target))
                {
                    ShowMenu(target);
                }
                else
                {
                    ShowMenu(ActualMenu);
                }
                return;
            }
            RunAction(target);
        }

        /// <summary>
        /// The action codes of FormStatiMenu (Close and above).
        /// </summary>
        private void RunAction(FormStatiMenu action)
        {
            switch (action)
            {
                case FormStatiMenu.Close:
                    this.Close();
                    break;

                case FormStatiMenu.Nothing:
                case FormStatiMenu.FormStatiMenuMax:
                case FormStatiMenu.FormStatiMenuCount:
                    break;

                #region firmware updates
                case FormStatiMenu.SWUpdateRC:
                    RunUpdate(FormUpdate.UpdateTargets.RC);
                    break;
                case FormStatiMenu.SWUpdateMSB:
                    RunUpdate(FormUpdate.UpdateTargets.MSB);
                    break;
                case FormStatiMenu.SWUpdateIO:
                    RunUpdate(FormUpdate.UpdateTargets.IO);
                    break;
                case FormStatiMenu.SWUpdateGasLib:
                    RunUpdate(FormUpdate.UpdateTargets.GasLibrary);
                    break;
                #endregion

                #region calibration and proof
                case FormStatiMenu.StartCALint:
                case FormStatiMenu.StartCALext:
                case FormStatiMenu.StartCALdyn:
                case FormStatiMenu.StartCAL_MF:
                case FormStatiMenu.StartPROOFint:
                case FormStatiMenu.StartPROOFext:
                    // Same level rule as the CAL and Proof favourites: supervisor or higher, an
                    // operator counting as integrator (Favorite.GetFavoriteEnabled).
                    FormMain.UserLevel u = FormMain.ActiveUserLevel != FormMain.UserLevel.LEVEL1_OPERATOR ? FormMain.ActiveUserLevel : FormMain.UserLevel.LEVEL3_INTEGRATOR;
                    if (u < FormMain.UserLevel.LEVEL2_SUPERVISOR)
                    {
                        FormMsg.ShowBox(StringRes.Get("Warning"), StringRes.Get("NotAvailable"), false, 0, 5);
                        break;
                    }
                    if (StartCalFunction(action))
                    {
                        // The calibration view is on the main screen.
                        this.Close();
                    }
                    else
                    {
                        FormMsg.ShowBox(StringRes.Get("Warning"), StringRes.Get("NotReady"), false, 0, 5);
                    }
                    break;
                #endregion

                case FormStatiMenu.Favorite3:
                    {
                        FormStatiMenu stay = Favorite.CallMenuFunction(frmMain, Favorite.Fav3Function);
                        if (stay == FormStatiMenu.Close)
                        {
                            this.Close();
                        }
                        else if ((int)stay >= 0 && (int)stay < MENU_COUNT)
                        {
                            ShowMenu(stay);
                        }
                        else if (!this.IsDisposed)
                        {
                            ShowMenu(ActualMenu);
                        }
                    }
                    break;

                #region mode-dependent pages
                case FormStatiMenu.CalFactor:
                    GoTo(Param.IsModeSniffer ? FormStatiMenu.ModeSNIF_CF : FormStatiMenu.ModeVAC_CF);
                    break;

                case FormStatiMenu.TLextern:
                    GoTo(Param.IsModeSniffer ? FormStatiMenu.MODE_SNIF_TLext : FormStatiMenu.MODE_VAC_TLext);
                    break;

                case FormStatiMenu.MachineSniffFactor:
                    GoTo(Param.IsModeSniffer ? FormStatiMenu.ModeSNIF_SF : FormStatiMenu.ModeVAC_MF);
                    break;

                case FormStatiMenu.FunctionOpMode:
                    // SL3000 is a sniffer only; its mode key switches the flow instead.
                    if (Param.IsSL3000)
                    {
                        ShowModal(new FormScale(frmMain, FormScale.FormScaleSetting.FlowControl, FormMain.ActiveUserLevel));
                    }
                    else
                    {
                        ShowModal(new FormScale(frmMain, FormScale.FormScaleSetting.VAC_SNIF, FormMain.ActiveUserLevel));
                    }
                    break;

                case FormStatiMenu.CalFactorACCU:
                    // ACCU works on the selected mass: the factor of that mass is edited directly.
                    OpenForSelectedMass(FormTrigLev.FormTrigLevSettings.CalFactorVAC_M2, FormStatiMenu.ModeVAC_CF);
                    break;

                case FormStatiMenu.GasPercentageACCU:
                    OpenForSelectedMass(FormTrigLev.FormTrigLevSettings.GasPercentage_M2, FormStatiMenu.GasPercentage);
                    break;
                #endregion

                #region access
                case FormStatiMenu.EndUserAccess:
                    EndUserAccess();
                    ShowMenu(ActualMenu);
                    break;
                #endregion

                default:
                    break;
            }
        }

        /// <summary>
        /// Opens the FormTrigLev page of the selected mass, counted from the mass-2 entry
        /// (the M2, M3, M4 entries are consecutive). Without a valid mass the page of all masses
        /// is shown.
        /// </summary>
        private void OpenForSelectedMass(FormTrigLev.FormTrigLevSettings firstMass, FormStatiMenu fallbackPage)
        {
            Param.MassIndex idx = Param.GetMassIndexFromValue(Param.Mass.Val[0]);
            if (idx >= Param.MassIndex.MASS_A && idx < Param.MassIndex.INDEXMAX)
            {
                ShowModal(new FormTrigLev(frmMain, (FormTrigLev.FormTrigLevSettings)((int)firstMass + (int)idx)));
            }
            else
            {
                GoTo(fallbackPage);
            }
        }

        private void RunUpdate(FormUpdate.UpdateTargets target)
        {
            // After a flash run the detector is initialised again: back to the main screen.
            if (ShowModal(new FormUpdate(frmMain, target)) == DialogResult.OK)
            {
                this.Close();
            }
        }
        #endregion

        #region access levels
        /// <summary>
        /// The user-level pages and the service page need that level: an active level at least as
        /// high, or the PIN of that level.
        /// </summary>
        private bool CheckPageAccess(FormStatiMenu page)
        {
            switch (page)
            {
                case FormStatiMenu.UserLevel1:
                    return Login(frmMain, FormMain.UserLevel.LEVEL1_OPERATOR);
                case FormStatiMenu.UserLevel2:
                    return Login(frmMain, FormMain.UserLevel.LEVEL2_SUPERVISOR);
                case FormStatiMenu.UserLevel3:
                    return Login(frmMain, FormMain.UserLevel.LEVEL3_INTEGRATOR);
                case FormStatiMenu.Service:
                    return Login(frmMain, FormMain.UserLevel.LEVEL4_SERVICE);
                default:
                    return true;
            }
        }

        /// <summary>
        /// Grants level: at once if the active level is as high, otherwise by the PIN prompt of
        /// FormTrigLev (which checks the PIN and counts wrong ones in FormMain.PINWrongCnt). After
        /// FormMain.PINWrongMax wrong PINs the prompt is blocked for FormMain.PINBlockedTime
        /// seconds (FormMain.PINBlockedCnt, counted down once a second by FormMain).
        /// </summary>
        public static bool Login(FormMain f, FormMain.UserLevel level)
        {
            if (FormMain.ActiveUserLevel >= level)
            {
                return true;
            }

            if (FormMain.PINBlockedCnt > 0)
            {
                ShowPINBlocked();
                return false;
            }

            FormMain.UserLevelRequest = level;
            FormTrigLev pin = new FormTrigLev(f, FormTrigLev.FormTrigLevSettings.Pin);
            DialogResult r = pin.ShowDialog();
            pin.Dispose();

            if (r == DialogResult.OK)
            {
                FormMain.ActiveUserLevel = level;
                FormMain.PINWrongCnt = 0;
                return true;
            }

            if (FormMain.PINWrongCnt >= FormMain.PINWrongMax)
            {
                FormMain.PINWrongCnt = 0;
                FormMain.PINBlockedCnt = FormMain.PINBlockedTime;
                ShowPINBlocked();
            }
            return false;
        }

        private static void ShowPINBlocked()
        {
            string str = string.Format("PIN entry blocked!\nTry again in {0:D} s.", FormMain.PINBlockedCnt);
            FormMsg.ShowBox("Warning", str, false, 0, 5);
        }

        /// <summary>
        /// Log-out: back to the level the detector's key switch gives, raised to the levels whose
        /// PIN is "0000" (as at the end of the initialisation, FormMain.GraphSetup.cs).
        /// </summary>
        public static void EndUserAccess()
        {
            FormMain.UserLevel level = Param.GetKeyUserLevel();
            if (Settings.UserLevel1 == "0000" && level < FormMain.UserLevel.LEVEL1_OPERATOR)
                level = FormMain.UserLevel.LEVEL1_OPERATOR;
            if (Settings.UserLevel2 == "0000" && level < FormMain.UserLevel.LEVEL2_SUPERVISOR)
                level = FormMain.UserLevel.LEVEL2_SUPERVISOR;
            if (Settings.UserLevel3 == "0000" && level < FormMain.UserLevel.LEVEL3_INTEGRATOR)
                level = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            FormMain.ActiveUserLevel = level;
            FormMain.UserLevelRequest = FormMain.UserLevel.LEVEL0_VIEWER;
        }
        #endregion

        #region calibration
        /// <summary>
        /// Requests a calibration or proof for the main screen's calibration loop
        /// (FormMain.TimerMain.cs): sets FormMain.CalModeSet. The modes the detector runs on its own
        /// (internal, machine factor, internal proof) are started here with CMD0004; the
        /// external ones wait for OK on the calibration view (FormMain.CalibrationOkFunction).
        /// Returns false, and requests nothing, if the detector is not connected, a calibration
        /// is already running, or the detector is not in a state whose calibration view can be
        /// shown (measuring, or standby in AQ2 mode; a proof needs measuring).
        /// StartCAL_MF is the machine-factor calibration, on ACCU devices the zero (ZeroAQ).
        /// </summary>
        public static bool StartCalFunction(FormStatiMenu function)
        {
            FormMain.CalibrationMode mode;

            switch (function)
            {
                case FormStatiMenu.StartCALint:
                    mode = FormMain.CalibrationMode.Internal;
                    break;
                case FormStatiMenu.StartCALext:
                    mode = FormMain.CalibrationMode.External;
                    break;
                case FormStatiMenu.StartCALdyn:
                    mode = FormMain.CalibrationMode.Dynamic;
                    break;
                case FormStatiMenu.StartCAL_MF:
                    mode = Param.IsAccu ? FormMain.CalibrationMode.Zero : FormMain.CalibrationMode.MachineFactor;
                    break;
                case FormStatiMenu.StartPROOFint:
                    mode = FormMain.CalibrationMode.ProofInt;
                    break;
                case FormStatiMenu.StartPROOFext:
                    mode = FormMain.CalibrationMode.ProofExt;
                    break;
                default:
                    return false;
            }

            if (FormMain.NoCommunicationAccess || FormMain.FlashCortexFlag)
            {
                return false;
            }

            if (Param.IsCal || FormMain.CalModeSet != FormMain.CalibrationMode.Idle)
            {
                return false;
            }

            bool measure = (FormMain.LDState == FormMain.LDStates.MEASURE);
            bool standbyAQ2 = (FormMain.LDState == FormMain.LDStates.STANDBY) && Param.IsCompModeAQ2;
            if (mode == FormMain.CalibrationMode.ProofInt || mode == FormMain.CalibrationMode.ProofExt)
            {
                if (!measure) return false;
            }
            else
            {
                if (!measure && !standbyAQ2) return false;
            }

            FormMain.CalModeSet = mode;

            if (mode == FormMain.CalibrationMode.Internal || mode == FormMain.CalibrationMode.MachineFactor ||
                mode == FormMain.CalibrationMode.ProofInt || mode == FormMain.CalibrationMode.Air)
            {
                // The leak-rate graph starts again from the lower limit (as in
                // CalibrationOkFunction), and the detector gets the mode as start value.
                FormMain.GraphUpperLimitExpLeak = FormMain.GraphUpperLimitExp;
                Param.StartCalibration.ValSet[0] = (byte)mode;
                FormMain.WriteCommand2Queue(Param.StartCalibration.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
            }
            return true;
        }
        #endregion
    }
}
