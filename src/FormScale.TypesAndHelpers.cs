/*
 * Adds the setting-kind and row enums, a few static values shared by every FormScale instance, and
 * helpers that move device parameters between Param, the form's working fields and FormMain's
 * command queue. The anode-voltage helpers branch on Param.IsZenridor. On that device masses 0, 1
 * and 2 map to the float parameters A, B and C; otherwise masses 2, 3 and 4 map to M2, M3 and M4.
 * AnodeVoltageSelect loads a mass into the edit fields, the AnodeVoltageSet overloads write an
 * edited value, and the two reset methods write the saved *Sav copies back. Each write assigns
 * ValSet[0] and then queues a fast WRITE_VALUE. The warning-to-error helpers step the entry at
 * IndexNumber and refresh labelSubValue2, and the range-down delay helper formats labelSubValue1.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LDS3000RC
{
    public partial class FormScale : Form
    {
        /// <summary>
        /// Kinds of setting screens the form can host. Members have implicit values counted from 0
        /// in declaration order, so inserting or reordering a member renumbers every member after
        /// it.
        /// </summary>
        public enum FormScaleSetting
        {
            ActiveTrigger,
            Audio,
            Brightness,
            Graph_view,
            Language,
            LimitDSP,
            Messages,
            PeakHold,
            Power,
            Recorder,
            Scale,
            TimeBase,
            UnitsDisp,
            Warnings,
            VolumeUnitDisp,
            ResetSetup,
            ResetUser,
            ResetHistory,
            ResetOpHours,
            ResetGlobal,
            SetAQmodeID,
            SLXLBit,
            AmplifierService,
            MassTune,
            Assistant,
            ActiveEquiGas,
            EquiGasListConfig,
            MeasuringGasMass,
            AmplifierRange,
            AmplifierRangeTime,
            AmplifierTest,
            AnodeVolt,
            AOConfig,
            AOScale,
            AutoStandby,
            Calibration,
            CalMate,
            Cathode,
            Compatibility,
            DeviceSelection,
            DIConfig,
            DOConfig,
            DO16Config,
            EcoBoost,
            Emission,
            FieldBusProfile,
            Filter,
            FlowControl,
            IOAudio,
            IOProtocol,
            LRCorrection,
            Maintenance,
            Masse,
            MeasurementTime,
            P3mode,
            P4mode,
            SearchMode,
            SnifferBeep,
            SnifferKey,
            SnifferLED,
            SnifferMessages,
            StartStop,
            TMP,
            UnitsInterface,
            VAC_SNIF,
            Valves,
            WarningToError,
            Zero,
            ZeroSettings,
            ZeroTime,
        };

        /// <summary>
        /// Selectable parameter rows
        /// </summary>
        public enum ParaRow : byte
        {
            /// <summary>
            /// Rows are numbered from zero, so ROW_1 is 0 and ROW_3 is 2, and the byte base keeps
            /// each value within one byte.
            /// </summary>
            ROW_1 = 0,
            ROW_2 = 1,
            ROW_3 = 2,
        }

        /// <summary>
        /// These two static limits are built from 1.0E-12 and 10000. They are created once when the
        /// class is first used and are shared by every FormScale instance.
        /// </summary>
        private static ValueMantExpn fLimitMin = new ValueMantExpn(1.0E-12f);

        private static ValueMantExpn fLimitMax = new ValueMantExpn(10000f);

        /// <summary>
        /// Static flag that starts false; a value set through one form instance is seen by all the
        /// others.
        /// </summary>
        private static bool bUnitChangeActive = false;

        /// <summary>
        /// Public and static, so code outside this form can read or replace this single shared
        /// UserEquivalenceGasInfo.
        /// </summary>
        public static UserEquivalenceGasInfo EquivalenceGasTmp = new UserEquivalenceGasInfo();

        //function and procedures-------------------------------------------------
        private void AnodeVoltageSelect(byte Mass)
        {
            // Copies the current set value and its Min and Max for one mass into the form's
            // working fields. The device type picks both the mass numbering and the fields:
            // Zenridor fills the float fields, the other branch fills the AnodeVoltageValue
            // fields. For example, Mass 3 on a non-Zenridor loads AnodeVoltageM3.
            if (Param.IsZenridor == true)
            {
                switch (Mass)
                {
                    case 0:
                        // Only element 0 of ValSet is used for anode voltages, both here and in
                        // the set and reset methods.
                        AnodeVoltageFloatValue = Param.AnodeVoltageMassA.ValSet[0];
                        AnodeVoltageFloatValueMin = Param.AnodeVoltageMassA.Min;
                        AnodeVoltageFloatValueMax = Param.AnodeVoltageMassA.Max;
                        break;
                    case 1:
                        AnodeVoltageFloatValue = Param.AnodeVoltageMassB.ValSet[0];
                        AnodeVoltageFloatValueMin = Param.AnodeVoltageMassB.Min;
                        AnodeVoltageFloatValueMax = Param.AnodeVoltageMassB.Max;
                        break;
                    case 2:
                        AnodeVoltageFloatValue = Param.AnodeVoltageMassC.ValSet[0];
                        AnodeVoltageFloatValueMin = Param.AnodeVoltageMassC.Min;
                        AnodeVoltageFloatValueMax = Param.AnodeVoltageMassC.Max;
                        break;
                    // Any other mass zeroes the value and both limits, leaving a range of 0 to 0.
                    default:
                        AnodeVoltageFloatValue = 0f;
                        AnodeVoltageFloatValueMin = 0f;
                        AnodeVoltageFloatValueMax = 0f;
                        break;
                }
            }
            else
            {
                switch (Mass)
                {
                    case 2:
                        AnodeVoltageValue = Param.AnodeVoltageM2.ValSet[0];
                        AnodeVoltageValueMin = Param.AnodeVoltageM2.Min;
                        AnodeVoltageValueMax = Param.AnodeVoltageM2.Max;
                        break;
                    case 3:
                        AnodeVoltageValue = Param.AnodeVoltageM3.ValSet[0];
                        AnodeVoltageValueMin = Param.AnodeVoltageM3.Min;
                        AnodeVoltageValueMax = Param.AnodeVoltageM3.Max;
                        break;
                    case 4:
                        AnodeVoltageValue = Param.AnodeVoltageM4.ValSet[0];
                        AnodeVoltageValueMin = Param.AnodeVoltageM4.Min;
                        AnodeVoltageValueMax = Param.AnodeVoltageM4.Max;
                        break;
                    // On a non-Zenridor, masses 0 and 1 also land here, so they get a zero range.
                    default:
                        AnodeVoltageValue = 0;
                        AnodeVoltageValueMin = 0;
                        AnodeVoltageValueMax = 0;
                        break;
                }
            }
        }
        /// <summary>
        /// The ushort overload serves M2, M3 and M4, and masses outside 2..4 do nothing. The
        /// overload is chosen by the argument's type, not by IsZenridor. The queue call receives
        /// only CmdNo, the code and the mode, not the value, and ValSet[0] is assigned just before
        /// it.
        /// </summary>
        private void AnodeVoltageSet(byte Mass, ushort Value)
        {
            switch (Mass)
            {
                case 2:
                    Param.AnodeVoltageM2.ValSet[0] = Value;
                    FormMain.WriteCommand2Queue(Param.AnodeVoltageM2.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                    break;
                case 3:
                    Param.AnodeVoltageM3.ValSet[0] = Value;
                    FormMain.WriteCommand2Queue(Param.AnodeVoltageM3.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                    break;
                case 4:
                    Param.AnodeVoltageM4.ValSet[0] = Value;
                    FormMain.WriteCommand2Queue(Param.AnodeVoltageM4.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// The float overload serves the A, B and C parameters for masses 0, 1 and 2; any other
        /// mass is ignored and nothing is queued.
        /// </summary>
        private void AnodeVoltageSet(byte Mass, float Value)
        {
            switch (Mass)
            {
                case 0:
                    Param.AnodeVoltageMassA.ValSet[0] = Value;
                    FormMain.WriteCommand2Queue(Param.AnodeVoltageMassA.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                    break;
                case 1:
                    Param.AnodeVoltageMassB.ValSet[0] = Value;
                    FormMain.WriteCommand2Queue(Param.AnodeVoltageMassB.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                    break;
                case 2:
                    Param.AnodeVoltageMassC.ValSet[0] = Value;
                    FormMain.WriteCommand2Queue(Param.AnodeVoltageMassC.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Writes the saved value back to every anode-voltage parameter except the one for the
        /// given mass, queuing a fast write for each, so only that mass keeps its edited value. A
        /// mass outside the device's numbering restores all three parameters.
        /// </summary>
        private void AnodeVoltageResetOnOK(byte Mass)
        {
            if (Param.IsZenridor == true)
            {
                switch (Mass)
                {
                    case 0:
                        Param.AnodeVoltageMassB.ValSet[0] = AnodeVoltageMassBSav;
                        FormMain.WriteCommand2Queue(Param.AnodeVoltageMassB.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                        Param.AnodeVoltageMassC.ValSet[0] = AnodeVoltageMassCSav;
                        FormMain.WriteCommand2Queue(Param.AnodeVoltageMassC.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                        break;
                    case 1:
                        Param.AnodeVoltageMassA.ValSet[0] = AnodeVoltageMassASav;
                        FormMain.WriteCommand2Queue(Param.AnodeVoltageMassA.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                        Param.AnodeVoltageMassC.ValSet[0] = AnodeVoltageMassCSav;
                        FormMain.WriteCommand2Queue(Param.AnodeVoltageMassC.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                        break;
                    case 2:
                        Param.AnodeVoltageMassA.ValSet[0] = AnodeVoltageMassASav;
                        FormMain.WriteCommand2Queue(Param.AnodeVoltageMassA.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                        Param.AnodeVoltageMassB.ValSet[0] = AnodeVoltageMassBSav;
                        FormMain.WriteCommand2Queue(Param.AnodeVoltageMassB.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                        break;
                    default:
                        Param.AnodeVoltageMassA.ValSet[0] = AnodeVoltageMassASav;
                        FormMain.WriteCommand2Queue(Param.AnodeVoltageMassA.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                        Param.AnodeVoltageMassB.ValSet[0] = AnodeVoltageMassBSav;
                        FormMain.WriteCommand2Queue(Param.AnodeVoltageMassB.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                        Param.AnodeVoltageMassC.ValSet[0] = AnodeVoltageMassCSav;
                        FormMain.WriteCommand2Queue(Param.AnodeVoltageMassC.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                        break;
                }
                // The early return keeps the Zenridor path from also running the M2..M4 switch
                // below.
                return;
            }
            // Non-Zenridor numbering applies here; for example, Mass 3 restores M2 and M4 and
            // leaves M3 as set.
            switch (Mass)
            {
                case 2:
                    Param.AnodeVoltageM3.ValSet[0] = AnodeVoltageM3Sav;
                    FormMain.WriteCommand2Queue(Param.AnodeVoltageM3.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                    Param.AnodeVoltageM4.ValSet[0] = AnodeVoltageM4Sav;
                    FormMain.WriteCommand2Queue(Param.AnodeVoltageM4.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                    break;
                case 3:
                    Param.AnodeVoltageM2.ValSet[0] = AnodeVoltageM2Sav;
                    FormMain.WriteCommand2Queue(Param.AnodeVoltageM2.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                    Param.AnodeVoltageM4.ValSet[0] = AnodeVoltageM4Sav;
                    FormMain.WriteCommand2Queue(Param.AnodeVoltageM4.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                    break;
                case 4:
                    Param.AnodeVoltageM2.ValSet[0] = AnodeVoltageM2Sav;
                    FormMain.WriteCommand2Queue(Param.AnodeVoltageM2.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                    Param.AnodeVoltageM3.ValSet[0] = AnodeVoltageM3Sav;
                    FormMain.WriteCommand2Queue(Param.AnodeVoltageM3.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                    break;
                default:
                    Param.AnodeVoltageM2.ValSet[0] = AnodeVoltageM2Sav;
                    FormMain.WriteCommand2Queue(Param.AnodeVoltageM2.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                    Param.AnodeVoltageM3.ValSet[0] = AnodeVoltageM3Sav;
                    FormMain.WriteCommand2Queue(Param.AnodeVoltageM3.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                    Param.AnodeVoltageM4.ValSet[0] = AnodeVoltageM4Sav;
                    FormMain.WriteCommand2Queue(Param.AnodeVoltageM4.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                    break;
            }
        }
        /// <summary>
        /// Writes back every saved anode voltage for the current device type and queues a fast
        /// write for each, whichever mass was being edited.
        /// </summary>
        private void AnodeVoltageResetOnEsc()
        {
            if (Param.IsZenridor == true)
            {
                Param.AnodeVoltageMassA.ValSet[0] = AnodeVoltageMassASav;
                FormMain.WriteCommand2Queue(Param.AnodeVoltageMassA.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                Param.AnodeVoltageMassB.ValSet[0] = AnodeVoltageMassBSav;
                FormMain.WriteCommand2Queue(Param.AnodeVoltageMassB.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                Param.AnodeVoltageMassC.ValSet[0] = AnodeVoltageMassCSav;
                FormMain.WriteCommand2Queue(Param.AnodeVoltageMassC.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
            }
            else
            {
                Param.AnodeVoltageM2.ValSet[0] = AnodeVoltageM2Sav;
                FormMain.WriteCommand2Queue(Param.AnodeVoltageM2.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                Param.AnodeVoltageM3.ValSet[0] = AnodeVoltageM3Sav;
                FormMain.WriteCommand2Queue(Param.AnodeVoltageM3.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                Param.AnodeVoltageM4.ValSet[0] = AnodeVoltageM4Sav;
                FormMain.WriteCommand2Queue(Param.AnodeVoltageM4.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
            }
        }
        /// <summary>
        /// Stores the requested error or warning number in the parameter, then queues a fast
        /// READ_VALUE for it. The number is assigned first because the queue call carries only the
        /// command number.
        /// </summary>
        private void RequestNewErrWrnInfoText(ushort ErrWrnNo)
        {
            Param.TextOfErrorNumber.ValSet = ErrWrnNo;
            FormMain.WriteCommand2Queue(Param.TextOfErrorNumber.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.FAST);
        }
        private void UpdateWarningToErrorNumber()
        {
            // Shows the entry at IndexNumber. A stored 0 shows the localized "NoEntry" text with
            // the regular font at index 1; any other value shows its number with the font at index
            // 3. The font is swapped only when the label's current size is not 10 (or 14) points,
            // so repeated refreshes don't reassign it, while the text is set in every case.
            if (Param.WarningsShownAsErrors.ValSet[IndexNumber] == 0) {
                if (labelSubValue2.Font.Size != 10.0)
                {
                    labelSubValue2.Font = Program.drawFont_Reg[1];
                    labelSubValue2.Text = StringRes.Get("NoEntry");
                }
                else
                {
                    labelSubValue2.Text = StringRes.Get("NoEntry");
                }
            }
            else
            {
                if (labelSubValue2.Font.Size != 14.0)
                {
                    labelSubValue2.Font = Program.drawFont_Reg[3];
                    labelSubValue2.Text = Param.WarningsShownAsErrors.ValSet[IndexNumber].ToString();
                }
                else
                {
                    labelSubValue2.Text = Param.WarningsShownAsErrors.ValSet[IndexNumber].ToString();
                }
            }
        }
        /// <summary>
        /// Returns the next value for the entry at IndexNumber without storing it. Below 100, if
        /// Max is at least 100 it jumps straight to 100, so 1..99 are skipped. Otherwise, and from
        /// 100 up, it steps by 1, or by 10 when bigSteps is set, never past Max. With Max 999: 0
        /// gives 100, 105 with bigSteps gives 115, and 995 with bigSteps gives 999. At or above Max
        /// it returns Max.
        /// </summary>
        private ushort WarningToError_GetNext(bool bigSteps)
        {
            ushort value;
            if (Param.WarningsShownAsErrors.ValSet[IndexNumber] < Param.WarningsShownAsErrors.Max)
            {
                if (Param.WarningsShownAsErrors.ValSet[IndexNumber] < 100)
                {
                    if (Param.WarningsShownAsErrors.Max >= 100)
                    {
                        value = 100;
                    }
                    else if (bigSteps == true)
                    {
                        // Max - 10 is evaluated as int, so a small Max does not wrap. For example,
                        // with Max 5, value 0 and bigSteps set, 0 < -5 is false and the result is
                        // 5.
                        if (Param.WarningsShownAsErrors.ValSet[IndexNumber] < Param.WarningsShownAsErrors.Max - 10)
                        {
                            value = (ushort)(Param.WarningsShownAsErrors.ValSet[IndexNumber] + 10);
                        }
                        else
                        {
                            value = Param.WarningsShownAsErrors.Max;
                        }
                    }
                    else
                    {
                        value = (ushort)(Param.WarningsShownAsErrors.ValSet[IndexNumber] + 1);
                    }
                }
                else if (bigSteps == true)
                {
                    if (Param.WarningsShownAsErrors.ValSet[IndexNumber] < Param.WarningsShownAsErrors.Max - 10)
                    {
                        value = (ushort)(Param.WarningsShownAsErrors.ValSet[IndexNumber] + 10);
                    }
                    else
                    {
                        value = Param.WarningsShownAsErrors.Max;
                    }
                }
                else
                {
                    value = (ushort)(Param.WarningsShownAsErrors.ValSet[IndexNumber] + 1);
                }
            }
            else
            {
                value = Param.WarningsShownAsErrors.Max;
            }
            return value;
        }
        /// <summary>
        /// Returns the previous value without storing it. Above 100 with Min at most 100, it steps
        /// down by 1, or by 10 with bigSteps, but stops at 100; for example, 105 with bigSteps
        /// gives 100. Above 100 with Min over 100, it steps the same way down to Min. From 100 or
        /// below it drops straight to Min, so 100 gives 0 when Min is 0.
        /// </summary>
        private ushort WarningToError_GetPrev(bool bigSteps)
        {
            ushort Value;
            if (Param.WarningsShownAsErrors.ValSet[IndexNumber] > Param.WarningsShownAsErrors.Min)
            {
                if (Param.WarningsShownAsErrors.ValSet[IndexNumber] > 100)
                {
                    if (Param.WarningsShownAsErrors.Min <= 100)
                    {
                        if (bigSteps == true)
                        {
                            if (Param.WarningsShownAsErrors.ValSet[IndexNumber] > 110)
                            {
                                Value = (ushort)(Param.WarningsShownAsErrors.ValSet[IndexNumber] - 10);
                            }
                            else
                            {
                                Value = 100;
                            }
                        }
                        else
                        {
                            Value = (ushort)(Param.WarningsShownAsErrors.ValSet[IndexNumber] - 1);
                        }
                    }
                    else if (bigSteps == true)
                    {
                        if (Param.WarningsShownAsErrors.ValSet[IndexNumber] > Param.WarningsShownAsErrors.Min + 10)
                        {
                            Value = (ushort)(Param.WarningsShownAsErrors.ValSet[IndexNumber] - 10);
                        }
                        else
                        {
                            Value = Param.WarningsShownAsErrors.Min;
                        }
                    }
                    else
                    {
                        Value = (ushort)(Param.WarningsShownAsErrors.ValSet[IndexNumber] - 1);
                    }
                }
                else
                {
                    // Values between Min and 100 are skipped on the way down, matching the jump to
                    // 100 in WarningToError_GetNext.
                    Value = Param.WarningsShownAsErrors.Min;
                }
            }
            else
            {
                // At or below Min the value wraps round to Max, whereas WarningToError_GetNext
                // holds at Max rather than wrapping to Min.
                Value = Param.WarningsShownAsErrors.Max;
            }
            return Value;
        }
        private void UpdateRangeDownDelay500GOhm()
        {
            // The maximum stored value displays as "∞". Any other value is shown as value × 20 /
            // 1000 seconds, so each step is 20 ms; for example, 150 gives 3000 / 1000, shown as
            // "3.00 s".
            if (Param.RangeDownDelay500GOhm.ValSet[0] == Param.RangeDownDelay500GOhm.Max)
            {
                labelSubValue1.Text = "∞";
            }
            else
            {
                // ToString("0.00") uses the current culture, so the decimal separator may be a
                // comma rather than a point.
                labelSubValue1.Text = ((float)(Param.RangeDownDelay500GOhm.ValSet[0] * 20) / 1000.0).ToString("0.00") + " s";
            }
        }

    }
}
