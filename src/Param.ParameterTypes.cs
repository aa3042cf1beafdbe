/*
 * Models device parameters as objects. Parameter holds the command number, access mode, element
 * count, type tag, the WriteElement selector and a one-shot reception flag. Each typed subclass
 * adds ValSet and Val arrays sized by ElementCnt. WriteSingleArrayValue fills ValSet and marks the
 * element, while GetCorrectedString and ParamGroupMeasureAQ.UpdateValues read Val. The history
 * classes keep raw string records and offer static extractors that cut fields at fixed offsets
 * only when a record has the exact expected length; otherwise they return a fallback. Subclass
 * constructors without an explicit base call run Parameter() first, so any field they skip keeps
 * its default.
 */
using System;

namespace LDS3000RC
{
    public partial class Param
    {
        #region class Parameter
        /************************************************************************************
         * class Parameter
         * 
         * Base class for parameter types.
         * 
         ************************************************************************************/
        public class Parameter
        {
            #region variables
            /// <summary>
            /// Command number that identifies the parameter; Parameter() leaves it at CMD0000_NOP
            /// until a constructor with a command number overwrites it.
            /// </summary>
            public FormMain.CmdNos CmdNo;
            /// <summary>
            /// Access mode given at construction; the error-text, history, text and group-measure
            /// classes take no access argument and force it to READ.
            /// </summary>
            public ParamAccess AccessRW;
            /// <summary>
            /// Also sizes ValSet and Val in the typed subclasses and bounds WriteSingleArrayValue.
            /// As a byte it can be at most 255, which is also the default length ParamChar is built
            /// with.
            /// </summary>
            public byte ElementCnt;		// Number of array entries
            /// <summary>
            /// Type tag set by each subclass's main constructor; the parameterless subclass
            /// constructors only run Parameter(), so they leave it at DATATYPE_NODATA.
            /// </summary>
            public DataTypes DataType;
            /// <summary>
            /// Each subclass overwrites it with its own type name unless a constructor taking a
            /// Name is used.
            /// </summary>
            public String Name; // for xml configuration
            /// <summary>
            /// Set by InitNotification and cleared by ResetNotification; ReceptionFinishedOrOff
            /// reports on it.
            /// </summary>
            public Boolean ReceivedFlagEnable = false;
            /// <summary>
            /// Parameter's own methods only clear it; NewValueReceived reports it and then clears
            /// it together with ReceivedFlagEnable.
            /// </summary>
            public Boolean ReceivedFlag = false;
            public Boolean bConsistent;
            public Boolean bReadable;
            public Boolean bWritable;
            /// <summary>
            /// WriteSingleArrayValue stores an accepted index here. Because ElementCnt is a byte,
            /// an accepted index is at most 254, so it never collides with the 255 whole-array
            /// marker.
            /// </summary>
            public byte WriteElement; // 255 = entire array, other = element of array
            #endregion

            public ParamConsistency Consistency = ParamConsistency.NIL;

            /// <summary>
            /// Sets every base field to its idle value. Subclass constructors that name no base
            /// constructor run this one first, so WriteElement starts at 255 and the notification
            /// starts disarmed.
            /// </summary>
            public Parameter()
            {
                CmdNo = FormMain.CmdNos.CMD0000_NOP;
                AccessRW = ParamAccess.NO_PARAM_ACCESS;
                ElementCnt = 0;
                DataType = DataTypes.DATATYPE_NODATA;
                Name = "";
                ReceivedFlagEnable = false;
                ReceivedFlag = false;
                bConsistent = false;
                bReadable = false;
                bWritable = false;
                // A fresh parameter therefore starts in whole-array mode until
                // WriteSingleArrayValue selects one element.
                WriteElement = 255;
                Consistency = ParamConsistency.NIL;
            }

            /// <summary>
            /// Chains to Parameter() for the defaults, then overrides only the command number and
            /// access mode.
            /// </summary>
            public Parameter(FormMain.CmdNos CmdNo, ParamAccess AccessRW)
                : this()
            {
                this.CmdNo = CmdNo;
                this.AccessRW = AccessRW;
            }

            #region WriteEntireArray()
            /// <summary>
            /// Returns the selector to whole-array mode after WriteSingleArrayValue has pointed it
            /// at a single element.
            /// </summary>
            public void WriteEntireArray()
            {
                WriteElement = 255;
            }
            #endregion

