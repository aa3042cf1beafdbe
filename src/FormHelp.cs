/*
 * Shows a paged help text, read from string resources, in a borderless window with three
 * picture-box buttons: previous page, close and next page. The constructor counts the pages by
 * looking up numbered resource keys and shows the first one, and a second constructor can also
 * format a value into each page. Pressing a button sets its Tag to true and swaps in a highlighted
 * image. Releasing it clears the Tag and acts, and every Paint handler hands over to
 * write_text_to_button, which draws the arrow or X. Key events go to the owning FormMain, and
 * FormMain.FormCounter rises on construction and falls on close.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace LDS3000RC
{
  public class FormHelp : System.Windows.Forms.Form
  {
    FormMain form1 = null;
        #region Private Data

    /// <summary>
    /// Zero-based page index; resource keys use ActualPage+1 as two digits, so page 0 reads
    /// "&lt;TextRessource&gt;_01".
    /// </summary>
    private int ActualPage;
    /// <summary>
    /// Stays 1 when the page-counting loop stops at the first key.
    /// </summary>
    private int PageCount = 1;

    private string Helptext = "No help available";
    private string TextRessource = "HELP_NO";

    /// <summary>
    /// Set only by the three-argument constructor; the page-change handlers re-apply String.Format
    /// only when this is true.
    /// </summary>
    bool bAddValue_string;
    String strAddValue = "";

    #endregion
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pictureBoxRight;
		private System.Windows.Forms.PictureBox pictureBoxMiddle;
		private System.Windows.Forms.PictureBox pictureBoxLeft;
		private System.Windows.Forms.Label labelTextBox;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        #region private Methods

    public FormHelp(FormMain f, string TextRessource)
      : base()
    {
      string tmp = "";
      InitializeComponent();
      form1 = f;
      FormMain.FormCounter++;
      this.SuspendLayout();

			this.BackColor = Program.BackgroundColor;
			labelTextBox.BackColor = Program.BackgroundColor;
			labelTextBox.ForeColor = Program.CaptionColor;
			label1.ForeColor =  Program.CaptionColor;
			label1.Font = Program.drawFont_Reg[3];

			label1.Text = StringRes.Get("Help");
			pictureBoxLeft.Image = Program.MeasButtonLeft;
			// Tag holds the pressed state as a bool; write_text_to_button casts it, so it must be
			// set before the first paint.
			pictureBoxLeft.Tag = false;
			pictureBoxMiddle.Image = Program.MeasButtonMiddle;
			pictureBoxMiddle.Tag = false;
			pictureBoxRight.Image = Program.MeasButtonRight;
			pictureBoxRight.Tag = false;
			
      // Eval Textdisplay
      this.TextRessource = TextRessource;
      // Probes keys _01, _02, … until a lookup comes back wrapped in "?" at both ends or starts
      // with the last-page marker. Example: with _01 and _02 present and _03 wrapped in "?", p
      // ends at 3 and PageCount becomes 2.
      int p = 1;
      tmp = StringRes.Get(this.TextRessource + "_" + p.ToString("00"));
      while (((!tmp.StartsWith("?")) || (!tmp.EndsWith("?"))) && (!tmp.StartsWith("-LAST PAGE NOT USED-")))
      {
        p++;
        tmp = StringRes.Get(this.TextRessource + "_" + p.ToString("00"));
      }
      if (p > 1)
        PageCount = p - 1;
      ActualPage = 0;
      bAddValue_string = false;
      tmp = StringRes.Get(this.TextRessource + "_" + (ActualPage + 1).ToString("00"));
      // The default Helptext is replaced only when page 1 is not wrapped in "?".
      if ((!tmp.StartsWith("?")) || (!tmp.EndsWith("?")))
        Helptext = tmp;

      labelTextBox.Font = Program.drawFont_Reg[1]; ;
      // Resource texts hold literal backslash-n pairs, which are turned into real line breaks
      // here.
      labelTextBox.Text = Helptext.Replace("\\n", "\r\n");
      this.ResumeLayout();
    }

    /// <summary>
    /// Runs after the two-argument constructor, so Helptext already holds page 1 (or the default)
    /// when strValue is formatted into it.
    /// </summary>
    public FormHelp(FormMain f, string TextRessource, string strValue)
      : this(f, TextRessource)
    {
      bAddValue_string = true;
      strAddValue = strValue;
      Helptext = String.Format(Helptext, strAddValue);
      labelTextBox.Text = Helptext.Replace("\\n", "\r\n");
    }

        /// <summary>
        /// Starts from the disabled style; an enabled button gets the larger bold font and
        /// highlight colours while pressed (Tag true), otherwise the normal button colours. The
        /// switch matches on the control's Name, so renaming a picture box in the designer stops it
        /// being drawn.
        /// </summary>
        private void write_text_to_button(System.Windows.Forms.PaintEventArgs e, System.Windows.Forms.PictureBox p)
        {
            this.SuspendLayout();
            int x = p.Width / 2;
            int y = p.Height / 2;

            Font fo = Program.drawFont_Bold[4];
            Color fc = Color.DarkGray;
            Pen fp = Program.Pen_Disabled;
            SolidBrush sb = Program.SB_Disabled;

            if (p.Enabled)
            {
                if ((bool)p.Tag)
                {
                    fo = Program.drawFont_Bold[5];
                    fc = Program.HighlightColor;
                    fp = Program.Pen_Highlight;
                    sb = Program.SB_Highlight;
                }
                else
                {
                    fc = Program.ButtonTextColor;
                    fp = Program.Pen_ButtonText;
                    sb = Program.SB_ButtonText;
                }
            }


            switch (p.Name)
            {
                case "pictureBoxLeft":
                    // Each box is 80 wide, so the left arrow is drawn at x 50 and the right one at
                    // x 30, both pulled toward the middle button.
                    x = x + 10;
                    // The previous arrow is shown only when there is more than one page and the
                    // current one is not the first.
                    if ((PageCount > 1) && (ActualPage > 0)) { Program.PageUp(e, x, y, fc, fp, sb, (bool)p.Tag); }
                    break;
                case "pictureBoxMiddle":
                    // Drawn once in the shadow brush one pixel down and right, then in the chosen
                    // brush on top.
                    e.Graphics.DrawString("X", fo, Program.SB_ButtonTextShadow, x + 1, y + 1, Program.strFormatCenterCenter);
                    e.Graphics.DrawString("X", fo, sb, x, y, Program.strFormatCenterCenter);
                   break;
                case "pictureBoxRight":
                    x = x - 10;
                    // The next arrow is shown only when there is more than one page and the
                    // current one is not the last.
                    if ((PageCount > 1) && (ActualPage < (PageCount - 1))) { Program.PageDown(e, x, y, fc, fp, sb, (bool)p.Tag); }
                    break;
                default:
                    break;
            }
           this.ResumeLayout();
       }

    #endregion

    /// <summary>
    /// KeyPreview is set in InitializeComponent, so the form sees keys before its controls and
    /// forwards them to FormMain.
    /// </summary>
    private void FormHelp_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      form1.FormMain_KeyPress(sender, e);
    }

    private void FormHelp_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      form1.FormMain_KeyUp(sender, e);
    }


    private void pictureBoxRight_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
			pictureBoxRight.Tag = true;
			pictureBoxRight.Image = Program.MeasButtonRightHL;
			// Refresh repaints at once, so the highlight appears while the button is still held.
			pictureBoxRight.Refresh();
		}

    private void pictureBoxRight_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
			pictureBoxRight.Tag = false;
			pictureBoxRight.Image = Program.MeasButtonRight;
			// On the last page, releasing only restores the image. Example: with PageCount 3 and
			// ActualPage 2, nothing changes.
			if (ActualPage < (PageCount-1))
			{
        ActualPage++;
				// Unlike the constructor, this lookup is not checked for the "?" wrapping.
				Helptext = StringRes.Get(TextRessource + "_" + (ActualPage+1).ToString("00"));
				if (bAddValue_string)
          Helptext = String.Format(Helptext, strAddValue);
	      labelTextBox.Text = Helptext.Replace("\\n", "\r\n");
			}
			// Both arrows are repainted because whether each is shown depends on the new
			// ActualPage.
			pictureBoxLeft.Refresh();
			pictureBoxRight.Refresh();
		}

    private void pictureBoxRight_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {

			write_text_to_button(e,pictureBoxRight);
 
		}

    private void pictureBoxMiddle_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
			pictureBoxMiddle.Tag = true;
			pictureBoxMiddle.Image = Program.MeasButtonMiddleHL;
			pictureBoxMiddle.Refresh();
		}

    private void pictureBoxMiddle_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
			pictureBoxMiddle.Tag = false;
			pictureBoxMiddle.Image = Program.MeasButtonMiddle;
			// Closing raises Closed, which lowers FormMain.FormCounter in FormHelp_Closed.
			this.Close();

		}

    private void pictureBoxMiddle_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
			write_text_to_button(e,pictureBoxMiddle);
		}

    private void pictureBoxLeft_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
			pictureBoxLeft.Tag = true;
			pictureBoxLeft.Image = Program.MeasButtonLeftHL;
			pictureBoxLeft.Refresh();
		}

    private void pictureBoxLeft_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
			pictureBoxLeft.Tag = false;
			pictureBoxLeft.Image = Program.MeasButtonLeft;
			// On the first page, releasing only restores the image.
			if (ActualPage > 0)
			{
				ActualPage--;
				Helptext = StringRes.Get(TextRessource+ "_" + (ActualPage+1).ToString("00"));
				if (bAddValue_string)
					Helptext = String.Format(Helptext, strAddValue);
				labelTextBox.Text = Helptext.Replace("\\n", "\r\n");
			}
			pictureBoxLeft.Refresh();
			pictureBoxRight.Refresh();
		}

    private void pictureBoxLeft_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {	
			write_text_to_button(e,pictureBoxLeft);
		}

    private void FormHelp_Closed(object sender, System.EventArgs e)
    {
      // The guard keeps the shared counter from going below zero.
      if (FormMain.FormCounter > 0)
        FormMain.FormCounter--;
		}


    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }


      #region Windows.Forms.Form

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHelp));
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBoxRight = new System.Windows.Forms.PictureBox();
			this.pictureBoxMiddle = new System.Windows.Forms.PictureBox();
			this.pictureBoxLeft = new System.Windows.Forms.PictureBox();
			this.labelTextBox = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(240, 25);
			this.label1.Text = "Help";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// pictureBoxRight
			// 
			this.pictureBoxRight.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRight.Image")));
			this.pictureBoxRight.Location = new System.Drawing.Point(160, 260);
			this.pictureBoxRight.Name = "pictureBoxRight";
			this.pictureBoxRight.Size = new System.Drawing.Size(80, 61);
			this.pictureBoxRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxRight_MouseDown);
			this.pictureBoxRight.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxRight_Paint);
			this.pictureBoxRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxRight_MouseUp);
			// 
			// pictureBoxMiddle
			// 
			this.pictureBoxMiddle.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMiddle.Image")));
			this.pictureBoxMiddle.Location = new System.Drawing.Point(80, 260);
			this.pictureBoxMiddle.Name = "pictureBoxMiddle";
			this.pictureBoxMiddle.Size = new System.Drawing.Size(80, 61);
			this.pictureBoxMiddle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMiddle_MouseDown);
			this.pictureBoxMiddle.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxMiddle_Paint);
			this.pictureBoxMiddle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMiddle_MouseUp);
			// 
			// pictureBoxLeft
			// 
			this.pictureBoxLeft.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLeft.Image")));
			this.pictureBoxLeft.Location = new System.Drawing.Point(0, 260);
			this.pictureBoxLeft.Name = "pictureBoxLeft";
			this.pictureBoxLeft.Size = new System.Drawing.Size(80, 61);
			this.pictureBoxLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLeft_MouseDown);
			this.pictureBoxLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxLeft_Paint);
			this.pictureBoxLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLeft_MouseUp);
			// 
			// labelTextBox
			// 
			
			this.labelTextBox.Location = new System.Drawing.Point(3, 25);
			this.labelTextBox.Name = "labelTextBox";
			this.labelTextBox.Size = new System.Drawing.Size(234, 232);
			// 
			// FormHelp
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			this.ClientSize = new System.Drawing.Size(240, 320);
			this.ControlBox = false;
			this.Controls.Add(this.labelTextBox);
			this.Controls.Add(this.pictureBoxRight);
			this.Controls.Add(this.pictureBoxMiddle);
			this.Controls.Add(this.pictureBoxLeft);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormHelp";
			this.Text = "Help";
			this.Closed += new System.EventHandler(this.FormHelp_Closed);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormHelp_KeyPress);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormHelp_KeyUp);
			this.ResumeLayout(false);

		}

    #endregion
  }
}
