using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DeviceStandIn;
using Xunit;

namespace LDS3000RC.Tests
{
    /// <summary>
    /// The program as it runs: Program.Main on its own UI thread, COM1 a pty pair (socat) whose
    /// other end the detector stand-in answers. Started once for the tests of the "rig" collection.
    /// </summary>
    public sealed class Rig : IDisposable
    {
        /// <summary>The program's folder: Settings.xml, log files, firmware images.</summary>
        public static readonly string AppDir = Path.GetDirectoryName(typeof(FormMain).Assembly.Location);
        public readonly string RunDir;
        public ProtocolEngine Device;
        public FormMain Main;
        readonly Process socat;
        readonly Thread ui;
        readonly FileStream line;
        volatile bool stop;
        /// <summary>When set, every reply of the stand-in passes through it on its way to the program.</summary>
        public volatile Func<byte[], byte[]> Tamper;

        public Rig()
        {
            RunDir = Path.Combine(Path.GetTempPath(), "lds3000rc-rig-" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(RunDir);
            File.Delete(Path.Combine(AppDir, "Settings.xml"));

            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=COM1 pty,raw,echo=0,link=device-tty")
            { WorkingDirectory = RunDir, UseShellExecute = false });
            WaitFor(() => File.Exists(Path.Combine(RunDir, "COM1")) && File.Exists(Path.Combine(RunDir, "device-tty")), 10);

            Device = DeviceStandIn.Program.Create(ParamTable.FromProgram(), RunDir, 2, 1e-9, false);
            Device.Log = Device.Model.Log = TextWriter.Synchronized(new StreamWriter(Path.Combine(RunDir, "device.log")) { AutoFlush = true });
            line = new FileStream(Path.Combine(RunDir, "device-tty"), FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            new Thread(Serve) { IsBackground = true }.Start();

            // Mono opens the port name "COM1" relative to the working folder.
            Environment.CurrentDirectory = RunDir;
            ui = new Thread(() =>
            {
                // An exception in a handler is written to the test output; the program goes on.
                Application.ThreadException += (s, e) => Console.Error.WriteLine("UI thread: " + e.Exception);
                typeof(LDS3000RC.Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();

            WaitFor(() => (Main = Application.OpenForms.OfType<FormMain>().FirstOrDefault()) != null && Main.IsHandleCreated, 60);
            // The security check fails (there is no chip): its message is acknowledged once its OK key is released.
            Acknowledge<FormMsg>(30);
            WaitReady(180);
        }

        void Serve()
        {
            byte[] buf = new byte[512];
            while (!stop)
            {
                int n;
                try { n = line.Read(buf, 0, buf.Length); }
                catch (IOException) { Thread.Sleep(20); continue; }
                if (n <= 0) { Thread.Sleep(5); continue; }
                byte[] reply;
                try { lock (Device) { reply = Device.Feed(buf, n); } }
                catch (Exception e) { Device.Log.WriteLine("device stand-in: " + e); continue; }
                Func<byte[], byte[]> tamper = Tamper;
                if (tamper != null && reply.Length > 0) reply = tamper(reply);
                if (reply.Length > 0) { line.Write(reply, 0, reply.Length); line.Flush(); }
            }
        }

        public static void WaitFor(Func<bool> done, double seconds)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done())
            {
                if (sw.Elapsed.TotalSeconds > seconds)
                    throw new TimeoutException("condition not reached in " + seconds + " s");
                Thread.Sleep(50);
            }
        }

        /// <summary>Waits until the program is READY and the device measures.</summary>
        public static void WaitReady(double seconds)
        {
            WaitFor(() => FormMain.InitialisationState == FormMain.InitialisationStates.READY
                          && FormMain.LDState == FormMain.LDStates.MEASURE, seconds);
        }

        /// <summary>Runs f on the UI thread and returns its result.</summary>
        public T Ui<T>(Func<T> f) { return (T)Main.Invoke(f); }
        public void Ui(Action a) { Main.Invoke(a); }

        /// <summary>Starts a on the UI thread without waiting, for actions that open a modal dialog.</summary>
        public void Post(Action a) { Main.BeginInvoke(a); }

        /// <summary>Waits until a form of type T is open and shown, and returns it.</summary>
        public T Wait<T>(double seconds = 20, Form except = null) where T : Form
        {
            T f = null;
            WaitFor(() => (f = Ui(() => Application.OpenForms.OfType<T>().LastOrDefault(x => x.Visible && x != except))) != null, seconds);
            Thread.Sleep(400);      // a form shows before its opening code has run to the end
            return f;
        }

        /// <summary>Waits until the form has closed (is no longer shown).</summary>
        public void WaitClosed(Form f)
        {
            WaitFor(() => !Ui(() => f.Visible), 10);
        }

        public bool IsOpen<T>() where T : Form
        {
            return Ui(() => Application.OpenForms.OfType<T>().Any(x => x.Visible));
        }

        /// <summary>Presses OK of the open FormMsg as soon as it is enabled; returns the message text.</summary>
        public string Acknowledge<T>(double seconds = 20) where T : Form
        {
            T f = Wait<T>(seconds);
            string text = Ui(() => string.Join("\n", f.Controls.Cast<Control>().Select(c => c.Text)));
            Button ok = (Button)Field(f, "buttonOK");
            WaitFor(() => Ui(() => ok.Enabled), seconds);
            Ui(() => ok.PerformClick());
            WaitFor(() => !Ui(() => f.Visible), seconds);
            return text;
        }

        /// <summary>Presses and releases a control of a form (a soft key or a keypad key).</summary>
        public void Press(Form f, string control, int x = 5, int y = 5)
        {
            Touch((Control)Field(f, control), x, y);
        }

        /// <summary>Touches a control (a form's own area or a button) at x, y: pressed, then released.</summary>
        public void Touch(Control c, int x = 5, int y = 5)
        {
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
            Ui(() => Raise(c, "OnMouseDown", e));
            Post(() => Raise(c, "OnMouseUp", e));
            Thread.Sleep(150);
        }

        /// <summary>Raises a protected event method of a control, such as OnMouseDown or OnKeyUp.</summary>
        public static void Raise(Control c, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });
        }

