/*
 * Translates between the parameter records in Param and the shared byte frames RxArray and TxArray
 * of FormMain. The ReadParamFromBuffer overloads take a received frame and, depending on the
 * command code, copy its value text, limit, default, name or type information into the parameter
 * passed by ref. The SetParamToBuffer overloads run before a frame is sent. They refuse the
 * command when the parameter has no access, is not consistent, or lacks the needed read or write
 * right. Otherwise they append index and value bytes from TxArray[5] on and add their count to the
 * length byte TxArray[1]. The READ_INFO branch of ReadParamFromBuffer is what sets bConsistent,
 * and every SetParamToBuffer overload refuses an inconsistent parameter for any code but
 * READ_INFO, so the info exchange has to succeed before values, limits or names are requested.
 */
using System;

namespace LDS3000RC
{
    public partial class FormMain
    {        
        #region ReadParamFromBuffer
        /// <summary>
        /// Fills a calibration-history parameter from the frame now in RxArray, choosing the field
        /// by Code. A received value is one text line, not the whole history: the text itself
        /// decides which slot of CalText it lands in. Limits and default come from the single byte
        /// at RxArray[6], and READ_INFO checks the reported type and size against the local
        /// definition. Any code not listed leaves the parameter unchanged.
        /// </summary>
        public static void ReadParamFromBuffer(ref Param.ParamCALHistory  Parameter, CmdCodes  Code)
        {
            switch(Code)
            {
                case CmdCodes.READ_VALUE:
                    {
                        string text;
                        byte   element;

                        // Payload text starts at index 7, and its length is the frame length byte
                        // minus 6. For example, RxArray[1] = 10 gives 4 characters taken from
                        // RxArray[7] through RxArray[10]. A length byte of exactly 6 gives an
                        // empty string.
                        text    = System.Text.Encoding.ASCII.GetString(RxArray, 7, RxArray[1] - 6);               
                        // The slot is found from the content of the text, so the order in which
                        // lines arrive does not matter. Two replies that map to the same index
                        // overwrite each other.
                        element = Param.ParamCALHistory.GetIndexOfCalText(text);

                        // The bound check keeps a returned index outside the array from throwing.
                        // Text whose index is ElementCnt or more is dropped silently, but the
                        // received flag below is still raised.
                        if(element < Parameter.ElementCnt)
                            Parameter.CalText[element] =  text;
                        // The flag is raised only when the caller asked for it through
                        // ReceivedFlagEnable. Otherwise a reply is stored without signalling
                        // anything.
                        if(Parameter.ReceivedFlagEnable)
                            Parameter.ReceivedFlag  =  true;

                        break;
                    }

                case CmdCodes.READ_LOWER_LIMIT:
                    // Convert.ToChar on a byte yields the character whose code equals that byte. A
                    // limit byte of 0x41, for example, becomes 'A'. Only the one byte at index 6
                    // is read.
                    Parameter.Min  =  Convert.ToChar(RxArray[6]);

                    break;
                                        
                case CmdCodes.READ_UPPER_LIMIT:
                    Parameter.Max  =  Convert.ToChar(RxArray[6]);

                    break;
                        
                case CmdCodes.READ_DEFAULT:
                    Parameter.Def  =  Convert.ToChar(RxArray[6]);

                    break;

                case CmdCodes.READ_NAME:
                    // Unlike the other fields, the name is not read from a fixed offset here but
                    // through the shared GetStringFromBuffer helper.
                    Parameter.Name =  GetStringFromBuffer();

                    break;

                case CmdCodes.READ_INFO:
                    // The reply is accepted only when byte 6 reports the char data type and byte 7
                    // reports exactly the element count defined locally. For example, a reply
                    // counting 20 elements for a parameter defined with 16 takes the else branch.
                    if(RxArray[6] == (byte)Param.DataTypes.DATATYPE_CHAR  &&  RxArray[7] == Parameter.ElementCnt)
                    {
                        // Both rights are cleared first, so a right granted by an earlier reply
                        // does not survive a reply that no longer grants it.
                        Parameter.bReadable  =  false;
                        Parameter.bWritable  =  false;

                        // Bit 0 of byte 8 grants reading and bit 1 grants writing. The chain has
                        // the same effect as testing each bit on its own: 0x03 sets both, 0x01
                        // only readable, 0x02 only writable, and 0x00 leaves both false.
                        if((RxArray[8] & 0x01) == 0x01  &&  (RxArray[8] & 0x02) == 0x02)
                        {
                            Parameter.bReadable  =  true;
                            Parameter.bWritable  =  true;
                        }
                        else if((RxArray[8] & 0x01) == 0x01)
                            Parameter.bReadable  =  true;
                        else if((RxArray[8] & 0x02) == 0x02)
                            Parameter.bWritable  =  true;

                        // From here on SetParamToBuffer accepts codes other than READ_INFO for
                        // this parameter.
                        Parameter.bConsistent  =  true;

                        Parameter.Consistency  =  Param.ParamConsistency.OK;
                    }
                    else
                    {
                        Parameter.bReadable    =  false;
                        Parameter.bWritable    =  false;
                        Parameter.bConsistent  =  false;

                        // A type or size mismatch blocks the parameter: with bConsistent false,
                        // SetParamToBuffer refuses every code but READ_INFO until a matching info
                        // reply arrives.
                        Parameter.Consistency  =  Param.ParamConsistency.TYPE;
                    }

                    break;
            }
        }


