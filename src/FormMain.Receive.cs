/*
 * Turns incoming serial bytes into device state on the form. A state machine in
 * serialPortWire_DataReceived builds one frame in RxArray: a start byte, a length byte, then that
 * many bytes. When the frame is complete it hands off to serialPort_AnalyseData on the UI thread.
 * That method applies the optional XOR, checks the CRC and splits out the status word and command.
 * InterpretReceivedData then updates the Param flags and LDState and sends the data to the
 * ReadParamFromBuffer overloads. Those overloads read the static RxArray. SetRxError and
 * timerRxWire_Tick end a frame on error or timeout by going back to IDLE.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Xml.Serialization;

namespace LDS3000RC
{
    public partial class FormMain : Form
    {
        #region Serial ports
        /// <summary>
        /// Runs on the serial port's worker thread and loops until the driver buffer is empty, so
        /// one event can move through several states. Frame layout: RxArray[0] is the start byte
        /// and RxArray[1] = L is the length byte. Indices 2..L+1 hold L more bytes, and the last of
        /// them, at L+1, is the CRC. Reception only starts from WAIT_STX. In any other state, such
        /// as IDLE after SetRxError, incoming bytes are discarded.
        /// </summary>
        private void serialPortWire_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            while (serialPortWire.BytesToRead > 0)
            {
                switch (RxWState)
                {
                    default:
                        // Reached in IDLE or any other non-receiving state. Bytes that arrive
                        // after a finished or broken frame are dropped here, so they cannot be
                        // taken for the start of the next frame.
                        serialPortWire.DiscardInBuffer();
                        break;
                    case RxStates.WAIT_STX:
                        if (serialPortWire.BytesToRead > 0)
                        {
                            serialPortWire.Read(RxArray, 0, 1);
                            // Anything other than 0x02 as the first byte aborts the frame.
                            // SetRxError also switches to IDLE, so the rest of the buffer is
                            // discarded in the next loop pass.
                            if (RxArray[0] == 0x02) RxWState = RxStates.WAIT_LGE;
                            else SetRxError(RxErrors.NO_STX);
                        }
                        break;
                    case RxStates.WAIT_LGE:
                        if (serialPortWire.BytesToRead > 0)
                        {
                            serialPortWire.Read(RxArray, 1, 1);
                            // L must be at least 5, which is the two status word bytes, two
                            // command bytes and the CRC with no data. The data length is therefore
                            // L - 5.
                            if (RxArray[1] > RECEIVE_LGE_MAX) SetRxError(RxErrors.MAX_LENGTH_INVALID);
                            else if (RxArray[1] < 5) SetRxError(RxErrors.MIN_LENGTH_INVALID);
                            else
                            {
                                // L bytes are still expected, and they are stored from index 2
                                // onward.
                                RxBytesMissing = RxArray[1];
                                RxNextByte = 2;
                                RxWState = RxStates.WAIT_CRC;
                            }
                        }
                        break;
                    case RxStates.WAIT_CRC:
                        if (serialPortWire.BytesToRead > 0)
                        {
                            // Reads everything available in one go. Because the count comes from
                            // BytesToRead and not from RxBytesMissing, bytes of a following frame
                            // can arrive in the same read. That makes RxBytesMissing negative,
                            // which is reported as LENGTH_EXCEEDED below.
                            int rxIndex = serialPortWire.Read(RxArray, RxNextByte, serialPortWire.BytesToRead);
                            RxBytesMissing -= rxIndex;
                            RxNextByte += rxIndex;
                            if (RxBytesMissing == 0)
                            {
                                // Stops the timeout timer so that timerRxWire_Tick cannot report a
                                // timeout for a frame that has already arrived.
                                timerRxWire.Enabled = false;
                                // Invoke runs the analysis on the UI thread and blocks this
                                // handler until it returns. RxArray therefore keeps its contents
                                // during analysis, and the state is back to IDLE (through
                                // SetRxError) before the loop continues.
                                this.Invoke(new EventHandler(serialPort_AnalyseData));
                            }
                            else if (RxBytesMissing < 0)
                            {
                                SetRxError(RxErrors.LENGTH_EXCEEDED);
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread once a complete frame is in RxArray. On a good CRC it records OK,
        /// which also clears the receive state. It then decodes the header and passes it to
        /// InterpretReceivedData. On a bad CRC it only records the error.
        /// </summary>
        void serialPort_AnalyseData(object s, EventArgs e)
        {
            // When this flag is set, every byte from index 2 through index L is XORed with the key
            // table, selected by its position modulo the table length. Index L+1 is the CRC byte
            // and is left untouched by the loop.
            if (TxObfuscate)
            {
                for (int i=2;i<=RxArray[1];i++)
                {
                    RxArray[i] ^= ObfuscateArray[i % ObfuscateArray.Length];
                }
            }
            // The CRC is computed over the first L+1 bytes (indices 0..L), including the start and
            // length bytes, and is compared with the byte at index L+1.
            if (RxArray[RxArray[1] + 1] == Program.CalculateCRC(RxArray, Convert.ToByte(RxArray[1] + 1)))
            {
                SetRxError(RxErrors.OK);

                ushort RxStw;
                CmdNos RxCmdNo;
                CmdCodes RxCmdFcn;
                bool IsRxErrorCmd;

                // The status word is big-endian. For bytes 0x80, 0x11 RxStw is 0x8011 and
                // strStatusword is "1000000000010001".
                RxStw = (ushort)(RxArray[2] * 256 + RxArray[3]);
                Param.strStatusword = System.Convert.ToString(RxArray[2], 2).PadLeft(8, '0') + System.Convert.ToString(RxArray[3], 2).PadLeft(8, '0');
                
                // The lower 12 bits of bytes 4..5 give the command number and the top 3 bits of
                // byte 4 give the function code. For bytes 0x21, 0x2D the number is 0x12D (301)
                // and the code is 1. Bit 4 of byte 4 goes into neither value.
                RxCmdNo = (CmdNos)((ushort)(RxArray[4] * 256 + RxArray[5]) & 0x0FFF);
                RxCmdFcn = (CmdCodes)(RxArray[4] >> 5);
                // Marks that a valid telegram arrived. SetRxError clears this again on any later
                // receive error.
                TelegramReceived = 1;

                IsRxErrorCmd = false;
                // Bit 15 of the status word marks the reply as an error reply. In that case byte 6
                // carries an error code instead of parameter data.
                if ((RxStw & 0x8000) == 0x8000) //SyntaxError detected
                    IsRxErrorCmd = true;

                InterpretReceivedData(RxStw, RxCmdNo, RxCmdFcn, IsRxErrorCmd);
            }
            else
            {
                SetRxError(RxErrors.CRC);
            }
        }

        /// <summary>
        /// Uses the status word to reset and recompute all Param state flags, then derives LDState
        /// from them. For an error reply it only counts the errors worth logging. Otherwise it
        /// stores the data in every Param.aParameter entry with this command number and runs
        /// follow-up actions for some READ_VALUE replies. The old sniffer flag is kept so that a
        /// change of mode can request a graph redraw.
        /// </summary>
        private void InterpretReceivedData(ushort RxStw, CmdNos RxCmdNo, CmdCodes RxCmdFcn, bool IsRxErrorCmd)
        {
            //Status word
            bool IsSniffTmp = Param.IsModeSniffer;
            // Every state flag is cleared first, so exactly one of Runup, Measure, Standby, Cal
            // and NotReady is true after the switch. The sniffer default follows IsSL3000 and is
            // kept for cases 0 and NotReady.
            Param.IsRunup = false;
            Param.IsMeasure = false;
            Param.IsStandby = false;
            if (Param.IsSL3000)
                Param.IsModeSniffer = true;
            else
                Param.IsModeSniffer = false;
            Param.IsCal = false;
            Param.IsNotReady = false;
            // The masked value selects the operating state and, for cases 1..6, the sniffer or
            // vacuum mode. For example, 4 gives Standby with sniffer mode. Case 15 and every value
            // not listed count as not ready.
            switch (RxStw & TIME_BASE)
            {
                case 0:
                    Param.IsRunup = true;
                    break;
                case 1:
                    Param.IsMeasure = true;
                    Param.IsModeSniffer = false;
                    break;
                case 2:
                    Param.IsMeasure = true;
                    Param.IsModeSniffer = true;
                    break;
                case 3:
                    Param.IsStandby = true;
                    Param.IsModeSniffer = false;
                    break;
                case 4:
                    Param.IsStandby = true;
                    Param.IsModeSniffer = true;
                    break;
                case 5:
                    Param.IsCal = true;
                    Param.IsModeSniffer = false;
                    break;
                case 6:
                    Param.IsCal = true;
                    Param.IsModeSniffer = true;
                    break;
                case 15:
                default:
                    Param.IsNotReady = true;
                    break;
            }
            // Bits 4..15 are single flags. Bit 15 is decoded here again as IsSyntaxError, which is
            // the same test that set IsRxErrorCmd.
            Param.IsZero = (RxStw & 0x0010) == 0x0010;
            Param.IsWarningPresent = (RxStw & 0x0020) == 0x0020;
            Param.IsSnifferKey = (RxStw & 0x0040) == 0x0040;
            Param.IsUserChange = (RxStw & 0x0080) == 0x0080;
            Param.IsPLCOutputChange = (RxStw & 0x0100) == 0x0100;
            Param.IsTrigger1 = (RxStw & 0x0200) == 0x0200;
            Param.IsTrigger2 = (RxStw & 0x0400) == 0x0400;
            Param.IsValueChanged = (RxStw & 0x0800) == 0x0800;
            Param.IsCalRequest = (RxStw & 0x1000) == 0x1000;
            Param.IsDeviceWarning = (RxStw & 0x2000) == 0x2000;
            Param.IsDeviceError = (RxStw & 0x4000) == 0x4000;
            Param.IsSyntaxError = (RxStw & 0x8000) == 0x8000;

            if (Param.IsModeSniffer != IsSniffTmp)
            {
                redraw_graph = true;
            }
            // IsDeviceWarningFilt is true only if all of these hold: the device reports a warning,
            // ShowWarnings is on, and an error number is available. Warning 630 is the one
            // exception and needs ShowCalRequest as well. In every other branch the flag is false.
            if (Param.IsDeviceWarning)
            {
                if (Settings.ShowWarnings)
                {
                    if (Param.IsErrorNoValid)
                    {
                        // The number comes from the last NumberOfActualError value received. It is
                        // only used when IsErrorNoValid says that value is valid.
                        UInt16 ErrorNumber = Param.NumberOfActualError.Val[0];
                        // we do not display warnings if calibration is necessary
                        switch (ErrorNumber)
                        {
                            case 630: // AE630 is only a warning !!!
                                if (Settings.ShowCalRequest)
                                {
                                    Param.IsDeviceWarningFilt = true;
                                }
                                else
                                {
                                    Param.IsDeviceWarningFilt = false;
                                }
                                break;
                            default:
                                Param.IsDeviceWarningFilt = true;
                                break;
                        }
                    }
                    else
                    {
                        Param.IsDeviceWarningFilt = false;
                    }
                }
                else
                {
                    Param.IsDeviceWarningFilt = false;
                }
            }
            else
            {
                Param.IsDeviceWarningFilt = false;
            }

            // While LDStateChangeLocked is set, LDState keeps its value even though the Param
            // flags above are updated. Priority is error, then filtered warning, then runup/not
            // ready, then standby, then measure. Calibration therefore shows as MEASURE.
            if (!LDStateChangeLocked)
            {
                if (Param.IsDeviceError || (Param.IsDeviceWarningFilt))
                {
                    if (Param.IsDeviceError) LDState = LDStates.ERROR;
                    else LDState = LDStates.WARNING;
                }
                else if (Param.IsRunup || Param.IsNotReady) LDState = LDStates.RUNUP;
                else if (Param.IsStandby)
                {
                    LDState = LDStates.STANDBY;
                    // In the LDS1000 and LDS2010 compatibility modes, standby is shown as MEASURE
                    // unless IsZenridor is set. This relies on CompatibilityMode and DeviceID
                    // having been read earlier.
                    if (((Param.CompatibilityMode.Val[0] == (byte)Param.CompatibilityModeValues.CompMode_LDS1000) || (Param.CompatibilityMode.Val[0] == (byte)Param.CompatibilityModeValues.CompMode_LDS2010)) && (!Param.IsZenridor))
                        LDState = LDStates.MEASURE;
                }
                else LDState = LDStates.MEASURE;
            }
            //Rx cmd
            if (IsRxErrorCmd)
            {
                //only first data byte
                RxErrorCmds eRxErrorCmd = (RxErrorCmds)RxArray[6];
                //for eRxCmd== FormMain.RxErrorCmds.NOTHING the last command caused no syntax error!
                switch (eRxErrorCmd)
                {
                    // These codes only end processing of the reply, and nothing is recorded.
                    case RxErrorCmds.CMD_ILLEGAL:
                    case RxErrorCmds.NO_READ:
                    case RxErrorCmds.NO_WRITE:
                    case RxErrorCmds.CMD_DISABLED:
                    case RxErrorCmds.DEV_READONLY:
                    case RxErrorCmds.WRONG_LEN:
                    case RxErrorCmds.OUT_OF_RANGE:
                    case RxErrorCmds.STR_TOO_LONG:
                    case RxErrorCmds.DATALOG:
                        //do nothing these are no syntax errors
                        break;
                    case RxErrorCmds.NO_DATA:
                        //do nothing we want to send data acquisition command anyway
                        break;
                    // For these codes the command number, error code and a running count are kept
                    // for display or diagnosis. Only the last error is kept; the count keeps
                    // adding up.
                    case RxErrorCmds.CRC:
                    case RxErrorCmds.LEN:
                    case RxErrorCmds.DATA_LENGTH:
                    case RxErrorCmds.ARRAY_INDEX:
                    case RxErrorCmds.CONTROL:
                    case RxErrorCmds.PASSWORD:
                    case RxErrorCmds.CMD_NOT_ALLOWED:
                    case RxErrorCmds.DATA:
                        //log these errors
                        RxErrorSyntaxCmd = (ushort)RxCmdNo;
                        RxErrorSyntaxValue = eRxErrorCmd;
                        RxErrorSyntaxCount++;
                        break;
                    default:
                        //do nothing otherwise (might be caused from other type of hand-held)
                        break;
                }
                // An error reply carries no parameter data, so neither the parameter update nor
                // the follow-up actions run.
                return;
            }
            //read values (data)
            foreach (Param.Parameter cParameter in Param.aParameter)
            {
                // The loop does not stop at the first match. Every parameter entry that has this
                // command number is updated.
                if (cParameter.CmdNo == RxCmdNo)
                {
                    // The cast must agree with DataType. The static type of the local variable
                    // picks the matching ReadParamFromBuffer overload, which decides how the data
                    // bytes are decoded. DataType values not listed here are ignored.
                    switch (cParameter.DataType)
                    {
                        case Param.DataTypes.DATATYPE_NODATA:
                            {
                                Param.Parameter cParameterRef = cParameter;
                                ReadParamFromBuffer(ref cParameterRef, RxCmdFcn);
                            }
                            break;
                        case Param.DataTypes.DATATYPE_UINT8:
                            {
                                Param.ParamUInt8 cParameterRef = (Param.ParamUInt8)cParameter;
                                ReadParamFromBuffer(ref cParameterRef, RxCmdFcn);
                            }
                            break;

                        case Param.DataTypes.DATATYPE_UINT16:
                            {
                                Param.ParamUInt16 cParameterRef = (Param.ParamUInt16)cParameter;
                                ReadParamFromBuffer(ref cParameterRef, RxCmdFcn);
                            }
                            break;
                        case Param.DataTypes.DATATYPE_UINT32:
                            {
                                Param.ParamUInt32 cParameterRef = (Param.ParamUInt32)cParameter;
                                ReadParamFromBuffer(ref cParameterRef, RxCmdFcn);
                            }
                            break;
                        case Param.DataTypes.DATATYPE_FLOAT:
                            {
                                Param.ParamFloat cParameterRef = (Param.ParamFloat)cParameter;
                                ReadParamFromBuffer(ref cParameterRef, RxCmdFcn);
                            }
                            break;
                        case Param.DataTypes.DATATYPE_SINT8:
                            {
                                Param.ParamSInt8 cParameterRef = (Param.ParamSInt8)cParameter;
                                ReadParamFromBuffer(ref cParameterRef, RxCmdFcn);
                            }
                            break;
                        case Param.DataTypes.DATATYPE_SINT16:
                            {
                                Param.ParamSInt16 cParameterRef = (Param.ParamSInt16)cParameter;
                                ReadParamFromBuffer(ref cParameterRef, RxCmdFcn);
                            }
                            break;
                        case Param.DataTypes.DATATYPE_SINT32:
                            {
                                Param.ParamSInt32 cParameterRef = (Param.ParamSInt32)cParameter;
                                ReadParamFromBuffer(ref cParameterRef, RxCmdFcn);
                            }
                            break;
                        case Param.DataTypes.DATATYPE_CHAR:
                            {
                                Param.ParamChar cParameterRef = (Param.ParamChar)cParameter;
                                ReadParamFromBuffer(ref cParameterRef, RxCmdFcn);
                            }
                            break;
                        case Param.DataTypes.DATATYPE_GROUP_MEASURE_UINT8:
                            {
                                Param.ParamGroupMeasureUInt8 cParameterRef = (Param.ParamGroupMeasureUInt8)cParameter;
                                ReadParamFromBuffer(ref cParameterRef, RxCmdFcn);
                            }
                            break;
                        case Param.DataTypes.DATATYPE_ERR_TEXT:
                            {
                                Param.ParamErrText cParameterRef = (Param.ParamErrText)cParameter;
                                ReadParamFromBuffer(ref cParameterRef, RxCmdFcn);
                            }
                            break;
                        case Param.DataTypes.DATATYPE_ERR_HISTORY:
                            {
                                Param.ParamErrHistory cParameterRef = (Param.ParamErrHistory)cParameter;
                                ReadParamFromBuffer(ref cParameterRef, RxCmdFcn);
                            }
                            break;
                        case Param.DataTypes.DATATYPE_CAL_HISTORY:
                            {
                                Param.ParamCALHistory cParameterRef = (Param.ParamCALHistory)cParameter;
                                ReadParamFromBuffer(ref cParameterRef, RxCmdFcn);
                            }
                            break;
                        case Param.DataTypes.DATATYPE_TMP_HISTORY:
                            {
                                Param.ParamTMPHistory cParameterRef = (Param.ParamTMPHistory)cParameter;
                                ReadParamFromBuffer(ref cParameterRef, RxCmdFcn);
                            }
                            break;
                        case Param.DataTypes.DATATYPE_MAINTENANCE_HISTORY:
                            {
                                Param.ParamMaintenanceHistory cParameterRef = (Param.ParamMaintenanceHistory)cParameter;
                                ReadParamFromBuffer(ref cParameterRef, RxCmdFcn);
                            }
                            break;
                        case Param.DataTypes.DATATYPE_TEXT:
                            {
                                Param.ParamText cParameterRef = (Param.ParamText)cParameter;
                                ReadParamFromBuffer(ref cParameterRef, RxCmdFcn);
                            }
                            break;
                    }
                }
            }
            //additional actions
            if (RxCmdFcn != CmdCodes.READ_VALUE)
                return;
            // Follow-up actions run only after a value read, once the matching parameter above has
            // stored the new value.
            switch (RxCmdNo)
            {
                case CmdNos.CMD0301_DeviceName:
                    //pass
                    break;
                case CmdNos.CMD0129_LeakrateMBARLS:
                    if (Param.IsModeSniffer)
                    {
                        // Converts the leak rate from mbar·l/s into the unit chosen for the
                        // current mode, sniffer or vacuum, and then applies LRLimit.
                        LeakrateMantExpn.Value = Subroutines.LRLimit(CalculateUnit.Leakrate(Param.LeakrateMBARLS.Val[0], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispSNIF)));
                    }
                    else
                    {
                        LeakrateMantExpn.Value = Subroutines.LRLimit(CalculateUnit.Leakrate(Param.LeakrateMBARLS.Val[0], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC)));
                    }
                    break;
                case CmdNos.CMD0263_IOPLCOutputConfig:
                    // A PLC output configuration of 0 is replaced by 1, so the stored values are
                    // never 0.
                    for (int i = 0; i < Param.IOPLCOutputConfig.ElementCnt; i++)
                    {
                        if (Param.IOPLCOutputConfig.Val[i] == 0)
                        {
                            Param.IOPLCOutputConfig.Val[i] = 1;
                        }
                    }
                    break;
                case CmdNos.CMD0401_OperationMode:
                    // Sets the SL3000 flag, which InterpretReceivedData uses on later status words
                    // as the default sniffer mode.
                    if (Param.OperationMode.Val[0] == (byte)Param.OperationModeValues.OpMode_SL3000)
                    {
                        Param.IsSL3000 = true;
                    }
                    else 
                    {
                        Param.IsSL3000 = false;
                    }

                    if (Param.OperationMode.Val[0] == (byte)Param.OperationModeValues.OpMode_ACCU || Param.OperationMode.Val[0] == (byte)Param.OperationModeValues.OpMode_ACCU_2)
                    {
                        Param.IsAccu = true;
                    }
                    else
                    {
                        Param.IsAccu = false;
                    }
                    break;
                case CmdNos.CMD0302_SnifferProbeType:
                    if (Param.SnifferProbeType.Val[0] == (byte)Param.SnifferProbeTypeValues.Probe_SL3000XL_3m || Param.SnifferProbeType.Val[0] == (byte)Param.SnifferProbeTypeValues.Probe_AdapterXL || 
                        Param.SnifferProbeType.Val[0] == (byte)Param.SnifferProbeTypeValues.Probe_FlussnormalXL || Param.SnifferProbeType.Val[0] == (byte)Param.SnifferProbeTypeValues.Probe_SL3000XL_5m ||
                        Param.SnifferProbeType.Val[0] == (byte)Param.SnifferProbeTypeValues.Probe_SL3000XL_10m || Param.SnifferProbeType.Val[0] == (byte)Param.SnifferProbeTypeValues.Probe_SL3000XL_15m)
                    {
                        Param.IsSL3000XL = true;
                    }
                    else
                    {
                        Param.IsSL3000XL = false;
                    }
                    break;
                case CmdNos.CMD0300_DeviceID:
                    // The first and second DeviceID elements select the device variant flags and
                    // set Program.DeviceName.
                    if (Param.DeviceID.Val[0] == 0x04) 
                    {
                        Param.IsRalleria = true;
                    } 
                    else {
                        Param.IsRalleria = false;
                    }
                    //++ added for Arnova + SlimFast
                    if (Param.DeviceID.Val[1] == 42)
                    {
                        Param.IsSlimFast = true;
                        Param.IsZenridor = false;
                        Param.IsZenridorWithSniff = false;
                        Program.DeviceName = "LDS800";
                    }
                    else if (Param.DeviceID.Val[1] == 41)
                    {
                        Param.IsSlimFast = false;
                        Param.IsZenridor = true;
                        // Compares against OperationMode.Max, so the sniffer variant is detected
                        // only if the upper limit of OperationMode was read before DeviceID.
                        // Otherwise Max still holds its earlier value.
                        if (Param.OperationMode.Max >= (byte)Param.OperationModeValues.OpMode_SNIFFER) Param.IsZenridorWithSniff = true;
                        else Param.IsZenridorWithSniff = false;
                        Program.DeviceName = "LDS Arnova";                        
                    }
                    else
                    {
                        Param.IsSlimFast = false;
                        Param.IsZenridor = false;
                        Param.IsZenridorWithSniff = false;
                        Program.DeviceName = "LDS3000";
                    }
                    break;
                case CmdNos.CMD0410_ZeroMode:
                    if (Param.ZeroMode.Val[0] == (byte)Param.ZeroModeValues.ZEROMODE_EcoBoost)
                    {
                        Param.IsEcoBoostEnabled = true;                        
                    }
                    else
                    {
                        Param.IsEcoBoostEnabled = false; 
                    }
                    break;
                case CmdNos.CMD1400_GroupMeasure:
                    // The group reply updates several values at once, so the dependent values are
                    // refreshed from the group after it is stored.
                    Param.GroupMeasure.UpdateValues();
                    break;
                case CmdNos.CMD1760_AccumulationStatus:
                    Param.IsAccuKey = (Param.AccumulationStatus.Val[0] == 0 ? false : true);
                    break;
                case CmdNos.CMD2594_CompatibilityMode:
                    Param.IsCompModeAQ2 = (Param.CompatibilityMode.Val[0] == (byte)Param.CompatibilityModeValues.CompMode_AQ_2 ? true : false);
                    break;
                default:
                    //pass
                    break;
            }
        }
        /// <summary>
        /// Records the receive result and always returns the receiver to IDLE. As a result, any
        /// further bytes are discarded until reception is started again from WAIT_STX.
        /// TelegramReceived is cleared only for real errors; OK and NOTHING leave it as it is.
        /// </summary>
        private void SetRxError(RxErrors value)
        {
            RxError = value;
            if (value != RxErrors.OK && value != RxErrors.NOTHING) //empty buffer -> receive errors need to occur after transmit
                TelegramReceived = 0;
            if (RxWState != RxStates.IDLE) RxWState = RxStates.IDLE;
        }

        /// <summary>
        /// Any error the serial driver reports is recorded as a framing error and ends the current
        /// frame.
        /// </summary>
        private void serialPortWire_ErrorReceived(object sender, System.IO.Ports.SerialErrorReceivedEventArgs e)
        {
            SetRxError(RxErrors.FRAMING);
        }

        /// <summary>
        /// Fires when a frame does not finish in time. The error reported tells how far the frame
        /// got: no start byte, no length byte, or incomplete data. In every case, and in the states
        /// not listed, the receiver ends up IDLE.
        /// </summary>
        private void timerRxWire_Tick(object sender, EventArgs e)
        {
            timerRxWire.Enabled = false; //stop Timer

            switch (RxWState)
            {
                case RxStates.WAIT_STX:
                    SetRxError(RxErrors.TIMEOUT_STX);
                    break;
                case RxStates.WAIT_LGE:
                    SetRxError(RxErrors.TIMEOUT_LENGTH);
                    break;
                case RxStates.WAIT_CRC:
                    SetRxError(RxErrors.TIMEOUT_CRC);
                    break;
                default:
                    //pass
                    break;
            }
            RxWState = RxStates.IDLE;
        }
        #endregion
        #region Other Functions
        /// <summary>
        /// Reads the data part of the frame as text: L - 5 bytes from index 6, decoded with the
        /// shared encoding. For L = 9 these are bytes 6..9. If there is no data (L = 5), the result
        /// is an empty string.
        /// </summary>
        public static string GetStringFromBuffer()
        {
            if (RxArray[1] > 5)
                return enc.GetString(RxArray, 6, RxArray[1] - 5);
            return "";
        }

        /// <summary>
        /// Overload for parameters without a value. A value read only raises the received flag, if
        /// enabled, and the name is read as text. The info reply is checked against the expected
        /// type code in byte 6 and the element count in byte 7. In byte 8, bit 0 means readable and
        /// bit 1 means writable. If type or count differ, the parameter is marked inconsistent.
        /// </summary>
        public static void ReadParamFromBuffer(ref Param.Parameter Parameter, CmdCodes Code)
        {
            switch (Code)
            {
                case CmdCodes.READ_VALUE:
                    if (Parameter.ReceivedFlagEnable)
                    {
                        Parameter.ReceivedFlag = true;
                    }
                    break;
                case CmdCodes.READ_NAME:
                    Parameter.Name = GetStringFromBuffer();
                    break;
                case CmdCodes.READ_INFO:
                    if (RxArray[6] == 0x14 && RxArray[7] == Parameter.ElementCnt)
                    {
                        Parameter.bReadable = false;
                        Parameter.bWritable = false;
                        // Gives the same result as setting readable from bit 0 and writable from
                        // bit 1 independently.
                        if (((RxArray[8] & 0x01) == 0x01) && ((RxArray[8] & 0x02) == 0x02))
                        {
                            Parameter.bReadable = true;
                            Parameter.bWritable = true;
                        }
                        else if ((RxArray[8] & 0x01) == 0x01)
                            Parameter.bReadable = true;
                        else if ((RxArray[8] & 0x02) == 0x02)
                            Parameter.bWritable = true;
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
                    break;
                default:
                    //pass
                    break;
            }
        }
        #region UINT8
        /// <summary>
        /// Stores UINT8 replies. A multi-element value read starts with an index byte. An index
        /// below 255 updates that one element, and 255 means all elements follow. Limits and the
        /// default are one byte at index 6. A write reply is taken as confirmation and copies
        /// ValSet into Val without reading the buffer.
        /// </summary>
        public static void ReadParamFromBuffer(ref Param.ParamUInt8 Parameter, CmdCodes Code)
        {
            switch (Code)
            {
                case CmdCodes.READ_VALUE:
                    if (Parameter.ElementCnt > 1)
                    {
                        // At least an index byte and one value byte are required. Shorter replies
                        // store nothing, but the received flag is still raised below.
                        if ((RxArray[1] - 5) >= (1 + 1))
                        {
                            if (RxArray[6] < 255)
                            {
                                if (RxArray[6] < Parameter.ElementCnt) Parameter.Val[RxArray[6]] = RxArray[7];
                            }
                            else if ((RxArray[1] - 5 - 1) == Parameter.ElementCnt)
                            {
                                //read all bytes
                                for (int i = 0; i < Parameter.ElementCnt; i++)
                                    Parameter.Val[i] = RxArray[7 + i];
                            }
                        }
                    }
                    else if ((RxArray[1] - 5) == 1)
                    {
                        // A single-element parameter accepts only a reply with exactly one data
                        // byte.
                        if (Parameter.ElementCnt > 0) Parameter.Val[0] = RxArray[6];
                    }
                    if (Parameter.ReceivedFlagEnable)
                    {
                        Parameter.ReceivedFlag = true;
                    }
                    break;
                case CmdCodes.READ_LOWER_LIMIT:
                    Parameter.Min = RxArray[6];
                    break;
                case CmdCodes.READ_UPPER_LIMIT:
                    Parameter.Max = RxArray[6];
                    break;
                case CmdCodes.READ_DEFAULT:
                    Parameter.Def = RxArray[6];
                    break;
                case CmdCodes.READ_NAME:
                    Parameter.Name = GetStringFromBuffer();
                    break;
                // Uses WriteElement from the write request: an index below ElementCnt copies that
                // element and 0xFF copies all of them. Any other index changes nothing.
                case CmdCodes.WRITE_VALUE:
                    if (Parameter.ElementCnt > 1)
                    {
                        if (Parameter.WriteElement < Parameter.ElementCnt) Parameter.Val[Parameter.WriteElement] = Parameter.ValSet[Parameter.WriteElement];
                        else if (Parameter.WriteElement == 0xFF)
                        {
                            for (int i = 0; i < Parameter.ElementCnt; i++)
                                Parameter.Val[i] = Parameter.ValSet[i];
                        }
                    }
                    else 
                    {
                        Parameter.Val[0] = Parameter.ValSet[0];
                    }
                    break;
                case CmdCodes.READ_INFO:
                    // Same check as in the base overload, but with the UINT8 type code 0x04.
                    if (RxArray[6] == 0x04 && RxArray[7] == Parameter.ElementCnt)
                    {
                        Parameter.bReadable = false;
                        Parameter.bWritable = false;
                        if (((RxArray[8] & 0x01) == 0x01) && ((RxArray[8] & 0x02) == 0x02))
                        {
                            Parameter.bReadable = true;
                            Parameter.bWritable = true;
                        }
                        else if ((RxArray[8] & 0x01) == 0x01)
                            Parameter.bReadable = true;
                        else if ((RxArray[8] & 0x02) == 0x02)
                            Parameter.bWritable = true;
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
                    break;
                default:
                    //pass
                    break;
            }
        }
        #endregion
        #region UINT16
        /// <summary>
        /// Stores UINT16 replies with the same index rules as the UINT8 overload. Each value takes
        /// two big-endian bytes. These are written into the shared ArrayData2 buffer in reverse
        /// order, so that BitConverter, which uses host byte order, returns high * 256 + low on a
        /// little-endian machine. For bytes 0x01, 0x2C the result is 300.
        /// </summary>
        public static void ReadParamFromBuffer(ref Param.ParamUInt16 Parameter, CmdCodes Code)
        {
            switch (Code)
            {
                case CmdCodes.READ_VALUE:
                    if (Parameter.ElementCnt > 1)
                    {
                        // At least one index byte and one 2-byte value are required.
                        if ((RxArray[1] - 5) >= (1 + 2))
                        {
                            if (RxArray[6] < 255)
                            {
                                if (RxArray[6] < Parameter.ElementCnt)
                                {
                                    ArrayData2[1] = RxArray[7];
                                    ArrayData2[0] = RxArray[8];
                                    Parameter.Val[RxArray[6]] = BitConverter.ToUInt16(ArrayData2, 0);
                                }
                            }
                            else if ((RxArray[1] - 5 - 1) == (Parameter.ElementCnt * 2))
                            {
                                //read all words
                                for (int i = 0; i < Parameter.ElementCnt; i++)
                                {
                                    ArrayData2[1] = RxArray[6 + i * 2 + 1];
                                    ArrayData2[0] = RxArray[6 + i * 2 + 2];
                                    Parameter.Val[i] = BitConverter.ToUInt16(ArrayData2, 0);
                                }
                            }
                        }
                    }
                    else if ((RxArray[1] - 5) == 2)
                    {
                        if (Parameter.ElementCnt > 0)
                        {
                            ArrayData2[1] = RxArray[6];
                            ArrayData2[0] = RxArray[7];
                            Parameter.Val[0] = BitConverter.ToUInt16(ArrayData2, 0);
                        }
                    }
                    if (Parameter.ReceivedFlagEnable)
                    {
                        Parameter.ReceivedFlag = true;
                    }
                    break;
                // The limits and the default are single big-endian words at bytes 6..7.
                case CmdCodes.READ_LOWER_LIMIT:
                    ArrayData2[1] = RxArray[6];
                    ArrayData2[0] = RxArray[7];
                    Parameter.Min = BitConverter.ToUInt16(ArrayData2, 0);
                    break;
                case CmdCodes.READ_UPPER_LIMIT:
                    ArrayData2[1] = RxArray[6];
                    ArrayData2[0] = RxArray[7];
                    Parameter.Max = BitConverter.ToUInt16(ArrayData2, 0);
                    break;
                case CmdCodes.READ_DEFAULT:
                    ArrayData2[1] = RxArray[6];
                    ArrayData2[0] = RxArray[7];
                    Parameter.Def = BitConverter.ToUInt16(ArrayData2, 0);
                    break;
                case CmdCodes.READ_NAME:
                    Parameter.Name = GetStringFromBuffer();
                    break;
                case CmdCodes.WRITE_VALUE:
                    if (Parameter.ElementCnt > 1)
                    {
                        if (Parameter.WriteElement < Parameter.ElementCnt) Parameter.Val[Parameter.WriteElement] = Parameter.ValSet[Parameter.WriteElement];
                        else if (Parameter.WriteElement == 0xFF)
                        {
                            for (int i = 0; i < Parameter.ElementCnt; i++)
                                Parameter.Val[i] = Parameter.ValSet[i];
                        }
                    }
                    else
                    {
                        Parameter.Val[0] = Parameter.ValSet[0];
                    }
                    break;
                case CmdCodes.READ_INFO:
                    // Same check as in the base overload, but with the UINT16 type code 0x05.
                    if (RxArray[6] == 0x05 && RxArray[7] == Parameter.ElementCnt)
                    {
                        Parameter.bReadable = false;
                        Parameter.bWritable = false;
                        if (((RxArray[8] & 0x01) == 0x01) && ((RxArray[8] & 0x02) == 0x02))
                        {
                            Parameter.bReadable = true;
                            Parameter.bWritable = true;
                        }
                        else if ((RxArray[8] & 0x01) == 0x01)
                            Parameter.bReadable = true;
                        else if ((RxArray[8] & 0x02) == 0x02)
                            Parameter.bWritable = true;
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
                    break;
                default:
                    //pass
                    break;
            }
        }
        #endregion
        #endregion
    }
}
