namespace LDS3000RC
{
    public partial class Param
    {
        /**************************************************************************
        * Description:    Calibration states +proof+ proof extern
        **************************************************************************/
        public enum StateCalibrationValues
        {
            CAL_PAR_STATE_READY = 0,		        // Cal.State: Waiting for cal
            CAL_PAR_STATE_START_INT,		        // Cal.State: Initialize internal
            CAL_PAR_STATE_WAIT_TL_INT,		        // Cal.State: Wait for tracer gas meas.
            CAL_PAR_STATE_PEAK_INT,			        // Cal.State: Peak Found
            CAL_PAR_STATE_MEAS_TL_INT,		        // Cal.State: Internal tracer gas measurement
            CAL_PAR_STATE_WAIT_ZERO_INT,	        // Cal.State: Wait for Zero
            CAL_PAR_STATE_MEAS_ZERO_INT,	        // Cal.State: Internal zero measurement
                                                    /// <summary>
                                                    /// Internal states end at 6; the numbering jumps to
                                                    /// 11 here, so values 7 to 10 are unused and the
                                                    /// external block keeps its fixed codes.
                                                    /// </summary>
                                                    CAL_PAR_STATE_START_EXT = 11,	    // Cal.State: Start cal external
            /// <summary>
            /// Value 12 is skipped, so after START_EXT (11) the next state is 13. Each value that
            /// follows counts up from here: 14, 15, 16.
            /// </summary>
            CAL_PAR_STATE_PEAK_EXT = 13,	        // Cal.State: Peak external found
            CAL_PAR_STATE_MEAS_TL_EXT,		        // Cal.State: External tracer gas meas in progress
            CAL_PAR_STATE_WAIT_ZERO_EXT,	        // Cal.State: Wait for zero external gas resp.
            CAL_PAR_STATE_MEAS_ZERO_EXT,	        // Cal.State: External zero meas in progress
                                                    /// <summary>
                                                    /// A new block starts at 21. Values 22 and 23 are
                                                    /// unused, and MEAS_TL_DYN is pinned to 24 so that
                                                    /// WAIT_ZERO_DYN is 25 and MEAS_ZERO_DYN is 26.
                                                    /// </summary>
                                                    CAL_PAR_STATE_START_DYN = 21,	    // Cal.State: Start cal dynamic
            CAL_PAR_STATE_MEAS_TL_DYN = 24,	        // Cal.State: Dynamic calibration in progress
            CAL_PAR_STATE_WAIT_ZERO_DYN,	        // Cal.State: Wait for Zero, dynamic calibration
            CAL_PAR_STATE_MEAS_ZERO_DYN,	        // Cal.State: Dynamic zero measurement
                                                    CAL_PAR_STATE_START_AIR = 28,	    // Cal.State: Start Air measurement
            CAL_PAR_STATE_PEAK_AIR = 29,	        // Cal.State: peak air meas. found
            CAL_PAR_STATE_MEAS_AIR = 30,	        // Cal.State: Air measurement in progress
                                                    /// <summary>
                                                    /// Machine calibration runs from 31 through 40
                                                    /// without gaps. Inserting a member inside this run
                                                    /// shifts every later implicit value and would
                                                    /// collide with START_PROOF_EXT at 41.
                                                    /// </summary>
                                                    CAL_PAR_STATE_START_MACH = 31,	    // Cal.State: Mach calibration
            CAL_PAR_STATE_WAIT_TL_INT_MACH,	        // Cal.State: Mach calibration
            CAL_PAR_STATE_PEAK_INT_MACH,	        // Cal.State: Mach calibration
            CAL_PAR_STATE_MEAS_TL_INT_MACH,	        // Cal.State: Mach calibration
            CAL_PAR_STATE_WAIT_ZERO_INT_MACH,	    // Cal.State: Mach calibration
            CAL_PAR_STATE_MEAS_ZERO_INT_MACH,	    // Cal.State: Mach calibration
            CAL_PAR_STATE_WAIT_TL_EXT_MACH,	        // Cal.State: Mach calibration
            CAL_PAR_STATE_MEAS_TL_EXT_MACH,	        // Cal.State: Mach calibration
            CAL_PAR_STATE_WAIT_ZERO_EXT_MACH,	    // Cal.State: Mach calibration
            CAL_PAR_STATE_MEAS_ZERO_EXT_MACH,	    // Cal.State: Mach calibration
                                                    CAL_PAR_STATE_START_PROOF_EXT = 41,	// Cal.State: Start proof external 
            CAL_PAR_STATE_MEAS_TL_PROOF_EXT = 42,	// Cal.State: External calibration + proof in progress
            CAL_PAR_STATE_WAIT_ZERO_PROOF_EXT = 43,	// Cal.State: Wait for zero, proof
            CAL_PAR_STATE_MEAS_ZERO_PROOF_EXT = 44,	// Cal.State: Proof zero measurement
            CAL_PAR_STATE_START_PROOF = 45,	        // Cal.State: Start proof
            CAL_PAR_STATE_WAIT_TL_PROOF = 46,	    // Cal.State: Proof in progress
            CAL_PAR_STATE_MEAS_TL_PROOF = 47,	    // Cal.State: Proof in progress
            CAL_PAR_STATE_WAIT_ZERO_PROOF = 48,	    // Cal.State: Wait for zero, proof
            CAL_PAR_STATE_MEAS_ZERO_PROOF = 49,	    // Cal.State: Proof zero measurement
            /// <summary>
            /// FIRST_FAIL_STATE (50) and LAST_FAIL_STATE (69) bracket the failure and warning
            /// codes. A range test between them covers every code listed here, so new fail codes
            /// belong inside 50 to 69.
            /// </summary>
            CAL_PAR_STATE_FIRST_FAIL_STATE = 50,	// Cal.State: First "real" Failstate
            CAL_PAR_STATE_CURRENT = 51,	            // Cal.State: Fail - wrong state
            CAL_PAR_STATE_FAIL_STATUS = 52,	        // Cal.State: Fail - fehlender Sensorstatus
            CAL_PAR_STATE_FAIL_TL_TO_SMALL = 53,	// Cal.State: Fail - TL too small
            CAL_PAR_STATE_FAIL_FACTOR = 54,	        // Cal.State: Fail - factor > 100
            CAL_PAR_STATE_WARN_FACTOR = 55,	        // Cal.State: Warn - factor > 12.7
            CAL_PAR_STATE_FAIL_EMIS = 56,	        // Cal.State: Fail - emission instability
            CAL_PAR_STATE_PROOF_DEV = 57,	        // Cal.State: Warn - proof deviation too big
            /// <summary>
            /// Value 58 is unused. The two "okay" results at 60 and 61 sit inside the fail bracket,
            /// so a range test on 50 to 69 counts them as well.
            /// </summary>
            CAL_PAR_STATE_PEAKERR = 59,	            // Cal.State: Error - Timeout peak search
            CAL_PAR_STATE_PROOF_EXT_PI_OK = 60,	    // Cal.State: External Proof with sniffer plus okay proof
            CAL_PAR_STATE_EXT_PI_OK = 61,	        // Cal.State: External Calibration with sniffer plus okay
            CAL_PAR_STATE_LAST_FAIL_STATE = 69,	    // Cal.State: Last "real" Failstate

