/*
 * Builds a borderless 240×320 form with KeyPreview on, so the form's key handlers see key presses
 * before its child controls do. The form has a caption, three setting rows and a bottom bar of
 * three image buttons. Each setting row has a caption, a value label, and left and right image
 * buttons on either side of the value. All six row buttons start hidden and disabled. The right
 * bottom button starts disabled, and both timers are created without being started. The paint,
 * mouse, key, load and close events are routed to handler methods of this class.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using System.Threading;

namespace LDS3000RC
{
	public partial class FormScale : System.Windows.Forms.Form
	{
		private FormMain frmMain;
		private FormScaleSetting FormVersion;
        private FormMain.UserLevel ActiveUserLevel;

        private byte EquiGasIndexSav = 0;
        private sbyte ActiveEquiGasIndex = 0;
        private byte TriggerIndexSav = 0;
        private int VolumeRCSav = 0;
        private byte AudioModeSav = 0;
        private byte BrightnessPrzSav_d10 = 0;
        private int LanguageIndexSav = 0;
        private byte LimitHighSav = 0;
        private byte LimitLowSav = 0;
        private int TimeTableBacklightIndexSav = 0;
        private int TimeIntervalIndexSav = 0;
        private byte DecadeCounterSav = 0;
        private byte TimeBaseIndexSav = 0;
        private byte LeakUnitSavVAC = 0;
        private byte LeakUnitSavSNIF = 0;
        private byte PressureUnitSav = 0;
        private ushort PeakHoldTimeSav = 0;
        private byte ErrorInfoUser0Sav = 0;
        private byte ErrorInfoUser1Sav = 0;
        private byte ErrorInfoUser2Sav = 0;
        private byte VolumeUnitSav = 0;
        private byte PLCNumber = 0;
        private bool PLCinv = false;
        private byte SwitchInterfaceProtocolIndex = 0;
        private byte MaintenanceType = 0;
        private UInt16 AnodeVoltageValue;
        private UInt16 AnodeVoltageValueMin;
        private UInt16 AnodeVoltageValueMax;
        private float AnodeVoltageFloatValue;
        private float AnodeVoltageFloatValueMin;
        private float AnodeVoltageFloatValueMax;
        private UInt16 RecommendedMeasurementTime;
        private byte IndexNumber;

        private byte EquiGasIndexSavOld = 0;
        private sbyte ActiveEquiGasIndexOld = 0;
        private byte CompatibilitySav = 0;
        private byte MassSav = 0;
        private byte AmplifierControlLocationSav = 0;
        private byte AmplifierRangeSav = 0;
        private byte MassValueSav =0;
        private UInt16 AnodeVoltageM2Sav;
        private UInt16 AnodeVoltageM3Sav;
        private UInt16 AnodeVoltageM4Sav;
        private float AnodeVoltageMassASav;
        private float AnodeVoltageMassBSav;
        private float AnodeVoltageMassCSav;

        private byte SnifferLEDBrightnessSav;
        private bool EquiParaOutOfRange = false;
        private byte LimitHighStart;
        private byte LimitLowStart;
		private System.Windows.Forms.Label labelCaption;
        private System.Windows.Forms.Label labelSubValue2;
        private System.Windows.Forms.Label labelSubCaption2;
        private System.Windows.Forms.Label labelSubCaption1;
        private System.Windows.Forms.Label labelSubValue1;
        private System.Windows.Forms.Label labelSubCaption3;
        private System.Windows.Forms.Label labelSubValue3;
        private System.Windows.Forms.PictureBox pictureBoxRight;
        private System.Windows.Forms.PictureBox pictureBoxMiddle;
        private System.Windows.Forms.PictureBox pictureBoxLeft;
        private System.Windows.Forms.PictureBox buttonSub1Left;
        private System.Windows.Forms.PictureBox buttonSub1Right;
        private System.Windows.Forms.PictureBox buttonSub2Left;
        private System.Windows.Forms.PictureBox buttonSub2Right;
        private System.Windows.Forms.PictureBox buttonSub3Left;
		private System.Windows.Forms.PictureBox buttonSub3Right;
		private System.Windows.Forms.Timer timerUpdate;
		private System.Windows.Forms.Timer timerLongPress;


		private bool bCyclicUpdateEnabled = false;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Disposes the components container only when disposing is true, then lets the base form
		/// dispose. InitializeComponent never assigns components, so the null check keeps this from
		/// throwing.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Layout is suspended before any property is set, and ResumeLayout(false) at the end
		/// applies it in one pass. The rows sit at y 56, 133 and 210. Each row has a 90-pixel left
		/// button, a 60-pixel value label at x 90 and a 90-pixel right button at x 150, which
		/// together span the full 240-pixel width. The bottom bar at y 260 holds three 80-pixel
		/// boxes that also tile 240 pixels. timerLongPress ticks every 1000 ms once it is enabled,
		/// while timerUpdate keeps its default interval.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormScale));
            this.labelCaption = new System.Windows.Forms.Label();
            this.labelSubValue2 = new System.Windows.Forms.Label();
            this.labelSubCaption2 = new System.Windows.Forms.Label();
            this.labelSubCaption1 = new System.Windows.Forms.Label();
            this.labelSubValue1 = new System.Windows.Forms.Label();
            this.labelSubCaption3 = new System.Windows.Forms.Label();
            this.labelSubValue3 = new System.Windows.Forms.Label();
            this.pictureBoxRight = new System.Windows.Forms.PictureBox();
            this.pictureBoxMiddle = new System.Windows.Forms.PictureBox();
            this.pictureBoxLeft = new System.Windows.Forms.PictureBox();
            this.buttonSub1Left = new System.Windows.Forms.PictureBox();
            this.buttonSub1Right = new System.Windows.Forms.PictureBox();
            this.buttonSub2Left = new System.Windows.Forms.PictureBox();
            this.buttonSub2Right = new System.Windows.Forms.PictureBox();
            this.buttonSub3Left = new System.Windows.Forms.PictureBox();
            this.buttonSub3Right = new System.Windows.Forms.PictureBox();
            this.timerUpdate = new System.Windows.Forms.Timer();
            this.timerLongPress = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // labelCaption
            // 
            this.labelCaption.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.labelCaption.ForeColor = System.Drawing.Color.White;
            this.labelCaption.Location = new System.Drawing.Point(0, 0);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(240, 25);
            this.labelCaption.Text = "Scale";
            this.labelCaption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelSubValue2
            // 
            this.labelSubValue2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(85)), ((System.Byte)(81)), ((System.Byte)(107)));
            this.labelSubValue2.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.labelSubValue2.ForeColor = System.Drawing.Color.White;
            this.labelSubValue2.Location = new System.Drawing.Point(90, 133);
            this.labelSubValue2.Name = "labelSubValue2";
            this.labelSubValue2.Size = new System.Drawing.Size(60, 45);
            this.labelSubValue2.Text = "0";
            this.labelSubValue2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelSubValue2.Visible = false;
            // 
            // labelSubCaption2
            // 
            this.labelSubCaption2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.labelSubCaption2.ForeColor = System.Drawing.Color.White;
            this.labelSubCaption2.Location = new System.Drawing.Point(3, 107);
            this.labelSubCaption2.Name = "labelSubCaption2";
            this.labelSubCaption2.Size = new System.Drawing.Size(234, 25);
            this.labelSubCaption2.Text = "Decades:";
            this.labelSubCaption2.Visible = false;
            // 
            // labelSubCaption1
            // 
            this.labelSubCaption1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.labelSubCaption1.ForeColor = System.Drawing.Color.White;
            this.labelSubCaption1.Location = new System.Drawing.Point(3, 30);
            this.labelSubCaption1.Name = "labelSubCaption1";
            this.labelSubCaption1.Size = new System.Drawing.Size(234, 25);
            this.labelSubCaption1.Text = "Linear or logarithmic:";
            this.labelSubCaption1.Visible = false;
            // 
            // labelSubValue1
            // 
            this.labelSubValue1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(85)), ((System.Byte)(81)), ((System.Byte)(107)));
            this.labelSubValue1.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.labelSubValue1.ForeColor = System.Drawing.Color.White;
            this.labelSubValue1.Location = new System.Drawing.Point(90, 56);
            this.labelSubValue1.Name = "labelSubValue1";
            this.labelSubValue1.Size = new System.Drawing.Size(60, 45);
            this.labelSubValue1.Text = "Lin.";
            this.labelSubValue1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelSubValue1.Visible = false;
            // 
            // labelSubCaption3
            // 
            this.labelSubCaption3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.labelSubCaption3.ForeColor = System.Drawing.Color.White;
            this.labelSubCaption3.Location = new System.Drawing.Point(3, 184);
            this.labelSubCaption3.Name = "labelSubCaption3";
            this.labelSubCaption3.Size = new System.Drawing.Size(234, 25);
            this.labelSubCaption3.Text = "Auto scale:";
            this.labelSubCaption3.Visible = false;
            // 
            // labelSubValue3
            // 
            this.labelSubValue3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(85)), ((System.Byte)(81)), ((System.Byte)(107)));
            this.labelSubValue3.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.labelSubValue3.ForeColor = System.Drawing.Color.White;
            this.labelSubValue3.Location = new System.Drawing.Point(90, 210);
            this.labelSubValue3.Name = "labelSubValue3";
            this.labelSubValue3.Size = new System.Drawing.Size(60, 45);
            this.labelSubValue3.Text = "On";
            this.labelSubValue3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelSubValue3.Visible = false;
            // 
            // pictureBoxRight
            // 
            this.pictureBoxRight.Enabled = false;
            this.pictureBoxRight.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRight.Image")));
            this.pictureBoxRight.Location = new System.Drawing.Point(160, 260);
            this.pictureBoxRight.Name = "pictureBoxRight";
            this.pictureBoxRight.Size = new System.Drawing.Size(80, 60);
            this.pictureBoxRight.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxRight_Paint);
            this.pictureBoxRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxRight_MouseDown);
            this.pictureBoxRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxRight_MouseUp);
            // 
            // pictureBoxMiddle
            // 
            this.pictureBoxMiddle.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMiddle.Image")));
            this.pictureBoxMiddle.Location = new System.Drawing.Point(80, 260);
            this.pictureBoxMiddle.Name = "pictureBoxMiddle";
            this.pictureBoxMiddle.Size = new System.Drawing.Size(80, 60);
            this.pictureBoxMiddle.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxMiddle_Paint);
            this.pictureBoxMiddle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMiddle_MouseDown);
            this.pictureBoxMiddle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMiddle_MouseUp);
            // 
            // pictureBoxLeft
            // 
            this.pictureBoxLeft.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLeft.Image")));
            this.pictureBoxLeft.Location = new System.Drawing.Point(0, 260);
            this.pictureBoxLeft.Name = "pictureBoxLeft";
            this.pictureBoxLeft.Size = new System.Drawing.Size(80, 60);
            this.pictureBoxLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxLeft_Paint);
            this.pictureBoxLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLeft_MouseDown);
            this.pictureBoxLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLeft_MouseUp);
            // 
            // buttonSub1Left
            // 
            this.buttonSub1Left.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.buttonSub1Left.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(74)), ((System.Byte)(81)), ((System.Byte)(107)));
            this.buttonSub1Left.Enabled = false;
            this.buttonSub1Left.Location = new System.Drawing.Point(0, 56);
            this.buttonSub1Left.Name = "buttonSub1Left";
            this.buttonSub1Left.Size = new System.Drawing.Size(90, 45);
            this.buttonSub1Left.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.buttonSub1Left.Visible = false;
            this.buttonSub1Left.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonSub1Left_Paint);
            this.buttonSub1Left.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonSub1Left_MouseDown);
            this.buttonSub1Left.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonSub1Left_MouseUp);
            // 
            // buttonSub1Right
            // 
            this.buttonSub1Right.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.buttonSub1Right.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(74)), ((System.Byte)(81)), ((System.Byte)(107)));
            this.buttonSub1Right.Enabled = false;
            this.buttonSub1Right.Location = new System.Drawing.Point(150, 56);
            this.buttonSub1Right.Name = "buttonSub1Right";
            this.buttonSub1Right.Size = new System.Drawing.Size(90, 45);
            this.buttonSub1Right.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.buttonSub1Right.Visible = false;
            this.buttonSub1Right.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonSub1Right_Paint);
            this.buttonSub1Right.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonSub1Right_MouseDown);
            this.buttonSub1Right.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonSub1Right_MouseUp);
            // 
            // buttonSub2Left
            // 
            this.buttonSub2Left.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.buttonSub2Left.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(74)), ((System.Byte)(81)), ((System.Byte)(107)));
            this.buttonSub2Left.Enabled = false;
            this.buttonSub2Left.Location = new System.Drawing.Point(0, 133);
            this.buttonSub2Left.Name = "buttonSub2Left";
            this.buttonSub2Left.Size = new System.Drawing.Size(90, 45);
            this.buttonSub2Left.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.buttonSub2Left.Visible = false;
            this.buttonSub2Left.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonSub2Left_Paint);
            this.buttonSub2Left.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonSub2Left_MouseDown);
            this.buttonSub2Left.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonSub2Left_MouseUp);
            // 
            // buttonSub2Right
            // 
            this.buttonSub2Right.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.buttonSub2Right.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(74)), ((System.Byte)(81)), ((System.Byte)(107)));
            this.buttonSub2Right.Enabled = false;
            this.buttonSub2Right.Location = new System.Drawing.Point(150, 133);
            this.buttonSub2Right.Name = "buttonSub2Right";
            this.buttonSub2Right.Size = new System.Drawing.Size(90, 45);
            this.buttonSub2Right.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.buttonSub2Right.Visible = false;
            this.buttonSub2Right.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonSub2Right_Paint);
            this.buttonSub2Right.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonSub2Right_MouseDown);
            this.buttonSub2Right.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonSub2Right_MouseUp);
            // 
            // buttonSub3Left
            // 
            this.buttonSub3Left.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.buttonSub3Left.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(74)), ((System.Byte)(81)), ((System.Byte)(107)));
            this.buttonSub3Left.Enabled = false;
            this.buttonSub3Left.Location = new System.Drawing.Point(0, 210);
            this.buttonSub3Left.Name = "buttonSub3Left";
            this.buttonSub3Left.Size = new System.Drawing.Size(90, 45);
            this.buttonSub3Left.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.buttonSub3Left.Visible = false;
            this.buttonSub3Left.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonSub3Left_Paint);
            this.buttonSub3Left.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonSub3Left_MouseDown);
            this.buttonSub3Left.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonSub3Left_MouseUp);
            // 
            // buttonSub3Right
            // 
            this.buttonSub3Right.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.None));
            this.buttonSub3Right.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(74)), ((System.Byte)(81)), ((System.Byte)(107)));
            this.buttonSub3Right.Enabled = false;
            this.buttonSub3Right.Location = new System.Drawing.Point(150, 210);
            this.buttonSub3Right.Name = "buttonSub3Right";
            this.buttonSub3Right.Size = new System.Drawing.Size(90, 45);
            this.buttonSub3Right.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.buttonSub3Right.Visible = false;
            this.buttonSub3Right.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonSub3Right_Paint);
            this.buttonSub3Right.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonSub3Right_MouseDown);
            this.buttonSub3Right.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonSub3Right_MouseUp);
            // 
            // timerUpdate
            // 
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            // 
            // timerLongPress
            // 
            this.timerLongPress.Interval = 1000;
            this.timerLongPress.Tick += new System.EventHandler(this.timerLongPress_Tick);
            // 
            // FormScale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(85)), ((System.Byte)(81)), ((System.Byte)(107)));
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.buttonSub3Right);
            this.Controls.Add(this.buttonSub3Left);
            this.Controls.Add(this.buttonSub2Right);
            this.Controls.Add(this.buttonSub2Left);
            this.Controls.Add(this.buttonSub1Right);
            this.Controls.Add(this.buttonSub1Left);
            this.Controls.Add(this.pictureBoxRight);
            this.Controls.Add(this.pictureBoxMiddle);
            this.Controls.Add(this.pictureBoxLeft);
            this.Controls.Add(this.labelSubValue3);
            this.Controls.Add(this.labelSubCaption3);
            this.Controls.Add(this.labelSubValue1);
            this.Controls.Add(this.labelSubValue2);
            this.Controls.Add(this.labelSubCaption2);
            this.Controls.Add(this.labelSubCaption1);
            this.Controls.Add(this.labelCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FormScale";
            this.Text = "Form3";
            this.Closed += new System.EventHandler(this.FormScale_Closed);
            this.Load += new System.EventHandler(this.FormScale_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormScale_Paint);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormScale_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormScale_KeyUp);
            this.ResumeLayout(false);

		}
	}
}
