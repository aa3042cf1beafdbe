// Stand-in for the leak detector (the device on COM1): a plain device model.
// Run-up for a few seconds after the handset first connects, then measuring; Start/Stop, Zero,
// ClearError and the calibration and proof steps change the state; the leak rate moves around a
// set value; an error or a warning can be raised by a start option or by a file in the run folder,
// a pop-up message by a file; a written value that changes sets the value-changed flag.
// Values live in the parameter table (the program's own, see ParamTable.cs); this class only
// fills the live ones before a read and acts on writes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using CalMode = LDS3000RC.FormMain.CalibrationMode;
using Reason = LDS3000RC.Param.ValueChangedReasonValues;

namespace DeviceStandIn
{
    public enum DeviceState { RunUp, Measure, Standby, Calibration }

    public class DeviceModel
    {
        // status word
        public const ushort ST_RUNUP = 0, ST_MEASURE_VAC = 1, ST_STANDBY_VAC = 3, ST_CAL_VAC = 5;
        public const ushort BIT_ZERO = 0x0010, BIT_WARNING_PRESENT = 0x0020, BIT_VALUE_CHANGED = 0x0800;
        public const ushort BIT_WARNING = 0x2000, BIT_ERROR = 0x4000, BIT_SYNTAX = 0x8000;

        public ParamTable Table;
        public string RunFolder = ".";
        public double RunUpSeconds = 40;
        public double LeakrateSet = 1e-9;
        public Func<double> Clock;             // seconds; replaceable for tests
        public TextWriter Log = Console.Out;

        public DeviceState State = DeviceState.RunUp;
        public bool Zero;
        public double ZeroOffset;
        public int ErrorNo;                    // 0 = none
        public int WarningNo;
        public string ErrorText = "", WarningText = "";
        public Dictionary<int, string> ErrorTexts = new Dictionary<int, string>();
        public bool ValueChanged;
        public string PopupText = "";         // text of the pop-up message (575)
        public bool PopupPending;              // a pop-up waits (574); PopupMessageClear (576) clears it

        // calibration and proof (StateCalibration 260), by the start value of CMD0004
        // (FormMain.CalibrationMode): internal 1..6, external 11,13..16, internal proof 45..49,
        // external proof 41..44; the other modes run as the external calibration
        public int CalStep;
        double calStepStart;
        bool calExternal, proof;
        int[] calSteps;
        static readonly int[] CalStepsInt = { 1, 2, 3, 4, 5, 6 };
        static readonly int[] CalStepsExt = { 11, 13, 14, 15, 16 };
        static readonly int[] ProofStepsInt = { 45, 46, 47, 48, 49 };
        static readonly int[] ProofStepsExt = { 41, 42, 43, 44 };
        int calIndex;
        const double CalStepSeconds = 2.0;
        DeviceState stateBeforeCal;
        double proofTestLeak;                  // the test leak as measured in a proof's MEAS_TL step

        double firstContact = -1;
        double clockOffset;                    // DateTime (450) writes
        Random rnd = new Random(1);
        double lastFilePoll = -10;
        Dictionary<string, string> fileStamps = new Dictionary<string, string>();

        // error and CAL histories: rings as the program reads them (FormHistory.cs), the newest in
        // the slot LastEntry (277, 274) gives, the older ones before it; empty slots null
        public string[] ErrHistory = new string[16];             // 63-char records without index
        public string[] CalHistory = new string[10];             // 87-char records without index
        public int ErrLast = 15, CalLast = 9;                    // the first record goes to slot 0
        // TMP and maintenance histories, slot 0 = newest
        public List<string> TmpHistory = new List<string>();     // 6-char texts
        public List<string> MaintHistory = new List<string>();   // 26 chars: date(8) ' ' text(17)

        public DeviceModel(ParamTable table)
        {
            Table = table;
            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
            Clock = delegate { return sw.Elapsed.TotalSeconds; };
            SetInitialValues();
            DateTime now = DateTime.Now;
            CalLast = AddToRing(CalHistory, CalLast, CalRecord(now.AddDays(-30), 1.0, 5.0e-8, false));
            TmpHistory.Add("Wrn 61");
            MaintHistory.Add(now.AddDays(-60).ToString("dd.MM.yy", CultureInfo.InvariantCulture) + " " + "Filter changed".PadRight(17));
        }

