/*
 * Handles the release of the OK key on a numeric entry form. The entered text is read and checked
 * against the limits of the setting that FormVersion selects. Where needed it is converted back to
 * the base unit, stored in the matching Param object, and that parameter's command number is put
 * on FormMain's command queue. Leak rates, pressures and volumes are compared in the display unit
 * chosen in Settings, and the error box lists both the base range and the display range. Other
 * cases write serial numbers or PINs, check an access PIN, or set the clock. A success flag closes
 * the dialog with OK; otherwise the key image is redrawn so the user can retry.
 */
#region Using directives

using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

#endregion

namespace LDS3000RC
{
    /// <summary>
    ///
    /// </summary>
    public partial class FormTrigLev : Form
    {
        #region Event-driven Methods

        /// <summary>
        /// Every case follows the same outline: parse the entry, check it, store it, queue the
        /// command, then set bvalid. Which case runs depends only on FormVersion, so the form must
        /// be set up for one setting before this handler fires. A failed check leaves bvalid at 0.
        /// The dialog then stays open and the user can correct the entry.
        /// </summary>
        private void pictureBoxRight_MouseUp(object sender, MouseEventArgs e)                           // reagiert auf Maustasten loslassen //
        {
            // f1 holds the entered number in the unit the user sees. max and min hold the allowed
            // bounds in that same unit. hilf and hilfMin are reused as a second pair of bounds, or
            // as a default value, in the per-mass sniffer, leak-limit and anode cases.
            float f1;                                                                                   // nur in dieser Funktion verwendete Variablen //
            float hilf;
            float hilfMin;
            float max, min;
            byte mode;
            // Stays 0 on every rejected path. Only a branch that has stored its value, or has
            // otherwise finished its work, sets it to 1.
            byte bvalid = 0;

            // GetSenderNumber maps the clicked control to an index. Any index of 15 or more
            // returns here, before MausDown is indexed and before any setting is touched.
            int nr = GetSenderNumber(sender);
            if (nr >= 15) return;

            // Clears the pressed flag for this key index. This happens on every release, whether
            // or not the entry later turns out to be valid.
            MausDown[nr] = false;

            // A FormVersion with no matching case falls through with bvalid still 0. It therefore
            // ends in the Refresh call at the bottom and the dialog does not close.
            switch (FormVersion)
            {
                #region Trigger MBARLS FV40 FV41 FV42 FV43

                case FormTrigLevSettings.Trigger1:
                case FormTrigLevSettings.Trigger2:
                case FormTrigLevSettings.Trigger3:
                case FormTrigLevSettings.Trigger4:
                    // The value is parsed first. The NaN test in the range check below catches an
                    // entry that yields no number.
                    f1 = EnteredStringToFloat();

                    // The trigger index is the enum value itself, so Trigger1 to Trigger4 must be
                    // values 0 to 3. The same mode picks the array slot and forms the resource key
                    // suffix: mode 2 gives mode + 1 = 3, so the key ends in "_T3".
                    mode = (byte)FormVersion;
                    string Charheader;

                    Charheader = Param.TriggerMBARLS.Name + string.Format("_T{0:D1}", (mode + 1));

                    // The stored limits are in mbar·l/s. They are converted into the leak unit of
                    // the sniffer display setting when IsModeSniffer is true, otherwise into the
                    // vacuum one. The write-back below must use the same choice so the round trip
                    // matches.
                    max = CalculateUnit.Leakrate(Param.TriggerMBARLS.Max, CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(
                        Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC));
                    min = CalculateUnit.Leakrate(Param.TriggerMBARLS.Min, CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(
                        Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC));
                    // Leak unit index 0 skips rounding, and the converted bounds are compared as
                    // they are. Any other unit rounds max with the truncating round type and min
                    // with the upward one, so the displayed limits have short mantissas.
                    if (CalculateUnit.GetLeakUnit(Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC) != 0)
                    {
                        max = CalculateUnit.FloatRound(max, CalculateUnit.RoundType.TRUNC_MANT_100);
                        min = CalculateUnit.FloatRound(min, CalculateUnit.RoundType.UP_MANT_100);
                    }
                    // The NaN test must come first. Every comparison with NaN is false, so a NaN
                    // entry would otherwise pass both the upper and the lower bound test.
                    if (float.IsNaN(f1) || (f1 > (max)) || (f1 < (min)))
                    {
                        // The message box receives the base range in mbar·l/s together with the
                        // same range in the display unit. The display default is converted here on
                        // the spot, while min and max are the rounded bounds already computed.
                        ShowMessageBox(StringRes.Get(Charheader), CalculateUnit.GetLeakUnitString(CalculateUnit.LeakUnits.MBAR_L_S), Param.TriggerMBARLS.Min,
                            Param.TriggerMBARLS.Def, Param.TriggerMBARLS.Max,
                            CalculateUnit.GetLeakUnitString(Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC), min,
                            CalculateUnit.Leakrate(Param.TriggerMBARLS.Def, CalculateUnit.LeakUnits.MBAR_L_S,
                            CalculateUnit.GetLeakUnit(Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC)), max);
                    }
                    else
                    {
                        // Only Trigger1 (FormVersion value 0) resets the chart, and only while
                        // accumulation mode is on. The other three triggers skip the reset.
                        if (Param.IsAccu && (int)FormVersion == 0) FormMain.ResetChartDiagram(true);               // call before "Param.TriggerMBARLS.WriteSingleArrayValue()" !!!
                        // Converts the entry from the display unit back to mbar·l/s before storing
                        // it in slot mode. The stored array therefore always holds base-unit
                        // values whatever the user sees.
                        Param.TriggerMBARLS.WriteSingleArrayValue(
                            CalculateUnit.Leakrate(f1, CalculateUnit.GetLeakUnit(Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC),
                            CalculateUnit.LeakUnits.MBAR_L_S), mode);
                        // The command number is queued only after the new value is in the
                        // parameter. Whatever handles the queue entry therefore finds the updated
                        // value.
                        FormMain.WriteCommand2Queue(Param.TriggerMBARLS.CmdNo);
                        // Asks FormMain to redraw the graph, but only when the Q_T or BAR graph
                        // view is active. Other graph states are left alone.
                        if (FormMain.GraphState == FormMain.GraphStates.Q_T_GRAPH || FormMain.GraphState == FormMain.GraphStates.BAR_GRAPH ) FormMain.redraw_graph = true;
                        bvalid = 1;
                    }
                    break;
                    #endregion

                #region Calibration factor
                #region Cal Factor VAC

                case FormTrigLevSettings.CalFactorVAC_M2:
                case FormTrigLevSettings.CalFactorVAC_M3:
                case FormTrigLevSettings.CalFactorVAC_M4:
                    f1 = EnteredStringToFloat();
                    // Subtracting the _M2 member turns M2, M3 and M4 into 0, 1 and 2. This works
                    // only because the three members are consecutive. For example, CalFactorVAC_M4
                    // gives mode 2, which is used both as the mass index for the title and as the
                    // array slot.
                    mode = (byte)((byte)FormVersion - (byte)FormTrigLevSettings.CalFactorVAC_M2);

                    // This title is already localized at this point. That is why it is passed to
                    // ShowMessageBox directly, unlike the leak-rate cases, which pass a resource
                    // key through StringRes.Get.
                    Charheader = StringRes.Get(Param.CalibrationFactorVAC.Name) + " " + Param.GetMassNameFromIndex((Param.MassIndex)mode);
                    // Factors are unitless. They are checked straight against the parameter's Min
                    // and Max, and the NaN arguments fill the display-range slots the box cannot
                    // use here.
                    if (float.IsNaN(f1) || (f1 > Param.CalibrationFactorVAC.Max) || (f1 < Param.CalibrationFactorVAC.Min))
                        ShowMessageBox(Charheader, "", Param.CalibrationFactorVAC.Min, Param.CalibrationFactorVAC.Def, Param.CalibrationFactorVAC.Max,
                            "", float.NaN, float.NaN, float.NaN);
                    else
                    {
                        // Stores the factor in the slot for the selected mass. It is then queued
                        // under the parameter's single command number, which is the same for all
                        // three masses.
                        Param.CalibrationFactorVAC.WriteSingleArrayValue(f1, mode);
                        FormMain.WriteCommand2Queue(Param.CalibrationFactorVAC.CmdNo);
                        bvalid = 1;
                    }
                    break;
                #endregion Cal Factor VAC

                #region Machine Factor VAC

                case FormTrigLevSettings.MachineFactor_M2:
                case FormTrigLevSettings.MachineFactor_M3:
                case FormTrigLevSettings.MachineFactor_M4:
                    f1 = EnteredStringToFloat();
                    // Same mass offset as the calibration factors, here measured from
                    // MachineFactor_M2, so the three members must also be consecutive.
                    mode = (byte)((byte)FormVersion - (byte)FormTrigLevSettings.MachineFactor_M2);

                    Charheader = StringRes.Get(Param.MachineFactorVAC.Name) + " " + Param.GetMassNameFromIndex((Param.MassIndex)mode);
                    // No unit conversion, so the entered value is compared and stored exactly as
                    // typed.
                    if (float.IsNaN(f1) || (f1 > Param.MachineFactorVAC.Max) || (f1 < Param.MachineFactorVAC.Min))
                        ShowMessageBox(Charheader, "", Param.MachineFactorVAC.Min, Param.MachineFactorVAC.Def, Param.MachineFactorVAC.Max,
                            "", float.NaN, float.NaN, float.NaN);
                    else
                    {
                        Param.MachineFactorVAC.WriteSingleArrayValue(f1, mode);
                        FormMain.WriteCommand2Queue(Param.MachineFactorVAC.CmdNo);
                        bvalid = 1;
                    }
                    break;
                #endregion Machine Factor VAC

                #region Cal Factor SNIF

                case FormTrigLevSettings.CalFactorSNIF_M2:
                case FormTrigLevSettings.CalFactorSNIF_M3:
                case FormTrigLevSettings.CalFactorSNIF_M4:
                    f1 = EnteredStringToFloat();
                    // The sniffer calibration factor uses its own consecutive members, starting at
                    // CalFactorSNIF_M2, and its own parameter object.
                    mode = (byte)((byte)FormVersion - (byte)FormTrigLevSettings.CalFactorSNIF_M2);

                    Charheader = StringRes.Get(Param.CalibrationFactorSNIF.Name) + " " + Param.GetMassNameFromIndex((Param.MassIndex)mode);
                    // The range check and message layout match the vacuum factor; only the
                    // parameter whose limits are used differs.
                    if (float.IsNaN(f1) || (f1 > Param.CalibrationFactorSNIF.Max) || (f1 < Param.CalibrationFactorSNIF.Min))
                        ShowMessageBox(Charheader, "", Param.CalibrationFactorSNIF.Min, Param.CalibrationFactorSNIF.Def, Param.CalibrationFactorSNIF.Max,
                            "", float.NaN, float.NaN, float.NaN);
                    else
                    {
                        Param.CalibrationFactorSNIF.WriteSingleArrayValue(f1, mode);
                        FormMain.WriteCommand2Queue(Param.CalibrationFactorSNIF.CmdNo);
                        bvalid = 1;
                    }
                    break;
                #endregion Cal Factor SNIF

                #region Cal Factor XL Sniffer

                case FormTrigLevSettings.CalFactorXL_M2:
                case FormTrigLevSettings.CalFactorXL_M3:
                case FormTrigLevSettings.CalFactorXL_M4:
                    f1 = EnteredStringToFloat();
                    // The XL sniffer factor follows the same three-mass pattern, with the offset
                    // taken from CalFactorXL_M2.
                    mode = (byte)((byte)FormVersion - (byte)FormTrigLevSettings.CalFactorXL_M2);

                    Charheader = StringRes.Get(Param.CalibrationFactorXL.Name) + " " + Param.GetMassNameFromIndex((Param.MassIndex)mode);
                    if (float.IsNaN(f1) || (f1 > Param.CalibrationFactorXL.Max) || (f1 < Param.CalibrationFactorXL.Min))
                        ShowMessageBox(Charheader, "", Param.CalibrationFactorXL.Min, Param.CalibrationFactorXL.Def, Param.CalibrationFactorXL.Max,
                            "", float.NaN, float.NaN, float.NaN);
                    else
                    {
                        Param.CalibrationFactorXL.WriteSingleArrayValue(f1, mode);
                        FormMain.WriteCommand2Queue(Param.CalibrationFactorXL.CmdNo);
                        bvalid = 1;
                    }
                    break;
                #endregion Cal Factor XL Sniffer

                #region Machine Factor SNIF

                case FormTrigLevSettings.SNIF_Factor_M2:
                case FormTrigLevSettings.SNIF_Factor_M3:
                case FormTrigLevSettings.SNIF_Factor_M4:
                    f1 = EnteredStringToFloat();
                    // The sniffer machine factor uses the offset from SNIF_Factor_M2 and writes
                    // into MachineFactorSNIF.
                    mode = (byte)((byte)FormVersion - (byte)FormTrigLevSettings.SNIF_Factor_M2);

                    Charheader = StringRes.Get(Param.MachineFactorSNIF.Name) + " " + Param.GetMassNameFromIndex((Param.MassIndex)mode);
                    if (float.IsNaN(f1) || (f1 > Param.MachineFactorSNIF.Max) || (f1 < Param.MachineFactorSNIF.Min))
                        ShowMessageBox(Charheader, "", Param.MachineFactorSNIF.Min, Param.MachineFactorSNIF.Def, Param.MachineFactorSNIF.Max,
                            "", float.NaN, float.NaN, float.NaN);
                    else
                    {
                        Param.MachineFactorSNIF.WriteSingleArrayValue(f1, mode);
                        FormMain.WriteCommand2Queue(Param.MachineFactorSNIF.CmdNo);
                        bvalid = 1;
                    }
                    break;
                #endregion Machine Factor SNIF
                #endregion Calibration factor

                #region TL intern FV50
                // Unlike the trigger case, this limit always uses the vacuum display unit,
                // whatever IsModeSniffer says.
                case FormTrigLevSettings.TLintern:
                    f1 = EnteredStringToFloat();

                    // Charheader holds a resource key here, not finished text, so it is passed
                    // through StringRes.Get when the box is shown.
                    Charheader = Param.TLintern.Name;
                    max = CalculateUnit.Leakrate(Param.TLintern.Max, CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC));
                    min = CalculateUnit.Leakrate(Param.TLintern.Min, CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC));
                    if (CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC) != 0)
                    {
                        max = CalculateUnit.FloatRound(max, CalculateUnit.RoundType.TRUNC_MANT_100);
                        min = CalculateUnit.FloatRound(min, CalculateUnit.RoundType.UP_MANT_100);
                    }
                    if (float.IsNaN(f1) || (f1 > (max)) || (f1 < (min)))
                    {
                        ShowMessageBox(StringRes.Get(Charheader), CalculateUnit.GetLeakUnitString(CalculateUnit.LeakUnits.MBAR_L_S), Param.TLintern.Min,
                            Param.TLintern.Def, Param.TLintern.Max,
                            CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispVAC), min,
                            CalculateUnit.Leakrate(Param.TLintern.Def, CalculateUnit.LeakUnits.MBAR_L_S,
                            CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC)), max);
                    }
                    else
                    {
                        // This parameter has one value. It is written straight into ValSet[0]
                        // rather than through WriteSingleArrayValue, after converting back to
                        // mbar·l/s.
                        Param.TLintern.ValSet[0] = CalculateUnit.Leakrate(f1, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC), CalculateUnit.LeakUnits.MBAR_L_S);
                        FormMain.WriteCommand2Queue(Param.TLintern.CmdNo);
                        bvalid = 1;
                    }
                    break;
                #endregion TL intern

                #region TL extern VAC FV70 FV71 FV72
                // The single-value external vacuum limit repeats the TLintern steps on
                // TLexternVACnoMass, again always in the vacuum display unit.
                case FormTrigLevSettings.TLexternVAC:
                    f1 = EnteredStringToFloat();

                    Charheader = Param.TLexternVACnoMass.Name;
                    max = CalculateUnit.Leakrate(Param.TLexternVACnoMass.Max, CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC));
                    min = CalculateUnit.Leakrate(Param.TLexternVACnoMass.Min, CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC));
                    if (CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC) != 0)
                    {
                        max = CalculateUnit.FloatRound(max, CalculateUnit.RoundType.TRUNC_MANT_100);
                        min = CalculateUnit.FloatRound(min, CalculateUnit.RoundType.UP_MANT_100);
                    }
                    if (float.IsNaN(f1) || (f1 > (max)) || (f1 < (min)))
                    {
                        ShowMessageBox(StringRes.Get(Charheader), CalculateUnit.GetLeakUnitString(CalculateUnit.LeakUnits.MBAR_L_S), Param.TLexternVACnoMass.Min,
                            Param.TLexternVACnoMass.Def, Param.TLexternVACnoMass.Max,
                            CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispVAC), min,
                            CalculateUnit.Leakrate(Param.TLexternVACnoMass.Def, CalculateUnit.LeakUnits.MBAR_L_S,
                            CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC)), max);
                    }
                    else
                    {
                        // Converts back to mbar·l/s and stores the value in the only slot of
                        // TLexternVACnoMass.
                        Param.TLexternVACnoMass.ValSet[0] = CalculateUnit.Leakrate(f1, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC), CalculateUnit.LeakUnits.MBAR_L_S);
                        FormMain.WriteCommand2Queue(Param.TLexternVACnoMass.CmdNo);
                        bvalid = 1;
                    }
                    break;
                #endregion

                #region TL extern VAC FV71 FV72 FV73
                // This is the per-mass variant of the external vacuum limit. The three members
                // must be consecutive for the offset from TLexternVAC_M2 to yield 0 to 2.
                case FormTrigLevSettings.TLexternVAC_M2:
                case FormTrigLevSettings.TLexternVAC_M3:
                case FormTrigLevSettings.TLexternVAC_M4:
                    f1 = EnteredStringToFloat();
                    mode = (byte)((byte)FormVersion - (byte)FormTrigLevSettings.TLexternVAC_M2);

                    // The title is localized here and gets the mass name appended. The message box
                    // below therefore takes Charheader without another StringRes.Get.
                    Charheader = StringRes.Get(Param.TLexternVAC.Name) + " " + Param.GetMassNameFromIndex((Param.MassIndex)mode);
                    max = CalculateUnit.Leakrate(Param.TLexternVAC.Max, CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC));
                    min = CalculateUnit.Leakrate(Param.TLexternVAC.Min, CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC));
                    if (CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC) != 0)
                    {
                        max = CalculateUnit.FloatRound(max, CalculateUnit.RoundType.TRUNC_MANT_100);
                        min = CalculateUnit.FloatRound(min, CalculateUnit.RoundType.UP_MANT_100);
                    }
                    if (float.IsNaN(f1) || (f1 > (max)) || (f1 < (min)))
                        ShowMessageBox(Charheader, CalculateUnit.GetLeakUnitString(CalculateUnit.LeakUnits.MBAR_L_S), Param.TLexternVAC.Min, Param.TLexternVAC.Def,
                            Param.TLexternVAC.Max, CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispVAC), min,
                            CalculateUnit.Leakrate(Param.TLexternVAC.Def, CalculateUnit.LeakUnits.MBAR_L_S,
                            CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC)), max);
                    else
                    {
                        // Stores the converted value in the slot of the selected mass, then queues
                        // the shared command number.
                        Param.TLexternVAC.WriteSingleArrayValue(CalculateUnit.Leakrate(f1, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC), CalculateUnit.LeakUnits.MBAR_L_S), mode);
                        FormMain.WriteCommand2Queue(Param.TLexternVAC.CmdNo);
                        bvalid = 1;
                    }
                    break;
                #endregion

                #region TL extern SNIF FV80 FV81 FV82
                // The single-value external sniffer limit uses the sniffer display unit for
                // conversion, rounding and write-back.
                case FormTrigLevSettings.TLexternSNIF:
                    f1 = EnteredStringToFloat();

                    Charheader = Param.TLexternSNIFnoMass.Name;
                    max = CalculateUnit.Leakrate(Param.TLexternSNIFnoMass.Max, CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispSNIF));
                    min = CalculateUnit.Leakrate(Param.TLexternSNIFnoMass.Min, CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispSNIF));
                    if (CalculateUnit.GetLeakUnit(Settings.LeakUnitDispSNIF) != 0)
                    {
                        max = CalculateUnit.FloatRound(max, CalculateUnit.RoundType.TRUNC_MANT_100);
                        min = CalculateUnit.FloatRound(min, CalculateUnit.RoundType.UP_MANT_100);
                    }
                    if (float.IsNaN(f1) || (f1 > (max)) || (f1 < (min)))
                    {
                        ShowMessageBox(StringRes.Get(Charheader), CalculateUnit.GetLeakUnitString(CalculateUnit.LeakUnits.MBAR_L_S), Param.TLexternSNIFnoMass.Min,
                            Param.TLexternSNIFnoMass.Def, Param.TLexternSNIFnoMass.Max,
                            CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispSNIF), min,
                            CalculateUnit.Leakrate(Param.TLexternSNIFnoMass.Def, CalculateUnit.LeakUnits.MBAR_L_S,
                            CalculateUnit.GetLeakUnit(Settings.LeakUnitDispSNIF)), max);
                    }
                    else
                    {
                        // Converts back from the sniffer display unit to mbar·l/s before storing
                        // the value in slot 0.
                        Param.TLexternSNIFnoMass.ValSet[0] = CalculateUnit.Leakrate(f1, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispSNIF), CalculateUnit.LeakUnits.MBAR_L_S);
                        FormMain.WriteCommand2Queue(Param.TLexternSNIFnoMass.CmdNo);
                        bvalid = 1;
                    }
                    break;
                #endregion

                #region TL extern SNIF FV81 FV82 FV83
                // The per-mass sniffer limit differs from the vacuum one: its bounds are first
                // scaled by the gas percentage of the selected mass.
                case FormTrigLevSettings.TLexternSNIF_M2:
                case FormTrigLevSettings.TLexternSNIF_M3:
                case FormTrigLevSettings.TLexternSNIF_M4:
                    f1 = EnteredStringToFloat();
                    mode = (byte)((byte)FormVersion - (byte)FormTrigLevSettings.TLexternSNIF_M2);

                    Charheader = StringRes.Get(Param.TLexternSNIF.Name) + " " + Param.GetMassNameFromIndex((Param.MassIndex)mode);
                    // max and min start as the raw base-unit limits. They keep their base-unit
                    // meaning after scaling, because the message box shows them as the base range.
                    max = Param.TLexternSNIF.Max;
                    min = Param.TLexternSNIF.Min;
                    // Scaling happens only when GasPercentage is readable. Both bounds are divided
                    // by the percentage as a fraction. For example, a base Max of 1e-3 with 10 %
                    // gives 1e-3 / 0.1 = 1e-2. Otherwise the unscaled limits apply.
                    if (Param.GasPercentage.bReadable)
                    {
                        max /= (float)(Param.GasPercentage.Val[mode] / 100.0);
                        min /= (float)(Param.GasPercentage.Val[mode] / 100.0);
                    }
                    // hilf and hilfMin take the scaled bounds converted to the sniffer display
                    // unit. The plain max and min stay in the base unit for the box.
                    hilf = CalculateUnit.Leakrate(max, CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispSNIF));
                    hilfMin = CalculateUnit.Leakrate(min, CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispSNIF));
                    if (CalculateUnit.GetLeakUnit(Settings.LeakUnitDispSNIF) != 0)
                    {
                        hilf = CalculateUnit.FloatRound(hilf, CalculateUnit.RoundType.TRUNC_MANT_100);
                        hilfMin = CalculateUnit.FloatRound(hilfMin, CalculateUnit.RoundType.UP_MANT_100);
                    }
                    // The entry is checked against the scaled display bounds, hilfMin to hilf. The
                    // box shows the scaled base bounds next to them, while the default shown is
                    // unscaled.
                    if (float.IsNaN(f1) || (f1 > (hilf)) || (f1 < (hilfMin)))
                        ShowMessageBox(Charheader, CalculateUnit.GetLeakUnitString(CalculateUnit.LeakUnits.MBAR_L_S), min,
                            Param.TLexternSNIF.Def, max,
                            CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispSNIF), hilfMin,
                            CalculateUnit.Leakrate(Param.TLexternSNIF.Def, CalculateUnit.LeakUnits.MBAR_L_S,
                            CalculateUnit.GetLeakUnit(Settings.LeakUnitDispSNIF)), hilf);
                    else
                    {
                        // The value stored is the entry converted back to mbar·l/s. The gas
                        // percentage affects only the allowed range, not the stored value.
                        Param.TLexternSNIF.WriteSingleArrayValue(CalculateUnit.Leakrate(f1, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispSNIF),
                            CalculateUnit.LeakUnits.MBAR_L_S), mode);
                        FormMain.WriteCommand2Queue(Param.TLexternSNIF.CmdNo);
                        bvalid = 1;
                    }
                    break;
                #endregion

                #region Emissionstrom FV90
                // The emission current has no unit conversion. It is checked against its own
                // limits, and "A" is shown as its unit.
                case FormTrigLevSettings.EmissionCur:
                    f1 = EnteredStringToFloat();

                    Charheader = Param.EmissionSetCurrent.Name;
                    if (float.IsNaN(f1) || (f1 > (Param.EmissionSetCurrent.Max)) || (f1 < (Param.EmissionSetCurrent.Min)))
                        ShowMessageBox(StringRes.Get(Charheader), "A", Param.EmissionSetCurrent.Min, Param.EmissionSetCurrent.Def,
                            Param.EmissionSetCurrent.Max, "", float.NaN, float.NaN, float.NaN);
                    else
                    {
                        // Written directly into slot 0, then its command is queued.
                        Param.EmissionSetCurrent.ValSet[0] = f1;
                        FormMain.WriteCommand2Queue(Param.EmissionSetCurrent.CmdNo);
                        bvalid = 1;
                    }
                    break;
                #endregion

                #region Widerstandswert FVF0
                // The resistor value is checked and stored as entered. The unit text comes from
                // the "Ohm" resource.
                case FormTrigLevSettings.ResistorValue:
                    f1 = EnteredStringToFloat();

                    Charheader = Param.Value500GOhm.Name;
                    if (float.IsNaN(f1) || (f1 > (Param.Value500GOhm.Max)) || (f1 < (Param.Value500GOhm.Min)))
                        ShowMessageBox(StringRes.Get(Charheader), StringRes.Get("Ohm"), Param.Value500GOhm.Min, Param.Value500GOhm.Def,
                            Param.Value500GOhm.Max, "", float.NaN, float.NaN, float.NaN);
                    else
                    {
                        Param.Value500GOhm.ValSet[0] = f1;
                        FormMain.WriteCommand2Queue(Param.Value500GOhm.CmdNo);
                        bvalid = 1;
                    }
                    break;
                #endregion

                #region Gas Percentage 2. 3. 4. Massen der Sniffer Applikation FV40 FV41 FV42
                // This is the gas percentage of one of the three masses. It uses the offset from
                // GasPercentage_M2 and "%" as its unit text.
                case FormTrigLevSettings.GasPercentage_M2:
                case FormTrigLevSettings.GasPercentage_M3:
                case FormTrigLevSettings.GasPercentage_M4:
                    f1 = EnteredStringToFloat();
                    mode = (byte)((byte)FormVersion - (byte)FormTrigLevSettings.GasPercentage_M2);

                    Charheader = StringRes.Get(Param.GasPercentage.Name) + " " + Param.GetMassNameFromIndex((Param.MassIndex)mode);
                    if (float.IsNaN(f1) || (f1 > (Param.GasPercentage.Max)) || (f1 < (Param.GasPercentage.Min)))
                        ShowMessageBox(Charheader, "%", Param.GasPercentage.Min, Param.GasPercentage.Def,
                            Param.GasPercentage.Max, "", float.NaN, float.NaN, float.NaN);
                    else
                    {
                        // Unlike the trigger case, the chart is reset for any of the three masses
                        // whenever accumulation is on.
                        if (Param.IsAccu) FormMain.ResetChartDiagram(true);               // call before this !!!
                        Param.GasPercentage.WriteSingleArrayValue(f1, mode);
                        FormMain.WriteCommand2Queue(Param.GasPercentage.CmdNo);
                        bvalid = 1;
                    }
                    break;
                #endregion

                #region Min. P3 Druck Sniffer FV15 / Max. P3 Druck Sniffer FV16 (P3_Druckbereiche nur Accu Anzeigen)
                // The sniffer minimum pressure is checked in two stages. First comes the
                // parameter's own range, converted to the display pressure unit. Then comes a
                // cross-check against the stored maximum.
                case FormTrigLevSettings.MinPressureSnif:
                    f1 = EnteredStringToFloat();

                    Charheader = Param.MinPressureSniffer.Name;
                    // The three-argument Pressure call converts a stored value into the display
                    // unit selected by Settings.PressureUnitDisp. The entry f1 is compared against
                    // those converted bounds.
                    if (float.IsNaN(f1) || (f1 > CalculateUnit.Pressure(Param.MinPressureSniffer.Max, Settings.PressureUnitDisp, false))
                        || ((f1 < CalculateUnit.Pressure(Param.MinPressureSniffer.Min, Settings.PressureUnitDisp, false))))
                        ShowMessageBox(StringRes.Get(Charheader), CalculateUnit.PressureUnitString[0], Param.MinPressureSniffer.Min, Param.MinPressureSniffer.Def,
                            Param.MinPressureSniffer.Max, CalculateUnit.PressureUnitString[(int)Settings.PressureUnitDisp],
                            CalculateUnit.Pressure(Param.MinPressureSniffer.Min, Settings.PressureUnitDisp, false),
                            CalculateUnit.Pressure(Param.MinPressureSniffer.Def, Settings.PressureUnitDisp, false),
                            CalculateUnit.Pressure(Param.MinPressureSniffer.Max, Settings.PressureUnitDisp, false));
                    else if (Param.MaxPressureSniffer.bReadable && (f1 > CalculateUnit.Pressure(Param.MaxPressureSniffer.Val[0], Settings.PressureUnitDisp, false)))
                        ShowMessageBox(StringRes.Get(Charheader), "",
                            float.NaN, float.NaN, float.NaN, CalculateUnit.PressureUnitString[(int)Settings.PressureUnitDisp],
                            CalculateUnit.Pressure(Param.MinPressureSniffer.Min, Settings.PressureUnitDisp, false), float.NaN,
                            CalculateUnit.Pressure(Param.MaxPressureSniffer.Val[0], Settings.PressureUnitDisp, false));
                    else
                    {
                        // The four-argument Pressure call converts from the display unit back to
                        // pressure unit index 0. That is the same unit whose text the first
                        // message box shows as the base range.
                        Param.MinPressureSniffer.ValSet[0] = CalculateUnit.Pressure(f1, Settings.PressureUnitDisp, 0, false);
                        FormMain.WriteCommand2Queue(Param.MinPressureSniffer.CmdNo);
                        bvalid = 1;
                    }
                    break;
                // The sniffer maximum pressure mirrors the minimum. Its cross-check instead
                // rejects a value below the current minimum.
                case FormTrigLevSettings.MaxPressureSnif:
                    f1 = EnteredStringToFloat();

                    Charheader = Param.MaxPressureSniffer.Name;
                    if (float.IsNaN(f1) || (f1 > CalculateUnit.Pressure(Param.MaxPressureSniffer.Max, Settings.PressureUnitDisp, false))
                        || ((f1 < CalculateUnit.Pressure(Param.MaxPressureSniffer.Min, Settings.PressureUnitDisp, false))))
                        ShowMessageBox(StringRes.Get(Charheader), CalculateUnit.PressureUnitString[0], Param.MaxPressureSniffer.Min, Param.MaxPressureSniffer.Def,
                            Param.MaxPressureSniffer.Max, CalculateUnit.PressureUnitString[(int)Settings.PressureUnitDisp],
                            CalculateUnit.Pressure(Param.MaxPressureSniffer.Min, Settings.PressureUnitDisp, false),
                            CalculateUnit.Pressure(Param.MaxPressureSniffer.Def, Settings.PressureUnitDisp, false),
                            CalculateUnit.Pressure(Param.MaxPressureSniffer.Max, Settings.PressureUnitDisp, false));
                    else if (Param.MinPressureSniffer.bReadable && ((f1 < CalculateUnit.Pressure(Param.MinPressureSniffer.Val[0], Settings.PressureUnitDisp, false))))
                        ShowMessageBox(StringRes.Get(Charheader), "", float.NaN, float.NaN, float.NaN, CalculateUnit.PressureUnitString[(int)Settings.PressureUnitDisp],
                            CalculateUnit.Pressure(Param.MinPressureSniffer.Val[0], Settings.PressureUnitDisp, false), float.NaN,
                            CalculateUnit.Pressure(Param.MaxPressureSniffer.Max, Settings.PressureUnitDisp, false));
                    else
                    {
                        // Converted back to pressure unit index 0 before storing, like the
                        // minimum.
                        Param.MaxPressureSniffer.ValSet[0] = CalculateUnit.Pressure(f1, Settings.PressureUnitDisp, 0, false);
                        FormMain.WriteCommand2Queue(Param.MaxPressureSniffer.CmdNo);
                        bvalid = 1;
                    }
                    break;
                #endregion

                #region Min. P3 Druck XL Sniffer FV49 / Max. P3 Druck XL Sniffer FV4A (P3_Druckbereiche nur Accu Anzeigen)
                // The XL sniffer minimum pressure repeats the sniffer minimum logic. Its
                // cross-check is against MaxPressureXLSniffer.
                case FormTrigLevSettings.MinPressureXLSnif:
                    f1 = EnteredStringToFloat();

                    Charheader = Param.MinPressureXLSniffer.Name;
                    if (float.IsNaN(f1) || (f1 > CalculateUnit.Pressure(Param.MinPressureXLSniffer.Max, Settings.PressureUnitDisp, false))
                        || ((f1 < CalculateUnit.Pressure(Param.MinPressureXLSniffer.Min, Settings.PressureUnitDisp, false))))
                        ShowMessageBox(StringRes.Get(Charheader), CalculateUnit.PressureUnitString[0], Param.MinPressureXLSniffer.Min, Param.MinPressureXLSniffer.Def,
                            Param.MinPressureXLSniffer.Max, CalculateUnit.PressureUnitString[(int)Settings.PressureUnitDisp],
                            CalculateUnit.Pressure(Param.MinPressureXLSniffer.Min, Settings.PressureUnitDisp, false),
                            CalculateUnit.Pressure(Param.MinPressureXLSniffer.Def, Settings.PressureUnitDisp, false),
                            CalculateUnit.Pressure(Param.MinPressureXLSniffer.Max, Settings.PressureUnitDisp, false));
                    else if (Param.MaxPressureXLSniffer.bReadable && (f1 > CalculateUnit.Pressure(Param.MaxPressureXLSniffer.Val[0], Settings.PressureUnitDisp, false)))
                        ShowMessageBox(StringRes.Get(Charheader), "",
                            float.NaN, float.NaN, float.NaN, CalculateUnit.PressureUnitString[(int)Settings.PressureUnitDisp],
                            CalculateUnit.Pressure(Param.MinPressureXLSniffer.Min, Settings.PressureUnitDisp, false), float.NaN,
                            CalculateUnit.Pressure(Param.MaxPressureXLSniffer.Val[0], Settings.PressureUnitDisp, false));
                    else
                    {
                        Param.MinPressureXLSniffer.ValSet[0] = CalculateUnit.Pressure(f1, Settings.PressureUnitDisp, 0, false);
                        FormMain.WriteCommand2Queue(Param.MinPressureXLSniffer.CmdNo);
                        bvalid = 1;
                    }
                    break;
                // The XL sniffer maximum pressure mirrors the XL minimum. It cross-checks against
                // the current XL minimum.
                case FormTrigLevSettings.MaxPressureXLSnif:
                    f1 = EnteredStringToFloat();

                    Charheader = Param.MaxPressureXLSniffer.Name;
                    if (float.IsNaN(f1) || (f1 > CalculateUnit.Pressure(Param.MaxPressureXLSniffer.Max, Settings.PressureUnitDisp, false))
                        || ((f1 < CalculateUnit.Pressure(Param.MaxPressureXLSniffer.Min, Settings.PressureUnitDisp, false))))
                        ShowMessageBox(StringRes.Get(Charheader), CalculateUnit.PressureUnitString[0], Param.MaxPressureXLSniffer.Min, Param.MaxPressureXLSniffer.Def,
                            Param.MaxPressureXLSniffer.Max, CalculateUnit.PressureUnitString[(int)Settings.PressureUnitDisp],
                            CalculateUnit.Pressure(Param.MaxPressureXLSniffer.Min, Settings.PressureUnitDisp, false),
                            CalculateUnit.Pressure(Param.MaxPressureXLSniffer.Def, Settings.PressureUnitDisp, false),
                            CalculateUnit.Pressure(Param.MaxPressureXLSniffer.Max, Settings.PressureUnitDisp, false));
                    else if (Param.MinPressureXLSniffer.bReadable && ((f1 < CalculateUnit.Pressure(Param.MinPressureXLSniffer.Val[0], Settings.PressureUnitDisp, false))))
                        ShowMessageBox(StringRes.Get(Charheader), "", float.NaN, float.NaN, float.NaN, CalculateUnit.PressureUnitString[(int)Settings.PressureUnitDisp],
                            CalculateUnit.Pressure(Param.MinPressureXLSniffer.Val[0], Settings.PressureUnitDisp, false), float.NaN,
                            CalculateUnit.Pressure(Param.MaxPressureXLSniffer.Max, Settings.PressureUnitDisp, false));
                    else
                    {
                        Param.MaxPressureXLSniffer.ValSet[0] = CalculateUnit.Pressure(f1, Settings.PressureUnitDisp, 0, false);
                        FormMain.WriteCommand2Queue(Param.MaxPressureXLSniffer.CmdNo);
                        bvalid = 1;
                    }
                    break;
                #endregion

                #region Filtereinstellung FV93
                // The filter threshold is a leak rate. Like the trigger levels, it picks the
                // sniffer or vacuum display unit according to IsModeSniffer, both for the check
                // and for the write-back.
                case FormTrigLevSettings.FilterSettings:
                    f1 = EnteredStringToFloat();

                    Charheader = Param.LeakrateThresholdFilter.Name;
                    max = CalculateUnit.Leakrate(Param.LeakrateThresholdFilter.Max, CalculateUnit.LeakUnits.MBAR_L_S,
                        CalculateUnit.GetLeakUnit(Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC));
                    min = CalculateUnit.Leakrate(Param.LeakrateThresholdFilter.Min, CalculateUnit.LeakUnits.MBAR_L_S,
                        CalculateUnit.GetLeakUnit(Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC));
                    if (CalculateUnit.GetLeakUnit(Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC) != 0)
                    {
                        max = CalculateUnit.FloatRound(max, CalculateUnit.RoundType.TRUNC_MANT_100);
                        min = CalculateUnit.FloatRound(min, CalculateUnit.RoundType.UP_MANT_100);
                    }
                    if (float.IsNaN(f1) || (f1 > (max)) || (f1 < (min)))
                    {
                        ShowMessageBox(StringRes.Get(Charheader), CalculateUnit.GetLeakUnitString(CalculateUnit.LeakUnits.MBAR_L_S), Param.LeakrateThresholdFilter.Min,
                            Param.LeakrateThresholdFilter.Def, Param.LeakrateThresholdFilter.Max,
                            CalculateUnit.GetLeakUnitString(Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC), min,
                            CalculateUnit.Leakrate(Param.LeakrateThresholdFilter.Def, CalculateUnit.LeakUnits.MBAR_L_S,
                            CalculateUnit.GetLeakUnit(Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC)), max);
                    }
                    else
                    {
                        // Converts back with the same mode-dependent unit as the check, so the
                        // stored value is in mbar·l/s.
                        Param.LeakrateThresholdFilter.ValSet[0] = CalculateUnit.Leakrate(f1,
                            CalculateUnit.GetLeakUnit(Param.IsModeSniffer ? Settings.LeakUnitDispSNIF : Settings.LeakUnitDispVAC),
                            CalculateUnit.LeakUnits.MBAR_L_S);
                        FormMain.WriteCommand2Queue(Param.LeakrateThresholdFilter.CmdNo);
                        bvalid = 1;
                    }
                    break;
                #endregion

                #region P-Pump Min, Max FV74, FV75
                // The two members for the P3 pressure bounds give mode 0 or 1. That value is both
                // the array slot and a MinMaxIndex value.
                case FormTrigLevSettings.P3PressureMin:
                case FormTrigLevSettings.P3PressureMax:
                    f1 = EnteredStringToFloat();
                    mode = (byte)(FormVersion - FormTrigLevSettings.P3PressureMin);
                    var mode_index = (Param.MinMaxIndex)mode;

                    // Adding the enum value to a string uses its member name. The resource key is
                    // therefore the parameter name followed by that name.
                    Charheader = Param.P3PressureMinMax.Name + mode_index;                                                                   // mode = Max/Min //
                    // There is no unit conversion here. The value is checked against the raw
                    // limits, and the base pressure unit text, index 0, is shown.
                    if (float.IsNaN(f1) || (f1 > (Param.P3PressureMinMax.Max)) || (f1 < (Param.P3PressureMinMax.Min)))
                        ShowMessageBox(StringRes.Get(Charheader), CalculateUnit.PressureUnitString[0], Param.P3PressureMinMax.Min,
                            Param.P3PressureMinMax.Def, Param.P3PressureMinMax.Max, "", float.NaN, float.NaN, float.NaN);
                    else
                    {
                        Param.P3PressureMinMax.WriteSingleArrayValue(f1, mode);
                        FormMain.WriteCommand2Queue(Param.P3PressureMinMax.CmdNo);
                        bvalid = 1;
                    }
                    break;
                #endregion

                #region P-Pump Min, Max FV76, FV77
                // The P3 voltage bounds use the same two-member scheme, with "V" as the unit text.
                case FormTrigLevSettings.P3VoltageMin:
                case FormTrigLevSettings.P3VoltageMax:
                    f1 = EnteredStringToFloat();
                    mode = (byte)(FormVersion - FormTrigLevSettings.P3VoltageMin);
                    mode_index = (Param.MinMaxIndex)mode;

                    Charheader = Param.P3VoltageMinMax.Name + mode_index;                                                                   // mode = Max/Min //
                    if (float.IsNaN(f1) || (f1 > (Param.P3VoltageMinMax.Max)) || (f1 < (Param.P3VoltageMinMax.Min)))
                        ShowMessageBox(StringRes.Get(Charheader), "V", Param.P3VoltageMinMax.Min, Param.P3VoltageMinMax.Def,
                            Param.P3VoltageMinMax.Max, "", float.NaN, float.NaN, float.NaN);
                    else
                    {
                        Param.P3VoltageMinMax.WriteSingleArrayValue(f1, mode);
                        FormMain.WriteCommand2Queue(Param.P3VoltageMinMax.CmdNo);
                        bvalid = 1;
                    }
                    break;
                #endregion

                #region P-Pump Min, Max FV72, FV73
                // The P4 pressure bounds follow the same min/max scheme, with the base pressure
                // unit text.
                case FormTrigLevSettings.P4PressureMin:
                case FormTrigLevSettings.P4PressureMax:
                    f1 = EnteredStringToFloat();
                    mode = (byte)(FormVersion - FormTrigLevSettings.P4PressureMin);
                    mode_index = (Param.MinMaxIndex)mode;

                    Charheader = Param.P4PressureMinMax.Name + mode_index;                                                                   // mode = Max/Min //
                    if (float.IsNaN(f1) || (f1 > (Param.P4PressureMinMax.Max)) || (f1 < (Param.P4PressureMinMax.Min)))
                        ShowMessageBox(StringRes.Get(Charheader), CalculateUnit.PressureUnitString[0], Param.P4PressureMinMax.Min,
                            Param.P4PressureMinMax.Def, Param.P4PressureMinMax.Max, "", float.NaN, float.NaN, float.NaN);
                    else
                    {
                        Param.P4PressureMinMax.WriteSingleArrayValue(f1, mode);
                        FormMain.WriteCommand2Queue(Param.P4PressureMinMax.CmdNo);
                        bvalid = 1;
                    }
                    break;
                #endregion

                #region P-Pump Min, Max FV78, FV79
                // The P4 current bounds follow the same min/max scheme, with "A" as the unit text.
                case FormTrigLevSettings.P4CurrentMin:
                case FormTrigLevSettings.P4CurrentMax:
                    f1 = EnteredStringToFloat();
                    mode = (byte)(FormVersion - FormTrigLevSettings.P4CurrentMin);
                    mode_index = (Param.MinMaxIndex)mode;

                    Charheader = Param.P4CurrentMinMax.Name + mode_index;                                                                   // mode = Max/Min //
                    if (float.IsNaN(f1) || (f1 > (Param.P4CurrentMinMax.Max)) || (f1 < (Param.P4CurrentMinMax.Min)))
                        ShowMessageBox(StringRes.Get(Charheader), "A", Param.P4CurrentMinMax.Min, Param.P4CurrentMinMax.Def,
                            Param.P4CurrentMinMax.Max, "", float.NaN, float.NaN, float.NaN);
                    else
                    {
                        Param.P4CurrentMinMax.WriteSingleArrayValue(f1, mode);
                        FormMain.WriteCommand2Queue(Param.P4CurrentMinMax.CmdNo);
                        bvalid = 1;
                    }
                    break;
                #endregion

                #region Seriennummer FVB2
                // The serial number is built from the entered characters, not through
                // EnteredStringToFloat, so no range or NaN check applies.
                case FormTrigLevSettings.SerialNo:
                    long l1 = 0;

                    // Reads positions 0 to CursorPosMax inclusive, each digit shifting the total
                    // one decimal place. For example, "00123" gives 123. A long holds up to 18
                    // such digits without overflow.
                    for (byte i = 0; i <= (byte)CursorPosMax; i++)
                        l1 = l1 * 10 + (EnteredString[i] - '0');

                    // WriteSerialNr returning above 0 is treated as a failure and shows a fixed
                    // English warning. bvalid is set either way, so the dialog closes even after a
                    // failed write.
                    if (SMD.WriteSerialNr(l1) > 0)
                        FormMsg.ShowBox("Warning", "Error writing serial number to Secure Memory Device!", false, 0);

                    bvalid = 1;
                    break;
                #endregion

                #region PIN für den Zugriff auf Akkumulieren FVB5
                // The accumulation PIN is taken as text. The loop stops before EnteredPosMax,
                // unlike the serial number loop, which includes its end index.
                case FormTrigLevSettings.SetPinAccu:
                    string strHO2 = "";

                    for (byte i = 0; i < EnteredPosMax; i++)
                        strHO2 += EnteredString[i].ToString();

                    // The whole string replaces ValSet, and WriteEntireArray commits it before the
                    // queue entries are added.
                    Param.AccumulationPIN.ValSet = strHO2;
                    Param.AccumulationPIN.WriteEntireArray();

                    // The PIN is written in FAST mode. A NORMAL read of the accumulation status is
                    // then queued after it, so the status is read only after the write entry.
                    FormMain.WriteCommand2Queue(Param.AccumulationPIN.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                    FormMain.WriteCommand2Queue(Param.AccumulationStatus.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.NORMAL);
                    bvalid = 1;
                    break;
                #endregion

                #region Seriennummer SL Probe
                // The probe serial is the fixed text "9000" followed by entered characters 0 to 6.
                // The result is always 11 characters, so EnteredString must hold at least seven
                // entries.
                case FormTrigLevSettings.SerialNoSL:

                    string strHO3 = "9000";
                    strHO3 += EnteredString[0].ToString();
                    strHO3 += EnteredString[1].ToString();
                    strHO3 += EnteredString[2].ToString();
                    strHO3 += EnteredString[3].ToString();
                    strHO3 += EnteredString[4].ToString();
                    strHO3 += EnteredString[5].ToString();
                    strHO3 += EnteredString[6].ToString();
                    // Stored as a whole string, committed, and sent with a FAST write command.
                    Param.SnifferProbeSerialNumber.ValSet = strHO3;
                    Param.SnifferProbeSerialNumber.WriteEntireArray();
                    FormMain.WriteCommand2Queue(Param.SnifferProbeSerialNumber.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);

                    bvalid = 1;
                    break;
                #endregion

                #region Seriennummer MSB
                // The MSB serial is built the same way as the probe serial: "9000" plus seven
                // entered characters.
                case FormTrigLevSettings.SerialNoMSB:

                    string strHO4 = "9000";
                    strHO4 += EnteredString[0].ToString();
                    strHO4 += EnteredString[1].ToString();
                    strHO4 += EnteredString[2].ToString();
                    strHO4 += EnteredString[3].ToString();
                    strHO4 += EnteredString[4].ToString();
                    strHO4 += EnteredString[5].ToString();
                    strHO4 += EnteredString[6].ToString();

                    // When serial changes are allowed, bReleaseCMD1160 is set to true. The
                    // internal CMD1160 write and a READ_INFO of the serial are queued before the
                    // serial write itself.
                    if (Program.ChangeSerialNoAllowed)
                    {
                        FormMain.bReleaseCMD1160 = true;
                        FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD1160_Internal, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                        FormMain.WriteCommand2Queue(Param.MSBSerialNumber.CmdNo, FormMain.CmdCodes.READ_INFO, FormMain.CmdModes.FAST);
                    }
                    // The new serial is stored, committed and queued for writing between the two
                    // CMD1160 sequences.
                    Param.MSBSerialNumber.ValSet = strHO4;
                    Param.MSBSerialNumber.WriteEntireArray();
                    FormMain.WriteCommand2Queue(Param.MSBSerialNumber.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                    // The confirmation is shown as soon as the write is queued. It does not wait
                    // for any reply.
                    FormMsg.ShowBox("Message", "Serial no. send.", false, 0, 5);
                    // After the write is queued, bReleaseCMD1160 is set back to false. The CMD1160
                    // write and READ_INFO pair is queued again, so the queue holds release, serial
                    // write, then relock.
                    if (Program.ChangeSerialNoAllowed)
                    {
                        FormMain.bReleaseCMD1160 = false;
                        FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD1160_Internal, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                        FormMain.WriteCommand2Queue(Param.MSBSerialNumber.CmdNo, FormMain.CmdCodes.READ_INFO, FormMain.CmdModes.FAST);
                    }

                    bvalid = 1;
                    break;
                #endregion

                #region Seriennummer LD System
                // The LD system serial repeats the MSB sequence: the same "9000" prefix, and the
                // same CMD1160 steps before and after.
                case FormTrigLevSettings.SerialNoLD:

                    string strHO5 = "9000";
                    strHO5 += EnteredString[0].ToString();
                    strHO5 += EnteredString[1].ToString();
                    strHO5 += EnteredString[2].ToString();
                    strHO5 += EnteredString[3].ToString();
                    strHO5 += EnteredString[4].ToString();
                    strHO5 += EnteredString[5].ToString();
                    strHO5 += EnteredString[6].ToString();

                    // Release step: the flag goes to true and the CMD1160 write plus READ_INFO are
                    // queued ahead of the serial write.
                    if (Program.ChangeSerialNoAllowed)
                    {
                        FormMain.bReleaseCMD1160 = true;
                        FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD1160_Internal, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                        FormMain.WriteCommand2Queue(Param.LDSerialNumber.CmdNo, FormMain.CmdCodes.READ_INFO, FormMain.CmdModes.FAST);
                    }

                    // Stores, commits and queues the new LD serial as a FAST write.
                    Param.LDSerialNumber.ValSet = strHO5;
                    Param.LDSerialNumber.WriteEntireArray();
                    FormMain.WriteCommand2Queue(Param.LDSerialNumber.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                    FormMsg.ShowBox("Message", "Serial no. send.", false, 0, 5);
                    // Relock step: the flag goes back to false and the same pair of queue entries
                    // follows the serial write.
                    if (Program.ChangeSerialNoAllowed)
                    {
                        FormMain.bReleaseCMD1160 = false;
                        FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD1160_Internal, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                        FormMain.WriteCommand2Queue(Param.LDSerialNumber.CmdNo, FormMain.CmdCodes.READ_INFO, FormMain.CmdModes.FAST);
                    }

                    bvalid = 1;
                    break;
                #endregion

                #region PIN für den User1 Level
                // User level PINs are saved to the settings XML only. No device command is queued.
                // Exactly four characters are joined, so Substring(0, 4) always takes the whole
                // string.
                case FormTrigLevSettings.SetPinUserLevel1:

                    string strHO33 = "";
                    strHO33 += EnteredString[0].ToString();
                    strHO33 += EnteredString[1].ToString();
                    strHO33 += EnteredString[2].ToString();
                    strHO33 += EnteredString[3].ToString();
                    // Assigning and writing the settings happen back to back, so the new PIN is
                    // saved at once.
                    Settings.UserLevel1 = strHO33.Substring(0, 4);
                    Settings.WriteSettingsToXml();
                    bvalid = 1;
                    break;
                #endregion

                #region PIN für den User2 Level
                // Same four-character handling for level 2.
                case FormTrigLevSettings.SetPinUserLevel2:

                    string strHO = "";
                    strHO += EnteredString[0].ToString();
                    strHO += EnteredString[1].ToString();
                    strHO += EnteredString[2].ToString();
                    strHO += EnteredString[3].ToString();
                    Settings.UserLevel2 = strHO.Substring(0, 4);
                    Settings.WriteSettingsToXml();
                    bvalid = 1;
                    break;
                #endregion

                #region PIN für den User3 Level
                // Same four-character handling for level 3.
                case FormTrigLevSettings.SetPinUserLevel3:

                    string strHO2a = "";
                    strHO2a += EnteredString[0].ToString();
                    strHO2a += EnteredString[1].ToString();
                    strHO2a += EnteredString[2].ToString();
                    strHO2a += EnteredString[3].ToString();
                    Settings.UserLevel3 = strHO2a.Substring(0, 4);
                    Settings.WriteSettingsToXml();
                    bvalid = 1;
                    break;
                #endregion

                #region PIN FVF4
                // This case checks rather than stores. The first four entered characters are
                // compared with the PIN of the level named by FormMain.UserLevelRequest.
                case FormTrigLevSettings.Pin:

                    bool okay = false;                                                              // switch okay, if password correct //

                    // The service level compares only against Settings.UserLevel4.
                    if (FormMain.UserLevelRequest == FormMain.UserLevel.LEVEL4_SERVICE)
                        if ((EnteredString[0] == Settings.UserLevel4[0]) && (EnteredString[1] == Settings.UserLevel4[1]) && (EnteredString[2] == Settings.UserLevel4[2]) && (EnteredString[3] == Settings.UserLevel4[3])) okay = true;

                    // The integrator level accepts either its stored PIN or the first four
                    // characters of RandomAccessNumber.
                    if (FormMain.UserLevelRequest == FormMain.UserLevel.LEVEL3_INTEGRATOR)
                    {
                        if ((EnteredString[0] == Settings.UserLevel3[0])
                            && (EnteredString[1] == Settings.UserLevel3[1])
                            && (EnteredString[2] == Settings.UserLevel3[2])
                            && (EnteredString[3] == Settings.UserLevel3[3])) okay = true;
                        else if ((EnteredString[0] == RandomAccessNumber[0])
                            && (EnteredString[1] == RandomAccessNumber[1])
                            && (EnteredString[2] == RandomAccessNumber[2])
                            && (EnteredString[3] == RandomAccessNumber[3])) okay = true;
                    }

                    // The supervisor and operator levels each compare against their own stored PIN
                    // only. A request for any other level leaves okay false.
                    if (FormMain.UserLevelRequest == FormMain.UserLevel.LEVEL2_SUPERVISOR)
                        if ((EnteredString[0] == Settings.UserLevel2[0])
                        && (EnteredString[1] == Settings.UserLevel2[1])
                        && (EnteredString[2] == Settings.UserLevel2[2])
                        && (EnteredString[3] == Settings.UserLevel2[3])) okay = true;

                    if (FormMain.UserLevelRequest == FormMain.UserLevel.LEVEL1_OPERATOR)
                        if ((EnteredString[0] == Settings.UserLevel1[0])
                        && (EnteredString[1] == Settings.UserLevel1[1])
                        && (EnteredString[2] == Settings.UserLevel1[2])
                        && (EnteredString[3] == Settings.UserLevel1[3])) okay = true;

                    // This case sets DialogResult itself. The closing check at the end skips the
                    // Pin case, so a No result here is not overwritten with OK.
                    if (okay) DialogResult = System.Windows.Forms.DialogResult.OK;
                    else
                    {

                        DialogResult = System.Windows.Forms.DialogResult.No;

                        // Each wrong entry raises FormMain's shared counter. The message subtracts
                        // it from 3; after the first failure it reads "Attempts left: 2".
                        FormMain.PINWrongCnt++;

                        string str = string.Format("Wrong PIN!\nAttempts left: {0:D}", 3 - FormMain.PINWrongCnt);

                        FormMsg.ShowBox("Warning", str, false, 0, 5);
                    }
                    // Set even after a wrong PIN, so this path never falls through to the key
                    // redraw.
                    bvalid = 1;
                    break;
                #endregion

                #region Uhrzeit einstellen FVF6
                // Setting the time keeps the date from idag and takes the hour and minute from the
                // entry. Seconds are set to zero.
                case FormTrigLevSettings.Time:
                    {
                        CoreDLL.SYSTEMTIME time = new CoreDLL.SYSTEMTIME();
                        time.Year = (short)idag.Year;
                        time.Month = (short)idag.Month;
                        time.Day = (short)idag.Day;
                        // Subtracting 48, the code of '0', turns each character into its digit.
                        // Characters 0 and 1 form the hour and 2 and 3 the minute, so "1435" gives
                        // 14:35:00.
                        time.Hour = (short)((EnteredString[0] - 48) * 10 + (EnteredString[1] - 48));
                        time.Minute = (short)((EnteredString[2] - 48) * 10 + (EnteredString[3] - 48));
                        time.Second = 0;

                        // SetRTCforCUandMB takes the time by reference and returns an error code.
                        // Invalid parameter and invalid data each get their own message; any other
                        // code is shown with its name appended.
                        Program.ErrorCodes t = Subroutines.SetRTCforCUandMB(ref time);
                        if (t != Program.ErrorCodes.NO_ERROR)
                        {
                            if (t == Program.ErrorCodes.ERROR_INVALID_PARAMETER)
                                FormMsg.ShowBox(StringRes.Get("Warning"), StringRes.Get("MSG_TimeFormatWrong"), false, 0);
                            else if (t == Program.ErrorCodes.ERROR_INVALID_DATA)
                                FormMsg.ShowBox(StringRes.Get("Warning"), StringRes.Get("MSG_TimeNotSetWrongDate"), false, 0);
                            else FormMsg.ShowBox(StringRes.Get("Warning"), StringRes.Get("MSG_TimeNotSet") + string.Format("\n\nEC: {0}", t), false, 0);
                        }

                        // bvalid is set even when setting the clock failed, so the dialog closes
                        // after the warning.
                        bvalid = 1;
                    }
                    break;
                #endregion

                #region Datum einstellen FVF7
                // Setting the date keeps hour, minute and second from idag. The entry is read as
                // two-digit day, month and year at positions 0–1, 2–3 and 4–5.
                case FormTrigLevSettings.Date:
                    {
                        CoreDLL.SYSTEMTIME time = new CoreDLL.SYSTEMTIME();
                        // The two year digits are added to 2000, so only years 2000 to 2099 can be
                        // entered.
                        time.Year = (short)((EnteredString[4] - 48) * 10 + (EnteredString[5] - 48) + 2000);
                        time.Month = (short)((EnteredString[2] - 48) * 10 + (EnteredString[3] - 48));
                        time.Day = (short)((EnteredString[0] - 48) * 10 + (EnteredString[1] - 48));
                        time.Hour = (short)idag.Hour;
                        time.Minute = (short)idag.Minute;
                        time.Second = (short)idag.Second;

                        Program.ErrorCodes t = Subroutines.SetRTCforCUandMB(ref time);
                        if (t != Program.ErrorCodes.NO_ERROR)
                        {
                            // An invalid-parameter code shows only the format message. Every other
                            // error first shows the general "not set" box and then a second, more
                            // specific one.
                            if (t == Program.ErrorCodes.ERROR_INVALID_PARAMETER)
                                FormMsg.ShowBox(StringRes.Get("Warning"), StringRes.Get("MSG_DateFormatWrong"), false, 0);
                            else
                            {
                                FormMsg.ShowBox(StringRes.Get("Warning"), StringRes.Get("MSG_DateNotSet"), false, 0);

                                if (t == Program.ErrorCodes.ERROR_INVALID_DATA)
                                    FormMsg.ShowBox(StringRes.Get("Warning"), StringRes.Get("MSG_DateNotSetWrongDate"), false, 0);
                                else FormMsg.ShowBox(StringRes.Get("Warning"), StringRes.Get("MSG_DateNotSet") + string.Format("\n\nEC: {0}", t), false, 0);
                            }
                        }
                        bvalid = 1;
                    }
                    break;
                #endregion

                #region Busadresse einstellen FVF8
                // The bus address is built from three digit characters, so it can range from 0 to
                // 999. For example, "042" gives 42. Because it never comes from parsing, no NaN
                // test is needed.
                case FormTrigLevSettings.BusAddress:
                    f1 = (EnteredString[0] - '0') * 100 + (EnteredString[1] - '0') * 10 + (EnteredString[2] - '0');
                    Charheader = Param.BusModulAddress.Name;
                    // Only values inside the parameter's Min and Max get through. The byte cast in
                    // the store step comes after this check.
                    if ((f1 > (Param.BusModulAddress.Max)) || (f1 < (Param.BusModulAddress.Min)))
                        ShowMessageBox(StringRes.Get(Charheader), "", Param.BusModulAddress.Min, Param.BusModulAddress.Def, Param.BusModulAddress.Max,
                            "", float.NaN, float.NaN, float.NaN);
                    else
                    {
                        Param.BusModulAddress.ValSet[0] = (byte)f1;
                        FormMain.WriteCommand2Queue(Param.BusModulAddress.CmdNo);
                        bvalid = 1;
                    }
                    break;
                #endregion

                #region Leckratenlimit für die Sniffer Applikation an CAN3 FV3A FV3B
                // The lower and upper vacuum leak limits are first checked against the parameter's
                // own range in the vacuum display unit. Then they are checked against each other.
                case FormTrigLevSettings.LRLimitIF_VAC_Lower:
                case FormTrigLevSettings.LRLimitIF_VAC_Upper:
                    f1 = EnteredStringToFloat();
                    // Mode 0 is the lower limit and mode 1 the upper. The LeakrateLimitsIndex
                    // member name is appended to the resource key after an underscore.
                    mode = (byte)(FormVersion - FormTrigLevSettings.LRLimitIF_VAC_Lower);
                    Param.LeakrateLimitsIndex LeakLimIndex = (Param.LeakrateLimitsIndex)mode;

                    Charheader = Param.LeakrateLimitsVAC.Name + "_" + LeakLimIndex;
                    max = CalculateUnit.Leakrate(Param.LeakrateLimitsVAC.Max, CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC));
                    min = CalculateUnit.Leakrate(Param.LeakrateLimitsVAC.Min, CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC));
                    if (CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC) != 0)
                    {
                        max = CalculateUnit.FloatRound(max, CalculateUnit.RoundType.TRUNC_MANT_100);
                        min = CalculateUnit.FloatRound(min, CalculateUnit.RoundType.UP_MANT_100);
                    }
                    if (float.IsNaN(f1) || (f1 > (max)) || (f1 < (min)))
                    {
                        ShowMessageBox(StringRes.Get(Charheader), CalculateUnit.GetLeakUnitString(CalculateUnit.LeakUnits.MBAR_L_S), Param.LeakrateLimitsVAC.Min,
                            Param.LeakrateLimitsVAC.Def, Param.LeakrateLimitsVAC.Max,
                            CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispVAC), min,
                            CalculateUnit.Leakrate(Param.LeakrateLimitsVAC.Def, CalculateUnit.LeakUnits.MBAR_L_S,
                            CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC)), max);
                    }
                    else
                    {
                        // For a new lower limit, the current upper limit (slot 1) is converted and
                        // rounded as the top, and the entry is the bottom. For a new upper limit,
                        // the entry is the top and the current lower limit (slot 0) is the bottom.
                        if (mode == 0)
                        {    // Lower and Upper Limit are related !
                            max = CalculateUnit.Leakrate(Param.LeakrateLimitsVAC.Val[1], CalculateUnit.LeakUnits.MBAR_L_S,
                                CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC));
                            max = CalculateUnit.FloatRound(max, CalculateUnit.RoundType.TRUNC_MANT_100);     // max only for plausibility check //
                            hilf = f1;
                        }
                        else
                        {                // für min !!
                            max = f1;                     
                            hilf = CalculateUnit.Leakrate(Param.LeakrateLimitsVAC.Val[0], CalculateUnit.LeakUnits.MBAR_L_S,
                                CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC));
                            hilf = CalculateUnit.FloatRound(hilf, CalculateUnit.RoundType.UP_MANT_100);     // min only for plausibility check //
                        }

                        // The top must be above the bottom and at least about ten times it. Using
                        // 9.999f rather than 10 lets a rounded factor of exactly ten pass. With a
                        // bottom of 1e-6 and a top of 1e-4 the ratio is 100, so the entry is
                        // accepted.
                        if ((max > hilf) && (max / hilf > 9.999f))
                        {
                            // Only a pair far enough apart is stored. The entry is converted back
                            // to mbar·l/s into its own slot, and the other limit is left as it
                            // was.
                            Param.LeakrateLimitsVAC.WriteSingleArrayValue(
                                CalculateUnit.Leakrate(f1, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC), CalculateUnit.LeakUnits.MBAR_L_S), mode);
                            FormMain.WriteCommand2Queue(Param.LeakrateLimitsVAC.CmdNo);
                            bvalid = 1;
                        }
                        else
                        {    // Limite zu nah beisammen
                            // When rejected, the box shows the range that would have passed. For a
                            // lower limit this runs from the parameter's Min up to one tenth of
                            // the current upper, so an upper of 5e-6 allows up to 5e-7. For an
                            // upper limit it runs from ten times the current lower up to the
                            // parameter's Max.
                            if (mode == 0)
                            {
                                max /= 10;
                                hilf = CalculateUnit.Leakrate(Param.LeakrateLimitsVAC.Min, CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC));
                            }
                            else
                            {
                                max = CalculateUnit.Leakrate(Param.LeakrateLimitsVAC.Max, CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispVAC));
                                hilf *= 10;
                            }
                            ShowMessageBox(StringRes.Get(Charheader), "", float.NaN, float.NaN, float.NaN, CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispVAC),
                                hilf, float.NaN, max);
                        }
                    }
                    break;
                #endregion

                #region Leckratenlimit für die Sniffer Applikation an CAN4 FV3C FV3D
                // The sniffer leak limits repeat the vacuum limit logic, using the sniffer display
                // unit and LeakrateLimitsSNIF.
                case FormTrigLevSettings.LRLimitIF_SNIF_Lower:
                case FormTrigLevSettings.LRLimitIF_SNIF_Upper:
                    f1 = EnteredStringToFloat();
                    mode = (byte)(FormVersion - FormTrigLevSettings.LRLimitIF_SNIF_Lower);
                    LeakLimIndex = (Param.LeakrateLimitsIndex)mode;

                    Charheader = Param.LeakrateLimitsSNIF.Name + "_" + LeakLimIndex;
                    max = CalculateUnit.Leakrate(Param.LeakrateLimitsSNIF.Max, CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispSNIF));
                    min = CalculateUnit.Leakrate(Param.LeakrateLimitsSNIF.Min, CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispSNIF));
                    if (CalculateUnit.GetLeakUnit(Settings.LeakUnitDispSNIF) != 0)
                    {
                        max = CalculateUnit.FloatRound(max, CalculateUnit.RoundType.TRUNC_MANT_100);
                        min = CalculateUnit.FloatRound(min, CalculateUnit.RoundType.UP_MANT_100);
                    }
                    if (float.IsNaN(f1) || (f1 > (max)) || (f1 < (min)))
                    {
                        ShowMessageBox(StringRes.Get(Charheader), CalculateUnit.GetLeakUnitString(CalculateUnit.LeakUnits.MBAR_L_S), Param.LeakrateLimitsSNIF.Min,
                            Param.LeakrateLimitsSNIF.Def, Param.LeakrateLimitsSNIF.Max,
                            CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispSNIF), min,
                            CalculateUnit.Leakrate(Param.LeakrateLimitsSNIF.Def, CalculateUnit.LeakUnits.MBAR_L_S,
                            CalculateUnit.GetLeakUnit(Settings.LeakUnitDispSNIF)), max);
                    }
                    else
                    {
                        // Builds the same top and bottom pair from the entry and the other sniffer
                        // limit's stored value.
                        if (mode == 0)
                        {    // Lower und Upper Limit sind miteinander verknüpft !
                            max = CalculateUnit.Leakrate(Param.LeakrateLimitsSNIF.Val[1], CalculateUnit.LeakUnits.MBAR_L_S,
                                CalculateUnit.GetLeakUnit(Settings.LeakUnitDispSNIF));
                            max = CalculateUnit.FloatRound(max, CalculateUnit.RoundType.TRUNC_MANT_100);     // max nur für Plausibilitätsprüfung //
                            hilf = f1;
                        }
                        else
                        {                // für min !!
                            max = f1;                     
                            hilf = CalculateUnit.Leakrate(Param.LeakrateLimitsSNIF.Val[0], CalculateUnit.LeakUnits.MBAR_L_S,
                                CalculateUnit.GetLeakUnit(Settings.LeakUnitDispSNIF));
                            hilf = CalculateUnit.FloatRound(hilf, CalculateUnit.RoundType.UP_MANT_100);     // min nur für Plausibilitätsprüfung //
                        }

                        // The same factor-of-ten rule applies. For example, a lower of 2e-5
                        // against an upper of 1e-4 gives a ratio of 5, so it is rejected.
                        if ((max > hilf) && (max / hilf > 9.999f))
                        {
                            Param.LeakrateLimitsSNIF.WriteSingleArrayValue(
                                CalculateUnit.Leakrate(f1, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispSNIF), CalculateUnit.LeakUnits.MBAR_L_S), mode);
                            FormMain.WriteCommand2Queue(Param.LeakrateLimitsSNIF.CmdNo);
                            bvalid = 1;
                        }
                        else
                        {    // Limite zu nahe beisammen
                            // Computes the allowed range for the message: Min to one tenth of the
                            // upper, or ten times the lower to Max.
                            if (mode == 0)
                            {
                                max /= 10;
                                hilf = CalculateUnit.Leakrate(Param.LeakrateLimitsSNIF.Min, CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispSNIF));
                            }
                            else
                            {
                                max = CalculateUnit.Leakrate(Param.LeakrateLimitsSNIF.Max, CalculateUnit.LeakUnits.MBAR_L_S, CalculateUnit.GetLeakUnit(Settings.LeakUnitDispSNIF));
                                hilf *= 10;
                            }

                            ShowMessageBox(StringRes.Get(Charheader), "", float.NaN, float.NaN, float.NaN, CalculateUnit.GetLeakUnitString(Settings.LeakUnitDispSNIF),
                                hilf, float.NaN, max);
                        }
                    }
                    break;
                #endregion

                #region Chamber Volume FVA9 which belongs to the roughing pump application
                // Chamber volume is stored in the base unit and shown in Settings.VolumeUnitDisp.
                // The bounds are converted into that display unit before the check.
                case FormTrigLevSettings.ChamberVolume:
                    f1 = EnteredStringToFloat();

                    Charheader = Param.ChamberVolume.Name;
                    max = CalculateUnit.Volume(Param.ChamberVolume.Max, Settings.VolumeUnitDisp);                                                         // all other values in base unit cm3 //
                    min = CalculateUnit.Volume(Param.ChamberVolume.Min, Settings.VolumeUnitDisp);
                    // In the base unit, CM3, the bounds are used as converted. Any other display
                    // unit rounds max down and min up, in the same way as the leak rates.
                    if (Settings.VolumeUnitDisp != (byte)CalculateUnit.VolumeUnitIndex.CM3)
                    {
                        max = CalculateUnit.FloatRound(max, CalculateUnit.RoundType.TRUNC_MANT_100);
                        min = CalculateUnit.FloatRound(min, CalculateUnit.RoundType.UP_MANT_100);
                    }
                    if (float.IsNaN(f1) || (f1 > (max)) || (f1 < (min)))
                    {
                        ShowMessageBox(StringRes.Get(Charheader), CalculateUnit.VolumeUnitString[(int)CalculateUnit.VolumeUnitIndex.CM3], Param.ChamberVolume.Min, Param.ChamberVolume.Def,
                            Param.ChamberVolume.Max, CalculateUnit.VolumeUnitString[(int)Settings.VolumeUnitDisp], min,
                            CalculateUnit.Volume(Param.ChamberVolume.Def, Settings.VolumeUnitDisp), max);
                    }
                    else
                    {
                        // The chart is reset on every accepted volume, unconditionally. This
                        // happens before the new value is stored.
                        FormMain.ResetChartDiagram(true);
                        // The third argument, unit index 0, converts the entry from the display
                        // unit back to the base unit before storing.
                        Param.ChamberVolume.ValSet[0] = CalculateUnit.Volume(f1, Settings.VolumeUnitDisp, (byte)0);
                        FormMain.WriteCommand2Queue(Param.ChamberVolume.CmdNo);
                        bvalid = 1;
                    }
                    break;
                #endregion

                #region Equivalence gas factor for the sniffer application mass 2, 3 and 4 FVB6 FVB7 FVB8
                // The equivalence gas factor for masses 2 to 4 uses the offset from its _M2
                // member. It is checked unitless against its own limits.
                case FormTrigLevSettings.EquivalenceGasFactorSNIF_M2:
                case FormTrigLevSettings.EquivalenceGasFactorSNIF_M3:
                case FormTrigLevSettings.EquivalenceGasFactorSNIF_M4:
                    f1 = EnteredStringToFloat();
                    mode = (byte)((byte)FormVersion - (byte)FormTrigLevSettings.EquivalenceGasFactorSNIF_M2);

                    Charheader = StringRes.Get(Param.EquivalenceGasFactorSNIF.Name) + " " + Param.GetMassNameFromIndex((Param.MassIndex)mode);
                    if (float.IsNaN(f1) || (f1 > Param.EquivalenceGasFactorSNIF.Max) || (f1 < Param.EquivalenceGasFactorSNIF.Min))
                        ShowMessageBox(Charheader, "", Param.EquivalenceGasFactorSNIF.Min, Param.EquivalenceGasFactorSNIF.Def, Param.EquivalenceGasFactorSNIF.Max,
                            "", float.NaN, float.NaN, float.NaN);
                    else
                    {
                        Param.EquivalenceGasFactorSNIF.WriteSingleArrayValue(f1, mode);
                        FormMain.WriteCommand2Queue(Param.EquivalenceGasFactorSNIF.CmdNo);
                        bvalid = 1;
                    }
                    break;
                #endregion
                #region Molar mass equivalence gas for the sniffer application mass 2, 3 and 4
                // The molar mass of the equivalence gas uses the same three-mass offset pattern
                // and is queued like the factor.
                case FormTrigLevSettings.MolarMassEquivalenceGas_M2:
                case FormTrigLevSettings.MolarMassEquivalenceGas_M3:
                case FormTrigLevSettings.MolarMassEquivalenceGas_M4:

                    f1 = EnteredStringToFloat();
                    mode = (byte)((byte)FormVersion - (byte)FormTrigLevSettings.MolarMassEquivalenceGas_M2);

                    Charheader = StringRes.Get(Param.MolarMassEquivalenceGas.Name) + " " + Param.GetMassNameFromIndex((Param.MassIndex)mode);
                    if (float.IsNaN(f1) || (f1 > Param.MolarMassEquivalenceGas.Max) || (f1 < Param.MolarMassEquivalenceGas.Min))
                        ShowMessageBox(Charheader, "", Param.MolarMassEquivalenceGas.Min, Param.MolarMassEquivalenceGas.Def, Param.MolarMassEquivalenceGas.Max,
                            "", float.NaN, float.NaN, float.NaN);
                    else
                    {
                        Param.MolarMassEquivalenceGas.WriteSingleArrayValue(f1, mode);
                        FormMain.WriteCommand2Queue(Param.MolarMassEquivalenceGas.CmdNo);
                        bvalid = 1;
                    }
                    break;
                #endregion

                #region Equivalence gas name
                // The equivalence gas name takes the first eight entered characters and trims
                // surrounding white space. A shorter name padded with spaces is therefore stored
                // without the padding.
                case FormTrigLevSettings.EquivalenceGasName:
                    string strHOG = "";
                    strHOG += EnteredString[0].ToString();
                    strHOG += EnteredString[1].ToString();
                    strHOG += EnteredString[2].ToString();
                    strHOG += EnteredString[3].ToString();
                    strHOG += EnteredString[4].ToString();
                    strHOG += EnteredString[5].ToString();
                    strHOG += EnteredString[6].ToString();
                    strHOG += EnteredString[7].ToString();
                    strHOG = strHOG.Trim();
                    // The name goes into the temporary equivalence gas object on FormScale only.
                    // No parameter is written and no command is queued.
                    FormScale.EquivalenceGasTmp.EquivalenceGasName = strHOG;
                    bvalid = 1;
                    break;
                #endregion

                #region Equivalence gas molmass
                // The molar mass for the temporary gas borrows MolarMassEquivalenceGas's limits.
                // NaN is passed as the default because this temporary value has none.
                case FormTrigLevSettings.EquivalenceGasMolmass:
                    f1 = EnteredStringToFloat();
                    if (float.IsNaN(f1) || (f1 > Param.MolarMassEquivalenceGas.Max) || (f1 < Param.MolarMassEquivalenceGas.Min))
                        ShowMessageBox(StringRes.Get("MolarMassEquivalenceGas"), "", Param.MolarMassEquivalenceGas.Min, float.NaN,
                            Param.MolarMassEquivalenceGas.Max, "", float.NaN, float.NaN, float.NaN);
                    else
                    {
                        FormScale.EquivalenceGasTmp.EquivalenceGasMolmass = f1;
                        bvalid = 1;
                    }
                    break;
                #endregion

                #region Viscosity factor
                // The viscosity factor limits come from Settings rather than from a Param object.
                // The value lands only in FormScale's temporary gas object.
                case FormTrigLevSettings.ViscosityFactor:
                    f1 = EnteredStringToFloat();
                    min = Settings.EquivalenceGasViscosityFactor_Min;
                    max = Settings.EquivalenceGasViscosityFactor_Max;
                    if (float.IsNaN(f1) || (f1 > max) || (f1 < min))
                        ShowMessageBox(StringRes.Get("ViscosityFactor"), "", min, float.NaN,
                            max, "", float.NaN, float.NaN, float.NaN);
                    else
                    {
                        FormScale.EquivalenceGasTmp.ViscosityFactor = f1;
                        bvalid = 1;
                    }
                    break;
                #endregion

                #region Abs pressure equivalence gas
                // The equivalence gas pressure uses the shared pressure limits in Settings, shown
                // in "bar". It is stored only in the temporary object.
                case FormTrigLevSettings.AbsPressureEquivalenceGas:
                    f1 = EnteredStringToFloat();
                    min = Settings.EquivalenceGasPressure_Min;
                    max = Settings.EquivalenceGasPressure_Max;
                    if (float.IsNaN(f1) || (f1 > max) || (f1 < min))
                        ShowMessageBox(StringRes.Get("PressureEquivalenceGas"), "bar", min, float.NaN,
                            max, "", float.NaN, float.NaN, float.NaN);
                    else
                    {
                        FormScale.EquivalenceGasTmp.PressureEquivalenceGas = f1;
                        bvalid = 1;
                    }
                    break;
                #endregion

                #region Abs pressure measuring gas
                // The measuring gas pressure uses the same Settings limits as the equivalence gas
                // pressure, and also writes only to the temporary object.
                case FormTrigLevSettings.AbsPressureMeasuringGas:
                    f1 = EnteredStringToFloat();
                    min = Settings.EquivalenceGasPressure_Min;
                    max = Settings.EquivalenceGasPressure_Max;
                    if (float.IsNaN(f1) || (f1 > max) || (f1 < min))
                        ShowMessageBox(StringRes.Get("PressureMeasuringGas"), "bar", min, float.NaN,
                            max, "", float.NaN, float.NaN, float.NaN);
                    else
                    {
                        FormScale.EquivalenceGasTmp.PressureMeasuringGas = f1;
                        bvalid = 1;
                    }
                    break;
                #endregion

                #region Percentag measuring gas
                // The measuring gas percentage borrows GasPercentage's range. It does not touch
                // GasPercentage itself and writes only to the temporary object.
                case FormTrigLevSettings.MeasuringGasPercentage:
                    f1 = EnteredStringToFloat();
                    if (float.IsNaN(f1) || (f1 > Param.GasPercentage.Max) || (f1 < Param.GasPercentage.Min))
                        ShowMessageBox(StringRes.Get("MeasuringGasPercentage"), "%", Param.GasPercentage.Min, float.NaN,
                            Param.GasPercentage.Max, "", float.NaN, float.NaN, float.NaN);
                    else
                    {
                        FormScale.EquivalenceGasTmp.MeasuringGasPercentage = f1;
                        bvalid = 1;
                    }
                    break;
                #endregion

                #region Min. P3 Druck AQ-Modus FV33
                // The minimum P3 pressure for AQ mode has the same two-stage check as the sniffer
                // pressures: first its own converted range, then the current AQ maximum when that
                // is readable.
                case FormTrigLevSettings.MinPressureAQMode:
                    f1 = EnteredStringToFloat();

                    Charheader = Param.MinPressureAQMode.Name;
                    if (float.IsNaN(f1) || (f1 > CalculateUnit.Pressure(Param.MinPressureAQMode.Max, Settings.PressureUnitDisp, false))
                        || ((f1 < CalculateUnit.Pressure(Param.MinPressureAQMode.Min, Settings.PressureUnitDisp, false))))
                        ShowMessageBox(StringRes.Get(Charheader), CalculateUnit.PressureUnitString[0], Param.MinPressureAQMode.Min, Param.MinPressureAQMode.Def,
                            Param.MinPressureAQMode.Max, CalculateUnit.PressureUnitString[(int)Settings.PressureUnitDisp],
                            CalculateUnit.Pressure(Param.MinPressureAQMode.Min, Settings.PressureUnitDisp, false),
                            CalculateUnit.Pressure(Param.MinPressureAQMode.Def, Settings.PressureUnitDisp, false),
                            CalculateUnit.Pressure(Param.MinPressureAQMode.Max, Settings.PressureUnitDisp, false));
                    else if (Param.MaxPressureAQMode.bReadable && (f1 > CalculateUnit.Pressure(Param.MaxPressureAQMode.Val[0], Settings.PressureUnitDisp, false)))
                        ShowMessageBox(StringRes.Get(Charheader), "",
                            float.NaN, float.NaN, float.NaN, CalculateUnit.PressureUnitString[(int)Settings.PressureUnitDisp],
                            CalculateUnit.Pressure(Param.MinPressureAQMode.Min, Settings.PressureUnitDisp, false), float.NaN,
                            CalculateUnit.Pressure(Param.MaxPressureAQMode.Val[0], Settings.PressureUnitDisp, false));
                    else
                    {
                        Param.MinPressureAQMode.ValSet[0] = CalculateUnit.Pressure(f1, Settings.PressureUnitDisp, 0, false);
                        FormMain.WriteCommand2Queue(Param.MinPressureAQMode.CmdNo);
                        bvalid = 1;
                    }
                    break;
                #endregion

                #region Max. P3 Druck AQ-Modus FV34
                // The maximum P3 pressure for AQ mode mirrors the minimum. It cross-checks against
                // the current AQ minimum.
                case FormTrigLevSettings.MaxPressureAQMode:
                    f1 = EnteredStringToFloat();

                    Charheader = Param.MaxPressureAQMode.Name;
                    if (float.IsNaN(f1) || (f1 > CalculateUnit.Pressure(Param.MaxPressureAQMode.Max, Settings.PressureUnitDisp, false))
                        || ((f1 < CalculateUnit.Pressure(Param.MaxPressureAQMode.Min, Settings.PressureUnitDisp, false))))
                        ShowMessageBox(StringRes.Get(Charheader), CalculateUnit.PressureUnitString[0], Param.MaxPressureAQMode.Min, Param.MaxPressureAQMode.Def,
                            Param.MaxPressureAQMode.Max, CalculateUnit.PressureUnitString[(int)Settings.PressureUnitDisp],
                            CalculateUnit.Pressure(Param.MaxPressureAQMode.Min, Settings.PressureUnitDisp, false),
                            CalculateUnit.Pressure(Param.MaxPressureAQMode.Def, Settings.PressureUnitDisp, false),
                            CalculateUnit.Pressure(Param.MaxPressureAQMode.Max, Settings.PressureUnitDisp, false));
                    else if (Param.MinPressureAQMode.bReadable && ((f1 < CalculateUnit.Pressure(Param.MinPressureAQMode.Val[0], Settings.PressureUnitDisp, false))))
                        ShowMessageBox(StringRes.Get(Charheader), "", float.NaN, float.NaN, float.NaN, CalculateUnit.PressureUnitString[(int)Settings.PressureUnitDisp],
                            CalculateUnit.Pressure(Param.MinPressureAQMode.Val[0], Settings.PressureUnitDisp, false), float.NaN,
                            CalculateUnit.Pressure(Param.MaxPressureAQMode.Max, Settings.PressureUnitDisp, false));
                    else
                    {
                        Param.MaxPressureAQMode.ValSet[0] = CalculateUnit.Pressure(f1, Settings.PressureUnitDisp, 0, false);
                        FormMain.WriteCommand2Queue(Param.MaxPressureAQMode.CmdNo);
                        bvalid = 1;
                    }
                    break;
                #endregion

                #region FVD1 Time Constant for the Ion Gauge inputs when the system is undervolted
                // The title depends on IsZenridor. It is either a fixed resource text or the
                // parameter's name with the mass A name appended.
                case FormTrigLevSettings.IZero3TimeConstant:
                    f1 = EnteredStringToFloat();

                    if (Param.IsZenridor) Charheader = StringRes.Get("EcoBoostVacTimeConstant");
                    else Charheader = StringRes.Get(Param.IZero3TimeConstant.Name) + " " + Param.GetMassNameFromIndex(Param.MassIndex.MASS_A);

                    // The time constant is checked unitless against its own limits, with "s" as
                    // the unit text.
                    if (float.IsNaN(f1) || (f1 > Param.IZero3TimeConstant.Max) || (f1 < Param.IZero3TimeConstant.Min))
                        ShowMessageBox(Charheader, "s", Param.IZero3TimeConstant.Min, Param.IZero3TimeConstant.Def,
                            Param.IZero3TimeConstant.Max, "", float.NaN, float.NaN, float.NaN);
                    else
                    {
                        // The value is stored in slot 0. This case adds no queue entry of its own.
                        Param.IZero3TimeConstant.ValSet[0] = f1;
                        bvalid = 1;
                    }
                    break;
                #endregion

                #region FVE8 FVE9 FVEA Anode Voltage Mass A, B, C
                // Anode voltages for masses A, B and C use the offset from AnodeVoltageMassA, so
                // the three members must be consecutive.
                case FormTrigLevSettings.AnodeVoltageMassA:
                case FormTrigLevSettings.AnodeVoltageMassB:
                case FormTrigLevSettings.AnodeVoltageMassC:
                    f1 = EnteredStringToFloat();
                    mode = (byte)(FormVersion - FormTrigLevSettings.AnodeVoltageMassA);

                    Charheader = StringRes.Get("AnodeVolt") + " " + Param.GetMassNameFromIndex((Param.MassIndex)mode);

                    // Each mass has its own parameter object, so the limits are picked by
                    // FormVersion. hilf carries that object's default for the message box.
                    if (FormVersion == FormTrigLevSettings.AnodeVoltageMassA) { min = Param.AnodeVoltageMassA.Min; hilf = Param.AnodeVoltageMassA.Def; max = Param.AnodeVoltageMassA.Max; }
                    else if (FormVersion == FormTrigLevSettings.AnodeVoltageMassB) { min = Param.AnodeVoltageMassB.Min; hilf = Param.AnodeVoltageMassB.Def; max = Param.AnodeVoltageMassB.Max; }
                    else { min = Param.AnodeVoltageMassC.Min; hilf = Param.AnodeVoltageMassC.Def; max = Param.AnodeVoltageMassC.Max; }

                    if (float.IsNaN(f1) || (f1 > max) || (f1 < min))
                        ShowMessageBox(Charheader, "V", min, hilf, max, "", float.NaN, float.NaN, float.NaN);
                    else
                    {
                        // At most one of these three tests matches, so only the selected mass's
                        // value is written.
                        if (FormVersion == FormTrigLevSettings.AnodeVoltageMassA) Param.AnodeVoltageMassA.ValSet[0] = f1;
                        if (FormVersion == FormTrigLevSettings.AnodeVoltageMassB) Param.AnodeVoltageMassB.ValSet[0] = f1;
                        if (FormVersion == FormTrigLevSettings.AnodeVoltageMassC) Param.AnodeVoltageMassC.ValSet[0] = f1;
                        bvalid = 1;
                    }
                    break;
                #endregion
            }
            // Every accepted case ends here with bvalid 1. A rejected entry, or an unknown
            // FormVersion, redraws the key image instead and leaves the dialog open.
            if (bvalid == 1)
            {
                // Setting DialogResult on a form shown modally closes it with that result. The Pin
                // case is excluded because it has already set OK or No itself.
                if (FormVersion != FormTrigLevSettings.Pin) DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else pictureBoxRight.Refresh();
        }
        #endregion
    }
}
