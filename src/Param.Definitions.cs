/*
 * Declares, as static fields of the Param class, parameter objects for device commands. Each is
 * built from a command number in FormMain.CmdNos and a ParamAccess mode of READ, WRITE or
 * READ_WRITE, and often an integer, a string key, or both. All of these objects are then gathered
 * into the public aParameter array, which is filled during static initialization and keeps the
 * references it got at that moment. The file also holds private label tables for fieldbus baud
 * rates and Modbus parity, a set of public static feature flags that all start false, and two
 * small byte buffers shared by the whole class.
 */
using System;
using System.Windows.Forms;

namespace LDS3000RC
{
    public partial class Param
    {
        /// <summary>
        /// Text labels for the CC-Link baud rate choices, ordered from slowest to fastest. Like the
        /// other label tables here, it is private and static, so only code inside the Param class
        /// can reach it. Being a plain array rather than a readonly field, both the reference and
        /// its elements can be replaced by that code.
        /// </summary>
        private static string[] CCLinkBaudrates  = { "156 kbps", "625 kbps", "2.5 Mbps", "5 Mbps", "10 Mbps" };
        /// <summary>
        /// Each entry starts with a comma and pairs a parity letter with a stop-bit count in the
        /// usual serial notation (E1, O1, N2, N1). So these read as suffixes joined to another text
        /// rather than as standalone labels. The order is not alphabetical, and reordering changes
        /// which text any given position yields.
        /// </summary>
        private static string[] ModbusRTUParity  = { ",E1", ",O1", ",N2", ",N1" };
        /// <summary>
        /// Nine Modbus RTU rates from 1200 to 115200, written with "bps" and no space. The CANopen,
        /// DeviceNet and BACnet tables put a space before the unit, so labels from different tables
        /// are not formatted alike.
        /// </summary>
        private static string[] ModbusRTUBaudrates = { "1200bps", "2400bps", "4800bps", "9600bps", "19200bps", "38400bps", "57600bps", "76800bps", "115200bps" };
        /// <summary>
        /// Ten CANopen labels from 10 kbps up to 1 Mbps, followed by Autobaud as the last entry.
        /// That entry carries no number, so not every label in this table can be turned back into a
        /// rate.
        /// </summary>
        private static string[] CANopenBaudrates = { "10 kbps", "20 kbps", "50 kbps", "100 kbps", "125 kbps", "250 kbps", "500 kbps", "800 kbps", "1 Mbps", "Autobaud" };
        /// <summary>
        /// Four DeviceNet labels: three fixed rates and Autobaud in the last position, index 3.
        /// </summary>
        private static string[] DeviceNetBaudrates = { "125 kbps", "250 kbps", "500 kbps", "Autobaud" };
        /// <summary>
        /// Four BACnet MS/TP rates from 9600 to 76800 bps. Unlike the CANopen and DeviceNet tables,
        /// this one has no Autobaud entry.
        /// </summary>
        private static string[] BACnetMSTPBaudrates = { "9600 bps", "19200 bps", "38400 bps", "76800 bps" };

        ///
        /// Special Parameter
        /// 
        public static Parameter NOP         = new Parameter(FormMain.CmdNos.CMD0000_NOP, ParamAccess.READ);
        /// <summary>
        /// Start and Stop use the base Parameter type with WRITE access and neither integer nor
        /// key, as do ClearError and PopupMessageClear. NOP, declared just above as READ, is the
        /// first field in the file but is placed last in aParameter.
        /// </summary>
        public static Parameter Start       = new Parameter(FormMain.CmdNos.CMD0001_Start, ParamAccess.WRITE);
        public static Parameter Stop        = new Parameter(FormMain.CmdNos.CMD0002_Stop, ParamAccess.WRITE);
        /// <summary>
        /// Unlike Start and Stop, StartCalibration is a ParamUInt8. Writes for this command go
        /// through that type instead of the base Parameter, even though the access is still WRITE
        /// only.
        /// </summary>
        public static ParamUInt8 StartCalibration = new ParamUInt8(FormMain.CmdNos.CMD0004_StartCalibration, ParamAccess.WRITE);
        public static Parameter ClearError  = new Parameter(FormMain.CmdNos.CMD0005_ClearError, ParamAccess.WRITE);
        /// <summary>
        /// The third argument, the string Zero, picks the constructor overload that takes a key.
        /// Many READ_WRITE parameters in this file carry such a key, while the plain commands and
        /// most read-only measurements are built without one.
        /// </summary>
        public static ParamUInt8 ZeroOnOff  = new ParamUInt8(FormMain.CmdNos.CMD0006_ZeroOnOff, ParamAccess.READ_WRITE, "Zero");
        public static ParamUInt8 EmissionOnOff = new ParamUInt8(FormMain.CmdNos.CMD0009_EmissionOnOff, ParamAccess.READ_WRITE, "Emission");
        public static ParamUInt8 TMPOnOff   = new ParamUInt8(FormMain.CmdNos.CMD0010_TMPOnOff, ParamAccess.READ_WRITE, "TMPNominalState");
        /// <summary>
        /// CALAck is write-only and has no key, like StartCalibration. It is kept apart from the
        /// READ_WRITE switches around it, which all carry keys.
        /// </summary>
        public static ParamUInt8 CALAck     = new ParamUInt8(FormMain.CmdNos.CMD0011_CalibrationACK, ParamAccess.WRITE);
        public static ParamUInt8 InternalTestleakOpCl = new ParamUInt8(FormMain.CmdNos.CMD0012_InternalTestleakOpCl, ParamAccess.READ_WRITE, "Testleak_intern_OpCl");
        public static ParamUInt8 MuteBeep   = new ParamUInt8(FormMain.CmdNos.CMD0018_MuteBeep, ParamAccess.READ_WRITE, "MuteBeep");
        /// <summary>
        /// SwitchInterfaceProtocol takes an integer, 4, but no key. That is the (command, access,
        /// integer) overload, not the key overload used by its neighbours.
        /// </summary>
        public static ParamUInt8 SwitchInterfaceProtocol = new ParamUInt8(FormMain.CmdNos.CMD0026_SwitchInterfaceProtocol, ParamAccess.READ_WRITE, 4);
        /// <summary>
        /// UsedInterface reads back through its own command number. Nothing in this file connects
        /// it to the SwitchInterfaceProtocol object just above.
        /// </summary>
        public static ParamUInt8 UsedInterface = new ParamUInt8(FormMain.CmdNos.CMD0027_UsedInterface, ParamAccess.READ);
        /// <summary>
        /// From here on, a long run of read-only ParamFloat values each use a single command number
        /// with no integer or key. Adding another one follows the same two-argument form.
        /// </summary>
        public static ParamFloat ProofResultMBARLS = new ParamFloat(FormMain.CmdNos.CMD0120_ProofResultMBARLS, ParamAccess.READ);
        public static ParamFloat LeakrateMBARLS = new ParamFloat(FormMain.CmdNos.CMD0129_LeakrateMBARLS, ParamAccess.READ);
        public static ParamFloat Pressure1MBAR = new ParamFloat(FormMain.CmdNos.CMD0131_Pressure1MBAR, ParamAccess.READ);
        public static ParamFloat Pressure2MBAR = new ParamFloat(FormMain.CmdNos.CMD0133_Pressure2MBAR, ParamAccess.READ);
        public static ParamFloat PressureSensor3 = new ParamFloat(FormMain.CmdNos.CMD0134_PressureSensor3, ParamAccess.READ);
        public static ParamFloat PressureSensor4 = new ParamFloat(FormMain.CmdNos.CMD0135_PressureSensor4, ParamAccess.READ);
        /// <summary>
        /// Read-only ParamUInt16. The writable TMPSetFrequency further down uses a different
        /// command number, so reading this object never returns what was written through that one.
        /// </summary>
        public static ParamUInt16 TMPFrequency = new ParamUInt16(FormMain.CmdNos.CMD0138_TMPFrequency, ParamAccess.READ);
        public static ParamFloat TMPPower   = new ParamFloat(FormMain.CmdNos.CMD0139_TMPPower, ParamAccess.READ);
        /// <summary>
        /// The operation-hour counters use ParamUInt32 with READ access, while SwitchOnCounter
        /// below uses the narrower ParamUInt16. Each type follows its own command here.
        /// </summary>
        public static ParamUInt32 OperationHoursTMP = new ParamUInt32(FormMain.CmdNos.CMD0140_OperationHoursTMP, ParamAccess.READ);
        public static ParamUInt32 OperationHoursFU = new ParamUInt32(FormMain.CmdNos.CMD0141_OperationHoursFU, ParamAccess.READ);
        public static ParamUInt32 OperationHoursLD = new ParamUInt32(FormMain.CmdNos.CMD0142_OperationHoursLD, ParamAccess.READ);
        public static ParamFloat TMPTempBottom = new ParamFloat(FormMain.CmdNos.CMD0143_TMPTempBottom, ParamAccess.READ);
        public static ParamFloat TMPTempElectronic = new ParamFloat(FormMain.CmdNos.CMD0144_TMPTempElectronic, ParamAccess.READ);
        public static ParamFloat TMPTempBearing = new ParamFloat(FormMain.CmdNos.CMD0145_TMPTempBearing, ParamAccess.READ);
        public static ParamFloat TMPTempMotor = new ParamFloat(FormMain.CmdNos.CMD0146_TMPTempMotor, ParamAccess.READ);
        /// <summary>
        /// Another ParamUInt32 reading, placed between the temperature floats and the category hour
        /// counters in command-number order.
        /// </summary>
        public static ParamUInt32 TimeSincePowerOn = new ParamUInt32(FormMain.CmdNos.CMD0147_TimeSincePowerOn, ParamAccess.READ);
        public static ParamUInt32 OperationHoursCat1 = new ParamUInt32(FormMain.CmdNos.CMD0148_OperationHoursCat1, ParamAccess.READ);
        public static ParamUInt32 OperationHoursCat2 = new ParamUInt32(FormMain.CmdNos.CMD0149_OperationHoursCat2, ParamAccess.READ);
        public static ParamFloat TMPVoltage = new ParamFloat(FormMain.CmdNos.CMD0150_TMPVoltage, ParamAccess.READ);
        public static ParamFloat TMPCurrent = new ParamFloat(FormMain.CmdNos.CMD0151_TMPCurrent, ParamAccess.READ);
        public static ParamUInt16 SwitchOnCounter = new ParamUInt16(FormMain.CmdNos.CMD0157_SwitchOnCounter, ParamAccess.READ);

