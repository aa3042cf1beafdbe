// Stand-in for the leak detector (the device on COM1): the wire protocol.
// Request 05 len 01 cmdHi|code<<5 cmdLo payload crc; reply 02 len stHi stLo cmdHi|code<<5 cmdLo
// data crc; CRC-8/MAXIM over bytes 0..len. One reply per request, nothing else.
// HandleFrame(request) -> reply works without a serial port (unit tests); Feed(bytes) is the
// byte stream of the serial line, and hands over to the STM32 bootloader after the tunnel command.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace DeviceStandIn
{
    /// <summary>
    /// Turns request bytes from the serial line into reply bytes. Feed buffers bytes in rx and
    /// drops a part frame left for more than 300 ms. ParseFrames cuts out each frame by its length
    /// byte, and skips ahead to the next ENQ when the length is out of range or HandleFrame returns
    /// null for a bad CRC. HandleFrame checks the CRC and splits the command word into a 3-bit code
    /// and a 13-bit command number. It then calls Model.Tick and answers from the ParamTable entry,
    /// sending the model's status word with the syntax bit added on errors. A Bootloader.SYNC byte
    /// between frames, the tunnel frame, or a write of 5 to command 26 makes Feed pass every byte
    /// to Bootloader until it reports Finished, or until a request frame with a valid CRC arrives
    /// within the same read before the bootloader is synced; writes are stored first and put back
    /// when Model.OnWrite refuses them.
    /// </summary>
    public class ProtocolEngine
    {
        public const byte ENQ = 0x05, STX = 0x02;
        public const int READ_VALUE = 0, WRITE_VALUE = 1, READ_LOWER_LIMIT = 2, READ_UPPER_LIMIT = 3,
                         READ_DEFAULT = 4, READ_NAME = 5, READ_INFO = 6;
        /// <summary>Data byte of a syntax-error reply (the program only logs it).</summary>
        public const byte ERR_CMD_ILLEGAL = 0x01, ERR_ACCESS = 0x02, ERR_DATA = 0x03;
        public const int CMD_INTERNAL = 1160, CMD_SWITCH_INTERFACE = 26, CMD_S3000RC_TUNNEL = 0x0A3B;

        public ParamTable Table;
        public DeviceModel Model;
        public Bootloader Boot;
        public bool InBootloader;
        public TextWriter Log = Console.Out;
        public bool Verbose;

        List<byte> rx = new List<byte>();
        DateTime lastRx = DateTime.MinValue;

        static readonly byte[] Mask = MakeMask();

        public ProtocolEngine(ParamTable table, DeviceModel model, Bootloader boot)
        {
            Table = table;
            Model = model;
            Boot = boot;
        }

        static byte[] MakeMask()
        {
            byte[] m = new byte[20];
            for (int i = 0; i < 20; i++) m[i] = (byte)(71 * i + 17);
            return m;
        }

        // ---------------- byte stream ----------------
        /// <summary>
        /// Takes bytes from the serial line, returns the bytes to send back (possibly none).
        /// </summary>
        public byte[] Feed(byte[] data, int count)
        {
            List<byte> output = new List<byte>();
            DateTime now = DateTime.UtcNow;
            if (!InBootloader && rx.Count > 0 && (now - lastRx).TotalMilliseconds > 300) rx.Clear();  // stale part frame
            lastRx = now;

            for (int i = 0; i < count; i++)
            {
                // the MS board's bootloader is reached by the handset's ESC sequence of 7F bytes between frames (FlashSendESC)
                if (!InBootloader && rx.Count == 0 && data[i] == Bootloader.SYNC) EnterBootloader("ESC sequence 7F");
                if (InBootloader)
                {
                    // a plain request frame before the bootloader is synced: the handset gave up flashing
                    if (!Boot.Synced && data[i] == ENQ && TryPlainFrameAhead(data, i, count, output, out i))
                        continue;
                    output.AddRange(Boot.Feed(data[i]));
                    if (Boot.Finished)
                    {
                        InBootloader = false;
                        rx.Clear();
                        Say("bootloader GO: back to the normal protocol");
                    }
                    continue;
                }
                rx.Add(data[i]);
                ParseFrames(output);
            }
            return output.ToArray();
        }

        bool TryPlainFrameAhead(byte[] data, int start, int count, List<byte> output, out int last)
        {
            last = start;
            if (start + 1 >= count) return false;
            int len = data[start + 1];
            if (len < 4 || start + len + 1 >= count) return false;
            byte[] f = new byte[len + 2];
            Array.Copy(data, start, f, 0, len + 2);
            if (LDS3000RC.Program.CalculateCRC(f, 0, (ushort)(len + 1)) != f[len + 1]) return false;
            InBootloader = false;
            Say("plain request in bootloader mode: back to the normal protocol");
            byte[] reply = HandleFrame(f);
            if (reply != null) output.AddRange(reply);
            last = start + len + 1;
            return true;
        }

        void ParseFrames(List<byte> output)
        {
            while (rx.Count > 0)
            {
                if (rx[0] != ENQ) { rx.RemoveAt(0); continue; }
                if (rx.Count < 2) return;
                int len = rx[1];
                if (len < 4 || len > 253) { rx.RemoveAt(0); continue; }
                if (rx.Count < len + 2) return;
                byte[] f = rx.GetRange(0, len + 2).ToArray();
                byte[] reply = HandleFrame(f);
                if (reply == null)
                {
                    rx.RemoveAt(0);        // bad CRC: resync on the next ENQ, no answer
                    continue;
                }
                rx.RemoveRange(0, len + 2);
                output.AddRange(reply);
                if (InBootloader)
                {
                    rx.Clear();
                    return;
                }
            }
        }

        // ---------------- one frame ----------------
        /// <summary>
        /// Takes one whole request frame and returns the reply frame, or null if the frame is not
        /// a valid request (no reply is sent then; the handset retries).
        /// </summary>
        public byte[] HandleFrame(byte[] req)
        {
            if (req == null || req.Length < 6 || req[0] != ENQ) return null;
            int len = req[1];
            if (len < 4 || req.Length < len + 2) return null;
            if (LDS3000RC.Program.CalculateCRC(req, 0, (ushort)(len + 1)) != req[len + 1]) { Say("CRC error in request " + Hex(req, len + 2)); return null; }

            byte[] f = new byte[len + 2];
            Array.Copy(req, f, len + 2);
            bool obfuscated = (f[2] & 0x80) != 0;
            if (obfuscated)
                for (int k = 3; k <= len; k++) f[k] ^= Mask[k % 20];

            int code = f[3] >> 5;
            int cmd = ((f[3] & 0x1F) << 8) | f[4];
            byte[] payload = new byte[len - 4];
            Array.Copy(f, 5, payload, 0, payload.Length);

            Model.Tick();
            byte[] data;
            bool syntaxError = false;
            try
            {
                data = Answer(cmd, code, payload, out syntaxError);
            }
            catch (Exception ex)
            {
                Say("failed on cmd " + cmd + " code " + code + ": " + ex.Message);
                data = new byte[] { ERR_DATA };
                syntaxError = true;
            }
            ushort status = Model.StatusWord();
            if (syntaxError) status |= DeviceModel.BIT_SYNTAX;
            byte[] reply = BuildReply(status, f[3], f[4], data, obfuscated);
            if (Verbose) Say("req " + Hex(req, len + 2) + " -> rep " + Hex(reply, reply.Length));
            return reply;
        }

        public static byte[] BuildReply(ushort status, byte cmdHi, byte cmdLo, byte[] data, bool obfuscated)
        {
            int len = 5 + data.Length;
            byte[] r = new byte[len + 2];
            r[0] = STX;
            r[1] = (byte)len;
            r[2] = (byte)(status >> 8);
            r[3] = (byte)status;
            r[4] = cmdHi;        // the command word is echoed with its code bits
            r[5] = cmdLo;
            Array.Copy(data, 0, r, 6, data.Length);
            r[len + 1] = LDS3000RC.Program.CalculateCRC(r, 0, (ushort)(len + 1));      // CRC over the clear bytes
            if (obfuscated)
                for (int i = 2; i <= len; i++) r[i] ^= Mask[i % 20];
            return r;
        }

        byte[] Answer(int cmd, int code, byte[] p, out bool syntaxError)
        {
            syntaxError = false;
            ParamEntry e = Table.Get(cmd);

            if (e == null)
            {
                if (cmd == CMD_INTERNAL && code == WRITE_VALUE) return new byte[0];   // engineering command 1160: acknowledged
                if (cmd == CMD_S3000RC_TUNNEL && code == WRITE_VALUE && p.Length == 2 && p[0] == 0x55 && p[1] == 0x55)
                {
                    EnterBootloader("S3000RC tunnel frame");
                    return new byte[0];
                }
                Say("unknown command " + cmd + " (code " + code + "): syntax error");
                syntaxError = true;
                return new byte[] { ERR_CMD_ILLEGAL };
            }

            switch (code)
            {
                case READ_INFO:
                    return new byte[] { e.TypeCode, e.Count, e.Access };
                case READ_NAME:
                    return Encoding.UTF8.GetBytes(e.FieldName);
                case READ_LOWER_LIMIT:
                    return LimitBytes(e, e.Min);
                case READ_UPPER_LIMIT:
                    return LimitBytes(e, e.Max);
                case READ_DEFAULT:
                    return LimitBytes(e, e.Def);
                case READ_VALUE:
                    if (e.Kind == ParamKind.NoData) return new byte[0];   // Start/Stop/... read: nothing happens
                    if (!e.Readable) { syntaxError = true; return new byte[] { ERR_ACCESS }; }
                    Model.Refresh(e);
                    return ReadValue(e, p);
                case WRITE_VALUE:
                    if (!e.Writable) { Say("write to read-only " + e); syntaxError = true; return new byte[] { ERR_ACCESS }; }
                    return WriteValue(e, p, out syntaxError);
                default:
                    syntaxError = true;
                    return new byte[] { ERR_CMD_ILLEGAL };
            }
        }

        static byte[] LimitBytes(ParamEntry e, byte[] v)
        {
            if (e.Kind == ParamKind.NoData) return new byte[0];
            return v == null ? new byte[] { 0 } : (byte[])v.Clone();
        }

        byte[] ReadValue(ParamEntry e, byte[] p)
        {
            List<byte> d = new List<byte>();
            switch (e.Kind)
            {
                case ParamKind.Numeric:
                case ParamKind.GroupMeasure:
                    if (e.Count <= 1) return (byte[])e.Value.Clone();
                    if (p.Length >= 1 && p[0] != 0xFF && p[0] < e.Count)
                    {
                        d.Add(p[0]);
                        for (int i = 0; i < e.ElemSize; i++) d.Add(e.Value[p[0] * e.ElemSize + i]);
                        return d.ToArray();
                    }
                    d.Add(0xFF);
                    d.AddRange(e.Value);
                    return d.ToArray();

                case ParamKind.Char:
                    if (e.Count <= 1) return new byte[] { (byte)(e.Text.Length > 0 ? e.Text[0] : ' ') };
                    if (p.Length >= 1 && p[0] != 0xFF && p[0] < e.Count)
                        return new byte[] { p[0], (byte)e.Text[p[0]] };
                    d.Add(0xFF);
                    d.AddRange(Encoding.ASCII.GetBytes(e.Text.PadRight(e.Count).Substring(0, e.Count)));
                    return d.ToArray();

                case ParamKind.ErrText:
                    {
                        // request FF hi lo = the error number wanted; otherwise the actual one
                        int no = (p.Length >= 3) ? (p[1] << 8) | p[2] : (Model.ErrorNo != 0 ? Model.ErrorNo : Model.WarningNo);
                        d.Add(0xFF);
                        d.AddRange(Encoding.ASCII.GetBytes(Model.ErrTextFor(no)));
                        return d.ToArray();
                    }

                case ParamKind.ErrHistory:
                case ParamKind.CalHistory:
                case ParamKind.TmpHistory:
                case ParamKind.MaintenanceHistory:
                    {
                        int idx = p.Length >= 2 ? p[1] : (p.Length == 1 && p[0] != 0xFF ? p[0] : 0);
                        d.Add((byte)idx);
                        foreach (char c in Model.HistoryRecord(e.Kind, idx)) d.Add((byte)c);
                        return d.ToArray();
                    }

                case ParamKind.Text:
                    d.Add(0);
                    d.AddRange(Encoding.ASCII.GetBytes(Model.PopupText.Length > 0 ? Model.PopupText : " "));
                    return d.ToArray();
            }
            return new byte[0];
        }

        byte[] WriteValue(ParamEntry e, byte[] p, out bool syntaxError)
        {
            syntaxError = false;
            byte[] oldValue = e.Value == null ? null : (byte[])e.Value.Clone();
            string oldText = e.Text;

            switch (e.Kind)
            {
                case ParamKind.NoData:
                    break;
                case ParamKind.Numeric:
                    if (e.Count <= 1 && p.Length == e.ElemSize)
                        Array.Copy(p, 0, e.Value, 0, e.ElemSize);
                    else if (p.Length == 1 + e.Count * e.ElemSize && p[0] == 0xFF)
                        Array.Copy(p, 1, e.Value, 0, e.Count * e.ElemSize);
                    else if (p.Length == 1 + e.ElemSize && p[0] < e.Count)
                        Array.Copy(p, 1, e.Value, p[0] * e.ElemSize, e.ElemSize);
                    else
                    {
                        Say("write with wrong size to " + e + ": " + Hex(p, p.Length));
                        syntaxError = true;
                        return new byte[] { ERR_DATA };
                    }
                    break;
                case ParamKind.Char:
                    if (e.Count <= 1 && p.Length == 1)
                        e.SetText(((char)p[0]).ToString());
                    else if (p.Length >= 1 && p[0] == 0xFF)
                        e.SetText(Encoding.ASCII.GetString(p, 1, p.Length - 1).TrimEnd('\0'));
                    else if (p.Length == 2 && p[0] < e.Count)
                    {
                        char[] t = e.Text.ToCharArray();
                        t[p[0]] = (char)p[1];
                        e.Text = new string(t);
                    }
                    else
                    {
                        syntaxError = true;
                        return new byte[] { ERR_DATA };
                    }
                    break;
                default:
                    syntaxError = true;
                    return new byte[] { ERR_ACCESS };
            }

            if (!Model.OnWrite(e))
            {
                if (oldValue != null) e.Value = oldValue;   // refused: nothing stored
                e.Text = oldText;
                return new byte[0];
            }
            if (oldValue != null && !oldValue.SequenceEqual(e.Value)) Model.ValueWritten(e.CmdNo);

            if (e.CmdNo == CMD_SWITCH_INTERFACE && WroteValue(e, p, 5))
                EnterBootloader("tunnel command WRITE 26 := 5");
            return new byte[0];
        }

        static bool WroteValue(ParamEntry e, byte[] p, byte v)
        {
            if (p.Length == 2 && p[0] != 0xFF) return p[1] == v;
            for (int i = 0; i < e.Value.Length; i++) if (e.Value[i] == v) return true;
            return false;
        }

        void EnterBootloader(string why)
        {
            InBootloader = true;
            Boot.Reset();
            // the interface switch is a one-shot action, not a setting
            ParamEntry e = Table.Get(CMD_SWITCH_INTERFACE);
            if (e != null && e.Value != null) Array.Clear(e.Value, 0, e.Value.Length);
            Say(why + ": STM32 bootloader mode");
        }

        public static string Hex(byte[] b, int n)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < n && i < b.Length; i++) { if (i > 0) sb.Append(' '); sb.Append(b[i].ToString("x2")); }
            return sb.ToString();
        }

        void Say(string s)
        {
            if (Log != null) Log.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " wire: " + s);
        }
    }
}
