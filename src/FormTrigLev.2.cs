using System.Windows.Forms;

namespace LDS3000RC
{
    public partial class FormTrigLev : System.Windows.Forms.Form
    {
        /// <summary>
        /// Release handler of the help key: redraws the key in its released state, then opens the
        /// help text that fits the value this dialog was opened to edit.
        /// </summary>
        private void pictureBoxLeft_MouseUp(object sender, MouseEventArgs e)
        {
            int SenderNumber = GetSenderNumber(sender);
            // Sender numbers of 15 or more have no slot in MausDown, so the method returns before
            // indexing it and shows no help.
            if (SenderNumber >= 15)
            {
                return;
            }
            // The pressed flag is cleared before Refresh so the key repaints as released, not
            // while the modal help is open.
            MausDown[SenderNumber] = false;
            pictureBoxLeft.Refresh();
            FormHelp formHelp;
            switch (FormVersion)
            {
                case FormTrigLevSettings.Trigger1:
                case FormTrigLevSettings.Trigger2:
                case FormTrigLevSettings.Trigger3:
                case FormTrigLevSettings.Trigger4:
                    formHelp = new FormHelp(MainForm, "HELP_TRIGGER");
                    // ShowDialog blocks until the help closes; Dispose follows because a form
                    // shown modally is not disposed on close.
                    formHelp.ShowDialog();
                    formHelp.Dispose();
                    break;
                case FormTrigLevSettings.Pin:
                    // PIN help appears only for the integrator level and carries
                    // RandomAccessNumberDisplay; at other levels releasing the key shows nothing.
                    if (FormMain.UserLevelRequest == FormMain.UserLevel.LEVEL3_INTEGRATOR)
                    {
                        formHelp = new FormHelp(MainForm, "HELP_PIN_INTEGRATOR", RandomAccessNumberDisplay);
                        formHelp.ShowDialog();
                        formHelp.Dispose();
                    }
                    break;
                case FormTrigLevSettings.Date:
                    formHelp = new FormHelp(MainForm, "HELP_DATE");
                    formHelp.ShowDialog();
                    formHelp.Dispose();
                    break;
                case FormTrigLevSettings.Time:
                    formHelp = new FormHelp(MainForm, "HELP_TIME");
                    formHelp.ShowDialog();
                    formHelp.Dispose();
                    break;
                case FormTrigLevSettings.FilterSettings:
                    formHelp = new FormHelp(MainForm, "HELP_FILTER_SETTINGS");
                    formHelp.ShowDialog();
                    formHelp.Dispose();
                    break;
                case FormTrigLevSettings.BusAddress:
                    formHelp = new FormHelp(MainForm, "HELP_BUS_ADDRESS");
                    formHelp.ShowDialog();
                    formHelp.Dispose();
                    break;
                // Both sniffer kinds share one text: the minimum-pressure limit goes with the
                // blocked-sniffer help, the maximum with the broken-sniffer help.
                case FormTrigLevSettings.MinPressureSnif:
                case FormTrigLevSettings.MinPressureXLSnif:
                    formHelp = new FormHelp(MainForm, "HELP_SNIFFER_BLOCKED");
                    formHelp.ShowDialog();
                    formHelp.Dispose();
                    break;
                case FormTrigLevSettings.MaxPressureSnif:
                case FormTrigLevSettings.MaxPressureXLSnif:
                    formHelp = new FormHelp(MainForm, "HELP_SNIFFER_BROKEN");
                    formHelp.ShowDialog();
                    formHelp.Dispose();
                    break;
                case FormTrigLevSettings.SetPinAccu:
                    formHelp = new FormHelp(MainForm, "HELP_LICENSE_KEY");
                    formHelp.ShowDialog();
                    formHelp.Dispose();
                    break;
                case FormTrigLevSettings.GasPercentage_M2:
                case FormTrigLevSettings.GasPercentage_M3:
                case FormTrigLevSettings.GasPercentage_M4:
                    formHelp = new FormHelp(MainForm, "HELP_GAS_PERCENTAGE");
                    formHelp.ShowDialog();
                    formHelp.Dispose();
                    // Settings not listed here open no help.
                    break;
            }
        }
    }
}
