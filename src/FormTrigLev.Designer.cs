using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace LDS3000RC
{
	/// <summary>
	/// Summary description for FormTrigLev.
	/// </summary>
	public partial class FormTrigLev : System.Windows.Forms.Form
	{
		#region Const
		private const int FloatE10PosVorkomma = 0;
		private const int FloatE10PosNachkomma1 = 1;
		private const int FloatE10PosNachkomma2 = 2;
		private const int FloatE10PosVorzeichen = 3;
		private const int FloatE10PosExpZehner = 4;
		private const int FloatE10PosExpEiner = 5;
		private const int FloatE10PosMax = 5;

		private const int IntPos1 = 0;
		private const int IntPos2 = 1;
		private const int IntPos3 = 2;
		private const int IntPos4 = 3;
		private const int IntPos5 = 4;
		private const int IntPos6 = 5;
		private const int IntPos7 = 6;
		private const int IntPos8 = 7;
		private const int IntPosMax = 7;
		private const int KeyCount = 15;
		private const int DisplayPosMax = 8;
		private const int EnteredPosMax = IntPosMax+IntPosMax-2;
		private const int NEXT_CHAR_TIME = 15;		//timerweite, bei der ein weiteres Zeichen aufgenommen wird
		#endregion
		#region Declarations
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelNachkomma1;
		private System.Windows.Forms.Label labelVorkomma;
		private System.Windows.Forms.Label labelKomma;
		private System.Windows.Forms.Label labelCaption;
		private System.Windows.Forms.PictureBox pictureBox9;
		private System.Windows.Forms.PictureBox pictureBox8;
		private System.Windows.Forms.PictureBox pictureBox7;
		private System.Windows.Forms.PictureBox pictureBoxRight;
		private System.Windows.Forms.PictureBox pictureBoxMiddle;
		private System.Windows.Forms.PictureBox pictureBoxLeft;
		internal System.Windows.Forms.PictureBox pictureBox6;
		internal System.Windows.Forms.PictureBox pictureBox5;
		internal System.Windows.Forms.PictureBox pictureBox4;
		internal System.Windows.Forms.PictureBox pictureBox3;
		internal System.Windows.Forms.PictureBox pictureBox2;
		internal System.Windows.Forms.PictureBox pictureBox1;
		internal  System.Windows.Forms.PictureBox pictureBoxCursorRight;
		internal  System.Windows.Forms.PictureBox pictureBox0;
		internal System.Windows.Forms.PictureBox pictureBoxCursorLeft;
		private System.Windows.Forms.Label labelMal10Punkt;
		private System.Windows.Forms.Label labelMal10Zehner;
		private System.Windows.Forms.Label labelMal10Einer;
		private System.Windows.Forms.Label labelExpEiner;
		private System.Windows.Forms.Label labelExpZehner;
		private System.Windows.Forms.Label labelVorzeichen;
		private System.Windows.Forms.Timer timerUpdate;
		private System.Windows.Forms.Label labelNachkomma2;
		private System.Windows.Forms.Label labelUnit;
		private System.Windows.Forms.Label labelInfo;
		private int CursorPos;
		private int CursorPosOffset;
		private int DecimalPos;//Position des Dezimalpunktes zwischen 0 und EnteredKeyPosMax
		private int KeySubChar;//Zeichen, das mit der gleichen Taste aufgrund einer noch nicht überschrittenen Wartezeit eingegeben wird
		private int NextCharCnt;//Zähler bei der Zeichen mit der gleichen Taste eingegeben werden.
		#endregion

		private FormMain MainForm;
		private FormTrigLevSettings FormVersion;
		private FormTrigLevType FormType;		//Leveltype

		private System.DateTime idag;

		private FormMain.UserLevel RequestedUserLevel;
		private FormMain.UserLevel ActiveUserLevel;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTrigLev));
			this.labelNachkomma1 = new System.Windows.Forms.Label();
			this.labelVorkomma = new System.Windows.Forms.Label();
			this.labelKomma = new System.Windows.Forms.Label();
			this.labelCaption = new System.Windows.Forms.Label();
			this.labelExpEiner = new System.Windows.Forms.Label();
			this.labelExpZehner = new System.Windows.Forms.Label();
			this.labelVorzeichen = new System.Windows.Forms.Label();
			this.pictureBox9 = new System.Windows.Forms.PictureBox();
			this.pictureBox8 = new System.Windows.Forms.PictureBox();
			this.pictureBox7 = new System.Windows.Forms.PictureBox();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBoxRight = new System.Windows.Forms.PictureBox();
			this.pictureBoxMiddle = new System.Windows.Forms.PictureBox();
			this.pictureBoxLeft = new System.Windows.Forms.PictureBox();
			this.pictureBoxCursorRight = new System.Windows.Forms.PictureBox();
			this.pictureBox0 = new System.Windows.Forms.PictureBox();
			this.pictureBoxCursorLeft = new System.Windows.Forms.PictureBox();
			this.labelMal10Punkt = new System.Windows.Forms.Label();
			this.labelMal10Zehner = new System.Windows.Forms.Label();
			this.labelMal10Einer = new System.Windows.Forms.Label();
			this.timerUpdate = new System.Windows.Forms.Timer();
			this.labelNachkomma2 = new System.Windows.Forms.Label();
			this.labelUnit = new System.Windows.Forms.Label();
			this.labelInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelNachkomma1
			// 
			this.labelNachkomma1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(81)))), ((int)(((byte)(107)))));
			this.labelNachkomma1.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Bold);
			this.labelNachkomma1.ForeColor = System.Drawing.Color.White;
			this.labelNachkomma1.Location = new System.Drawing.Point(50, 55);
			this.labelNachkomma1.Name = "labelNachkomma1";
			this.labelNachkomma1.Size = new System.Drawing.Size(20, 40);
			this.labelNachkomma1.Text = "2";
			this.labelNachkomma1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelVorkomma
			// 
			this.labelVorkomma.BackColor = System.Drawing.Color.Salmon;
			this.labelVorkomma.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Bold);
			this.labelVorkomma.ForeColor = System.Drawing.Color.White;
			this.labelVorkomma.Location = new System.Drawing.Point(12, 55);
			this.labelVorkomma.Name = "labelVorkomma";
			this.labelVorkomma.Size = new System.Drawing.Size(20, 40);
			this.labelVorkomma.Text = "1";
			this.labelVorkomma.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelKomma
			// 
			this.labelKomma.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Bold);
			this.labelKomma.ForeColor = System.Drawing.Color.White;
			this.labelKomma.Location = new System.Drawing.Point(36, 55);
			this.labelKomma.Name = "labelKomma";
			this.labelKomma.Size = new System.Drawing.Size(10, 40);
			this.labelKomma.Text = ".";
			this.labelKomma.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelCaption
			// 
			this.labelCaption.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.labelCaption.ForeColor = System.Drawing.Color.White;
			this.labelCaption.Location = new System.Drawing.Point(3, 0);
			this.labelCaption.Name = "labelCaption";
			this.labelCaption.Size = new System.Drawing.Size(234, 28);
			this.labelCaption.Text = "Trigger level:";
			this.labelCaption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelExpEiner
			// 
			this.labelExpEiner.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Bold);
			this.labelExpEiner.ForeColor = System.Drawing.Color.White;
			this.labelExpEiner.Location = new System.Drawing.Point(208, 28);
			this.labelExpEiner.Name = "labelExpEiner";
			this.labelExpEiner.Size = new System.Drawing.Size(20, 40);
			this.labelExpEiner.Text = "2";
			this.labelExpEiner.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelExpZehner
			// 
			this.labelExpZehner.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Bold);
			this.labelExpZehner.ForeColor = System.Drawing.Color.White;
			this.labelExpZehner.Location = new System.Drawing.Point(184, 28);
			this.labelExpZehner.Name = "labelExpZehner";
			this.labelExpZehner.Size = new System.Drawing.Size(20, 40);
			this.labelExpZehner.Text = "0";
			this.labelExpZehner.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelVorzeichen
			// 
			this.labelVorzeichen.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Bold);
			this.labelVorzeichen.ForeColor = System.Drawing.Color.White;
			this.labelVorzeichen.Location = new System.Drawing.Point(160, 28);
			this.labelVorzeichen.Name = "labelVorzeichen";
			this.labelVorzeichen.Size = new System.Drawing.Size(20, 40);
			this.labelVorzeichen.Text = "+";
			this.labelVorzeichen.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// pictureBox9
			// 
			this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
			this.pictureBox9.Location = new System.Drawing.Point(160, 96);
			this.pictureBox9.Name = "pictureBox9";
			this.pictureBox9.Size = new System.Drawing.Size(80, 40);
			this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
			this.pictureBox9.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
			this.pictureBox9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
			// 
			// pictureBox8
			// 
			this.pictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox8.Image")));
			this.pictureBox8.Location = new System.Drawing.Point(80, 96);
			this.pictureBox8.Name = "pictureBox8";
			this.pictureBox8.Size = new System.Drawing.Size(80, 40);
			this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
			this.pictureBox8.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
			this.pictureBox8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
			// 
			// pictureBox7
			// 
			this.pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox7.Image")));
			this.pictureBox7.Location = new System.Drawing.Point(0, 96);
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.Size = new System.Drawing.Size(80, 40);
			this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
			this.pictureBox7.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
			this.pictureBox7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
			// 
			// pictureBox6
			// 
			this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
			this.pictureBox6.Location = new System.Drawing.Point(160, 137);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new System.Drawing.Size(80, 40);
			this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
			this.pictureBox6.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
			this.pictureBox6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
			// 
			// pictureBox5
			// 
			this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
			this.pictureBox5.Location = new System.Drawing.Point(80, 137);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(80, 40);
			this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
			this.pictureBox5.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
			this.pictureBox5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
			// 
			// pictureBox4
			// 
			this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
			this.pictureBox4.Location = new System.Drawing.Point(0, 137);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(80, 40);
			this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
			this.pictureBox4.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
			this.pictureBox4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new System.Drawing.Point(160, 178);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(80, 40);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
			this.pictureBox3.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
			this.pictureBox3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(80, 178);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(80, 40);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
			this.pictureBox2.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
			this.pictureBox2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 178);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(80, 40);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
			this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
			this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
			// 
			// pictureBoxRight
			// 
			this.pictureBoxRight.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRight.Image")));
			this.pictureBoxRight.Location = new System.Drawing.Point(160, 260);
			this.pictureBoxRight.Name = "pictureBoxRight";
			this.pictureBoxRight.Size = new System.Drawing.Size(80, 60);
			this.pictureBoxRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
			this.pictureBoxRight.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
			this.pictureBoxRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxRight_MouseUp);
			// 
			// pictureBoxMiddle
			// 
			this.pictureBoxMiddle.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMiddle.Image")));
			this.pictureBoxMiddle.Location = new System.Drawing.Point(80, 260);
			this.pictureBoxMiddle.Name = "pictureBoxMiddle";
			this.pictureBoxMiddle.Size = new System.Drawing.Size(80, 60);
			this.pictureBoxMiddle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
			this.pictureBoxMiddle.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
			this.pictureBoxMiddle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
			// 
			// pictureBoxLeft
			// 
			this.pictureBoxLeft.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLeft.Image")));
			this.pictureBoxLeft.Location = new System.Drawing.Point(0, 260);
			this.pictureBoxLeft.Name = "pictureBoxLeft";
			this.pictureBoxLeft.Size = new System.Drawing.Size(80, 60);
			this.pictureBoxLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
			this.pictureBoxLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
			this.pictureBoxLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLeft_MouseUp);
			// 
			// pictureBoxCursorRight
			// 
			this.pictureBoxCursorRight.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCursorRight.Image")));
			this.pictureBoxCursorRight.Location = new System.Drawing.Point(160, 219);
			this.pictureBoxCursorRight.Name = "pictureBoxCursorRight";
			this.pictureBoxCursorRight.Size = new System.Drawing.Size(80, 40);
			this.pictureBoxCursorRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxCursorRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
			this.pictureBoxCursorRight.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
			this.pictureBoxCursorRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
			// 
			// pictureBox0
			// 
			this.pictureBox0.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox0.Image")));
			this.pictureBox0.Location = new System.Drawing.Point(80, 219);
			this.pictureBox0.Name = "pictureBox0";
			this.pictureBox0.Size = new System.Drawing.Size(80, 40);
			this.pictureBox0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
			this.pictureBox0.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
			this.pictureBox0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
			// 
			// pictureBoxCursorLeft
			// 
			this.pictureBoxCursorLeft.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCursorLeft.Image")));
			this.pictureBoxCursorLeft.Location = new System.Drawing.Point(0, 219);
			this.pictureBoxCursorLeft.Name = "pictureBoxCursorLeft";
			this.pictureBoxCursorLeft.Size = new System.Drawing.Size(80, 40);
			this.pictureBoxCursorLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxCursorLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
			this.pictureBoxCursorLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
			this.pictureBoxCursorLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
			// 
			// labelMal10Punkt
			// 
			this.labelMal10Punkt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(81)))), ((int)(((byte)(107)))));
			this.labelMal10Punkt.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Bold);
			this.labelMal10Punkt.ForeColor = System.Drawing.Color.White;
			this.labelMal10Punkt.Location = new System.Drawing.Point(98, 58);
			this.labelMal10Punkt.Name = "labelMal10Punkt";
			this.labelMal10Punkt.Size = new System.Drawing.Size(10, 37);
			this.labelMal10Punkt.Text = "·";
			this.labelMal10Punkt.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelMal10Zehner
			// 
			this.labelMal10Zehner.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(81)))), ((int)(((byte)(107)))));
			this.labelMal10Zehner.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Bold);
			this.labelMal10Zehner.ForeColor = System.Drawing.Color.White;
			this.labelMal10Zehner.Location = new System.Drawing.Point(112, 55);
			this.labelMal10Zehner.Name = "labelMal10Zehner";
			this.labelMal10Zehner.Size = new System.Drawing.Size(20, 40);
			this.labelMal10Zehner.Text = "1";
			this.labelMal10Zehner.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelMal10Einer
			// 
			this.labelMal10Einer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(81)))), ((int)(((byte)(107)))));
			this.labelMal10Einer.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Bold);
			this.labelMal10Einer.ForeColor = System.Drawing.Color.White;
			this.labelMal10Einer.Location = new System.Drawing.Point(136, 55);
			this.labelMal10Einer.Name = "labelMal10Einer";
			this.labelMal10Einer.Size = new System.Drawing.Size(20, 40);
			this.labelMal10Einer.Text = "0";
			this.labelMal10Einer.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// timerUpdate
			// 
			this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
			// 
			// labelNachkomma2
			// 
			this.labelNachkomma2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(81)))), ((int)(((byte)(107)))));
			this.labelNachkomma2.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Bold);
			this.labelNachkomma2.ForeColor = System.Drawing.Color.White;
			this.labelNachkomma2.Location = new System.Drawing.Point(74, 55);
			this.labelNachkomma2.Name = "labelNachkomma2";
			this.labelNachkomma2.Size = new System.Drawing.Size(20, 40);
			this.labelNachkomma2.Text = "3";
			this.labelNachkomma2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelUnit
			// 
			this.labelUnit.ForeColor = System.Drawing.Color.White;
			this.labelUnit.Location = new System.Drawing.Point(160, 73);
			this.labelUnit.Name = "labelUnit";
			this.labelUnit.Size = new System.Drawing.Size(74, 18);
			this.labelUnit.Text = "Unit";
			this.labelUnit.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.labelUnit.Visible = false;
			// 
			// labelInfo
			// 
			this.labelInfo.ForeColor = System.Drawing.Color.White;
			this.labelInfo.Location = new System.Drawing.Point(16, 28);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(60, 18);
			this.labelInfo.Text = "Info";
			this.labelInfo.Visible = false;
			// 
			// FormTrigLev
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(81)))), ((int)(((byte)(107)))));
			this.ClientSize = new System.Drawing.Size(240, 320);
			this.ControlBox = false;
			this.Controls.Add(this.labelInfo);
			this.Controls.Add(this.labelUnit);
			this.Controls.Add(this.pictureBoxCursorRight);
			this.Controls.Add(this.pictureBox0);
			this.Controls.Add(this.pictureBoxCursorLeft);
			this.Controls.Add(this.pictureBoxRight);
			this.Controls.Add(this.pictureBoxMiddle);
			this.Controls.Add(this.pictureBoxLeft);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.pictureBox6);
			this.Controls.Add(this.pictureBox5);
			this.Controls.Add(this.pictureBox4);
			this.Controls.Add(this.pictureBox9);
			this.Controls.Add(this.pictureBox8);
			this.Controls.Add(this.pictureBox7);
			this.Controls.Add(this.labelVorzeichen);
			this.Controls.Add(this.labelExpZehner);
			this.Controls.Add(this.labelExpEiner);
			this.Controls.Add(this.labelCaption);
			this.Controls.Add(this.labelMal10Punkt);
			this.Controls.Add(this.labelMal10Einer);
			this.Controls.Add(this.labelMal10Zehner);
			this.Controls.Add(this.labelNachkomma2);
			this.Controls.Add(this.labelNachkomma1);
			this.Controls.Add(this.labelVorkomma);
			this.Controls.Add(this.labelKomma);
			this.FormBorderStyle = FormBorderStyle.None;
			this.KeyPreview = true;
			this.Name = "FormTrigLev";
			this.Text = "FormTrigLev";
			this.Load += new System.EventHandler(this.FormTrigLev_Load);
			this.Paint += new PaintEventHandler(this.FormTrigLev_Paint);
			this.Closed += new System.EventHandler(this.FormTrigLev_Closed);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormTrigLev_MouseDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormTrigLev_KeyPress);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormTrigLev_KeyUp);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