            /// <summary>
            /// Values 70 to 102 sit above LAST_FAIL_STATE, so the AQ, sniffer calibration and
            /// sniffer proof states fall outside the fail range.
            /// </summary>
            CAL_PAR_STATE_START_AQ = 71,	        // Cal.State: Start AQ cal
            CAL_PAR_STATE_START_PEAK_AQ = 72,	    // Cal.State: Start peak search AQ
            CAL_PAR_STATE_PEAK_AQ = 73,	            // Cal.State: Wait for peak found
            CAL_PAR_STATE_MEAS_TL_AQ = 74,	        // Cal.State: Measurement - exhalation in progress
            CAL_PAR_STATE_WAIT_ZERO_AQ = 75,	    // Cal.State: Wait for zero
            CAL_PAR_STATE_MEAS_ZERO_AQ = 76,	    // Cal.State: Measurement - inhalation in progress
            CAL_PAR_STATE_WAIT_TL_EXT_AQ2 = 77,	    // Cal.State: External Calibration in progress
            CAL_PAR_STATE_WAIT_PEAK_AQ_2 = 78,	    // Cal.State: External Calibration in progress
            CAL_PAR_STATE_WAIT_ZERO_AQ2 = 79,	    // Cal.State: External Calibration in progress
            CAL_PAR_STATE_EXT_START_PI = 80,	    // Cal.State: external calibration with sniffer
            CAL_PAR_STATE_EXT_WAIT_INIT_TL_PI = 81,	// Cal.State: external calibration with sniffer
            CAL_PAR_STATE_EXT_WAIT_TL_PI = 82,	    // Cal.State: external calibration with sniffer
            CAL_PAR_STATE_EXT_PEAKFIND_PI = 83,	    // Cal.State: external calibration with sniffer
            CAL_PAR_STATE_EXT_MEAS_TL_PI = 84,	    // Cal.State: external calibration with sniffer
            CAL_PAR_STATE_EXT_REMOVE_SNIFFER_PI = 85,	// Cal.State: external calibration with sniffer
            CAL_PAR_STATE_EXT_WAIT_INIT_BG_PI = 86,	// Cal.State: external calibration with sniffer
            CAL_PAR_STATE_EXT_WAIT_BG_PI = 87,	    // Cal.State: external calibration with sniffer
            CAL_PAR_STATE_EXT_MEAS_BG_PI = 88,	    // Cal.State: external calibration with sniffer

