// Stand-in for the leak detector (the device on COM1): its parameter table.
// The table is the program's own: every static Param.Parameter object of class Param
// (Param.aParameter and the static fields), read by reflection. From each object it takes the
// command number, the class (-> type code), ElementCnt, AccessRW and Min/Max/Def where the
// program defines them (Min < Max). Values are kept here in wire form (big-endian bytes).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using LDS3000RC;

namespace DeviceStandIn
{
    public enum ParamKind
    {
        NoData,
        Numeric,
        GroupMeasure,
        Char,
        ErrText,
        ErrHistory,
        CalHistory,
        TmpHistory,
        MaintenanceHistory,
        Text
    }

    /// <summary>
    /// One command number of the device: what READ_INFO reports and the value kept in memory.
    /// </summary>
    public class ParamEntry
    {
        public int CmdNo;
        public string FieldName;
        public string ClassName;
        public ParamKind Kind;
        public byte TypeCode;        // READ_INFO [6]
        public byte Count;           // READ_INFO [7]
        public byte Access;          // READ_INFO [8]: bit0 readable, bit1 writable
        public int ElemSize;         // bytes per element on the wire (Numeric)
        public bool IsFloat;
        public bool IsSigned;
        public byte[] Value;         // Numeric: Count*ElemSize bytes, big-endian
        public string Text = "";     // Char: padded to Count
        public byte[] Min;
        public byte[] Max;
        public byte[] Def;

        public bool Readable { get { return (Access & 1) != 0; } }
        public bool Writable { get { return (Access & 2) != 0; } }

        // ---- element access, values as double ----
        public double GetNumber(int index)
        {
            return ParamTable.Decode(this, Value, index * ElemSize);
        }

        public void SetNumber(int index, double v)
        {
            if (Kind != ParamKind.Numeric && Kind != ParamKind.GroupMeasure) return;
            if (index < 0 || index >= Count) return;
            byte[] b = ParamTable.Encode(this, v);
            Array.Copy(b, 0, Value, index * ElemSize, ElemSize);
        }

        public void SetText(string s)
        {
            if (s == null) s = "";
            if (s.Length > Count) s = s.Substring(0, Count);
            Text = s.PadRight(Count, ' ');
        }

        public override string ToString()
        {
            return CmdNo + " " + FieldName + " (" + ClassName + ", type 0x" + TypeCode.ToString("X2") + ", n " + Count + ", access " + Access + ")";
        }
    }

    public class ParamTable
    {
        /// <summary>Char counts above ~93 overrun the program's TxArray; use about 32.</summary>
        public const int CharCount = 32;

        public Dictionary<int, ParamEntry> Entries = new Dictionary<int, ParamEntry>();
        public List<string> Notes = new List<string>();

        public ParamEntry Get(int cmdNo)
        {
            ParamEntry e;
            Entries.TryGetValue(cmdNo, out e);
            return e;
        }

        /// <summary>
        /// Reads every static Param.Parameter object of the program (Param.aParameter and all
        /// static fields of a Param.Parameter type). Where two objects share a command number
        /// (390/392 Float x1 and x3, 433-435 UInt16 and Float) one is picked: the larger element
        /// count, then Float.
        /// </summary>
        public static ParamTable FromProgram()
        {
            ParamTable table = new ParamTable();
            List<KeyValuePair<string, Param.Parameter>> objects = new List<KeyValuePair<string, Param.Parameter>>();
            HashSet<Param.Parameter> seen = new HashSet<Param.Parameter>();

            FieldInfo[] fields = typeof(Param).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            foreach (FieldInfo f in fields)
            {
                if (typeof(Param.Parameter).IsAssignableFrom(f.FieldType))
                {
                    Param.Parameter p = f.GetValue(null) as Param.Parameter;
                    if (p != null && seen.Add(p))
                        objects.Add(new KeyValuePair<string, Param.Parameter>(f.Name, p));
                }
            }
            if (Param.aParameter != null)
            {
                foreach (Param.Parameter p in Param.aParameter)
                {
                    if (p != null && seen.Add(p))
                        objects.Add(new KeyValuePair<string, Param.Parameter>("aParameter[" + p.CmdNo + "]", p));
                }
            }

            foreach (KeyValuePair<string, Param.Parameter> kv in objects)
            {
                ParamEntry e = FromParameter(kv.Key, kv.Value);
                ParamEntry old;
                if (table.Entries.TryGetValue(e.CmdNo, out old))
                {
                    // The stand-in is not an Arnova, whose anode voltages are floats: on equal counts the integer wins.
                    bool takeNew = (e.Count > old.Count) || (e.Count == old.Count && !e.IsFloat && old.IsFloat);
                    table.Notes.Add("command " + e.CmdNo + " shared by " + old.FieldName + " and " + e.FieldName + ": answering as " + (takeNew ? e.FieldName : old.FieldName));
                    if (!takeNew) continue;
                }
                table.Entries[e.CmdNo] = e;
            }
            return table;
        }