        /// <summary>Opens the menu at page, as the main screen's menu key does, and returns it.</summary>
        public FormMenu OpenMenu(FormMenu.FormStatiMenu page)
        {
            Post(() => { FormMenu m = new FormMenu(Main, page, FormMenu.FormStatiMenu.Close); m.ShowDialog(); m.Dispose(); });
            return Wait<FormMenu>();
        }

        public void CloseMenu(FormMenu m)
        {
            Ui(() => m.Close());
            WaitFor(() => !IsOpen<FormMenu>(), 10);
        }

        /// <summary>Presses the button in slot of the menu page shown.</summary>
        public void PressSlot(FormMenu m, int slot)
        {
            Touch(((PictureBox[])Field(m, "buttonMenu"))[slot]);
        }

        public static object Field(object o, string name)
        {
            Type t = o.GetType();
            while (t != null)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (fi != null) return fi.GetValue(o);
                t = t.BaseType;
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>The visible form on top (the last opened), or null if only the main screen is left.</summary>
        public Form Top()
        {
            return Ui(() => Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && !(x is FormMain)));
        }

        /// <summary>A failed test leaves no dialog open: the newest is closed first.</summary>
        public void CloseDialogs()
        {
            for (int i = 0; i < 10; i++)
            {
                Form f = Top();
                if (f == null) break;
                Ui(() => f.Close());
                Thread.Sleep(200);
            }
        }

        /// <summary>The value the detector stand-in holds for a command.</summary>
        public double DeviceValue(int cmd, int index = 0)
        {
            lock (Device) { return Device.Model.Table.Get(cmd).GetNumber(index); }
        }

        /// <summary>Writes trigger 1 to the device and waits until the device holds it.</summary>
        public void WriteTrigger(double value)
        {
            Param.TriggerMBARLS.WriteSingleArrayValue((float)value, 0);
            FormMain.WriteCommand2Queue(Param.TriggerMBARLS.CmdNo);
            WaitFor(() => Math.Abs(DeviceValue(385, 0) - value) < value * 1e-3, 10);
        }

        public void Dispose()
        {
            stop = true;
            try { Ui(() => { foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Close(); }); } catch { }
            try { socat.Kill(); } catch { }
        }
    }

    [CollectionDefinition("rig")]
    public class RigCollection : ICollectionFixture<Rig> { }
}
