// Stand-in for the leak detector (the device on COM1): the console program.
// Opens the device end of a serial line (a pty made by socat; start.sh at the repo root) and
// answers the handset program's requests with ProtocolEngine, until the line closes or it is
// stopped.
//
//   mono DeviceStandIn.exe <serial path> [options]
//     --dir <folder>       run folder: watched files and written files (default: current folder)
//     --runup <seconds>    run-up time after the handset first connects (default 40)
//     --leakrate <value>   leak rate in mbar l/s the device moves around (default 1e-9)
//     --error <no>         raise this error at start;  --warning <no>: raise this warning
//     --set <cmd>=<v>[,<v>...]   set a parameter's initial value(s) (char parameters: the text)
//     --verbose            log every request and reply
//     --list               print the parameter table taken from the program and exit
//
// Files in the run folder: device-error / device-warning ("number [text]") raise an error or a
// warning when written; device-leakrate sets the leak rate; device-popup (a text) raises a pop-up
// message; device-state is written with the state; flash-MSB.bin keeps the pages written through
// the bootloader.
using System;
using System.Globalization;
using System.IO;
using System.Threading;

namespace DeviceStandIn
{
    public class Program
    {
        public static int Main(string[] args)
        {
            string port = null, dir = ".";
            double runup = 40, leakrate = 1e-9;
            int error = 0, warning = 0;
            bool verbose = false, list = false;
            System.Collections.Generic.List<string> sets = new System.Collections.Generic.List<string>();

            for (int i = 0; i < args.Length; i++)
            {
                string a = args[i];
                string next = (i + 1 < args.Length) ? args[i + 1] : null;
                switch (a)
                {
                    case "--dir": dir = next; i++; break;
                    case "--runup": runup = double.Parse(next, CultureInfo.InvariantCulture); i++; break;
                    case "--leakrate": leakrate = double.Parse(next, CultureInfo.InvariantCulture); i++; break;
                    case "--error": error = int.Parse(next, CultureInfo.InvariantCulture); i++; break;
                    case "--warning": warning = int.Parse(next, CultureInfo.InvariantCulture); i++; break;
                    case "--set": sets.Add(next); i++; break;
                    case "--verbose": verbose = true; break;
                    case "--list": list = true; break;
                    case "-h": case "--help": Usage(); return 0;
                    default:
                        if (a.StartsWith("-")) { Console.Error.WriteLine("unknown option " + a); Usage(); return 2; }
                        port = a;
                        break;
                }
            }

            ParamTable table = ParamTable.FromProgram();
            if (list)
            {
                Console.Write(table.Describe());
                foreach (string n in table.Notes) Console.WriteLine("# " + n);
                return 0;
            }
            if (port == null) { Usage(); return 2; }

            ProtocolEngine engine = Create(table, dir, runup, leakrate, verbose);
            foreach (string s in sets) ApplySet(engine.Model, s);
            if (error > 0) engine.Model.RaiseError(error, null);
            if (warning > 0) engine.Model.RaiseWarning(warning, null);
            Console.WriteLine("device stand-in: " + table.Entries.Count + " parameters from the program's Param table, serial line " + port);
            foreach (string n in table.Notes) Console.WriteLine("  " + n);
            engine.Model.WriteStateFile();

            return Serve(engine, port);
        }

        static FileStream com1Hold;

        /// <summary>The stand-in without a serial line: table, model, bootloader and engine.</summary>
        public static ProtocolEngine Create(ParamTable table, string dir, double runup, double leakrate, bool verbose)
        {
            DeviceModel model = new DeviceModel(table);
            model.RunFolder = dir;
            model.RunUpSeconds = runup;
            model.LeakrateSet = leakrate;
            model.Set(129, leakrate);
            Bootloader boot = new Bootloader();
            boot.ImagePath = Path.Combine(dir, "flash-MSB.bin");
            ProtocolEngine engine = new ProtocolEngine(table, model, boot);
            engine.Verbose = verbose;
            // The handset closes and reopens COM1 around a flash run; a second hold on that end
            // keeps the pty pair up meanwhile, as a real serial line stays.
            string com1 = Path.Combine(dir, "COM1");
            if (File.Exists(com1)) com1Hold = new FileStream(com1, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            return engine;
        }

        static void ApplySet(DeviceModel model, string s)
        {
            int eq = s.IndexOf('=');
            if (eq <= 0) return;
            int cmd = int.Parse(s.Substring(0, eq), CultureInfo.InvariantCulture);
            string v = s.Substring(eq + 1);
            ParamEntry e = model.Table.Get(cmd);
            if (e == null) { Console.Error.WriteLine("--set: no parameter " + cmd); return; }
            if (e.Kind == ParamKind.Char) { e.SetText(v); return; }
            string[] parts = v.Split(',');
            double[] d = new double[parts.Length];
            for (int i = 0; i < parts.Length; i++) d[i] = double.Parse(parts[i], CultureInfo.InvariantCulture);
            model.Set(cmd, d);
        }

        static int Serve(ProtocolEngine engine, string port)
        {
            object sync = new object();
            // the watched files are polled also while the handset is silent
            Timer poll = new Timer(delegate { lock (sync) { engine.Model.PollFiles(); } }, null, 500, 500);
            FileStream line;
            try
            {
                line = new FileStream(port, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("cannot open " + port + ": " + ex.Message);
                return 1;
            }
            byte[] buf = new byte[512];
            while (true)
            {
                int n;
                try { n = line.Read(buf, 0, buf.Length); }
                catch (IOException ex) { Console.Error.WriteLine("serial line: " + ex.Message); Thread.Sleep(200); continue; }
                if (n <= 0) { Thread.Sleep(20); continue; }
                byte[] reply;
                lock (sync) { reply = engine.Feed(buf, n); }
                if (reply.Length > 0)
                {
                    line.Write(reply, 0, reply.Length);
                    line.Flush();
                }
            }
        }

        static void Usage()
        {
            Console.Error.WriteLine("usage: mono DeviceStandIn.exe <serial path> [--dir <run folder>] [--runup <s>] [--leakrate <mbar l/s>]");
            Console.Error.WriteLine("         [--error <no>] [--warning <no>] [--set <cmd>=<v>[,<v>...]] [--verbose]");
            Console.Error.WriteLine("       mono DeviceStandIn.exe --list");
        }
    }
}