        /// <summary>
        /// Same handling as the calibration-history overload, except that the slot is chosen with
        /// GetIndexOfTMPText and the text is stored in TMPText.
        /// </summary>
        public static void ReadParamFromBuffer(ref Param.ParamTMPHistory  Parameter, CmdCodes  Code)
        {
            switch (Code)
            {
                case CmdCodes.READ_VALUE:
                    {
                        string text;
                        byte   element;

                        // Same payload layout as the other text replies: length RxArray[1] minus
                        // 6, starting at index 7.
                        text    =  System.Text.Encoding.ASCII.GetString(RxArray, 7, RxArray[1] - 6);
                        element =  Param.ParamTMPHistory.GetIndexOfTMPText(text);

                        // TMPText is written only for an index below ElementCnt. Text that maps
                        // outside that range is discarded, and ReceivedFlag may still be set.
                        if (element < Parameter.ElementCnt)
                            Parameter.TMPText[element] = text;

                        if(Parameter.ReceivedFlagEnable)
                            Parameter.ReceivedFlag  =  true;

                        break;
                    }

                case CmdCodes.READ_LOWER_LIMIT:
                    Parameter.Min  =  Convert.ToChar(RxArray[6]);

                    break;
                                        
                case CmdCodes.READ_UPPER_LIMIT:
                    Parameter.Max  =  Convert.ToChar(RxArray[6]);

                    break;
                        
                case CmdCodes.READ_DEFAULT:
                    Parameter.Def  =  Convert.ToChar(RxArray[6]);

                    break;

                case CmdCodes.READ_NAME:
                    Parameter.Name =  GetStringFromBuffer();

                    break;

                case CmdCodes.READ_INFO:
                    // The same type and size check as the other overloads, compared against this
                    // history's own ElementCnt.
                    if(RxArray[6] == (byte)Param.DataTypes.DATATYPE_CHAR  &&  RxArray[7] == Parameter.ElementCnt)
                    {
                        Parameter.bReadable  =  false;
                        Parameter.bWritable  =  false;

                        if((RxArray[8] & 0x01) == 0x01  &&  (RxArray[8] & 0x02) == 0x02)
                        {
                            Parameter.bReadable  =  true;
                            Parameter.bWritable  =  true;
                        }
                        else if((RxArray[8] & 0x01) == 0x01)
                            Parameter.bReadable  =  true;
                        else if((RxArray[8] & 0x02) == 0x02)
                            Parameter.bWritable  =  true;

                        Parameter.bConsistent  =  true;

                        Parameter.Consistency  =  Param.ParamConsistency.OK;
                    }
                    else
                    {
                        Parameter.bReadable    =  false;
                        Parameter.bWritable    =  false;
                        Parameter.bConsistent  =  false;

                        Parameter.Consistency  =  Param.ParamConsistency.TYPE;
                    }

                    break;
            }
        }


        /// <summary>
        /// Same handling again for the maintenance history, with GetIndexOfMaintenanceText choosing
        /// the slot in MaintenanceText.
        /// </summary>
        public static void ReadParamFromBuffer(ref Param.ParamMaintenanceHistory  Parameter, CmdCodes  Code)
        {
            switch (Code)
            {
                case CmdCodes.READ_VALUE:
                    {
                        string text;
                        byte   element;

                        // Each reply carries one maintenance line. Repeated READ_VALUE replies
                        // fill the array one slot at a time.
                        text    =  System.Text.Encoding.ASCII.GetString(RxArray, 7, RxArray[1] - 6);
                        element =  Param.ParamMaintenanceHistory.GetIndexOfMaintenanceText(text);

                        // Out-of-range indices are dropped here, exactly as for the other
                        // histories.
                        if (element < Parameter.ElementCnt)
                            Parameter.MaintenanceText[element] = text;

                        if(Parameter.ReceivedFlagEnable)
                            Parameter.ReceivedFlag  =  true;

                        break;
                    }

                case CmdCodes.READ_LOWER_LIMIT:
                    Parameter.Min  =  Convert.ToChar(RxArray[6]);

                    break;
                                        
                case CmdCodes.READ_UPPER_LIMIT:
                    Parameter.Max  =  Convert.ToChar(RxArray[6]);

                    break;
                        
                case CmdCodes.READ_DEFAULT:
                    Parameter.Def  =  Convert.ToChar(RxArray[6]);

                    break;

                case CmdCodes.READ_NAME:
                    Parameter.Name =  GetStringFromBuffer();

                    break;

                case CmdCodes.READ_INFO:
                    // Bytes 6, 7 and 8 of the reply carry type, element count and access bits, as
                    // in the overloads above.
                    if(RxArray[6] == (byte)Param.DataTypes.DATATYPE_CHAR  &&  RxArray[7] == Parameter.ElementCnt)
                    {
                        Parameter.bReadable  =  false;
                        Parameter.bWritable  =  false;

                        if((RxArray[8] & 0x01) == 0x01  &&  (RxArray[8] & 0x02) == 0x02)
                        {
                            Parameter.bReadable  =  true;
                            Parameter.bWritable  =  true;
                        }
                        else if((RxArray[8] & 0x01) == 0x01)
                            Parameter.bReadable  =  true;
                        else if((RxArray[8] & 0x02) == 0x02)
                            Parameter.bWritable  =  true;

                        Parameter.bConsistent  =  true;

                        Parameter.Consistency  =  Param.ParamConsistency.OK;
                    }
                    else
                    {
                        Parameter.bReadable    =  false;
                        Parameter.bWritable    =  false;
                        Parameter.bConsistent  =  false;

                        Parameter.Consistency  =  Param.ParamConsistency.TYPE;
                    }

                    break;
            }
        }


        /// <summary>
        /// Handles a plain text parameter: the whole payload replaces Text in one piece, with no
        /// index lookup and no array.
        /// </summary>
        public static void ReadParamFromBuffer(ref Param.ParamText  Parameter, CmdCodes  Code)
        {
            switch(Code)
            {
                case CmdCodes.READ_VALUE:
                    // The previous Text is overwritten even when the new payload is shorter or
                    // empty.
                    Parameter.Text  =  System.Text.Encoding.ASCII.GetString(RxArray, 7, RxArray[1] - 6);

                    if(Parameter.ReceivedFlagEnable)
                        Parameter.ReceivedFlag  =  true;

                    break;

                case CmdCodes.READ_LOWER_LIMIT:
                    Parameter.Min  =  Convert.ToChar(RxArray[6]);

                    break;
                                        
                case CmdCodes.READ_UPPER_LIMIT:
                    Parameter.Max  =  Convert.ToChar(RxArray[6]);

                    break;
                        
                case CmdCodes.READ_DEFAULT:
                    Parameter.Def  =  Convert.ToChar(RxArray[6]);

                    break;
                        
                case CmdCodes.READ_NAME:
                    Parameter.Name =  GetStringFromBuffer();

                    break;
                        
                case CmdCodes.READ_INFO:
                    // ElementCnt here is the expected text length in characters, so a reply
                    // reporting a different length is flagged with TYPE.
                    if(RxArray[6] == (byte)Param.DataTypes.DATATYPE_CHAR  &&  RxArray[7] == Parameter.ElementCnt)
                    {
                        Parameter.bReadable  =  false;
                        Parameter.bWritable  =  false;

                        if((RxArray[8] & 0x01) == 0x01  &&  (RxArray[8] & 0x02) == 0x02)
                        {
                            Parameter.bReadable  =  true;
                            Parameter.bWritable  =  true;
                        }
                        else if((RxArray[8] & 0x01) == 0x01)
                            Parameter.bReadable  =  true;
                        else if((RxArray[8] & 0x02) == 0x02)
                            Parameter.bWritable  =  true;

                        Parameter.bConsistent  =  true;

                        Parameter.Consistency  =  Param.ParamConsistency.OK;
                    }
                    else
                    {
                        Parameter.bReadable    =  false;
                        Parameter.bWritable    =  false;
                        Parameter.bConsistent  =  false;

                        Parameter.Consistency  =  Param.ParamConsistency.TYPE;
                    }

                    break;
            }
        }
        #endregion


