/*
 * Runs the serial link between the display and the controller. Parameter requests go into a fast
 * or a normal command queue. On each call, the state machine in TransmitReceive takes at most one
 * request, TransmitCommand builds a framed telegram for it in TxArray, and TransmitBuffer sends
 * it. ReceiveCheck then holds the machine until the receive side finishes the exchange or the
 * retries run out. After connecting, the GetAll helpers fill the normal queue with bulk requests
 * for info, names, limits, defaults and values; in the cyclic states, every third slot reads the
 * leak rate. Shared static state (both queues, overflow flags and counters, LocalQueueEntry,
 * TxArray, RxWState, RxError, WiredRetryCount) allows one telegram in flight, and TxArray must not
 * change until that exchange ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Collections;
using System.Windows.Forms;



namespace LDS3000RC
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Start bytes for telegrams; TransmitCommand always writes ENQ into TxArray[0].
        /// </summary>
        const byte STX = 2;
	    const byte ENQ = 5;

        /// <summary>
        /// Byte offsets of the outgoing telegram as TransmitCommand fills it: start byte, length,
        /// address, two command bytes, then data from index 5. The length byte starts at
        /// MIN_LEN_M_LD (4), which counts the address, both command bytes and the trailing CRC;
        /// each data byte adds one.
        /// </summary>
        const byte IDX_STX_ENQ_LD = 0;
        const byte IDX_LEN_LD = 1;
        const byte IDX_M_ADR_LD = 2;
        const byte IDX_M_CMD_LD = 3;
        const byte IDX_M_DATA_LD = 5;
        const byte MIN_LEN_M_LD = 4;

        /// <summary>
        /// Offsets for a second layout with a status byte at 2, the command at 4 and data from 6,
        /// with a minimum length of 5.
        /// </summary>
        const byte IDX_S_STATUS_LD = 2;
        const byte IDX_S_CMD_LD = 4;
        const byte IDX_S_DATA_LD = 6;
        const byte MIN_LEN_S_LD = 5;

        /// <summary>
        /// Interval in milliseconds that TransmitBuffer loads into timerRxWire each time a telegram
        /// is sent, retries included.
        /// </summary>
        const int RECEIVE_TIMEOUT_WIRED = 500;
        const byte ACTUAL_ERROR = 0;
        public const byte ENTIRE_ARRAY = 255;
        /// <summary>
        /// TransmitCommand loads this into WiredRetryCount for each new telegram. ReceiveCheck
        /// resends after each failed reply while the count is above zero, so one command is sent at
        /// most 4 times (1 + 3 retries).
        /// </summary>
        const int RECEIVE_RETRY_WIRED = 3;
        const int RECEIVE_LGE_MAX = 253;
        const int RECEIVE_LGE_MIN = 5;

        /// <summary>
        /// Display size in pixels, 240 wide by 320 high; the chart, bar and key-area positions
        /// below are pixel coordinates on this area.
        /// </summary>
        public const int DSP_BREITE = 240;
        public const int DSP_HOEHE = 320;

        public const int CHART_BREITE = 150;
        public const int CHART_HOEHE = 145;
        public const int CHART_X0 = 62;
        public const int CHART_Y0 = 220;
        public const int CHART_SHIFT_STEP = 5;
        public const int TIME_BASE = 15;        //15 pixels for 30 seconds --> 2 seconds for 1 pixel

        public const int CAL_GRAPH_X0 = 50;
        public const int CAL_GRAPH_Y0 = 210;
        public const int CAL_GRAPH_HOEHE = 120;

        /// <summary>
        /// The run-up bar and the progress bar share width, height and x position (186 by 20 at x
        /// 27) and differ only in y, 105 versus 205.
        /// </summary>
        public const int RUNUP_BAR_GRAPH_BREITE = 186;
        public const int RUNUP_BAR_GRAPH_HOEHE = 20;
        public const int RUNUP_BAR_GRAPH_X0 = 27;
        public const int RUNUP_BAR_GRAPH_Y0 = 105;

        public const int PROGRESS_BAR_BREITE = 186;
        public const int PROGRESS_BAR_HOEHE = 20;
        public const int PROGRESS_BAR_X0 = 27;
        public const int PROGRESS_BAR_Y0 = 205;

        public const int MEAS_BAR_GRAPH_BREITE = 200;
        public const int MEAS_BAR_GRAPH_HOEHE = 35;
        public const int MEAS_BAR_GRAPH_X0 = 20;
        public const int MEAS_BAR_GRAPH_Y0 = 170;

        public const int BACKGROUND_GRAPH_Y0 = 140;

        /// <summary>
        /// Error/warning key area: three keys of 59 by 22 pixels at x offsets 0, 70 and 140 from
        /// ERRWRN_KEYAREA_X0, so each gap is 11 pixels and the third key ends at offset 199.
        /// </summary>
        public const int ERRWRN_KEYAREA_X0 = 20;
        public const int ERRWRN_KEYAREA_Y0 = 190;
        public const int ERRWRN_KEYAREA_KEY1_X0 = 0;
        public const int ERRWRN_KEYAREA_KEY2_X0 = 70;
        public const int ERRWRN_KEYAREA_KEY3_X0 = 140;
        public const int ERRWRN_KEYAREA_KEYS_Y0 = 22;
        public const int ERRWRN_KEYAREA_KEYS_WIDTH = 59;
        public const int ERRWRN_KEYAREA_KEYS_HEIGHT = 22;

        public const int BIG_TEXT_Y0 = 60;

        /// <summary>
        /// Values of the Win32 show-window codes SW_HIDE and SW_SHOW.
        /// </summary>
        public const int SW_HIDE = 0;
        public const int SW_SHOW = 5;

        /// <summary>
        /// Values of the Win32 constants of the same names, for handle checks, opening existing
        /// files and seeking from the start.
        /// </summary>
        private const int INVALID_HANDLE_VALUE = -1;
        private const int OPEN_EXISTING = 3;
        private const int FILE_BEGIN = 0;

        public const float TriggerLevelOff = 1e6f;
        const long CalModeEndTime = 10000;
        public const int PINBlockedTime = 5 * 60;   // 5 Minutes
        public const int PINWrongMax = 3;           // 3 Tries
        const long ButtonLongPressTime = 1000;      // 1 second

        /// <summary>
        /// Two tone frequencies for the error sound; AudioErrorFrequency starts at the first one.
        /// </summary>
        const int AudioErrorTiming = 20;
        const int AudioErrorFrequency1 = 500;
        const int AudioErrorFrequency2 = 1500;
        const int AudioErrorMinVolume = 4;

        public const uint KEY_FILE_LENGTH = 202;        // ASCII Key File length

        public const uint HEADER_BIN_FILE_LENGTH = 1024;// Length of the header of an image file

        /// <summary>
        /// A page of 2048 bytes holds 8 blocks of BLOCK_LENGTH_CORTEX (256) bytes; 256 pages of
        /// 2048 bytes come to 524288 bytes.
        /// </summary>
        public const uint PAGE_LENGTH_CORTEX = 2048;    // Historical (Twin CAN) was 1024 --> two consecutive pages
        public const uint BLOCK_LENGTH_CORTEX = 256;    // Block length of one block

        public const uint PAGE_NUMBER_MAX_CORTES = 256;

        const int TIMER_2s = 1000;

        // Controller ID's
        public const short CONTROLLER_ID_68000 = 0;
        public const short CONTROLLER_ID_CORTEX = 1;
        public const short CONTROLLER_ID_WISE_SENSOR = 2;

        // Manufactor ID's
        public const short MANUFACTOR_ID_NORTADEX = 1;
        public const short MANUFACTOR_ID_TELLERIX = 2;
        public const short MANUFACTOR_ID_TELVIBEX = 3;
        public const short MANUFACTOR_ID_RALLERIA = 4;
        public const short MANUFACTOR_ID_VALRARIX = 5;

        // Device ID's
        public const short DEVICE_ID_NO_ID = 0;
        public const short DEVICE_ID_ULX000 = 1;
        public const short DEVICE_ID_UL1000 = 2;
        public const short DEVICE_ID_UL5000 = 3;
        public const short DEVICE_ID_LDS1000 = 20;
        public const short DEVICE_ID_LDS2000 = 30;
        public const short DEVICE_ID_LDS2010 = 31;
        public const short DEVICE_ID_TGUARD = 40;
        public const short DEVICE_ID_ARNOVA = 41;
        public const short DEVICE_ID_SLIMFAST = 42;
        public const short DEVICE_ID_MSB = 45;
        public const short DEVICE_ID_IO1000 = 46;
        public const short DEVICE_ID_IO1500 = 47;
        public const short DEVICE_ID_HLD6000 = 50;
        public const short DEVICE_ID_HLD6000_PROBE = 51;
        public const short DEVICE_ID_CHRISTO = 60;

        /// <summary>
        /// These reuse the values 1 to 4 from the IDs above, and later groups reuse 20 and 1 again,
        /// so an ID value alone does not single out one constant.
        /// </summary>
        public const short DEVICE_ID_PHOENIX_X = 1;
        public const short DEVICE_ID_PHOENIX_A = 2;
        public const short DEVICE_ID_PHOENIX_B = 3;
        public const short DEVICE_ID_PHOENIX_C = 4;

        public const short DEVICE_ID_MINITEST = 20;

        public const short DEVICE_ID_YLD501 = 32;

        public const short DEVICE_ID_TITAN_TEST = 1;

        const uint FLASH_START_ADDRESS = 0x08000000;        // Start address for flashing
        const int READ_TIMEOUT = 15000;                     // Timeout of 15000 ms
        const int WAIT_PER_REPEAT = 10;                     // Wait 10ms between two queries for bootloader status
        /// <summary>
        /// Flash update progress runs from 10 to 1000, so STEPS is the 990 units left after the
        /// start value.
        /// </summary>
        public const int FLASH_UPDATE_PROGRESS_CORTEX_START = 10;
        const int FLASH_UPDATE_PROGRESS_CORTEX_STEPS = 1000 - FLASH_UPDATE_PROGRESS_CORTEX_START;
        public const int FLASH_UPDATE_PROGRESS_CORTEX_END = 1000;

        /// <summary>
        /// Holds the entry that TransmitReceive most recently took from either queue; it stays set
        /// after the entry has been sent.
        /// </summary>
        public static CommandQueueEntry LocalQueueEntry;


        // Variablen ab hier
        // ***************************************************************
        private System.Drawing.Bitmap offScreenBmp;     // Offscreen-Bitmap für Double Buffering
        private Graphics offScreenDC;                   // Offscreen-Device-Context
        private Graphics FormGDC = null;

        // Window-Koordinaten: X0,Y0 = (links/oben) nach links(0..320 Pixel)/unten(0..240 Pixel)
        private Point ActualMousePosition;

        //Fuer das Zeichnen von Messwerten
        static long StartzeitMeasure;
        static long StartzeitGraph;
        static long EndzeitWait;
        public uint ChartUpdate_cnt = 0;
        public static int chart_buffer_pointer = 0;
        bool GraphShowValueOld = true;
        bool ShowPeakHoldValueOld = false;

        // Values for ErrorListHandling
        static ushort NumberOfActualErrorDsp = ACTUAL_ERROR;
        static ushort NumberOfActualErrorDspOld = ACTUAL_ERROR;
        static ushort NumberOfActualErrorOld = ACTUAL_ERROR;
        static ushort NumberOfActualErrorKey1 = ACTUAL_ERROR;
        static ushort NumberOfActualErrorKey2 = ACTUAL_ERROR;
        static ushort NumberOfActualErrorKey3 = ACTUAL_ERROR;
        static int ActualErrorListIndex;
        static int ActualErrorListEntries;

        // Variables for update check
        float AnodeVoltageOld = 0f;
        float CalFactorOld = 0f;
        float OffsetOld = 0f;
        float MachineFactorOld = 0f;
        private bool ShowMachineFactorCALresult = false;

        // Variables for Sniffer Key Handling
        private bool SnifferKeyOld = false;

        public enum ConnectStates
        {
            DISCONNECTED,
            CONNECTED
        }
        /// <summary>
        /// TransmitReceive reads this to leave INIT for INIT_DATA once it is CONNECTED, and to fall
        /// back from INIT_DATA to INIT when it is not.
        /// </summary>
        public ConnectStates ConnectStateWire;

        public int TelegramReceived;
        private int ConnectionTimeout = 0;

        public SerialDataReceivedEventHandler DataReceivedEvent;
        public SerialErrorReceivedEventHandler ErrorReceivedEvent;

        public int RecordStreamCnt = 0;     //Fuer RS232-Cnt-Ausgabe bei Aufzeichnung
        public int RecordStreamCntInitVal;
        static long StartzeitRecord;
        public long TimerValue = 0;
        public long TimerValueOld = 0;

        // Error Info Level
        public enum ErrorInfoLevel
        {
            INFO_LEVEL_NONE = 0,
            INFO_LEVEL_MINIMAL = 1,
            INFO_LEVEL_ADVANCED = 2,
            INFO_LEVEL_ADVANCED2 = 3            // Like INFO_LEVEL_ADVANCED but additionally error number
        }
        /// <summary>
        /// Starts as INFO_LEVEL_NONE, the member with value 0 and so the field's default.
        /// </summary>
        ErrorInfoLevel ActualErrorInfoLevel;

        // Audio Feedback
        int AudioFrequenzBufferPointer = 0;
        int AudioTimerCounter = 0;
        /// <summary>
        /// Starts on the first error tone frequency.
        /// </summary>
        int AudioErrorFrequency = AudioErrorFrequency1;

        // Ungrouped variables
        public bool CntLedToggle = false;
        public ushort SwitchOnCounterOld;
        public byte MassOld;

        // Equivalence Gas Mode auf/ausblenden
        private float EquivalenceGasFactorOld = 0.0F;
        private float MolarMassEquivalenceGasOld = 0.0F;
        private float MolMassReferenceOld = 0.0F;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelExponent;
        private System.Windows.Forms.Label labelStatusLine;
        public System.Windows.Forms.Timer timerMain;
        private System.Windows.Forms.Label labelVorkomma;
        private System.Windows.Forms.Label labelKomma;
        private System.Windows.Forms.Label labelNachkomma;
        private System.Windows.Forms.Label labelMal10;
        private PictureBox pictureBoxLeft;
        private PictureBox pictureBoxMiddle;
        private PictureBox pictureBoxRight;
        private PictureBox pictureBoxLock;
        private System.Windows.Forms.Timer timerDisplayLock;
        private PictureBox pictureBoxConnection;
        public System.IO.Ports.SerialPort serialPortWire;
        private PictureBox pictureBoxMasse;
        private System.Windows.Forms.Timer timerSecond;
        private System.Windows.Forms.Timer timerRxWire;
        private PictureBox pictureBoxYachse;
        private System.Windows.Forms.Label labelLrUnit;
        private PictureBox pictureBoxXachse;
        private System.Windows.Forms.Timer timerBalken;
        private PictureBox pictureBoxMode;
        private PictureBox pictureBoxWarning;
        private PictureBox pictureBoxZero;
        private PictureBox pictureBoxRecord;
        private PictureBox pictureBoxUser;
        public System.Windows.Forms.Timer timerCom;
        private System.Windows.Forms.Label labelGasPercentage;
        private PictureBox pictureBoxOverflow;
        private PictureBox pictureBoxUnderflow;
        private System.Windows.Forms.Label labelPeakValue;
        private System.Windows.Forms.Label labelPeak;
        private PictureBox pictureBoxLabelPeak;
        private Label labelEquiLRinfo;
        private Label labelEquiLRenabled;

        // Version information (Bootloader and Device)
        private byte FlashPageNumber = 0;
        private byte FlashBlockNumber = 0;
        private byte BootloaderVersion = 0;
        private byte EraseCommand = 0;
        private ushort Identification = 0;
        private int FlashMemorySize = 0;

        // Flash page size calculation
        private enum FlashCortexStates
        {
            IDLE,
            SET_COM_PARAMETER,
            SEND_ESC_SEQUENCE,
            START_BOOTLOADER,
            GET_INFORMATION,
            ERASE_FLASH_MEMORY,
            PROGRAM_FLASH_MEMORY,
            RESET_CONTROLLER
        };
        /// <summary>
        /// Current step of the flash update; IDLE is the first member and so the field's initial
        /// value.
        /// </summary>
        private FlashCortexStates FlashCortexState;
        public static FileStream fileStream = null;
        public static byte PageNumber = 0;

        //=================================================================================================================================
        public static void ReadParameterWithNotification(Param.Parameter Parameter)
        {
            // Only parameters whose info marked them readable are requested. The notification is
            // set up before the request is queued. WriteCommand2Queue's result is not checked, so
            // if the fast queue is full or already holds the entry, the notification stays set up
            // with no new request added.
            if (Parameter.bReadable)
            {
                Parameter.InitNotification();
                WriteCommand2Queue(Parameter.CmdNo, CmdCodes.READ_VALUE, CmdModes.FAST);
            }
        }

        /// <summary>
        /// Queues the command only once the parameter's info has set Consistency to something other
        /// than NIL; GetAllInfo resets every parameter to NIL. Returns -1 when skipped, otherwise
        /// WriteCommand2Queue's result.
        /// </summary>
        public static int WriteCommand2QueueIfConsistent(Param.Parameter Parameter, CmdCodes CmdCode, CmdModes CmdMode)
        {
            int CmdQueueCount = -1;
            if (Parameter.Consistency != Param.ParamConsistency.NIL)
            {
                CmdQueueCount = WriteCommand2Queue(Parameter.CmdNo, CmdCode, CmdMode);
            }

            // return Count
            return CmdQueueCount;
        }

        /// <summary>
        /// Adds one request to the fast or normal queue and returns that queue's new count, or -1
        /// when nothing was added. Any mode other than NORMAL goes to the fast queue. Whichever
        /// queue TransmitReceive serves, it always takes fast entries first.
        /// </summary>
        public static int WriteCommand2Queue(CmdNos CmdNo, CmdCodes CmdCode, CmdModes CmdMode)
        {
            // Save Command in queue with mode CI_NORMAL
            CommandQueueEntry QueueEntry = new CommandQueueEntry(CmdNo, CmdCode);
            int CmdQueueCount = -1;                                                     // Queue Count

            // Normal Queue
            if (CmdMode == CmdModes.NORMAL)
            {
                // Queue Size = COMMAND_QUEUE_NORMAL_INITIAL_SIZE
                if (CommandQueueNormal.Count < COMMAND_QUEUE_NORMAL_INITIAL_SIZE)
                {
                    // An entry the queue's Contains already reports as present is not added again;
                    // the method returns -1 without touching the overflow state.
                    if (CommandQueueNormal.Contains(QueueEntry) == false)
                    {
                        CommandQueueNormal.Enqueue(QueueEntry);
                        CmdQueueCount = CommandQueueNormal.Count;
                    }
                }
                else
                {
                    // When the queue is full the request is dropped. The flag stays set until
                    // ResetCommandQueues clears it, and the counter stops rising at
                    // COMMAND_QUEUE_OVERFLOW_CNT_MAX.
                    IsCommandQueueOverflowNormal = true;
                    if (CommandQueueOverflowNormalCnt < COMMAND_QUEUE_OVERFLOW_CNT_MAX)
                    {
                        CommandQueueOverflowNormalCnt++;
                    }
                }
            }
            // Fast Queue (....has higher priority!)
            else
            {
                // Queue Size = COMMAND_QUEUE_FAST_INITIAL_SIZE
                if (CommandQueueFast.Count < COMMAND_QUEUE_FAST_INITIAL_SIZE)
                {
                    if (CommandQueueFast.Contains(QueueEntry) == false)
                    {
                        CommandQueueFast.Enqueue(QueueEntry);
                        CmdQueueCount = CommandQueueFast.Count;
                    }
                }
                else
                {
                    IsCommandQueueOverflowFast = true;
                    if (CommandQueueOverflowFastCnt < COMMAND_QUEUE_OVERFLOW_CNT_MAX)
                    {
                        CommandQueueOverflowFastCnt++;
                    }
                }
            }

            return CmdQueueCount;   // -1 = No Command added, >= 0 Command Added now the amount of command in CommandQueueNormal or CommandQueueFast
        }

        /// <summary>
        /// Empties both queues and clears the overflow flags; the overflow counters keep their
        /// values. TransmitReceive calls this when the link drops during INIT_DATA, so requests
        /// queued before the drop are not sent after reconnecting.
        /// </summary>
        private static void ResetCommandQueues()
        {
            // Normal Queue
            CommandQueueNormal.Clear();
            // Fast Queue (....has higher priority!)
            CommandQueueFast.Clear();

            // Flags
            IsCommandQueueOverflowNormal = false;
            IsCommandQueueOverflowFast = false;
        }
        //=================================================================================================================================

        //=================================================================================================================================
        private static void GetAllInfo()
        {
            // Reset all parameters and queues (consistency = NIL, bConsistent = false, bReadable = false, bWritable = false)
            foreach (Param.Parameter LocalParameter in Param.aParameter)
            {
                // Consistency goes back to NIL, so WriteCommand2QueueIfConsistent refuses these
                // parameters until their info replies arrive.
                LocalParameter.Consistency = Param.ParamConsistency.NIL;
                LocalParameter.bConsistent = false;
                LocalParameter.bReadable = false;
                LocalParameter.bWritable = false;
            }

            // Read Info for complete parameter list
            foreach (CmdNos LocalCmdNo in aCommands)
            {
                // One normal-queue request per command, in aCommands order. Once the normal queue
                // is full, the remaining commands are dropped and counted as overflow, and the
                // returned counts are ignored.
                WriteCommand2Queue(LocalCmdNo, CmdCodes.READ_INFO, CmdModes.NORMAL);
            }
        }
        //=================================================================================================================================

        //=================================================================================================================================
        private static void GetAllName()
        {
            // Read Name for complete parameter list
            foreach (CmdNos LocalCmdNo in aCommands)
            {
                // Same pattern as the READ_INFO loop: one normal-queue request per command,
                // dropped when the queue is full.
                WriteCommand2Queue(LocalCmdNo, CmdCodes.READ_NAME, CmdModes.NORMAL);
            }
        }
        //=================================================================================================================================

        //=================================================================================================================================
        private static void GetAllMin()
        {
            // Read Min for complete parameter list
            foreach (CmdNos LocalCmdNo in aCommands)
            {
                // Lower limits are requested the same way; CheckValueMinMax clamps against the
                // stored Min and Max values.
                WriteCommand2Queue(LocalCmdNo, CmdCodes.READ_LOWER_LIMIT, CmdModes.NORMAL);
            }
        }
        //=================================================================================================================================

        //=================================================================================================================================
        private static void GetAllMax()
        {
            // Read Max for complete parameter list
            foreach (CmdNos LocalCmdNo in aCommands)
            {
                // Upper limits, queued with the same normal-queue capacity limit as the other bulk
                // reads.
                WriteCommand2Queue(LocalCmdNo, CmdCodes.READ_UPPER_LIMIT, CmdModes.NORMAL);
            }
        }
        //=================================================================================================================================

        //=================================================================================================================================
        private static void CheckValueMinMax()
        {
            // Clamps every element of each parameter's Val into its Min..Max range. The lower
            // bound is applied first, so when Min is above Max a value ends at Max: with Min 10,
            // Max 5 and value 3, it is raised to 10 and then lowered to 5. Types without a case
            // here, such as text, char and the history types, are left untouched.
            foreach (Param.Parameter LocalParameter in Param.aParameter)
            {
                switch (LocalParameter.DataType)
                {
                    // Each case casts to the class that matches DataType; a parameter whose
                    // DataType disagrees with its runtime class throws InvalidCastException here.
                    case Param.DataTypes.DATATYPE_UINT8:
                        {
                            Param.ParamUInt8 LocalParameterUInt8 = (Param.ParamUInt8)LocalParameter;
                            for (int Elem = 0; Elem < LocalParameterUInt8.ElementCnt; Elem++)
                            {
                                if (LocalParameterUInt8.Val[Elem] < LocalParameterUInt8.Min)
                                {
                                    LocalParameterUInt8.Val[Elem] = LocalParameterUInt8.Min;
                                }

                                if (LocalParameterUInt8.Val[Elem] > LocalParameterUInt8.Max)
                                {
                                    LocalParameterUInt8.Val[Elem] = LocalParameterUInt8.Max;
                                }
                            }
                            break;
                        }
                    case Param.DataTypes.DATATYPE_UINT16:
                        {
                            Param.ParamUInt16 LocalParameterUInt16 = (Param.ParamUInt16)LocalParameter;
                            for (int Elem = 0; Elem < LocalParameterUInt16.ElementCnt; Elem++)
                            {
                                if (LocalParameterUInt16.Val[Elem] < LocalParameterUInt16.Min)
                                {
                                    LocalParameterUInt16.Val[Elem] = LocalParameterUInt16.Min;
                                }
                                if (LocalParameterUInt16.Val[Elem] > LocalParameterUInt16.Max)
                                {
                                    LocalParameterUInt16.Val[Elem] = LocalParameterUInt16.Max;
                                }
                            }
                            break;
                        }
                    case Param.DataTypes.DATATYPE_UINT32:
                        {
                            Param.ParamUInt32 LocalParameterUInt32 = (Param.ParamUInt32)LocalParameter;
                            for (int Elem = 0; Elem < LocalParameterUInt32.ElementCnt; Elem++)
                            {
                                if (LocalParameterUInt32.Val[Elem] < LocalParameterUInt32.Min)
                                {
                                    LocalParameterUInt32.Val[Elem] = LocalParameterUInt32.Min;
                                }

                                if (LocalParameterUInt32.Val[Elem] > LocalParameterUInt32.Max)
                                {
                                    LocalParameterUInt32.Val[Elem] = LocalParameterUInt32.Max;
                                }
                            }

                            break;
                        }
                    // Comparisons with NaN are false in both directions, so a NaN element passes
                    // through unchanged.
                    case Param.DataTypes.DATATYPE_FLOAT:
                        {
                            Param.ParamFloat LocalParameterFloat = (Param.ParamFloat)LocalParameter;
                            for (int Elem = 0; Elem < LocalParameterFloat.ElementCnt; Elem++)
                            {
                                if (LocalParameterFloat.Val[Elem] < LocalParameterFloat.Min)
                                {
                                    LocalParameterFloat.Val[Elem] = LocalParameterFloat.Min;
                                }

                                if (LocalParameterFloat.Val[Elem] > LocalParameterFloat.Max)
                                {
                                    LocalParameterFloat.Val[Elem] = LocalParameterFloat.Max;
                                }
                            }
                            break;
                        }
                    case Param.DataTypes.DATATYPE_SINT8:
                        {
                            Param.ParamSInt8 LocalParameterSInt8 = (Param.ParamSInt8)LocalParameter;
                            for (int Elem = 0; Elem < LocalParameterSInt8.ElementCnt; Elem++)
                            {
                                if (LocalParameterSInt8.Val[Elem] < LocalParameterSInt8.Min)
                                {
                                    LocalParameterSInt8.Val[Elem] = LocalParameterSInt8.Min;
                                }

                                if (LocalParameterSInt8.Val[Elem] > LocalParameterSInt8.Max)
                                {
                                    LocalParameterSInt8.Val[Elem] = LocalParameterSInt8.Max;
                                }
                            }
                            break;
                        }
                    case Param.DataTypes.DATATYPE_SINT16:
                        {
                            Param.ParamSInt16 LocalParameterSInt16 = (Param.ParamSInt16)LocalParameter;
                            for (int Elem = 0; Elem < LocalParameterSInt16.ElementCnt; Elem++)
                            {
                                if (LocalParameterSInt16.Val[Elem] < LocalParameterSInt16.Min)
                                {
                                    LocalParameterSInt16.Val[Elem] = LocalParameterSInt16.Min;
                                }

                                if (LocalParameterSInt16.Val[Elem] > LocalParameterSInt16.Max)
                                {
                                    LocalParameterSInt16.Val[Elem] = LocalParameterSInt16.Max;
                                }
                            }
                            break;
                        }
                    case Param.DataTypes.DATATYPE_SINT32:
                        {
                            Param.ParamSInt32 LocalParameterSInt32 = (Param.ParamSInt32)LocalParameter;
                            for (int Elem = 0; Elem < LocalParameterSInt32.ElementCnt; Elem++)
                            {
                                if (LocalParameterSInt32.Val[Elem] < LocalParameterSInt32.Min)
                                {
                                    LocalParameterSInt32.Val[Elem] = LocalParameterSInt32.Min;
                                }

                                if (LocalParameterSInt32.Val[Elem] > LocalParameterSInt32.Max)
                                {
                                    LocalParameterSInt32.Val[Elem] = LocalParameterSInt32.Max;
                                }
                            }
                            break;
                        }
                }
            }
        }
        //=================================================================================================================================

        //=================================================================================================================================
        private static void GetAllDefault()
        {
            // Read Default for complete parameter list
            foreach (CmdNos LocalCmdNo in aCommands)
            {
                // Defaults are queued like the other bulk reads and are dropped once the normal
                // queue is full.
                WriteCommand2Queue(LocalCmdNo, CmdCodes.READ_DEFAULT, CmdModes.NORMAL);
            }
        }
        //=================================================================================================================================

        //=================================================================================================================================
        private static void GetAllValues()
        {
            // Read Value for complete parameter list
            foreach (CmdNos LocalCmdNo in aCommands)
            {
                // Current values for every command, queued last among the bulk reads shown here
                // and subject to the same capacity limit.
                WriteCommand2Queue(LocalCmdNo, CmdCodes.READ_VALUE, CmdModes.NORMAL);
            }
        }
        //=================================================================================================================================

        //=================================================================================================================================
        private static void WriteAllInfoValues()
        {
            // Software Version Control Unit
            Param.SWVersionRC.ValSet[0] = (byte)Program.myVersion.Major;
            // Each version part is cast to byte without a range check, so only its low 8 bits
            // survive: 300 becomes 44, and a Build of -1 (undefined) becomes 255.
            Param.SWVersionRC.ValSet[1] = (byte)Program.myVersion.Minor;
            Param.SWVersionRC.ValSet[2] = (byte)Program.myVersion.Build;
            // Each ValSet is filled before its WRITE_VALUE request is queued, because
            // TransmitCommand builds the telegram from the parameter only when it sends it; any
            // change to ValSet made before that send is what goes out.
            WriteCommand2Queue(Param.SWVersionRC.CmdNo, CmdCodes.WRITE_VALUE, CmdModes.NORMAL);

            // Seriennummer Control Unit = SMD in custom section
            Param.SerialNumberControlUnit.ValSet = SMD.ByteArrayToString(SMD.SMDSerialNo);
            WriteCommand2Queue(Param.SerialNumberControlUnit.CmdNo, CmdCodes.WRITE_VALUE, CmdModes.NORMAL);

            // LabView Version, OS des Handsets in Param.SWVersionControlUnitOS.ValSet
            OperatingSystem os = System.Environment.OSVersion;
            // The text is the platform name, a space, then the OS version string.
            Param.SWVersionControlUnitOS.ValSet = os.Platform.ToString() + " " + os.Version.ToString();
            WriteCommand2Queue(Param.SWVersionControlUnitOS.CmdNo, CmdCodes.WRITE_VALUE, CmdModes.NORMAL);

            // Build Start Control Unit
            if (Program.ImageBuild.Exists)
            {
                // Year, month and day of ImageBuild go into the three ValSet bytes.
                Param.BuildDateControlUnitOS.ValSet[0] = Program.ImageBuild.Year;
                Param.BuildDateControlUnitOS.ValSet[1] = Program.ImageBuild.Month;
                Param.BuildDateControlUnitOS.ValSet[2] = Program.ImageBuild.Day;
            }
            else
            {
                // Without an image build record, three fixed bytes are sent instead.
                Param.BuildDateControlUnitOS.ValSet[0] = (byte)10;
                Param.BuildDateControlUnitOS.ValSet[1] = (byte)12;
                Param.BuildDateControlUnitOS.ValSet[2] = (byte)16;
            }
            WriteCommand2Queue(Param.BuildDateControlUnitOS.CmdNo, CmdCodes.WRITE_VALUE, CmdModes.NORMAL);

            // PopupMessageClear
            if (Param.PopupMessageClear.bConsistent)
            {
                // The clear request goes out only when the parameter is consistent and element 0
                // of ValueChangedReason has the INITIALIZING bit set.
                if ((Param.ValueChangedReason.Val[0] & (uint)ValChangedReason.INITIALIZING) != 0)
                {
                    WriteCommand2Queue(Param.PopupMessageClear.CmdNo, CmdCodes.WRITE_VALUE, CmdModes.NORMAL);
                }
            }

        }
        //=================================================================================================================================

        //=================================================================================================================================
        // Heart of the transmission engine --> Here is the connection with the Cortex controller!
        // Communication between display and controller: Request (NORMAL or FAST), wait or process response...
        private void TransmitReceive()
        {
            // Each call sends at most one telegram. ReceiveCheck returns true while a reply is
            // pending or a retry has just been sent, so a state does its work only after the
            // previous exchange is over. INIT probes until a connection is reported and INIT_DATA
            // drains the queues. INIT_END leads into the repeating cycle GET_LEAKRATE,
            // GET_PRESSURE_P1, GET_PRESSURE_P2.
            switch (CommunicationState)
            {
                //---------------------------------------------------------------------------------------------------------------------
                case CommunicationStates.INIT:
                    // A NOP with READ_INFO is resent whenever the previous exchange is over, so
                    // INIT keeps probing for as long as no connection is reported.
                    if (!ReceiveCheck())
                    {
                        TransmitCommand(CmdNos.CMD0000_NOP, CmdCodes.READ_INFO);
                    }

                    // This check runs even while ReceiveCheck is busy, so the state can change
                    // while a reply is still pending.
                    if (ConnectStateWire == ConnectStates.CONNECTED)
                    {
                        CommunicationState = CommunicationStates.INIT_DATA;
                    }
                    break;
                //---------------------------------------------------------------------------------------------------------------------


                //---------------------------------------------------------------------------------------------------------------------
                // Init Data
                case CommunicationStates.INIT_DATA:
                    if (!ReceiveCheck())
                    {
                        // Fast entries are always taken before normal ones. With both queues empty
                        // nothing is sent, and the state stays INIT_DATA.
                        if (CommandQueueFast.Count > 0)
                        {
                            // Fast Queue first (....has higher priority!)
                            LocalQueueEntry = (CommandQueueEntry)CommandQueueFast.Dequeue();            // Dequeue Fast Queue for high priority

                            // The entry has already left the queue; it is not put back if
                            // TransmitCommand builds no telegram for it or if its retries all
                            // fail.
                            TransmitCommand(LocalQueueEntry.Cmd, LocalQueueEntry.Code);
                        }
                        else if (CommandQueueNormal.Count > 0)
                        {
                            // Normal Queue
                            LocalQueueEntry = (CommandQueueEntry)CommandQueueNormal.Dequeue();          // Dequeue Normal Queue for normal priority

                            TransmitCommand(LocalQueueEntry.Cmd, LocalQueueEntry.Code);                 // Actual request to the controller
                        }
                    }

                    // On a lost connection the queued requests are discarded and the handshake
                    // restarts from INIT; within this method, INIT_DATA moves on only to INIT.
                    if (ConnectStateWire != ConnectStates.CONNECTED)
                    {
                        ResetCommandQueues();
                        InitialisationState = InitialisationStates.NO_CONNECTION;
                        CommunicationState = CommunicationStates.INIT;
                    }
                    break;
                //---------------------------------------------------------------------------------------------------------------------


                //---------------------------------------------------------------------------------------------------------------------
                // Init End
                case CommunicationStates.INIT_END:
                    // Moves straight into the cycle without sending anything in this call.
                    CommunicationState = CommunicationStates.GET_LEAKRATE;
                    break;
                //---------------------------------------------------------------------------------------------------------------------


                //---------------------------------------------------------------------------------------------------------------------
                case CommunicationStates.GET_LEAKRATE:
                    if (!ReceiveCheck())
                    {
                        // Select IDX Leak Rate (Standard) or accumulated Leak Rate for condition Monitoring
                        if ((Param.IsAccu) && (CalibrationState != default(CalibrationStates)))
                        {
                            // Leak Rate
                            TransmitCommand(CmdNos.CMD1758_AccumulationLeakrate, CmdCodes.READ_VALUE);
                        }
                        else
                        {
                            // IDX Leak Rate
                            TransmitCommand(CmdNos.CMD0129_LeakrateMBARLS, CmdCodes.READ_VALUE);
                        }

                        // The state advances right after sending; the next call waits on
                        // ReceiveCheck for this reply before the P1 slot is used.
                        CommunicationState = CommunicationStates.GET_PRESSURE_P1;
                    }
                    break;
                //---------------------------------------------------------------------------------------------------------------------


                //---------------------------------------------------------------------------------------------------------------------
                case CommunicationStates.GET_PRESSURE_P1:
                    if (!ReceiveCheck())
                    {
                        // Slots P1 and P2 give queued requests priority over the pressure polls.
                        // Example with one fast entry and two normal entries: cycle 1 sends leak
                        // rate, the fast entry, normal entry 1; cycle 2 sends leak rate, normal
                        // entry 2, pressure 2; from cycle 3 it sends leak rate, pressure 1,
                        // pressure 2. Pressures are not read while the queues are busy, but the
                        // leak rate is read in every third slot.
                        if (CommandQueueFast.Count > 0)
                        {
                            LocalQueueEntry = (CommandQueueEntry)CommandQueueFast.Dequeue();            // Dequeue Fast Queue with higher priority
                            TransmitCommand(LocalQueueEntry.Cmd, LocalQueueEntry.Code);
                        }
                        else if (CommandQueueNormal.Count > 0)
                        {
                            LocalQueueEntry = (CommandQueueEntry)CommandQueueNormal.Dequeue();          // Dequeue Normal Queue with determined priority
                            TransmitCommand(LocalQueueEntry.Cmd, LocalQueueEntry.Code);
                        }
                        else
                        {
                            // Standard = Pressure 1
                            TransmitCommand(CmdNos.CMD0131_Pressure1MBAR, CmdCodes.READ_VALUE);
                        }
                        CommunicationState = CommunicationStates.GET_PRESSURE_P2;
                    }
                    break;
                //---------------------------------------------------------------------------------------------------------------------


                //---------------------------------------------------------------------------------------------------------------------
                case CommunicationStates.GET_PRESSURE_P2:
                    if (!ReceiveCheck())
                    {
                        // Same priority order as the P1 slot, with pressure 2 as the fallback;
                        // after this slot the cycle returns to the leak rate.
                        if (CommandQueueFast.Count > 0)
                        {
                            LocalQueueEntry = (CommandQueueEntry)CommandQueueFast.Dequeue();            // Dequeue Fast Queue with higher priority
                            TransmitCommand(LocalQueueEntry.Cmd, LocalQueueEntry.Code);
                        }
                        else if (CommandQueueNormal.Count > 0)
                        {
                            LocalQueueEntry = (CommandQueueEntry)CommandQueueNormal.Dequeue();          // Dequeue Normal Queue with determined priority
                            TransmitCommand(LocalQueueEntry.Cmd, LocalQueueEntry.Code);
                        }
                        else
                        {
                            TransmitCommand(CmdNos.CMD0133_Pressure2MBAR, CmdCodes.READ_VALUE);
                        }

                        CommunicationState = CommunicationStates.GET_LEAKRATE;
                    }
                    break;
                    //---------------------------------------------------------------------------------------------------------------------
            }
        }
        //=================================================================================================================================

        //=================================================================================================================================
        // Transmit request (Command and Access) and fill the telegram depending on the command
        private void TransmitCommand(CmdNos TxCmdNo, CmdCodes TxCmdFcn)
        {
            //Bytelange

            bool TelegramInitialized = true; //assume the command does exist

            // Header of every telegram: start byte ENQ, length 4, address 0x01, and the command
            // number split big-endian into bytes 3 and 4. With no data, 6 bytes are sent: ENQ,
            // length, address, two command bytes and the CRC.
            TxArray[0] = ENQ;
            TxArray[1] = MIN_LEN_M_LD;  //4
            TxArray[2] = (byte)(0x01);
            TxArray[3] = (byte)(((UInt16)TxCmdNo & 0xFF00) >> 8);
            TxArray[4] = (byte)((UInt16)TxCmdNo & 0x00FF);

            // The function code is shifted into bits 5 to 7 of byte 3 and ORed over the high
            // command byte, so only code values 0 to 7 survive the byte cast and command numbers
            // must stay below 0x2000 to leave those bits free. Example: command 0x0123 with code
            // value 2 gives byte 3 = 0x01 | 0x40 = 0x41 and byte 4 = 0x23.
            TxArray[3] |= (byte)((byte)TxCmdFcn << 5);

            // CMD1160 is built without a parameter lookup. Only WRITE_VALUE produces a telegram,
            // with two fixed data bytes chosen by bReleaseCMD1160; any other code for this command
            // sends nothing.
            if (TxCmdNo == CmdNos.CMD1160_Internal)
            {
                // CMD1160
                if (TxCmdFcn == CmdCodes.WRITE_VALUE)
                {
                    // Engineering Tool Comand
                    if (bReleaseCMD1160)
                    {
                        // LeckmengenWiedergabe_Umschalten_Stop 0x12 '„g'
                        TxArray[5] = 0x12;
                        TxArray[6] = 0x67;  // Release: LDS8.1_Master_0114_Value_01.161_Type_03_ChkSum_67.bin (E98132-654-R811)
                    }
                    else
                    {
                        // LeckmengenWiedergabe_Umschalten_Start 0x11 0x11
                        TxArray[5] = 0x11;
                        TxArray[6] = 0x11;
                    }

                    // The two data bytes at indices 5 and 6 raise the length from 4 to 6, which
                    // moves the CRC to index 7 and puts 8 bytes on the wire.
                    TxArray[IDX_LEN_LD] += 2;
                }
                else
                {
                    TelegramInitialized = false;
                }
            }
            else
            {
                // The search ends at the first parameter with a matching CmdNo whose
                // SetParamToBuffer returns true. A match whose type has no case, or whose
                // SetParamToBuffer returns false, leaves TelegramInitialized false and the search
                // continues. If nothing succeeds, no telegram is sent and WiredRetryCount is left
                // as it was.
                TelegramInitialized = false;
                foreach (Param.Parameter LocalParameter in Param.aParameter)
                {
                    if (TxCmdNo == LocalParameter.CmdNo)
                    {
                        // ***********************************************************************
                        // TxCmdNo und LocalParameter.CmdNo sind gleich, also das richtige Element
                        // wurde gefunden, und TxArray kann gesetzt werden
                        // ***********************************************************************
                        switch (LocalParameter.DataType)
                        {
                            // Each case copies the loop variable into a typed local, because a
                            // foreach iteration variable cannot be passed by ref; the bool that
                            // SetParamToBuffer returns decides whether the telegram is sent.
                            case Param.DataTypes.DATATYPE_NODATA:
                                {
                                    Param.Parameter LocalNoData = LocalParameter;
                                    TelegramInitialized = SetParamToBuffer(ref LocalNoData, TxCmdFcn);
                                    break;
                                }
                            case Param.DataTypes.DATATYPE_UINT8:
                                {
                                    Param.ParamUInt8 LocalByte = (Param.ParamUInt8)LocalParameter;
                                    TelegramInitialized = SetParamToBuffer(ref LocalByte, TxCmdFcn);
                                    break;
                                }
                            case Param.DataTypes.DATATYPE_UINT16:
                                {
                                    Param.ParamUInt16 LocalUInt16 = (Param.ParamUInt16)LocalParameter;
                                    TelegramInitialized = SetParamToBuffer(ref LocalUInt16, TxCmdFcn);
                                    break;
                                }
                            case Param.DataTypes.DATATYPE_UINT32:
                                {
                                    Param.ParamUInt32 LocalUInt32 = (Param.ParamUInt32)LocalParameter;
                                    TelegramInitialized = SetParamToBuffer(ref LocalUInt32, TxCmdFcn);
                                    break;
                                }
                            case Param.DataTypes.DATATYPE_FLOAT:
                                {
                                    Param.ParamFloat LocalFloat = (Param.ParamFloat)LocalParameter;
                                    TelegramInitialized = SetParamToBuffer(ref LocalFloat, TxCmdFcn);
                                    break;
                                }
                            case Param.DataTypes.DATATYPE_SINT8:
                                {
                                    Param.ParamSInt8 LocalSByte = (Param.ParamSInt8)LocalParameter;
                                    TelegramInitialized = SetParamToBuffer(ref LocalSByte, TxCmdFcn);
                                    break;
                                }
                            case Param.DataTypes.DATATYPE_SINT16:
                                {
                                    Param.ParamSInt16 LocalSInt16 = (Param.ParamSInt16)LocalParameter;
                                    TelegramInitialized = SetParamToBuffer(ref LocalSInt16, TxCmdFcn);
                                    break;
                                }
                            case Param.DataTypes.DATATYPE_SINT32:
                                {
                                    Param.ParamSInt32 LocalSInt32 = (Param.ParamSInt32)LocalParameter;
                                    TelegramInitialized = SetParamToBuffer(ref LocalSInt32, TxCmdFcn);
                                    break;
                                }
                            case Param.DataTypes.DATATYPE_CHAR:
                                {
                                    Param.ParamChar LocalChar = (Param.ParamChar)LocalParameter;
                                    TelegramInitialized = SetParamToBuffer(ref LocalChar, TxCmdFcn);
                                    break;
                                }
                            case Param.DataTypes.DATATYPE_ERR_HISTORY:
                                {
                                    Param.ParamErrHistory LocalHistory = (Param.ParamErrHistory)LocalParameter;
                                    TelegramInitialized = SetParamToBuffer(ref LocalHistory, TxCmdFcn);
                                    break;
                                }
                            case Param.DataTypes.DATATYPE_CAL_HISTORY:
                                {
                                    Param.ParamCALHistory LocalHistory = (Param.ParamCALHistory)LocalParameter;
                                    TelegramInitialized = SetParamToBuffer(ref LocalHistory, TxCmdFcn);
                                    break;
                                }
                            case Param.DataTypes.DATATYPE_TMP_HISTORY:
                                {
                                    Param.ParamTMPHistory LocalHistory = (Param.ParamTMPHistory)LocalParameter;
                                    TelegramInitialized = SetParamToBuffer(ref LocalHistory, TxCmdFcn);
                                    break;
                                }
                            case Param.DataTypes.DATATYPE_MAINTENANCE_HISTORY:
                                {
                                    Param.ParamMaintenanceHistory LocalHistory = (Param.ParamMaintenanceHistory)LocalParameter;
                                    TelegramInitialized = SetParamToBuffer(ref LocalHistory, TxCmdFcn);
                                    break;
                                }
                            case Param.DataTypes.DATATYPE_GROUP_MEASURE_UINT8:
                                {
                                    Param.ParamGroupMeasureUInt8 LocalMeasureUint8 = (Param.ParamGroupMeasureUInt8)LocalParameter;
                                    TelegramInitialized = SetParamToBuffer(ref LocalMeasureUint8, TxCmdFcn);
                                    break;
                                }
                            case Param.DataTypes.DATATYPE_ERR_TEXT:
                                {
                                    Param.ParamErrText LocalMeasureErrText = (Param.ParamErrText)LocalParameter;
                                    TelegramInitialized = SetParamToBuffer(ref LocalMeasureErrText, TxCmdFcn);
                                    break;
                                }
                            case Param.DataTypes.DATATYPE_TEXT:
                                {
                                    Param.ParamText LocalMeasureText = (Param.ParamText)LocalParameter;
                                    TelegramInitialized = SetParamToBuffer(ref LocalMeasureText, TxCmdFcn);
                                    break;
                                }
                            default: break;     // No special TxArray assigned (not (yet) used)
                        }
                    }
                    
                    // Stopping at the first success keeps a later parameter with the same CmdNo
                    // from overwriting TxArray.
                    if (TelegramInitialized) break;
                }
            }

            //---------------
            // Send TxArray
            //---------------
            if (TelegramInitialized)
            {
                if (TxObfuscate == true)
                {
                    // Mark address byte, obfuscate command no and parameter
                    TxArray[IDX_M_ADR_LD] |= 0x80;
                    for (int k = 3; k <= TxArray[1]; k++)
                    {
                        TxArray[k] ^= ObfuscateArray[k % ObfuscateArray.Length];
                    }
                }

                // The CRC goes right after the last data byte, at index length + 1. CalculateCRC
                // is given a count of length + 1, the number of bytes before that slot: for length
                // 4 these are indices 0 to 4, and the result lands at index 5.
                TxArray[TxArray[1] + 1] = Program.CalculateCRC(TxArray, (byte)(TxArray[1] + 1));

                // The retry budget is reloaded only when a new telegram is built; ReceiveCheck's
                // resends go through TransmitBuffer and do not reset it.
                WiredRetryCount = RECEIVE_RETRY_WIRED;
                TransmitBuffer();
            }
        }
        //=================================================================================================================================

        //=================================================================================================================================
        private void TransmitBuffer()
        {
            // Bytes left over from an earlier reply are dropped, so the receive side sees only the
            // answer to this telegram; the receive error goes back to INIT before the send.
            serialPortWire.DiscardInBuffer();
            SetRxError(RxErrors.INIT);

            // The receive state is set before Write, so reply bytes arriving during or just after
            // the write are parsed starting from the start byte.
            RxWState = RxStates.WAIT_STX;
            // Length + 2 bytes go out: the start byte, the length byte and the length-counted
            // bytes including the CRC. Resends reuse TxArray as it stands, so it must not change
            // until the exchange ends.
            serialPortWire.Write(TxArray, 0, TxArray[1] + 2);
            // The 500 ms receive timer is restarted for every send, retries included.
            timerRxWire.Interval = RECEIVE_TIMEOUT_WIRED;
            timerRxWire.Enabled = true;
        }
        //=================================================================================================================================

        //=================================================================================================================================
        // Receive response...
        private bool ReceiveCheck()
        {
            // Busy stays true while RxWState is not STOP, meaning a reply is still being received
            // or awaited.
            bool Busy = true;

            if (RxWState == RxStates.STOP) // idle
            {
                // OK counts as a good reply; NONE also frees the line but is not counted.
                if (RxError == RxErrors.OK || RxError == RxErrors.NONE) // no error
                {
                    if (RxError == RxErrors.OK) // Statistic when no error
                        RxOkCountWired++;
                    Busy = false;
                }
                else // error occurred
                {
                    // With the budget of 3 set in TransmitCommand, errors on the first three
                    // replies each trigger a resend as the count drops to 2, 1 and 0; a fourth
                    // error gives up. At most four sends are made, and the caller stays busy
                    // through all the retries.
                    if (WiredRetryCount > 0)
                    {
                        WiredRetryCount--;
                        RxErrorCountWiredRetry++;
                        RxErrorValueWiredRetry = RxError;

                        TransmitBuffer();
                    }
                    else // RecieveRetry failed
                    {
                        // After the last retry the error is recorded and Busy goes false, so
                        // TransmitReceive moves on to its next request and this command is not
                        // sent again.
                        RxErrorCountWiredFailed++;
                        RxErrorValueWiredFailed = RxError;
                        Busy = false;
                    }
                }
            }
            return Busy;
        }
        //=================================================================================================================================
    }
}
