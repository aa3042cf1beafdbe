/*
 * Keeps the form in step with the connected device on each call. ValueChangedUpdate watches the
 * device's change indicator and queues bursts of parameter reads. On later calls it compares the
 * replies with the last values it processed. It copies changed units, limits and language into
 * Settings, or writes local changes back to the device, and flags graph redraws. UserLevelUpdate
 * maps the active user level to an icon and an error-info level. RecorderUpdate opens, rotates,
 * closes and appends to the record file. The USB handlers refresh update and function
 * availability, and GetPopupMessageInfo reads a popup number and then its text.
 */
using System.Windows.Forms;
using System.IO.Ports;
using System.Xml.Serialization;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace LDS3000RC
{
    /// <summary>
    /// Main class definition
    /// </summary>
    public partial class FormMain : Form
    {
        /// <summary>
        /// Control regular value update
        /// </summary>
        private void ValueChangedUpdate()
        {
            // While the device reports a change, a read burst is queued on the rising edge; then
            // Timer_IsValueChanged counts 100 calls down, after which each of the next 10 calls
            // queues another burst, e.g. a flag staying true requests on call 1 and calls 101 to
            // 110, then no more until the flag drops.
            if (Param.IsValueChanged == true)
            {
                if (ValueChangedFlagOld != Param.IsValueChanged)
                    RequestNewValues = true;

                if (Timer_IsValueChanged == 0)
                {
                    if (CounterMax_IsValueChanged > 0)
                    {
                        CounterMax_IsValueChanged--;

                        RequestNewValues = true;
                    }
                }
                else
                    Timer_IsValueChanged--;
            }
            else
            {
                // Resetting here gives the next true phase a fresh 100-call delay and a budget of
                // 10 repeat bursts.
                Timer_IsValueChanged = 100;
                CounterMax_IsValueChanged = 10;
            }
            // Stored for the rising-edge test on the next call.
            ValueChangedFlagOld = Param.IsValueChanged;

            //  Set priority 1 requests
            if (RequestNewValues == true)
            {
                // The reads with notification mark these parameters so that NewValueReceived in
                // the else branch of a later call can pick up their replies.
                if (Param.ValueChangedFlag.bReadable)
                    ReadParameterWithNotification(Param.ValueChangedReason);

                if (Param.FlowControl.bReadable)
                    ReadParameterWithNotification(Param.FlowControl);

                if (Param.DisplayUnit.bReadable)
                    ReadParameterWithNotification(Param.DisplayUnit);

                if (Param.DisplayLimit.bReadable)
                    ReadParameterWithNotification(Param.DisplayLimit);

                if (Param.DisplayLanguage.bReadable)
                    ReadParameterWithNotification(Param.DisplayLanguage);

                // These reads are not checked through NewValueReceived; their values are compared
                // against the stored Last fields near the end of this method on every call.
                WriteCommand2Queue(Param.DisplayLimitActSelUnit.CmdNo, LDS3000RC.FormMain.CmdCodes.READ_VALUE, LDS3000RC.FormMain.CmdModes.FAST);

                WriteCommand2Queue(Param.OperationMode.CmdNo, LDS3000RC.FormMain.CmdCodes.READ_VALUE, LDS3000RC.FormMain.CmdModes.FAST);

                WriteCommand2Queue(Param.GasPercentage.CmdNo, LDS3000RC.FormMain.CmdCodes.READ_VALUE, LDS3000RC.FormMain.CmdModes.FAST);

                WriteCommand2QueueIfConsistent(Param.SearchMode, LDS3000RC.FormMain.CmdCodes.READ_VALUE, LDS3000RC.FormMain.CmdModes.FAST);

                WriteCommand2Queue(Param.StatusIZERO30.CmdNo, LDS3000RC.FormMain.CmdCodes.READ_VALUE, LDS3000RC.FormMain.CmdModes.FAST);

                // This group is gated by the readability of ValueChangedFlag rather than by each
                // parameter's own flag.
                if (Param.ValueChangedFlag.bReadable)
                {
                    WriteCommand2Queue(Param.EquivalenceGasFactorSNIF.CmdNo, LDS3000RC.FormMain.CmdCodes.READ_VALUE, LDS3000RC.FormMain.CmdModes.FAST);

                    WriteCommand2Queue(Param.MolarMassEquivalenceGas.CmdNo, LDS3000RC.FormMain.CmdCodes.READ_VALUE, LDS3000RC.FormMain.CmdModes.FAST);

                    WriteCommand2Queue(Param.Mass.CmdNo, LDS3000RC.FormMain.CmdCodes.READ_VALUE, LDS3000RC.FormMain.CmdModes.FAST);

                    WriteCommand2Queue(Param.TriggerMBARLS.CmdNo, LDS3000RC.FormMain.CmdCodes.READ_VALUE, LDS3000RC.FormMain.CmdModes.FAST);
                }

                // Clear value changed flag
                if(Param.ValueChangedFlag.bWritable)
                {
                    // ValSet is set to 0 before the write command is queued.
                    Param.ValueChangedFlag.ValSet[0] = 0;
                    WriteCommand2Queue(Param.ValueChangedFlag.CmdNo, LDS3000RC.FormMain.CmdCodes.WRITE_VALUE, LDS3000RC.FormMain.CmdModes.FAST);
                }

                // The else branch runs only on calls that queued no burst, so replies to a burst
                // are evaluated on a later call.
                RequestNewValues = false;
            }
            else
            {
                // A FlowControl reply repaints both side picture boxes and requests a full graph
                // redraw; further down this branch, a ValueChangedReason reply with bit 0x2000 and
                // a consistent PopupMessageClear sets bDisplayNewPopupMessage, and bit 0x4000000
                // queues a ZeroMode read.
                if (Param.FlowControl.NewValueReceived())
                {
                    this.pictureBoxMiddle.Invalidate();
                    this.pictureBoxRight.Invalidate();
                    redraw_graph = true;
                }

                // Read new Units
                if (Param.DisplayUnit.NewValueReceived())
                {
                    // Only a pair that differs from the last processed pair sets the flag, so
                    // identical replies from repeated bursts do not rewrite Settings.
                    if ((Param.DisplayUnit.Val[0] != UnitVACReceivedLast) ||
                        (Param.DisplayUnit.Val[1] != UnitSNIFReceivedLast))
                    {
                        bNewUnitReceived = true;
                    }
                }

                // Read new Limits
                if (Param.DisplayLimit.NewValueReceived())
                {
                    if ((Param.DisplayLimit.Val[0] != LimitLowReceivedLast) ||
                        (Param.DisplayLimit.Val[1] != LimitHighReceivedLast))
                    {
                        bNewLimitReceived = true;
                    }
                }

                // Read new DisplayLanguage
                if ((Param.DisplayLanguage.NewValueReceived()) && (Param.DisplayLanguage.Val[0] != DisplayLanguageReceivedLast))
                    bNewLanguageReceived = true;


                // Read and display popup messages
                if (Param.ValueChangedReason.NewValueReceived())
                {
                    // Read new Popup message
                    if (((Param.ValueChangedReason.Val[0] & 0x2000u) != 0) &&
                        Param.PopupMessageClear.bConsistent)
                        bDisplayNewPopupMessage = true;

                    // Read new ZeroMode
                    if ((Param.ValueChangedReason.Val[0] & 0x4000000u) != 0) // Zero state was changed automatically
                        WriteCommand2Queue(Param.ZeroMode.CmdNo, LDS3000RC.FormMain.CmdCodes.READ_VALUE, LDS3000RC.FormMain.CmdModes.FAST);
                }
            }

            //  Set priority 3 requests

            // Set, Read and Adapt new unit
            if (bNewUnitReceived || bUnitInit)
            {
                // The device's units win: when they differ from Settings, any value that is not
                // allowed is replaced by its default, then limits are recalculated, Settings is
                // saved and a visible graph is redrawn; bUnitInit forces one pass without a
                // change.
                if (Param.DisplayUnit.bReadable)
                {
                    byte NewUnitVACReceived = Param.DisplayUnit.Val[0];
                    byte NewUnitSNIFReceived = Param.DisplayUnit.Val[1];

                    if ((NewUnitVACReceived != Settings.LeakUnitDispVAC) || (NewUnitSNIFReceived != Settings.LeakUnitDispSNIF))
                    {
                        if (Settings.LeakUnitDispVAC_IsValueAllowed(NewUnitVACReceived) == false)
                            NewUnitVACReceived = Settings.LeakUnitDispVAC_Def;

                        if (Settings.LeakUnitDispSNIF_IsValueAllowed(NewUnitSNIFReceived) == false)
                            NewUnitSNIFReceived = Settings.LeakUnitDispSNIF_Def;

                        Settings.LeakUnitDispVAC = NewUnitVACReceived;
                        Settings.LeakUnitDispSNIF = NewUnitSNIFReceived;

                        Subroutines.LRLimitsCalc();

                        Settings.WriteSettingsToXml();

                        if ((GraphState == GraphStates.Q_T_GRAPH) || (GraphState == GraphStates.BAR_GRAPH))
                        {
                            redraw_graph = true;
                        }
                    }
                }
                
                // The raw device values are stored, not the defaulted ones, so an unsupported
                // device unit is not treated as new again on the next reply.
                UnitVACReceivedLast = Param.DisplayUnit.Val[0];
                UnitSNIFReceivedLast = Param.DisplayUnit.Val[1];
                bNewUnitReceived = false;
                bUnitInit = false;
            }
            // Pushes the local units to the device; the flag is cleared even when the parameter is
            // not writable, which drops the request. If a received change was handled above in the
            // same call, Settings already holds the device values and those are what get written.
            if (bNewUnitSet)
            {
                if (Param.DisplayUnit.bWritable)
                {
                    Param.DisplayUnit.ValSet[0] = Settings.LeakUnitDispVAC;
                    Param.DisplayUnit.ValSet[1] = Settings.LeakUnitDispSNIF;
                    Param.DisplayUnit.WriteEntireArray();

                    WriteCommand2Queue(Param.DisplayUnit.CmdNo, LDS3000RC.FormMain.CmdCodes.WRITE_VALUE, LDS3000RC.FormMain.CmdModes.FAST);
                }
                bNewUnitSet = false;
            }

            // Set, Read and Adapt new limits
            if (bNewLimitReceived || bLimitInit)
            {
                // Received limits are clamped to the Settings min/max bounds instead of being
                // replaced by defaults; e.g. a low decade above LowLimitDecade_Max is stored as
                // LowLimitDecade_Max.
                if (Param.DisplayLimit.bReadable)
                {
                    byte NewLimitLowReceived = Param.DisplayLimit.Val[0];
                    byte NewLimitHighReceived = Param.DisplayLimit.Val[1];

                    if ((NewLimitLowReceived != Settings.LowLimitDecade) || (NewLimitHighReceived != Settings.HighLimitDecade))
                    {
                        if (NewLimitLowReceived > Settings.LowLimitDecade_Max) NewLimitLowReceived = Settings.LowLimitDecade_Max;
                        if (NewLimitLowReceived < Settings.LowLimitDecade_Min) NewLimitLowReceived = Settings.LowLimitDecade_Min;

                        if (NewLimitHighReceived > Settings.HighLimitDecade_Max) NewLimitHighReceived = Settings.HighLimitDecade_Max;
                        if (NewLimitHighReceived < Settings.HighLimitDecade_Min) NewLimitHighReceived = Settings.HighLimitDecade_Min;

                        Settings.LowLimitDecade = NewLimitLowReceived;
                        Settings.HighLimitDecade = NewLimitHighReceived;

                        Settings.WriteSettingsToXml();
                    }

                    // Unlike the unit block, the limit recalculation and redraw run even when the
                    // received limits equal the stored ones.
                    Subroutines.LRLimitsCalc();

                    if ((GraphState == GraphStates.Q_T_GRAPH) || (GraphState == GraphStates.BAR_GRAPH))
                    {
                        redraw_graph = true;
                    }
                }

                // As with the units, the raw device pair is remembered so that clamped values are
                // not processed again.
                LimitLowReceivedLast = Param.DisplayLimit.Val[0];
                LimitHighReceivedLast = Param.DisplayLimit.Val[1];
                bNewLimitReceived = false;
                bLimitInit = false;
            }
            // Sends the stored decades to the device; the request is discarded when DisplayLimit
            // is not writable.
            if (bNewLimitSet)
            {
                if (Param.DisplayLimit.bWritable)
                {
                    Param.DisplayLimit.ValSet[0] = Settings.LowLimitDecade;
                    Param.DisplayLimit.ValSet[1] = Settings.HighLimitDecade;
                    Param.DisplayLimit.WriteEntireArray();

                    WriteCommand2Queue(Param.DisplayLimit.CmdNo, LDS3000RC.FormMain.CmdCodes.WRITE_VALUE, LDS3000RC.FormMain.CmdModes.FAST);
                }
                bNewLimitSet = false;
            }

            // Set, Read and Adapt new language
            if (bNewLanguageReceived || bLanguageInit)
            {
                // While a local language change is pending (bNewLanguageSet), the device language
                // is not adopted, so the user's choice survives until it is written below in this
                // same call.
                if (Param.DisplayLanguage.bReadable)
                {
                    //read to display language
                    string LanguageReceived = Program.GetLanguageString(Param.DisplayLanguage.Val[0]);

                    if (LanguageReceived != Settings.Language)
                        if(bNewLanguageSet == false)
                        {
                            Settings.Language = LanguageReceived;
                            StringRes.NewLanguage(false);
                            Settings.WriteSettingsToXml();
                        }
                }
                // Stored even when the parameter is not readable, which clears the pending
                // received and init flags.
                DisplayLanguageReceivedLast = Param.DisplayLanguage.Val[0];
                bNewLanguageReceived = false;
                bLanguageInit = false;
            }
            if (bNewLanguageSet)
            {
                if (Param.DisplayLanguage.bWritable)
                {
                    // The language string from Settings is turned into the device ID through
                    // GetLanguageID, the counterpart of GetLanguageString used above.
                    Param.DisplayLanguage.ValSet[0] = Program.GetLanguageID(Settings.Language);

                    WriteCommand2Queue(Param.DisplayLanguage.CmdNo, LDS3000RC.FormMain.CmdCodes.WRITE_VALUE, LDS3000RC.FormMain.CmdModes.FAST);
                }
                bNewLanguageSet = false;
            }

            // Check for changes in the limit range
            if (Param.DisplayLimitActSelUnit.Val[0] != fLimitLowActSelUnitLast || Param.DisplayLimitActSelUnit.Val[1] != fLimitHighActSelUnitLast)
            {
                // A change in either bound of the active-unit limit range triggers the
                // recalculation; the new pair becomes the reference for the next comparison.
                fLimitLowActSelUnitLast = Param.DisplayLimitActSelUnit.Val[0];
                fLimitHighActSelUnitLast = Param.DisplayLimitActSelUnit.Val[1];
                Subroutines.LRLimitsCalc();

                if ((GraphState == GraphStates.Q_T_GRAPH) || (GraphState == GraphStates.BAR_GRAPH))
                {
                    redraw_graph = true;
                }
            }

            // These checks run only in the two graph states; in other states the Last values stay
            // as they are, so a change made in between is detected once a graph state is active
            // again.
            if ((GraphState == GraphStates.Q_T_GRAPH) || (GraphState == GraphStates.BAR_GRAPH))
            {
                if (Param.SearchMode.Val[0] != SearchModeLast)
                {
                    SearchModeLast = Param.SearchMode.Val[0];
                    redraw_graph = true;
                }

                // A ZeroMode change only repaints the two picture boxes; it does not request a
                // full graph redraw.
                if (Param.ZeroMode.Val[0] != ZeroModeLast)
                {
                    ZeroModeLast = Param.ZeroMode.Val[0];

                    this.pictureBoxMiddle.Invalidate();
                    this.pictureBoxRight.Invalidate();
                }

                // The four elements are compared one by one, and any single difference copies all
                // four and redraws.
                if ((Param.TriggerMBARLS.Val[0] != fTriggerMBARLSLast[0]) ||
                    (Param.TriggerMBARLS.Val[1] != fTriggerMBARLSLast[1]) ||
                    (Param.TriggerMBARLS.Val[2] != fTriggerMBARLSLast[2]) ||
                    (Param.TriggerMBARLS.Val[3] != fTriggerMBARLSLast[3]))
                {
                    fTriggerMBARLSLast[0] = Param.TriggerMBARLS.Val[0];
                    fTriggerMBARLSLast[1] = Param.TriggerMBARLS.Val[1];
                    fTriggerMBARLSLast[2] = Param.TriggerMBARLS.Val[2];
                    fTriggerMBARLSLast[3] = Param.TriggerMBARLS.Val[3];

                    redraw_graph = true;
                }
            }
        }



        #region Control top icons
        /// <summary>
        /// Controls user icon and error info level
        /// </summary>

        private void UserLevelUpdate()
        {
            // Work is done only when the level changes. Levels 0 to 2 take their error-info level
            // from Settings through a cast, while levels 3 and 4 are fixed to advanced. A value
            // outside these five cases leaves icon and info level untouched, but CheckSetUserLevel
            // still runs.
            if (ActiveUserLevel != ActiveUserLevelOld)
            {
                // Updated first so the next call sees no change.
                ActiveUserLevelOld = ActiveUserLevel;

                switch (ActiveUserLevel)
                {
                    case UserLevel.LEVEL0_VIEWER:
                        pictureBoxUser.Image = null;
                        ActualErrorInfoLevel = (ErrorInfoLevel)Settings.ErrorInfoLevel0;
                        break;
                    case UserLevel.LEVEL1_OPERATOR:
                        pictureBoxUser.Image = Program.BitmapUserOperator;
                        ActualErrorInfoLevel = (ErrorInfoLevel)Settings.ErrorInfoLevel1;
                        break;
                    case UserLevel.LEVEL2_SUPERVISOR:
                        pictureBoxUser.Image = Program.BitmapUserSupervisor;
                        ActualErrorInfoLevel = (ErrorInfoLevel)Settings.ErrorInfoLevel2;
                        break;
                    case UserLevel.LEVEL3_INTEGRATOR:
                        pictureBoxUser.Image = Program.BitmapUserIntegrator;
                        ActualErrorInfoLevel = ErrorInfoLevel.INFO_LEVEL_ADVANCED;
                        break;
                    case UserLevel.LEVEL4_SERVICE:
                        pictureBoxUser.Image = Program.BitmapUserService;
                        ActualErrorInfoLevel = ErrorInfoLevel.INFO_LEVEL_ADVANCED;
                        break;
                }

                CheckSetUserLevel();
            }
        }
        #endregion



        #region Status handling
        /// <summary>
        /// Control records stream
        /// </summary>
        private void RecorderUpdate()
        {
            // Close record stream: if condition
            if (Program.RecordStream != null) // RecordStream is open
            {
                // Because && binds tighter than ||, the USB term is true only when the stick is
                // unplugged and the USB location is selected. The age test closes the file after
                // 3,600,000 Timer_msCount ticks.
                if ((Settings.RecordData == false) || // Stop record data is set OR
                    (bUSBPlugged == false) && (Settings.MemoryLocationUSB == true) || // USB is removed OR target alternated to internal
                    (FormMain.InitialisationState != FormMain.InitialisationStates.READY) || // Initialisation not ready OR
                    ((Timer_msCount - StartzeitRecord) > 3600 * 1000) || // new record file timer elapsed OR
                    (ConnectStateWire != FormMain.ConnectStates.CONNECTED)) // Device disconnected
                {
                    // Close failures are swallowed and the field is nulled regardless, so the open
                    // block below can start a new file in the same call, which is how the timed
                    // rotation reopens at once.
                    try
                    {
                        Program.RecordStream.Close();
                    }
                    catch
                    {
                    }
                    Program.RecordStream = null;
                }
            }

            // Generate new record stream: if condition
            if (Program.RecordStream == null) // RecordStream is null
            {
                if (Settings.RecordData &&                                      // RecordData = active  AND
                    FormMain.InitialisationState == FormMain.InitialisationStates.READY && // Initialisation done AND
                    ConnectStateWire == FormMain.ConnectStates.CONNECTED)            // ConnectState = CONNECTED
                {
                    // The counters are reset only on this path, so every new file starts its
                    // timer, its sample count and its interval accumulator afresh.
                    Program.CreateNewRecordFile();

                    StartzeitRecord = Timer_msCount; // reset file timer
                    RecordTimingMilliSecondsTarget = Settings.RecordInterval;
                    RecordStreamCnt = 0;
                    // The configured interval is floored at 100; e.g. a RecordInterval of 50 is
                    // recorded every 100.
                    if (RecordTimingMilliSecondsTarget < 100) // if smaller than 100ms change to 100ms
                        RecordTimingMilliSecondsTarget = 100;
                    RecordTimingMilliSeconds = RecordTimingMilliSecondsTarget; // immediate record first value first file
                }
            }

            // Write Record stream
            if ((Program.RecordStream != null) && // Record stream is open
                (FormMain.RecordTimingMilliSeconds >= FormMain.RecordTimingMilliSecondsTarget) && // Record interval reached AND
                (ConnectStateWire == FormMain.ConnectStates.CONNECTED)) // Device connected
            {
                // Count record timing
                FormMain.RecordTimingMilliSeconds = FormMain.RecordTimingMilliSeconds - FormMain.RecordTimingMilliSecondsTarget;

                // Writing file
                try
                {
                    // Subtracting the target instead of zeroing keeps the overshoot; e.g. target
                    // 1000 and accumulator 1250 leaves 250 toward the next sample.
                    string LDStateString = FormMain.LDState.ToString();
                    // ERROR and WARNING get the actual error number in three digits, e.g. 7 gives
                    // "ERROR(007)". In MEASURE, calibration replaces the text with "CAL" and
                    // standby is appended after that, so both together give "CAL(STANDBY)".
                    if ((FormMain.LDState == FormMain.LDStates.ERROR) || (FormMain.LDState == FormMain.LDStates.WARNING))
                        LDStateString = LDStateString + "(" + Param.NumberOfActualError.Val[0].ToString("000") + ")";
                    if ((FormMain.LDState == FormMain.LDStates.MEASURE) && (Param.IsCal == true))
                        LDStateString = "CAL";
                    if ((FormMain.LDState == FormMain.LDStates.MEASURE) && (Param.IsStandby == true))
                        LDStateString = LDStateString + "(STANDBY)";
                    // The time column is count times interval in seconds, e.g. count 3 at 500
                    // gives "1.5". The leak rate is converted from mbar l/s into the sniffer or
                    // vacuum display unit depending on the active mode, and the pressure into the
                    // display pressure unit, both with two decimals in exponent form.
                    Program.RecordStream.WriteLine("{0:0.0} {1:0.00E+00} {2:0.00E+00} {3}",
                        (float)RecordStreamCnt * (float)FormMain.RecordTimingMilliSecondsTarget / 1000.0f,
                        CalculateUnit.Leakrate(Param.LeakrateMBARLS.Val[0], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(((Param.IsModeSniffer == true) ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC))),
                        CalculateUnit.Pressure(Param.Pressure1MBAR.Val[0], Settings.PressureUnitDisp, false),
                        LDStateString);
                }
                catch
                {
                    // A write failure closes the file with the write-error message; the sample
                    // counter is still incremented below.
                    Program.CloseRecordFile(Program.REC_MSG.REC_MSG_WRITE_ERR);
                }

                // Counts written samples and drives the time column; it restarts at 0 with each
                // new file.
                RecordStreamCnt++;
            }
        }
        #endregion



        #region USB port
        /// <summary>
        /// USB Stick was pluged and maybe repluged
        /// </summary>
        private void USBStickPlugged()
        {
            // Update files are checked both by FormUpdate and by the form itself before the
            // allowed functions are recalculated from the new availability.
            FormUpdate.CheckForUpdateFiles();

            CheckForUpdateFiles();
            
            Program.CheckSetAllowedFunction();
        }



        /// <summary>
        /// USB Stick was removed
        /// </summary>
        private void USBStickRemoved()
        {
            // Reset options
            FormUpdate.ResetAvailableUpdates();

            // Reset firmware infos
            ClearFirmwareInfos();

            // Check allowed functions
            Program.CheckSetAllowedFunction();

        }
        #endregion



        /// <summary>
        /// Read popup message number and text from the device
        /// </summary>
        /// <returns>Popup message text</returns>
        private string GetPopupMessageInfo()
        {
            // Start value object
            string PopUpMessage = "- - -";
            // The result is "- - -" when no popup read is under way, empty while a number or text
            // read is still pending, and the message text once it has been received.
            byte PopUpMessageNumber = 0;
            string PopupMessageText = string.Empty;

            // Get parameter text
            if (Param.PopupMessageText.ReceptionFinishedOrOff())
            {
                // Get parameter number
                if (Param.PopupMessageNumber.ReceptionFinishedOrOff())
                {
                    // A new number read is requested only when neither the text nor the number
                    // reception is busy.
                    ReadParameterWithNotification(Param.PopupMessageNumber);
                }

                // Interpret text
                if (Param.PopupMessageNumber.NewValueReceived())
                {
                    // A received number also queues the clear command for the popup in the device;
                    // a number of 0 requests no text, so "- - -" stays.
                    PopUpMessageNumber = Param.PopupMessageNumber.Val[0]; // Display new message
                    WriteCommand2Queue(Param.PopupMessageClear.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST); // Clear popup message in device
                }
                else if (Param.PopupMessageNumber.ReceptionFinishedOrOff() == false)
                {
                    PopUpMessage = string.Empty;
                }

                // Set start values
                if (PopUpMessageNumber > 0)
                {
                    // The message number is put into ValSet before the text read is requested, so
                    // the text read is made with that number.
                    Param.PopupMessageText.ValSet = PopUpMessageNumber;
                    ReadParameterWithNotification(Param.PopupMessageText);
                }
            }

            // Read Popup parameter
            if (Param.PopupMessageText.NewValueReceived())
            {
                // A received text overrides both the placeholder and the empty result from the
                // number stage.
                PopupMessageText = Param.PopupMessageText.Text;
                PopUpMessage = PopupMessageText;
            }
            else if (Param.PopupMessageText.ReceptionFinishedOrOff() == false)
            {
                // While the text read is still pending, an empty string is returned.
                PopUpMessage = string.Empty;
            }

            // Return text
            return PopUpMessage;
        }
    }

}