        #region SetParamToBuffer
        /// <summary>
        /// Check for a parameter with no typed payload. It never touches TxArray and only decides
        /// whether the command may be sent at all.
        /// </summary>
        public static bool SetParamToBuffer(ref Param.Parameter  Parameter, CmdCodes  Code)
        {
            // Parametertyp ist nicht Beschreibbar
            if(Parameter.AccessRW == Param.ParamAccess.NO_PARAM_ACCESS)
                return  false;

            // Paramter ist nicht konsistent, abbrechen
            if(Code != CmdCodes.READ_INFO  &&  !Parameter.bConsistent)
                return  false;

            // Only WRITE_VALUE has an extra condition for this type. Reads, limits, name and info
            // need nothing beyond the two checks above.
            switch(Code)
            {
                case CmdCodes.WRITE_VALUE:
                    if(!Parameter.bWritable)
                        return  false;
                    
                    break;

                // These codes, and any code not listed, send no data bytes, so the command goes
                // out with the header alone.
                case CmdCodes.READ_VALUE:
                case CmdCodes.READ_LOWER_LIMIT:
                case CmdCodes.READ_DEFAULT:
                case CmdCodes.READ_NAME:
                case CmdCodes.READ_INFO:
                default:
                    break;
            }

            // true means the caller may send the frame. Every refusal above returns before this
            // point.
            return  true;
        }


