/*
 * Named integer codes nested in Param, in two main kinds. The "...Index" enums name the slots of
 * fixed-size multi-value entries, and each ends with an INDEXMAX member equal to its slot count.
 * The "...Values" enums name the codes that one value can take. ParaListEntry numbers 204 entries
 * in one unbroken run, DataTypes lists type codes, and ParamAccess and ParamConsistency are small
 * code sets of their own. No member carries behavior; all meaning lives in the numbers, so
 * renumbering a member changes the number every use of that name yields. C# does not check casts
 * into an enum, so an out-of-range integer converts without error and simply has no name.
 */
namespace LDS3000RC
{
    public partial class Param
    {
        /// <summary>
        /// Three axis slots at 0..2. INDEXMAX (3) is the slot count, so a valid slot satisfies 0
        /// &lt;= i &lt; INDEXMAX and INDEXMAX itself is never a slot. The same sentinel pattern
        /// holds for every Index enum below.
        /// </summary>
        public enum AccelerationIndex
        {
            X_AXIS = 0,
            Y_AXIS = 1,
            Z_AXIS = 2,
            INDEXMAX = 3,
        } // enum AccelerationIndex

        /// <summary>
        /// Levels run 0..4 with NO_VIEW at zero, which is also default(AccessLevelForView), so an
        /// unset field of this type reads as NO_VIEW.
        /// </summary>
        public enum AccessLevelForView
        {
            NO_VIEW = 0,
            PARAMETER_SAVE_VIEW = 1,
            PARAMETER_LOAD_VIEW = 2,
            PARAMETER_LIST_VIEW = 3,
            PARAMETER_ACCESS_VIEW = 4,
        } // enum AccessLevelForView

        /// <summary>
        /// The leading underscore is needed because a C# identifier cannot begin with a digit.
        /// Values rise 0..3 in the same order as the Current members of AmplifierTestCurrentsIndex.
        /// </summary>
        public enum AmplifierRangeValues
        {
            _13MOhm = 0,
            _470MOhm = 1,
            _15GOhm = 2,
            _500GOhm = 3,
        } // enum AmplifierRangeValues

        /// <summary>
        /// Slot 0 is Offset500G, and slots 1..4 follow the AmplifierRangeValues order, so a range's
        /// Current slot is the range value plus one: _15GOhm (2) maps to Current15G (3) and
        /// _500GOhm (3) to Current500G (4). INDEXMAX 5 counts the offset slot plus the four
        /// currents.
        /// </summary>
        public enum AmplifierTestCurrentsIndex
        {
            Offset500G = 0,
            Current13M = 1,
            Current470M = 2,
            Current15G = 3,
            Current500G = 4,
            INDEXMAX = 5,
        } // enum AmplifierTestCurrentsIndex

        /// <summary>
        /// Codes 0..12 are contiguous, with Off at 0 as the default value. Pressure_P1_1Vdec and
        /// Pressure_P2_1Vdec sit at 11 and 12, apart from Pressure_P1 and Pressure_P2 at 1 and 2.
        /// Inserting a member between related names rather than after 12 would shift every later
        /// code.
        /// </summary>
        public enum AnalogOutputsConfigIOValues
        {
            Off = 0,
            Pressure_P1 = 1,
            Pressure_P2 = 2,
            LRMantisse = 3,
            LRExponent = 4,
            LR_linear = 5,
            LR_log = 6,
            Heliot = 7,
            SetByInterface = 8,
            LRExponentInvers = 9,
            LRMantisseHys = 10,
            Pressure_P1_1Vdec = 11,
            Pressure_P2_1Vdec = 12,
        } // enum AnalogOutputsConfigIOValues

        /// <summary>
        /// Codes 0..6 are the PerDecade members and Special_1 at 7 closes the list, so any code
        /// above 7 has no name. PerDecade0_5 at 0 is the default value.
        /// </summary>
        public enum AnalogOutputsScaleIOValues
        {
            PerDecade0_5 = 0,
            PerDecade1_0 = 1,
            PerDecade2_0 = 2,
            PerDecade2_5 = 3,
            PerDecade3_0 = 4,
            PerDecade5_0 = 5,
            PerDecade10_0 = 6,
            Special_1 = 7,
        } // enum AnalogOutputsScaleIOValues

        /// <summary>
        /// AUDIO_TYP_NO_FUNCTION at 0 is the default value, and the other three codes follow at
        /// 1..3.
        /// </summary>
        public enum AudioAlarmTypeValues
        {
            AUDIO_TYP_NO_FUNCTION = 0,
            AUDIO_TYP_TRIGGER = 1,
            AUDIO_TYP_SETPOINT = 2,
            AUDIO_TYP_PINPOINT = 3,
        } // enum AudioAlarmTypeValues

        /// <summary>
        /// Eight codes at 0..7 with SETUP at 0. A default-initialized state therefore reads as
        /// SETUP rather than UNKNOWN, which is 6, not 0.
        /// </summary>
        public enum BusModulStateValues
        {
            SETUP = 0,
            NW_INIT = 1,
            WAIT_PROCESS = 2,
            IDLE = 3,
            PROCESS_ACTIVE = 4,
            ERROR = 5,
            UNKNOWN = 6,
            EXCEPTION = 7,
        } // enum BusModulStateValues

        /// <summary>
        /// Codes are sparse, spread from 0 to 156, and only the listed numbers have names. Any
        /// other integer cast to this type is accepted by C#, but it prints as its number and fails
        /// Enum.IsDefined. NotConnected at 0 is the default.
        /// </summary>
        public enum BusModuleFieldbusTypeValues
        {
            NotConnected                = 0,
            Profibus                    = 5,
            CANOpen                     = 32,
            DeviceNet                   = 37,
            ModbusRTU                   = 69,
            ControlNet                  = 101,
            ModbusTCP                   = 128,
            ProfinetIO                  = 132,
            EthernetIP                  = 133,
            EtherCAT                    = 135,
            CCLink                      = 144,
            EthernetModbusTCP_2Port     = 147,
            CompoNet                    = 149,
            ProfinetIO_2Port            = 150,
            SercosIII                   = 152,
            BACnetMSTP                  = 153,
            BACnetIP                    = 154,
            EthernetIP_2PortBBDLR       = 155,
            EthernetIP_2Port            = 156
        }

