using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

namespace LDS3000RC
{
    /// <summary>
    /// Start of the handset program and what all forms share: colours, brushes, pens, fonts,
    /// images, the value tables of the handset settings, small helpers, the recorder file, the
    /// hardware (LED, backlight) and the access check of the service functions.
    /// </summary>
    public static class Program
    {
        #region Types
        public enum FormTypes
        {
            None,
            Menu,
            Scale,
            TrigLev,
            Info,
            History,
            Favoriten,
            FileManager,
            Test
        }

        /// <summary>
        /// Index into the font tables: index i is Tahoma (8 + 2·i), in pixels of the 240x320 screen.
        /// </summary>
        public enum fsize
        {
            pt8 = 0,
            pt10,
            pt12,
            pt14,
            pt16,
            pt18,
            pt20,
            pt22
        }

        /// <summary>
        /// Win32 error codes, as GetLastError reports them.
        /// </summary>
        public enum ErrorCodes
        {
            ERROR_SUCCESS = 0,
            NO_ERROR = 0,
            ERROR_INVALID_DATA = 13,
            ERROR_INVALID_PARAMETER = 87
        }

        /// <summary>
        /// Functions that need the maker's key file on the USB stick.
        /// </summary>
        public enum AllowedFunction
        {
            ServiceAccess,
            Screenshot,
            ChangeSerialNo
        }

        /// <summary>
        /// Why the recorder file was closed.
        /// </summary>
        public enum REC_MSG
        {
            REC_MSG_MEMORY,
            REC_MSG_WRITE_ERR
        }

        /// <summary>
        /// GPIO pins of the handset (pin numbers of the DIO driver).
        /// </summary>
        public enum PIN_NAMES : byte
        {
            LED = 0
        }

        public enum DIO_LEVEL
        {
            DIO_LO = 0,
            DIO_HI = 1
        }

        /// <summary>
        /// Build date of the handset's operating-system image (two-digit year).
        /// </summary>
        public class ImageBuildDate
        {
            public bool Exists;
            public byte Year;
            public byte Month;
            public byte Day;
        }

        /// <summary>
        /// CE's division of RAM into object store and program memory, in pages.
        /// </summary>
        public struct MemoryDivision
        {
            public uint storePages;
            public uint ramPages;
            public uint pageSize;
        }
        #endregion

        #region Colours, brushes, pens, string formats
        // The colours of the designer code: form background, key background, white texts, the
        // cyan peak label, the salmon trigger level of the entry form, LightGreen and Red of the
        // OK and cancel keys, DarkOrange for a pressed key.
        public static readonly Color BackgroundColor = Color.FromArgb(85, 81, 107);
        public static readonly Color PanelBackgroundColor = Color.FromArgb(74, 81, 107);
        public static readonly Color CaptionColor = Color.White;
        public static readonly Color ButtonTextColor = Color.White;
        public static readonly Color HighlightColor = Color.DarkOrange;
        public static readonly Color DisabledColor = Color.DarkGray;
        public static readonly Color LeakrateColor = Color.LightGreen;
        public static readonly Color TriggerColor = Color.Red;
        private static readonly Color TriggerLevelColor = Color.Salmon;
        public static readonly Color PeakBackgroundColor = Color.Cyan;
        public static readonly Color PeakTextColor = Color.Black;

        public static readonly SolidBrush SB_Caption = new SolidBrush(CaptionColor);
        public static readonly SolidBrush SB_Text = new SolidBrush(CaptionColor);
        public static readonly SolidBrush SB_AxisText = new SolidBrush(CaptionColor);
        public static readonly SolidBrush SB_ButtonText = new SolidBrush(ButtonTextColor);
        public static readonly SolidBrush SB_ButtonTextShadow = new SolidBrush(Color.Black);
        public static readonly SolidBrush SB_Highlight = new SolidBrush(HighlightColor);
        public static readonly SolidBrush SB_Disabled = new SolidBrush(DisabledColor);
        public static readonly SolidBrush SB_PanelBackground = new SolidBrush(PanelBackgroundColor);
        public static readonly SolidBrush SB_Leakrate = new SolidBrush(LeakrateColor);
        public static readonly SolidBrush SB_ProgressBar = new SolidBrush(LeakrateColor);
        public static readonly SolidBrush SB_Trigger = new SolidBrush(TriggerColor);
        public static readonly SolidBrush SB_TriggerLevel = new SolidBrush(TriggerLevelColor);
        public static readonly SolidBrush SB_Red = new SolidBrush(Color.Red);
        public static readonly SolidBrush SB_Green = new SolidBrush(Color.LightGreen);
        public static readonly SolidBrush SB_Gray = new SolidBrush(Color.Gray);
        public static readonly SolidBrush SB_White = new SolidBrush(Color.White);

        public static readonly Pen Pen_Axis = new Pen(CaptionColor);
        public static readonly Pen Pen_Black = new Pen(Color.Black);
        public static readonly Pen Pen_ButtonText = new Pen(ButtonTextColor);
        public static readonly Pen Pen_CaptionColor = new Pen(CaptionColor);
        public static readonly Pen Pen_Disabled = new Pen(DisabledColor);
        public static readonly Pen Pen_Highlight = new Pen(HighlightColor);
        public static readonly Pen Pen_Red = new Pen(Color.Red);
        public static readonly Pen Pen_Green = new Pen(Color.LightGreen);
        public static readonly Pen Pen_Leakrate_3Pt = new Pen(LeakrateColor, 3);
        public static readonly Pen Pen_Trigger_3Pt = new Pen(TriggerColor, 3);
        public static readonly Pen Pen_TriggerLevel_2Pt = new Pen(TriggerLevelColor, 2);
        public static readonly Pen Pen_Peak_2Pt = new Pen(PeakBackgroundColor, 2);