        /// <summary>
        /// Prepares a frame for an unsigned 8-bit parameter. A scalar value goes at TxArray[5]. An
        /// array carries an index byte at TxArray[5] and the data from TxArray[6] on. TxArray[1]
        /// grows by the number of bytes added, so the caller must have filled the header and set
        /// the base length beforehand.
        /// </summary>
        public static bool SetParamToBuffer(ref Param.ParamUInt8  Parameter, CmdCodes  Code)
        {
            int i;

            // Parametertyp ist nicht Beschreibbar
            if (Parameter.AccessRW == Param.ParamAccess.NO_PARAM_ACCESS)
                return false;

            // Paramter ist nicht konsistent, abbrechen
            if (Code != CmdCodes.READ_INFO  &&  !Parameter.bConsistent)
                return false;

            // Limit, default, name and info codes fall through without data. Only READ_VALUE and
            // WRITE_VALUE change TxArray.
            switch (Code)
            {
                case CmdCodes.READ_VALUE:
                    // A value read is refused when the last READ_INFO did not grant the read bit.
                    if(!Parameter.bReadable)
                        return  false;

                    // Array-Parameter
                    if(Parameter.ElementCnt > 1)
                    {
                        // 0xFF in the index byte requests every element at once. A scalar read
                        // sends no index byte, so its frame stays one byte shorter.
                        TxArray[5] =  0xFF;
                        TxArray[1]++;
                    }
                    
                    break;

                case CmdCodes.WRITE_VALUE:
                    // A write is refused unless the info reply set bit 1 of the access byte.
                    if(!Parameter.bWritable)
                        return  false;

                    // Array-Parameter
                    if(Parameter.ElementCnt > 1)
                    {
                        // Einzelnen Parameter ändern
                        if(Parameter.WriteElement < Parameter.ElementCnt)
                        {
                            // Single-element write: index, then one value byte, so the length
                            // grows by 2. For example, WriteElement 3 with ValSet[3] = 7 gives
                            // TxArray[5] = 3 and TxArray[6] = 7.
                            TxArray[5] =  Parameter.WriteElement;
                            TxArray[6] =  Parameter.ValSet[Parameter.WriteElement];
                            TxArray[1] +=  2;
                        }

                        // Alle Parameter ändern
                        else if(Parameter.WriteElement == 0xFF)
                        {
                            // 0xFF as WriteElement selects writing the whole array. Any other
                            // index at or above ElementCnt matches neither branch, so nothing is
                            // appended and the method still returns true.
                            TxArray[5]  =  Parameter.WriteElement;
                            TxArray[1] +=  1;

                            // One byte per element follows the 0xFF marker. With ElementCnt 4 the
                            // values occupy TxArray[6..9] and TxArray[1] grows by 5 in total.
                            for(i=0; i<Parameter.ElementCnt; i++)
                            {
                                TxArray[6+i] =  Parameter.ValSet[i];
                                TxArray[1] +=  1;
                            }
                        }
                    }
                    else
                    {
                        // A scalar has no index byte, so its single value byte sits directly at
                        // TxArray[5].
                        TxArray[5] =  Parameter.ValSet[0];
                        TxArray[1] +=  1;
                    }

                    break;

                // No payload is needed for these requests; returning true lets the header-only
                // frame go out.
                case CmdCodes.READ_LOWER_LIMIT:
                    break;

                case CmdCodes.READ_UPPER_LIMIT:
                    break;
                        
                case CmdCodes.READ_DEFAULT:
                    break;
                        
                case CmdCodes.READ_NAME:
                    break;

                case CmdCodes.READ_INFO:
                    break;
            }

            return  true;
        }
                
        
        /// <summary>
        /// Unsigned 16-bit variant of the same layout, with two bytes per value. The shared
        /// ArrayData2 buffer holds the converted bytes and is overwritten on each conversion.
        /// </summary>
        public static bool SetParamToBuffer(ref Param.ParamUInt16  Parameter, CmdCodes  Code)
        {
            int i;

            // Parametertyp ist nicht Beschreibbar
            if(Parameter.AccessRW == Param.ParamAccess.NO_PARAM_ACCESS)
                return  false;

            // Paramter ist nicht konsistent, abbrechen
            if(Code != CmdCodes.READ_INFO  &&  !Parameter.bConsistent)
                return  false;

            switch(Code)
            {
                case CmdCodes.READ_VALUE:
                    // Unreadable parameters are refused before anything is written to TxArray.
                    if(!Parameter.bReadable)
                        return  false;
                    
                    // Array-Parameter
                    if(Parameter.ElementCnt > 1)
                    {
                        TxArray[5] =  0xFF;
                        TxArray[1]++;
                    }

                    break;

                case CmdCodes.WRITE_VALUE:
                    if(!Parameter.bWritable)
                        return  false;

                    // Array-Parameter
                    if(Parameter.ElementCnt > 1)
                    {
                        // Einzelnen Parameter ändern
                        if(Parameter.WriteElement < Parameter.ElementCnt)
                        {
                            // BitConverter.GetBytes returns the bytes in host order. Writing index
                            // 1 before index 0 reverses them, which on a little-endian host puts
                            // the high byte first: 0x1234 becomes 0x12, 0x34.
                            ArrayData2 =  BitConverter.GetBytes(Parameter.ValSet[Parameter.WriteElement]);

                            TxArray[5] =  Parameter.WriteElement;
                            TxArray[6] =  ArrayData2[1];
                            TxArray[7] =  ArrayData2[0];
                            // Three bytes were added: one index byte and two value bytes.
                            TxArray[1] +=  3;
                        }

                        // Alle Parameter ändern
                        else if(Parameter.WriteElement == 0xFF)
                        {
                            // Bulk write: the 0xFF marker counts one byte, and each element then
                            // adds two.
                            TxArray[5]  =  Parameter.WriteElement;
                            TxArray[1] +=  1;

                            // Element i lands at TxArray[6 + 2i] and TxArray[7 + 2i]. With
                            // ElementCnt 3 the data ends at TxArray[11] and the length byte has
                            // grown by 7.
                            for(i=0; i<Parameter.ElementCnt; i++)
                            {
                                ArrayData2 =  BitConverter.GetBytes(Parameter.ValSet[i]);
                                TxArray[6+(i*2)] =  ArrayData2[1];
                                TxArray[7+(i*2)] =  ArrayData2[0];
                                TxArray[1] +=  2;
                            }
                        }
                    }
                    else
                    {
                        // A scalar 16-bit value takes TxArray[5] and TxArray[6], high byte first
                        // on a little-endian host.
                        ArrayData2 =  BitConverter.GetBytes(Parameter.ValSet[0]);

                        TxArray[5] =  ArrayData2[1];
                        TxArray[6] =  ArrayData2[0];
                        TxArray[1] +=  2;
                    }

                    break;

                case CmdCodes.READ_LOWER_LIMIT:
                    break;

                case CmdCodes.READ_UPPER_LIMIT:
                    break;
                        
                case CmdCodes.READ_DEFAULT:
                    break;
                        
                case CmdCodes.READ_NAME:
                    break;

                case CmdCodes.READ_INFO:
                    break;
            }

            return  true;
        }
                
        
        /// <summary>
        /// Unsigned 32-bit variant with four bytes per value, converted through the shared
        /// ArrayData4 buffer.
        /// </summary>
        public static bool SetParamToBuffer(ref Param.ParamUInt32  Parameter, CmdCodes  Code)
        {
            int  i;

            // Parametertyp ist nicht Beschreibbar
            if(Parameter.AccessRW == Param.ParamAccess.NO_PARAM_ACCESS)
                return  false;

            // Paramter ist nicht konsistent, abbrechen
            if(Code != CmdCodes.READ_INFO  &&  !Parameter.bConsistent)
                return  false;

            switch(Code)
            {
                case CmdCodes.READ_VALUE:
                    if(!Parameter.bReadable)
                        return  false;
                    
                    // Array-Parameter
                    if(Parameter.ElementCnt > 1)
                    {
                        TxArray[5] =  0xFF;
                        TxArray[1]++;
                    }

                    break;

                case CmdCodes.WRITE_VALUE:
                    if(!Parameter.bWritable)
                        return  false;

                    // Array-Parameter
                    if(Parameter.ElementCnt > 1)
                    {
                        // Einzelnen Parameter ändern
                        if(Parameter.WriteElement < Parameter.ElementCnt)
                        {
                            // Bytes are copied from index 3 down to 0, reversing host order. On a
                            // little-endian host 0x01020304 is sent as 01 02 03 04 in
                            // TxArray[6..9].
                            ArrayData4 =  BitConverter.GetBytes(Parameter.ValSet[Parameter.WriteElement]);

                            TxArray[5] =  Parameter.WriteElement;
                            TxArray[6] =  ArrayData4[3];
                            TxArray[7] =  ArrayData4[2];
                            TxArray[8] =  ArrayData4[1];
                            TxArray[9] =  ArrayData4[0];
                            // Five bytes were added: one index byte and four value bytes.
                            TxArray[1] +=  5;
                        }

                        // Alle Parameter ändern
                        else if(Parameter.WriteElement == 0xFF)
                        {
                            TxArray[5]  =  Parameter.WriteElement;
                            TxArray[1] +=  1;

                            // Element i occupies TxArray[6 + 4i] to TxArray[9 + 4i]. Two elements
                            // fill TxArray[6..13] and add 1 + 8 = 9 to the length byte.
                            for(i=0; i<Parameter.ElementCnt; i++)
                            {
                                ArrayData4 =  BitConverter.GetBytes(Parameter.ValSet[i]);

                                TxArray[6+(i*4)] =  ArrayData4[3];
                                TxArray[7+(i*4)] =  ArrayData4[2];
                                TxArray[8+(i*4)] =  ArrayData4[1];
                                TxArray[9+(i*4)] =  ArrayData4[0];
                                TxArray[1] +=  4;
                            }
                        }
                    }
                    else
                    {
                        // A scalar 32-bit value takes TxArray[5..8] and grows the length by 4.
                        ArrayData4 =  BitConverter.GetBytes(Parameter.ValSet[0]);

                        TxArray[5] =  ArrayData4[3];
                        TxArray[6] =  ArrayData4[2];
                        TxArray[7] =  ArrayData4[1];
                        TxArray[8] =  ArrayData4[0];
                        TxArray[1] +=  4;
                    }

                    break;

                case CmdCodes.READ_LOWER_LIMIT:
                    break;

                case CmdCodes.READ_UPPER_LIMIT:
                    break;
                        
                case CmdCodes.READ_DEFAULT:
                    break;
                        
                case CmdCodes.READ_NAME:
                    break;

                case CmdCodes.READ_INFO:
                    break;
            }

            return  true;
        }