        /// <summary>
        /// Command numbers jump from 0157 to 0165 across the blank line, but the declarations keep
        /// the same read-only ParamFloat form. They continue in rising command-number order.
        /// </summary>
        public static ParamFloat TemperatureMSB = new ParamFloat(FormMain.CmdNos.CMD0165_TemperatureMSB, ParamAccess.READ);
        public static ParamFloat TemperaturePreamplifier = new ParamFloat(FormMain.CmdNos.CMD0166_TemperaturePreamplifier, ParamAccess.READ);
        public static ParamFloat VoltageAnode = new ParamFloat(FormMain.CmdNos.CMD0167_VoltageAnode, ParamAccess.READ);
        public static ParamFloat VoltageCathode = new ParamFloat(FormMain.CmdNos.CMD0168_VoltageCathode, ParamAccess.READ);
        public static ParamFloat VoltageSuppressor = new ParamFloat(FormMain.CmdNos.CMD0169_VoltageSuppressor, ParamAccess.READ);
        public static ParamFloat VoltageAnodeCathode = new ParamFloat(FormMain.CmdNos.CMD0170_VoltageAnodeCathode, ParamAccess.READ);
        public static ParamFloat EmissionCurrent = new ParamFloat(FormMain.CmdNos.CMD0171_EmissionCurrent, ParamAccess.READ);
        public static ParamFloat VoltageSupply24V = new ParamFloat(FormMain.CmdNos.CMD0200_VoltageSupply24V, ParamAccess.READ);
        public static ParamFloat VoltagePreamplifier = new ParamFloat(FormMain.CmdNos.CMD0202_VoltagePreamplifier, ParamAccess.READ);
        /// <summary>
        /// AnalogInputsIO1500 is READ_WRITE and takes the integer 3. AnalogInputIO, further down,
        /// is READ_WRITE with neither integer nor key, so the two are built through different
        /// overloads.
        /// </summary>
        public static ParamFloat AnalogInputsIO1500 = new ParamFloat(FormMain.CmdNos.CMD0205_AnalogInputsIO1500, ParamAccess.READ_WRITE, 3);
        public static ParamFloat HeaterVoltage = new ParamFloat(FormMain.CmdNos.CMD0206_HeaterVoltage, ParamAccess.READ);
        public static ParamFloat HeaterPower = new ParamFloat(FormMain.CmdNos.CMD0207_HeaterPower, ParamAccess.READ);
        public static ParamFloat VoltageSupplyOutTMP = new ParamFloat(FormMain.CmdNos.CMD0209_VoltageSupplyOutTMP, ParamAccess.READ);
        public static ParamFloat VoltageSupplyP15 = new ParamFloat(FormMain.CmdNos.CMD0210_VoltageSupplyP15, ParamAccess.READ);
        public static ParamFloat VoltageSupplyM15 = new ParamFloat(FormMain.CmdNos.CMD0211_VoltageSupplyM15, ParamAccess.READ);
        public static ParamFloat VoltageSupplyOutRC = new ParamFloat(FormMain.CmdNos.CMD0212_VoltageSupplyOutRC, ParamAccess.READ);
        /// <summary>
        /// VoltageSupplyIO is READ_WRITE, whereas the supply-voltage objects around it are READ.
        /// Its access mode is set here and nowhere else in this file.
        /// </summary>
        public static ParamFloat VoltageSupplyIO = new ParamFloat(FormMain.CmdNos.CMD0213_VoltageSupplyIO, ParamAccess.READ_WRITE);
        public static ParamFloat VoltageSupplyOutPirani = new ParamFloat(FormMain.CmdNos.CMD0214_VoltageSupplyOutPirani, ParamAccess.READ);
        public static ParamFloat VoltageSupplyOut12 = new ParamFloat(FormMain.CmdNos.CMD0215_VoltageSupplyOut12, ParamAccess.READ);
        public static ParamFloat VoltageSupplyOut34 = new ParamFloat(FormMain.CmdNos.CMD0216_VoltageSupplyOut34, ParamAccess.READ);
        public static ParamFloat VoltageSupplyOut56 = new ParamFloat(FormMain.CmdNos.CMD0217_VoltageSupplyOut56, ParamAccess.READ);
        public static ParamFloat VoltageSupply5V = new ParamFloat(FormMain.CmdNos.CMD0218_VoltageSupply5V, ParamAccess.READ);
        public static ParamFloat VoltageSupplyOutIO = new ParamFloat(FormMain.CmdNos.CMD0219_VoltageSupplyOutIO, ParamAccess.READ);
        public static ParamFloat AnalogInputIO = new ParamFloat(FormMain.CmdNos.CMD0220_AnalogInputIO, ParamAccess.READ_WRITE);
        /// <summary>
        /// AnalogOutputsIO takes the integer 2 and no key. The config object right after it uses
        /// the four-argument overload that adds a key to the integer.
        /// </summary>
        public static ParamFloat AnalogOutputsIO = new ParamFloat(FormMain.CmdNos.CMD0221_AnalogOutputsIO, ParamAccess.READ_WRITE, 2);
        /// <summary>
        /// This is the (command, access, integer, key) overload. It is also used by the leak-rate
        /// limits, trigger levels, calibration factors and P3/P4 ranges.
        /// </summary>
        public static ParamUInt8 AnalogOutputsConfigIO = new ParamUInt8(FormMain.CmdNos.CMD0222_AnalogOutputsConfigIO, ParamAccess.READ_WRITE, 2, "AnalogOutputConfig");
        public static ParamUInt8 AnalogOutputsScaleIO = new ParamUInt8(FormMain.CmdNos.CMD0223_AnalogOutputsScaleIO, ParamAccess.READ_WRITE, "AnalogOutputScale");
        /// <summary>
        /// ParamSInt8 appears only for this exponent value and for the PLC output and input
        /// configuration objects. The rest of the byte-sized parameters use ParamUInt8.
        /// </summary>
        public static ParamSInt8 AnalogOutputsUpperExpIO = new ParamSInt8(FormMain.CmdNos.CMD0224_AnalogOutputsUpperExpIO, ParamAccess.READ_WRITE, "AnalogOutputUpperExp");
        /// <summary>
        /// LeakrateLimitsVAC and LeakrateLimitsSNIF each take the integer 2 and their own key, so
        /// the VAC and SNIF limits stay on separate commands.
        /// </summary>
        public static ParamFloat LeakrateLimitsVAC = new ParamFloat(FormMain.CmdNos.CMD0226_LeakrateLimitsVAC, ParamAccess.READ_WRITE, 2, "LimitLeakrateVAC");
        public static ParamFloat LeakrateLimitsSNIF = new ParamFloat(FormMain.CmdNos.CMD0227_LeakrateLimitsSNIF, ParamAccess.READ_WRITE, 2, "LimitLeakrateSNIF");
        public static ParamUInt8 GasballastMode = new ParamUInt8(FormMain.CmdNos.CMD0228_GasballastMode, ParamAccess.READ_WRITE, "Gasballast");
        public static ParamUInt8 FlowControl = new ParamUInt8(FormMain.CmdNos.CMD0229_FlowControl, ParamAccess.READ_WRITE, "FlowControl");
        /// <summary>
        /// StateCalibration is read-only and has no key. It is a separate command from
        /// StartCalibration and CALAck.
        /// </summary>
        public static ParamUInt8 StateCalibration = new ParamUInt8(FormMain.CmdNos.CMD0260_StateCalibration, ParamAccess.READ);
        /// <summary>
        /// IOPLCInput is a READ_WRITE ParamUInt16, while IOPLCOutput right after it is a read-only
        /// ParamUInt8. Input and output differ in both type and access.
        /// </summary>
        public static ParamUInt16 IOPLCInput = new ParamUInt16(FormMain.CmdNos.CMD0261_IOPLCInput, ParamAccess.READ_WRITE);
        public static ParamUInt8 IOPLCOutput = new ParamUInt8(FormMain.CmdNos.CMD0262_IOPLCOutput, ParamAccess.READ);
        /// <summary>
        /// IOPLCOutputConfig shares the key PLCOutputConfig with IOPLC16OutputConfig, but their
        /// command numbers and integers (8 and 16) differ. A lookup by key text alone cannot tell
        /// these two objects apart.
        /// </summary>
        public static ParamSInt8 IOPLCOutputConfig = new ParamSInt8(FormMain.CmdNos.CMD0263_IOPLCOutputConfig, ParamAccess.READ_WRITE, 8, "PLCOutputConfig");
        public static ParamUInt8 EmissionStatus = new ParamUInt8(FormMain.CmdNos.CMD0264_EmissionStatus, ParamAccess.READ);
        public static ParamUInt8 LastEntryCalHistory = new ParamUInt8(FormMain.CmdNos.CMD0274_LastEntryCalHistory, ParamAccess.READ);
        /// <summary>
        /// The history types receive only a command number and an integer: 10 here, 16 for
        /// ErrorHistory, 10 for TMPErrorHistory. No ParamAccess is passed to their constructors in
        /// this file.
        /// </summary>
        public static ParamCALHistory CalHistory = new ParamCALHistory(FormMain.CmdNos.CMD0275_CalHistory, 10);
        /// <summary>
        /// Read-only byte for the error history, paired by command number with ErrorHistory below,
        /// just as LastEntryCalHistory sits next to CalHistory.
        /// </summary>
        public static ParamUInt8 LastEntryErrorHistory = new ParamUInt8(FormMain.CmdNos.CMD0277_LastEntryErrorHistory, ParamAccess.READ);
        public static ParamErrHistory ErrorHistory = new ParamErrHistory(FormMain.CmdNos.CMD0287_ErrorHistory, 16);
        public static ParamTMPHistory TMPErrorHistory = new ParamTMPHistory(FormMain.CmdNos.CMD0288_TMPErrorHistory, 10);
        public static ParamFloat SignalValueOfError = new ParamFloat(FormMain.CmdNos.CMD0289_SignalValueOfError, ParamAccess.READ);
        public static ParamUInt16 NumberOfActualError = new ParamUInt16(FormMain.CmdNos.CMD0290_NumberOfActualError, ParamAccess.READ);
        /// <summary>
        /// ListOfSignalValues and ListOfActiveErrors both take the integer 10, one as ParamFloat
        /// and one as ParamUInt16. Their element types differ even though the integer is the same.
        /// </summary>
        public static ParamFloat ListOfSignalValues = new ParamFloat(FormMain.CmdNos.CMD0291_ListOfSignalValues, ParamAccess.READ, 10);
        /// <summary>
        /// ParamErrText is constructed from the command number alone, like ParamText for the popup
        /// message further down.
        /// </summary>
        public static ParamErrText TextOfErrorNumber = new ParamErrText(FormMain.CmdNos.CMD0294_TextOfErrorNumber);
        public static ParamUInt16 ListOfActiveErrors = new ParamUInt16(FormMain.CmdNos.CMD0296_ListOfActiveErrors, ParamAccess.READ, 10);
        public static ParamUInt32 PresentWarnings = new ParamUInt32(FormMain.CmdNos.CMD0297_PresentWarnings, ParamAccess.READ);
        public static ParamUInt8 SnifferButton = new ParamUInt8(FormMain.CmdNos.CMD0298_SnifferButton, ParamAccess.READ);
        public static ParamUInt8 DeviceID = new ParamUInt8(FormMain.CmdNos.CMD0300_DeviceID, ParamAccess.READ, 2);
        /// <summary>
        /// ParamChar objects appear throughout the file for names, version strings and serial
        /// numbers. Most are READ, a few are READ_WRITE, and AccumulationPIN is the only one
        /// declared WRITE.
        /// </summary>
        public static ParamChar DeviceName = new ParamChar(FormMain.CmdNos.CMD0301_DeviceName, ParamAccess.READ);
        public static ParamUInt8 SnifferProbeType = new ParamUInt8(FormMain.CmdNos.CMD0302_SnifferProbeType, ParamAccess.READ);
        public static ParamUInt8 IOModuleDeviceID = new ParamUInt8(FormMain.CmdNos.CMD0306_IOModuleDeviceID, ParamAccess.READ, 2);
        public static ParamChar SWVersionControlUnitOS = new ParamChar(FormMain.CmdNos.CMD0308_SWVersionControlUnitOS, ParamAccess.READ_WRITE);
        /// <summary>
        /// Several version fields use ParamUInt8 with the integer 3, while the TMP controller
        /// versions use ParamChar. The same kind of value is therefore held by different types
        /// depending on the command.
        /// </summary>
        public static ParamUInt8 SWVersionMSB = new ParamUInt8(FormMain.CmdNos.CMD0310_SWVersionMSB, ParamAccess.READ, 3);
        public static ParamUInt8 SWVersionSnifferProbe = new ParamUInt8(FormMain.CmdNos.CMD0311_SWVersionSnifferProbe, ParamAccess.READ, 3);
        public static ParamUInt8 SWVersionIO = new ParamUInt8(FormMain.CmdNos.CMD0313_SWVersionIO, ParamAccess.READ_WRITE, 3);
        public static ParamUInt8 SWVersionRC = new ParamUInt8(FormMain.CmdNos.CMD0314_SWVersionRC, ParamAccess.READ_WRITE, 3);
        public static ParamChar SWVersionTMPController = new ParamChar(FormMain.CmdNos.CMD0315_SWVersionTMPController, ParamAccess.READ);
        public static ParamChar HWVersionTMPController = new ParamChar(FormMain.CmdNos.CMD0316_HWVersionTMPController, ParamAccess.READ);
        public static ParamChar TMPControllerName = new ParamChar(FormMain.CmdNos.CMD0317_TMPControllerName, ParamAccess.READ);
        public static ParamUInt8 SWVersionBootLoader = new ParamUInt8(FormMain.CmdNos.CMD0318_SWVersionBootLoader, ParamAccess.READ, 3);
        public static ParamUInt8 SWVersionIOBootLoader = new ParamUInt8(FormMain.CmdNos.CMD0319_SWVersionIOBootLoader, ParamAccess.READ_WRITE, 3);
        public static ParamUInt8 DIPswitchMSB = new ParamUInt8(FormMain.CmdNos.CMD0321_DIPswitchMSB, ParamAccess.READ);
        public static ParamUInt16 FieldBusStatusWord = new ParamUInt16(FormMain.CmdNos.CMD0322_FieldBusStatusWord, ParamAccess.READ);
        public static ParamUInt8 SWVersionBusModule = new ParamUInt8(FormMain.CmdNos.CMD0323_SWVersionBusModule, ParamAccess.READ, 3);
        public static ParamUInt16 BusModuleFieldbusType = new ParamUInt16(FormMain.CmdNos.CMD0324_BusModuleFieldbusType, ParamAccess.READ);
        /// <summary>
        /// SerialNumberPlugInModule is a ParamUInt8 with the integer 4. The control-unit and TMP
        /// serial numbers use ParamChar instead.
        /// </summary>
        public static ParamUInt8 SerialNumberPlugInModule = new ParamUInt8(FormMain.CmdNos.CMD0325_SerialNumberPlugInModule, ParamAccess.READ, 4);
        public static ParamUInt8 FieldBusAddress = new ParamUInt8(FormMain.CmdNos.CMD0326_FieldBusAddress, ParamAccess.READ);
        public static ParamUInt8 FieldBusBaudrate = new ParamUInt8(FormMain.CmdNos.CMD0327_FieldBusBaudrate, ParamAccess.READ);
        public static ParamUInt8 ExceptionCodeBusModule = new ParamUInt8(FormMain.CmdNos.CMD0328_ExceptionCodeBusModule, ParamAccess.READ);
        /// <summary>
        /// ErrorCountersBusModule is a ParamUInt16 with the integer 4 and READ access. It is the
        /// only multi-value ParamUInt16 among the bus-module entries.
        /// </summary>
        public static ParamUInt16 ErrorCountersBusModule = new ParamUInt16(FormMain.CmdNos.CMD0329_ErrorCountersBusModule, ParamAccess.READ, 4);
        public static ParamUInt8 BusModulState = new ParamUInt8(FormMain.CmdNos.CMD0330_BusModulState, ParamAccess.READ);
        public static ParamUInt8 BusModulAddress = new ParamUInt8(FormMain.CmdNos.CMD0331_BusModulAddress, ParamAccess.READ_WRITE, "BusAddress");
        public static ParamUInt8 FieldBusProfile = new ParamUInt8(FormMain.CmdNos.CMD0333_FieldBusProfile, ParamAccess.READ_WRITE, "FieldBusProfile");
        public static ParamChar FieldBusStationName = new ParamChar(FormMain.CmdNos.CMD0336_FieldBusStationName, ParamAccess.READ);
        /// <summary>
        /// The IP address, subnet mask and gateway objects are all read-only ParamUInt8 with the
        /// integer 4, built identically apart from the command number.
        /// </summary>
        public static ParamUInt8 FieldBusIPAddress = new ParamUInt8(FormMain.CmdNos.CMD0337_FieldBusIPAddress, ParamAccess.READ, 4);
        public static ParamUInt8 FieldBusIPSubnetMask = new ParamUInt8(FormMain.CmdNos.CMD0338_FieldBusIPSubnetMask, ParamAccess.READ, 4);
        public static ParamUInt8 FieldBusGatewayIPAddress = new ParamUInt8(FormMain.CmdNos.CMD0339_FieldBusGatewayIPAddress, ParamAccess.READ, 4);
        public static ParamUInt8 FieldBusDHCPEnabled = new ParamUInt8(FormMain.CmdNos.CMD0340_FieldBusDHCPEnabled, ParamAccess.READ);
        public static ParamChar SerialNumberControlUnit = new ParamChar(FormMain.CmdNos.CMD0350_SerialNumberControlUnit, ParamAccess.READ_WRITE);
        public static ParamChar SerialNumberTMP = new ParamChar(FormMain.CmdNos.CMD0355_SerialNumberTMP, ParamAccess.READ);
        public static ParamChar SerialNumberTMPelectronic = new ParamChar(FormMain.CmdNos.CMD0356_SerialNumberTMPelectronic, ParamAccess.READ);
        /// <summary>
        /// BuildDateControlUnitOS is a READ_WRITE ParamUInt8 with the integer 3. The separate
        /// DateTime field below uses the integer 6 on its own command.
        /// </summary>
        public static ParamUInt8 BuildDateControlUnitOS = new ParamUInt8(FormMain.CmdNos.CMD0357_BuildDateControlUnitOS, ParamAccess.READ_WRITE, 3);
        /// <summary>
        /// WarningsShownAsErrors is a ParamUInt16 with the integer 8 and a key identical to its own
        /// field name.
        /// </summary>
        public static ParamUInt16 WarningsShownAsErrors = new ParamUInt16(FormMain.CmdNos.CMD0361_WarningsShownAsErrors, ParamAccess.READ_WRITE, 8, "WarningsShownAsErrors");
        public static ParamUInt16 IOPLC16Output = new ParamUInt16(FormMain.CmdNos.CMD0362_IOPLC16Output, ParamAccess.READ);
        /// <summary>
        /// This is the 16-entry counterpart of IOPLCOutputConfig, with the same key. See the note
        /// on that field before changing either key.
        /// </summary>
        public static ParamSInt8 IOPLC16OutputConfig = new ParamSInt8(FormMain.CmdNos.CMD0363_IOPLC16OutputConfig, ParamAccess.READ_WRITE, 16, "PLCOutputConfig");
        public static ParamUInt8 AmplifierTestAtCal = new ParamUInt8(FormMain.CmdNos.CMD0370_AmplifierTestAtCal, ParamAccess.READ_WRITE, "AmplifierTestAtCal");
        public static ParamUInt8 SearchMode = new ParamUInt8(FormMain.CmdNos.CMD0380_SearchMode, ParamAccess.READ_WRITE, "SearchMode");
        public static ParamUInt16 RangeDownDelay500GOhm = new ParamUInt16(FormMain.CmdNos.CMD0381_RangeDownDelay500GOhm, ParamAccess.READ_WRITE, "RangeDownDelay500GOhm");
        /// <summary>
        /// TriggerMBARLS takes the integer 4 and the key Trigger_level on a single command number.
        /// </summary>
        public static ParamFloat TriggerMBARLS = new ParamFloat(FormMain.CmdNos.CMD0385_TriggerMBARLS, ParamAccess.READ_WRITE, 4, "Trigger_level");
        /// <summary>
        /// TLexternVACnoMass and TLexternVAC both use CMD0390 and the same key Testleak_externVAC.
        /// They differ only in that the second passes the integer 3, so two distinct objects stand
        /// for one command. Both sit side by side in aParameter. Code that matches entries by
        /// command number or by key finds the first of them in the array, TLexternVACnoMass.
        /// </summary>
        public static ParamFloat TLexternVACnoMass = new ParamFloat(FormMain.CmdNos.CMD0390_TLexternVAC, ParamAccess.READ_WRITE, "Testleak_externVAC");
        public static ParamFloat TLexternVAC = new ParamFloat(FormMain.CmdNos.CMD0390_TLexternVAC, ParamAccess.READ_WRITE, 3, "Testleak_externVAC");
        /// <summary>
        /// Same arrangement as the VAC pair: CMD0392 and key Testleak_externSNIF are shared. The
        /// noMass form has no integer, while TLexternSNIF passes 3.
        /// </summary>
        public static ParamFloat TLexternSNIFnoMass = new ParamFloat(FormMain.CmdNos.CMD0392_TLexternSNIF, ParamAccess.READ_WRITE, "Testleak_externSNIF");
        public static ParamFloat TLexternSNIF = new ParamFloat(FormMain.CmdNos.CMD0392_TLexternSNIF, ParamAccess.READ_WRITE, 3, "Testleak_externSNIF");
        public static ParamFloat TLintern   = new ParamFloat(FormMain.CmdNos.CMD0394_TLintern, ParamAccess.READ_WRITE, "Testleak_intern");
        /// <summary>
        /// The display objects pass a key argument, which selects the key or integer-and-key
        /// overloads even though no other field in the file shares their key.
        /// </summary>
        public static ParamUInt8 DisplayUnit = new ParamUInt8(FormMain.CmdNos.CMD0396_DisplayUnit, ParamAccess.READ_WRITE, 2, "");
        public static ParamUInt8 DisplayLimit = new ParamUInt8(FormMain.CmdNos.CMD0397_DisplayLimit, ParamAccess.READ_WRITE, 2, "");
        public static ParamUInt8 DisplayLanguage = new ParamUInt8(FormMain.CmdNos.CMD0398_DisplayLanguage, ParamAccess.READ_WRITE, "");
        /// <summary>
        /// DisplayLimitActSelUnit is one of the few read-only parameters built with a key.
        /// AccumulationStatus is another.
        /// </summary>
        public static ParamFloat DisplayLimitActSelUnit = new ParamFloat(FormMain.CmdNos.CMD0399_DisplayLimitActSelUnit, ParamAccess.READ, 2, "");
        public static ParamUInt8 OperationMode = new ParamUInt8(FormMain.CmdNos.CMD0401_OperationMode, ParamAccess.READ_WRITE, "OpMode");
        public static ParamUInt8 LeakrateFilter = new ParamUInt8(FormMain.CmdNos.CMD0402_LeakrateFilter, ParamAccess.READ_WRITE, "FilterMode");
        public static ParamFloat LeakrateThresholdFilter = new ParamFloat(FormMain.CmdNos.CMD0403_LeakrateThresholdFilter, ParamAccess.READ_WRITE, "LeakrateThreshold");
        public static ParamChar SnifferProbeSerialNumber = new ParamChar(FormMain.CmdNos.CMD0404_SnifferProbeSerialNumber, ParamAccess.READ);
        public static ParamChar SerialNumberTMPcontroller = new ParamChar(FormMain.CmdNos.CMD0405_SerialNumberTMPcontroller, ParamAccess.READ);
        public static ParamChar LDSerialNumber = new ParamChar(FormMain.CmdNos.CMD0406_LDSerialNumber, ParamAccess.READ_WRITE);
        public static ParamChar MSBSerialNumber = new ParamChar(FormMain.CmdNos.CMD0407_MSBSerialNumber, ParamAccess.READ_WRITE);
        public static ParamChar IOSerialNumber = new ParamChar(FormMain.CmdNos.CMD0408_IOSerialNumber, ParamAccess.READ_WRITE);
        public static ParamUInt8 ZeroWithStart = new ParamUInt8(FormMain.CmdNos.CMD0409_ZeroWithStart, ParamAccess.READ_WRITE, "ZeroWithStart");
        public static ParamUInt8 ZeroMode = new ParamUInt8(FormMain.CmdNos.CMD0410_ZeroMode, ParamAccess.READ_WRITE, "ZeroMode");
        /// <summary>
        /// ZeroTime is a ParamUInt16 on CMD0411 with key ZeroTimeFilter. ZeroTimeAQ further down is
        /// a separate ParamUInt8 on its own command and key.
        /// </summary>
        public static ParamUInt16 ZeroTime = new ParamUInt16(FormMain.CmdNos.CMD0411_ZeroTime, ParamAccess.READ_WRITE, "ZeroTimeFilter");
        public static ParamUInt8 SnifferZeroKeyEnable = new ParamUInt8(FormMain.CmdNos.CMD0412_SnifferZeroKeyEnable, ParamAccess.READ_WRITE, "SnifferZeroKey");
        public static ParamUInt8 SnifferLEDAlarmConfig = new ParamUInt8(FormMain.CmdNos.CMD0413_SnifferLEDAlarmConfig, ParamAccess.READ_WRITE, "SnifferLEDAlarmConfig");
        public static ParamUInt8 SnifferLEDBrightness = new ParamUInt8(FormMain.CmdNos.CMD0414_SnifferLEDBrightness, ParamAccess.READ_WRITE, "SnifferLEDBrightness");
        public static ParamUInt8 SnifferFlowKeyEnable = new ParamUInt8(FormMain.CmdNos.CMD0415_SnifferFlowKeyEnable, ParamAccess.READ_WRITE, "SnifferFlowKey");
        public static ParamFloat GasPercentage = new ParamFloat(FormMain.CmdNos.CMD0416_GasPercentage, ParamAccess.READ_WRITE, 3, "GasPercentage");
        public static ParamUInt8 SnifferBeep = new ParamUInt8(FormMain.CmdNos.CMD0417_SnifferBeep, ParamAccess.READ_WRITE, "SnifferBeep");
        public static ParamUInt8 CalibrationInquiry = new ParamUInt8(FormMain.CmdNos.CMD0419_CalibrationInquiry, ParamAccess.READ_WRITE, "CALrequest");
        public static ParamUInt8 SpeakerVolume = new ParamUInt8(FormMain.CmdNos.CMD0420_SpeakerVolume, ParamAccess.READ_WRITE, "SpeakerVolume");
        /// <summary>
        /// SpeakerBeep is write-only with the integer 2 and no key. It cannot be read back through
        /// this object.
        /// </summary>
        public static ParamUInt8 SpeakerBeep = new ParamUInt8(FormMain.CmdNos.CMD0423_SpeakerBeep, ParamAccess.WRITE, 2);
        /// <summary>
        /// CalibrationMessages is a READ_WRITE ParamUInt16 whose key, CALwarning20Min, does not
        /// echo the field name. Keys have to be matched by their exact text, not derived from field
        /// names.
        /// </summary>
        public static ParamUInt16 CalibrationMessages = new ParamUInt16(FormMain.CmdNos.CMD0429_CalibrationMessages, ParamAccess.READ_WRITE, "CALwarning20Min");
        public static ParamUInt8 PressureUnit = new ParamUInt8(FormMain.CmdNos.CMD0430_PressureUnit, ParamAccess.READ_WRITE, "PressureUnit");
        public static ParamUInt8 LeakUnitVac = new ParamUInt8(FormMain.CmdNos.CMD0431_LeakUnitVac, ParamAccess.READ_WRITE, "LeakrateUnitVAC");
        public static ParamUInt8 LeakUnitSnif = new ParamUInt8(FormMain.CmdNos.CMD0432_LeakUnitSnif, ParamAccess.READ_WRITE, "LeakrateUnitSNIF");
        /// <summary>
        /// AnodeVoltageM2 and AnodeVoltageMassA below share CMD0433, and likewise M3 with MassB on
        /// CMD0434 and M4 with MassC on CMD0435. One of each pair is ParamUInt16 and the other
        /// ParamFloat, and each has its own key. In aParameter, each UInt16 object is immediately
        /// followed by its float partner.
        /// </summary>
        public static ParamUInt16 AnodeVoltageM2 = new ParamUInt16(FormMain.CmdNos.CMD0433_AnodeVoltM2, ParamAccess.READ_WRITE, "AnodeVoltM2");
        public static ParamUInt16 AnodeVoltageM3 = new ParamUInt16(FormMain.CmdNos.CMD0434_AnodeVoltM3, ParamAccess.READ_WRITE, "AnodeVoltM3");
        public static ParamUInt16 AnodeVoltageM4 = new ParamUInt16(FormMain.CmdNos.CMD0435_AnodeVoltM4, ParamAccess.READ_WRITE, "AnodeVoltM4");
        /// <summary>
        /// The float view of CMD0433. Any change to the command number must be made to both
        /// AnodeVoltageM2 and this field to keep the pair aligned.
        /// </summary>
        public static ParamFloat AnodeVoltageMassA = new ParamFloat(FormMain.CmdNos.CMD0433_AnodeVoltM2, ParamAccess.READ_WRITE, "AnodeVoltMassA");
        public static ParamFloat AnodeVoltageMassB = new ParamFloat(FormMain.CmdNos.CMD0434_AnodeVoltM3, ParamAccess.READ_WRITE, "AnodeVoltMassB");
        public static ParamFloat AnodeVoltageMassC = new ParamFloat(FormMain.CmdNos.CMD0435_AnodeVoltM4, ParamAccess.READ_WRITE, "AnodeVoltMassC");
        public static ParamFloat EmissionSetCurrent = new ParamFloat(FormMain.CmdNos.CMD0436_EmissionSetCurrent, ParamAccess.READ_WRITE, "EmissionCurrent");
        public static ParamSInt8 IOPLCInputConfig = new ParamSInt8(FormMain.CmdNos.CMD0438_IOPLCInputConfig, ParamAccess.READ_WRITE, 10, "PLCInputConfig");
        public static ParamUInt8 KeySwitchState = new ParamUInt8(FormMain.CmdNos.CMD0439_KeySwitchState, ParamAccess.READ);
        /// <summary>
        /// Inside Param, the simple name DateTime resolves to this ParamUInt8 field rather than to
        /// System.DateTime. Code elsewhere in this class that needs the framework type must
        /// therefore write System.DateTime in full.
        /// </summary>
        public static ParamUInt8 DateTime = new ParamUInt8(FormMain.CmdNos.CMD0450_DateTime, ParamAccess.READ_WRITE, 6);
        /// <summary>
        /// The sniffer pressure bounds come in Min/Max pairs, with separate XL commands below. Each
        /// is a READ_WRITE ParamFloat with its own key.
        /// </summary>
        public static ParamFloat MinPressureSniffer = new ParamFloat(FormMain.CmdNos.CMD0452_MinPressureSniffer, ParamAccess.READ_WRITE, "PressSnifferBlocked");
        public static ParamFloat MaxPressureSniffer = new ParamFloat(FormMain.CmdNos.CMD0453_MaxPressureSniffer, ParamAccess.READ_WRITE, "PressSnifferBroken");
        public static ParamFloat MinPressureXLSniffer = new ParamFloat(FormMain.CmdNos.CMD0455_MinPressureXLSniffer, ParamAccess.READ_WRITE, "PressSnifferBlockedXL");
        public static ParamFloat MaxPressureXLSniffer = new ParamFloat(FormMain.CmdNos.CMD0456_MaxPressureXLSniffer, ParamAccess.READ_WRITE, "PressSnifferBrokenXL");
        public static ParamFloat EquivalenceGasFactorSNIF = new ParamFloat(FormMain.CmdNos.CMD0469_EquivalenceGasFactorSNIF, ParamAccess.READ_WRITE, 3, "EquivalenceGasFactorSNIF");
        public static ParamFloat MolarMassEquivalenceGas = new ParamFloat(FormMain.CmdNos.CMD0470_MolarMassEquivalenceGas, ParamAccess.READ_WRITE, 3, "MolarMassEquivalenceGas");
        public static ParamUInt8 CalMateMode = new ParamUInt8(FormMain.CmdNos.CMD0479_CalMateMode, ParamAccess.READ_WRITE, "CalMateMode");
        public static ParamUInt8 AutoStandbyInterval = new ParamUInt8(FormMain.CmdNos.CMD0480_AutoStandbyInterval, ParamAccess.READ_WRITE, "AutoStandbyInterval");
        public static ParamUInt8 StatusIZERO30 = new ParamUInt8(FormMain.CmdNos.CMD0493_StatusIZERO30, ParamAccess.READ);
        public static ParamUInt8 TMPFanOutput = new ParamUInt8(FormMain.CmdNos.CMD0499_FanOutputTMP, ParamAccess.READ_WRITE, "TMPFanMode");
        public static ParamUInt16 TMPSetFrequency = new ParamUInt16(FormMain.CmdNos.CMD0501_TMPSetFrequency, ParamAccess.READ_WRITE, "TMPSpeed");
        public static ParamUInt8 AmplifierRange = new ParamUInt8(FormMain.CmdNos.CMD0502_AmplifierRange, ParamAccess.READ_WRITE, "AmplifierRange");
        public static ParamFloat Value500GOhm = new ParamFloat(FormMain.CmdNos.CMD0504_500GOhmValue, ParamAccess.READ_WRITE, "ResistorValue");
        public static ParamUInt8 Mass = new ParamUInt8(FormMain.CmdNos.CMD0506_Mass, ParamAccess.READ_WRITE, "Mass");
        public static ParamUInt8 AmplifierControlLocation = new ParamUInt8(FormMain.CmdNos.CMD0508_AmplifierControlLocation, ParamAccess.READ_WRITE, "AmplifierControlLocation");
        /// <summary>
        /// The calibration and machine factors each take the integer 3 and a key.
        /// MachineFactorStandby below is a ParamUInt8 with no integer.
        /// </summary>
        public static ParamFloat CalibrationFactorXL = new ParamFloat(FormMain.CmdNos.CMD0519_CalibrationFactorXL, ParamAccess.READ_WRITE, 3, "CalFactorXL");
        public static ParamFloat CalibrationFactorVAC = new ParamFloat(FormMain.CmdNos.CMD0520_CalibrationFactorVAC, ParamAccess.READ_WRITE, 3, "CalFactorVAC");
        public static ParamFloat CalibrationFactorSNIF = new ParamFloat(FormMain.CmdNos.CMD0521_CalibrationFactorSNIF, ParamAccess.READ_WRITE, 3, "CalFactorSNIF");
        public static ParamFloat MachineFactorVAC = new ParamFloat(FormMain.CmdNos.CMD0522_MachineFactorVAC, ParamAccess.READ_WRITE, 3, "MachineFactor");
        public static ParamFloat MachineFactorSNIF = new ParamFloat(FormMain.CmdNos.CMD0523_MachineFactorSNIF, ParamAccess.READ_WRITE, 3, "SniffFactor");
        public static ParamUInt8 MachineFactorStandby = new ParamUInt8(FormMain.CmdNos.CMD0524_MachineFactorStandby, ParamAccess.READ_WRITE, "MachineFactorStandby");
        public static ParamUInt8 SnifferDetection = new ParamUInt8(FormMain.CmdNos.CMD0529_SnifferDetection, ParamAccess.READ_WRITE, "SnifferDetection");
        public static ParamUInt8 CathodeSelection = new ParamUInt8(FormMain.CmdNos.CMD0530_CathodeSelection, ParamAccess.READ_WRITE, "CathodeSelection");
        /// <summary>
        /// The popup trio (0574 to 0576) is declared before the AQ-mode pressures (0532, 0533). So
        /// the file is not strictly sorted by command number, and in aParameter the popup entries
        /// likewise come after those pressures.
        /// </summary>
        public static ParamUInt8 PopupMessageNumber = new ParamUInt8(FormMain.CmdNos.CMD0574_PopupMessageNumber, ParamAccess.READ);
        /// <summary>
        /// ParamText is built from the command number alone, like ParamErrText, and no access mode
        /// is passed here.
        /// </summary>
        public static ParamText PopupMessageText = new ParamText(FormMain.CmdNos.CMD0575_PopupMessageText);
        public static Parameter PopupMessageClear = new Parameter(FormMain.CmdNos.CMD0576_PopupMessageClear, ParamAccess.WRITE);
        public static ParamFloat MinPressureAQMode = new ParamFloat(FormMain.CmdNos.CMD0532_MinPressureAQMode, ParamAccess.READ_WRITE, "PressureMinAQMode");
        public static ParamFloat MaxPressureAQMode = new ParamFloat(FormMain.CmdNos.CMD0533_MaxPressureAQMode, ParamAccess.READ_WRITE, "PressureMaxAQMode");
        public static ParamUInt8 AudioAlarmType = new ParamUInt8(FormMain.CmdNos.CMD0600_AudioAlarmType, ParamAccess.READ_WRITE, "SpeakerAudioAlarm");
        public static ParamUInt8 AmplifierAlternatingMonitoring = new ParamUInt8(FormMain.CmdNos.CMD1120_AmplifierAlternatingMonitoring, ParamAccess.READ_WRITE, "AmplifierAlternatingMonitoring");
        /// <summary>
        /// ParameterReset is write-only, so it only sends and has no stored reading to refresh.
        /// </summary>
        public static ParamUInt8 ParameterReset = new ParamUInt8(FormMain.CmdNos.CMD1161_ParameterReset, ParamAccess.WRITE);
        public static ParamUInt16 ControlWordBusModule = new ParamUInt16(FormMain.CmdNos.CMD1284_ControlWordBusModule, ParamAccess.READ_WRITE);
        public static ParamFloat IZero3TimeConstant = new ParamFloat(FormMain.CmdNos.CMD1299_IZero3TimeConstant, ParamAccess.READ_WRITE, "EcoBoostTimeConstant");
        public static ParamUInt16 MaintenanceIntervalTMP = new ParamUInt16(FormMain.CmdNos.CMD1366_MaintenanceIntervalTMP, ParamAccess.READ);
        /// <summary>
        /// ParamGroupMeasureAQ gets the command number and the integer 6. It is the only object of
        /// that type in the file.
        /// </summary>
        public static ParamGroupMeasureAQ GroupMeasure = new ParamGroupMeasureAQ(FormMain.CmdNos.CMD1400_GroupMeasure, 6);
        public static ParamUInt32 ValueChangedReason = new ParamUInt32(FormMain.CmdNos.CMD1564_ValueChangedReason, ParamAccess.READ);
        /// <summary>
        /// ValueChangedFlag is READ_WRITE, while the matching ValueChangedReason just above is
        /// read-only.
        /// </summary>
        public static ParamUInt8 ValueChangedFlag = new ParamUInt8(FormMain.CmdNos.CMD1565_ValueChangedFlag, ParamAccess.READ_WRITE);
        public static ParamFloat IonCurrentUnfiltered = new ParamFloat(FormMain.CmdNos.CMD1568_IonCurrentUnfiltered, ParamAccess.READ);
        public static ParamFloat IonCurrentFiltered = new ParamFloat(FormMain.CmdNos.CMD1573_IonCurrentFiltered, ParamAccess.READ);
        public static ParamUInt8 Acceleration = new ParamUInt8(FormMain.CmdNos.CMD1581_Acceleration, ParamAccess.READ, 3);
        public static ParamFloat AmplifierTestCurrents = new ParamFloat(FormMain.CmdNos.CMD1620_AmplifierTestCurrents, ParamAccess.READ, 5);
        public static ParamFloat CalibrationResult = new ParamFloat(FormMain.CmdNos.CMD1740_CalibrationResult, ParamAccess.READ, 7);
        /// <summary>
        /// AccumulationPIN is the only ParamChar declared WRITE. Its value is sent but never read
        /// back through this object.
        /// </summary>
        public static ParamChar AccumulationPIN = new ParamChar(FormMain.CmdNos.CMD1755_AccumulationPIN, ParamAccess.WRITE);
        public static ParamUInt8 ProcessorID = new ParamUInt8(FormMain.CmdNos.CMD1756_ProcessorID, ParamAccess.READ_WRITE);
        public static ParamFloat AccumulationLeakrate = new ParamFloat(FormMain.CmdNos.CMD1758_AccumulationLeakrate, ParamAccess.READ);
        public static ParamFloat AccumulationOffset = new ParamFloat(FormMain.CmdNos.CMD1759_AccumulationOffset, ParamAccess.READ);
        /// <summary>
        /// AccumulationStatus is read-only yet carries the key LicenseKeyAQ, which does not echo
        /// its field name.
        /// </summary>
        public static ParamUInt8 AccumulationStatus = new ParamUInt8(FormMain.CmdNos.CMD1760_AccumulationStatus, ParamAccess.READ, "LicenseKeyAQ");
        public static ParamUInt16 AccumulationRunupHold = new ParamUInt16(FormMain.CmdNos.CMD1761_AccumulationRunupHold, ParamAccess.READ);
        public static ParamFloat ChamberVolume = new ParamFloat(FormMain.CmdNos.CMD1763_ChamberVolume, ParamAccess.READ_WRITE, "ChamberVolume");
        public static ParamUInt16 MeasurementTime = new ParamUInt16(FormMain.CmdNos.CMD1765_MeasurementTime, ParamAccess.READ_WRITE, "MeasurementTimeACCU");
        public static ParamUInt8 ZeroTimeAQ = new ParamUInt8(FormMain.CmdNos.CMD1767_ZeroTimeAQ, ParamAccess.READ_WRITE, "ZeroTimeACCU");
        public static ParamUInt8 ActiveProtocolIO = new ParamUInt8(FormMain.CmdNos.CMD1800_ActiveProtocolIO, ParamAccess.READ);
        public static ParamUInt8 LastResetSource = new ParamUInt8(FormMain.CmdNos.CMD1815_LastResetSource, ParamAccess.READ);
        public static ParamUInt8 ProtocolIO = new ParamUInt8(FormMain.CmdNos.CMD2593_ProtocolIO, ParamAccess.READ_WRITE, "IO_Protocol");
        public static ParamUInt8 CompatibilityMode = new ParamUInt8(FormMain.CmdNos.CMD2594_CompatibilityMode, ParamAccess.READ_WRITE, "CompatibilityMode");
        /// <summary>
        /// The P3/P4 min-max objects sit on every second command number (2630, 2632, 2634, 2636)
        /// and each takes the integer 2. The transmitter-mode objects that follow are single
        /// ParamUInt8 values.
        /// </summary>
        public static ParamFloat P3PressureMinMax = new ParamFloat(FormMain.CmdNos.CMD2630_P3PressureMinMax, ParamAccess.READ_WRITE, 2, "P3Pressure");
        public static ParamFloat P4PressureMinMax = new ParamFloat(FormMain.CmdNos.CMD2632_P4PressureMinMax, ParamAccess.READ_WRITE, 2, "P4Pressure");
        public static ParamFloat P3VoltageMinMax = new ParamFloat(FormMain.CmdNos.CMD2634_P3VoltageMinMax, ParamAccess.READ_WRITE, 2, "P3Voltage");
        public static ParamFloat P4CurrentMinMax = new ParamFloat(FormMain.CmdNos.CMD2636_P4CurrentMinMax, ParamAccess.READ_WRITE, 2, "P4Current");
        public static ParamUInt8 P3TransmitterMode = new ParamUInt8(FormMain.CmdNos.CMD2638_P3Mode, ParamAccess.READ_WRITE, "P3TransmitterMode");
        public static ParamUInt8 P4TransmitterMode = new ParamUInt8(FormMain.CmdNos.CMD2639_P4Mode, ParamAccess.READ_WRITE, "P4TransmitterMode");
        public static ParamUInt8 MaintenanceOnOff = new ParamUInt8(FormMain.CmdNos.CMD2660_MaintenanceOnOff, ParamAccess.READ_WRITE, "MaintenanceOnOff");
        public static ParamUInt8 SetMaintenance = new ParamUInt8(FormMain.CmdNos.CMD2661_SetMaintenance, ParamAccess.WRITE);
        /// <summary>
        /// Both maintenance histories use ParamMaintenanceHistory, taking the integer 10 for the
        /// general history and 1 for the membrane history.
        /// </summary>
        public static ParamMaintenanceHistory MaintenanceHistory = new ParamMaintenanceHistory(FormMain.CmdNos.CMD2662_MaintenanceHistory, 10);
        public static ParamMaintenanceHistory MaintenanceMembraneHistory = new ParamMaintenanceHistory(FormMain.CmdNos.CMD2665_MaintenanceMembraneHistory, 1);
        public static ParamUInt16 SetXLBit = new ParamUInt16(FormMain.CmdNos.CMD2666_SetXLBit, ParamAccess.READ_WRITE);
        /// <summary>
        /// Last field before aParameter. Static initializers in one file run in textual order, so a
        /// new parameter must be declared above the array; otherwise its slot would hold null. It
        /// must also be added to the array by hand, since nothing collects fields automatically.
        /// Index 0 of the array is Start, and NOP comes last.
        /// </summary>
        public static ParamUInt8 NoCALFirst20Min = new ParamUInt8(FormMain.CmdNos.CMD2667_NoCALFirst20Min, ParamAccess.READ_WRITE);