        /// <summary>
        /// Ten slots, CALHISTORY00..09, where the number in each name equals its value. This
        /// differs from MaintenanceHistoryIndex and ListOfActiveErrorsIndex, whose names start at
        /// 01 for slot 0.
        /// </summary>
        public enum CalHistoryIndex
        {
            CALHISTORY00 = 0,
            CALHISTORY01 = 1,
            CALHISTORY02 = 2,
            CALHISTORY03 = 3,
            CALHISTORY04 = 4,
            CALHISTORY05 = 5,
            CALHISTORY06 = 6,
            CALHISTORY07 = 7,
            CALHISTORY08 = 8,
            CALHISTORY09 = 9,
            INDEXMAX = 10,
        } // enum CalHistoryIndex

        /// <summary>
        /// Three modes at 0..2, with CALMATE_PROOF_CAL at 0 as the default value.
        /// </summary>
        public enum CalMateModeValues
        {
            CALMATE_PROOF_CAL = 0,
            CALMATE_CAL_ONLY = 1,
            CALMATE_PROOF_ONLY = 2,
        } // enum CalMateModeValues

        /// <summary>
        /// Seven slots. Old and new values come in pairs at 0/1 (LOW), 2/3 (ANODE) and 4/5 (HIGH),
        /// so each NEW slot is its OLD slot plus one. DETERMINATION_MODE_FACTOR_HIGH stands alone
        /// at 6.
        /// </summary>
        public enum CalibrationResultsIndex
        {
            FACTOR_OLD_LOW = 0,
            FACTOR_NEW_LOW = 1,
            ANODE_OLD = 2,
            ANODE_NEW = 3,
            FACTOR_OLD_HIGH = 4,
            FACTOR_NEW_HIGH = 5,
            DETERMINATION_MODE_FACTOR_HIGH = 6,
            INDEXMAX = 7,
        } // enum CalibrationResultsIndex

        /// <summary>
        /// CAT1 and CAT2 at 0 and 1 are followed by their AUTO_ counterparts at 2 and 3, so each
        /// AUTO_ code is its plain code plus two. Off is 4, not 0, so the default value of this
        /// type is CAT1.
        /// </summary>
        public enum CathodeSelectionValues
        {
            CAT1 = 0,
            CAT2 = 1,
            AUTO_CAT1 = 2,
            AUTO_CAT2 = 3,
            Off = 4,
        } // enum CathodeSelectionValues

        /// <summary>
        /// Modes 0..6 are contiguous. CompMode_UNKNOWN is 255, the largest value a byte holds,
        /// which leaves 7..254 unnamed.
        /// </summary>
        public enum CompatibilityModeValues
        {
            CompMode_LDS1000 = 0,
            CompMode_LDS2010 = 1,
            CompMode_LDS3000 = 2,
            CompMode_SL3000 = 3,
            CompMode_YAMAHA = 4,
            CompMode_ACCU = 5,
            CompMode_AQ_2 = 6,
            CompMode_UNKNOWN = 255,
        } // enum CompatibilityModeValues

        /// <summary>
        /// Base codes 0x01..0x07 are contiguous, then 0x12 and 0x14 stand alone. The codes from
        /// 0x0100 up keep a base code in their low byte. GROUP_MEASURE_UINT8 (0x0104) ends in 0x04
        /// like DATATYPE_UINT8, and ERR_TEXT through TEXT (0x0107..0x0607) all end in 0x07 like
        /// DATATYPE_CHAR while the high byte counts 1..6. Masking any of them except
        /// DATATYPE_INTERNAL with 0xFF gives that base code, e.g. 0x0307 &amp; 0xFF = 0x07. No
        /// member is zero, so default(DataTypes) has no name.
        /// </summary>
        public enum DataTypes
        {
            DATATYPE_SINT8 = 0x01,
            DATATYPE_SINT16 = 0x02,
            DATATYPE_SINT32 = 0x03,
            DATATYPE_UINT8 = 0x04,
            DATATYPE_UINT16 = 0x05,
            DATATYPE_UINT32 = 0x06,
            DATATYPE_CHAR = 0x07,

            DATATYPE_FLOAT = 0x12,
            DATATYPE_NODATA = 0x14,

            /// <summary>
            /// The low byte here is zero, so this code carries no base code. Its 0x0100 bit is set
            /// in 0x0104, 0x0107, 0x0307 and 0x0507 but not in 0x0207, 0x0407 or 0x0607. Testing
            /// that bit therefore does not pick out the whole group above 0x00FF, while the
            /// comparison value &gt;= 0x0100 does.
            /// </summary>
            DATATYPE_INTERNAL = 0x0100,

            DATATYPE_GROUP_MEASURE_UINT8 = 0x0104,
            DATATYPE_ERR_TEXT = 0x0107,
            DATATYPE_ERR_HISTORY = 0x0207,
            DATATYPE_CAL_HISTORY = 0x0307,
            DATATYPE_TMP_HISTORY = 0x0407,
            DATATYPE_MAINTENANCE_HISTORY = 0x0507,
            DATATYPE_TEXT = 0x0607,
        }

        /// <summary>
        /// The three slots have the same values as the first three of DateTimeIndex, so a date slot
        /// is also the index of the same part in a DateTimeIndex-sized array.
        /// </summary>
        public enum DateIndex
        {
            YEAR = 0,
            MONTH = 1,
            DAY = 2,
            INDEXMAX = 3,
        } // enum DateIndex

        /// <summary>
        /// YEAR, MONTH and DAY carry the same numbers as in DateIndex, and the time parts follow at
        /// 3..5. INDEXMAX 6 is twice DateIndex's 3.
        /// </summary>
        public enum DateTimeIndex
        {
            YEAR = 0,
            MONTH = 1,
            DAY = 2,
            HOUR = 3,
            MINUTE = 4,
            SECOND = 5,
            INDEXMAX = 6,
        } // enum DateTimeIndex