        // ---------------- initial values ----------------
        public void SetInitialValues()
        {
            Set(300, 1, 45);              // DeviceID: LDS3000
            Set(401, 0);                  // OperationMode
            Set(2594, 2);                 // CompatibilityMode
            Set(310, 9, 9, 0);            // SWVersionMSB, release build
            Set(311, 0, 0, 0);            // SWVersionSnifferProbe
            Set(318, 1, 2, 0);            // SWVersionBootLoader
            Set(157, 42);                 // SwitchOnCounter, constant
            Set(1564, 0);                 // ValueChangedReason
            Set(396, 0, 0);               // DisplayUnit
            Set(506, 4);                  // Mass: helium
            Set(501, 1000);               // TMPSetFrequency
            Set(140, 1234); Set(141, 1234); Set(142, 1250);
            Set(226, 1e-12, 1e-1);        // LeakrateLimitsVAC
            Set(227, 1e-8, 1e-1);         // LeakrateLimitsSNIF
            Set(385, 1e-8, 1e-7, 1e-6, 1e-5);   // TriggerMBARLS
            Set(390, 5e-8, 5e-8, 5e-8);   // TLexternVAC
            Set(392, 5e-6, 5e-6, 5e-6);   // TLexternSNIF
            Set(394, 2e-8);               // TLintern
            Set(416, 100, 100, 100);      // GasPercentage
            Set(1763, 1000);              // ChamberVolume, cm³
            Set(469, 1, 1, 1);
            Set(470, 2, 3, 4);            // MolarMassEquivalenceGas: the measuring gases' own (masses 2, 3, 4)
            Set(519, 1, 1, 1); Set(520, 1, 1, 1); Set(521, 1, 1, 1);
            Set(522, 1, 1, 1); Set(523, 1, 1, 1);
            Set(420, 5);                  // SpeakerVolume
            Set(493, 2);                  // StatusIZERO30: idle
            Set(436, 1.0);                // EmissionSetCurrent
            Set(165, 35.0); Set(166, 38.0); Set(200, 24.1); Set(218, 5.0);
            Set(1760, 0);                 // AccumulationStatus: no licence key
            SetText(301, "LDS3000");
            SetText(315, "1.40");
            SetText(316, "2.00");
            SetText(317, "TMP stand-in");
            SetText(355, "TMP-0001");
            SetText(356, "TMPE-0001");
            SetText(404, "");
            SetText(405, "TMPC-0001");
            SetText(406, "LDS-000001");
            SetText(407, "MSB-000001");
            SetText(408, "IO-000001");
            Set(129, LeakrateSet);
            Set(131, 1000.0);
            Set(133, 1000.0);
        }

        public void Set(int cmd, params double[] v)
        {
            ParamEntry e = Table.Get(cmd);
            if (e == null) return;
            for (int i = 0; i < v.Length && i < e.Count; i++) e.SetNumber(i, v[i]);
        }

        public double GetNum(int cmd, int index)
        {
            ParamEntry e = Table.Get(cmd);
            if (e == null || e.Value == null || index >= e.Count) return 0;
            return e.GetNumber(index);
        }

        public void SetText(int cmd, string s)
        {
            ParamEntry e = Table.Get(cmd);
            if (e != null && e.Kind == ParamKind.Char) e.SetText(s);
        }

        // ---------------- time ----------------
        double Now { get { return Clock(); } }

        /// <summary>Called for every request; the run-up starts with the first one.</summary>
        public void Tick()
        {
            double t = Now;
            if (firstContact < 0)
            {
                firstContact = t;
                Say("handset connected; run-up for " + RunUpSeconds + " s");
            }
            if (State == DeviceState.RunUp && t - firstContact >= RunUpSeconds)
            {
                State = DeviceState.Measure;
                Say("run-up finished: measuring");
            }
            if (State == DeviceState.Calibration) StepCalibration(t);
            if (t - lastFilePoll >= 0.5) PollFiles();
        }

