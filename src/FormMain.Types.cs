namespace LDS3000RC
{
    public partial class FormMain
    {
        /// <summary>
        /// Command numbers of the LD protocol. The value is the number that goes on the wire, so
        /// each member is CMDnnnn_Name = nnnn. Replies are matched after masking with 0x0FFF, so no
        /// value may reach 4096.
        /// </summary>
        public enum CmdNos
        {
            CMD0000_NOP = 0,
            CMD0001_Start = 1,
            CMD0002_Stop = 2,
            CMD0004_StartCalibration = 4,
            CMD0005_ClearError = 5,
            CMD0006_ZeroOnOff = 6,
            CMD0009_EmissionOnOff = 9,
            CMD0010_TMPOnOff = 10,
            CMD0011_CalibrationACK = 11,
            CMD0012_InternalTestleakOpCl = 12,
            CMD0018_MuteBeep = 18,
            CMD0026_SwitchInterfaceProtocol = 26,
            CMD0027_UsedInterface = 27,
            CMD0120_ProofResultMBARLS = 120,
            CMD0129_LeakrateMBARLS = 129,
            CMD0131_Pressure1MBAR = 131,
            CMD0133_Pressure2MBAR = 133,
            CMD0134_PressureSensor3 = 134,
            CMD0135_PressureSensor4 = 135,
            CMD0138_TMPFrequency = 138,
            CMD0139_TMPPower = 139,
            CMD0140_OperationHoursTMP = 140,
            CMD0141_OperationHoursFU = 141,
            CMD0142_OperationHoursLD = 142,
            CMD0143_TMPTempBottom = 143,
            CMD0144_TMPTempElectronic = 144,
            CMD0145_TMPTempBearing = 145,
            CMD0146_TMPTempMotor = 146,
            CMD0147_TimeSincePowerOn = 147,
            CMD0148_OperationHoursCat1 = 148,
            CMD0149_OperationHoursCat2 = 149,
            CMD0150_TMPVoltage = 150,
            CMD0151_TMPCurrent = 151,
            CMD0157_SwitchOnCounter = 157,
            CMD0165_TemperatureMSB = 165,
            CMD0166_TemperaturePreamplifier = 166,
            CMD0167_VoltageAnode = 167,
            CMD0168_VoltageCathode = 168,
            CMD0169_VoltageSuppressor = 169,
            CMD0170_VoltageAnodeCathode = 170,
            CMD0171_EmissionCurrent = 171,
            CMD0200_VoltageSupply24V = 200,
            CMD0202_VoltagePreamplifier = 202,
            CMD0205_AnalogInputsIO1500 = 205,
            CMD0206_HeaterVoltage = 206,
            CMD0207_HeaterPower = 207,
            CMD0209_VoltageSupplyOutTMP = 209,
            CMD0210_VoltageSupplyP15 = 210,
            CMD0211_VoltageSupplyM15 = 211,
            CMD0212_VoltageSupplyOutRC = 212,
            CMD0213_VoltageSupplyIO = 213,
            CMD0214_VoltageSupplyOutPirani = 214,
            CMD0215_VoltageSupplyOut12 = 215,
            CMD0216_VoltageSupplyOut34 = 216,
            CMD0217_VoltageSupplyOut56 = 217,
            CMD0218_VoltageSupply5V = 218,
            CMD0219_VoltageSupplyOutIO = 219,
            CMD0220_AnalogInputIO = 220,
            CMD0221_AnalogOutputsIO = 221,
            CMD0222_AnalogOutputsConfigIO = 222,
            CMD0223_AnalogOutputsScaleIO = 223,
            CMD0224_AnalogOutputsUpperExpIO = 224,
            CMD0226_LeakrateLimitsVAC = 226,
            CMD0227_LeakrateLimitsSNIF = 227,
            CMD0228_GasballastMode = 228,
            CMD0229_FlowControl = 229,
            CMD0260_StateCalibration = 260,
            CMD0261_IOPLCInput = 261,
            CMD0262_IOPLCOutput = 262,
            CMD0263_IOPLCOutputConfig = 263,
            CMD0264_EmissionStatus = 264,
            CMD0274_LastEntryCalHistory = 274,
            CMD0275_CalHistory = 275,
            CMD0277_LastEntryErrorHistory = 277,
            CMD0287_ErrorHistory = 287,
            CMD0288_TMPErrorHistory = 288,
            CMD0289_SignalValueOfError = 289,
            CMD0290_NumberOfActualError = 290,
            CMD0291_ListOfSignalValues = 291,
            CMD0294_TextOfErrorNumber = 294,
            CMD0296_ListOfActiveErrors = 296,
            CMD0297_PresentWarnings = 297,
            CMD0298_SnifferButton = 298,
            CMD0300_DeviceID = 300,
            CMD0301_DeviceName = 301,
            CMD0302_SnifferProbeType = 302,
            CMD0306_IOModuleDeviceID = 306,
            CMD0308_SWVersionControlUnitOS = 308,
            CMD0310_SWVersionMSB = 310,
            CMD0311_SWVersionSnifferProbe = 311,
            CMD0313_SWVersionIO = 313,
            CMD0314_SWVersionRC = 314,
            CMD0315_SWVersionTMPController = 315,
            CMD0316_HWVersionTMPController = 316,
            CMD0317_TMPControllerName = 317,
            CMD0318_SWVersionBootLoader = 318,
            CMD0319_SWVersionIOBootLoader = 319,
            CMD0321_DIPswitchMSB = 321,
            CMD0322_FieldBusStatusWord = 322,
            CMD0323_SWVersionBusModule = 323,
            CMD0324_BusModuleFieldbusType = 324,
            CMD0325_SerialNumberPlugInModule = 325,
            CMD0326_FieldBusAddress = 326,
            CMD0327_FieldBusBaudrate = 327,
            CMD0328_ExceptionCodeBusModule = 328,
            CMD0329_ErrorCountersBusModule = 329,
            CMD0330_BusModulState = 330,
            CMD0331_BusModulAddress = 331,
            CMD0333_FieldBusProfile = 333,
            CMD0336_FieldBusStationName = 336,
            CMD0337_FieldBusIPAddress = 337,
            CMD0338_FieldBusIPSubnetMask = 338,
            CMD0339_FieldBusGatewayIPAddress = 339,
            CMD0340_FieldBusDHCPEnabled = 340,
            CMD0350_SerialNumberControlUnit = 350,
            CMD0355_SerialNumberTMP = 355,
            CMD0356_SerialNumberTMPelectronic = 356,
            CMD0357_BuildDateControlUnitOS = 357,
            CMD0361_WarningsShownAsErrors = 361,
            CMD0362_IOPLC16Output = 362,
            CMD0363_IOPLC16OutputConfig = 363,
            CMD0370_AmplifierTestAtCal = 370,
            CMD0380_SearchMode = 380,
            CMD0381_RangeDownDelay500GOhm = 381,
            CMD0385_TriggerMBARLS = 385,
            CMD0390_TLexternVAC = 390,
            CMD0392_TLexternSNIF = 392,
            CMD0394_TLintern = 394,
            CMD0396_DisplayUnit = 396,
            CMD0397_DisplayLimit = 397,
            CMD0398_DisplayLanguage = 398,
            CMD0399_DisplayLimitActSelUnit = 399,
            CMD0401_OperationMode = 401,
            CMD0402_LeakrateFilter = 402,
            CMD0403_LeakrateThresholdFilter = 403,
            CMD0404_SnifferProbeSerialNumber = 404,
            CMD0405_SerialNumberTMPcontroller = 405,
            CMD0406_LDSerialNumber = 406,
            CMD0407_MSBSerialNumber = 407,
            CMD0408_IOSerialNumber = 408,
            CMD0409_ZeroWithStart = 409,
            CMD0410_ZeroMode = 410,
            CMD0411_ZeroTime = 411,
            CMD0412_SnifferZeroKeyEnable = 412,
            CMD0413_SnifferLEDAlarmConfig = 413,
            CMD0414_SnifferLEDBrightness = 414,
            CMD0415_SnifferFlowKeyEnable = 415,
            CMD0416_GasPercentage = 416,
            CMD0417_SnifferBeep = 417,
            CMD0419_CalibrationInquiry = 419,
            CMD0420_SpeakerVolume = 420,
            CMD0423_SpeakerBeep = 423,
            CMD0429_CalibrationMessages = 429,
            CMD0430_PressureUnit = 430,
            CMD0431_LeakUnitVac = 431,
            CMD0432_LeakUnitSnif = 432,
            CMD0433_AnodeVoltM2 = 433,
            CMD0434_AnodeVoltM3 = 434,
            CMD0435_AnodeVoltM4 = 435,
            CMD0436_EmissionSetCurrent = 436,
            CMD0438_IOPLCInputConfig = 438,
            CMD0439_KeySwitchState = 439,
            CMD0450_DateTime = 450,
            CMD0452_MinPressureSniffer = 452,
            CMD0453_MaxPressureSniffer = 453,
            CMD0455_MinPressureXLSniffer = 455,
            CMD0456_MaxPressureXLSniffer = 456,
            CMD0469_EquivalenceGasFactorSNIF = 469,
            CMD0470_MolarMassEquivalenceGas = 470,
            CMD0479_CalMateMode = 479,
            CMD0480_AutoStandbyInterval = 480,
            CMD0493_StatusIZERO30 = 493,
            CMD0499_FanOutputTMP = 499,
            CMD0501_TMPSetFrequency = 501,
            CMD0502_AmplifierRange = 502,
            CMD0504_500GOhmValue = 504,
            CMD0506_Mass = 506,
            CMD0508_AmplifierControlLocation = 508,
            CMD0519_CalibrationFactorXL = 519,
            CMD0520_CalibrationFactorVAC = 520,
            CMD0521_CalibrationFactorSNIF = 521,
            CMD0522_MachineFactorVAC = 522,
            CMD0523_MachineFactorSNIF = 523,
            CMD0524_MachineFactorStandby = 524,
            CMD0529_SnifferDetection = 529,
            CMD0530_CathodeSelection = 530,
            CMD0532_MinPressureAQMode = 532,
            CMD0533_MaxPressureAQMode = 533,
            CMD0574_PopupMessageNumber = 574,
            CMD0575_PopupMessageText = 575,
            CMD0576_PopupMessageClear = 576,
            CMD0600_AudioAlarmType = 600,
            CMD1120_AmplifierAlternatingMonitoring = 1120,
            CMD1160_Internal = 1160,
            CMD1161_ParameterReset = 1161,
            CMD1284_ControlWordBusModule = 1284,
            CMD1299_IZero3TimeConstant = 1299,
            CMD1366_MaintenanceIntervalTMP = 1366,
            CMD1400_GroupMeasure = 1400,
            CMD1564_ValueChangedReason = 1564,
            CMD1565_ValueChangedFlag = 1565,
            CMD1568_IonCurrentUnfiltered = 1568,
            CMD1573_IonCurrentFiltered = 1573,
            CMD1581_Acceleration = 1581,
            CMD1620_AmplifierTestCurrents = 1620,
            CMD1740_CalibrationResult = 1740,
            CMD1755_AccumulationPIN = 1755,
            CMD1756_ProcessorID = 1756,
            CMD1758_AccumulationLeakrate = 1758,
            CMD1759_AccumulationOffset = 1759,
            CMD1760_AccumulationStatus = 1760,
            CMD1761_AccumulationRunupHold = 1761,
            CMD1763_ChamberVolume = 1763,
            CMD1765_MeasurementTime = 1765,
            CMD1767_ZeroTimeAQ = 1767,
            CMD1800_ActiveProtocolIO = 1800,
            CMD1815_LastResetSource = 1815,
            CMD2593_ProtocolIO = 2593,
            CMD2594_CompatibilityMode = 2594,
            CMD2630_P3PressureMinMax = 2630,
            CMD2632_P4PressureMinMax = 2632,
            CMD2634_P3VoltageMinMax = 2634,
            CMD2636_P4CurrentMinMax = 2636,
            CMD2638_P3Mode = 2638,
            CMD2639_P4Mode = 2639,
            CMD2660_MaintenanceOnOff = 2660,
            CMD2661_SetMaintenance = 2661,
            CMD2662_MaintenanceHistory = 2662,
            CMD2665_MaintenanceMembraneHistory = 2665,
            CMD2666_SetXLBit = 2666,
            CMD2667_NoCALFirst20Min = 2667,
        }

        /// <summary>
        /// Levels are persisted as bytes and compared by value; levels 5 and 6 are only used as
        /// access marks for parameters that are partly or never shown.
        /// </summary>
        public enum UserLevel
        {
            LEVEL0_VIEWER = 0,
            LEVEL1_OPERATOR = 1,
            LEVEL2_SUPERVISOR = 2,
            LEVEL3_INTEGRATOR = 3,
            LEVEL4_SERVICE = 4,
            LEVEL5_PARTIALLY_SHOW = 5,
            LEVEL6_SHOW_NEVER = 6,
        }

        /// <summary>
        /// Receiver states. ReceiveCheck tests STOP for idle, so STOP and IDLE are one value.
        /// </summary>
        public enum RxStates
        {
            IDLE = 0,
            WAIT_STX,
            WAIT_LGE,
            WAIT_CRC,
            STOP = IDLE,
        }

        /// <summary>
        /// NONE is idle without an error. INIT is set before every send and must not clear
        /// TelegramReceived in SetRxError, so it is the same value as NOTHING.
        /// </summary>
        public enum RxErrors
        {
            NONE = 0,
            OK,
            NOTHING,
            NO_STX,
            MAX_LENGTH_INVALID,
            MIN_LENGTH_INVALID,
            LENGTH_EXCEEDED,
            CRC,
            FRAMING,
            TIMEOUT_STX,
            TIMEOUT_LENGTH,
            TIMEOUT_CRC,
            INIT = NOTHING,
        }

        /// <summary>
        /// Error number in the first data byte of a reply whose status word has the syntax error
        /// bit set. The program only logs or ignores them, so they need only be distinct.
        /// </summary>
        public enum RxErrorCmds
        {
            NO = 0,
            NOTHING = NO,
            CRC,
            LEN,
            CMD_ILLEGAL,
            DATA_LENGTH,
            NO_READ,
            NO_WRITE,
            ARRAY_INDEX,
            CONTROL,
            PASSWORD,
            CMD_NOT_ALLOWED,
            DATA,
            NO_DATA,
            CMD_DISABLED,
            DEV_READONLY,
            WRONG_LEN,
            OUT_OF_RANGE,
            STR_TOO_LONG,
            DATALOG,
        }

        /// <summary>
        /// The background polls run only while the state is above COMMAND_PROCESSING, so the
        /// initialisation states lie below it and the measurement loop above it.
        /// </summary>
        public enum CommunicationStates
        {
            INIT = 0,
            INIT_DATA,
            COMMAND_PROCESSING,
            GET_LEAKRATE,
            GET_PRESSURE_P1,
            GET_PRESSURE_P2,
            INIT_END,
        }

        public enum LDStates
        {
            UNKNOWN = 0,
            RUNUP,
            STANDBY,
            MEASURE,
            WARNING,
            ERROR,
        }

        /// <summary>
        /// Advanced with += 1, one step per cycle, so the members must stay consecutive. READY is
        /// also the divisor of the progress bar.
        /// </summary>
        public enum InitialisationStates
        {
            NO_CONNECTION = 0,
            WAITING_FOR_INFO = 1,
            REQUEST_MIN = 2,
            WAITING_FOR_MIN = 3,
            REQUEST_MAX = 4,
            WAITING_FOR_MAX = 5,
            REQUEST_DEF = 6,
            WAITING_FOR_DEF = 7,
            REQUEST_VALUES = 8,
            WAITING_FOR_VALUES = 9,
            WRITE_INFO = 10,
            FINISH_INIT = 11,
            READY = 12,
        }

        public enum ModuleTypes
        {
            UNKNOWN = 0,
            IO1000,
            BM1000,
        }

        /// <summary>
        /// MSB and IO1000 index the Firmware array, so they are 0 and 1.
        /// </summary>
        public enum Device
        {
            MSB = 0,
            IO1000 = 1,
            S3000RC = 2,
        }

        /// <summary>
        /// A flash run that succeeds returns DONE, and the caller tests OK, so both are one value.
        /// </summary>
        public enum FlashCortexResults
        {
            UNKNOWN = 0,
            ACK,
            NACK,
            TIMEOUT,
            OK,
            FAIL,
            FAIL_OPEN_COM_PORT,
            FAIL_SEND_ESC_SEQUENCE,
            FAIL_START_BOOTLOADER,
            FAIL_GET_INFO,
            FAIL_BOOTLOADER_VERSION,
            FAIL_IDENTIFICATION,
            FAIL_ERASE_COMMAND,
            FAIL_ERASE_PAGE,
            FAIL_PROGRAM_PAGE,
            DONE = OK,
        }

        /// <summary>
        /// Command bytes of the STM32 ROM bootloader; each is sent followed by its complement.
        /// INIT is the synchronisation byte.
        /// </summary>
        public enum FlashCortexCmdNos : byte
        {
            GET = 0x00,
            GET_VERSION = 0x01,
            GET_ID = 0x02,
            READ_MEMORY = 0x11,
            GO = 0x21,
            WRITE_MEMORY = 0x31,
            ERASE = 0x43,
            EXTENDED_ERASE = 0x44,
            WRITE_PROTECT = 0x63,
            WRITE_UNPROTECT = 0x73,
            INIT = 0x7F,
            READOUT_PROTECT = 0x82,
            READOUT_UNPROTECT = 0x92,
        }

        /// <summary>
        /// Quadrants of the graph area where a touch starts and ends; Outside is any other point.
        /// </summary>
        public enum Sectors
        {
            I,
            II,
            III,
            IV,
            Outside,
        }

        /// <summary>
        /// Mask for Param.ValueChangedReason. At start-up a pending popup is cleared, so the bit
        /// is the popup-message reason, the one the running program tests with PopupMessageClear.
        /// </summary>
        public enum ValChangedReason : uint
        {
            INITIALIZING = 1u << (int)Param.ValueChangedReasonValues.ValueChanged_PopupMessage,
        }

        /// <summary>
        /// Queues a write of the value already staged in the parameter's ValSet.
        /// </summary>
        public static int WriteCommand2Queue(CmdNos CmdNo)
        {
            return WriteCommand2Queue(CmdNo, CmdCodes.WRITE_VALUE, CmdModes.FAST);
        }
    }
}
