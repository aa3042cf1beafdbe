/*
 * A full-screen hardware self-test that walks the operator through a fixed sequence of steps:
 * solid colour fills, a test image, a backlight sweep, a back-panel key check, PWM and wave audio,
 * a five-target touch test and a USB stick plug/unplug check. FormTestStep holds the current step
 * and NextTestStep moves it forward and invalidates the form. The Paint handler then sets up the
 * visuals, and for the audio steps starts or stops sound. The 250 ms timer does the continuing
 * work of some steps: it ramps the backlight, sweeps the tone frequency and polls for the USB
 * stick. Mouse, key, double-click and picture-box handlers decide when to advance; painting
 * END_OF_TEST shows a message and closes, and closing restores the backlight, stops audio and the
 * timer, and clears Program.TestFunctionActive.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;

namespace LDS3000RC
{
    /// <summary>
    /// The form fills a 240x320 client area with no border or control box, so leaving it depends on
    /// finishing the steps or on a key release outside the key test.
    /// </summary>
    public class FormTest : System.Windows.Forms.Form
    {
        #region Variable Declaration
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer timerTest;
        private System.Windows.Forms.PictureBox pictureBoxTestbild;

        /// <summary>
        /// NextTestStep simply adds one to the current value, so the order of these members is the
        /// order the test runs in; inserting or reordering members changes the sequence. Paint
        /// treats END_OF_TEST and any value past it as the end of the test.
        /// </summary>
        private enum TestSteps
        {
            DISPLAYTEST_RED,
            DISPLAYTEST_GREEN,
            DISPLAYTEST_BLUE,
            DISPLAYTEST_BLACK,
            DISPLAYTEST_WHITE,
            TEST_SCREEN,
            BACKLIGHT,
            KEY_TEST,
            AUDIOTEST_PWM,
            AUDIOTEST_WAVE,
            CURSOR_TEST,
            USB_STICK_TEST,

            END_OF_TEST,

            TEST_STEPS_COUNT,
        };
        /// <summary>
        /// Current step; it starts at the red fill and changes only through NextTestStep.
        /// </summary>
        private TestSteps FormTestStep = TestSteps.DISPLAYTEST_RED;
        private FormMain MainForm;
        /// <summary>
        /// Last drawn crosshair position, kept so the next move can erase it by redrawing it in the
        /// background colour; it starts on the centre target at (120,160).
        /// </summary>
        Point MousePoint = new Point(120, 160);
        /// <summary>
        /// Targets still to hit in the cursor test, counting 5 down to 0; it selects both the
        /// highlighted target in DrawTargets and the hit box in TestPosition.
        /// </summary>
        private int CursorTestCounter = 5;
        /// <summary>
        /// True between MouseDown and MouseUp; it picks the highlight colour for the crosshair
        /// while the stylus is pressed.
        /// </summary>
        private bool MouseDownFlag = false;
        /// <summary>
        /// Set by a double-click only in KEY_TEST or USB_STICK_TEST and consumed by the next
        /// MouseUp, which then advances, so a double-tap skips those two steps where single taps do
        /// not.
        /// </summary>
        private bool MouseDoubleClickFlag = false;
        /// <summary>
        /// Backlight level in test units; it starts at the maximum, so the first sweep runs
        /// downward.
        /// </summary>
        private int BacklightLevelTest = BacklightLevelTestMax;
        private int AudioFrequency = AudioFrequencyMin;
        private int AudioVolume = 5;
        /// <summary>
        /// Becomes true once the key is released during KEY_TEST; it is not reset afterward.
        /// </summary>
        private bool TouchCalKeyPressed = false;

        /// <summary>
        /// 17 * 300 = 5100 test units; dividing by 20 before SetBacklightLevel gives 255 at full
        /// level. With steps of 255, a sweep from 5100 to 0 takes 20 timer ticks, which is 5
        /// seconds at 250 ms.
        /// </summary>
        private static int BacklightLevelTestMax = (17 * 300);
        private static int BacklightLevelTestStep = 255;
        /// <summary>
        /// Bounds of the PWM tone sweep in timerTest_Tick; the frequency wraps back to the minimum
        /// once it exceeds the maximum.
        /// </summary>
        private static int AudioFrequencyMin = 500;
        private static int AudioFrequencyMax = 7000;
        /// <summary>
        /// Direction of the backlight ramp: false counts down, true counts up.
        /// </summary>
        private bool BacklightLevelInc = false;

        /// <summary>
        /// USB states: WAIT until the drive appears, PLUGGED while it is present, UNPLUGGED once it
        /// vanishes after having been PLUGGED.
        /// </summary>
        enum USBTestSteps
        {
            USB_WAIT = 0,
            USB_PLUGGED,
            USB_UNPLUGGED,
        }
        /// <summary>
        /// USBTestStepOld is the state at the last repaint; the timer compares the two so it
        /// invalidates only when the state changes.
        /// </summary>
        USBTestSteps USBTestStep = 0;
        USBTestSteps USBTestStepOld = 0;
        /// <summary>
        /// Filled by GetDiskFreeSpaceEx on each tick while the stick is present; Paint shows only
        /// the total size and total free bytes.
        /// </summary>
        private UInt64 FreeBytesAvailable, TotalNumberOfBytes, TotalNumberOfFreeBytes;
        #endregion

        #region Initialization
        /// <summary>
        /// Disposes the designer's component container when disposing is true, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTest));
            this.label1 = new System.Windows.Forms.Label();
            this.timerTest = new System.Windows.Forms.Timer();
            this.pictureBoxTestbild = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(23, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(199, 33);
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // timerTest
            //
            this.timerTest.Enabled = true;
            this.timerTest.Interval = 250;
            this.timerTest.Tick += new System.EventHandler(this.timerTest_Tick);
            //
            // pictureBoxTestbild
            //
            this.pictureBoxTestbild.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxTestbild.Image")));
            this.pictureBoxTestbild.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxTestbild.Name = "pictureBoxTestbild";
            this.pictureBoxTestbild.Size = new System.Drawing.Size(240, 320);
            this.pictureBoxTestbild.Visible = false;
            this.pictureBoxTestbild.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxTestbild_MouseDown);
            //
            // FormTest
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBoxTestbild);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FormTest";
            this.Text = "FormTest";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormTest_Closing);
            this.Closed += new System.EventHandler(this.FormTest_Closed);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormTest_Paint);
            this.DoubleClick += new System.EventHandler(this.FormTest_DoubleClick);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormTest_KeyPress);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormTest_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormTest_KeyUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormTest_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormTest_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormTest_MouseUp);
            this.ResumeLayout(false);
        }
        #endregion
        #endregion

        #region public functions
        /// <summary>
        /// Each construction increments FormMain.FormCounter, and FormTest_Closed decrements it
        /// again. The test flag is raised here and cleared in FormTest_Closing, and any running PWM
        /// tone is stopped before the first step begins.
        /// </summary>
        public FormTest(FormMain frm)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            MainForm = frm;
            FormMain.FormCounter++;

            // Set background color
            this.BackColor = Program.BackgroundColor;
            Program.TestFunctionActive = true;
            AudioAlarm.PWM_Audio_Stop();
        }

        /// <summary>
        /// Paint does step setup as well as drawing, so every repaint of a step repeats its setup.
        /// For example, AUDIOTEST_PWM resets the frequency to the minimum and AUDIOTEST_WAVE plays
        /// the file again each time the form repaints during that step.
        /// </summary>
        private void FormTest_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Font font = Program.drawFont_Bold[(int)Program.fsize.pt10];
            SolidBrush brush = Program.SB_Caption;

            switch (FormTestStep)
            {
                #region DISPLAYTEST_RED
                case TestSteps.DISPLAYTEST_RED:
                    {
                        // The label is hidden in the five colour steps so that only the solid
                        // colour fills the screen.
                        label1.Visible = false;
                        label1.ForeColor = Program.CaptionColor;
                        pictureBoxTestbild.Visible = false;

                        // Hintergrundfarbe einstellen
                        this.BackColor = Color.FromArgb(255, 0, 0);
                        break;
                    }
                #endregion
                #region DISPLAYTEST_GREEN
                case TestSteps.DISPLAYTEST_GREEN:
                    {
                        label1.Visible = false;
                        label1.ForeColor = Program.CaptionColor;
                        pictureBoxTestbild.Visible = false;

                        // Hintergrundfarbe einstellen
                        this.BackColor = Color.FromArgb(0, 255, 0);
                        break;
                    }
                #endregion
                #region DISPLAYTEST_BLUE
                case TestSteps.DISPLAYTEST_BLUE:
                    {
                        label1.Visible = false;
                        label1.ForeColor = Program.CaptionColor;
                        pictureBoxTestbild.Visible = false;

                        // Hintergrundfarbe einstellen
                        this.BackColor = Color.FromArgb(0, 0, 255);
                        break;
                    }
                #endregion
                #region DISPLAYTEST_BLACK
                case TestSteps.DISPLAYTEST_BLACK:
                    {
                        label1.Visible = false;
                        label1.ForeColor = Program.CaptionColor;
                        pictureBoxTestbild.Visible = false;

                        // Hintergrundfarbe einstellen
                        this.BackColor = Color.FromArgb(0, 0, 0);
                        break;
                    }
                #endregion
                #region DISPLAYTEST_WHITE
                case TestSteps.DISPLAYTEST_WHITE:
                    {
                        label1.Visible = false;
                        label1.ForeColor = Program.CaptionColor;
                        pictureBoxTestbild.Visible = false;

                        // Hintergrundfarbe einstellen
                        this.BackColor = Color.FromArgb(255, 255, 255);
                        break;
                    }
                #endregion
                #region TEST_SCREEN
                case TestSteps.TEST_SCREEN:
                    {
                        label1.Visible = false;
                        label1.ForeColor = Program.CaptionColor;
                        // The image covers the whole 240x320 client area, so a tap here lands on
                        // the picture box, whose handler advances to the next step.
                        pictureBoxTestbild.Visible = true;

                        // Hintergrundfarbe einstellen
                        this.BackColor = Program.BackgroundColor;
                        break;
                    }
                #endregion
                #region BACKLIGHT
                case TestSteps.BACKLIGHT:
                    {
                        label1.Visible = true;
                        label1.ForeColor = Program.CaptionColor;
                        label1.Text = "Backlight";
                        // The image stays shown during the backlight sweep, so tapping it ends
                        // this step through pictureBoxTestbild_MouseDown.
                        pictureBoxTestbild.Visible = true;

                        // Hintergrundfarbe einstellen
                        this.BackColor = Program.BackgroundColor;
                        break;
                    }
                #endregion
                #region KEY_TEST
                case TestSteps.KEY_TEST:
                    {
                        label1.Visible = true;
                        label1.ForeColor = Program.CaptionColor;
                        label1.Text = "Key test";
                        pictureBoxTestbild.Visible = false;

                        // Hintergrundfarbe einstellen
                        this.BackColor = Program.BackgroundColor;

                        // The circle drawn below shares its rectangle (95,200, 50x50) with KeyDown
                        // and KeyUp, which refill it to show the key state.
                        e.Graphics.DrawString("Please press key for touch", font, brush, 10, 50);
                        e.Graphics.DrawString("calibration once!", font, brush, 10, 70);
                        e.Graphics.DrawString("The key is on the backside of", font, brush, 10, 90);
                        e.Graphics.DrawString("the control unit!", font, brush, 10, 110);
                        e.Graphics.FillEllipse(Program.SB_Gray, 95, 200, 50, 50);
                        break;
                    }
                #endregion
                #region AUDIOTEST_PWM
                case TestSteps.AUDIOTEST_PWM:
                    {
                        label1.Visible = true;
                        label1.ForeColor = Program.CaptionColor;
                        label1.Text = "Audio-Test (PWM)";
                        pictureBoxTestbild.Visible = false;

                        // Hintergrundfarbe einstellen
                        this.BackColor = Program.BackgroundColor;

                        // The timer raises the frequency from this value by 5 % per tick.
                        AudioFrequency = AudioFrequencyMin;
                        AudioAlarm.PWM_Audio_Setup(AudioFrequency, AudioVolume);
                        break;
                    }
                #endregion
                #region AUDIOTEST_WAVE
                case TestSteps.AUDIOTEST_WAVE:
                    {
                        label1.Visible = true;
                        label1.ForeColor = Program.CaptionColor;
                        label1.Text = "Audio-Test (Wave)";
                        pictureBoxTestbild.Visible = false;

                        // Hintergrundfarbe einstellen
                        this.BackColor = Program.BackgroundColor;

                        // The PWM tone from the previous step is stopped before the wave file
                        // starts, so the two do not overlap.
                        AudioAlarm.PWM_Audio_Stop();
                        AudioAlarm.PlayFile("RunupCompleted.wav", CoreDLL.SoundFlags.SND_RESOURCE | CoreDLL.SoundFlags.SND_NOSTOP | CoreDLL.SoundFlags.SND_NODEFAULT);
                        break;
                    }
                #endregion
                #region CURSOR_TEST
                case TestSteps.CURSOR_TEST:
                    {
                        label1.Visible = true;
                        label1.ForeColor = Program.CaptionColor;
                        label1.Text = "Cursor-Test";
                        pictureBoxTestbild.Visible = false;

                        // Hintergrundfarbe einstellen
                        this.BackColor = Program.BackgroundColor;

                        // Targets are drawn from CursorTestCounter; the crosshair itself is drawn
                        // only by FormTest_MouseMove.
                        AudioAlarm.StopSound();
                        DrawTargets(e.Graphics);

                        break;
                    }
                #endregion
                #region USB_STICK_TEST
                case TestSteps.USB_STICK_TEST:
                    {
                        label1.Visible = true;
                        label1.ForeColor = Program.CaptionColor;
                        label1.Text = "USB-Test";
                        pictureBoxTestbild.Visible = false;

                        // Hintergrundfarbe einstellen
                        this.BackColor = Program.BackgroundColor;

                        // Shows drive sizes while PLUGGED and a prompt while WAIT; nothing is
                        // drawn for UNPLUGGED because the timer advances the step at that moment.
                        // Format "n0" prints the byte counts with digit grouping and no decimals.
                        if (USBTestStep == USBTestSteps.USB_PLUGGED)
                        {
                            e.Graphics.DrawString("USB memory stick connected!", font, brush, 5, 50);
                            e.Graphics.DrawString("Bytes free:", font, brush, 5, 70);
                            e.Graphics.DrawString(TotalNumberOfFreeBytes.ToString("n0"), font, brush, 120, 70);
                            e.Graphics.DrawString("Bytes total:", font, brush, 5, 90);
                            e.Graphics.DrawString(TotalNumberOfBytes.ToString("n0"), font, brush, 120, 90);
                            e.Graphics.DrawString("Please unplug USB memory stick!", font, brush, 5, 130);
                        }
                        else if(USBTestStep != USBTestSteps.USB_UNPLUGGED)
                        {
                            e.Graphics.DrawString("No USB memory stick connected", font, brush, 5, 50);
                            e.Graphics.DrawString("Please plug in a USB memory stick!", font, brush, 5, 70);
                        }
                        break;
                    }
                #endregion
                #region default
                case TestSteps.END_OF_TEST:
                default:
                    {
                        // The handler is detached first, so any later repaint cannot reach this
                        // branch again and show a second message or close the form a second time.
                        this.Paint -= new System.Windows.Forms.PaintEventHandler(this.FormTest_Paint);
                        FormMsg.ShowBox("Message", "Test completed!", false);
                        this.Close();
                        break;
                    }
                #endregion
            }
        }

        /// <summary>
        /// During the cursor test the crosshair is redrawn at once, in the highlight colour because
        /// the flag is now set.
        /// </summary>
        private void FormTest_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MouseDownFlag = true;
            if (FormTestStep == TestSteps.CURSOR_TEST)
            {
                FormTest_MouseMove(null, e);
            }
        }

        /// <summary>
        /// In the cursor test, a release inside the current target's box counts as a hit. In other
        /// steps any tap advances, except in KEY_TEST and USB_STICK_TEST, where a single tap
        /// advances only once the USB state is UNPLUGGED.
        /// </summary>
        private void FormTest_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MouseDownFlag = false;
            if (FormTestStep == TestSteps.CURSOR_TEST)
            {
                if (TestPosition(e.X, e.Y) == true)
                {
                    if (CursorTestCounter > 0)
                    {
                        CursorTestCounter--;
                    }
                }
                // Checked after the decrement, so the fifth hit ends the step. FormTest_MouseMove
                // below then draws nothing, because it checks the step again and the step has
                // already moved on.
                if (CursorTestCounter == 0)
                {
                    NextTestStep();
                }
                FormTest_MouseMove(null, e);
            }
            else if ( ((FormTestStep != TestSteps.KEY_TEST) && (FormTestStep != TestSteps.USB_STICK_TEST)) || (USBTestStep == USBTestSteps.USB_UNPLUGGED) )
            {
                // This branch covers the colour, audio and other tap-to-continue steps.
                NextTestStep();
            }

            // A double-tap in KEY_TEST or USB_STICK_TEST sets the flag and the following release
            // consumes it, skipping the step.
            if (MouseDoubleClickFlag == true)
            {
                MouseDoubleClickFlag = false;
                NextTestStep();
            }
        }

        /// <summary>
        /// Draws straight onto the screen with CreateGraphics instead of through Paint, so the
        /// crosshair is not part of the form's paint and an Invalidate wipes it. The old crosshair
        /// is erased by redrawing it in BackColor; the targets are then redrawn because erasing
        /// lines that cross them leaves gaps.
        /// </summary>
        private void FormTest_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (FormTestStep == TestSteps.CURSOR_TEST)
            {
                Graphics g = this.CreateGraphics();
                DrawCrosshairs(g, MousePoint, this.BackColor);
                MousePoint = new Point(e.X, e.Y);
                if (MouseDownFlag == true)
                {
                    DrawCrosshairs(g, MousePoint, Program.HighlightColor);
                }
                else
                {
                    DrawCrosshairs(g, MousePoint, Program.CaptionColor);
                }
                DrawTargets(g);
                g.Dispose();
                label1.Text = "Cursor-Test"; 
            }
                
        }

        /// <summary>
        /// The five targets are the centre (120,160), then top-left, bottom-left, bottom-right and
        /// top-right. Targets already hit use LeakrateColor, the current one uses CaptionColor and
        /// pending ones use DisabledColor. For example, a count of 3 shows the centre and top-left
        /// as done and bottom-left as current.
        /// </summary>
        private void DrawTargets(Graphics graph)
        {
            switch (CursorTestCounter)
            {
                // 2,3
                case 5:
                    DrawTarget(graph, new Point(120, 160), Program.CaptionColor);
                    DrawTarget(graph, new Point(50, 60), Program.DisabledColor);
                    DrawTarget(graph, new Point(50, 260), Program.DisabledColor);
                    DrawTarget(graph, new Point(190, 260), Program.DisabledColor);
                    DrawTarget(graph, new Point(190, 60), Program.DisabledColor);
                    break;
                // 2,9
                case 4:
                    DrawTarget(graph, new Point(120, 160), Program.LeakrateColor);
                    DrawTarget(graph, new Point(50, 60), Program.CaptionColor);
                    DrawTarget(graph, new Point(50, 260), Program.DisabledColor);
                    DrawTarget(graph, new Point(190, 260), Program.DisabledColor);
                    DrawTarget(graph, new Point(190, 60), Program.DisabledColor);
                    break;
                // 7,9
                case 3:
                    DrawTarget(graph, new Point(120, 160), Program.LeakrateColor);
                    DrawTarget(graph, new Point(50, 60), Program.LeakrateColor);
                    DrawTarget(graph, new Point(50, 260), Program.CaptionColor);
                    DrawTarget(graph, new Point(190, 260), Program.DisabledColor);
                    DrawTarget(graph, new Point(190, 60), Program.DisabledColor);
                    break;
                // 7,3
                case 2:
                    DrawTarget(graph, new Point(120, 160), Program.LeakrateColor);
                    DrawTarget(graph, new Point(50, 60), Program.LeakrateColor);
                    DrawTarget(graph, new Point(50, 260), Program.LeakrateColor);
                    DrawTarget(graph, new Point(190, 260), Program.CaptionColor);
                    DrawTarget(graph, new Point(190, 60), Program.DisabledColor);
                    break;
                // 8,3
                case 1:
                    DrawTarget(graph, new Point(120, 160), Program.LeakrateColor);
                    DrawTarget(graph, new Point(50, 60), Program.LeakrateColor);
                    DrawTarget(graph, new Point(50, 260), Program.LeakrateColor);
                    DrawTarget(graph, new Point(190, 260), Program.LeakrateColor);
                    DrawTarget(graph, new Point(190, 60), Program.CaptionColor);
                    break;
                // 8,2
                case 0:
                    DrawTarget(graph, new Point(120, 160), Program.LeakrateColor);
                    DrawTarget(graph, new Point(50, 60), Program.LeakrateColor);
                    DrawTarget(graph, new Point(50, 260), Program.LeakrateColor);
                    DrawTarget(graph, new Point(190, 260), Program.LeakrateColor);
                    DrawTarget(graph, new Point(190, 60), Program.LeakrateColor);
                    break;
            }
        }

        /// <summary>
        /// Draws lines across the full width and height through p, plus a circle of radius 10
        /// around it.
        /// </summary>
        private void DrawCrosshairs(Graphics graph, Point p, Color c)
        {
            Pen pen = new Pen(c);
            graph.DrawLine(pen, 0, p.Y, this.Width, p.Y);
            graph.DrawLine(pen, p.X, 0, p.X, this.Height);
            graph.DrawEllipse(pen, p.X - 10, p.Y - 10, 20, 20);
            pen.Dispose();
        }

        /// <summary>
        /// Draws a 16-pixel cross and a 20-pixel circle centred on p; the circle matches the ±10
        /// box that TestPosition accepts.
        /// </summary>
        private void DrawTarget(Graphics graph, Point p, Color c)
        {
            Pen pen = new Pen(c);

            graph.DrawLine(pen, p.X - 8, p.Y, p.X + 8, p.Y);
            graph.DrawLine(pen, p.X, p.Y - 8, p.X, p.Y + 8);
            graph.DrawEllipse(pen, p.X - 10, p.Y - 10, 20, 20);

            pen.Dispose();
        }

        /// <summary>
        /// The bounds are exclusive, so for the centre target only x from 111 to 129 and y from 151
        /// to 169 count. A count of 0, or any value outside 1 to 5, always returns false.
        /// </summary>
        private bool TestPosition(int x, int y)
        {
            switch (CursorTestCounter)
            {
                case 5:
                    if ((x > 110) && (x < 130) && (y > 150) && (y < 170)) return true;
                    break;
                case 4:
                    if ((x > 40) && (x < 60) && (y > 50) && (y < 70)) return true;
                    break;
                case 3:
                    if ((x > 40) && (x < 60) && (y > 250) && (y < 270)) return true;
                    break;
                case 2:
                    if ((x > 180) && (x < 200) && (y > 250) && (y < 270)) return true;
                    break;
                case 1:
                    if ((x > 180) && (x < 200) && (y > 50) && (y < 70)) return true;
                    break;
            }
            return false;
        }

        /// <summary>
        /// Stops everything the steps may have started, whatever step the test was in, so an
        /// aborted test leaves the backlight and audio as they were before it began. The timer is
        /// disabled and disposed so no later tick changes the backlight or the tone.
        /// </summary>
        private void FormTest_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Set Backlight to normal
            Program.SetBacklightLevel(Settings.BackLightLevel);

            AudioAlarm.PWM_Audio_Stop();
            AudioAlarm.StopSound();

            timerTest.Enabled = false;
            timerTest.Dispose();
            Program.TestFunctionActive = false;
        }

        /// <summary>
        /// Runs every 250 ms and does work only for the step that is current.
        /// </summary>
        private void timerTest_Tick(object sender, System.EventArgs e)
        {
            switch (FormTestStep)
            {
                case TestSteps.BACKLIGHT:
                    // The level bounces between 0 and 5100. From 5100 it falls by 255 per tick to
                    // 0; there, 0 is not >= 255, so the direction flips and the level becomes 255.
                    // On the way up, reaching 5100 flips it back down to 4845.
                    if (BacklightLevelInc)
                    {
                        if (BacklightLevelTest < BacklightLevelTestMax)
                        {
                            BacklightLevelTest = BacklightLevelTest + BacklightLevelTestStep;
                        }
                        else
                        {
                            BacklightLevelInc = false;
                            BacklightLevelTest = BacklightLevelTest - BacklightLevelTestStep;
                        }
                    }
                    else
                    {
                        if (BacklightLevelTest >= BacklightLevelTestStep)
                        {
                            BacklightLevelTest = BacklightLevelTest - BacklightLevelTestStep;
                        }
                        else
                        {
                            BacklightLevelInc = true;
                            BacklightLevelTest = BacklightLevelTest + BacklightLevelTestStep;
                        }
                    }
                    // Percentage of the maximum in integer maths, e.g. 2550 * 100 / 5100 = 50 %.
                    // Dividing by 20 maps 0..5100 to a hardware level of 0..255.
                    label1.Text = "Backlight " + String.Format("({0:D}%)", BacklightLevelTest * 100 / BacklightLevelTestMax);
                    Program.SetBacklightLevel(BacklightLevelTest / 20);
                    break;

                // Raises the frequency by 5 % per tick, truncated: 500, 525, 551, 578 and so on.
                // It passes 7000 after about 55 ticks (about 14 s) and wraps back to 500.
                case TestSteps.AUDIOTEST_PWM:
                    float f;
                    f = AudioFrequency;
                    f *= (float)1.05;
                    AudioFrequency = (int)f;
                    if (AudioFrequency > AudioFrequencyMax)
                    {
                        AudioFrequency = AudioFrequencyMin;
                    }
                    AudioAlarm.PWM_Audio_Setup(AudioFrequency, AudioVolume);
                    break;

                case TestSteps.USB_STICK_TEST:
                    #region Read USB stick parameters

                    // The presence of this directory is taken as the signal that a stick is
                    // plugged in; the drive sizes are read again on every tick while it exists.
                    if (Directory.Exists("\\Hard Disk"))
                    {
                        CoreDLL.GetDiskFreeSpaceEx("Hard Disk", out FreeBytesAvailable, out TotalNumberOfBytes, out TotalNumberOfFreeBytes);
                        USBTestStep = USBTestSteps.USB_PLUGGED;
                    }
                    else
                    {
                        // Only a removal after a detected insert counts; the step then advances,
                        // and the state stays UNPLUGGED.
                        if (USBTestStep == USBTestSteps.USB_PLUGGED)
                        {
                            USBTestStep = USBTestSteps.USB_UNPLUGGED;
                            NextTestStep();
                        }
                    }

                    // Repaints only on a state change, so the text is not redrawn every 250 ms.
                    if (USBTestStep != USBTestStepOld)
                    {
                        USBTestStepOld = USBTestStep;
                        this.Invalidate();
                    }
                    #endregion
                    break;

                // In every other step the backlight is forced back to full if a sweep left it
                // lower, for example after the backlight step was tapped away in mid-ramp.
                case TestSteps.KEY_TEST:
                default:
                    if (BacklightLevelTest != BacklightLevelTestMax)
                    {
                        BacklightLevelTest = BacklightLevelTestMax;
                        Program.SetBacklightLevel(BacklightLevelTest / 20);
                    }
                    break;
            }
        }

        private void FormTest_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// KeyPreview is enabled, so the form sees key events before its child controls. Holding
        /// the D1 key code fills the indicator circle in the highlight colour; every key is marked
        /// handled.
        /// </summary>
        private void FormTest_KeyDown(object sender, System.Windows.Forms.KeyEventArgs  e)
        {
            if (FormTestStep == TestSteps.KEY_TEST)
            {
                Graphics g = this.CreateGraphics();
                switch (e.KeyCode)
                {
                    case Keys.D1:
                        g.FillEllipse(Program.SB_Highlight, 95, 200, 50, 50);
                        break;
                    default:
                        break;
                }
                g.Dispose();
            }
            e.Handled = true;
        }

        /// <summary>
        /// In KEY_TEST, releasing D1 restores the circle's colour and advances the step, while
        /// other keys do nothing. In any other step, releasing any key aborts the whole test with a
        /// warning and closes the form.
        /// </summary>
        private void FormTest_KeyUp(object sender, System.Windows.Forms.KeyEventArgs  e)
        {
            if (FormTestStep == TestSteps.KEY_TEST)
            {
                Graphics g = this.CreateGraphics();
                switch (e.KeyCode)
                {
                    case Keys.D1:
                        g.FillEllipse(Program.SB_Caption, 95, 200, 50, 50);
                        TouchCalKeyPressed = true;
                        break;
                    default:
                        break;
                }
                g.Dispose();
                if (TouchCalKeyPressed)
                {
                    NextTestStep();
                }
            }
            else
            {
                FormMsg.ShowBox("Warning", "Test aborted!", false);
                Close();
            }
            e.Handled = true;
        }

        /// <summary>
        /// Handles taps on the test image during TEST_SCREEN and BACKLIGHT; Paint sets the image's
        /// visibility again for the next step anyway.
        /// </summary>
        private void pictureBoxTestbild_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            pictureBoxTestbild.Visible = false;
            NextTestStep();
        }

        /// <summary>
        /// Only flags the double-click; FormTest_MouseUp performs the advance.
        /// </summary>
        private void FormTest_DoubleClick(object sender, System.EventArgs e)
        {
            if ((FormTestStep == TestSteps.KEY_TEST) || (FormTestStep == TestSteps.USB_STICK_TEST))
            {
                MouseDoubleClickFlag = true;
            }
        }

        /// <summary>
        /// Adds one to the enum without a bounds check; the Paint handler's END_OF_TEST/default
        /// branch then ends the test. Invalidate makes Paint run the setup for the new step.
        /// </summary>
        private void NextTestStep()
        {
            FormTestStep = FormTestStep + 1;
            this.Invalidate();
        }

        #endregion

        /// <summary>
        /// Undoes the constructor's increment; the check keeps the counter from going below zero.
        /// </summary>
        private void FormTest_Closed(object sender, System.EventArgs e)
        {
            if(FormMain.FormCounter > 0)
            {
                FormMain.FormCounter--;
            }
        }
    }
}