        public ushort StatusWord()
        {
            ushort s;
            switch (State)
            {
                case DeviceState.Measure: s = ST_MEASURE_VAC; break;
                case DeviceState.Standby: s = ST_STANDBY_VAC; break;
                case DeviceState.Calibration: s = ST_CAL_VAC; break;
                default: s = ST_RUNUP; break;
            }
            if (State != DeviceState.RunUp && GetNum(401, 0) == 1) s++;     // OperationMode sniffer: 2, 4, 6
            if (Zero) s |= BIT_ZERO;
            if (WarningNo != 0) s |= (ushort)(BIT_WARNING | BIT_WARNING_PRESENT);
            if (ErrorNo != 0) s |= BIT_ERROR;
            if (ValueChanged) s |= BIT_VALUE_CHANGED;
            return s;
        }

        double RunUpFraction()
        {
            if (State != DeviceState.RunUp) return 1.0;
            if (firstContact < 0 || RunUpSeconds <= 0) return 0.0;
            return Math.Min(1.0, (Now - firstContact) / RunUpSeconds);
        }

        /// <summary>The raw leak rate: around the set value while measuring or calibrating.</summary>
        public double RawLeakrate()
        {
            double t = Now;
            double wobble = 1.0 + 0.15 * Math.Sin(t / 4.0) + 0.05 * (rnd.NextDouble() - 0.5);
            switch (State)
            {
                case DeviceState.RunUp: return 1e-4 * Math.Pow(1e-3, RunUpFraction());
                case DeviceState.Standby: return 2e-12 * wobble;
                case DeviceState.Calibration:       // the MEAS_TL steps measure the test leak
                    return (CalStep == 4 || CalStep == 14 || CalStep == 42 || CalStep == 47) ? TestLeak() * wobble : LeakrateSet * wobble;
                default: return LeakrateSet * wobble;
            }
        }

        /// <summary>The test leak's value: TLexternVAC (390) in an external calibration or proof, else TLintern (394).</summary>
        double TestLeak()
        {
            return calExternal ? GetNumOr(390, 5e-8) : GetNumOr(394, 2e-8);
        }

        double GetNumOr(int cmd, double dflt)
        {
            double v = GetNum(cmd, 0);
            return v > 0 ? v : dflt;
        }

        public double Leakrate()
        {
            double raw = RawLeakrate();
            if (Zero && State == DeviceState.Measure)
            {
                double v = raw - ZeroOffset;
                double floor = 1e-12 * (1.0 + 0.3 * rnd.NextDouble());
                return v > floor ? v : floor;
            }
            return raw;
        }

        /// <summary>Fills the live values of a parameter just before it is read.</summary>
        public void Refresh(ParamEntry e)
        {
            double f = RunUpFraction();
            switch (e.CmdNo)
            {
                case 129: e.SetNumber(0, Leakrate()); break;
                case 1758: e.SetNumber(0, Leakrate()); break;
                case 131: e.SetNumber(0, 1000.0 * Math.Pow(1e-6, f) * (1 + 0.02 * rnd.NextDouble())); break;
                case 133: e.SetNumber(0, 1000.0 * Math.Pow(1e-3, f) * (1 + 0.02 * rnd.NextDouble())); break;
                case 138: e.SetNumber(0, Math.Round(GetNum(501, 0) * f)); break;
                case 139: e.SetNumber(0, 20.0 + 40.0 * (1 - f)); break;
                case 147: e.SetNumber(0, Math.Floor(Now / 60.0)); break;
                case 264: e.SetNumber(0, f >= 0.6 ? 1 : 0); break;
                case 260: e.SetNumber(0, State == DeviceState.Calibration ? CalStep : 0); break;
                case 6: e.SetNumber(0, Zero ? 1 : 0); break;
                case 290: e.SetNumber(0, ErrorNo != 0 ? ErrorNo : WarningNo); break;
                case 289: e.SetNumber(0, (ErrorNo != 0 || WarningNo != 0) ? 1.23 : 0); break;
                case 296:
                    for (int i = 0; i < e.Count; i++) e.SetNumber(i, 0);
                    int k = 0;
                    if (ErrorNo != 0) e.SetNumber(k++, ErrorNo);
                    if (WarningNo != 0) e.SetNumber(k++, WarningNo);
                    break;
                case 297: e.SetNumber(0, WarningNo != 0 ? 1 : 0); break;
                case 274: e.SetNumber(0, CalLast); break;
                case 277: e.SetNumber(0, ErrLast); break;
                case 574: e.SetNumber(0, PopupPending ? 1 : 0); break;
                case 399:   // DisplayLimitActSelUnit: LeakrateLimitsVAC in the vacuum display unit (396)
                    int unit = (int)GetNum(396, 0);
                    double uf = unit >= 0 && unit < VacUnitFactor.Length ? VacUnitFactor[unit] : 1.0;
                    e.SetNumber(0, GetNum(226, 0) * uf); e.SetNumber(1, GetNum(226, 1) * uf);
                    break;
                case 1565: e.SetNumber(0, ValueChanged ? 1 : 0); break;
                case 450:
                    DateTime d = DateTime.Now.AddSeconds(clockOffset);
                    e.SetNumber(0, d.Year - 2000); e.SetNumber(1, d.Month); e.SetNumber(2, d.Day);
                    e.SetNumber(3, d.Hour); e.SetNumber(4, d.Minute); e.SetNumber(5, d.Second);
                    break;
                case 1400:   // GroupMeasure: float leak rate, UInt16 status
                    byte[] lr = BitConverter.GetBytes((float)Leakrate());
                    if (BitConverter.IsLittleEndian) Array.Reverse(lr);
                    ushort st = StatusWord();
                    byte[] g = { lr[0], lr[1], lr[2], lr[3], (byte)(st >> 8), (byte)st };
                    for (int i = 0; i < e.Count && i < g.Length; i++) e.Value[i] = g[i];
                    break;
            }
        }