        /// <summary>
        /// Float variant. The value travels as its four IEEE 754 bytes, ordered exactly like the
        /// 32-bit integers.
        /// </summary>
        public static bool SetParamToBuffer(ref Param.ParamFloat  Parameter, CmdCodes  Code)
        {
            int  i;

            // Parametertyp ist nicht Beschreibbar
            if(Parameter.AccessRW == Param.ParamAccess.NO_PARAM_ACCESS)
                return  false;

            // Paramter ist nicht konsistent, abbrechen
            if(Code != CmdCodes.READ_INFO  &&  !Parameter.bConsistent)
                return  false;

            switch(Code)
            {
                case CmdCodes.READ_VALUE:
                    if(!Parameter.bReadable)
                        return  false;
                    
                    // Array-Parameter
                    if(Parameter.ElementCnt > 1)
                    {
                        TxArray[5] =  0xFF;
                        TxArray[1]++;
                    }

                    break;

                case CmdCodes.WRITE_VALUE:
                    if(!Parameter.bWritable)
                        return  false;

                    // Array-Parameter
                    if(Parameter.ElementCnt > 1)
                    {
                        // Einzelnen Parameter ändern
                        if(Parameter.WriteElement < Parameter.ElementCnt)
                        {
                            // GetBytes on a float yields its IEEE 754 single-precision bytes, so
                            // 1.0f, whose bits are 0x3F800000, goes out as 3F 80 00 00 on a
                            // little-endian host.
                            ArrayData4 =  BitConverter.GetBytes(Parameter.ValSet[Parameter.WriteElement]);

                            TxArray[5] =  Parameter.WriteElement;
                            TxArray[6] =  ArrayData4[3];
                            TxArray[7] =  ArrayData4[2];
                            TxArray[8] =  ArrayData4[1];
                            TxArray[9] =  ArrayData4[0];
                            TxArray[1] +=  5;
                        }

                        // Alle Parameter ändern
                        else if(Parameter.WriteElement == 0xFF)
                        {
                            TxArray[5]  =  Parameter.WriteElement;
                            TxArray[1] +=  1;

                            for(i=0; i<Parameter.ElementCnt; i++)
                            {
                                // Each element is reconverted into the shared ArrayData4 before
                                // its four bytes are copied, so the buffer holds only the last
                                // element afterwards.
                                ArrayData4 =  BitConverter.GetBytes(Parameter.ValSet[i]);

                                TxArray[6+(i*4)] =  ArrayData4[3];
                                TxArray[7+(i*4)] =  ArrayData4[2];
                                TxArray[8+(i*4)] =  ArrayData4[1];
                                TxArray[9+(i*4)] =  ArrayData4[0];
                                TxArray[1] +=  4;
                            }
                        }
                    }
                    else
                    {
                        // Scalar float: four bytes at TxArray[5..8], length plus 4.
                        ArrayData4 =  BitConverter.GetBytes(Parameter.ValSet[0]);

                        TxArray[5] =  ArrayData4[3];
                        TxArray[6] =  ArrayData4[2];
                        TxArray[7] =  ArrayData4[1];
                        TxArray[8] =  ArrayData4[0];
                        TxArray[1] +=  4;
                    }

                    break;

                case CmdCodes.READ_LOWER_LIMIT:
                    break;

                case CmdCodes.READ_UPPER_LIMIT:
                    break;
                        
                case CmdCodes.READ_DEFAULT:
                    break;
                        
                case CmdCodes.READ_NAME:
                    break;

                case CmdCodes.READ_INFO:
                    break;
            }
                        
            return  true;
        }


