/*
 * Drives a serial bootloader session that rewrites a controller's flash from a firmware file, one
 * step per call of FlashCortex. A call with StartFlag true copies the configuration, may send a
 * device-specific frame over the normal link, and sets the SET_COM_PARAMETER state. Each later
 * call with false runs one state: reconfigure the port, synchronise with 0x7F, query and check the
 * target, erase and write 2048-byte pages as 256-byte blocks, and finally send GO.
 * FlashSendCommand frames every command and reads replies through FlashReadBytes into the shared
 * RxArray or FileBuffer, taking TxArray, FlashAddress, NumberOfBytes, FlashBlockNumber and
 * FlashPageNumber as shared inputs. Once FlashCortexFlag turns false, the port is put back to its
 * normal settings and handlers.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;         
using System.IO.Ports;
using System.IO;
using System.ComponentModel.Design;



namespace LDS3000RC
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Runs one step of the flashing state machine per call: a call with StartFlag true sets up
        /// the session, and each later call with false executes the current state once. While the
        /// session runs it can return UNKNOWN during the countdown, TIMEOUT while ESC retries
        /// remain, or ACK after a successful step. It ends with DONE, FAIL or a FAIL_* value, and
        /// in every such case FlashCortexFlag is false.
        /// </summary>
        public FormMain.FlashCortexResults FlashCortex( bool StartFlag, FlashCortexConfiguration Config )
        {
            FormMain.FlashCortexResults Result = FormMain.FlashCortexResults.UNKNOWN;

            if ( StartFlag == true )
            {
                // A null Config keeps whatever FlashCortexConfig already holds from an earlier
                // run.
                if ( Config != null )
                {
                    // Config übernehmen
                    FlashCortexConfig.Copy( Config );
                }

                // FlashCortexFlag stays true while the session runs; each failure path and the
                // final GO clear it, which runs the port restore at the end of that same call.
                FlashCortexFlag = true;
                FlashBootLoader = true;
                // Progress starts at 10, and FlashWritePage raises it towards 1000 as blocks are
                // written.
                FlashUpdateProgressCortex = 10;

                // Only IO1000 and S3000RC get a start frame over the normal link, each with its
                // own 8-byte frame and its own opt-out flag; any other device has its port
                // switched on the very next call.
                if ( FlashDevice == FormMain.Device.IO1000)
                {
                    if ( FlashCortexConfig.NoTunnelCommand == false )
                    {
                        // Tunnel "Start Bootloader" ESC
                        TxArray[0] = 0x05;
                        TxArray[1] = 0x06;
                        TxArray[2] = 0x01;
                        TxArray[3] = 0x20;
                        TxArray[4] = 0x1A;
                        TxArray[5] = 0x00;
                        TxArray[6] = 0x05;
                        TxArray[7] = 0xD9;
                        serialPortWire.DiscardInBuffer();
                        serialPortWire.Write( TxArray, 0, 8 );

                        // This countdown gives the device time to act on the frame:
                        // SET_COM_PARAMETER decrements it once per call, 1000 calls in all, before
                        // it reconfigures the port.
                        FlashCortexCounter = 1000;
                    }
                    else
                    {
                        // Zero means the next call reconfigures the port at once.
                        FlashCortexCounter = 0;
                    }
                }
                else if (FlashDevice == FormMain.Device.S3000RC)
                {
                    if (FlashCortexConfig.NoStartBootloaderCommand == false)
                    {
                        // Tunnel "Start Bootloader" ESC
                        TxArray[0] = 0x05;
                        TxArray[1] = 0x06;
                        TxArray[2] = 0x01;
                        TxArray[3] = 0x2A;
                        TxArray[4] = 0x3B;
                        TxArray[5] = 0x55;
                        TxArray[6] = 0x55;
                        TxArray[7] = 0xAE;
                        serialPortWire.DiscardInBuffer();
                        serialPortWire.Write(TxArray, 0, 8);

                        FlashCortexCounter = 1000;
                    }
                    else
                    {
                        FlashCortexCounter = 0;
                    }

                }
                else
                {
                    FlashCortexCounter = 0;
                }

                FlashCortexState = FormMain.FlashCortexStates.SET_COM_PARAMETER;
            }
            else
            { 
                switch ( FlashCortexState )
                {
                    case FormMain.FlashCortexStates.SET_COM_PARAMETER:
                        // While the counter is positive, a call only decrements it and returns
                        // UNKNOWN.
                        if ( FlashCortexCounter > 0 )
                        {
                            FlashCortexCounter--;
                        }
                        else
                        {
                            // Tunnel timer off
                            timerRxWire.Enabled = false;

                            serialPortWire.Close();
                            // The normal handlers are detached so they do not consume bootloader
                            // replies that the synchronous Read calls in this file expect.
                            serialPortWire.DataReceived -= DataReceivedEvent;
                            serialPortWire.ErrorReceived -= ErrorReceivedEvent;

                            // Bootloader settings
                            serialPortWire.BaudRate = 115200;
                            serialPortWire.StopBits = StopBits.One;
                            // Even parity is used only during the session; the restore block at
                            // the end sets Parity.None again.
                            serialPortWire.Parity = Parity.Even;

                            // A 200 ms read timeout makes Read throw TimeoutException, which
                            // FlashSendESC reports as TIMEOUT instead of blocking.
                            serialPortWire.ReadTimeout = 200;

                            try
                            {
                                serialPortWire.Open();  // Open bootloader

                                if ( FlashCortexConfig.UseESCSequence == true )
                                {
                                    // Each TIMEOUT from FlashSendESC uses up one of these 1500
                                    // retries, and the state fails once the counter reaches zero.
                                    FlashSendESCCounter = 1500;
                        
                                    FlashCortexState = FormMain.FlashCortexStates.SEND_ESC_SEQUENCE;
                                }
                                else
                                {
                                    FlashCortexState = FormMain.FlashCortexStates.START_BOOTLOADER;
                                }
                            }
                            catch
                            {
                                // Clearing the flag here runs the restore block below in this same
                                // call.
                                Result = FormMain.FlashCortexResults.FAIL_OPEN_COM_PORT;
                                FlashCortexFlag = false;
                            }
                        }
                        break;

                    case FormMain.FlashCortexStates.SEND_ESC_SEQUENCE:
                        Result = FlashSendESC();
                        // While retries remain, TIMEOUT is returned to the caller unchanged, so
                        // here it is an intermediate result, not a failure.
                        if ( Result == FormMain.FlashCortexResults.TIMEOUT )
                        {
                            if ( FlashSendESCCounter > 0 )
                            {
                                FlashSendESCCounter--;
                            }
                            else
                            {
                                Result = FormMain.FlashCortexResults.FAIL_SEND_ESC_SEQUENCE;
                                FlashCortexFlag = false;
                            }
                        }
                        else if ( Result == FormMain.FlashCortexResults.ACK )
                        {
                            FlashCortexState = FormMain.FlashCortexStates.GET_INFORMATION;
                        }
                        else
                        {
                            Result = FormMain.FlashCortexResults.FAIL_SEND_ESC_SEQUENCE;
                            FlashCortexFlag = false;
                        }
                        break;

                   case FormMain.FlashCortexStates.START_BOOTLOADER:
                        // Any result other than ACK, TIMEOUT included, ends the session as
                        // FAIL_START_BOOTLOADER without a retry.
                        Result = FlashSendInit();
                        if ( Result == FormMain.FlashCortexResults.ACK )
                        {
                            FlashCortexState = FormMain.FlashCortexStates.GET_INFORMATION;
                        }
                        else
                        {
                            Result = FormMain.FlashCortexResults.FAIL_START_BOOTLOADER;
                            FlashCortexFlag = false;
                        }
                        break;

                   case FormMain.FlashCortexStates.GET_INFORMATION:
                       Result = FlashGetInfo();
                        if ( Result == FormMain.FlashCortexResults.ACK )
                        {
                            // PageNumber counts pages relative to StartPage. A StartPage of 0
                            // skips every erase and goes straight to programming.
                            PageNumber = 0;
                            if ( Firmware[(int) FlashDevice].StartPage == 0 )
                            {
                                FlashCortexState = FormMain.FlashCortexStates.PROGRAM_FLASH_MEMORY;
                            }
                            else
                            {
                                FlashCortexState = FormMain.FlashCortexStates.ERASE_FLASH_MEMORY;
                           }
                        }
                        else
                        {
                            Result = FormMain.FlashCortexResults.FAIL_GET_INFO;
                            FlashCortexFlag = false;
                        }
                        break;

                   case FormMain.FlashCortexStates.ERASE_FLASH_MEMORY:
                        // For identification 0x420 two erase pages are sent per 2048-byte page, as
                        // page numbers 2n and 2n+1. The second erase is sent only when the first
                        // succeeds.
                        if ( Identification == 0x420 )
                        {
                            // Example: StartPage 4 and PageNumber 1 erase pages 10 and 11 here, or
                            // page 5 in the other branch; the byte casts keep only the low 8 bits
                            // of each value.
                            Result = FlashErasePage( (byte) ( ( Firmware[(int) FlashDevice].StartPage + PageNumber ) * 2 ) );
                            if ( Result == FormMain.FlashCortexResults.ACK )
                            {
                                Result = FlashErasePage( (byte) ( ( Firmware[(int) FlashDevice].StartPage + PageNumber ) * 2 + 1 ) );
                            }
                        }
                        else
                        {
                            Result = FlashErasePage( (byte) ( Firmware[(int) FlashDevice].StartPage + PageNumber ) );
                        }
                    
                        if ( Result == FormMain.FlashCortexResults.ACK )
                        {
                            FlashCortexState = FormMain.FlashCortexStates.PROGRAM_FLASH_MEMORY;
                        }
                        else
                        {
                            Result = FormMain.FlashCortexResults.FAIL_ERASE_PAGE;
                            FlashCortexFlag = false;
                        }
                        break;

                   case FormMain.FlashCortexStates.PROGRAM_FLASH_MEMORY:
                        // Load Filebuffer2048 for FlashDevice with PageNumber
                        ClearFileBuffer();

                        FileStream FileA = new FileStream( Firmware[(int) FormMain.FlashDevice].Filename, FileMode.Open, FileAccess.Read );
                        try
                        {
                            // The first 1024 bytes of the file are skipped, so page n starts at
                            // 1024 + n * 2048; page 2, for example, starts at 5120.
                            FileA.Seek( 1024 + PageNumber * 2048, SeekOrigin.Begin );
                            FileA.Read( FileBuffer, 0, 2048 );
    
                            FileA.Close();
                        }
                        finally
                        {
                            if ( FileA != null ) FileA.Dispose();
                        }
                        
                        Result = FlashWritePage( PageNumber );
                    
                        if ( Result == FormMain.FlashCortexResults.ACK )
                        {
                            // The comparison uses <, so pages 0 through Pages are written, Pages +
                            // 1 in all; with Pages 3, pages 0, 1, 2 and 3 are written before
                            // RESET_CONTROLLER.
                            if ( PageNumber < Firmware[(int) FlashDevice].Pages )
                            {
                                PageNumber++;

                                // This is the same StartPage rule as after GET_INFORMATION: each
                                // page is erased first only when StartPage is nonzero.
                                if ( Firmware[(int) FlashDevice].StartPage == 0 )
                                {
                                    FlashCortexState = FormMain.FlashCortexStates.PROGRAM_FLASH_MEMORY;
                                }
                                else
                                {
                                    FlashCortexState = FormMain.FlashCortexStates.ERASE_FLASH_MEMORY;
                                }
                            }
                            else
                            {
                                FlashCortexState = FormMain.FlashCortexStates.RESET_CONTROLLER;
                            }
                        }
                        else
                        {
                            Result = FormMain.FlashCortexResults.FAIL_PROGRAM_PAGE;
                            FlashCortexFlag = false;
                        }
                        break;

                   case FormMain.FlashCortexStates.RESET_CONTROLLER:
                        // Only an ACK to GO makes the result DONE, and the session ends either
                        // way.
                        Result = FlashSendCommand( FormMain.FlashCortexCmdNos.GO );
                        Result = ( Result == FormMain.FlashCortexResults.ACK ) ? FormMain.FlashCortexResults.DONE : FormMain.FlashCortexResults.FAIL;
                        FlashCortexFlag = false;
                        break;

                   case FormMain.FlashCortexStates.IDLE:
                        break;


                   default:
                        break; 
                }

                // This runs on every exit path, success or failure, and turns the port back into
                // the normal link.
                if ( FlashCortexFlag == false )
                {
                    serialPortWire.Close();

                    // Normal Software settings
                    serialPortWire.DataReceived += DataReceivedEvent;
                    serialPortWire.ErrorReceived += ErrorReceivedEvent;
                    serialPortWire.BaudRate = 115200;
                    serialPortWire.StopBits = StopBits.One;
                    serialPortWire.Parity = Parity.None;

                    serialPortWire.ReadTimeout = -1; // Infinite

                    // Open and initialize tunnels again
                    try
                    {
                        // A failing Open is swallowed, which skips
                        // StartNewCommunicationInitialisation and leaves the session result
                        // returned below unchanged.
                        serialPortWire.Open();

                        StartNewCommunicationInitialisation();
                    }
                    catch ( Exception )
                    {
                    }
                    // The reply timeout switched off at the start ends a request left pending then.
                    timerRxWire.Enabled = true;
                }
            }

            return Result;
        }
   
        /// <summary>
        /// Checks that the target answers GET and GET_ID with the expected bootloader version,
        /// erase command byte and identification, then reads three memory areas. Each failed check
        /// returns at once. The three reads do not stop on failure; a failed read only leaves its
        /// field unchanged, and the returned result is that of the last read.
        /// </summary>
        public FormMain.FlashCortexResults FlashGetInfo()
        {
            FormMain.FlashCortexResults Result = FlashSendCommand( FormMain.FlashCortexCmdNos.GET );
            if ( Result != FormMain.FlashCortexResults.ACK )
            {
                return Result;
            }

            // BootloaderVersion and EraseCommand were just filled by FlashSendCommand from the GET
            // reply.
            if ( BootloaderVersion != 0x22 )
            {
                return FormMain.FlashCortexResults.FAIL_BOOTLOADER_VERSION;
            }

            if ( EraseCommand != 0x43 )
            {
                return FormMain.FlashCortexResults.FAIL_ERASE_COMMAND;
            }

            Result = FlashSendCommand( FormMain.FlashCortexCmdNos.GET_ID );
            if ( Result != FormMain.FlashCortexResults.ACK )
            {
                return Result;
            }

            // Identification also selects the erase layout in ERASE_FLASH_MEMORY.
            if ( ( Identification != 0x414 ) && ( Identification != 0x420 ) )
            {
                return FormMain.FlashCortexResults.FAIL_IDENTIFICATION;
            }
            
            // Read unique device ID
            FlashAddress = 0x1FFFF7E8;
            NumberOfBytes = 12;
            Result = FlashSendCommand( FormMain.FlashCortexCmdNos.READ_MEMORY );
            if ( Result == FormMain.FlashCortexResults.ACK )
            {
                Array.Copy( RxArray, UniqueDeviceID, NumberOfBytes );
            }

            // Read Flash memory size
            FlashAddress = 0x1FFFF7E0;
            NumberOfBytes = 2;
            Result = FlashSendCommand( FormMain.FlashCortexCmdNos.READ_MEMORY );
            if ( Result == FormMain.FlashCortexResults.ACK )
            {
                // The two bytes are combined low byte first, so 0x80 and 0x00 give 128.
                FlashMemorySize = RxArray[1] * 256 + RxArray[0];
            }

            // Read option bytes
            FlashAddress = 0x1FFFF800;
            NumberOfBytes = 16;
            Result = FlashSendCommand( FormMain.FlashCortexCmdNos.READ_MEMORY );
            if ( Result == FormMain.FlashCortexResults.ACK )
            {
                Array.Copy( RxArray, OptionBytes, NumberOfBytes );
            }

            return Result;
        }

        /// <summary>
        /// Passes the page through the shared FlashPageNumber field, which the ERASE case of
        /// FlashSendCommand reads.
        /// </summary>
        public FormMain.FlashCortexResults FlashErasePage( byte PageNumber )
        {
            FlashPageNumber = PageNumber;
            return FlashSendCommand( FormMain.FlashCortexCmdNos.ERASE );
        }

        /// <summary>
        /// Writes one 2048-byte page from FileBuffer as eight 256-byte WRITE_MEMORY commands. It
        /// stops at the first block that is not acknowledged and returns that block's result.
        /// </summary>
        public FormMain.FlashCortexResults FlashWritePage( byte PageNumber )
        {
            FormMain.FlashCortexResults Result = FormMain.FlashCortexResults.UNKNOWN;

            for ( int k = 0; k < 8; k++ )
            {
                FlashBlockNumber = (byte) k;

                // Progress runs from 10 up to just below 1000 across Pages + 1 pages; for example,
                // with Pages 3, page 1 block 4 gives 10 + 1.5 * 990 / 4 = 381.
                FlashUpdateProgressCortex = 10 + (int) ( ( (float) PageNumber + ( (float) FlashBlockNumber / 8.0 ) ) * 990.0 / (float) ( Firmware[(int) FlashDevice].Pages + 1 ) );

                // Example: StartPage 4, page 1 and block 2 give 0x08000000 + 8192 + 2048 + 512 =
                // 0x08002A00.
                FlashAddress = (uint) ( 0x08000000 + Firmware[(int) FlashDevice].StartPage * 2048 + ( PageNumber * 2048 ) + ( FlashBlockNumber * 256 ) );

                NumberOfBytes = 256;

                Result = FlashSendCommand( FormMain.FlashCortexCmdNos.WRITE_MEMORY );
                if ( Result != FormMain.FlashCortexResults.ACK )
                {
                    return Result;
                }
            }

            return Result;
        }

        /// <summary>
        /// Sends 0x7F twenty times, clearing the input before each, then expects one reply byte;
        /// 0x79 or 0x1F both count as an answer and give ACK. Without an answer it sends 0x7F once
        /// more and reads again. A read timeout gives TIMEOUT, which the state machine retries, and
        /// any other byte gives FAIL_SEND_ESC_SEQUENCE.
        /// </summary>
        private FormMain.FlashCortexResults FlashSendESC()
        {
            int TimeOut = 20;

            while ( TimeOut > 0 )
            {
                // With some replugging of the IO1000 serial cable the baudrate autosync fails and 0x7F equals " and should be answered with NACK
                TimeOut--;
                serialPortWire.DiscardInBuffer();
                TxArray[0] = 0x7F;
                RxArray[0] = 0x00;

                serialPortWire.Write( TxArray, 0, 1 );
            }

            try
            {
                // With the 200 ms ReadTimeout, this waits at most about that long for the byte.
                serialPortWire.Read( RxArray, 0, 1 );
            }
            catch ( TimeoutException )
            {
                return FormMain.FlashCortexResults.TIMEOUT;
            }
            catch ( Exception )
            {
                return FormMain.FlashCortexResults.UNKNOWN;
            }

            if ( ( RxArray[0] == 0x79 ) || ( RxArray[0] == 0x1F ) )
            {
                return FormMain.FlashCortexResults.ACK;
            }

            TxArray[0] = 0x7F;
            RxArray[0] = 0x00;
            serialPortWire.DiscardInBuffer();
            serialPortWire.Write( TxArray, 0, 1 );

            try
            {
                serialPortWire.Read( RxArray, 0,1 );
            }
            catch ( TimeoutException )
            {
                return FormMain.FlashCortexResults.TIMEOUT;
            }
            catch ( Exception )
            {
                return FormMain.FlashCortexResults.UNKNOWN;
            }

            if ( ( RxArray[0] == 0x79 ) || ( RxArray[0] == 0x1F ) )
            {
                return FormMain.FlashCortexResults.ACK;
            }

            return FormMain.FlashCortexResults.FAIL_SEND_ESC_SEQUENCE;
        }
  
        /// <summary>
        /// Sends 0x7F once and accepts 0x79 as the first reply; if the first Read throws, 0x7F is
        /// sent a second time. If the first byte is not 0x79, a second byte is read, and 0x79 or
        /// 0x1F are accepted. Anything else, a failed read included, gives TIMEOUT.
        /// </summary>
        private FormMain.FlashCortexResults FlashSendInit()
        {
            TxArray[0] = 0x7F;
            serialPortWire.DiscardInBuffer();
            serialPortWire.Write( TxArray, 0, 1 );

            try
            {
                serialPortWire.Read( RxArray, 0, 1 );
            }
            catch ( Exception )
            {
                serialPortWire.Write( TxArray, 0, 1 );
            }

            if ( RxArray[0] == 0x79 )
            {
                return FormMain.FlashCortexResults.ACK;
            }

            try
            {
                // Again
                serialPortWire.Read( RxArray, 0, 1 );
            }
            catch ( Exception )
            {
                return FormMain.FlashCortexResults.TIMEOUT;
            }

            if ( ( RxArray[0] == 0x79 ) || ( RxArray[0] == 0x1F ) )
            {
                return FormMain.FlashCortexResults.ACK;
            }

            return FormMain.FlashCortexResults.TIMEOUT;
        }

        /// <summary>
        /// Polls BytesToRead every 10 ms until the requested count is buffered, and gives up with
        /// TIMEOUT after READ_TIMEOUT milliseconds of polling, for example 50 polls for a value of
        /// 500. Exactly 256 bytes go into FileBuffer at the current block's offset; any other count
        /// goes into RxArray from index 0. Only one-byte reads are interpreted: 0x79 gives ACK,
        /// 0x1F gives NACK and any other byte UNKNOWN. Longer reads give ACK once read.
        /// </summary>
        private FormMain.FlashCortexResults FlashReadBytes( int NumberOfBytes )
        {
            int cnt = 0;
            while ( serialPortWire.BytesToRead < NumberOfBytes )
            {
                Thread.Sleep( 10 );
                cnt++;
                if ( cnt * 10 >= READ_TIMEOUT )
                {
                    return FormMain.FlashCortexResults.TIMEOUT;
                }
            }

            try
            {
                if ( NumberOfBytes == 256 )
                {
                    // read file
                    serialPortWire.Read( FileBuffer, FlashBlockNumber * 256, NumberOfBytes );
                }
                else
                {
                    serialPortWire.Read( RxArray, 0, NumberOfBytes );
                }
            }
            catch ( Exception )
            {
                return FormMain.FlashCortexResults.TIMEOUT;
            }

            if ( NumberOfBytes == 1 )
            {
                if ( RxArray[0] == 0x79 )
                {
                    return FormMain.FlashCortexResults.ACK;
                }
                if ( RxArray[0] == 0x1f )
                {
                    return FormMain.FlashCortexResults.NACK;
                }
                return FormMain.FlashCortexResults.UNKNOWN;
            }
            return FormMain.FlashCortexResults.ACK;
        }

        /// <summary>
        /// Sends a command as its byte followed by that byte's complement, so a byte value of 0x31
        /// is followed by 0xCE, and requires an ACK before the command-specific part. Addresses go
        /// out as four bytes, most significant first, followed by their XOR; lengths go out as
        /// count minus one. Decoded values are stored in fields that FlashGetInfo reads.
        /// </summary>
        private FormMain.FlashCortexResults FlashSendCommand( FormMain.FlashCortexCmdNos Cmd )
        {    
            FormMain.FlashCortexResults Result;

            TxArray[0] = (byte) Cmd;
            TxArray[1] = (byte) ( TxArray[0] ^ 0xFF );
            // Discarding the input first stops stale bytes from being taken as the reply to this
            // command.
            serialPortWire.DiscardInBuffer();
            serialPortWire.Write( TxArray, 0, 2 );

            Result = FlashReadBytes( 1 );

            if ( Result != FormMain.FlashCortexResults.ACK )
            {
                return Result;
            }

            switch ( Cmd )
            {
                case FormMain.FlashCortexCmdNos.GET:
                    // The GET reply is read as 14 bytes; the version is taken from index 1 and
                    // EraseCommand from index 8.
                    Result = FlashReadBytes( 14 );
                    if ( Result == FormMain.FlashCortexResults.ACK )
                    {
                        BootloaderVersion = RxArray[1];
                        EraseCommand = RxArray[8];
                    }
                    break;

                case FormMain.FlashCortexCmdNos.GET_VERSION:
                    Result = FlashReadBytes( 4 );
                    if ( Result == FormMain.FlashCortexResults.ACK )
                    {
                        BootloaderVersion = RxArray[0];
                        ReadProtection[0] = RxArray[1];
                        ReadProtection[1] = RxArray[2];
                    }
                    break;

                case FormMain.FlashCortexCmdNos.GET_ID:
                    Result = FlashReadBytes( 4 );
                    if ( Result == FormMain.FlashCortexResults.ACK )
                    {
                        // Indices 1 and 2 form the value high byte first, so 0x04 and 0x20 give
                        // 0x420.
                        Identification = (ushort) ( RxArray[1] * 256 + RxArray[2] );
                    }
                    break;

                case FormMain.FlashCortexCmdNos.READ_MEMORY:
                    Array.Copy( BitConverter.GetBytes( FlashAddress ), TxArray, 4 );
                    // On a little-endian host BitConverter yields the low byte first, so reversing
                    // sends the address most significant byte first; 0x08000000 becomes 08 00 00
                    // 00 with checksum 0x08.
                    Array.Reverse( TxArray, 0, 4 );
                    TxArray[4] = (byte) ( TxArray[0] ^ TxArray[1] ^ TxArray[2] ^ TxArray[3] );
                    serialPortWire.Write( TxArray, 0, 5 );

                    Result = FlashReadBytes( 1 );
                    if ( Result != FormMain.FlashCortexResults.ACK )
                    {
                        return Result;
                    }

                    // The length goes out as count minus one plus its complement, so 12 bytes are
                    // sent as 0x0B then 0xF4.
                    TxArray[0] = (byte) ( NumberOfBytes - 1 );
                    TxArray[1] = (byte) ( TxArray[0] ^ 0xFF );
                    serialPortWire.Write( TxArray, 0, 2 );

                    Result = FlashReadBytes( 1 );
                    if ( Result != FormMain.FlashCortexResults.ACK )
                    {
                        break;
                    }

                    // A count of 256 would land in FileBuffer instead of RxArray, because
                    // FlashReadBytes chooses the target by count.
                    Result = FlashReadBytes( NumberOfBytes );
                    break;

                case FormMain.FlashCortexCmdNos.GO:
                    // GO always targets 0x08000000, the same base from which FlashWritePage
                    // computes its write addresses.
                    FlashAddress = 0x08000000;
                    Array.Copy( BitConverter.GetBytes( FlashAddress ), TxArray, 4 );
                    Array.Reverse( TxArray, 0, 4 );
                    TxArray[4] = (byte) ( TxArray[0] ^ TxArray[1] ^ TxArray[2] ^ TxArray[3] );
                    serialPortWire.Write( TxArray, 0, 5 );

                    Result = FlashReadBytes( 1 );
                    break;

                case FormMain.FlashCortexCmdNos.WRITE_MEMORY:
                    Array.Copy( BitConverter.GetBytes( FlashAddress ), TxArray, 4 );
                    Array.Reverse( TxArray, 0, 4 );
                    TxArray[4] = (byte) ( TxArray[0] ^ TxArray[1] ^ TxArray[2] ^ TxArray[3] );
                    serialPortWire.Write( TxArray, 0, 5 );

                    Result = FlashReadBytes( 1 );
                    if ( Result != FormMain.FlashCortexResults.ACK )
                    {
                        return Result;
                    }

                    // The count byte is N - 1, which is 0xFF for a 256-byte block, and it also
                    // seeds the checksum.
                    TxArray[0] = (byte) ( NumberOfBytes - 1 );
                    serialPortWire.Write( TxArray, 0, 1 );

                    // Compute checksum
                    for ( int k = 0; k < NumberOfBytes; k++ )
                    {
                        // The checksum is the count byte XORed with every data byte of the current
                        // block in FileBuffer.
                        TxArray[0] = (byte) ( TxArray[0] ^ FileBuffer[FlashBlockNumber * 256 + k ] );
                    }

                    // Send Array which must be dwoardaligned
                    serialPortWire.Write( FileBuffer, FlashBlockNumber * 256, NumberOfBytes );

                    // Send checksum
                    serialPortWire.Write( TxArray, 0, 1 );

                    Result = FlashReadBytes( 1 );
                    break;


                case FormMain.FlashCortexCmdNos.ERASE:
                    TxArray[0] = 0x00;
                    TxArray[1] = FlashPageNumber;    
                    // Because the first byte is zero, the checksum equals the page number, so page
                    // 10 is sent as 0x00, 0x0A, 0x0A.
                    TxArray[2] = (byte) ( TxArray[0] ^ TxArray[1] );
                    serialPortWire.Write( TxArray, 0, 3 );

                    Result = FlashReadBytes( 1 );

                    break;

                case FormMain.FlashCortexCmdNos.EXTENDED_ERASE:
                    // This case, WRITE_PROTECT and INIT send nothing beyond the command bytes and
                    // report NACK even after the first ACK.
                    Result = FormMain.FlashCortexResults.NACK;
                    break;

                case FormMain.FlashCortexCmdNos.WRITE_PROTECT:
                    Result = FormMain.FlashCortexResults.NACK;
                    break;

                case FormMain.FlashCortexCmdNos.WRITE_UNPROTECT:
                    // The three protection commands below only wait for one more reply byte after
                    // the first ACK.
                    Result = FlashReadBytes( 1 );
                    break;

                case FormMain.FlashCortexCmdNos.READOUT_PROTECT:
                    Result = FlashReadBytes( 1 );
                    break;

                case FormMain.FlashCortexCmdNos.READOUT_UNPROTECT:
                    Result = FlashReadBytes( 1 );
                    break;

                case FormMain.FlashCortexCmdNos.INIT:
                    Result = FormMain.FlashCortexResults.NACK;
                    break;

                default:
                    Result = FormMain.FlashCortexResults.UNKNOWN;
                    break;
            }

            return Result;
        }
    }
}
