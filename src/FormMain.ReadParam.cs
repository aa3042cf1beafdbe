/*
 * Decodes a reply frame held in the RxArray buffer into a typed parameter object, with one
 * ReadParamFromBuffer overload for each parameter kind: unsigned and signed integers, float,
 * character strings, single-byte group values, error text and error history. The command code
 * decides what gets filled: the current value or values, the lower or upper limit, the default,
 * the name, or the type, count and access info. WRITE_VALUE reads nothing from the buffer and
 * copies the locally requested ValSet into Val instead. All frames share one layout: RxArray[1]
 * minus 5 is the payload length and the payload starts at RxArray[6]. Multi-byte numbers are
 * copied into the ArrayData4 or ArrayData2 scratch arrays in reverse order before BitConverter
 * runs, so on a little-endian host the first payload byte becomes the most significant. Parameter
 * is passed by ref, so the assignments reach the caller's variable whether the Param types are
 * classes or structs.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace LDS3000RC
{
    public partial class FormMain : Form
    {

        /// <summary>
        /// Fills a ParamUInt32 from the reply in RxArray. Every element is four bytes wide. A code
        /// with no case of its own returns at once and leaves both Parameter and ReceivedFlag
        /// unchanged.
        /// </summary>
        static public void ReadParamFromBuffer(ref Param.ParamUInt32 Parameter, CmdCodes Code)
        {
            // Code picks the single field group that this call updates, so the caller must pass
            // the code of the request that the buffered reply answers.
            switch (Code)
            {
                default:
                    return;

                case CmdCodes.READ_VALUE:
                    // When there is more than one element, an index byte at RxArray[6] comes
                    // before the data. A parameter with one element carries its four data bytes
                    // directly from RxArray[6].
                    if (Parameter.ElementCnt > 1)
                    {
                        // A payload of at least 5 bytes holds the index byte plus one 4-byte
                        // value. A shorter reply stores nothing, but ReceivedFlag is still raised
                        // below.
                        if (RxArray[1] - 5 >= 5)
                        {
                            if (RxArray[6] == 255)  //when all elements transmitted
                            {
                                // Index 255 means every element follows. With ElementCnt 3 the
                                // payload must be 1 + 12 = 13 bytes, so RxArray[1] = 18. Any other
                                // length leaves Val unchanged.
                                if (RxArray[1] - 5 - 1 == (Parameter.ElementCnt * 4)) //element no. + number of elements + number of characters in this/these element(s)
                                {
                                    for (int i = 0; i < Parameter.ElementCnt; i++)
                                    {
                                        // Element i occupies RxArray[7+4i] through RxArray[10+4i],
                                        // and the bytes are stored back to front. For example,
                                        // payload bytes 00 00 01 02 decode to 258.
                                        ArrayData4[3] = RxArray[6 + i * 4 + 1]; //element # info precedes actual data
                                        ArrayData4[2] = RxArray[6 + i * 4 + 2];
                                        ArrayData4[1] = RxArray[6 + i * 4 + 3];
                                        ArrayData4[0] = RxArray[6 + i * 4 + 4];
                                        // Writes Val[0] through Val[ElementCnt-1], so Val must
                                        // hold at least ElementCnt entries.
                                        Parameter.Val[i] = BitConverter.ToUInt32(ArrayData4, 0);
                                    }
                                }
                            }
                            else //only single element is sent
                            {
                                // Any other index names the one element that was sent, with its
                                // value in RxArray[7..10]. An index at or above ElementCnt is
                                // dropped, which keeps the Val write below in range.
                                if (RxArray[6] < Parameter.ElementCnt) //element no. + number of elements + number of characters in this/these element(s)
                                {
                                    ArrayData4[3] = RxArray[7];
                                    ArrayData4[2] = RxArray[8];
                                    ArrayData4[1] = RxArray[9];
                                    ArrayData4[0] = RxArray[10];

                                    // The received index byte addresses Val directly. For example,
                                    // RxArray[6] = 2 updates only Val[2] and leaves the other
                                    // elements as they were.
                                    Parameter.Val[RxArray[6]] = BitConverter.ToUInt32(ArrayData4, 0);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A scalar needs a payload of exactly 4 bytes and has no index byte. An
                        // ElementCnt of 0 skips the write, so Val[0] is never touched.
                        if ((RxArray[1] - 5 == 4) && (Parameter.ElementCnt > 0))
                        {
                            ArrayData4[3] = RxArray[6]; //element # info precedes actual data
                            ArrayData4[2] = RxArray[7];
                            ArrayData4[1] = RxArray[8];
                            ArrayData4[0] = RxArray[9];
                       
                            Parameter.Val[0] = BitConverter.ToUInt32(ArrayData4, 0);
                        }
                    }
                    // Raised after every READ_VALUE frame when enabled, even when the length or
                    // index checks rejected the frame and no value was stored.
                    if (Parameter.ReceivedFlagEnable) Parameter.ReceivedFlag = true;         //for waiting in Query()
                    break;

                case CmdCodes.READ_LOWER_LIMIT:
                    // Limit replies carry one 4-byte value at RxArray[6..9], with no index byte
                    // and no length check. Whatever those bytes hold is decoded.
                    ArrayData4[3] = RxArray[6]; //element # info precedes actual data
                    ArrayData4[2] = RxArray[7];
                    ArrayData4[1] = RxArray[8];
                    ArrayData4[0] = RxArray[9];

                    Parameter.Min = BitConverter.ToUInt32(ArrayData4, 0);
                    break;

                case CmdCodes.READ_UPPER_LIMIT:
                    ArrayData4[3] = RxArray[6]; //element # info precedes actual data
                    ArrayData4[2] = RxArray[7];
                    ArrayData4[1] = RxArray[8];
                    ArrayData4[0] = RxArray[9];

                    Parameter.Max = BitConverter.ToUInt32(ArrayData4, 0);
                    break;

                case CmdCodes.READ_DEFAULT:
                    // The default arrives in the same four-byte form as the limits and is decoded
                    // the same way.
                    ArrayData4[3] = RxArray[6]; //element # info precedes actual data
                    ArrayData4[2] = RxArray[7];
                    ArrayData4[1] = RxArray[8];
                    ArrayData4[0] = RxArray[9];

                    Parameter.Def = BitConverter.ToUInt32(ArrayData4, 0);
                    break;

                case CmdCodes.READ_NAME:
                    // GetStringFromBuffer decodes the name from the same RxArray. READ_NAME does
                    // not set ReceivedFlag.
                    Parameter.Name = GetStringFromBuffer();
                   
                    break;


                // No received bytes are used for WRITE_VALUE. Val takes its contents from ValSet
                // once the reply for the write arrives.
                case CmdCodes.WRITE_VALUE:
                    if (Parameter.ElementCnt > 1)
                    {
                        // WriteElement selects one element and 255 selects all of them. Any other
                        // value at or above ElementCnt copies nothing.
                        if (Parameter.WriteElement < Parameter.ElementCnt)
                        {
                            Parameter.Val[Parameter.WriteElement] = Parameter.ValSet[Parameter.WriteElement]; //then insert the value that was written
                        }
                        else if (Parameter.WriteElement == 255)
                        {
                            for (int i = 0; i < Parameter.ElementCnt; i++)
                            {
                                Parameter.Val[i] = Parameter.ValSet[i]; //then insert the value that was written
                            }
                        }
                    }
                    else
                    {
                        // With an ElementCnt of 1 or less, only index 0 is copied, whatever
                        // WriteElement holds.
                        Parameter.Val[0] = Parameter.ValSet[0]; //then insert the value that was written
                    }
                    break;
                case CmdCodes.READ_INFO:
                    // An info reply holds the type code in RxArray[6], the element count in
                    // RxArray[7] and the access bits in RxArray[8]. Both the type and the count
                    // must match the local definition.
                    if (RxArray[6] == (byte)Param.DataTypes.DATATYPE_UINT32)
                    {
                        if (RxArray[7] == Parameter.ElementCnt)
                        {
                            // Bit 0 grants reading and bit 1 grants writing. The branch chain
                            // gives the same result as testing each bit alone: 0x03 sets both
                            // flags, 0x02 sets only bWritable and 0x00 sets neither.
                            Parameter.bReadable = false;
                            Parameter.bWritable = false;

                            if (((RxArray[8] & 0x01) == 0x01) && ((RxArray[8] & 0x02) == 0x02))
                            {
                                Parameter.bReadable = true;
                                Parameter.bWritable = true;
                            }
                            else if ((RxArray[8] & 0x01) == 0x01)
                            {
                                Parameter.bReadable = true;
                            }
                            else if ((RxArray[8] & 0x02) == 0x02)
                            {
                                Parameter.bWritable = true;
                            }
                            // Consistency becomes OK once type and count match, whatever the
                            // access bits say.
                            Parameter.bConsistent = true;
                            Parameter.Consistency = Param.ParamConsistency.OK;
                        }
                        else
                        {
                            // A count mismatch is reported as ParamConsistency.TYPE, just like a
                            // wrong type code, and both access flags are cleared.
                            Parameter.bReadable = false;
                            Parameter.bWritable = false;
                            Parameter.bConsistent = false;
                            Parameter.Consistency = Param.ParamConsistency.TYPE;
                        }
                    }
                    else
                    {
                        Parameter.bReadable = false;
                        Parameter.bWritable = false;
                        Parameter.bConsistent = false;
                        Parameter.Consistency = Param.ParamConsistency.TYPE;
                    }
                    break;
            }
        }


        /// <summary>
        /// Same frame handling as the UInt32 overload, but BitConverter.ToSingle decodes each
        /// 4-byte group as an IEEE 754 single. For example, payload bytes 3F 80 00 00 give 1.0 on a
        /// little-endian host.
        /// </summary>
        static public void ReadParamFromBuffer(ref Param.ParamFloat Parameter, CmdCodes Code)
        {
            switch (Code)
            {
                default:
                    return;

                case CmdCodes.READ_VALUE:
                    // For arrays, RxArray[6] is an index byte or 255. For a scalar, the four value
                    // bytes start right at RxArray[6].
                    if (Parameter.ElementCnt > 1)
                    {
                        // At least the index byte plus one 4-byte float must be present. A shorter
                        // payload stores nothing.
                        if (RxArray[1] - 5 >= 5)
                        {
                            if (RxArray[6] == 255)  //when all elements transmitted
                            {
                                // With ElementCnt 2 the payload must be 9 bytes (RxArray[1] = 14),
                                // with the values at RxArray[7..10] and RxArray[11..14].
                                if (RxArray[1] - 5 - 1 == (Parameter.ElementCnt * 4)) //element no. + number of elements + number of characters in this/these element(s)
                                {
                                    for (int i = 0; i < Parameter.ElementCnt; i++)
                                    {
                                        ArrayData4[3] = RxArray[6 + i * 4 + 1]; //element # info precedes actual data
                                        ArrayData4[2] = RxArray[6 + i * 4 + 2];
                                        ArrayData4[1] = RxArray[6 + i * 4 + 3];
                                        ArrayData4[0] = RxArray[6 + i * 4 + 4];
                                        Parameter.Val[i] = BitConverter.ToSingle(ArrayData4, 0);
                                    }
                                }
                            }
                            else //only single element is sent
                            {
                                // A single float arrives at RxArray[7..10] for the element named
                                // in RxArray[6]. An index at or above ElementCnt is dropped.
                                if (RxArray[6] < Parameter.ElementCnt) //element no. + number of elements + number of characters in this/these element(s)
                                {
                                    ArrayData4[3] = RxArray[7];
                                    ArrayData4[2] = RxArray[8];
                                    ArrayData4[1] = RxArray[9];
                                    ArrayData4[0] = RxArray[10];

                                    Parameter.Val[RxArray[6]] = BitConverter.ToSingle(ArrayData4, 0);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A scalar float needs exactly 4 payload bytes. An ElementCnt of 0 skips
                        // the write.
                        if ((RxArray[1] - 5 == 4) && (Parameter.ElementCnt > 0))
                        {
                            ArrayData4[3] = RxArray[6]; //element # info precedes actual data
                            ArrayData4[2] = RxArray[7];
                            ArrayData4[1] = RxArray[8];
                            ArrayData4[0] = RxArray[9];
                        
                            Parameter.Val[0] = BitConverter.ToSingle(ArrayData4, 0);
                        }
                    }
                    // Set whenever READ_VALUE is handled and the flag is enabled, even if no
                    // element was updated.
                    if (Parameter.ReceivedFlagEnable) Parameter.ReceivedFlag = true;         //for waiting in Query()
                    break;

                case CmdCodes.READ_LOWER_LIMIT:
                    // The lower limit is one float at RxArray[6..9], with no index byte and no
                    // payload length check.
                    ArrayData4[3] = RxArray[6]; //element # info precedes actual data
                    ArrayData4[2] = RxArray[7];
                    ArrayData4[1] = RxArray[8];
                    ArrayData4[0] = RxArray[9];
                  
                    Parameter.Min = BitConverter.ToSingle(ArrayData4, 0);
                    break;

                case CmdCodes.READ_UPPER_LIMIT:
                    // The upper limit uses the same four-byte layout and reversal as the lower
                    // limit.
                    ArrayData4[3] = RxArray[6]; //element # info precedes actual data
                    ArrayData4[2] = RxArray[7];
                    ArrayData4[1] = RxArray[8];
                    ArrayData4[0] = RxArray[9];
                  
                    Parameter.Max = BitConverter.ToSingle(ArrayData4, 0);
                    break;

                case CmdCodes.READ_DEFAULT:
                    ArrayData4[3] = RxArray[6]; //element # info precedes actual data
                    ArrayData4[2] = RxArray[7];
                    ArrayData4[1] = RxArray[8];
                    ArrayData4[0] = RxArray[9];
                 
                    Parameter.Def = BitConverter.ToSingle(ArrayData4, 0);
                    break;

                case CmdCodes.READ_NAME:
                    Parameter.Name = GetStringFromBuffer();
                    break;


                case CmdCodes.WRITE_VALUE:

                    // As in the integer overloads, WriteElement picks one element or 255 picks all
                    // of them. A scalar always copies index 0.
                    if (Parameter.ElementCnt > 1)
                    {
                        if (Parameter.WriteElement < Parameter.ElementCnt)
                        {
                            Parameter.Val[Parameter.WriteElement] = Parameter.ValSet[Parameter.WriteElement]; //then insert the value that was written
                        }
                        else if (Parameter.WriteElement == 255)
                        {
                            for (int i = 0; i < Parameter.ElementCnt; i++)
                            {
                                Parameter.Val[i] = Parameter.ValSet[i]; //then insert the value that was written
                            }
                        }
                    }
                    else
                    {
                        Parameter.Val[0] = Parameter.ValSet[0]; //then insert the value that was written
                    }

                    break;
                case CmdCodes.READ_INFO:
                    // The type code must equal DataTypes.DATATYPE_FLOAT and the element count must match,
                    // or the parameter is marked inconsistent.
                    if (RxArray[6] == (byte)Param.DataTypes.DATATYPE_FLOAT)
                    {
                        if (RxArray[7] == Parameter.ElementCnt)
                        {
                            Parameter.bReadable = false;
                            Parameter.bWritable = false;

                            // Bit 0 of RxArray[8] sets bReadable and bit 1 sets bWritable. For
                            // example, 0x01 yields read-only.
                            if (((RxArray[8] & 0x01) == 0x01) && ((RxArray[8] & 0x02) == 0x02))
                            {
                                Parameter.bReadable = true;
                                Parameter.bWritable = true;
                            }
                            else if ((RxArray[8] & 0x01) == 0x01)
                            {
                                Parameter.bReadable = true;
                            }
                            else if ((RxArray[8] & 0x02) == 0x02)
                            {
                                Parameter.bWritable = true;
                            }
                            Parameter.bConsistent = true;
                            Parameter.Consistency = Param.ParamConsistency.OK;
                        }
                        else
                        {
                            Parameter.bReadable = false;
                            Parameter.bWritable = false;
                            Parameter.bConsistent = false;
                            Parameter.Consistency = Param.ParamConsistency.TYPE;
                        }
                    }
                    else
                    {
                        Parameter.bReadable = false;
                        Parameter.bWritable = false;
                        Parameter.bConsistent = false;
                        Parameter.Consistency = Param.ParamConsistency.TYPE;
                    }
                    break;
            }
        }

        /// <summary>
        /// Handles a ParamChar, whose Val is one string of up to ElementCnt ASCII characters. The
        /// limits and default are single characters taken from RxArray[6].
        /// </summary>
        static public void ReadParamFromBuffer(ref Param.ParamChar Parameter, CmdCodes Code)
        {
            switch (Code)
            {
                default:
                    return;

                case CmdCodes.READ_VALUE:
                    // A multi-character parameter is either replaced whole or updated one
                    // character at a time, depending on RxArray[6].
                    if (Parameter.ElementCnt > 1)
                    {
                        // Index 255 brings the whole string. The payload must be exactly
                        // ElementCnt + 1 bytes, for example 11 bytes (RxArray[1] = 16) for 10
                        // characters starting at RxArray[7].
                        if (RxArray[6] == 255)  //when all elements transmitted
                        {
                            if (RxArray[1] - 5 - 1 == Parameter.ElementCnt) //element no. + number of elements + number of characters in this/these element(s)
                            {
                                Parameter.Val = Encoding.ASCII.GetString(RxArray, 7, RxArray[1] - 5 - 1);
                            }
                        }
                        else //only single element is sent
                        {
                            // Any other index names a single character, held in RxArray[7]. An
                            // index at or above ElementCnt is ignored.
                            if (RxArray[6] < Parameter.ElementCnt)
                            {
                                // Val is padded with spaces to ElementCnt so the indexed position
                                // exists. With Val "AB", ElementCnt 4, index 3 and byte 0x43, the
                                // result is "AB C".
                                if (Parameter.Val.Length < Parameter.ElementCnt)
                                {
                                    Parameter.Val = Parameter.Val.PadRight((int)Parameter.ElementCnt, ' ');
                                }
                                // Strings are immutable, so the character is replaced in a char
                                // array copy and a new string is built from it.
                                char[] tmp = Parameter.Val.ToCharArray();
                                tmp[RxArray[6]] = Convert.ToChar(RxArray[7]);
                                Parameter.Val = new string(tmp);
                            }
                        }
                    }
                    else
                    {
                        // A one-character parameter decodes the single byte at RxArray[6]. It has
                        // no index byte and no length check.
                        if (Parameter.ElementCnt > 0)
                        {
                            Parameter.Val = Encoding.ASCII.GetString(RxArray, 6, 1);
                        }
                    }
                    if (Parameter.ReceivedFlagEnable) Parameter.ReceivedFlag = true;         //for waiting in Query()
                    break;

                case CmdCodes.READ_LOWER_LIMIT:
                    // Convert.ToChar on a byte yields the char with the same code, 0 through 255.
                    Parameter.Min = Convert.ToChar(RxArray[6]); //only first character represent lower limit
                    break;

                case CmdCodes.READ_UPPER_LIMIT:
                    Parameter.Max = Convert.ToChar(RxArray[6]); //only first character represent upper limit
                    break;

                case CmdCodes.READ_DEFAULT:
                    Parameter.Def = Convert.ToChar(RxArray[6]); //only first character represent default
                    break;

                case CmdCodes.READ_NAME:
                    Parameter.Name = GetStringFromBuffer();
                    break;


                case CmdCodes.WRITE_VALUE:
                    // The whole requested string replaces Val, whatever WriteElement holds.
                    Parameter.Val = Parameter.ValSet; //then insert the value that was written
                    break;
                case CmdCodes.READ_INFO:
                    if (RxArray[6] == (byte)Param.DataTypes.DATATYPE_CHAR)
                    {
                        // A device count at or below the local ElementCnt is accepted. A larger
                        // count is reported as a TYPE mismatch.
                        if(RxArray[7] <= Parameter.ElementCnt)
                        {
                            if(RxArray[7] < Parameter.ElementCnt)
                            {
                                // ElementCnt shrinks to the device's count. For example, local 32
                                // and reply 20 leave ElementCnt at 20, which later READ_VALUE
                                // replies are then checked against.
                                Parameter.ElementCnt = RxArray[7];
                            }
                            Parameter.bReadable = false;
                            Parameter.bWritable = false;

                            // Access bits are read as in the numeric overloads: bit 0 grants
                            // reading and bit 1 grants writing.
                            if (((RxArray[8] & 0x01) == 0x01) && ((RxArray[8] & 0x02) == 0x02))
                            {
                                Parameter.bReadable = true;
                                Parameter.bWritable = true;
                            }
                            else if ((RxArray[8] & 0x01) == 0x01)
                            {
                                Parameter.bReadable = true;
                            }
                            else if ((RxArray[8] & 0x02) == 0x02)
                            {
                                Parameter.bWritable = true;
                            }
                            Parameter.bConsistent = true;
                            Parameter.Consistency = Param.ParamConsistency.OK;
                        }
                        else
                        {
                            Parameter.bReadable = false;
                            Parameter.bWritable = false;
                            Parameter.bConsistent = false;
                            Parameter.Consistency = Param.ParamConsistency.TYPE;
                        }
                    }
                    else
                    {
                        Parameter.bReadable = false;
                        Parameter.bWritable = false;
                        Parameter.bConsistent = false;
                        Parameter.Consistency = Param.ParamConsistency.TYPE;
                    }
                    break;
            }
        }

        /// <summary>
        /// Each element is one unsigned byte copied straight from RxArray, so no scratch array or
        /// byte reversal is needed.
        /// </summary>
        static public void ReadParamFromBuffer(ref Param.ParamGroupMeasureUInt8 Parameter, CmdCodes Code)
        {
            switch (Code)
            {
                default:
                    return;

                case CmdCodes.READ_VALUE:
                    if (Parameter.ElementCnt > 1)
                    {
                        // Two payload bytes are the minimum: the index byte plus one value.
                        if (RxArray[1] - 5 >= 2)
                        {
                            if (RxArray[6] == 255)  //when all elements transmitted
                            {
                                // For all elements the payload is ElementCnt + 1. For example,
                                // ElementCnt 4 needs RxArray[1] = 10, with the values at
                                // RxArray[7..10].
                                if (RxArray[1] - 5 - 1 == Parameter.ElementCnt) //element no. + number of elements + number of characters in this/these element(s)
                                {
                                    for (int i = 0; i < Parameter.ElementCnt; i++)
                                    {
                                        Parameter.Val[i] = RxArray[7 + i];
                                    }
                                }
                            }
                            else
                            {
                                // A single value arrives in RxArray[7] for the index in
                                // RxArray[6]. An index at or above ElementCnt is dropped.
                                if (RxArray[6] < Parameter.ElementCnt) //only single element is sent
                                {
                                    Parameter.Val[RxArray[6]] = RxArray[7];
                                }
                            }
                        }
                    }
                    else
                    {
                        // A scalar needs a payload of exactly one byte, read from RxArray[6].
                        if ((RxArray[1] - 5 == 1) && (Parameter.ElementCnt > 0))
                        {
                            Parameter.Val[0] = RxArray[6];
                        }
                    }
                    if (Parameter.ReceivedFlagEnable) Parameter.ReceivedFlag = true; //for waiting in Query()
                    break;

                case CmdCodes.READ_LOWER_LIMIT:
                    // The limits and default are each the single byte at RxArray[6].
                    Parameter.Min = RxArray[6]; //only first character represent lower limit
                    break;

                case CmdCodes.READ_UPPER_LIMIT:
                    Parameter.Max = RxArray[6]; //only first character represent upper limit
                    break;

                case CmdCodes.READ_DEFAULT:
                    Parameter.Def = RxArray[6]; //only first character represent default
                    break;

                case CmdCodes.READ_NAME:
                    Parameter.Name = GetStringFromBuffer();
                    break;


                case CmdCodes.WRITE_VALUE:
                    if (Parameter.ElementCnt > 1)
                    {
                        if (Parameter.WriteElement < Parameter.ElementCnt)
                        {
                            // Copies the one requested element. WriteElement 255 copies all of
                            // them instead.
                            Parameter.Val[Parameter.WriteElement] = Parameter.ValSet[Parameter.WriteElement]; //then insert the value that was written
                        }
                        else if (Parameter.WriteElement == 255)
                        {
                            for (int i = 0; i < Parameter.ElementCnt; i++)
                            {
                                Parameter.Val[i] = Parameter.ValSet[i]; //then insert the value that was written
                            }
                        }
                    }
                    else
                    {
                        Parameter.Val[0] = Parameter.ValSet[0]; //then insert the value that was written
                    }
                    break;
                case CmdCodes.READ_INFO:
                    // Only the low 8 bits of the enum value are compared. Writing unchecked allows
                    // the cast even if the constant lies outside the byte range.
                    if (RxArray[6] == unchecked((byte)Param.DataTypes.DATATYPE_GROUP_MEASURE_UINT8))
                    {
                        if (RxArray[7] == Parameter.ElementCnt)
                        {
                            Parameter.bReadable = false;
                            Parameter.bWritable = false;

                            if (((RxArray[8] & 0x01) == 0x01) && ((RxArray[8] & 0x02) == 0x02))
                            {
                                Parameter.bReadable = true;
                                Parameter.bWritable = true;
                            }
                            else if ((RxArray[8] & 0x01) == 0x01)
                            {
                                Parameter.bReadable = true;
                            }
                            else if ((RxArray[8] & 0x02) == 0x02)
                            {
                                Parameter.bWritable = true;
                            }
                            Parameter.bConsistent = true;
                            Parameter.Consistency = Param.ParamConsistency.OK;
                        }
                        else
                        {
                            Parameter.bReadable = false;
                            Parameter.bWritable = false;
                            Parameter.bConsistent = false;
                            Parameter.Consistency = Param.ParamConsistency.TYPE;
                        }
                    }
                    else
                    {
                        Parameter.bReadable = false;
                        Parameter.bWritable = false;
                        Parameter.bConsistent = false;
                        Parameter.Consistency = Param.ParamConsistency.TYPE;
                    }
                    break;
            }
        }

        /// <summary>
        /// Decodes an error record. READ_VALUE splits the payload into a 3-character type, a
        /// 3-digit number and trailing text. There is no WRITE_VALUE case, so that code falls to
        /// default and returns.
        /// </summary>
        static public void ReadParamFromBuffer(ref Param.ParamErrText Parameter, CmdCodes Code)
        {
            switch (Code)
            {
                default:
                    return;

                case CmdCodes.READ_VALUE:
                    // The text starts at RxArray[14] and runs for the payload length minus 8. For
                    // example, RxArray[1] = 25 gives a 20-byte payload and 12 text bytes at
                    // RxArray[14..25]. RxArray[6] and RxArray[13] are not read.
                    Parameter.ErrText = Encoding.ASCII.GetString(RxArray, 14, RxArray[1]-5-8);
                    // The error type is always the three characters at RxArray[7..9], regardless
                    // of the payload length.
                    Parameter.ErrType = Encoding.ASCII.GetString(RxArray, 7, 3);
                    // RxArray[10..12] hold the number as ASCII digits. For example, "042" parses
                    // to 42.
                    string valTemp = Encoding.ASCII.GetString(RxArray, 10, 3);
                    try
                    {
                        Parameter.Val = UInt16.Parse(valTemp);
                    }
                    catch
                    {
                        // Non-numeric text makes UInt16.Parse throw. The catch stores 0 instead,
                        // so the rest of the frame handling still runs.
                        Parameter.Val = 0;
                    }
                    // Raised once the record is decoded, including when the number fell back to 0.
                    if (Parameter.ReceivedFlagEnable) Parameter.ReceivedFlag = true; //for waiting in Query()
                    break;

                case CmdCodes.READ_LOWER_LIMIT:
                    Parameter.Min = Convert.ToChar(RxArray[6]); //only first character represent lower limit
                    break;

                case CmdCodes.READ_UPPER_LIMIT:
                    Parameter.Max = Convert.ToChar(RxArray[6]); //only first character represent upper limit
                    break;

                case CmdCodes.READ_DEFAULT:
                    Parameter.Def = Convert.ToChar(RxArray[6]); //only first character represent default
                    break;

                case CmdCodes.READ_NAME:
                    Parameter.Name = GetStringFromBuffer();
                    break;

                case CmdCodes.READ_INFO:
                    // Error text reports the char type code. Unlike ParamChar, its element count
                    // must match exactly and is never adjusted.
                    if (RxArray[6] == (byte)Param.DataTypes.DATATYPE_CHAR)
                    {
                        if (RxArray[7] == Parameter.ElementCnt)
                        {
                            Parameter.bReadable = false;
                            Parameter.bWritable = false;

                            // Bit 0 of RxArray[8] grants reading and bit 1 grants writing, exactly
                            // as in the other overloads.
                            if (((RxArray[8] & 0x01) == 0x01) && ((RxArray[8] & 0x02) == 0x02))
                            {
                                Parameter.bReadable = true;
                                Parameter.bWritable = true;
                            }
                            else if ((RxArray[8] & 0x01) == 0x01)
                            {
                                Parameter.bReadable = true;
                            }
                            else if ((RxArray[8] & 0x02) == 0x02)
                            {
                                Parameter.bWritable = true;
                            }
                            Parameter.bConsistent = true;
                            Parameter.Consistency = Param.ParamConsistency.OK;
                        }
                        else
                        {
                            Parameter.bReadable = false;
                            Parameter.bWritable = false;
                            Parameter.bConsistent = false;
                            Parameter.Consistency = Param.ParamConsistency.TYPE;
                        }
                    }
                    else
                    {
                        Parameter.bReadable = false;
                        Parameter.bWritable = false;
                        Parameter.bConsistent = false;
                        Parameter.Consistency = Param.ParamConsistency.TYPE;
                    }
                    break;
            }
        }

        /// <summary>
        /// Handles signed single-byte elements, casting each byte to sbyte. In the default
        /// unchecked context, 0xFE becomes -2 and 0x7F stays 127.
        /// </summary>
        static public void ReadParamFromBuffer(ref Param.ParamSInt8 Parameter, CmdCodes Code)
        {
            switch (Code)
            {
                default:
                    return;

                case CmdCodes.READ_VALUE:
                    if (Parameter.ElementCnt > 1)
                    {
                        // The index byte plus one value makes the minimum payload of 2 bytes.
                        if (RxArray[1] - 5 >= 2)
                        {
                            if (RxArray[6] == 255)  //when all elements transmitted
                            {
                                // For all elements the payload is ElementCnt + 1. For example,
                                // ElementCnt 3 needs RxArray[1] = 9, with the values at
                                // RxArray[7..9].
                                if (RxArray[1] - 5 - 1 == Parameter.ElementCnt) //element no. + number of elements + number of characters in this/these element(s)
                                {
                                    for (int i = 0; i < Parameter.ElementCnt; i++)
                                    {
                                        Parameter.Val[i] = (sbyte)RxArray[7 + i];
                                    }
                                }
                            }
                            else
                            {
                                // Updates only the element named by RxArray[6]. An index at or
                                // above ElementCnt is dropped.
                                if (RxArray[6] < Parameter.ElementCnt) //only single element is sent
                                {
                                    Parameter.Val[RxArray[6]] = (sbyte)RxArray[7];
                                }
                            }
                        }
                    }
                    else
                    {
                        // A scalar needs exactly one payload byte, read from RxArray[6].
                        if ((RxArray[1] - 5 == 1) && (Parameter.ElementCnt > 0))
                        {
                            Parameter.Val[0] = (sbyte)RxArray[6];
                        }
                    }
                    if (Parameter.ReceivedFlagEnable) Parameter.ReceivedFlag = true; //for waiting in Query()
                    break;

                case CmdCodes.READ_LOWER_LIMIT:
                    // The limits and default each reinterpret the byte at RxArray[6] as signed, so
                    // 0x80 gives -128.
                    Parameter.Min = (sbyte)RxArray[6]; //only first character represent lower limit
                    break;

                case CmdCodes.READ_UPPER_LIMIT:
                    Parameter.Max = (sbyte)RxArray[6]; //only first character represent upper limit
                    break;

                case CmdCodes.READ_DEFAULT:
                    Parameter.Def = (sbyte)RxArray[6]; //only first character represent default
                    break;

                case CmdCodes.READ_NAME:
                    Parameter.Name = GetStringFromBuffer();
                    break;


                case CmdCodes.WRITE_VALUE:
                    if (Parameter.ElementCnt > 1)
                    {
                        if (Parameter.WriteElement < Parameter.ElementCnt)
                        {
                            Parameter.Val[Parameter.WriteElement] = Parameter.ValSet[Parameter.WriteElement]; //then insert the value that was written
                        }
                        else if (Parameter.WriteElement == 255)
                        {
                            for (int i = 0; i < Parameter.ElementCnt; i++)
                            {
                                Parameter.Val[i] = Parameter.ValSet[i]; //then insert the value that was written
                            }
                        }
                    }
                    else
                    {
                        Parameter.Val[0] = Parameter.ValSet[0]; //then insert the value that was written
                    }
                    break;
                case CmdCodes.READ_INFO:
                    if (RxArray[6] == (byte)Param.DataTypes.DATATYPE_SINT8)
                    {
                        if (RxArray[7] == Parameter.ElementCnt)
                        {
                            Parameter.bReadable = false;
                            Parameter.bWritable = false;

                            if (((RxArray[8] & 0x01) == 0x01) && ((RxArray[8] & 0x02) == 0x02))
                            {
                                Parameter.bReadable = true;
                                Parameter.bWritable = true;
                            }
                            else if ((RxArray[8] & 0x01) == 0x01)
                            {
                                Parameter.bReadable = true;
                            }
                            else if ((RxArray[8] & 0x02) == 0x02)
                            {
                                Parameter.bWritable = true;
                            }
                            Parameter.bConsistent = true;
                            Parameter.Consistency = Param.ParamConsistency.OK;
                        }
                        else
                        {
                            Parameter.bReadable = false;
                            Parameter.bWritable = false;
                            Parameter.bConsistent = false;
                            Parameter.Consistency = Param.ParamConsistency.TYPE;
                        }
                    }
                    else
                    {
                        Parameter.bReadable = false;
                        Parameter.bWritable = false;
                        Parameter.bConsistent = false;
                        Parameter.Consistency = Param.ParamConsistency.TYPE;
                    }
                    break;
            }
        }
        /// <summary>
        /// Elements are two bytes, reversed into ArrayData2 before BitConverter.ToInt16. For
        /// example, payload bytes FF 38 decode to -200 on a little-endian host.
        /// </summary>
        static public void ReadParamFromBuffer(ref Param.ParamSInt16 Parameter, CmdCodes Code)
        {
            switch (Code)
            {
                default:
                    return;

                case CmdCodes.READ_VALUE:
                    if (Parameter.ElementCnt > 1)
                    {
                        // Three payload bytes are the minimum: the index byte plus one 2-byte
                        // value.
                        if (RxArray[1] - 5 >= 3)
                        {
                            if (RxArray[6] == 255)  //when all elements transmitted
                            {
                                // With ElementCnt 3 the payload must be 1 + 6 = 7 bytes
                                // (RxArray[1] = 12). Element i sits at RxArray[7+2i] and
                                // RxArray[8+2i].
                                if (RxArray[1] - 5 - 1 == (Parameter.ElementCnt * 2)) //element no. + number of elements + number of characters in this/these element(s)
                                {
                                    for (int i = 0; i < Parameter.ElementCnt; i++)
                                    {
                                        ArrayData2[1] = RxArray[6 + i * 2 + 1]; //element # info precedes actual data
                                        ArrayData2[0] = RxArray[6 + i * 2 + 2];
                                        Parameter.Val[i] = BitConverter.ToInt16(ArrayData2, 0);
                                    }
                                }
                            }
                            else //only single element is sent
                            {
                                // A single element takes RxArray[7..8] for the index in
                                // RxArray[6]. An index at or above ElementCnt is dropped.
                                if (RxArray[6] < Parameter.ElementCnt) //element no. + number of elements + number of characters in this/these element(s)
                                {
                                    ArrayData2[1] = RxArray[7];
                                    ArrayData2[0] = RxArray[8];

                                    Parameter.Val[RxArray[6]] = BitConverter.ToInt16(ArrayData2, 0);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A scalar needs exactly 2 payload bytes, at RxArray[6..7], with no index
                        // byte.
                        if ((RxArray[1] - 5 == 2) && (Parameter.ElementCnt > 0))
                        {
                            ArrayData2[1] = RxArray[6];
                            ArrayData2[0] = RxArray[7];

                            Parameter.Val[0] = BitConverter.ToInt16(ArrayData2, 0);
                        }
                    }
                    if (Parameter.ReceivedFlagEnable) Parameter.ReceivedFlag = true;         //for waiting in Query()
                    break;

                case CmdCodes.READ_LOWER_LIMIT:
                    // The limits and default use the first two payload bytes, with no length
                    // check.
                    ArrayData2[1] = RxArray[6];
                    ArrayData2[0] = RxArray[7];
                    Parameter.Min = BitConverter.ToInt16(ArrayData2, 0);
                    break;

                case CmdCodes.READ_UPPER_LIMIT:
                    ArrayData2[1] = RxArray[6];
                    ArrayData2[0] = RxArray[7];
                    Parameter.Max = BitConverter.ToInt16(ArrayData2, 0);
                    break;

                case CmdCodes.READ_DEFAULT:
                    ArrayData2[1] = RxArray[6];
                    ArrayData2[0] = RxArray[7];
                    Parameter.Def = BitConverter.ToInt16(ArrayData2, 0);
                    break;

                case CmdCodes.READ_NAME:
                    Parameter.Name = GetStringFromBuffer();
                    break;


                case CmdCodes.WRITE_VALUE:

                    if (Parameter.ElementCnt > 1)
                    {
                        if (Parameter.WriteElement < Parameter.ElementCnt)
                        {
                            // Copies only the element selected by WriteElement. The 255 branch
                            // below copies every element.
                            Parameter.Val[Parameter.WriteElement] = Parameter.ValSet[Parameter.WriteElement]; //then insert the value that was written
                        }
                        else if (Parameter.WriteElement == 255)
                        {
                            for (int i = 0; i < Parameter.ElementCnt; i++)
                            {
                                Parameter.Val[i] = Parameter.ValSet[i]; //then insert the value that was written
                            }
                        }
                    }
                    else
                    {
                        Parameter.Val[0] = Parameter.ValSet[0]; //then insert the value that was written
                    }
                    break;
                case CmdCodes.READ_INFO:
                    if (RxArray[6] == (byte)Param.DataTypes.DATATYPE_SINT16)
                    {
                        if (RxArray[7] == Parameter.ElementCnt)
                        {
                            Parameter.bReadable = false;
                            Parameter.bWritable = false;

                            if (((RxArray[8] & 0x01) == 0x01) && ((RxArray[8] & 0x02) == 0x02))
                            {
                                Parameter.bReadable = true;
                                Parameter.bWritable = true;
                            }
                            else if ((RxArray[8] & 0x01) == 0x01)
                            {
                                Parameter.bReadable = true;
                            }
                            else if ((RxArray[8] & 0x02) == 0x02)
                            {
                                Parameter.bWritable = true;
                            }
                            Parameter.bConsistent = true;
                            Parameter.Consistency = Param.ParamConsistency.OK;
                        }
                        else
                        {
                            Parameter.bReadable = false;
                            Parameter.bWritable = false;
                            Parameter.bConsistent = false;
                            Parameter.Consistency = Param.ParamConsistency.TYPE;
                        }
                    }
                    else
                    {
                        Parameter.bReadable = false;
                        Parameter.bWritable = false;
                        Parameter.bConsistent = false;
                        Parameter.Consistency = Param.ParamConsistency.TYPE;
                    }
                    break;
            }
        }

        /// <summary>
        /// Handles four-byte two's-complement elements. Payload bytes FF FF FF FE decode to -2 with
        /// BitConverter.ToInt32 on a little-endian host. The layout and checks match the UInt32
        /// overload.
        /// </summary>
        static public void ReadParamFromBuffer(ref Param.ParamSInt32 Parameter, CmdCodes Code)
        {
            switch (Code)
            {
                default:
                    return;

                case CmdCodes.READ_VALUE:
                    if (Parameter.ElementCnt > 1)
                    {
                        // At least the index byte plus one 4-byte value must be present, or
                        // nothing is stored.
                        if (RxArray[1] - 5 >= 5)
                        {
                            if (RxArray[6] == 255)  //when all elements transmitted
                            {
                                // With ElementCnt 2 the payload must be 9 bytes (RxArray[1] = 14),
                                // with the values at RxArray[7..10] and RxArray[11..14].
                                if (RxArray[1] - 5 - 1 == (Parameter.ElementCnt * 4)) //element no. + number of elements + number of characters in this/these element(s)
                                {
                                    for (int i = 0; i < Parameter.ElementCnt; i++)
                                    {
                                        ArrayData4[3] = RxArray[6 + i * 4 + 1]; //element # info precedes actual data
                                        ArrayData4[2] = RxArray[6 + i * 4 + 2];
                                        ArrayData4[1] = RxArray[6 + i * 4 + 3];
                                        ArrayData4[0] = RxArray[6 + i * 4 + 4];
                                        Parameter.Val[i] = BitConverter.ToInt32(ArrayData4, 0);
                                    }
                                }
                            }
                            else //only single element is sent
                            {
                                // A single element's value is at RxArray[7..10]. An index at or
                                // above ElementCnt is dropped.
                                if (RxArray[6] < Parameter.ElementCnt) //element no. + number of elements + number of characters in this/these element(s)
                                {
                                    ArrayData4[3] = RxArray[7];
                                    ArrayData4[2] = RxArray[8];
                                    ArrayData4[1] = RxArray[9];
                                    ArrayData4[0] = RxArray[10];

                                    Parameter.Val[RxArray[6]] = BitConverter.ToInt32(ArrayData4, 0);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A scalar needs exactly 4 payload bytes starting at RxArray[6]. An
                        // ElementCnt of 0 skips the write.
                        if ((RxArray[1] - 5 == 4) && (Parameter.ElementCnt > 0))
                        {
                            ArrayData4[3] = RxArray[6]; //element # info precedes actual data
                            ArrayData4[2] = RxArray[7];
                            ArrayData4[1] = RxArray[8];
                            ArrayData4[0] = RxArray[9];

                            Parameter.Val[0] = BitConverter.ToInt32(ArrayData4, 0);
                        }
                    }
                    // Set for every handled READ_VALUE frame when enabled, whether or not a value
                    // was stored.
                    if (Parameter.ReceivedFlagEnable) Parameter.ReceivedFlag = true;         //for waiting in Query()
                    break;

                case CmdCodes.READ_LOWER_LIMIT:
                    // Limits and default are one 4-byte signed value at RxArray[6..9], with no
                    // length check.
                    ArrayData4[3] = RxArray[6]; //element # info precedes actual data
                    ArrayData4[2] = RxArray[7];
                    ArrayData4[1] = RxArray[8];
                    ArrayData4[0] = RxArray[9];

                    Parameter.Min = BitConverter.ToInt32(ArrayData4, 0);
                    break;

                case CmdCodes.READ_UPPER_LIMIT:
                    ArrayData4[3] = RxArray[6]; //element # info precedes actual data
                    ArrayData4[2] = RxArray[7];
                    ArrayData4[1] = RxArray[8];
                    ArrayData4[0] = RxArray[9];

                    Parameter.Max = BitConverter.ToInt32(ArrayData4, 0);
                    break;

                case CmdCodes.READ_DEFAULT:
                    ArrayData4[3] = RxArray[6]; //element # info precedes actual data
                    ArrayData4[2] = RxArray[7];
                    ArrayData4[1] = RxArray[8];
                    ArrayData4[0] = RxArray[9];

                    Parameter.Def = BitConverter.ToInt32(ArrayData4, 0);
                    break;

                case CmdCodes.READ_NAME:
                    Parameter.Name = GetStringFromBuffer();

                    break;


                case CmdCodes.WRITE_VALUE:
                    if (Parameter.ElementCnt > 1)
                    {
                        if (Parameter.WriteElement < Parameter.ElementCnt)
                        {
                            Parameter.Val[Parameter.WriteElement] = Parameter.ValSet[Parameter.WriteElement]; //then insert the value that was written
                        }
                        else if (Parameter.WriteElement == 255)
                        {
                            for (int i = 0; i < Parameter.ElementCnt; i++)
                            {
                                Parameter.Val[i] = Parameter.ValSet[i]; //then insert the value that was written
                            }
                        }
                    }
                    else
                    {
                        Parameter.Val[0] = Parameter.ValSet[0]; //then insert the value that was written
                    }
                    break;
                case CmdCodes.READ_INFO:
                    if (RxArray[6] == (byte)Param.DataTypes.DATATYPE_SINT32)
                    {
                        if (RxArray[7] == Parameter.ElementCnt)
                        {
                            Parameter.bReadable = false;
                            Parameter.bWritable = false;

                            if (((RxArray[8] & 0x01) == 0x01) && ((RxArray[8] & 0x02) == 0x02))
                            {
                                Parameter.bReadable = true;
                                Parameter.bWritable = true;
                            }
                            else if ((RxArray[8] & 0x01) == 0x01)
                            {
                                Parameter.bReadable = true;
                            }
                            else if ((RxArray[8] & 0x02) == 0x02)
                            {
                                Parameter.bWritable = true;
                            }
                            Parameter.bConsistent = true;
                            Parameter.Consistency = Param.ParamConsistency.OK;
                        }
                        else
                        {
                            Parameter.bReadable = false;
                            Parameter.bWritable = false;
                            Parameter.bConsistent = false;
                            Parameter.Consistency = Param.ParamConsistency.TYPE;
                        }
                    }
                    else
                    {
                        Parameter.bReadable = false;
                        Parameter.bWritable = false;
                        Parameter.bConsistent = false;
                        Parameter.Consistency = Param.ParamConsistency.TYPE;
                    }
                    break;
            }
        }

        /// <summary>
        /// Stores received error texts in the ErrText slots. The slot is chosen from the text
        /// itself, not from an index byte, and there is no WRITE_VALUE case.
        /// </summary>
        static public void ReadParamFromBuffer(ref Param.ParamErrHistory Parameter, CmdCodes Code)
        {
            switch (Code)
            {
                default:
                    return;
                case CmdCodes.READ_VALUE:
                    // The text runs from RxArray[7] for the payload length minus one, so
                    // RxArray[6] is skipped. For example, RxArray[1] = 20 yields 14 characters.
                    string errText = Encoding.ASCII.GetString(RxArray, 7, RxArray[1] - 5 - 1);
                    // GetIndexOfErrText picks the slot from the text. A result at or above
                    // ElementCnt is dropped, so the array write stays in range.
                    byte index = Param.ParamErrHistory.GetIndexOfErrText(errText);
                    if(index < Parameter.ElementCnt)
                    {
                        Parameter.ErrText[index] = errText;
                    }
                    // Raised even when the text was discarded because its slot index was out of
                    // range.
                    if (Parameter.ReceivedFlagEnable) Parameter.ReceivedFlag = true; //for waiting in Query()
                    break;

                case CmdCodes.READ_LOWER_LIMIT:
                    Parameter.Min = Convert.ToChar(RxArray[6]); //only first character represent lower limit
                    break;

                case CmdCodes.READ_UPPER_LIMIT:
                    Parameter.Max = Convert.ToChar(RxArray[6]); //only first character represent upper limit
                    break;

                case CmdCodes.READ_DEFAULT:
                    Parameter.Def = Convert.ToChar(RxArray[6]); //only first character represent default
                    break;

                case CmdCodes.READ_NAME:
                    Parameter.Name = GetStringFromBuffer();
                    break;

                case CmdCodes.READ_INFO:
                    // The reply must report the char type and exactly ElementCnt elements.
                    // Otherwise both access flags are cleared and TYPE is recorded.
                    if (RxArray[6] == (byte)Param.DataTypes.DATATYPE_CHAR)
                    {
                        if (RxArray[7] == Parameter.ElementCnt)
                        {
                            Parameter.bReadable = false;
                            Parameter.bWritable = false;

                            // Bit 0 of RxArray[8] sets bReadable and bit 1 sets bWritable. With
                            // neither bit set, the parameter stays consistent but has no access.
                            if (((RxArray[8] & 0x01) == 0x01) && ((RxArray[8] & 0x02) == 0x02))
                            {
                                Parameter.bReadable = true;
                                Parameter.bWritable = true;
                            }
                            else if ((RxArray[8] & 0x01) == 0x01)
                            {
                                Parameter.bReadable = true;
                            }
                            else if ((RxArray[8] & 0x02) == 0x02)
                            {
                                Parameter.bWritable = true;
                            }
                            Parameter.bConsistent = true;
                            Parameter.Consistency = Param.ParamConsistency.OK;
                        }
                        else
                        {
                            Parameter.bReadable = false;
                            Parameter.bWritable = false;
                            Parameter.bConsistent = false;
                            Parameter.Consistency = Param.ParamConsistency.TYPE;
                        }
                    }
                    else
                    {
                        Parameter.bReadable = false;
                        Parameter.bWritable = false;
                        Parameter.bConsistent = false;
                        Parameter.Consistency = Param.ParamConsistency.TYPE;
                    }
                    break;
            }
        }
    }
}