        /// <summary>
        /// Character-string variant. ValSet is a string and each character is sent as one byte.
        /// Convert.ToByte throws an OverflowException for any character whose code is above 255.
        /// </summary>
        public static bool SetParamToBuffer(ref Param.ParamChar  Parameter, CmdCodes  Code)
        {
            int i, n;
            string text;

            // Parametertyp ist nicht Beschreibbar
            if(Parameter.AccessRW == Param.ParamAccess.NO_PARAM_ACCESS)
                return  false;

            // Paramter ist nicht konsistent, abbrechen
            if(Code != CmdCodes.READ_INFO  &&  !Parameter.bConsistent)
                return  false;

            switch(Code)
            {
                case CmdCodes.READ_VALUE:
                    // The read request for a string is refused when the read bit is missing, just
                    // as for the numeric types.
                    if(!Parameter.bReadable)
                        return  false;
                    
                    // Array-Parameter
                    if(Parameter.ElementCnt > 1)
                    {
                        TxArray[5] =  0xFF;
                        TxArray[1]++;
                    }

                    break;

                case CmdCodes.WRITE_VALUE:
                    if(!Parameter.bWritable)
                        return  false;

                    // Array-Parameter
                    if(Parameter.ElementCnt > 1)
                    {
                        // Einzelnen Parameter ändern
                        if(Parameter.WriteElement < Parameter.ValSet.Length)
                        {
                            // For a single character the index is bounded by the length of ValSet,
                            // not by ElementCnt. An index between the two therefore matches
                            // neither branch and nothing is appended.
                            TxArray[5] =  Parameter.WriteElement;
                            TxArray[6] =  Convert.ToByte(Parameter.ValSet[Parameter.WriteElement]);
                            TxArray[1] +=  2;
                        }
                        // Alle Parameter ändern
                        else if(Parameter.WriteElement == 0xFF)
                        {
                            // Sending the whole string: the 0xFF marker first, then exactly
                            // ElementCnt character bytes.
                            TxArray[5]  =  Parameter.WriteElement;
                            TxArray[1] +=  1;

                            // The number of bytes sent comes from ElementCnt, not from the string,
                            // so a longer ValSet is truncated to its first n characters.
                            n     =  Parameter.ElementCnt;
                            text  =  Parameter.ValSet;

                            // Falls die Länge des Parameters kürzer ist, auf die gewünschte Länge mit Leerzeichen auffüllen
                            if(text.Length < n)
                                text  =  text.PadRight(n, ' ');

                            // For example, ElementCnt 5 and ValSet "AB" become "AB   ", and
                            // TxArray[6..10] receive 0x41, 0x42 and three 0x20 bytes.
                            for(i=0; i<n; i++)
                            {
                                TxArray[6+i] =  Convert.ToByte(text[i]);
                                TxArray[1]++;
                            }
                        }
                    }
                    else
                    {
                        // Falls die Länge des Parameters > 0 ist, ein Daten-Byte hinzufügen
                        if(Parameter.ValSet.Length > 0)
                        {
                            // A scalar string parameter sends only its first character. An empty
                            // ValSet returns false so that no frame goes out without data.
                            TxArray[5] =  Convert.ToByte(Parameter.ValSet[0]);
                            TxArray[1]++;
                        }
                        else
                            return false;
                    }

                    break;

                case CmdCodes.READ_LOWER_LIMIT:
                    break;

                case CmdCodes.READ_UPPER_LIMIT:
                    break;
                        
                case CmdCodes.READ_DEFAULT:
                    break;
                        
                case CmdCodes.READ_NAME:
                    break;

                case CmdCodes.READ_INFO:
                    break;
            }
            
            return  true;
        }


        /// <summary>
        /// Grouped 8-bit measurement parameter, encoded byte for byte like ParamUInt8: optional
        /// index, then one byte per value.
        /// </summary>
        public static bool SetParamToBuffer(ref Param.ParamGroupMeasureUInt8  Parameter, CmdCodes  Code)
        {
            int i;

            // Parametertyp ist nicht Beschreibbar
            if(Parameter.AccessRW == Param.ParamAccess.NO_PARAM_ACCESS)
                return  false;

            // Paramter ist nicht konsistent, abbrechen
            if(Code != CmdCodes.READ_INFO  &&  !Parameter.bConsistent)
                return  false;

            switch(Code)
            {
                case CmdCodes.READ_VALUE:
                    if(!Parameter.bReadable)
                        return  false;
                    
                    // Array-Parameter
                    if(Parameter.ElementCnt > 1)
                    {
                        // Read of all grouped values at once, marked by 0xFF.
                        TxArray[5] =  0xFF;
                        TxArray[1] +=  1;
                    }
                    
                    break;

                case CmdCodes.WRITE_VALUE:
                    if(!Parameter.bWritable)
                        return  false;

                    // Array-Parameter
                    if(Parameter.ElementCnt > 1)
                    {
                        // Einzelnen Parameter ändern
                        if(Parameter.WriteElement < Parameter.ElementCnt)
                        {
                            // Single group member: index byte and value byte, two bytes added.
                            TxArray[5] =  Parameter.WriteElement;
                            TxArray[6] =  Parameter.ValSet[Parameter.WriteElement];
                            TxArray[1] +=  2;
                        }
                        // Alle Parameter ändern
                        else if(Parameter.WriteElement == 0xFF)
                        {
                            TxArray[5]  =  Parameter.WriteElement;
                            TxArray[1] +=  1;

                            // Each member follows the 0xFF marker in order, one byte apiece, from
                            // TxArray[6] on.
                            for(i=0; i<Parameter.ElementCnt; i++)
                            {
                                TxArray[6+i] =  Parameter.ValSet[i];
                                TxArray[1] +=  1;
                            }
                        }
                    }
                    else
                    {
                        // Without an array the single value sits at TxArray[5].
                        TxArray[5] =  Parameter.ValSet[0];
                        TxArray[1] +=  1;
                    }

                    break;

                case CmdCodes.READ_LOWER_LIMIT:
                    break;

                case CmdCodes.READ_UPPER_LIMIT:
                    break;
                        
                case CmdCodes.READ_DEFAULT:
                    break;
                        
                case CmdCodes.READ_NAME:
                    break;

                case CmdCodes.READ_INFO:
                    break;
            }

            return  true;
        }


        /// <summary>
        /// Error-text parameter. It can only be read, and a read request carries the 0xFF marker
        /// followed by ValSet as two bytes.
        /// </summary>
        public static bool SetParamToBuffer(ref Param.ParamErrText  Parameter, CmdCodes  Code)
        {
            // Parametertyp ist nicht Beschreibbar
            if(Parameter.AccessRW == Param.ParamAccess.NO_PARAM_ACCESS)
                return  false;

            // Paramter ist nicht konsistent, abbrechen
            if(Code != CmdCodes.READ_INFO  &&  !Parameter.bConsistent)
                return  false;

            switch(Code)
            {
                case CmdCodes.READ_VALUE:
                    if(!Parameter.bReadable)
                        return  false;

                    // Unlike the array types, the 0xFF marker is always sent here, whatever
                    // ElementCnt is.
                    TxArray[5]  =  0xFF;
                    TxArray[1]++;

                    // Only bytes 1 and 0 of the converted ValSet are sent, in that order. With the
                    // marker the frame grows by 3 bytes in total.
                    ArrayData2 =  BitConverter.GetBytes(Parameter.ValSet);
                    TxArray[6] =  ArrayData2[1];
                    TxArray[7] =  ArrayData2[0];
                    TxArray[1] +=  2;

                    break;

                // Writing is always refused here, even when the info reply set the write bit.
                case CmdCodes.WRITE_VALUE:
                    // Parameter ist nicht beschreibbar
                    // Zugriff auf die Befehle darf erfolgen, wird aber von den entsprechenden SetParamZuBuffer()-Funktionen abgewiesen
                    return false;

                case CmdCodes.READ_LOWER_LIMIT:
                    break;

                case CmdCodes.READ_UPPER_LIMIT:
                    break;
                        
                case CmdCodes.READ_DEFAULT:
                    break;
                        
                case CmdCodes.READ_NAME:
                    break;

                case CmdCodes.READ_INFO:
                    break;
            }
            
            return  true;
        }