        public static ParamEntry FromParameter(string fieldName, Param.Parameter p)
        {
            ParamEntry e = new ParamEntry();
            e.CmdNo = Convert.ToInt32(p.CmdNo);   // CMDnnnn_X = nnnn is the wire number
            e.FieldName = fieldName;
            e.ClassName = p.GetType().Name;
            e.Access = (byte)((int)p.AccessRW & 3);
            e.Count = p.ElementCnt;
            e.TypeCode = (byte)((int)p.DataType & 0xFF);
            e.Kind = ParamKind.Numeric;

            // class -> kind and element size; the type code is the low byte of Param.DataTypes
            if (p is Param.ParamUInt8) { Numeric(e, 1, false, false); }
            else if (p is Param.ParamSInt8) { Numeric(e, 1, false, true); }
            else if (p is Param.ParamUInt16) { Numeric(e, 2, false, false); }
            else if (p is Param.ParamSInt16) { Numeric(e, 2, false, true); }
            else if (p is Param.ParamUInt32) { Numeric(e, 4, false, false); }
            else if (p is Param.ParamSInt32) { Numeric(e, 4, false, true); }
            else if (p is Param.ParamFloat) { Numeric(e, 4, true, true); }
            else if (p is Param.ParamGroupMeasureUInt8) { Numeric(e, 1, false, false); e.Kind = ParamKind.GroupMeasure; }
            else if (p is Param.ParamChar)
            {
                e.Kind = ParamKind.Char;
                e.Count = (byte)Math.Min((int)p.ElementCnt, CharCount);
                e.ElemSize = 1;
            }
            else if (p is Param.ParamErrText) { e.Kind = ParamKind.ErrText; }
            else if (p is Param.ParamErrHistory) { e.Kind = ParamKind.ErrHistory; }
            else if (p is Param.ParamCALHistory) { e.Kind = ParamKind.CalHistory; }
            else if (p is Param.ParamTMPHistory) { e.Kind = ParamKind.TmpHistory; }
            else if (p is Param.ParamMaintenanceHistory) { e.Kind = ParamKind.MaintenanceHistory; }
            else if (p is Param.ParamText) { e.Kind = ParamKind.Text; }
            else if (p.GetType() == typeof(Param.Parameter)) { e.Kind = ParamKind.NoData; }

            if (e.Kind == ParamKind.Numeric || e.Kind == ParamKind.GroupMeasure)
            {
                e.Value = new byte[e.Count * e.ElemSize];
                TakeLimits(e, p);
            }
            else if (e.Kind == ParamKind.Char)
            {
                e.SetText("");
                // Min/Max are chars; the program's own are ' '..' ', which would show every other
                // character as '-', so printable ASCII is reported unless the program defines more.
                char min = ' ', max = '~', def = ' ';
                Param.ParamChar c = (Param.ParamChar)p;
                if (c.Min < c.Max) { min = c.Min; max = c.Max; }
                if (c.Def > ' ') def = c.Def;
                e.Min = new byte[] { (byte)min };
                e.Max = new byte[] { (byte)max };
                e.Def = new byte[] { (byte)def };
            }
            else
            {
                e.Min = new byte[] { (byte)' ' };
                e.Max = new byte[] { (byte)'~' };
                e.Def = new byte[] { (byte)' ' };
            }
            return e;
        }