        /// <summary>
        /// Two slots: MANUFACTURER_ID at 0 and UNIT_ID at 1.
        /// </summary>
        public enum DeviceIDIndex
        {
            MANUFACTURER_ID = 0,
            UNIT_ID = 1,
            INDEXMAX = 2,
        } // enum DeviceIDIndex

        public enum DisplayUnitIndex
        {
            VAC = 0,
            SNIF = 1,
            INDEXMAX = 2,
        } // enum DisplayUnitIndex

        /// <summary>
        /// Eight codes at 0..7 with STOP at 0 as the default. OFF at 7 is a separate code from
        /// STOP, so a comparison against one does not match the other.
        /// </summary>
        public enum EmissionStatusValues
        {
            STOP = 0,
            START = 1,
            WAIT = 2,
            RAMP = 3,
            REGULATE = 4,
            STABLE = 5,
            DOWN = 6,
            OFF = 7,
        } // enum EmissionStatusValues

        /// <summary>
        /// Four counter slots at 0..3, and INDEXMAX 4 is the count.
        /// </summary>
        public enum ErrorCountersBusModuleIndex
        {
            DISCARDED_COMMANDS = 0,
            DISCARDED_RESPONSES = 1,
            SERIAL_RECEPTION_ERRORS = 2,
            FRAGMENTATION_ERRORS = 3,
            INDEXMAX = 4,
        } // enum ErrorCountersBusModuleIndex

        /// <summary>
        /// Sixteen slots, ERRORHISTORY00..15, where the number in each name equals its value.
        /// INDEXMAX 16 is larger than the ten slots of CalHistoryIndex and MaintenanceHistoryIndex,
        /// so an array sized by one of those cannot take this enum's full range.
        /// </summary>
        public enum ErrorHistoryIndex
        {
            ERRORHISTORY00 = 0,
            ERRORHISTORY01 = 1,
            ERRORHISTORY02 = 2,
            ERRORHISTORY03 = 3,
            ERRORHISTORY04 = 4,
            ERRORHISTORY05 = 5,
            ERRORHISTORY06 = 6,
            ERRORHISTORY07 = 7,
            ERRORHISTORY08 = 8,
            ERRORHISTORY09 = 9,
            ERRORHISTORY10 = 10,
            ERRORHISTORY11 = 11,
            ERRORHISTORY12 = 12,
            ERRORHISTORY13 = 13,
            ERRORHISTORY14 = 14,
            ERRORHISTORY15 = 15,
            INDEXMAX = 16,
        } // enum ErrorHistoryIndex

        /// <summary>
        /// The four codes are contiguous at 0..3, and FlowControl_FIX_LOW at 0 is the default.
        /// </summary>
        public enum FlowControlValues
        {
            FlowControl_FIX_LOW		= 0,
            FlowControl_LOW			= 1,
            FlowControl_HIGH		= 2,
            FlowControl_HIGH_STANDBY= 3,
        } // enum FlowControlValues

        /// <summary>
        /// Three codes at 0..2, with Gasballast_Off at 0 as the default.
        /// </summary>
        public enum GasballastModeValues
        {
            Gasballast_Off			= 0,
            Gasballast_On			= 1,
            Gasballast_Continuous_On= 2,
        } // enum GasballastModeValues

        /// <summary>
        /// Six byte slots: four leak-rate bytes at 0..3, then two bit bytes at 4 and 5. The enum
        /// names positions only; it says nothing about the order in which the four leak-rate bytes
        /// combine.
        /// </summary>
        public enum GroupMeasureIndex
        {
            LEAKRATE_BYTE1 = 0,
            LEAKRATE_BYTE2 = 1,
            LEAKRATE_BYTE3 = 2,
            LEAKRATE_BYTE4 = 3,
            INDIVIDUAL_BITS_1 = 4,
            INDIVIDUAL_BITS_2 = 5,
            INDEXMAX = 6,
        } // enum GroupMeasureIndex

        /// <summary>
        /// Three input slots at 0..2.
        /// </summary>
        public enum IO1500AnalogInputsIndex
        {
            AN_IN_1 = 0,
            AN_IN_2 = 1,
            AN_IN_3 = 2,
            INDEXMAX = 3,
        } // enum IO1500AnalogInputsIndex

        /// <summary>
        /// Two output slots, AN_OUT_1 at 0 and AN_OUT_2 at 1. The count matches the two P1/P2
        /// entries each for AOConfig and AOScale in ParaListEntry.
        /// </summary>
        public enum IOAnalogOutputIndex
        {
            AN_OUT_1                  = 0,
            AN_OUT_2                  = 1,
            INDEXMAX                  = 2
        }

        /// <summary>
        /// Sixteen slots, whose first eight share names and values with IOPLCOutputConfigIndex. A
        /// value from the eight-slot enum is therefore a valid slot here, but PLC_OUT_9..16 have no
        /// counterpart there. The count equals the sixteen PAR_DOConfig entries in ParaListEntry,
        /// where slot n maps to 145 + n: PLC_OUT_5 (4) gives PAR_DOConfig_O5 (149).
        /// </summary>
        public enum IOPLC16OutputConfigIndex
        {
            PLC_OUT_1                 = 0,
            PLC_OUT_2                 = 1,
            PLC_OUT_3                 = 2,
            PLC_OUT_4                 = 3,
            PLC_OUT_5                 = 4,
            PLC_OUT_6                 = 5,
            PLC_OUT_7                 = 6,
            PLC_OUT_8                 = 7,
            PLC_OUT_9                 = 8,
            PLC_OUT_10                = 9,
            PLC_OUT_11                = 10,
            PLC_OUT_12                = 11,
            PLC_OUT_13                = 12,
            PLC_OUT_14                = 13,
            PLC_OUT_15                = 14,
            PLC_OUT_16                = 15,
            INDEXMAX                  = 16
        }

        /// <summary>
        /// Ten slots. The PAR_DIConfig_I01..I10 entries of ParaListEntry run 135..144 in the same
        /// order, so slot n maps to 135 + n, e.g. PLC_IN_3 (2) gives PAR_DIConfig_I03 (137).
        /// </summary>
        public enum IOPLCInputConfigIndex
        {
            PLC_IN_1                  = 0,
            PLC_IN_2                  = 1,
            PLC_IN_3                  = 2,
            PLC_IN_4                  = 3,
            PLC_IN_5                  = 4,
            PLC_IN_6                  = 5,
            PLC_IN_7                  = 6,
            PLC_IN_8                  = 7,
            PLC_IN_9                  = 8,
            PLC_IN_10                 = 9,
            INDEXMAX                  = 10
        }