        /// <summary>
        /// Signed 8-bit variant. Values are cast to byte, so the two's-complement pattern is sent:
        /// -1 goes out as 0xFF and -128 as 0x80.
        /// </summary>
        public static bool SetParamToBuffer(ref Param.ParamSInt8  Parameter, CmdCodes  Code)
        {
            int i;

            // Parametertyp ist nicht Beschreibbar
            if(Parameter.AccessRW == Param.ParamAccess.NO_PARAM_ACCESS)
                return  false;

            // Paramter ist nicht konsistent, abbrechen
            if(Code != CmdCodes.READ_INFO  &&  !Parameter.bConsistent)
                return  false;

            switch(Code)
            {
                case CmdCodes.READ_VALUE:
                    if(!Parameter.bReadable)
                        return  false;
                        
                    // Array-Parameter
                    if(Parameter.ElementCnt > 1)
                    {
                        TxArray[5] =  0xFF;
                        TxArray[1]++;
                    }
                    
                    break;

                case CmdCodes.WRITE_VALUE:
                    if(!Parameter.bWritable)
                        return  false;

                    // Array-Parameter
                    if(Parameter.ElementCnt > 1)
                    {
                        // Einzelnen Parameter ändern
                        if(Parameter.WriteElement < Parameter.ElementCnt)
                        {
                            TxArray[5] =  Parameter.WriteElement;
                            // The cast keeps the bit pattern; nothing is clamped. A stored -5
                            // becomes 0xFB.
                            TxArray[6] =  (byte)Parameter.ValSet[Parameter.WriteElement];
                            TxArray[1] +=  2;
                        }
                        // Alle Parameter ändern
                        else if(Parameter.WriteElement == 0xFF)
                        {
                            TxArray[5]  =  Parameter.WriteElement;
                            TxArray[1] +=  1;

                            // One cast byte per element after the marker. ElementCnt 3 fills
                            // TxArray[6..8] and adds 4 to the length.
                            for(i=0; i<Parameter.ElementCnt; i++)
                            {
                                TxArray[6+i] =  (byte)Parameter.ValSet[i];
                                TxArray[1] +=  1;
                            }
                        }
                    }
                    else
                    {
                        // Scalar signed byte at TxArray[5], length plus 1.
                        TxArray[5] =  (byte)Parameter.ValSet[0];
                        TxArray[1] +=  1;
                    }

                    break;

                case CmdCodes.READ_LOWER_LIMIT:
                    break;

                case CmdCodes.READ_UPPER_LIMIT:
                    break;
                        
                case CmdCodes.READ_DEFAULT:
                    break;
                        
                case CmdCodes.READ_NAME:
                    break;

                case CmdCodes.READ_INFO:
                    break;
            }

            return true;
        }
                