            /// <summary>
            /// Values 89 to 94 are unused between the sniffer calibration block and the sniffer
            /// proof block.
            /// </summary>
            CAL_STATE_PROOF_EXT_PI_START = 95,	          // Cal.state: external proof with sniffer
            CAL_STATE_PROOF_EXT_PI_WAIT_INIT_TL = 96,	  // Cal.state: external proof with sniffer
            CAL_STATE_PROOF_EXT_PI_WAIT_TL = 97,	      // Cal.state: external proof with sniffer
            CAL_STATE_PROOF_EXT_PI_MEAS = 98,	          // Cal.state: external proof with sniffer
            CAL_STATE_PROOF_EXT_PI_REMOVE_SNIFFER = 99,	  // Cal.state: external proof with sniffer
            CAL_STATE_PROOF_EXT_PI_WAIT_INIT_BG = 100,	  // Cal.state: external proof with sniffer
            CAL_STATE_PROOF_EXT_PI_WAIT_BG = 101,	      // Cal.state: external proof with sniffer
            CAL_STATE_PROOF_EXT_PI_MEAS_BG = 102,	      // Cal.state: external proof with sniffer
        }

        /**************************************************************************
        * Description:    Status of IZERO30 requester and indicator
        **************************************************************************/
        public enum StatusIZERO30Values
        {
            /// <summary>
            /// The order gives UNSTABLE 0, STABLE 1 and IDLE 2. Reordering these members changes
            /// their numbers.
            /// </summary>
            IZERO30_UNSTABLE,		// 0
            IZERO30_STABLE,			// 1
            IZERO30_IDLE,			// 2
        }

        /**************************************************************************
        * Description:    Available and used serial interface protocol
        **************************************************************************/
        public enum SwitchInterfaceProtocolIndex
        {
            /// <summary>
            /// This indexes a table of protocol settings. Slot 0 holds the protocol in use, and the
            /// other slots hold the stored setting for each interface.
            /// </summary>
            INTERFACE_CURRENT = 0,	// current used interface protocol 
            INTERFACE_CONTROL_UNIT,	// stores setting for control unit interface
            INTERFACE_SERVICE,		// stores setting for service interface
            INTERFACE_IO,			// stores setting for IO interface
            /// <summary>
            /// INDEXMAX is 4, the number of slots, and is not a valid index itself.
            /// </summary>
            INDEXMAX
        };

        /// <summary>
        /// These values are numbered implicitly from 0 (LD) to 5 (Tunnel), so the member order sets
        /// each number.
        /// </summary>
        public enum SwitchInterfaceProtocolValues
        {
            Protocol_LD,		    //current used interface is LD protocol
            Protocol_ASCII,		    //current used interface is ASCII protocol
            Protocol_ANYBUS,	    //current used interface is anybus
            Protocol_BIN,		    //current used interface is binary
            Protocol_LDS1000,	    //current used interface is LDS 1000
            Protocol_Tunnel,	    //current used interface is tunnel protocol
        };

        /**************************************************************************
        * Description:    Error history index
        **************************************************************************/
        public enum TMPErrorHistoryIndex
        {
            /// <summary>
            /// There are ten history slots, 0 to 9. TMPERRORHISTORY01 maps to index 0, so each name
            /// is one higher than its index.
            /// </summary>
            TMPERRORHISTORY01 = 0,
            TMPERRORHISTORY02,
            TMPERRORHISTORY03,
            TMPERRORHISTORY04,
            TMPERRORHISTORY05,
            TMPERRORHISTORY06,
            TMPERRORHISTORY07,
            TMPERRORHISTORY08,
            TMPERRORHISTORY09,
            TMPERRORHISTORY10,
            /// <summary>
            /// INDEXMAX is 10, the slot count, and is not a slot itself.
            /// </summary>
            INDEXMAX,
        };