        /// <summary>
        /// Codes 0..27 are contiguous, with DI_NO_FUNCTION at 0 as the default. Adding a code after
        /// 27 keeps every existing number.
        /// </summary>
        public enum IOPLCInputConfigValues
        {
            DI_NO_FUNCTION                   = 0,
            DI_CAL_DYN                       = 1,
            DI_CAL_EXTERN                    = 2,
            DI_CAL_INTERN                    = 3,
            DI_SNIF_VAC                      = 4,
            DI_START                         = 5,
            DI_STOP                          = 6,
            DI_ZERO_IO                       = 7,
            DI_ZERO_PULS                     = 8,
            DI_CLEAR                         = 9,
            DI_GASBALLAST_IO                 = 10,
            DI_SELECT_DYN_NORMAL             = 11,
            DI_START_STOP                    = 12,
            DI_KEY_1                         = 13,
            DI_KEY_2                         = 14,
            DI_KEY_3                         = 15,
            DI_CAL                           = 16,
            DI_ZERO_UPDATE                   = 17,
            DI_TESTLEAK                      = 18,
            DI_TESTLEAK_PULS                 = 19,
            DI_FLOW                          = 20,
            DI_MACHINE_FAC                   = 21,
            DI_PROOF_INT                     = 22,
            DI_PROOF_EXT                     = 23,
            DI_START_STOP_PULS               = 24,
            DI_MASS2_4                       = 25,
            DI_PEAKFIND                      = 26,
			DI_PHOTOINTERRUPTER              = 27
        }

        /// <summary>
        /// Eight slots with the same names and values as the first eight of
        /// IOPLC16OutputConfigIndex. Converting between the two by number keeps the slot only for
        /// values 0..7.
        /// </summary>
        public enum IOPLCOutputConfigIndex
        {
            PLC_OUT_1                 = 0,
            PLC_OUT_2                 = 1,
            PLC_OUT_3                 = 2,
            PLC_OUT_4                 = 3,
            PLC_OUT_5                 = 4,
            PLC_OUT_6                 = 5,
            PLC_OUT_7                 = 6,
            PLC_OUT_8                 = 7,
            INDEXMAX                  = 8
        }

        /// <summary>
        /// Codes 0..22 are contiguous. DO_OPEN_0 at 0 is the default, so an unset output
        /// configuration reads as DO_OPEN_0, not DO_OPEN at 1.
        /// </summary>
        public enum IOPLCOutputConfigValues
        {
            DO_OPEN_0                        = 0,
            DO_OPEN                          = 1,
            DO_TRIG1                         = 2,
            DO_TRIG2                         = 3,
            DO_TRIG3                         = 4,
            DO_TRIG4                         = 5,
            DO_READY                         = 6,
            DO_WARNING                       = 7,
            DO_ERROR                         = 8,
            DO_CAL_ACTIVE                    = 9,
            DO_CAL_REQUEST                   = 10,
            DO_RUN_UP                        = 11,
            DO_ZERO_ACTIVE                   = 12,
            DO_EMISSION_ON                   = 13,
            DO_MEASURE                       = 14,
            DO_STANDBY                       = 15,
            DO_SNIF                          = 16,
            DO_ERRWARN                       = 17,
            DO_GASBALLAST                    = 18,
            DO_TESTLEAK                      = 19,
            DO_CAL_STABLE                    = 20,
            DO_CATHODE2                      = 21,
            DO_STATUS_ZERO_STABLE            = 22
        }

        /// <summary>
        /// Four slots, IP1 at 0 through IP4 at 3, and INDEXMAX 4 is the count.
        /// </summary>
        public enum IPAddressIndex
        {
            IP1 = 0,
            IP2 = 1,
            IP3 = 2,
            IP4 = 3,
            INDEXMAX = 4,
        } // enum IPAddressIndex

        /// <summary>
        /// INACTIVE at 0 is the default. NOT_USED at 2 is a separate code and does not compare
        /// equal to INACTIVE.
        /// </summary>
        public enum KeySwitchStateValues
        {
            INACTIVE = 0,
            ACTIVE = 1,
            NOT_USED = 2,
        } // enum KeySwitchStateValues

        /// <summary>
        /// Nine unit codes at 0..8, with MBAR_L_S at 0 as the default.
        /// </summary>
        public enum LeakUnitValues
        {
            MBAR_L_S = 0,
            PA_M3_S = 1,
            ATM_CC_S = 2,
            TORR_L_S = 3,
            PPM = 4,
            G_A = 5,
            OZ_YR = 6,
            SCCM = 7,
            SFT3_YR = 8,
        } // enum LeakUnitValues

        /// <summary>
        /// Five codes at 0..4, with FILTER_TWOZONE at 0 as the default.
        /// FILTER_IFILTER_SLOPE_SUPPRESS (4) is a separate code from FILTER_IFILTER (3), not a bit
        /// added to it.
        /// </summary>
        public enum LeakrateFilterValues
        {
            FILTER_TWOZONE = 0,
            FILTER_ICAL = 1,
            FILTER_FIXED = 2,
            FILTER_IFILTER = 3,
            FILTER_IFILTER_SLOPE_SUPPRESS = 4,
        } // enum LeakrateFilterValues

        /// <summary>
        /// LOWER at 0 and UPPER at 1 take the same positions as MIN and MAX in MinMaxIndex. The
        /// PAR_LRLimit entries in ParaListEntry also list LOWER before UPPER (52/53 and 54/55), so
        /// each UPPER entry is its LOWER entry plus one.
        /// </summary>
        public enum LeakrateLimitsIndex
        {
            LOWER = 0,
            UPPER = 1,
            INDEXMAX = 2,
        } // enum LeakrateLimitsIndex

