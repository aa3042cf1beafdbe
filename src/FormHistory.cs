/*
 * Shows one of eight kinds of device lists on a 240×320 screen (error, calibration, TMP and
 * maintenance history, active warnings, a sortable parameter list, a parameter access editor and a
 * gas library picker), chosen by the FormHistoryPages value given to the constructor. The
 * constructor sets the page range for that kind, and Load creates an off-screen bitmap and, for
 * the two parameter kinds, builds and sorts SortedIndexList. A 500 ms timer queues read commands
 * for the shown records and calls UpdateValues, which draws the current page into the bitmap and
 * copies it to the form; Paint also draws the page counter. The left and right buttons move
 * HistoryPageNo and the middle button closes the form, first writing back edited access levels if
 * the user confirms. Taps on rows pick parameters or start the gas setup dialog chain, whose
 * outcome becomes the form's DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LDS3000RC
{
    /// <summary>
    /// Open instances are counted through FormMain.FormCounter: the constructor adds one and the
    /// Closed handler takes one away, never going below zero.
    /// </summary>
    public class FormHistory : Form
    {
        /// <summary>
        /// The order of the members matters: the constructor indexes HistoryPageCaption by the
        /// numeric value, so a new page kind needs a caption key at the same position.
        /// </summary>
        public enum FormHistoryPages
        {
            Error = 0,
            Calibration = 1,
            TMP = 2,
            Maintenance = 3,
            ActiveWarnings = 4,
            ParameterList = 5,
            ParameterAccess = 6,
            GasLibrary = 7,
            FormHistoryPagesMax = 8
        }

        /// <summary>
        /// Error and calibration entries each take three text lines, so four fit on a page. The
        /// error pages (4 × 4) cover the 16-slot ring, and the calibration pages (4 + 4 + 2) cover
        /// the 10-slot ring walked in UpdateValues.
        /// </summary>
        private const int ENTRY_PER_PAGE = 4;
        private const int TMP_ENTRY_PER_PAGE = 10;
        private const int MAINTENANCE_ENTRY_PER_PAGE = 10;
        private const int MAINTENANCE_MEMBRANE_ENTRY_PER_PAGE = 1;
        private const int WARNINGS_ENTRY_PER_PAGE = 8;
        /// <summary>
        /// Rows per page for both parameter views and the gas library. Each drawn row advances 16 +
        /// 21 = 37 pixels, the same divisor the mouse handlers use to turn a tap into a row.
        /// </summary>
        private const int PARAM_PER_PAGE = 6;
        private const int HistoryPagesCount = 8;
        /// <summary>
        /// Size of both per-parameter arrays; it is also the starting value of ParameterCount and
        /// ParameterSelctedIndex until the list is filled.
        /// </summary>
        private const int ParameterCountMax = (int)Param.ParaListEntry.INDEXMAX;
        /// <summary>
        /// Page limit set in the constructor for both parameter views. FillSortedIndexList replaces
        /// it with the real count, e.g. 200 entries give (200 − 1) / 6 + 1 = 34.
        /// </summary>
        private const int ParameterPagesMax = 34;
        /// <summary>
        /// String resource keys for the caption, one per FormHistoryPages value, in the same order.
        /// </summary>
        private string[] HistoryPageCaption = {  "ErrorHistory",
                                                    "CalibrationHistory",
                                                    "TMPHistory",
                                                    "MaintenanceHistory",
                                                    "WarningsActive",
                                                    "ParameterList",
                                                    "ParameterAccess",
                                                    "GasLibrary"};
        /// <summary>
        /// Maps a display position to a parameter index. Only the first ParameterCount slots are
        /// valid after FillSortedIndexList, and they are ordered by parameter name.
        /// </summary>
        private int[] SortedIndexList = new int[ParameterCountMax];
        /// <summary>
        /// Access level per display position, parallel to SortedIndexList rather than to parameter
        /// indices. Taps edit it in place, and it reaches Param.SetParaAccess only when the middle
        /// button's question is confirmed.
        /// </summary>
        private FormMain.UserLevel[] TempParamAccessList = new FormMain.UserLevel[ParameterCountMax];
        IContainer components;
        PictureBox pictureBoxRight;
        PictureBox pictureBoxMiddle;
        PictureBox pictureBoxLeft;
        Label labelCaption;
        /// <summary>
        /// Ticks every 500 ms from creation on; page kinds without a case in the tick handler
        /// switch it off on the first tick.
        /// </summary>
        Timer timerUpdateInfo;

        /// <summary>
        /// Current page, 1-based; the page buttons keep it between HistoryPageMin and
        /// HistoryPageMax.
        /// </summary>
        int HistoryPageNo;
        int HistoryPageMax;
        int HistoryPageMin;
        /// <summary>
        /// Display position of the first row on the current parameter page, set to (HistoryPageNo −
        /// 1) * PARAM_PER_PAGE on each page change.
        /// </summary>
        int ParameterStartIndex;
        int ParameterCount = ParameterCountMax;
        /// <summary>
        /// Selected display position. The value ParameterCount means nothing is selected, which is
        /// why it starts at ParameterCountMax, the start value of ParameterCount.
        /// </summary>
        int ParameterSelctedIndex = ParameterCountMax;
        /// <summary>
        /// Gas row currently pressed, or int.MaxValue for none. The initial index marks the gas
        /// already set as equivalence gas, which is drawn in green.
        /// </summary>
        int GasListSelctedIndex = int.MaxValue;
        int GasListInitialSelectedIndex = int.MaxValue;
        /// <summary>
        /// Set by any access level tap; the middle button asks whether to apply changes only when
        /// it is true.
        /// </summary>
        bool bAccessChanged;
        /// <summary>
        /// Number of gas rows: one per library gas plus one extra last row for a custom gas.
        /// </summary>
        int GasListCountMax;
        int GasListStartIndex;
        FormHistoryPages FormVersion;

        /// <summary>
        /// Double buffer: pages are drawn into this 240×230 bitmap through offScreenDC and copied
        /// to the form at y = 30 through clientDC, so the page sits between the caption and the
        /// buttons at y = 260. A null bitmap tells UpdateValues to draw nothing.
        /// </summary>
        Bitmap offScreenBmp;
        Graphics offScreenDC;
        Graphics clientDC;
        FormMain frmMain;

        /// <summary>
        /// Standard designer disposal of the component container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the four controls and wires every event handler. The constructor then replaces
        /// the images, colours and caption font with the program-wide ones, so the values set here
        /// are only defaults.
        /// </summary>
        void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormHistory));
            this.pictureBoxRight = new System.Windows.Forms.PictureBox();
            this.pictureBoxMiddle = new System.Windows.Forms.PictureBox();
            this.pictureBoxLeft = new System.Windows.Forms.PictureBox();
            this.labelCaption = new System.Windows.Forms.Label();
            this.timerUpdateInfo = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // pictureBoxRight
            // 
            this.pictureBoxRight.Image = (System.Drawing.Image)resources.GetObject("pictureBoxRight.Image");
            this.pictureBoxRight.Location = new System.Drawing.Point(160, 260);
            this.pictureBoxRight.Name = "pictureBoxRight";
            this.pictureBoxRight.Size = new System.Drawing.Size(80, 60);
            this.pictureBoxRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxRight_MouseDown);
            this.pictureBoxRight.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxRight_Paint);
            this.pictureBoxRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxRight_MouseUp);
            // 
            // pictureBoxMiddle
            // 
            this.pictureBoxMiddle.Image = (System.Drawing.Image)resources.GetObject("pictureBoxMiddle.Image");
            this.pictureBoxMiddle.Location = new System.Drawing.Point(80, 260);
            this.pictureBoxMiddle.Name = "pictureBoxMiddle";
            this.pictureBoxMiddle.Size = new System.Drawing.Size(80, 60);
            this.pictureBoxMiddle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMiddle_MouseDown);
            this.pictureBoxMiddle.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxMiddle_Paint);
            this.pictureBoxMiddle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMiddle_MouseUp);
            // 
            // pictureBoxLeft
            // 
            this.pictureBoxLeft.Image = (System.Drawing.Image)resources.GetObject("pictureBoxLeft.Image");
            this.pictureBoxLeft.Location = new System.Drawing.Point(0, 260);
            this.pictureBoxLeft.Name = "pictureBoxLeft";
            this.pictureBoxLeft.Size = new System.Drawing.Size(80, 60);
            this.pictureBoxLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLeft_MouseDown);
            this.pictureBoxLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxLeft_Paint);
            this.pictureBoxLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLeft_MouseUp);
            // 
            // labelCaption
            // 
            this.labelCaption.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.labelCaption.ForeColor = System.Drawing.Color.White;
            this.labelCaption.Location = new System.Drawing.Point(0, 0);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(195, 25);
            this.labelCaption.Text = "History";
            this.labelCaption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // timerUpdateInfo
            // 
            this.timerUpdateInfo.Enabled = true;
            this.timerUpdateInfo.Interval = 500;
            this.timerUpdateInfo.Tick += new System.EventHandler(this.timerUpdateInfo_Tick);
            // 
            // FormHistory
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(81)))), ((int)(((byte)(107)))));
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.labelCaption);
            this.Controls.Add(this.pictureBoxRight);
            this.Controls.Add(this.pictureBoxMiddle);
            this.Controls.Add(this.pictureBoxLeft);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FormHistory";
            this.Text = "FormHistory";
            this.Load += new System.EventHandler(this.FormHistory_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormHistory_MouseUp);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormHistory_Paint);
            this.Closed += new System.EventHandler(this.FormHistory_Closed);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormHistory_MouseDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormHistory_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormHistory_KeyUp);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Takes the main form, used for dialogs and key forwarding, and the page kind. The three
        /// Tag values must be booleans before any paint, because write_text_to_button unboxes them
        /// with (bool), which fails on null.
        /// </summary>
        public FormHistory(FormMain f, FormHistoryPages i)
        {
            this.SuspendLayout();
            InitializeComponent();
            BackColor = Program.BackgroundColor;
            pictureBoxLeft.Image = Program.MeasButtonLeft;
            pictureBoxMiddle.Image = Program.MeasButtonMiddle;
            pictureBoxRight.Image = Program.MeasButtonRight;
            pictureBoxLeft.Tag = false;
            pictureBoxMiddle.Tag = false;
            pictureBoxRight.Tag = false;

            frmMain = f;
            FormMain.FormCounter++;

            FormVersion = i;
            labelCaption.ForeColor = Program.CaptionColor;
            labelCaption.Font = Program.drawFont_Reg[3];
            labelCaption.Text = StringRes.Get(HistoryPageCaption[(int)FormVersion]);
            // The extra slot is the custom gas row, so the row count is one more than the library
            // size.
            GasListCountMax = GasLibrary.GasList.Count + 1;
            GasListSelctedIndex = int.MaxValue;
            GasListInitialSelectedIndex = int.MaxValue;
            // Every page kind starts on page 1; only the gas library may move to another page
            // below.
            HistoryPageMin = 1;
            HistoryPageNo = HistoryPageMin;
            switch (FormVersion)
            {
                case FormHistoryPages.Error:
                    HistoryPageMax = 4;
                    break;
                case FormHistoryPages.Calibration:
                    HistoryPageMax = 3;
                    break;
                case FormHistoryPages.TMP:
                    HistoryPageMax = 1;
                    break;
                case FormHistoryPages.Maintenance:
                    // When Param.IsSL3000 is true, a second maintenance page is offered;
                    // UpdateValues draws it from the separate membrane record.
                    if (Param.IsSL3000)
                    {
                        HistoryPageMax = 2;
                    }
                    else
                    {
                        HistoryPageMax = 1;
                    }
                    break;
                case FormHistoryPages.ActiveWarnings:
                    HistoryPageMax = 4;
                    break;
                // Placeholder maximum until Load calls FillSortedIndexList, which sets the real
                // page count.
                case FormHistoryPages.ParameterList:
                    HistoryPageMax = ParameterPagesMax;
                    break;
                case FormHistoryPages.ParameterAccess:
                    HistoryPageMax = ParameterPagesMax;
                    break;
                case FormHistoryPages.GasLibrary:
                    // Worked example: 10 library gases give GasListCountMax = 11 and (11 − 1) / 6
                    // + 1 = 2 pages. The second page holds gases 6 to 9 and the custom row at
                    // index 10.
                    HistoryPageMax = (GasListCountMax - 1) / PARAM_PER_PAGE + 1;
                    // When an equivalence gas name is already set, the page holding it is opened
                    // and its row is marked green.
                    if (!String.IsNullOrEmpty(FormScale.EquivalenceGasTmp.EquivalenceGasName))
                    {
                        //Equivalence gas is different from default
                        bool GasIsInList = false;
                        // The loop does not stop at the first match, so if a name occurs twice the
                        // later entry is marked. A gas at index 7 opens page 7 / 6 + 1 = 2.
                        for (int j = 0; j < GasLibrary.GasList.Count; j++)
                        {
                            if (GasLibrary.GasList[j].GasName == FormScale.EquivalenceGasTmp.EquivalenceGasName)
                            {
                                GasIsInList = true;
                                GasListInitialSelectedIndex = j;
                                HistoryPageNo = j / PARAM_PER_PAGE + 1;
                            }
                        }
                        // A name not found in the library is treated as a custom gas, which sits
                        // in the last row of the last page.
                        if (!GasIsInList)
                        {
                            GasListInitialSelectedIndex = GasListCountMax - 1;
                            HistoryPageNo = HistoryPageMax;
                        }
                        // Aligns the first visible gas with the chosen page. On the other path the
                        // field keeps its default 0, which matches page 1.
                        GasListStartIndex = (HistoryPageNo - 1) * PARAM_PER_PAGE;
                    }
                    else
                    {
                        GasListInitialSelectedIndex = int.MaxValue;
                    }
                    break;
                default:
                    HistoryPageMax = HistoryPageMin;
                    break;
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Runs after the constructor and before the form is first shown, so the drawing surfaces
        /// exist only from here on; until then UpdateValues returns at its null check. For the two
        /// parameter kinds it shows a message box, then builds and sorts the list of visible
        /// parameters.
        /// </summary>
        void FormHistory_Load(object sender, EventArgs e)
        {
            offScreenBmp = new Bitmap(240, 230);
            offScreenDC = Graphics.FromImage(offScreenBmp);
            clientDC = this.CreateGraphics();
            if (FormVersion == FormHistoryPages.ParameterList || FormVersion == FormHistoryPages.ParameterAccess)
            {
                FormMsg.ShowBox(StringRes.Get("Message"), StringRes.Get("MSG_SortingList"), false, true, 1);
                FillSortedIndexList();
            }
        }

        /// <summary>
        /// Draws the page counter in the caption row directly on the form, then redraws the page
        /// body. Subtracting HistoryPageMin makes the counter start at 1 whatever the minimum is.
        /// </summary>
        void FormHistory_Paint(object sender, PaintEventArgs e)
        {
            this.SuspendLayout();
            SolidBrush brush_00 = Program.SB_Caption;
            int HistoryPageNo_modified = HistoryPageNo - HistoryPageMin + 1;
            int HistoryPageMax_modified = HistoryPageMax - HistoryPageMin + 1;
            e.Graphics.DrawString("(" + HistoryPageNo_modified.ToString() + "/" + HistoryPageMax_modified.ToString() + ")", Program.drawFont_Reg_Latin[1], brush_00, 197, 5);
            UpdateValues();
            this.ResumeLayout();
        }

        /// <summary>
        /// Only marks a selection; the action happens on MouseUp. The row comes from (y − 28) / 37
        /// with integer division truncating toward zero, so y = 102 gives row 2 and a tap slightly
        /// above y = 28 still gives row 0.
        /// </summary>
        void FormHistory_MouseDown(object sender, MouseEventArgs e)
        {
            if (FormVersion == FormHistoryPages.ParameterList || FormVersion == FormHistoryPages.ParameterAccess)
            {
                int line = 0;
                int y = e.Y;
                line = (y - 28) / 37;
                // Taps below the sixth row, in the button area, clear the selection. A tap in an
                // empty row past the end of the last page is clamped to the last parameter.
                if (line < PARAM_PER_PAGE && ParameterCount > 0)
                {
                    ParameterSelctedIndex = ParameterStartIndex + line;
                    if (ParameterSelctedIndex >= ParameterCount)
                    {
                        ParameterSelctedIndex = ParameterCount - 1;
                    }
                    // Rows whose level is above the active user's level cannot be selected;
                    // setting the index to ParameterCount means no selection.
                    if (TempParamAccessList[ParameterSelctedIndex] > FormMain.ActiveUserLevel)
                    {
                        ParameterSelctedIndex = ParameterCount;
                    }
                    UpdateValues();
                }
                else
                {
                    ParameterSelctedIndex = ParameterCount;
                }
            }
            else if(FormVersion == FormHistoryPages.GasLibrary)
            {
                int line = 0;
                int y = e.Y;
                line = (y - 28) / 37;
                // Same row arithmetic as for parameters. On the last page, the clamp makes taps
                // below the last row pick the custom gas row.
                if (line < PARAM_PER_PAGE)
                {
                    GasListSelctedIndex = GasListStartIndex + line;
                    if (GasListSelctedIndex >= GasListCountMax)
                    {
                        GasListSelctedIndex = GasListCountMax - 1;
                    }
                    UpdateValues();
                }
                else
                {
                    GasListSelctedIndex = int.MaxValue;
                }
            }
        }

        /// <summary>
        /// Acts on the selection set by MouseDown. For parameters the selection is cleared before
        /// use, so the redraw shows no highlight. For gases the release must be on the same row as
        /// the press; otherwise the press is forgotten.
        /// </summary>
        void FormHistory_MouseUp(object sender, MouseEventArgs e)
        {
            if (FormVersion == FormHistoryPages.ParameterList || FormVersion == FormHistoryPages.ParameterAccess)
            {
                int TempParameterSelctedIndex = ParameterSelctedIndex;
                ParameterSelctedIndex = ParameterCount;
                if (TempParameterSelctedIndex < ParameterCount)
                {
                    if (FormVersion == FormHistoryPages.ParameterAccess)
                    {
                        // Set access level on touch of control
                        TempParamAccessList[TempParameterSelctedIndex]++;
                        // Each tap raises the level by one enum step. Stepping past the active
                        // user's own level wraps to LEVEL0_VIEWER, so a user cannot assign a level
                        // above their own.
                        if (TempParamAccessList[TempParameterSelctedIndex] > FormMain.ActiveUserLevel)
                        {
                            TempParamAccessList[TempParameterSelctedIndex] = FormMain.UserLevel.LEVEL0_VIEWER;
                        }
                        bAccessChanged = true;
                        UpdateValues();
                    }
                    else
                    {
                        UpdateValues();
                        // The real parameter index is passed on. When the call returns true, the
                        // list is rebuilt and sorted again and the view goes back to page 1,
                        // refreshing the left button because its arrow or question mark depends on
                        // the page.
                        if (Param.CallSortedListFunction(SortedIndexList[TempParameterSelctedIndex], frmMain))
                        {
                            FormMsg.ShowBox(StringRes.Get("Message"), StringRes.Get("MSG_SortingList"), false, true, 1);
                            FillSortedIndexList();
                            HistoryPageNo = HistoryPageMin;
                            ParameterStartIndex = (HistoryPageNo - 1) * PARAM_PER_PAGE;
                            Refresh();
                            pictureBoxLeft.Refresh();
                        }
                    }
                }
                else
                {
                    UpdateValues();
                }
            }
            else if (FormVersion == FormHistoryPages.GasLibrary)
            {
                int line = 0;
                int y = e.Y;
                int TempGasSelctedIndex;
                // Recomputes the row from the release point and clamps it as MouseDown does. A
                // release in the button area yields int.MaxValue, which never matches a pressed
                // row.
                line = (y - 28) / 37;
                if (line < PARAM_PER_PAGE)
                {
                    TempGasSelctedIndex = GasListStartIndex + line;
                    if (TempGasSelctedIndex >= GasListCountMax)
                    {
                        TempGasSelctedIndex = GasListCountMax - 1;
                    }
                }
                else
                {
                    TempGasSelctedIndex = int.MaxValue;
                }
                // The check against int.MaxValue keeps a release outside the rows from matching an
                // empty selection.
                if (TempGasSelctedIndex == GasListSelctedIndex && GasListSelctedIndex < int.MaxValue)
                {
                    FormTrigLev f;
                    DialogResult dr = DialogResult.OK;
                    Param.MassIndex massidx = Param.MassIndex.INDEXMAX;

                    // Custom gas row: the user enters name, molar mass and viscosity factor in
                    // turn. Any dialog not ending with OK stops the chain, leaving dr at that
                    // result.
                    if (TempGasSelctedIndex == GasListCountMax - 1)
                    {
                        f = new FormTrigLev(frmMain, FormTrigLev.FormTrigLevSettings.EquivalenceGasName);
                        dr = f.ShowDialog();
                        f.Dispose();
                        if (dr == DialogResult.OK)
                        {
                            f = new FormTrigLev(frmMain, FormTrigLev.FormTrigLevSettings.EquivalenceGasMolmass);
                            dr = f.ShowDialog();
                            f.Dispose();
                            if (dr == DialogResult.OK)
                            {
                                f = new FormTrigLev(frmMain, FormTrigLev.FormTrigLevSettings.ViscosityFactor);
                                dr = f.ShowDialog();
                                f.Dispose();
                            }
                        }
                    }
                    else
                    {
                        // Library gas: name and molar mass are copied from the list, and dr stays
                        // OK so the pressure and mass dialogs follow.
                        FormScale.EquivalenceGasTmp.EquivalenceGasName = GasLibrary.GasList[TempGasSelctedIndex].GasName;
                        FormScale.EquivalenceGasTmp.EquivalenceGasMolmass = GasLibrary.GasList[TempGasSelctedIndex].Molmass;
                    }
                    // Steps shared by both paths are pressure of the equivalence gas, measuring
                    // gas mass, measuring gas percentage and measuring gas pressure. Each step
                    // runs only after the previous dialog returned OK.
                    if (dr == DialogResult.OK)
                    {
                        f = new FormTrigLev(frmMain, FormTrigLev.FormTrigLevSettings.AbsPressureEquivalenceGas);
                        dr = f.ShowDialog();
                        f.Dispose();
                        if (dr == DialogResult.OK)
                        {
                            FormScale fs = new FormScale(frmMain, FormScale.FormScaleSetting.MeasuringGasMass, FormMain.ActiveUserLevel);
                            dr = fs.ShowDialog();
                            fs.Dispose();
                            if (dr == DialogResult.OK)
                            {
                                // The mass index is resolved as soon as the mass dialog succeeds,
                                // so it is set even when a later dialog is cancelled.
                                massidx = Param.GetMassIndexFromValue(FormScale.EquivalenceGasTmp.MeasuringGasMass);
                                f = new FormTrigLev(frmMain, FormTrigLev.FormTrigLevSettings.MeasuringGasPercentage);
                                dr = f.ShowDialog();
                                f.Dispose();
                                if (dr == DialogResult.OK)
                                {
                                    f = new FormTrigLev(frmMain, FormTrigLev.FormTrigLevSettings.AbsPressureMeasuringGas);
                                    dr = f.ShowDialog();
                                    f.Dispose();
                                }
                            }
                        }
                        // Only library gases get their viscosity factor from the table here; the
                        // custom gas got it from its own dialog.
                        if (TempGasSelctedIndex < GasListCountMax - 1)
                        {
                            // If massidx is still INDEXMAX, as when the mass dialog did not return
                            // OK, no factor is written and the result becomes Abort.
                            if (massidx < Param.MassIndex.INDEXMAX)
                            {
                                float defaultmix = 1.0f;

                                //Some special modifications to calculate viscosity when measuring gas is a mix of N2 and H2
                                if (!Param.IsZenridor && massidx == Param.MassIndex.MASS_A && FormScale.EquivalenceGasTmp.MeasuringGasPercentage < 100)
                                {
                                    // The scale factor is the pure-H2 viscosity divided by the mix
                                    // viscosity, so a gas with less than 100 % measuring gas gets
                                    // a smaller factor than the library value.
                                    float viscH2 = CalculateViscosityFormingGas(100);
                                    // Worked example for 5 %: the mix value is about 17.345 +
                                    // 0.114 = 17.459 and the pure value is 8.7968, so defaultmix ≈
                                    // 0.504 and the library factor is about halved.
                                    float visctmp = CalculateViscosityFormingGas(FormScale.EquivalenceGasTmp.MeasuringGasPercentage);
                                    // Guards the division, leaving the factor at 1.0 if the mix
                                    // value were zero.
                                    if (visctmp != 0)
                                    {
                                        defaultmix = viscH2 / visctmp;
                                    }
                                }

                                // The library holds one factor per mass index. The one for the
                                // chosen mass is scaled by the mix ratio, or by 1.0 when no mix
                                // correction applies.
                                FormScale.EquivalenceGasTmp.ViscosityFactor = defaultmix * GasLibrary.GasList[TempGasSelctedIndex].ViscosityFactor[(int)massidx];
                            }
                            else
                            {
                                dr = DialogResult.Abort;
                            }
                        }
                    }
                    // Whatever result the chain ended with, including Cancel or Abort, becomes the
                    // form's result, so the caller can tell whether the equivalence gas settings
                    // were completed.
                    this.DialogResult = dr;
                }
                else
                {
                    // The release was on a different row from the press, so the selection and its
                    // highlight are cleared.
                    GasListSelctedIndex = int.MaxValue;
                    UpdateValues();
                }
            }
        }

        /// <summary>
        /// Keys are handled by the main form. KeyPreview is on, so this form receives them even
        /// when a child control has focus.
        /// </summary>
        void FormHistory_KeyPress(object sender, KeyPressEventArgs e)
        {
            frmMain.FormMain_KeyPress(sender, e);
        }
        void FormHistory_KeyUp(object sender, KeyEventArgs e)
        {
            frmMain.FormMain_KeyUp(sender, e);
        }
        /// <summary>
        /// The MouseDown handlers only show the pressed look. Tag true makes write_text_to_button
        /// use the highlight font and colours, and the immediate Refresh paints it before the
        /// action on MouseUp.
        /// </summary>
        void pictureBoxLeft_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBoxLeft.Tag = true;
            pictureBoxLeft.Image = Program.MeasButtonLeftHL;
            pictureBoxLeft.Refresh();
        }

        void pictureBoxMiddle_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBoxMiddle.Tag = true;
            pictureBoxMiddle.Image = Program.MeasButtonMiddleHL;
            pictureBoxMiddle.Refresh();
        }

        void pictureBoxRight_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBoxRight.Tag = true;
            pictureBoxRight.Image = Program.MeasButtonRightHL;
            pictureBoxRight.Refresh();
        }

        /// <summary>
        /// Pages back. On the first page of the parameter views, the same button opens help
        /// instead, matching the question mark drawn there.
        /// </summary>
        void pictureBoxLeft_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBoxLeft.Tag = false;
            pictureBoxLeft.Image = Program.MeasButtonLeft;
            if (HistoryPageNo > HistoryPageMin)
            {
                HistoryPageNo--;
                if (FormVersion == FormHistoryPages.ParameterList || FormVersion == FormHistoryPages.ParameterAccess)
                {
                    ParameterStartIndex = (HistoryPageNo - 1) * PARAM_PER_PAGE;
                }
                if(FormVersion == FormHistoryPages.GasLibrary)
                {
                    GasListStartIndex = (HistoryPageNo - 1) * PARAM_PER_PAGE;
                }
                // Repaints the whole form, which redraws the counter and, through Paint, the page
                // body.
                this.Refresh();
            }
            else
            {
                if (FormVersion == FormHistoryPages.ParameterList)
                {
                    FormHelp f = new FormHelp(frmMain, "HELP_PARA_LIST");
                    f.ShowDialog();
                    f.Dispose();
                }
                if (FormVersion == FormHistoryPages.ParameterAccess)
                {
                    FormHelp f = new FormHelp(frmMain, "HELP_PARA_ACCESS");
                    f.ShowDialog();
                    f.Dispose();
                }
            }
            // The other two buttons are repainted because their arrows depend on the new page
            // number.
            pictureBoxRight.Refresh();
            pictureBoxMiddle.Refresh();
        }

        void pictureBoxMiddle_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBoxMiddle.Tag = false;
            pictureBoxMiddle.Image = Program.MeasButtonMiddle;
            // The timer is stopped and the offscreen bitmap released before closing; null makes
            // UpdateValues skip the paints that still come while the apply question is shown.
            timerUpdateInfo.Enabled = false;
            offScreenBmp.Dispose();
            offScreenBmp = null;
            // Cancel is the default result; only confirmed access changes return OK.
            DialogResult dr = DialogResult.Cancel;
            if (FormVersion == FormHistoryPages.ParameterAccess)
            {   // Write back list to xml file only on 
                if (bAccessChanged && FormMsg.ShowBox(StringRes.Get("Message"), StringRes.Get("MSG_apply_changes"), true) == DialogResult.OK)
                {
                    // Position i of the temporary list belongs to parameter SortedIndexList[i].
                    // Every visible parameter is written, changed or not, and then the settings
                    // are saved.
                    for (int i = 0; i < ParameterCount; i++)
                    {
                        Param.SetParaAccess(SortedIndexList[i], TempParamAccessList[i]);
                    }
                    Settings.WriteSettingsToXml();
                    dr = DialogResult.OK;
                }
            }
            this.DialogResult = dr;
        }

        /// <summary>
        /// Mirror of the left button without the help case; on the last page only the button look
        /// changes.
        /// </summary>
        void pictureBoxRight_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBoxRight.Tag = false;
            pictureBoxRight.Image = Program.MeasButtonRight;
            if (HistoryPageNo < HistoryPageMax)
            {
                HistoryPageNo++;
                if (FormVersion == FormHistoryPages.ParameterList || FormVersion == FormHistoryPages.ParameterAccess)
                {
                    ParameterStartIndex = (HistoryPageNo - 1) * PARAM_PER_PAGE;
                }
                if (FormVersion == FormHistoryPages.GasLibrary)
                {
                    GasListStartIndex = (HistoryPageNo - 1) * PARAM_PER_PAGE;
                }
                this.Refresh();
            }
            pictureBoxMiddle.Refresh();
            pictureBoxLeft.Refresh();
        }
        void pictureBoxLeft_Paint(object sender, PaintEventArgs e)
        {
            write_text_to_button(e, pictureBoxLeft, 0);
        }

        void pictureBoxMiddle_Paint(object sender, PaintEventArgs e)
        {
            write_text_to_button(e, pictureBoxMiddle, 1);
        }

        void pictureBoxRight_Paint(object sender, PaintEventArgs e)
        {
            write_text_to_button(e, pictureBoxRight, 2);
        }

        /// <summary>
        /// Draws the label of a bottom button. Disabled buttons keep the grey defaults; enabled
        /// ones switch to highlight colours and the larger bold font while pressed. The button is
        /// identified by the Name set in InitializeComponent, so renaming a control changes which
        /// label it gets.
        /// </summary>
        void write_text_to_button(PaintEventArgs e, PictureBox p, int i)
        {
            this.SuspendLayout();
            int tx = p.Width / 2;
            int ty = p.Height / 2;
            Color textcol = Color.DarkGray;
            Pen pen = Program.Pen_Disabled;
            SolidBrush brsh = Program.SB_Disabled;
            Font font = Program.drawFont_Bold[4];
            if (p.Enabled)
            {
                if ((bool)p.Tag)
                {
                    font = Program.drawFont_Bold[5];
                    textcol = Program.HighlightColor;
                    pen = Program.Pen_Highlight;
                    brsh = Program.SB_Highlight;
                }
                else
                {
                    textcol = Program.ButtonTextColor;
                    pen = Program.Pen_ButtonText;
                    brsh = Program.SB_ButtonText;
                }
            }
            switch (p.Name)
            {
                case "pictureBoxLeft":
                    tx += 10;
                    if (HistoryPageNo > HistoryPageMin)
                    {
                        // The page-up arrow appears only when there is a previous page. Otherwise
                        // the parameter views show a question mark for help, and the other views
                        // leave the button blank.
                        Program.PageUp(e, tx, ty, textcol, pen, brsh, (bool)p.Tag);
                    }
                    else
                    {
                        if (FormVersion == FormHistoryPages.ParameterList || FormVersion == FormHistoryPages.ParameterAccess)
                        {
                            // Text is drawn twice: first in the shadow colour one pixel down and
                            // right, then in the real colour.
                            e.Graphics.DrawString("?", font, Program.SB_ButtonTextShadow, new PointF(tx + 1, ty + 1), Program.strFormatCenterCenter);
                            e.Graphics.DrawString("?", font, brsh, new PointF(tx, ty), Program.strFormatCenterCenter);
                        }
                    }
                    break;
                case "pictureBoxMiddle":
                    // The middle button always shows X, and its MouseUp handler always closes the
                    // form.
                    e.Graphics.DrawString("X", font, Program.SB_ButtonTextShadow, new PointF(tx + 1, ty + 1), Program.strFormatCenterCenter);
                    e.Graphics.DrawString("X", font, brsh, new PointF(tx, ty), Program.strFormatCenterCenter);
                    break;
                case "pictureBoxRight":
                    tx -= 10;
                    if (HistoryPageNo < HistoryPageMax)
                    {
                        Program.PageDown(e, tx, ty, textcol, pen, brsh, (bool)p.Tag);
                    }
                    break;
                default:
                    break;
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Each tick queues READ_VALUE commands for the records shown by the current page kind and
        /// redraws from the values currently held in Param.
        /// </summary>
        void timerUpdateInfo_Tick(object sender, EventArgs e)
        {
            switch (FormVersion)
            {
                case FormHistoryPages.Error:
                    FormMain.WriteCommand2Queue(Param.LastEntryErrorHistory.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    FormMain.WriteCommand2Queue(Param.ErrorHistory.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    UpdateValues();
                    break;
                case FormHistoryPages.Calibration:
                    FormMain.WriteCommand2Queue(Param.LastEntryCalHistory.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    FormMain.WriteCommand2Queue(Param.CalHistory.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    UpdateValues();
                    break;
                case FormHistoryPages.TMP:
                    FormMain.WriteCommand2Queue(Param.TMPErrorHistory.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    UpdateValues();
                    break;
                case FormHistoryPages.Maintenance:
                    FormMain.WriteCommand2Queue(Param.MaintenanceHistory.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    FormMain.WriteCommand2Queue(Param.MaintenanceMembraneHistory.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    // Page 2 needs the operating hours for the membrane interval; page 1 needs the
                    // device date for the day count.
                    if(HistoryPageNo == 2)
                    {
                        FormMain.WriteCommand2Queue(Param.OperationHoursLD.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    }
                    else
                    {
                        FormMain.WriteCommand2Queue(Param.DateTime.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    }
                    UpdateValues();
                    break;
                case FormHistoryPages.ActiveWarnings:
                    FormMain.WriteCommand2Queue(Param.PresentWarnings.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    UpdateValues();
                    break;
                case FormHistoryPages.ParameterList:
                    // Only the up to six parameters visible on the current page are requested, by
                    // their real indices from SortedIndexList.
                    for (int line = 0; line < PARAM_PER_PAGE; line++)
                    {
                        if (ParameterStartIndex + line < ParameterCount)
                        {
                            Param.RequestParaListValue(SortedIndexList[ParameterStartIndex + line]);
                        }
                    }
                    UpdateValues();
                    break;
                // Parameter access and gas library have nothing to poll, so the timer stops itself
                // on its first tick.
                default:
                    timerUpdateInfo.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Renders the current page into the off-screen bitmap and copies it to the form. It is
        /// called by the timer, by Paint and after taps, and returns at once while the bitmap is
        /// missing: before Load, or after the middle button released it.
        /// </summary>
        void UpdateValues()
        {
            int line;
            int textpos = 0;
            byte Index;
            string text;
            string LastDateText;
            uint MaintenanceMembraneHoursLast = 0;
            // minDate marks an unknown date. Dates that fail to parse fall back to it, and the
            // maintenance forecast is skipped while either date equals it.
            DateTime minDate = new DateTime(2000, 1, 1, 0, 0, 0);
            DateTime LastDate = minDate;
            DateTime CurDate = minDate;
            if (offScreenBmp == null)
            {
                return;
            }
            offScreenDC.Clear(Program.BackgroundColor);
            switch (FormVersion)
            {
                case FormHistoryPages.Error:
                    // Error entries sit in a ring of 16 slots, and the device reports the newest
                    // slot. Stepping back (page − 1) × 4 entries, wrapping from 0 to 15, finds the
                    // page's first entry; for page 3 with newest slot 2 the walk is 2, 1, 0, 15, …
                    // ending at 10.
                    Index = Param.LastEntryErrorHistory.Val[0];
                    for (line = 0; line < (HistoryPageNo - 1) * ENTRY_PER_PAGE; line++)
                    {
                        Index = (Index > 0) ? (byte)(Index - 1) : (byte)15;
                    }
                    line = 0;
                    int loop = (HistoryPageNo == HistoryPageMax) ? ENTRY_PER_PAGE : ENTRY_PER_PAGE;
                    for (line = 0; line < loop; line++)
                    {
                        if (line > 0)
                        {
                            textpos += 22;
                        }
                        // Numbers count from the newest entry across pages, so page 2 shows 05 to
                        // 08.
                        int printindex = line + (HistoryPageNo - 1) * ENTRY_PER_PAGE + 1;
                        text = printindex.ToString("00") + "  " + GetErrorText(ErrorTextFormat.NrDateTime, Index);
                        offScreenDC.DrawString(text, Program.drawFont_Reg_Latin[1], Program.SB_Caption, 0, textpos);
                        textpos += 16;
                        text = GetErrorText(ErrorTextFormat.Description, Index);
                        offScreenDC.DrawString(text, Program.drawFont_Reg[1], Program.SB_Caption, 22, textpos);
                        textpos += 16;
                        text = GetErrorText(ErrorTextFormat.CounterValue, Index);
                        offScreenDC.DrawString(text, Program.drawFont_Reg_Latin[1], Program.SB_Caption, 22, textpos);
                        if (Index > 0)
                        {
                            Index--;
                        }
                        else
                        {
                            Index = 15;
                        }
                    }
                    break;
                case FormHistoryPages.Calibration:
                    // Same backward walk over a ring of 10 calibration slots. The last page shows
                    // only 2 entries, so the three pages cover all 10 slots.
                    Index = Param.LastEntryCalHistory.Val[0];
                    for (line = 0; line < (HistoryPageNo - 1) * ENTRY_PER_PAGE; line++)
                    {
                        Index = (Index > 0) ? (byte)(Index - 1) : (byte)9;
                    }
                    line = 0;
                    loop = (HistoryPageNo < HistoryPageMax) ? ENTRY_PER_PAGE : 2;
                    for (line = 0; line < loop; line++)
                    {
                        if (line > 0)
                        {
                            textpos += 22;
                        }
                        SolidBrush brush = Program.SB_Caption;
                        // Failed calibrations, as judged by GetCalEntryOK, are drawn in red in all
                        // three lines.
                        if (!GetCalEntryOK(Index))
                        {
                            brush = Program.SB_Red;
                        }
                        int printindex = line + (HistoryPageNo - 1) * ENTRY_PER_PAGE + 1;
                        text = printindex.ToString("00") + "  " + GetCalText(CalTextFormat.DateTimeFactor, Index);
                        offScreenDC.DrawString(text, Program.drawFont_Reg_Latin[1], brush, 0, textpos);
                        textpos += 16;
                        text = GetCalText(CalTextFormat.ModeMassCatTestleak, Index);
                        offScreenDC.DrawString(text, Program.drawFont_Reg_Latin[1], brush, 22, textpos);
                        textpos += 16;
                        text = GetCalText(CalTextFormat.AnodevoltageState, Index);
                        offScreenDC.DrawString(text, Program.drawFont_Reg_Latin[1], brush, 22, textpos);
                        if (Index > 0)
                        {
                            Index--;
                        }
                        else
                        {
                            Index = 9;
                        }
                    }
                    break;
                case FormHistoryPages.TMP:
                    // The TMP history is shown in stored order from slot 0, ten entries on one
                    // page, with no newest-entry pointer.
                    Index = 0;
                    line = 0;
                    loop = (HistoryPageNo == HistoryPageMax) ? TMP_ENTRY_PER_PAGE : TMP_ENTRY_PER_PAGE;
                    for (line = 0; line < loop; line++)
                    {
                        if (line > 0)
                        {
                            textpos += 22;
                        }
                        int printindex = line + (HistoryPageNo - 1) * TMP_ENTRY_PER_PAGE + 1;
                        text = printindex.ToString("00") + "  " + Param.ParamTMPHistory.GetErrorText((Param.TMPErrorHistory.TMPText)[Index]);
                        offScreenDC.DrawString(text, Program.drawFont_Reg_Latin[1], Program.SB_Caption, 0, textpos);
                        Index++;
                        if (Index >= 10)
                        {
                            Index = 0;
                        }
                    }
                    break;
                case FormHistoryPages.Maintenance:
                    // Maintenance page 1 lists ten entries in stored order and tracks the latest
                    // date among them.
                    Index = 0;
                    switch (HistoryPageNo)
                    {
                        case 1:
                            LastDate = minDate;
                            CurDate = minDate;
                            line = 0;
                            loop = (HistoryPageNo == HistoryPageMax) ? MAINTENANCE_ENTRY_PER_PAGE : MAINTENANCE_ENTRY_PER_PAGE;
                            for (line = 0; line < loop; line++)
                            {
                                if (line > 0)
                                {
                                    textpos += 20;
                                }
                                int printindex = line + (HistoryPageNo - 1) * MAINTENANCE_ENTRY_PER_PAGE + 1;
                                text = printindex.ToString("00") + "  ";
                                // An entry whose date reads 00/00/00 is empty and takes no part in
                                // the date search.
                                if (Param.ParamMaintenanceHistory.GetDate(Param.MaintenanceHistory.MaintenanceText[Index]) == "00/00/00")
                                {
                                    text += "-- No entry --";
                                }
                                else
                                {
                                    LastDateText = Param.ParamMaintenanceHistory.GetDate(Param.MaintenanceHistory.MaintenanceText[Index]);
                                    text += LastDateText + "  " + Param.ParamMaintenanceHistory.GetMaintenanceText(Param.MaintenanceHistory.MaintenanceText[Index]);
                                    try
                                    {
                                        //keep only latest date read
                                        CurDate = LastDate;
                                        // The date text is split at '/' into two-digit year, month
                                        // and day, and 2000 is added to the year. Comparing with
                                        // the previous value keeps the latest date seen. A parse
                                        // failure resets LastDate to minDate, forgetting earlier
                                        // dates; later valid entries start the search again.
                                        LastDate = new DateTime(Int32.Parse(LastDateText.Split('/')[0]) + 2000, Int32.Parse(LastDateText.Split('/')[1]), Int32.Parse(LastDateText.Split('/')[2]));
                                        if (LastDate.CompareTo(CurDate) < 0)
                                        {
                                            LastDate = CurDate;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        LastDate = minDate;
                                    }
                                }
                                offScreenDC.DrawString(text, Program.drawFont_Reg_Latin[1], Program.SB_Caption, 0, textpos);
                                Index++;
                                if (Index >= 10)
                                {
                                    Index = 0;
                                }
                            }
                            try
                            {
                                // Device date from the DateTime parameter, using the same year
                                // offset. An invalid value leaves CurDate at minDate and hides the
                                // forecast.
                                CurDate = new DateTime((Int32)Param.DateTime.Val[0] + 2000, (Int32)Param.DateTime.Val[1], (Int32)Param.DateTime.Val[2]);
                            }
                            catch (Exception)
                            {
                                CurDate = minDate;
                            }
                            if (LastDate.CompareTo(minDate) != 0 && CurDate.CompareTo(minDate) != 0)
                            {
                                // The forecast line goes at the bottom of the bitmap, below the
                                // ten entries.
                                textpos = 210;
                                //previous maintenance detected otherwise consider a new device
                                //maintenance is either each 3 years or at DATE+value
                                if (Param.MaintenanceIntervalTMP.bConsistent == true)
                                {
                                    // The configured interval, in days, is used only when the
                                    // parameter is marked consistent.
                                    Double maintDays = Convert.ToDouble(Param.MaintenanceIntervalTMP.Val[0]);
                                    LastDate = LastDate.AddDays(maintDays);
                                }
                                else //default values
                                {
                                    LastDate = LastDate.AddYears(3);
                                }
                                // Example: with the due date 40 days after the device date, the
                                // text reads 40 days. Once the device date reaches or passes the
                                // due date, the overdue count is shown in red, reading 0 on the
                                // due day itself.
                                if (LastDate.CompareTo(CurDate) > 0)
                                {
                                    TimeSpan timeToMaint = LastDate.Subtract(CurDate);
                                    text = String.Format("Next maintenance: {0:D} days", timeToMaint.Days);
                                    offScreenDC.DrawString(text, Program.drawFont_Reg_Latin[1], Program.SB_Caption, 0, textpos);
                                }
                                else
                                {
                                    TimeSpan Overdue = CurDate.Subtract(LastDate);
                                    text = String.Format("Maintenance is {0:D} days overdue", Overdue.Days);
                                    offScreenDC.DrawString(text, Program.drawFont_Reg_Latin[1], Program.SB_Red, 0, textpos);
                                }
                            }
                            break;
                        case 2:
                            // Membrane page: a single entry whose date field holds operating
                            // hours; spaces in it are shown as 'h'.
                            MaintenanceMembraneHoursLast = 0;
                            Index = 0;
                            line = 0;
                            loop = (HistoryPageNo == HistoryPageMax) ? MAINTENANCE_MEMBRANE_ENTRY_PER_PAGE : MAINTENANCE_MEMBRANE_ENTRY_PER_PAGE;
                            for (line = 0; line < loop; line++)
                            {
                                if (line > 0)
                                {
                                    textpos += 20;
                                }
                                int printindex = line + (HistoryPageNo - 2) + 1;
                                text = printindex.ToString("00") + "  ";
                                text += Param.ParamMaintenanceHistory.GetDate(Param.MaintenanceMembraneHistory.MaintenanceText[Index]).Replace(" ","h") + "  " + Param.ParamMaintenanceHistory.GetMaintenanceText(Param.MaintenanceMembraneHistory.MaintenanceText[Index]);
                                offScreenDC.DrawString(text, Program.drawFont_Reg_Latin[1], Program.SB_Caption, 0, textpos);
                                try
                                {
                                    // The hours are parsed from the raw field. If parsing fails
                                    // the value stays 0, so any nonzero operating hours show as
                                    // overdue.
                                    MaintenanceMembraneHoursLast = uint.Parse(Param.ParamMaintenanceHistory.GetDate(Param.MaintenanceMembraneHistory.MaintenanceText[Index]));
                                }
                                catch (Exception)
                                {
                                    //don't do anything
                                }
                                Index++;
                                if (Index >= MAINTENANCE_MEMBRANE_ENTRY_PER_PAGE)
                                {
                                    Index = 0;
                                }
                            }
                            uint MaintenanceMembraneHoursInt = Param.OperationHoursLD.Val[0];
                            textpos = 210;
                            // Example: 1200 operating hours against a stored 1000 shows 200 hours
                            // overdue in red. At or below the stored value, the remaining hours
                            // are shown instead.
                            if (MaintenanceMembraneHoursInt > MaintenanceMembraneHoursLast)
                            {
                                text = String.Format("Maintenance is {0:D} op. hours overdue", MaintenanceMembraneHoursInt - MaintenanceMembraneHoursLast);
                                offScreenDC.DrawString(text, Program.drawFont_Reg_Latin[1], Program.SB_Red, 0, textpos);
                            }
                            else
                            {
                                text = String.Format("Next maintenance: {0:D} op. hours", MaintenanceMembraneHoursLast - MaintenanceMembraneHoursInt);
                                offScreenDC.DrawString(text, Program.drawFont_Reg_Latin[1], Program.SB_Caption, 0, textpos);
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                case FormHistoryPages.ActiveWarnings:
                    // Active warnings arrive as a 32-bit flag word, with each set bit standing for
                    // one warning.
                    int warningcount = 0;
                    int resultwarningpages = 0;
                    for (int flag=0; flag < 32; flag++)
                    {
                        if((Param.PresentWarnings.Val[0] & (1 << flag)) != 0)
                        {
                            warningcount++;
                        }
                    }
                    if(warningcount > 0)
                    {
                        // Page count from the bit count, eight per page: 9 set bits give (9 − 1) /
                        // 8 + 1 = 2 pages, and no set bits still give one page.
                        resultwarningpages = (warningcount - 1) / WARNINGS_ENTRY_PER_PAGE;
                        resultwarningpages = resultwarningpages + 1;
                    }
                    else
                    {
                        resultwarningpages = 1;
                    }
                    // When the page count changes, only HistoryPageMax is updated and the form is
                    // refreshed. The repaint calls this method again, which then draws the list
                    // because the counts now agree.
                    if (resultwarningpages != HistoryPageMax)
                    {
                        HistoryPageMax = resultwarningpages;
                        Refresh();
                    }
                    else if(warningcount > 0)
                    {
                        warningcount = 0;
                        for (int flag = 0; flag < 32; flag++)
                        {
                            if ((Param.PresentWarnings.Val[0] & (1 << flag)) != 0)
                            {
                                warningcount++;
                                // Warnings are numbered in bit order, and only the numbers on the
                                // current page (e.g. 9 to 16 on page 2) are drawn, 22 pixels
                                // apart.
                                if (warningcount > (HistoryPageNo - 1) * WARNINGS_ENTRY_PER_PAGE && warningcount <= (HistoryPageNo) * WARNINGS_ENTRY_PER_PAGE)
                                {
                                    text = warningcount.ToString("00") + "  ";
                                    Param.PresentWarningsValues argidx = (Param.PresentWarningsValues)flag;
                                    // The bit position is cast to PresentWarningsValues, and that
                                    // enum name is used as the string resource key.
                                    text += StringRes.Get(argidx.ToString());
                                    offScreenDC.DrawString(text, Program.drawFont_Reg[1], Program.SB_Caption, 0, textpos);
                                    textpos += 22;
                                }
                            }
                        }
                    }
                    else
                    {
                        text = StringRes.Get("NoEntry");
                        offScreenDC.DrawString(text, Program.drawFont_Reg[1], Program.SB_Caption, 0, textpos);
                    }
                    break;
                case FormHistoryPages.ParameterList:
                case FormHistoryPages.ParameterAccess:
                    // Rows on the last page are (ParameterCount − 1) % 6 + 1, so 200 parameters
                    // leave 2 rows. With no parameters, C# gives −1 % 6 = −1 and thus loop 0,
                    // which shows the no-entry text.
                    loop = (HistoryPageNo < HistoryPageMax) ? PARAM_PER_PAGE : ((ParameterCount - 1) % PARAM_PER_PAGE + 1);
                    if (loop == 0)
                    {
                        offScreenDC.DrawString(StringRes.Get("NoEntry"), Program.drawFont_Reg[1], Program.SB_Caption, 120, 120, Program.strFormatCenterCenter);
                        break;
                    }
                    for (line = 0; line < loop; line++)
                    {
                        if (line > 0)
                        {
                            textpos += 21;
                            offScreenDC.DrawLine(Program.Pen_Axis, 0, textpos - 2, 240, textpos - 2);
                        }
                        // The access view asks for names with the flag set to true, the list view
                        // with false.
                        text = Param.GetParaListName(SortedIndexList[ParameterStartIndex + line], FormVersion == FormHistoryPages.ParameterList ? false : true);
                        offScreenDC.DrawString(text, Program.drawFont_Reg[1], ParameterSelctedIndex == ParameterStartIndex + line ? Program.SB_Highlight : Program.SB_Caption, 5, textpos);
                        textpos += 16;
                        Font usefont = Program.drawFont_Reg[1];
                        // The selected row is highlighted. A level above the active user's level
                        // overrides this with the disabled colour, matching the rows MouseDown
                        // refuses.
                        SolidBrush col = ParameterSelctedIndex == ParameterStartIndex + line ? Program.SB_Highlight : Program.SB_Caption;
                        if (TempParamAccessList[ParameterStartIndex + line] > FormMain.ActiveUserLevel)
                        {
                            col = Program.SB_Disabled;
                        }
                        if (FormVersion == FormHistoryPages.ParameterList)
                        {
                            // The list view shows the parameter's current value; the access view
                            // shows the name of its temporary level from the string resources.
                            text = Param.GetParaListValue(SortedIndexList[ParameterStartIndex + line], false);
                        }
                        else
                        {
                            text = StringRes.Get(TempParamAccessList[ParameterStartIndex + line].ToString());
                        }
                        offScreenDC.DrawString(text, usefont, col, 220, textpos, Program.strFormatRightTop);
                    }
                    break;
                case FormHistoryPages.GasLibrary:
                    Font usefont2 = Program.drawFont_Reg[1];
                    // Same last-page formula as for parameters. GasListCountMax is at least 1, so
                    // loop is between 1 and 6 here.
                    loop = (HistoryPageNo < HistoryPageMax) ? PARAM_PER_PAGE : ((GasListCountMax - 1) % PARAM_PER_PAGE + 1);
                    if (loop == 0)
                    {
                        offScreenDC.DrawString(StringRes.Get("NoEntry"), usefont2, Program.SB_Caption, 120, 120, Program.strFormatCenterCenter);
                        break;
                    }
                    for (line = 0; line < loop; line++)
                    {
                        if (line > 0)
                        {
                            textpos += 21;
                            offScreenDC.DrawLine(Program.Pen_Axis, 0, textpos - 2, 240, textpos - 2);
                        }
                        SolidBrush col = GasListSelctedIndex == GasListStartIndex + line ? Program.SB_Highlight : Program.SB_Caption;
                        // Every row but the last shows a library gas with its mass and three
                        // viscosity factors, printed in mass index order B, C, A. The last row is
                        // the custom gas.
                        if (GasListStartIndex + line < GasListCountMax - 1)
                        {
                            //Gas name
                            text = GasLibrary.GasList[GasListStartIndex + line].GasName;
                            // Only the name of the preset equivalence gas turns green; its mass
                            // and factors use the normal or highlight colour.
                            offScreenDC.DrawString(text, Program.drawFont_Reg[2], GasListInitialSelectedIndex == GasListStartIndex + line ? Program.SB_Green : col, 5, textpos + 7, Program.strFormatLeftTop);
                            //Gas mass
                            text = "Mass";
                            offScreenDC.DrawString(text, usefont2, col, 115, textpos, Program.strFormatRightTop);
                            //Gas viscosity factor
                            text = "Viscosity Factors";
                            offScreenDC.DrawString(text, usefont2, col, 235, textpos, Program.strFormatRightTop);
                            textpos += 16;
                            //Gas mass value
                            text = GasLibrary.GasList[GasListStartIndex + line].Molmass.ToString("0.0");
                            offScreenDC.DrawString(text, usefont2, col, 115, textpos, Program.strFormatRightTop);
                            //Gas viscocity factor value
                            text = GasLibrary.GasList[GasListStartIndex + line].ViscosityFactor[(int)Param.MassIndex.MASS_B].ToString("0.000");
                            text += "|";
                            text += GasLibrary.GasList[GasListStartIndex + line].ViscosityFactor[(int)Param.MassIndex.MASS_C].ToString("0.000");
                            text += "|";
                            text += GasLibrary.GasList[GasListStartIndex + line].ViscosityFactor[(int)Param.MassIndex.MASS_A].ToString("0.000");
                            offScreenDC.DrawString(text, usefont2, col, 235, textpos, Program.strFormatRightTop);
                        }
                        else
                        {
                            //custom gas
                            text = StringRes.Get("CustomGas");
                            offScreenDC.DrawString(text, Program.drawFont_Reg[2], GasListInitialSelectedIndex == (GasListCountMax - 1) ? Program.SB_Green : col, 5, textpos + 7, Program.strFormatLeftTop);
                        }
                    }
                    break;
            }
            // Copies the finished bitmap below the 30-pixel caption area in one draw call.
            clientDC.DrawImage(offScreenBmp, 0, 30);
        }

        /// <summary>
        /// Selects which of the three lines of a calibration entry GetCalText builds.
        /// </summary>
        private enum CalTextFormat
        {
            DateTimeFactor,
            ModeMassCatTestleak,
            AnodevoltageState
        }

        /// <summary>
        /// Selects which of the three lines of an error entry GetErrorText builds.
        /// </summary>
        private enum ErrorTextFormat
        {
            NrDateTime,
            CounterValue,
            Description
        }

        /// <summary>
        /// Builds one line of the error entry at ring slot Index. An entry counts as empty when its
        /// number field is '------' or empty: the first line then reads '-- No entry --' and the
        /// other two are empty strings.
        /// </summary>
        private string GetErrorText(ErrorTextFormat ErrTextFormat, byte Index)
        {
            string text = "";
            string ErrNr = "";
            bool isError = true;

            //First search for Nr field
            ErrNr = Param.ParamErrHistory.GetErrWrnNumber(Param.ErrorHistory.ErrText[Index]);
            if (ErrNr == "------" || String.IsNullOrEmpty(ErrNr))
            {
                isError = false;
            }
            //Depending on the format send back date/time or factor etc
            switch (ErrTextFormat)
            {
                case ErrorTextFormat.NrDateTime:
                    if (isError)
                    {
                        text = ErrNr + "  " + Param.ParamErrHistory.GetDate(Param.ErrorHistory.ErrText[Index]) + "  " + Param.ParamErrHistory.GetTime(Param.ErrorHistory.ErrText[Index]);
                    }
                    else
                    {
                        text = "-- No entry --";
                    }
                    break;
                case ErrorTextFormat.CounterValue:
                    if (isError)
                    {
                        text = "SwOnCnt:" + Param.ParamErrHistory.GetSwitchOnCounter(Param.ErrorHistory.ErrText[Index])
                                + "  OnTm:" + Param.ParamErrHistory.GetOnTime(Param.ErrorHistory.ErrText[Index]) + "  " + Param.ParamErrHistory.GetValue(Param.ErrorHistory.ErrText[Index]);
                    }
                    break;
                case ErrorTextFormat.Description:
                    if (isError)
                    {
                        // Warnings share the description strings of errors with the same number,
                        // so WRN becomes ERR before the lookup. A lookup result equal to the key
                        // wrapped in question marks is treated as having no text.
                        ErrNr = ErrNr.Replace("WRN", "ERR");
                        //place a dummy string test just in case description is missing in the custom language
                        if (StringRes.Get(ErrNr) == ("?" + ErrNr + "?"))
                        {
                            text = "-- No description available --";
                        }
                        else
                        {
                            text = StringRes.Get(ErrNr);
                        }
                    }
                    break;
                default:
                    text = "Line ???";
                    break;
            }
            return text;
        }

        //Also check if entry is valid when displaying it
        private bool GetCalEntryOK(byte Index)
        {
            // Returns false only for a filled calibration slot whose state is one of the listed
            // codes. Empty slots count as OK and are drawn in the normal colour.
            string tmp = "";
            bool IsCal = true;
            bool ret = true;

            //First search for Nr field
            tmp = Param.ParamCALHistory.GetCalFactor(Param.CalHistory.CalText[Index]);
            if (tmp == "NaN" || String.IsNullOrEmpty(tmp))
            {
                IsCal = false;
            }
            if (IsCal)
            {
                string StateString = Param.ParamCALHistory.GetCalState(Param.CalHistory.CalText[Index]);
                // The state field is parsed as a number for the comparison below.
                UInt16 StateVal = UInt16.Parse(StateString);
                if ((StateVal == 51) || //DESCR_ERR_CF_TIMEOUT
                        (StateVal == 52) || //DESCR_ERR_NO_CC_COUNTS
                        (StateVal == 53) || //DESCR_ERR_NO_CC_MASS
                        (StateVal == 54) || //DESCR_ERR_CF_LOW
                        (StateVal == 55) || //DESCR_ERR_CF_HIGH
                        (StateVal == 56) || //DESCR_ERR_CF_TIMEDRIFT
                        (StateVal == 57) || //DESCR_ERR_GUNION
                        (StateVal == 59)) //DESCR_ERR_HIGH_CURRENT
                {
                    ret = false;
                }
            }
            return ret;
        }

        //Depending on the format send back date/time or factor etc
        //NaN to identify no memory
        //"------" to identify no calibration
        private string GetCalText(CalTextFormat TextFormat, byte Index)
        {
            // Same empty test as GetCalEntryOK. Only the first line reports an empty slot, as '--
            // No entry --' for NaN or '------' for an empty factor; the other two lines stay
            // empty.
            string text = "";
            string tmp = "";
            bool IsCal = true;
            //First search for Nr field
            tmp = Param.ParamCALHistory.GetCalFactor(Param.CalHistory.CalText[Index]);
            if (tmp == "NaN" || String.IsNullOrEmpty(tmp))
            {
                IsCal = false;
            }
            switch (TextFormat)
            {
                case CalTextFormat.DateTimeFactor:
                    if (IsCal)
                    {
                        text = Param.ParamCALHistory.GetDate(Param.CalHistory.CalText[Index]) + "  " + Param.ParamCALHistory.GetTime(Param.CalHistory.CalText[Index]) + "  CF:" + tmp;
                    }
                    else
                    {
                        //If there is no memory display it
                        if (tmp == "NaN")
                        {
                            text = "-- No entry --";
                        }
                        else
                        {
                            text = "------";
                        }
                    }
                    break;
                case CalTextFormat.ModeMassCatTestleak:
                    if (IsCal)
                    {
                        text = Param.ParamCALHistory.GetMode(Param.CalHistory.CalText[Index]) + "  " + Param.ParamCALHistory.GetMass(Param.CalHistory.CalText[Index])
                                + "  Cat" + Param.ParamCALHistory.GetCathode(Param.CalHistory.CalText[Index]) + "  TL: " + Param.ParamCALHistory.GetTestleak(Param.CalHistory.CalText[Index]);
                    }
                    break;
                case CalTextFormat.AnodevoltageState:
                    if (IsCal)
                    {
                        text = "Anode voltage: " + Param.ParamCALHistory.GetAnodeVoltage(Param.CalHistory.CalText[Index]) + "  State: " + Param.ParamCALHistory.GetCalState(Param.CalHistory.CalText[Index]);
                    }
                    break;
                default:
                    text = "Line ???";
                    break;
            }
            return text;
        }

        /// <summary>
        /// Collects the indices of parameters visible in the current view, sets the page count and
        /// sorts by name, then loads the temporary access levels in the same display order.
        /// </summary>
        private void FillSortedIndexList()
        {
            int i;
            int index = 0;

            for (i = 0; i < ParameterCountMax; i++)
            {
                if (FormVersion == FormHistoryPages.ParameterAccess)
                {
                    // The access editor lists parameters whose access-view level is below
                    // LEVEL5_PARTIALLY_SHOW; the plain list hides only those at LEVEL6_SHOW_NEVER
                    // or above.
                    if (Param.GetParaAccess(i, Param.AccessLevelForView.PARAMETER_ACCESS_VIEW) < FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW)
                    {
                        SortedIndexList[index] = i;
                        index++;
                    }
                }
                else
                {
                    if (Param.GetParaAccess(i, Param.AccessLevelForView.PARAMETER_LIST_VIEW) < FormMain.UserLevel.LEVEL6_SHOW_NEVER)
                    {
                        SortedIndexList[index] = i;
                        index++;
                    }
                }
            }
            ParameterCount = index;
            // With no visible parameters, a single empty page remains and no sorting is done.
            if (ParameterCount == 0)
            {
                HistoryPageMax = HistoryPageMin;
            }
            else
            {
                HistoryPageMax = (ParameterCount - 1) / PARAM_PER_PAGE + 1;
                Mergesort(SortedIndexList, 0, ParameterCount - 1);
            }
            for (i = 0; i < ParameterCount; i++)
            {
                if (FormVersion == FormHistoryPages.ParameterList)
                {
                    // The list view does not edit access, so every entry gets LEVEL0_VIEWER.
                    TempParamAccessList[i] = FormMain.UserLevel.LEVEL0_VIEWER;
                }
                else
                {
                    // The access view starts from each parameter's stored level, read with
                    // NO_VIEW.
                    TempParamAccessList[i] = Param.GetParaAccess(SortedIndexList[i], Param.AccessLevelForView.NO_VIEW);
                }
            }
        }

        /// <summary>
        /// Exchange sort of the first ParameterCount entries of SortedIndexList, ascending by
        /// GetParaListName text compared with String.Compare.
        /// </summary>
        private void BubbleSort()
        {
            int TempIndex;
            for (int i = 0; i < ParameterCount - 1; i++)
            {
                for (int j = i + 1; j < ParameterCount; j++)
                {
                    string s1 = Param.GetParaListName(SortedIndexList[i], false);
                    string s2 = Param.GetParaListName(SortedIndexList[j], false);
                    if (String.Compare(s1, s2) > 0)
                    {
                        TempIndex = SortedIndexList[i];
                        SortedIndexList[i] = SortedIndexList[j];
                        SortedIndexList[j] = TempIndex;
                    }
                }
            }
        }

        /// <summary>
        /// Top-down merge sort of arr[low..high], both ends inclusive, ordering parameter indices
        /// by name.
        /// </summary>
        private void Mergesort(int[] arr, int low, int high)
        {
            if (low < high)
            {
                int mid = (low + high) / 2;
                Mergesort(arr, low, mid);
                Mergesort(arr, mid + 1, high);
                Mergesort_Sort(arr, low, mid, high);
            }
        }

        /// <summary>
        /// Merges the sorted runs arr[low..mid] and arr[mid+1..high] through a scratch array
        /// indexed by the same positions, then copies back. The left element is taken only when the
        /// right name compares greater, so on equal names the right-half element comes first; names
        /// B, D and A, C merge to A, B, C, D.
        /// </summary>
        private void Mergesort_Sort(int[] arr, int low, int mid, int high)
        {
            int i, m, k, l;
            // Sized to ParameterCount so that positions up to high, at most ParameterCount − 1,
            // fit; a new array is created for each merge.
            int[] TempSortedIndexList = new int[ParameterCount];

            l = low;
            i = low;
            m = mid + 1;
            while ((l <= mid) && (m <= high))
            {
                string s1 = Param.GetParaListName(arr[m], false);
                string s2 = Param.GetParaListName(arr[l], false);
                if (String.Compare(s1, s2) > 0)
                {
                    TempSortedIndexList[i] = arr[l];
                    l++;
                }
                else
                {
                    TempSortedIndexList[i] = arr[m];
                    m++;
                }
                i++;
            }

            // One run is used up; the rest of the other run is already in order and is appended.
            if (l > mid)
            {
                for (k = m; k <= high; k++)
                {
                    TempSortedIndexList[i] = arr[k];
                    i++;
                }
            }
            else
            {
                for (k = l; k <= mid; k++)
                {
                    TempSortedIndexList[i] = arr[k];
                    i++;
                }
            }
            for (k = low; k <= high; k++)
            {
                arr[k] = TempSortedIndexList[k];
            }
        }

        /// <summary>
        /// Stops the timer so no more ticks draw on the closed form, then removes this form from
        /// the main form's count.
        /// </summary>
        void FormHistory_Closed(object sender, EventArgs e)
        {
            timerUpdateInfo.Enabled = false;
            if (FormMain.FormCounter > 0)
            {
                FormMain.FormCounter--;
            }
        }

        /// <summary>
        /// Returns the viscosity of a mix of H2 and N2 from the H2 percentage, clamped to 0–100 %.
        /// Worked numbers: 100 % gives 0 + 8.7968 = 8.7968, and 0 % gives 17.573 + 0 = 17.573.
        /// </summary>
        private float CalculateViscosityFormingGas(float PercentageH2)
        {
            float visc_res = 1.0f;
            //Hirschfelder formula
            float MoleFractionH2 = PercentageH2 / 100.0f;
            // Clamping keeps both fractions in 0–1 and summing to 1, so each denominator below
            // stays at least 0.25.
            if (MoleFractionH2 < 0) MoleFractionH2 = 0.0f;
            if (MoleFractionH2 > 1) MoleFractionH2 = 1.0f;
            float MoleFractionN2 = 1 - MoleFractionH2;

            //N2 bit
            visc_res = (MoleFractionN2 * 17.573f) / (MoleFractionN2 + MoleFractionH2 * 0.25f);
            //H2 bit
            float visc_res_tmp = (MoleFractionH2 * 8.7968f) / (MoleFractionH2 + MoleFractionN2 * 4.0f);
            //Sum!
            visc_res = visc_res + visc_res_tmp;

            return visc_res;
        }
    }
}
