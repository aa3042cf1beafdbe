/*
 * Shows a borderless white 240x320 wait screen with a title, a message, a cycling image and a
 * progress bar drawn straight onto the form. The constructor applies shared fonts from Program,
 * keeps the FormMain for key forwarding, raises FormMain.FormCounter and creates one Graphics
 * object that Balken reuses for every bar update. A 200 ms timer steps the image through
 * Program.BitmapRad until the power-off bitmap is shown. Closing stops the timer and lowers the
 * counter again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LDS3000RC
{
	public class FormWait : System.Windows.Forms.Form
	{
        private const int BAR_GRAPH_BREITE = 200;
        private const int BAR_GRAPH_HOEHE = 15;
        private const int BAR_GRAPH_X0 = 20;
        private const int BAR_GRAPH_Y0 = 170;

		private System.ComponentModel.IContainer components;
		private Label label1;
		public Label label2;
        private Timer timerWait;
        public PictureBox pictureBox1;
   
        private Graphics FormG;
        /// <summary>
        /// Static, so every FormWait instance shares one frame position; it cycles 0, 1, 2 and
        /// indexes Program.BitmapRad.
        /// </summary>
        public static int AnimationCounter;

        private FormMain form1;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				if (timerWait != null)
				{
					// Disabling before disposal stops a Tick from reaching timerWait_Tick during
					// teardown.
					timerWait.Enabled = false;
					timerWait.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timerWait = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(3, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(234, 32);
            this.label1.Text = "Please Wait...";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(15, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(213, 69);
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(80, 224);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(80, 80);
            // 
            // timerWait
            // 
            this.timerWait.Enabled = true;
            this.timerWait.Interval = 200;
            this.timerWait.Tick += new System.EventHandler(this.timerWait_Tick);
            // 
            // FormWait
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FormWait";
            this.Text = "FormWait";
            this.Closed += new System.EventHandler(this.FormWait_Closed);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormWait_KeyUp);
            this.ResumeLayout(false);

        }

		public FormWait(FormMain f, string title, string msg)
		{
			InitializeComponent();
            this.SuspendLayout();

            label1.Font = Program.drawFont_Reg[4];
			label1.Text = title;

            label2.Font = Program.drawFont_Reg[2];
			label2.Text = msg;

            form1 = f;

			FormMain.FormCounter++;

			// Created once here and kept for Balken.
			FormG=this.CreateGraphics();
            
            this.ResumeLayout();

        }

		public void Balken(int value)
		{
            // Clamps to 0..100 so the computed width stays within the 200 px bar.
            if (value < 0) value = 0;
            if (value > 100) value = 100;

            // For example, 37 gives 37 * 200 / 100 = 74 px filled.
            int width = (value * BAR_GRAPH_BREITE) / 100;

			// The outline sits one pixel outside the fill area on every side.
			FormG.DrawRectangle (Program.Pen_Black, BAR_GRAPH_X0 - 1, BAR_GRAPH_Y0 - 1, BAR_GRAPH_BREITE + 1, BAR_GRAPH_HOEHE + 1);
			FormG.FillRectangle(Program.SB_ProgressBar,BAR_GRAPH_X0,BAR_GRAPH_Y0,width,BAR_GRAPH_HOEHE);
			// Painting the unfilled part in the background colour erases fill from an earlier,
			// higher value.
			FormG.FillRectangle(new SolidBrush(this.BackColor),BAR_GRAPH_X0+width,BAR_GRAPH_Y0,BAR_GRAPH_BREITE-width,BAR_GRAPH_HOEHE);
	

		}





        private void timerWait_Tick(object sender, EventArgs e)
        {
            // Once the power-off bitmap is shown, the animation stops and that image stays.
            if (pictureBox1.Image != Program.BitmapPowerOff)
            {
                AnimationCounter++;
                if (AnimationCounter > 2)
                    AnimationCounter = 0;

                pictureBox1.Image = Program.BitmapRad[AnimationCounter];
                pictureBox1.Invalidate();
            }
        }

        private void FormWait_KeyUp(object sender, KeyEventArgs e)
        {
            form1.FormMain_KeyUp(sender, e);
        }

      
        private void FormWait_Closed(object sender, EventArgs e)
        {
            timerWait.Enabled = false;
            // Lowered only while above zero, so the counter never goes negative.
            if (FormMain.FormCounter > 0)
                FormMain.FormCounter--;
        }
     
	}
}