        /// <summary>
        /// Ten slots whose names start at 01. ACTIVEERROR_01 is slot 0, so each name's number is
        /// the value plus one, e.g. ACTIVEERROR_10 is 9.
        /// </summary>
        public enum ListOfActiveErrorsIndex
        {
            ACTIVEERROR_01 = 0,
            ACTIVEERROR_02 = 1,
            ACTIVEERROR_03 = 2,
            ACTIVEERROR_04 = 3,
            ACTIVEERROR_05 = 4,
            ACTIVEERROR_06 = 5,
            ACTIVEERROR_07 = 6,
            ACTIVEERROR_08 = 7,
            ACTIVEERROR_09 = 8,
            ACTIVEERROR_10 = 9,
            INDEXMAX = 10,
        } // enum ListOfActiveErrorsIndex

        /// <summary>
        /// Naming starts at 01 as in ListOfActiveErrorsIndex: MAINTENANCE_HISTORY01 is 0 and
        /// MAINTENANCE_HISTORY10 is 9. CalHistoryIndex differs, since its names start at 00.
        /// </summary>
        public enum MaintenanceHistoryIndex
        {
            MAINTENANCE_HISTORY01 = 0,
            MAINTENANCE_HISTORY02 = 1,
            MAINTENANCE_HISTORY03 = 2,
            MAINTENANCE_HISTORY04 = 3,
            MAINTENANCE_HISTORY05 = 4,
            MAINTENANCE_HISTORY06 = 5,
            MAINTENANCE_HISTORY07 = 6,
            MAINTENANCE_HISTORY08 = 7,
            MAINTENANCE_HISTORY09 = 8,
            MAINTENANCE_HISTORY10 = 9,
            INDEXMAX = 10,
        } // enum MaintenanceHistoryIndex
        
        /// <summary>
        /// A single slot. Reusing the member name MAINTENANCE_HISTORY01 is allowed because each
        /// enum scopes its own members, and INDEXMAX 1 is the count.
        /// </summary>
        public enum MaintenanceMembraneHistoryIndex
        {
            MAINTENANCE_HISTORY01 = 0,
            INDEXMAX = 1,
        } // enum MaintenanceMembraneHistoryIndex

        /// <summary>
        /// Code 3 equals 1 | 2, and its name joins the names of codes 1 and 2, so each part can be
        /// tested with a bitwise AND. MAINTENANCE_MSG_OFF at 0 has neither bit and is the default.
        /// </summary>
        public enum MaintenanceOnOffValues
        {
            MAINTENANCE_MSG_OFF = 0,
            MAINTENANCE_MSG_TMP = 1,
            MAINTENANCE_MSG_MEMBRANE = 2,
            MAINTENANCE_MSG_TMP_MEMBRANE = 3,
        } // enum MaintenanceOnOffValues

        /// <summary>
        /// Three slots, MASS_A..C at 0..2. ParaListEntry lists PAR_AnodeVolt_MassA..C at 121..123
        /// in the same order, so slot n maps to 121 + n.
        /// </summary>
        public enum MassIndex
        {
            MASS_A = 0,
            MASS_B = 1,
            MASS_C = 2,
            INDEXMAX = 3,
        } // enum MassIndex

        /// <summary>
        /// MIN at 0 and MAX at 1, and INDEXMAX 2 is the count.
        /// </summary>
        public enum MinMaxIndex
        {
            MIN = 0,
            MAX = 1,
            INDEXMAX = 2,
        } // enum MinMaxIndex

        /// <summary>
        /// Five codes at 0..4, with OpMode_VACUUM at 0 as the default. The list has no trailing
        /// comma, so appending a member needs a comma added after OpMode_ACCU_2.
        /// </summary>
        public enum OperationModeValues
        {
            OpMode_VACUUM = 0,
            OpMode_SNIFFER = 1,
            OpMode_SL3000 = 2,
            OpMode_ACCU = 3,
            OpMode_ACCU_2 = 4
        } // enum OperationModeValues