        // 1 mbar·l/s in the leak-rate unit codes 0..8 (mbar·l/s, Pa·m³/s, atm·cc/s, Torr·l/s, ppm, g/a, oz/yr, sccm, sft³/yr; the sniffer-only units are not used in vacuum)
        static readonly double[] VacUnitFactor = { 1.0, 0.1, 0.986923, 0.750062, 1.0, 1.0, 1.0, 59.2154, 1099.9 };

        // ---------------- writes ----------------
        /// <summary>
        /// Called after a write has been stored. Returns false to refuse it (the stored value is
        /// put back by the caller).
        /// </summary>
        public bool OnWrite(ParamEntry e)
        {
            switch (e.CmdNo)
            {
                case 1:  // Start
                    if (State == DeviceState.Standby) { State = DeviceState.Measure; Say("Start: measuring"); }
                    else Say("Start ignored in " + State);
                    break;
                case 2:  // Stop
                    if (State == DeviceState.Measure || State == DeviceState.Calibration)
                    {
                        State = DeviceState.Standby; CalStep = 0; Say("Stop: standby");
                    }
                    else Say("Stop ignored in " + State);
                    break;
                case 4:  // StartCalibration: the value is the mode, FormMain.CalibrationMode
                    if (State == DeviceState.Measure || State == DeviceState.Standby)
                    {
                        CalMode mode = (CalMode)(int)GetNum(4, 0);
                        proof = mode == CalMode.ProofInt || mode == CalMode.ProofExt;
                        calExternal = mode != CalMode.Internal && mode != CalMode.ProofInt;
                        calSteps = proof ? (calExternal ? ProofStepsExt : ProofStepsInt) : (calExternal ? CalStepsExt : CalStepsInt);
                        calIndex = 0;
                        CalStep = calSteps[0];
                        calStepStart = Now;
                        stateBeforeCal = State;
                        State = DeviceState.Calibration;
                        Say((proof ? "proof" : "calibration") + " started (" + (calExternal ? "external" : "internal") + ")");
                    }
                    else Say("StartCalibration ignored in " + State);
                    break;
                case 11: // CALAck: 0 (the X key) aborts, otherwise it advances a step that waits for the operator
                    if (State != DeviceState.Calibration) break;
                    if (GetNum(11, 0) == 0)
                    {
                        Say("CAL aborted at step " + CalStep + ": back to " + stateBeforeCal);
                        State = stateBeforeCal;
                        CalStep = 0;
                    }
                    else { Say("CAL acknowledged at step " + CalStep); NextCalStep(Now); }
                    break;
                case 5:  // ClearError
                    if (ErrorNo != 0 || WarningNo != 0) Say("ClearError: error " + ErrorNo + ", warning " + WarningNo + " cleared");
                    ErrorNo = 0; WarningNo = 0;
                    break;
                case 6:  // ZeroOnOff
                    bool on = GetNum(6, 0) != 0;
                    if (on && !Zero && State != DeviceState.Measure)
                    {
                        Say("Zero ignored in " + State);
                        Set(6, 0);
                        break;
                    }
                    if (on && !Zero) { ZeroOffset = RawLeakrate() * 0.995; Say("Zero on (offset " + ZeroOffset.ToString("0.00E+00", CultureInfo.InvariantCulture) + ")"); }
                    if (!on && Zero) { ZeroOffset = 0; Say("Zero off"); }
                    Zero = on;
                    break;
                case 450:
                    double[] v = new double[6];
                    for (int i = 0; i < 6; i++) v[i] = GetNum(450, i);
                    try
                    {
                        DateTime set = new DateTime(2000 + (int)v[0], (int)v[1], (int)v[2], (int)v[3], (int)v[4], (int)v[5]);
                        clockOffset = (set - DateTime.Now).TotalSeconds;
                    }
                    catch (ArgumentException) { }
                    break;
                case 1565:   // the handset has read the changed values: flag and reasons cleared
                    if (GetNum(1565, 0) == 0) { ValueChanged = false; Set(1564, 0); }
                    break;
                case 576: PopupPending = false; break;
                case 1161:
                    Say("ParameterReset: initial values");
                    SetInitialValues();
                    break;
                case 2661:
                    MaintHistory.Insert(0, DateTime.Now.ToString("dd.MM.yy", CultureInfo.InvariantCulture) + " " + ("item:" + ((int)GetNum(2661, 0)).ToString("00")).PadRight(17));
                    Trim(MaintHistory, 10);
                    break;
                case 1755: // AccumulationPIN: no key is accepted
                    Say("accumulation licence key refused");
                    Set(1760, 0);
                    return false;
            }
            WriteStateFile();
            return true;
        }

