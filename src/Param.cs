/*
 * Keeps a set of static status flags and turns the raw values of the fieldbus-module parameters
 * into strings for display. Each formatter first checks that its own parameter and
 * BusModuleFieldbusType are readable (bReadable). It then casts BusModuleFieldbusType.Val[0] to
 * BusModuleFieldbusTypeValues and switches on it, so the same raw bus-type byte decides which
 * fields make sense. An unreadable parameter, or a bus type the field does not apply to, gives the
 * placeholder "---". GetKeyUserLevel decodes three 2-bit key-switch fields from KeySwitchState
 * into a user level, and the highest active key wins.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace LDS3000RC
{
    public partial class Param
    {
        // /////////////////////////////////////////////////////////////////
        //
        //  Statuswords
        //
        // /////////////////////////////////////////////////////////////////

        public const byte DisplayUnitValuesMaxIndex = 8;

        /// <summary>
        /// The status flags are public static fields that start out false. One set of values is
        /// therefore shared by all code in the program, and nothing in this class resets them.
        /// </summary>
        public static Boolean IsRunup = false;

        public static Boolean IsMeasure = false;

        public static Boolean IsStandby = false;     // Any kind of Standby

        public static Boolean IsModeSniffer = false;

        public static Boolean IsCal = false;

        public static Boolean IsNotReady = false;

        public static Boolean IsZero = false;

        public static Boolean IsWarningPresent = false;

        public static Boolean IsSnifferKey = false;

        public static Boolean IsUserChange = false;
               
        public static Boolean IsPLCOutputChange = false;

        public static Boolean IsTrigger1 = false;

        public static Boolean IsTrigger2 = false;

        public static Boolean IsValueChanged = false;

        public static Boolean IsCalRequest = false;

        public static Boolean IsDeviceWarning = false;

        public static Boolean IsDeviceError = false;

        public static Boolean IsSyntaxError = false;
        
        /// <summary>
        /// Has no initializer, so it stays null until something assigns it. Callers must allow for
        /// null before the first assignment.
        /// </summary>
        public static String strStatusword;

        /// <summary>
        /// Returns a display name for the bus module type. If BusModuleFieldbusType is not
        /// readable, the result is "---". A readable code that matches no named case gives "Unknown
        /// type " followed by the raw Val[0] in decimal.
        /// </summary>
        public static string FieldBusName()
        {
            string s;

            // Only BusModuleFieldbusType's readability is checked here, because this method reads
            // no other parameter.
            if (BusModuleFieldbusType.bReadable == true)
            {
                // Casting an integer to an enum in C# does not check whether the value is defined.
                // A code with no named member therefore gets through the cast and ends up in the
                // default branch, with no exception.
                BusModuleFieldbusTypeValues busType = (BusModuleFieldbusTypeValues)BusModuleFieldbusType.Val[0];

                switch (busType)
                {
                    case BusModuleFieldbusTypeValues.Profibus:
                        s = "PROFIBUS";
                        break;

                    case BusModuleFieldbusTypeValues.CANOpen:
                        s = "CANOpen";
                        break;

                    case BusModuleFieldbusTypeValues.DeviceNet:
                        s = "DeviceNet";
                        break;

                    case BusModuleFieldbusTypeValues.ModbusRTU:
                        s = "Modbus RTU";
                        break;

                    case BusModuleFieldbusTypeValues.ControlNet:
                        s = "ControlNet";
                        break;

                    case BusModuleFieldbusTypeValues.ModbusTCP:
                        s = "Modbus TCP";
                        break;

                    case BusModuleFieldbusTypeValues.ProfinetIO:
                        s = "PROFINET IO";
                        break;

                    case BusModuleFieldbusTypeValues.EthernetIP:
                        s = "EtherNet/IP";
                        break;

                    case BusModuleFieldbusTypeValues.EtherCAT:
                        s = "EtherCAT";
                        break;

                    case BusModuleFieldbusTypeValues.CCLink:
                        s = "CCLink";
                        break;

                    case BusModuleFieldbusTypeValues.EthernetModbusTCP_2Port:
                        s = "Modbus-TCP 2-Port";
                        break;

                    case BusModuleFieldbusTypeValues.CompoNet:
                        s = "CompoNet";
                        break;

                    case BusModuleFieldbusTypeValues.ProfinetIO_2Port:
                        s = "PROFINET IO 2-Port";
                        break;

                    case BusModuleFieldbusTypeValues.SercosIII:
                        s = "SERCOS III";
                        break;

                    case BusModuleFieldbusTypeValues.BACnetMSTP:
                        s = "BACnet MS/TP";
                        break;

                    case BusModuleFieldbusTypeValues.BACnetIP:
                        s = "BACnet/IP";
                        break;

                    case BusModuleFieldbusTypeValues.EthernetIP_2PortBBDLR:
                        s = "EtherNet/IP 2-Port BB DLR";
                        break;

                    case BusModuleFieldbusTypeValues.EthernetIP_2Port:
                        s = "EtherNet/IP 2-Port";
                        break;

                    // NotConnected has a name of its own, separate from unknown codes, so a module
                    // that reports "no bus" is shown differently from one that reports an
                    // unexpected code.
                    case BusModuleFieldbusTypeValues.NotConnected:
                        s = "Not connected";
                        break;

                    // For example, a raw code with no matching member, such as 200, gives "Unknown
                    // type 200". This lets the numeric value be read off the screen.
                    default:
                        s = "Unknown type " + BusModuleFieldbusType.Val[0].ToString();
                        break;
                }
            }
            else
            {
                // "---" is the placeholder that every formatter in this class returns when the
                // data cannot be shown.
                s = "---";
            }

            return s;
        }

        /// <summary>
        /// Formats the node or station address according to the bus type. Some buses use a range or
        /// a marker value to mean that the address is assigned another way, and buses without a
        /// numeric address show "---".
        /// </summary>
        public static string FieldBusAddressString()
        {
            string s;

            // Both the address and the bus type must be readable, because the bus type decides how
            // the address byte is read.
            if ((FieldBusAddress.bReadable == true) && (BusModuleFieldbusType.bReadable == true))
            {
                BusModuleFieldbusTypeValues busType = (BusModuleFieldbusTypeValues)BusModuleFieldbusType.Val[0];

                switch (busType)
                {
                    // PROFIBUS: values below 126 are printed as decimal numbers. Anything from 126
                    // up is shown as "via SSA", so 125 gives "125" and 126 gives "via SSA".
                    case BusModuleFieldbusTypeValues.Profibus:
                        if (FieldBusAddress.Val[0] < 126)
                        {
                            s = String.Format("{0:D}", FieldBusAddress.Val[0]);
                        }
                        else
                        {
                            s = "via SSA";
                        }
                        break;

                    // CANopen: only 0xFF (255) is treated as the marker and shown as "via LSS".
                    // Every other value, including 0, is printed in decimal.
                    case BusModuleFieldbusTypeValues.CANOpen:
                        if (FieldBusAddress.Val[0] == 0xFF)
                        {
                            s = "via LSS";
                        }
                        else
                        {
                            s = String.Format("{0:D}", FieldBusAddress.Val[0]);
                        }
                        break;

                    // These bus types print the raw address in decimal with no range check.
                    case BusModuleFieldbusTypeValues.DeviceNet:
                    case BusModuleFieldbusTypeValues.ModbusRTU:
                    case BusModuleFieldbusTypeValues.CCLink:
                    case BusModuleFieldbusTypeValues.CompoNet:
                        s = String.Format("{0:D}", FieldBusAddress.Val[0]);
                        break;

                    // ControlNet accepts 1 to 99 inclusive. Any other value, for example 0 or 100,
                    // is shown as "incorrect" instead of a number.
                    case BusModuleFieldbusTypeValues.ControlNet:
                        if ((FieldBusAddress.Val[0] >= 1) && (FieldBusAddress.Val[0] <= 99))
                        {
                            s = String.Format("{0:D}", FieldBusAddress.Val[0]);
                        }
                        else
                        {
                            s = "incorrect";
                        }
                        break;

                    // These bus types are listed explicitly and show no numeric address.
                    // BACnetMSTP is not in this list, so it falls through to the default branch
                    // and prints its address in decimal.
                    case BusModuleFieldbusTypeValues.ModbusTCP:
                    case BusModuleFieldbusTypeValues.ProfinetIO:
                    case BusModuleFieldbusTypeValues.EthernetIP:
                    case BusModuleFieldbusTypeValues.NotConnected:
                    case BusModuleFieldbusTypeValues.EtherCAT:
                    case BusModuleFieldbusTypeValues.EthernetModbusTCP_2Port:
                    case BusModuleFieldbusTypeValues.ProfinetIO_2Port:
                    case BusModuleFieldbusTypeValues.SercosIII:
                    case BusModuleFieldbusTypeValues.BACnetIP:
                    case BusModuleFieldbusTypeValues.EthernetIP_2PortBBDLR:
                    case BusModuleFieldbusTypeValues.EthernetIP_2Port:
                        s = "---";
                        break;

                    // The default branch covers BACnetMSTP and any code with no named member, so
                    // an unexpected bus type still shows the address as a decimal number.
                    default:
                        s = String.Format("{0:D}", FieldBusAddress.Val[0]);
                        break;
                }
            }
            else
            {
                s = "---";
            }

            return s;
        }

        /// <summary>
        /// Formats the baud rate by looking up the raw value in a table chosen by bus type. Each
        /// index is checked against its table's Length before use, so a value outside the table
        /// gives "unknown(0xNN)" instead of an index exception.
        /// </summary>
        public static string FieldBusBaudrateString()
        {
            String s;

            if ((FieldBusBaudrate.bReadable == true) && (BusModuleFieldbusType.bReadable == true))
            {
                BusModuleFieldbusTypeValues busType = (BusModuleFieldbusTypeValues)BusModuleFieldbusType.Val[0];

                // These locals are filled only in the Modbus RTU branch, where one byte holds two
                // fields.
                byte baudrate, parity;

                switch (busType)
                {
                    case BusModuleFieldbusTypeValues.CANOpen:
                        // Because of the index check, a raw value equal to CANopenBaudrates.Length
                        // or greater gives, for example, "unknown(0x0A)": the raw byte as two
                        // uppercase hex digits.
                        if (FieldBusBaudrate.Val[0] < CANopenBaudrates.Length)
                        {
                            s = CANopenBaudrates[FieldBusBaudrate.Val[0]];
                        }
                        else
                        {
                            s = String.Format("unknown(0x{0:X2})", FieldBusBaudrate.Val[0]);
                        }
                        break;

                    case BusModuleFieldbusTypeValues.DeviceNet:
                        if (FieldBusBaudrate.Val[0] < DeviceNetBaudrates.Length)
                        {
                            s = DeviceNetBaudrates[FieldBusBaudrate.Val[0]];
                        }
                        else
                        {
                            s = String.Format("unknown(0x{0:X2})", FieldBusBaudrate.Val[0]);
                        }
                        break;

                    case BusModuleFieldbusTypeValues.ModbusRTU:
                        // Modbus RTU packs two fields into one value: the bits above the lowest
                        // two hold the baud-rate index, and the lowest two bits hold the parity
                        // index. For example, 0x09 gives baudrate 2 (9 >> 2) and parity 1 (9 & 3).
                        baudrate = (byte)(FieldBusBaudrate.Val[0] >> 2);
                        parity = (byte)(FieldBusBaudrate.Val[0] & 0x03);

                        // Both indexes must lie inside their tables. If either one is out of
                        // range, the whole raw byte is reported as unknown, not just the bad half.
                        if ((baudrate < ModbusRTUBaudrates.Length) && (parity < ModbusRTUParity.Length))
                        {
                            s = ModbusRTUBaudrates[baudrate];
                            // The parity text is appended straight after the baud-rate text with
                            // no separator, so any spacing has to be part of the table strings.
                            s += ModbusRTUParity[parity];
                        }
                        else
                        {
                            s = String.Format("unknown(0x{0:X2})", FieldBusBaudrate.Val[0]);
                        }
                        break;

                    case BusModuleFieldbusTypeValues.CCLink:
                        if (FieldBusBaudrate.Val[0] < CCLinkBaudrates.Length)
                        {
                            s = CCLinkBaudrates[FieldBusBaudrate.Val[0]];
                        }
                        else
                        {
                            s = String.Format("unknown(0x{0:X2})", FieldBusBaudrate.Val[0]);
                        }
                        break;

                    case BusModuleFieldbusTypeValues.BACnetMSTP:
                        if (FieldBusBaudrate.Val[0] < BACnetMSTPBaudrates.Length)
                        {
                            s = BACnetMSTPBaudrates[FieldBusBaudrate.Val[0]];
                        }
                        else
                        {
                            s = String.Format("unknown(0x{0:X2})", FieldBusBaudrate.Val[0]);
                        }
                        break;

                    // Profibus is not listed here but reaches "---" through the default label. The
                    // same happens to any code with no named member, so only the five table-backed
                    // bus types show a baud rate.
                    case BusModuleFieldbusTypeValues.ModbusTCP:
                    case BusModuleFieldbusTypeValues.ProfinetIO:
                    case BusModuleFieldbusTypeValues.EthernetIP:
                    case BusModuleFieldbusTypeValues.ControlNet:
                    case BusModuleFieldbusTypeValues.NotConnected:
                    case BusModuleFieldbusTypeValues.EtherCAT:
                    case BusModuleFieldbusTypeValues.EthernetModbusTCP_2Port:
                    case BusModuleFieldbusTypeValues.CompoNet:
                    case BusModuleFieldbusTypeValues.ProfinetIO_2Port:
                    case BusModuleFieldbusTypeValues.SercosIII:
                    case BusModuleFieldbusTypeValues.BACnetIP:
                    case BusModuleFieldbusTypeValues.EthernetIP_2PortBBDLR:
                    case BusModuleFieldbusTypeValues.EthernetIP_2Port:
                    default:
                        s = "---";
                        break;
                }
            }
            else
            {
                s = "---";
            }

            return s;
        }

        /// <summary>
        /// Returns the station name, but only for the two PROFINET IO variants. Every other bus
        /// type, and an unreadable parameter, gives "---".
        /// </summary>
        public static string FieldBusStationNameString()
        {
            string s;

            if ((FieldBusStationName.bReadable == true) && (BusModuleFieldbusType.bReadable == true))
            {
                BusModuleFieldbusTypeValues busType = (BusModuleFieldbusTypeValues)BusModuleFieldbusType.Val[0];

                switch (busType)
                {
                    case BusModuleFieldbusTypeValues.ProfinetIO:
                    case BusModuleFieldbusTypeValues.ProfinetIO_2Port:
                       // The text comes from FieldBusStationName.GetCorrectedString(), not from
                       // the raw Val bytes.
                       s = FieldBusStationName.GetCorrectedString();
                        break;

                    case BusModuleFieldbusTypeValues.Profibus:
                    case BusModuleFieldbusTypeValues.CANOpen:
                    case BusModuleFieldbusTypeValues.DeviceNet:
                    case BusModuleFieldbusTypeValues.ModbusTCP:
                    case BusModuleFieldbusTypeValues.ModbusRTU:
                    case BusModuleFieldbusTypeValues.ControlNet:
                    case BusModuleFieldbusTypeValues.NotConnected:
                    case BusModuleFieldbusTypeValues.EthernetIP:
                    case BusModuleFieldbusTypeValues.EtherCAT:
                    case BusModuleFieldbusTypeValues.CCLink:
                    case BusModuleFieldbusTypeValues.EthernetModbusTCP_2Port:
                    case BusModuleFieldbusTypeValues.CompoNet:
                    case BusModuleFieldbusTypeValues.SercosIII:
                    case BusModuleFieldbusTypeValues.BACnetMSTP:
                    case BusModuleFieldbusTypeValues.BACnetIP:
                    case BusModuleFieldbusTypeValues.EthernetIP_2PortBBDLR:
                    case BusModuleFieldbusTypeValues.EthernetIP_2Port:
                    default:
                        s = "---";
                        break;
                }
            }
            else
            {
                s = "---";
            }

            return s;
        }

        /// <summary>
        /// Shows the module's IP address for the Ethernet-based bus types and "---" for all others.
        /// FieldBusIPAddress.Val must hold at least four elements, one per octet.
        /// </summary>
        public static string FieldBusIPAddressString()
        {
            string s;

            if ((FieldBusIPAddress.bReadable == true) && (BusModuleFieldbusType.bReadable == true))
            {
                BusModuleFieldbusTypeValues busType = (BusModuleFieldbusTypeValues)BusModuleFieldbusType.Val[0];

                switch (busType)
                {
                    case BusModuleFieldbusTypeValues.ModbusTCP:
                    case BusModuleFieldbusTypeValues.ProfinetIO:
                    case BusModuleFieldbusTypeValues.EthernetIP:
                    case BusModuleFieldbusTypeValues.EthernetModbusTCP_2Port:
                    case BusModuleFieldbusTypeValues.ProfinetIO_2Port:
                    case BusModuleFieldbusTypeValues.SercosIII:
                    case BusModuleFieldbusTypeValues.BACnetIP:
                    case BusModuleFieldbusTypeValues.EthernetIP_2PortBBDLR:
                    case BusModuleFieldbusTypeValues.EthernetIP_2Port:
                        s = FieldBusIPAddress.Val[0].ToString("000");
                        s += ".";
                        s += FieldBusIPAddress.Val[1].ToString("000");
                        s += ".";
                        s += FieldBusIPAddress.Val[2].ToString("000");
                        s += ".";
                        s += FieldBusIPAddress.Val[3].ToString("000");
                        break;

                    case BusModuleFieldbusTypeValues.Profibus:
                    case BusModuleFieldbusTypeValues.CANOpen:
                    case BusModuleFieldbusTypeValues.DeviceNet:
                    case BusModuleFieldbusTypeValues.ModbusRTU:
                    case BusModuleFieldbusTypeValues.ControlNet:
                    case BusModuleFieldbusTypeValues.NotConnected:
                    case BusModuleFieldbusTypeValues.EtherCAT:
                    case BusModuleFieldbusTypeValues.CCLink:
                    case BusModuleFieldbusTypeValues.CompoNet:
                    // EtherCAT is grouped here with the serial and non-IP buses, so it shows no IP
                    // address, subnet mask, gateway or DHCP state.
                    case BusModuleFieldbusTypeValues.BACnetMSTP:
                    default:
                        s = "---";
                        break;
                }
            }
            else
            {
                s = "---";
            }

            return s;
        }

        public static string FieldBusIPSubnetMaskString()
        {
            string s;

            if ((FieldBusIPSubnetMask.bReadable == true) && (BusModuleFieldbusType.bReadable == true))
            {
                BusModuleFieldbusTypeValues busType = (BusModuleFieldbusTypeValues)BusModuleFieldbusType.Val[0];

                switch (busType)
                {
                    case BusModuleFieldbusTypeValues.ModbusTCP:
                    case BusModuleFieldbusTypeValues.ProfinetIO:
                    case BusModuleFieldbusTypeValues.EthernetIP:
                    case BusModuleFieldbusTypeValues.EthernetModbusTCP_2Port:
                    case BusModuleFieldbusTypeValues.ProfinetIO_2Port:
                    case BusModuleFieldbusTypeValues.SercosIII:
                    case BusModuleFieldbusTypeValues.BACnetIP:
                    case BusModuleFieldbusTypeValues.EthernetIP_2PortBBDLR:
                    case BusModuleFieldbusTypeValues.EthernetIP_2Port:
                        s = FieldBusIPSubnetMask.Val[0].ToString("000");
                        s += ".";
                        s += FieldBusIPSubnetMask.Val[1].ToString("000");
                        s += ".";
                        s += FieldBusIPSubnetMask.Val[2].ToString("000");
                        s += ".";
                        s += FieldBusIPSubnetMask.Val[3].ToString("000");
                        break;
                            
                    case BusModuleFieldbusTypeValues.Profibus:
                    case BusModuleFieldbusTypeValues.CANOpen:
                    case BusModuleFieldbusTypeValues.DeviceNet:
                    case BusModuleFieldbusTypeValues.ModbusRTU:
                    case BusModuleFieldbusTypeValues.ControlNet:
                    case BusModuleFieldbusTypeValues.NotConnected:
                    case BusModuleFieldbusTypeValues.EtherCAT:
                    case BusModuleFieldbusTypeValues.CCLink:
                    case BusModuleFieldbusTypeValues.CompoNet:
                    case BusModuleFieldbusTypeValues.BACnetMSTP:
                    default:
                        s = "---";
                        break;
                }
            }
            else
            {
                s = "---";
            }

            return s;
        }

        /// <summary>
        /// Formats the gateway address in the same way, from FieldBusGatewayIPAddress.Val[0] to
        /// Val[3], with each octet padded to three digits.
        /// </summary>
        public static string FieldBusGatewayIPString()
        {
            string s;

            if ((FieldBusGatewayIPAddress.bReadable == true) && (BusModuleFieldbusType.bReadable == true))
            {
                BusModuleFieldbusTypeValues busType = (BusModuleFieldbusTypeValues)BusModuleFieldbusType.Val[0];

                switch (busType)
                {
                    case BusModuleFieldbusTypeValues.ModbusTCP:
                    case BusModuleFieldbusTypeValues.ProfinetIO:
                    case BusModuleFieldbusTypeValues.EthernetIP:
                    case BusModuleFieldbusTypeValues.EthernetModbusTCP_2Port:
                    case BusModuleFieldbusTypeValues.ProfinetIO_2Port:
                    case BusModuleFieldbusTypeValues.SercosIII:
                    case BusModuleFieldbusTypeValues.BACnetIP:
                    case BusModuleFieldbusTypeValues.EthernetIP_2PortBBDLR:
                    case BusModuleFieldbusTypeValues.EthernetIP_2Port:
                        s = FieldBusGatewayIPAddress.Val[0].ToString("000");
                        s += ".";
                        s += FieldBusGatewayIPAddress.Val[1].ToString("000");
                        s += ".";
                        s += FieldBusGatewayIPAddress.Val[2].ToString("000");
                        s += ".";
                        s += FieldBusGatewayIPAddress.Val[3].ToString("000");
                        break;
                            
                    case BusModuleFieldbusTypeValues.Profibus:
                    case BusModuleFieldbusTypeValues.CANOpen:
                    case BusModuleFieldbusTypeValues.DeviceNet:
                    case BusModuleFieldbusTypeValues.ModbusRTU:
                    case BusModuleFieldbusTypeValues.ControlNet:
                    case BusModuleFieldbusTypeValues.NotConnected:
                    case BusModuleFieldbusTypeValues.EtherCAT:
                    case BusModuleFieldbusTypeValues.CCLink:
                    case BusModuleFieldbusTypeValues.CompoNet:
                    case BusModuleFieldbusTypeValues.BACnetMSTP:
                    default:
                        s = "---";
                        break;
                }
            }
            else
            {
                s = "---";
            }

            return s;
        }

        /// <summary>
        /// Reports whether DHCP is on, for the same Ethernet-based bus types as the IP formatters.
        /// </summary>
        public static string FieldBusDHCPString()
        {
            string s;

            if ((FieldBusDHCPEnabled.bReadable == true) && (BusModuleFieldbusType.bReadable == true))
            {
                BusModuleFieldbusTypeValues busType = (BusModuleFieldbusTypeValues)BusModuleFieldbusType.Val[0];

                switch (busType)
                {
                    case BusModuleFieldbusTypeValues.ModbusTCP:
                    case BusModuleFieldbusTypeValues.ProfinetIO:
                    case BusModuleFieldbusTypeValues.EthernetIP:
                    case BusModuleFieldbusTypeValues.EthernetModbusTCP_2Port:
                    case BusModuleFieldbusTypeValues.ProfinetIO_2Port:
                    case BusModuleFieldbusTypeValues.SercosIII:
                    case BusModuleFieldbusTypeValues.BACnetIP:
                    case BusModuleFieldbusTypeValues.EthernetIP_2PortBBDLR:
                    case BusModuleFieldbusTypeValues.EthernetIP_2Port:
                        // Only the exact value 1 counts as enabled. Any other value, such as 0 or
                        // 2, is shown as "disabled".
                        if (FieldBusDHCPEnabled.Val[0] == 1)
                        {
                            s = "enabled";
                        }
                        else
                        {
                            s = "disabled";
                        }
                        break;

                    case BusModuleFieldbusTypeValues.Profibus:
                    case BusModuleFieldbusTypeValues.CANOpen:
                    case BusModuleFieldbusTypeValues.DeviceNet:
                    case BusModuleFieldbusTypeValues.ModbusRTU:
                    case BusModuleFieldbusTypeValues.ControlNet:
                    case BusModuleFieldbusTypeValues.NotConnected:
                    case BusModuleFieldbusTypeValues.EtherCAT:
                    case BusModuleFieldbusTypeValues.CCLink:
                    case BusModuleFieldbusTypeValues.CompoNet:
                    case BusModuleFieldbusTypeValues.BACnetMSTP:
                    default:
                        s = "---";
                        break;
                }
            }
            else
            {
                s = "---";
            }

            return s;
        }
        /// <summary>
        /// Works out the user level from the key-switch state. There is no bReadable check here, so
        /// KeySwitchState.Val[0] is read whatever its readability.
        /// </summary>
        public static FormMain.UserLevel GetKeyUserLevel()
        {
            // The byte holds three 2-bit fields: bits 0 to 1 for Key0, bits 2 to 3 for Key1 and
            // bits 4 to 5 for Key2. Bits 6 to 7 are ignored. For example, 0x14 (binary 010100)
            // gives Key0 = 0, Key1 = 1 and Key2 = 1.
            KeySwitchStateValues Key0 = (KeySwitchStateValues)(KeySwitchState.Val[0] & 0x3);
            KeySwitchStateValues Key1 = (KeySwitchStateValues)((KeySwitchState.Val[0] & 0xc) >> 2);
            KeySwitchStateValues Key2 = (KeySwitchStateValues)((KeySwitchState.Val[0] & 0x30) >> 4);

            FormMain.UserLevel userLevel;

            // The default value is LEVEL0_VIEWER
            userLevel = FormMain.UserLevel.LEVEL0_VIEWER;

            // If it is not active, value is LEVEL0_VIEWER

            if (Key0 == KeySwitchStateValues.ACTIVE)
            {
                // Key0 active gives the operator level, unless a later check overwrites it.
                userLevel = FormMain.UserLevel.LEVEL1_OPERATOR;
            }

            // The checks run from the lowest key to the highest, and each one overwrites the level
            // set before it. The highest active key therefore wins: with Key0 and Key2 active, the
            // result is LEVEL3_INTEGRATOR. Changing the order would change which level is
            // returned.
            if (Key1 == KeySwitchStateValues.ACTIVE)
            {
                userLevel = FormMain.UserLevel.LEVEL2_SUPERVISOR;
            }

            if (Key2 == KeySwitchStateValues.ACTIVE)
            {
                // Key2 is checked last, so when it is active the result is the integrator level
                // whatever Key0 and Key1 hold.
                userLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            }

            return userLevel;
        }

    }// class Param
}
