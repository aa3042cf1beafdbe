namespace LDS3000RC
{
    public partial class Param
    {
        // Value enums of two-state parameters set on the FormScale pages. The left key writes 0
        // (FormScale.Row1LeftKey.cs) and the right key writes the member below; the right key is shown
        // highlighted when the parameter reads 1 (FormScale.TimerUpdate.cs). Only the members the code
        // uses are declared.

        /// <summary>
        /// Bits of the status word in the AQ group measurement (GroupMeasure.Status).
        /// </summary>
        public enum AQ2StatusBits : ushort
        {
            Measurement = 0x0001,
            Limit = 0x0002,
        }

        public enum AmplifierControlLocationValues
        {
            RC = 1,
        }

        public enum AmplifierTestAtCalValues
        {
            ON = 1,
        }

        public enum CalibrationInquiryValues
        {
            ON = 1,
        }

        public enum EmissionOnOffValues
        {
            ON = 1,
        }

        public enum FieldBusProfileValues
        {
            EtherCAT = 1,
        }

        public enum InternalTestleakOpClValues
        {
            OPEN = 1,
        }

        public enum MachineFactorStandbyValues
        {
            STANDBY = 1,
        }

        /// <summary>
        /// Used for both pressure transmitters P3 and P4.
        /// </summary>
        public enum P3TransmitterModeValues
        {
            ON = 1,
        }

        /// <summary>
        /// Written to ProcessorID by the "Set ID for AQ-Mode" service page.
        /// </summary>
        public enum ProcessorIdValues
        {
            SLXL = 1,
        }

        public enum SearchModeValues
        {
            ON = 1,
        }

        /// <summary>
        /// Page value only; on exit it is replaced by the command word that sets or clears the
        /// XL bit (FormScale.OkKey.cs).
        /// </summary>
        public enum SetXLBitValues
        {
            SETXL_ON = 1,
        }

        public enum SnifferBeepValues
        {
            ON = 1,
        }

        public enum SnifferDetectionValues
        {
            ON = 1,
        }

        public enum SnifferZeroKeyEnableValues
        {
            ON = 1,
        }

        public enum TMPOnOffValues
        {
            ON = 1,
        }

        public enum ZeroWithStartValues
        {
            ZERO_ZERO = 1,
        }
    }
}
