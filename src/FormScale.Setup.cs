/*
 * Builds one page of a settings screen that has a main caption and up to three rows, each with a
 * caption, a value label and a left and right button. The constructor first sets colors, images
 * and fonts and hides every row control. A switch on the requested FormScaleSetting then shows
 * only the rows and buttons that page uses. Pages backed by local Settings copy the current value
 * into a *Sav field, display it at once, mark the active choice with HighlightButtonSubLeft or
 * HighlightButtonSubRight and usually call CheckSetUserLevel. Pages backed by device parameters
 * mostly leave "---" placeholders, hand each Param to FormMain.ReadParameterWithNotification or
 * queue a read with WriteCommand2Queue, and enable timerUpdate. CheckCaptionLength runs after the
 * switch, and the whole body runs between SuspendLayout and ResumeLayout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LDS3000RC
{
    public partial class FormScale : Form
    {


        /// <summary>
        /// Both public byte fields start at 0xff, the largest byte value; this constructor never
        /// writes them, so they hold 0xff until other code assigns them.
        /// </summary>
        public byte PLCNumberInit = 0xff;
        public byte IndexNumberInit = 0xff;

        /// <summary>
        /// frmMainForm is kept as frmMain, UserLevel as ActiveUserLevel, and ScaleVersion selects
        /// the switch case that builds the page. A ScaleVersion with no matching case reaches
        /// default, which leaves every row hidden and only enables timerUpdate.
        /// </summary>
        public FormScale(FormMain frmMainForm, FormScaleSetting ScaleVersion, FormMain.UserLevel UserLevel)
        {


            //Required for Windows Form Designer support


            InitializeComponent();
            // InitializeComponent must run first so the controls exist; suspending layout here
            // batches the many size, location, font and visibility changes below into one layout
            // pass at the ResumeLayout call at the end.
            this.SuspendLayout();

            #region " Set Color & Fonts "
            // The form and all three value labels take the same Program.BackgroundColor, so the
            // value labels have no visible box of their own.
            this.BackColor = Program.BackgroundColor;

            //-- Buttons left --
            pictureBoxLeft.Image = Program.MeasButtonLeft;
            // Each button gets its image from the shared Program resources and starts with Tag set
            // to false; the left and middle picture boxes stay enabled and visible, unlike every
            // other button in this block.
            pictureBoxLeft.Tag = false;
            pictureBoxMiddle.Image = Program.MeasButtonMiddle;
            pictureBoxMiddle.Tag = false;

            //-- Buttons right --
            pictureBoxRight.Image = Program.MeasButtonRight;
            // pictureBoxRight is disabled here, and no case in this constructor enables it again.
            pictureBoxRight.Tag = false;
            pictureBoxRight.Enabled = false;

            // Row 1 buttons start hidden and disabled. Cases set Visible to true for the buttons
            // they need, but none of them set Enabled in this constructor; many cases call
            // CheckSetUserLevel after showing them.
            buttonSub1Right.Image = Program.MenuButton;
            buttonSub1Right.Tag = false;
            buttonSub1Right.Enabled = false;
            buttonSub1Right.Visible = false;
            // The left button of row 1 gets the same image and hidden, disabled start state as its
            // right partner.
            buttonSub1Left.Image = Program.MenuButton;
            buttonSub1Left.Tag = false;
            buttonSub1Left.Enabled = false;
            buttonSub1Left.Visible = false;

            // Row 2 buttons, same start state as row 1; a page that uses fewer than two rows
            // leaves them hidden.
            buttonSub2Right.Image = Program.MenuButton;
            buttonSub2Right.Tag = false;
            buttonSub2Right.Enabled = false;
            buttonSub2Right.Visible = false;
            buttonSub2Left.Image = Program.MenuButton;
            buttonSub2Left.Tag = false;
            buttonSub2Left.Enabled = false;
            buttonSub2Left.Visible = false;

            // Row 3 buttons, same start state; only pages with a third row show them.
            buttonSub3Right.Image = Program.MenuButton;
            buttonSub3Right.Tag = false;
            buttonSub3Right.Enabled = false;
            buttonSub3Right.Visible = false;
            buttonSub3Left.Image = Program.MenuButton;
            buttonSub3Left.Tag = false;
            buttonSub3Left.Enabled = false;
            buttonSub3Left.Visible = false;

            // All three value labels start hidden with the caption color on the background color;
            // cases show a label only when their row needs a value.
            labelSubValue1.BackColor = Program.BackgroundColor;
            labelSubValue1.ForeColor = Program.CaptionColor;
            labelSubValue1.Visible = false;

            labelSubValue2.BackColor = Program.BackgroundColor;
            labelSubValue2.ForeColor = Program.CaptionColor;
            labelSubValue2.Visible = false;

            labelSubValue3.BackColor = Program.BackgroundColor;
            labelSubValue3.ForeColor = Program.CaptionColor;
            labelSubValue3.Visible = false;

            // The main caption is always visible, so only its color is set here; its text comes
            // from the chosen case.
            labelCaption.ForeColor = Program.CaptionColor;

            // Row captions start hidden; a case that fills fewer than three rows leaves the
            // remaining captions hidden.
            labelSubCaption1.ForeColor = Program.CaptionColor;
            labelSubCaption1.Visible = false;

            labelSubCaption2.ForeColor = Program.CaptionColor;
            labelSubCaption2.Visible = false;

            labelSubCaption3.ForeColor = Program.CaptionColor;
            labelSubCaption3.Visible = false;

            #endregion

            // The owning main form is stored before the switch, ahead of any case code.
            frmMain = frmMainForm;
            // FormCounter is a static field on FormMain, increased once for each FormScale that is
            // constructed.
            FormMain.FormCounter++;             // one Form more

            // FormVersion holds the page choice and is the selector of the switch below.
            FormVersion = ScaleVersion;

            // ActiveUserLevel is assigned before the switch, so it already holds the caller's
            // level when cases call CheckSetUserLevel.
            ActiveUserLevel = UserLevel;

            // Default fonts come from the Program.drawFont_Reg array by index; they are set before
            // the switch so any font a case assigns to the same label overrides them.
            labelCaption.Font = Program.drawFont_Reg[4];

            labelSubCaption1.Font = Program.drawFont_Reg[3];
            labelSubCaption2.Font = Program.drawFont_Reg[3];
            labelSubCaption3.Font = Program.drawFont_Reg[3];

            // Value labels default to drawFont_Reg[6]; many cases swap in a smaller or different
            // font for longer text, while cases that set no font keep this one.
            labelSubValue1.Font = Program.drawFont_Reg[6];
            labelSubValue2.Font = Program.drawFont_Reg[6];
            labelSubValue3.Font = Program.drawFont_Reg[6];

            // Each case sets the main caption and then, row by row, the caption, the value label
            // and the buttons that row needs; rows a case does not touch stay hidden from the
            // setup above.
            switch (FormVersion)
            {
                // One row: the trigger index, edited with the row 1 buttons.
                case FormScaleSetting.ActiveTrigger:

                    labelCaption.Text = StringRes.Get("TriggerSelection");

                    labelSubCaption1.Text = StringRes.Get(Settings.TriggerIndex_Name);
                    labelSubCaption1.Visible = true;
                    // TriggerIndexSav is a working copy of the stored index; the label shows it
                    // with format "0", so 3 is shown as "3".
                    TriggerIndexSav = Settings.TriggerIndex;
                    labelSubValue1.Text = TriggerIndexSav.ToString("0");
                    labelSubValue1.Visible = true;

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;


                    // Called last in the case, after the buttons were made visible.
                    CheckSetUserLevel();

                    break;

                // Two rows: speaker volume and audio mode.
                case FormScaleSetting.Audio:

                    labelCaption.Text = StringRes.Get("Audio");

                    labelSubCaption1.Text = StringRes.Get(Settings.VolumeRC_Name);
                    labelSubCaption1.Visible = true;
                    // VolumeRCSav holds the working volume; ToString with no format prints it as a
                    // plain number.
                    VolumeRCSav = Settings.VolumeRC;
                    labelSubValue1.Text = VolumeRCSav.ToString();
                    labelSubValue1.Visible = true;

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    // Opening the Audio page sets the shared AudioSettingsActive flag and calls
                    // PWM_Audio_Stop; this is the only case in this constructor that touches
                    // either.
                    Program.AudioSettingsActive = true;
                    AudioAlarm.PWM_Audio_Stop();

                    labelSubCaption2.Text = StringRes.Get(Settings.AudioMode_Name);
                    labelSubCaption2.Visible = true;
                    // Bold font replaces the default size-6 font so the mode text fits.
                    labelSubValue2.Font = Program.drawFont_Bold[1];
                    AudioModeSav = Settings.AudioMode;
                    // The stored mode is cast to AudioAlarm.AudioAlarmStates and its member name
                    // is used as the StringRes key; a value that is not a defined member turns
                    // into its digits, so 9 would be looked up as "9".
                    labelSubValue2.Text = StringRes.Get(((AudioAlarm.AudioAlarmStates)AudioModeSav).ToString());
                    labelSubValue2.Visible = true;
                    buttonSub2Left.Visible = true;
                    buttonSub2Right.Visible = true;


                    CheckSetUserLevel();

                    break;

                // One row showing brightness in steps of ten percent.
                case FormScaleSetting.Brightness:

                    labelCaption.Text = StringRes.Get("Brightness");

                    labelSubCaption1.Text = StringRes.Get(Settings.BackLightLevel_Name);
                    labelSubCaption1.Visible = true;

                    // Smaller font than the default for the percent value.
                    labelSubValue1.Font = Program.drawFont_Reg[4];
                    // Dividing by 10 and casting to byte drops the ones digit: a stored 57 gives
                    // 5, shown as "50"; 100 gives 10, shown as "100".
                    BrightnessPrzSav_d10 = (byte)(Settings.BackLightLevel_Prz / 10);
                    labelSubValue1.Text = string.Format("{0}", BrightnessPrzSav_d10 * 10);
                    labelSubValue1.Visible = true;

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    CheckSetUserLevel();

                    break;

                // Two on/off style rows; the highlighted button marks which of the two states is
                // active.
                case FormScaleSetting.Graph_view:

                    labelCaption.Text = StringRes.Get("LeakrateView");

                    // Row 1 picks the graph style: the Qt graph maps to the left button, the bar
                    // display to the right button.
                    labelSubCaption1.Text = StringRes.Get(Settings.Q_t_graph_Name);              // for Q / for X
                    labelSubCaption1.Visible = true;
                    // The shown texts "Qt" and "Bar" are literals, not StringRes lookups, so they
                    // are not translated.
                    if (Settings.Q_t_graph)
                    {
                        labelSubValue1.Text = "Qt";
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                    }
                    else
                    {
                        labelSubValue1.Text = "Bar";
                        HighlightButtonSubRight(ParaRow.ROW_1);
                    }

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    // Row 2: Off maps to the left button and On to the right, the same pairing
                    // used by the Messages, PeakHold, Recorder on/off, Scale AutoScale and Zero
                    // rows.
                    labelSubCaption2.Text = StringRes.Get(Settings.GraphShowValue_Name);        // show received value
                    labelSubCaption2.Visible = true;
                    if (!Settings.GraphShowValue)
                    {
                        labelSubValue2.Text = "Off";
                        HighlightButtonSubLeft(ParaRow.ROW_2);
                    }
                    else
                    {
                        labelSubValue2.Text = "On";
                        HighlightButtonSubRight(ParaRow.ROW_2);
                    }

                    buttonSub2Left.Visible = true;
                    buttonSub2Right.Visible = true;


                    CheckSetUserLevel();

                    break;

                // One row for the display language; the caption key is the fixed
                // "Language_english".
                case FormScaleSetting.Language:

                    labelCaption.Text = StringRes.Get("Language_english");

                    // The row caption is looked up by Settings.Language_Name, while the main
                    // caption above uses a fixed key.
                    labelSubCaption1.Text = StringRes.Get(Settings.Language_Name);              // language
                    labelSubCaption1.Visible = true;
                    // Index 1 stays selected if no entry matches; in that case the label text and
                    // font are not changed here and keep their designer values.
                    LanguageIndexSav = 1;   // english as default
                    // Linear search of the short language codes against Settings.Language; the
                    // first equal entry wins and the break stops the loop.
                    for (int i = 0; i < Program.language_string_short.Length; i++)
                    {
                        if (Settings.Language == Program.language_string_short[i])
                        {
                            LanguageIndexSav = i;
                            labelSubValue1.Text = Program.language_string[i];
                            // Entries with code "zh" or "ja" get Program.FontAsian, every other
                            // match gets the first Latin font.
                            if (Program.language_string_short[LanguageIndexSav] == "zh" || Program.language_string_short[LanguageIndexSav] == "ja")
                                labelSubValue1.Font = Program.FontAsian;
                            else
                                labelSubValue1.Font = Program.drawFont_Reg_Latin[1];
                            break;
                        }
                    }
                    // The label is made visible even when no entry matched.
                    labelSubValue1.Visible = true;

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;


                    CheckSetUserLevel();

                    break;

                // Three rows: the high limit in decades, a display-only middle row, and the low
                // limit in decades.
                case FormScaleSetting.LimitDSP:

                    labelCaption.Text = StringRes.Get("LimitsDisplay");

                    labelSubCaption1.Text = StringRes.Get(Settings.HighLimitDecade_Name);             // high limit
                    labelSubCaption1.Visible = true;
                    // LimitHighStart keeps the value on entry while LimitHighSav is the working
                    // copy, so both start equal.
                    LimitHighSav = Settings.HighLimitDecade;
                    LimitHighStart = LimitHighSav;
                    // The number is followed by the singular or plural StringRes word: 1 gives "1
                    // " plus "Decade", 3 gives "3 " plus "Decades".
                    labelSubValue1.Text = string.Format("{0:D} ", LimitHighSav) + ((LimitHighSav == 1) ? StringRes.Get("Decade") : StringRes.Get("Decades"));
                    labelSubValue1.Font = Program.drawFont_Reg[1];
                    labelSubValue1.Visible = true;

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    // The middle row reuses the "LimitsDisplay" key as its caption and has no
                    // buttons.
                    labelSubCaption2.Text = StringRes.Get("LimitsDisplay");                 // limits display between
                    labelSubCaption2.Visible = true;
                    // The middle value label is moved to x 3 and widened to 234 pixels, keeping
                    // its height, to hold a longer text; it starts as the "- - -" placeholder.
                    labelSubValue2.Location = new System.Drawing.Point(3, labelSubValue2.Location.Y);
                    labelSubValue2.Size = new System.Drawing.Size(234, labelSubValue2.Size.Height);
                    labelSubValue2.Text = "- - -";
                    labelSubValue2.Font = Program.drawFont_Reg[1];
                    labelSubValue2.Visible = true;

                    labelSubCaption3.Text = StringRes.Get(Settings.LowLimitDecade_Name);            // low limit
                    labelSubCaption3.Visible = true;
                    // The low limit follows the same pattern as the high limit, with LimitLowStart
                    // keeping the entry value.
                    LimitLowSav = Settings.LowLimitDecade;
                    LimitLowStart = LimitLowSav;
                    // Same singular or plural rule as the high limit row.
                    labelSubValue3.Text = string.Format("{0:D} ", LimitLowSav) + ((LimitLowSav == 1) ? StringRes.Get("Decade") : StringRes.Get("Decades"));
                    labelSubValue3.Font = Program.drawFont_Reg[1];
                    labelSubValue3.Visible = true;

                    buttonSub3Left.Visible = true;
                    buttonSub3Right.Visible = true;


                    CheckSetUserLevel();

                    // This case both calls CheckSetUserLevel and enables timerUpdate; the middle
                    // row keeps its placeholder until something updates it.
                    timerUpdate.Enabled = true;

                    break;

                // Three on/off rows for warnings, calibration requests and calibration notes.
                case FormScaleSetting.Messages:

                    labelCaption.Text = StringRes.Get("Messages");

                    labelSubCaption1.Text = StringRes.Get(Settings.ShowWarnings_Name);          // show warnings
                    labelSubCaption1.Visible = true;
                    // Off maps to left and On to right; the texts "Off" and "On" are literals.
                    if (!Settings.ShowWarnings)
                    {
                        labelSubValue1.Text = "Off";
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                    }
                    else
                    {
                        labelSubValue1.Text = "On";
                        HighlightButtonSubRight(ParaRow.ROW_1);
                    }

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    // Row 2 follows the same Off-left, On-right rule for the calibration request
                    // setting.
                    labelSubCaption2.Text = StringRes.Get(Settings.ShowCalRequest_Name);        // show Cal request
                    labelSubCaption2.Visible = true;
                    if (!Settings.ShowCalRequest)
                    {
                        labelSubValue2.Text = "Off";
                        HighlightButtonSubLeft(ParaRow.ROW_2);
                    }
                    else
                    {
                        labelSubValue2.Text = "On";
                        HighlightButtonSubRight(ParaRow.ROW_2);
                    }

                    buttonSub2Left.Visible = true;
                    buttonSub2Right.Visible = true;

                    // Row 3, same rule for the calibration note setting.
                    labelSubCaption3.Text = StringRes.Get(Settings.ShowCalNote_Name);           // show Cal note
                    labelSubCaption3.Visible = true;
                    if (!Settings.ShowCalNote)
                    {
                        labelSubValue3.Text = "Off";
                        HighlightButtonSubLeft(ParaRow.ROW_3);
                    }
                    else
                    {
                        labelSubValue3.Text = "On";
                        HighlightButtonSubRight(ParaRow.ROW_3);
                    }

                    buttonSub3Left.Visible = true;
                    buttonSub3Right.Visible = true;


                    CheckSetUserLevel();

                    break;

                // Two rows: peak hold on/off and the hold time.
                case FormScaleSetting.PeakHold:

                    labelCaption.Text = StringRes.Get("PeakHold");

                    labelSubCaption1.Text = StringRes.Get(Settings.PeakHoldMode_Name);          // mode
                    labelSubCaption1.Visible = true;
                    // Off maps to left, On to right.
                    if (!Settings.PeakHoldMode)
                    {
                        labelSubValue1.Text = "Off";
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                    }
                    else
                    {
                        labelSubValue1.Text = "On";
                        HighlightButtonSubRight(ParaRow.ROW_1);
                    }

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    labelSubCaption2.Text = StringRes.Get(Settings.PeakHoldTime_Name);          // time
                    labelSubCaption2.Visible = true;

                    // PeakHoldTimeSav is the working copy of the stored time.
                    PeakHoldTimeSav = Settings.PeakHoldTime;

                    labelSubValue2.Font = Program.drawFont_Reg[3];
                    // Format "{0:D} s" prints the integer and a seconds suffix, so 5 is shown as
                    // "5 s".
                    labelSubValue2.Text = string.Format("{0:D} s", PeakHoldTimeSav);
                    labelSubValue2.Visible = true;

                    buttonSub2Left.Visible = true;
                    buttonSub2Right.Visible = true;


                    CheckSetUserLevel();

                    break;

                // One row choosing the backlight off time from a fixed table.
                case FormScaleSetting.Power:

                    labelCaption.Text = StringRes.Get("Power");

                    // The row caption is looked up by name from Settings like the other local
                    // pages.
                    labelSubCaption1.Text = StringRes.Get(Settings.BacklightOffTime_Name);          // backlight off time
                    labelSubCaption1.Visible = true;

                    // Picks the first table entry that is at least the stored time, so a stored
                    // time between two entries rounds up: with entries 30 and 60, a stored 45
                    // selects the 60 entry. If the stored time exceeds every entry,
                    // TimeTableBacklightIndexSav keeps whatever value it held before.
                    for (int i = 0; i < Program.time_values_backlight.Length; i++)
                    {
                        if (Settings.BacklightOffTime <= Program.time_values_backlight[i])
                        {
                            TimeTableBacklightIndexSav = i;
                            break;
                        }
                    }

                    labelSubValue1.Font = Program.drawFont_Reg[4];
                    // The shown text comes from the string table at the same index as the chosen
                    // value entry.
                    labelSubValue1.Text = Program.time_values_backlight_string[TimeTableBacklightIndexSav];
                    labelSubValue1.Visible = true;

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;


                    CheckSetUserLevel();

                    break;

                // Three rows: recorder on/off, record interval and storage location.
                case FormScaleSetting.Recorder:

                    labelCaption.Text = StringRes.Get("Recorder");

                    labelSubCaption1.Text = StringRes.Get(Settings.RecordData_Name);        // recorder on/off
                    labelSubCaption1.Visible = true;
                    // Off maps to left, On to right.
                    if (!Settings.RecordData)
                    {
                        labelSubValue1.Text = "Off";
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                    }
                    else
                    {
                        labelSubValue1.Text = "On";
                        HighlightButtonSubRight(ParaRow.ROW_1);
                    }

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    labelSubCaption2.Text = StringRes.Get(Settings.RecordInterval_Name);    // time
                    labelSubCaption2.Visible = true;

                    // Bold size-3 font for the interval text.
                    labelSubValue2.Font = Program.drawFont_Bold[3];
                    // get Recorder value...
                    for (int i = 0; i < Program.time_interval.Length; i++)
                    {
                        // Same round-up search as the backlight table: the first interval entry
                        // not smaller than the stored interval wins; if none qualifies,
                        // TimeIntervalIndexSav keeps its earlier value.
                        if (Settings.RecordInterval <= Program.time_interval[i])
                        {
                            TimeIntervalIndexSav = i;
                            break;
                        }
                    }
                    // The interval text comes from the matching index of the interval string
                    // table.
                    labelSubValue2.Text = Program.time_interval_string[TimeIntervalIndexSav];
                    labelSubValue2.Visible = true;

                    buttonSub2Left.Visible = true;
                    buttonSub2Right.Visible = true;

                    labelSubCaption3.Text = StringRes.Get(Settings.MemoryLocationUSB_Name);         // USB memory
                    labelSubCaption3.Visible = true;
                    // Here the true value takes the left button: USB maps to left, internal memory
                    // "INT" to right.
                    if (Settings.MemoryLocationUSB)
                    {
                        labelSubValue3.Text = "USB";
                        HighlightButtonSubLeft(ParaRow.ROW_3);
                    }
                    else
                    {
                        labelSubValue3.Text = "INT";
                        HighlightButtonSubRight(ParaRow.ROW_3);
                    }

                    buttonSub3Left.Visible = true;
                    buttonSub3Right.Visible = true;


                    CheckSetUserLevel();

                    break;

                // Three rows for the Q(t) axis: linear or log scale, number of decades, and auto
                // scale.
                case FormScaleSetting.Scale:

                    labelCaption.Text = StringRes.Get("Q_t_axis");

                    labelSubCaption1.Text = StringRes.Get(Settings.LogOrdinateScale_Name);     // ordinate scale
                    labelSubCaption1.Visible = true;
                    labelSubValue1.Font = Program.drawFont_Reg[4];
                    // Linear maps to left and log to right; both texts are literals.
                    if (!Settings.LogOrdinateScale)
                    {
                        labelSubValue1.Text = "LIN";
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                    }
                    else
                    {
                        labelSubValue1.Text = "LOG";
                        HighlightButtonSubRight(ParaRow.ROW_1);
                    }

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    labelSubCaption2.Text = StringRes.Get(Settings.DecadeCnt_Name);    // number of decades displayed
                    labelSubCaption2.Visible = true;
                    // DecadeCounterSav is the working copy, shown with format "0".
                    DecadeCounterSav = Settings.DecadeCnt;
                    labelSubValue2.Text = DecadeCounterSav.ToString("0");
                    labelSubValue2.Visible = true;

                    buttonSub2Left.Visible = true;
                    buttonSub2Right.Visible = true;

                    labelSubCaption3.Text = StringRes.Get(Settings.AutoScale_Name);         // AutoScale
                    labelSubCaption3.Visible = true;
                    labelSubValue3.Font = Program.drawFont_Reg[3];
                    // The test is written On-first, yet the mapping is the same as other on/off
                    // rows: On highlights the right button, Off the left.
                    if (Settings.AutoScale)
                    {
                        labelSubValue3.Text = "On";
                        HighlightButtonSubRight(ParaRow.ROW_3);
                    }
                    else
                    {
                        labelSubValue3.Text = "Off";
                        HighlightButtonSubLeft(ParaRow.ROW_3);
                    }

                    buttonSub3Left.Visible = true;
                    buttonSub3Right.Visible = true;


                    CheckSetUserLevel();

                    break;

                // One row for the time axis base, shown from a string table.
                case FormScaleSetting.TimeBase:

                    labelCaption.Text = StringRes.Get("Time_axis");

                    labelSubCaption1.Text = StringRes.Get(Settings.TimeBase_Name);          // timebase
                    labelSubCaption1.Visible = true;
                    // A Latin font from the second slot of the Latin font array is used for the
                    // time base text.
                    labelSubValue1.Font = Program.drawFont_Reg_Latin[2];

                    // Get TimeBase value
                    TimeBaseIndexSav = Settings.TimeBase;
                    // Clamps an out-of-range stored index to the last table entry before indexing:
                    // with six entries a stored 9 becomes 5, while 3 stays 3.
                    if (Convert.ToInt32(TimeBaseIndexSav) > Program.time_base_string.Length - 1)
                        TimeBaseIndexSav = Convert.ToByte(Program.time_base_string.Length - 1);
                    labelSubValue1.Text = Program.time_base_string[TimeBaseIndexSav];
                    labelSubValue1.Visible = true;

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;


                    CheckSetUserLevel();

                    break;

                // Up to three rows for displayed units: vacuum leak rate, sniffer leak rate and
                // pressure.
                case FormScaleSetting.UnitsDisp:

                    labelCaption.Text = StringRes.Get("UnitsDisplay");

                    labelSubCaption1.Text = StringRes.Get(Settings.LeakUnitDispVAC_Name);       // leakrate unit vac
                    labelSubCaption1.Visible = true;
                    labelSubValue1.Font = Program.drawFont_Reg_Latin[1];

                    LeakUnitSavVAC = Settings.LeakUnitDispVAC;
                    // The vacuum leak rate unit text comes from CalculateUnit.GetLeakUnitString
                    // for the stored unit.
                    labelSubValue1.Text = CalculateUnit.GetLeakUnitString(LeakUnitSavVAC);
                    labelSubValue1.Visible = true;

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    // The sniffer row appears only on devices that are neither SlimFast nor Accu,
                    // and then only if the device is not a Zenridor or is a Zenridor with
                    // sniffing; a plain Zenridor hides row 2.
                    if (!Param.IsSlimFast && !Param.IsAccu)
                    {
                        if (!Param.IsZenridor || Param.IsZenridorWithSniff)
                        {
                            labelSubCaption2.Text = StringRes.Get(Settings.LeakUnitDispSNIF_Name);       // leakrate unit sniff
                            labelSubCaption2.Visible = true;
                            labelSubValue2.Font = Program.drawFont_Reg_Latin[1];

                            // LeakUnitSavSNIF is only assigned when the sniffer row is shown.
                            LeakUnitSavSNIF = Settings.LeakUnitDispSNIF;
                            labelSubValue2.Text = CalculateUnit.GetLeakUnitString(LeakUnitSavSNIF);
                            labelSubValue2.Visible = true;

                            buttonSub2Left.Visible = true;
                            buttonSub2Right.Visible = true;
                        }
                    }

                    labelSubCaption3.Text = StringRes.Get(Settings.PressureUnitDisp_Name);      // pressure unit
                    labelSubCaption3.Visible = true;
                    labelSubValue3.Font = Program.drawFont_Reg_Latin[1];

                    // PressureUnitSav indexes CalculateUnit.PressureUnitString directly to get the
                    // shown text.
                    PressureUnitSav = Settings.PressureUnitDisp;
                    labelSubValue3.Text = CalculateUnit.PressureUnitString[PressureUnitSav];
                    labelSubValue3.Visible = true;

                    buttonSub3Left.Visible = true;
                    buttonSub3Right.Visible = true;

                    // Queues a READ_VALUE command in FAST mode for each unit parameter marked
                    // readable; the labels already show the Settings values, so unreadable
                    // parameters are simply skipped.
                    if (Param.LeakUnitVac.bReadable)
                        FormMain.WriteCommand2Queue(Param.LeakUnitVac.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.FAST);
                    if (Param.LeakUnitSnif.bReadable)
                        FormMain.WriteCommand2Queue(Param.LeakUnitSnif.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.FAST);
                    if (Param.PressureUnit.bReadable)
                        FormMain.WriteCommand2Queue(Param.PressureUnit.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.FAST);


                    CheckSetUserLevel();

                    break;

                // Three rows, one error and warning information level each for the user, service
                // and development levels.
                case FormScaleSetting.Warnings:

                    labelCaption.Text = StringRes.Get("ERR_WRN_level");

                    labelSubCaption1.Text = StringRes.Get(Settings.ErrorInfoLevel0_Name);       // warnings user level
                    labelSubCaption1.Visible = true;
                    labelSubValue1.Font = Program.drawFont_Reg[1];

                    ErrorInfoUser0Sav = Settings.ErrorInfoLevel0;
                    // Same enum-name lookup as the audio mode: the stored value is cast to
                    // FormMain.ErrorInfoLevel and its name is used as the StringRes key.
                    labelSubValue1.Text = StringRes.Get(((FormMain.ErrorInfoLevel)ErrorInfoUser0Sav).ToString());
                    labelSubValue1.Visible = true;

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    labelSubCaption2.Text = StringRes.Get(Settings.ErrorInfoLevel1_Name);       // warnings service level
                    labelSubCaption2.Visible = true;
                    labelSubValue2.Font = Program.drawFont_Reg[1];

                    // Row 2 repeats the pattern with the second stored level.
                    ErrorInfoUser1Sav = Settings.ErrorInfoLevel1;
                    labelSubValue2.Text = StringRes.Get(((FormMain.ErrorInfoLevel)ErrorInfoUser1Sav).ToString());
                    labelSubValue2.Visible = true;

                    buttonSub2Left.Visible = true;
                    buttonSub2Right.Visible = true;

                    labelSubCaption3.Text = StringRes.Get(Settings.ErrorInfoLevel2_Name);       // warnings development level
                    labelSubCaption3.Visible = true;
                    labelSubValue3.Font = Program.drawFont_Reg[1];

                    // Row 3 repeats the pattern with the third stored level.
                    ErrorInfoUser2Sav = Settings.ErrorInfoLevel2;
                    labelSubValue3.Text = StringRes.Get(((FormMain.ErrorInfoLevel)ErrorInfoUser2Sav).ToString());
                    labelSubValue3.Visible = true;

                    buttonSub3Left.Visible = true;
                    buttonSub3Right.Visible = true;


                    CheckSetUserLevel();

                    break;

                // One row for the volume unit, shown from CalculateUnit.VolumeUnitString at the
                // stored index.
                case FormScaleSetting.VolumeUnitDisp:

                    labelCaption.Text = StringRes.Get("VolumeUnit");

                    labelSubCaption1.Text = StringRes.Get(Settings.VolumeUnitDisp_Name);       // volume unit
                    labelSubCaption1.Visible = true;
                    labelSubValue1.Font = Program.drawFont_Reg_Latin[1];

                    VolumeUnitSav = Settings.VolumeUnitDisp;
                    labelSubValue1.Text = CalculateUnit.VolumeUnitString[VolumeUnitSav];
                    labelSubValue1.Visible = true;

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;


                    CheckSetUserLevel();

                    break;

                // One row showing the operating hours with only a right button; the captions here
                // are literal English text, not StringRes lookups.
                case FormScaleSetting.ResetSetup:

                    labelCaption.Text = "Reset";

                    labelSubCaption1.Text = "Operating hours RC";
                    labelSubCaption1.Visible = true;
                    labelSubValue1.Font = Program.drawFont_Reg_Latin[1];
                    // The stored count is divided by 10 and shown with one decimal and an "h"
                    // suffix, so 1234 is shown as "123.4h".
                    labelSubValue1.Text = string.Format("{0:F1}h", (float)Settings.OperationHour / 10.0F);
                    labelSubValue1.Visible = true;

                    buttonSub1Right.Visible = true;       // reset


                    CheckSetUserLevel();

                    break;

                // Three reset rows, each with only a right button and no value label.
                case FormScaleSetting.ResetUser:

                    labelCaption.Text = StringRes.Get("Reset");

                    labelSubCaption1.Text = StringRes.Get("Control_unit_settings");
                    labelSubCaption1.Visible = true;
                    buttonSub1Right.Visible = true;       // reset

                    labelSubCaption2.Text = StringRes.Get("MSB_settings");
                    labelSubCaption2.Visible = true;
                    // CompatibilityMode is read when this page opens, even though the page shows
                    // no value for it.
                    FormMain.ReadParameterWithNotification(Param.CompatibilityMode);

                    buttonSub2Right.Visible = true;

                    labelSubCaption3.Text = StringRes.Get("Control_unit_access");
                    labelSubCaption3.Visible = true;

                    buttonSub3Right.Visible = true;


                    CheckSetUserLevel();

                    break;

                // Two reset rows with literal captions, each with only a right button.
                case FormScaleSetting.ResetHistory:

                    labelCaption.Text = "Reset";

                    labelSubCaption1.Text = "Error/warnings history";
                    labelSubCaption1.Visible = true;

                    buttonSub1Right.Visible = true;       // reset
                    labelSubCaption2.Text = "CAL history";
                    labelSubCaption2.Visible = true;

                    buttonSub2Right.Visible = true;


                    CheckSetUserLevel();

                    break;

                // One reset row with a literal caption and only a right button.
                case FormScaleSetting.ResetOpHours:

                    labelCaption.Text = "Reset";

                    labelSubCaption1.Text = "Cathodes operating hours";
                    labelSubCaption1.Visible = true;

                    buttonSub1Right.Visible = true;       // reset


                    CheckSetUserLevel();

                    break;

                // One reset row with a literal caption and only a right button.
                case FormScaleSetting.ResetGlobal:

                    labelCaption.Text = "Reset";

                    labelSubCaption1.Text = "Global reset";
                    labelSubCaption1.Visible = true;

                    buttonSub1Right.Visible = true;       // reset


                    CheckSetUserLevel();

                    break;

                // One row with a literal caption and only a right button; the main caption also
                // reads "Reset".
                case FormScaleSetting.SetAQmodeID:

                    labelCaption.Text = "Reset";

                    labelSubCaption1.Text = "ID for AQ-Mode";
                    labelSubCaption1.Visible = true;

                    buttonSub1Right.Visible = true;       // reset

                    CheckSetUserLevel();

                    break;

                // One row with both buttons and no value label; the main caption is a literal. It
                // reads two sniffer probe parameters, enables timerUpdate and does not call
                // CheckSetUserLevel.
                case FormScaleSetting.SLXLBit:

                    labelCaption.Text = "Sniffer probe type";

                    labelSubCaption1.Text = StringRes.Get("SLXLBit_english");
                    labelSubCaption1.Visible = true;

                    FormMain.ReadParameterWithNotification(Param.SWVersionSnifferProbe);
                    FormMain.ReadParameterWithNotification(Param.SetXLBit);

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // Three rows: amplifier control location, amplifier range and preamplifier
                // voltage; only the first two are read here.
                case FormScaleSetting.AmplifierService:

                    labelCaption.Text = StringRes.Get("AmplifierRange");

                    labelSubCaption1.Text = StringRes.Get(Param.AmplifierControlLocation.Name);
                    labelSubCaption1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.AmplifierControlLocation);

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    labelSubCaption2.Text = StringRes.Get(Param.AmplifierRange.Name);
                    labelSubCaption2.Visible = true;
                    labelSubValue2.Text = "---";
                    labelSubValue2.Font = Program.drawFont_Reg[1];
                    labelSubValue2.Visible = true;
                    // The range value label keeps "---" after this read request.
                    FormMain.ReadParameterWithNotification(Param.AmplifierRange);

                    buttonSub2Left.Visible = true;
                    buttonSub2Right.Visible = true;

                    labelSubCaption3.Text = "Preamplifier Voltage";
                    labelSubCaption3.Visible = true;
                    labelSubValue3.Text = "---";
                    labelSubValue3.Font = Program.drawFont_Reg[3];
                    // The third value label gets an absolute position of 60, 210 and a size of 120
                    // by 45, unlike most other relayouts, which are relative to the current
                    // layout.
                    labelSubValue3.Location = new System.Drawing.Point(60, 210);
                    labelSubValue3.Size = new System.Drawing.Size(120, 45);
                    labelSubValue3.Visible = true;

                    // bCyclicUpdateEnabled is set to false here and in MassTune; no other case in
                    // this constructor assigns it.
                    bCyclicUpdateEnabled = false;

                    timerUpdate.Enabled = true;

                    break;

                // Three rows: mass, anode voltage and preamplifier voltage.
                case FormScaleSetting.MassTune:

                    labelCaption.Text = StringRes.Get("MassTune_english");

                    labelSubCaption1.Text = StringRes.Get(Param.Mass.Name);
                    labelSubCaption1.Visible = true;
                    labelSubValue1.Text = "---";
                    // Zenridor devices get the smaller size-3 font for the mass value, other
                    // devices size 4.
                    if (Param.IsZenridor)
                        labelSubValue1.Font = Program.drawFont_Reg[3];
                    else
                        labelSubValue1.Font = Program.drawFont_Reg[4];
                    labelSubValue1.Visible = true;
                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.Mass);

                    labelSubCaption2.Text = StringRes.Get("AnodeVolt");
                    labelSubCaption2.Visible = true;
                    labelSubValue2.Text = "---";
                    if (Param.IsZenridor) labelSubValue2.Font = Program.drawFont_Reg[3]; else labelSubValue2.Font = Program.drawFont_Reg[4];
                    labelSubValue2.Visible = true;
                    buttonSub2Left.Visible = true;
                    buttonSub2Right.Visible = true;
                    // Reads only the anode voltage parameters whose bConsistent flag is set, up to
                    // six requests for the single anode voltage row.
                    if (Param.AnodeVoltageM2.bConsistent)
                        FormMain.ReadParameterWithNotification(Param.AnodeVoltageM2);
                    if (Param.AnodeVoltageM3.bConsistent)
                        FormMain.ReadParameterWithNotification(Param.AnodeVoltageM3);
                    if (Param.AnodeVoltageM4.bConsistent)
                        FormMain.ReadParameterWithNotification(Param.AnodeVoltageM4);
                    if (Param.AnodeVoltageMassA.bConsistent)
                        FormMain.ReadParameterWithNotification(Param.AnodeVoltageMassA);
                    if (Param.AnodeVoltageMassB.bConsistent)
                        FormMain.ReadParameterWithNotification(Param.AnodeVoltageMassB);
                    if (Param.AnodeVoltageMassC.bConsistent)
                        FormMain.ReadParameterWithNotification(Param.AnodeVoltageMassC);

                    // Same fixed placement of the preamplifier voltage label as in
                    // AmplifierService.
                    labelSubCaption3.Text = "Preamplifier Voltage";
                    labelSubCaption3.Visible = true;
                    labelSubValue3.Text = "---";
                    labelSubValue3.Font = Program.drawFont_Reg[3];
                    labelSubValue3.Location = new System.Drawing.Point(60, 210);
                    labelSubValue3.Size = new System.Drawing.Size(120, 45);
                    labelSubValue3.Visible = true;

                    bCyclicUpdateEnabled = false;

                    timerUpdate.Enabled = true;

                    break;

                // Two rows: measurement time with both buttons and recommended time with only a
                // right button. This case neither enables timerUpdate nor calls CheckSetUserLevel.
                case FormScaleSetting.Assistant:

                    labelCaption.Text = StringRes.Get("Assistant");

                    labelSubCaption1.Text = StringRes.Get("MeasurementTimeACCU");
                    labelSubCaption1.Visible = true;
                    labelSubValue1.Text = "---";
                    labelSubValue1.Font = Program.drawFont_Reg[4];
                    labelSubValue1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.MeasurementTime);

                    buttonSub1Right.Visible = true;
                    buttonSub1Left.Visible = true;

                    labelSubCaption2.Text = StringRes.Get("RecommendedTime");
                    labelSubCaption2.Visible = true;
                    labelSubValue2.Text = "---";
                    labelSubValue2.Font = Program.drawFont_Reg[4];
                    labelSubValue2.Visible = true;

                    buttonSub2Right.Visible = true;

                    break;

                // Row 1 selects the active equivalence gas; rows 2 and 3 are turned into wide
                // left-aligned text areas for its details.
                case FormScaleSetting.ActiveEquiGas:

                    labelCaption.Text = StringRes.Get("EquiGasSelection");

                    labelSubCaption1.Text = StringRes.Get(Settings.EquivalenceGasIndex_Name);             // active equivalence gas
                    labelSubCaption1.Visible = true;
                    // ActiveEquiGasIndex starts at the stored index while ActiveEquiGasIndexOld
                    // starts at 127 instead of that index, and the out-of-range flag is cleared.
                    ActiveEquiGasIndex = Settings.EquivalenceGasIndex;
                    ActiveEquiGasIndexOld = 127;
                    EquiParaOutOfRange = false;
                    labelSubValue1.Text = "- - -";
                    labelSubValue1.Font = Program.drawFont_Bold[1];
                    labelSubValue1.Visible = true;

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    // Mass, the sniffer equivalence gas factor and the molar mass are queued only
                    // together, when both the factor and the molar mass parameters are readable;
                    // otherwise no read is queued.
                    if (Param.EquivalenceGasFactorSNIF.bReadable && Param.MolarMassEquivalenceGas.bReadable)
                    {
                        FormMain.WriteCommand2Queue(Param.Mass.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.FAST);
                        FormMain.WriteCommand2Queue(Param.EquivalenceGasFactorSNIF.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.FAST);
                        FormMain.WriteCommand2Queue(Param.MolarMassEquivalenceGas.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.FAST);
                    }

                    labelSubCaption2.Text = "- - -";
                    labelSubCaption2.Visible = true;
                    // The row 2 value label is moved to x 7, widened to 230 and made 10 pixels
                    // shorter, with top-left text alignment.
                    labelSubValue2.Location = new System.Drawing.Point(7, labelSubValue2.Location.Y);
                    labelSubValue2.Size = new System.Drawing.Size(230, labelSubValue2.Size.Height - 10);
                    labelSubValue2.TextAlign = ContentAlignment.TopLeft;
                    labelSubValue2.Font = Program.drawFont_Reg[1];
                    labelSubValue2.Text = "- - -";
                    labelSubValue2.Visible = true;

                    labelSubCaption3.Location = new System.Drawing.Point(7, labelSubCaption3.Location.Y - 10);
                    labelSubCaption3.Size = new System.Drawing.Size(230, labelSubValue2.Size.Height);
                    labelSubCaption3.TextAlign = ContentAlignment.TopLeft;
                    labelSubCaption3.Font = Program.drawFont_Reg[1];
                    labelSubCaption3.Text = "- - -";
                    labelSubCaption3.Visible = true;
                    // The row 3 value label moves 10 pixels down and also takes the reduced
                    // labelSubValue2 height.
                    labelSubValue3.Location = new System.Drawing.Point(7, labelSubValue3.Location.Y + 10);
                    labelSubValue3.Size = new System.Drawing.Size(230, labelSubValue2.Size.Height);
                    labelSubValue3.TextAlign = ContentAlignment.TopLeft;
                    labelSubValue3.Font = Program.drawFont_Reg[1];
                    labelSubValue3.Text = "- - -";
                    labelSubValue3.Visible = true;


                    CheckSetUserLevel();

                    // This case both calls CheckSetUserLevel and enables timerUpdate.
                    timerUpdate.Enabled = true;

                    break;

                // Same three-row layout as ActiveEquiGas, used to browse the gas list rather than
                // the active gas.
                case FormScaleSetting.EquiGasListConfig:

                    labelCaption.Text = StringRes.Get("EquiGasListConfig");

                    labelSubCaption1.Text = StringRes.Get(Settings.EquivalenceGasIndex_Name);             // active equivalence gas
                    labelSubCaption1.Visible = true;
                    // Browsing starts at index 0 and the Old copy at 255, and no parameter reads
                    // are queued by this case.
                    EquiGasIndexSav = 0;
                    EquiGasIndexSavOld = 255;
                    EquiParaOutOfRange = false;
                    labelSubValue1.Text = "- - -";
                    labelSubValue1.Font = Program.drawFont_Bold[1];
                    labelSubValue1.Visible = true;

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    labelSubCaption2.Text = "- - -";
                    labelSubCaption2.Visible = true;
                    // Same relayout of rows 2 and 3 as in ActiveEquiGas, again resizing
                    // labelSubValue2 before the row 3 labels copy its height.
                    labelSubValue2.Location = new System.Drawing.Point(7, labelSubValue2.Location.Y);
                    labelSubValue2.Size = new System.Drawing.Size(230, labelSubValue2.Size.Height - 10);
                    labelSubValue2.TextAlign = ContentAlignment.TopLeft;
                    labelSubValue2.Font = Program.drawFont_Reg[1];
                    labelSubValue2.Text = "- - -";
                    labelSubValue2.Visible = true;

                    labelSubCaption3.Location = new System.Drawing.Point(7, labelSubCaption3.Location.Y - 10);
                    labelSubCaption3.Size = new System.Drawing.Size(230, labelSubValue2.Size.Height);
                    labelSubCaption3.TextAlign = ContentAlignment.TopLeft;
                    labelSubCaption3.Font = Program.drawFont_Reg[1];
                    labelSubCaption3.Text = "- - -";
                    labelSubCaption3.Visible = true;
                    labelSubValue3.Location = new System.Drawing.Point(7, labelSubValue3.Location.Y + 10);
                    labelSubValue3.Size = new System.Drawing.Size(230, labelSubValue2.Size.Height);
                    labelSubValue3.TextAlign = ContentAlignment.TopLeft;
                    labelSubValue3.Font = Program.drawFont_Reg[1];
                    labelSubValue3.Text = "- - -";
                    labelSubValue3.Visible = true;


                    CheckSetUserLevel();

                    timerUpdate.Enabled = true;

                    break;

                // One row showing the measuring gas mass of EquivalenceGasTmp with both buttons.
                case FormScaleSetting.MeasuringGasMass:

                    labelCaption.Text = StringRes.Get("MeasuringMass");

                    labelSubCaption1.Text = StringRes.Get("Mass");
                    labelSubCaption1.Visible = true;
                    // Format "0" prints no decimals; a fractional value is rounded, so 3.6 would
                    // show as "4".
                    labelSubValue1.Text = EquivalenceGasTmp.MeasuringGasMass.ToString("0");
                    if (Param.IsZenridor)
                        labelSubValue1.Font = Program.drawFont_Reg[3];
                    else
                        labelSubValue1.Font = Program.drawFont_Reg[4];
                    labelSubValue1.Visible = true;

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;



                    CheckSetUserLevel();

                    break;

                // Three rows: control location, range and alternating monitoring; only the range
                // row shows a value label here.
                case FormScaleSetting.AmplifierRange:

                    labelCaption.Text = StringRes.Get("AmplifierRange");

                    labelSubCaption1.Text = StringRes.Get(Param.AmplifierControlLocation.Name);
                    labelSubCaption1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.AmplifierControlLocation);

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    labelSubCaption2.Text = StringRes.Get(Param.AmplifierRange.Name);
                    labelSubCaption2.Visible = true;
                    labelSubValue2.Text = "---";
                    labelSubValue2.Font = Program.drawFont_Reg[1];
                    labelSubValue2.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.AmplifierRange);

                    buttonSub2Left.Visible = true;
                    buttonSub2Right.Visible = true;

                    // Row 3 has a caption and both buttons but its value label stays hidden.
                    labelSubCaption3.Text = StringRes.Get(Param.AmplifierAlternatingMonitoring.Name);
                    labelSubCaption3.Visible = true;

                    FormMain.ReadParameterWithNotification(Param.AmplifierAlternatingMonitoring);

                    buttonSub3Left.Visible = true;
                    buttonSub3Right.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // One row showing the 500 GOhm range down delay, starting as "---".
                case FormScaleSetting.AmplifierRangeTime:

                    labelCaption.Text = StringRes.Get("AmplifierRangeTime");

                    labelSubCaption1.Text = StringRes.Get(Param.RangeDownDelay500GOhm.Name);
                    labelSubCaption1.Visible = true;
                    labelSubValue1.Text = "---";
                    labelSubValue1.Font = Program.drawFont_Reg[3];
                    labelSubValue1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.RangeDownDelay500GOhm);

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // One row with both buttons and no value label for the amplifier test at
                // calibration.
                case FormScaleSetting.AmplifierTest:

                    labelCaption.Text = StringRes.Get("AmplifierTest");

                    labelSubCaption1.Text = StringRes.Get(Param.AmplifierTestAtCal.Name);
                    labelSubCaption1.Visible = true;

                    FormMain.ReadParameterWithNotification(Param.AmplifierTestAtCal);

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // Each of the three rows has two layouts, chosen by whether the mass A, B or C
                // anode voltage parameter is consistent.
                case FormScaleSetting.AnodeVolt:

                    labelCaption.Text = StringRes.Get("AnodeVolt");

                    // In the consistent branch the value label is stretched left over the left
                    // button's place and only the right button is shown: if the left button sat at
                    // x 0 with width 50 and the label was 140 wide, the label now starts at 0 and
                    // is 190 wide.
                    if (Param.AnodeVoltageMassA.bConsistent)
                    {
                        labelSubCaption1.Text = StringRes.Get("AnodeVolt") + " " + Param.GetMassNameFromIndex(Param.MassIndex.MASS_A);
                        labelSubCaption1.Visible = true;
                        labelSubValue1.Location = new System.Drawing.Point(buttonSub1Left.Location.X, labelSubValue1.Location.Y);
                        labelSubValue1.Size = new System.Drawing.Size(labelSubValue1.Size.Width + buttonSub1Left.Size.Width, labelSubValue1.Size.Height);
                        // This branch keeps the default size-6 font, while the fallback branch
                        // uses size 4.
                        labelSubValue1.Text = "- - -";
                        labelSubValue1.Visible = true;

                        FormMain.ReadParameterWithNotification(Param.AnodeVoltageMassA);
                        buttonSub1Right.Visible = true;
                    }
                    else
                    {
                        // Fallback for row 1: the M2 anode voltage with both buttons and the
                        // original label layout.
                        labelSubCaption1.Text = StringRes.Get(Param.AnodeVoltageM2.Name);
                        labelSubCaption1.Visible = true;
                        labelSubValue1.Text = "---";
                        labelSubValue1.Font = Program.drawFont_Reg[4];
                        labelSubValue1.Visible = true;

                        FormMain.ReadParameterWithNotification(Param.AnodeVoltageM2);

                        buttonSub1Left.Visible = true;
                        buttonSub1Right.Visible = true;
                    }
                    // Row 2 repeats the choice with the mass B parameter, falling back to M3.
                    if (Param.AnodeVoltageMassB.bConsistent)
                    {
                        labelSubCaption2.Text = StringRes.Get("AnodeVolt") + " " + Param.GetMassNameFromIndex(Param.MassIndex.MASS_B);
                        labelSubCaption2.Visible = true;
                        labelSubValue2.Location = new System.Drawing.Point(buttonSub2Left.Location.X, labelSubValue2.Location.Y);
                        labelSubValue2.Size = new System.Drawing.Size(labelSubValue2.Size.Width + buttonSub2Left.Size.Width, labelSubValue2.Size.Height);
                        labelSubValue2.Text = "- - -";
                        labelSubValue2.Visible = true;

                        FormMain.ReadParameterWithNotification(Param.AnodeVoltageMassB);
                        buttonSub2Right.Visible = true;
                    }
                    else
                    {
                        labelSubCaption2.Text = StringRes.Get(Param.AnodeVoltageM3.Name);
                        labelSubCaption2.Visible = true;
                        labelSubValue2.Text = "---";
                        labelSubValue2.Font = Program.drawFont_Reg[4];
                        labelSubValue2.Visible = true;

                        FormMain.ReadParameterWithNotification(Param.AnodeVoltageM3);

                        buttonSub2Left.Visible = true;
                        buttonSub2Right.Visible = true;
                    }
                    // Row 3 repeats the choice with the mass C parameter, falling back to M4.
                    if (Param.AnodeVoltageMassC.bConsistent)
                    {
                        labelSubCaption3.Text = StringRes.Get("AnodeVolt") + " " + Param.GetMassNameFromIndex(Param.MassIndex.MASS_C);
                        labelSubCaption3.Visible = true;
                        labelSubValue3.Location = new System.Drawing.Point(buttonSub3Left.Location.X, labelSubValue3.Location.Y);
                        labelSubValue3.Size = new System.Drawing.Size(labelSubValue3.Size.Width + buttonSub3Left.Size.Width, labelSubValue3.Size.Height);
                        labelSubValue3.Text = "- - -";
                        labelSubValue3.Visible = true;

                        FormMain.ReadParameterWithNotification(Param.AnodeVoltageMassC);
                        buttonSub3Right.Visible = true;
                    }
                    else
                    {
                        labelSubCaption3.Text = StringRes.Get(Param.AnodeVoltageM4.Name);
                        labelSubCaption3.Visible = true;
                        labelSubValue3.Text = "---";
                        labelSubValue3.Font = Program.drawFont_Reg[4];
                        labelSubValue3.Visible = true;

                        FormMain.ReadParameterWithNotification(Param.AnodeVoltageM4);

                        buttonSub3Left.Visible = true;
                        buttonSub3Right.Visible = true;
                    }

                    timerUpdate.Enabled = true;

                    break;

                // Two rows for the analog outputs; both captions use the same parameter name with
                // " 1" or " 2" appended.
                case FormScaleSetting.AOConfig:

                    labelCaption.Text = StringRes.Get("AnalogOut");

                    labelSubCaption1.Text = StringRes.Get(Param.AnalogOutputsConfigIO.Name) + " 1";
                    labelSubCaption1.Visible = true;
                    labelSubValue1.Text = "---";
                    labelSubValue1.Font = Program.drawFont_Reg[1];
                    labelSubValue1.Visible = true;
                    // Only one read is made for both rows; the row 2 value label stays "---" here.
                    FormMain.ReadParameterWithNotification(Param.AnalogOutputsConfigIO);

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    labelSubCaption2.Text = StringRes.Get(Param.AnalogOutputsConfigIO.Name) + " 2";
                    labelSubCaption2.Visible = true;
                    labelSubValue2.Text = "---";
                    labelSubValue2.Font = Program.drawFont_Reg[1];
                    labelSubValue2.Visible = true;

                    buttonSub2Left.Visible = true;
                    buttonSub2Right.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // Two rows: analog output scale and upper exponent, each read once and shown as
                // "---" until then.
                case FormScaleSetting.AOScale:

                    labelCaption.Text = StringRes.Get("AnalogScale");

                    labelSubCaption1.Text = StringRes.Get(Param.AnalogOutputsScaleIO.Name);
                    labelSubCaption1.Visible = true;
                    labelSubValue1.Text = "---";
                    labelSubValue1.Font = Program.drawFont_Reg[1];
                    labelSubValue1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.AnalogOutputsScaleIO);

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    labelSubCaption2.Text = StringRes.Get(Param.AnalogOutputsUpperExpIO.Name);
                    labelSubCaption2.Visible = true;
                    labelSubValue2.Text = "---";
                    labelSubValue2.Font = Program.drawFont_Reg[4];
                    labelSubValue2.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.AnalogOutputsUpperExpIO);

                    buttonSub2Left.Visible = true;
                    buttonSub2Right.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // One row for the auto standby interval with a size-2 value font.
                case FormScaleSetting.AutoStandby:

                    labelCaption.Text = StringRes.Get("AutoStandby");

                    labelSubCaption1.Text = StringRes.Get(Param.AutoStandbyInterval.Name);
                    labelSubCaption1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.AutoStandbyInterval);
                    labelSubValue1.Text = "---";
                    labelSubValue1.Font = Program.drawFont_Reg[2];
                    labelSubValue1.Visible = true;

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // Two rows, calibration inquiry and calibration messages, each with both buttons
                // and no value label.
                case FormScaleSetting.Calibration:

                    labelCaption.Text = StringRes.Get("Calibration");

                    labelSubCaption1.Text = StringRes.Get(Param.CalibrationInquiry.Name);
                    labelSubCaption1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.CalibrationInquiry);

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    labelSubCaption2.Text = StringRes.Get(Param.CalibrationMessages.Name);
                    labelSubCaption2.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.CalibrationMessages);

                    buttonSub2Left.Visible = true;
                    buttonSub2Right.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // One row for the CalMate mode, starting as "---".
                case FormScaleSetting.CalMate:

                    labelCaption.Text = StringRes.Get("CalMate");

                    labelSubCaption1.Text = StringRes.Get(Param.CalMateMode.Name);
                    labelSubCaption1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.CalMateMode);
                    labelSubValue1.Text = "---";
                    labelSubValue1.Font = Program.drawFont_Reg[2];
                    labelSubValue1.Visible = true;

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // One row for the cathode selection, starting as "---".
                case FormScaleSetting.Cathode:

                    labelCaption.Text = StringRes.Get("Cathode");

                    labelSubCaption1.Text = StringRes.Get(Param.CathodeSelection.Name);
                    labelSubCaption1.Visible = true;
                    labelSubValue1.Text = "---";
                    labelSubValue1.Font = Program.drawFont_Reg[3];
                    labelSubValue1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.CathodeSelection);

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // One row for the compatibility mode, starting as "---".
                case FormScaleSetting.Compatibility:

                    labelCaption.Text = StringRes.Get("Compatibility");

                    labelSubCaption1.Text = StringRes.Get(Param.CompatibilityMode.Name);
                    labelSubCaption1.Visible = true;
                    labelSubValue1.Text = "---";
                    labelSubValue1.Font = Program.drawFont_Reg[1];
                    labelSubValue1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.CompatibilityMode);

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // One row for the device on the IO connector.
                case FormScaleSetting.DeviceSelection:

                    labelCaption.Text = StringRes.Get("DeviceSelection");

                    labelSubCaption1.Text = StringRes.Get("IO_Connector_Device");
                    labelSubCaption1.Visible = true;
                    labelSubValue1.Text = "---";
                    labelSubValue1.Font = Program.drawFont_Reg[1];
                    labelSubValue1.Visible = true;

                    // Both reads are queued only when both parameters are readable; otherwise the
                    // label stays "---".
                    if (Param.SwitchInterfaceProtocol.bReadable && Param.UsedInterface.bReadable)
                    {
                        // InitNotification is called on each parameter right before its read is
                        // queued, so the reset happens ahead of the request.
                        Param.SwitchInterfaceProtocol.InitNotification();
                        FormMain.WriteCommand2Queue(Param.SwitchInterfaceProtocol.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.FAST);
                        Param.UsedInterface.InitNotification();
                        FormMain.WriteCommand2Queue(Param.UsedInterface.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.FAST);
                    }

                    buttonSub1Right.Visible = true;
                    buttonSub1Left.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // Row 1 is the input configuration, row 2 a value with only a right button, row 3
                // the input number.
                case FormScaleSetting.DIConfig:

                    labelCaption.Text = StringRes.Get("PLCin");

                    labelSubCaption1.Text = StringRes.Get(Param.IOPLCInputConfig.Name);
                    labelSubCaption1.Visible = true;
                    labelSubValue1.Text = "---";
                    labelSubValue1.Font = Program.drawFont_Reg[1];
                    labelSubValue1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.IOPLCInputConfig);

                    buttonSub1Right.Visible = true;
                    buttonSub1Left.Visible = true;
                    // Row 2 has no caption set, so its caption stays hidden while its value label
                    // and right button are shown.
                    labelSubValue2.Text = "---";
                    labelSubValue2.Font = Program.drawFont_Reg[1];
                    labelSubValue2.Visible = true;
                    buttonSub2Right.Visible = true;
                    // PLCinv starts false each time the page opens; the DO and DO16 cases do the
                    // same.
                    PLCinv = false;

                    labelSubCaption3.Text = StringRes.Get("InputNumber");
                    labelSubCaption3.Visible = true;
                    labelSubValue3.Text = "---";
                    labelSubValue3.Font = Program.drawFont_Reg[3];
                    labelSubValue3.Visible = true;
                    buttonSub3Right.Visible = true;
                    buttonSub3Left.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // Same layout as DIConfig, applied to the PLC output configuration.
                case FormScaleSetting.DOConfig:

                    labelCaption.Text = StringRes.Get("PLCout");

                    labelSubCaption1.Text = StringRes.Get(Param.IOPLCOutputConfig.Name);
                    labelSubCaption1.Visible = true;
                    labelSubValue1.Text = "---";
                    labelSubValue1.Font = Program.drawFont_Reg[1];
                    labelSubValue1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.IOPLCOutputConfig);

                    buttonSub1Right.Visible = true;
                    buttonSub1Left.Visible = true;
                    labelSubValue2.Text = "---";
                    labelSubValue2.Font = Program.drawFont_Reg[1];
                    labelSubValue2.Visible = true;
                    buttonSub2Right.Visible = true;
                    PLCinv = false;

                    labelSubCaption3.Text = StringRes.Get("OutputNumber");
                    labelSubCaption3.Visible = true;
                    labelSubValue3.Text = "---";
                    labelSubValue3.Font = Program.drawFont_Reg[3];
                    labelSubValue3.Visible = true;
                    buttonSub3Right.Visible = true;
                    buttonSub3Left.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // Same layout as DOConfig for the 16-output configuration parameter.
                case FormScaleSetting.DO16Config:

                    labelCaption.Text = StringRes.Get("PLCout");

                    labelSubCaption1.Text = StringRes.Get(Param.IOPLC16OutputConfig.Name);
                    labelSubCaption1.Visible = true;
                    labelSubValue1.Text = "---";
                    labelSubValue1.Font = Program.drawFont_Reg[1];
                    labelSubValue1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.IOPLC16OutputConfig);

                    buttonSub1Right.Visible = true;
                    buttonSub1Left.Visible = true;
                    labelSubValue2.Text = "---";
                    labelSubValue2.Font = Program.drawFont_Reg[1];
                    labelSubValue2.Visible = true;
                    buttonSub2Right.Visible = true;
                    PLCinv = false;

                    labelSubCaption3.Text = StringRes.Get("OutputNumber");
                    labelSubCaption3.Visible = true;
                    labelSubValue3.Text = "---";
                    labelSubValue3.Font = Program.drawFont_Reg[3];
                    labelSubValue3.Visible = true;
                    buttonSub3Right.Visible = true;
                    buttonSub3Left.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // Row 1 reads the zero mode for the EcoBoost switch; row 2 appears only when the
                // time constant parameter is readable.
                case FormScaleSetting.EcoBoost:

                    labelCaption.Text = StringRes.Get("EcoBoost_settings");

                    labelSubCaption1.Text = StringRes.Get("EcoBoost");
                    labelSubCaption1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.ZeroMode);

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    if (Param.IZero3TimeConstant.bReadable)
                    {
                        // Zenridor devices use a fixed caption key; others use the parameter name
                        // followed by the mass A name.
                        if (Param.IsZenridor)
                        {
                            labelSubCaption2.Text = StringRes.Get("EcoBoostVacTimeConstant"); labelSubCaption2.Visible = true;
                        }
                        else
                        {
                            labelSubCaption2.Text = StringRes.Get(Param.IZero3TimeConstant.Name) + " " + Param.GetMassNameFromIndex(Param.MassIndex.MASS_A);
                            labelSubCaption2.Visible = true;
                        }
                        buttonSub2Right.Visible = true;
                        // Row 2 widens its value label over the left button's place and shows only
                        // the right button, like the consistent AnodeVolt rows.
                        labelSubValue2.Location = new System.Drawing.Point(buttonSub2Left.Location.X, labelSubValue2.Location.Y);
                        labelSubValue2.Size = new System.Drawing.Size(labelSubValue2.Size.Width + buttonSub2Left.Size.Width, labelSubValue2.Size.Height);
                        labelSubValue2.Text = "- - -";
                        labelSubValue2.Visible = true;
                        FormMain.ReadParameterWithNotification(Param.IZero3TimeConstant);
                    }

                    timerUpdate.Enabled = true;

                    break;

                // One row with both buttons and no value label for emission on or off.
                case FormScaleSetting.Emission:

                    labelCaption.Text = StringRes.Get("Emission");

                    labelSubCaption1.Text = StringRes.Get(Param.EmissionOnOff.Name);
                    labelSubCaption1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.EmissionOnOff);

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // One row with both buttons and no value label for the field bus profile.
                case FormScaleSetting.FieldBusProfile:

                    labelCaption.Text = StringRes.Get("Profile");

                    labelSubCaption1.Text = StringRes.Get(Param.FieldBusProfile.Name);
                    labelSubCaption1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.FieldBusProfile);

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // One row for the leak rate filter with a size-2 font.
                case FormScaleSetting.Filter:

                    labelCaption.Text = StringRes.Get("Filter");

                    labelSubCaption1.Text = StringRes.Get(Param.LeakrateFilter.Name);
                    labelSubCaption1.Visible = true;
                    labelSubValue1.Text = "---";
                    labelSubValue1.Font = Program.drawFont_Reg[2];
                    labelSubValue1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.LeakrateFilter);

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // Only a caption is shown: no value label, no buttons and no parameter read, just
                // timerUpdate enabled.
                case FormScaleSetting.FlowControl:

                    labelCaption.Text = StringRes.Get("Flow_caption");

                    labelSubCaption1.Text = StringRes.Get(Param.FlowControl.Name);
                    labelSubCaption1.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // Three rows: speaker volume, a second row with only a right button, and the audio
                // alarm type.
                case FormScaleSetting.IOAudio:

                    labelCaption.Text = StringRes.Get("Audio");

                    labelSubCaption1.Text = StringRes.Get(Param.SpeakerVolume.Name);
                    labelSubCaption1.Visible = true;
                    labelSubValue1.Text = "---";
                    // No font is set for this label, so it keeps the default size-6 font.
                    labelSubValue1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.SpeakerVolume);

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    // Row 2 reuses the speaker volume name as its caption and shows no value
                    // label.
                    labelSubCaption2.Text = StringRes.Get(Param.SpeakerVolume.Name);
                    labelSubCaption2.Visible = true;

                    buttonSub2Right.Visible = true;

                    labelSubCaption3.Text = StringRes.Get(Param.AudioAlarmType.Name);
                    labelSubCaption3.Visible = true;
                    labelSubValue3.Font = Program.drawFont_Bold[1];
                    labelSubValue3.Text = "---";
                    labelSubValue3.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.AudioAlarmType);

                    buttonSub3Left.Visible = true;
                    buttonSub3Right.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // One row for the IO protocol, starting as "---".
                case FormScaleSetting.IOProtocol:

                    labelCaption.Text = StringRes.Get("IO_Protocol");

                    labelSubCaption1.Text = StringRes.Get(Param.ProtocolIO.Name);
                    labelSubCaption1.Visible = true;
                    labelSubValue1.Text = "---";
                    labelSubValue1.Font = Program.drawFont_Reg[1];
                    labelSubValue1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.ProtocolIO);

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // One row with both buttons and no value label for the standby machine factor.
                case FormScaleSetting.LRCorrection:

                    labelCaption.Text = StringRes.Get("LR_Correction");

                    labelSubCaption1.Text = StringRes.Get(Param.MachineFactorStandby.Name);
                    labelSubCaption1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.MachineFactorStandby);

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // Three rows: maintenance on/off, maintenance type and a work row with only a
                // right button.
                case FormScaleSetting.Maintenance:

                    labelCaption.Text = StringRes.Get("Maintenance");

                    labelSubCaption1.Text = StringRes.Get(Param.MaintenanceOnOff.Name);
                    labelSubCaption1.Visible = true;
                    labelSubValue1.Text = "---";
                    labelSubValue1.Font = Program.drawFont_Reg[1];
                    labelSubValue1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.MaintenanceOnOff);

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    labelSubCaption2.Text = StringRes.Get("MaintenanceType");
                    labelSubCaption2.Visible = true;
                    labelSubValue2.Text = "---";
                    labelSubValue2.Font = Program.drawFont_Reg[1];
                    labelSubValue2.Visible = true;

                    buttonSub2Right.Visible = true;
                    buttonSub2Left.Visible = true;

                    // MaintenanceType starts at 1 each time the page opens; the type label shows
                    // "---" until changed.
                    MaintenanceType = 1;

                    labelSubCaption3.Text = StringRes.Get("MaintenanceWork");
                    labelSubCaption3.Visible = true;

                    buttonSub3Right.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // One row for the mass with both buttons.
                case FormScaleSetting.Masse:

                    labelCaption.Text = StringRes.Get("Mass");

                    labelSubCaption1.Text = StringRes.Get(Param.Mass.Name);
                    labelSubCaption1.Visible = true;
                    labelSubValue1.Text = "---";
                    // Same Zenridor font choice as MassTune.
                    if (Param.IsZenridor)
                        labelSubValue1.Font = Program.drawFont_Reg[3];
                    else
                        labelSubValue1.Font = Program.drawFont_Reg[4];
                    labelSubValue1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.Mass);

                    // The gas percentage read is queued without checking bReadable, unlike the
                    // guarded reads in other cases.
                    FormMain.WriteCommand2Queue(Param.GasPercentage.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.FAST);

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // One row with both buttons for the P3 transmitter mode, no value label.
                case FormScaleSetting.P3mode:

                    labelCaption.Text = StringRes.Get("Mode");

                    labelSubCaption1.Text = StringRes.Get(Param.P3TransmitterMode.Name);
                    labelSubCaption1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.P3TransmitterMode);

                    buttonSub1Right.Visible = true;
                    buttonSub1Left.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // Same as P3mode for the P4 transmitter mode.
                case FormScaleSetting.P4mode:

                    labelCaption.Text = StringRes.Get("Mode");

                    labelSubCaption1.Text = StringRes.Get(Param.P4TransmitterMode.Name);
                    labelSubCaption1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.P4TransmitterMode);

                    buttonSub1Right.Visible = true;
                    buttonSub1Left.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // Row 1 is the sniffer zero key; row 2 for the flow key appears only when that
                // parameter is consistent.
                case FormScaleSetting.SnifferKey:

                    labelCaption.Text = StringRes.Get("SnifferKey");

                    labelSubCaption1.Text = StringRes.Get(Param.SnifferZeroKeyEnable.Name);
                    labelSubCaption1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.SnifferZeroKeyEnable);

                    buttonSub1Right.Visible = true;
                    buttonSub1Left.Visible = true;


                    if (Param.SnifferFlowKeyEnable.bConsistent)
                    {
                        labelSubCaption2.Text = StringRes.Get(Param.SnifferFlowKeyEnable.Name);
                        labelSubCaption2.Visible = true;
                        FormMain.ReadParameterWithNotification(Param.SnifferFlowKeyEnable);

                        buttonSub2Right.Visible = true;
                        buttonSub2Left.Visible = true;

                    }

                    timerUpdate.Enabled = true;

                    break;

                // Two rows: LED brightness, keeping the default font, and LED alarm configuration
                // with size 2.
                case FormScaleSetting.SnifferLED:

                    labelCaption.Text = StringRes.Get("Sniffer");

                    labelSubCaption1.Text = StringRes.Get(Param.SnifferLEDBrightness.Name);
                    labelSubCaption1.Visible = true;
                    labelSubValue1.Text = "---";
                    labelSubValue1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.SnifferLEDBrightness);

                    buttonSub1Left.Visible = true;
                    buttonSub1Right.Visible = true;

                    labelSubCaption2.Text = StringRes.Get(Param.SnifferLEDAlarmConfig.Name);
                    labelSubCaption2.Visible = true;
                    labelSubValue2.Text = "---";
                    labelSubValue2.Font = Program.drawFont_Reg[2];
                    labelSubValue2.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.SnifferLEDAlarmConfig);

                    buttonSub2Left.Visible = true;
                    buttonSub2Right.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // One row with both buttons for sniffer detection, no value label.
                case FormScaleSetting.SnifferMessages:

                    labelCaption.Text = StringRes.Get("Messages");

                    labelSubCaption1.Text = StringRes.Get(Param.SnifferDetection.Name);
                    labelSubCaption1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.SnifferDetection);

                    buttonSub1Right.Visible = true;
                    buttonSub1Left.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // One row with both buttons for the search mode, no value label.
                case FormScaleSetting.SearchMode:

                    labelCaption.Text = StringRes.Get("SearchMode");

                    labelSubCaption1.Text = StringRes.Get(Param.SearchMode.Name);
                    labelSubCaption1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.SearchMode);

                    buttonSub1Right.Visible = true;
                    buttonSub1Left.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // One row with both buttons for the sniffer beep, no value label.
                case FormScaleSetting.SnifferBeep:

                    labelCaption.Text = StringRes.Get("SnifferBeep");

                    labelSubCaption1.Text = StringRes.Get(Param.SnifferBeep.Name);
                    labelSubCaption1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.SnifferBeep);

                    buttonSub1Right.Visible = true;
                    buttonSub1Left.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // One row showing whether a measurement is running, taken from the current Param
                // state with no read request.
                case FormScaleSetting.StartStop:

                    labelCaption.Text = StringRes.Get("StartStop");

                    labelSubCaption1.Text = StringRes.Get("StartStop");
                    labelSubCaption1.Visible = true;
                    // A running measurement shows "Start" on the left button; otherwise "Stop" on
                    // the right.
                    if (Param.IsMeasure)
                    {
                        labelSubValue1.Text = "Start";
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                    }
                    else
                    {
                        labelSubValue1.Text = "Stop";
                        HighlightButtonSubRight(ParaRow.ROW_1);
                    }


                    buttonSub1Right.Visible = true;
                    buttonSub1Left.Visible = true;


                    CheckSetUserLevel();

                    break;

                // Row 1 is TMP on/off; rows 2 and 3 for set frequency and fan output are shown
                // only when the TMP is not the Tellerix type.
                case FormScaleSetting.TMP:

                    labelCaption.Text = StringRes.Get("TMPSettings");

                    labelSubCaption1.Text = StringRes.Get(Param.TMPOnOff.Name);
                    labelSubCaption1.Visible = true;

                    FormMain.ReadParameterWithNotification(Param.TMPOnOff);

                    buttonSub1Right.Visible = true;
                    buttonSub1Left.Visible = true;

                    // Both following blocks test the same flag, so rows 2 and 3 appear or are
                    // hidden together.
                    if (!Param.IsTellerixTMP)
                    {
                        labelSubCaption2.Text = StringRes.Get(Param.TMPSetFrequency.Name);
                        labelSubCaption2.Visible = true;

                        FormMain.ReadParameterWithNotification(Param.TMPSetFrequency);

                        buttonSub2Right.Visible = true;
                        buttonSub2Left.Visible = true;
                    }

                    if (!Param.IsTellerixTMP)
                    {
                        labelSubCaption3.Text = StringRes.Get(Param.TMPFanOutput.Name);
                        labelSubCaption3.Visible = true;

                        FormMain.ReadParameterWithNotification(Param.TMPFanOutput);

                        buttonSub3Right.Visible = true;
                        buttonSub3Left.Visible = true;
                    }

                    timerUpdate.Enabled = true;

                    break;

                // Three rows for the interface units: vacuum leak rate, sniffer leak rate and
                // pressure.
                case FormScaleSetting.UnitsInterface:

                    labelCaption.Text = StringRes.Get("UnitsInterface");

                    labelSubCaption1.Text = StringRes.Get(Param.LeakUnitVac.Name);
                    labelSubCaption1.Visible = true;
                    labelSubValue1.Text = "---";
                    labelSubValue1.Font = Program.drawFont_Reg[1];
                    labelSubValue1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.LeakUnitVac);

                    buttonSub1Right.Visible = true;
                    buttonSub1Left.Visible = true;


                    // Same device rule as the displayed units page: the sniffer row is hidden on
                    // SlimFast, Accu and Zenridor devices without sniffing.
                    if (!Param.IsSlimFast && !Param.IsAccu)
                    {
                        if (!Param.IsZenridor || Param.IsZenridorWithSniff)
                        {
                            labelSubCaption2.Text = StringRes.Get(Param.LeakUnitSnif.Name);
                            labelSubCaption2.Visible = true;
                            labelSubValue2.Text = "---";
                            labelSubValue2.Font = Program.drawFont_Reg[1];
                            labelSubValue2.Visible = true;
                            FormMain.ReadParameterWithNotification(Param.LeakUnitSnif);

                            buttonSub2Right.Visible = true;
                            buttonSub2Left.Visible = true;
                        }
                    }

                    labelSubCaption3.Text = StringRes.Get(Param.PressureUnit.Name);
                    labelSubCaption3.Visible = true;
                    labelSubValue3.Text = "---";
                    labelSubValue3.Font = Program.drawFont_Reg[1];
                    labelSubValue3.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.PressureUnit);

                    buttonSub3Right.Visible = true;
                    buttonSub3Left.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // Only the operation mode caption is shown and read; no value label or buttons are
                // made visible.
                case FormScaleSetting.VAC_SNIF:

                    labelCaption.Text = StringRes.Get("VAC_SNIF");

                    labelSubCaption1.Text = StringRes.Get(Param.OperationMode.Name);
                    labelSubCaption1.Visible = true;

                    FormMain.ReadParameterWithNotification(Param.OperationMode);

                    timerUpdate.Enabled = true;

                    break;

                // Row 1 is the internal test leak valve; row 2 for the gas ballast mode is skipped
                // on SlimFast devices.
                case FormScaleSetting.Valves:

                    labelCaption.Text = StringRes.Get("Valves");

                    labelSubCaption1.Text = StringRes.Get(Param.InternalTestleakOpCl.Name);
                    labelSubCaption1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.InternalTestleakOpCl);

                    buttonSub1Right.Visible = true;
                    buttonSub1Left.Visible = true;


                    if (!Param.IsSlimFast)
                    {
                        labelSubCaption2.Text = StringRes.Get(Param.GasballastMode.Name);
                        labelSubCaption2.Visible = true;
                        labelSubValue2.Text = "---";
                        labelSubValue2.Font = Program.drawFont_Reg[1];
                        labelSubValue2.Visible = true;
                        FormMain.ReadParameterWithNotification(Param.GasballastMode);

                        buttonSub2Right.Visible = true;
                        buttonSub2Left.Visible = true;

                    }


                    timerUpdate.Enabled = true;

                    break;

                // Row 1 is the list entry number, row 2 the warning shown as error, row 3 its
                // text; a single read of WarningsShownAsErrors is made for the page.
                case FormScaleSetting.WarningToError:

                    labelCaption.Text = StringRes.Get("WarningToError");

                    labelSubCaption1.Text = StringRes.Get("ListEntryNo");
                    labelSubCaption1.Visible = true;
                    labelSubValue1.Text = "---";
                    labelSubValue1.Font = Program.drawFont_Reg[3];
                    labelSubValue1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.WarningsShownAsErrors);

                    buttonSub1Right.Visible = true;
                    buttonSub1Left.Visible = true;

                    labelSubCaption2.Text = StringRes.Get(Param.WarningsShownAsErrors.Name);
                    labelSubCaption2.Visible = true;
                    labelSubValue2.Text = "---";
                    labelSubValue2.Visible = true;

                    buttonSub2Right.Visible = true;
                    buttonSub2Left.Visible = true;

                    labelSubCaption3.Text = StringRes.Get("WarningErrorText");
                    labelSubCaption3.Visible = true;
                    // The row 3 value label takes the X position and width of its caption, keeping
                    // its own Y and height, and aligns text top-left for longer messages.
                    labelSubValue3.Location = new System.Drawing.Point(labelSubCaption3.Location.X, labelSubValue3.Location.Y);
                    labelSubValue3.Size = new System.Drawing.Size(labelSubCaption3.Size.Width, labelSubValue3.Size.Height);
                    labelSubValue3.TextAlign = ContentAlignment.TopLeft;
                    labelSubValue3.Font = Program.drawFont_Reg[1];
                    labelSubValue3.Text = "- - -";
                    labelSubValue3.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // One row showing the current zero state from Param.IsZero with no read request:
                // On highlights right, Off left.
                case FormScaleSetting.Zero:

                    labelCaption.Text = StringRes.Get("Zero");

                    labelSubCaption1.Text = StringRes.Get(Param.ZeroOnOff.Name);
                    labelSubCaption1.Visible = true;

                    if (Param.IsZero)
                    {
                        labelSubValue1.Text = "On";
                        HighlightButtonSubRight(ParaRow.ROW_1);
                    }
                    else
                    {
                        labelSubValue1.Text = "Off";
                        HighlightButtonSubLeft(ParaRow.ROW_1);
                    }


                    buttonSub1Right.Visible = true;
                    buttonSub1Left.Visible = true;


                    CheckSetUserLevel();

                    break;

                // Two rows: zero with start, with no value label, and zero mode starting as "---".
                case FormScaleSetting.ZeroSettings:

                    labelCaption.Text = StringRes.Get("Zero");

                    labelSubCaption1.Text = StringRes.Get(Param.ZeroWithStart.Name);
                    labelSubCaption1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.ZeroWithStart);

                    buttonSub1Right.Visible = true;
                    buttonSub1Left.Visible = true;

                    labelSubCaption2.Text = StringRes.Get(Param.ZeroMode.Name);
                    labelSubCaption2.Visible = true;
                    labelSubValue2.Text = "---";
                    labelSubValue2.Font = Program.drawFont_Reg[1];
                    labelSubValue2.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.ZeroMode);

                    buttonSub2Right.Visible = true;
                    buttonSub2Left.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // One row for the zero time, starting as "---".
                case FormScaleSetting.ZeroTime:

                    labelCaption.Text = StringRes.Get("ZeroTime");

                    labelSubCaption1.Text = StringRes.Get(Param.ZeroTime.Name);
                    labelSubCaption1.Visible = true;
                    labelSubValue1.Text = "---";
                    labelSubValue1.Font = Program.drawFont_Reg[4];
                    labelSubValue1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.ZeroTime);

                    buttonSub1Right.Visible = true;
                    buttonSub1Left.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // Two rows, measurement time and the AQ zero time, each read once and shown as
                // "---" until then.
                case FormScaleSetting.MeasurementTime:

                    labelCaption.Text = StringRes.Get("MeasurementTime");

                    labelSubCaption1.Text = StringRes.Get("MeasurementTimeACCU");
                    labelSubCaption1.Visible = true;
                    labelSubValue1.Text = "---";
                    labelSubValue1.Font = Program.drawFont_Reg[4];
                    labelSubValue1.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.MeasurementTime);

                    buttonSub1Right.Visible = true;
                    buttonSub1Left.Visible = true;

                    labelSubCaption2.Text = StringRes.Get("ZeroTimeACCU");
                    labelSubCaption2.Visible = true;
                    labelSubValue2.Text = "---";
                    labelSubValue2.Font = Program.drawFont_Reg[4];
                    labelSubValue2.Visible = true;
                    FormMain.ReadParameterWithNotification(Param.ZeroTimeAQ);

                    buttonSub2Right.Visible = true;
                    buttonSub2Left.Visible = true;

                    timerUpdate.Enabled = true;

                    break;

                // Any other page value only enables timerUpdate; all rows stay hidden.
                default:
                    timerUpdate.Enabled = true;
                    break;
            }

            // Runs for every page after its captions were set.
            CheckCaptionLength();

            // Resumes layout without forcing an immediate layout pass; the pending changes from
            // the switch are applied when layout next runs.
            this.ResumeLayout(false);
        }
    }
}