        /**************************************************************************
        * Description:    Used serial interface by user
        **************************************************************************/
        public enum UsedInterfaceValues
        {
            /// <summary>
            /// Values run from 0 to 3. USED_IF_UNKNOWN is last and is 3.
            /// </summary>
            USED_IF_CONTROL_UNIT,	// user uses control unit interface
            USED_IF_SERVICE,		// user uses service interface
            USED_IF_IO,				// user uses IO interface
            USED_IF_UNKNOWN,		// user isn't identified

        }


        /**************************************************************************
        * Description:    Triggers available
        **************************************************************************/
        public enum TriggerIndex
        {
            /// <summary>
            /// TRIGGER_1 is index 0, so each trigger number is one above its index.
            /// </summary>
            TRIGGER_1 = 0,
            TRIGGER_2,
            TRIGGER_3,
            TRIGGER_4,
            /// <summary>
            /// INDEXMAX is 4, the number of triggers, and is not itself a trigger.
            /// </summary>
            INDEXMAX,
        };

        /// <summary>
        /// Each member is a bit position from 0 to 31 in a 32-bit change mask. The mask bit is 1
        /// shifted left by the value; for example, ZeroMode at 26 gives 0x04000000.
        /// </summary>
        public enum ValueChangedReasonValues
        {
            ValueChanged_Mass,			//0
            ValueChanged_OperationMode,	//1
            ValueChanged_Setpoint1,		//2
            ValueChanged_Setpoint2,		//3
            ValueChanged_LeakRateUnitDisplay,//4
            /// <summary>
            /// The BitNN names hold positions that have no named reason. Keeping them in place
            /// keeps every later member on its matching bit.
            /// </summary>
            ValueChanged_Bit05,			//5
            ValueChanged_Bit06,			//6
            ValueChanged_Bit07,			//7
            ValueChanged_Bit08,			//8
            ValueChanged_Bit09,			//9
            ValueChanged_Bit10,			//10
            ValueChanged_Bit11,			//11
            ValueChanged_DisplayLimit,	//12
            ValueChanged_PopupMessage,	//13
            ValueChanged_Bit14,			//14
            ValueChanged_Language,		//15
            ValueChanged_FlowXL,		//16
            ValueChanged_GasPercent,	//17
            ValueChanged_EquiGasFactor,	//18
            ValueChanged_EquiGasMolmass,//19
            ValueChanged_SearchActive,	//20
            ValueChanged_IZERO3stable,	//21
            ValueChanged_Bit22,			//22
            ValueChanged_Bit23,			//23
            ValueChanged_Bit24,			//24
            ValueChanged_Bit25,			//25
            ValueChanged_ZeroMode,		//26
            ValueChanged_Bit27,			//27
            ValueChanged_Bit28,			//28
            ValueChanged_Bit29,			//29
            ValueChanged_Bit30,			//30
            /// <summary>
            /// Bit 31 is the top bit, so this is the last position a 32-bit mask can hold.
            /// </summary>
            ValueChanged_Bit31,			//31
        };


        /**************************************************************************
        * Description:    Warnings shown as errors
        **************************************************************************/
        public enum WarningsShownAsErrorsIndex
        {
            /// <summary>
            /// Eight slots, 0 to 7. WRN_AS_ERR_01 is index 0.
            /// </summary>
            WRN_AS_ERR_01,
            WRN_AS_ERR_02,
            WRN_AS_ERR_03,
            WRN_AS_ERR_04,
            WRN_AS_ERR_05,
            WRN_AS_ERR_06,
            WRN_AS_ERR_07,
            WRN_AS_ERR_08,
            /// <summary>
            /// INDEXMAX is 8, the slot count, and is not a valid slot.
            /// </summary>
            INDEXMAX,
        };

        /**************************************************************************
        * Description:    ZeroMode values (for internal use)
        **************************************************************************/
        public enum ZeroModeValues
        {
            /// <summary>
            /// The modes are numbered implicitly from 0 (SuppressAll) to 6 (ZEROMODE_EcoBoost), so
            /// the member order sets each number.
            /// </summary>
            SuppressAll,
            Decades_1_2,
            Decades_2_3,
            Decades_2,
            Decades_3_4,
            Signal_19_20,
            /// <summary>
            /// The trailing German comment says zero control is to run with accelerated time
            /// constants.
            /// </summary>
            ZEROMODE_EcoBoost,            // ZeroRegelung soll mit beschleunigten Zeitkonstanten gefahren werden
        }
;
    }
}
