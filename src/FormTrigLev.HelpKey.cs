/*
 * Releasing the mouse over the left picture box clears that sender's pressed flag, repaints, then
 * shows a modal help dialog for the current setting.
 */
using System.Windows.Forms;

namespace LDS3000RC
{
    public partial class FormTrigLev : System.Windows.Forms.Form
    {
        private void pictureBoxLeft_MouseUp(object sender, MouseEventArgs e)
        {
            int SenderNumber = GetSenderNumber(sender);
            // Sender numbers of 15 or more are ignored before MausDown is indexed.
            if (SenderNumber >= 15)
            {
                return;
            }
            MausDown[SenderNumber] = false;
            // Refresh repaints at once, before ShowDialog blocks this thread.
            pictureBoxLeft.Refresh();
            // Settings without a help text open no help (GetHelpKey).
            string helpKey = GetHelpKey();
            if (helpKey == null)
            {
                return;
            }
            // The PIN help carries RandomAccessNumberDisplay.
            FormHelp formHelp = (FormVersion == FormTrigLevSettings.Pin)
                ? new FormHelp(MainForm, helpKey, RandomAccessNumberDisplay)
                : new FormHelp(MainForm, helpKey);
            formHelp.ShowDialog();
            // A form shown with ShowDialog is not disposed on close, so it is released here.
            formHelp.Dispose();
        }
    }
}
