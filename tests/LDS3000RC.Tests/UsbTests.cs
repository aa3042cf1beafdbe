using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace LDS3000RC.Tests
{
    /// <summary>
    /// Jobs that use the USB stick (the folder "/Hard Disk"): firmware update, parameter set,
    /// log export, recorder files. Each test plugs the stick and pulls it in Dispose.
    /// </summary>
    [Collection("rig")]
    public class UsbTests : IDisposable
    {
        const string Stick = "/Hard Disk";
        readonly Rig rig;

        public UsbTests(Rig rig) { this.rig = rig; }

        void Plug()
        {
            Directory.CreateDirectory(Stick);
            Rig.WaitFor(() => FormMain.bUSBPlugged, 10);
        }

        public void Dispose()
        {
            if (Directory.Exists(Stick)) Directory.Delete(Stick, true);
            Rig.WaitFor(() => !FormMain.bUSBPlugged, 10);
            foreach (string f in Directory.GetFiles(Rig.AppDir, "Flash_*.bin")) File.Delete(f);
        }

        /// <summary>
        /// A firmware image as LoadCheckHeaderBinFile and LoadBinFile read it: a 1024-byte header
        /// (tag, ASCII fields, per-page CRCs at 256, header checksum in the last two bytes) and
        /// pages of 2048 bytes. spoil breaks one rule. An image with a start page holds its page
        /// count in all four digits of its field.
        /// </summary>
        static byte[] Image(int pages, string spoil = "", int startPage = 0)
        {
            byte[] img = new byte[1024 + pages * 2048];
            Action<int, string> put = (at, s) => Encoding.ASCII.GetBytes(s).CopyTo(img, at);
            put(0, spoil == "tag" ? "FlashUpdate0001\0" : "FlashUpdate0000\0");
            put(76, spoil == "device" ? "0046" : "0045");
            put(80, "0205007");
            put(96, (spoil == "pages" ? pages + 1 : pages).ToString(startPage == 0 ? "000 " : "0000"));
            put(176, "0001"); put(180, "01"); put(186, "01");
            put(188, startPage.ToString("000"));
            for (int p = 0; p < pages; p++)
            {
                for (int i = 0; i < 2048; i++) img[1024 + p * 2048 + i] = (byte)(p * 7 + i * 13);
                img[256 + p] = Program.CalculateCRC(img, 1024 + p * 2048, (ushort)2048);
            }
            if (spoil == "crc") img[256 + pages - 1] ^= 0x55;
            int sum = 0;
            for (int i = 0; i < 1022; i++) sum += img[i];
            BitConverter.GetBytes((short)sum).CopyTo(img, 1022);
            if (spoil == "checksum") img[1022] ^= 0x01;
            return img;
        }

        const string MsbFile = Stick + "/Flash_LDS_MSB_V020507.bin";

        /// <summary>
        /// A valid MSB image on the stick is offered by FormUpdate, and OK flashes it into the
        /// detector's bootloader (ESC sequence, GET, ID, READ, WRITE, GO); afterwards the program
        /// connects again and measures. An image with a start page is written from that page on,
        /// each page erased first, and the pages below it stay as they were.
        /// </summary>
        [Theory]
        [InlineData(0)]
        [InlineData(2)]
        public void FirmwareImageOnTheStickIsFlashedIntoTheBootloader(int startPage)
        {
            Plug();
            byte[] img = Image(3, "", startPage);
            File.WriteAllBytes(MsbFile, img);
            byte[] below = Enumerable.Range(0, startPage * 2048).Select(i => (byte)i).ToArray();
            lock (rig.Device) below.CopyTo(rig.Device.Boot.Flash, 0);
            rig.Post(() => { FormUpdate fu = new FormUpdate(rig.Main, FormUpdate.UpdateTargets.MSB); fu.ShowDialog(); fu.Dispose(); });
            FormUpdate f = rig.Wait<FormUpdate>();
            Assert.Equal(FormUpdate.UpdateStates.UPDATE_READY, FormUpdate.UpdateState);
            rig.Press(f, "pictureBoxRight");
            string msg = rig.Acknowledge<FormMsg>(120);
            Assert.Contains(StringRes.Get("MSG_FlashUpdateOK"), msg);
            Assert.Equal(FormUpdate.UpdateStates.UPDATE_OK, FormUpdate.UpdateState);
            lock (rig.Device)
            {
                Assert.True(rig.Device.Boot.Finished);
                Assert.Equal(below, rig.Device.Boot.Flash.Take(startPage * 2048).ToArray());
                Assert.Equal(img.Skip(1024).ToArray(), rig.Device.Boot.Flash.Skip(startPage * 2048).Take(3 * 2048).ToArray());
            }
            rig.Press(f, "pictureBoxMiddle");
            Rig.WaitFor(() => !rig.IsOpen<FormUpdate>(), 10);
            Rig.WaitReady(120);
        }

        /// <summary>
        /// The image checks: header checksum, tag, device (COMTYP), page count against the file
        /// length (LoadCheckHeaderBinFile) and the page CRCs (LoadBinFile). A spoiled image is not
        /// offered, or fails the CRC check before anything is flashed.
        /// </summary>
        [Theory]
        [InlineData("", true, true)]
        [InlineData("checksum", false, false)]
        [InlineData("tag", false, false)]
        [InlineData("device", false, false)]
        [InlineData("pages", false, false)]
        [InlineData("crc", true, false)]
        public void FirmwareImageChecks(string spoil, bool offered, bool crcOk)
        {
            Plug();
            File.WriteAllBytes(MsbFile, Image(2, spoil));
            rig.Ui(() => FormMain.CheckForUpdateFiles());
            Assert.Equal(offered, FormMain.IsUpdateAvailable(FormMain.Device.MSB));
            Assert.Equal(crcOk, FormMain.LoadBinFile(FormMain.Device.MSB));
        }

        void OpenFileManager(FormFileManager.FormFileManagerSettings mode)
        {
            rig.Post(() => { FormFileManager fm = new FormFileManager(rig.Main, mode); fm.ShowDialog(); fm.Dispose(); });
        }

        /// <summary>
        /// Save writes \Hard Disk\Pyyyymmdd_hhmmss.xml with the values; after a value has
        /// changed, Load of that file (same compatibility mode) writes the saved value back, also
        /// of an array (the trigger levels) that stands last in the file.
        /// </summary>
        [Fact]
        public void ParameterSetSavedOnTheStickIsLoadedBack()
        {
            Plug();
            int before = Settings.BacklightOffTime;
            double trigger = rig.DeviceValue(385, 0);
            try
            {
                OpenFileManager(FormFileManager.FormFileManagerSettings.Save);
                FormFileManager fm = rig.Wait<FormFileManager>();
                rig.Press(fm, "pictureBoxRight");
                Assert.Contains(StringRes.Get("MSG_Parameter_saved"), rig.Acknowledge<FormMsg>(60));
                Rig.WaitFor(() => !rig.IsOpen<FormFileManager>(), 10);
                string file = Directory.GetFiles(Stick, "P*.xml").Single();
                Assert.Matches(@"^P\d{8}_\d{6}\.xml$", Path.GetFileName(file));
                XElement power = XDocument.Load(file).Descendants("PAR").Single(e => (string)e.Attribute("key") == "PAR_Power");
                Assert.Equal(before.ToString(), (string)power.Attribute("value"));
                XDocument doc = XDocument.Load(file);
                XElement triggers = doc.Descendants("PAR").Single(e => (string)e.Attribute("key") == "PAR_Trigger1").Parent;
                triggers.Remove();
                doc.Root.Element("Items").Add(triggers);
                doc.Save(file);

                rig.Ui(() => Settings.BacklightOffTime = before + 60);
                rig.WriteTrigger(trigger * 2);
                OpenFileManager(FormFileManager.FormFileManagerSettings.Load);
                fm = rig.Wait<FormFileManager>();
                ListView list = (ListView)Rig.Field(fm, "listView1");
                Rig.WaitFor(() => rig.Ui(() => list.Items.Count) == 1 && !rig.Ui(() => list.CheckBoxes), 10);
                rig.Ui(() =>
                {
                    ListView lv = list;
                    lv.Items[0].Selected = true;
                    typeof(FormFileManager).GetMethod("listView1_ItemActivate", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(fm, new object[] { lv, EventArgs.Empty });
                });
                Assert.True((bool)Rig.Field(fm, "bSameCompatibilityMode"));
                rig.Press(fm, "pictureBoxRight");
                string msg = rig.Acknowledge<FormMsg>(60);
                if (msg.Contains(StringRes.Get("MSG_NotSameFileVersion"))) msg = rig.Acknowledge<FormMsg>(60);
                Assert.Contains(StringRes.Get("MSG_Parameter_updated"), msg);
                Rig.WaitFor(() => !rig.IsOpen<FormFileManager>(), 10);
                Assert.Equal(before, Settings.BacklightOffTime);
                Rig.WaitFor(() => Math.Abs(rig.DeviceValue(385, 0) - trigger) < trigger * 1e-3, 10);
            }
            finally
            {
                rig.Ui(() => Settings.BacklightOffTime = before);
                rig.WriteTrigger(trigger);
            }
        }

        /// <summary>
        /// Export log copies log*.txt and Settings*.xml of the program folder to the stick.
        /// </summary>
        [Fact]
        public void ExportLogCopiesLogAndSettingsFilesToTheStick()
        {
            Plug();
            string log = Path.Combine(Rig.AppDir, "logtest.txt");
            File.WriteAllText(log, "log line");
            rig.Ui(() => Settings.WriteSettingsToXml());
            try
            {
                OpenFileManager(FormFileManager.FormFileManagerSettings.ExportLog);
                FormFileManager fm = rig.Wait<FormFileManager>();
                int files = Directory.GetFiles(Rig.AppDir, "log*.txt").Length + Directory.GetFiles(Rig.AppDir, "Settings*.xml").Length;
                ListView lv = (ListView)Rig.Field(fm, "listView1");
                Rig.WaitFor(() => rig.Ui(() => lv.Items.Count) == files, 10);   // the list is filled in Load
                rig.Ui(() => { foreach (ListViewItem i in lv.Items) i.Checked = true; });
                rig.Press(fm, "pictureBoxRight");
                Assert.Contains(StringRes.Get("MSG_Log_Files_copied"), rig.Acknowledge<FormMsg>());
                Rig.WaitFor(() => !rig.IsOpen<FormFileManager>(), 10);
                Assert.Equal("log line", File.ReadAllText(Stick + "/logtest.txt"));
                Assert.True(File.Exists(Stick + "/Settings.xml"));
            }
            finally
            {
                File.Delete(log);
            }
        }

        /// <summary>
        /// Recorder files L???????.txt of the internal memory are copied to the stick, and
        /// deleted after the confirmation.
        /// </summary>
        [Fact]
        public void RecorderFilesAreCopiedToTheStickAndDeleted()
        {
            Plug();
            string rec = Path.Combine(Rig.AppDir, "L9999990.txt");
            File.WriteAllText(rec, "recorded");
            try
            {
                foreach (var mode in new[] { FormFileManager.FormFileManagerSettings.Copy, FormFileManager.FormFileManagerSettings.Delete })
                {
                    OpenFileManager(mode);
                    FormFileManager fm = rig.Wait<FormFileManager>();
                    ListView lv = (ListView)Rig.Field(fm, "listView1");
                    Rig.WaitFor(() => rig.Ui(() => lv.Items.Cast<ListViewItem>().Any(i => i.Text == "L9999990")), 10);
                    rig.Ui(() => { foreach (ListViewItem i in lv.Items) i.Checked = i.Text == "L9999990"; });
                    rig.Press(fm, "pictureBoxRight");
                    if (mode == FormFileManager.FormFileManagerSettings.Delete)
                        Assert.Contains(StringRes.Get("MSG_Really_delete_files"), rig.Acknowledge<FormMsg>());
                    Assert.Contains("1 ", rig.Acknowledge<FormMsg>());
                    Rig.WaitFor(() => !rig.IsOpen<FormFileManager>(), 10);
                }
                Assert.Equal("recorded", File.ReadAllText(Stick + "/L9999990.txt"));
                Assert.False(File.Exists(rec));
            }
            finally
            {
                File.Delete(rec);
            }
        }

        /// <summary>
        /// With recording on and the stick as target, RecorderUpdate opens the next
        /// L&lt;FileNumber&gt;.txt on the stick (CreateNewRecordFile) and writes a line of time,
        /// leak rate, p1 and state per interval; pulling the stick closes the file, and recording
        /// is switched off since no next file can be made.
        /// </summary>
        [Fact]
        public void RecorderWritesLinesToTheStickAndClosesWhenItIsPulled()
        {
            Plug();
            bool usb = Settings.MemoryLocationUSB;
            int interval = Settings.RecordInterval;
            try
            {
                rig.Ui(() => { Settings.MemoryLocationUSB = true; Settings.RecordInterval = 100; Settings.RecordData = true; });
                Rig.WaitFor(() => Program.RecordStream != null, 10);
                string file = Stick + "/L" + Settings.FileNumber.ToString("0000000") + ".txt";
                Rig.WaitFor(() => File.Exists(file) && File.ReadAllLines(file).Length >= 5, 10);
                string[] line = File.ReadAllLines(file)[3].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                Assert.True(line.Length >= 4);
                Directory.Delete(Stick, true);
                Rig.WaitFor(() => Program.RecordStream == null, 10);
                // the next file cannot be made: recording is switched off with a short message
                Rig.WaitFor(() => !Settings.RecordData, 10);
                Rig.WaitFor(() => !rig.IsOpen<FormMsg>(), 10);
            }
            finally
            {
                rig.Ui(() => { Settings.RecordData = false; Settings.MemoryLocationUSB = usb; Settings.RecordInterval = interval; });
            }
        }
    }
}