        public static readonly StringFormat strFormatCenterCenter = NewStringFormat(StringAlignment.Center, StringAlignment.Center);
        public static readonly StringFormat strFormatCenterTop = NewStringFormat(StringAlignment.Center, StringAlignment.Near);
        public static readonly StringFormat strFormatLeftTop = NewStringFormat(StringAlignment.Near, StringAlignment.Near);
        public static readonly StringFormat strFormatRightTop = NewStringFormat(StringAlignment.Far, StringAlignment.Near);

        private static StringFormat NewStringFormat(StringAlignment horizontal, StringAlignment vertical)
        {
            StringFormat sf = new StringFormat();
            sf.Alignment = horizontal;
            sf.LineAlignment = vertical;
            return sf;
        }
        #endregion

        #region Fonts
        private const string FontFamilyLatin = "Tahoma";
        private const int FontTableSize = 8;            // 8 .. 22
        private const int FontTableSizeLatin = 16;      // 8 .. 38

        /// <summary>
        /// Fonts for texts in the user's language. ChangeFonts rebuilds them after a language
        /// change (Chinese and Japanese need a font with their characters).
        /// </summary>
        public static Font[] drawFont_Reg = NewFontTable(FontFamilyLatin, FontStyle.Regular, FontTableSize);
        public static Font[] drawFont_Bold = NewFontTable(FontFamilyLatin, FontStyle.Bold, FontTableSize);
        /// <summary>
        /// Fonts for numbers, units and other texts that are Latin in every language.
        /// </summary>
        public static readonly Font[] drawFont_Reg_Latin = NewFontTable(FontFamilyLatin, FontStyle.Regular, FontTableSizeLatin);
        public static readonly Font[] drawFont_Bold_Latin = NewFontTable(FontFamilyLatin, FontStyle.Bold, FontTableSizeLatin);
        /// <summary>
        /// Font for the names of the Chinese and Japanese languages in the language list.
        /// </summary>
        public static Font FontAsian = new Font(AsianFontFamily(), FontPixels((int)fsize.pt16), FontStyle.Regular, GraphicsUnit.Pixel);
        private static string languageFontFamily = FontFamilyLatin;

        private static float FontPixels(int index)
        {
            return 8 + 2 * index;
        }

        private static Font[] NewFontTable(string family, FontStyle style, int count)
        {
            Font[] table = new Font[count];
            for (int i = 0; i < count; i++)
                table[i] = new Font(family, FontPixels(i), style, GraphicsUnit.Pixel);
            return table;
        }

        /// <summary>
        /// The first installed font family that has Chinese and Japanese characters; Tahoma if
        /// there is none (the system's font fallback then supplies the characters).
        /// </summary>
        private static string AsianFontFamily()
        {
            string[] candidates = { "MS Gothic", "SimSun", "Noto Sans CJK JP", "Noto Sans CJK SC", "Droid Sans Fallback", "WenQuanYi Zen Hei" };
            try
            {
                using (InstalledFontCollection installed = new InstalledFontCollection())
                {
                    foreach (string name in candidates)
                        foreach (FontFamily f in installed.Families)
                            if (String.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase))
                                return f.Name;
                }
            }
            catch (Exception)
            {
            }
            return FontFamilyLatin;
        }

        /// <summary>
        /// Rebuilds the language fonts for Settings.Language. The old fonts are not disposed:
        /// controls may still show them until they are set again.
        /// </summary>
        public static void ChangeFonts()
        {
            string family = FontFamilyLatin;
            if (Settings.Language == "zh" || Settings.Language == "ja")
                family = FontAsian.FontFamily.Name;
            if (family == languageFontFamily)
                return;
            drawFont_Reg = NewFontTable(family, FontStyle.Regular, FontTableSize);
            drawFont_Bold = NewFontTable(family, FontStyle.Bold, FontTableSize);
            languageFontFamily = family;
        }

        /// <summary>
        /// The largest size, starting at fsStart and going down, at which the text fits into
        /// maxWidth pixels; the smallest size if none fits.
        /// </summary>
        public static fsize CalculateFontSize(Graphics g, Font[] fonts, fsize fsStart, string text, int maxWidth)
        {
            return CalculateFontSize(g, fonts, fsStart, text, maxWidth, 1);
        }

        /// <summary>
        /// As above, but the text may wrap onto up to maxLines lines of maxWidth pixels.
        /// </summary>
        public static fsize CalculateFontSize(Graphics g, Font[] fonts, fsize fsStart, string text, int maxWidth, int maxLines)
        {
            int i = Math.Min((int)fsStart, fonts.Length - 1);
            if (String.IsNullOrEmpty(text) || maxWidth <= 0)
                return (fsize)Math.Max(i, 0);
            for (; i > 0; i--)
            {
                if (TextFits(g, fonts[i], text, maxWidth, maxLines))
                    break;
            }
            return (fsize)Math.Max(i, 0);
        }

