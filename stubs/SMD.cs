// STAND-IN for the handset's secure memory device (SMD), the chip that holds the control unit's
// serial number and unique number and answers the program's security check.
//
// There is no such chip here. Nothing can be read from it, nothing can be written to it, and the
// security check fails every time. The program's own handling of a failed check stays in force
// (FormMain.Form.cs: the log entry, the 250-hour grace period and the stop after it).
using System;
using System.Text;

namespace LDS3000RC
{
    public static class SMD
    {
        /// <summary>
        /// Code returned by Check_Security_and_Init and WriteSerialNr: no chip answered.
        /// </summary>
        private const int SMD_ERR_NO_DEVICE = 1;

        /// <summary>
        /// Serial number of the control unit as stored in the chip, in ASCII (bytes 4 to 10 are
        /// the seven digits). Empty (all zero) while no chip has been read.
        /// </summary>
        public static byte[] SMDSerialNo = new byte[16];

        /// <summary>
        /// The chip's 48-bit unique number, least significant byte first. All zero while no chip
        /// has been read.
        /// </summary>
        public static byte[] SMDUniqueNumber = new byte[6];

        /// <summary>
        /// Reads the serial and unique numbers and runs the security check. Returns 0 when the
        /// chip passed, otherwise an error code; with no chip here it is always SMD_ERR_NO_DEVICE.
        /// </summary>
        public static int Check_Security_and_Init()
        {
            return SMD_ERR_NO_DEVICE;
        }

        /// <summary>
        /// Writes a seven-digit serial number to the chip. Returns 0 on success, otherwise an
        /// error code; with no chip here it is always SMD_ERR_NO_DEVICE and SMDSerialNo is left as
        /// it is.
        /// </summary>
        public static int WriteSerialNr(long serialNo)
        {
            return SMD_ERR_NO_DEVICE;
        }

        /// <summary>
        /// The ASCII text of a byte array, up to the first zero or erased (0xFF) byte.
        /// </summary>
        public static string ByteArrayToString(byte[] data)
        {
            if (data == null)
                return "";
            StringBuilder sb = new StringBuilder(data.Length);
            foreach (byte b in data)
            {
                if (b == 0x00 || b == 0xFF)
                    break;
                sb.Append((char)b);
            }
            return sb.ToString();
        }
    }
}
