/*
 * Shows a paged information screen for the device. The constructor picks a base layout and a list
 * of page numbers. Paint draws the fixed labels of the current page and then calls UpdateValues,
 * which draws the values into an off-screen bitmap and copies strips of it next to the labels. A
 * 500 ms timer queues read commands for the visible page and redraws the values from Param. The
 * left and right picture buttons move an index through PageShowOrder, and the middle one closes
 * the form. On the serial-port page, UpdateParamConsistencyInfo walks FormMain.aCommands, skips
 * blacklisted commands and reports an inconsistent parameter.
 */
namespace LDS3000RC
{
    #region Using Directives

    using System;
    using System.Drawing;
    using System.Windows.Forms;

    #endregion Using Directives

    public class FormInfo : System.Windows.Forms.Form
    {
        #region Constants

        /// <summary>
        /// Equals FormInfoPages.FormInfoPagesCount, which is 18. It sizes InfoPagesOrder. The ion
        /// source page also uses it as its row step in both Paint and UpdateValues, so the labels
        /// and values on that page sit 18 pixels apart instead of the usual 20.
        /// </summary>
        private const int InfoPagesCount = (int)FormInfoPages.FormInfoPagesCount;

        #endregion Constants

        #region Fields (30)

        /// <summary>
        /// Page numbers of the current page list in display order, taken from InfoPagesOrder by
        /// SetPageShowOrder. InfoPageIndex indexes into this array and InfoPageNo holds the entry
        /// found there, so the page number can differ from the index. In the IO1500 interfaces list
        /// { 1, 2, 3, 6, 7, 4, 5 }, index 3 shows page 6.
        /// </summary>
        private int[] PageShowOrder;

        /// <summary>
        /// Page number that selects the case in Paint, in the timer tick and in UpdateValues. The
        /// constructor and RefreshInfoPage set it from PageShowOrder[InfoPageIndex]. If only the
        /// index changes and this is not updated, the old page keeps being drawn.
        /// </summary>
        private int InfoPageNo;
        /// <summary>
        /// Zero-based position in PageShowOrder. The left and right buttons move it by one, and
        /// their checks keep it within 0..InfoPageMaxIndex. The page counter shows it one-based, so
        /// index 1 of five pages reads (2/5).
        /// </summary>
        private int InfoPageIndex;
        /// <summary>
        /// Last valid index, PageShowOrder.Length - 1. RefreshInfoPage compares it with the current
        /// list length to detect that SetPageShowOrder has put in a list of a different size, and
        /// then moves the index to match.
        /// </summary>
        private int InfoPageMaxIndex;

        /// <summary>
        /// Base layout that Paint, the timer tick and UpdateValues switch on. The constructor folds
        /// the single-module and I/O variants onto InfoInterfaces or InfoMSModul. InfoTMP, for
        /// example, draws with the InfoMSModul cases, and only its page list limits which of those
        /// pages can be reached.
        /// </summary>
        private FormInfoPages FormVersion;
        /// <summary>
        /// Layout exactly as the caller passed it. Unlike FormVersion, it keeps variants such as
        /// InfoIO, InfoBUS or InfoSniffer apart. SetPageShowOrder receives this value both at
        /// construction and when the timer sees the IO1500 flag change, so the variant still
        /// decides the page list after a rebuild.
        /// </summary>
        private FormInfoPages CalledFormVersion;

        /// <summary>
        /// A 220 x 210 pixel buffer, created in Load, into which UpdateValues draws the values
        /// before copying parts of it to the screen. While it is still null, UpdateValues returns
        /// at once, which covers any call that comes before Load.
        /// </summary>
        private Bitmap offScreenBmp;
        /// <summary>
        /// Graphics over offScreenBmp. UpdateValues clears it to the panel colour at the start of
        /// each call. Pages copied in several blocks clear it again between blocks, so that rows of
        /// one block do not end up in the next strip.
        /// </summary>
        private Graphics offScreenDC;
        /// <summary>
        /// Graphics for the form's client area, created in Load with CreateGraphics. UpdateValues
        /// copies from the buffer through it directly, outside any Paint event. This lets a timer
        /// tick refresh the values without repainting the labels.
        /// </summary>
        private Graphics clientDC;
        /// <summary>
        /// Main form that receives this form's key events through FormMain_KeyPress and
        /// FormMain_KeyUp.
        /// </summary>
        private FormMain frmFormMain;

        /// <summary>
        /// Position in FormMain.aCommands at which the next consistency scan starts. Because of it,
        /// successive calls walk through the command list instead of always reporting the first
        /// inconsistent entry. It is set back to 0 when it passes the end of the list or when a
        /// scan from the middle wraps around.
        /// </summary>
        private int IndexLast;
        /// <summary>
        /// Flips on each inconsistent find. When it is false the next scan starts on the found
        /// entry again; when it is true the next scan starts after it. As a result each
        /// inconsistent command is reported by two successive calls of UpdateParamConsistencyInfo
        /// before the scan moves on.
        /// </summary>
        private bool bChangeIndexLast;

        /// <summary>
        /// Copy of Param.IsIO1500 taken when the page list was last chosen. On the interface layout
        /// the timer compares it with the live flag and rebuilds the page list when they differ.
        /// The analog input and PLC rows of the first I/O page also switch layout on this copy
        /// rather than on the live flag.
        /// </summary>
        private bool IsIO1500 = false;
        /// <summary>
        /// IsSlimfast and IsArnova are copies of Param.IsSlimFast and Param.IsZenridor taken in the
        /// constructor. They are only passed to SetPageShowOrder, where either one removes page 8
        /// from the InfoMSModul list. The blacklist check reads the live Param flags instead.
        /// </summary>
        private bool IsSlimfast;
        private bool IsArnova;

        // Blacklist for commands of parameters, which must not be checked for consistency
        private static FormMain.CmdNos[] aCommandsBlacklistSlimfast = new FormMain.CmdNos[]
        {
            FormMain.CmdNos.CMD0134_PressureSensor3,
            FormMain.CmdNos.CMD0135_PressureSensor4,
            FormMain.CmdNos.CMD0227_LeakrateLimitsSNIF,
            FormMain.CmdNos.CMD0228_GasballastMode,
            FormMain.CmdNos.CMD0229_FlowControl,
            FormMain.CmdNos.CMD0298_SnifferButton,
            FormMain.CmdNos.CMD0302_SnifferProbeType,
            FormMain.CmdNos.CMD0311_SWVersionSnifferProbe,
            FormMain.CmdNos.CMD0380_SearchMode,
            FormMain.CmdNos.CMD0381_RangeDownDelay500GOhm,
            FormMain.CmdNos.CMD0392_TLexternSNIF,
            FormMain.CmdNos.CMD0403_LeakrateThresholdFilter,
            FormMain.CmdNos.CMD0404_SnifferProbeSerialNumber,
            FormMain.CmdNos.CMD0412_SnifferZeroKeyEnable,
            FormMain.CmdNos.CMD0413_SnifferLEDAlarmConfig,
            FormMain.CmdNos.CMD0414_SnifferLEDBrightness,
            FormMain.CmdNos.CMD0415_SnifferFlowKeyEnable,
            FormMain.CmdNos.CMD0416_GasPercentage,
            FormMain.CmdNos.CMD0417_SnifferBeep,
            FormMain.CmdNos.CMD0432_LeakUnitSnif,
            FormMain.CmdNos.CMD0452_MinPressureSniffer,
            FormMain.CmdNos.CMD0453_MaxPressureSniffer,
            FormMain.CmdNos.CMD0455_MinPressureXLSniffer,
            FormMain.CmdNos.CMD0456_MaxPressureXLSniffer,
            FormMain.CmdNos.CMD0469_EquivalenceGasFactorSNIF,
            FormMain.CmdNos.CMD0470_MolarMassEquivalenceGas,
            FormMain.CmdNos.CMD0479_CalMateMode,
            FormMain.CmdNos.CMD0480_AutoStandbyInterval,
            FormMain.CmdNos.CMD0519_CalibrationFactorXL,
            FormMain.CmdNos.CMD0521_CalibrationFactorSNIF,
            FormMain.CmdNos.CMD0523_MachineFactorSNIF,
            FormMain.CmdNos.CMD0529_SnifferDetection,
            FormMain.CmdNos.CMD0532_MinPressureAQMode,
            FormMain.CmdNos.CMD0533_MaxPressureAQMode,
            FormMain.CmdNos.CMD1299_IZero3TimeConstant,
            FormMain.CmdNos.CMD1755_AccumulationPIN,
            FormMain.CmdNos.CMD1756_ProcessorID,
            FormMain.CmdNos.CMD1758_AccumulationLeakrate,
            FormMain.CmdNos.CMD1759_AccumulationOffset,
            FormMain.CmdNos.CMD1760_AccumulationStatus,
            FormMain.CmdNos.CMD1761_AccumulationRunupHold,
            FormMain.CmdNos.CMD1763_ChamberVolume,
            FormMain.CmdNos.CMD1765_MeasurementTime,
            FormMain.CmdNos.CMD1767_ZeroTimeAQ,
            FormMain.CmdNos.CMD2630_P3PressureMinMax,
            FormMain.CmdNos.CMD2632_P4PressureMinMax,
            FormMain.CmdNos.CMD2634_P3VoltageMinMax,
            FormMain.CmdNos.CMD2636_P4CurrentMinMax,
            FormMain.CmdNos.CMD2638_P3Mode,
            FormMain.CmdNos.CMD2639_P4Mode,
            FormMain.CmdNos.CMD2666_SetXLBit
        };
        /// <summary>
        /// Commands skipped by the consistency check when Param.IsZenridor is set. The Slimfast list
        /// above applies when Param.IsSlimFast is set, and a device with both flags set checks
        /// against both lists.
        /// </summary>
        private static FormMain.CmdNos[] aCommandsBlacklistArnova = new FormMain.CmdNos[]
        {
            FormMain.CmdNos.CMD0018_MuteBeep,
            FormMain.CmdNos.CMD0171_EmissionCurrent,
            FormMain.CmdNos.CMD0229_FlowControl,
            FormMain.CmdNos.CMD0302_SnifferProbeType,
            FormMain.CmdNos.CMD0311_SWVersionSnifferProbe,
            FormMain.CmdNos.CMD0333_FieldBusProfile,
            FormMain.CmdNos.CMD0380_SearchMode,
            FormMain.CmdNos.CMD0381_RangeDownDelay500GOhm,
            FormMain.CmdNos.CMD0404_SnifferProbeSerialNumber,
            FormMain.CmdNos.CMD0413_SnifferLEDAlarmConfig,
            FormMain.CmdNos.CMD0414_SnifferLEDBrightness,
            FormMain.CmdNos.CMD0415_SnifferFlowKeyEnable,
            FormMain.CmdNos.CMD0417_SnifferBeep,
            FormMain.CmdNos.CMD0436_EmissionSetCurrent,
            FormMain.CmdNos.CMD0455_MinPressureXLSniffer,
            FormMain.CmdNos.CMD0456_MaxPressureXLSniffer,
            FormMain.CmdNos.CMD0479_CalMateMode,
            FormMain.CmdNos.CMD0480_AutoStandbyInterval,
            FormMain.CmdNos.CMD0519_CalibrationFactorXL,
            FormMain.CmdNos.CMD0532_MinPressureAQMode,
            FormMain.CmdNos.CMD0533_MaxPressureAQMode,
            FormMain.CmdNos.CMD1400_GroupMeasure, // Does not belong to Arnova, only to 1500
            FormMain.CmdNos.CMD1581_Acceleration,
            FormMain.CmdNos.CMD1755_AccumulationPIN,
            FormMain.CmdNos.CMD1756_ProcessorID,
            FormMain.CmdNos.CMD1758_AccumulationLeakrate,
            FormMain.CmdNos.CMD1759_AccumulationOffset,
            FormMain.CmdNos.CMD1760_AccumulationStatus,
            FormMain.CmdNos.CMD1761_AccumulationRunupHold,
            FormMain.CmdNos.CMD1763_ChamberVolume,
            FormMain.CmdNos.CMD1765_MeasurementTime,
            FormMain.CmdNos.CMD1767_ZeroTimeAQ,
            FormMain.CmdNos.CMD2594_CompatibilityMode,
            FormMain.CmdNos.CMD2666_SetXLBit
        };
        /// <summary>
        /// Commands skipped by the consistency check on every device, without any flag test, in
        /// addition to the Slimfast and Arnova lists. Its three serial-number commands belong to
        /// the rows on MS module page 4 that are drawn only while their parameters are consistent.
        /// </summary>
        private static FormMain.CmdNos[] aCommandsBlacklistTMP = new FormMain.CmdNos[]
        {
            FormMain.CmdNos.CMD0143_TMPTempBottom,
            FormMain.CmdNos.CMD0355_SerialNumberTMP,
            FormMain.CmdNos.CMD0356_SerialNumberTMPelectronic,
            FormMain.CmdNos.CMD0405_SerialNumberTMPcontroller,
            FormMain.CmdNos.CMD0499_FanOutputTMP,
            FormMain.CmdNos.CMD0501_TMPSetFrequency
        };

        #endregion Fields

        #region Constructors (1)

        /// <summary>
        /// Initializes a new instance of the FormInfo class.
        /// </summary>
        public FormInfo(FormMain f, FormInfoPages i)
        {
            // Layout is suspended while the controls, images and caption are set up and resumed at
            // the end, so the form is laid out once with the final values.
            SuspendLayout();

            // Must run first, because every following line uses the controls it creates. It also
            // creates timerUpdateInfo already enabled with a 500 ms interval.
            InitializeComponent();

            BackColor = Program.BackgroundColor;

            // The buttons start with their normal images. The MouseDown handlers swap in the
            // highlighted images, and the MouseUp handlers put these back.
            pictureBoxLeft.Image = Program.MeasButtonLeft;
            pictureBoxMiddle.Image = Program.MeasButtonMiddle;
            pictureBoxRight.Image = Program.MeasButtonRight;

            // Tag holds the pressed state as a bool. write_text_to_button casts Tag to bool on
            // every paint, so it has to be set before the picture boxes are first drawn.
            pictureBoxLeft.Tag = false;
            pictureBoxMiddle.Tag = false;
            pictureBoxRight.Tag = false;

            frmFormMain = f;
            // Counts open forms in FormMain. FormInfo_Closed decrements it again and does not let
            // it drop below zero.
            FormMain.FormCounter++;

            // The first consistency scan starts at the beginning of FormMain.aCommands.
            IndexLast = 0;

            #region Get the length of the Pagelist

            // The requested layout is kept for choosing the page list. The switch below sets the
            // separate layout that is used for drawing and polling.
            CalledFormVersion = i;
            switch (CalledFormVersion)
            {
                // The I/O and bus variants all draw with the interface pages. Their page lists
                // decide which of pages 1 to 7 can be reached; InfoBUS, for example, reaches only
                // pages 4 and 5.
                case FormInfoPages.InfoIO:
                case FormInfoPages.InfoBUS:
                case FormInfoPages.InfoIO1500:
                case FormInfoPages.InfoInterfacesIO1500:
                    FormVersion = FormInfoPages.InfoInterfaces;
                    break;

                // The single-module variants draw with MS module pages 1 to 8. InfoIonSource, for
                // example, keeps only page 5 in its list, and InfoPreamplifier keeps pages 6 and
                // 7.
                case FormInfoPages.InfoMSB:
                case FormInfoPages.InfoTMP:
                case FormInfoPages.InfoIonSource:
                case FormInfoPages.InfoPreamplifier:
                case FormInfoPages.InfoSniffer:
                case FormInfoPages.InfoMSModulwoSL3000:
                    FormVersion = FormInfoPages.InfoMSModul;
                    break;

                // No layout is assigned for the count value, so FormVersion keeps its default,
                // InfoRC.
                case FormInfoPages.FormInfoPagesCount:
                    break;

                // The base layouts InfoRC through PTransmitter are drawn as requested.
                default:
                    FormVersion = i;
                    break;
            }

            // The device flags are read once here. Only IsIO1500 is read again later, by the timer
            // tick on the interface layout.
            IsIO1500 = Param.IsIO1500;
            IsSlimfast = Param.IsSlimFast;
            IsArnova = Param.IsZenridor;
            SetPageShowOrder(CalledFormVersion, IsIO1500, IsSlimfast, IsArnova);

            // The form opens on the first entry of the chosen list, at index 0. For InfoBUS, with
            // list { 4, 5 }, that is page 4, and the counter reads (1/2).
            InfoPageMaxIndex = PageShowOrder.Length - 1;
            InfoPageIndex = 0;
            InfoPageNo = PageShowOrder[InfoPageIndex];

            #endregion Get the length of the Pagelist

            // The colour, font and localized text from Program and StringRes replace the caption's
            // fixed designer settings.
            labelCaption.ForeColor = Program.CaptionColor;
            labelCaption.Font = Program.drawFont_Reg[4];
            labelCaption.Text = StringRes.Get("Info");

            ResumeLayout();
        }

        #endregion Constructors

        #region Delegates and Events (6)

        // Events (6)

        private void FormInfo_Closed(object sender, System.EventArgs e)
        {
            // The timer is stopped first, so that no further tick queues commands or draws through
            // clientDC once the form has closed.
            timerUpdateInfo.Enabled = false;
            // This guard keeps the shared counter from going negative if the form closes more
            // often than it was counted.
            if (FormMain.FormCounter > 0)
            {
                FormMain.FormCounter--;
            }
        }

