/*
 * Holds the main form's shared state as static fields, so every FormMain instance reads and writes
 * the same values. This covers serial receive and transmit buffers, error counters, two command
 * queues, graph buffers, leak-rate limits, calibration and device states, user level, button
 * timing and firmware-flashing settings. A few small nested types go with it. CommandQueueEntry
 * pairs a command number with an operation code and overrides Equals and GetHashCode, so two
 * entries with the same pair count as equal in collections that compare by value. Because static
 * initializers run in textual order within this file, the queue sizes can be taken from the
 * command list declared above them.
 */
using System;
using System.IO.Ports; 
using System.Drawing.Drawing2D;
using System.Windows.Forms; 
using System.Text; 
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace LDS3000RC
{
	/// <summary>
	/// Parent Class of the Application
	/// </summary>
	public partial class FormMain : Form
	{		
		// CommandQueue2 definition
		public class CommandQueueEntry
		{
			/// <summary>
			/// Command number of the entry. Only its low 12 bits reach the hash code, while Equals
			/// compares the full value.
			/// </summary>
			internal CmdNos Cmd;
			/// <summary>
			/// Operation code of the entry. Its values 0 to 7 fit in three bits, which occupy bits
			/// 13 to 15 of the hash code.
			/// </summary>
			internal CmdCodes Code;
			
			// constructors
			//-------------------------------------------------------------------------------________________
			public CommandQueueEntry()
			{
				// A default entry pairs CMD0000_NOP with READ_VALUE, so all default-constructed
				// entries are equal to each other.
				this.Cmd = CmdNos.CMD0000_NOP;
				this.Code = CmdCodes.READ_VALUE;
			}
            /// <summary>
            /// Stores both values exactly as given. No check is made that the command supports the
            /// requested operation code.
            /// </summary>
            public CommandQueueEntry( CmdNos cmd, CmdCodes code)
			{
				this.Cmd = cmd;
				this.Code = code;
			}			

			// methods
			public override bool Equals( object obj)
			{
				bool bResult = false;
				
				// Requiring the identical runtime type means an instance of a derived class never
				// equals a plain entry. A null argument returns false before any cast is
				// attempted.
				if (obj == null ||!this.GetType().Equals( obj.GetType()) )
				{
					bResult = false;
				}
				else
				{
					// safe type for CommandQueueEntry
					var compare = (CommandQueueEntry)obj;
					// Both fields must match. The same command queued once with READ_VALUE and
					// once with WRITE_VALUE gives two distinct entries.
					if ( this.Cmd == compare.Cmd && this.Code == compare.Code)
						 {
							 bResult = true;
						 }						 
				}

				return bResult;
			}
			
			
			/// <summary>
			/// Packs both fields into one 16-bit value so that equal entries always produce equal
			/// hashes, as Equals requires. Different entries may still collide, and Equals then
			/// decides.
			/// </summary>
			public override Int32 GetHashCode()
			{				
                UInt16 wResult;

                // Masking with 4095 keeps bits 0 to 11 of the command number. Commands whose
                // numbers differ only above bit 11 get the same low part.
                wResult = (UInt16)((int)this.Cmd & 4095);
                // Shifting by 13 and masking with 61440 places Code in bits 13 to 15, and bit 12
                // always stays zero. For example, command 129 with WRITE_VALUE gives 129 | 8192 =
                // 8321, and UNUSED (7) contributes 57344.
                wResult |= (UInt16)(((int)this.Code << 13) & 61440);

				// The unsigned 16-bit value is widened without sign change, so every hash lies
				// between 0 and 65535.
				return (Int32) wResult;
			}   			
		}
		
		
		/// <summary>
		/// Describes one firmware image: its file name, version parts, flash page range, CRC bytes,
		/// and flags for checked and copied to flash. Apart from CRC, all fields start at their
		/// type defaults, so Filename is null until it is assigned.
		/// </summary>
		public class Firmwarestruct
		{
			public string Filename;
			public Int16 Major;
			public Int16 Minor;
			public Int16 Build;
			public int Version;
			public Int16 StartPage;
			public Int16 Pages;
			public byte[] CRC;
			public bool Checked;
			public bool CopiedToFlash;
			
			public Firmwarestruct()
			{
				// The CRC buffer is allocated at 256 bytes up front, so it is never null on a new
				// instance.
				this.CRC = new byte[256];
			}
		}
		
		/// <summary>
		/// Three flags that adjust the flashing sequence. All three start false.
		/// </summary>
		public class FlashCortexConfiguration
		{
			public bool UseESCSequence;
			public bool NoTunnelCommand;
			public bool NoStartBootloaderCommand;
			
			public FlashCortexConfiguration()
			{
				this.UseESCSequence = false ;
				this.NoTunnelCommand = false ;
				this.NoStartBootloaderCommand = false ;
			}
			/// <summary>
			/// Overwrites this instance's flags field by field from Source, leaving the two objects
			/// independent afterwards. A null Source throws NullReferenceException on the first
			/// read.
			/// </summary>
			public void Copy( FlashCortexConfiguration Source )
			{
				this.UseESCSequence = Source.UseESCSequence;
				this.NoTunnelCommand = Source.NoTunnelCommand;
				this.NoStartBootloaderCommand = Source.NoStartBootloaderCommand;
			}
		}


        /// <summary>
        /// Operation selector sent with a command number. The eight values 0 to 7 are exactly what
        /// the three hash bits of CommandQueueEntry can hold.
        /// </summary>
        public enum CmdCodes
		{
			// varius Cmd parameters
			READ_VALUE = 0,
			WRITE_VALUE = 1,
			READ_LOWER_LIMIT = 2,
			READ_UPPER_LIMIT = 3,
			READ_DEFAULT = 4,
			READ_NAME = 5,
			READ_INFO = 6,
			UNUSED = 7
		}
		public enum CmdModes
		{
			// varius Cmd parameters
			NORMAL = 0,
			FAST = 1
		}
		
		// Form orientated stuff
		//--------------------
		private static byte[] RxArray = new byte[255];   // Reception FIFO wired
        /// <summary>
        /// Fixed 100-byte transmit buffer. Any frame built in it must fit within these 100 bytes.
        /// </summary>
        private static byte[] TxArray = new byte[100];   // Transmission FIFO wired - greater as max Tx string
        public static bool bReleaseCMD1160 = false;
        /// <summary>
        /// A default UTF8Encoding, which emits no byte-order mark and substitutes invalid bytes
        /// instead of throwing.
        /// </summary>
        private static System.Text.UTF8Encoding enc = new System.Text.UTF8Encoding();
        /// <summary>
        /// Fixed two-byte and four-byte scratch arrays. Being static, they are shared by every
        /// caller, so their contents are only valid until the next write.
        /// </summary>
        private static byte[] ArrayData2 = new byte[2];
        private static byte[] ArrayData4 = new byte[4];
        // all commands handled by the queue
        public static CmdNos[] aCommands =
        {
            CmdNos.CMD0001_Start, CmdNos.CMD0002_Stop, CmdNos.CMD0004_StartCalibration, CmdNos.CMD0005_ClearError,
            CmdNos.CMD0006_ZeroOnOff, CmdNos.CMD0009_EmissionOnOff, CmdNos.CMD0010_TMPOnOff, CmdNos.CMD0011_CalibrationACK,
            CmdNos.CMD0012_InternalTestleakOpCl, CmdNos.CMD0018_MuteBeep, CmdNos.CMD0026_SwitchInterfaceProtocol, CmdNos.CMD0027_UsedInterface,
            CmdNos.CMD0120_ProofResultMBARLS, CmdNos.CMD0129_LeakrateMBARLS, CmdNos.CMD0131_Pressure1MBAR, CmdNos.CMD0133_Pressure2MBAR,
            CmdNos.CMD0134_PressureSensor3, CmdNos.CMD0135_PressureSensor4, CmdNos.CMD0138_TMPFrequency, CmdNos.CMD0139_TMPPower,
            CmdNos.CMD0140_OperationHoursTMP, CmdNos.CMD0141_OperationHoursFU, CmdNos.CMD0142_OperationHoursLD, CmdNos.CMD0143_TMPTempBottom,
            CmdNos.CMD0144_TMPTempElectronic, CmdNos.CMD0145_TMPTempBearing, CmdNos.CMD0146_TMPTempMotor, CmdNos.CMD0147_TimeSincePowerOn,
            CmdNos.CMD0148_OperationHoursCat1, CmdNos.CMD0149_OperationHoursCat2, CmdNos.CMD0150_TMPVoltage, CmdNos.CMD0151_TMPCurrent,
            CmdNos.CMD0157_SwitchOnCounter, CmdNos.CMD0165_TemperatureMSB, CmdNos.CMD0166_TemperaturePreamplifier, CmdNos.CMD0167_VoltageAnode,
            CmdNos.CMD0168_VoltageCathode, CmdNos.CMD0169_VoltageSuppressor, CmdNos.CMD0170_VoltageAnodeCathode, CmdNos.CMD0171_EmissionCurrent,
            CmdNos.CMD0200_VoltageSupply24V, CmdNos.CMD0202_VoltagePreamplifier, CmdNos.CMD0205_AnalogInputsIO1500, CmdNos.CMD0206_HeaterVoltage,
            CmdNos.CMD0207_HeaterPower, CmdNos.CMD0209_VoltageSupplyOutTMP, CmdNos.CMD0210_VoltageSupplyP15, CmdNos.CMD0211_VoltageSupplyM15,
            CmdNos.CMD0212_VoltageSupplyOutRC, CmdNos.CMD0213_VoltageSupplyIO, CmdNos.CMD0214_VoltageSupplyOutPirani, CmdNos.CMD0215_VoltageSupplyOut12,
            CmdNos.CMD0216_VoltageSupplyOut34, CmdNos.CMD0217_VoltageSupplyOut56, CmdNos.CMD0218_VoltageSupply5V, CmdNos.CMD0219_VoltageSupplyOutIO,
            CmdNos.CMD0220_AnalogInputIO, CmdNos.CMD0221_AnalogOutputsIO, CmdNos.CMD0222_AnalogOutputsConfigIO, CmdNos.CMD0223_AnalogOutputsScaleIO,
            CmdNos.CMD0224_AnalogOutputsUpperExpIO, CmdNos.CMD0226_LeakrateLimitsVAC, CmdNos.CMD0227_LeakrateLimitsSNIF, CmdNos.CMD0228_GasballastMode,
            CmdNos.CMD0229_FlowControl, CmdNos.CMD0260_StateCalibration, CmdNos.CMD0261_IOPLCInput, CmdNos.CMD0262_IOPLCOutput,
            CmdNos.CMD0263_IOPLCOutputConfig, CmdNos.CMD0264_EmissionStatus, CmdNos.CMD0274_LastEntryCalHistory, CmdNos.CMD0275_CalHistory,
            CmdNos.CMD0277_LastEntryErrorHistory, CmdNos.CMD0287_ErrorHistory, CmdNos.CMD0288_TMPErrorHistory, CmdNos.CMD0289_SignalValueOfError,
            CmdNos.CMD0290_NumberOfActualError, CmdNos.CMD0291_ListOfSignalValues, CmdNos.CMD0294_TextOfErrorNumber, CmdNos.CMD0296_ListOfActiveErrors,
            CmdNos.CMD0297_PresentWarnings, CmdNos.CMD0298_SnifferButton, CmdNos.CMD0300_DeviceID, CmdNos.CMD0301_DeviceName,
            CmdNos.CMD0302_SnifferProbeType, CmdNos.CMD0306_IOModuleDeviceID, CmdNos.CMD0308_SWVersionControlUnitOS, CmdNos.CMD0310_SWVersionMSB,
            CmdNos.CMD0311_SWVersionSnifferProbe, CmdNos.CMD0313_SWVersionIO, CmdNos.CMD0314_SWVersionRC, CmdNos.CMD0315_SWVersionTMPController,
            CmdNos.CMD0316_HWVersionTMPController, CmdNos.CMD0317_TMPControllerName, CmdNos.CMD0318_SWVersionBootLoader, CmdNos.CMD0319_SWVersionIOBootLoader,
            CmdNos.CMD0321_DIPswitchMSB, CmdNos.CMD0322_FieldBusStatusWord, CmdNos.CMD0323_SWVersionBusModule, CmdNos.CMD0324_BusModuleFieldbusType,
            CmdNos.CMD0325_SerialNumberPlugInModule, CmdNos.CMD0326_FieldBusAddress, CmdNos.CMD0327_FieldBusBaudrate, CmdNos.CMD0328_ExceptionCodeBusModule,
            CmdNos.CMD0329_ErrorCountersBusModule, CmdNos.CMD0330_BusModulState, CmdNos.CMD0331_BusModulAddress, CmdNos.CMD0333_FieldBusProfile,
            CmdNos.CMD0336_FieldBusStationName, CmdNos.CMD0337_FieldBusIPAddress, CmdNos.CMD0338_FieldBusIPSubnetMask, CmdNos.CMD0339_FieldBusGatewayIPAddress,
            CmdNos.CMD0340_FieldBusDHCPEnabled, CmdNos.CMD0350_SerialNumberControlUnit, CmdNos.CMD0355_SerialNumberTMP, CmdNos.CMD0356_SerialNumberTMPelectronic,
            CmdNos.CMD0357_BuildDateControlUnitOS, CmdNos.CMD0361_WarningsShownAsErrors, CmdNos.CMD0362_IOPLC16Output, CmdNos.CMD0363_IOPLC16OutputConfig,
            CmdNos.CMD0370_AmplifierTestAtCal, CmdNos.CMD0380_SearchMode, CmdNos.CMD0381_RangeDownDelay500GOhm, CmdNos.CMD0385_TriggerMBARLS,
            CmdNos.CMD0390_TLexternVAC, CmdNos.CMD0392_TLexternSNIF, CmdNos.CMD0394_TLintern, CmdNos.CMD0396_DisplayUnit,
            CmdNos.CMD0397_DisplayLimit, CmdNos.CMD0398_DisplayLanguage, CmdNos.CMD0399_DisplayLimitActSelUnit, CmdNos.CMD0401_OperationMode,
            CmdNos.CMD0402_LeakrateFilter, CmdNos.CMD0403_LeakrateThresholdFilter, CmdNos.CMD0404_SnifferProbeSerialNumber, CmdNos.CMD0405_SerialNumberTMPcontroller,
            CmdNos.CMD0406_LDSerialNumber, CmdNos.CMD0407_MSBSerialNumber, CmdNos.CMD0408_IOSerialNumber, CmdNos.CMD0409_ZeroWithStart,
            CmdNos.CMD0410_ZeroMode, CmdNos.CMD0411_ZeroTime, CmdNos.CMD0412_SnifferZeroKeyEnable, CmdNos.CMD0413_SnifferLEDAlarmConfig,
            CmdNos.CMD0414_SnifferLEDBrightness, CmdNos.CMD0415_SnifferFlowKeyEnable, CmdNos.CMD0416_GasPercentage, CmdNos.CMD0417_SnifferBeep,
            CmdNos.CMD0419_CalibrationInquiry, CmdNos.CMD0420_SpeakerVolume, CmdNos.CMD0423_SpeakerBeep, CmdNos.CMD0429_CalibrationMessages,
            CmdNos.CMD0430_PressureUnit, CmdNos.CMD0431_LeakUnitVac, CmdNos.CMD0432_LeakUnitSnif, CmdNos.CMD0433_AnodeVoltM2,
            CmdNos.CMD0434_AnodeVoltM3, CmdNos.CMD0435_AnodeVoltM4, CmdNos.CMD0436_EmissionSetCurrent, CmdNos.CMD0438_IOPLCInputConfig,
            CmdNos.CMD0439_KeySwitchState, CmdNos.CMD0450_DateTime, CmdNos.CMD0452_MinPressureSniffer, CmdNos.CMD0453_MaxPressureSniffer,
            CmdNos.CMD0455_MinPressureXLSniffer, CmdNos.CMD0456_MaxPressureXLSniffer, CmdNos.CMD0469_EquivalenceGasFactorSNIF, CmdNos.CMD0470_MolarMassEquivalenceGas,
            CmdNos.CMD0479_CalMateMode, CmdNos.CMD0480_AutoStandbyInterval, CmdNos.CMD0493_StatusIZERO30, CmdNos.CMD0499_FanOutputTMP,
            CmdNos.CMD0501_TMPSetFrequency, CmdNos.CMD0502_AmplifierRange, CmdNos.CMD0504_500GOhmValue, CmdNos.CMD0506_Mass,
            CmdNos.CMD0508_AmplifierControlLocation, CmdNos.CMD0519_CalibrationFactorXL, CmdNos.CMD0520_CalibrationFactorVAC, CmdNos.CMD0521_CalibrationFactorSNIF,
            CmdNos.CMD0522_MachineFactorVAC, CmdNos.CMD0523_MachineFactorSNIF, CmdNos.CMD0524_MachineFactorStandby, CmdNos.CMD0529_SnifferDetection,
            CmdNos.CMD0530_CathodeSelection, CmdNos.CMD0532_MinPressureAQMode, CmdNos.CMD0533_MaxPressureAQMode, CmdNos.CMD0574_PopupMessageNumber,
            CmdNos.CMD0575_PopupMessageText, CmdNos.CMD0576_PopupMessageClear, CmdNos.CMD0600_AudioAlarmType, CmdNos.CMD1120_AmplifierAlternatingMonitoring,
            CmdNos.CMD1161_ParameterReset, CmdNos.CMD1284_ControlWordBusModule, CmdNos.CMD1299_IZero3TimeConstant, CmdNos.CMD1366_MaintenanceIntervalTMP,
            CmdNos.CMD1400_GroupMeasure, CmdNos.CMD1564_ValueChangedReason, CmdNos.CMD1565_ValueChangedFlag, CmdNos.CMD1568_IonCurrentUnfiltered,
            CmdNos.CMD1573_IonCurrentFiltered, CmdNos.CMD1581_Acceleration, CmdNos.CMD1620_AmplifierTestCurrents, CmdNos.CMD1740_CalibrationResult,
            CmdNos.CMD1755_AccumulationPIN, CmdNos.CMD1756_ProcessorID, CmdNos.CMD1758_AccumulationLeakrate, CmdNos.CMD1759_AccumulationOffset,
            CmdNos.CMD1760_AccumulationStatus, CmdNos.CMD1761_AccumulationRunupHold, CmdNos.CMD1763_ChamberVolume, CmdNos.CMD1765_MeasurementTime,
            CmdNos.CMD1767_ZeroTimeAQ, CmdNos.CMD1800_ActiveProtocolIO, CmdNos.CMD1815_LastResetSource, CmdNos.CMD2593_ProtocolIO,
            CmdNos.CMD2594_CompatibilityMode, CmdNos.CMD2630_P3PressureMinMax, CmdNos.CMD2632_P4PressureMinMax, CmdNos.CMD2634_P3VoltageMinMax,
            CmdNos.CMD2636_P4CurrentMinMax, CmdNos.CMD2638_P3Mode, CmdNos.CMD2639_P4Mode, CmdNos.CMD2660_MaintenanceOnOff,
            CmdNos.CMD2661_SetMaintenance, CmdNos.CMD2662_MaintenanceHistory, CmdNos.CMD2665_MaintenanceMembraneHistory, CmdNos.CMD2666_SetXLBit,
            CmdNos.CMD2667_NoCALFirst20Min, CmdNos.CMD0000_NOP
        };
		
		/// <summary>
		/// Steps of a calibration run, numbered 0 to 19. Idle is 0, and the result, proof-result
		/// and error display states come last.
		/// </summary>
		public enum CalibrationStates
		{
			CAL_STATE_IDLE = 0,
			CAL_STATE_START = 1,
			CAL_STATE_WAIT_TL = 2,        // int/ext test leak in calibrate-status
			CAL_STATE_FIND_PEAK = 3,      // peak find
			CAL_STATE_MEAS_TL = 4,        // int/ext test leak in calibrate-status
			CAL_STATE_WAIT_ZERO = 5,
			CAL_STATE_MEAS_ZERO = 6,
			CAL_STATE_WAIT = 7,
			CAL_STATE_WAIT_TIME_ZERO = 8,
			CAL_STATE_WAIT_TIME_MEAS = 9,
			CAL_STATE_WAIT_TL_EXT = 10,
			CAL_STATE_MEAS_TL_EXT = 11,
			CAL_STATE_WAIT_ZERO_EXT = 12,
			CAL_STATE_MEAS_ZERO_EXT = 13,
			CAL_STATE_MEAS_AIR = 14,      // Air leakage
			CAL_STATE_WAIT_RESULT = 15,
			CAL_STATE_SHOW_RESULT = 16,

			CAL_STATE_WAIT_PROOF_RESULT = 17,
			CAL_STATE_SHOW_PROOF_RESULT = 18,

			CAL_STATE_SHOW_ERROR = 19
		}
		
		/// <summary>
		/// Receive statistics start at zero. The value fields start at INIT or NO, so a value can
		/// be told apart from one recorded by an actual error.
		/// </summary>
		public static uint RxOkCountWired = 0;
		public static uint RxErrorCountWiredRetry = 0;
		public static RxErrors RxErrorValueWiredRetry = RxErrors.INIT;
		public static uint RxErrorCountWiredFailed = 0;
		public static RxErrors RxErrorValueWiredFailed = RxErrors.INIT;
		public static uint RxErrorSyntaxCount = 0;
		public static UInt16 RxErrorSyntaxCmd = 0;
		public static RxErrorCmds RxErrorSyntaxValue = RxErrorCmds.NO;
				
        // CommandQueueOverflow
        private static Boolean IsCommandQueueOverflowNormal = false;
        private static Boolean IsCommandQueueOverflowFast = false;
        public static UInt16 CommandQueueOverflowNormalCnt = 0;
        public static UInt16 CommandQueueOverflowFastCnt = 0;
        public static UInt16 COMMAND_QUEUE_OVERFLOW_CNT_MAX = 999;
        /// <summary>
        /// This initializer reads aCommands.Length, so aCommands must stay declared above it in
        /// this file. Moved below, aCommands would still be null here and type initialization would
        /// fail.
        /// </summary>
        public static int COMMAND_QUEUE_NORMAL_INITIAL_SIZE = aCommands.Length;
        public static int COMMAND_QUEUE_FAST_INITIAL_SIZE = 32;
        /// <summary>
        /// The sizes are only the starting capacities of the System.Collections.Queue objects. The
        /// queues grow past them when more items are enqueued, and they hold items as object.
        /// </summary>
        public static Queue CommandQueueNormal = new Queue(COMMAND_QUEUE_NORMAL_INITIAL_SIZE);
        public static Queue CommandQueueFast = new Queue(COMMAND_QUEUE_FAST_INITIAL_SIZE);

		// state machines
		private static CommunicationStates CommunicationState = CommunicationStates.INIT ;
		/// <summary>
		/// A byte counter, so it can count at most 255 retries before wrapping to zero.
		/// </summary>
		private static byte WiredRetryCount = 0;
		
        /// <summary>
        /// Receive parsing state, with counters for bytes still missing and the next byte index.
        /// Parsing starts IDLE, with no bytes pending and the error set to INIT.
        /// </summary>
        private static RxStates RxWState = RxStates.IDLE;
        private static int RxBytesMissing = 0;
        private static int RxNextByte = 0;
        private static RxErrors RxError = RxErrors.INIT;
        // Graph stuff

        private static bool TxObfuscate = false;
        public static byte[] ObfuscateArray = new byte[20];


        /// <summary>
        /// Bar counters for the display, both starting at zero.
        /// </summary>
        private static int BalkenCount = 0;
        public static int BalkenAct = 0;
        public static GraphStates GraphState = GraphStates.INITIALISATION;
        public static GraphStates GraphStateOld = GraphStates.INITIALISATION;
        private static long Timer_msCount = 0;
        private static long Timer_100msCount = 0;
        /// <summary>
        /// Graph time base, starting at 2. Redraw is not requested at start.
        /// </summary>
        public static int time_base_val = 2;
        public static bool redraw_graph = false;
        /// <summary>
        /// Starts at -1, which lies outside the valid indices 0 to 149 of the 150-entry chart
        /// buffers below.
        /// </summary>
        public static int chart_buffer_pointer_old = -1;
        /// <summary>
        /// Parallel 150-entry buffers of double and int values. Any index used with them must stay
        /// below 150.
        /// </summary>
        public static double[] chart_buffer_float = new double[150];
        public static int[] chart_buffer_int = new int[150];
        public static double chart_buffer_float_offset = 0.0;
        public static double GraphUpperLimit = 0.1;
        public static double chart_buffer_float_max = 0.0;
        public static double chart_buffer_float_min = 0.0;
        /// <summary>
        /// Exponents that go with the graph upper limit. They start at -11 and -1.
        /// </summary>
        public static int GraphUpperLimitExp = -11;
        public static int GraphUpperLimitExpLeak = -1;
        /// <summary>
        /// The leak-rate limits start at 1E-12 and 0.1. The display copy of the upper limit is kept
        /// separately and starts at the same 0.1.
        /// </summary>
        public static ValueMantExpn LeakrateLimitLow = new ValueMantExpn ( 1E-12F);  // mbar l/s
        public static ValueMantExpn LeakrateLimitHigh = new ValueMantExpn(0.1F);  // mbar l/s
        public static ValueMantExpn LeakrateLimitHighDsp = new ValueMantExpn( 0.1F);  // mbar l/s
        public static ValueMantExpn LeakrateMantExpn = new ValueMantExpn();
        public static ValueMantExpn PeakHoldValueMantExpn = new ValueMantExpn();
        /// <summary>
        /// Peak-hold value and counter, both starting at zero.
        /// </summary>
        public static float PeakHoldValue = 0.0f;
        public static int PeakHoldCounter = 0;
        // Trigger:
        public static byte TriggerIndex = 1;
        /// <summary>
        /// Trigger level of 1E-8, which is in the mbar l/s range used by the limits above. The flag
        /// starts false with its previous value true, so the two differ from the start.
        /// </summary>
        public static float TriggerLevelMBARLS = 1E-8F;
        public static bool TriggerFlag = false;
        public static bool TriggerFlagOld = true;
        // LeakUnit in Equi mode
        private static bool EquiLRModeOld = false;
        private static bool EquiLRMode = false;
        private static Point trianglePoint1 = new Point(0,0);
        private static Point trianglePoint2 = new Point(0,0);
        private static Point trianglePoint3 = new Point(0,0);
        /// <summary>
        /// Point is a struct, so this array holds copies of the three points' values at
        /// initialization. Later assignments to trianglePoint1 to trianglePoint3 do not change the
        /// array's elements.
        /// </summary>
        private static Point[] trianglePoints = { trianglePoint1, trianglePoint2, trianglePoint3 };
        private static bool AQ2RequestNewResult = true;
        private static int AQ2TimerCounter = 0;
        /// <summary>
        /// Zero means inactive. A non-zero value is the time in milliseconds for the sleep.
        /// </summary>
        private static long AQ2TimerTickStart = 0;            // 0: inactive  != 0: time in ms for sleep
        private static bool AQ2ResultAudioOnce = false;

        // Maschine State
        public static LDStates LDState = LDStates.UNKNOWN;
        public static LDStates LDStateOld = LDStates.UNKNOWN;
        public static bool LDStateChangeLocked = true;            // if true no State Change is allowed --> UIC == device is locked 

        // Calibration State durch zwei Enumerate ersetzt mit kompletter SW trennung der Cal-Routinen von FW und CalMate
        public static CalibrationStates CalibrationState = CalibrationStates.CAL_STATE_IDLE;
        /// <summary>
        /// Selects which kind of calibration or proof run is meant. Idle is the resting value used
        /// by both fields below.
        /// </summary>
        public enum CalibrationMode { Internal, External, Dynamic, MachineFactor, ProofInt, ProofExt, Air, Peakfind, Zero, CalMateCal, CalMateProof, CalModeGeneral, Idle };
        /// <summary>
        /// The mode that has been set and the mode that is running are separate fields, and both
        /// start at Idle.
        /// </summary>
        public static CalibrationMode CalModeSet = CalibrationMode.Idle;
        public static CalibrationMode CalModeAktiv = CalibrationMode.Idle;
        //---- Variables with prefix "CalActive" are used for some actions BEFORE CAL starts when Viewer turn his device on
        //---- Variables with prefix "Cal" are used for succeeding actions when CAL has finished
        private static bool CalActiveWhileViewOff = false;                  // CAL Status active when Viewer Display turned off; show something while invisible
        private static bool CalWasActive = false;                           // The last Cal status was active
        /// <summary>
        /// Millisecond and step timeouts for calibration both start at zero.
        /// </summary>
        private static long CalModeEndMilliSeconds = 0;                     // timer overload after end of CAL; stay in specified mode for this period
        private static Int16 TimeoutWaitForCAL = 0;                         // timer overload between last and next CAL step depends on step CalibrationStates
        public static bool redrawCALgraph = false;

        // Initialisation State
        public static InitialisationStates InitialisationState = InitialisationStates.NO_CONNECTION;
        // SW milliseconds timer
        public static long RecordTimingMilliSeconds = 0;
        public static long RecordTimingMilliSecondsTarget = 0;                  // time in ms for a call
        // User Level
        public static FormMain.UserLevel ActiveUserLevel = FormMain.UserLevel.LEVEL0_VIEWER;
        /// <summary>
        /// The old level and the requested level both start at the viewer level, the same as the
        /// active level.
        /// </summary>
        public static FormMain.UserLevel ActiveUserLevelOld = FormMain.UserLevel.LEVEL0_VIEWER;
        public static FormMain.UserLevel UserLevelRequest = FormMain.UserLevel.LEVEL0_VIEWER;
        public static int PINBlockedCnt = 0;  // > 0 blocked for this number of seconds
        public static int PINWrongCnt = 0;    // counter for wrong PIN requests
        // Button states
        private static bool ButtonLeftPressed = false;
        private static bool ButtonMiddlePressed = false;
        private static bool ButtonRightPressed = false;
        private static long ButtonLeftPressedMilliSeconds = 0;
        private static long ButtonMiddlePressedMilliSeconds = 0;
        private static long ButtonRightPressedMilliSeconds = 0;
        // Form Destructor Counter
        public static UInt32 FormCounter = 0;
        // Value Changed Flag
        private static long Timer_IsValueChanged = 0;
        /// <summary>
        /// Limit of 10 for the value-changed timer.
        /// </summary>
        public static int CounterMax_IsValueChanged = 10;
        private static bool ValueChangedFlagOld = false;
        private static bool RequestNewValues = false;
        // Language States
        public static bool bNewLanguageReceived = false;
        public static bool bNewLanguageSet = false;
        public static bool bLanguageInit = true;
        private static byte DisplayLanguageReceivedLast = 0;
        // Unit States
        public static bool bNewUnitReceived = false;
        public static bool bNewUnitSet = false;
        public static bool bUnitInit = true;
        private static byte UnitVACReceivedLast = 0;
        private static byte UnitSNIFReceivedLast = 0;
        // Limit States
        public static bool bNewLimitReceived = false;
        public static bool bNewLimitSet = false;
        public static bool bLimitInit = true;
        /// <summary>
        /// Last received limit and unit codes start at zero. The init flags start true and the
        /// received or set flags start false.
        /// </summary>
        private static byte LimitLowReceivedLast = 0;
        private static byte LimitHighReceivedLast = 0;
        private static float fLimitLowActSelUnitLast = 0f;
        private static float fLimitHighActSelUnitLast = 0f;
        // Info
        public static bool bDisplayNewPopupMessage = false;
        // SearchMode
        private static byte SearchModeLast = 0;
        private static byte ZeroModeLast = 0;
        /// <summary>
        /// Four stored trigger levels, indexed 0 to 3. Their values start at 0.
        /// </summary>
        private static float[] fTriggerMBARLSLast = new float[4];
        // SW_Version_IO
        private static UInt32 uiSWVersionIO = 0;
        // SW_Version_Bus
        private static UInt32 uiSWVersionBus = 0;
        // USB Plugged
        public static bool bUSBPlugged = false;
        private static bool bUSBPluggedOld = false;
        // Access Control
        public static bool NoCommunicationAccess = true;
        // IO & BUS
        private static bool WasMeasure = false;
        private static bool WasIOPresent = false;
        private static bool WasBUSPresent = false;
        public static bool IsIOPresent = false;
        public static bool IsBUSPresent = false;
        /// <summary>
        /// Module type starts UNKNOWN, and IO and bus presence start false.
        /// </summary>
        public static ModuleTypes M12Module = ModuleTypes.UNKNOWN;
        // ExportLogData
        private static bool executeNextStepOnce = false;                 // executed when a parameter changes

        // Now begin with the reprogramming 
        // Firmware definitions
        public static string[] SearchFilePattern = { "Flash_LDS*_MSB_V*.bin", "Flash_*IO*_V*.bin" };
        /// <summary>
        /// Two firmware descriptors, the same count as SearchFilePattern, each created with its own
        /// 256-byte CRC buffer.
        /// </summary>
        public static Firmwarestruct[] Firmware = { new Firmwarestruct(), new Firmwarestruct() };
        /// <summary>
        /// Flashing flags, all false. Copy can refill them from another configuration without
        /// replacing this object.
        /// </summary>
        private static FlashCortexConfiguration FlashCortexConfig = new FlashCortexConfiguration();
        public static Device FlashDevice = Device.MSB ;
        public static FlashCortexResults FlashResult = FlashCortexResults.UNKNOWN ;
        /// <summary>
        /// Flashing starts with the MSB device selected, result UNKNOWN, and all counters and flags
        /// cleared.
        /// </summary>
        public static int FlashCortexCounter = 0 ;
        private static int FlashSendESCCounter = 0;
        public static bool FlashCortexFlag = false ;
        public static bool FlashRCxxxFlag = false ;                         // Bit for releasing the click-sound and the Check-Reflashing-Loop if Firmware speed above ~ 9000 
        public static bool FlashBootLoader = false;                         // Check the update of Bootloader
        public static int FlashUpdateProgressCortex = 0 ;      // 0.00 - 99.99% Flash Cortex
        /// <summary>
        /// File read buffer of 0x800, which is 2048 bytes.
        /// </summary>
        public static byte[] FileBuffer = new byte [0x800] ;


    }
}