        void StepCalibration(double t)
        {
            // the external wait-for-zero steps (15, proof 43) wait for the operator's CALAck
            if (CalStep == 15 || CalStep == 43) return;
            if (t - calStepStart >= CalStepSeconds) NextCalStep(t);
        }

        void NextCalStep(double t)
        {
            if (CalStep == 42 || CalStep == 47) proofTestLeak = RawLeakrate();
            calIndex++;
            calStepStart = t;
            if (calIndex < calSteps.Length)
                CalStep = calSteps[calIndex];
            else if (proof)
            {
                // the proof result: the test leak less the background of the zero step; the CAL
                // factor stays
                double result = proofTestLeak - RawLeakrate();
                Set(120, result);
                CalStep = 0;
                State = DeviceState.Measure;
                Say("proof finished, result " + result.ToString("0.00E+00", CultureInfo.InvariantCulture));
            }
            else
            {
                double factor = 0.9 + 0.2 * rnd.NextDouble();
                CalLast = AddToRing(CalHistory, CalLast, CalRecord(DateTime.Now, factor, TestLeak(), calExternal));
                Set(520, factor, factor, factor);
                ParamEntry r = Table.Get(1740);
                if (r != null) { r.SetNumber(0, factor); r.SetNumber(1, GetNumOr(394, 2e-8)); }
                CalStep = 0;
                State = DeviceState.Measure;
                Say("calibration finished, factor " + factor.ToString("0.000", CultureInfo.InvariantCulture));
            }
            WriteStateFile();
        }

        // ---------------- value changes (FormMain.DeviceEvents.cs) ----------------
        // reasons of CMD1564 of the values the handset reads again on the value-changed flag
        static readonly Dictionary<int, Reason> Reasons = new Dictionary<int, Reason>
        {
            { 506, Reason.ValueChanged_Mass }, { 401, Reason.ValueChanged_OperationMode },
            { 396, Reason.ValueChanged_LeakRateUnitDisplay }, { 397, Reason.ValueChanged_DisplayLimit },
            { 398, Reason.ValueChanged_Language }, { 229, Reason.ValueChanged_FlowXL },
            { 416, Reason.ValueChanged_GasPercent }, { 469, Reason.ValueChanged_EquiGasFactor },
            { 470, Reason.ValueChanged_EquiGasMolmass }, { 380, Reason.ValueChanged_SearchActive },
        };