        /// <summary>
        /// One contiguous run 0..203, with INDEXMAX 204 equal to the entry count, so the values
        /// work as positions in a 204-slot list. Inserting or removing a member shifts every later
        /// value and INDEXMAX with it. Several blocks use a fixed stride: the M2/M3/M4 triples step
        /// by one, and the equivalence-gas groups step by seven.
        /// </summary>
        public enum ParaListEntry
        {
            PAR_Trigger1                                    = 0,
            PAR_Trigger2                                    = 1,
            PAR_Trigger3                                    = 2,
            PAR_Trigger4                                    = 3,
            PAR_Date                                        = 4,
            PAR_Time                                        = 5,
            PAR_TLintern                                    = 6,
            /// <summary>
            /// TLexternSNIFF at 8 sits between TLexternVAC at 7 and the TLexternVAC_M2..M4 entries
            /// at 9..11. The VAC entries therefore do not form a single run with the SNIFF ones.
            /// </summary>
            PAR_TLexternVAC                                 = 7,
            PAR_TLexternSNIFF                               = 8,
            PAR_TLexternVAC_M2                              = 9,
            PAR_TLexternVAC_M3                              = 10,
            PAR_TLexternVAC_M4                              = 11,
            PAR_TLexternSNIFF_M2                            = 12,
            PAR_TLexternSNIFF_M3                            = 13,
            PAR_TLexternSNIFF_M4                            = 14,
            PAR_CalFactorVAC_M2                             = 15,
            PAR_CalFactorVAC_M3                             = 16,
            PAR_CalFactorVAC_M4                             = 17,
            PAR_CalFactorSNIFF_M2                           = 18,
            PAR_CalFactorSNIFF_M3                           = 19,
            PAR_CalFactorSNIFF_M4                           = 20,
            PAR_CalFactorXL_M2                              = 21,
            PAR_CalFactorXL_M3                              = 22,
            PAR_CalFactorXL_M4                              = 23,
            PAR_ChamberVolume                               = 24,
            PAR_AccumulationStatus                          = 25,
            /// <summary>
            /// Each M2/M3/M4 triple steps by one, so the M4 entry is the M2 entry plus two, e.g.
            /// PAR_MachineFactor_M2 is 26 and PAR_MachineFactor_M4 is 28.
            /// </summary>
            PAR_MachineFactor_M2                            = 26,
            PAR_MachineFactor_M3                            = 27,
            PAR_MachineFactor_M4                            = 28,
            PAR_SniffFactor_M2                              = 29,
            PAR_SniffFactor_M3                              = 30,
            PAR_SniffFactor_M4                              = 31,
            PAR_EmissionCur                                 = 32,
            PAR_FilterSettings                              = 33,
            PAR_GasPercentage_M2                            = 34,
            PAR_GasPercentage_M3                            = 35,
            PAR_GasPercentage_M4                            = 36,
            PAR_EquivalenceGasFactorSNIF_M2                 = 37,
            PAR_EquivalenceGasFactorSNIF_M3                 = 38,
            PAR_EquivalenceGasFactorSNIF_M4                 = 39,
            PAR_MolarMassEquivalenceGas_M2                  = 40,
            PAR_MolarMassEquivalenceGas_M3                  = 41,
            PAR_MolarMassEquivalenceGas_M4                  = 42,
            PAR_ResistorValue                               = 43,
            PAR_IZero3TimeConstant                          = 44,
            PAR_MinPressureSniff                            = 45,
            PAR_MaxPressureSniff                            = 46,
            PAR_MinPressureXLSniff                          = 47,
            PAR_MaxPressureXLSniff                          = 48,
            PAR_MinPressureAQMode                           = 49,
            PAR_MaxPressureAQMode                           = 50,
            PAR_BusAddress                                  = 51,
            PAR_LRLimitVAC_LOWER                            = 52,
            PAR_LRLimitVAC_UPPER                            = 53,
            PAR_LRLimitSNIF_LOWER                           = 54,
            PAR_LRLimitSNIF_UPPER                           = 55,
            PAR_ActiveTrigger                               = 56,
            PAR_Audio_P1                                    = 57,
            PAR_Audio_P2                                    = 58,
            PAR_Brightness                                  = 59,
            PAR_Graph_view_P1                               = 60,
            PAR_Graph_view_P2                               = 61,
            PAR_Language                                    = 62,
            PAR_LimitDSP_P1                                 = 63,
            PAR_LimitDSP_P3                                 = 64,
            PAR_Messages                                    = 65,
            PAR_ShowCalRequest                              = 66,
            PAR_ShowCalNote                                 = 67,
            PAR_PeakHoldMode                                = 68,
            PAR_PeakHoldTime                                = 69,
            PAR_Power                                       = 70,
            PAR_Recorder_P1                                 = 71,
            PAR_Recorder_P2                                 = 72,
            PAR_Recorder_P3                                 = 73,
            PAR_Scale_P1                                    = 74,
            PAR_Scale_P2                                    = 75,
            PAR_Scale_P3                                    = 76,
            PAR_TimeBase                                    = 77,
            PAR_UnitsDisp_P1                                = 78,
            PAR_UnitsDisp_P2                                = 79,
            PAR_UnitsDisp_P3                                = 80,
            PAR_VolumeUnitDisp                              = 81,
            PAR_Warnings_P1                                 = 82,
            PAR_Warnings_P2                                 = 83,
            PAR_Warnings_P3                                 = 84,
            PAR_EquivalenceGasIndex                         = 85,
            /// <summary>
            /// The equivalence-gas block is four gases times seven fields, 28 entries from 86 to
            /// 113. Field k (0 for Name up to 6 for ViscosityFactor) of gas g sits at 86 + 7*(g -
            /// 1) + k, so Gas3_Name is 86 + 14 = 100 and Gas4_ViscosityFactor is 86 + 21 + 6 = 113.
            /// </summary>
            PAR_EquivalenceGasList_Gas1_Name                = 86,
            PAR_EquivalenceGasList_Gas1_Molmass             = 87,
            PAR_EquivalenceGasList_Gas1_MeasuringGasMass    = 88,
            PAR_EquivalenceGasList_Gas1_MeasuringGasPercentage = 89,
            PAR_EquivalenceGasList_Gas1_PressureEquivalenceGas = 90,
            PAR_EquivalenceGasList_Gas1_PressureMeasuringGas = 91,
            PAR_EquivalenceGasList_Gas1_ViscosityFactor     = 92,
            PAR_EquivalenceGasList_Gas2_Name                = 93,
            PAR_EquivalenceGasList_Gas2_Molmass             = 94,
            PAR_EquivalenceGasList_Gas2_MeasuringGasMass    = 95,
            PAR_EquivalenceGasList_Gas2_MeasuringGasPercentage = 96,
            PAR_EquivalenceGasList_Gas2_PressureEquivalenceGas = 97,
            PAR_EquivalenceGasList_Gas2_PressureMeasuringGas = 98,
            PAR_EquivalenceGasList_Gas2_ViscosityFactor     = 99,
            PAR_EquivalenceGasList_Gas3_Name                = 100,
            PAR_EquivalenceGasList_Gas3_Molmass             = 101,
            PAR_EquivalenceGasList_Gas3_MeasuringGasMass    = 102,
            PAR_EquivalenceGasList_Gas3_MeasuringGasPercentage = 103,
            PAR_EquivalenceGasList_Gas3_PressureEquivalenceGas = 104,
            PAR_EquivalenceGasList_Gas3_PressureMeasuringGas = 105,
            PAR_EquivalenceGasList_Gas3_ViscosityFactor     = 106,
            PAR_EquivalenceGasList_Gas4_Name                = 107,
            PAR_EquivalenceGasList_Gas4_Molmass             = 108,
            PAR_EquivalenceGasList_Gas4_MeasuringGasMass    = 109,
            PAR_EquivalenceGasList_Gas4_MeasuringGasPercentage = 110,
            PAR_EquivalenceGasList_Gas4_PressureEquivalenceGas = 111,
            PAR_EquivalenceGasList_Gas4_PressureMeasuringGas = 112,
            PAR_EquivalenceGasList_Gas4_ViscosityFactor     = 113,
            PAR_AmplifierRange_P1                           = 114,
            PAR_AmplifierRange_P2                           = 115,
            PAR_AmplifierAlternatingMonitoring              = 116,
            PAR_AmplifierTestAtCal                          = 117,
            /// <summary>
            /// AnodeVolt_P1..P3 take 118..120, and the three MassA..C entries follow directly at
            /// 121..123.
            /// </summary>
            PAR_AnodeVolt_P1                                = 118,
            PAR_AnodeVolt_P2                                = 119,
            PAR_AnodeVolt_P3                                = 120,
            PAR_AnodeVolt_MassA                             = 121,
            PAR_AnodeVolt_MassB                             = 122,
            PAR_AnodeVolt_MassC                             = 123,
            PAR_AOConfig_P1                                 = 124,
            PAR_AOConfig_P2                                 = 125,
            PAR_AOScale_P1                                  = 126,
            PAR_AOScale_P2                                  = 127,
            PAR_AutoStandbyInterval                         = 128,
            PAR_Calibration                                 = 129,
            PAR_CalMateMode                                 = 130,
            PAR_CALmessages                                 = 131,
            PAR_Cathode                                     = 132,
            PAR_Compatibility                               = 133,
            PAR_DeviceSelection                             = 134,
            PAR_DIConfig_I01                                = 135,
            PAR_DIConfig_I02                                = 136,
            PAR_DIConfig_I03                                = 137,
            PAR_DIConfig_I04                                = 138,
            PAR_DIConfig_I05                                = 139,
            PAR_DIConfig_I06                                = 140,
            PAR_DIConfig_I07                                = 141,
            PAR_DIConfig_I08                                = 142,
            PAR_DIConfig_I09                                = 143,
            PAR_DIConfig_I10                                = 144,
            PAR_DOConfig_O1                                 = 145,
            PAR_DOConfig_O2                                 = 146,
            PAR_DOConfig_O3                                 = 147,
            PAR_DOConfig_O4                                 = 148,
            PAR_DOConfig_O5                                 = 149,
            PAR_DOConfig_O6                                 = 150,
            PAR_DOConfig_O7                                 = 151,
            PAR_DOConfig_O8                                 = 152,
            PAR_DOConfig_O9                                 = 153,
            PAR_DOConfig_O10                                = 154,
            PAR_DOConfig_O11                                = 155,
            PAR_DOConfig_O12                                = 156,
            PAR_DOConfig_O13                                = 157,
            PAR_DOConfig_O14                                = 158,
            PAR_DOConfig_O15                                = 159,
            PAR_DOConfig_O16                                = 160,
            PAR_EcoBoost                                    = 161,
            PAR_Emission                                    = 162,
            PAR_FieldbusProfile                             = 163,
            PAR_Filter                                      = 164,
            PAR_FlowControl                                 = 165,
            PAR_IOAudioVolume                               = 166,
            PAR_IOAudioAlarmType                            = 167,
            PAR_IOProtocol                                  = 168,
            PAR_LRCorrection                                = 169,
            PAR_MaintenanceOnOff                            = 170,
            PAR_Masse                                       = 171,
            PAR_MeasurementTime                             = 172,
            PAR_ZeroTimeAQ                                  = 173,
            PAR_RangeDownDelay500GOhm                       = 174,
            PAR_SearchMode                                  = 175,
            PAR_SnifferKey                                  = 176,
            PAR_SnifferKeyFlow                              = 177,
            PAR_SnifferLEDAlarmConfig                       = 178,
            PAR_SnifferLEDBrightness                        = 179,
            PAR_SnifferBeep                                 = 180,
            PAR_SnifferDetection                            = 181,
            PAR_StartStop                                   = 182,
            PAR_TMP_P1                                      = 183,
            PAR_TMP_P2                                      = 184,
            PAR_TMP_P3                                      = 185,
            PAR_UnitsInterface_P1                           = 186,
            PAR_UnitsInterface_P2                           = 187,
            PAR_UnitsInterface_P3                           = 188,
            PAR_VAC_SNIFF                                   = 189,
            PAR_Valves_P1                                   = 190,
            PAR_Valves_P2                                   = 191,
            /// <summary>
            /// PAR_WarningsShownAsErrors_1..8 run 192..199. They are numbered from 1, so entry n
            /// sits at 191 + n.
            /// </summary>
            PAR_WarningsShownAsErrors_1                     = 192,
            PAR_WarningsShownAsErrors_2                     = 193,
            PAR_WarningsShownAsErrors_3                     = 194,
            PAR_WarningsShownAsErrors_4                     = 195,
            PAR_WarningsShownAsErrors_5                     = 196,
            PAR_WarningsShownAsErrors_6                     = 197,
            PAR_WarningsShownAsErrors_7                     = 198,
            PAR_WarningsShownAsErrors_8                     = 199,
            PAR_Zero                                        = 200,
            PAR_ZeroSettings_P1                             = 201,
            PAR_ZeroSettings_P2                             = 202,
            PAR_ZeroTime                                    = 203,
            /// <summary>
            /// INDEXMAX equals the number of members before it. It must stay last and be renumbered
            /// whenever an entry is added.
            /// </summary>
            INDEXMAX                                        = 204,
        } // enum ParaListEntry

