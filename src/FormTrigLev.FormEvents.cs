/*
 * Forwards the form's key events to the main form's handlers and paints fixed labels chosen by
 * FormVersion: a digit column for the serial-number variants, or a centered localized format hint
 * for date and time.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing.Imaging;
using Microsoft.Win32;

namespace LDS3000RC {
	public partial class FormTrigLev : Form {
		/// <summary>
		/// Key handling is shared with the main form, so keys pressed here act as if typed there.
		/// </summary>
		private void FormTrigLev_KeyPress(object sender, KeyPressEventArgs e) { MainForm.FormMain_KeyPress(sender, e); }
		private void FormTrigLev_KeyUp(object sender, KeyEventArgs e) { MainForm.FormMain_KeyUp(sender, e); }
		private void FormTrigLev_Paint (object sender, PaintEventArgs e) {
			// Digits stack down the left edge at x 12, one every 15 pixels from y 30 to 75, in 12
			// pt bold white.
			if (FormVersion == FormTrigLevSettings.SerialNo) {
				this.SuspendLayout ();
				e.Graphics.DrawString ("9", Program.drawFont_Bold[(int) Program.fsize.pt12], Program.SB_White, 12, 30);
				e.Graphics.DrawString ("0", Program.drawFont_Bold[(int) Program.fsize.pt12], Program.SB_White, 12, 45);
				e.Graphics.DrawString ("0", Program.drawFont_Bold[(int) Program.fsize.pt12], Program.SB_White, 12, 60);
				e.Graphics.DrawString ("0", Program.drawFont_Bold[(int) Program.fsize.pt12], Program.SB_White, 12, 75);
				this.ResumeLayout ();
			}
			// The SL, MSB and LD variants draw the same column as the plain serial number.
			if (FormVersion == FormTrigLevSettings.SerialNoSL || FormVersion == FormTrigLevSettings.SerialNoMSB || FormVersion == FormTrigLevSettings.SerialNoLD) {
				this.SuspendLayout ();
				e.Graphics.DrawString ("9", Program.drawFont_Bold[(int) Program.fsize.pt12], Program.SB_White, 12, 30);
				e.Graphics.DrawString ("0", Program.drawFont_Bold[(int) Program.fsize.pt12], Program.SB_White, 12, 45);
				e.Graphics.DrawString ("0", Program.drawFont_Bold[(int) Program.fsize.pt12], Program.SB_White, 12, 60);
				e.Graphics.DrawString ("0", Program.drawFont_Bold[(int) Program.fsize.pt12], Program.SB_White, 12, 75);
				this.ResumeLayout ();
			}
			// Date and Time center their StringRes text on (120, 87) and differ only in resource
			// key.
			if (FormVersion == FormTrigLevSettings.Date) {
				this.SuspendLayout ();
				e.Graphics.DrawString (StringRes.Get("Format_Date"), Program.drawFont_Bold[(int) Program.fsize.pt12], Program.SB_White, 120, 87, Program.strFormatCenterCenter);
				this.ResumeLayout ();
			}
			if (FormVersion == FormTrigLevSettings.Time) {
				this.SuspendLayout ();
				e.Graphics.DrawString (StringRes.Get("Format_Time"), Program.drawFont_Bold[(int) Program.fsize.pt12], Program.SB_White, 120, 87, Program.strFormatCenterCenter);
				this.ResumeLayout ();
			}
		}
	}
}