            #region Notification
            /// <summary>
            /// Arms reception: it turns the enable on and clears the flag, so a value flagged
            /// before arming is not reported. Call it before polling NewValueReceived.
            /// </summary>
            public void InitNotification()
            {
                ReceivedFlagEnable = true;
                ReceivedFlag = false;
            }
            /// <summary>
            /// Disarms and clears both flags. NewValueReceived calls it on success, so
            /// ReceptionFinishedOrOff returns true afterwards.
            /// </summary>
            public void ResetNotification()
            {
                ReceivedFlagEnable = false;
                ReceivedFlag = false;
            }
            /// <summary>
            /// One-shot check that returns true once per set flag, because the true path also
            /// resets both flags. After InitNotification and ReceivedFlag = true, the first call
            /// returns true and a second call returns false.
            /// </summary>
            public Boolean NewValueReceived()
            {
                if (ReceivedFlag)
                {
                    ResetNotification();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            /// <summary>
            /// True when the notification is not armed, either because InitNotification was never
            /// called or because NewValueReceived or ResetNotification has disarmed it. While armed
            /// and still waiting it returns false.
            /// </summary>
            public Boolean ReceptionFinishedOrOff()
            {
                if (!ReceivedFlagEnable)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            #endregion
        };
        #endregion class Parameter
      
        #region class ParamUInt8
        /************************************************************************************
        * class ParamUInt8
        * 
        * Value class for parameters of type uint8.
        * 
        ************************************************************************************/
        public class ParamUInt8 : Parameter
        {
            #region variables
            /// <summary>
            /// Values staged by WriteSingleArrayValue, one byte per element, 0..255.
            /// </summary>
            public byte[] ValSet;
            /// <summary>
            /// Same length as ValSet but a separate array; WriteSingleArrayValue never touches it.
            /// </summary>
            public byte[] Val;
            /// <summary>
            /// Min, Max and Def start at 0 and are only stored; WriteSingleArrayValue does not
            /// compare against them.
            /// </summary>
            public byte Min;
            public byte Max;
            public byte Def;
            #endregion

            // Constructors
            #region ParamUInt8
            public ParamUInt8()
            {
                // Parameterless form: one-element arrays, but ElementCnt stays 0 from Parameter(),
                // so WriteSingleArrayValue rejects every index. CmdNo and DataType keep their
                // defaults.
                ValSet = new byte[1];
                Val = new byte[1];
                Min = 0;
                Max = 0;
                Def = 0;
                Name = "uint8";
            }
            /// <summary>
            /// Single-value form that delegates with ElementCnt 1, so both arrays hold one entry.
            /// </summary>
            public ParamUInt8(FormMain.CmdNos CmdNo, ParamAccess AccessRW)
                : this(CmdNo, AccessRW, 1)
            {
            }
            /// <summary>
            /// Single-value form with a custom Name, routed through the four-argument constructor.
            /// </summary>
            public ParamUInt8(FormMain.CmdNos CmdNo, ParamAccess AccessRW, string Name)
                : this(CmdNo, AccessRW, 1, Name)
            {
            }
            /// <summary>
            /// The three-argument constructor runs first and sets Name to "uint8"; the body then
            /// replaces it, and the custom name only survives because it is assigned last.
            /// </summary>
            public ParamUInt8(FormMain.CmdNos CmdNo, ParamAccess AccessRW, byte ElementCnt, string Name)
                : this(CmdNo, AccessRW, ElementCnt)
            {
                this.Name = Name;
            }
            /// <summary>
            /// Main constructor. It allocates ValSet and Val with ElementCnt entries and sets the
            /// type tag; Parameter() has already run implicitly. With ElementCnt 0 both arrays are
            /// empty and no index is accepted.
            /// </summary>
            public ParamUInt8(FormMain.CmdNos CmdNo, ParamAccess AccessRW, byte ElementCnt)
            {
                ValSet = new byte[ElementCnt];
                Val = new byte[ElementCnt];
                Min = 0;
                Max = 0;
                Def = 0;
                this.CmdNo = CmdNo;
                this.AccessRW = AccessRW;
                this.ElementCnt = ElementCnt;
                DataType = DataTypes.DATATYPE_UINT8;
                Name = "uint8";
            }

            /// <summary>
            /// Stages one element. For an index from 0 to ElementCnt-1 it records the index in
            /// WriteElement and stores the value in ValSet. A larger index returns false and leaves
            /// both unchanged. With ElementCnt 4, index 3 is accepted and index 4 returns false.
            /// </summary>
            public bool WriteSingleArrayValue(byte SetValue, int ArrayIndex)
            {
                if (ArrayIndex < ElementCnt)
                {
                    // The cast loses nothing for accepted indexes, since they stay below
                    // ElementCnt and so below 256.
                    this.WriteElement = (byte)ArrayIndex;
                    ValSet[ArrayIndex] = SetValue;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            #endregion ParamUInt8
        }
        #endregion class ParamUInt8

        #region class ParamSInt8
        /************************************************************************************
        * class ParamSInt8
        * 
        * Value class for parameters of type sint8.
        * 
        ************************************************************************************/
        public class ParamSInt8 : Parameter
        {
            #region variables
            /// <summary>
            /// Signed counterpart of ParamUInt8.ValSet, holding -128..127 per element and filled by
            /// WriteSingleArrayValue.
            /// </summary>
            public sbyte[] ValSet;
            public sbyte[] Val;
            /// <summary>
            /// Range and default fields start at 0 and are not enforced by this class.
            /// </summary>
            public sbyte Min;
            public sbyte Max;
            public sbyte Def;
            #endregion

            // Constructors
            #region ParamSInt8
            public ParamSInt8()
            {
                // Parameterless form: one-entry arrays while ElementCnt stays 0, so every index is
                // rejected and DataType stays DATATYPE_NODATA.
                ValSet = new sbyte[1];
                Val = new sbyte[1];
                Min = 0;
                Max = 0;
                Def = 0;
                Name = "sint8";
            }
            /// <summary>
            /// One-element form that delegates with ElementCnt 1.
            /// </summary>
            public ParamSInt8(FormMain.CmdNos CmdNo, ParamAccess AccessRW)
                : this(CmdNo, AccessRW, 1)
            {
            }
            public ParamSInt8(FormMain.CmdNos CmdNo, ParamAccess AccessRW, string Name)
                : this(CmdNo, AccessRW, 1, Name)
            {
            }
            /// <summary>
            /// Applies the custom name only after the main constructor has set "sint8".
            /// </summary>
            public ParamSInt8(FormMain.CmdNos CmdNo, ParamAccess AccessRW, byte ElementCnt, string Name)
                : this(CmdNo, AccessRW, ElementCnt)
            {
                this.Name = Name;
            }
            /// <summary>
            /// Sizes ValSet and Val to ElementCnt and tags the type as DATATYPE_SINT8; the
            /// remaining base fields already hold Parameter() defaults.
            /// </summary>
            public ParamSInt8(FormMain.CmdNos CmdNo, ParamAccess AccessRW, byte ElementCnt)
            {
                ValSet = new sbyte[ElementCnt];
                Val = new sbyte[ElementCnt];
                Min = 0;
                Max = 0;
                Def = 0;
                this.CmdNo = CmdNo;
                this.AccessRW = AccessRW;
                this.ElementCnt = ElementCnt;
                DataType = DataTypes.DATATYPE_SINT8;
                Name = "sint8";
            }
            
            /// <summary>
            /// Accepts index 0..ElementCnt-1, records it as WriteElement and stores the value in
            /// ValSet. A larger index returns false and leaves ValSet and WriteElement unchanged.
            /// </summary>
            public bool WriteSingleArrayValue(sbyte SetValue, int ArrayIndex)
            {
                if (ArrayIndex < ElementCnt)
                {
                    this.WriteElement = (byte)ArrayIndex;
                    ValSet[ArrayIndex] = SetValue;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            #endregion ParamSInt8
        }
        #endregion class ParamSInt8

        #region class ParamUInt16
        /************************************************************************************
        * class ParamUInt16
        * 
        * Value class for parameters of type uint16.
        * 
        ************************************************************************************/
        public class ParamUInt16 : Parameter
        {
            #region variables
            /// <summary>
            /// Staging array for unsigned 16-bit values, 0..65535, one per element.
            /// </summary>
            public UInt16[] ValSet;
            public UInt16[] Val;
            /// <summary>
            /// Limits and default start at 0 and are kept only as data.
            /// </summary>
            public UInt16 Min;
            public UInt16 Max;
            public UInt16 Def;
            #endregion

            // Constructors
            #region ParamUInt16
            public ParamUInt16()
            {
                // Parameterless form: one-entry arrays, ElementCnt 0, so WriteSingleArrayValue
                // accepts no index.
                ValSet = new UInt16[1];
                Val = new UInt16[1];
                Min = 0;
                Max = 0;
                Def = 0;
                Name = "uint16";
            }
            /// <summary>
            /// Delegates with ElementCnt 1 for a scalar parameter.
            /// </summary>
            public ParamUInt16(FormMain.CmdNos CmdNo, ParamAccess AccessRW)
                : this(CmdNo, AccessRW, 1)
            {
            }
            public ParamUInt16(FormMain.CmdNos CmdNo, ParamAccess AccessRW, string Name)
                : this(CmdNo, AccessRW, 1, Name)
            {
            }
            /// <summary>
            /// Name is overwritten after the chained constructor sets "uint16".
            /// </summary>
            public ParamUInt16(FormMain.CmdNos CmdNo, ParamAccess AccessRW, byte ElementCnt, string Name)
                : this(CmdNo, AccessRW, ElementCnt)
            {
                this.Name = Name;
            }
            /// <summary>
            /// Allocates both arrays with ElementCnt entries and sets DATATYPE_UINT16; the base
            /// defaults come from the implicit Parameter() call.
            /// </summary>
            public ParamUInt16(FormMain.CmdNos CmdNo, ParamAccess AccessRW, byte ElementCnt)
            {
                ValSet = new UInt16[ElementCnt];
                Val = new UInt16[ElementCnt];
                Min = 0;
                Max = 0;
                Def = 0;
                this.CmdNo = CmdNo;
                this.AccessRW = AccessRW;
                this.ElementCnt = ElementCnt;
                DataType = DataTypes.DATATYPE_UINT16;
                Name = "uint16";
            }

            /// <summary>
            /// Bounds-checks against ElementCnt, then marks the element in WriteElement and stores
            /// the value in ValSet. With ElementCnt 1, only index 0 succeeds.
            /// </summary>
            public bool WriteSingleArrayValue(UInt16 SetValue, int ArrayIndex)
            {
                if (ArrayIndex < ElementCnt)
                {
                    this.WriteElement = (byte)ArrayIndex;
                    ValSet[ArrayIndex] = SetValue;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            #endregion ParamUInt16
        }
        #endregion class ParamUInt16

        #region class ParamSInt16
        /************************************************************************************
        * class ParamSInt16
        * 
        * Value class for parameters of type sint16.
        * 
        ************************************************************************************/
        public class ParamSInt16 : Parameter
        {
            #region variables
            /// <summary>
            /// Staging array for signed 16-bit values, -32768..32767.
            /// </summary>
            public Int16[] ValSet;
            public Int16[] Val;
            /// <summary>
            /// Start at 0; nothing here clamps values to them.
            /// </summary>
            public Int16 Min;
            public Int16 Max;
            public Int16 Def;
            #endregion

            // Constructors
            #region ParamSInt16
            public ParamSInt16()
            {
                // Parameterless form with one-entry arrays and ElementCnt 0, which makes every
                // write index fail the bounds check.
                ValSet = new Int16[1];
                Val = new Int16[1];
                Min = 0;
                Max = 0;
                Def = 0;
                Name = "sint16";
            }
            /// <summary>
            /// Scalar form: one element.
            /// </summary>
            public ParamSInt16(FormMain.CmdNos CmdNo, ParamAccess AccessRW)
                : this(CmdNo, AccessRW, 1)
            {
            }
            public ParamSInt16(FormMain.CmdNos CmdNo, ParamAccess AccessRW, string Name)
                : this(CmdNo, AccessRW, 1, Name)
            {
            }
            /// <summary>
            /// The custom name replaces "sint16" once the chained constructor has finished.
            /// </summary>
            public ParamSInt16(FormMain.CmdNos CmdNo, ParamAccess AccessRW, byte ElementCnt, string Name)
                : this(CmdNo, AccessRW, ElementCnt)
            {
                this.Name = Name;
            }
            /// <summary>
            /// Sizes the arrays from ElementCnt and tags DATATYPE_SINT16 after Parameter() has set
            /// the base defaults.
            /// </summary>
            public ParamSInt16(FormMain.CmdNos CmdNo, ParamAccess AccessRW, byte ElementCnt)
            {
                ValSet = new Int16[ElementCnt];
                Val = new Int16[ElementCnt];
                Min = 0;
                Max = 0;
                Def = 0;
                this.CmdNo = CmdNo;
                this.AccessRW = AccessRW;
                this.ElementCnt = ElementCnt;
                DataType = DataTypes.DATATYPE_SINT16;
                Name = "sint16";
            }

            /// <summary>
            /// Succeeds only for index 0..ElementCnt-1, switching WriteElement from whole-array
            /// mode to that index; otherwise returns false with nothing changed.
            /// </summary>
            public bool WriteSingleArrayValue(Int16 SetValue, int ArrayIndex)
            {
                if (ArrayIndex < ElementCnt)
                {
                    this.WriteElement = (byte)ArrayIndex;
                    ValSet[ArrayIndex] = SetValue;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            #endregion ParamSInt16
        }
        #endregion class ParamSInt16

        #region class ParamUInt32
        /************************************************************************************
        * class ParamUInt32
        * 
        * Value class for parameters of type uint32.
        * 
        ************************************************************************************/
        public class ParamUInt32 : Parameter
        {
            #region variables
            /// <summary>
            /// Staging array for unsigned 32-bit values, one per element.
            /// </summary>
            public UInt32[] ValSet;
            public UInt32[] Val;
            /// <summary>
            /// Min, Max and Def default to 0 and are not checked on write.
            /// </summary>
            public UInt32 Min;
            public UInt32 Max;
            public UInt32 Def;
            #endregion

            // Constructors
            #region ParamUInt32
            public ParamUInt32()
            {
                // Parameterless form: ElementCnt 0 despite the one-entry arrays, so writes are
                // rejected.
                ValSet = new UInt32[1];
                Val = new UInt32[1];
                Min = 0;
                Max = 0;
                Def = 0;
                Name = "uint32";
            }
            /// <summary>
            /// Scalar form with ElementCnt 1.
            /// </summary>
            public ParamUInt32(FormMain.CmdNos CmdNo, ParamAccess AccessRW)
                : this(CmdNo, AccessRW, 1)
            {
            }
            public ParamUInt32(FormMain.CmdNos CmdNo, ParamAccess AccessRW, string Name)
                : this(CmdNo, AccessRW, 1, Name)
            {
            }
            /// <summary>
            /// The custom name is applied after the main constructor has set "uint32".
            /// </summary>
            public ParamUInt32(FormMain.CmdNos CmdNo, ParamAccess AccessRW, byte ElementCnt, string Name)
                : this(CmdNo, AccessRW, ElementCnt)
            {
                this.Name = Name;
            }
            /// <summary>
            /// Allocates ValSet and Val with ElementCnt entries and tags DATATYPE_UINT32.
            /// </summary>
            public ParamUInt32(FormMain.CmdNos CmdNo, ParamAccess AccessRW, byte ElementCnt)
            {
                ValSet = new UInt32[ElementCnt];
                Val = new UInt32[ElementCnt];
                Min = 0;
                Max = 0;
                Def = 0;
                this.CmdNo = CmdNo;
                this.AccessRW = AccessRW;
                this.ElementCnt = ElementCnt;
                DataType = DataTypes.DATATYPE_UINT32;
                Name = "uint32";
            }

            /// <summary>
            /// Stores the value in ValSet and its index in WriteElement when the index is below
            /// ElementCnt; returns false otherwise.
            /// </summary>
            public bool WriteSingleArrayValue(UInt32 SetValue, int ArrayIndex)
            {
                if (ArrayIndex < ElementCnt)
                {
                    this.WriteElement = (byte)ArrayIndex;
                    ValSet[ArrayIndex] = SetValue;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            #endregion ParamUInt32
        }
        #endregion class ParamUInt32

        #region class ParamSInt32
        /************************************************************************************
        * class ParamSInt32
        * 
        * Value class for parameters of type sint32.
        * 
        ************************************************************************************/
        public class ParamSInt32 : Parameter
        {
            #region variables
            /// <summary>
            /// Staging array for signed 32-bit values, one per element.
            /// </summary>
            public Int32[] ValSet;
            public Int32[] Val;
            /// <summary>
            /// Start at 0 and are only stored.
            /// </summary>
            public Int32 Min;
            public Int32 Max;
            public Int32 Def;
            #endregion

            // Constructors
            #region ParamSInt32
            public ParamSInt32()
            {
                // Parameterless form: one-entry arrays, ElementCnt 0 and DataType left at
                // DATATYPE_NODATA.
                ValSet = new Int32[1];
                Val = new Int32[1];
                Min = 0;
                Max = 0;
                Def = 0;
                Name = "sint32";
            }
            /// <summary>
            /// Scalar form with ElementCnt 1.
            /// </summary>
            public ParamSInt32(FormMain.CmdNos CmdNo, ParamAccess AccessRW)
                : this(CmdNo, AccessRW, 1)
            {
            }
            public ParamSInt32(FormMain.CmdNos CmdNo, ParamAccess AccessRW, string Name)
                : this(CmdNo, AccessRW, 1, Name)
            {
            }
            /// <summary>
            /// Replaces the "sint32" name set by the chained constructor.
            /// </summary>
            public ParamSInt32(FormMain.CmdNos CmdNo, ParamAccess AccessRW, byte ElementCnt, string Name)
                : this(CmdNo, AccessRW, ElementCnt)
            {
                this.Name = Name;
            }
            /// <summary>
            /// Sizes both arrays to ElementCnt and tags DATATYPE_SINT32 after the implicit
            /// Parameter() call.
            /// </summary>
            public ParamSInt32(FormMain.CmdNos CmdNo, ParamAccess AccessRW, byte ElementCnt)
            {
                ValSet = new Int32[ElementCnt];
                Val = new Int32[ElementCnt];
                Min = 0;
                Max = 0;
                Def = 0;
                this.CmdNo = CmdNo;
                this.AccessRW = AccessRW;
                this.ElementCnt = ElementCnt;
                DataType = DataTypes.DATATYPE_SINT32;
                Name = "sint32";
            }
            
            /// <summary>
            /// Writes ValSet at the index and selects that element in WriteElement when the index
            /// is below ElementCnt; a larger index returns false.
            /// </summary>
            public bool WriteSingleArrayValue(Int32 SetValue, int ArrayIndex)
            {
                if (ArrayIndex < ElementCnt)
                {
                    this.WriteElement = (byte)ArrayIndex;
                    ValSet[ArrayIndex] = SetValue;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            #endregion ParamSInt32
        }
        #endregion class ParamSInt32

        #region class ParamFloat
        /************************************************************************************
        * class ParamFloat
        * 
        * Value class for parameters of type float.
        * 
        ************************************************************************************/
        public class ParamFloat : Parameter
        {
            #region variables
            /// <summary>
            /// Staging array of single-precision values, one per element.
            /// </summary>
            public float[] ValSet;
            public float[] Val;
            /// <summary>
            /// Min, Max and Def start at 0.0 and are not enforced here.
            /// </summary>
            public float Min;
            public float Max;
            public float Def;
            #endregion

            // Constructors
            #region ParamFloat
            public ParamFloat()
            {
                // Parameterless form with ElementCnt 0, so WriteSingleArrayValue rejects every
                // index.
                ValSet = new float[1];
                Val = new float[1];
                Min = 0;
                Max = 0;
                Def = 0;
                Name = "float";
            }
            /// <summary>
            /// Scalar form with ElementCnt 1.
            /// </summary>
            public ParamFloat(FormMain.CmdNos CmdNo, ParamAccess AccessRW)
                : this(CmdNo, AccessRW, 1)
            {
            }
            public ParamFloat(FormMain.CmdNos CmdNo, ParamAccess AccessRW, string Name)
                : this(CmdNo, AccessRW, 1, Name)
            {
            }
            /// <summary>
            /// Replaces the "float" name set by the chained constructor.
            /// </summary>
            public ParamFloat(FormMain.CmdNos CmdNo, ParamAccess AccessRW, byte ElementCnt, string Name)
                : this(CmdNo, AccessRW, ElementCnt)
            {
                this.Name = Name;
            }
            /// <summary>
            /// Allocates both arrays with ElementCnt entries and tags DATATYPE_FLOAT.
            /// </summary>
            public ParamFloat(FormMain.CmdNos CmdNo, ParamAccess AccessRW, byte ElementCnt)
            {
                ValSet = new float[ElementCnt];
                Val = new float[ElementCnt];
                Min = 0;
                Max = 0;
                Def = 0;
                this.CmdNo = CmdNo;
                this.AccessRW = AccessRW;
                this.ElementCnt = ElementCnt;
                DataType = DataTypes.DATATYPE_FLOAT;
                Name = "float";
            }

            /// <summary>
            /// Bounds-checks against ElementCnt, then records the index in WriteElement and the
            /// value in ValSet. The value is stored as given; NaN or infinity are not filtered.
            /// </summary>
            public bool WriteSingleArrayValue(float SetValue, int ArrayIndex)
            {
                if (ArrayIndex < ElementCnt)
                {
                    this.WriteElement = (byte)ArrayIndex;
                    ValSet[ArrayIndex] = SetValue;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            #endregion ParamFloat
        }
        #endregion class ParamFloat

        #region class ParamChar
        /************************************************************************************
        * class ParamChar
        * 
        * Value class for parameters of type char.
        * 
        ************************************************************************************/
        public class ParamChar : Parameter
        {
            #region variables
            /// <summary>
            /// Unlike the numeric classes, values are whole strings, and nothing here relates their
            /// length to ElementCnt.
            /// </summary>
            public string ValSet;
            public string Val;
            /// <summary>
            /// Character range used by GetCorrectedString. Both ends start at a space, so until
            /// they are changed only spaces pass through unchanged.
            /// </summary>
            public char Min;
            public char Max;
            public char Def;
            #endregion

            // Constructors
            #region ParamChar
            public ParamChar()
            {
                // Parameterless form: empty strings, ElementCnt 0 and DataType left at
                // DATATYPE_NODATA.
                ValSet = "";
                Val = "";
                Min = ' ';
                Max = ' ';
                Def = ' ';
                Name = "char";
            }
            /// <summary>
            /// Defaults ElementCnt to 255, the largest value a byte holds, where the numeric
            /// classes default to 1.
            /// </summary>
            public ParamChar(FormMain.CmdNos CmdNo, ParamAccess AccessRW)
                : this(CmdNo, AccessRW, 255)
            {
            }
            /// <summary>
            /// Same 255 default, with a custom Name applied after the main constructor has set
            /// "char".
            /// </summary>
            public ParamChar(FormMain.CmdNos CmdNo, ParamAccess AccessRW, string Name)
                : this(CmdNo, AccessRW, 255, Name)
            {
            }
            /// <summary>
            /// Runs the main constructor first, then overrides the name it set.
            /// </summary>
            public ParamChar(FormMain.CmdNos CmdNo, ParamAccess AccessRW, byte ElementCnt, string Name)
                : this(CmdNo, AccessRW, ElementCnt)
            {
                this.Name = Name;
            }
            /// <summary>
            /// Starts both strings empty whatever ElementCnt is; ElementCnt is only stored.
            /// </summary>
            public ParamChar(FormMain.CmdNos CmdNo, ParamAccess AccessRW, byte ElementCnt)
            {
                ValSet = "";
                Val = "";
                Min = ' ';
                Max = ' ';
                Def = ' ';
                this.CmdNo = CmdNo;
                this.AccessRW = AccessRW;
                this.ElementCnt = ElementCnt;
                DataType = DataTypes.DATATYPE_CHAR;
                Name = "char";
            }
            #endregion ParamChar

            /// <summary>
            /// Builds a display copy of Val in which each character outside Min..Max, compared by
            /// code value, becomes '-'. With Min '0', Max '9' and Val "12a4", the result is "12-4".
            /// With the default space range, "ab c" gives "-- -", and an empty Val gives "".
            /// </summary>
            public string GetCorrectedString()
            {
                string myVal = "";
                for (int valCount = 0; valCount < Val.Length; valCount++)
                {
                    if ((Val[valCount] < Min) || (Val[valCount] > Max))
                    {
                        myVal = myVal + "-";
                    }
                    else
                    {
                        myVal = myVal + Val[valCount];
                    }
                }
                return myVal;
            }
        }
        #endregion class ParamChar

        #region class ParamErrText
        public class ParamErrText : Parameter
        {
            #region variables
            public UInt16 ValSet;
            public UInt16 Val;
            public String ErrText;
            public String ErrType;
            public char Min;
            public char Max;
            public char Def;
            #endregion 

            // Constructors
            #region ParamErrText
            public ParamErrText()
            {
                ValSet = 0;
                Val = 0;
                ErrText = "";
                ErrType = "";
                Min = ' ';
                Max = ' ';
                Def = ' ';
                Name = "ErrText";
            }
            public ParamErrText(FormMain.CmdNos CmdNo)
            {
                ValSet = 0;
                Val = 0;
                ErrText = "";
                ErrType = "";
                Min = ' ';
                Max = ' ';
                Def = ' ';
                this.CmdNo = CmdNo;
                AccessRW = ParamAccess.READ;
                ElementCnt = 1;
                DataType = DataTypes.DATATYPE_ERR_TEXT;
                Name = "ErrText";
            }
            #endregion
        }
        #endregion

        #region class ParamErrHistory
        public class ParamErrHistory : Parameter
        {
            /// <summary>
            /// Exact record length every helper requires; a record even one character longer or
            /// shorter is treated as unparseable.
            /// </summary>
            private const byte ErrTextLength = 63;

            #region variables
            /// <summary>
            /// A single byte here, unlike the arrays in the numeric classes; it is only
            /// initialized.
            /// </summary>
            public byte ValSet;
            public string[] ErrText;
            public char Min;
            public char Max;
            public char Def;
            #endregion 

            // Constructors
            #region ParamErrHistory
            public ParamErrHistory()
            {
                ValSet = 0;
                // Parameterless form with one slot; string array entries stay null until assigned.
                ErrText = new string[1];
                Min = ' ';
                Max = ' ';
                Def = ' ';
                Name = "ErrHistory";
            }
            /// <summary>
            /// Sizes ErrText to ElementCnt slots, all null at first, and forces access to READ.
            /// </summary>
            public ParamErrHistory(FormMain.CmdNos CmdNo, byte ElementCnt)
            {
                ValSet = 0;
                ErrText = new string[ElementCnt];
                Min = ' ';
                Max = ' ';
                Def = ' ';
                this.CmdNo = CmdNo;
                AccessRW = ParamAccess.READ;
                this.ElementCnt = ElementCnt;
                DataType = DataTypes.DATATYPE_ERR_HISTORY;
                Name = "ErrHistory";
            }
            #endregion

            /// <summary>
            /// Reads the two-digit entry index at positions 0..1; "07" gives 7. Null, empty or
            /// wrong-length input gives 255, as do digits that do not parse as a byte, so 255 means
            /// no usable index.
            /// </summary>
            public static byte GetIndexOfErrText(string ErrText)
            {
                byte index = 255;

                if (String.IsNullOrEmpty(ErrText))
                {
                    return index;
                }

                if (ErrText.Length == ErrTextLength)
                {
                    try
                    {
                        // byte.Parse throws on non-digits or on values above 255; the catch maps
                        // every such failure to 255.
                        index = byte.Parse(ErrText.Substring(0, 2));
                    }
                    catch
                    {
                        index = 255;
                    }
                }

                return index;
            }

            /// <summary>
            /// Returns the six characters at 3..8 unless positions 6..8 read "000". In that case,
            /// as for null, empty or wrong-length input, it returns "------". If 3..8 hold "Ab1234"
            /// the result is "Ab1234", while "Ab1000" gives the dashes.
            /// </summary>
            public static string GetErrWrnNumber(string ErrText)
            {
                string myErrorNumber = "------";

                if (String.IsNullOrEmpty(ErrText))
                {
                    return myErrorNumber;
                }

                // The && evaluates Substring(6, 3) only after the length check passes, so a short
                // record cannot make it throw.
                if ((ErrText.Length == ErrTextLength) && (ErrText.Substring(6, 3) != "000"))
                {
                    myErrorNumber = ErrText.Substring(3, 6);
                }

                return myErrorNumber;
            }

            /// <summary>
            /// Returns the ten characters at 10..19 with trailing white space removed, or "" for
            /// null, empty or wrong-length input.
            /// </summary>
            public static String GetValue(String ErrText)
            {
                String myValue = "";

                if (String.IsNullOrEmpty(ErrText))
                {
                    return myValue;
                }

                if (ErrText.Length == ErrTextLength)
                {
                    myValue = ErrText.Substring(10, 10);
                    // An empty trim-character array makes TrimEnd remove white space.
                    myValue = myValue.TrimEnd(new char[] { });
                }

                // A value beginning with upper-case "NAN" is shown as empty; the comparison keeps
                // the case as written, so "nan" or "NaN" pass through.
                if (myValue.StartsWith("NAN"))
                {
                    myValue = "";
                }

                return myValue;
            }

            /// <summary>
            /// Returns the ten characters at 21..30 as stored, without parsing or trimming; "" when
            /// the record is null, empty or not 63 long.
            /// </summary>
            public static String GetDate(String ErrText)
            {
                String myDate = "";

                if (String.IsNullOrEmpty(ErrText))
                {
                    return myDate;
                }

                if (ErrText.Length == ErrTextLength)
                {
                    myDate = ErrText.Substring(21, 10);
                }

                return myDate;
            }

            /// <summary>
            /// Returns the eight characters at 32..39 as stored; "" for unusable input.
            /// </summary>
            public static String GetTime(String ErrText)
            {
                String myTime = "";

                if (String.IsNullOrEmpty(ErrText))
                {
                    return myTime;
                }

                if (ErrText.Length == ErrTextLength)
                {
                    myTime = ErrText.Substring(32, 8);
                }

                return myTime;
            }

            /// <summary>
            /// Reads the three-character counter at 50..52 and returns it as a plain number, so
            /// leading zeros vanish: "007" gives "7". The fallbacks differ: "" for null or empty,
            /// "---" for a wrong length, "0" when the characters don't parse.
            /// </summary>
            public static String GetSwitchOnCounter(String ErrText)
            {
                String mySwitchOnCounter = "";
                UInt16 mySwitchOnCounterValue = 0;

                if (String.IsNullOrEmpty(ErrText))
                {
                    return mySwitchOnCounter;
                }

                if (ErrText.Length == ErrTextLength)
                {
                    try
                    {
                        // UInt16.Parse with its default style allows surrounding white space, so "
                        // 12" parses as 12.
                        mySwitchOnCounterValue = UInt16.Parse(ErrText.Substring(50, 3));
                    }
                    catch
                    {
                        mySwitchOnCounterValue = 0;
                    }
                    mySwitchOnCounter = mySwitchOnCounterValue.ToString();
                }
                else
                {
                    mySwitchOnCounter = "---";
                }

                return mySwitchOnCounter;
            }
            /// <summary>
            /// Same scheme as GetSwitchOnCounter for the three characters at 60..62, the last of
            /// the record: "" for null or empty, "---" for a wrong length, "0" on a parse failure,
            /// otherwise the number without leading zeros.
            /// </summary>
            public static String GetOnTime(String ErrText)
            {
                String myOnTime = "";
                UInt16 myOnTimeValue = 0;

                if (String.IsNullOrEmpty(ErrText))
                {
                    return myOnTime;
                }

                if (ErrText.Length == ErrTextLength)
                {
                    try
                    {
                        myOnTimeValue = UInt16.Parse(ErrText.Substring(60, 3));
                    }
                    catch
                    {
                        myOnTimeValue = 0;
                    }
                    myOnTime = myOnTimeValue.ToString();
                }
                else
                {
                    myOnTime = "---";
                }

                return myOnTime;
            }
        }
        #endregion

        #region ParamCALHistory
        /// <summary>
        /// Splits one calibration history record into fields. A record is 87 characters, or 93 when
        /// IsZenridor is set, because the mass field is 6 characters wider. Fields before the mass
        /// (index, factor, test leak, anode voltage) sit at the same position in both layouts.
        /// Fields from the mass onward move by 6.
        /// </summary>
        public class ParamCALHistory : Parameter
        {
            /// <summary>
            /// Added to the start of every field from the mode onward when IsZenridor is set;
            /// GetMass also adds it to the mass length, giving 2 + 6 = 8 characters.
            /// </summary>
            private const int ZENRIDOR_MASS_ADDON = 2 + 3 + 1;

            /// <summary>
            /// Every getter compares the record length with one of these, picked by IsZenridor on
            /// each call, so a record valid for one layout is rejected while the other is active.
            /// </summary>
            private const byte CalTextLength = 87;
            private const byte CalTextLengthZenridor = CalTextLength + ZENRIDOR_MASS_ADDON;

            /// <summary>
            /// Start positions and lengths in the 87-character layout. Some getters shift the later
            /// fields by ZENRIDOR_MASS_ADDON and some write the shifted start as a literal, so a
            /// layout change has to update both forms.
            /// </summary>
            private const int POS_INDEX = 0;
            private const int LEN_INDEX = 2;
            private const int POS_FACTOR = 8;
            private const int LEN_FACTOR = 8;
            private const int POS_DATE = 50;
            private const int LEN_DATE = 10;
            private const int POS_TIME = 61;
            private const int LEN_TIME = 8;

            /// <summary>
            /// Leak at 23..30, anode voltage at 38..40 and the mass start at 42 precede the wider
            /// field and keep their positions; mode, date, time, cathode and cal state follow it.
            /// </summary>
            private const int POS_LEAK = 23;
            private const int LEN_LEAK = 8;
            private const int POS_MASS = 42;
            private const int LEN_MASS = 2;
            private const int POS_MODE = 45;
            private const int LEN_MODE = 4;
            private const int POS_ANODE_VOLTAGE = 38;
            private const int LEN_ANODE_VOLTAGE = 3;
            /// <summary>
            /// Cal state fills the last three characters: 84..86, or 90..92 in the wider layout.
            /// </summary>
            private const int POS_CAL_STATE = 84;
            private const int LEN_CAL_STATE = 3;
            private const int POS_CATHODE = 75;
            private const int LEN_CATHODE = 1;

            #region variables
            public byte ValSet;
            /// <summary>
            /// Raw records, one slot per element and null until assigned; the static getters each
            /// take one record.
            /// </summary>
            public string[] CalText;
            public char Min;
            public char Max;
            public char Def;
            #endregion

            // Constructors
            #region ParamCALHistory
            public ParamCALHistory()
            {
                // Parameterless form: one null slot, ElementCnt 0, DataType DATATYPE_NODATA.
                ValSet = 0;
                CalText = new string[1];
                Min = ' ';
                Max = ' ';
                Def = ' ';
                Name = "CALHistory";
            }
            /// <summary>
            /// Sizes CalText to ElementCnt and forces access to READ; other base fields keep the
            /// Parameter() defaults.
            /// </summary>
            public ParamCALHistory(FormMain.CmdNos CmdNo, byte ElementCnt)
            {
                ValSet = 0;
                CalText = new string[ElementCnt];
                Min = ' ';
                Max = ' ';
                Def = ' ';
                this.CmdNo = CmdNo;
                AccessRW = ParamAccess.READ;
                this.ElementCnt = ElementCnt;
                DataType = DataTypes.DATATYPE_CAL_HISTORY;
                Name = "CALHistory";
            }
            #endregion

            /// <summary>
            /// Reads the two-digit index at 0..1 once the length matches the layout picked by
            /// IsZenridor. Null, empty, wrong-length or non-numeric input gives 255, so a
            /// 93-character record read while IsZenridor is false also gives 255.
            /// </summary>
            public static byte GetIndexOfCalText(string CalText)
            {
                byte myIndex = 255;

                if (String.IsNullOrEmpty(CalText))
                {
                    return myIndex;
                }

                if (CalText.Length == (IsZenridor ? CalTextLengthZenridor : CalTextLength))
                {
                    try
                    {
                        myIndex = byte.Parse(CalText.Substring(POS_INDEX, LEN_INDEX));
                    }
                    catch
                    {
                        myIndex = 255;
                    }
                }

                return myIndex;
            }

            /// <summary>
            /// Returns the factor at 8..15 with trailing white space trimmed, or "" for a wrong
            /// length. A record whose GetDate is "2000/00/00" yields "NaN" instead.
            /// </summary>
            public static String GetCalFactor(String CalText)
            {
                String myCalFactor = "";  

                if (String.IsNullOrEmpty(CalText))
                {
                    return myCalFactor;
                }

                if (CalText.Length == (IsZenridor ? CalTextLengthZenridor : CalTextLength))
                {
                    myCalFactor = CalText.Substring(POS_FACTOR, LEN_FACTOR);
                    myCalFactor = myCalFactor.TrimEnd(new char[] { });
                }
                // Runs even when the length check failed, but GetDate then returns "" and the
                // factor stays "". A valid record with "2000/00/00" at its date position gives
                // "NaN" whatever 8..15 contains.
                if (GetDate(CalText) == "2000/00/00")
                {
                    myCalFactor = "NaN";
                }

                return myCalFactor;
            }

            /// <summary>
            /// Returns the date text unparsed and untrimmed; GetCalFactor compares it with
            /// "2000/00/00".
            /// </summary>
            public static String GetDate(String CalText)
            {
                String myCalDate = "";

                if (String.IsNullOrEmpty(CalText))
                {
                    return myCalDate;
                }

                // The date moves with the wider mass field: characters 50..59 normally, 56..65
                // when IsZenridor is set. A length that does not match the active layout returns
                // "".
                if (IsZenridor)
                {
                    if (CalText.Length == CalTextLengthZenridor)
                    {
                        myCalDate = CalText.Substring(50 + ZENRIDOR_MASS_ADDON, LEN_DATE);
                    }
                }
                else if (CalText.Length == CalTextLength)
                {
                    myCalDate = CalText.Substring(POS_DATE, LEN_DATE);
                }

                return myCalDate;
            }

            /// <summary>
            /// Eight characters at 61..68, or 61 + 6 = 67..74 when IsZenridor is set; "" when the
            /// length does not fit the active layout.
            /// </summary>
            public static String GetTime(String CalText)
            {
                String myCalTime = "";

                if (String.IsNullOrEmpty(CalText))
                {
                    return myCalTime;
                }

                if (IsZenridor)
                {
                    if (CalText.Length == CalTextLengthZenridor)
                    {
                        myCalTime = CalText.Substring(61 + ZENRIDOR_MASS_ADDON, 8);
                    }
                }
                else if (CalText.Length == CalTextLength)
                {
                    myCalTime = CalText.Substring(POS_TIME, 8);
                }

                return myCalTime;
            }

            /// <summary>
            /// Eight characters at 23..30 with trailing white space removed. The position is the
            /// same in both layouts; only the accepted length changes.
            /// </summary>
            public static String GetTestleak(String CalText)
            {
                String myTestleak = "";

                if (String.IsNullOrEmpty(CalText))
                {
                    return myTestleak;
                }

                if (CalText.Length == (IsZenridor ? CalTextLengthZenridor : CalTextLength))
                {
                    myTestleak = CalText.Substring(POS_LEAK, 8);
                    myTestleak = myTestleak.TrimEnd(new char[] { });
                }

                return myTestleak;
            }
            
            /// <summary>
            /// Normally two characters at 42..43. When IsZenridor is set, it takes 2 + 6 = 8
            /// characters at 42..49. The end is trimmed either way.
            /// </summary>
            public static String GetMass(String CalText)
            {
                String myMass = "";

                if (String.IsNullOrEmpty(CalText))
                {
                    return myMass;
                }

                if (IsZenridor)
                {
                    if (CalText.Length == CalTextLengthZenridor)
                    {
                        myMass = CalText.Substring(POS_MASS, LEN_MASS + ZENRIDOR_MASS_ADDON);
                        myMass = myMass.TrimEnd(new char[] { });
                    }
                }
                else if (CalText.Length == CalTextLength)
                {
                    myMass = CalText.Substring(POS_MASS, LEN_MASS);
                    myMass = myMass.TrimEnd(new char[] { });
                }


                return myMass;
            }
            
            /// <summary>
            /// Four characters with the end trimmed, at 45..48, or at 51..54 when IsZenridor is
            /// set.
            /// </summary>
            public static String GetMode(String CalText)
            {
                String myMode = "";

                if (String.IsNullOrEmpty(CalText))
                {
                    return myMode;
                }

                if (IsZenridor)
                {
                    if (CalText.Length == CalTextLengthZenridor)
                    {
                        // 51 is POS_MODE plus the 6-character shift, written out.
                        myMode = CalText.Substring(51, LEN_MODE);
                        myMode = myMode.TrimEnd(new char[] { });
                    }
                }
                else if (CalText.Length == CalTextLength)
                {
                    myMode = CalText.Substring(POS_MODE, LEN_MODE);
                    myMode = myMode.TrimEnd(new char[] { });
                }

                return myMode;
            }
            
            /// <summary>
            /// Three characters at 38..40 in both layouts, returned as a number without leading
            /// zeros: "015" gives "15". Null, empty or wrong-length input gives ""; characters that
            /// don't parse give "0".
            /// </summary>
            public static String GetAnodeVoltage(String CalText)
            {
                String myAnodeVoltage = "";
                UInt16 myAnodeVoltageValue = 0;

                if (String.IsNullOrEmpty(CalText))
                {
                    return myAnodeVoltage;
                }

                if (CalText.Length == (IsZenridor ? CalTextLengthZenridor : CalTextLength))
                {
                    try
                    {
                        myAnodeVoltageValue = UInt16.Parse(CalText.Substring(POS_ANODE_VOLTAGE, LEN_ANODE_VOLTAGE));
                    }
                    catch
                    {
                        myAnodeVoltageValue = 0;
                    }
                    myAnodeVoltage = myAnodeVoltageValue.ToString();
                }

                return myAnodeVoltage;
            }
            
            /// <summary>
            /// Three digits at 84..86, or 90..92 in the wider layout. Unlike the other numeric
            /// getters, a wrong length also yields "0", because the final conversion runs in every
            /// case; only null or empty input gives "".
            /// </summary>
            public static String GetCalState(String CalText)
            {
                String myCalState = "";
              
                UInt16 myCalStateValue = 0;

                if (String.IsNullOrEmpty(CalText))
                {
                    return myCalState;
                }
                
                if (IsZenridor)
                {
                    if (CalText.Length == CalTextLengthZenridor)
                    {
                        try
                        {
                            myCalStateValue = UInt16.Parse(CalText.Substring(84 + ZENRIDOR_MASS_ADDON, LEN_CAL_STATE));
                        }
                        catch
                        {
                            myCalStateValue = 0;
                        }
                    }
                }
                else if (CalText.Length == CalTextLength)
                {
                    try
                    {
                        myCalStateValue = UInt16.Parse(CalText.Substring(POS_CAL_STATE, LEN_CAL_STATE));
                    }
                    catch
                    {
                        myCalStateValue = 0;
                    }
                }

                // Reached for every non-empty input, so a rejected or unparsed record reports the
                // initial value 0.
                myCalState = myCalStateValue.ToString();

                return myCalState;
            }
            
            /// <summary>
            /// One character at 75, or 81 when IsZenridor is set; "" when the length does not fit.
            /// </summary>
            public static String GetCathode(String CalText)
            {
                String myCathode = "";

                if (String.IsNullOrEmpty(CalText))
                {
                    return myCathode;
                }
                
                if (IsZenridor)
                {
                    if (CalText.Length == CalTextLengthZenridor)
                    {
                        myCathode = CalText.Substring(POS_CATHODE + ZENRIDOR_MASS_ADDON, LEN_CATHODE);
                    }
                }
                else if (CalText.Length == CalTextLength)
                {
                    myCathode = CalText.Substring(POS_CATHODE, LEN_CATHODE);
                }

                return myCathode;
            }
        }
        #endregion

        #region ParamTMPHistory
        public class ParamTMPHistory : Parameter
        {
            /// <summary>
            /// Exact record length both helpers require.
            /// </summary>
            private const byte TMPTextLength = 9;

            #region variables
            public byte ValSet;
            /// <summary>
            /// One nine-character record per slot, null until assigned.
            /// </summary>
            public string[] TMPText;
            public char Min;
            public char Max;
            public char Def;
            #endregion

            // Constructors
            #region ParamTMPHistory
            public ParamTMPHistory()
            {
                ValSet = 0;
                TMPText = new string[1];
                Min = ' ';
                Max = ' ';
                Def = ' ';
                Name = "TMPHistory";
            }
            /// <summary>
            /// Sizes TMPText to ElementCnt and forces access to READ.
            /// </summary>
            public ParamTMPHistory(FormMain.CmdNos CmdNo, byte ElementCnt)
            {
                ValSet = 0;
                TMPText = new string[ElementCnt];
                Min = ' ';
                Max = ' ';
                Def = ' ';
                this.CmdNo = CmdNo;
                AccessRW = ParamAccess.READ;
                this.ElementCnt = ElementCnt;
                DataType = DataTypes.DATATYPE_TMP_HISTORY;
                Name = "TMPHistory";
            }
            #endregion

            /// <summary>
            /// Converts the 1-based entry number at 0..1 into a 0-based index: "05" gives 4 and
            /// "01" gives 0. "00", non-numeric text, a wrong length, null or empty input all give
            /// 255.
            /// </summary>
            public static byte GetIndexOfTMPText(string TMPText)
            {
                byte index = 255;

                if (String.IsNullOrEmpty(TMPText))
                {
                    return index;
                }

                if (TMPText.Length == TMPTextLength)
                {
                    try
                    {
                        index = byte.Parse(TMPText.Substring(0,2));
                        // 0 has no 0-based counterpart, so it is mapped to the 255 no-index
                        // marker.
                        if (index == 0)
                        {
                            index = 255;
                        }
                        else
                        {
                            index--;
                        }
                    }
                    catch
                    {
                        index = 255;
                    }
                }

                return index;
            }

            /// <summary>
            /// Returns the six characters at 3..8 of a valid record. Null, empty or wrong-length
            /// input gives "------", and a record holding any character outside space through '~'
            /// gives "-- No entry --".
            /// </summary>
            public static string GetErrorText(string TMPText)
            {
                string myText = "------";

                if (String.IsNullOrEmpty(TMPText))
                {
                    return myText;
                }

                if (TMPText.Length == TMPTextLength)
                {
                    Boolean invalidCharacter = false;

                    // Scans the whole record, index digits included, so one control character or
                    // one above '~' anywhere marks the entry as empty.
                    for (int count = 0; count < TMPText.Length; count++)
                    {
                        if ((TMPText[count] < ' ') || (TMPText[count] > '~'))
                        {
                            invalidCharacter = true;
                        }
                    }
                    
                    if (invalidCharacter)
                    {
                        myText = "-- No entry --";
                    }
                    else
                    {
                        myText = TMPText.Substring(3, 6);
                    }
                }

                if (String.IsNullOrEmpty(myText))
                {
                    myText = "-- No entry --";
                }

                return myText;
            }
        }
        #endregion

        #region ParamMaintenanceHistory
        public class ParamMaintenanceHistory : Parameter
        {
            /// <summary>
            /// Exact record length every helper requires.
            /// </summary>
            private const byte MaintenanceTextLength = 28;

            #region variables
            public byte ValSet;
            public string[] MaintenanceText;
            public char Min;
            public char Max;
            public char Def;
            #endregion

            // Constructors
            #region ParamMaintenanceHistory
            public ParamMaintenanceHistory()
            {
                ValSet = 0;
                MaintenanceText = new string[1];
                Min = ' ';
                Max = ' ';
                Def = ' ';
                Name = "MaintenanceHistory";
            }
            public ParamMaintenanceHistory(FormMain.CmdNos CmdNo, byte ElementCnt)
            {
                ValSet = 0;
                // One 28-character record per slot, all null at first; access is forced to READ.
                MaintenanceText = new string[ElementCnt];
                Min = ' ';
                Max = ' ';
                Def = ' ';
                this.CmdNo = CmdNo;
                AccessRW = ParamAccess.READ;
                this.ElementCnt = ElementCnt;
                DataType = DataTypes.DATATYPE_MAINTENANCE_HISTORY;
                Name = "MaintenanceHistory";
            }
            #endregion

            /// <summary>
            /// Reads a single-digit index at position 0, so only 0..9 come back; 255 for null,
            /// empty, wrong-length input or a non-digit.
            /// </summary>
            public static byte GetIndexOfMaintenanceText(string MaintenanceText)
            {
                byte index = 255;

                if (String.IsNullOrEmpty(MaintenanceText))
                {
                    return index;
                }

                if (MaintenanceText.Length == MaintenanceTextLength)
                {
                    try
                    {
                        index = byte.Parse(MaintenanceText.Substring(0,1));
                    }
                    catch
                    {
                        index = 255;
                    }
                }

                return index;
            }

            /// <summary>
            /// Eight characters at 2..9 as stored; "" when the record is unusable.
            /// </summary>
            public static string GetDate(string MaintenanceText)
            {
                string myDate = "";

                if (String.IsNullOrEmpty(MaintenanceText))
                {
                    return myDate;
                }

                if (MaintenanceText.Length == MaintenanceTextLength)
                {
                    myDate = MaintenanceText.Substring(2, 8);
                }

                return myDate;
            }

            /// <summary>
            /// Returns the 17 characters at 11..27, the rest of the record. When they begin with
            /// "item:", it returns "Maintenance No." plus the characters at 17..18 instead, so
            /// 11..18 reading "item: 04" gives "Maintenance No.04". Null, empty or wrong-length
            /// input gives "------".
            /// </summary>
            public static string GetMaintenanceText(string MaintenanceText)
            {
                string myText = "------";

                if (String.IsNullOrEmpty(MaintenanceText))
                {
                    return myText;
                }

                if (MaintenanceText.Length == MaintenanceTextLength)
                {
                    myText = MaintenanceText.Substring(11, 17);

                    if (myText.StartsWith("item:"))
                    {
                        myText = "Maintenance No." + MaintenanceText.Substring(17, 2);
                    }
                }

                return myText;
            }
        }
        #endregion

        #region ParamText
        /// <summary>
        /// A single read-only text value kept in Text, separate from the byte ValSet.
        /// </summary>
        public class ParamText : Parameter
        {
            #region variables
            public byte ValSet;
            public string Text;
            public char Min;
            public char Max;
            public char Def;
            #endregion 

            // Constructors
            #region ParamText
            public ParamText()
            {
                // Parameterless form: empty text, ElementCnt 0, DataType DATATYPE_NODATA.
                ValSet = 0;
                Text = "";
                Min = ' ';
                Max = ' ';
                Def = ' ';
                Name = "Text";
            }
            /// <summary>
            /// Takes only the command number; access is forced to READ and ElementCnt to 1.
            /// </summary>
            public ParamText(FormMain.CmdNos CmdNo)
            {
                ValSet = 0;
                Text = "";
                Min = ' ';
                Max = ' ';
                Def = ' ';
                this.CmdNo = CmdNo;
                AccessRW = ParamAccess.READ;
                ElementCnt = 1;
                DataType = DataTypes.DATATYPE_TEXT;
                Name = "Text";
            }
            #endregion
        }
        #endregion

        #region class ParamGroupMeasureUInt8
        /************************************************************************************
        * class ParamGroupMeasureUInt8
        * 
        * Value class for group measurement parameters of type uint8.
        * 
        ************************************************************************************/
        public class ParamGroupMeasureUInt8 : Parameter
        {
            #region variables
            /// <summary>
            /// Raw bytes of a grouped measurement, ElementCnt long; ParamGroupMeasureAQ decodes
            /// Val.
            /// </summary>
            public byte[] ValSet;
            public byte[] Val;
            public byte Min;
            public byte Max;
            public byte Def;
            #endregion

            // Constructors
            #region ParamGroupMeasureUInt8
            public ParamGroupMeasureUInt8()
            {
                // Parameterless form: one-entry arrays, ElementCnt 0, access and type left at the
                // Parameter() defaults.
                ValSet = new byte[1];
                Val = new byte[1];
                Min = 0;
                Max = 0;
                Def = 0;
                Name = "GroupMeasureUInt8";
            }
            /// <summary>
            /// Chains to the two-argument constructor, then replaces its default name.
            /// </summary>
            public ParamGroupMeasureUInt8(FormMain.CmdNos CmdNo, byte ElementCnt, string Name)
                : this(CmdNo, ElementCnt)
            {
                this.Name = Name;
            }
            /// <summary>
            /// Allocates both byte arrays with ElementCnt entries and forces access to READ, since
            /// this class takes no access argument.
            /// </summary>
            public ParamGroupMeasureUInt8(FormMain.CmdNos CmdNo, byte ElementCnt)
            {
                ValSet = new byte[ElementCnt];
                Val = new byte[ElementCnt];
                Min = 0;
                Max = 0;
                Def = 0;
                this.CmdNo = CmdNo;
                AccessRW = ParamAccess.READ;
                this.ElementCnt = ElementCnt;
                DataType = DataTypes.DATATYPE_GROUP_MEASURE_UINT8;
                Name = "GroupMeasureUInt8";
            }
            #endregion ParamGroupMeasureUInt8
        }
        #endregion class ParamGroupMeasureUInt8

        #region class ParamGroupMeasureAQ

        /// <summary>
        /// Adds decoded views over the inherited Val bytes: a float leak rate from bytes 0..3 and a
        /// UInt16 status from bytes 4..5.
        /// </summary>
        public class ParamGroupMeasureAQ : ParamGroupMeasureUInt8
        {
            /// <summary>
            /// Holds 0 until UpdateValues decodes a status.
            /// </summary>
            ushort _Status;

            /// <summary>
            /// Both properties return the last decoded values, not Val itself, so they stay stale
            /// until UpdateValues runs after new bytes arrive.
            /// </summary>
            public float Leakrate { get { return _Leakrate; } }
            public ushort Status { get { return _Status; } }

            /// <summary>
            /// Decodes Val into the cached fields, each only when ElementCnt covers its bytes. With
            /// ElementCnt 4 only the leak rate updates and Status keeps its earlier value; with 6
            /// or more both update; below 4 neither changes.
            /// </summary>
            public void UpdateValues()
            {

                if (ElementCnt >= 4)
                {
                    _Leakrate = ConvertBufferToFloat(Val, 0);
                }

                if (ElementCnt >= 6)
                {
                    _Status = ConvertBufferToUInt16(Val, 4);
                }
            }

            /// <summary>
            /// Runs the two-argument constructor, which sets a fixed name, then applies the given
            /// one.
            /// </summary>
            public ParamGroupMeasureAQ(FormMain.CmdNos CmdNo, byte ElementCnt, string Name) : this(CmdNo, ElementCnt)
            {
                this.Name = Name;
            }

            /// <summary>
            /// Leakrate reports 1e-18 until UpdateValues decodes a value; the initializer runs
            /// before any constructor body.
            /// </summary>
            float _Leakrate = 1e-18f;

            /// <summary>
            /// Base construction sizes the arrays, forces READ and sets
            /// DATATYPE_GROUP_MEASURE_UINT8, which this class keeps; only the name changes.
            /// </summary>
            public ParamGroupMeasureAQ(FormMain.CmdNos CmdNo, byte ElementCnt) : base(CmdNo, ElementCnt)
            {
                Name = "ParamGroupMeasureAQ";
            }
        }

        #endregion

    }
}