        /// <summary>
        /// READ_WRITE (3) is READ (1) | WRITE (2), so a bitwise AND with READ or WRITE tests each
        /// right separately. NO_PARAM_ACCESS at 0 is the default and has neither bit.
        /// </summary>
        public enum ParamAccess
        {
            NO_PARAM_ACCESS = 0,
            READ = 1,
            WRITE = 2,
            READ_WRITE = 3,
        } // enum ParamAccess

        /// <summary>
        /// NIL at 0 is the default, so a value of this type that was never assigned reads as NIL.
        /// TYPE and OK follow at 1 and 2.
        /// </summary>
        public enum ParamConsistency
        {
            NIL		= 0,
            TYPE	= 1,
            OK		= 2,
        } // enum ParamConsistency

        /// <summary>
        /// Codes are not contiguous: 0..5, then 10, 11, 12 and 14, then GLOBAL at 255. Code 13 and
        /// the other gaps have no name, so arithmetic across this range passes undefined values.
        /// FACTORY_SETTINGS is 0 and therefore the default, so an unassigned value of this type
        /// reads as FACTORY_SETTINGS.
        /// </summary>
        public enum ParameterResetValues
        {
            FACTORY_SETTINGS = 0,
            LD_OPERATION_HOURS = 1,
            CAT_OPERATION_HOURS = 2,
            ERROR_HISTORY = 3,
            CAL_HISTORY = 4,
            MAINTENANCE_HISTORY = 5,
            PARA_RESET_LDS1000_MODE = 10,
            PARA_RESET_LDS2010_MODE = 11,
            PARA_RESET_SL3000_MODE = 12,
            PARA_RESET_ACCU_MODE = 14,
            GLOBAL = 255,
        } // enum ParameterResetValues

