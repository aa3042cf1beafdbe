/*
 * Refreshes one settings page of a form from device parameter values, on each tick of timerUpdate,
 * with FormVersion selecting the page. Most pages follow one path: when a parameter reports a new
 * value, its received Val is copied into the editable ValSet and shown as label text or as a
 * highlighted left or right button. Once every parameter the page needs reports reception finished
 * or off, the timer is disabled and CheckSetUserLevel runs. The AmplifierService and MassTune
 * pages instead switch the timer to a 200 ms cyclic poll of the preamplifier voltage, and the
 * LimitDSP, equivalence gas and WarningToError pages keep the timer running. An unknown
 * FormVersion aborts the dialog.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Security.Permissions;
using System.Windows.Forms;

namespace LDS3000RC
{
    public partial class FormScale : Form
    {
        /// <summary>
        /// Each tick runs exactly one switch case for the current FormVersion. Most cases stop the
        /// timer once their data is complete, so later ticks do nothing. Where a case leaves
        /// timerUpdate enabled, it recomputes its labels on every tick, and anything it calls runs
        /// repeatedly.
        /// </summary>
        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            // Byte loop counter and array index, reused by several cases to copy multi-element
            // parameters from Val into ValSet.
            byte i;
            // Set only by the default branch, and checked after the switch so that an unhandled
            // FormVersion closes the dialog with Abort.
            Boolean bError = false;
            // Holds the decade offset used to scale the low and high display limits in the
            // LimitDSP case.
            int intTemp;
            // fLimitLowLoc and fLimitHighLoc keep the limit values from before this tick's
            // recalculation, so a change can be detected afterwards.
            float fLimitMinLoc, fLimitMaxLoc, fLimitLowLoc, fLimitHighLoc;

            // A C# switch block is one declaration space, so locals declared in one case are
            // visible by name in the others. This is why the equivalence gas cases use different
            // variable names.
            switch (FormVersion)
            {
                case FormScaleSetting.LimitDSP:
                    // LimitLowStart caches the last seen Settings.LowLimitDecade. Only when the
                    // setting changes is LimitLowSav reset to it and the label rewritten, so edits
                    // to LimitLowSav survive between setting changes.
                    if (LimitLowStart != Settings.LowLimitDecade)
                    {
                        LimitLowStart = Settings.LowLimitDecade;
                        LimitLowSav = LimitLowStart;

                        // Limit low value
                        labelSubValue3.Text = string.Format("{0:D} ", LimitLowSav) + ((LimitLowSav == 1) ? StringRes.Get("Decade") : StringRes.Get("Decades"));
                    }
                    // Same caching as the low limit: when Settings.HighLimitDecade changes,
                    // LimitHighSav is reset and labelSubValue1 is redrawn.
                    if (LimitHighStart != Settings.HighLimitDecade)
                    {
                        LimitHighStart = Settings.HighLimitDecade;
                        LimitHighSav = LimitHighStart;

                        // Limit high value
                        labelSubValue1.Text = string.Format("{0:D} ", LimitHighSav) + ((LimitHighSav == 1) ? StringRes.Get("Decade") : StringRes.Get("Decades"));
                    }

                    // Snapshot taken before fLimitMin.Value is overwritten, so the comparison
                    // further down can tell whether the displayed low limit changed on this tick.
                    fLimitLowLoc = fLimitMin.Value;

                    // Correction low limit
                    if (Param.DisplayLimitActSelUnit.bConsistent)
                    {   // Temporarily correct, use parameter 1549
                        // When the display limit parameter is consistent, element 0 holds the low
                        // limit and element 1 the high limit. Otherwise the values kept in
                        // FormMain are used.
                        fLimitMin.Value = Param.DisplayLimitActSelUnit.Val[0];
                    }
                    else
                    {   // Use the selected display unit
                        fLimitMin.Value = FormMain.LeakrateLimitLow.Value;
                    }
                    // The base value is reassigned just above on every tick, so this scaling never
                    // accumulates across ticks. Example: LimitLowSav 3 and LowLimitDecade 1 give
                    // intTemp 2, so a base of 2.0E-9 becomes 2.0E-7.
                    intTemp = LimitLowSav - Settings.LowLimitDecade;
                    // A negative intTemp gives a factor below one; for example, intTemp -1
                    // multiplies by 0.1.
                    fLimitMin.Value *= (float)Math.Pow(10d, intTemp);

                    // Snapshot of the high limit before recalculation, used for the same change
                    // check as the low limit.
                    fLimitHighLoc = fLimitMax.Value;

                    // Correction high limit
                    if (Param.DisplayLimitActSelUnit.bConsistent)
                    {   // Temporarily correct, use parameter 1549
                        // Element 1 of the display limit parameter is the high limit, matching
                        // element 0 for the low limit above.
                        fLimitMax.Value = Param.DisplayLimitActSelUnit.Val[1];
                    }
                    else
                    {   // Use the selected display unit
                        fLimitMax.Value = FormMain.LeakrateLimitHigh.Value;
                    }
                    // The high limit uses the reversed subtraction. Example: HighLimitDecade 2 and
                    // LimitHighSav 3 give intTemp -1, so a base of 1.0E-5 becomes 1.0E-6.
                    intTemp = Settings.HighLimitDecade - LimitHighSav;
                    fLimitMax.Value *= (float)Math.Pow(10d, intTemp);

                    fLimitMinLoc = fLimitMin.Mant_10;
                    fLimitMaxLoc = fLimitMax.Mant_10;

                    // Both limits use the "0.0E+0" format, for example "2.0E-7 ... 1.0E-6". The
                    // unit goes on a second line and comes from the sniffer or vacuum display
                    // setting, depending on Param.IsModeSniffer.
                    labelSubValue2.Text = string.Format("{0:0.0E+0} ... {1:0.0E+0}", fLimitMin.Value, fLimitMax.Value) + "\n" + CalculateUnit.GetLeakUnitString((Param.IsModeSniffer) ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC);

                    // This is an exact float comparison against the snapshots. CheckSetUserLevel
                    // runs only when a recomputed limit differs, and since this case never
                    // disables the timer, the check repeats on every tick.
                    if (fLimitMin.Value != fLimitLowLoc || fLimitMax.Value != fLimitHighLoc)
                    {
                        CheckSetUserLevel();
                    }
                    break;

                // Shows the active equivalence gas. An index below 0 means switched off, 0 means
                // user defined, and 1 to 5 select an entry of Settings.EquivalenceGasList.
                case FormScaleSetting.ActiveEquiGas:
                    string strEquiTextline1, strEquiTextline2, strEquiTextline3, strEquiReadable, strEquiPart1, strEquiPart2;
                    int TempIndex;
                    byte IndexTemp;
                    float ftemp;
                    // Everything below runs only when the index differs from the one last drawn.
                    // ActiveEquiGasIndexOld is updated first, so an unchanged index costs nothing
                    // on later ticks.
                    if (ActiveEquiGasIndex != ActiveEquiGasIndexOld)
                    {
                        ActiveEquiGasIndexOld = ActiveEquiGasIndex;
                        strEquiTextline1 = "";
                        strEquiTextline2 = "";
                        strEquiTextline3 = "";
                        strEquiReadable = "";

                        // In the switched-off state, only the caption is shown and the three
                        // detail lines stay empty.
                        if (ActiveEquiGasIndex < 0) // Switch-off
                        {
                            labelSubValue1.Font = Program.drawFont_Reg[1];
                            labelSubValue1.Text = StringRes.Get("SwitchOff");
                            strEquiTextline1 = "";
                            strEquiTextline2 = "";
                            strEquiTextline3 = "";
                            strEquiReadable = "";
                        }
                        else if (ActiveEquiGasIndex == 0) // 0 -> user defined
                        {
                            labelSubValue1.Font = Program.drawFont_Reg[1];
                            labelSubValue1.Text = StringRes.Get("UserDefined");
                            strEquiTextline1 = "";
                            strEquiTextline2 = "";
                            strEquiTextline3 = "";

                            // Values are shown only when both parameters are readable; otherwise
                            // the readable line stays empty.
                            if (Param.EquivalenceGasFactorSNIF.bReadable && Param.MolarMassEquivalenceGas.bReadable)
                            {
                                // The currently set mass selects which element of the per-mass
                                // parameter arrays is read, and the same index is used for both
                                // molar mass and factor.
                                TempIndex = Param.GetMassArrayIndexFromValue(Param.Mass.Val[0]);
                                strEquiPart1 = StringRes.Get(Param.MolarMassEquivalenceGas.Name) + ": " + Subroutines.FloatToString(Param.MolarMassEquivalenceGas.Val[TempIndex], Subroutines.FloatTextFormat.MASS, "");
                                strEquiPart2 = StringRes.Get(Param.EquivalenceGasFactorSNIF.Name) + ": " + Subroutines.FloatToString(Param.EquivalenceGasFactorSNIF.Val[TempIndex], Subroutines.FloatTextFormat.EQUI_FACTOR, "");
                                strEquiReadable = strEquiPart1 + "\n" + strEquiPart2;
                            }
                            else
                            { strEquiReadable = ""; }

                        }
                        else // 1 ... 5
                        {
                            // List entries are zero based while the index shown to the user starts
                            // at 1. For example, ActiveEquiGasIndex 3 reads EquivalenceGasList[2]
                            // and shows "3" in the larger font 6.
                            IndexTemp = (byte)(ActiveEquiGasIndex - 1);
                            labelSubValue1.Font = Program.drawFont_Reg[6];
                            labelSubValue1.Text = ActiveEquiGasIndex.ToString("0");
                            strEquiTextline1 = Settings.EquivalenceGasList[IndexTemp].EquivalenceGasName;
                            // An entry without a name counts as empty: the localized "NoEntry"
                            // text is shown and all other lines are cleared.
                            if (String.IsNullOrEmpty(strEquiTextline1))
                            {
                                strEquiTextline1 = StringRes.Get("NoEntry");
                                strEquiTextline2 = "";
                                strEquiTextline3 = "";
                                strEquiReadable = "";
                            }
                            else
                            {
                                // Builds a two-line block in the form "Mass = <molar mass> @ p =
                                // <pressure>bar", then "Viscosity factor = <factor>".
                                strEquiPart1 = "Mass = ";
                                strEquiPart1 += Subroutines.FloatToString(Settings.EquivalenceGasList[IndexTemp].EquivalenceGasMolmass, Subroutines.FloatTextFormat.MASS, "");
                                strEquiPart1 += " @ p = ";
                                ftemp = Settings.EquivalenceGasList[IndexTemp].PressureEquivalenceGas;
                                strEquiPart1 += Subroutines.FloatToString(ftemp, Subroutines.FloatTextFormat.ABS_PRESSURE, "bar");
                                strEquiPart2 = "Viscosity factor = ";
                                strEquiPart2 += Subroutines.FloatToString(Settings.EquivalenceGasList[IndexTemp].ViscosityFactor, Subroutines.FloatTextFormat.VISCOSITY_FACTOR, "");
                                strEquiTextline2 = strEquiPart1 + "\n" + strEquiPart2;
                                // Builds the second block: the caption "Measuring gas" and a line
                                // with the mass name, its percentage in parentheses and its
                                // pressure in bar.
                                strEquiPart1 = "Measuring gas";
                                strEquiPart2 = Param.GetMassNameFromValue(Settings.EquivalenceGasList[IndexTemp].MeasuringGasMass, false);
                                strEquiPart2 += " (";
                                strEquiPart2 += Subroutines.FloatToString(Settings.EquivalenceGasList[IndexTemp].MeasuringGasPercentage, Subroutines.FloatTextFormat.GASPERCENTAGE, "%");
                                strEquiPart2 += ") @ p = ";
                                ftemp = Settings.EquivalenceGasList[IndexTemp].PressureMeasuringGas;
                                strEquiPart2 += Subroutines.FloatToString(ftemp, Subroutines.FloatTextFormat.ABS_PRESSURE, "bar");
                                strEquiTextline3 = strEquiPart1 + "\n" + strEquiPart2;
                                // The entry's equivalence factor is kept in ftemp because it is
                                // both printed and range-checked below.
                                ftemp = Settings.EquivalenceGasList[IndexTemp].EquivalenceFactor;
                                // The readable lines reuse the localized parameter names as
                                // labels, so they match the wording of the user-defined branch.
                                strEquiPart1 = StringRes.Get(Param.MolarMassEquivalenceGas.Name) + ": " + Subroutines.FloatToString(Settings.EquivalenceGasList[IndexTemp].EquivalenceGasMolmass, Subroutines.FloatTextFormat.MASS, "");
                                strEquiPart2 = StringRes.Get(Param.EquivalenceGasFactorSNIF.Name) + ": " + Subroutines.FloatToString(ftemp, Subroutines.FloatTextFormat.EQUI_FACTOR, "");

                                // The factor is checked against the Min and Max of the sniffer
                                // equivalence factor parameter. EquiParaOutOfRange is assigned
                                // only in this branch; the switched-off and user-defined branches
                                // keep its current value.
                                if (ftemp > Param.EquivalenceGasFactorSNIF.Max || ftemp < Param.EquivalenceGasFactorSNIF.Min)
                                { EquiParaOutOfRange = true; }
                                else
                                { EquiParaOutOfRange = false; }

                                strEquiReadable = strEquiPart1 + "\n" + strEquiPart2;
                            }
                        }
                        // All four detail labels are written together, so a branch that leaves a
                        // line empty also clears what a previous index displayed there.
                        labelSubCaption2.Text = strEquiTextline1;
                        labelSubValue2.Text = strEquiTextline2;
                        labelSubCaption3.Text = strEquiTextline3;
                        // An out-of-range factor draws the readable line in the highlight color;
                        // otherwise it uses the normal caption color.
                        if (EquiParaOutOfRange)
                        { labelSubValue3.ForeColor = Program.HighlightColor; }
                        else
                        { labelSubValue3.ForeColor = Program.CaptionColor; }
                        labelSubValue3.Text = strEquiReadable;
                        // Runs once per index change, after the labels are filled.
                        CheckSetUserLevel();
                    }
                    break;

                // Uses the same layout as the active gas page, but for the list entry being
                // configured. EquiGasIndexSav is zero based and indexes the list directly, with no
                // switched-off or user-defined states.
                case FormScaleSetting.EquiGasListConfig:
                    string strEquiTextline1Cfg, strEquiTextline2Cfg, strEquiTextline3Cfg, strEquiReadableCfg, strEquiPart1Cfg, strEquiPart2Cfg;
                    byte IndexTempCfg;
                    float ftempCfg;
                    // The page is redrawn only when the selected entry changes, since
                    // EquiGasIndexSavOld follows EquiGasIndexSav.
                    if (EquiGasIndexSav != EquiGasIndexSavOld)
                    {
                        EquiGasIndexSavOld = EquiGasIndexSav;
                        strEquiTextline1Cfg = "";
                        strEquiTextline2Cfg = "";
                        strEquiTextline3Cfg = "";
                        strEquiReadableCfg = "";
                        // The number shown to the user is the list index plus one; for example,
                        // EquiGasIndexSav 0 is shown as "1".
                        IndexTempCfg = (byte)(EquiGasIndexSav + 1);
                        labelSubValue1.Font = Program.drawFont_Reg[6];
                        labelSubValue1.Text = IndexTempCfg.ToString("0");
                        strEquiTextline1Cfg = Settings.EquivalenceGasList[EquiGasIndexSav].EquivalenceGasName;
                        // An unnamed entry shows the "NoEntry" text and clears the other lines, as
                        // on the active gas page.
                        if (String.IsNullOrEmpty(strEquiTextline1Cfg))
                        {
                            strEquiTextline1Cfg = StringRes.Get("NoEntry");
                            strEquiTextline2Cfg = "";
                            strEquiTextline3Cfg = "";
                            strEquiReadableCfg = "";
                        }
                        else
                        {
                            // Produces the same "Mass = … @ p = …bar" and "Viscosity factor = …"
                            // lines as the active gas page.
                            strEquiPart1Cfg = "Mass = ";
                            strEquiPart1Cfg += Subroutines.FloatToString(Settings.EquivalenceGasList[EquiGasIndexSav].EquivalenceGasMolmass, Subroutines.FloatTextFormat.MASS, "");
                            strEquiPart1Cfg += " @ p = ";
                            ftempCfg = Settings.EquivalenceGasList[EquiGasIndexSav].PressureEquivalenceGas;
                            strEquiPart1Cfg += Subroutines.FloatToString(ftempCfg, Subroutines.FloatTextFormat.ABS_PRESSURE, "bar");
                            strEquiPart2Cfg = "Viscosity factor = ";
                            strEquiPart2Cfg += Subroutines.FloatToString(Settings.EquivalenceGasList[EquiGasIndexSav].ViscosityFactor, Subroutines.FloatTextFormat.VISCOSITY_FACTOR, "");
                            strEquiTextline2Cfg = strEquiPart1Cfg + "\n" + strEquiPart2Cfg;
                            // Measuring gas block: the caption line, then the mass name, its
                            // percentage and its pressure.
                            strEquiPart1Cfg = "Measuring gas";
                            strEquiPart2Cfg = Param.GetMassNameFromValue(Settings.EquivalenceGasList[EquiGasIndexSav].MeasuringGasMass, false);
                            strEquiPart2Cfg += " (";
                            strEquiPart2Cfg += Subroutines.FloatToString(Settings.EquivalenceGasList[EquiGasIndexSav].MeasuringGasPercentage, Subroutines.FloatTextFormat.GASPERCENTAGE, "%");
                            strEquiPart2Cfg += ") @ p = ";
                            ftempCfg = Settings.EquivalenceGasList[EquiGasIndexSav].PressureMeasuringGas;
                            strEquiPart2Cfg += Subroutines.FloatToString(ftempCfg, Subroutines.FloatTextFormat.ABS_PRESSURE, "bar");
                            strEquiTextline3Cfg = strEquiPart1Cfg + "\n" + strEquiPart2Cfg;
                            // The entry's equivalence factor feeds both the readable text and the
                            // range check.
                            ftempCfg = Settings.EquivalenceGasList[EquiGasIndexSav].EquivalenceFactor;
                            strEquiPart1Cfg = StringRes.Get(Param.MolarMassEquivalenceGas.Name) + ": " + Subroutines.FloatToString(Settings.EquivalenceGasList[EquiGasIndexSav].EquivalenceGasMolmass, Subroutines.FloatTextFormat.MASS, "");
                            strEquiPart2Cfg = StringRes.Get(Param.EquivalenceGasFactorSNIF.Name) + ": " + Subroutines.FloatToString(ftempCfg, Subroutines.FloatTextFormat.EQUI_FACTOR, "");

                            // Same Min and Max check as the active gas page. It decides the color
                            // of labelSubValue3 below.
                            if (ftempCfg > Param.EquivalenceGasFactorSNIF.Max || ftempCfg < Param.EquivalenceGasFactorSNIF.Min)
                            { EquiParaOutOfRange = true; }
                            else
                            { EquiParaOutOfRange = false; }

                            strEquiReadableCfg = strEquiPart1Cfg + "\n" + strEquiPart2Cfg;
                        }
                        // All detail labels are rewritten together, so no text from the previously
                        // selected entry remains.
                        labelSubCaption2.Text = strEquiTextline1Cfg;
                        labelSubValue2.Text = strEquiTextline2Cfg;
                        labelSubCaption3.Text = strEquiTextline3Cfg;
                        if (EquiParaOutOfRange)
                        { labelSubValue3.ForeColor = Program.HighlightColor; }
                        else
                        { labelSubValue3.ForeColor = Program.CaptionColor; }
                        labelSubValue3.Text = strEquiReadableCfg;
                    }
                    break;

                case FormScale.FormScaleSetting.SLXLBit:
                    // The sniffer probe software version has three elements, and all three are
                    // copied into ValSet when a new value arrives.
                    if (Param.SWVersionSnifferProbe.NewValueReceived())
                    {
                        for (i = 0; i < 3; i++)
                        {
                            Param.SWVersionSnifferProbe.ValSet[i] = Param.SWVersionSnifferProbe.Val[i];
                        }
                    }
                    // The value XL bit's ValSet is derived from Param.IsSL3000XL rather than from
                    // the received Val. An XL device gives 1 and highlights the right button of
                    // row 1; any other device gives 0 and highlights the left one.
                    if (Param.SetXLBit.NewValueReceived())
                    {
                        if (Param.IsSL3000XL)
                        {
                            Param.SetXLBit.ValSet[0] = 1;
                        }
                        else
                        {
                            Param.SetXLBit.ValSet[0] = 0;
                        }
                        if (Param.SetXLBit.ValSet[0] == 1)
                        {
                            HighlightButtonSubRight(ParaRow.ROW_1);
                        }
                        else
                        {
                            HighlightButtonSubLeft(ParaRow.ROW_1);
                        }
                    }
                    // Both the XL bit and the probe version must be finished or off before the
                    // page stops polling and applies the user level.
                    if (Param.SetXLBit.ReceptionFinishedOrOff() && Param.SWVersionSnifferProbe.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                // This case works in two phases. First it waits for control location and range.
                // Then it keeps the timer running at 200 ms and polls the preamplifier voltage on
                // every tick.
                case FormScale.FormScaleSetting.AmplifierService:
                    if (Param.AmplifierControlLocation.NewValueReceived())
                    {
                        // A control location of 1 highlights the right button of row 1; any other
                        // value highlights the left one.
                        Param.AmplifierControlLocation.ValSet[0] = Param.AmplifierControlLocation.Val[0];
                        if (Param.AmplifierControlLocation.ValSet[0] == 1)
                        {
                            HighlightButtonSubRight(ParaRow.ROW_1);
                        }
                        else
                        {
                            HighlightButtonSubLeft(ParaRow.ROW_1);
                        }
                    }
                    if (Param.AmplifierRange.NewValueReceived())
                    {
                        Param.AmplifierRange.ValSet[0] = Param.AmplifierRange.Val[0];
                        // The numeric range is cast to its enum, and the enum member name serves
                        // as the string resource key for the label text.
                        Param.AmplifierRangeValues AmplifierRange = (Param.AmplifierRangeValues)Param.AmplifierRange.ValSet[0];
                        labelSubValue2.Text = StringRes.Get(AmplifierRange.ToString());
                    }
                    // Nothing below runs until both initial values are finished or off.
                    if (Param.AmplifierControlLocation.ReceptionFinishedOrOff() && Param.AmplifierRange.ReceptionFinishedOrOff())
                    {
                        // Initial values have been received -> Set values from cyclic Poll
                        if (bCyclicUpdateEnabled)
                        {
                            // A fast read of the preamplifier voltage is queued on each tick. The
                            // label is filled right away from Val[0], so it shows the value held
                            // at that moment.
                            FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0202_VoltagePreamplifier, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.FAST);
                            labelSubValue3.Text = Subroutines.FloatToString(Param.VoltagePreamplifier.Val[0], Subroutines.FloatTextFormat.AMPLIFIER_V, "V");
                        }
                        else // Enable cyclic Poll
                        {
                            // The *Sav fields keep the values as first received, before the user
                            // edits ValSet. The timer interval is then shortened to 200 ms and the
                            // flag is set, so this block runs only once.
                            AmplifierControlLocationSav = Param.AmplifierControlLocation.ValSet[0];
                            AmplifierRangeSav = Param.AmplifierRange.ValSet[0];
                            CheckSetUserLevel();
                            timerUpdate.Interval = 200;
                            bCyclicUpdateEnabled = true;
                        }
                    }
                    break;

                // Mass tuning uses one of two anode voltage parameter sets. If any of A, B or C is
                // consistent, those are used; otherwise M2, M3 and M4 are used.
                case FormScale.FormScaleSetting.MassTune:
                    if (Param.Mass.NewValueReceived())
                    {
                        // The mass name is shown with the second argument of GetMassNameFromValue
                        // set to true.
                        Param.Mass.ValSet[0] = Param.Mass.Val[0];
                        labelSubValue1.Text = Param.GetMassNameFromValue(Param.Mass.ValSet[0], true);
                    }

                    // Mass A, B and C values are copied into ValSet individually as each arrives.
                    if (Param.AnodeVoltageMassA.bConsistent || Param.AnodeVoltageMassB.bConsistent || Param.AnodeVoltageMassC.bConsistent) // Parameters established and unlocked
                    {
                        if (Param.AnodeVoltageMassA.NewValueReceived())
                        {
                            Param.AnodeVoltageMassA.ValSet[0] = Param.AnodeVoltageMassA.Val[0];
                        }
                        if (Param.AnodeVoltageMassB.NewValueReceived())
                        {
                            Param.AnodeVoltageMassB.ValSet[0] = Param.AnodeVoltageMassB.Val[0];
                        }
                        if (Param.AnodeVoltageMassC.NewValueReceived())
                        {
                            Param.AnodeVoltageMassC.ValSet[0] = Param.AnodeVoltageMassC.Val[0];
                        }

                        // The !bCyclicUpdateEnabled term makes this initialisation run once;
                        // afterwards only the cyclic poll at the end of the case continues.
                        if (Param.Mass.ReceptionFinishedOrOff() && Param.AnodeVoltageMassA.ReceptionFinishedOrOff() && Param.AnodeVoltageMassB.ReceptionFinishedOrOff() && Param.AnodeVoltageMassC.ReceptionFinishedOrOff() && !bCyclicUpdateEnabled)
                        {
                            // The mass and all three anode voltages are saved as received, before
                            // the user can change ValSet.
                            MassValueSav = Param.Mass.ValSet[0];
                            AnodeVoltageMassASav = Param.AnodeVoltageMassA.ValSet[0];
                            AnodeVoltageMassBSav = Param.AnodeVoltageMassB.ValSet[0];
                            AnodeVoltageMassCSav = Param.AnodeVoltageMassC.ValSet[0];

                            // AnodeVoltageSelect is given the current mass, and the label then
                            // reads AnodeVoltageFloatValue with one decimal. For example, 450.25
                            // is shown as "450.3V" and 45 as "045.0V".
                            AnodeVoltageSelect(Param.Mass.ValSet[0]);
                            labelSubValue2.Text = AnodeVoltageFloatValue.ToString("000.0") + "V";

                            CheckSetUserLevel();
                            // From here on, the timer ticks every 200 ms to drive the preamplifier
                            // voltage poll below.
                            timerUpdate.Interval = 200;
                            bCyclicUpdateEnabled = true;
                        }
                    }
                    else // Constant values unlocked -> can't be established
                    {
                        // Fallback set M2, M3 and M4, used when none of the A, B or C parameters
                        // is consistent.
                        if (Param.AnodeVoltageM2.NewValueReceived())
                        {
                            Param.AnodeVoltageM2.ValSet[0] = Param.AnodeVoltageM2.Val[0];
                        }
                        if (Param.AnodeVoltageM3.NewValueReceived())
                        {
                            Param.AnodeVoltageM3.ValSet[0] = Param.AnodeVoltageM3.Val[0];
                        }
                        if (Param.AnodeVoltageM4.NewValueReceived())
                        {
                            Param.AnodeVoltageM4.ValSet[0] = Param.AnodeVoltageM4.Val[0];
                        }

                        // One-time initialisation for the M2, M3 and M4 set, guarded by the same
                        // flag as the A, B and C path.
                        if (Param.Mass.ReceptionFinishedOrOff() && Param.AnodeVoltageM2.ReceptionFinishedOrOff() && Param.AnodeVoltageM3.ReceptionFinishedOrOff() && Param.AnodeVoltageM4.ReceptionFinishedOrOff() && !bCyclicUpdateEnabled)
                        {
                            MassValueSav = Param.Mass.ValSet[0];
                            AnodeVoltageM2Sav = Param.AnodeVoltageM2.ValSet[0];
                            AnodeVoltageM3Sav = Param.AnodeVoltageM3.ValSet[0];
                            AnodeVoltageM4Sav = Param.AnodeVoltageM4.ValSet[0];

                            AnodeVoltageSelect(Param.Mass.ValSet[0]);
                            // This path shows the integer AnodeVoltageValue padded to three
                            // digits; for example, 85 is shown as "085V".
                            labelSubValue2.Text = AnodeVoltageValue.ToString("000") + "V";

                            CheckSetUserLevel();
                            timerUpdate.Interval = 200;
                            bCyclicUpdateEnabled = true;
                        }
                    }

                    // Runs on every tick once either initialisation path has set the flag. It
                    // queues a fast voltage read and shows the current Val[0].
                    if (bCyclicUpdateEnabled)
                    {
                        FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0202_VoltagePreamplifier, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.FAST);
                        labelSubValue3.Text = Subroutines.FloatToString(Param.VoltagePreamplifier.Val[0], Subroutines.FloatTextFormat.AMPLIFIER_V, "V");
                    }
                    break;

                case FormScaleSetting.Assistant:
                    if (Param.MeasurementTime.NewValueReceived())
                    {
                        Param.MeasurementTime.ValSet[0] = Param.MeasurementTime.Val[0];
                        // The measurement time is shown in whole seconds; for example, 5 gives
                        // "5s".
                        labelSubValue1.Text = string.Format("{0:D}s", Param.MeasurementTime.ValSet[0]);
                    }
                    if (Param.MeasurementTime.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                // Three parameters fill this page. Row 1 (control location) and row 3 (alternating
                // monitoring) are toggles where 1 highlights the right button, and the range in
                // row 2 is shown as localized enum text.
                case FormScale.FormScaleSetting.AmplifierRange:
                    if (Param.AmplifierControlLocation.NewValueReceived())
                    {
                        Param.AmplifierControlLocation.ValSet[0] = Param.AmplifierControlLocation.Val[0];
                        if (Param.AmplifierControlLocation.ValSet[0] == 1)
                        {
                            HighlightButtonSubRight(ParaRow.ROW_1);
                        }
                        else
                        {
                            HighlightButtonSubLeft(ParaRow.ROW_1);
                        }
                    }
                    if (Param.AmplifierRange.NewValueReceived())
                    {
                        Param.AmplifierRange.ValSet[0] = Param.AmplifierRange.Val[0];
                        Param.AmplifierRangeValues AmplifierRange = (Param.AmplifierRangeValues)Param.AmplifierRange.ValSet[0];
                        labelSubValue2.Text = StringRes.Get(AmplifierRange.ToString());
                    }

                    if (Param.AmplifierAlternatingMonitoring.NewValueReceived())
                    {
                        Param.AmplifierAlternatingMonitoring.ValSet[0] = Param.AmplifierAlternatingMonitoring.Val[0];
                        if (Param.AmplifierAlternatingMonitoring.ValSet[0] == 1)
                        {
                            HighlightButtonSubRight(ParaRow.ROW_3);
                        }
                        else
                        {
                            HighlightButtonSubLeft(ParaRow.ROW_3);
                        }
                    }
                    // The page waits for all three parameters before stopping the timer.
                    if (Param.AmplifierControlLocation.ReceptionFinishedOrOff() && Param.AmplifierRange.ReceptionFinishedOrOff() && Param.AmplifierAlternatingMonitoring.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScale.FormScaleSetting.AmplifierRangeTime:
                    if (Param.RangeDownDelay500GOhm.NewValueReceived())
                    {
                        Param.RangeDownDelay500GOhm.ValSet[0] = Param.RangeDownDelay500GOhm.Val[0];
                        // UpdateRangeDownDelay500GOhm is called after ValSet has been refreshed
                        // from Val, so it sees the received value.
                        UpdateRangeDownDelay500GOhm();
                    }
                    if (Param.RangeDownDelay500GOhm.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScale.FormScaleSetting.AmplifierTest:
                    // The amplifier test at calibration toggle: 1 highlights the right button of
                    // row 1, and other values highlight the left one.
                    if (Param.AmplifierTestAtCal.NewValueReceived())
                    {
                        Param.AmplifierTestAtCal.ValSet[0] = Param.AmplifierTestAtCal.Val[0];
                        if (Param.AmplifierTestAtCal.ValSet[0] == 1)
                        {
                            HighlightButtonSubRight(ParaRow.ROW_1);
                        }
                        else
                        {
                            HighlightButtonSubLeft(ParaRow.ROW_1);
                        }
                    }
                    if (Param.AmplifierTestAtCal.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                // The anode voltage page uses the same choice of parameter set as MassTune. If any
                // of A, B or C is consistent, those are shown formatted as ANODE_VOLTAGE;
                // otherwise M2 to M4 are shown as three-digit integers.
                case FormScaleSetting.AnodeVolt:
                    if (Param.AnodeVoltageMassA.bConsistent || Param.AnodeVoltageMassB.bConsistent || Param.AnodeVoltageMassC.bConsistent) // Parameters established and unlocked
                    {
                        if (Param.AnodeVoltageMassA.NewValueReceived())
                        {
                            Param.AnodeVoltageMassA.ValSet[0] = Param.AnodeVoltageMassA.Val[0];
                            labelSubValue1.Text = Subroutines.FloatToString(Param.AnodeVoltageMassA.ValSet[0], Subroutines.FloatTextFormat.ANODE_VOLTAGE, "V");
                        }
                        if (Param.AnodeVoltageMassB.NewValueReceived())
                        {
                            Param.AnodeVoltageMassB.ValSet[0] = Param.AnodeVoltageMassB.Val[0];
                            labelSubValue2.Text = Subroutines.FloatToString(Param.AnodeVoltageMassB.ValSet[0], Subroutines.FloatTextFormat.ANODE_VOLTAGE, "V");
                        }
                        if (Param.AnodeVoltageMassC.NewValueReceived())
                        {
                            Param.AnodeVoltageMassC.ValSet[0] = Param.AnodeVoltageMassC.Val[0];
                            labelSubValue3.Text = Subroutines.FloatToString(Param.AnodeVoltageMassC.ValSet[0], Subroutines.FloatTextFormat.ANODE_VOLTAGE, "V");
                        }
                        // The timer stops only when all three voltages of the chosen set are
                        // finished or off.
                        if (Param.AnodeVoltageMassA.ReceptionFinishedOrOff() && Param.AnodeVoltageMassB.ReceptionFinishedOrOff() && Param.AnodeVoltageMassC.ReceptionFinishedOrOff())
                        {
                            timerUpdate.Enabled = false;
                            CheckSetUserLevel();
                        }
                    }
                    else // Constant values unlocked -> can't be established
                    {
                        if (Param.AnodeVoltageM2.NewValueReceived())
                        {
                            Param.AnodeVoltageM2.ValSet[0] = Param.AnodeVoltageM2.Val[0];
                            // Integer voltages are zero-padded to three digits; for example, 85 is
                            // shown as "085V".
                            labelSubValue1.Text = Param.AnodeVoltageM2.ValSet[0].ToString("000") + "V";
                        }
                        if (Param.AnodeVoltageM3.NewValueReceived())
                        {
                            Param.AnodeVoltageM3.ValSet[0] = Param.AnodeVoltageM3.Val[0];
                            labelSubValue2.Text = Param.AnodeVoltageM3.ValSet[0].ToString("000") + "V";
                        }
                        if (Param.AnodeVoltageM4.NewValueReceived())
                        {
                            Param.AnodeVoltageM4.ValSet[0] = Param.AnodeVoltageM4.Val[0];
                            labelSubValue3.Text = Param.AnodeVoltageM4.ValSet[0].ToString("000") + "V";
                        }
                        // The fallback set also waits for all three voltages before stopping the
                        // timer.
                        if (Param.AnodeVoltageM2.ReceptionFinishedOrOff() && Param.AnodeVoltageM3.ReceptionFinishedOrOff() && Param.AnodeVoltageM4.ReceptionFinishedOrOff())
                        {
                            timerUpdate.Enabled = false;
                            CheckSetUserLevel();
                        }
                    }
                    break;

                case FormScaleSetting.AOConfig:
                    // Elements 0 and 1 of the same parameter configure the two analog outputs.
                    // Each is cast to the enum and shown through its localized member name.
                    if (Param.AnalogOutputsConfigIO.NewValueReceived())
                    {
                        i = 0;
                        Param.AnalogOutputsConfigIO.ValSet[i] = Param.AnalogOutputsConfigIO.Val[i];
                        Param.AnalogOutputsConfigIOValues AO_System_ConfigInput_AnalogOut_Option = (Param.AnalogOutputsConfigIOValues)Param.AnalogOutputsConfigIO.ValSet[i];
                        labelSubValue1.Text = StringRes.Get(AO_System_ConfigInput_AnalogOut_Option.ToString());
                        i = 1;
                        Param.AnalogOutputsConfigIO.ValSet[i] = Param.AnalogOutputsConfigIO.Val[i];
                        Param.AnalogOutputsConfigIOValues AO_System_ConfigInput_AnalogOut_Percent_10 = (Param.AnalogOutputsConfigIOValues)Param.AnalogOutputsConfigIO.ValSet[i];
                        labelSubValue2.Text = StringRes.Get(AO_System_ConfigInput_AnalogOut_Percent_10.ToString());
                    }
                    if (Param.AnalogOutputsConfigIO.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScaleSetting.AOScale:
                    if (Param.AnalogOutputsScaleIO.NewValueReceived())
                    {
                        // The scale value is shown as localized enum text, while the upper
                        // exponent is printed as its raw number.
                        Param.AnalogOutputsScaleIO.ValSet[0] = Param.AnalogOutputsScaleIO.Val[0];
                        Param.AnalogOutputsScaleIOValues AO_Calibration_Scale_Value_IO = (Param.AnalogOutputsScaleIOValues)Param.AnalogOutputsScaleIO.ValSet[0];
                        labelSubValue1.Text = StringRes.Get(AO_Calibration_Scale_Value_IO.ToString());
                    }
                    if (Param.AnalogOutputsUpperExpIO.NewValueReceived())
                    {
                        Param.AnalogOutputsUpperExpIO.ValSet[0] = Param.AnalogOutputsUpperExpIO.Val[0];
                        labelSubValue2.Text = Param.AnalogOutputsUpperExpIO.ValSet[0].ToString();
                    }
                    // Both the scale and the upper exponent must be finished or off before the
                    // timer stops.
                    if (Param.AnalogOutputsScaleIO.ReceptionFinishedOrOff() && Param.AnalogOutputsUpperExpIO.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScale.FormScaleSetting.AutoStandby:
                    if (Param.AutoStandbyInterval.NewValueReceived())
                    {
                        Param.AutoStandbyInterval.ValSet[0] = Param.AutoStandbyInterval.Val[0];
                        // An interval of 0 means auto standby is off; any other value is shown in
                        // minutes, for example 30 gives "30 Min.".
                        if (Param.AutoStandbyInterval.ValSet[0] == 0)
                        {
                            labelSubValue1.Text = StringRes.Get("Off");
                        }
                        else
                        {
                            labelSubValue1.Text = string.Format("{0:D} Min.", Param.AutoStandbyInterval.ValSet[0]);
                        }
                    }
                    if (Param.AutoStandbyInterval.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScale.FormScaleSetting.Calibration:
                    // Calibration inquiry goes to row 1 and calibration messages to row 2, with 1
                    // highlighting the right button in each row.
                    if (Param.CalibrationInquiry.NewValueReceived())
                    {
                        Param.CalibrationInquiry.ValSet[0] = Param.CalibrationInquiry.Val[0];
                        if (Param.CalibrationInquiry.ValSet[0] == 1)
                        {
                            HighlightButtonSubRight(ParaRow.ROW_1);
                        }
                        else
                        {
                            HighlightButtonSubLeft(ParaRow.ROW_1);
                        }
                    }
                    if (Param.CalibrationMessages.NewValueReceived())
                    {
                        Param.CalibrationMessages.ValSet[0] = Param.CalibrationMessages.Val[0];
                        if (Param.CalibrationMessages.ValSet[0] == 1)
                        {
                            HighlightButtonSubRight(ParaRow.ROW_2);
                        }
                        else
                        {
                            HighlightButtonSubLeft(ParaRow.ROW_2);
                        }
                    }
                    if (Param.CalibrationInquiry.ReceptionFinishedOrOff() && Param.CalibrationMessages.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScale.FormScaleSetting.CalMate:
                    if (Param.CalMateMode.NewValueReceived())
                    {
                        // The CalMate mode is cast to its enum and the member name is used as the
                        // string resource key.
                        Param.CalMateMode.ValSet[0] = Param.CalMateMode.Val[0];
                        Param.CalMateModeValues CalMateMode_LeakRateMTOption = (Param.CalMateModeValues)Param.CalMateMode.ValSet[0];
                        labelSubValue1.Text = StringRes.Get(CalMateMode_LeakRateMTOption.ToString());
                    }
                    if (Param.CalMateMode.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScale.FormScaleSetting.Cathode:
                    if (Param.CathodeSelection.NewValueReceived())
                    {
                        // Cathode selection is shown as localized text keyed by its enum member
                        // name.
                        Param.CathodeSelection.ValSet[0] = Param.CathodeSelection.Val[0];
                        Param.CathodeSelectionValues CathodeSelection = (Param.CathodeSelectionValues)Param.CathodeSelection.ValSet[0];
                        labelSubValue1.Text = StringRes.Get(CathodeSelection.ToString());
                    }
                    if (Param.CathodeSelection.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScale.FormScaleSetting.Compatibility:
                    if (Param.CompatibilityMode.NewValueReceived())
                    {
                        Param.CompatibilityMode.ValSet[0] = Param.CompatibilityMode.Val[0];
                        // CompatibilitySav keeps the mode as received, and the name comes from
                        // CompatibilityMode_GetName instead of the string resources.
                        CompatibilitySav = Param.CompatibilityMode.ValSet[0];
                        Param.CompatibilityModeValues CompatibilityMode = (Param.CompatibilityModeValues)Param.CompatibilityMode.ValSet[0];
                        labelSubValue1.Text = Param.CompatibilityMode_GetName(CompatibilityMode);
                    }
                    if (Param.CompatibilityMode.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScale.FormScaleSetting.DeviceSelection:
                    // Unlike the other cases, this one tests the ReceivedFlag of both parameters
                    // and acts only when both are set. It then resets both notifications, so the
                    // block runs again only after fresh values for both arrive.
                    if (Param.SwitchInterfaceProtocol.ReceivedFlag && Param.UsedInterface.ReceivedFlag)
                    {
                        Param.SwitchInterfaceProtocol.ResetNotification();
                        Param.UsedInterface.ResetNotification();

                        Param.UsedInterface.ValSet[0] = Param.UsedInterface.Val[0];
                        Param.UsedInterfaceValues UsedInterface;
                        // Interface values at or above USED_IF_UNKNOWN are clamped to
                        // USED_IF_UNKNOWN before the cast, so no undefined enum value is used.
                        if (Param.UsedInterface.ValSet[0] < (byte)Param.UsedInterfaceValues.USED_IF_UNKNOWN)
                        { UsedInterface = (Param.UsedInterfaceValues)Param.UsedInterface.ValSet[0]; }
                        else
                        { UsedInterface = Param.UsedInterfaceValues.USED_IF_UNKNOWN; }
                        // The used interface selects which element of the protocol parameter is
                        // read: element 1 for the IO interface, element 3 for any other, including
                        // unknown.
                        if (UsedInterface == Param.UsedInterfaceValues.USED_IF_IO)
                        { SwitchInterfaceProtocolIndex = 1; }// index == 1: Protocol IO
                        else
                        { SwitchInterfaceProtocolIndex = 3; }// index == 3: Protocol FBP

                        Param.SwitchInterfaceProtocol.ValSet[SwitchInterfaceProtocolIndex] = Param.SwitchInterfaceProtocol.Val[SwitchInterfaceProtocolIndex];
                        Param.SwitchInterfaceProtocolValues SwitchInterfaceProtocol = (Param.SwitchInterfaceProtocolValues)Param.SwitchInterfaceProtocol.ValSet[SwitchInterfaceProtocolIndex];

                        // The LD protocol hides the value label and highlights the left button of
                        // row 1, and ANYBUS highlights the right one. Any other value shows
                        // "Unknown" and returns both row 1 buttons to the plain image with Tag
                        // false.
                        switch (SwitchInterfaceProtocol)
                        {
                            case Param.SwitchInterfaceProtocolValues.Protocol_LD:
                                labelSubValue1.Visible = false;
                                HighlightButtonSubLeft(ParaRow.ROW_1);
                                break;
                            case Param.SwitchInterfaceProtocolValues.Protocol_ANYBUS:
                                labelSubValue1.Visible = false;
                                HighlightButtonSubRight(ParaRow.ROW_1);
                                break;
                            default:
                                labelSubValue1.Text = StringRes.Get("Unknown");
                                buttonSub1Left.Tag = false;
                                buttonSub1Left.Image = Program.MenuButton;
                                buttonSub1Right.Tag = false;
                                buttonSub1Right.Image = Program.MenuButton;
                                break;
                        }
                    }
                    // The timer stops only when both the protocol and the interface parameters are
                    // finished or off.
                    if (Param.SwitchInterfaceProtocol.ReceptionFinishedOrOff() && Param.UsedInterface.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScale.FormScaleSetting.DIConfig:
                    if (Param.IOPLCInputConfig.NewValueReceived())
                    {
                        // All 10 digital input configurations are copied, although only one of
                        // them is displayed.
                        for (i = 0; i < 10; i++)
                        {
                            Param.IOPLCInputConfig.ValSet[i] = Param.IOPLCInputConfig.Val[i];
                        }
                        // PLCNumberInit chooses the input shown first; values outside 0 to 9 fall
                        // back to input 0.
                        if (PLCNumberInit < 10)
                        {
                            PLCNumber = PLCNumberInit;
                        }
                        else
                        {
                            PLCNumber = 0;
                        }
                        // The sign of an entry encodes inversion and its absolute value is the
                        // input function. For example, -5 gives PLCinv true, function 5, the
                        // "Inverse" text and a highlighted right button in row 2.
                        if (Param.IOPLCInputConfig.ValSet[PLCNumber] < 0)
                        {
                            PLCinv = true;
                        }
                        else
                        {
                            PLCinv = false;
                        }
                        Param.IOPLCInputConfigValues System_ConfigInput_Signal_In = (Param.IOPLCInputConfigValues)Math.Abs(Param.IOPLCInputConfig.ValSet[PLCNumber]);

                        labelSubValue1.Text = Param.IOPLCInputConfig_GetName(System_ConfigInput_Signal_In);
                        if (PLCinv)
                        {
                            labelSubValue2.Text = StringRes.Get("Inverse");
                            buttonSub2Right.Tag = true;
                            buttonSub2Right.Image = Program.MenuButtonHL;
                        }
                        else
                        {
                            labelSubValue2.Text = StringRes.Get("Normal");
                            buttonSub2Right.Tag = false;
                            buttonSub2Right.Image = Program.MenuButton;
                        }
                        // The input number is shown one based; for example, PLCNumber 2 is shown
                        // as "3".
                        labelSubValue3.Text = string.Format("{0:d}", (PLCNumber + 1));
                    }
                    if (Param.IOPLCInputConfig.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScale.FormScaleSetting.DOConfig:
                    if (Param.IOPLCOutputConfig.NewValueReceived())
                    {
                        // The output page follows the input page but with 8 outputs, so
                        // PLCNumberInit must be below 8 or output 0 is shown.
                        for (i = 0; i < 8; i++)
                        {
                            Param.IOPLCOutputConfig.ValSet[i] = Param.IOPLCOutputConfig.Val[i];
                        }
                        if (PLCNumberInit < 8)
                        {
                            PLCNumber = PLCNumberInit;
                        }
                        else
                        {
                            PLCNumber = 0;
                        }
                        // A negative entry marks an inverted output. Math.Abs removes the sign
                        // before the cast to the output function enum.
                        if (Param.IOPLCOutputConfig.ValSet[PLCNumber] < 0)
                        {
                            PLCinv = true;
                        }
                        else
                        {
                            PLCinv = false;
                        }
                        Param.IOPLCOutputConfigValues System_ConfigInput_Signal_Out = (Param.IOPLCOutputConfigValues)Math.Abs(Param.IOPLCOutputConfig.ValSet[PLCNumber]);

                        // The output function name is a localized resource keyed by the enum
                        // member name, whereas the input page uses IOPLCInputConfig_GetName.
                        labelSubValue1.Text = StringRes.Get(System_ConfigInput_Signal_Out.ToString());
                        if (PLCinv)
                        {
                            labelSubValue2.Text = StringRes.Get("Inverse");
                            buttonSub2Right.Tag = true;
                            buttonSub2Right.Image = Program.MenuButtonHL;
                        }
                        else
                        {
                            labelSubValue2.Text = StringRes.Get("Normal");
                            buttonSub2Right.Tag = false;
                            buttonSub2Right.Image = Program.MenuButton;
                        }
                        labelSubValue3.Text = string.Format("{0:d}", (PLCNumber + 1));
                    }
                    if (Param.IOPLCOutputConfig.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScale.FormScaleSetting.DO16Config:
                    if (Param.IOPLC16OutputConfig.NewValueReceived())
                    {
                        // The 16-output variant copies 16 elements and falls back to output 0 when
                        // PLCNumberInit is 16 or more. It shares the IOPLCOutputConfigValues enum
                        // with the 8-output page.
                        for (i = 0; i < 16; i++)
                        {
                            Param.IOPLC16OutputConfig.ValSet[i] = Param.IOPLC16OutputConfig.Val[i];
                        }
                        if (PLCNumberInit < 16)
                        {
                            PLCNumber = PLCNumberInit;
                        }
                        else
                        {
                            PLCNumber = 0;
                        }
                        // Sign-encoded inversion works the same way as on the 8-output page. For
                        // example, entry -3 at PLCNumber 15 shows function 3, "Inverse" and number
                        // "16".
                        if (Param.IOPLC16OutputConfig.ValSet[PLCNumber] < 0)
                        {
                            PLCinv = true;
                        }
                        else
                        {
                            PLCinv = false;
                        }
                        Param.IOPLCOutputConfigValues System_ConfigInput_Signal_Out = (Param.IOPLCOutputConfigValues)Math.Abs(Param.IOPLC16OutputConfig.ValSet[PLCNumber]);

                        labelSubValue1.Text = StringRes.Get(System_ConfigInput_Signal_Out.ToString());
                        if (PLCinv)
                        {
                            labelSubValue2.Text = StringRes.Get("Inverse");
                            buttonSub2Right.Tag = true;
                            buttonSub2Right.Image = Program.MenuButtonHL;
                        }
                        else
                        {
                            labelSubValue2.Text = StringRes.Get("Normal");
                            buttonSub2Right.Tag = false;
                            buttonSub2Right.Image = Program.MenuButton;
                        }
                        labelSubValue3.Text = string.Format("{0:d}", (PLCNumber + 1));
                    }
                    if (Param.IOPLC16OutputConfig.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScale.FormScaleSetting.EcoBoost:
                    if (Param.ZeroMode.NewValueReceived())
                    {
                        Param.ZeroMode.ValSet[0] = Param.ZeroMode.Val[0];
                        // Only the EcoBoost zero mode highlights the right button of row 1; every
                        // other zero mode highlights the left one.
                        if (Param.ZeroMode.ValSet[0] == (byte)Param.ZeroModeValues.ZEROMODE_EcoBoost) // iZero_3 active
                        {
                            HighlightButtonSubRight(ParaRow.ROW_1);
                        }
                        else
                        {
                            HighlightButtonSubLeft(ParaRow.ROW_1);
                        }
                    }
                    if (Param.IZero3TimeConstant.NewValueReceived())
                    {
                        Param.IZero3TimeConstant.ValSet[0] = Param.IZero3TimeConstant.Val[0];
                        // The time constant is shown with one decimal and a unit; for example, 2.5
                        // gives "2.5 s".
                        labelSubValue2.Text = Param.IZero3TimeConstant.ValSet[0].ToString("0.0") + " s";
                    }
                    if (Param.ZeroMode.ReceptionFinishedOrOff() && Param.IZero3TimeConstant.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScaleSetting.Emission:
                    // An emission value of 1 highlights the right button of row 1; any other value
                    // highlights the left one.
                    if (Param.EmissionOnOff.NewValueReceived())
                    {
                        Param.EmissionOnOff.ValSet[0] = Param.EmissionOnOff.Val[0];
                        if (Param.EmissionOnOff.ValSet[0] == 1)
                        {
                            HighlightButtonSubRight(ParaRow.ROW_1);
                        }
                        else
                        {
                            HighlightButtonSubLeft(ParaRow.ROW_1);
                        }
                    }
                    if (Param.EmissionOnOff.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScale.FormScaleSetting.FieldBusProfile:
                    // A fieldbus profile value of 1 highlights the right button; any other value
                    // highlights the left one.
                    if (Param.FieldBusProfile.NewValueReceived())
                    {
                        Param.FieldBusProfile.ValSet[0] = Param.FieldBusProfile.Val[0];
                        if (Param.FieldBusProfile.ValSet[0] == 1)
                        {
                            HighlightButtonSubRight(ParaRow.ROW_1);
                        }
                        else
                        {
                            HighlightButtonSubLeft(ParaRow.ROW_1);
                        }
                    }
                    if (Param.FieldBusProfile.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScale.FormScaleSetting.Filter:
                    if (Param.LeakrateFilter.NewValueReceived())
                    {
                        Param.LeakrateFilter.ValSet[0] = Param.LeakrateFilter.Val[0];
                        Param.LeakrateFilterValues LeakrateFilter = (Param.LeakrateFilterValues)Param.LeakrateFilter.ValSet[0];
                        // Filter names come from the enum member names through the string
                        // resources. CheckLableLength is then called with the pt12 size, since
                        // these texts may be long.
                        labelSubValue1.Text = StringRes.Get(LeakrateFilter.ToString());
                        CheckLableLength(labelSubValue1, Program.fsize.pt12);
                    }
                    if (Param.LeakrateFilter.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScaleSetting.FlowControl:
                    // This case copies Val directly, without waiting for a new value or for the
                    // reception to finish, and stops the timer on its first tick. What it shows
                    // therefore depends on Val as it stands at that moment.
                    Param.FlowControl.ValSet[0] = Param.FlowControl.Val[0];
                    // A flow control value of 0, or any device that is not an SL3000XL, shows
                    // "NotAvailable" instead of the buttons.
                    if (Param.FlowControl.ValSet[0] == 0 || !Param.IsSL3000XL)
                    {
                        labelSubValue1.Visible = true;
                        labelSubValue1.Text = StringRes.Get("NotAvailable");
                        CheckLableLength(labelSubValue1, Program.fsize.pt12);
                    }
                    else
                    {
                        buttonSub1Left.Visible = true;
                        buttonSub1Right.Visible = true;
                        // Here a value of 1 highlights the left button and any other value the
                        // right one, which is the reverse of most toggles in this method.
                        if (Param.FlowControl.ValSet[0] == 1)
                        {
                            HighlightButtonSubLeft(ParaRow.ROW_1);
                        }
                        else
                        {
                            HighlightButtonSubRight(ParaRow.ROW_1);
                        }
                    }
                    timerUpdate.Enabled = false;
                    CheckSetUserLevel();
                    break;

                case FormScaleSetting.IOAudio:
                    // The speaker volume is shown as its raw number, and the alarm type as
                    // localized text keyed by its enum member name.
                    if (Param.SpeakerVolume.NewValueReceived())
                    {
                        Param.SpeakerVolume.ValSet[0] = Param.SpeakerVolume.Val[0];
                        labelSubValue1.Text = Param.SpeakerVolume.ValSet[0].ToString();
                    }
                    if (Param.AudioAlarmType.NewValueReceived())
                    {
                        Param.AudioAlarmType.ValSet[0] = Param.AudioAlarmType.Val[0];
                        labelSubValue3.Text = StringRes.Get(((Param.AudioAlarmTypeValues)Param.AudioAlarmType.ValSet[0]).ToString());
                    }
                    if (Param.SpeakerVolume.ReceptionFinishedOrOff() && Param.AudioAlarmType.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScaleSetting.IOProtocol:
                    if (Param.ProtocolIO.NewValueReceived())
                    {
                        // The IO protocol is shown as localized text keyed by the ProtocolIOValues
                        // member name.
                        Param.ProtocolIO.ValSet[0] = Param.ProtocolIO.Val[0];
                        Param.ProtocolIOValues ProtocolIO = (Param.ProtocolIOValues)Param.ProtocolIO.ValSet[0];
                        labelSubValue1.Text = StringRes.Get(ProtocolIO.ToString());
                    }
                    if (Param.ProtocolIO.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScale.FormScaleSetting.LRCorrection:
                    // Machine factor in standby: a value of 1 highlights the right button of row
                    // 1.
                    if (Param.MachineFactorStandby.NewValueReceived())
                    {
                        Param.MachineFactorStandby.ValSet[0] = Param.MachineFactorStandby.Val[0];
                        if (Param.MachineFactorStandby.ValSet[0] == 1)
                        {
                            HighlightButtonSubRight(ParaRow.ROW_1);
                        }
                        else
                        {
                            HighlightButtonSubLeft(ParaRow.ROW_1);
                        }
                    }
                    if (Param.MachineFactorStandby.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScaleSetting.Maintenance:
                    if (Param.MaintenanceOnOff.NewValueReceived())
                    {
                        Param.MaintenanceOnOff.ValSet[0] = Param.MaintenanceOnOff.Val[0];
                        labelSubValue1.Text = StringRes.Get(((Param.MaintenanceOnOffValues)Param.MaintenanceOnOff.ValSet[0]).ToString());
                    }
                    // The maintenance type label on the next lines is written on every tick while
                    // the timer runs, not only when a value arrives.
                    if (Param.MaintenanceOnOff.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    // MaintenanceType is cast to SetMaintenanceValues, and its member name is
                    // looked up in the string resources.
                    labelSubValue2.Text = StringRes.Get(((Param.SetMaintenanceValues)MaintenanceType).ToString());
                    break;

                case FormScale.FormScaleSetting.Masse:
                    if (Param.Mass.NewValueReceived())
                    {
                        // MassSav keeps the mass as received, before the user edits ValSet.
                        Param.Mass.ValSet[0] = Param.Mass.Val[0];
                        MassSav = Param.Mass.ValSet[0];
                        labelSubValue1.Text = Param.GetMassNameFromValue(Param.Mass.ValSet[0], true);
                        // On Accu devices, the caption names the gas: mass index 0 shows the
                        // localized forming gas text, and any other index shows "Helium".
                        if (Param.IsAccu)
                        {
                            labelSubCaption1.Text = ((int)Param.GetMassIndexFromValue(Param.Mass.ValSet[0]) == 0) ? StringRes.Get("FormingGas") : "Helium";
                        }
                    }
                    if (Param.Mass.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScale.FormScaleSetting.P3mode:
                    // P3 and P4 transmitter modes are separate pages with the same rule: 1
                    // highlights the right button of row 1.
                    if (Param.P3TransmitterMode.NewValueReceived())
                    {
                        Param.P3TransmitterMode.ValSet[0] = Param.P3TransmitterMode.Val[0];
                        if (Param.P3TransmitterMode.ValSet[0] == 1)
                        {
                            HighlightButtonSubRight(ParaRow.ROW_1);
                        }
                        else
                        {
                            HighlightButtonSubLeft(ParaRow.ROW_1);
                        }
                    }
                    if (Param.P3TransmitterMode.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScale.FormScaleSetting.P4mode:
                    if (Param.P4TransmitterMode.NewValueReceived())
                    {
                        Param.P4TransmitterMode.ValSet[0] = Param.P4TransmitterMode.Val[0];
                        if (Param.P4TransmitterMode.ValSet[0] == 1)
                        {
                            HighlightButtonSubRight(ParaRow.ROW_1);
                        }
                        else
                        {
                            HighlightButtonSubLeft(ParaRow.ROW_1);
                        }
                    }
                    if (Param.P4TransmitterMode.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScaleSetting.SnifferKey:
                    // Zero key and flow key enable flags go to rows 1 and 2; in each row, 1
                    // highlights the right button.
                    if (Param.SnifferZeroKeyEnable.NewValueReceived())
                    {
                        Param.SnifferZeroKeyEnable.ValSet[0] = Param.SnifferZeroKeyEnable.Val[0];
                        if (Param.SnifferZeroKeyEnable.ValSet[0] == 1)
                        {
                            HighlightButtonSubRight(ParaRow.ROW_1);
                        }
                        else
                        {
                            HighlightButtonSubLeft(ParaRow.ROW_1);
                        }
                    }
                    if (Param.SnifferFlowKeyEnable.NewValueReceived())
                    {
                        Param.SnifferFlowKeyEnable.ValSet[0] = Param.SnifferFlowKeyEnable.Val[0];
                        if (Param.SnifferFlowKeyEnable.ValSet[0] == 1)
                        {
                            HighlightButtonSubRight(ParaRow.ROW_2);
                        }
                        else
                        {
                            HighlightButtonSubLeft(ParaRow.ROW_2);
                        }
                    }
                    if (Param.SnifferZeroKeyEnable.ReceptionFinishedOrOff() && Param.SnifferFlowKeyEnable.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScale.FormScaleSetting.SnifferLED:
                    if (Param.SnifferLEDBrightness.NewValueReceived())
                    {
                        Param.SnifferLEDBrightness.ValSet[0] = Param.SnifferLEDBrightness.Val[0];
                        // SnifferLEDBrightnessSav is set from Val[0], which equals the ValSet just
                        // assigned.
                        SnifferLEDBrightnessSav = Param.SnifferLEDBrightness.Val[0];
                        labelSubValue1.Text = Param.SnifferLEDBrightness.ValSet[0].ToString();
                    }
                    if (Param.SnifferLEDAlarmConfig.NewValueReceived())
                    {
                        Param.SnifferLEDAlarmConfig.ValSet[0] = Param.SnifferLEDAlarmConfig.Val[0];
                        // The LED alarm configuration is shown as localized enum text. Because it
                        // can be long, CheckLableLength is called with the pt12 size.
                        Param.SnifferLEDAlarmConfigValues SnifferLEDAlarmConfig1 = (Param.SnifferLEDAlarmConfigValues)Param.SnifferLEDAlarmConfig.ValSet[0];
                        labelSubValue2.Text = StringRes.Get(SnifferLEDAlarmConfig1.ToString());
                        CheckLableLength(labelSubValue2, Program.fsize.pt12);
                    }
                    if (Param.SnifferLEDBrightness.ReceptionFinishedOrOff() && Param.SnifferLEDAlarmConfig.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScale.FormScaleSetting.SnifferMessages:
                    // Sniffer detection messages toggle: 1 highlights the right button of row 1.
                    if (Param.SnifferDetection.NewValueReceived())
                    {
                        Param.SnifferDetection.ValSet[0] = Param.SnifferDetection.Val[0];
                        if (Param.SnifferDetection.ValSet[0] == 1)
                        {
                            HighlightButtonSubRight(ParaRow.ROW_1);
                        }
                        else
                        {
                            HighlightButtonSubLeft(ParaRow.ROW_1);
                        }
                    }
                    if (Param.SnifferDetection.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScaleSetting.SearchMode:
                    // Search mode toggle: 1 highlights the right button of row 1, and other values
                    // the left.
                    if (Param.SearchMode.NewValueReceived())
                    {
                        Param.SearchMode.ValSet[0] = Param.SearchMode.Val[0];
                        if (Param.SearchMode.ValSet[0] == 1)
                        {
                            HighlightButtonSubRight(ParaRow.ROW_1);
                        }
                        else
                        {
                            HighlightButtonSubLeft(ParaRow.ROW_1);
                        }
                    }
                    if (Param.SearchMode.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScaleSetting.SnifferBeep:
                    // Sniffer beep toggle: 1 highlights the right button of row 1, and other
                    // values the left.
                    if (Param.SnifferBeep.NewValueReceived())
                    {
                        Param.SnifferBeep.ValSet[0] = Param.SnifferBeep.Val[0];
                        if (Param.SnifferBeep.ValSet[0] == 1)
                        {
                            HighlightButtonSubRight(ParaRow.ROW_1);
                        }
                        else
                        {
                            HighlightButtonSubLeft(ParaRow.ROW_1);
                        }
                    }
                    if (Param.SnifferBeep.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScale.FormScaleSetting.TMP:
                    // Turbo pump on/off goes to row 1, set frequency to row 2 and fan output to
                    // row 3.
                    if (Param.TMPOnOff.NewValueReceived())
                    {
                        Param.TMPOnOff.ValSet[0] = Param.TMPOnOff.Val[0];
                        if (Param.TMPOnOff.ValSet[0] == 1)
                        {
                            HighlightButtonSubRight(ParaRow.ROW_1);
                        }
                        else
                        {
                            HighlightButtonSubLeft(ParaRow.ROW_1);
                        }
                    }
                    if (Param.TMPSetFrequency.NewValueReceived())
                    {
                        Param.TMPSetFrequency.ValSet[0] = Param.TMPSetFrequency.Val[0];
                        // 1000 highlights the right button of row 2. The left button is used for
                        // 1250 on Accu devices and for 1500 on others. Any other frequency is
                        // written into labelSubValue2, but only if that label is not yet visible,
                        // so the text is set once.
                        if (Param.TMPSetFrequency.ValSet[0] == 1000)
                        {
                            HighlightButtonSubRight(ParaRow.ROW_2);
                        }
                        else if (Param.IsAccu)
                        {
                            if (Param.TMPSetFrequency.ValSet[0] == 1250)
                            {
                                HighlightButtonSubLeft(ParaRow.ROW_2);
                            }
                            else if (!labelSubValue2.Visible)
                            {
                                labelSubValue2.Visible = true;
                                labelSubValue2.Font = Program.drawFont_Reg[2];
                                labelSubValue2.Text = Param.TMPSetFrequency.ValSet[0].ToString();
                            }
                        }
                        else if (Param.TMPSetFrequency.ValSet[0] == 1500)
                        {
                            HighlightButtonSubLeft(ParaRow.ROW_2);
                        }
                        else if (!labelSubValue2.Visible)
                        {
                            labelSubValue2.Visible = true;
                            labelSubValue2.Font = Program.drawFont_Reg[2];
                            labelSubValue2.Text = Param.TMPSetFrequency.ValSet[0].ToString();
                        }
                    }
                    if (Param.TMPFanOutput.NewValueReceived())
                    {
                        Param.TMPFanOutput.ValSet[0] = Param.TMPFanOutput.Val[0];
                        // A fan output of 0 highlights the right button of row 3, and any other
                        // value the left button.
                        if (Param.TMPFanOutput.ValSet[0] == 0)
                        {
                            HighlightButtonSubRight(ParaRow.ROW_3);
                        }
                        else
                        {
                            HighlightButtonSubLeft(ParaRow.ROW_3);
                        }
                    }
                    // All three pump parameters must be finished or off before the timer stops.
                    if (Param.TMPOnOff.ReceptionFinishedOrOff() && Param.TMPSetFrequency.ReceptionFinishedOrOff() && Param.TMPFanOutput.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScale.FormScaleSetting.UnitsInterface:
                    if (Param.LeakUnitVac.NewValueReceived())
                    {
                        Param.LeakUnitVac.ValSet[0] = Param.LeakUnitVac.Val[0];
                        // Vacuum and sniffer leak units are converted to text by
                        // CalculateUnit.GetLeakUnitString.
                        labelSubValue1.Text = CalculateUnit.GetLeakUnitString(Param.LeakUnitVac.ValSet[0]);
                    }
                    if (Param.LeakUnitSnif.NewValueReceived())
                    {
                        Param.LeakUnitSnif.ValSet[0] = Param.LeakUnitSnif.Val[0];
                        labelSubValue2.Text = CalculateUnit.GetLeakUnitString(Param.LeakUnitSnif.ValSet[0]);
                    }
                    if (Param.PressureUnit.NewValueReceived())
                    {
                        Param.PressureUnit.ValSet[0] = Param.PressureUnit.Val[0];
                        // The pressure unit value is used directly as an index into
                        // PressureUnitString, so it must lie within that array.
                        labelSubValue3.Text = CalculateUnit.PressureUnitString[Param.PressureUnit.ValSet[0]];
                    }
                    if (Param.LeakUnitVac.ReceptionFinishedOrOff() && Param.LeakUnitSnif.ReceptionFinishedOrOff() && Param.PressureUnit.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScale.FormScaleSetting.VAC_SNIF:
                    if (Param.OperationMode.NewValueReceived())
                    {
                        Param.OperationMode.ValSet[0] = Param.OperationMode.Val[0];
                        // SL3000 devices show a fixed operation-mode text instead of the VAC/SNIF
                        // buttons. Other devices make both buttons visible and highlight the right
                        // one for a value of 1.
                        if (Param.IsSL3000)
                        {
                            labelSubValue1.Visible = true;
                            labelSubValue1.Text = StringRes.Get(Param.OperationModeValues.OpMode_SL3000.ToString());
                            CheckLableLength(labelSubValue1, Program.fsize.pt12);
                        }
                        else
                        {
                            buttonSub1Right.Visible = true;
                            buttonSub1Left.Visible = true;
                            if (Param.OperationMode.ValSet[0] == 1)
                            {
                                HighlightButtonSubRight(ParaRow.ROW_1);
                            }
                            else
                            {
                                HighlightButtonSubLeft(ParaRow.ROW_1);
                            }
                        }
                    }
                    if (Param.OperationMode.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScaleSetting.Valves:
                    if (Param.InternalTestleakOpCl.NewValueReceived())
                    {
                        Param.InternalTestleakOpCl.ValSet[0] = Param.InternalTestleakOpCl.Val[0];
                        // The internal test leak has three states: 1 highlights the right button,
                        // 0 the left one, and any other value shows "Off" in labelSubValue1 the
                        // first time that label becomes visible.
                        if (Param.InternalTestleakOpCl.ValSet[0] == 1)
                        {
                            HighlightButtonSubRight(ParaRow.ROW_1);
                        }
                        else if (Param.InternalTestleakOpCl.ValSet[0] == 0)
                        {
                            HighlightButtonSubLeft(ParaRow.ROW_1);
                        }
                        else if (!labelSubValue1.Visible)
                        {
                            labelSubValue1.Visible = true;
                            labelSubValue1.Font = Program.drawFont_Reg[1];
                            labelSubValue1.Text = StringRes.Get("Off");
                        }
                    }
                    if (Param.GasballastMode.NewValueReceived())
                    {
                        Param.GasballastMode.ValSet[0] = Param.GasballastMode.Val[0];
                        // The gas ballast mode is shown as localized text keyed by its enum member
                        // name.
                        Param.GasballastModeValues GasballastMode = (Param.GasballastModeValues)Param.GasballastMode.ValSet[0];
                        labelSubValue2.Text = StringRes.Get(GasballastMode.ToString());
                    }
                    if (Param.InternalTestleakOpCl.ReceptionFinishedOrOff() && Param.GasballastMode.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScale.FormScaleSetting.WarningToError:
                    if (Param.WarningsShownAsErrors.NewValueReceived())
                    {
                        // All 8 warning slots are copied. IndexNumberInit selects the slot shown,
                        // with 0 used when it is 8 or more.
                        for (i = 0; i < 8; i++)
                        {
                            Param.WarningsShownAsErrors.ValSet[i] = Param.WarningsShownAsErrors.Val[i];
                        }
                        if (IndexNumberInit < 8)
                        {
                            IndexNumber = IndexNumberInit;
                        }
                        else
                        {
                            IndexNumber = 0;
                        }
                        // The slot number is shown one based; for example, IndexNumber 0 is shown
                        // as "1".
                        labelSubValue1.Text = (IndexNumber + 1).ToString();
                        UpdateWarningToErrorNumber();
                        // The warning number in the chosen slot is passed to
                        // RequestNewErrWrnInfoText. Unlike most cases, CheckSetUserLevel runs here
                        // when the value arrives, not when reception finishes.
                        RequestNewErrWrnInfoText(Param.WarningsShownAsErrors.ValSet[IndexNumber]);
                        CheckSetUserLevel();
                    }
                    // This case never disables the timer, so after reception finishes, the text
                    // label is refreshed on every tick from Param.TextOfErrorNumber.ErrText.
                    if (Param.WarningsShownAsErrors.ReceptionFinishedOrOff())
                    {
                        // A slot value of 0 shows "- - -", and so does an error text containing
                        // "not defined"; otherwise the received text is shown.
                        if (Param.WarningsShownAsErrors.ValSet[IndexNumber] != 0)
                        {
                            if (Param.TextOfErrorNumber.ErrText.IndexOf("not defined") >= 0)
                            {
                                labelSubValue3.Text = "- - -";
                            }
                            else
                            { labelSubValue3.Text = Param.TextOfErrorNumber.ErrText; }
                        }
                        else
                        {
                            labelSubValue3.Text = "- - -";
                        }
                    }
                    break;

                case FormScale.FormScaleSetting.ZeroSettings:
                    // Zero-with-start toggle goes to row 1, where 1 highlights the right button;
                    // the zero mode is shown as localized enum text in row 2.
                    if (Param.ZeroWithStart.NewValueReceived())
                    {
                        Param.ZeroWithStart.ValSet[0] = Param.ZeroWithStart.Val[0];
                        if (Param.ZeroWithStart.ValSet[0] == 1)
                        {
                            HighlightButtonSubRight(ParaRow.ROW_1);
                        }
                        else
                        {
                            HighlightButtonSubLeft(ParaRow.ROW_1);
                        }
                    }
                    if (Param.ZeroMode.NewValueReceived())
                    {
                        Param.ZeroMode.ValSet[0] = Param.ZeroMode.Val[0];
                        Param.ZeroModeValues ZeroMode = (Param.ZeroModeValues)Param.ZeroMode.ValSet[0];
                        labelSubValue2.Text = StringRes.Get(ZeroMode.ToString());
                    }
                    if (Param.ZeroWithStart.ReceptionFinishedOrOff() && Param.ZeroMode.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScale.FormScaleSetting.ZeroTime:
                    if (Param.ZeroTime.NewValueReceived())
                    {
                        Param.ZeroTime.ValSet[0] = Param.ZeroTime.Val[0];
                        // The zero time is stored in tenths of a second; for example, 25 is shown
                        // as "2.5s".
                        labelSubValue1.Text = string.Format("{0:F1}s", (Param.ZeroTime.ValSet[0] / 10.0f));
                    }
                    if (Param.ZeroTime.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                case FormScale.FormScaleSetting.MeasurementTime:
                    if (Param.MeasurementTime.NewValueReceived())
                    {
                        Param.MeasurementTime.ValSet[0] = Param.MeasurementTime.Val[0];
                        labelSubValue1.Text = string.Format("{0:D}s", Param.MeasurementTime.ValSet[0]);
                    }
                    if (Param.ZeroTimeAQ.NewValueReceived())
                    {
                        Param.ZeroTimeAQ.ValSet[0] = Param.ZeroTimeAQ.Val[0];
                        // The zero time count is shown with a trailing " x"; for example, 3 gives
                        // "3 x".
                        labelSubValue2.Text = string.Format("{0:D} x", Param.ZeroTimeAQ.ValSet[0]);
                    }
                    // Both measurement time and zero time must be finished or off before the timer
                    // stops.
                    if (Param.MeasurementTime.ReceptionFinishedOrOff() && Param.ZeroTimeAQ.ReceptionFinishedOrOff())
                    {
                        timerUpdate.Enabled = false;
                        CheckSetUserLevel();
                    }
                    break;

                default:
                    // Any FormVersion without a case here is treated as an error.
                    bError = true;
                    break;
            }
            if (bError)
            {
                // Setting DialogResult on a form shown modally closes it, so an unhandled page
                // ends the dialog with Abort.
                DialogResult = DialogResult.Abort;
            }
        }
    }
}
