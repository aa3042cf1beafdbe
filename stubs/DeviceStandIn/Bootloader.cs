// Stand-in for the leak detector (the device on COM1): the STM32 ROM bootloader of its main
// board, reached through the tunnel command or the handset's ESC sequence of 7F bytes. Sync 7F, GET, GET_VERSION, GET_ID,
// READ_MEMORY, ERASE, WRITE_MEMORY, GO; ACK 79, NACK 1F. The flash (256 KB from 0x08000000,
// 2 KB pages, PID 0x414) is kept in memory and written to a file in the run folder.
using System;
using System.Collections.Generic;
using System.IO;

namespace DeviceStandIn
{
    public class Bootloader
    {
        public const byte ACK = 0x79, NACK = 0x1F, SYNC = 0x7F;
        public const uint FlashBase = 0x08000000;
        public const int FlashSize = 256 * 1024;
        public const int PageSize = 2048;
        public const ushort ProductId = 0x414;

        public byte[] Flash = new byte[FlashSize];
        public string ImagePath;              // null: not saved
        public TextWriter Log = Console.Out;
        public bool Synced;
        public bool Finished;                 // GO done
        public int BlocksWritten;

        enum Phase { Cmd, CmdCheck, ReadAddr, ReadCount, GoAddr, WriteAddr, WriteCount, WriteData, EraseCount, EraseGlobal, ErasePages }
        Phase phase = Phase.Cmd;
        byte cmd;
        int need;
        List<byte> buf = new List<byte>();
        uint addr;
        int writeCount;
        HashSet<int> touchedPages = new HashSet<int>();
        Dictionary<uint, byte> system = new Dictionary<uint, byte>();

        public Bootloader()
        {
            for (int i = 0; i < Flash.Length; i++) Flash[i] = 0xFF;
            // unique device ID (12 bytes at 0x1FFFF7E8)
            byte[] uid = System.Text.Encoding.ASCII.GetBytes("STANDIN00001");
            for (int i = 0; i < 12; i++) system[0x1FFFF7E8u + (uint)i] = uid[i];
            // flash size in KB, little-endian (0x1FFFF7E0)
            system[0x1FFFF7E0] = (byte)((FlashSize / 1024) & 0xFF);
            system[0x1FFFF7E1] = (byte)((FlashSize / 1024) >> 8);
            // option bytes (0x1FFFF800): RDP A5 (unprotected), the rest erased, each with its complement
            byte[] ob = { 0xA5, 0x5A, 0xFF, 0x00, 0xFF, 0x00, 0xFF, 0x00, 0xFF, 0x00, 0xFF, 0x00, 0xFF, 0x00, 0xFF, 0x00 };
            for (int i = 0; i < ob.Length; i++) system[0x1FFFF800u + (uint)i] = ob[i];
        }

        public void Reset()
        {
            phase = Phase.Cmd;
            buf.Clear();
            Synced = false;
            Finished = false;
        }

        /// <summary>Takes one byte from the line, returns the bytes to answer.</summary>
        public byte[] Feed(byte b)
        {
            List<byte> o = new List<byte>();
            switch (phase)
            {
                case Phase.Cmd:
                    if (b == SYNC) { Synced = true; o.Add(ACK); break; }
                    cmd = b;
                    phase = Phase.CmdCheck;
                    break;

                case Phase.CmdCheck:
                    phase = Phase.Cmd;
                    if ((byte)(cmd ^ 0xFF) != b) { o.Add(NACK); break; }
                    Command(o);
                    break;

                default:
                    buf.Add(b);
                    if (buf.Count >= need)
                    {
                        byte[] d = buf.ToArray();
                        buf.Clear();
                        Data(d, o);
                    }
                    break;
            }
            return o.ToArray();
        }

        void Expect(Phase p, int n)
        {
            phase = p;
            need = n;
            buf.Clear();
        }

        void Command(List<byte> o)
        {
            switch (cmd)
            {
                case 0x00:   // GET: version 2.2 and the supported commands
                    o.AddRange(new byte[] { ACK, 0x0B, 0x22, 0x00, 0x01, 0x02, 0x11, 0x21, 0x31, 0x43, 0x63, 0x73, 0x82, 0x92, ACK });
                    break;
                case 0x01:   // GET_VERSION
                    o.AddRange(new byte[] { ACK, 0x22, 0x00, 0x00, ACK });
                    break;
                case 0x02:   // GET_ID
                    o.AddRange(new byte[] { ACK, 0x01, (byte)(ProductId >> 8), (byte)(ProductId & 0xFF), ACK });
                    break;
                case 0x11: o.Add(ACK); Expect(Phase.ReadAddr, 5); break;
                case 0x21: o.Add(ACK); Expect(Phase.GoAddr, 5); break;
                case 0x31: o.Add(ACK); Expect(Phase.WriteAddr, 5); break;
                case 0x43: o.Add(ACK); Expect(Phase.EraseCount, 1); break;
                // The real bootloader reads a sector list after the first ACK of write protect
                // (0x63), and it resets after any of these four commands, so it must be synced
                // again. This stub sends both ACKs at once, reads nothing more and stays synced.
                case 0x63: case 0x73: case 0x82: case 0x92:   // protection commands: accepted, nothing to change
                    o.Add(ACK); o.Add(ACK);
                    break;
                default:
                    o.Add(NACK);
                    break;
            }
        }