        /// <summary>
        /// Signed 16-bit variant. GetBytes gives the two's-complement bytes, so -2 is sent as FF FE
        /// on a little-endian host.
        /// </summary>
        public static bool SetParamToBuffer(ref Param.ParamSInt16  Parameter, CmdCodes  Code)
        {
            int  i;

            // Parametertyp ist nicht Beschreibbar
            if(Parameter.AccessRW == Param.ParamAccess.NO_PARAM_ACCESS)
                return  false;

            // Paramter ist nicht konsistent, abbrechen
            if(Code != CmdCodes.READ_INFO  &&  !Parameter.bConsistent)
                return  false;

            switch(Code)
            {
                case CmdCodes.READ_VALUE:
                    if(!Parameter.bReadable)
                        return  false;
                    
                    // Array-Parameter
                    if(Parameter.ElementCnt > 1)
                    {
                        TxArray[5] =  0xFF;
                        TxArray[1]++;
                    }

                    break;

                case CmdCodes.WRITE_VALUE:
                    if(!Parameter.bWritable)
                        return  false;

                    // Array-Parameter
                    if(Parameter.ElementCnt > 1)
                    {
                        // Einzelnen Parameter ändern
                        if(Parameter.WriteElement < Parameter.ElementCnt)
                        {
                            // Converts the chosen element and writes index, high byte and low byte
                            // at TxArray[5..7].
                            ArrayData2 =  BitConverter.GetBytes(Parameter.ValSet[Parameter.WriteElement]);

                            TxArray[5] =  Parameter.WriteElement;
                            TxArray[6] =  ArrayData2[1];
                            TxArray[7] =  ArrayData2[0];
                            TxArray[1] +=  3;
                        }

                        // Alle Parameter ändern
                        else if(Parameter.WriteElement == 0xFF)
                        {
                            TxArray[5]  =  Parameter.WriteElement;
                            TxArray[1] +=  1;

                            // Same stride of two bytes per element as the unsigned 16-bit loop.
                            for(i=0; i<Parameter.ElementCnt; i++)
                            {
                                ArrayData2 =  BitConverter.GetBytes(Parameter.ValSet[i]);
                                TxArray[6+(i*2)] =  ArrayData2[1];
                                TxArray[7+(i*2)] =  ArrayData2[0];
                                TxArray[1] +=  2;
                            }
                        }
                    }
                    else
                    {
                        // Scalar signed 16-bit value at TxArray[5..6].
                        ArrayData2 =  BitConverter.GetBytes(Parameter.ValSet[0]);

                        TxArray[5] =  ArrayData2[1];
                        TxArray[6] =  ArrayData2[0];
                        TxArray[1] +=  2;
                    }

                    break;

                case CmdCodes.READ_LOWER_LIMIT:
                    break;

                case CmdCodes.READ_UPPER_LIMIT:
                    break;
                        
                case CmdCodes.READ_DEFAULT:
                    break;
                        
                case CmdCodes.READ_NAME:
                    break;

                case CmdCodes.READ_INFO:
                    break;
            }

            return  true;
        }
                
        
        /// <summary>
        /// Signed 32-bit variant. Four two's-complement bytes per value, reversed from host order
        /// as for the unsigned type.
        /// </summary>
        public static bool SetParamToBuffer(ref Param.ParamSInt32  Parameter, CmdCodes  Code)
        {
            int  i;

            // Parametertyp ist nicht Beschreibbar
            if(Parameter.AccessRW == Param.ParamAccess.NO_PARAM_ACCESS)
                return  false;

            // Paramter ist nicht konsistent, abbrechen
            if(Code != CmdCodes.READ_INFO  &&  !Parameter.bConsistent)
                return  false;

            switch(Code)
            {
                case CmdCodes.READ_VALUE:
                    if(!Parameter.bReadable)
                        return  false;
                    
                    // Array-Parameter
                    if(Parameter.ElementCnt > 1)
                    {
                        TxArray[5] =  0xFF;
                        TxArray[1]++;
                    }

                    break;

                case CmdCodes.WRITE_VALUE:
                    if(!Parameter.bWritable)
                        return  false;

                    // Array-Parameter
                    if(Parameter.ElementCnt > 1)
                    {
                        // Einzelnen Parameter ändern
                        if(Parameter.WriteElement < Parameter.ElementCnt)
                        {
                            // With WriteElement 1 and ValSet[1] = -1, TxArray[5..9] becomes 01 FF
                            // FF FF FF and the length byte grows by 5.
                            ArrayData4 =  BitConverter.GetBytes(Parameter.ValSet[Parameter.WriteElement]);

                            TxArray[5] =  Parameter.WriteElement;
                            TxArray[6] =  ArrayData4[3];
                            TxArray[7] =  ArrayData4[2];
                            TxArray[8] =  ArrayData4[1];
                            TxArray[9] =  ArrayData4[0];
                            TxArray[1] +=  5;
                        }

                        // Alle Parameter ändern
                        else if(Parameter.WriteElement == 0xFF)
                        {
                            TxArray[5]  =  Parameter.WriteElement;
                            TxArray[1] +=  1;

                            for(i=0; i<Parameter.ElementCnt; i++)
                            {
                                // Element i lands at TxArray[6 + 4i] to TxArray[9 + 4i], and the
                                // length grows by 4 for each.
                                ArrayData4 =  BitConverter.GetBytes(Parameter.ValSet[i]);

                                TxArray[6+(i*4)] =  ArrayData4[3];
                                TxArray[7+(i*4)] =  ArrayData4[2];
                                TxArray[8+(i*4)] =  ArrayData4[1];
                                TxArray[9+(i*4)] =  ArrayData4[0];
                                TxArray[1] +=  4;
                            }
                        }
                    }
                    else
                    {
                        // Scalar signed 32-bit value at TxArray[5..8].
                        ArrayData4 =  BitConverter.GetBytes(Parameter.ValSet[0]);

                        TxArray[5] =  ArrayData4[3];
                        TxArray[6] =  ArrayData4[2];
                        TxArray[7] =  ArrayData4[1];
                        TxArray[8] =  ArrayData4[0];
                        TxArray[1] +=  4;
                    }

                    break;

                case CmdCodes.READ_LOWER_LIMIT:
                    break;

                case CmdCodes.READ_UPPER_LIMIT:
                    break;
                        
                case CmdCodes.READ_DEFAULT:
                    break;
                        
                case CmdCodes.READ_NAME:
                    break;

                case CmdCodes.READ_INFO:
                    break;
            }

            return  true;
        }


        /// <summary>
        /// Error-history parameter. It is read one entry per frame, using ValSet as the running
        /// index of the next entry to request. Each accepted READ_VALUE queues the following
        /// request itself until the whole history has been asked for.
        /// </summary>
        public static bool SetParamToBuffer(ref Param.ParamErrHistory  Parameter, CmdCodes  Code)
        {
            // Parametertyp ist nicht Beschreibbar
            if(Parameter.AccessRW == Param.ParamAccess.NO_PARAM_ACCESS)
                return  false;

            // Paramter ist nicht konsistent, abbrechen
            if(Code != CmdCodes.READ_INFO  &&  !Parameter.bConsistent)
                return  false;

            switch(Code)
            {
                case CmdCodes.READ_VALUE:
                    if(!Parameter.bReadable)
                        return  false;
                    
                    TxArray[5]  =  0xFF;   // Read all elements at once, but must handle one a time, because of a conflict between map nnn and map cal

                    // The index of the entry to request follows the marker, so each frame asks for
                    // exactly one entry and grows by 2 bytes.
                    TxArray[6] =  Parameter.ValSet;
                    TxArray[1] +=  2;

                    // The counter advances before the decision below, so it already names the
                    // entry for the next frame.
                    Parameter.ValSet++;

                    // Another READ_VALUE is queued while entries remain. With ElementCnt 3, the
                    // calls send 0, 1 and 2; after the third the counter reaches 3, is reset to 0
                    // and nothing more is queued. A later read therefore starts again at entry 0.
                    if (Parameter.ValSet < Parameter.ElementCnt)
                        WriteCommand2Queue(Parameter.CmdNo, CmdCodes.READ_VALUE, CmdModes.NORMAL);
                    else
                        Parameter.ValSet = 0;

                    break;

                // The error history is read-only: a write is refused whatever the access bits say.
                case CmdCodes.WRITE_VALUE:
                    // Parameter ist nicht beschreibbar
                    // Zugriff auf die Befehle darf erfolgen, wird aber von den entsprechenden SetParamZuBuffer()-Funktionen abgewiesen
                    return false;

                case CmdCodes.READ_LOWER_LIMIT:
                    break;

                case CmdCodes.READ_UPPER_LIMIT:
                    break;
                        
                case CmdCodes.READ_DEFAULT:
                    break;
                        
                case CmdCodes.READ_NAME:
                    break;

                case CmdCodes.READ_INFO:
                    break;
            }
            
            // Limit, default, name and info codes reach this point without appending data.
            return  true;
        }
        #endregion
    }
}