        static void Numeric(ParamEntry e, int size, bool isFloat, bool signed)
        {
            e.ElemSize = size;
            e.IsFloat = isFloat;
            e.IsSigned = signed;
        }

        /// <summary>
        /// Min/Max/Def from the program's object where it defines them (Min &lt; Max); otherwise
        /// the range of the type (floats: +-1e9) and the default 0.
        /// </summary>
        static void TakeLimits(ParamEntry e, Param.Parameter p)
        {
            double min, max, def;
            TypeRange(e, out min, out max);
            def = 0;
            FieldInfo fMin = p.GetType().GetField("Min");
            FieldInfo fMax = p.GetType().GetField("Max");
            FieldInfo fDef = p.GetType().GetField("Def");
            if (fMin != null && fMax != null)
            {
                double pmin = Convert.ToDouble(fMin.GetValue(p));
                double pmax = Convert.ToDouble(fMax.GetValue(p));
                if (pmin < pmax) { min = pmin; max = pmax; }
            }
            if (fDef != null)
            {
                double pdef = Convert.ToDouble(fDef.GetValue(p));
                if (pdef != 0) def = pdef;
            }
            e.Min = Encode(e, min);
            e.Max = Encode(e, max);
            e.Def = Encode(e, def);
        }

        public static void TypeRange(ParamEntry e, out double min, out double max)
        {
            if (e.IsFloat) { min = -1e9; max = 1e9; return; }
            switch (e.ElemSize)
            {
                case 1: min = e.IsSigned ? (double)sbyte.MinValue : 0; max = e.IsSigned ? (double)sbyte.MaxValue : byte.MaxValue; break;
                case 2: min = e.IsSigned ? (double)short.MinValue : 0; max = e.IsSigned ? (double)short.MaxValue : ushort.MaxValue; break;
                default: min = e.IsSigned ? (double)int.MinValue : 0; max = e.IsSigned ? (double)int.MaxValue : uint.MaxValue; break;
            }
        }

        // ---- wire encoding (big-endian, IEEE-754 single) ----
        public static byte[] Encode(ParamEntry e, double v)
        {
            if (e.IsFloat) return BigEndian(BitConverter.GetBytes((float)v));
            double min, max;
            TypeRange(e, out min, out max);
            if (v < min) v = min;
            if (v > max) v = max;
            long n = (long)Math.Round(v);
            byte[] b = new byte[e.ElemSize];
            for (int i = 0; i < e.ElemSize; i++)
                b[e.ElemSize - 1 - i] = (byte)((n >> (8 * i)) & 0xFF);
            return b;
        }

        public static double Decode(ParamEntry e, byte[] buf, int offset)
        {
            if (e.IsFloat)
            {
                byte[] b = new byte[4];
                Array.Copy(buf, offset, b, 0, 4);
                return BitConverter.ToSingle(BigEndian(b), 0);
            }
            long n = 0;
            for (int i = 0; i < e.ElemSize; i++)
                n = (n << 8) | buf[offset + i];
            if (e.IsSigned)
            {
                long sign = 1L << (8 * e.ElemSize - 1);
                if ((n & sign) != 0) n -= sign << 1;
            }
            return n;
        }

        static byte[] BigEndian(byte[] b)
        {
            if (BitConverter.IsLittleEndian) Array.Reverse(b);
            return b;
        }

        public string Describe()
        {
            StringBuilder sb = new StringBuilder();
            List<int> keys = new List<int>(Entries.Keys);
            keys.Sort();
            foreach (int k in keys) sb.AppendLine(Entries[k].ToString());
            return sb.ToString();
        }
    }
}