        private static bool TextFits(Graphics g, Font font, string text, int maxWidth, int maxLines)
        {
            if (maxLines <= 1)
                return g.MeasureString(text, font).Width <= maxWidth;

            // Every word must fit on a line of its own, and the wrapped text into maxLines lines.
            foreach (string word in text.Split(new char[] { ' ', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (g.MeasureString(word, font).Width > maxWidth)
                    return false;
            }
            SizeF wrapped = g.MeasureString(text, font, maxWidth);
            return wrapped.Height <= font.GetHeight(g) * maxLines + 1;
        }
        #endregion

        #region Images
        private const string ImageResourcePrefix = "LDS3000RC.Images.";

        public static readonly Bitmap MeasButtonLeft = LoadImage("MeasButtonLeft", 80, 60);
        public static readonly Bitmap MeasButtonLeftHL = LoadImage("MeasButtonLeftHL", 80, 60);
        public static readonly Bitmap MeasButtonMiddle = LoadImage("MeasButtonMiddle", 80, 60);
        public static readonly Bitmap MeasButtonMiddleHL = LoadImage("MeasButtonMiddleHL", 80, 60);
        public static readonly Bitmap MeasButtonRight = LoadImage("MeasButtonRight", 80, 60);
        public static readonly Bitmap MeasButtonRightHL = LoadImage("MeasButtonRightHL", 80, 60);
        public static readonly Bitmap MenuButton = LoadImage("MenuButton", 90, 45);
        public static readonly Bitmap MenuButtonHL = LoadImage("MenuButtonHL", 90, 45);

        public static readonly Bitmap BitmapPanel = LoadImage("BitmapPanel", 240, 236);
        public static readonly Bitmap BitmapRunupBox = LoadImage("BitmapRunupBox", 4, 19);
        public static readonly Bitmap BitmapOverflow = LoadImage("BitmapOverflow", 19, 10);
        public static readonly Bitmap BitmapUnderflow = LoadImage("BitmapUnderflow", 19, 10);
        public static readonly Bitmap WireConnected = LoadImage("WireConnected", 22, 22);
        public static readonly Bitmap WireDisconnected = LoadImage("WireDisconnected", 22, 22);
        public static readonly Bitmap BitmapLocked = LoadImage("BitmapLocked", 30, 26);
        public static readonly Bitmap BitmapUnlocked = LoadImage("BitmapUnlocked", 30, 26);
        public static readonly Bitmap BitmapZero = LoadImage("BitmapZero", 31, 26);
        public static readonly Bitmap BitmapZero3OnStable = LoadImage("BitmapZero3OnStable", 31, 26);
        public static readonly Bitmap BitmapZero3OnUnstable = LoadImage("BitmapZero3OnUnstable", 31, 26);
        public static readonly Bitmap BitmapZero3OffStable = LoadImage("BitmapZero3OffStable", 31, 26);
        public static readonly Bitmap BitmapZero3OffUnstable = LoadImage("BitmapZero3OffUnstable", 31, 26);
        public static readonly Bitmap FlowLOW = LoadImage("FlowLOW", 30, 26);
        public static readonly Bitmap FlowHIGH = LoadImage("FlowHIGH", 30, 26);
        public static readonly Bitmap FlowHIGHstandby = LoadImage("FlowHIGHstandby", 30, 26);
        public static readonly Bitmap ModeVAC = LoadImage("ModeVAC", 30, 26);
        public static readonly Bitmap ModeSNIF = LoadImage("ModeSNIF", 30, 26);
        public static readonly Bitmap ModeAQ = LoadImage("ModeAQ", 30, 26);
        public static readonly Bitmap BitmapMasse2 = LoadImage("BitmapMasse2", 30, 26);
        public static readonly Bitmap BitmapMasse3 = LoadImage("BitmapMasse3", 30, 26);
        public static readonly Bitmap BitmapMasse4 = LoadImage("BitmapMasse4", 30, 26);
        public static readonly Bitmap BitmapMasse28Air = LoadImage("BitmapMasse28Air", 30, 26);
        public static readonly Bitmap BitmapMasse40Air = LoadImage("BitmapMasse40Air", 30, 26);
        public static readonly Bitmap BitmapMasse40Ar = LoadImage("BitmapMasse40Ar", 30, 26);
        public static readonly Bitmap BitmapError = LoadImage("BitmapError", 30, 26);
        public static readonly Bitmap BitmapWarning = LoadImage("BitmapWarning", 30, 26);
        public static readonly Bitmap BitmapWarningPresent = LoadImage("BitmapWarningPresent", 30, 26);
        public static readonly Bitmap BitmapRecord = LoadImage("BitmapRecord", 30, 26);
        public static readonly Bitmap BitmapUserOperator = LoadImage("BitmapUserOperator", 29, 26);
        public static readonly Bitmap BitmapUserSupervisor = LoadImage("BitmapUserSupervisor", 29, 26);
        public static readonly Bitmap BitmapUserIntegrator = LoadImage("BitmapUserIntegrator", 29, 26);
        public static readonly Bitmap BitmapUserService = LoadImage("BitmapUserService", 29, 26);
        public static readonly Bitmap PeakLabel = LoadImage("PeakLabel", 16, 32);
        public static readonly Bitmap Timer = LoadImage("Timer", 16, 16);
        public static readonly Bitmap BitmapPowerOff = LoadImage("BitmapPowerOff", 80, 80);
        public static readonly Bitmap PLCinputsPanel = LoadImage("PLCinputsPanel", 220, 180);
        public static readonly Bitmap PLCoutputsPanel1 = LoadImage("PLCoutputsPanel1", 220, 180);
        public static readonly Bitmap PLCoutputsPanel2 = LoadImage("PLCoutputsPanel2", 220, 180);
        public static readonly Bitmap PLCoutputsPanel3 = LoadImage("PLCoutputsPanel3", 220, 180);
        public static readonly Bitmap PLCinputClosed = LoadImage("PLCinputClosed", 10, 10);
        public static readonly Bitmap PLCinputOpen = LoadImage("PLCinputOpen", 10, 10);
        public static readonly Bitmap PLCoutputClosed = LoadImage("PLCoutputClosed", 10, 10);
        public static readonly Bitmap PLCoutputOpen = LoadImage("PLCoutputOpen", 10, 10);
        public static readonly Bitmap PLCactiveState = LoadImage("PLCactiveState", 10, 10);
        public static readonly Bitmap PLCinactiveState = LoadImage("PLCinactiveState", 10, 10);
        public static readonly Bitmap AQMode2Good = LoadImage("AQMode2Good", 40, 40);
        public static readonly Bitmap AQMode2Bad = LoadImage("AQMode2Bad", 40, 40);

        /// <summary>
        /// Waiting animation of FormWait.
        /// </summary>
        public static readonly Bitmap[] BitmapRad = LoadImages("BitmapRad", 3, 80, 80);
        /// <summary>
        /// X axis of the graph: [0] time axis, [1] other.
        /// </summary>
        public static readonly Bitmap[] BitmapArrowX = LoadImages("BitmapArrowX", 2, 65, 18);
        public static readonly Bitmap[] BitmapArrowY = LoadImages("BitmapArrowY", 2, 18, 85);
        /// <summary>
        /// Y axis with the leak rate unit, indexed by CalculateUnit.LeakUnits.
        /// </summary>
        public static readonly Bitmap[] BitmapLrUnit = LoadImages("BitmapLrUnit", 9, 18, 85);

        /// <summary>
        /// Loads the embedded image LDS3000RC.Images.&lt;name&gt;.png. A missing or unreadable
        /// image gives a blank bitmap of the given size, so the program still runs.
        /// </summary>
        private static Bitmap LoadImage(string name, int width, int height)
        {
            try
            {
                using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream(ImageResourcePrefix + name + ".png"))
                {
                    if (s != null)
                    {
                        // The copy does not depend on the stream, which is closed here.
                        using (Bitmap loaded = new Bitmap(s))
                            return new Bitmap(loaded);
                    }
                }
            }
            catch (Exception)
            {
            }
            return new Bitmap(width, height);
        }

        private static Bitmap[] LoadImages(string name, int count, int width, int height)
        {
            Bitmap[] images = new Bitmap[count];
            for (int i = 0; i < count; i++)
                images[i] = LoadImage(name + i.ToString(CultureInfo.InvariantCulture), width, height);
            return images;
        }
        #endregion

        #region Value tables of the handset settings
        /// <summary>
        /// Languages: the code (Settings.Language, the string resources) and the name in its own
        /// language. The index is also the language number of the device (CMD0398).
        /// </summary>
        public static readonly string[] language_string_short = { "en", "de", "fr", "it", "es", "pt", "ru", "ja", "zh" };
        public static readonly string[] language_string = { "English", "Deutsch", "Français", "Italiano", "Español", "Português", "Русский", "日本語", "中文" };

        /// <summary>
        /// Length of the graph's time axis. The number before "s" divided by FormMain.TIME_BASE
        /// gives time_base_val (at most 64).
        /// </summary>
        public static readonly string[] time_base_string = { "15s", "30s", "60s", "120s", "240s", "480s", "960s" };

        /// <summary>
        /// Recorder intervals in ms, ascending.
        /// </summary>
        public static readonly int[] time_interval = { 100, 200, 500, 1000, 2000, 5000, 10000, 30000, 60000 };
        public static readonly string[] time_interval_string = { "0.1 s", "0.2 s", "0.5 s", "1 s", "2 s", "5 s", "10 s", "30 s", "60 s" };

        /// <summary>
        /// Time without a touch before the backlight goes off, in s, ascending. 32767 and above
        /// means never (FormMain's second timer).
        /// </summary>
        public static readonly int[] time_values_backlight = { 30, 60, 120, 300, 600, 1800, 3600, 32767 };
        public static readonly string[] time_values_backlight_string = { "30 s", "1 min", "2 min", "5 min", "10 min", "30 min", "60 min", "Off" };

        /// <summary>
        /// The language code of a device language number; English for an unknown number.
        /// </summary>
        public static string GetLanguageString(int languageID)
        {
            if (languageID >= 0 && languageID < language_string_short.Length)
                return language_string_short[languageID];
            return "en";
        }

        /// <summary>
        /// The device language number of a language code; English (0) for an unknown code.
        /// </summary>
        public static byte GetLanguageID(string language)
        {
            for (int i = 0; i < language_string_short.Length; i++)
            {
                if (language_string_short[i] == language)
                    return (byte)i;
            }
            return 0;
        }
        #endregion

        #region State shared by the forms
        /// <summary>
        /// Folder of the program; Settings, log and internal record files are kept here.
        /// </summary>
        public static string ApplicationPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        public const string GasLibraryName = "GasLibrary.xml";
        /// <summary>
        /// Name of the connected device type; set when the device answers (FormMain.Receive.cs).
        /// </summary>
        public static string DeviceName = "LDS3000";

        /// <summary>
        /// Ticks at start, or at the last change of the clock.
        /// </summary>
        public static long BootTimestamp = DateTime.Now.Ticks;
        /// <summary>
        /// Seconds without a touch (counted by FormMain's second timer, reset by a touch).
        /// </summary>
        public static int NoActionCounter = 0;
        public static bool TestFunctionActive = false;
        public static bool AudioSettingsActive = false;

        public static readonly Version myVersion = Assembly.GetExecutingAssembly().GetName().Version;
        public static readonly ImageBuildDate ImageBuild = new ImageBuildDate();

        /// <summary>
        /// MSB firmware this program is made for; an older firmware is reported at connect
        /// (FormMain.GraphSetup.cs). The standard and lite MSB expect the newest release this program
        /// names (Settings.cs, units SFT3/yr); Zenridor firmware has its own numbering, which
        /// this program does not check.
        /// </summary>
        public static readonly Version expectedMSBVersion = new Version(2, 83, 1);
        public static readonly Version expectedMSBliteVersion = new Version(2, 83, 1);
        public static readonly Version expectedMSBZenridorVersion = new Version(0, 0, 0);
        /// <summary>
        /// MSB firmware of the connected device; 0.0.0 until it is read.
        /// </summary>
        public static Version actualMSBVersion = new Version(0, 0, 0);

        public static CoreDLL.MEMORYSTATUS memStatus;
        public static MemoryDivision memInfo;

        /// <summary>
        /// Board code of the handset's main board; 0 if the board does not report one.
        /// </summary>
        public static uint HardwareCode = 0;
        #endregion

        #region Main
        [STAThread]
        static void Main()
        {
            Application.Run(new FormMain());
        }

        public static string GetMyVersion()
        {
            return myVersion.ToString();
        }

        /// <summary>
        /// Starts a new instance of the program and ends this one.
        /// </summary>
        public static void RestartApplication()
        {
            try
            {
                CloseRecordFileQuiet();
                CloseHWHandles();

                string exe = Assembly.GetExecutingAssembly().Location;
                ProcessStartInfo psi;
                if (Type.GetType("Mono.Runtime") != null)
                {
                    string mono = Path.Combine(Path.Combine(Path.GetDirectoryName(typeof(object).Assembly.Location), "../../../bin"), "mono");
                    if (!File.Exists(mono))
                        mono = "mono";
                    psi = new ProcessStartInfo(mono, "\"" + exe + "\"");
                }
                else
                {
                    psi = new ProcessStartInfo(exe);
                }
                psi.UseShellExecute = false;
                psi.WorkingDirectory = Directory.GetCurrentDirectory();
                Process.Start(psi);
            }
            catch (Exception)
            {
            }
            Environment.Exit(0);
        }
        #endregion

        #region Hardware
        /// <summary>
        /// Handle of the GPIO driver (LED); IntPtr.Zero if it could not be opened.
        /// </summary>
        public static IntPtr hDIO = IntPtr.Zero;
        private static IntPtr hBKL = IntPtr.Zero;
        /// <summary>
        /// Backlight level now set, 0 (off, standby) .. 255.
        /// </summary>
        public static int BackLightLevelAct = 255;

        public static void InitHWHandles()
        {
            if (hDIO == IntPtr.Zero)
                hDIO = OpenDriver("DIO1:");
            if (hBKL == IntPtr.Zero)
                hBKL = OpenDriver("BKL1:");

            if (hDIO != IntPtr.Zero)
            {
                byte[] code = new byte[4];
                int returned;
                if (CoreDLL.DeviceIoControl(hDIO, CoreDLL.IOCTL_HAL_GET_HWCODE, null, 0, code, code.Length, out returned, IntPtr.Zero)
                    && returned == code.Length)
                    HardwareCode = BitConverter.ToUInt32(code, 0);
            }
        }

        public static void CloseHWHandles()
        {
            if (hDIO != IntPtr.Zero)
            {
                switch_GPIO(PIN_NAMES.LED, DIO_LEVEL.DIO_LO);
                CoreDLL.CloseHandle(hDIO);
                hDIO = IntPtr.Zero;
            }
            if (hBKL != IntPtr.Zero)
            {
                CoreDLL.CloseHandle(hBKL);
                hBKL = IntPtr.Zero;
            }
        }

        private static IntPtr OpenDriver(string name)
        {
            IntPtr h = CoreDLL.CreateFile(name, CoreDLL.GENERIC_READ | CoreDLL.GENERIC_WRITE, 0, IntPtr.Zero,
                CoreDLL.OPEN_EXISTING, 0, IntPtr.Zero);
            return (h == CoreDLL.INVALID_HANDLE_VALUE) ? IntPtr.Zero : h;
        }

        public static bool switch_GPIO(PIN_NAMES pin, DIO_LEVEL level)
        {
            if (hDIO == IntPtr.Zero)
                return false;
            int returned;
            uint ioctl = (level == DIO_LEVEL.DIO_HI) ? CoreDLL.IOCTL_DIO_SET_PIN : CoreDLL.IOCTL_DIO_CLR_PIN;
            return CoreDLL.DeviceIoControl(hDIO, ioctl, new byte[] { (byte)pin }, 1, null, 0, out returned, IntPtr.Zero);
        }

        /// <summary>
        /// Sets the backlight, 0 (off) .. 255 (full).
        /// </summary>
        public static void SetBacklightLevel(int level)
        {
            if (level < 0) level = 0;
            if (level > 255) level = 255;
            if (hBKL != IntPtr.Zero)
            {
                int returned;
                CoreDLL.DeviceIoControl(hBKL, CoreDLL.IOCTL_BKL_SET_LEVEL, new byte[] { (byte)level }, 1, null, 0, out returned, IntPtr.Zero);
            }
            BackLightLevelAct = level;
        }

        /// <summary>
        /// Standby switches the backlight off; leaving it restores the set brightness and
        /// restarts the count of seconds without a touch.
        /// </summary>
        public static void SetStandby(bool standby)
        {
            if (standby)
            {
                if (BackLightLevelAct != 0)
                    SetBacklightLevel(0);
            }
            else
            {
                NoActionCounter = 0;
                if (BackLightLevelAct == 0)
                    SetBacklightLevel(Settings.BackLightLevel);
            }
        }

        /// <summary>
        /// The registry values the handset needs: no automatic daylight saving change, the pen's
        /// double-tap time, and the system sounds muted (FormMain_Load checks them at start).
        /// A value that cannot be written is left as it is.
        /// </summary>
        public static void WriteRegistryValues()
        {
            SetRegistryValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Clock", "AutoDST", 0);
            SetRegistryValue("HKEY_CURRENT_USER\\ControlPanel\\Pen", "DblTapTime", 0x00FA);
            SetRegistryValue("HKEY_CURRENT_USER\\ControlPanel\\Volume", "Mute", 3);
        }

        private static void SetRegistryValue(string key, string name, int value)
        {
            try
            {
                Registry.SetValue(key, name, value, RegistryValueKind.DWord);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Picture of the screen as the user sees it (the program fills the whole screen).
        /// </summary>
        public static class DeviceScreen
        {
            public static Bitmap GetScreenCapture()
            {
                Form main = (Application.OpenForms.Count > 0) ? Application.OpenForms[0] : null;
                Rectangle area = new Rectangle(0, 0, 240, 320);
                if (main != null)
                    area = main.RectangleToScreen(main.ClientRectangle);

                Bitmap bitmap = new Bitmap(area.Width, area.Height);
                try
                {
                    using (Graphics g = Graphics.FromImage(bitmap))
                        g.CopyFromScreen(area.Location, Point.Empty, area.Size);
                }
                catch (Exception)
                {
                    // No screen to copy from: the main form draws itself.
                    if (main != null)
                    {
                        try
                        {
                            main.DrawToBitmap(bitmap, new Rectangle(Point.Empty, area.Size));
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                return bitmap;
            }
        }
        #endregion

        #region Access to service functions (key file)
        private const string USBStickPath = "\\Hard Disk";
        private const string KeyFilePattern = "*.key";

        public static bool ServiceAccessAllowed = false;
        public static bool ScreenshotAllowed = false;
        public static bool ChangeSerialNoAllowed = false;

        /// <summary>
        /// Checks every function against the key file on the USB stick.
        /// </summary>
        public static void CheckSetAllowedFunction()
        {
            CheckSetAllowedFunction(AllowedFunction.ServiceAccess);
            CheckSetAllowedFunction(AllowedFunction.Screenshot);
            CheckSetAllowedFunction(AllowedFunction.ChangeSerialNo);
        }

        public static void CheckSetAllowedFunction(AllowedFunction function)
        {
            bool allowed = KeyFileGrants(function);
            switch (function)
            {
                case AllowedFunction.ServiceAccess: ServiceAccessAllowed = allowed; break;
                case AllowedFunction.Screenshot: ScreenshotAllowed = allowed; break;
                case AllowedFunction.ChangeSerialNo: ChangeSerialNoAllowed = allowed; break;
            }
        }

        /// <summary>
        /// True if a key file on the USB stick grants the function to this control unit. A key
        /// file is KEY_FILE_LENGTH bytes of ASCII, issued by the maker for one unit.
        /// </summary>
        private static bool KeyFileGrants(AllowedFunction function)
        {
            string[] files;
            try
            {
                if (!Directory.Exists(USBStickPath))
                    return false;
                files = Directory.GetFiles(USBStickPath, KeyFilePattern);
            }
            catch (Exception)
            {
                return false;
            }

            foreach (string file in files)
            {
                byte[] key = ReadKeyFile(file);
                if (key != null && KeyIsGenuine(key, function))
                    return true;
            }
            return false;
        }

        private static byte[] ReadKeyFile(string file)
        {
            try
            {
                FileInfo fi = new FileInfo(file);
                if (!fi.Exists || fi.Length != FormMain.KEY_FILE_LENGTH)
                    return null;
                byte[] key = File.ReadAllBytes(file);
                foreach (byte b in key)
                {
                    if (b > 0x7F)
                        return null;
                }
                return key;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Whether the key was issued by the maker for this unit and function. Only the maker's
        /// own key can show that, and it is not part of this program: no key file is accepted
        /// here, so the functions stay locked.
        /// </summary>
        private static bool KeyIsGenuine(byte[] key, AllowedFunction function)
        {
            return false;
        }
        #endregion

        #region Recorder
        /// <summary>
        /// Open recorder file, or null.
        /// </summary>
        public static StreamWriter RecordStream = null;
        private static string RecordFolder = null;
        private const ulong RecorderMinFreeBytes = 1048576;     // 1 MB

        /// <summary>
        /// Opens the next recorder file L&lt;FileNumber&gt;.txt, on the USB stick or in the
        /// program's folder as Settings.MemoryLocationUSB says. If that fails, recording is
        /// switched off.
        /// </summary>
        public static void CreateNewRecordFile()
        {
            CloseRecordFileQuiet();

            string folder = Settings.MemoryLocationUSB ? USBStickPath : ApplicationPath;
            RecordFolder = folder;
            if (!HasFreeSpace(folder))
            {
                CloseRecordFile(REC_MSG.REC_MSG_MEMORY);
                return;
            }

            int number = Settings.FileNumber;
            number = (number >= 9999999 || number < 0) ? 1 : number + 1;
            Settings.FileNumber = number;
            Settings.WriteSettingsToXml();

            try
            {
                string file = Path.Combine(folder, "L" + number.ToString("0000000") + ".txt");
                RecordStream = new StreamWriter(file, false);
                RecordStream.AutoFlush = true;
                RecordStream.WriteLine("{0} {1} {2}", DeviceName, GetMyVersion(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
                RecordStream.WriteLine("t[s] leakrate pressure state");
            }
            catch (Exception)
            {
                CloseRecordFile(REC_MSG.REC_MSG_WRITE_ERR);
            }
        }

        /// <summary>
        /// Closes the recorder file after an error, switches recording off and tells the user.
        /// </summary>
        public static void CloseRecordFile(REC_MSG reason)
        {
            CloseRecordFileQuiet();

            Settings.RecordData = false;
            Settings.WriteSettingsToXml();

            string text = StringRes.Get(Settings.MemoryLocationUSB ? "MSG_DataRecordUSBSwitchedOff" : "MSG_DataRecordInternSwitchedOff");
            FormMsg.ShowBox("Message", text, false, true, 2);
        }

        private static void CloseRecordFileQuiet()
        {
            try
            {
                if (RecordStream != null)
                    RecordStream.Close();
            }
            catch (Exception)
            {
            }
            RecordStream = null;
        }

        /// <summary>
        /// Whether the recorder has room: at least 1 MB free where the open recorder file is, or,
        /// with no file open, in the program's folder (internal memory).
        /// </summary>
        public static bool CheckRecorderDiskFreeSpace()
        {
            return HasFreeSpace((RecordStream != null && RecordFolder != null) ? RecordFolder : ApplicationPath);
        }

        private static bool HasFreeSpace(string folder)
        {
            UInt64 freeAvailable, total, totalFree;
            if (!CoreDLL.GetDiskFreeSpaceEx(folder, out freeAvailable, out total, out totalFree))
                return false;
            return freeAvailable >= RecorderMinFreeBytes;
        }

        /// <summary>
        /// A file size for the file lists: "512 B", "12.3 kB", "1.5 MB".
        /// </summary>
        public static string GetFileSize(float bytes)
        {
            if (bytes < 1024f)
                return String.Format("{0:0} B", bytes);
            if (bytes < 1024f * 1024f)
                return String.Format("{0:0.0} kB", bytes / 1024f);
            if (bytes < 1024f * 1024f * 1024f)
                return String.Format("{0:0.0} MB", bytes / (1024f * 1024f));
            return String.Format("{0:0.0} GB", bytes / (1024f * 1024f * 1024f));
        }
        #endregion

        #region Helpers
        // Each TryParse accepts exactly what the matching Parse (current culture, default styles)
        // accepts, so a Parse after a true answer does not throw.
        public static bool TryParseBool(string s) { bool v; return Boolean.TryParse(s, out v); }
        public static bool TryParseByte(string s) { byte v; return Byte.TryParse(s, out v); }
        public static bool TryParseSByte(string s) { sbyte v; return SByte.TryParse(s, out v); }
        public static bool TryParseUInt16(string s) { UInt16 v; return UInt16.TryParse(s, out v); }
        public static bool TryParseInt32(string s) { Int32 v; return Int32.TryParse(s, out v); }
        public static bool TryParseUInt64(string s) { UInt64 v; return UInt64.TryParse(s, out v); }
        public static bool TryParseFloat(string s) { float v; return Single.TryParse(s, out v); }

        /// <summary>
        /// Compares major, minor and build: negative if a is older than b, 0 if equal, positive
        /// if newer. A missing part counts as 0.
        /// </summary>
        public static int CompareSoftwareVersions(Version a, Version b)
        {
            int[] pa = VersionParts(a);
            int[] pb = VersionParts(b);
            for (int i = 0; i < 3; i++)
            {
                if (pa[i] != pb[i])
                    return pa[i] < pb[i] ? -1 : 1;
            }
            return 0;
        }

        private static int[] VersionParts(Version v)
        {
            if (v == null)
                return new int[] { 0, 0, 0 };
            return new int[] { Math.Max(v.Major, 0), Math.Max(v.Minor, 0), Math.Max(v.Build, 0) };
        }

        /// <summary>
        /// CRC-8 of the first count bytes (reflected polynomial 0x8C, start 0): the check byte of
        /// the device telegrams.
        /// </summary>
        public static byte CalculateCRC(byte[] buf, byte count)
        {
            return CalculateCRC(buf, 0, count);
        }

        /// <summary>
        /// CRC-8 of n bytes from offset (reflected polynomial 0x8C, start 0): the page check
        /// byte of firmware files.
        /// </summary>
        public static byte CalculateCRC(byte[] buf, int offset, UInt16 n)
        {
            byte crc = 0;
            for (int i = offset; i < offset + n; i++)
            {
                crc ^= buf[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = ((crc & 0x01) != 0) ? (byte)((crc >> 1) ^ 0x8C) : (byte)(crc >> 1);
            }
            return crc;
        }
        #endregion

        #region Symbols drawn on the keys
        // All symbols are drawn around the centre (x, y) of the key. Filled symbols get the black
        // shadow one pixel right and down, as the key texts do.

        private static void FillWithShadow(Graphics g, Brush b, Point[] pts)
        {
            Point[] shadow = new Point[pts.Length];
            for (int i = 0; i < pts.Length; i++)
                shadow[i] = new Point(pts[i].X + 1, pts[i].Y + 1);
            g.FillPolygon(SB_ButtonTextShadow, shadow);
            g.FillPolygon(b, pts);
        }

        private static Point[] Triangle(int x, int y, int w, int h, bool up)
        {
            int top = y - h / 2, bottom = top + h;
            return up
                ? new Point[] { new Point(x - w / 2, bottom), new Point(x + w / 2, bottom), new Point(x, top) }
                : new Point[] { new Point(x - w / 2, top), new Point(x + w / 2, top), new Point(x, bottom) };
        }

        private static void DrawArrow(PaintEventArgs e, int x, int y, Brush b, bool highlighted, bool twoArrows, bool up)
        {
            int w = highlighted ? 30 : 24;
            int h = highlighted ? 16 : 13;
            if (twoArrows)
            {
                // Two arrows, one behind the other: a bigger step.
                int step = h * 2 / 3;
                FillWithShadow(e.Graphics, b, Triangle(x, y - step / 2, w, h, up));
                FillWithShadow(e.Graphics, b, Triangle(x, y + step / 2, w, h, up));
            }
            else
            {
                FillWithShadow(e.Graphics, b, Triangle(x, y, w, h, up));
            }
        }

        public static void ArrowUp(PaintEventArgs e, int x, int y, Brush b, bool highlighted)
        {
            DrawArrow(e, x, y, b, highlighted, false, true);
        }

        public static void ArrowUp(PaintEventArgs e, int x, int y, Brush b, bool highlighted, bool twoArrows)
        {
            DrawArrow(e, x, y, b, highlighted, twoArrows, true);
        }

        public static void ArrowDown(PaintEventArgs e, int x, int y, Brush b, bool highlighted)
        {
            DrawArrow(e, x, y, b, highlighted, false, false);
        }

        public static void ArrowDown(PaintEventArgs e, int x, int y, Brush b, bool highlighted, bool twoArrows)
        {
            DrawArrow(e, x, y, b, highlighted, twoArrows, false);
        }

        /// <summary>
        /// A sheet with text lines (colour c) and an arrow beside it: to the previous page (up) or
        /// the next (down).
        /// </summary>
        private static void DrawPage(PaintEventArgs e, int x, int y, Color c, Pen pen, Brush b, bool highlighted, bool up)
        {
            Graphics g = e.Graphics;
            int s = highlighted ? 6 : 5;                // size unit: 5 px, 6 px when pressed
            Rectangle sheet = new Rectangle(x, y - 2 * s - s / 2, 3 * s + 2, 5 * s);
            g.DrawRectangle(pen, sheet);
            using (Pen lines = new Pen(c))
            {
                for (int i = 1; i <= 3; i++)
                {
                    int ly = sheet.Top + i * sheet.Height / 4;
                    g.DrawLine(lines, sheet.Left + 3, ly, sheet.Right - 3, ly);
                }
            }
            FillWithShadow(g, b, Triangle(x - 2 * s, y, 3 * s, 2 * s + 2, up));
        }

        public static void PageUp(PaintEventArgs e, int x, int y, Color c, Pen pen, Brush b, bool highlighted)
        {
            DrawPage(e, x, y, c, pen, b, highlighted, true);
        }

        public static void PageDown(PaintEventArgs e, int x, int y, Color c, Pen pen, Brush b, bool highlighted)
        {
            DrawPage(e, x, y, c, pen, b, highlighted, false);
        }

        /// <summary>
        /// The menu key: three bars.
        /// </summary>
        public static void DrawMenu(PaintEventArgs e, int x, int y, Pen pen, Brush b)
        {
            Graphics g = e.Graphics;
            for (int i = -1; i <= 1; i++)
            {
                Rectangle bar = new Rectangle(x - 13, y + i * 8 - 2, 26, 4);
                g.FillRectangle(SB_ButtonTextShadow, bar.X + 1, bar.Y + 1, bar.Width, bar.Height);
                g.FillRectangle(b, bar);
                g.DrawRectangle(pen, bar);
            }
        }

        /// <summary>
        /// A loudspeaker with two sound waves.
        /// </summary>
        public static void DrawSpeaker(PaintEventArgs e, int x, int y, Brush b)
        {
            Graphics g = e.Graphics;
            Point[] speaker =
            {
                new Point(x - 12, y - 4), new Point(x - 6, y - 4), new Point(x + 2, y - 11),
                new Point(x + 2, y + 11), new Point(x - 6, y + 4), new Point(x - 12, y + 4)
            };
            FillWithShadow(g, b, speaker);
            using (Pen wave = new Pen(b, 2))
            {
                g.DrawArc(wave, x - 2, y - 6, 12, 12, -50, 100);
                g.DrawArc(wave, x - 4, y - 11, 22, 22, -50, 100);
            }
        }

        /// <summary>
        /// The leak rate over time: axes and a curve.
        /// </summary>
        public static void DrawQt(PaintEventArgs e, int x, int y, Pen pen)
        {
            Graphics g = e.Graphics;
            g.DrawLine(pen, x - 14, y - 11, x - 14, y + 10);
            g.DrawLine(pen, x - 14, y + 10, x + 14, y + 10);
            Point[] curve =
            {
                new Point(x - 12, y + 6), new Point(x - 7, y + 5), new Point(x - 3, y - 7),
                new Point(x + 1, y + 2), new Point(x + 6, y - 2), new Point(x + 13, y)
            };
            using (Pen thick = new Pen(pen.Color, 2))
                g.DrawLines(thick, curve);
        }

        /// <summary>
        /// The bar graph: a base line and four bars rising to the right.
        /// </summary>
        public static void DrawBargraph(PaintEventArgs e, int x, int y, Pen pen, Brush b)
        {
            Graphics g = e.Graphics;
            g.DrawLine(pen, x - 14, y + 10, x + 14, y + 10);
            for (int i = 0; i < 4; i++)
            {
                int height = 6 + 4 * i;
                Rectangle bar = new Rectangle(x - 13 + 7 * i, y + 9 - height, 5, height);
                g.FillRectangle(b, bar);
                g.DrawRectangle(pen, bar);
            }
        }

        /// <summary>
        /// Flow from low to high: a ramp rising to the right.
        /// </summary>
        public static void DrawFlowLH(PaintEventArgs e, int x, int y, Pen pen, Brush b)
        {
            Point[] ramp = { new Point(x - 14, y + 10), new Point(x + 14, y + 10), new Point(x + 14, y - 10) };
            FillWithShadow(e.Graphics, b, ramp);
            e.Graphics.DrawPolygon(pen, ramp);
        }

        /// <summary>
        /// Flow from high to low: a ramp falling to the right.
        /// </summary>
        public static void DrawFlowHL(PaintEventArgs e, int x, int y, Pen pen, Brush b)
        {
            Point[] ramp = { new Point(x - 14, y - 10), new Point(x - 14, y + 10), new Point(x + 14, y + 10) };
            FillWithShadow(e.Graphics, b, ramp);
            e.Graphics.DrawPolygon(pen, ramp);
        }
        #endregion
    }
}