        static bool AddressOk(byte[] d, out uint a)
        {
            a = ((uint)d[0] << 24) | ((uint)d[1] << 16) | ((uint)d[2] << 8) | d[3];
            return (byte)(d[0] ^ d[1] ^ d[2] ^ d[3]) == d[4];
        }

        void Data(byte[] d, List<byte> o)
        {
            switch (phase)
            {
                case Phase.ReadAddr:
                    if (!AddressOk(d, out addr)) { o.Add(NACK); phase = Phase.Cmd; break; }
                    o.Add(ACK); Expect(Phase.ReadCount, 2);
                    break;
                case Phase.ReadCount:
                    phase = Phase.Cmd;
                    if ((byte)(d[0] ^ 0xFF) != d[1]) { o.Add(NACK); break; }
                    o.Add(ACK);
                    for (int i = 0; i <= d[0]; i++) o.Add(ReadByte(addr + (uint)i));
                    break;
                case Phase.GoAddr:
                    phase = Phase.Cmd;
                    if (!AddressOk(d, out addr)) { o.Add(NACK); break; }
                    o.Add(ACK);
                    Save();
                    Say("GO 0x" + addr.ToString("X8") + " after " + BlocksWritten + " blocks in " + touchedPages.Count + " pages");
                    Finished = true;
                    break;
                case Phase.WriteAddr:
                    if (!AddressOk(d, out addr)) { o.Add(NACK); phase = Phase.Cmd; break; }
                    o.Add(ACK); Expect(Phase.WriteCount, 1);
                    break;
                case Phase.WriteCount:
                    writeCount = d[0] + 1;
                    Expect(Phase.WriteData, writeCount + 1);
                    break;
                case Phase.WriteData:
                    {
                        phase = Phase.Cmd;
                        byte x = (byte)(writeCount - 1);
                        for (int i = 0; i < writeCount; i++) x ^= d[i];
                        // The real bootloader also accepts writes to RAM and to the option bytes;
                        // this stub NACKs every address outside the flash.
                        if (x != d[writeCount] || addr < FlashBase || addr + writeCount > FlashBase + FlashSize) { o.Add(NACK); break; }
                        // Real flash cannot be reprogrammed without an erase; this stub copies
                        // over whatever is already stored.
                        Array.Copy(d, 0, Flash, (int)(addr - FlashBase), writeCount);
                        BlocksWritten++;
                        int page = (int)((addr - FlashBase) / PageSize);
                        touchedPages.Add(page);
                        // save when a page is complete
                        if (((addr - FlashBase + (uint)writeCount) % PageSize) == 0) Save();
                        o.Add(ACK);
                        break;
                    }
                case Phase.EraseCount:
                    if (d[0] == 0xFF) Expect(Phase.EraseGlobal, 1);
                    else Expect(Phase.ErasePages, d[0] + 2);   // pages + checksum
                    break;
                case Phase.EraseGlobal:
                    phase = Phase.Cmd;
                    if (d[0] != 0x00) { o.Add(NACK); break; }
                    for (int i = 0; i < Flash.Length; i++) Flash[i] = 0xFF;
                    Say("global erase");
                    o.Add(ACK);
                    break;
                case Phase.ErasePages:
                    {
                        phase = Phase.Cmd;
                        int n = d.Length - 1;
                        byte x = (byte)(n - 1);
                        for (int i = 0; i < n; i++) x ^= d[i];
                        if (x != d[n]) { o.Add(NACK); break; }
                        for (int i = 0; i < n; i++)
                        {
                            int pg = d[i];
                            if ((pg + 1) * PageSize <= FlashSize)
                                for (int k = 0; k < PageSize; k++) Flash[pg * PageSize + k] = 0xFF;
                        }
                        Say("erased " + n + " page(s) from " + d[0]);
                        o.Add(ACK);
                        break;
                    }
            }
        }

        byte ReadByte(uint a)
        {
            if (a >= FlashBase && a < FlashBase + FlashSize) return Flash[a - FlashBase];
            byte v;
            return system.TryGetValue(a, out v) ? v : (byte)0xFF;
        }

        public void Save()
        {
            if (string.IsNullOrEmpty(ImagePath)) return;
            try { File.WriteAllBytes(ImagePath, Flash); }
            catch (Exception ex) { Say("cannot write " + ImagePath + ": " + ex.Message); }
        }

        void Say(string s)
        {
            if (Log != null) Log.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " bootloader: " + s);
        }
    }
}
