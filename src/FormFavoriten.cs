/*
 * Shows a form where the user picks three favorite functions, one per row, and can save them,
 * cancel, or open help. The constructor copies Favorite.Fav1Function to Fav3Function into working
 * fields. The arrow buttons step those fields through Favorite.GetNextFavoriteFunction or
 * GetPrevFavoriteFunction. The OK button passes all three to Favorite.ChangeFavorites, while the X
 * button closes without doing so. Every PictureBox keeps a bool "pressed" flag in its Tag:
 * MouseDown sets it, MouseUp clears it, and the shared paint handler reads it to choose colour,
 * arrow style and font size. The constructor increments FormMain.FormCounter and the Closed
 * handler decrements it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;


namespace LDS3000RC
{
    /// <summary>
    /// Zusammenfassung für FormFavoriten.
    /// </summary>
    public class FormFavoriten : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only Favoriten123 is handled by the switches below; FormFavoritenCount, or any other
        /// value, makes InitComponent return early with the designer texts left in place.
        /// </summary>
        public enum FormFavSetting{Favoriten123, FormFavoritenCount};

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBoxRight;
        private System.Windows.Forms.PictureBox pictureBoxMiddle;
        private System.Windows.Forms.PictureBox pictureBoxLeft;
        private System.Windows.Forms.Label labelCaption;
        private System.Windows.Forms.Label labelSubValue3;
        private System.Windows.Forms.PictureBox buttonSub3Right;
        private System.Windows.Forms.PictureBox buttonSub3Left;
        private System.Windows.Forms.Label labelSubCaption3;
        private System.Windows.Forms.Label labelSubValue1;
        private System.Windows.Forms.Label labelSubCaption1;
        private System.Windows.Forms.PictureBox buttonSub1Left;
        private System.Windows.Forms.PictureBox buttonSub1Right;
        private System.Windows.Forms.Label labelSubValue2;
        private System.Windows.Forms.Label labelSubCaption2;
        private System.Windows.Forms.PictureBox buttonSub2Left;
        private System.Windows.Forms.PictureBox buttonSub2Right;

        /// <summary>
        /// Owner form; it receives forwarded key events and is passed to the help dialog.
        /// </summary>
        private FormMain frmMain;

        /// <summary>
        /// Selects the row setup in InitComponent and the behaviour of the arrow buttons in
        /// buttonSub_MouseUp; it is set once in the constructor.
        /// </summary>
        private FormFavSetting FormVersion;

        /// <summary>
        /// Working copies of the three favorites. Only the OK button writes them back through
        /// Favorite.ChangeFavorites, so cancelling discards any edits.
        /// </summary>
        private Favorite.FavoriteFunction FormFavFunction1;
        private Favorite.FavoriteFunction FormFavFunction2;
        private Favorite.FavoriteFunction FormFavFunction3;

        #region FormularImplementierung
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Erforderliche Methode für die Konstruktorunterstützung. Der Inhalt der Methode darf nicht mit dem Code-
        /// Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager di = new System.ComponentModel.ComponentResourceManager(typeof(FormFavoriten));
            this.pictureBoxRight = new System.Windows.Forms.PictureBox();
            this.pictureBoxMiddle = new System.Windows.Forms.PictureBox();
            this.pictureBoxLeft = new System.Windows.Forms.PictureBox();
            this.labelCaption = new System.Windows.Forms.Label();
            this.labelSubValue3 = new System.Windows.Forms.Label();
            this.buttonSub3Right = new System.Windows.Forms.PictureBox();
            this.buttonSub3Left = new System.Windows.Forms.PictureBox();
            this.labelSubCaption3 = new System.Windows.Forms.Label();
            this.labelSubValue1 = new System.Windows.Forms.Label();
            this.labelSubCaption1 = new System.Windows.Forms.Label();
            this.buttonSub1Left = new System.Windows.Forms.PictureBox();
            this.buttonSub1Right = new System.Windows.Forms.PictureBox();
            this.labelSubValue2 = new System.Windows.Forms.Label();
            this.labelSubCaption2 = new System.Windows.Forms.Label();
            this.buttonSub2Left = new System.Windows.Forms.PictureBox();
            this.buttonSub2Right = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // pictureBoxRight
            // 
            this.pictureBoxRight.Image = ((System.Drawing.Image)(di.GetObject("pictureBoxRight.Image")));
            this.pictureBoxRight.Location = new System.Drawing.Point(160, 260);
            this.pictureBoxRight.Name = "pictureBoxRight";
            this.pictureBoxRight.Size = new System.Drawing.Size(80, 60);
            this.pictureBoxRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
            this.pictureBoxRight.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
            this.pictureBoxRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
            // 
            // pictureBoxMiddle
            // 
            this.pictureBoxMiddle.Image = ((System.Drawing.Image)(di.GetObject("pictureBoxMiddle.Image")));
            this.pictureBoxMiddle.Location = new System.Drawing.Point(80, 260);
            this.pictureBoxMiddle.Name = "pictureBoxMiddle";
            this.pictureBoxMiddle.Size = new System.Drawing.Size(80, 60);
            this.pictureBoxMiddle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
            this.pictureBoxMiddle.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
            this.pictureBoxMiddle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
            // 
            // pictureBoxLeft
            // 
            this.pictureBoxLeft.Image = ((System.Drawing.Image)(di.GetObject("pictureBoxLeft.Image")));
            this.pictureBoxLeft.Location = new System.Drawing.Point(0, 260);
            this.pictureBoxLeft.Name = "pictureBoxLeft";
            this.pictureBoxLeft.Size = new System.Drawing.Size(80, 60);
            this.pictureBoxLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
            this.pictureBoxLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
            this.pictureBoxLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
            // 
            // labelCaption
            // 
            this.labelCaption.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.labelCaption.ForeColor = System.Drawing.Color.White;
            this.labelCaption.Location = new System.Drawing.Point(0, 0);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(240, 25);
            this.labelCaption.Text = "Favoriten";
            this.labelCaption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelSubValue3
            // 
            this.labelSubValue3.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.labelSubValue3.ForeColor = System.Drawing.Color.White;
            this.labelSubValue3.Location = new System.Drawing.Point(3, 232);
            this.labelSubValue3.Name = "labelSubValue3";
            this.labelSubValue3.Size = new System.Drawing.Size(232, 25);
            this.labelSubValue3.Text = "CAL";
            this.labelSubValue3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonSub3Right
            // 
            this.buttonSub3Right.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonSub3Right.BackColor = System.Drawing.Color.FromArgb(74, 81, 107);
            this.buttonSub3Right.Location = new System.Drawing.Point(145, 184);
            this.buttonSub3Right.Name = "buttonSub3Right";
            this.buttonSub3Right.Size = new System.Drawing.Size(90, 45);
            this.buttonSub3Right.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.buttonSub3Right.Tag = "";
            this.buttonSub3Right.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonSub_MouseDown);
            this.buttonSub3Right.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
            this.buttonSub3Right.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonSub_MouseUp);
            // 
            // buttonSub3Left
            // 
            this.buttonSub3Left.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonSub3Left.BackColor = System.Drawing.Color.FromArgb(74, 81, 107);
            this.buttonSub3Left.Location = new System.Drawing.Point(50, 184);
            this.buttonSub3Left.Name = "buttonSub3Left";
            this.buttonSub3Left.Size = new System.Drawing.Size(90, 45);
            this.buttonSub3Left.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.buttonSub3Left.Tag = "";
            this.buttonSub3Left.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonSub_MouseDown);
            this.buttonSub3Left.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
            this.buttonSub3Left.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonSub_MouseUp);
            // 
            // labelSubCaption3
            // 
            this.labelSubCaption3.BackColor = System.Drawing.Color.FromArgb(85, 81, 107);
            this.labelSubCaption3.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.labelSubCaption3.ForeColor = System.Drawing.Color.White;
            this.labelSubCaption3.Location = new System.Drawing.Point(0, 200);
            this.labelSubCaption3.Name = "labelSubCaption3";
            this.labelSubCaption3.Size = new System.Drawing.Size(45, 29);
            this.labelSubCaption3.Text = "3";
            this.labelSubCaption3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelSubValue1
            // 
            this.labelSubValue1.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.labelSubValue1.ForeColor = System.Drawing.Color.White;
            this.labelSubValue1.Location = new System.Drawing.Point(3, 78);
            this.labelSubValue1.Name = "labelSubValue1";
            this.labelSubValue1.Size = new System.Drawing.Size(232, 25);
            this.labelSubValue1.Text = "Lautstärke";
            this.labelSubValue1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelSubCaption1
            // 
            this.labelSubCaption1.BackColor = System.Drawing.Color.FromArgb(85, 81, 107);
            this.labelSubCaption1.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.labelSubCaption1.ForeColor = System.Drawing.Color.White;
            this.labelSubCaption1.Location = new System.Drawing.Point(0, 46);
            this.labelSubCaption1.Name = "labelSubCaption1";
            this.labelSubCaption1.Size = new System.Drawing.Size(45, 29);
            this.labelSubCaption1.Text = "1";
            this.labelSubCaption1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonSub1Left
            // 
            this.buttonSub1Left.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonSub1Left.BackColor = System.Drawing.Color.FromArgb(74, 81, 107);
            this.buttonSub1Left.Location = new System.Drawing.Point(50, 30);
            this.buttonSub1Left.Name = "buttonSub1Left";
            this.buttonSub1Left.Size = new System.Drawing.Size(90, 45);
            this.buttonSub1Left.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.buttonSub1Left.Tag = "";
            this.buttonSub1Left.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonSub_MouseDown);
            this.buttonSub1Left.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
            this.buttonSub1Left.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonSub_MouseUp);
            // 
            // buttonSub1Right
            // 
            this.buttonSub1Right.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonSub1Right.BackColor = System.Drawing.Color.FromArgb(74, 81, 107);
            this.buttonSub1Right.Location = new System.Drawing.Point(145, 30);
            this.buttonSub1Right.Name = "buttonSub1Right";
            this.buttonSub1Right.Size = new System.Drawing.Size(90, 45);
            this.buttonSub1Right.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.buttonSub1Right.Tag = "";
            this.buttonSub1Right.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonSub_MouseDown);
            this.buttonSub1Right.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
            this.buttonSub1Right.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonSub_MouseUp);
            // 
            // labelSubValue2
            // 
            this.labelSubValue2.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.labelSubValue2.ForeColor = System.Drawing.Color.White;
            this.labelSubValue2.Location = new System.Drawing.Point(3, 155);
            this.labelSubValue2.Name = "labelSubValue2";
            this.labelSubValue2.Size = new System.Drawing.Size(232, 25);
            this.labelSubValue2.Text = "Meßanzeige";
            this.labelSubValue2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelSubCaption2
            // 
            this.labelSubCaption2.BackColor = System.Drawing.Color.FromArgb(85, 81, 107);
            this.labelSubCaption2.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.labelSubCaption2.ForeColor = System.Drawing.Color.White;
            this.labelSubCaption2.Location = new System.Drawing.Point(0, 123);
            this.labelSubCaption2.Name = "labelSubCaption2";
            this.labelSubCaption2.Size = new System.Drawing.Size(45, 29);
            this.labelSubCaption2.Text = "2";
            this.labelSubCaption2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonSub2Left
            // 
            this.buttonSub2Left.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonSub2Left.BackColor = System.Drawing.Color.FromArgb(74, 81, 107);
            this.buttonSub2Left.Location = new System.Drawing.Point(50, 107);
            this.buttonSub2Left.Name = "buttonSub2Left";
            this.buttonSub2Left.Size = new System.Drawing.Size(90, 45);
            this.buttonSub2Left.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.buttonSub2Left.Tag = "";
            this.buttonSub2Left.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonSub_MouseDown);
            this.buttonSub2Left.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
            this.buttonSub2Left.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonSub_MouseUp);
            // 
            // buttonSub2Right
            // 
            this.buttonSub2Right.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonSub2Right.BackColor = System.Drawing.Color.FromArgb(74, 81, 107);
            this.buttonSub2Right.Location = new System.Drawing.Point(145, 107);
            this.buttonSub2Right.Name = "buttonSub2Right";
            this.buttonSub2Right.Size = new System.Drawing.Size(90, 45);
            this.buttonSub2Right.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.buttonSub2Right.Tag = "";
            this.buttonSub2Right.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonSub_MouseDown);
            this.buttonSub2Right.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
            this.buttonSub2Right.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonSub_MouseUp);
            // 
            // FormFavoriten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(85, 81, 107);
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.buttonSub2Right);
            this.Controls.Add(this.buttonSub1Right);
            this.Controls.Add(this.buttonSub3Right);
            this.Controls.Add(this.buttonSub2Left);
            this.Controls.Add(this.labelSubCaption2);
            this.Controls.Add(this.buttonSub1Left);
            this.Controls.Add(this.labelSubCaption1);
            this.Controls.Add(this.labelSubValue2);
            this.Controls.Add(this.buttonSub3Left);
            this.Controls.Add(this.labelSubValue1);
            this.Controls.Add(this.labelSubCaption3);
            this.Controls.Add(this.labelSubValue3);
            this.Controls.Add(this.labelCaption);
            this.Controls.Add(this.pictureBoxRight);
            this.Controls.Add(this.pictureBoxMiddle);
            this.Controls.Add(this.pictureBoxLeft);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FormFavoriten";
            this.Text = "Form3";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormFavoriten_Paint);
            this.Closed += new System.EventHandler(this.FormFavoriten_Closed);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormFavoriten_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormFavoriten_KeyUp);
            this.ResumeLayout(false);
        }

        public FormFavoriten(FormMain frm, FormFavSetting settings)
        {
            this.SuspendLayout();
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            InitializeComponent();
            this.BackColor = Program.BackgroundColor;
            // Each Tag must hold a bool before the first paint, because write_text_to_button
            // unboxes it with (bool)p.Tag. The designer leaves these three Tags unset and gives
            // the arrow buttons "", which InitComponent replaces with false.
            pictureBoxLeft.Image = Program.MeasButtonLeft; pictureBoxLeft.Tag = false;
            pictureBoxMiddle.Image = Program.MeasButtonMiddle; pictureBoxMiddle.Tag = false;
            pictureBoxRight.Image = Program.MeasButtonRight; pictureBoxRight.Tag = false;

            // Actual Form
            frmMain = frm;
            // Paired with the decrement in FormFavoriten_Closed, so every constructed form is
            // counted until it closes.
            FormMain.FormCounter++;

            FormVersion = settings;

            // Must run after FormVersion is assigned, because InitComponent switches on it.
            InitComponent();
            this.ResumeLayout();
        }

        private void InitComponent()
        {
            // Init Label Text und Fonts
            labelCaption.Font = Program.drawFont_Reg[(int)Program.fsize.pt12];
            labelSubCaption1.Font = Program.drawFont_Reg[(int)Program.fsize.pt12];
            labelSubCaption2.Font = Program.drawFont_Reg[(int)Program.fsize.pt12];

            // For Favoriten123, each row loads its current favorite, shows its localized name, and
            // resets both arrow buttons to unpressed with the normal menu image.
            switch (FormVersion)
            {
                case FormFavSetting.Favoriten123:

                    // Caption Label
                    labelCaption.Text = StringRes.Get("Favoriten");
                    // Erste Zeile
                    labelSubCaption1.Visible = true; labelSubCaption1.Text = "1";
                    labelSubValue1.Visible = true;
                    FormFavFunction1 = Favorite.Fav1Function;
                    // write_text_to_label shrinks the font until the name fits the 232-pixel label
                    // width.
                    write_text_to_label(labelSubValue1, StringRes.Get(Favorite.GetStringFavorite(FormFavFunction1)));
                    buttonSub1Left.Tag = false; buttonSub1Left.Image = Program.MenuButton;
                    buttonSub1Right.Tag = false; buttonSub1Right.Image = Program.MenuButton;
                    // Zweite Zeile
                    labelSubCaption2.Visible = true; labelSubCaption2.Text = "2";
                    labelSubValue2.Visible = true;
                    FormFavFunction2 = Favorite.Fav2Function;
                    write_text_to_label(labelSubValue2, StringRes.Get(Favorite.GetStringFavorite(FormFavFunction2)));
                    buttonSub2Left.Tag = false; buttonSub2Left.Image = Program.MenuButton;
                    buttonSub2Right.Tag = false; buttonSub2Right.Image = Program.MenuButton;
                    // Dritte Zeile
                    labelSubCaption3.Visible = true; labelSubCaption3.Text = "3";
                    labelSubValue3.Visible = true;
                    FormFavFunction3 = Favorite.Fav3Function;
                    write_text_to_label(labelSubValue3, StringRes.Get(Favorite.GetStringFavorite(FormFavFunction3)));
                    buttonSub3Left.Tag = false; buttonSub3Left.Image = Program.MenuButton;
                    buttonSub3Right.Tag = false; buttonSub3Right.Image = Program.MenuButton;

                    break;

                default: 
                    // Returning here also skips the user-rights check below, so the buttons stay
                    // enabled.
                    return;
            }

            // check user rights
            if (FormMain.ActiveUserLevel < FormMain.UserLevel.LEVEL2_SUPERVISOR)
            {
                buttonSub1Left.Enabled = false; buttonSub1Right.Enabled = false;
                buttonSub2Left.Enabled = false; buttonSub2Right.Enabled = false;
                buttonSub3Left.Enabled = false; buttonSub3Right.Enabled = false;
                pictureBoxRight.Enabled = false;
            }
        }

        /// <summary>
        /// Draws a two-pixel separator, caption colour over black, under the caption and under each
        /// row at y 27, 104, 181 and 258. The last one sits just above the bottom buttons at y 260.
        /// </summary>
        private void FormFavoriten_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            this.SuspendLayout();
            // Mainform Caption
            e.Graphics.DrawLine(Program.Pen_CaptionColor, 0, 27, 239, 27); e.Graphics.DrawLine(Program.Pen_Black, 0, 28, 239, 28);
            // Subform Captions
            e.Graphics.DrawLine(Program.Pen_CaptionColor, 0, 104, 239, 104); e.Graphics.DrawLine(Program.Pen_Black, 0, 105, 239, 105);
            e.Graphics.DrawLine(Program.Pen_CaptionColor, 0, 181, 239, 181); e.Graphics.DrawLine(Program.Pen_Black, 0, 182, 239, 182);
            e.Graphics.DrawLine(Program.Pen_CaptionColor, 0, 258, 239, 258); e.Graphics.DrawLine(Program.Pen_Black, 0, 259, 239, 259);
            this.ResumeLayout();
        }

        private void pictureBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Shared paint handler for the three bottom buttons and the six arrow buttons; they
            // are told apart by control Name.
            write_text_to_button(e, ((System.Windows.Forms.PictureBox)sender));
        }

        /// <summary>
        /// Picks the brush from state: disabled gives SB_Disabled, enabled and released gives
        /// SB_ButtonText. Enabled and pressed gives SB_Red for the middle button, SB_Green for the
        /// right one and SB_Highlight for the others. Text is centred on the box middle: an 80x60
        /// bottom button gives X 40 and Y 30.
        /// </summary>
        private void write_text_to_button(System.Windows.Forms.PaintEventArgs e, System.Windows.Forms.PictureBox p)
        {
            SolidBrush b = Program.SB_Disabled;
            string txt = "";
            int sizeBasis = 40;

            this.SuspendLayout();
            // Aktuelle Bitmapbreite der PictureBox (damit der Text zentriert angezeigt wird)
            int X = p.Width / 2;
            int Y = p.Height / 2;
            if (p.Enabled == true)  // aktiv?
            {
                // Assumes Tag holds a bool; any other value, including "", makes this cast throw.
                if ((bool)p.Tag == true)
                {
                    switch (p.Name)
                    {
                        case "pictureBoxMiddle": b = Program.SB_Red; break;
                        case "pictureBoxRight": b = Program.SB_Green; break;
                        default: b = Program.SB_Highlight; break;
                    }
                }
                else { b = Program.SB_ButtonText; }
            }

            // Dispatch by Name, so renaming a control breaks its label or arrow. The left button's
            // text is moved 10 pixels right (X 50) and the right button's 10 pixels left (X 30).
            switch (p.Name)
            {
                case "pictureBoxLeft": X = X + 10; txt = "?"; sizeBasis = 50; break;
                case "pictureBoxMiddle": txt = "X"; sizeBasis = 72; break;
                case "pictureBoxRight": X = X - 10; txt = "OK"; sizeBasis = 50; break;
                // Left arrow buttons draw a down arrow and right ones an up arrow, matching
                // GetNext and GetPrev in buttonSub_MouseUp. The pressed flag is passed so the
                // arrow can be drawn differently while held.
                case "buttonSub1Left": txt = ""; Program.ArrowDown(e, X, Y, b, (bool)p.Tag); break;
                case "buttonSub1Right": txt = ""; Program.ArrowUp(e, X, Y, b, (bool)p.Tag); break;
                case "buttonSub2Left": txt = ""; Program.ArrowDown(e, X, Y, b, (bool)p.Tag); break;
                case "buttonSub2Right": txt = ""; Program.ArrowUp(e, X, Y, b, (bool)p.Tag); break;
                case "buttonSub3Left": txt = ""; Program.ArrowDown(e, X, Y, b, (bool)p.Tag); break;
                case "buttonSub3Right": txt = ""; Program.ArrowUp(e, X, Y, b, (bool)p.Tag); break;
            }

            // Only the bottom buttons reach this block; the arrow buttons leave txt empty.
            if (txt != "")
            {
                // Starts from pt16 with sizeBasis as the width the text must fit, as
                // write_text_to_label does with the label width. "X" gets 72 pixels and "?" and
                // "OK" get 50.
                Program.fsize sz = Program.CalculateFontSize(e.Graphics, Program.drawFont_Bold, Program.fsize.pt16, txt, sizeBasis);
                Font f = Program.drawFont_Bold[(int)sz];
                // While pressed, the font steps to the next fsize value, so drawFont_Bold must
                // have an entry at that index.
                if ((bool)p.Tag == true) { sz = (Program.fsize)((int)sz + 1); f = Program.drawFont_Bold[(int)sz]; }
                // Shadow drawn one pixel down-right first, then the text on top in the state
                // brush.
                e.Graphics.DrawString(txt, f, Program.SB_ButtonTextShadow, X + 1, Y + 1, Program.strFormatCenterCenter);
                e.Graphics.DrawString(txt, f, b, X, Y, Program.strFormatCenterCenter);
            }
            this.ResumeLayout();
        }

        private void pictureBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Windows.Forms.PictureBox p = (System.Windows.Forms.PictureBox)sender;
            // Marks the box pressed and swaps in the highlighted image. Refresh repaints at once,
            // so the press shows before the mouse is released.
            p.Tag = true;
            switch (p.Name)
            {
                case "pictureBoxLeft": p.Image = Program.MeasButtonLeftHL; break;
                case "pictureBoxMiddle": p.Image = Program.MeasButtonMiddleHL; break;
                case "pictureBoxRight": p.Image = Program.MeasButtonRightHL; break;
            }
            p.Refresh();
        }

        private void pictureBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Windows.Forms.PictureBox p = (System.Windows.Forms.PictureBox)sender;
            p.Tag = false;
            switch (p.Name)
            {
                case "pictureBoxLeft":
                    p.Image = Program.MeasButtonLeft;
                    // Help is modal; after it closes the button is repainted in its released
                    // state. The return skips nothing, since no code follows the switch.
                    FormHelp frmHelp = new FormHelp(frmMain, "HELP_FAVORITES");
                    frmHelp.ShowDialog();
                    frmHelp.Dispose();
                    p.Refresh();
                    return;
                case "pictureBoxMiddle":
                    p.Image = Program.MeasButtonMiddle;
                    // Closes without saving the working copies.
                    this.Close();
                    break;
                case "pictureBoxRight":
                    p.Image = Program.MeasButtonRight;
                    // Commits all three working copies at once, then closes.
                    Favorite.ChangeFavorites(FormFavFunction1, FormFavFunction2, FormFavFunction3, true, Favorite.FavoriteModes.USER);
                    Close();
                    break;
            }
        }

        private void buttonSub_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Windows.Forms.PictureBox p = (System.Windows.Forms.PictureBox)sender;
            // Same pressed-state handling as pictureBox_MouseDown, but every arrow button uses the
            // same highlighted menu image.
            p.Tag = true;
            p.Image = Program.MenuButtonHL;
            p.Refresh();
        }

        /// <summary>
        /// Clears the pressed state, then steps the row that matches the button name. Left calls
        /// GetNextFavoriteFunction and Right calls GetPrevFavoriteFunction. The label text is set
        /// directly, so its font stays the one chosen in InitComponent.
        /// </summary>
        private void buttonSub_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Windows.Forms.PictureBox p = (System.Windows.Forms.PictureBox)sender;
            p.Tag = false;
            p.Image = Program.MenuButton;
            switch (p.Name)
            {
                case "buttonSub1Left":
                    switch (FormVersion)
                    {
                        case FormFavSetting.Favoriten123:
                            FormFavFunction1 = Favorite.GetNextFavoriteFunction(FormFavFunction1);
                            labelSubValue1.Text = StringRes.Get(Favorite.GetStringFavorite(FormFavFunction1));
                            break;
                    }
                    break;
                case "buttonSub1Right":
                    switch (FormVersion)
                    {
                        case FormFavSetting.Favoriten123:
                            FormFavFunction1 = Favorite.GetPrevFavoriteFunction(FormFavFunction1);  
                            labelSubValue1.Text = StringRes.Get(Favorite.GetStringFavorite(FormFavFunction1));
                            break;
                    }
                    break;
                case "buttonSub2Left":
                    switch (FormVersion)
                    {
                        case FormFavSetting.Favoriten123:
                            FormFavFunction2 = Favorite.GetNextFavoriteFunction(FormFavFunction2);
                            labelSubValue2.Text = StringRes.Get(Favorite.GetStringFavorite(FormFavFunction2));
                            break;
                    }
                    break;
                case "buttonSub2Right":
                    switch (FormVersion)
                    {
                        case FormFavSetting.Favoriten123:
                            FormFavFunction2 = Favorite.GetPrevFavoriteFunction(FormFavFunction2);
                            labelSubValue2.Text = StringRes.Get(Favorite.GetStringFavorite(FormFavFunction2));
                            break;
                    }
                    break;
                case "buttonSub3Left":
                    switch (FormVersion)
                    {
                        case FormFavSetting.Favoriten123:
                            FormFavFunction3 = Favorite.GetNextFavoriteFunction(FormFavFunction3);
                            labelSubValue3.Text = StringRes.Get(Favorite.GetStringFavorite(FormFavFunction3));
                            break;
                    }
                    break;
                case "buttonSub3Right":
                    switch (FormVersion)
                    {
                        case FormFavSetting.Favoriten123:
                            FormFavFunction3 = Favorite.GetPrevFavoriteFunction(FormFavFunction3);
                            labelSubValue3.Text = StringRes.Get(Favorite.GetStringFavorite(FormFavFunction3));
                            break;
                    }
                    break;
            }
            // Repaints the button in its released state with the plain menu image.
            p.Refresh();
        }

        /// <summary>
        /// Chooses the largest regular font, starting from pt16, at which Text fits the label's
        /// width, then applies font and text together.
        /// </summary>
        private void write_text_to_label(Label lblLabel, string Text)
        {
            int lblwidth = lblLabel.Width;
            // An empty string leaves the label unchanged, keeping both its designer text and its
            // font.
            if (Text != "")
            {
                Graphics gr = this.CreateGraphics();
                // ermittle die FontGroesse bei der der gesamte Text noch in das Label passt
                Program.fsize thisFontSize = Program.CalculateFontSize(gr, Program.drawFont_Reg, Program.fsize.pt16, Text, lblwidth);
                Font FontofString = Program.drawFont_Reg[(int)thisFontSize];
                lblLabel.Font = FontofString;
                lblLabel.Text = Text;
            }
        }

        private void FormFavoriten_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // KeyPreview is true, so keys reach this handler before child controls; they are
            // passed to the main form's handlers.
            frmMain.FormMain_KeyPress(sender, e);
        }

        private void FormFavoriten_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            frmMain.FormMain_KeyUp(sender, e);
        }

        private void FormFavoriten_Closed(object sender, EventArgs e)
        {
            // The guard keeps the shared counter from dropping below zero if Closed runs without a
            // matching increment.
            if (FormMain.FormCounter > 0) { FormMain.FormCounter--; }  // Formularzaehler muss immer dann verringert werden wenn das Formular geschlossen wird.
        }
    }
}