        /// <summary>A write changed the value of cmd: a value with a reason raises the value-changed flag.</summary>
        public void ValueWritten(int cmd)
        {
            Reason reason;
            if (Reasons.TryGetValue(cmd, out reason)) RaiseValueChanged(reason);
        }

        /// <summary>Sets the value-changed flag (status bit, 1565) and the reason bit in 1564; the handset clears them by writing 1565 := 0.</summary>
        void RaiseValueChanged(Reason reason)
        {
            Set(1564, (uint)GetNum(1564, 0) | (1u << (int)reason));
            ValueChanged = true;
        }

        // ---------------- errors and warnings ----------------
        public void RaiseError(int no, string text)
        {
            Raise("ERR", "error", no, text, ref ErrorNo, ref ErrorText);
        }

        public void RaiseWarning(int no, string text)
        {
            Raise("WRN", "warning", no, text, ref WarningNo, ref WarningText);
        }

        /// <summary>Sets number and text (default "Stand-in error/warning no"), enters it in the error history, reports it.</summary>
        void Raise(string type, string kind, int no, string text, ref int number, ref string shownText)
        {
            number = no;
            shownText = string.IsNullOrEmpty(text) ? "Stand-in " + kind + " " + no : text;
            ErrorTexts[no] = shownText;
            AddErrHistory(type, no);
            Say(kind + " " + no + " raised: " + shownText);      // Say writes the state file
        }

        /// <summary>ErrText (294) data: "ERR"/"WRN", 3 digits, a blank, the text.</summary>
        public string ErrTextFor(int no)
        {
            string type = (no == WarningNo && no != ErrorNo) ? "WRN" : "ERR";
            string text;
            if (!ErrorTexts.TryGetValue(no, out text)) text = no == 0 ? "No error" : "Error " + no;
            return type + (no % 1000).ToString("000") + " " + text;
        }

        void AddErrHistory(string type, int no)
        {
            DateTime d = DateTime.Now.AddSeconds(clockOffset);
            char[] r = new string(' ', 61).ToCharArray();   // chars 2..62 of the 63-char record
            Put(r, 3 - 2, type + (no % 1000).ToString("000"));
            Put(r, 10 - 2, "1.23E+00");
            Put(r, 21 - 2, d.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture));
            Put(r, 32 - 2, d.ToString("HH:mm:ss", CultureInfo.InvariantCulture));
            Put(r, 50 - 2, ((int)GetNum(157, 0) % 1000).ToString("000"));
            Put(r, 60 - 2, ((int)(Now / 3600) % 1000).ToString("000"));
            ErrLast = AddToRing(ErrHistory, ErrLast, new string(r));
        }

        /// <summary>Puts the record in the slot after last and returns that slot, the new last entry.</summary>
        static int AddToRing(string[] ring, int last, string record)
        {
            last = (last + 1) % ring.Length;
            ring[last] = record;
            return last;
        }

        static void Put(char[] r, int pos, string s)
        {
            for (int i = 0; i < s.Length && pos + i < r.Length; i++) r[pos + i] = s[i];
        }

        static void Trim(List<string> l, int n)
        {
            while (l.Count > n) l.RemoveAt(l.Count - 1);
        }