        /// <summary>
        /// Codes 0..29 name warnings, while MAXVALUES is 32, not 30. Values 30 and 31 have no name,
        /// so a loop from 0 up to MAXVALUES passes two unnamed values.
        /// </summary>
        public enum PresentWarningsValues
        {
            WarningPress_Flow       = 0,
            WarningPress_rise       = 1,
            WarningAnode            = 2,
            WarningPirani           = 3,
            WarningEmission         = 4,
            WarningSuppressor       = 5,
            WarningTMP              = 6,
            WarningAnybus           = 7,
            WarningMaintenance      = 8,
            WarningIOdisconnect     = 9,
            Warning5V               = 10,
            WarningU24VHz           = 11,
            WarningU24VPwr12        = 12,
            WarningU24VPwr34        = 13,
            WarningU24VPwr56        = 14,
            WarningU24V8            = 15,
            WarningU24V9            = 16,
            WarningU24V10           = 17,
            WarningU24V11           = 18,
            WarningCathVolt         = 19,
            WarningTempMSB          = 20,
            WarningTempPreamp       = 21,
            WarningCalRequest       = 22,
            WarningSnifConnect      = 23,
            WarningPreampOff        = 24,
            Warning15Vp             = 25,
            Warning15Vn             = 26,
            WarningPressXL_Flow     = 27,
            WarningRTC              = 28,
            WarningContamination    = 29,
            MAXVALUES               = 32
        } // enum PresentWarningsValues

        /// <summary>
        /// Code 2 is skipped: ProtocolIO_LD is 0 and ProtocolIO_ASCII is 1, then
        /// ProtocolIO_LDS2010binary is 3 and ProtocolIO_LDS1000 is 4.
        /// </summary>
        public enum ProtocolIOValues
        {
            ProtocolIO_LD				= 0,
            ProtocolIO_ASCII			= 1,
            ProtocolIO_LDS2010binary	= 3,
            ProtocolIO_LDS1000			= 4,
        } // enum ProtocolIOValues

        /// <summary>
        /// Three version parts, MAIN_VERSION at 0 through DEBUG_VERSION at 2.
        /// </summary>
        public enum SWVersionIndex
        {
            MAIN_VERSION = 0,
            SUB_VERSION = 1,
            DEBUG_VERSION = 2,
            INDEXMAX = 3,
        } // enum SWVersionIndex

        /// <summary>
        /// Four slots, SERIALNO_1..4 at 0..3. They are named from 1, so slot n is SERIALNO_(n+1).
        /// </summary>
        public enum SerialNumberPlugInModuleIndex
        {
            SERIALNO_1 = 0,
            SERIALNO_2 = 1,
            SERIALNO_3 = 2,
            SERIALNO_4 = 3,
            INDEXMAX = 4,
        } // enum SerialNumberPlugInModuleIndex

        /// <summary>
        /// Four codes at 0..3, with MAINTENANCE_TMP_BRANDNEW at 0 as the default. Unlike
        /// MaintenanceOnOffValues, 3 here is a code of its own, not a combination of 1 and 2.
        /// </summary>
        public enum SetMaintenanceValues
        {
            MAINTENANCE_TMP_BRANDNEW = 0,
            MAINTENANCE_BEARING_LUBRICANT = 1,
            MAINTENANCE_TMP_NOVATED = 2,
            MAINTENANCE_MEMBRANE_PUMP = 3,
        } // enum SetMaintenanceValues

        /// <summary>
        /// Three codes at 0..2, with SNIF_LED_AL_DIS at 0 as the default.
        /// </summary>
        public enum SnifferLEDAlarmConfigValues
        {
            SNIF_LED_AL_DIS = 0,
            SNIF_LED_AL_HI_BRIGHT = 1,
            SNIF_LED_AL_BLINK = 2,
        } // enum SnifferLEDAlarmConfigValues

        /// <summary>
        /// Each plain probe code is paired with its XL variant at the next number: 0/1, 2/3 and
        /// 4/5, then 10/11, 20/21 and 30/31 for the 5m, 10m and 15m names. Within every pair the
        /// plain code is even and the XL code odd. Probe_Standard at 254 and Probe_Unknown at 255
        /// have no XL partner.
        /// </summary>
        public enum SnifferProbeTypeValues
        {
            Probe_SL3000_3m     = 0,
            Probe_SL3000XL_3m   = 1,
            Probe_Adapter       = 2,
            Probe_AdapterXL     = 3,
            Probe_Flussnormal   = 4,
            Probe_FlussnormalXL = 5,
            Probe_SL3000_5m     = 10,
            Probe_SL3000XL_5m   = 11,
            Probe_SL3000_10m    = 20,
            Probe_SL3000XL_10m  = 21,
            Probe_SL3000_15m    = 30,
            Probe_SL3000XL_15m  = 31,
            Probe_Standard      = 254,
            Probe_Unknown       = 255
        } // enum SnifferProbeTypeValues

        /// <summary>
        /// Two slots, TYPE at 0 and VOLUME at 1, and INDEXMAX 2 is the count.
        /// </summary>
        public enum SpeakerBeepIndex
        {
            TYPE = 0,
            VOLUME = 1,
            INDEXMAX = 2,
        } // enum SpeakerBeepIndex

        /// <summary>
        /// NOT_USED at 0 is the default. HZ2000_HZ1000 at 2 sits between HZ2000 at 1 and HZ1000 at
        /// 3, so the codes are not ordered by the numbers in their names.
        /// </summary>
        public enum SpeakerBeepTypeValues
        {
            NOT_USED = 0,
            HZ2000 = 1,
            HZ2000_HZ1000 = 2,
            HZ1000 = 3,
        } // enum SpeakerBeepTypeValues

    } // class Param
} // namespace LDS3000RC