        private void FormInfo_Load(object sender, System.EventArgs e)
        {
            // The buffer and both Graphics objects are created here rather than in the
            // constructor. Until then offScreenBmp is null and UpdateValues does nothing. The 220
            // x 210 size bounds every strip that UpdateValues copies, such as the 220 x 180 PLC
            // panels.
            offScreenBmp = new Bitmap(220, 210);
            offScreenDC = Graphics.FromImage(offScreenBmp);
            clientDC = CreateGraphics();
        }

        private void FormInfo_Paint(object sender, PaintEventArgs e)
        {
            SuspendLayout();
            // The panel background is drawn under the caption bar at y 26. A second copy, of the
            // area from y 20 to 236 of the same bitmap, is drawn 40 pixels lower at y 66, which
            // extends the panel down toward the buttons.
            e.Graphics.DrawImage(Program.BitmapPanel, 0, 26);
            // copy scrolldisplay in undocked window
            Rectangle scrolldisplay = new Rectangle(0, 20, 240, 216);
            e.Graphics.DrawImage(Program.BitmapPanel, 0, 26 + 40, scrolldisplay, GraphicsUnit.Pixel);

            // Draw Slidebar
            var b = Program.SB_Caption;
            // The counter is built from the index, not from the page number. On the IO1500
            // interface list, index 3 (page 6) of seven entries reads (4/7).
            var str = "(" + (InfoPageIndex + 1) + "/" + (InfoPageMaxIndex + 1) + ")";
            e.Graphics.DrawString(str, Program.drawFont_Reg_Latin[1], b, 200, 5);
            string caption = "";

            // The page heading starts at y 30. With the usual +25, the first label row is at y 55,
            // the same y at which UpdateValues places its first value strip. Each further row is
            // 20 lower, matching the 20-pixel steps of the values.
            int y = 30;
            int x = 8;
            // Each case draws only the fixed labels of its page and then calls UpdateValues for
            // the values. A label row added here therefore needs a matching value row, at the same
            // step, in UpdateValues, and usually a read command in timerUpdateInfo_Tick.
            switch (FormVersion)
            {
                #region Pages Info
                case FormInfoPages.InfoRC:
                    switch (InfoPageNo)
                    {
                        // This page draws its values here directly, at x 120. UpdateValues has
                        // nothing to draw for page 1, so the timer does not refresh these values;
                        // they change only when the form is fully repainted.
                        case 1:
                            e.Graphics.DrawString("Version control unit", Program.drawFont_Reg_Latin[2], b, x, y);
                            y += 25;
                            OperatingSystem OsInfo = Environment.OSVersion;
                            e.Graphics.DrawString("Operating system:", Program.drawFont_Reg_Latin[1], b, x, y);
                            e.Graphics.DrawString(OsInfo.Platform.ToString() + " " + OsInfo.Version, Program.drawFont_Reg_Latin[1], b, 120, y);
                            // The build date row is added only when Program.ImageBuild exists.
                            // Without it, every row below moves up by 20.
                            if (Program.ImageBuild.Exists)
                            {
                                y += 20;
                                e.Graphics.DrawString("Build date:", Program.drawFont_Reg_Latin[1], b, x, y);
                                caption = Program.ImageBuild.Day.ToString("00") + "/" + Program.ImageBuild.Month.ToString("00") + "/20" + Program.ImageBuild.Year;
                                e.Graphics.DrawString(caption, Program.drawFont_Reg_Latin[1], b, 120, y);
                            }
                            y += 20;
                            e.Graphics.DrawString("OS CLR:", Program.drawFont_Reg_Latin[1], b, x, y);
                            e.Graphics.DrawString(Environment.Version.ToString(), Program.drawFont_Reg_Latin[1], b, 120, y);

                            y += 20;
                            e.Graphics.DrawString("Software:", Program.drawFont_Reg_Latin[1], b, x, y);
                            e.Graphics.DrawString(Program.GetMyVersion(), Program.drawFont_Reg_Latin[1], b, 120, y);

                            y += 20;
                            e.Graphics.DrawString("Motherboard:", Program.drawFont_Reg_Latin[1], b, x, y);
                            // The hardware code is cast to int and printed with thousands
                            // separators.
                            e.Graphics.DrawString(String.Format("{0:n0}", (int)Program.HardwareCode), Program.drawFont_Reg_Latin[1], b, 120, y);

                            y += 20;
                            e.Graphics.DrawString("Serial No.:", Program.drawFont_Reg_Latin[1], b, x, y);
                            e.Graphics.DrawString(SMD.ByteArrayToString(SMD.SMDSerialNo), Program.drawFont_Reg_Latin[1], b, 120, y);

                            y += 20;
                            e.Graphics.DrawString("Unique No.:", Program.drawFont_Reg_Latin[1], b, x, y);
                            var sb = new System.Text.StringBuilder();
                            // The six bytes of SMDUniqueNumber are printed from index 5 down to
                            // index 0, two hex digits each. Bytes 01 02 03 04 05 06 at indexes 0
                            // to 5 therefore print as 060504030201.
                            for (int i = 0; i < 6; i++)
                            {
                                sb.Append((SMD.SMDUniqueNumber[5 - i]).ToString("X2"));
                            }
                            e.Graphics.DrawString(sb.ToString(), Program.drawFont_Reg_Latin[1], b, 120, y);

                            // The gas library row is left out on SlimFast devices.
                            if (!Param.IsSlimFast)
                            {
                                y += 20;
                                e.Graphics.DrawString("Gas library:", Program.drawFont_Reg_Latin[1], b, x, y);
                                e.Graphics.DrawString(GasLibrary.GetGasLibraryVersion(), Program.drawFont_Reg_Latin[1], b, 120, y);
                            }
                            break;

                        case 2:
                            e.Graphics.DrawString("Memory", Program.drawFont_Reg_Latin[2], b, x, y);
                            // A full garbage collection runs before the values are drawn, so on a
                            // repaint the Temporary row, taken from GC.GetTotalMemory(false),
                            // shows the heap right after collection. Later timer refreshes of this
                            // page redraw the value without collecting first.
                            GC.Collect();

                            y += 25;
                            e.Graphics.DrawString("Memory Load:", Program.drawFont_Reg_Latin[1], b, x, y);

                            y += 20;
                            e.Graphics.DrawString("Total Physical:", Program.drawFont_Reg_Latin[1], b, x, y);

                            y += 20;
                            e.Graphics.DrawString("Avail. Physical:", Program.drawFont_Reg_Latin[1], b, x, y);

                            y += 20;
                            e.Graphics.DrawString("Total Virtual:", Program.drawFont_Reg_Latin[1], b, x, y);

                            y += 20;
                            e.Graphics.DrawString("Avail. Virtual:", Program.drawFont_Reg_Latin[1], b, x, y);

                            y += 20;
                            e.Graphics.DrawString("Temporary:", Program.drawFont_Reg_Latin[1], b, x, y);

                            y += 20;
                            e.Graphics.DrawString("Pages:", Program.drawFont_Reg_Latin[1], b, x, y);

                            y += 20;
                            e.Graphics.DrawString("Avail. FLASH:", Program.drawFont_Reg_Latin[1], b, x, y);

                            y += 20;
                            e.Graphics.DrawString("Avail. USB:", Program.drawFont_Reg_Latin[1], b, x, y);

                            // All nine label rows are drawn without values. UpdateValues fills
                            // them in from the system memory and disk queries.
                            UpdateValues();
                            break;

                        // Date and time come from the local clock. Running time is counted from
                        // Program.BootTimestamp, and operating hours come from
                        // Settings.OperationHour; all of these are computed in UpdateValues.
                        case 3:
                            e.Graphics.DrawString("Operation", Program.drawFont_Reg_Latin[2], b, x, y);

                            y += 25;
                            e.Graphics.DrawString("Date:", Program.drawFont_Reg_Latin[1], b, x, y);

                            y += 20;
                            e.Graphics.DrawString("Time:", Program.drawFont_Reg_Latin[1], b, x, y);

                            y += 20;
                            e.Graphics.DrawString("Running time:", Program.drawFont_Reg_Latin[1], b, x, y);

                            y += 20;
                            e.Graphics.DrawString("Operating hours:", Program.drawFont_Reg_Latin[1], b, x, y);

                            UpdateValues();
                            break;

                        case 4:
                            y = 30;
                            e.Graphics.DrawString("Serial port wired", Program.drawFont_Reg_Latin[2], b, x, y);

                            y += 25;
                            e.Graphics.DrawString("Command ok:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Command failed:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Rx error retry:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Syntax error:", Program.drawFont_Reg_Latin[1], b, x, y);
                            // The extra 20 leaves an unlabelled row at y 135. UpdateValues puts
                            // the bracketed last syntax-error value there, under the Syntax error
                            // count, and Status word follows at y 155.
                            y += 20;

                            y += 20;
                            e.Graphics.DrawString("Status word:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            // Inconsistent Par. shows the command number and consistency state
                            // from UpdateParamConsistencyInfo, or - - - when no checked parameter
                            // was found inconsistent.
                            e.Graphics.DrawString("Inconsistent Par.:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("No. of Parameter:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Queue entries:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Queue errors:", Program.drawFont_Reg_Latin[1], b, x, y);

                            UpdateValues();
                            break;

                        case 5:
                            y = 30;
                            e.Graphics.DrawString("Data exchange", Program.drawFont_Reg_Latin[2], b, x, y);

                            y += 25;
                            e.Graphics.DrawString("DSP limits CU:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("DSP limits IF:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("DSP unit VAC:", Program.drawFont_Reg_Latin[1], b, x, y);
                            // DSP unit SNIF is skipped on SlimFast devices. UpdateValues skips its
                            // value under the same flag, so the rows below stay aligned.
                            if (!Param.IsSlimFast)
                            {
                                y += 20;
                                e.Graphics.DrawString("DSP unit SNIF:", Program.drawFont_Reg_Latin[1], b, x, y);
                            }
                            y += 20;
                            e.Graphics.DrawString("DSP language:", Program.drawFont_Reg_Latin[1], b, x, y);

                            y += 20;
                            e.Graphics.DrawString("Update pending:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            // The two Reason rows show the upper and lower 16 bits of
                            // ValueChangedReason, each as two groups of eight binary digits.
                            e.Graphics.DrawString("Reason 32 to 17:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Reason 16 to 1:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Remaining tries:", Program.drawFont_Reg_Latin[1], b, x, y);

                            UpdateValues();
                            break;
                    }
                    break;

                case FormInfoPages.InfoMSModul:
                    switch (InfoPageNo)
                    {
                        case 1:
                            e.Graphics.DrawString("MSB (1)", Program.drawFont_Reg_Latin[2], b, x, y);

                            y += 25;
                            e.Graphics.DrawString("Software:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("SN MS-Modul:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Serial No. MSB:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Device Name:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Device ID:", Program.drawFont_Reg_Latin[1], b, x, y);

                            UpdateValues();
                            break;

                        // The first two values of this page are drawn here at x 122, which is the
                        // position UpdateValues uses (a copy to x 120 plus the 2-pixel margin).
                        // UpdateValues starts its strip 40 pixels lower, at the DIP switch row.
                        case 2:
                            e.Graphics.DrawString("MSB (2)", Program.drawFont_Reg_Latin[2], b, x, y);
                            y += 25;
                            e.Graphics.DrawString("PowerOn count:", Program.drawFont_Reg_Latin[1], b, x, y);
                            e.Graphics.DrawString(Param.SwitchOnCounter.Val[0].ToString(), Program.drawFont_Reg_Latin[1], b, 122, y);
                            y += 20;
                            e.Graphics.DrawString("Reason last reset:", Program.drawFont_Reg_Latin[1], b, x, y);
                            // LastResetSource is shown as eight binary digits padded with leading
                            // zeros, so 5 reads 00000101.
                            caption = Convert.ToString(Param.LastResetSource.Val[0], 2).PadLeft(8, '0');
                            e.Graphics.DrawString(caption, Program.drawFont_Reg_Latin[1], b, 122, y);
                            y += 20;
                            e.Graphics.DrawString("DIP switch:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Time PowerOn:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Operating hours:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Electronic Temp.:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Date:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Time:", Program.drawFont_Reg_Latin[1], b, x, y);
                            UpdateValues();
                            break;

                        case 3:
                            e.Graphics.DrawString("TMP controller (1)", Program.drawFont_Reg_Latin[2], b, x, y);
                            y += 25;
                            e.Graphics.DrawString("Frequency:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Power:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Voltage:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Current:", Program.drawFont_Reg_Latin[1], b, x, y);
                            // Bottom Temp. is omitted when Param.IsTellerixTMP is set.
                            // UpdateValues omits the same value, so the rows below still line up.
                            if (!Param.IsTellerixTMP)
                            {
                                y += 20;
                                e.Graphics.DrawString("Bottom Temp.:", Program.drawFont_Reg_Latin[1], b, x, y);
                            }
                            y += 20;
                            e.Graphics.DrawString("Electronic Temp.:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Bearing Temp.:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Motor Temp.:", Program.drawFont_Reg_Latin[1], b, x, y);
                            UpdateValues();
                            break;

                        case 4:
                            e.Graphics.DrawString("TMP controller (2)", Program.drawFont_Reg_Latin[2], b, x, y);
                            y += 25;
                            e.Graphics.DrawString("SW version:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("HW version:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Name:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Oper. hours TMP:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Oper. hours TC:", Program.drawFont_Reg_Latin[1], b, x, y);
                            // Each serial-number row is drawn only while its parameter is
                            // consistent. UpdateValues applies the same three checks in the same
                            // order.
                            if (Param.SerialNumberTMP.bConsistent)
                            {
                                y += 20;
                                e.Graphics.DrawString("Serial No. TMP:", Program.drawFont_Reg_Latin[1], b, x, y);
                            }
                            if (Param.SerialNumberTMPelectronic.bConsistent)
                            {
                                y += 20;
                                e.Graphics.DrawString("SNo TMP com.el.:", Program.drawFont_Reg_Latin[1], b, x, y);
                            }
                            if (Param.SerialNumberTMPcontroller.bConsistent)
                            {
                                y += 20;
                                e.Graphics.DrawString("SNo TMP contr.:", Program.drawFont_Reg_Latin[1], b, x, y);
                            }
                            UpdateValues();
                            break;

                        case 5:
                            e.Graphics.DrawString("Ion source", Program.drawFont_Reg_Latin[2], b, x, y);
                            y += 25;
                            e.Graphics.DrawString("Anode:", Program.drawFont_Reg_Latin[1], b, x, y);
                            // Rows on this page step by InfoPagesCount, 18, instead of 20. With
                            // the emission row, the last label sits at 55 + 10 * 18 = 235.
                            y += InfoPagesCount;
                            e.Graphics.DrawString("Cathode:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += InfoPagesCount;
                            e.Graphics.DrawString("Suppressor:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += InfoPagesCount;
                            e.Graphics.DrawString("Anode-Cathode:", Program.drawFont_Reg_Latin[1], b, x, y);
                            // The emission current row exists only while EmissionCurrent is
                            // consistent. Under the same condition the timer queues its read
                            // through WriteCommand2QueueIfConsistent, and UpdateValues draws its
                            // value.
                            if (Param.EmissionCurrent.bConsistent)
                            {
                                y += InfoPagesCount;
                                e.Graphics.DrawString("Emission current:", Program.drawFont_Reg_Latin[1], b, x, y);
                            }
                            y += InfoPagesCount;
                            e.Graphics.DrawString("Emission status:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += InfoPagesCount;
                            e.Graphics.DrawString("Heater voltage:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += InfoPagesCount;
                            e.Graphics.DrawString("Heater power:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += InfoPagesCount;
                            e.Graphics.DrawString("Active Cathode:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += InfoPagesCount;
                            e.Graphics.DrawString("Op. hours Cat1:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += InfoPagesCount;
                            e.Graphics.DrawString("Op. hours Cat2:", Program.drawFont_Reg_Latin[1], b, x, y);

                            UpdateValues();
                            break;

                        case 6:
                            e.Graphics.DrawString("Preamplifier", Program.drawFont_Reg_Latin[2], b, x, y);
                            // The heading plus 5 and 20 puts the first label at y 55, as on the
                            // other pages.
                            y += 5;
                            y += 20;
                            e.Graphics.DrawString("Unf. ion current:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Fil. ion current:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Voltage:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Leak rate:", Program.drawFont_Reg_Latin[1], b, x, y);
                            // The two accumulation rows are added only when Param.IsAccu is set.
                            // The timer queues their reads and UpdateValues draws their values
                            // under the same flag.
                            if (Param.IsAccu)
                            {
                                y += 20;
                                e.Graphics.DrawString("Leak rate raw:", Program.drawFont_Reg_Latin[1], b, x, y);
                                y += 20;
                                e.Graphics.DrawString("Leak rate offset:", Program.drawFont_Reg_Latin[1], b, x, y);
                            }
                            y += 20;
                            e.Graphics.DrawString("Temperature:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Range:", Program.drawFont_Reg_Latin[1], b, x, y);
                            UpdateValues();
                            break;

                        case 7:
                            // UpdateValues fills the four resistor rows from elements 1 to 4 of
                            // AmplifierTestCurrents and the offset row from element 0.
                            e.Graphics.DrawString("Preamplifier test", Program.drawFont_Reg_Latin[2], b, x, y);
                            y += 5;
                            y += 20;
                            e.Graphics.DrawString("Current 13 MΩ:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Current 470 MΩ:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Current 15 GΩ:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Current 500 GΩ:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Offset 500 GΩ:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Resistor value:", Program.drawFont_Reg_Latin[1], b, x, y);
                            UpdateValues();
                            break;

                        case 8:
                            e.Graphics.DrawString("Sniffer probe", Program.drawFont_Reg_Latin[2], b, x, y);
                            y += 5;
                            y += 20;
                            e.Graphics.DrawString("Probe type:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Serial No.:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("SW version:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            // On SL3000 the label is plural because UpdateValues prints the left
                            // and right button bits separately there.
                            if (Param.IsSL3000)
                            {
                                e.Graphics.DrawString("Button(s):", Program.drawFont_Reg_Latin[1], b, x, y);
                            }
                            else
                            {
                                e.Graphics.DrawString("Button:", Program.drawFont_Reg_Latin[1], b, x, y);
                            }
                            y += 20;
                            e.Graphics.DrawString("Acceleration:", Program.drawFont_Reg_Latin[1], b, x, y);
                            UpdateValues();
                            break;
                    }
                    break;

                case FormInfoPages.InfoInterfaces:
                    switch (InfoPageNo)
                    {
                        // Labels fall at y 55, 75, 95 and 115, then DIP switch at 155, PLC in at
                        // 195, PLC out at 215 and Protocol at 235. UpdateValues fills the skipped
                        // rows at 135 and 175 with the legend S2:21  S1:4321 and with the input
                        // ruler.
                        case 1:
                            e.Graphics.DrawString("I/O module (1)", Program.drawFont_Reg_Latin[2], b, x, y);

                            y += 25;
                            e.Graphics.DrawString("Program version:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Serial No.:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            // With IO1500 the three analog inputs share one row; otherwise the row
                            // shows the single analog input.
                            if (IsIO1500)
                            {
                                e.Graphics.DrawString("Analog in 1/2/3:", Program.drawFont_Reg_Latin[1], b, x, y);
                            }
                            else
                            {
                                e.Graphics.DrawString("Analog in:", Program.drawFont_Reg_Latin[1], b, x, y);
                            }
                            y += 20;
                            e.Graphics.DrawString("Analog out 1/2:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            y += 20;
                            e.Graphics.DrawString("DIP switch:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            y += 20;
                            e.Graphics.DrawString("PLC in:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("PLC out:", Program.drawFont_Reg_Latin[1], b, x, y);

                            y += 20;
                            e.Graphics.DrawString("Protocol:", Program.drawFont_Reg_Latin[1], b, x, y);

                            UpdateValues();
                            break;

                        // On pages 2, 3, 6 and 7 only the heading and one line of text are drawn
                        // here. UpdateValues draws the rows onto a panel bitmap and copies it 20
                        // pixels below the usual start.
                        case 2:
                            e.Graphics.DrawString("I/O module (2)", Program.drawFont_Reg_Latin[2], b, x, y);

                            y += 25;
                            e.Graphics.DrawString("PLC inputs", Program.drawFont_Reg_Latin[1], b, x, y);

                            UpdateValues();
                            break;

                        case 3:
                            e.Graphics.DrawString("I/O module (3)", Program.drawFont_Reg_Latin[2], b, x, y);

                            y += 25;
                            e.Graphics.DrawString("PLC outputs", Program.drawFont_Reg_Latin[1], b, x, y);

                            UpdateValues();
                            break;

                        // Bus pages 4 and 5 are reached from InfoInterfaces, InfoBUS and the
                        // IO1500 interfaces list, but not from InfoIO or InfoIO1500.
                        case 4:
                            e.Graphics.DrawString("Bus module (1)", Program.drawFont_Reg_Latin[2], b, x, y);

                            y += 25;
                            e.Graphics.DrawString("Bus Type:", Program.drawFont_Reg_Latin[1], b, x, y);

                            y += 20;
                            e.Graphics.DrawString("Program version:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Serial No.:", Program.drawFont_Reg_Latin[1], b, x, y);

                            y += 20;
                            e.Graphics.DrawString("Exception code:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Dis.Cmd/Dis.Resp:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Ser.Rec/Fragm.:", Program.drawFont_Reg_Latin[1], b, x, y);

                            y += 20;
                            e.Graphics.DrawString("Status word:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Control word:", Program.drawFont_Reg_Latin[1], b, x, y);

                            y += 20;
                            e.Graphics.DrawString("Bus module state:", Program.drawFont_Reg_Latin[1], b, x, y);

                            UpdateValues();
                            break;

                        case 5:
                            e.Graphics.DrawString("Bus module (2)", Program.drawFont_Reg_Latin[2], b, x, y);

                            y += 25;
                            e.Graphics.DrawString("Bus Type:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Bus address:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Bus baudrate:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Station name:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("IP address:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("IP subnet mask:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Gateway IP:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("DHCP:", Program.drawFont_Reg_Latin[1], b, x, y);

                            UpdateValues();
                            break;

                        case 6:
                            // Pages 6 and 7 show the upper bits of the 16-bit output word, and
                            // they appear only in the IO1500 page lists.
                            e.Graphics.DrawString("I/O module (4)", Program.drawFont_Reg_Latin[2], b, x, y);

                            y += 25;
                            e.Graphics.DrawString("PLC outputs", Program.drawFont_Reg_Latin[1], b, x, y);

                            UpdateValues();
                            break;

                        case 7:
                            e.Graphics.DrawString("I/O module (5)", Program.drawFont_Reg_Latin[2], b, x, y);

                            y += 25;
                            e.Graphics.DrawString("PLC outputs", Program.drawFont_Reg_Latin[1], b, x, y);

                            UpdateValues();
                            break;
                    }
                    break;
                #endregion Pages Info

                #region Pages Measure
                // There are three blocks, each made of a heading and its rows: the leak rate at y
                // 55, the pressures from y 110, and the TMP frequency after them. UpdateValues
                // copies each block separately and moves its target y on by the block height plus
                // 10 and 25, the same gaps that are used here.
                case FormInfoPages.Messwerte:
                    switch (InfoPageNo)
                    {
                        case 1:
                            e.Graphics.DrawString("Preamplifier", Program.drawFont_Reg_Latin[2], b, x, y);
                            y += 5;

                            y += 20;
                            e.Graphics.DrawString("Leak rate:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 10;

                            y += 20;
                            e.Graphics.DrawString("Environment", Program.drawFont_Reg_Latin[2], b, x, y);
                            y += 5;

                            y += 20;
                            e.Graphics.DrawString("Pressure p1:", Program.drawFont_Reg_Latin[1], b, x, y);
                            // p2 exists only on SL3000. It moves the TMP block down by 20, and
                            // UpdateValues moves its copy by the same amount.
                            if (Param.IsSL3000)
                            {
                                y += 20;
                                e.Graphics.DrawString("Pressure p2:", Program.drawFont_Reg_Latin[1], b, x, y);
                            }
                            y += 10;

                            y += 20;
                            e.Graphics.DrawString("TMP", Program.drawFont_Reg_Latin[2], b, x, y);
                            y += 5;

                            y += 20;
                            e.Graphics.DrawString("TMP frequency:", Program.drawFont_Reg_Latin[1], b, x, y);
                            UpdateValues();
                            break;
                    }
                    break;
                #endregion Pages Measure

                #region Pages Temperature
                case FormInfoPages.Temperaturen:
                    switch (InfoPageNo)
                    {
                        // The MSB and preamplifier rows are at y 55 and 75, the TMP heading at y
                        // 105, and its rows start at y 130, where UpdateValues starts its second
                        // block.
                        case 1:
                            e.Graphics.DrawString("Electronic", Program.drawFont_Reg_Latin[2], b, x, y);
                            y += 5;

                            y += 20;
                            e.Graphics.DrawString("MSB:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Preamplifier:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 10;

                            y += 20;
                            e.Graphics.DrawString("TMP", Program.drawFont_Reg_Latin[2], b, x, y);
                            y += 5;

                            // The Bottom row is left out when IsTellerixTMP is set, and the other
                            // TMP rows move up by 20 in both methods.
                            if (!Param.IsTellerixTMP)
                            {
                                y += 20;
                                e.Graphics.DrawString("Bottom:", Program.drawFont_Reg_Latin[1], b, x, y);
                            }
                            y += 20;
                            e.Graphics.DrawString("Electronic:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Bearing:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Motor:", Program.drawFont_Reg_Latin[1], b, x, y);
                            UpdateValues();
                            break;
                    }
                    break;
                #endregion Pages Temperature

                #region Pages Energy
                case FormInfoPages.Energie:
                    switch (InfoPageNo)
                    {
                        // The power rows are at y 55 and 75, and the operating-hours rows start at
                        // y 130, below the second heading.
                        case 1:
                            e.Graphics.DrawString("Energy values", Program.drawFont_Reg_Latin[2], b, x, y);
                            y += 5;

                            y += 20;
                            e.Graphics.DrawString("TMP power:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Heater power:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 10;

                            y += 20;
                            e.Graphics.DrawString("Operating hours", Program.drawFont_Reg_Latin[2], b, x, y);
                            y += 5;

                            y += 20;
                            e.Graphics.DrawString("TMP:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Freq. converter:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Leakdetector:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Cathode 1:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Cathode 2:", Program.drawFont_Reg_Latin[1], b, x, y);

                            UpdateValues();
                            break;

                        case 2:
                            e.Graphics.DrawString("Supply voltages", Program.drawFont_Reg_Latin[2], b, x, y);
                            y += 5;

                            y += 20;
                            e.Graphics.DrawString("5V", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("24V", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("+15V:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("-15V:", Program.drawFont_Reg_Latin[1], b, x, y);
                            // The extra 10 puts the I/O module row at y 145. UpdateValues inserts
                            // the same 10 before its value.
                            y += 10;
                            y += 20;
                            e.Graphics.DrawString("I/O module:", Program.drawFont_Reg_Latin[1], b, x, y);

                            UpdateValues();
                            break;

                        case 3:
                            e.Graphics.DrawString("Power supply", Program.drawFont_Reg_Latin[2], b, x, y);
                            y += 5;

                            y += 20;
                            e.Graphics.DrawString("TMP:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Control unit:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("I/O module:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Pirani:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Output 1+2:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Output 3+4:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Output 5+6:", Program.drawFont_Reg_Latin[1], b, x, y);

                            UpdateValues();
                            break;
                    }
                    break;
                #endregion Pages Energy

                #region Pages Service

                case FormInfoPages.Service:
                    switch (InfoPageNo)
                    {
                        // A single row. UpdateValues shows it from element 2 of
                        // SwitchInterfaceProtocol.
                        case 1:
                            e.Graphics.DrawString("Service", Program.drawFont_Reg_Latin[2], b, x, y);
                            y += 5;

                            y += 20;
                            e.Graphics.DrawString("Interface:", Program.drawFont_Reg_Latin[1], b, x, y);
                            UpdateValues();
                            break;
                    }
                    break;

                #endregion Pages Service

                #region Pages PTransmitter

                case FormInfoPages.PTransmitter:
                    switch (InfoPageNo)
                    {
                        // The pressure rows are at y 55 and 75, the sensor 3 value at y 130 and
                        // the sensor 4 value at y 185. UpdateValues copies three blocks to exactly
                        // these positions.
                        case 1:
                            e.Graphics.DrawString("Pressure sensor 1/2", Program.drawFont_Reg_Latin[2], b, x, y);
                            y += 5;

                            y += 20;
                            e.Graphics.DrawString("Pressure p1:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 20;
                            e.Graphics.DrawString("Pressure p2:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 10;

                            y += 20;
                            e.Graphics.DrawString("Pressure sensor 3", Program.drawFont_Reg_Latin[2], b, x, y);
                            y += 5;

                            y += 20;
                            e.Graphics.DrawString("Value:", Program.drawFont_Reg_Latin[1], b, x, y);
                            y += 10;

                            y += 20;
                            e.Graphics.DrawString("Pressure sensor 4", Program.drawFont_Reg_Latin[2], b, x, y);
                            y += 5;

                            y += 20;
                            e.Graphics.DrawString("Value:", Program.drawFont_Reg_Latin[1], b, x, y);
                            UpdateValues();
                            break;
                    }
                    break;

                    #endregion Pages PTransmitter
            }
            ResumeLayout();
        }

        private void FormInfo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys are passed unchanged to the main form's handlers. KeyPreview is set on this
            // form, so it receives the keys even while a picture box has focus.
            frmFormMain.FormMain_KeyPress(sender, e);
        }

        private void FormInfo_KeyUp(object sender, KeyEventArgs e)
        {
            // Key-up events go to the main form in the same way as key presses.
            frmFormMain.FormMain_KeyUp(sender, e);
        }

        private void pictureBoxLeft_MouseDown(object sender, MouseEventArgs e)
        {
            // Setting Tag before the Refresh makes write_text_to_button draw the pressed look,
            // with bold font 5 and the highlight colours.
            pictureBoxLeft.Tag = true;
            pictureBoxLeft.Image = Program.MeasButtonLeftHL;

            pictureBoxLeft.Refresh();
        }

        private void pictureBoxMiddle_MouseDown(object sender, MouseEventArgs e)
        {
            // Same pressed look for the close button.
            pictureBoxMiddle.Tag = true;
            pictureBoxMiddle.Image = Program.MeasButtonMiddleHL;

            pictureBoxMiddle.Refresh();
        }

        private void pictureBoxRight_MouseDown(object sender, MouseEventArgs e)
        {
            // Same pressed look for the page-down button.
            pictureBoxRight.Tag = true;
            pictureBoxRight.Image = Program.MeasButtonRightHL;

            pictureBoxRight.Refresh();
        }

        private void pictureBoxLeft_MouseUp(object sender, MouseEventArgs e)
        {
            // Tag is cleared first, so the following repaints draw the normal look.
            pictureBoxLeft.Tag = false;
            pictureBoxLeft.Image = Program.MeasButtonLeft;

            // Nothing happens on the first page. Otherwise the index drops by one, and
            // RefreshInfoPage sets the matching page number and repaints.
            if (InfoPageIndex > 0)
            {
                InfoPageIndex--;
                RefreshInfoPage();
            }

            // The right arrow is drawn only while InfoPageIndex is below the maximum. The right
            // button is repainted so its arrow shows again after the index has moved back.
            pictureBoxRight.Refresh();
            pictureBoxMiddle.Refresh();
        }

        private void pictureBoxMiddle_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBoxMiddle.Tag = false;
            pictureBoxMiddle.Image = Program.MeasButtonMiddle;

            // The timer is stopped before the buffer is disposed, so that no tick draws into it
            // between here and the close.
            timerUpdateInfo.Enabled = false;

            offScreenBmp.Dispose();
            Close();
        }

        private void pictureBoxRight_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBoxRight.Tag = false;
            pictureBoxRight.Image = Program.MeasButtonRight;

            // Nothing happens on the last page. Otherwise the index rises by one and the new page
            // is drawn.
            if (InfoPageIndex < InfoPageMaxIndex)
            {
                InfoPageIndex++;
                RefreshInfoPage();
            }

            // The left button is repainted so its arrow appears once the index is above 0.
            pictureBoxMiddle.Refresh();
            pictureBoxLeft.Refresh();
        }

        private void pictureBoxLeft_Paint(object sender, PaintEventArgs e)
        {
            // Each picture box draws its overlay through write_text_to_button, which picks the
            // symbol from the control's Name.
            write_text_to_button(e, pictureBoxLeft, 0);
        }

        private void pictureBoxMiddle_Paint(object sender, PaintEventArgs e)
        {
            write_text_to_button(e, pictureBoxMiddle, 1);
        }

        private void pictureBoxRight_Paint(object sender, PaintEventArgs e)
        {
            write_text_to_button(e, pictureBoxRight, 2);
        }

        private void write_text_to_button(PaintEventArgs e, PictureBox p, int i)
        {
            SuspendLayout();
            // This is the centre of the picture box, 40, 30 for the 80 x 60 buttons. The arrows
            // are then shifted 10 pixels toward the middle of the form.
            int x = p.Width / 2;
            int y = p.Height / 2;
            Font font = Program.drawFont_Bold[4];
            // The defaults give the disabled look. An enabled box gets either the pressed look,
            // with the larger bold font, or the normal button colours.
            Color textcolor = Color.DarkGray;
            Pen penouterline = Program.Pen_Disabled;
            var brush = Program.SB_Disabled;

            if (p.Enabled)
            {
                // Tag must hold a bool here; the constructor and the mouse handlers always store
                // one.
                if ((bool)p.Tag)
                {
                    font = Program.drawFont_Bold[5];
                    textcolor = Program.HighlightColor;
                    brush = Program.SB_Highlight;
                    penouterline = Program.Pen_Highlight;
                }
                else
                {
                    textcolor = Program.ButtonTextColor;
                    brush = Program.SB_ButtonText;
                    penouterline = Program.Pen_ButtonText;
                }
            }

            // The switch uses the control Name set in InitializeComponent. Renaming a picture box
            // stops its overlay from being drawn.
            switch (p.Name)
            {
                case "pictureBoxLeft":
                    x += 10;

                    // The page-up arrow is drawn only when there is an earlier page, the same
                    // check pictureBoxLeft_MouseUp uses before stepping back.
                    if (InfoPageIndex > 0)
                    {
                        Program.PageUp(e, x, y, textcolor, penouterline, brush, (bool)p.Tag);
                    }
                    break;

                case "pictureBoxMiddle":
                    // The X is drawn twice: first one pixel down and to the right in the shadow
                    // brush, then at the centre in the chosen brush.
                    e.Graphics.DrawString("X", font, Program.SB_ButtonTextShadow, x + 1, y + 1,
                        Program.strFormatCenterCenter);

                    e.Graphics.DrawString("X", font, brush, x, y,
                        Program.strFormatCenterCenter);
                    break;

                case "pictureBoxRight":
                    x -= 10;

                    // The page-down arrow is drawn only when a later page exists, the same check
                    // pictureBoxRight_MouseUp uses.
                    if (InfoPageIndex < InfoPageMaxIndex)
                    {
                        Program.PageDown(e, x, y, textcolor, penouterline, brush, (bool)p.Tag);
                    }
                    break;
            }
            ResumeLayout();
        }

        #endregion Delegates and Events

        #region Methods (15)

        // Private Methods (15) 

        private void SetPageShowOrder(FormInfoPages CalledForm, bool IO1500, bool Slimfast, bool Arnova)
        {
            // Picks the row of InfoPagesOrder for the requested layout and the device flags. For
            // the interface and I/O variants, the IO1500 flag selects the longer list that
            // includes the 16-output pages 6 and 7. For the full MS module, Slimfast or Arnova
            // removes page 8.
            switch (CalledForm)
            {
                // InfoInterfaces and InfoInterfacesIO1500 are treated alike, so the IO1500 flag
                // overrides the caller's choice between them. False gives { 1, 2, 3, 4, 5 } and
                // true gives { 1, 2, 3, 6, 7, 4, 5 }.
                case FormInfoPages.InfoInterfaces:
                case FormInfoPages.InfoInterfacesIO1500:
                    if (IO1500)
                    {
                        PageShowOrder = InfoPagesOrder[(int)FormInfoPages.InfoInterfacesIO1500];
                    }
                    else
                    {
                        PageShowOrder = InfoPagesOrder[(int)FormInfoPages.InfoInterfaces];
                    }
                    break;

                // InfoIO without IO1500 gets { 1, 2, 3 }; with IO1500 it gets { 1, 2, 3, 6, 7 }.
                // Neither list includes the bus pages.
                case FormInfoPages.InfoIO:
                case FormInfoPages.InfoIO1500:
                    if (IO1500)
                    {
                        PageShowOrder = InfoPagesOrder[(int)FormInfoPages.InfoIO1500];
                    }
                    else
                    {
                        PageShowOrder = InfoPagesOrder[(int)FormInfoPages.InfoIO];
                    }
                    break;

                // Only InfoMSModul itself is narrowed. InfoMSB, InfoTMP and the other
                // single-module variants fall to the default case and keep their own short lists.
                case FormInfoPages.InfoMSModul:
                    if (Slimfast || Arnova)
                    {
                        PageShowOrder = InfoPagesOrder[(int)FormInfoPages.InfoMSModulwoSL3000];
                    }
                    else
                    {
                        PageShowOrder = InfoPagesOrder[(int)FormInfoPages.InfoMSModul];
                    }
                    break;

                default:
                    // All other layouts index InfoPagesOrder by their own enum value, so the rows
                    // of that table must stay in enum order.
                    PageShowOrder = InfoPagesOrder[(int)CalledForm];
                    break;
            }
        }

        private void RefreshInfoPage()
        {
            // Makes InfoPageNo follow InfoPageIndex and repaints the form. When PageShowOrder has
            // changed length since the last call, the maximum is reset first, and the index moves
            // to where the current page number sits in the new list, or to 0 if that page is not
            // in it.
            if (InfoPageMaxIndex != (PageShowOrder.Length - 1))
            {
                InfoPageMaxIndex = PageShowOrder.Length - 1;
                InfoPageIndex = 0;
                // Example: InfoInterfaces page 4 is index 3 of { 1, 2, 3, 4, 5 }. After the switch
                // to the IO1500 list { 1, 2, 3, 6, 7, 4, 5 }, the lengths 5 and 7 differ, page 4
                // is found at index 5, and the same page stays open. A list of the same length is
                // not searched, and the old index is kept.
                for (int i = 0; i < PageShowOrder.Length; i++)
                {
                    if (PageShowOrder[i] == InfoPageNo)
                    {
                        InfoPageIndex = i;
                    }
                }
            }
            InfoPageNo = PageShowOrder[InfoPageIndex];
            // Refresh repaints the form; Paint then draws the labels of the new page and calls
            // UpdateValues for its values.
            Refresh();
        }

        private void timerUpdateInfo_Tick(object sender, System.EventArgs e)
        {
            // Runs every 500 ms. For the current page of the base layout it queues READ_VALUE
            // commands for the values that page shows, then calls UpdateValues. UpdateValues draws
            // whatever Param holds at that moment and does not wait for the queued reads. InfoRC
            // queues nothing and only redraws.
            switch (FormVersion)
            {
                case FormInfoPages.InfoRC:
                    UpdateValues();
                    break;

                case FormInfoPages.InfoMSModul:
                    // Each page number queues only the reads its own rows need. A row added to a
                    // page in Paint and UpdateValues also needs its command added here, or its
                    // value is drawn from whatever Param last received.
                    switch (InfoPageNo)
                    {
                        case 1:
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0310_SWVersionMSB, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0318_SWVersionBootLoader, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0406_LDSerialNumber, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0407_MSBSerialNumber, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0300_DeviceID, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0301_DeviceName, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            break;

                        case 2:
                            // The power-on count and the last reset source, which Paint draws on
                            // this page, are not queued here.
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0321_DIPswitchMSB, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0147_TimeSincePowerOn, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0142_OperationHoursLD, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0165_TemperatureMSB, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0450_DateTime, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            break;

                        case 3:
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0138_TMPFrequency, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0139_TMPPower, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0150_TMPVoltage, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0151_TMPCurrent, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0143_TMPTempBottom, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0144_TMPTempElectronic, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0145_TMPTempBearing, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0146_TMPTempMotor, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            break;

                        case 4:
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0315_SWVersionTMPController, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0316_HWVersionTMPController, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0317_TMPControllerName, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0140_OperationHoursTMP, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0141_OperationHoursFU, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0355_SerialNumberTMP, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0356_SerialNumberTMPelectronic, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0405_SerialNumberTMPcontroller, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            break;

                        case 5:
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0167_VoltageAnode, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0168_VoltageCathode, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0169_VoltageSuppressor, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0170_VoltageAnodeCathode, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            // The emission current is queued through the IfConsistent variant,
                            // which takes the Param object instead of a command number. This
                            // matches the row that appears only while that parameter is
                            // consistent.
                            FormMain.WriteCommand2QueueIfConsistent(Param.EmissionCurrent, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0264_EmissionStatus, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0206_HeaterVoltage, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0207_HeaterPower, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0148_OperationHoursCat1, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0149_OperationHoursCat2, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0530_CathodeSelection, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            break;

                        case 6:
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD1568_IonCurrentUnfiltered, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD1573_IonCurrentFiltered, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0202_VoltagePreamplifier, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            // The accumulation values are read only when Param.IsAccu is set, the
                            // same flag that adds their rows.
                            if (Param.IsAccu)
                            {
                                FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD1758_AccumulationLeakrate, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                                FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD1759_AccumulationOffset, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            }
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0166_TemperaturePreamplifier, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0502_AmplifierRange, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            break;

                        case 7:
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD1620_AmplifierTestCurrents, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0504_500GOhmValue, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            break;

                        case 8:
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0302_SnifferProbeType, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0404_SnifferProbeSerialNumber, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0311_SWVersionSnifferProbe, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0298_SnifferButton, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD1581_Acceleration, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            break;
                    }
                    UpdateValues();
                    break;

                case FormInfoPages.InfoInterfaces:
                    switch (InfoPageNo)
                    {
                        case 1:
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0313_SWVersionIO, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0319_SWVersionIOBootLoader, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0408_IOSerialNumber, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0221_AnalogOutputsIO, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0261_IOPLCInput, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            // With IO1500 the 16-bit output word and the three analog inputs are
                            // read; otherwise the 8-bit outputs and the single analog input.
                            // UpdateValues draws page 1 from the same parameters, chosen by the
                            // cached IsIO1500 flag.
                            if (IsIO1500)
                            {
                                FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0362_IOPLC16Output, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                                FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0205_AnalogInputsIO1500, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            }
                            else
                            {
                                FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0262_IOPLCOutput, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                                FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0220_AnalogInputIO, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            }
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD1800_ActiveProtocolIO, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0026_SwitchInterfaceProtocol, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0027_UsedInterface, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            break;

                        case 2:
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0261_IOPLCInput, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0438_IOPLCInputConfig, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            break;

                        case 3:
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0262_IOPLCOutput, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0263_IOPLCOutputConfig, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            break;

                        case 4:
                            // This page also reads CMD0331. Its value, BusModulAddress, is drawn
                            // in brackets on page 5, and page 5 does not queue that read itself.
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0322_FieldBusStatusWord, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0323_SWVersionBusModule, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0324_BusModuleFieldbusType, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0325_SerialNumberPlugInModule, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0328_ExceptionCodeBusModule, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0329_ErrorCountersBusModule, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD1284_ControlWordBusModule, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0330_BusModulState, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0331_BusModulAddress, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0026_SwitchInterfaceProtocol, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0027_UsedInterface, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);

                            break;

                        case 5:
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0323_SWVersionBusModule, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0324_BusModuleFieldbusType, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0326_FieldBusAddress, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0327_FieldBusBaudrate, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0336_FieldBusStationName, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0337_FieldBusIPAddress, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0338_FieldBusIPSubnetMask, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0339_FieldBusGatewayIPAddress, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0340_FieldBusDHCPEnabled, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);

                            break;

                        case 6:
                            // Pages 6 and 7 both read the 16-bit output word and its configuration
                            // and show different bits of it.
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0362_IOPLC16Output, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0363_IOPLC16OutputConfig, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            break;

                        case 7:
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0362_IOPLC16Output, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0363_IOPLC16OutputConfig, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            break;
                    }

                    // IO with different content then 1500? reload page!
                    if (FormMain.IsIOPresent)
                    {
                        // Applies only while an I/O module is present. When the live IO1500 flag
                        // differs from the cached one, the cache is updated, the page list is
                        // rebuilt from CalledFormVersion, and the page is refreshed. The current
                        // page number is kept if the new list contains it.
                        if (IsIO1500 != Param.IsIO1500)
                        {
                            IsIO1500 = Param.IsIO1500;
                            SetPageShowOrder(CalledFormVersion, IsIO1500, IsSlimfast, IsArnova);
                            RefreshInfoPage();
                        }
                    }
                    UpdateValues();
                    break;

                case FormInfoPages.Messwerte:
                    switch (InfoPageNo)
                    {
                        case 1:
                            // Only the TMP frequency is queued. The leak rate and the pressures on
                            // this page are drawn from Param without a read here.
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0138_TMPFrequency, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            break;
                    }
                    UpdateValues();
                    break;

                case FormInfoPages.Temperaturen:
                    switch (InfoPageNo)
                    {
                        case 1:
                            // The six temperature reads cover both blocks of the page. The bottom
                            // temperature is queued even when its row is hidden.
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0165_TemperatureMSB, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0166_TemperaturePreamplifier, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0143_TMPTempBottom, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0144_TMPTempElectronic, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0145_TMPTempBearing, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0146_TMPTempMotor, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            break;
                    }
                    UpdateValues();
                    break;

                case FormInfoPages.Energie:
                    switch (InfoPageNo)
                    {
                        case 1:
                            // The power reads and the five operating-hour reads match the two
                            // blocks that UpdateValues copies for this page.
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0139_TMPPower, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0207_HeaterPower, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);

                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0140_OperationHoursTMP, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0141_OperationHoursFU, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0142_OperationHoursLD, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0148_OperationHoursCat1, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0149_OperationHoursCat2, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            break;

                        case 2:
                            // The five supply voltages of page 2, in row order.
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0218_VoltageSupply5V, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0200_VoltageSupply24V, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0210_VoltageSupplyP15, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0211_VoltageSupplyM15, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0213_VoltageSupplyIO, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            break;

                        case 3:
                            // The seven supply outputs of page 3, in row order.
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0209_VoltageSupplyOutTMP, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0212_VoltageSupplyOutRC, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0219_VoltageSupplyOutIO, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0214_VoltageSupplyOutPirani, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0215_VoltageSupplyOut12, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0216_VoltageSupplyOut34, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0217_VoltageSupplyOut56, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            break;
                    }
                    UpdateValues();
                    break;

                case FormInfoPages.Service:
                    switch (InfoPageNo)
                    {
                        case 1:
                            // The single row of the service page comes from
                            // SwitchInterfaceProtocol.
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0026_SwitchInterfaceProtocol, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            break;
                    }
                    UpdateValues();
                    break;

                case FormInfoPages.PTransmitter:
                    switch (InfoPageNo)
                    {
                        case 1:
                            // Only sensors 3 and 4 are queued. p1 and p2 are drawn from Param as
                            // they are.
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0134_PressureSensor3, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0135_PressureSensor4, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                            break;
                    }
                    UpdateValues();
                    break;
            }
        }

        /// <summary>
        /// Returns true when a command is exempt from the consistency check: it is in the Slimfast
        /// list while Param.IsSlimFast is set, in the Arnova list while Param.IsZenridor is set, or
        /// in the TMP list, which applies always.
        /// </summary>
        private bool FindCommandInBlacklist(FormMain.CmdNos Command)
        {
            int i;
            // Each list is scanned in order and the first match returns true. A command that is in
            // both the Slimfast and the Arnova list, such as CMD0229_FlowControl, is exempt when
            // either flag is set.
            if (Param.IsSlimFast)
            {
                for (i = 0; i < aCommandsBlacklistSlimfast.Length; i++)
                {
                    if (Command == aCommandsBlacklistSlimfast[i])
                    {
                        return true;
                    }
                }
            }
            if (Param.IsZenridor)
            {
                for (i = 0; i < aCommandsBlacklistArnova.Length; i++)
                {
                    if (Command == aCommandsBlacklistArnova[i])
                    {
                        return true;
                    }
                }
            }
            for (i = 0; i < aCommandsBlacklistTMP.Length; i++)
            {
                if (Command == aCommandsBlacklistTMP[i])
                {
                    return true;
                }
            }
            return false;
        }

        private string UpdateParamConsistencyInfo()
        {
            // Builds the text for the Inconsistent Par. row. It scans FormMain.aCommands from
            // IndexLast, skips blacklisted commands, and stops at the first one for which
            // FindConsistentPara returns false. That command's number and consistency state become
            // the result. IndexLast and bChangeIndexLast carry the scan position over to the next
            // call.
            string info = "";
            int i;
            bool bAllParamsAreConsistent = true;
            // These are read only after an inconsistent find, so their initial values never reach
            // the output.
            FormMain.CmdNos cmdLastInconsistent = 0;
            Param.ParamConsistency constancyLastInconsistent = Param.ParamConsistency.NIL;

            // After an earlier find the scan starts in the middle of the list, so commands further
            // along get their turn to be reported.
            for (i = IndexLast; i < FormMain.aCommands.Length; i++)
            {
                if (FindCommandInBlacklist(FormMain.aCommands[i]) == false)
                {
                    // A fresh Parameter is filled by FindConsistentPara through ref. Its CmdNo and
                    // Consistency describe the entry that failed.
                    Param.Parameter tmpParam = new Param.Parameter();
                    if (Param.FindConsistentPara(FormMain.aCommands[i], ref tmpParam) == false)
                    {
                        bAllParamsAreConsistent = false;
                        cmdLastInconsistent = tmpParam.CmdNo;
                        constancyLastInconsistent = tmpParam.Consistency;

                        // The two branches alternate. On a first find IndexLast stays at i, so the
                        // next call finds the same command again; on that second find it moves to
                        // i + 1. With inconsistent commands only at positions 4 and 9, successive
                        // calls report 4, 4, 9, 9, then wrap around to 4.
                        if (bChangeIndexLast)
                        {
                            IndexLast = i + 1;
                        }
                        else
                        {
                            IndexLast = i;
                        }
                        bChangeIndexLast = !bChangeIndexLast;
                        break;
                    }
                }
                // Reaching the last command without a find, after starting in the middle, restarts
                // the scan once from 0 to cover the commands before the starting point. Setting i
                // to -1 lets the loop increment resume at 0, and IndexLast = 0 prevents a second
                // wrap. A scan that starts at 0 and finds nothing ends the loop.
                if ((i == (FormMain.aCommands.Length - 1)) && (IndexLast != 0))
                {
                    if (bAllParamsAreConsistent)
                    {
                        IndexLast = 0;
                        i = -1;
                    }
                }
            }
            // When the last command is found on its second report, IndexLast becomes the list
            // length; it is wrapped back to the start here.
            if (IndexLast >= FormMain.aCommands.Length)
            {
                IndexLast = 0;
            }
            // - - - appears when no checked command in the scanned range was inconsistent, and
            // also when the command list is empty.
            if (bAllParamsAreConsistent)
            {
                info = "- - -";
            }
            else
            {
                // The command enum is cast to ushort and printed in decimal, followed by the name
                // of the consistency state in brackets.
                info = string.Format("{0:d}", (ushort)cmdLastInconsistent) + " (" + constancyLastInconsistent.ToString() + ")";
            }
            return info;
        }

        private void UpdateValues()
        {
            // Draws the variable values of the current page. Each case writes rows into
            // offScreenBmp starting at y 0, then copies the used strip to the client area at x 120
            // (or 110) and at y yUpperPart, which is 55 by default, so the rows line up with the
            // labels Paint drew. Both Paint and every timer tick call it.
            int yUpperPart = 55;
            // yLowerPart is the y inside the buffer. After the rows are written it is also the
            // height of the strip to copy.
            int yLowerPart = 0;
            // x is used only as the right edge for the right-aligned PLC bit strings of the IO1500
            // layout. xRow is the left margin inside the buffer, so values land at 120 + 2 = 122
            // on screen.
            int x = 120;
            int xRow = 2;
            // orgX, xwidth and height describe the copy for the PLC panel pages, 220 x 180 at x
            // 10. orgWidth is reused as a measured text width on the first I/O page.
            int orgX = 0;
            int orgWidth = 220;

            int xwidth = orgWidth;
            int height = 210;
            string caption;
            Rectangle rect;

            // Before Load the buffer does not exist, yet Paint or an early tick can already call
            // in. Nothing is drawn in that case.
            if (offScreenBmp == null)
            {
                return;
            }

            // Every call starts from a cleared buffer, so text from the previous call or page does
            // not show through in the copied strip.
            offScreenDC.Clear(Program.PanelBackgroundColor);

            switch (FormVersion)
            {
                #region Pages Info

                case FormInfoPages.InfoRC:
                    switch (InfoPageNo)
                    {
                        case 1:
                            // The values of page 1 are drawn by Paint itself.
                            break;

                        case 2:
                            // One GlobalMemoryStatus call fills Program.memStatus. The memory load
                            // and the physical and virtual totals and free amounts are taken from
                            // it and printed with thousands separators.
                            CoreDLL.GlobalMemoryStatus(out Program.memStatus);
                            offScreenDC.DrawString(String.Format("{0:n0}", Program.memStatus.dwMemoryLoad),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:n0}", Program.memStatus.dwTotalPhys),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:n0}", Program.memStatus.dwAvailPhys),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:n0}", Program.memStatus.dwTotalVirtual),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:n0}", Program.memStatus.dwAvailVirtual),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:n0}", System.GC.GetTotalMemory(false)),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            // Pages shows the store and RAM page counts from
                            // GetSystemMemoryDivision, written as store / RAM.
                            CoreDLL.GetSystemMemoryDivision(ref Program.memInfo.storePages,
                                ref Program.memInfo.ramPages, ref Program.memInfo.pageSize);
                            offScreenDC.DrawString(String.Format("{0:n0} / {1:n0}", Program.memInfo.storePages, Program.memInfo.ramPages), Program.drawFont_Reg_Latin[1],
                                Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            UInt64 FreeBytesAvailable, TotalNumberOfBytes, TotalNumberOfFreeBytes;
                            // Avail. FLASH is the total number of free bytes on the volume that
                            // holds Program.ApplicationPath.
                            CoreDLL.GetDiskFreeSpaceEx(Program.ApplicationPath, out FreeBytesAvailable, out TotalNumberOfBytes, out TotalNumberOfFreeBytes);
                            offScreenDC.DrawString(String.Format("{0:n0}", TotalNumberOfFreeBytes), Program.drawFont_Reg_Latin[1],
                                Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            // The USB row queries the path Hard Disk only while
                            // FormMain.bUSBPlugged is set; otherwise it shows Device not found.
                            if (FormMain.bUSBPlugged)
                            {
                                CoreDLL.GetDiskFreeSpaceEx("Hard Disk", out FreeBytesAvailable, out TotalNumberOfBytes, out TotalNumberOfFreeBytes);
                                offScreenDC.DrawString(String.Format("{0:n0}", TotalNumberOfFreeBytes), Program.drawFont_Reg_Latin[1],
                                    Program.SB_Caption, xRow, yLowerPart);
                            }
                            else
                            {
                                offScreenDC.DrawString("Device not found", Program.drawFont_Reg_Latin[1],
                                    Program.SB_Caption, xRow, yLowerPart);
                            }
                            yLowerPart += 20;

                            // Nine rows leave yLowerPart at 180, so a 110 x 180 strip is copied to
                            // x 120, y 55.
                            rect = new Rectangle(0, 0, 110, yLowerPart);
                            clientDC.DrawImage(offScreenBmp, 120, yUpperPart, rect, GraphicsUnit.Pixel);
                            break;

                        case 3:
                            System.DateTime DateOffice = System.DateTime.Now;
                            // The format 00 pads day and month to two digits. A four-digit year is
                            // printed in full.
                            offScreenDC.DrawString(DateOffice.Day.ToString("00") + "." + DateOffice.Month.ToString("00") + "." + DateOffice.Year.ToString("00"),
                                        Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(DateOffice.Hour.ToString("00") + ":" + DateOffice.Minute.ToString("00") + ":" + DateOffice.Second.ToString("00"),
                                        Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;

                            System.DateTime DateOffice2 = System.DateTime.Now;
                            // DateTime ticks are 100 ns units, so dividing by 10,000,000 gives
                            // whole seconds since Program.BootTimestamp. These are split into
                            // hours, minutes and seconds, so 3725 s prints as 1h 2min 5s.
                            long dSec = (DateOffice2.Ticks - Program.BootTimestamp) / 10000000;
                            long h = Convert.ToInt64(dSec / 3600);
                            dSec -= (h * 60 * 60);
                            long min = Convert.ToInt64(dSec / 60);
                            dSec -= min * 60;
                            offScreenDC.DrawString(h + "h " + min + "min " + dSec + "s", Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            // Settings.OperationHour is divided by 10 and printed without decimals
                            // and with a trailing h, so 1234 prints as 123h.
                            offScreenDC.DrawString(String.Format("{0:F0}h", (float)Settings.OperationHour / 10), Program.drawFont_Reg_Latin[1],
                                Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;

                            rect = new Rectangle(0, 0, 110, yLowerPart);
                            clientDC.DrawImage(offScreenBmp, 120, yUpperPart, rect, GraphicsUnit.Pixel);
                            break;

                        case 4:
                            // The counters are printed with thousands separators. The failed and
                            // retry rows add the last error value in brackets.
                            offScreenDC.DrawString(String.Format("{0:n0}", FormMain.RxOkCountWired),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:n0}", FormMain.RxErrorCountWiredFailed) + " (" + FormMain.RxErrorValueWiredFailed + ")",
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:n0}", FormMain.RxErrorCountWiredRetry) + " (" + FormMain.RxErrorValueWiredRetry + ")",
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            // The syntax-error row gives the count and the command number. The
                            // bracketed value goes on the next row, the one Paint left without a
                            // label.
                            offScreenDC.DrawString(String.Format("{0:n0}", FormMain.RxErrorSyntaxCount) + " CmdNo:" + string.Format("{0:d}", FormMain.RxErrorSyntaxCmd),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString("(" + FormMain.RxErrorSyntaxValue + ")",
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;

                            // The status word string is drawn at x 0 instead of xRow, 2 pixels
                            // left of the other values.
                            offScreenDC.DrawString(Param.strStatusword,
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, 0, yLowerPart);
                            yLowerPart += 20;

                            // Every call moves the consistency scan state in IndexLast and
                            // bChangeIndexLast on. Both Paint and the timer tick call
                            // UpdateValues, so a repaint also advances the report.
                            string info = UpdateParamConsistencyInfo();

                            offScreenDC.DrawString(info,
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;

                            offScreenDC.DrawString(Param.aParameter.Length.ToString(),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            // The fast and normal queue lengths are shown as fast / normal, padded
                            // to two and three digits. The next row gives their overflow counters
                            // in the same order, padded to three digits each.
                            offScreenDC.DrawString(FormMain.CommandQueueFast.Count.ToString("00") + " / " + FormMain.CommandQueueNormal.Count.ToString("000"),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(FormMain.CommandQueueOverflowFastCnt.ToString("000") + " / " + FormMain.CommandQueueOverflowNormalCnt.ToString("000"),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;

                            // This page copies a strip 120 pixels wide to x 110, 10 pixels further
                            // left than most pages, which gives the longer texts 120 pixels of
                            // room.
                            rect = new Rectangle(0, 0, 120, yLowerPart);
                            clientDC.DrawImage(offScreenBmp, 110, yUpperPart, rect, GraphicsUnit.Pixel);
                            break;

                        case 5:
                            // The leak rate limits are printed as a mantissa with one decimal and
                            // an exponent, for example 1.0E-9 .. 1.0E-3.
                            offScreenDC.DrawString(String.Format("{0:0.0E+0}", FormMain.LeakrateLimitLow.Value) + " .. " + String.Format("{0:0.0E+0}", FormMain.LeakrateLimitHigh.Value),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            // Each row falls back to - - - when its parameter is not readable. The
                            // unit and language rows also require it to be writable, and they
                            // print the ValSet entry before the Val entry.
                            if (Param.DisplayLimitActSelUnit.bReadable)
                            {
                                caption = String.Format("{0:0.0E+0}", Param.DisplayLimitActSelUnit.Val[0]) + " .. " + String.Format("{0:0.0E+0}", Param.DisplayLimitActSelUnit.Val[1]);
                            }
                            else
                            {
                                caption = "- - -";
                            }
                            offScreenDC.DrawString(caption,
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            if (Param.DisplayUnit.bReadable && Param.DisplayUnit.bWritable)
                            {
                                caption = String.Format("{0:d}", Param.DisplayUnit.ValSet[0]) + " - " + String.Format("{0:d}", Param.DisplayUnit.Val[0]);
                            }
                            else
                            {
                                caption = "- - -";
                            }
                            offScreenDC.DrawString(caption,
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            // The second unit row is skipped on SlimFast, together with the label
                            // Paint omits.
                            if (!Param.IsSlimFast)
                            {
                                yLowerPart += 20;
                                if (Param.DisplayUnit.bReadable && Param.DisplayUnit.bWritable)
                                {
                                    caption = String.Format("{0:d}", Param.DisplayUnit.ValSet[1]) + " - " + String.Format("{0:d}", Param.DisplayUnit.Val[1]);
                                }
                                else
                                {
                                    caption = "- - -";
                                }
                                offScreenDC.DrawString(caption,
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            }
                            yLowerPart += 20;
                            if (Param.DisplayLanguage.bReadable && Param.DisplayLanguage.bWritable)
                            {
                                // Both language numbers are turned into names by
                                // Program.GetLanguageString.
                                caption = Program.GetLanguageString(Param.DisplayLanguage.ValSet[0]) + " - " + Program.GetLanguageString(Param.DisplayLanguage.Val[0]);
                            }
                            else
                            {
                                caption = "- - -";
                            }
                            offScreenDC.DrawString(caption,
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;

                            offScreenDC.DrawString(Param.IsValueChanged ? "true" : "false",
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            // ValueChangedReason is printed as 32 binary digits padded with
                            // leading zeros and split into four groups of eight over two rows. A
                            // value of 5 shows 00000000-00000000 on the first row and
                            // 00000000-00000101 on the second.
                            caption = Convert.ToString((long)Param.ValueChangedReason.Val[0], 2).PadLeft(32, '0');
                            offScreenDC.DrawString(caption.Substring(0, 8) + "-" + caption.Substring(8, 8),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(caption.Substring(16, 8) + "-" + caption.Substring(24, 8),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(FormMain.CounterMax_IsValueChanged.ToString(),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;

                            rect = new Rectangle(0, 0, 120, yLowerPart);
                            clientDC.DrawImage(offScreenBmp, 110, yUpperPart, rect, GraphicsUnit.Pixel);
                            break;
                    }
                    break;

                case FormInfoPages.InfoMSModul:
                    switch (InfoPageNo)
                    {
                        case 1:
                            // Versions print as three parts, with the second and third padded to
                            // two digits and the boot loader version in brackets. Elements 1, 2, 3
                            // and 1, 0, 5 give 1.02.03(1.00.05).
                            offScreenDC.DrawString(Param.SWVersionMSB.Val[0] + "." + Param.SWVersionMSB.Val[1].ToString("00") + "." + Param.SWVersionMSB.Val[2].ToString("00") + "(" +
                                Param.SWVersionBootLoader.Val[0] + "." + Param.SWVersionBootLoader.Val[1].ToString("00") + "." + Param.SWVersionBootLoader.Val[2].ToString("00") + ")",
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(Param.LDSerialNumber.Val,
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(Param.MSBSerialNumber.Val,
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            // The device name is trimmed of surrounding white space before it is
                            // drawn.
                            offScreenDC.DrawString(Param.DeviceName.Val.Trim(),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            // The device ID prints its first element, a dash, then the second
                            // element padded to two digits, for example 3 - 07.
                            caption = Param.DeviceID.Val[0] + " - " + Param.DeviceID.Val[1].ToString("00");
                            yLowerPart += 20;
                            offScreenDC.DrawString(caption,
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;

                            rect = new Rectangle(0, 0, 110, yLowerPart);
                            clientDC.DrawImage(offScreenBmp, 120, yUpperPart, rect, GraphicsUnit.Pixel);
                            break;

                        case 2:
                            // Paint drew the first two values itself, so this strip starts 40
                            // pixels lower, at y 95, next to the DIP switch label.
                            yUpperPart += 40;
                            // The DIP switch value is shown as eight binary digits padded with
                            // leading zeros.
                            caption = Convert.ToString(Param.DIPswitchMSB.Val[0], 2).PadLeft(8, '0');
                            offScreenDC.DrawString(caption,
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            // TimeSincePowerOn is divided by 1440 and then by 60, and the parts
                            // are labelled d, h and min. A value of 1505 gives 1d 1h 5min.
                            UInt32 nTimeRemain = Param.TimeSincePowerOn.Val[0];
                            UInt32 nTime1 = nTimeRemain / (24 * 60);
                            nTimeRemain -= nTime1 * (24 * 60);
                            UInt32 nTime2 = nTimeRemain / 60;
                            nTimeRemain -= nTime2 * 60;
                            yLowerPart += 20;
                            offScreenDC.DrawString(nTime1 + "d " + nTime2 + "h " + nTimeRemain + "min",
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);

                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:D} h", Param.OperationHoursLD.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:F1} °C", Param.TemperatureMSB.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            // The first row joins elements 2, 1 and 0 with dots, each padded to
                            // two digits. The next row joins elements 3 and 4 with a colon.
                            offScreenDC.DrawString(Param.DateTime.Val[2].ToString("00") + "." +
                                Param.DateTime.Val[1].ToString("00") + "." + Param.DateTime.Val[0].ToString("00"),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(Param.DateTime.Val[3].ToString("00") + ":" + Param.DateTime.Val[4].ToString("00"),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;

                            rect = new Rectangle(0, 0, 110, yLowerPart);
                            clientDC.DrawImage(offScreenBmp, 120, yUpperPart, rect, GraphicsUnit.Pixel);
                            break;

                        case 3:
                            // The frequency is printed as a whole number with Hz. Power, voltage,
                            // current and temperatures have one decimal.
                            offScreenDC.DrawString(String.Format("{0:D} Hz", Param.TMPFrequency.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:F1} W", Param.TMPPower.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:F1} V", Param.TMPVoltage.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:F1} A", Param.TMPCurrent.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            // The bottom temperature is skipped for IsTellerixTMP, matching the
                            // label Paint leaves out.
                            if (!Param.IsTellerixTMP)
                            {
                                yLowerPart += 20;
                                offScreenDC.DrawString(String.Format("{0:F1} °C", Param.TMPTempBottom.Val[0]),
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            }
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:F1} °C", Param.TMPTempElectronic.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:F1} °C", Param.TMPTempBearing.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:F1} °C", Param.TMPTempMotor.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;

                            rect = new Rectangle(0, 0, 110, yLowerPart);
                            clientDC.DrawImage(offScreenBmp, 120, yUpperPart, rect, GraphicsUnit.Pixel);
                            break;

                        case 4:
                            // The three controller strings come from GetCorrectedString.
                            offScreenDC.DrawString(Param.SWVersionTMPController.GetCorrectedString(),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(Param.HWVersionTMPController.GetCorrectedString(),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(Param.TMPControllerName.GetCorrectedString(),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:D} h", Param.OperationHoursTMP.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:D} h", Param.OperationHoursFU.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            // The serial numbers follow the same consistency checks as their
                            // labels, so rows that are present stay paired with their labels.
                            if (Param.SerialNumberTMP.bConsistent)
                            {
                                yLowerPart += 20;
                                offScreenDC.DrawString(Param.SerialNumberTMP.Val,
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            }
                            if (Param.SerialNumberTMPelectronic.bConsistent)
                            {
                                yLowerPart += 20;
                                offScreenDC.DrawString(Param.SerialNumberTMPelectronic.Val,
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            }
                            if (Param.SerialNumberTMPcontroller.bConsistent)
                            {
                                yLowerPart += 20;
                                offScreenDC.DrawString(Param.SerialNumberTMPcontroller.Val,
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            }
                            yLowerPart += 20;

                            rect = new Rectangle(0, 0, 110, yLowerPart);
                            clientDC.DrawImage(offScreenBmp, 120, yUpperPart, rect, GraphicsUnit.Pixel);
                            break;

                        case 5:
                            // Voltages are rounded to whole volts. Rows step by InfoPagesCount, as
                            // the labels in Paint do.
                            offScreenDC.DrawString(String.Format("{0:F0} V", Param.VoltageAnode.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += InfoPagesCount;
                            offScreenDC.DrawString(String.Format("{0:F0} V", Param.VoltageCathode.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += InfoPagesCount;
                            offScreenDC.DrawString(String.Format("{0:F0} V", Param.VoltageSuppressor.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += InfoPagesCount;
                            offScreenDC.DrawString(String.Format("{0:F0} V", Param.VoltageAnodeCathode.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            // The emission current is shown in exponent form and only while the
                            // parameter is consistent, like its label.
                            if (Param.EmissionCurrent.bConsistent)
                            {
                                yLowerPart += InfoPagesCount;
                                offScreenDC.DrawString(String.Format("{0:0.0E+0} A", Param.EmissionCurrent.Val[0]),
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            }
                            yLowerPart += InfoPagesCount;
                            // The raw status value is cast to Param.EmissionStatusValues and shown
                            // by its name.
                            Param.EmissionStatusValues EmissionStatus_val = (Param.EmissionStatusValues)Param.EmissionStatus.Val[0];
                            offScreenDC.DrawString(EmissionStatus_val.ToString(),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += InfoPagesCount;
                            // The heater voltage is formatted by Subroutines.FloatToString with
                            // the VOLTAGE format and the unit V.
                            caption = Subroutines.FloatToString(Param.HeaterVoltage.Val[0], Subroutines.FloatTextFormat.VOLTAGE, "V");
                            offScreenDC.DrawString(caption,
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += InfoPagesCount;
                            offScreenDC.DrawString(String.Format("{0:F1} W", Param.HeaterPower.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += InfoPagesCount;
                            // The cathode selection is cast to its enum, and every CAT and AUTO_
                            // is removed from the name before it is drawn.
                            Param.CathodeSelectionValues cathSel = (Param.CathodeSelectionValues)Param.CathodeSelection.Val[0];
                            caption = cathSel.ToString();
                            caption = caption.Replace("CAT", "");
                            caption = caption.Replace("AUTO_", "");
                            offScreenDC.DrawString(caption,
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += InfoPagesCount;
                            offScreenDC.DrawString(String.Format("{0:D} h", Param.OperationHoursCat1.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += InfoPagesCount;
                            offScreenDC.DrawString(String.Format("{0:D} h", Param.OperationHoursCat2.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            // With the emission row present, eleven steps of 18 give a strip 198
                            // pixels high, within the 210-pixel buffer.
                            yLowerPart += InfoPagesCount;

                            rect = new Rectangle(0, 0, 110, yLowerPart);
                            clientDC.DrawImage(offScreenBmp, 120, yUpperPart, rect, GraphicsUnit.Pixel);
                            break;

                        case 6:
                            offScreenDC.DrawString(String.Format("{0:0.0E+0} A", Param.IonCurrentUnfiltered.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:0.0E+0} A", Param.IonCurrentFiltered.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            caption = Subroutines.FloatToString(Param.VoltagePreamplifier.Val[0], Subroutines.FloatTextFormat.AMPLIFIER_V, "V");
                            offScreenDC.DrawString(caption,
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            // The leak rate is printed in exponent form with the unit string of
                            // LeakUnits.MBAR_L_S. It is not converted to the display unit that the
                            // measurement page uses.
                            caption = Param.LeakrateMBARLS.Val[0].ToString("0.0E+0") + " " + CalculateUnit.GetLeakUnitString(CalculateUnit.LeakUnits.MBAR_L_S);
                            offScreenDC.DrawString(caption,
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            if (Param.IsAccu)
                            {
                                yLowerPart += 20;
                                caption = Param.AccumulationLeakrate.Val[0].ToString("0.0E+0") + " " + CalculateUnit.GetLeakUnitString(CalculateUnit.LeakUnits.MBAR_L_S);
                                offScreenDC.DrawString(caption,
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                caption = Param.AccumulationOffset.Val[0].ToString("0.0E+0") + " " + CalculateUnit.GetLeakUnitString(CalculateUnit.LeakUnits.MBAR_L_S);
                                offScreenDC.DrawString(caption,
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            }
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:F1} °C", Param.TemperaturePreamplifier.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            // The amplifier range is cast to its enum, and its name is looked up
                            // through StringRes.
                            offScreenDC.DrawString(StringRes.Get(((Param.AmplifierRangeValues)Param.AmplifierRange.Val[0]).ToString()),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;

                            rect = new Rectangle(0, 0, 110, yLowerPart);
                            clientDC.DrawImage(offScreenBmp, 120, yUpperPart, rect, GraphicsUnit.Pixel);
                            break;

                        case 7:
                            // Elements 1 to 4 of AmplifierTestCurrents fill the four resistor rows
                            // and element 0 fills the offset row, each with three decimals in
                            // exponent form.
                            offScreenDC.DrawString(String.Format("{0:0.000E+0} A", Param.AmplifierTestCurrents.Val[1]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:0.000E+0} A", Param.AmplifierTestCurrents.Val[2]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:0.000E+0} A", Param.AmplifierTestCurrents.Val[3]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:0.000E+0} A", Param.AmplifierTestCurrents.Val[4]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:0.000E+0} A", Param.AmplifierTestCurrents.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            // The resistor value is formatted with the RESISTOR format and the
                            // unit Ω.
                            caption = Subroutines.FloatToString(Param.Value500GOhm.Val[0], Subroutines.FloatTextFormat.RESISTOR, "Ω");
                            offScreenDC.DrawString(caption,
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;

                            rect = new Rectangle(0, 0, 110, yLowerPart);
                            clientDC.DrawImage(offScreenBmp, 120, yUpperPart, rect, GraphicsUnit.Pixel);
                            break;

                        case 8:
                            // When the probe type reads 255, all five rows show - - - instead of
                            // values.
                            if (Param.SnifferProbeType.Val[0] != 255)
                            {
                                offScreenDC.DrawString(StringRes.Get(((Param.SnifferProbeTypeValues)Param.SnifferProbeType.Val[0]).ToString()),
                                        Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;

                                offScreenDC.DrawString(Param.SnifferProbeSerialNumber.Val,
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;

                                caption = Param.SWVersionSnifferProbe.Val[0] + "." + Param.SWVersionSnifferProbe.Val[1].ToString("00")
                                    + "." + Param.SWVersionSnifferProbe.Val[2].ToString("00");
                                offScreenDC.DrawString(caption,
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;

                                if (Param.IsSL3000)
                                {
                                    caption = "Left:";
                                    // On SL3000, bit 0 of SnifferButton is shown as Left and bit 1
                                    // as Right; a value of 2 prints Left:0  Right:1. Other devices
                                    // print the raw number.
                                    if ((Param.SnifferButton.Val[0] & 1) == 1)
                                    {
                                        caption += "1";
                                    }
                                    else
                                    {
                                        caption += "0";
                                    }
                                    caption += "  Right:";
                                    if ((Param.SnifferButton.Val[0] & 2) == 2)
                                    {
                                        caption += "1";
                                    }
                                    else
                                    {
                                        caption += "0";
                                    }
                                    offScreenDC.DrawString(caption,
                                        Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                }
                                else
                                {
                                    offScreenDC.DrawString(Param.SnifferButton.Val[0].ToString(),
                                        Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                }
                                yLowerPart += 20;
                                // Acceleration X and Y are padded to three digits, so 7 and 45
                                // print as X:007 Y:045.
                                caption = String.Format("X:{0:D3}", Param.Acceleration.Val[0]);
                                caption += String.Format(" Y:{0:D3}", Param.Acceleration.Val[1]);
                                offScreenDC.DrawString(caption,
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            }
                            else
                            {
                                offScreenDC.DrawString("- - -",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString("- - -",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString("- - -",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString("- - -",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString("- - -",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            }
                            // The extra step after the last row makes the copied strip one row
                            // taller in both branches.
                            yLowerPart += 20;

                            rect = new Rectangle(0, 0, 110, yLowerPart);
                            clientDC.DrawImage(offScreenBmp, 120, yUpperPart, rect, GraphicsUnit.Pixel);
                            break;
                    }
                    break;

                case FormInfoPages.InfoInterfaces:
                    switch (InfoPageNo)
                    {
                        case 1:
                            // Without an I/O module the same rows are filled with placeholders.
                            // The first row then says Not connected when the configured M12 module
                            // is IO1000, and Not selected otherwise.
                            if (FormMain.IsIOPresent)
                            {
                                // The I/O software and boot loader versions use the same
                                // three-part format as the MSB versions on MS module page 1.
                                caption = Param.SWVersionIO.Val[0] + "." + Param.SWVersionIO.Val[1].ToString("00") + "." + Param.SWVersionIO.Val[2].ToString("00") + "(" +
                                            Param.SWVersionIOBootLoader.Val[0] + "." + Param.SWVersionIOBootLoader.Val[1].ToString("00") + "." + Param.SWVersionIOBootLoader.Val[2].ToString("00") + ")";
                                offScreenDC.DrawString(caption,
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString(Param.IOSerialNumber.Val,
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                // With the cached IO1500 flag, three analog inputs are joined by
                                // slashes with two decimals each; otherwise one input is shown.
                                if (IsIO1500)
                                {
                                    caption = String.Format("{0:F2}", Param.AnalogInputsIO1500.Val[0]);
                                    caption += "/";
                                    caption += String.Format("{0:F2}", Param.AnalogInputsIO1500.Val[1]);
                                    caption += "/";
                                    caption += String.Format("{0:F2}V", Param.AnalogInputsIO1500.Val[2]);
                                    offScreenDC.DrawString(caption,
                                        Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                }
                                else
                                {
                                    offScreenDC.DrawString(String.Format("{0:F2}V", Param.AnalogInputIO.Val[0]),
                                        Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                }
                                yLowerPart += 20;
                                // The two analog outputs print at fixed offsets: the slash 45
                                // pixels and the second value 57 pixels right of the margin.
                                caption = String.Format("{0:F2}V", Param.AnalogOutputsIO.Val[0]);
                                offScreenDC.DrawString(caption,
                                  Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                offScreenDC.DrawString("/",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow + 45, yLowerPart);
                                caption = String.Format("{0:F2}V", Param.AnalogOutputsIO.Val[1]);
                                offScreenDC.DrawString(caption,
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow + 57, yLowerPart);
                                yLowerPart += 20;
                                // Legend row for the DIP switches, drawn into the blank label row
                                // at y 135.
                                offScreenDC.DrawString("S2:21  S1:4321",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                // IOPLCInput.Val[0] holds both DIP switches and the PLC inputs:
                                // bits 15 and 14 are S2, bits 13 to 10 are S1, and bits 9 to 0 are
                                // the ten inputs. Each field is printed in binary and placed under
                                // its legend by measuring the legend text. For 0xC3FF, S2 shows
                                // 11, S1 shows 0000 and the inputs show 11 11111111.
                                var dipSw = (byte)((Param.IOPLCInput.Val[0] & 0xC000) >> 14);
                                caption = Convert.ToString(dipSw, 2).PadLeft(2, '0');
                                SizeF labelSize = offScreenDC.MeasureString("S2:", Program.drawFont_Reg_Latin[1]);
                                orgWidth = (int)labelSize.Width;
                                offScreenDC.DrawString(caption,
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow + orgWidth, yLowerPart);
                                dipSw = (byte)((Param.IOPLCInput.Val[0] & 0x3C00) >> 10);
                                caption = Convert.ToString(dipSw, 2).PadLeft(4, '0');
                                labelSize = offScreenDC.MeasureString("S2:21" + "  " + "S1:", Program.drawFont_Reg_Latin[1]);
                                orgWidth = (int)labelSize.Width;
                                offScreenDC.DrawString(caption,
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow + orgWidth, yLowerPart);
                                yLowerPart += 20;
                                // IO1500 rows are right-aligned on x 120, the right edge of the
                                // copied strip, because their bit strings are longer. The 10-input
                                // ruler is left-aligned at the margin.
                                if (IsIO1500)
                                {
                                    offScreenDC.DrawString("16<---------------->1",
                                        Program.drawFont_Reg_Latin[1], Program.SB_Caption, x, yLowerPart, Program.strFormatRightTop);
                                }
                                else
                                {
                                    offScreenDC.DrawString("10<------>1",
                                        Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                }
                                yLowerPart += 20;
                                // Inputs from bits 9 and 8 are printed first, then a space and
                                // bits 7 to 0, so the leftmost character belongs to bit 9.
                                dipSw = (byte)((Param.IOPLCInput.Val[0] & 0x0300) >> 8);
                                caption = Convert.ToString(dipSw, 2).PadLeft(2, '0');
                                caption += " ";
                                dipSw = (byte)(Param.IOPLCInput.Val[0] & 0xFF);
                                caption += Convert.ToString(dipSw, 2).PadLeft(8, '0');
                                if (IsIO1500)
                                {
                                    offScreenDC.DrawString(caption,
                                        Program.drawFont_Reg_Latin[1], Program.SB_Caption, x, yLowerPart, Program.strFormatRightTop);
                                }
                                else
                                {
                                    offScreenDC.DrawString(caption,
                                        Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                    // For the 10-input layout, the width of the input string is
                                    // kept in orgWidth so that the output row can be aligned to
                                    // it.
                                    labelSize = offScreenDC.MeasureString(caption, Program.drawFont_Reg_Latin[1]);
                                    orgWidth = (int)labelSize.Width;
                                }
                                yLowerPart += 20;
                                if (IsIO1500)
                                {
                                    // The 16-bit output word prints as high byte, a space, then
                                    // low byte, so 0x8001 gives 10000000 00000001.
                                    dipSw = (byte)((Param.IOPLC16Output.Val[0] & 0xFF00) >> 8);
                                    caption = Convert.ToString(dipSw, 2).PadLeft(8, '0') + " ";
                                    dipSw = (byte)(Param.IOPLC16Output.Val[0] & 0xFF);
                                    caption += Convert.ToString(dipSw, 2).PadLeft(8, '0');
                                    offScreenDC.DrawString(caption,
                                        Program.drawFont_Reg_Latin[1], Program.SB_Caption, x, yLowerPart, Program.strFormatRightTop);
                                }
                                else
                                {
                                    // The eight outputs are right-aligned under the input string
                                    // by subtracting their own width from the input string's
                                    // width, so their last digit sits below the input of bit 0.
                                    caption = Convert.ToString(Param.IOPLCOutput.Val[0], 2).PadLeft(8, '0');
                                    orgWidth -= (int)offScreenDC.MeasureString(caption, Program.drawFont_Reg_Latin[1]).Width;
                                    offScreenDC.DrawString(caption,
                                        Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow + orgWidth, yLowerPart);
                                }
                                yLowerPart += 20;
                                // The active protocol is cast to its enum, and its name is looked
                                // up through StringRes.
                                Param.ProtocolIOValues protocol = (Param.ProtocolIOValues)Param.ActiveProtocolIO.Val[0];
                                offScreenDC.DrawString(StringRes.Get(protocol.ToString()),
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;

                                // As on RC page 4, this page copies 120 pixels to x 110 to give
                                // the bit strings room.
                                rect = new Rectangle(0, 0, 120, yLowerPart);
                                clientDC.DrawImage(offScreenBmp, 110, yUpperPart, rect, GraphicsUnit.Pixel);
                            }
                            else
                            {
                                if (FormMain.M12Module == FormMain.ModuleTypes.IO1000)
                                {
                                    caption = "Not connected";
                                }
                                else
                                {
                                    caption = "Not selected";
                                }
                                offScreenDC.DrawString(caption, Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                offScreenDC.DrawString(caption,
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString("- - -",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString("- - -",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString("- - -",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                offScreenDC.DrawString("/",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow + 45, yLowerPart);
                                offScreenDC.DrawString("- - -",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow + 57, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString("S2:21  S1:4321",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                // The placeholders use the same measured positions as the real
                                // values, so the layout does not jump when the module appears.
                                SizeF labelSize = offScreenDC.MeasureString("S2:", Program.drawFont_Reg_Latin[1]);
                                orgWidth = (int)labelSize.Width;
                                offScreenDC.DrawString("- -",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow + orgWidth, yLowerPart);
                                labelSize = offScreenDC.MeasureString("S2:21" + "  " + "S1:", Program.drawFont_Reg_Latin[1]);
                                orgWidth = (int)labelSize.Width;
                                offScreenDC.DrawString("- - -",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow + orgWidth, yLowerPart);
                                yLowerPart += 20;
                                if (IsIO1500)
                                {
                                    offScreenDC.DrawString("16<---------------->1",
                                        Program.drawFont_Reg_Latin[1], Program.SB_Caption, x, yLowerPart, Program.strFormatRightTop);
                                }
                                else
                                {
                                    offScreenDC.DrawString("10<------>1",
                                        Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                }
                                yLowerPart += 20;
                                caption = "- - - - - - - -";
                                if (IsIO1500)
                                {
                                    offScreenDC.DrawString(caption,
                                        Program.drawFont_Reg_Latin[1], Program.SB_Caption, x, yLowerPart, Program.strFormatRightTop);
                                }
                                else
                                {
                                    offScreenDC.DrawString(caption,
                                        Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                    // The measured placeholder width takes the place of the input
                                    // string width for aligning the output placeholder below it.
                                    orgWidth = (int)offScreenDC.MeasureString(caption, Program.drawFont_Reg_Latin[1]).Width;
                                }
                                yLowerPart += 20;
                                if (IsIO1500)
                                {
                                    caption = "- - - - - -   - - - - - -";
                                    offScreenDC.DrawString(caption,
                                        Program.drawFont_Reg_Latin[1], Program.SB_Caption, x, yLowerPart, Program.strFormatRightTop);
                                }
                                else
                                {
                                    caption = "- - - - - -";
                                    orgWidth -= (int)offScreenDC.MeasureString(caption, Program.drawFont_Reg_Latin[1]).Width;
                                    offScreenDC.DrawString(caption,
                                        Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow + orgWidth, yLowerPart);
                                }
                                yLowerPart += 20;
                                offScreenDC.DrawString("- - -",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;

                                rect = new Rectangle(0, 0, 120, yLowerPart);
                                clientDC.DrawImage(offScreenBmp, 110, yUpperPart, rect, GraphicsUnit.Pixel);
                            }
                            break;

                        case 2:
                            // PLC inputs page: the panel bitmap is drawn into the buffer first and
                            // the rows on top of it. A 220 x 180 region is then copied to x 10, y
                            // 75.
                            offScreenDC.DrawImage(Program.PLCinputsPanel, 0, 0);
                            xwidth = 220;
                            height = 180;
                            orgX = 10;
                            yUpperPart += 20;
                            int lineOffset = 16;
                            if (FormMain.IsIOPresent)
                            {
                                int numberInputs = 10;
                                yLowerPart = 0;
                                xRow = 62;
                                // Each of the ten inputs takes a 16-pixel row. A negative config
                                // value marks an inverted input and adds INV, and its absolute
                                // value names the function. The contact image shows the input bit.
                                // The state image is active when the bit is set on a normal input
                                // or clear on an inverted one.
                                for (int i = 0; i < numberInputs; i++)
                                {
                                    if (Param.IOPLCInputConfig.Val[i] < 0)
                                    {
                                        offScreenDC.DrawString(StringRes.Get("INV"),
                                            Program.drawFont_Reg[1], Program.SB_Caption, xRow, yLowerPart, Program.strFormatLeftTop);
                                    }
                                    Param.IOPLCInputConfigValues iopInputconfigVal = (Param.IOPLCInputConfigValues)Math.Abs(Param.IOPLCInputConfig.Val[i]);
                                    offScreenDC.DrawString(Param.IOPLCInputConfig_GetName(iopInputconfigVal),
                                        Program.drawFont_Reg[1], Program.SB_Caption, xwidth - 15, yLowerPart, Program.strFormatRightTop);
                                    if ((Param.IOPLCInput.Val[0] & (1 << i)) != 0)
                                    {
                                        offScreenDC.DrawImage(Program.PLCinputClosed, xRow - 49, (yLowerPart + 2));

                                        if (Param.IOPLCInputConfig.Val[i] < 0)
                                        {
                                            offScreenDC.DrawImage(Program.PLCinactiveState, xRow + 148, yLowerPart + 5);
                                        }
                                        else
                                        {
                                            offScreenDC.DrawImage(Program.PLCactiveState, xRow + 148, yLowerPart + 5);
                                        }
                                    }
                                    else
                                    {
                                        offScreenDC.DrawImage(Program.PLCinputOpen, xRow - 49, (yLowerPart + 2));
                                        if (Param.IOPLCInputConfig.Val[i] < 0)
                                        {
                                            offScreenDC.DrawImage(Program.PLCactiveState, xRow + 148, yLowerPart + 5);
                                        }
                                        else
                                        {
                                            offScreenDC.DrawImage(Program.PLCinactiveState, xRow + 148, yLowerPart + 5);
                                        }
                                    }

                                    yLowerPart += lineOffset;
                                }
                            }
                            else
                            {
                                // Without a module, a centred message at x 145, y 64 replaces the
                                // rows.
                                yLowerPart = 64;
                                xRow = 145;
                                if (FormMain.M12Module == FormMain.ModuleTypes.IO1000)
                                {
                                    caption = "Not connected";
                                }
                                else
                                {
                                    caption = "Not selected";
                                }
                                offScreenDC.DrawString(caption,
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart, Program.strFormatCenterTop);
                            }
                            rect = new Rectangle(0, 0, xwidth, height);
                            clientDC.DrawImage(offScreenBmp, orgX, yUpperPart, rect, GraphicsUnit.Pixel);
                            break;

                        case 3:
                            // PLC outputs page: the same scheme for the eight outputs of
                            // IOPLCOutput, mirrored. The function name is on the left, INV and the
                            // contact on the right, and the state image at x 3.
                            offScreenDC.DrawImage(Program.PLCoutputsPanel1, 0, 0);
                            xwidth = 220;
                            height = 180;
                            orgX = 10;
                            yUpperPart += 20;
                            lineOffset = 16;
                            if (FormMain.IsIOPresent)
                            {
                                int numberOutputs = 8;
                                yLowerPart = 0;
                                xRow = 162;
                                for (int i = 0; i < numberOutputs; i++)
                                {
                                    if (Param.IOPLCOutputConfig.Val[i] < 0)
                                    {
                                        offScreenDC.DrawString(StringRes.Get("INV"),
                                            Program.drawFont_Reg[1], Program.SB_Caption, xRow, yLowerPart, Program.strFormatRightTop);
                                    }
                                    Param.IOPLCOutputConfigValues iopOutputVal = (Param.IOPLCOutputConfigValues)Math.Abs(Param.IOPLCOutputConfig.Val[i]);
                                    offScreenDC.DrawString(StringRes.Get(iopOutputVal.ToString()),
                                        Program.drawFont_Reg[1], Program.SB_Caption, 15, yLowerPart, Program.strFormatLeftTop);
                                    if ((Param.IOPLCOutput.Val[0] & (1 << i)) != 0)
                                    {
                                        offScreenDC.DrawImage(Program.PLCoutputClosed, (xRow + 34), (yLowerPart + 2));
                                        if (Param.IOPLCOutputConfig.Val[i] < 0)
                                        {
                                            offScreenDC.DrawImage(Program.PLCinactiveState, 3, yLowerPart + 5);
                                        }
                                        else
                                        {
                                            offScreenDC.DrawImage(Program.PLCactiveState, 3, yLowerPart + 5);
                                        }
                                    }
                                    else
                                    {
                                        offScreenDC.DrawImage(Program.PLCoutputOpen, (xRow + 34), (yLowerPart + 2));
                                        if (Param.IOPLCOutputConfig.Val[i] < 0)
                                        {
                                            offScreenDC.DrawImage(Program.PLCactiveState, 3, yLowerPart + 5);
                                        }
                                        else
                                        {
                                            offScreenDC.DrawImage(Program.PLCinactiveState, 3, yLowerPart + 5);
                                        }
                                    }
                                    yLowerPart += lineOffset;
                                }
                            }
                            else
                            {
                                yLowerPart = 64;
                                xRow = 80;
                                if (FormMain.M12Module == FormMain.ModuleTypes.IO1000)
                                {
                                    caption = "Not connected";
                                }
                                else
                                {
                                    caption = "Not selected";
                                }
                                offScreenDC.DrawString(caption,
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart, Program.strFormatCenterTop);
                            }
                            rect = new Rectangle(0, 0, xwidth, height);
                            clientDC.DrawImage(offScreenBmp, orgX, yUpperPart, rect, GraphicsUnit.Pixel);
                            break;

                        case 4:
                            if (FormMain.IsBUSPresent)
                            {
                                // The bus type name comes from Param.FieldBusName.
                                offScreenDC.DrawString(Param.FieldBusName(),
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                caption = Param.SWVersionBusModule.Val[0] + "." + Param.SWVersionBusModule.Val[1] + "." + Param.SWVersionBusModule.Val[2];
                                offScreenDC.DrawString(caption,
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                // SerialNumberPlugInModule elements print from 3 down to 0 as two
                                // hex digits each, highest element first.
                                caption = Param.SerialNumberPlugInModule.Val[3].ToString("X2") + Param.SerialNumberPlugInModule.Val[2].ToString("X2") +
                                    Param.SerialNumberPlugInModule.Val[1].ToString("X2") + Param.SerialNumberPlugInModule.Val[0].ToString("X2");
                                offScreenDC.DrawString(caption,
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                // The exception code is shown as two hex digits; the status and
                                // control words below use four.
                                offScreenDC.DrawString(String.Format("0x{0:X2}", Param.ExceptionCodeBusModule.Val[0]),
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                // ErrorCountersBusModule elements 0 and 1 fill the first counter
                                // row and elements 2 and 3 the second, each padded to five digits.
                                caption = Param.ErrorCountersBusModule.Val[0].ToString("00000") + " / " + Param.ErrorCountersBusModule.Val[1].ToString("00000");
                                offScreenDC.DrawString(caption,
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                caption = Param.ErrorCountersBusModule.Val[2].ToString("00000") + " / " + Param.ErrorCountersBusModule.Val[3].ToString("00000");
                                offScreenDC.DrawString(caption,
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString(String.Format("0x{0:X4}", Param.FieldBusStatusWord.Val[0]),
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString(String.Format("0x{0:X4}", Param.ControlWordBusModule.Val[0]),
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;

                                // The bus module state is cast to its enum and shown by name.
                                Param.BusModulStateValues busmodulstate2 = (Param.BusModulStateValues)Param.BusModulState.Val[0];
                                offScreenDC.DrawString(busmodulstate2.ToString(),
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;

                                rect = new Rectangle(0, 0, 110, yLowerPart);
                                clientDC.DrawImage(offScreenBmp, 120, yUpperPart, rect, GraphicsUnit.Pixel);
                            }
                            else
                            {
                                // Not connected is shown when the configured M12 module is BM1000,
                                // and Not selected otherwise; the remaining rows hold
                                // placeholders.
                                if (FormMain.M12Module == FormMain.ModuleTypes.BM1000)
                                {
                                    caption = "Not connected";
                                }
                                else
                                {
                                    caption = "Not selected";
                                }
                                offScreenDC.DrawString(caption,
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString("- - -",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString("- - -",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString("- - -",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString("- - - / - - -",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString("- - - / - - -",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString("- - -",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString("- - -",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString("- - -",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;

                                rect = new Rectangle(0, 0, 110, yLowerPart);
                                clientDC.DrawImage(offScreenBmp, 120, yUpperPart, rect, GraphicsUnit.Pixel);
                            }
                            break;

                        case 5:
                            if (FormMain.IsBUSPresent)
                            {
                                offScreenDC.DrawString(Param.FieldBusName(),
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                // The field bus address string is followed by the raw
                                // BusModulAddress value in brackets. That value is read by the
                                // tick on page 4.
                                offScreenDC.DrawString(Param.FieldBusAddressString() + " (" + Param.BusModulAddress.Val[0] + ")",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString(Param.FieldBusBaudrateString(),
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString(Param.FieldBusStationNameString(),
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString(Param.FieldBusIPAddressString(),
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString(Param.FieldBusIPSubnetMaskString(),
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString(Param.FieldBusGatewayIPString(),
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString(Param.FieldBusDHCPString(),
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;

                                rect = new Rectangle(0, 0, 110, yLowerPart);
                                clientDC.DrawImage(offScreenBmp, 120, yUpperPart, rect, GraphicsUnit.Pixel);
                            }
                            else
                            {
                                // The same placeholder scheme as page 4, with eight rows.
                                if (FormMain.M12Module == FormMain.ModuleTypes.BM1000)
                                {
                                    caption = "Not connected";
                                }
                                else
                                {
                                    caption = "Not selected";
                                }
                                offScreenDC.DrawString(caption,
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString("- - -",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString("- - -",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString("- - -",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString("- - -",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString("- - -",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString("- - -",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString("- - -",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                                offScreenDC.DrawString("- - -",
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;

                                rect = new Rectangle(0, 0, 110, yLowerPart);
                                clientDC.DrawImage(offScreenBmp, 120, yUpperPart, rect, GraphicsUnit.Pixel);
                            }
                            break;

                        case 6:
                            // Shows bits 8 to 12 of the 16-bit output word on PLCoutputsPanel2.
                            // Bits 8 to 11 are 16 pixels apart, and bit 12 comes 48 below bit 11,
                            // so the rows sit at y 0, 16, 32, 48 and 96.
                            offScreenDC.DrawImage(Program.PLCoutputsPanel2, 0, 0);
                            xwidth = 220;
                            height = 180;
                            orgX = 10;
                            yUpperPart += 20;
                            lineOffset = 16;
                            if (FormMain.IsIOPresent)
                            {
                                yLowerPart = 0;
                                xRow = 162;
                                for (int i = 8; i <= 12; i++)
                                {
                                    if (Param.IOPLC16OutputConfig.Val[i] < 0)
                                    {
                                        offScreenDC.DrawString(StringRes.Get("INV"),
                                            Program.drawFont_Reg[1], Program.SB_Caption, xRow, yLowerPart, Program.strFormatRightTop);
                                    }
                                    // The sign of the config value marks inversion, and Math.Abs
                                    // leaves the function that is shown by name.
                                    Param.IOPLCOutputConfigValues iopOutputVal = (Param.IOPLCOutputConfigValues)Math.Abs(Param.IOPLC16OutputConfig.Val[i]);
                                    offScreenDC.DrawString(StringRes.Get(iopOutputVal.ToString()),
                                        Program.drawFont_Reg[1], Program.SB_Caption, 15, yLowerPart, Program.strFormatLeftTop);
                                    if ((Param.IOPLC16Output.Val[0] & (1 << i)) != 0)
                                    {
                                        offScreenDC.DrawImage(Program.PLCoutputClosed, (xRow + 34), (yLowerPart + 2));
                                        if (Param.IOPLC16OutputConfig.Val[i] < 0)
                                        {
                                            offScreenDC.DrawImage(Program.PLCinactiveState, 3, yLowerPart + 5);
                                        }
                                        else
                                        {
                                            offScreenDC.DrawImage(Program.PLCactiveState, 3, yLowerPart + 5);
                                        }
                                    }
                                    else
                                    {
                                        offScreenDC.DrawImage(Program.PLCoutputOpen, (xRow + 34), (yLowerPart + 2));
                                        if (Param.IOPLC16OutputConfig.Val[i] < 0)
                                        {
                                            offScreenDC.DrawImage(Program.PLCactiveState, 3, yLowerPart + 5);
                                        }
                                        else
                                        {
                                            offScreenDC.DrawImage(Program.PLCinactiveState, 3, yLowerPart + 5);
                                        }
                                    }
                                    if (i < 11)
                                    {
                                        yLowerPart += lineOffset;
                                    }
                                    else
                                    {
                                        yLowerPart += lineOffset * 3;
                                    }
                                }
                            }
                            else
                            {
                                yLowerPart = 64;
                                xRow = 80;
                                if (FormMain.M12Module == FormMain.ModuleTypes.IO1000)
                                {
                                    caption = "Not connected";
                                }
                                else
                                {
                                    caption = "Not selected";
                                }
                                offScreenDC.DrawString(caption,
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart, Program.strFormatCenterTop);
                            }
                            rect = new Rectangle(0, 0, xwidth, height);
                            clientDC.DrawImage(offScreenBmp, orgX, yUpperPart, rect, GraphicsUnit.Pixel);
                            break;

                        case 7:
                            // Shows bits 13 to 15 on PLCoutputsPanel3, starting one row down at y
                            // 16 and 48 pixels apart, at y 16, 64 and 112.
                            offScreenDC.DrawImage(Program.PLCoutputsPanel3, 0, 0);
                            xwidth = 220;
                            height = 180;
                            orgX = 10;
                            yUpperPart += 20;
                            lineOffset = 16;
                            if (FormMain.IsIOPresent)
                            {
                                int numberOutputs = 16;
                                yLowerPart = lineOffset;
                                xRow = 162;
                                for (int i = 13; i < numberOutputs; i++)
                                {
                                    if (Param.IOPLC16OutputConfig.Val[i] < 0)
                                    {
                                        offScreenDC.DrawString(StringRes.Get("INV"),
                                            Program.drawFont_Reg[1], Program.SB_Caption, xRow, yLowerPart, Program.strFormatRightTop);
                                    }
                                    Param.IOPLCOutputConfigValues iopOutputVal = (Param.IOPLCOutputConfigValues)Math.Abs(Param.IOPLC16OutputConfig.Val[i]);
                                    offScreenDC.DrawString(StringRes.Get(iopOutputVal.ToString()),
                                        Program.drawFont_Reg[1], Program.SB_Caption, 15, yLowerPart, Program.strFormatLeftTop);
                                    if ((Param.IOPLC16Output.Val[0] & (1 << i)) != 0)
                                    {
                                        offScreenDC.DrawImage(Program.PLCoutputClosed, (xRow + 34), (yLowerPart + 2));
                                        if (Param.IOPLC16OutputConfig.Val[i] < 0)
                                        {
                                            offScreenDC.DrawImage(Program.PLCinactiveState, 3, yLowerPart + 5);
                                        }
                                        else
                                        {
                                            offScreenDC.DrawImage(Program.PLCactiveState, 3, yLowerPart + 5);
                                        }
                                    }
                                    else
                                    {
                                        offScreenDC.DrawImage(Program.PLCoutputOpen, (xRow + 34), (yLowerPart + 2));
                                        if (Param.IOPLC16OutputConfig.Val[i] < 0)
                                        {
                                            offScreenDC.DrawImage(Program.PLCactiveState, 3, yLowerPart + 5);
                                        }
                                        else
                                        {
                                            offScreenDC.DrawImage(Program.PLCinactiveState, 3, yLowerPart + 5);
                                        }
                                    }
                                    yLowerPart += lineOffset * 3;
                                }
                            }
                            else
                            {
                                yLowerPart = 64;
                                xRow = 80;
                                if (FormMain.M12Module == FormMain.ModuleTypes.IO1000)
                                {
                                    caption = "Not connected";
                                }
                                else
                                {
                                    caption = "Not selected";
                                }
                                offScreenDC.DrawString(caption,
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart, Program.strFormatCenterTop);
                            }
                            rect = new Rectangle(0, 0, xwidth, height);
                            clientDC.DrawImage(offScreenBmp, orgX, yUpperPart, rect, GraphicsUnit.Pixel);
                            break;
                    }
                    break;

                #endregion Pages Info

                #region Pages Measure

                case FormInfoPages.Messwerte:
                    switch (InfoPageNo)
                    {
                        case 1:
                            // The leak rate is converted from mbar l/s to the display unit of the
                            // active mode: Settings.LeakUnitDispSNIF in sniffer mode,
                            // LeakUnitDispVAC otherwise. It is printed with that unit's string.
                            caption = CalculateUnit.Leakrate(Param.LeakrateMBARLS.Val[0], CalculateUnit.LeakUnits.MBAR_L_S,
                                CalculateUnit.GetLeakUnit(Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC)).ToString("0.0E+0") + " "
                                + CalculateUnit.GetLeakUnitString(Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC);
                            offScreenDC.DrawString(caption,
                                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;

                            rect = new Rectangle(0, 0, 110, yLowerPart);
                            clientDC.DrawImage(offScreenBmp, 120, yUpperPart, rect, GraphicsUnit.Pixel);

                            // The page is copied in three blocks. After each copy the buffer is
                            // cleared and yUpperPart moves on by the block height plus 10 and 25,
                            // the gaps Paint leaves around each heading. For example, 55 + 20 + 35
                            // gives y 110 for the pressure rows.
                            offScreenDC.Clear(Program.PanelBackgroundColor);
                            yUpperPart += yLowerPart;
                            yUpperPart += 10;
                            yUpperPart += 25;
                            yLowerPart = 0;
                            // Pressures are converted from mbar to Settings.PressureUnitDisp and
                            // formatted with that unit's string.
                            float P1 = CalculateUnit.Pressure(Param.Pressure1MBAR.Val[0], Settings.PressureUnitDisp, false);
                            caption = Subroutines.FloatToString(P1, Subroutines.FloatTextFormat.PRESSURE,
                                CalculateUnit.PressureUnitString[(int)Settings.PressureUnitDisp]);

                            offScreenDC.DrawString(caption,
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            if (Param.IsSL3000)
                            {
                                yLowerPart += 20;
                                float P2 = CalculateUnit.Pressure(Param.Pressure2MBAR.Val[0], Settings.PressureUnitDisp, false);
                                caption = Subroutines.FloatToString(P2, Subroutines.FloatTextFormat.PRESSURE,
                                    CalculateUnit.PressureUnitString[(int)Settings.PressureUnitDisp]);
                                offScreenDC.DrawString(caption,
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            }
                            yLowerPart += 20;

                            rect = new Rectangle(0, 0, 110, yLowerPart);
                            clientDC.DrawImage(offScreenBmp, 120, yUpperPart, rect, GraphicsUnit.Pixel);
                            offScreenDC.Clear(Program.PanelBackgroundColor);
                            // With p2 present the pressure block is 40 high, and the TMP row lands
                            // at 110 + 40 + 35 = 185, the y of Paint's TMP frequency label.
                            yUpperPart += yLowerPart;
                            yUpperPart += 10;
                            yUpperPart += 25;
                            yLowerPart = 0;

                            offScreenDC.DrawString(String.Format("{0:D} Hz", Param.TMPFrequency.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            rect = new Rectangle(0, 0, 110, yLowerPart);
                            clientDC.DrawImage(offScreenBmp, 120, yUpperPart, rect, GraphicsUnit.Pixel);
                            break;
                    }
                    break;

                #endregion Pages Measure

                #region Pages Temperature

                case FormInfoPages.Temperaturen:
                    // InfoPage is a local copy of the page number, declared here and reused by the
                    // cases below.
                    var InfoPage = InfoPageNo;
                    switch (InfoPage)
                    {
                        case 1:
                            offScreenDC.DrawString(String.Format("{0:F1} °C", Param.TemperatureMSB.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:F1} °C", Param.TemperaturePreamplifier.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            rect = new Rectangle(0, 0, 110, yLowerPart);
                            clientDC.DrawImage(offScreenBmp, 120, yUpperPart, rect, GraphicsUnit.Pixel);

                            offScreenDC.Clear(Program.PanelBackgroundColor);
                            // The TMP block starts at 55 + 40 + 35 = 130, under its heading.
                            yUpperPart += yLowerPart;
                            yUpperPart += 10;
                            yUpperPart += 25;
                            yLowerPart = 0;
                            // The bottom temperature row is skipped for IsTellerixTMP, so the
                            // remaining values move up by 20, as their labels do.
                            if (!Param.IsTellerixTMP)
                            {
                                offScreenDC.DrawString(String.Format("{0:F1} °C", Param.TMPTempBottom.Val[0]),
                                    Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                                yLowerPart += 20;
                            }
                            offScreenDC.DrawString(String.Format("{0:F1} °C", Param.TMPTempElectronic.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:F1} °C", Param.TMPTempBearing.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:F1} °C", Param.TMPTempMotor.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            rect = new Rectangle(0, 0, 110, yLowerPart);
                            clientDC.DrawImage(offScreenBmp, 120, yUpperPart, rect, GraphicsUnit.Pixel);
                            break;
                    }
                    break;

                #endregion Pages Temperature

                #region Pages Energy

                case FormInfoPages.Energie:
                    InfoPage = InfoPageNo;
                    switch (InfoPage)
                    {
                        case 1:
                            offScreenDC.DrawString(String.Format("{0:F1} W", Param.TMPPower.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:F1} W", Param.HeaterPower.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            rect = new Rectangle(0, 0, 110, yLowerPart);
                            clientDC.DrawImage(offScreenBmp, 120, yUpperPart, rect, GraphicsUnit.Pixel);

                            offScreenDC.Clear(Program.PanelBackgroundColor);
                            // The operating-hours block starts at 55 + 40 + 35 = 130, under its
                            // heading.
                            yUpperPart += yLowerPart;
                            yUpperPart += 10;
                            yUpperPart += 25;
                            yLowerPart = 0;
                            offScreenDC.DrawString(String.Format("{0:D} h", Param.OperationHoursTMP.Val[0]),
                                        Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:D} h", Param.OperationHoursFU.Val[0]),
                                        Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:D} h", Param.OperationHoursLD.Val[0]),
                                        Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:D} h", Param.OperationHoursCat1.Val[0]),
                                        Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:D} h", Param.OperationHoursCat2.Val[0]),
                                        Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            rect = new Rectangle(0, 0, 110, yLowerPart);
                            clientDC.DrawImage(offScreenBmp, 120, yUpperPart, rect, GraphicsUnit.Pixel);
                            break;

                        case 2:
                            offScreenDC.DrawString(String.Format("{0:F1} V", Param.VoltageSupply5V.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:F1} V", Param.VoltageSupply24V.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:F1} V", Param.VoltageSupplyP15.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:F1} V", Param.VoltageSupplyM15.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            // The extra 10 matches the gap Paint leaves before the I/O module row,
                            // which puts that value at y 145.
                            yLowerPart += 10;
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:F1} V", Param.VoltageSupplyIO.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;

                            rect = new Rectangle(0, 0, 110, yLowerPart);
                            clientDC.DrawImage(offScreenBmp, 120, yUpperPart, rect, GraphicsUnit.Pixel);
                            break;

                        case 3:
                            // The seven supply outputs are printed in the order of the labels, one
                            // decimal each.
                            offScreenDC.DrawString(String.Format("{0:F1} V", Param.VoltageSupplyOutTMP.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:F1} V", Param.VoltageSupplyOutRC.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:F1} V", Param.VoltageSupplyOutIO.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:F1} V", Param.VoltageSupplyOutPirani.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:F1} V", Param.VoltageSupplyOut12.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:F1} V", Param.VoltageSupplyOut34.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            offScreenDC.DrawString(String.Format("{0:F1} V", Param.VoltageSupplyOut56.Val[0]),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;

                            rect = new Rectangle(0, 0, 110, yLowerPart);
                            clientDC.DrawImage(offScreenBmp, 120, yUpperPart, rect, GraphicsUnit.Pixel);
                            break;
                    }
                    break;

                #endregion Pages Energy

                #region Pages Service

                case FormInfoPages.Service:
                    InfoPage = InfoPageNo;
                    switch (InfoPage)
                    {
                        case 1:
                            // Element 2 of SwitchInterfaceProtocol is cast to its enum and named
                            // through StringRes.
                            var protocol2 = (Param.SwitchInterfaceProtocolValues)Param.SwitchInterfaceProtocol.Val[2];
                            offScreenDC.DrawString(StringRes.Get(protocol2.ToString()),
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            rect = new Rectangle(0, 0, 110, yLowerPart);
                            clientDC.DrawImage(offScreenBmp, 120, yUpperPart, rect, GraphicsUnit.Pixel);
                            break;
                    }
                    break;

                #endregion Pages Service

                #region Pages PTransmitter

                case FormInfoPages.PTransmitter:
                    InfoPage = InfoPageNo;
                    switch (InfoPage)
                    {
                        case 1:
                            // p1 and p2 are printed as read, without unit conversion, using
                            // PressureUnitString[0], regardless of Settings.PressureUnitDisp.
                            float p1 = Param.Pressure1MBAR.Val[0];
                            caption = Subroutines.FloatToString(p1, Subroutines.FloatTextFormat.PRESSURE, CalculateUnit.PressureUnitString[0]);
                            offScreenDC.DrawString(caption,
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            p1 = Param.Pressure2MBAR.Val[0];
                            caption = Subroutines.FloatToString(p1, Subroutines.FloatTextFormat.PRESSURE, CalculateUnit.PressureUnitString[0]);
                            offScreenDC.DrawString(caption,
                                Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            rect = new Rectangle(0, 0, 110, yLowerPart);
                            clientDC.DrawImage(offScreenBmp, 120, yUpperPart, rect, GraphicsUnit.Pixel);

                            offScreenDC.Clear(Program.PanelBackgroundColor);
                            // The sensor 3 block is copied to 55 + 40 + 35 = 130 and the sensor 4
                            // block to 130 + 20 + 35 = 185.
                            yUpperPart += yLowerPart;
                            yUpperPart += 10;
                            yUpperPart += 25;
                            yLowerPart = 0;
                            // Sensors 3 and 4 are printed as plain numbers in the COMMON format,
                            // without a unit.
                            caption = Subroutines.FloatToString(Param.PressureSensor3.Val[0], Subroutines.FloatTextFormat.COMMON, "");
                            offScreenDC.DrawString(caption, Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            rect = new Rectangle(0, 0, 110, yLowerPart);
                            clientDC.DrawImage(offScreenBmp, 120, yUpperPart, rect, GraphicsUnit.Pixel);

                            offScreenDC.Clear(Program.PanelBackgroundColor);
                            yUpperPart += yLowerPart;
                            yUpperPart += 10;
                            yUpperPart += 25;
                            yLowerPart = 0;
                            caption = Subroutines.FloatToString(Param.PressureSensor4.Val[0], Subroutines.FloatTextFormat.COMMON, "");
                            offScreenDC.DrawString(caption, Program.drawFont_Reg_Latin[1], Program.SB_Caption, xRow, yLowerPart);
                            yLowerPart += 20;
                            rect = new Rectangle(0, 0, 110, yLowerPart);
                            clientDC.DrawImage(offScreenBmp, 120, yUpperPart, rect, GraphicsUnit.Pixel);
                            break;
                    }
                    break;

                    #endregion Pages PTransmitter
            }
        }

        #endregion Methods

        #region Designer

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBoxRight;
        private System.Windows.Forms.PictureBox pictureBoxMiddle;
        private System.Windows.Forms.PictureBox pictureBoxLeft;
        private System.Windows.Forms.Label labelCaption;
        /// <summary>
        /// Created already enabled with a 500 ms interval in InitializeComponent. It is stopped in
        /// FormInfo_Closed and before the middle button disposes the buffer.
        /// </summary>
        private System.Windows.Forms.Timer timerUpdateInfo;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when disposing is true, then the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInfo));
            this.pictureBoxRight = new System.Windows.Forms.PictureBox();
            this.pictureBoxMiddle = new System.Windows.Forms.PictureBox();
            this.pictureBoxLeft = new System.Windows.Forms.PictureBox();
            this.labelCaption = new System.Windows.Forms.Label();
            this.timerUpdateInfo = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // pictureBoxRight
            // 
            this.pictureBoxRight.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRight.Image")));
            this.pictureBoxRight.Location = new System.Drawing.Point(160, 260);
            this.pictureBoxRight.Name = "pictureBoxRight";
            this.pictureBoxRight.Size = new System.Drawing.Size(80, 60);
            this.pictureBoxRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxRight_MouseDown);
            this.pictureBoxRight.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxRight_Paint);
            this.pictureBoxRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxRight_MouseUp);
            // 
            // pictureBoxMiddle
            // 
            this.pictureBoxMiddle.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMiddle.Image")));
            this.pictureBoxMiddle.Location = new System.Drawing.Point(80, 260);
            this.pictureBoxMiddle.Name = "pictureBoxMiddle";
            this.pictureBoxMiddle.Size = new System.Drawing.Size(80, 60);
            this.pictureBoxMiddle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMiddle_MouseDown);
            this.pictureBoxMiddle.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxMiddle_Paint);
            this.pictureBoxMiddle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMiddle_MouseUp);
            // 
            // pictureBoxLeft
            // 
            this.pictureBoxLeft.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLeft.Image")));
            this.pictureBoxLeft.Location = new System.Drawing.Point(0, 260);
            this.pictureBoxLeft.Name = "pictureBoxLeft";
            this.pictureBoxLeft.Size = new System.Drawing.Size(80, 60);
            this.pictureBoxLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLeft_MouseDown);
            this.pictureBoxLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxLeft_Paint);
            this.pictureBoxLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLeft_MouseUp);
            // 
            // labelCaption
            // 
            this.labelCaption.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.labelCaption.ForeColor = System.Drawing.Color.White;
            this.labelCaption.Location = new System.Drawing.Point(53, 0);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(134, 25);
            this.labelCaption.Text = "Info";
            this.labelCaption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // timerUpdateInfo
            // 
            this.timerUpdateInfo.Enabled = true;
            this.timerUpdateInfo.Interval = 500;
            this.timerUpdateInfo.Tick += new System.EventHandler(this.timerUpdateInfo_Tick);
            // 
            // FormInfo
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
            this.Name = "FormInfo";
            this.Text = "FormInfo";
            this.Load += new System.EventHandler(this.FormInfo_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormInfo_Paint);
            this.Closed += new System.EventHandler(this.FormInfo_Closed);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormInfo_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormInfo_KeyUp);
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code

        /// <summary>
        /// Layouts and variants a caller can request. Values 0 to 7 are the base layouts that
        /// drawing switches on. Values 8 to 17 narrow InfoInterfaces or InfoMSModul to some of
        /// their pages. Each value is also the row index into InfoPagesOrder.
        /// </summary>
        public enum FormInfoPages
        {
            InfoRC = 0,
            InfoMSModul = 1,
            InfoInterfaces = 2,
            Messwerte = 3,
            Temperaturen = 4,
            Energie = 5,
            Service = 6,
            PTransmitter = 7,
            /// <summary>
            /// InfoIO and InfoBUS draw as InfoInterfaces; InfoMSB through InfoSniffer draw as
            /// InfoMSModul.
            /// </summary>
            InfoIO = 8,
            InfoBUS = 9,
            InfoMSB = 10,
            InfoTMP = 11,
            InfoIonSource = 12,
            InfoPreamplifier = 13,
            InfoSniffer = 14,
            /// <summary>
            /// The IO1500 variants are chosen by SetPageShowOrder from the IO1500 flag, whichever
            /// of the plain and IO1500 values the caller passed.
            /// </summary>
            InfoIO1500 = 15,
            InfoInterfacesIO1500 = 16,
            /// <summary>
            /// Selected by SetPageShowOrder for InfoMSModul when Slimfast or Arnova is set.
            /// </summary>
            InfoMSModulwoSL3000 = 17,
            FormInfoPagesCount = 18,                    //!< Max pages
        }

        /// <summary>
        /// One row per FormInfoPages value, in enum order, listing the page numbers to show and
        /// their order. Row 16, { 1, 2, 3, 6, 7, 4, 5 }, puts the 16-output pages before the bus
        /// pages. Row 9, { 4, 5 }, shows only the bus pages. Row 17 is row 1 without page 8. A new
        /// enum value needs a row here at the matching index.
        /// </summary>
        private static int[][] InfoPagesOrder = new int[InfoPagesCount][]
        {
            new int[] { 1, 2, 3, 4, 5 },
            new int[] { 1, 2, 3, 4, 5, 6, 7, 8 },
            new int[] { 1, 2, 3, 4, 5 },
            new int[] { 1 },
            new int[] { 1 },
            new int[] { 1, 2, 3 },
            new int[] { 1 },
            new int[] { 1 },
            new int[] { 1, 2, 3 },
            new int[] { 4, 5 },
            new int[] { 1, 2 },
            new int[] { 3, 4 },
            new int[] { 5 },
            new int[] { 6, 7 },
            new int[] { 8 },
            new int[] { 1, 2, 3, 6, 7 },
            new int[] { 1, 2, 3, 6, 7, 4, 5 },
            new int[] { 1, 2, 3, 4, 5, 6, 7 }
        };

        #endregion Designer
    }
}
