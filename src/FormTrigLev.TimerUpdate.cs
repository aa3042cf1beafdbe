/*
 * Polls the device, once per tick of timerUpdate, for the current value of the setting this dialog
 * edits, as chosen by FormVersion, and loads that value into the entry. For most settings the
 * handler waits until the parameter reports a new value. It then copies the received Val entry
 * into ValSet, formats it into EnteredString (converted to the display unit where one applies),
 * sets labelUnit, redraws through update_display and switches the timer off. Until the value
 * arrives, the tick just returns and the next tick polls again. A parameter that is not readable
 * ends polling at once and redraws without a new value. A few settings take their value from data
 * already held locally and finish on the first tick, and a FormVersion with no case stops the
 * timer and sets DialogResult to Abort.
 */
namespace LDS3000RC
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class FormTrigLev : Form
    {
        /// <summary>
        /// Each case either finishes by switching the timer off or breaks with it still on, so the
        /// same case runs again on the next tick. The wait for the device happens between ticks,
        /// not inside this method, and the handler sets no limit on how many ticks that takes.
        /// FormVersion is read afresh on each tick.
        /// </summary>
        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            // Shared index into the parameter arrays, set only by the cases that address one of
            // several entries; single-value cases use index 0 directly.
            int i;
            // Becomes true only in the default branch, so the abort after the switch runs just for
            // a FormVersion that no case handles.
            bool flag = false;
            switch (this.FormVersion)
            {
                case FormTrigLevSettings.Trigger1:
                case FormTrigLevSettings.Trigger2:
                case FormTrigLevSettings.Trigger3:
                case FormTrigLevSettings.Trigger4:
                    // A readable parameter is polled until its value arrives. When it is not
                    // readable, the lines after the inner block stop the timer at once and redraw,
                    // so the entry shows whatever EnteredString held before this tick. Most of the
                    // Param cases below follow this same two-way shape.
                    if (Param.TriggerMBARLS.bReadable)
                    {
                        // While no new value has arrived, the case breaks with the timer still
                        // enabled, and the next tick asks again.
                        if (Param.TriggerMBARLS.NewValueReceived())
                        {
                            // The raw numeric value of the enum member is the index here, not a
                            // distance from Trigger1. So the numeric values of Trigger1 to
                            // Trigger4 must all be valid indices into TriggerMBARLS.Val and
                            // ValSet.
                            i = (int) this.FormVersion;
                            // The received reading is copied into ValSet at the same index before
                            // it is shown, so after this case the two arrays agree for that index.
                            Param.TriggerMBARLS.ValSet[i] = Param.TriggerMBARLS.Val[i];
                            // The stored value is in MBAR_L_S and is converted to the display leak
                            // unit, using the sniffer setting when Param.IsModeSniffer is set and
                            // the vacuum setting otherwise. The label text two lines below is
                            // built from the same choice. Changing only one of the two expressions
                            // would show a number in one unit beside the name of another.
                            this.FloatToEnteredString(CalculateUnit.Leakrate(Param.TriggerMBARLS.Val[i], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC)));
                            this.labelUnit.Visible = true;
                            this.labelUnit.Text = CalculateUnit.GetLeakUnitString(Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC);
                            // update_display runs after EnteredString and the label are set, so
                            // the redraw picks up the new value; running it earlier would leave
                            // the old entry on screen.
                            this.update_display();
                            // Switching the timer off ends polling, so this handler does not
                            // rewrite EnteredString again and later edits to the entry are not
                            // overwritten by it.
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    // Not readable: polling ends on this first tick without touching EnteredString
                    // or ValSet.
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.CalFactorVAC_M2:
                case FormTrigLevSettings.CalFactorVAC_M3:
                case FormTrigLevSettings.CalFactorVAC_M4:
                    if (Param.CalibrationFactorVAC.bReadable)
                    {
                        if (Param.CalibrationFactorVAC.NewValueReceived())
                        {
                            // The distance from the M2 member turns the M2 to M4 enum members into
                            // array indices. This only works while those three members stay
                            // consecutive. Every later case that subtracts its first member relies
                            // on the same layout.
                            i = this.FormVersion - FormTrigLevSettings.CalFactorVAC_M2;
                            // The calibration factor is shown as stored, with no unit conversion.
                            // labelUnit is not touched, so it keeps its current visibility and
                            // text.
                            Param.CalibrationFactorVAC.ValSet[i] = Param.CalibrationFactorVAC.Val[i];
                            this.FloatToEnteredString(Param.CalibrationFactorVAC.Val[i]);
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.MachineFactor_M2:
                case FormTrigLevSettings.MachineFactor_M3:
                case FormTrigLevSettings.MachineFactor_M4:
                    if (Param.MachineFactorVAC.bReadable)
                    {
                        if (Param.MachineFactorVAC.NewValueReceived())
                        {
                            // If the three members are consecutive, MachineFactor_M2 gives i = 0
                            // and MachineFactor_M4 gives i = 2, so the third entry of
                            // MachineFactorVAC is read.
                            i = this.FormVersion - FormTrigLevSettings.MachineFactor_M2;
                            Param.MachineFactorVAC.ValSet[i] = Param.MachineFactorVAC.Val[i];
                            this.FloatToEnteredString(Param.MachineFactorVAC.Val[i]);
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.CalFactorSNIF_M2:
                case FormTrigLevSettings.CalFactorSNIF_M3:
                case FormTrigLevSettings.CalFactorSNIF_M4:
                    // Same polling as the vacuum calibration factors, on the sniffer parameter;
                    // the value is shown unconverted and without a unit label.
                    if (Param.CalibrationFactorSNIF.bReadable)
                    {
                        if (Param.CalibrationFactorSNIF.NewValueReceived())
                        {
                            i = this.FormVersion - FormTrigLevSettings.CalFactorSNIF_M2;
                            Param.CalibrationFactorSNIF.ValSet[i] = Param.CalibrationFactorSNIF.Val[i];
                            this.FloatToEnteredString(Param.CalibrationFactorSNIF.Val[i]);
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.CalFactorXL_M2:
                case FormTrigLevSettings.CalFactorXL_M3:
                case FormTrigLevSettings.CalFactorXL_M4:
                    // The XL factors follow the same pattern, with their own parameter and their
                    // own M2 member as the index base.
                    if (Param.CalibrationFactorXL.bReadable)
                    {
                        if (Param.CalibrationFactorXL.NewValueReceived())
                        {
                            i = this.FormVersion - FormTrigLevSettings.CalFactorXL_M2;
                            Param.CalibrationFactorXL.ValSet[i] = Param.CalibrationFactorXL.Val[i];
                            this.FloatToEnteredString(Param.CalibrationFactorXL.Val[i]);
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.SNIF_Factor_M2:
                case FormTrigLevSettings.SNIF_Factor_M3:
                case FormTrigLevSettings.SNIF_Factor_M4:
                    if (Param.MachineFactorSNIF.bReadable)
                    {
                        if (Param.MachineFactorSNIF.NewValueReceived())
                        {
                            // These cases read Param.MachineFactorSNIF: SNIF_Factor_M2 gives index
                            // 0, M3 index 1 and M4 index 2, given consecutive members.
                            i = this.FormVersion - FormTrigLevSettings.SNIF_Factor_M2;
                            Param.MachineFactorSNIF.ValSet[i] = Param.MachineFactorSNIF.Val[i];
                            this.FloatToEnteredString(Param.MachineFactorSNIF.Val[i]);
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.TLintern:
                    // A single-value parameter: only index 0 of Val and ValSet is used.
                    if (Param.TLintern.bReadable)
                    {
                        if (Param.TLintern.NewValueReceived())
                        {
                            Param.TLintern.ValSet[0] = Param.TLintern.Val[0];
                            // Unlike the trigger cases, this value is converted to the vacuum leak
                            // unit whatever Param.IsModeSniffer says, and the label uses the same
                            // vacuum setting.
                            this.FloatToEnteredString(CalculateUnit.Leakrate(Param.TLintern.ValSet[0], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC)));
                            this.labelUnit.Visible = true;
                            this.labelUnit.Text = CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispVAC);
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.TLexternVAC:
                    // The version without a mass suffix reads the separate single-value parameter
                    // TLexternVACnoMass. The _M2 to _M4 versions below read entry i of
                    // TLexternVAC.
                    if (Param.TLexternVACnoMass.bReadable)
                    {
                        if (Param.TLexternVACnoMass.NewValueReceived())
                        {
                            Param.TLexternVACnoMass.ValSet[0] = Param.TLexternVACnoMass.Val[0];
                            this.FloatToEnteredString(CalculateUnit.Leakrate(Param.TLexternVACnoMass.ValSet[0], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC)));
                            this.labelUnit.Visible = true;
                            this.labelUnit.Text = CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispVAC);
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.TLexternVAC_M2:
                case FormTrigLevSettings.TLexternVAC_M3:
                case FormTrigLevSettings.TLexternVAC_M4:
                    if (Param.TLexternVAC.bReadable)
                    {
                        if (Param.TLexternVAC.NewValueReceived())
                        {
                            // TLexternVAC_M3 gives i = 1 when the three members are consecutive;
                            // the result is shown in the vacuum leak unit.
                            i = this.FormVersion - FormTrigLevSettings.TLexternVAC_M2;
                            Param.TLexternVAC.ValSet[i] = Param.TLexternVAC.Val[i];
                            this.FloatToEnteredString(CalculateUnit.Leakrate(Param.TLexternVAC.ValSet[i], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC)));
                            this.labelUnit.Visible = true;
                            this.labelUnit.Text = CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispVAC);
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.TLexternSNIF:
                    // Sniffer counterpart of the single-value external leak: index 0 of
                    // TLexternSNIFnoMass, converted to and labelled with the sniffer leak unit.
                    if (Param.TLexternSNIFnoMass.bReadable)
                    {
                        if (Param.TLexternSNIFnoMass.NewValueReceived())
                        {
                            Param.TLexternSNIFnoMass.ValSet[0] = Param.TLexternSNIFnoMass.Val[0];
                            this.FloatToEnteredString(CalculateUnit.Leakrate(Param.TLexternSNIFnoMass.ValSet[0], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispSNIF)));
                            this.labelUnit.Visible = true;
                            this.labelUnit.Text = CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispSNIF);
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.TLexternSNIF_M2:
                case FormTrigLevSettings.TLexternSNIF_M3:
                case FormTrigLevSettings.TLexternSNIF_M4:
                    // Only the readability of TLexternSNIF gates this case. Param.GasPercentage is
                    // checked on its own further down, so a gas percentage that cannot be read
                    // does not stop the leak value from being filled in.
                    if (Param.TLexternSNIF.bReadable)
                    {
                        // Unlike most cases, this branch neither redraws nor stops the timer when
                        // the value arrives. That is left to the check on both parameters below,
                        // because the gas percentage may come in on a later tick.
                        if (Param.TLexternSNIF.NewValueReceived())
                        {
                            // For TLexternSNIF_M3 with consecutive members, i is 1, and the value
                            // is shown in the sniffer leak unit.
                            i = this.FormVersion - FormTrigLevSettings.TLexternSNIF_M2;
                            Param.TLexternSNIF.ValSet[i] = Param.TLexternSNIF.Val[i];
                            this.FloatToEnteredString(CalculateUnit.Leakrate(Param.TLexternSNIF.ValSet[i], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispSNIF)));
                            this.labelUnit.Visible = true;
                            this.labelUnit.Text = CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispSNIF);
                        }
                        // The gas percentage of the same entry is read independently of the leak
                        // rate, so it can arrive on the same tick or a different one.
                        if (Param.GasPercentage.bReadable && Param.GasPercentage.NewValueReceived())
                        {
                            // Recomputed because the leak-rate branch may not have run on this
                            // tick. Both this case and the GasPercentage_M2 to _M4 cases subtract
                            // their own M2 member, so the same suffix reaches the same
                            // GasPercentage entry.
                            i = this.FormVersion - FormTrigLevSettings.TLexternSNIF_M2;
                            Param.GasPercentage.ValSet[i] = Param.GasPercentage.Val[i];
                            // The percentage is shown as extra information beside the entry, and
                            // it is hidden when Param.IsZenridor is set.
                            this.labelInfo.Visible = !Param.IsZenridor;
                            // Values below 100 keep one decimal and larger ones none: 12.34
                            // becomes "12.3%" while 100 becomes "100%". This text goes to
                            // labelInfo, not to the entry.
                            if (Param.GasPercentage.ValSet[i] < 100.0)
                            {
                                this.labelInfo.Text = string.Format("{0:F1}%", Param.GasPercentage.ValSet[i]);
                            }
                            else
                            {
                                this.labelInfo.Text = string.Format("{0:F0}%", Param.GasPercentage.ValSet[i]);
                            }
                        }
                        // The redraw and the stop happen only when both parameters report
                        // reception finished or off. EnteredString may already hold the leak rate
                        // from an earlier tick, but update_display waits until both are done, and
                        // the timer stays on until then.
                        if (Param.TLexternSNIF.ReceptionFinishedOrOff() && Param.GasPercentage.ReceptionFinishedOrOff())
                        {
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.EmissionCur:
                    // The emission current is shown as received, with the unit label set to the
                    // literal A.
                    if (Param.EmissionSetCurrent.bReadable)
                    {
                        if (Param.EmissionSetCurrent.NewValueReceived())
                        {
                            Param.EmissionSetCurrent.ValSet[0] = Param.EmissionSetCurrent.Val[0];
                            this.FloatToEnteredString(Param.EmissionSetCurrent.ValSet[0]);
                            this.labelUnit.Visible = true;
                            this.labelUnit.Text = "A";
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.ResistorValue:
                    // Value500GOhm is shown unconverted, and its unit text comes from
                    // StringRes.Get("Ohm") rather than a literal.
                    if (Param.Value500GOhm.bReadable)
                    {
                        if (Param.Value500GOhm.NewValueReceived())
                        {
                            Param.Value500GOhm.ValSet[0] = Param.Value500GOhm.Val[0];
                            this.FloatToEnteredString(Param.Value500GOhm.ValSet[0]);
                            this.labelUnit.Visible = true;
                            this.labelUnit.Text = StringRes.Get("Ohm");
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.GasPercentage_M2:
                case FormTrigLevSettings.GasPercentage_M3:
                case FormTrigLevSettings.GasPercentage_M4:
                    if (Param.GasPercentage.bReadable)
                    {
                        if (Param.GasPercentage.NewValueReceived())
                        {
                            // Here the gas percentage is the entry itself, put through
                            // FloatToEnteredString with a % label. In the TLexternSNIF cases above
                            // it only goes to labelInfo with its own format. GasPercentage_M4
                            // gives i = 2 with consecutive members.
                            i = this.FormVersion - FormTrigLevSettings.GasPercentage_M2;
                            Param.GasPercentage.ValSet[i] = Param.GasPercentage.Val[i];
                            this.FloatToEnteredString(Param.GasPercentage.ValSet[i]);
                            this.labelUnit.Visible = true;
                            this.labelUnit.Text = "%";
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.MinPressureSnif:
                    if (Param.MinPressureSniffer.bReadable)
                    {
                        if (Param.MinPressureSniffer.NewValueReceived())
                        {
                            Param.MinPressureSniffer.ValSet[0] = Param.MinPressureSniffer.Val[0];
                            // CalculateUnit.Pressure converts the received value for
                            // Settings.PressureUnitDisp. The label is looked up in
                            // CalculateUnit.PressureUnitString by the same setting cast to int, so
                            // that setting's numeric value must be a valid index into the array.
                            this.FloatToEnteredString(CalculateUnit.Pressure(Param.MinPressureSniffer.ValSet[0], Settings.PressureUnitDisp, false));
                            this.labelUnit.Visible = true;
                            this.labelUnit.Text = CalculateUnit.PressureUnitString[(int) Settings.PressureUnitDisp];
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.MaxPressureSnif:
                    // Same conversion and label lookup as the minimum sniffer pressure, applied to
                    // the maximum parameter.
                    if (Param.MaxPressureSniffer.bReadable)
                    {
                        if (Param.MaxPressureSniffer.NewValueReceived())
                        {
                            Param.MaxPressureSniffer.ValSet[0] = Param.MaxPressureSniffer.Val[0];
                            this.FloatToEnteredString(CalculateUnit.Pressure(Param.MaxPressureSniffer.ValSet[0], Settings.PressureUnitDisp, false));
                            this.labelUnit.Visible = true;
                            this.labelUnit.Text = CalculateUnit.PressureUnitString[(int) Settings.PressureUnitDisp];
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.MinPressureXLSnif:
                    // The XL sniffer minimum and maximum, here and in the next case, use the same
                    // pressure conversion and unit lookup.
                    if (Param.MinPressureXLSniffer.bReadable)
                    {
                        if (Param.MinPressureXLSniffer.NewValueReceived())
                        {
                            Param.MinPressureXLSniffer.ValSet[0] = Param.MinPressureXLSniffer.Val[0];
                            this.FloatToEnteredString(CalculateUnit.Pressure(Param.MinPressureXLSniffer.ValSet[0], Settings.PressureUnitDisp, false));
                            this.labelUnit.Visible = true;
                            this.labelUnit.Text = CalculateUnit.PressureUnitString[(int) Settings.PressureUnitDisp];
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.MaxPressureXLSnif:
                    if (Param.MaxPressureXLSniffer.bReadable)
                    {
                        if (Param.MaxPressureXLSniffer.NewValueReceived())
                        {
                            Param.MaxPressureXLSniffer.ValSet[0] = Param.MaxPressureXLSniffer.Val[0];
                            this.FloatToEnteredString(CalculateUnit.Pressure(Param.MaxPressureXLSniffer.ValSet[0], Settings.PressureUnitDisp, false));
                            this.labelUnit.Visible = true;
                            this.labelUnit.Text = CalculateUnit.PressureUnitString[(int) Settings.PressureUnitDisp];
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.FilterSettings:
                    // The threshold filter is a leak rate. Like the trigger levels, it takes its
                    // display unit from the sniffer or vacuum setting according to
                    // Param.IsModeSniffer.
                    if (Param.LeakrateThresholdFilter.bReadable)
                    {
                        if (Param.LeakrateThresholdFilter.NewValueReceived())
                        {
                            Param.LeakrateThresholdFilter.ValSet[0] = Param.LeakrateThresholdFilter.Val[0];
                            this.FloatToEnteredString(CalculateUnit.Leakrate(Param.LeakrateThresholdFilter.ValSet[0], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC)));
                            this.labelUnit.Visible = true;
                            this.labelUnit.Text = CalculateUnit.GetLeakUnitString(Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC);
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.P3PressureMin:
                case FormTrigLevSettings.P3PressureMax:
                    if (Param.P3PressureMinMax.bReadable)
                    {
                        if (Param.P3PressureMinMax.NewValueReceived())
                        {
                            // P3PressureMin gives index 0 and P3PressureMax index 1, given the two
                            // members are adjacent and in that order. The value is shown as
                            // stored, with no conversion and no change to labelUnit, unlike the
                            // sniffer and AQ-mode pressure cases.
                            i = this.FormVersion - FormTrigLevSettings.P3PressureMin;
                            Param.P3PressureMinMax.ValSet[i] = Param.P3PressureMinMax.Val[i];
                            this.FloatToEnteredString(Param.P3PressureMinMax.Val[i]);
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.P3VoltageMin:
                case FormTrigLevSettings.P3VoltageMax:
                    if (Param.P3VoltageMinMax.bReadable)
                    {
                        if (Param.P3VoltageMinMax.NewValueReceived())
                        {
                            // Voltage limits use the same two-entry indexing; the value is not
                            // converted and the label is set to V.
                            i = this.FormVersion - FormTrigLevSettings.P3VoltageMin;
                            Param.P3VoltageMinMax.ValSet[i] = Param.P3VoltageMinMax.Val[i];
                            this.FloatToEnteredString(Param.P3VoltageMinMax.Val[i]);
                            this.labelUnit.Visible = true;
                            this.labelUnit.Text = "V";
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.P4PressureMin:
                case FormTrigLevSettings.P4PressureMax:
                    if (Param.P4PressureMinMax.bReadable)
                    {
                        if (Param.P4PressureMinMax.NewValueReceived())
                        {
                            // Same pair layout as the P3 pressure limits, on P4PressureMinMax,
                            // also unconverted and without a unit label.
                            i = this.FormVersion - FormTrigLevSettings.P4PressureMin;
                            Param.P4PressureMinMax.ValSet[i] = Param.P4PressureMinMax.Val[i];
                            this.FloatToEnteredString(Param.P4PressureMinMax.Val[i]);
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.P4CurrentMin:
                case FormTrigLevSettings.P4CurrentMax:
                    if (Param.P4CurrentMinMax.bReadable)
                    {
                        if (Param.P4CurrentMinMax.NewValueReceived())
                        {
                            // Current limits use the same pair indexing and are shown as stored,
                            // labelled mA.
                            i = this.FormVersion - FormTrigLevSettings.P4CurrentMin;
                            Param.P4CurrentMinMax.ValSet[i] = Param.P4CurrentMinMax.Val[i];
                            this.FloatToEnteredString(Param.P4CurrentMinMax.Val[i]);
                            this.labelUnit.Visible = true;
                            this.labelUnit.Text = "mA";
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.Time:
                    // Time and Date both wait on Param.DateTime, but neither copies it into ValSet
                    // or formats it directly.
                    if (Param.DateTime.bReadable)
                    {
                        if (Param.DateTime.NewValueReceived())
                        {
                            // Subroutines.SetRTCfromParamDateTime runs first, and the entry is
                            // then built from DateTime.Now, so what appears is the local clock
                            // reading taken on this tick.
                            Subroutines.SetRTCfromParamDateTime();
                            this.idag = DateTime.Now;
                            // Hours and minutes are each padded to two digits and joined: 9:05
                            // gives "09" + "05" = "0905", so EnteredString[0] to [3] receive '0',
                            // '9', '0', '5'. Both parts are below 100, so the string has exactly
                            // four characters.
                            string str = this.idag.Hour.ToString("00") + this.idag.Minute.ToString("00");
                            this.EnteredString[0] = str[0];
                            this.EnteredString[1] = str[1];
                            this.EnteredString[2] = str[2];
                            this.EnteredString[3] = str[3];
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.Date:
                    if (Param.DateTime.bReadable)
                    {
                        if (Param.DateTime.NewValueReceived())
                        {
                            Subroutines.SetRTCfromParamDateTime();
                            this.idag = DateTime.Now;
                            // Day, month and the year modulo 100 are each padded to two digits,
                            // giving six characters in day, month, year order. Day 7 becomes "07",
                            // and a year leaving 5 after % 100 becomes "05". Every part is below
                            // 100, so exactly six characters result.
                            string str2 = this.idag.Day.ToString("00") + this.idag.Month.ToString("00") + (this.idag.Year % 100).ToString("00");
                            this.EnteredString[0] = str2[0];
                            this.EnteredString[1] = str2[1];
                            this.EnteredString[2] = str2[2];
                            this.EnteredString[3] = str2[3];
                            this.EnteredString[4] = str2[4];
                            this.EnteredString[5] = str2[5];
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.BusAddress:
                    if (Param.BusModulAddress.bReadable)
                    {
                        if (Param.BusModulAddress.NewValueReceived())
                        {
                            Param.BusModulAddress.ValSet[0] = Param.BusModulAddress.Val[0];
                            // Format "000" pads the address to three digits: 5 becomes "005" and
                            // 42 becomes "042", and those three characters fill EnteredString[0]
                            // to [2].
                            string str3 = Param.BusModulAddress.ValSet[0].ToString("000");
                            this.EnteredString[0] = str3[0];
                            this.EnteredString[1] = str3[1];
                            this.EnteredString[2] = str3[2];
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.LRLimitIF_VAC_Lower:
                case FormTrigLevSettings.LRLimitIF_VAC_Upper:
                    if (Param.LeakrateLimitsVAC.bReadable)
                    {
                        if (Param.LeakrateLimitsVAC.NewValueReceived())
                        {
                            // LRLimitIF_VAC_Lower gives index 0 and _Upper index 1 when adjacent.
                            // Both limits are shown in the vacuum leak unit regardless of
                            // Param.IsModeSniffer.
                            i = this.FormVersion - FormTrigLevSettings.LRLimitIF_VAC_Lower;
                            Param.LeakrateLimitsVAC.ValSet[i] = Param.LeakrateLimitsVAC.Val[i];
                            this.FloatToEnteredString(CalculateUnit.Leakrate(Param.LeakrateLimitsVAC.Val[i], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC)));
                            this.labelUnit.Visible = true;
                            this.labelUnit.Text = CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispVAC);
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.LRLimitIF_SNIF_Lower:
                case FormTrigLevSettings.LRLimitIF_SNIF_Upper:
                    if (Param.LeakrateLimitsSNIF.bReadable)
                    {
                        if (Param.LeakrateLimitsSNIF.NewValueReceived())
                        {
                            // The sniffer limits are indexed from their own lower member and are
                            // shown in the sniffer leak unit.
                            i = this.FormVersion - FormTrigLevSettings.LRLimitIF_SNIF_Lower;
                            Param.LeakrateLimitsSNIF.ValSet[i] = Param.LeakrateLimitsSNIF.Val[i];
                            this.FloatToEnteredString(CalculateUnit.Leakrate(Param.LeakrateLimitsSNIF.Val[i], CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispSNIF)));
                            this.labelUnit.Visible = true;
                            this.labelUnit.Text = CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispSNIF);
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.SerialNoSL:
                    // The probe serial number and its software version must both be readable. If
                    // either is not, the case ends at once below without filling the entry.
                    if (Param.SnifferProbeSerialNumber.bReadable && Param.SWVersionSnifferProbe.bReadable)
                    {
                        // The three software version entries, indices 0 to 2, are copied one by
                        // one.
                        if (Param.SWVersionSnifferProbe.NewValueReceived())
                        {
                            for (i = 0; i < 3; i++)
                            {
                                Param.SWVersionSnifferProbe.ValSet[i] = Param.SWVersionSnifferProbe.Val[i];
                            }
                        }
                        // The serial number's ValSet is assigned from Val as a whole rather than
                        // entry by entry.
                        if (Param.SnifferProbeSerialNumber.NewValueReceived())
                        {
                            Param.SnifferProbeSerialNumber.ValSet = Param.SnifferProbeSerialNumber.Val;
                        }
                        // The entry is filled only after both parameters report reception finished
                        // or off, so the level check below sees both values together.
                        if (Param.SWVersionSnifferProbe.ReceptionFinishedOrOff() && Param.SnifferProbeSerialNumber.ReceptionFinishedOrOff())
                        {
                            // Entries 4 to 10 of the serial number, seven in all, become the seven
                            // characters of the entry; entries 0 to 3 are not shown.
                            this.EnteredString[0] = Param.SnifferProbeSerialNumber.ValSet[4];
                            this.EnteredString[1] = Param.SnifferProbeSerialNumber.ValSet[5];
                            this.EnteredString[2] = Param.SnifferProbeSerialNumber.ValSet[6];
                            this.EnteredString[3] = Param.SnifferProbeSerialNumber.ValSet[7];
                            this.EnteredString[4] = Param.SnifferProbeSerialNumber.ValSet[8];
                            this.EnteredString[5] = Param.SnifferProbeSerialNumber.ValSet[9];
                            this.EnteredString[6] = Param.SnifferProbeSerialNumber.ValSet[10];
                            // RequestedUserLevel is set to LEVEL5_PARTIALLY_SHOW unless all seven
                            // shown characters are '-' and at least one version entry is non-zero.
                            // Seven '-' with version 1, 0, 0 leaves the level as it was. The same
                            // serial with version 0, 0, 0 sets it, and any other serial sets it
                            // whatever the version.
                            if (((((this.EnteredString[0] != '-') || (this.EnteredString[1] != '-')) || ((this.EnteredString[2] != '-') || (this.EnteredString[3] != '-'))) || (((this.EnteredString[4] != '-') || (this.EnteredString[5] != '-')) || (this.EnteredString[6] != '-'))) || (((Param.SWVersionSnifferProbe.ValSet[0] == 0) && (Param.SWVersionSnifferProbe.ValSet[1] == 0)) && (Param.SWVersionSnifferProbe.ValSet[2] == 0)))
                            {
                                this.RequestedUserLevel = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                            }
                            this.timerUpdate.Enabled = false;
                            this.update_display();
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.SerialNoMSB:
                    if (Param.MSBSerialNumber.bReadable)
                    {
                        if (Param.MSBSerialNumber.NewValueReceived())
                        {
                            // Unlike the probe serial, the MSB serial waits only for its own value
                            // and fills the entry from entries 4 to 10 as soon as that value
                            // arrives.
                            Param.MSBSerialNumber.ValSet = Param.MSBSerialNumber.Val;
                            this.EnteredString[0] = Param.MSBSerialNumber.ValSet[4];
                            this.EnteredString[1] = Param.MSBSerialNumber.ValSet[5];
                            this.EnteredString[2] = Param.MSBSerialNumber.ValSet[6];
                            this.EnteredString[3] = Param.MSBSerialNumber.ValSet[7];
                            this.EnteredString[4] = Param.MSBSerialNumber.ValSet[8];
                            this.EnteredString[5] = Param.MSBSerialNumber.ValSet[9];
                            this.EnteredString[6] = Param.MSBSerialNumber.ValSet[10];
                            // The level is set only when entries 0 to 3 equal 0x39, 0x30, 0x30 and
                            // 0x30 in that order and Program.ChangeSerialNoAllowed is false. Those
                            // four entries are compared but not shown. With ChangeSerialNoAllowed
                            // true, the level is left unchanged whatever the serial holds.
                            if ((((Param.MSBSerialNumber.ValSet[0] == 0x39) && (Param.MSBSerialNumber.ValSet[1] == 0x30)) && ((Param.MSBSerialNumber.ValSet[2] == 0x30) && (Param.MSBSerialNumber.ValSet[3] == 0x30))) && !Program.ChangeSerialNoAllowed)
                            {
                                this.RequestedUserLevel = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                            }
                            this.timerUpdate.Enabled = false;
                            this.update_display();
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.SerialNoLD:
                    if (Param.LDSerialNumber.bReadable)
                    {
                        if (Param.LDSerialNumber.NewValueReceived())
                        {
                            Param.LDSerialNumber.ValSet = Param.LDSerialNumber.Val;
                            this.EnteredString[0] = Param.LDSerialNumber.ValSet[4];
                            this.EnteredString[1] = Param.LDSerialNumber.ValSet[5];
                            this.EnteredString[2] = Param.LDSerialNumber.ValSet[6];
                            this.EnteredString[3] = Param.LDSerialNumber.ValSet[7];
                            this.EnteredString[4] = Param.LDSerialNumber.ValSet[8];
                            this.EnteredString[5] = Param.LDSerialNumber.ValSet[9];
                            this.EnteredString[6] = Param.LDSerialNumber.ValSet[10];
                            // This check has the opposite sense to the MSB check. The level is set
                            // when any of eleven entries (the seven shown characters or entries 0
                            // to 3) differs from 0x30, and only while
                            // Program.ChangeSerialNoAllowed is false. The characters are compared
                            // with 0x30 by their character code, so the level stays unchanged only
                            // when all eleven match or changes are allowed.
                            if ((((((this.EnteredString[0] != 0x30) || (this.EnteredString[1] != 0x30)) || ((this.EnteredString[2] != 0x30) || (this.EnteredString[3] != 0x30))) || (((this.EnteredString[4] != 0x30) || (this.EnteredString[5] != 0x30)) || (this.EnteredString[6] != 0x30))) || (((Param.LDSerialNumber.ValSet[0] != 0x30) || (Param.LDSerialNumber.ValSet[1] != 0x30)) || ((Param.LDSerialNumber.ValSet[2] != 0x30) || (Param.LDSerialNumber.ValSet[3] != 0x30)))) && !Program.ChangeSerialNoAllowed)
                            {
                                this.RequestedUserLevel = FormMain.UserLevel.LEVEL5_PARTIALLY_SHOW;
                            }
                            this.timerUpdate.Enabled = false;
                            this.update_display();
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.ChamberVolume:
                    if (Param.ChamberVolume.bReadable)
                    {
                        if (Param.ChamberVolume.NewValueReceived())
                        {
                            Param.ChamberVolume.ValSet[0] = Param.ChamberVolume.Val[0];
                            // Chamber volume is converted for Settings.VolumeUnitDisp. The label
                            // comes from CalculateUnit.VolumeUnitString indexed by that setting as
                            // int, so the setting must lie within that array.
                            this.FloatToEnteredString(CalculateUnit.Volume(Param.ChamberVolume.ValSet[0], Settings.VolumeUnitDisp));
                            this.labelUnit.Visible = true;
                            this.labelUnit.Text = CalculateUnit.VolumeUnitString[(int) Settings.VolumeUnitDisp];
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.EquivalenceGasFactorSNIF_M2:
                case FormTrigLevSettings.EquivalenceGasFactorSNIF_M3:
                case FormTrigLevSettings.EquivalenceGasFactorSNIF_M4:
                    if (Param.EquivalenceGasFactorSNIF.bReadable)
                    {
                        if (Param.EquivalenceGasFactorSNIF.NewValueReceived())
                        {
                            // EquivalenceGasFactorSNIF_M2 to _M4 map to indices 0 to 2 by
                            // subtraction. The value is shown unconverted and labelUnit is not
                            // touched.
                            i = this.FormVersion - FormTrigLevSettings.EquivalenceGasFactorSNIF_M2;
                            Param.EquivalenceGasFactorSNIF.ValSet[i] = Param.EquivalenceGasFactorSNIF.Val[i];
                            this.FloatToEnteredString(Param.EquivalenceGasFactorSNIF.Val[i]);
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.MolarMassEquivalenceGas_M2:
                case FormTrigLevSettings.MolarMassEquivalenceGas_M3:
                case FormTrigLevSettings.MolarMassEquivalenceGas_M4:
                    if (Param.MolarMassEquivalenceGas.bReadable)
                    {
                        if (Param.MolarMassEquivalenceGas.NewValueReceived())
                        {
                            // Molar mass entries use the same three-member indexing and are also
                            // shown unconverted.
                            i = this.FormVersion - FormTrigLevSettings.MolarMassEquivalenceGas_M2;
                            Param.MolarMassEquivalenceGas.ValSet[i] = Param.MolarMassEquivalenceGas.Val[i];
                            this.FloatToEnteredString(Param.MolarMassEquivalenceGas.Val[i]);
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.EquivalenceGasName:
                    // This case hands the tick to TimerUpdateNextCharCnt and neither stops the
                    // timer nor redraws itself, so whether polling goes on is decided in that
                    // method.
                    this.TimerUpdateNextCharCnt();
                    break;

                case FormTrigLevSettings.EquivalenceGasMolmass:
                    // From here, the equivalence gas cases read FormScale.EquivalenceGasTmp
                    // instead of a device parameter, so there is nothing to wait for. They fill
                    // the entry, redraw and stop on the first tick.
                    this.FloatToEnteredString(FormScale.EquivalenceGasTmp.EquivalenceGasMolmass);
                    this.update_display();
                    this.timerUpdate.Enabled = false;
                    break;

                case FormTrigLevSettings.ViscosityFactor:
                    this.FloatToEnteredString(FormScale.EquivalenceGasTmp.ViscosityFactor);
                    this.update_display();
                    this.timerUpdate.Enabled = false;
                    break;

                case FormTrigLevSettings.AbsPressureEquivalenceGas:
                    this.FloatToEnteredString(FormScale.EquivalenceGasTmp.PressureEquivalenceGas);
                    this.labelUnit.Visible = true;
                    // The label is the literal bar, and the value is not converted through
                    // Settings.PressureUnitDisp, unlike the Param pressure cases above.
                    this.labelUnit.Text = "bar";
                    this.update_display();
                    this.timerUpdate.Enabled = false;
                    break;

                case FormTrigLevSettings.AbsPressureMeasuringGas:
                    this.FloatToEnteredString(FormScale.EquivalenceGasTmp.PressureMeasuringGas);
                    this.labelUnit.Visible = true;
                    this.labelUnit.Text = "bar";
                    this.update_display();
                    this.timerUpdate.Enabled = false;
                    break;

                case FormTrigLevSettings.MeasuringGasPercentage:
                    // The measuring gas percentage is shown as held, with a % label.
                    this.FloatToEnteredString(FormScale.EquivalenceGasTmp.MeasuringGasPercentage);
                    this.labelUnit.Visible = true;
                    this.labelUnit.Text = "%";
                    this.update_display();
                    this.timerUpdate.Enabled = false;
                    break;

                case FormTrigLevSettings.MinPressureAQMode:
                    if (Param.MinPressureAQMode.bReadable)
                    {
                        if (Param.MinPressureAQMode.NewValueReceived())
                        {
                            Param.MinPressureAQMode.ValSet[0] = Param.MinPressureAQMode.Val[0];
                            this.FloatToEnteredString(CalculateUnit.Pressure(Param.MinPressureAQMode.ValSet[0], Settings.PressureUnitDisp, false));
                            this.labelUnit.Visible = true;
                            this.labelUnit.Text = CalculateUnit.PressureUnitString[(int) Settings.PressureUnitDisp];
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.MaxPressureAQMode:
                    if (Param.MaxPressureAQMode.bReadable)
                    {
                        if (Param.MaxPressureAQMode.NewValueReceived())
                        {
                            Param.MaxPressureAQMode.ValSet[0] = Param.MaxPressureAQMode.Val[0];
                            this.FloatToEnteredString(CalculateUnit.Pressure(Param.MaxPressureAQMode.ValSet[0], Settings.PressureUnitDisp, false));
                            this.labelUnit.Visible = true;
                            this.labelUnit.Text = CalculateUnit.PressureUnitString[(int) Settings.PressureUnitDisp];
                            this.update_display();
                            this.timerUpdate.Enabled = false;
                        }
                        break;
                    }
                    this.timerUpdate.Enabled = false;
                    this.update_display();
                    break;

                case FormTrigLevSettings.IZero3TimeConstant:
                    // Reads ValSet[0] directly, with no readability check, no Val copy and no
                    // wait, so it shows whatever ValSet already holds when the timer first fires.
                    this.FloatToEnteredString(Param.IZero3TimeConstant.ValSet[0]);
                    this.labelUnit.Visible = true;
                    this.labelUnit.Text = "s";
                    this.update_display();
                    this.timerUpdate.Enabled = false;
                    break;

                case FormTrigLevSettings.AnodeVoltageMassA:
                case FormTrigLevSettings.AnodeVoltageMassB:
                case FormTrigLevSettings.AnodeVoltageMassC:
                    // Within this case the three tests exclude each other, so exactly one
                    // FloatToEnteredString call runs. Each voltage comes from ValSet[0] of its own
                    // parameter without waiting, and all three share the V label.
                    if (this.FormVersion == FormTrigLevSettings.AnodeVoltageMassA)
                    {
                        this.FloatToEnteredString(Param.AnodeVoltageMassA.ValSet[0]);
                    }
                    if (this.FormVersion == FormTrigLevSettings.AnodeVoltageMassB)
                    {
                        this.FloatToEnteredString(Param.AnodeVoltageMassB.ValSet[0]);
                    }
                    if (this.FormVersion == FormTrigLevSettings.AnodeVoltageMassC)
                    {
                        this.FloatToEnteredString(Param.AnodeVoltageMassC.ValSet[0]);
                    }
                    this.labelUnit.Visible = true;
                    this.labelUnit.Text = "V";
                    this.update_display();
                    this.timerUpdate.Enabled = false;
                    break;

                default:
                    // Any FormVersion not listed above lands here.
                    flag = true;
                    break;
            }
            if (flag)
            {
                this.timerUpdate.Enabled = false;
                // The timer is switched off first so no further tick runs this switch. On a form
                // shown with ShowDialog, setting DialogResult to Abort closes it once this handler
                // returns, and the caller receives Abort.
                base.DialogResult = DialogResult.Abort;
            }
        }
    }
}