        ///
        /// parameter list
        ///
        public static Parameter[] aParameter = { 
            Start, Stop, StartCalibration, ClearError, ZeroOnOff, EmissionOnOff, TMPOnOff, CALAck, InternalTestleakOpCl, MuteBeep, 
            SwitchInterfaceProtocol, UsedInterface, ProofResultMBARLS, LeakrateMBARLS, Pressure1MBAR, Pressure2MBAR, PressureSensor3, PressureSensor4, TMPFrequency, TMPPower,
            OperationHoursTMP, OperationHoursFU, OperationHoursLD, TMPTempBottom, TMPTempElectronic, TMPTempBearing, TMPTempMotor, TimeSincePowerOn, OperationHoursCat1, OperationHoursCat2,
            TMPVoltage, TMPCurrent, SwitchOnCounter, TemperatureMSB, TemperaturePreamplifier, VoltageAnode, VoltageCathode, VoltageSuppressor, VoltageAnodeCathode, EmissionCurrent,
            VoltageSupply24V, VoltagePreamplifier, AnalogInputsIO1500, HeaterVoltage, HeaterPower, VoltageSupplyOutTMP, VoltageSupplyP15, VoltageSupplyM15, VoltageSupplyOutRC, VoltageSupplyIO, VoltageSupplyOutPirani, VoltageSupplyOut12,
            VoltageSupplyOut34, VoltageSupplyOut56, VoltageSupply5V, VoltageSupplyOutIO, AnalogInputIO, AnalogOutputsIO, AnalogOutputsConfigIO, AnalogOutputsScaleIO, AnalogOutputsUpperExpIO, LeakrateLimitsVAC, LeakrateLimitsSNIF, GasballastMode, FlowControl,
            StateCalibration,  IOPLCInput, IOPLCOutput, IOPLCOutputConfig, EmissionStatus, LastEntryCalHistory, CalHistory, LastEntryErrorHistory, ErrorHistory, TMPErrorHistory, SignalValueOfError, NumberOfActualError, ListOfSignalValues, TextOfErrorNumber, ListOfActiveErrors, PresentWarnings, SnifferButton, DeviceID, DeviceName, SnifferProbeType,
            IOModuleDeviceID, SWVersionControlUnitOS, SWVersionMSB, SWVersionSnifferProbe, SWVersionIO, SWVersionRC, SWVersionTMPController, HWVersionTMPController, TMPControllerName, SWVersionBootLoader, SWVersionIOBootLoader, DIPswitchMSB, FieldBusStatusWord,
            SWVersionBusModule, BusModuleFieldbusType, SerialNumberPlugInModule, FieldBusAddress, FieldBusBaudrate, ExceptionCodeBusModule, ErrorCountersBusModule, BusModulState, BusModulAddress, FieldBusProfile,
            FieldBusStationName, FieldBusIPAddress, FieldBusIPSubnetMask, FieldBusGatewayIPAddress, FieldBusDHCPEnabled, SerialNumberControlUnit, SerialNumberTMP, SerialNumberTMPelectronic, BuildDateControlUnitOS, WarningsShownAsErrors,
            IOPLC16Output, IOPLC16OutputConfig, AmplifierTestAtCal, SearchMode, RangeDownDelay500GOhm, TriggerMBARLS, TLexternVACnoMass, TLexternVAC, TLexternSNIFnoMass, TLexternSNIF, TLintern, DisplayUnit, DisplayLimit, DisplayLanguage, DisplayLimitActSelUnit, OperationMode, LeakrateFilter, LeakrateThresholdFilter, SnifferProbeSerialNumber,
            SerialNumberTMPcontroller, LDSerialNumber, MSBSerialNumber, IOSerialNumber, ZeroWithStart, ZeroMode, ZeroTime, SnifferZeroKeyEnable, SnifferLEDAlarmConfig, SnifferLEDBrightness, SnifferFlowKeyEnable, GasPercentage, SnifferBeep, CalibrationInquiry, SpeakerVolume,
            SpeakerBeep, CalibrationMessages, PressureUnit, LeakUnitVac, LeakUnitSnif, AnodeVoltageM2, AnodeVoltageMassA, AnodeVoltageM3, AnodeVoltageMassB, AnodeVoltageM4, AnodeVoltageMassC, EmissionSetCurrent, IOPLCInputConfig, KeySwitchState, DateTime,
            MinPressureSniffer, MaxPressureSniffer, MinPressureXLSniffer, MaxPressureXLSniffer, EquivalenceGasFactorSNIF, MolarMassEquivalenceGas, CalMateMode, AutoStandbyInterval, StatusIZERO30, TMPFanOutput, TMPSetFrequency, AmplifierRange, Value500GOhm, Mass,
            AmplifierControlLocation, CalibrationFactorXL, CalibrationFactorVAC, CalibrationFactorSNIF, MachineFactorVAC, MachineFactorSNIF, MachineFactorStandby, SnifferDetection, CathodeSelection, MinPressureAQMode, MaxPressureAQMode,
            PopupMessageNumber, PopupMessageText, PopupMessageClear, AudioAlarmType, AmplifierAlternatingMonitoring, ParameterReset, ControlWordBusModule, IZero3TimeConstant, MaintenanceIntervalTMP, GroupMeasure, ValueChangedReason, ValueChangedFlag,
            IonCurrentUnfiltered, IonCurrentFiltered, Acceleration, AmplifierTestCurrents, CalibrationResult, AccumulationPIN, ProcessorID, AccumulationLeakrate, AccumulationOffset, AccumulationStatus,
            AccumulationRunupHold, ChamberVolume, MeasurementTime, ZeroTimeAQ, ActiveProtocolIO, LastResetSource, ProtocolIO, CompatibilityMode, P3PressureMinMax, P4PressureMinMax, P3VoltageMinMax, P4CurrentMinMax, P3TransmitterMode, P4TransmitterMode,
            MaintenanceOnOff, SetMaintenance, MaintenanceHistory, MaintenanceMembraneHistory, SetXLBit, NoCALFirst20Min, NOP
        };