        // ---------------- history records (Param.ParameterTypes.cs) ----------------
        /// <summary>CAL record, 87 chars; the index (chars 0-1) is put in when it is read.</summary>
        string CalRecord(DateTime d, double factor, double leak, bool external)
        {
            char[] r = new string(' ', 87).ToCharArray();
            Put(r, 8, factor.ToString("0.00E+00", CultureInfo.InvariantCulture));
            Put(r, 23, leak.ToString("0.00E+00", CultureInfo.InvariantCulture));
            Put(r, 38, "150");
            Put(r, 42, ((int)GetNum(506, 0)).ToString().PadLeft(2));
            Put(r, 45, external ? "EXT " : "INT ");
            Put(r, 50, d.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture));
            Put(r, 61, d.ToString("HH:mm:ss", CultureInfo.InvariantCulture));
            Put(r, 75, "1");
            Put(r, 84, "OK ");
            return new string(r);
        }

        public string HistoryRecord(ParamKind kind, int idx)
        {
            switch (kind)
            {
                case ParamKind.ErrHistory:     // 63 chars, slot "00".."15"; empty: number "000000"
                    if (idx < ErrHistory.Length && ErrHistory[idx] != null) return idx.ToString("00") + ErrHistory[idx];
                    return (idx.ToString("00") + " 000000").PadRight(63);
                case ParamKind.CalHistory:     // 87 chars, slot "00".."09"
                    string c = idx < CalHistory.Length && CalHistory[idx] != null ? CalHistory[idx] : new string(' ', 87);
                    return idx.ToString("00") + c.Substring(2);
                case ParamKind.TmpHistory:     // 9 chars, slot 1-based "01".."10"; empty: NULs = no entry
                    int slot = idx - 1;
                    if (slot >= 0 && slot < TmpHistory.Count) return idx.ToString("00") + " " + TmpHistory[slot].PadRight(6).Substring(0, 6);
                    return idx.ToString("00") + " " + new string('\0', 6);
                case ParamKind.MaintenanceHistory:  // 28 chars, slot one digit
                    string m = idx < MaintHistory.Count ? MaintHistory[idx] : "--.--.-- " + new string(' ', 17);
                    return (idx % 10).ToString() + " " + m.PadRight(26).Substring(0, 26);
            }
            return "";
        }

        // ---------------- files watched in the run folder ----------------
        /// <summary>
        /// device-error / device-warning: "number [text]" raises it when the file appears or
        /// changes; device-leakrate: a number sets the leak rate the device moves around;
        /// device-popup: a text raises a pop-up message (574, 575) with its value-changed reason.
        /// </summary>
        public void PollFiles()
        {
            lastFilePoll = Now;
            string s;
            if (Changed("device-error", out s))
            {
                int no; string text;
                if (ParseNumberText(s, out no, out text) && no > 0) RaiseError(no, text);
            }
            if (Changed("device-warning", out s))
            {
                int no; string text;
                if (ParseNumberText(s, out no, out text) && no > 0) RaiseWarning(no, text);
            }
            if (Changed("device-leakrate", out s))
            {
                double v;
                if (double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v) && v > 0)
                {
                    LeakrateSet = v;
                    Say("leak rate set to " + v.ToString("0.00E+00", CultureInfo.InvariantCulture));
                }
            }
            if (Changed("device-popup", out s) && s.Trim().Length > 0)
            {
                PopupText = s.Trim();
                PopupPending = true;
                RaiseValueChanged(Reason.ValueChanged_PopupMessage);
                Say("pop-up message: " + PopupText);
            }
        }

        bool Changed(string name, out string content)
        {
            content = null;
            string path = Path.Combine(RunFolder, name);
            string stamp = "";
            try
            {
                if (File.Exists(path))
                {
                    content = File.ReadAllText(path);
                    stamp = File.GetLastWriteTimeUtc(path).Ticks + ":" + content;
                }
            }
            catch (IOException) { return false; }
            string old;
            fileStamps.TryGetValue(name, out old);
            fileStamps[name] = stamp;
            return content != null && stamp != (old ?? "");
        }

        public static bool ParseNumberText(string s, out int no, out string text)
        {
            no = 0; text = "";
            if (s == null) return false;
            s = s.Trim();
            int i = 0;
            while (i < s.Length && char.IsDigit(s[i])) i++;
            if (i == 0) return false;
            no = int.Parse(s.Substring(0, i), CultureInfo.InvariantCulture);
            text = s.Substring(i).Trim();
            return true;
        }

        // ---------------- reporting ----------------
        public string Describe()
        {
            return "state=" + State + " status=0x" + StatusWord().ToString("X4") + " zero=" + (Zero ? 1 : 0)
                + " error=" + ErrorNo + " warning=" + WarningNo + " calstep=" + CalStep
                + " leakrate_set=" + LeakrateSet.ToString("0.00E+00", CultureInfo.InvariantCulture);
        }

        public void WriteStateFile()
        {
            try { File.WriteAllText(Path.Combine(RunFolder, "device-state"), Describe() + "\n"); }
            catch (Exception) { }
        }

        void Say(string s)
        {
            if (Log != null) Log.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture) + " device: " + s);
            WriteStateFile();
        }
    }
}
