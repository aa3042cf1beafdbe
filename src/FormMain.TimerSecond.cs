namespace LDS3000RC
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Windows.Forms;

    public partial class FormMain : Form
    {
        /// <summary>
        /// Toggles the touch-display lock and its icon when timerDisplayLock elapses, then updates
        /// which picture buttons are enabled.
        /// </summary>
        private void timerDisplayLock_Tick(object sender, EventArgs e)
        {
            // Disabled first so the lock flips once per start of the timer. Whatever starts the
            // timer must enable it again.
            timerDisplayLock.Enabled = false;
            if (Settings.TouchDisplayLocked == true)
            {
                pictureBoxLock.Image = Program.BitmapUnlocked;
                Settings.TouchDisplayLocked = false;
            }
            else
            {
                pictureBoxLock.Image = Program.BitmapLocked;
                Settings.TouchDisplayLocked = true;
            }
            // Called after the flag has changed, because CheckSetUserLevel disables all three
            // buttons while TouchDisplayLocked is true.
            CheckSetUserLevel();
        }

        /// <summary>
        /// Derives the active trigger index (1 = higher, 2 = closer value) and the trigger level.
        /// The level is TriggerLevelOff when the graph value is hidden or compensated AQ2 mode is
        /// active.
        /// </summary>
        public static void UpdateTrigger()
        {
            if (Settings.GraphShowValue)
            {
                if (Param.IsSL3000)
                {
                    if ((Param.FlowControl.Val[0] == 2) &&     // Flow control=continuous
                        (Param.SearchMode.Val[0] == (byte)Param.SearchModeValues.ON))        // Search mode=split flow
                      TriggerIndex = 2;                        // active closer value
                    else
                      TriggerIndex = 1;                        // active higher value
                }
                else if (Param.IsAccu)
                  TriggerIndex = 1;                            // only active higher value possible
                else
                  TriggerIndex = Settings.TriggerIndex;        // handset specific value (1=higher/2=closer)

                // The index above is still updated in this mode; only the level is forced off.
                // Otherwise the 1-based index reads Val[TriggerIndex - 1], so
                // Settings.TriggerIndex must be at least 1.
                if (Param.IsCompModeAQ2)                       // compensated mode single trigger value only
                  TriggerLevelMBARLS = TriggerLevelOff;
                else
                  TriggerLevelMBARLS = Param.TriggerMBARLS.Val[TriggerIndex - 1];
            }
            else
                TriggerLevelMBARLS = TriggerLevelOff;    //graph off - trigger off
        }

        /// <summary>
        /// Runs on every timerSecond tick. The cadences below assume one tick per second, since the
        /// code calls 5 ticks "5 seconds" and 36000 ticks "10 h". Each tick queues cyclic reads and
        /// derives module presence from the last values received. It also keeps the operating-hour
        /// and inactivity counters and watches free RAM and recorder disk space.
        /// </summary>
        void timerSecond_Tick(object sender, EventArgs e)
        {
            bool boErr;
            Param.UsedInterfaceValues UsedInterface;
            byte CmdInterface;
            Param.SwitchInterfaceProtocolValues SwitchInterface;
            uint uiSWVersion;
            ulong TimeStamp;

            // The cyclic reads are queued only once communication is past COMMAND_PROCESSING and
            // the wire link is connected. The rest of the handler still runs every tick on the
            // last values received.
            if ((CommunicationState > CommunicationStates.COMMAND_PROCESSING) && (ConnectStateWire == ConnectStates.CONNECTED))
            {
                WriteCommand2Queue(CmdNos.CMD0026_SwitchInterfaceProtocol, CmdCodes.READ_VALUE, CmdModes.NORMAL);
                WriteCommand2Queue(CmdNos.CMD0027_UsedInterface, CmdCodes.READ_VALUE, CmdModes.NORMAL);
                WriteCommand2Queue(CmdNos.CMD0300_DeviceID, CmdCodes.READ_VALUE, CmdModes.NORMAL);
                WriteCommand2Queue(CmdNos.CMD0313_SWVersionIO, CmdCodes.READ_VALUE, CmdModes.NORMAL);
                WriteCommand2Queue(CmdNos.CMD0323_SWVersionBusModule, CmdCodes.READ_VALUE, CmdModes.NORMAL);
                WriteCommand2Queue(CmdNos.CMD0306_IOModuleDeviceID, CmdCodes.READ_VALUE, CmdModes.NORMAL);
                
                // The same ValueChangedFlag.bReadable gate is used in the graph block and the
                // five-second block. The guarded reads go out only while the flag is false.
                if (!Param.ValueChangedFlag.bReadable)      // these parmeters are set by main screen and may be changed
                {
                    WriteCommand2Queue(CmdNos.CMD0399_DisplayLimitActSelUnit, CmdCodes.READ_VALUE, CmdModes.NORMAL);
                    WriteCommand2Queue(CmdNos.CMD0416_GasPercentage, CmdCodes.READ_VALUE, CmdModes.NORMAL);
                }
                
                WriteCommand2Queue(CmdNos.CMD0390_TLexternVAC, CmdCodes.READ_VALUE, CmdModes.NORMAL);
                WriteCommand2Queue(CmdNos.CMD0392_TLexternSNIF, CmdCodes.READ_VALUE, CmdModes.NORMAL);
                if ((GraphState == GraphStates.Q_T_GRAPH) ||
                     (GraphState == GraphStates.BAR_GRAPH))
                {
                    if (!Param.ValueChangedFlag.bReadable)
                    {
                        WriteCommand2Queue(CmdNos.CMD0385_TriggerMBARLS, CmdCodes.READ_VALUE, CmdModes.NORMAL);
                        WriteCommand2QueueIfConsistent(Param.SearchMode, CmdCodes.READ_VALUE, CmdModes.NORMAL);   // cause of enabling trigger level changes - open slider we don't know the exact value
                    }
                }

                WriteCommand2Queue(CmdNos.CMD2667_NoCALFirst20Min, CmdCodes.READ_VALUE, CmdModes.NORMAL);
            }
            
            // Raw values at or above USED_IF_UNKNOWN all collapse to USED_IF_UNKNOWN, so the cast
            // always yields a defined member.
            UsedInterface = (Param.UsedInterfaceValues)((Param.UsedInterface.Val[0] < (byte)Param.UsedInterfaceValues.USED_IF_UNKNOWN) ? Param.UsedInterface.Val[0] : (ushort)Param.UsedInterfaceValues.USED_IF_UNKNOWN);
            // CmdInterface picks which element of SwitchInterfaceProtocol.Val is evaluated: 1 for
            // the IO interface, 3 for every other case, including an unknown interface. Val
            // therefore needs at least four elements.
            if (UsedInterface == Param.UsedInterfaceValues.USED_IF_IO)
                CmdInterface = 1;
            else
                CmdInterface = 3;
            SwitchInterface = (Param.SwitchInterfaceProtocolValues)Param.SwitchInterfaceProtocol.Val[CmdInterface];

            // Only the two protocol values name a module. Any other value leaves M12Module at
            // UNKNOWN.
            switch (SwitchInterface)
            {
               case Param.SwitchInterfaceProtocolValues.Protocol_LD:
                  M12Module = ModuleTypes.IO1000;
                  break;
               case Param.SwitchInterfaceProtocolValues.Protocol_ANYBUS:       
                  M12Module = ModuleTypes.BM1000;
                  break;
               default:
                  M12Module = ModuleTypes.UNKNOWN;    // no connection
                  break;
            }

            // check IO software version and and enable cyclic reading
            uiSWVersion = Param.SWVersionIO.Val[0];
            // Packs the version as major·1,000,000 + minor·1000 + patch. For example, 2.15.3 gives
            // 2015003. The packing stays unambiguous while minor and patch are below 1000.
            uiSWVersion = uiSWVersion * 1000 + Param.SWVersionIO.Val[1];
            uiSWVersion = uiSWVersion * 1000 + Param.SWVersionIO.Val[2];
            //check that main board does not report "IO disconnection" or "IO version 0.0.0" (flash corrupt) and make sure the fields are sent
            //every time this changes so communication with it can be re established via I/O CTRL
            if (Subroutines.IsPresentWarning(Param.PresentWarningsValues.WarningIOdisconnect) ||
               ((Param.SWVersionIO.Val[0] == 0) && (Param.SWVersionIO.Val[1] == 0) && (Param.SWVersionIO.Val[2] == 0)))
            {
               IsIOPresent = false;
            }
            else
               IsIOPresent = true;

            // The bootloader version and serial number are queued only when the packed version or
            // the presence state changes. Both stored values are updated first, so one change
            // queues the pair once.
            if ((uiSWVersionIO != uiSWVersion) || (IsIOPresent != WasIOPresent))
            {
                uiSWVersionIO = uiSWVersion;
                WasIOPresent = IsIOPresent;
                // These reads are queued even on ticks where the cyclic block above was skipped
                // because the link was not connected.
                WriteCommand2Queue(CmdNos.CMD0319_SWVersionIOBootLoader, CmdCodes.READ_VALUE, CmdModes.NORMAL);
                WriteCommand2Queue(CmdNos.CMD0408_IOSerialNumber, CmdCodes.READ_VALUE, CmdModes.NORMAL);
            }

            //check bus module software version and and enable cyclic reading
            uiSWVersion = Param.SWVersionBusModule.Val[0];
            uiSWVersion = uiSWVersion * 1000 + Param.SWVersionBusModule.Val[1];
            uiSWVersion = uiSWVersion * 1000 + Param.SWVersionBusModule.Val[2];
            //check that main board does not report "bus  disconnection" or "bus version 0.0.0" (flash corrupt)
            if (Subroutines.IsPresentWarning(Param.PresentWarningsValues.WarningAnybus) ||
               ((Param.SWVersionBusModule.Val[0] == 0) && (Param.SWVersionBusModule.Val[1] == 0) && (Param.SWVersionBusModule.Val[2] == 0)))
            {
               IsBUSPresent = false;  
            }
            else
               IsBUSPresent = true;

            // Same change detection as for the IO module. Fieldbus type and plug-in serial number
            // are requested once per change of version or presence.
            if ((uiSWVersionBus != uiSWVersion) || (IsBUSPresent != WasBUSPresent))
            {
                uiSWVersionBus = uiSWVersion;
                WasBUSPresent = IsBUSPresent;
                WriteCommand2Queue(CmdNos.CMD0324_BusModuleFieldbusType, CmdCodes.READ_VALUE, CmdModes.NORMAL);
                WriteCommand2Queue(CmdNos.CMD0325_SerialNumberPlugInModule, CmdCodes.READ_VALUE, CmdModes.NORMAL);
            }

            // IO1500 handling: IsIO1500
            if ((Param.IOModuleDeviceID.Val[0] == 1) && (Param.IOModuleDeviceID.Val[1] == 47))
                Param.IsIO1500 = true;
            else
                Param.IsIO1500 = false;

            // Counts down one per tick and stops at 0.
            if (PINBlockedCnt > 0)
                PINBlockedCnt--;

            //every 5 seconds
            CntOpHour++;
            // CntOpHour drives both this five-tick cadence and the operating-hour count below. It
            // resets at 360, a multiple of 5, so the cadence stays even across the reset.
            if ((CntOpHour % 5) == 0)
            {
                if ((CommunicationState > CommunicationStates.COMMAND_PROCESSING) && (ConnectStateWire == ConnectStates.CONNECTED))
                {
                    WriteCommand2Queue(CmdNos.CMD0157_SwitchOnCounter, CmdCodes.READ_VALUE, CmdModes.NORMAL);

                    if (!Param.ValueChangedFlag.bReadable)      // these parmeters are set by main screen and may be changed
                    {
                        WriteCommand2Queue(CmdNos.CMD0401_OperationMode, CmdCodes.READ_VALUE, CmdModes.NORMAL);
                        WriteCommand2Queue(CmdNos.CMD0506_Mass, CmdCodes.READ_VALUE, CmdModes.NORMAL);
                    }
                    WriteCommand2Queue(CmdNos.CMD0394_TLintern, CmdCodes.READ_VALUE, CmdModes.NORMAL);

                    if (Param.IsSL3000)
                        WriteCommand2QueueIfConsistent(Param.SnifferProbeType, CmdCodes.READ_VALUE, CmdModes.NORMAL);

                    WriteCommand2Queue(CmdNos.CMD0147_TimeSincePowerOn, CmdCodes.READ_VALUE, CmdModes.NORMAL);
                }

                // The free-RAM check runs every fifth tick whether or not the link is connected.
                CoreDLL.GlobalMemoryStatus(out Program.memStatus);
                if (Program.memStatus.dwAvailPhys < 1048576)    // 1MB
                {
                    // Logging is best effort. Any exception is swallowed and the writer is closed
                    // in finally, so the restart or message still follows.
                    StreamWriter sw = null;
                    try
                    {
                        sw = new StreamWriter(Path.Combine(Program.ApplicationPath, "log.txt"), true);
                        sw.WriteLine("--------------------BEGIN--------------------");
                        sw.WriteLine("RAM too low ( < 1 MB )");
                        sw.WriteLine("Version: ELRINOR_" + Program.GetMyVersion());
                        // DateTime ticks are 100 ns, so dividing by 10,000,000 gives seconds, and
                        // BootTimestamp must use the same units. For example, 36,000,000,000 ticks
                        // give 3600 s.
                        sw.WriteLine("Running-Time [s]: " + ((System.DateTime.Now.Ticks - Program.BootTimestamp) / 10000000));
                        sw.WriteLine("--------------------END--------------------");
                    }
                    catch
                    {
                    }
                    finally
                    {
                        if (sw != null)
                            sw.Close();
                    }

                    // The timer is stopped while the restart or message box runs, so a tick from
                    // the modal box's message loop cannot re-enter this handler. It is enabled
                    // again afterwards, so ticking resumes if the restart returns.
                    timerSecond.Enabled = false;
                    // A restart is attempted only when Watchdog.exe is in the application folder.
                    // Otherwise the user is told to reset the unit.
                    if (File.Exists(Program.ApplicationPath + "\\Watchdog.exe"))
                    {
                       Program.RestartApplication();
                    }
                    else
                    {
                       FormMsg.ShowBox("Error", "Memory too low! To prevent critical memory lost please reset control unit!", false, 0);
                    }
                    timerSecond.Enabled = true;
                }
            }


            // Reconnect handset to main board (e.g. after rejected power down)
            boErr = false;
            // A changed switch-on counter means the main board counted another power-up, so the
            // handset starts a fresh initialisation. An old value of 0 counts as not yet known, so
            // the first value received does not trigger a restart.
            if (Param.SwitchOnCounter.Val[0] != SwitchOnCounterOld)
            {
                if (SwitchOnCounterOld != 0)
                    boErr = true;
            }
            // An overflow of either command queue also restarts the whole initialisation.
            if (boErr || IsCommandQueueOverflowNormal || IsCommandQueueOverflowFast)
                StartNewCommunicationInitialisation();

            // Stored on every tick after the comparison, so each new counter value causes at most
            // one restart.
            SwitchOnCounterOld = Param.SwitchOnCounter.Val[0];

            // redraw SL service buttons in case of reconnect
            if (Param.IsSL3000)
            {
                // Both buttons repaint only when the probe type changes. The old value is stored
                // every tick, so one change repaints once.
                if (Param.SnifferProbeType.Val[0] != SnifferProbeTypeOld)
                {
                    pictureBoxMiddle.Invalidate();
                    pictureBoxRight.Invalidate();
                }

                SnifferProbeTypeOld = Param.SnifferProbeType.Val[0];
            }

            // redraw accu service buttons in case of reconnect
            if (Param.IsAccu)
            {
                if (Param.Mass.Val[0] != MassOld)
                {
                    pictureBoxMiddle.Invalidate();
                    pictureBoxRight.Invalidate();
                }

                MassOld = Param.Mass.Val[0];
            }

            // check record stream
            if (Program.RecordStream != null)
            {
                if (!Program.CheckRecorderDiskFreeSpace())
                {
                    // stop recording
                    try
                    {
                        // This write can fail for the same lack of space. The failure is ignored
                        // so the file is still closed below.
                        Program.RecordStream.WriteLine("Recording stopped (not enough memory)!");
                    }
                    catch
                    {
                    }
                    Program.CloseRecordFile(Program.REC_MSG.REC_MSG_MEMORY);
                }
            }

            // At one tick per second, 360 ticks are 6 minutes, a tenth of an hour. OperationHour
            // counts in these tenths, which is why the setup page divides it by 10 for display.
            if (CntOpHour >= 360)
            {
                CntOpHour = 0;

                //get device operating time [h]
                TimeStamp = Settings.OperationHour;
                // Saturates at ulong.MaxValue instead of wrapping to 0.
                if (TimeStamp < ulong.MaxValue)
                    TimeStamp++;
                Settings.OperationHour = TimeStamp;
                // The settings file is rewritten once per tenth of an hour with the new count.
                Settings.WriteSettingsToXml();
            }

            // The counter stops at 36000 so it cannot grow without bound during long idle periods.
            if (Program.NoActionCounter < 36000)          // 10 h
            {
                Program.NoActionCounter++;
            }

            int back_light_off=Settings.BacklightOffTime;
            // A backlight-off time of 32767 or more never causes standby. Once the threshold is
            // reached, SetStandby(true) is called again on every tick while the counter stays at
            // or above it.
            if (Program.NoActionCounter >= back_light_off && 32767>back_light_off)
            {
                Program.SetStandby(true);
            }

            // led control
            if (Program.hDIO != IntPtr.Zero)
            {
                // The threshold converts the minimum percentage to the 0–255 backlight scale in
                // integer maths, multiplying first. For example, 20 % gives 51, and 33 % gives 84
                // (8415 / 100). While the backlight is below it, or a test function runs, the LED
                // toggles every tick and so blinks with a two-tick period. Otherwise the LED is
                // held low.
                if (Program.BackLightLevelAct < Settings.BackLightLevel_MinPrz * 255 / 100 || Program.TestFunctionActive)
                {
                    CntLedToggle = !CntLedToggle;
                    Program.switch_GPIO(Program.PIN_NAMES.LED, CntLedToggle ? Program.DIO_LEVEL.DIO_HI : Program.DIO_LEVEL.DIO_LO);
                }
                else
                {
                    Program.switch_GPIO(Program.PIN_NAMES.LED, Program.DIO_LEVEL.DIO_LO);
                }
            }
        }

        /// <summary>
        /// Sets the Enabled state of the three picture buttons from the lock flag, GraphState and
        /// the info and user levels. Only the buttons whose state changed are repainted.
        /// </summary>
        void CheckSetUserLevel()
        {
            bool boLeftEnable;
            bool boMiddleEnable;
            bool boRightEnable;

            // Captured before any change, so only buttons whose state differs are invalidated at
            // the end.
            boLeftEnable = pictureBoxLeft.Enabled;
            boMiddleEnable = pictureBoxMiddle.Enabled;
            boRightEnable = pictureBoxRight.Enabled;

            if (Settings.TouchDisplayLocked == false)
            {
                // Runs before the switch, which reads Program.ServiceAccessAllowed in the
                // INITIALISATION case.
                Program.CheckSetAllowedFunction();
                switch (GraphState)
                {
                    case GraphStates.INITIALISATION:
                        if ((Program.ServiceAccessAllowed == true) || (NoCommunicationAccess == true))
                        {
                            //Service access allowed
                            pictureBoxLeft.Enabled = true;
                        }
                        else
                        {
                            pictureBoxLeft.Enabled = false;
                        }
                        pictureBoxMiddle.Enabled = false;
                        pictureBoxRight.Enabled = true;
                        break;

                    case GraphStates.BAR_GRAPH:
                    case GraphStates.Q_T_GRAPH:
                    case GraphStates.STANDBY:
                        pictureBoxLeft.Enabled = true;
                        // The middle and right buttons follow the configured favourites rather
                        // than a fixed state.
                        pictureBoxMiddle.Enabled = Favorite.GetFavoriteEnabled(Favorite.Fav1Function, Favorite.FavoriteNo.Favorite1);
                        pictureBoxRight.Enabled = Favorite.GetFavoriteEnabled(Favorite.Fav2Function, Favorite.FavoriteNo.Favorite2);
                        break;

                    case GraphStates.CALIBRATION:
                        pictureBoxLeft.Enabled = true;
                        pictureBoxMiddle.Enabled = true;
                        pictureBoxRight.Enabled = true;
                        break;    

                    case GraphStates.RUNUP:
                        pictureBoxLeft.Enabled = true;
                        pictureBoxMiddle.Enabled = false;
                        pictureBoxRight.Enabled = false;
                        break;

                    case GraphStates.ERROR:
                    case GraphStates.WARNING:
                        pictureBoxLeft.Enabled = true;
                        if (ActualErrorInfoLevel >= ErrorInfoLevel.INFO_LEVEL_ADVANCED)
                        {
                            pictureBoxMiddle.Enabled = true;
                        }
                        else
                        {
                            pictureBoxMiddle.Enabled = false;
                        }
                        if (ActiveUserLevel >= UserLevel.LEVEL4_SERVICE)
                        {
                            pictureBoxRight.Enabled = true;
                        }
                        else
                        {
                            pictureBoxRight.Enabled = false;
                        }
                        break;                    

                    default:
                        pictureBoxLeft.Enabled = false;
                        pictureBoxMiddle.Enabled = false;
                        pictureBoxRight.Enabled = false;
                        break;
                } 
            }
            else
            {
                // A locked display disables all three buttons whatever the graph state.
                pictureBoxLeft.Enabled = false;
                pictureBoxMiddle.Enabled = false;
                pictureBoxRight.Enabled = false;
            }

            if (boLeftEnable != pictureBoxLeft.Enabled)
                pictureBoxLeft.Invalidate();
            if (boMiddleEnable != pictureBoxMiddle.Enabled)
                pictureBoxMiddle.Invalidate();
            if (boRightEnable != pictureBoxRight.Enabled)
                pictureBoxRight.Invalidate();  
      
        }


        /* ---------------------------- Local Subroutines  -----------------------------  */
        void StartNewCommunicationInitialisation()
        {
            // Returns the connection to its starting state. The state fields go back to their
            // initial values, the command queues are reset, and all receive counters and error
            // values are cleared. LDStateChangeLocked is set before LDState changes.
            LDStateChangeLocked = true;
            LDState = LDStates.UNKNOWN;
            GraphState = GraphStates.INITIALISATION;
            InitialisationState = InitialisationStates.NO_CONNECTION;
            CommunicationState = CommunicationStates.INIT;
            ResetCommandQueues();

            RxOkCountWired = 0;

            RxErrorCountWiredFailed = 0;
            RxErrorValueWiredFailed = RxErrors.INIT;

            RxErrorCountWiredRetry = 0;
            RxErrorValueWiredRetry = RxErrors.INIT;

            RxErrorSyntaxCount = 0;
            RxErrorSyntaxCmd = 0;
            RxErrorSyntaxValue = RxErrorCmds.NO;
        }

        /**
 * Clean up any resources being used.
 */
        protected override void Dispose(bool disposing)
        {
		    // Designer components are disposed only on explicit disposal; the finalizer path skips
		    // managed objects.
		    if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
