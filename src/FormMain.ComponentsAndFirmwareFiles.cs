/*
 * Builds the main form's controls and validates firmware update files for the MSB and IO1000
 * devices. CheckForUpdateFiles scans the USB drive. For each device, the first file whose header
 * passes LoadCheckHeaderBinFile fills that device's entry in the shared static Firmware array;
 * otherwise the entry is cleared. IsUpdateAvailable reads the Checked flag, and LoadBinFile and
 * CopyFileToFlash both need it set first. CopyFileToFlash copies the file into the application
 * folder and re-validates the copy. All of these share the static FileBuffer as scratch space.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Threading;
using System.Drawing;
using System.IO;
using System.Text;

namespace LDS3000RC
{
    /// <summary>
    /// LDS3000 Application
    /// </summary>
    public partial class FormMain : Form
    {
        #region Vom Windows Form Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.labelExponent = new System.Windows.Forms.Label();
            this.labelStatusLine = new System.Windows.Forms.Label();
            this.timerMain = new System.Windows.Forms.Timer();
            this.labelVorkomma = new System.Windows.Forms.Label();
            this.labelKomma = new System.Windows.Forms.Label();
            this.labelNachkomma = new System.Windows.Forms.Label();
            this.labelMal10 = new System.Windows.Forms.Label();
            this.pictureBoxLeft = new System.Windows.Forms.PictureBox();
            this.pictureBoxMiddle = new System.Windows.Forms.PictureBox();
            this.pictureBoxRight = new System.Windows.Forms.PictureBox();
            this.pictureBoxLock = new System.Windows.Forms.PictureBox();
            this.timerDisplayLock = new System.Windows.Forms.Timer();
            this.pictureBoxConnection = new System.Windows.Forms.PictureBox();
            this.serialPortWire = new System.IO.Ports.SerialPort(this.components);
            this.pictureBoxMasse = new System.Windows.Forms.PictureBox();
            this.timerSecond = new System.Windows.Forms.Timer();
            this.timerRxWire = new System.Windows.Forms.Timer();
            this.pictureBoxYachse = new System.Windows.Forms.PictureBox();
            this.labelLrUnit = new System.Windows.Forms.Label();
            this.pictureBoxXachse = new System.Windows.Forms.PictureBox();
            this.timerBalken = new System.Windows.Forms.Timer();
            this.pictureBoxMode = new System.Windows.Forms.PictureBox();
            this.pictureBoxWarning = new System.Windows.Forms.PictureBox();
            this.pictureBoxZero = new System.Windows.Forms.PictureBox();
            this.pictureBoxRecord = new System.Windows.Forms.PictureBox();
            this.pictureBoxUser = new System.Windows.Forms.PictureBox();
            this.timerCom = new System.Windows.Forms.Timer();
            this.labelGasPercentage = new System.Windows.Forms.Label();
            this.pictureBoxOverflow = new System.Windows.Forms.PictureBox();
            this.pictureBoxUnderflow = new System.Windows.Forms.PictureBox();
            this.labelPeakValue = new System.Windows.Forms.Label();
            this.labelPeak = new System.Windows.Forms.Label();
            this.pictureBoxLabelPeak = new System.Windows.Forms.PictureBox();
            this.labelEquiLRinfo = new System.Windows.Forms.Label();
            this.labelEquiLRenabled = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelExponent
            // 
            this.labelExponent.BackColor = System.Drawing.Color.Transparent;
            this.labelExponent.Font = new System.Drawing.Font("Tahoma", 30F, System.Drawing.FontStyle.Regular);
            this.labelExponent.ForeColor = System.Drawing.Color.White;
            this.labelExponent.Location = new System.Drawing.Point(158, 45);
            this.labelExponent.Name = "labelExponent";
            this.labelExponent.Size = new System.Drawing.Size(74, 42);
            this.labelExponent.Text = "-88";
            this.labelExponent.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelStatusLine
            // 
            this.labelStatusLine.ForeColor = System.Drawing.Color.White;
            this.labelStatusLine.Location = new System.Drawing.Point(0, 243);
            this.labelStatusLine.Name = "labelStatusLine";
            this.labelStatusLine.Size = new System.Drawing.Size(FormMain.DSP_BREITE, 16);
            this.labelStatusLine.Text = "Pressure";
            this.labelStatusLine.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelStatusLine.Visible = false;
            // 
            // timerMain
            // 
            this.timerMain.Interval = 20;
            this.timerMain.Tick += new System.EventHandler(this.timerMain_Tick);
            // 
            // labelVorkomma
            // 
            this.labelVorkomma.Font = new System.Drawing.Font("Tahoma", 36F, System.Drawing.FontStyle.Bold);
            this.labelVorkomma.ForeColor = System.Drawing.Color.White;
            this.labelVorkomma.Location = new System.Drawing.Point(10, 80);
            this.labelVorkomma.Name = "labelVorkomma";
            this.labelVorkomma.Size = new System.Drawing.Size(36, 55);
            this.labelVorkomma.Text = "0";
            this.labelVorkomma.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelKomma
            // 
            this.labelKomma.Font = new System.Drawing.Font("Tahoma", 36F, System.Drawing.FontStyle.Bold);
            this.labelKomma.ForeColor = System.Drawing.Color.White;
            this.labelKomma.Location = new System.Drawing.Point(45, 80);
            this.labelKomma.Name = "labelKomma";
            this.labelKomma.Size = new System.Drawing.Size(22, 55);
            this.labelKomma.Text = ".";
            this.labelKomma.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelNachkomma
            // 
            this.labelNachkomma.Font = new System.Drawing.Font("Tahoma", 36F, System.Drawing.FontStyle.Bold);
            this.labelNachkomma.ForeColor = System.Drawing.Color.White;
            this.labelNachkomma.Location = new System.Drawing.Point(66, 80);
            this.labelNachkomma.Name = "labelNachkomma";
            this.labelNachkomma.Size = new System.Drawing.Size(36, 55);
            this.labelNachkomma.Text = "0";
            this.labelNachkomma.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelMal10
            // 
            this.labelMal10.Font = new System.Drawing.Font("Tahoma", 36F, System.Drawing.FontStyle.Bold);
            this.labelMal10.ForeColor = System.Drawing.Color.White;
            this.labelMal10.Location = new System.Drawing.Point(95, 80);
            this.labelMal10.Name = "labelMal10";
            this.labelMal10.Size = new System.Drawing.Size(97, 55);
            this.labelMal10.Text = "·10";
            this.labelMal10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBoxLeft
            // 
            this.pictureBoxLeft.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLeft.Image")));
            this.pictureBoxLeft.Location = new System.Drawing.Point(0, 260);
            this.pictureBoxLeft.Name = "pictureBoxLeft";
            this.pictureBoxLeft.Size = new System.Drawing.Size(80, 60);
            this.pictureBoxLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxLeft_Paint);
            this.pictureBoxLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLeft_MouseDown);
            this.pictureBoxLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLeft_MouseUp);
            // 
            // pictureBoxMiddle
            // 
            this.pictureBoxMiddle.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMiddle.Image")));
            this.pictureBoxMiddle.Location = new System.Drawing.Point(80, 260);
            this.pictureBoxMiddle.Name = "pictureBoxMiddle";
            this.pictureBoxMiddle.Size = new System.Drawing.Size(80, 60);
            this.pictureBoxMiddle.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxMiddle_Paint);
            this.pictureBoxMiddle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMiddle_MouseDown);
            this.pictureBoxMiddle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMiddle_MouseUp);
            // 
            // pictureBoxRight
            // 
            this.pictureBoxRight.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRight.Image")));
            this.pictureBoxRight.Location = new System.Drawing.Point(160, 260);
            this.pictureBoxRight.Name = "pictureBoxRight";
            this.pictureBoxRight.Size = new System.Drawing.Size(80, 60);
            this.pictureBoxRight.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxRight_Paint);
            this.pictureBoxRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxRight_MouseDown);
            this.pictureBoxRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxRight_MouseUp);
            // 
            // pictureBoxLock
            // 
            this.pictureBoxLock.Location = new System.Drawing.Point(1, 1);
            this.pictureBoxLock.Name = "pictureBoxLock";
            this.pictureBoxLock.Size = new System.Drawing.Size(30, 26);
            this.pictureBoxLock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxLock.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLock_MouseDown);
            this.pictureBoxLock.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLock_MouseUp);
            // 
            // timerDisplayLock
            // 
            this.timerDisplayLock.Interval = 1000;
            this.timerDisplayLock.Tick += new System.EventHandler(this.timerDisplayLock_Tick);
            // 
            // pictureBoxConnection
            // 
            this.pictureBoxConnection.Location = new System.Drawing.Point(34, 3);
            this.pictureBoxConnection.Name = "pictureBoxConnection";
            this.pictureBoxConnection.Size = new System.Drawing.Size(22, 22);
            // 
            // serialPortWire
            // 
            this.serialPortWire.BaudRate = 115200;
            this.serialPortWire.PortName = "COM1:";
            // 
            // pictureBoxMasse
            // 
            this.pictureBoxMasse.Location = new System.Drawing.Point(179, 1);
            this.pictureBoxMasse.Name = "pictureBoxMasse";
            this.pictureBoxMasse.Size = new System.Drawing.Size(30, 26);
            // 
            // timerSecond
            // 
            this.timerSecond.Enabled = true;
            this.timerSecond.Interval = 1000;
            this.timerSecond.Tick += new System.EventHandler(this.timerSecond_Tick);
            // 
            // timerRxWire
            // 
            this.timerRxWire.Tick += new System.EventHandler(this.timerRxWire_Tick);
            // 
            // pictureBoxYachse
            // 
            this.pictureBoxYachse.Location = new System.Drawing.Point(20, 101);
            this.pictureBoxYachse.Name = "pictureBoxYachse";
            this.pictureBoxYachse.Size = new System.Drawing.Size(18, 85);
            this.pictureBoxYachse.Visible = false;
            // 
            // labelLrUnit
            // 
            this.labelLrUnit.ForeColor = System.Drawing.Color.White;
            this.labelLrUnit.Location = new System.Drawing.Point(181, 115);
            this.labelLrUnit.Name = "labelLrUnit";
            this.labelLrUnit.Size = new System.Drawing.Size(FormMain.CAL_GRAPH_X0, FormMain.TIME_BASE);
            this.labelLrUnit.Text = "mbar·l/s";
            this.labelLrUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelLrUnit.Visible = false;
            // 
            // pictureBoxXachse
            // 
            this.pictureBoxXachse.Location = new System.Drawing.Point(100, 222);
            this.pictureBoxXachse.Name = "pictureBoxXachse";
            this.pictureBoxXachse.Size = new System.Drawing.Size(65, 18);
            this.pictureBoxXachse.Visible = false;
            // 
            // timerBalken
            // 
            this.timerBalken.Interval = FormMain.MEAS_BAR_GRAPH_BREITE;
            this.timerBalken.Tick += new System.EventHandler(this.timerBalken_Tick);
            // 
            // pictureBoxMode
            // 
            this.pictureBoxMode.Location = new System.Drawing.Point(209, 1);
            this.pictureBoxMode.Name = "pictureBoxMode";
            this.pictureBoxMode.Size = new System.Drawing.Size(30, 26);
            // 
            // pictureBoxWarning
            // 
            this.pictureBoxWarning.Location = new System.Drawing.Point(149, 1);
            this.pictureBoxWarning.Name = "pictureBoxWarning";
            this.pictureBoxWarning.Size = new System.Drawing.Size(30, 26);
            // 
            // pictureBoxZero
            // 
            this.pictureBoxZero.Location = new System.Drawing.Point(118, 1);
            this.pictureBoxZero.Name = "pictureBoxZero";
            this.pictureBoxZero.Size = new System.Drawing.Size(31, 26);
            // 
            // pictureBoxRecord
            // 
            this.pictureBoxRecord.Location = new System.Drawing.Point(FormMain.ERRWRN_KEYAREA_KEYS_WIDTH, 1);
            this.pictureBoxRecord.Name = "pictureBoxRecord";
            this.pictureBoxRecord.Size = new System.Drawing.Size(30, 26);
            // 
            // pictureBoxUser
            // 
            this.pictureBoxUser.Location = new System.Drawing.Point(89, 1);
            this.pictureBoxUser.Name = "pictureBoxUser";
            this.pictureBoxUser.Size = new System.Drawing.Size(29, 26);
            // 
            // timerCom
            // 
            this.timerCom.Interval = 2;
            this.timerCom.Tick += new System.EventHandler(this.timerCom_Tick);
            // 
            // labelGasPercentage
            // 
            this.labelGasPercentage.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.labelGasPercentage.ForeColor = System.Drawing.Color.White;
            this.labelGasPercentage.Location = new System.Drawing.Point(178, 19);
            this.labelGasPercentage.Name = "labelGasPercentage";
            this.labelGasPercentage.Size = new System.Drawing.Size(32, 10);
            this.labelGasPercentage.Text = "--.-%";
            this.labelGasPercentage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelGasPercentage.Visible = false;
            // 
            // pictureBoxOverflow
            // 
            this.pictureBoxOverflow.Location = new System.Drawing.Point(195, 92);
            this.pictureBoxOverflow.Name = "pictureBoxOverflow";
            this.pictureBoxOverflow.Size = new System.Drawing.Size(19, 10);
            // 
            // pictureBoxUnderflow
            // 
            this.pictureBoxUnderflow.Location = new System.Drawing.Point(195, 102);
            this.pictureBoxUnderflow.Name = "pictureBoxUnderflow";
            this.pictureBoxUnderflow.Size = new System.Drawing.Size(19, 10);
            // 
            // labelPeakValue
            // 
            this.labelPeakValue.BackColor = System.Drawing.Color.Cyan;
            this.labelPeakValue.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.labelPeakValue.ForeColor = System.Drawing.Color.Black;
            this.labelPeakValue.Location = new System.Drawing.Point(85, 135);
            this.labelPeakValue.Name = "labelPeakValue";
            this.labelPeakValue.Size = new System.Drawing.Size(FormMain.ERRWRN_KEYAREA_KEY2_X0, 20);
            this.labelPeakValue.Text = "2.0E-12";
            this.labelPeakValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelPeakValue.Visible = false;
            // 
            // labelPeak
            // 
            this.labelPeak.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(81)))), ((int)(((byte)(107)))));
            this.labelPeak.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.labelPeak.ForeColor = System.Drawing.Color.Cyan;
            this.labelPeak.Location = new System.Drawing.Point(158, 135);
            this.labelPeak.Name = "labelPeak";
            this.labelPeak.Size = new System.Drawing.Size(40, 20);
            this.labelPeak.Text = "Peak";
            this.labelPeak.Visible = false;
            // 
            // pictureBoxLabelPeak
            // 
            this.pictureBoxLabelPeak.Location = new System.Drawing.Point(215, 71);
            this.pictureBoxLabelPeak.Name = "pictureBoxLabelPeak";
            this.pictureBoxLabelPeak.Size = new System.Drawing.Size(16, 32);
            this.pictureBoxLabelPeak.Visible = false;
            // 
            // labelEquiLRinfo
            // 
            this.labelEquiLRinfo.BackColor = System.Drawing.Color.Magenta;
            this.labelEquiLRinfo.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.labelEquiLRinfo.ForeColor = System.Drawing.Color.Black;
            this.labelEquiLRinfo.Location = new System.Drawing.Point(8, 48);
            this.labelEquiLRinfo.Name = "labelEquiLRinfo";
            this.labelEquiLRinfo.Size = new System.Drawing.Size(45, 10);
            this.labelEquiLRinfo.Text = "F=1.0";
            this.labelEquiLRinfo.Visible = false;
            // 
            // labelEquiLRenabled
            // 
            this.labelEquiLRenabled.BackColor = System.Drawing.Color.Magenta;
            this.labelEquiLRenabled.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.labelEquiLRenabled.ForeColor = System.Drawing.Color.Black;
            this.labelEquiLRenabled.Location = new System.Drawing.Point(8, 38);
            this.labelEquiLRenabled.Name = "labelEquiLRenabled";
            this.labelEquiLRenabled.Size = new System.Drawing.Size(45, 10);
            this.labelEquiLRenabled.Text = "M=123.5";
            this.labelEquiLRenabled.Visible = false;
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(81)))), ((int)(((byte)(107)))));
            this.ClientSize = new System.Drawing.Size(FormMain.DSP_BREITE, FormMain.DSP_HOEHE);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBoxRecord);
            this.Controls.Add(this.pictureBoxUser);
            this.Controls.Add(this.pictureBoxZero);
            this.Controls.Add(this.pictureBoxMode);
            this.Controls.Add(this.pictureBoxXachse);
            this.Controls.Add(this.labelEquiLRenabled);
            this.Controls.Add(this.labelEquiLRinfo);
            this.Controls.Add(this.labelGasPercentage);
            this.Controls.Add(this.labelPeak);
            this.Controls.Add(this.labelPeakValue);
            this.Controls.Add(this.labelLrUnit);
            this.Controls.Add(this.pictureBoxYachse);
            this.Controls.Add(this.pictureBoxWarning);
            this.Controls.Add(this.pictureBoxMasse);
            this.Controls.Add(this.pictureBoxLabelPeak);
            this.Controls.Add(this.pictureBoxUnderflow);
            this.Controls.Add(this.pictureBoxOverflow);
            this.Controls.Add(this.pictureBoxConnection);
            this.Controls.Add(this.pictureBoxLock);
            this.Controls.Add(this.pictureBoxRight);
            this.Controls.Add(this.pictureBoxMiddle);
            this.Controls.Add(this.pictureBoxLeft);
            this.Controls.Add(this.labelNachkomma);
            this.Controls.Add(this.labelVorkomma);
            this.Controls.Add(this.labelStatusLine);
            this.Controls.Add(this.labelExponent);
            this.Controls.Add(this.labelMal10);
            this.Controls.Add(this.labelKomma);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FormMain";
            this.Text = "FormMain";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormMain_Closing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormMain_Paint);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormMain_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseUp);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Device IDs past IO1000 return false, so they never index Firmware; otherwise the result
        /// is the Checked flag left by the last scan, copy or clear.
        /// </summary>
        public static bool IsUpdateAvailable(Device deviceID)
        {
            if (deviceID > Device.IO1000)
                return false;
            else
                return Firmware[(int)deviceID].Checked;
        }

        /// <summary>
        /// Each call either fills a device's entry from the first valid file on the drive or clears
        /// it, so stale results never survive a rescan.
        /// </summary>
        public static void CheckForUpdateFiles()
        {
            CheckForUpdateFile(Device.MSB);
            CheckForUpdateFile(Device.IO1000);
        }

        // returns true if a valid firmware file for the device was found on the USB drive
        private static bool CheckForUpdateFile(Device deviceID)
        {
            // Device IDs past IO1000 are rejected before they can index SearchFilePattern or
            // Firmware.
            if (deviceID > Device.IO1000)
                return false;

            if (bUSBPlugged)
            {
                // Any exception from listing the folder or parsing a header is swallowed.
                // Convert.ToInt16 throws on non-digit header text, for example. The flow then
                // falls through to the clear below, which also resets an entry left partly filled.
                try
                {
                    switch (deviceID)
                    {
                        case Device.MSB:
                            string sFileMsb = SearchFilePattern[0];
                            // Only the top level of "\Hard Disk\" is searched. The first matching
                            // file whose header passes wins, and later matches are never examined.
                            string[] filesMsb = Directory.GetFiles("\\Hard Disk\\", sFileMsb);
                            foreach (var FileMsb in filesMsb)
                            {
                                if (LoadCheckHeaderBinFile(FileMsb, Device.MSB))
                                    return true;
                            }
                            break;

                        case Device.IO1000:
                            string sFileIo = SearchFilePattern[1];
                            string[] filesIo = Directory.GetFiles("\\Hard Disk\\", sFileIo);
                            foreach (var FileIo in filesIo)
                            {
                                if (LoadCheckHeaderBinFile(FileIo, Device.IO1000))
                                    return true;
                            }
                            break;
                    }
                }
                catch { }
            }
            // Reached when no USB drive is flagged, no file passes, or an exception occurred.
            ClearFirmwareInfo(deviceID);

            return false;
        }

        /// <summary>
        /// Resets both device entries to the no-file state.
        /// </summary>
        public static void ClearFirmwareInfos()
        {
            ClearFirmwareInfo(Device.MSB);
            ClearFirmwareInfo(Device.IO1000);
        }

        private static void ClearFirmwareInfo(Device DeviceID)
        {
            if (DeviceID > Device.IO1000)
                return;

            Firmware[(int)DeviceID].Filename = "";
            Firmware[(int)DeviceID].Major = 0;
            Firmware[(int)DeviceID].Minor = 0;
            Firmware[(int)DeviceID].Build = 0;
            // A Version of -1 marks that no file is loaded.
            Firmware[(int)DeviceID].Version = -1;
            Firmware[(int)DeviceID].Pages = 0;
            Firmware[(int)DeviceID].Checked = false;
            Firmware[(int)DeviceID].CopiedToFlash = false;
        }

        /// <summary>
        /// Returns false instead of throwing on a null array or a range that runs past either
        /// array's end. For example, start 510 with length 2 fits a 512-byte array, but start 511
        /// does not. A length of 0 with valid starts returns true.
        /// </summary>
        public static bool CompareByteArray(byte[] ArrayA, int ArrayAStart, byte[] ArrayB, int ArrayBStart, int Length)
        {
            if (null == ArrayA || null == ArrayB)
                return false;

            if (ArrayAStart + Length > ArrayA.Length)
                return false;

            if (ArrayBStart + Length > ArrayB.Length)
                return false;

            for (int i = 0; i < Length; i++)
                if (ArrayA[ArrayAStart + i] != ArrayB[ArrayBStart + i])
                    return false;

            return true;

        }

        /// <summary>
        /// Filling the buffer with 0xFF means any bytes a short read leaves untouched hold a
        /// defined value before the CRC is computed.
        /// </summary>
        private static void ClearFileBuffer()
        {
            for (int buffercounter = 0; buffercounter < FileBuffer.Length; buffercounter++)
                FileBuffer[buffercounter] = 0xFF;
        }

        /// <summary>
        /// Checks the header fields in order and returns false at the first failure. The Firmware
        /// entry is filled only after every check passes. Numeric fields are ASCII decimal text at
        /// fixed offsets, parsed with Convert.ToInt16.
        /// </summary>
        private static bool LoadCheckHeaderBinFile(string FileName, Device DeviceID)
        {
            int bitcounter;
            long FileLength = 0;
            int CrcCalc;
            byte[] CompareBuffer;
            bool BooleanCheck;
            ASCIIEncoding AsciiEnc = new ASCIIEncoding();
            Int16 ShortVar;
            Int16 ShortRef;

            // --- read headerfile for reference --------------------------
            using (FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read))
            {
                FileLength = fs.Length;
                // Rejecting short files here also keeps ReadByte from returning -1, which the cast
                // would turn into 0xFF.
                if (FileLength < HEADER_BIN_FILE_LENGTH)
                    return false;

                fs.Seek(0, SeekOrigin.Begin);
                for (bitcounter = 0; bitcounter < HEADER_BIN_FILE_LENGTH; bitcounter++)
                    FileBuffer[bitcounter] = (byte)fs.ReadByte();

                fs.Close();
            }

            // The checksum is the sum of all header bytes except the last two, truncated to Int16
            // and compared with those two bytes in BitConverter's byte order. For example, a sum
            // of 70000 truncates to 4464 (0x1170), which a little-endian machine stores as 0x70
            // 0x11.
            CrcCalc = 0;
            for (bitcounter = 0; bitcounter < HEADER_BIN_FILE_LENGTH - 2; bitcounter++)
                CrcCalc += FileBuffer[bitcounter];

            // --- header checksum ---------------------------------------------
            CompareBuffer = System.BitConverter.GetBytes((Int16)CrcCalc);
            BooleanCheck = CompareByteArray(CompareBuffer, 0, FileBuffer, (int)HEADER_BIN_FILE_LENGTH - 2, 2);
            if (!BooleanCheck)
                return false;

            // --- bit0 bit15: FirmwareType --------
            CompareBuffer = AsciiEnc.GetBytes("FlashUpdate0000\0");
            // The first 16 bytes must be the ASCII text "FlashUpdate0000" followed by a NUL byte.
            BooleanCheck = CompareByteArray(CompareBuffer, 0, FileBuffer, 0, 16);
            if (!BooleanCheck)
                return false;

            // --- bit176 bit179 ---------------------------------------------
            ShortVar = System.Convert.ToInt16(AsciiEnc.GetString(FileBuffer, 176, 4));
            // The field must parse to 1, and leading zeros are accepted, so "0001" passes.
            ShortRef = 1;
            if (ShortVar != ShortRef)
                return false;

            // --- bit180 bit181 ---------------------------------------------
            ShortVar = System.Convert.ToInt16(AsciiEnc.GetString(FileBuffer, 180, 2));
            ShortRef = 1;
            if (ShortVar != ShortRef)
                return false;

            // --- bit76 bit79 COMTYP ---------------------------------------------
            ShortVar = System.Convert.ToInt16(AsciiEnc.GetString(FileBuffer, 76, 4));   // 0042 = RS486; 0041= Zenridor; typ 0045 = RS485 bus
            // With NoCommunicationAccess set, any of 45, 42 or 41 is accepted for either device,
            // so an IO1000 file with 46 is rejected. Otherwise the value must match the device's
            // reference exactly. A value of 0 is always rejected.
            if (DeviceID == Device.MSB)
            {
                if (Param.IsSlimFast)
                    ShortRef = 42;   // SlimFast
                else if (Param.IsZenridor)
                    ShortRef = 41;   // Zenridor
                else
                    ShortRef = 45;   //std Handset
            }
            else if (DeviceID == Device.IO1000)
                ShortRef = 46;   // IO1000
            else
                ShortRef = 0;   // undefined


            if (((NoCommunicationAccess) && ((ShortVar != 45) && (ShortVar != 42) && (ShortVar != 41))) ||    // part of Return Tester
        (!(NoCommunicationAccess) && (ShortVar != ShortRef)) || (ShortVar == 0))
                return false;

            // --- bit96 bit99 Pagess ---------------------------------------------
            ShortVar = System.Convert.ToInt16(AsciiEnc.GetString(FileBuffer, 96, 4));
            if (ShortVar == 0)
                return false;

            // --- bit186 bit187 ---------------------------------------------
            ShortVar = System.Convert.ToInt16(AsciiEnc.GetString(FileBuffer, 186, 2));
            ShortRef = 1;
            if (ShortVar != ShortRef)
                return false;

            long L1, L2;
            L1 = FileLength - System.Convert.ToInt64(HEADER_BIN_FILE_LENGTH);
            // The file length must equal the header plus Pages full pages exactly. For example,
            // Pages "0004" requires a body of 4 × PAGE_LENGTH_CORTEX bytes, and one byte more or
            // less rejects the file.
            L2 = System.Convert.ToInt64(AsciiEnc.GetString(FileBuffer, 96, 4)) * System.Convert.ToInt64(PAGE_LENGTH_CORTEX);
            if (L1 != L2)
                return false;

            Firmware[(int)DeviceID].Checked = true;
            Firmware[(int)DeviceID].Filename = FileName;
            // A path outside "\Hard Disk\", such as the copy in the application folder, counts as
            // already copied, which makes CopyFileToFlash return early.
            if (FileName.StartsWith(@"\Hard Disk\"))
                Firmware[(int)DeviceID].CopiedToFlash = false;
            else
                Firmware[(int)DeviceID].CopiedToFlash = true;
            // bit 80..81  Major
            Firmware[(int)DeviceID].Major = System.Convert.ToInt16(AsciiEnc.GetString(FileBuffer, 80, 2));
            // bit 82..83  Minor
            Firmware[(int)DeviceID].Minor = System.Convert.ToInt16(AsciiEnc.GetString(FileBuffer, 82, 2));
            // bit 84..86  Build
            Firmware[(int)DeviceID].Build = System.Convert.ToInt16(AsciiEnc.GetString(FileBuffer, 84, 3));
            // bit 96..99  Pages
            Firmware[(int)DeviceID].Pages = System.Convert.ToInt16(AsciiEnc.GetString(FileBuffer, 96, 4));
            // bit 188..190  StartPage for flashing
            Firmware[(int)DeviceID].StartPage = System.Convert.ToInt16(AsciiEnc.GetString(FileBuffer, 188, 3));
            // Packs the version into one comparable integer. For example, 2.15.7 becomes 2015007.
            // The ordering holds because Minor has two digits and Build has three, so both stay
            // below 1000.
            Firmware[(int)DeviceID].Version = Firmware[(int)DeviceID].Major * 1000000 + Firmware[(int)DeviceID].Minor * 1000 + Firmware[(int)DeviceID].Build;

            // bit256 bit511 CRCs
            for (bitcounter = 0; bitcounter < 256; bitcounter++)
                Firmware[(int)DeviceID].CRC[bitcounter] = FileBuffer[256 + bitcounter];

            return true;
        }


        /// <summary>
        /// Verifies the file body without keeping it. Each page is read into FileBuffer after the
        /// header and compared with its stored CRC. The first mismatch, or any exception, returns
        /// false.
        /// </summary>
        public static bool LoadBinFile(Device DeviceID)
        {
            int counter;

            if (!Firmware[(int)DeviceID].Checked)
                return false;

            try
            {
                FileStream fs = new FileStream(Firmware[(int)DeviceID].Filename, FileMode.Open, FileAccess.Read);
                fs.Seek(HEADER_BIN_FILE_LENGTH, SeekOrigin.Begin);
                for (counter = 0; counter < Firmware[(int)DeviceID].Pages; counter++)
                {
                    // Clearing before each read makes a short final read leave 0xFF instead of the
                    // previous page's bytes.
                    ClearFileBuffer();
                    fs.Read(FileBuffer, 0, (int)PAGE_LENGTH_CORTEX);
                    if (Firmware[(int)DeviceID].CRC[counter] != Program.CalculateCRC(FileBuffer, 0, (UInt16)PAGE_LENGTH_CORTEX))
                    {
                        fs.Close();
                        return false;
                    }
                }
                fs.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns true at once if the entry already refers to a copied file. Otherwise it deletes
        /// every file in the application folder that matches the device's pattern, copies the USB
        /// file there, and validates the copy. Success repoints Firmware at the copy.
        /// </summary>
        public static bool CopyFileToFlash(Device deviceID)
        {
            if (deviceID > Device.IO1000)
                return false;

            if (false == Firmware[(int)deviceID].Checked)
                return false;

            if (Firmware[(int)deviceID].CopiedToFlash)
                return true;

            // remove all old files from flash
            string SearchPattern = SearchFilePattern[(int)deviceID];
            string[] files = Directory.GetFiles(Program.ApplicationPath, SearchPattern);
            foreach (var FileMsb in files)
            {
                try
                {
                    FileInfo dest = new FileInfo(FileMsb);
                    // Resetting attributes lets read-only files be deleted. A failed delete is
                    // ignored, and the loop moves on to the next file.
                    dest.Attributes = System.IO.FileAttributes.Normal;
                    dest.Delete();
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }

            // copy the new 
            string FileCurrent = Firmware[(int)deviceID].Filename;
            // The copy keeps the source file's name.
            string FileNew = Program.ApplicationPath + @"\" + Path.GetFileName(FileCurrent);

            try
            {
                FileInfo source = new FileInfo(FileCurrent);
                FileInfo dest = new FileInfo(FileNew);
                // FileInfo.Delete does not throw for a missing file. Clearing the target first
                // lets CopyTo run, since it does not overwrite.
                dest.Delete();
                source.CopyTo(FileNew);
            }
            catch (Exception ex)
            {
                ex.ToString();
                // A failed copy clears the entry, so no update is reported until the next scan
                // finds the file again.
                ClearFirmwareInfo(deviceID);
                return false;
            }

            // reload it as flash file 
            if (LoadCheckHeaderBinFile(FileNew, deviceID))
                return true;

            ClearFirmwareInfo(deviceID);
            return false;
        }
    }
}
