/*
 * Shows a modal, borderless 240×320 message box with a caption, a message and either OK alone or
 * OK and Cancel, then returns which one closed it. Each public ShowBox overload calls
 * CreateFormMsg to build and style a new instance in the static frmMsg. It then runs ShowDialog,
 * disposes the form and returns the static Button result. One one-second timer drives two optional
 * countdowns kept in static fields: a wait count that keeps OK disabled, and an end count that
 * closes the box by itself with an OK result. The constructor and the Closed handler keep
 * FormMain.FormCounter in step with open boxes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace LDS3000RC
{
    public class FormMsg : Form
    {
        private System.ComponentModel.IContainer components;
        private Timer timerMsgWait;
        public Label labelMessage;
        private Button buttonOK;
        public Label labelCaption;
        /// <summary>
        /// Static, so only one box's form and countdowns exist at a time; a ShowBox call made while
        /// another box is open replaces them.
        /// </summary>
        private static FormMsg frmMsg;
        /// <summary>
        /// Read by ShowBox once ShowDialog returns; set by both button handlers and by the end
        /// countdown, which always reports OK.
        /// </summary>
        private static DialogResult Button;
        private Button buttonCancel;

        /// <summary>
        /// Seconds left before OK is enabled, and seconds left before the box closes itself; each
        /// counter is counted down only while its flag is set.
        /// </summary>
        private static int WaitTimeCnt;
        private static bool WaitTimeCntActive;
        private static int EndTimeCnt;
        private static bool EndTimeCntActive;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
            	components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelCaption = new System.Windows.Forms.Label();
            this.labelMessage = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.timerMsgWait = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // labelCaption
            //
            this.labelCaption.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.labelCaption.Location = new System.Drawing.Point(0, 0);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(240, 25);
            this.labelCaption.Text = "Warning";
            this.labelCaption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelMessage
            // 
            this.labelMessage.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.labelMessage.Location = new System.Drawing.Point(15, 39);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(210, 206);
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.buttonOK.Location = new System.Drawing.Point(15, 248);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 56);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.buttonCancel.Location = new System.Drawing.Point(125, 248);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 56);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // timerMsgWait
            // 
            this.timerMsgWait.Interval = 1000;
            this.timerMsgWait.Tick += new System.EventHandler(this.timerMsgWait_Tick);
            // 
            // FormMsg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.DarkOrange;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.labelCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMsg";
            this.Text = "FormMsg";
            this.Closed += new System.EventHandler(FormMsg_Closed);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormMsg_KeyUp);
            this.ResumeLayout(false);
        }

        public FormMsg()
		{
            // Add FormMsg object
            InitializeComponent();
            // Paired with the decrement in FormMsg_Closed, which stops at zero.
            FormMain.FormCounter++;
        }

        public static DialogResult ShowBox(string txtTitle, string txtMessage, bool CancelButton)
        {
            CreateFormMsg(txtTitle, txtMessage, false, CancelButton, null, 0, 0, ContentAlignment.TopLeft);

            frmMsg.ShowDialog();
            // A closed modal form is hidden, not disposed, so each overload disposes it before
            // returning the result.
            frmMsg.Dispose();

            return Button;
        }

        public static DialogResult ShowBox(string txtTitle, string txtMessage, ContentAlignment TextAlignment, bool CancelButton)
        {
            CreateFormMsg(txtTitle, txtMessage, false, CancelButton, null, 0, 0, TextAlignment);

            frmMsg.ShowDialog();
            frmMsg.Dispose();

            return Button;
        }

        public static DialogResult ShowBox(string txtTitle, string txtMessage, bool CancelButton, string CancelText)
        {
            CreateFormMsg(txtTitle, txtMessage, false, CancelButton, CancelText, 0, 0, ContentAlignment.TopLeft);

            frmMsg.ShowDialog();
            frmMsg.Dispose();

            return Button;
        }

        /// <summary>
        /// WaitTime counts one-second ticks: with 3, OK stays greyed until the third tick, while
        /// Cancel, if shown, works at once.
        /// </summary>
        public static DialogResult ShowBox(string txtTitle, string txtMessage, bool CancelButton, int WaitTime)
        {
            CreateFormMsg(txtTitle, txtMessage, false, CancelButton, null, WaitTime, 0, ContentAlignment.TopLeft);
            
            frmMsg.ShowDialog();
            frmMsg.Dispose();

            return Button;
        }

        /// <summary>
        /// EndTime adds a self-close after that many seconds with an OK result; it counts alongside
        /// the wait countdown on the same timer.
        /// </summary>
        public static DialogResult ShowBox(string txtTitle, string txtMessage, bool CancelButton, int WaitTime, int EndTime)
        {
            CreateFormMsg(txtTitle, txtMessage, false, CancelButton, null, WaitTime, EndTime, ContentAlignment.TopLeft);
            
            frmMsg.ShowDialog();
            frmMsg.Dispose();

            return Button;
        }

        /// <summary>
        /// With MessageOnly set, both buttons are hidden and EndTime 0 or less becomes 5 seconds, so the
        /// box always closes by itself.
        /// </summary>
        public static DialogResult ShowBox(string txtTitle, string txtMessage, bool CancelButton, bool MessageOnly, int EndTime)
        {
            CreateFormMsg(txtTitle, txtMessage, MessageOnly, CancelButton, null, 0, EndTime, ContentAlignment.TopLeft);

            frmMsg.ShowDialog();
            frmMsg.Dispose();

            return Button;
        }

        private static void CreateFormMsg(string txtTitle, string txtMessage, bool MessageOnly, bool CancelButton, string CancelText, int WaitTime, int EndTime, ContentAlignment TextAlignment)
        {
            frmMsg = new FormMsg();

            frmMsg.labelCaption.Font = Program.drawFont_Reg[3];
            frmMsg.labelCaption.Text = txtTitle;
            // Turns each two-character sequence of backslash and n into a real line break; a null
            // message throws here.
            frmMsg.labelMessage.Text = txtMessage.Replace("\\n", System.Environment.NewLine);
            // A title equal to the localized or the literal word Message gets a blue box with
            // caption-coloured text; any other title keeps the orange warning look.
            if((txtTitle == StringRes.Get("Message")) || (txtTitle == "Message"))
            {
                frmMsg.BackColor = Color.SteelBlue;
                frmMsg.labelCaption.ForeColor = Program.CaptionColor;
                frmMsg.labelMessage.ForeColor = Program.CaptionColor;
            }
            else
            {
                frmMsg.BackColor = Color.DarkOrange;            
            }
            frmMsg.labelMessage.Font = Program.drawFont_Reg[1];
            frmMsg.labelMessage.TextAlign = TextAlignment;
            frmMsg.buttonCancel.Font = Program.drawFont_Reg[3];
            if(string.IsNullOrEmpty(CancelText)==true)
            {
                frmMsg.buttonCancel.Text = StringRes.Get("Cancel");
            }
            else
            {
                frmMsg.buttonCancel.Text = CancelText;
            }
            frmMsg.buttonOK.Font = Program.drawFont_Reg[3];
            frmMsg.buttonOK.Text = StringRes.Get("OK");
            // Without Cancel, OK widens to 210, so it spans from x 15 to 225 and covers the slot
            // Cancel would use.
            if (CancelButton == true)
            {
                frmMsg.buttonCancel.Visible = true;
                frmMsg.buttonOK.Width = 100;
            }
            else
            {
                frmMsg.buttonCancel.Visible = false;
                frmMsg.buttonOK.Width = 210; 
            }
            // With no wait, the counter is still set active at 0, so if the timer runs for an end
            // countdown, its first tick just re-enables OK and clears the flag.
            if(WaitTime > 0)
            {
            	frmMsg.buttonOK.Enabled = false;
            	WaitTimeCnt = WaitTime;
            	WaitTimeCntActive = true;
            	frmMsg.timerMsgWait.Enabled = true;
            }
            else
            {
                frmMsg.buttonOK.Enabled = true;
                WaitTimeCnt = 0;
                WaitTimeCntActive = true;
            }
            // Message-only mode shrinks the box to 200×160 at (20,80); the message label becomes
            // 180 wide and 160−10−30 = 120 high below the caption.
            if (MessageOnly == true)
            {
                frmMsg.buttonOK.Visible = false;
                frmMsg.buttonCancel.Visible = false;
                if (EndTime <= 0)
                {
                    EndTime = 5;
                }
                frmMsg.Width = 200;
                frmMsg.Height = 160;
                frmMsg.Location = new Point(20, 80);
                frmMsg.labelCaption.Width = frmMsg.Width;
                frmMsg.labelMessage.Width = frmMsg.Width - 20;
                frmMsg.labelMessage.Height = frmMsg.Height - 10 - 30;
                frmMsg.labelMessage.Location = new Point(10, 30);
            }
			if(EndTime > 0)
			{
				EndTimeCnt = EndTime;
				EndTimeCntActive = true;
				frmMsg.timerMsgWait.Enabled = true;
			}
			else
			{
				EndTimeCnt = 0;
            	EndTimeCntActive = false;
			}
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
        	// Stopping the timer first keeps later ticks from counting or closing the form again
        	// while it closes.
        	timerMsgWait.Enabled = false;
            Button = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
        	timerMsgWait.Enabled = false;
            Button = DialogResult.Cancel;
            this.Close();
        }

		// Tick event at specified time interval. This event is fired every Interval property passes.
        private void timerMsgWait_Tick(object sender, EventArgs e)
        {
        	// Ticks come every 1000 ms, so counts are seconds. With WaitTime 3 the count goes 3,
        	// 2, 1, 0 and OK is enabled on the third tick.
        	if(WaitTimeCntActive == true)
        	{
				if(WaitTimeCnt > 0)WaitTimeCnt--;

				if(WaitTimeCnt == 0)
				{
					buttonOK.Enabled = true;
					WaitTimeCntActive = false;
				}
        	}
        	
        	if(EndTimeCntActive == true)
        	{
                // With EndTime 5 the box closes on the fifth tick, about five seconds after it
                // opens.
                if (EndTimeCnt > 0) EndTimeCnt--;

                //Close window if timeout reached
				if(EndTimeCnt == 0)
				{
					EndTimeCntActive = false;
					timerMsgWait.Enabled = false;
				    Button = DialogResult.OK;
				    this.Close();
				}
        	}
        }

        /// <summary>
        /// KeyPreview is on, so key releases reach this handler even while a button has focus; when
        /// allowed, each release saves a screenshot.
        /// </summary>
        private void FormMsg_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (Program.ScreenshotAllowed == true)
            {
                Subroutines.DoScreenshot();
            }
        }

        private void FormMsg_Closed(object sender, EventArgs e)
        {
            if (FormMain.FormCounter > 0) FormMain.FormCounter--;
        }

    }
}