        /// <summary>
        /// These flags are public, static and start false. This file never changes them, so their
        /// values come only from assignments made elsewhere, and they hold for the whole process.
        /// </summary>
        public static bool   IsSL3000        = false;
        public static bool   IsSL3000XL      = false;
        /// <summary>
        /// IsDeviceWarningFilt and IsErrorNoValid share the same false default as the device-type
        /// flags around them. Nothing in this file sets or reads them.
        /// </summary>
        public static bool   IsDeviceWarningFilt = false;
        public static bool   IsErrorNoValid  = false;
        public static bool   IsRalleria        = false;

        /// <summary>
        /// Like the flags above, this group starts false. Setting any one of them has no effect on
        /// the others within this file.
        /// </summary>
        public static bool   IsSlimFast      = false;
        public static bool   IsIO1500        = false;
        public static bool   IsAccu          = false;
        public static bool   IsCompModeAQ2   = false;
        public static bool   IsAccuKey       = false;

        /// <summary>
        /// IsTellerixTMP and IsEcoBoostEnabled are plain static bools, independent of each other
        /// and of the IZero3TimeConstant parameter declared above.
        /// </summary>
        public static bool   IsTellerixTMP    = false;
        public static bool   IsEcoBoostEnabled = false;

        /// <summary>
        /// IsZenridor and IsZenridorWithSniff are stored separately, and this file applies no rule
        /// linking one to the other.
        /// </summary>
        public static bool   IsZenridor        = false;
        public static bool   IsZenridorWithSniff = false;

        /// <summary>
        /// Private two-byte buffer shared by every use within the class. Because it is static,
        /// whatever one caller writes stays until the next caller overwrites it.
        /// </summary>
        private static byte[] ArrayData2 = new byte[2];
        /// <summary>
        /// Four-byte counterpart of ArrayData2, with the same shared static lifetime.
        /// </summary>
        private static byte[] ArrayData4 = new byte[4];
    }   
}
