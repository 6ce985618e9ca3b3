using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Globalization;
using System.Text;
using System.Windows;
using System.Timers;
using System.IO;
using System.Diagnostics;
using System.Windows.Threading;
using iTextSharp.text;
using iTextSharp.text.pdf;



namespace TurbineMeterConfiguration
{
    /// <summary>
    /// Holds one link's protocol state; both sequence counters are static, so every instance shares
    /// them, and each new instance's constructor resets sequenceNumber to zero.
    /// </summary>
    class TurbineMeterProtocol
    {
        /// <summary>
        /// The three version arrays are written into the program-version frame last element first,
        /// with VERSION_SEPERATOR between the groups, giving eleven data bytes in all.
        /// </summary>
        private static readonly byte[] VERSION_MAJOR = { 0x30, 0x30, 0x30 };
        private static readonly byte[] VERSION_MINOR = { 0x30, 0x30, 0x30 };
        private static readonly byte[] VERSION_BUILD = { 0x30, 0x30, 0x31 };

        /// <summary>
        /// These delegate types let Dispatcher.Invoke run the matching Set... method on the UI
        /// thread, so the state text, status code and raw data are written there even though
        /// receive and timer callbacks arrive on other threads.
        /// </summary>
        protected delegate void SetRawBinaryOnUiThread(byte[] rawBinary);
        protected delegate void SetStateTextOnUiThread(string stateText);
        protected delegate void SetBootLoadStatusCodeOnUiThread(string bootLoadStatusCode);

        /// <summary>
        /// Names the boot-load step whose ACK is awaited; sendNextBootLoadPacket reads it to choose
        /// the next frame and then moves it one step on.
        /// </summary>
        private BootLoadState_t bootLoadState;

        private const int MESSAGE_QUEUE_SIZE = 10000;
        private const int MESSAGE_BUFFER_SIZE = 512;
        /// <summary>
        /// Largest payload of one application data packet; an image is cut into chunks of this
        /// size, and the last chunk holds whatever remains.
        /// </summary>
        private const Int64 MAX_DATA_LENGTH = 32;
        /// <summary>
        /// resendSameBootLoadPacket cancels once the count reaches this value, so a boot-load frame
        /// is sent once and repeated at most twice.
        /// </summary>
        private const int MAX_RETRIES = 3;
        private const double BOOTLOAD_FLASH_ERASE_TIMEOUT_MS = 7500;
        /// <summary>
        /// Silence allowed after a boot-load frame before it is repeated; the timer keeps the
        /// AutoReset default, so it fires again every period until it is stopped.
        /// </summary>
        private const double BOOTLOAD_MESSAGE_TIMEOUT_MS = 7500;
        /// <summary>
        /// Period of the queue drain: one queued frame leaves per tick, so at most 20 frames a
        /// second.
        /// </summary>
        private const double QUEUE_TIMER_MS = 50;

        private ComPort comPort;
        private DataModel dataModel;
        private MainWindow mainWindow;
        private System.Timers.Timer bootLoadFlashEraseTimer;
        private System.Timers.Timer bootLoadMessageTimer;
        private System.Timers.Timer queueTimer;

        /// <summary>
        /// Source of the firmware image; set by bootLoadApplication, read in chunks of up to
        /// MAX_DATA_LENGTH bytes, and set to null by bootLoadCancel.
        /// </summary>
        private BinaryReader bootLoadFileReader;

        /// <summary>
        /// The last chunk read and its length; a resend repeats the whole frame held in
        /// currentMessage rather than rebuilding it from these.
        /// </summary>
        protected byte[] bootLoadFilePacketBuffer;
        protected byte[] messageBuffer;
        protected int resendCount;
        protected Int64 bootLoadFilePacketLength;
        /// <summary>
        /// Tail bytes of a frame cut across serial reads, kept by receiveMessage and put in front
        /// of the next input; null when nothing is pending.
        /// </summary>
        protected byte[] unprocessedReceiveBuffer = null;

        /// <summary>
        /// A frame is HEADER_LENGTH + data length + TRAILER_LENGTH bytes, the trailer being the
        /// checksum followed by END_BYTE, so a frame without data is eight bytes long.
        /// </summary>
        private const byte HEADER_LENGTH = 6;
        private const byte TRAILER_LENGTH = 2;
        private const byte VERSION_SEPERATOR = 0x2E;
        /// <summary>
        /// receiveMessage resynchronises by dropping one byte at a time until START_BYTE is at the
        /// front of its window.
        /// </summary>
        private const byte START_BYTE = 0x53;
        private const byte END_BYTE = 0x45;

        /// <summary>
        /// eraseTotals builds and queues the erase frame only when its argument equals this value
        /// exactly.
        /// </summary>
        public const Int64 ERASE_CODE = 4378978923;

        // Message Commands.
        public const byte BOOTLOAD_COMMAND_BYTE_ENTER_BOOTLOAD_MODE             = 0x42;
        public const byte BOOTLOAD_COMMAND_BYTE_EXIT_BOOTLOAD_MODE              = 0x43;
        public const byte BOOTLOAD_COMMAND_BYTE_ERASE_FLASH                     = 0x4c;
        public const byte BOOTLOAD_COMMAND_BYTE_READ_FLASH                      = 0x52;
        public const byte BOOTLOAD_COMMAND_BYTE_READ_BOOTLOAD_VERSION           = 0x56;
        public const byte BOOTLOAD_COMMAND_BYTE_WRITE_PC_PROGRAM_VERSION        = 0x41;
        public const byte BOOTLOAD_COMMAND_BYTE_START_APPLICATION_DOWNLOAD      = 0x44;
        public const byte BOOTLOAD_COMMAND_BYTE_SEND_NEXT_APPLICATION_PACKET    = 0x50;
        public const byte BOOTLOAD_COMMAND_BYTE_END_APPLICATION_DOWNLOAD        = 0x5A;
        public const byte BOOTLOAD_COMMAND_BYTE_CANCEL_APPLICATION_DOWNLOAD     = 0x58;
        public const byte BOOTLOAD_COMMAND_BYTE_LOCK                            = 0x4B;
        public const byte BOOTLOAD_COMMAND_BYTE_UNLOCK                           = 0x55;
        public const byte BOOTLOAD_COMMAND_BYTE_HEARTBEAT                        = 0x48;
        /// <summary>
        /// receiveMessage acts on only this command and APPLICATION_COMMAND_STATUS_MESSAGE_BINARY;
        /// valid frames carrying any of the other listed commands are accepted and dropped.
        /// </summary>
        public const byte BOOTLOAD_COMMAND_BYTE_RESPONSE                        = 0x4F;
        public const byte APPLICATION_COMMAND_STATUS_MESSAGE_STRING             = 0x4D;
        public const byte APPLICATION_COMMAND_STATUS_MESSAGE_BINARY             = 0x4E;
        public const byte APPLICATION_COMMAND_SET_PARAMETER                     = 0x53;
        public const byte APPLICATION_COMMAND_ERASE_TOTALS                      = 0x61;
        public const byte APPLICATION_COMMAND_CLEAR_USER_TOTALS                 = 0x62;



        /// <summary>
        /// Each ID goes in the first data byte of an APPLICATION_COMMAND_SET_PARAMETER frame,
        /// followed by the value as text.
        /// </summary>
        public const byte PARAM_ID_SerialNumber = 65;
        public const byte PARAM_ID_ManufactureDate = 66;
        public const byte PARAM_ID_CalibrationDate = 67;
        public const byte PARAM_ID_MeterType = 68;
        public const byte PARAM_ID_OperatingMode = 69;
        public const byte PARAM_ID_PipeSelectionType = 70;
        public const byte PARAM_ID_ApplicationPipeID = 71;
        public const byte PARAM_ID_ApplicationPipeOD = 72;
        public const byte PARAM_ID_MeterLength = 73;
        public const byte PARAM_ID_CalibrationPipeID = 74;
        public const byte PARAM_ID_CalibrationMeterFactor = 75;
        public const byte PARAM_ID_FullScaleFlowRateRaw = 76;
        public const byte PARAM_ID_MinScaleFlowRateRaw = 77;
        public const byte PARAM_ID_VolumeRateUnits = 78;
        public const byte PARAM_ID_FullScaleFlowRateUserDefinedVolumeUnits = 79;
        public const byte PARAM_ID_FullScaleFlowRateUserDefinedVolumeUnitsConversionFactor = 80;
        public const byte PARAM_ID_AnalogOutputMaxDACValue = 81;
        public const byte PARAM_ID_AnalogOutputMinDACValue = 82;
        public const byte PARAM_ID_FullScaleFrequencyOutputPulsesPerSecond = 83;
        public const byte PARAM_ID_MinScaleFrequencyOutputPulsesPerSecond = 84;
        public const byte PARAM_ID_ScaledPulseOutputUnits = 85;
        public const byte PARAM_ID_ScaledPulseOutputMultiplier = 86;
        public const byte PARAM_ID_ScaledPulseOutputTiming = 87;
        public const byte PARAM_ID_LowFlowCutoff = 88;
        public const byte PARAM_ID_TimeConstantDampingLevel = 89;
        public const byte PARAM_ID_ProverUsed = 90;
        public const byte PARAM_ID_CalibrationOutputGpm = 97;
        public const byte PARAM_ID_CalibrationOutputCustomerUnits = 98;
        public const byte PARAM_ID_CalibrationOutputPercent = 99;
        public const byte PARAM_ID_GaugeLengthRaw = 100;
        public const byte PARAM_ID_LastProgramDate_hold = 101;
        public const byte PARAM_ID_RelayOutputConfiguration = 102;
        public const byte PARAM_ID_FailedTurbineAlgorithm = 103;
        public const byte PARAM_ID_FailedTurbineAllowedPercentDifference = 104;
        public const byte PARAM_ID_FailedTurbineDetectTime = 105;
        public const byte PARAM_ID_FailedTurbineResetTime = 106;
        public const byte PARAM_ID_configString = 107;
        /// <summary>
        /// The _hold IDs are sent by the hold... methods, and the last-program-date one by
        /// enqueueProgramingUpdateMessage, in the same set-parameter format as the others.
        /// </summary>
        public const byte PARAM_ID_PipeSelectionType_hold = 49;
        public const byte PARAM_ID_ApplicationPipeID_hold = 50;
        public const byte PARAM_ID_ApplicationPipeOD_hold = 51;
        public const byte PARAM_ID_MeterLength_hold = 52;

        // Command packet length.
        private const byte PARAM_ID_LENGTH = 0x01;
        /// <summary>
        /// A boot-load response carries one type byte, ACK or NAK, ahead of any optional status
        /// payload.
        /// </summary>
        private const byte COMMAND_BYTE_RESPONSE_dataLength = 0x01;

        // Response Byte.
        public const byte ACK = 0x41;
        /// <summary>
        /// receiveMessage compares the response's type byte with these two values; any other value
        /// is reported and handled like a NAK.
        /// </summary>
        public const byte NAK = 0x4E;

        /// <summary>
        /// Incremented by every message builder before use, wrapping from 65535 to 0 in C#'s
        /// default unchecked context; being static, it is one count for all instances.
        /// </summary>
        private static ushort sequenceNumber;
        /// <summary>
        /// Sequence number of the boot-load frame now in flight; a response carrying a different
        /// number is ignored.
        /// </summary>
        private static ushort bootLoadSequenceNumber;

        /// <summary>
        /// Frames waiting for queueTimer, sent in first-in first-out order.
        /// </summary>
        private ConcurrentQueue<byte[]> messageQueue;
        /// <summary>
        /// The last frame handed to the port by either Snapshot method; resendSameBootLoadPacket
        /// repeats exactly these bytes, so a resend carries the same sequence number and still
        /// matches bootLoadSequenceNumber.
        /// </summary>
        private byte[] currentMessage;

        // Headers
        private const byte START_BYTE_POS = 0;
        private const byte COMMAND_BYTE_POS = 1;
        private const byte DATA_LENGTH_UPPER_BYTE_POS = 2;
        private const byte DATA_LENGTH_LOWER_BYTE_POS = 3;
        private const byte SEQUENCE_NUMBER_UPPER_BYTE_POS = 4;
        private const byte SEQUENCE_NUMBER_LOWER_BYTE_POS = 5;
        /// <summary>
        /// Evaluates to 6, the first data byte, which is where a response's ACK or NAK type sits.
        /// </summary>
        private const byte NAK_ACK_POS = (SEQUENCE_NUMBER_LOWER_BYTE_POS + COMMAND_BYTE_RESPONSE_dataLength);

        /// <summary>
        /// Wires the three timers to their handlers, starts the queue drain at once and leaves both
        /// boot-load timers stopped until a boot-load frame is sent.
        /// </summary>
        public TurbineMeterProtocol(ComPort _comPort, DataModel _dataModel, MainWindow _mainWindow)
        {
            // The counter is static, so this reset also affects any other instance.
            sequenceNumber = 0;

            comPort = _comPort;
            dataModel = _dataModel;
            mainWindow = _mainWindow;

            bootLoadState = BootLoadState_t.IDLE;

            unprocessedReceiveBuffer = null;

            // Initialize buffers
            messageBuffer = new byte[MESSAGE_BUFFER_SIZE];

            resendCount = 0;
            bootLoadFilePacketLength = 0;

            // Both boot-load timers are only created here; SnapshotAndSendBootLoadMessage is what
            // starts the message timer.
            bootLoadFlashEraseTimer = new System.Timers.Timer(BOOTLOAD_FLASH_ERASE_TIMEOUT_MS);
            bootLoadMessageTimer = new System.Timers.Timer(BOOTLOAD_MESSAGE_TIMEOUT_MS);
            queueTimer = new System.Timers.Timer(QUEUE_TIMER_MS);

            bootLoadFileReader = null;
            bootLoadFilePacketBuffer = null;

            // Hook up the Elapsed event for the timers. 
            bootLoadFlashEraseTimer.Elapsed += new ElapsedEventHandler(bootLoadFlashEraseTimer_Elapsed);
            bootLoadMessageTimer.Elapsed += new ElapsedEventHandler(bootLoadMessageTimer_Elapsed);
            queueTimer.Elapsed += new ElapsedEventHandler(queueTimer_Elapsed);

            queueTimer.Start();

            // The UI, serial and timer threads all use the queue, so it is a concurrent one. It
            // has no capacity; MESSAGE_QUEUE_SIZE is not used.
            messageQueue = new ConcurrentQueue<byte[]>();

            dataModel.StateText = bootLoadState.ToString();
        }


        private void bootLoadFlashEraseTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (dataModel.BootLoading)
            {
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread each time the message timeout passes; while BootLoading is
        /// false it does nothing, so a tick after a download ends sends nothing.
        /// </summary>
        private void bootLoadMessageTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (dataModel.BootLoading)
            {
                resendSameBootLoadPacket();
            }
        }

        /// <summary>
        /// At most one frame leaves per 50 ms tick and an empty queue makes the tick a no-op.
        /// Example: 30 queued set-parameter frames take about 1.5 s to drain.
        /// </summary>
        private void queueTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            byte[] message;
            if (messageQueue.TryDequeue(out message))
            {
                // Each dequeued frame becomes currentMessage as it is sent.
                SnapshotAndSendMessage(message);
            }
        }

        /// <summary>
        /// Sends immediately without touching the retry timer, recording the frame as
        /// currentMessage.
        /// </summary>
        protected void SnapshotAndSendMessage(byte[] message)
        {
            currentMessage = message;
            comPort.Send(message);
        }

        /// <summary>
        /// Records the sequence number just used, which the matching response must carry. Call this
        /// right after building the message, before any other builder increments sequenceNumber.
        /// The message timeout starts again with every boot-load frame, so a frame that gets no
        /// reply is resent, and the load is cancelled after MAX_RETRIES.
        /// </summary>
        protected void SnapshotAndSendBootLoadMessage(byte[] message)
        {
            if (sequenceNumber > 127) { }
            bootLoadSequenceNumber = sequenceNumber;
            currentMessage = message;
            // Stopping before starting restarts the countdown from zero, so the timeout is
            // measured from this send and not from an earlier frame.
            bootLoadMessageTimer.Stop();
            bootLoadMessageTimer.Start();
            comPort.Send(message);
        }

        /// <summary>
        /// Adds the first bytesToChecksum bytes in byte arithmetic, which wraps modulo 256, and
        /// returns 256 minus that sum cast to a byte, so the covered bytes plus the checksum add to
        /// zero modulo 256. Example: bytes summing to 0x1F0 keep 0xF0 (240), and 256 − 240 gives
        /// 0x10; a sum of 0 gives 256, which the cast turns into 0.
        /// </summary>
        protected byte checksum(byte[] buffer, uint bytesToChecksum)
        {
            uint i;
            byte checksum_p = 0;

            for (i = 0; i < bytesToChecksum; i++)
            {
                checksum_p += buffer[i];
            }

            checksum_p = (byte)(256 - checksum_p);

            return checksum_p;
        }

        /// <summary>
        /// Writes the six header bytes with data length and sequence number high byte first.
        /// Example: data length 11 becomes 0x00, 0x0B and sequence 300 becomes 0x01, 0x2C. The
        /// array must hold at least HEADER_LENGTH bytes; the caller fills in data and trailer.
        /// </summary>
        protected void buildHeader(byte[] message, byte _command, ushort _dataLength, ushort _sequenceNumber)
        {
            if (_sequenceNumber > 127) {}

            message[START_BYTE_POS] = START_BYTE;
            message[COMMAND_BYTE_POS] = _command;
            message[DATA_LENGTH_UPPER_BYTE_POS] = (byte)((_dataLength & 0xff00)>>8);
            message[DATA_LENGTH_LOWER_BYTE_POS] = (byte)(_dataLength & 0xff);
            message[SEQUENCE_NUMBER_UPPER_BYTE_POS] = (byte)((_sequenceNumber & 0xff00)>>8);
            message[SEQUENCE_NUMBER_LOWER_BYTE_POS] = (byte)(_sequenceNumber & 0xff);
        
        }

        /// <summary>
        /// Joins two bytes high byte first into a value from 0 to 65535, the reverse of
        /// buildHeader's split, so 0x01 and 0x2C give 300.
        /// </summary>
        protected int getIntegerFromTwoBytes(byte upperByte, byte lowerByte)
        {
            int int_packet;

            int upper = upperByte;
            int lower = lowerByte;

            int_packet = (upper * 256) + lower;

            return int_packet;
        }

        /// <summary>
        /// Each zero-data builder returns an eight-byte frame: the header, the checksum of the six
        /// header bytes at index 6 and END_BYTE at index 7. Calling a builder spends a sequence
        /// number even if the frame is never sent.
        /// </summary>
        public byte[] getEnterBootLoadingMessage()
        {
            ushort messageLength = HEADER_LENGTH;
            ushort dataLength = 0;
            sequenceNumber++;

            // Sized as data length plus eight; with no data that is exactly header plus trailer.
            byte[] message = new byte[dataLength + HEADER_LENGTH + TRAILER_LENGTH];

            buildHeader(message, BOOTLOAD_COMMAND_BYTE_ENTER_BOOTLOAD_MODE, dataLength, sequenceNumber);
    
            // messageLength is 6 here, so the checksum covers exactly the header and lands right
            // after it; the pre-increment then puts END_BYTE at index 7.
            message[messageLength] = checksum(message, messageLength);
            message[++messageLength] = END_BYTE;
            
            return message;
        }

        public byte[] getExitBootLoadingMessage()
        {
            ushort messageLength = HEADER_LENGTH;
            ushort dataLength = 0;
            sequenceNumber++;

            byte[] message = new byte[dataLength + HEADER_LENGTH + TRAILER_LENGTH];

            buildHeader(message, BOOTLOAD_COMMAND_BYTE_EXIT_BOOTLOAD_MODE, dataLength, sequenceNumber);
    
            message[messageLength] = checksum(message, messageLength);
            message[++messageLength] = END_BYTE;

            return message;
        }

        public byte[] getEraseFlashMessage()
        {
            ushort messageLength = HEADER_LENGTH;
            ushort dataLength = 0;
            sequenceNumber++;

            byte[] message = new byte[dataLength + HEADER_LENGTH + TRAILER_LENGTH];

           buildHeader(message, BOOTLOAD_COMMAND_BYTE_ERASE_FLASH, dataLength, sequenceNumber);

            message[messageLength] = checksum(message, messageLength);
            message[++messageLength] = END_BYTE;

            return message;
        }

        public byte[] getReadFlashMessage()
        {
            ushort messageLength = HEADER_LENGTH;
            ushort dataLength = 0;
            sequenceNumber++;

            byte[] message = new byte[dataLength + HEADER_LENGTH + TRAILER_LENGTH];

            buildHeader(message, BOOTLOAD_COMMAND_BYTE_READ_FLASH, dataLength, sequenceNumber);

            message[messageLength] = checksum(message, messageLength);
            message[++messageLength] = END_BYTE;

            return message;
        }

        public byte[] getReadBootLoaderVersionMessage()
        {
            ushort messageLength = HEADER_LENGTH;
            ushort dataLength = 0;
            sequenceNumber++;

            byte[] message = new byte[dataLength + HEADER_LENGTH + TRAILER_LENGTH];

            buildHeader(message, BOOTLOAD_COMMAND_BYTE_READ_BOOTLOAD_VERSION, dataLength, sequenceNumber);

            message[messageLength] = checksum(message, messageLength);
            message[++messageLength] = END_BYTE;

            return message;
        }

        /// <summary>
        /// Carries eleven data bytes: the major, minor and build groups, each written from element
        /// 2 down to 0, with a separator after the first two, making a 19-byte frame.
        /// </summary>
        public byte[] getWritedPCProgramVersionMessage()
        {
            ushort messageLength = HEADER_LENGTH;
            ushort dataLength = 0x0B;

            sequenceNumber++;

            byte[] message = new byte[dataLength + HEADER_LENGTH + TRAILER_LENGTH];

            buildHeader(message, BOOTLOAD_COMMAND_BYTE_WRITE_PC_PROGRAM_VERSION, dataLength, sequenceNumber);
            message[messageLength] = VERSION_MAJOR[2];
            message[++messageLength] = VERSION_MAJOR[1];
            message[++messageLength] = VERSION_MAJOR[0];
            message[++messageLength] = VERSION_SEPERATOR;
            message[++messageLength] = VERSION_MINOR[2];
            message[++messageLength] = VERSION_MINOR[1];
            message[++messageLength] = VERSION_MINOR[0];
            message[++messageLength] = VERSION_SEPERATOR;
            message[++messageLength] = VERSION_BUILD[2];
            message[++messageLength] = VERSION_BUILD[1];
            message[++messageLength] = VERSION_BUILD[0];
            // Steps past the last version byte to index 17, where the checksum over bytes 0 to 16
            // goes, with END_BYTE following at 18.
            ++messageLength;

            message[messageLength] = checksum(message, messageLength);
            message[++messageLength] = END_BYTE;

            return message;
        }

        /// <summary>
        /// Sent after the flash-erase ACK; its own ACK makes sendNextBootLoadPacket send the first
        /// data chunk.
        /// </summary>
        public byte[] getBootLoadApplicationDownloadStartMessage()
        {
            ushort messageLength = HEADER_LENGTH;
            ushort dataLength = 0; 

            sequenceNumber++;

            byte[] message = new byte[dataLength + HEADER_LENGTH + TRAILER_LENGTH];

            buildHeader(message, BOOTLOAD_COMMAND_BYTE_START_APPLICATION_DOWNLOAD, dataLength, sequenceNumber);

            message[messageLength] = checksum(message, messageLength);
            message[++messageLength] = END_BYTE;

            return message;
        }

        /// <summary>
        /// Copies the first numBytes bytes of packet after the header, so packet must hold at least
        /// that many. Example: a 4-byte final chunk makes a 12-byte frame, with the checksum over
        /// bytes 0 to 9 at index 10 and END_BYTE at 11.
        /// </summary>
        public byte[] getBootLoadApplicationDownloadNextPacketMessage(byte[] packet, byte numBytes)
        {
            ushort messageLength = HEADER_LENGTH;
            // numBytes is a byte, so one packet's payload can never exceed 255;
            // sendNextBootLoadPacket passes at most MAX_DATA_LENGTH.
            ushort dataLength = ((byte)(numBytes)); 

            sequenceNumber++;

            byte[] message = new byte[dataLength + HEADER_LENGTH + TRAILER_LENGTH];

            buildHeader(message, BOOTLOAD_COMMAND_BYTE_SEND_NEXT_APPLICATION_PACKET, dataLength, sequenceNumber);

            for (byte i = 0; i < dataLength; i++)
            {
                message[i + HEADER_LENGTH] = packet[i];
            }
            messageLength += dataLength;

            message[messageLength] = checksum(message, messageLength);
            message[++messageLength] = END_BYTE;
            
            return message;
        }

        /// <summary>
        /// Sent once the image reader has no bytes left; its ACK leads to the lock step.
        /// </summary>
        public byte[] getBootLoadApplicationDownloadCompleteMessage()
        {
            ushort messageLength = HEADER_LENGTH;
            ushort dataLength = 0; 
            sequenceNumber++;

            byte[] message = new byte[dataLength + HEADER_LENGTH + TRAILER_LENGTH];

            buildHeader(message, BOOTLOAD_COMMAND_BYTE_END_APPLICATION_DOWNLOAD, dataLength, sequenceNumber);

            message[messageLength] = checksum(message, messageLength);
            message[++messageLength] = END_BYTE;

            return message;
        }

        /// <summary>
        /// Used by bootLoadCancel through the queue, and sent directly by the retry limit and by
        /// the unknown-state branch.
        /// </summary>
        public byte[] getBootLoadApplicationDownloadCancelMessage()
        {
            ushort messageLength = HEADER_LENGTH;
            ushort dataLength = 0; 
            sequenceNumber++;

            byte[] message = new byte[dataLength + HEADER_LENGTH + TRAILER_LENGTH];

            buildHeader(message, BOOTLOAD_COMMAND_BYTE_CANCEL_APPLICATION_DOWNLOAD, dataLength, sequenceNumber);

            message[messageLength] = checksum(message, messageLength);
            message[++messageLength] = END_BYTE;

            return message;
        }

        public byte[] getBootLoadLockMessage()
        {
            ushort messageLength = HEADER_LENGTH;
            ushort dataLength = 0; 
            sequenceNumber++;

            byte[] message = new byte[dataLength + HEADER_LENGTH + TRAILER_LENGTH];

            buildHeader(message, BOOTLOAD_COMMAND_BYTE_LOCK, dataLength, sequenceNumber);

            message[messageLength] = checksum(message, messageLength);
            message[++messageLength] = END_BYTE;

            return message;
        }

        public byte[] getBootLoadUnlockMessage()
        {
            ushort messageLength = HEADER_LENGTH;
            ushort dataLength = 0; 
            sequenceNumber++;

            byte[] message = new byte[dataLength + HEADER_LENGTH + TRAILER_LENGTH];

            buildHeader(message, BOOTLOAD_COMMAND_BYTE_UNLOCK, dataLength, sequenceNumber);

            message[messageLength] = checksum(message, messageLength);
            message[++messageLength] = END_BYTE;

            return message;
        }

        public byte[] getBootLoaderHeartbeatMessage()
        {
            ushort messageLength = HEADER_LENGTH;
            ushort dataLength = 0; 
            sequenceNumber++;

            byte[] message = new byte[dataLength + HEADER_LENGTH + TRAILER_LENGTH];

            buildHeader(message, BOOTLOAD_COMMAND_BYTE_HEARTBEAT, dataLength, sequenceNumber);

            message[messageLength] = checksum(message, messageLength);
            message[++messageLength] = END_BYTE;

            return message;
        }

        public byte[] getEraseTotalsMessage()
        {
            ushort messageLength = HEADER_LENGTH;
            ushort dataLength = 0;
            sequenceNumber++;

            byte[] message = new byte[dataLength + HEADER_LENGTH + TRAILER_LENGTH];

            buildHeader(message, APPLICATION_COMMAND_ERASE_TOTALS, dataLength, sequenceNumber);

            message[messageLength] = checksum(message, messageLength);
            message[++messageLength] = END_BYTE;

            return message;
        }

       public byte[] getClearUserTotalsMessage()
        {
            ushort messageLength = HEADER_LENGTH;
            ushort dataLength = 0;
            sequenceNumber++;

            byte[] message = new byte[dataLength + HEADER_LENGTH + TRAILER_LENGTH];

            buildHeader(message, APPLICATION_COMMAND_CLEAR_USER_TOTALS, dataLength, sequenceNumber);

            message[messageLength] = checksum(message, messageLength);
            message[++messageLength] = END_BYTE;

            return message;
        }

        /// <summary>
        /// The three Set... methods are the targets of the UI-thread delegates and only copy the
        /// value into the DataModel.
        /// </summary>
        protected void SetRawBinary(byte[] rawBinary)
        {
            dataModel.RawBinary = rawBinary;
        }

        protected void SetStateText(string stateText)
        {
            dataModel.StateText = stateText;
        }

        protected void SetBootLoadStatusCode(string bootLoadStatusCode)
        {
            dataModel.BootLoadStatusCode = bootLoadStatusCode;
        }

        /// <summary>
        /// Starts a download: keeps the reader, sets the state to UNLOCK and sends the unlock
        /// frame, whose ACK leads sendNextBootLoadPacket to the flash erase. Reading begins at the
        /// stream's current Position, and size and progress use its Length. ACKs are only acted on
        /// while dataModel.BootLoading is true, which this method does not set.
        /// </summary>
        public void bootLoadApplication(BinaryReader binaryReader)
        {
            bootLoadFileReader = binaryReader;
            bootLoadState = BootLoadState_t.UNLOCK;
            resendCount = 0;

            string stateText = bootLoadState.ToString();

            // Invoke blocks until the UI thread has applied the new state text.
            mainWindow.Dispatcher.Invoke(DispatcherPriority.Normal, new SetStateTextOnUiThread(this.SetStateText), stateText);

            byte[] message = getBootLoadUnlockMessage();
            SnapshotAndSendBootLoadMessage(message);
        }

        /// <summary>
        /// Stops both timers so no resend follows, queues the cancel frame for the next queue tick,
        /// and returns the state to IDLE, where a late ACK makes sendNextBootLoadPacket do nothing.
        /// </summary>
        public void bootLoadCancel()
        {
            bootLoadFileReader = null;
            bootLoadFlashEraseTimer.Stop();
            bootLoadMessageTimer.Stop();

            byte[] message = getBootLoadApplicationDownloadCancelMessage();
            messageQueue.Enqueue(message);

            bootLoadState = BootLoadState_t.IDLE;

            string stateText = bootLoadState.ToString();

            mainWindow.Dispatcher.Invoke(DispatcherPriority.Normal, new SetStateTextOnUiThread(this.SetStateText), stateText);
        }

        /// <summary>
        /// Called after each matching ACK: the current state names the step just acknowledged, so
        /// this sends the frame for the following step and moves the state on. The order is UNLOCK,
        /// FLASH_ERASE, APPLICATION_DOWNLOAD_START, one APPLICATION_DOWNLOAD_PACKET_SEND round per
        /// chunk, APPLICATION_DOWNLOAD_END, LOCK, START_APPLICATION and back to IDLE.
        /// </summary>
        protected void sendNextBootLoadPacket()
        {
            string stateText;

            switch (bootLoadState)
            {
                case BootLoadState_t.IDLE:
                    break;

                case BootLoadState_t.UNLOCK:
                    bootLoadState = BootLoadState_t.FLASH_ERASE;

                    // Unlock acknowledged: request the flash erase.
                    byte[] message2 = getEraseFlashMessage();
                    SnapshotAndSendBootLoadMessage(message2);

                    break;

                case BootLoadState_t.FLASH_ERASE:
                    bootLoadState = BootLoadState_t.APPLICATION_DOWNLOAD_START;

                    byte[] message3 = getBootLoadApplicationDownloadStartMessage();
                    SnapshotAndSendBootLoadMessage(message3);

                    break;

                // The start ACK records the total size once, then falls through to send the first
                // chunk without waiting for another reply.
                case BootLoadState_t.APPLICATION_DOWNLOAD_START:
                    bootLoadState = BootLoadState_t.APPLICATION_DOWNLOAD_PACKET_SEND;

                    dataModel.BootLoadFileSize = bootLoadFileReader.BaseStream.Length;

                    goto case BootLoadState_t.APPLICATION_DOWNLOAD_PACKET_SEND;

                case BootLoadState_t.APPLICATION_DOWNLOAD_PACKET_SEND:
                // Bytes still unread; progress is taken before reading, so it counts bytes sent in
                // earlier, acknowledged packets. Example: a 100-byte image goes as chunks of 32,
                // 32, 32 and 4 bytes with progress 0, 32, 64 and 96, and the next ACK shows 100
                // and sends the end frame.
                Int64 len = bootLoadFileReader.BaseStream.Length - bootLoadFileReader.BaseStream.Position;
                    dataModel.BootLoadFileTransmitProgress = dataModel.BootLoadFileSize - len;

                    // Retries are counted per data packet, so each new chunk starts with a fresh
                    // allowance.
                    resendCount = 0;

                    if (len > 0)
                    {
                        bootLoadFilePacketLength = (len > MAX_DATA_LENGTH) ? MAX_DATA_LENGTH : len;

                        // The length is at most MAX_DATA_LENGTH here, so it fits both the int and
                        // the byte casts.
                        bootLoadFilePacketBuffer = bootLoadFileReader.ReadBytes((int)bootLoadFilePacketLength);
                        byte[] message4 = getBootLoadApplicationDownloadNextPacketMessage(bootLoadFilePacketBuffer, (byte)bootLoadFilePacketLength);
                        SnapshotAndSendBootLoadMessage(message4);
                    }
                    else
                    {
                        // Empty remainder: clear the chunk fields and send the end-of-download
                        // frame.
                        bootLoadState = BootLoadState_t.APPLICATION_DOWNLOAD_END;
                        bootLoadFilePacketBuffer = null;
                        bootLoadFilePacketLength = 0;

                        byte[] message5 = getBootLoadApplicationDownloadCompleteMessage();
                        SnapshotAndSendBootLoadMessage(message5);
                    }
                    break;

                case BootLoadState_t.APPLICATION_DOWNLOAD_END:
                    bootLoadState = BootLoadState_t.LOCK;

                    byte[] message6 = getBootLoadLockMessage();
                    SnapshotAndSendBootLoadMessage(message6);
                    break;

                case BootLoadState_t.LOCK:
                    bootLoadState = BootLoadState_t.START_APPLICATION;

                    byte[] message7 = getExitBootLoadingMessage();
                    SnapshotAndSendBootLoadMessage(message7);
                    break;

                // The exit frame's ACK ends the download: the retry timer stops, BootLoading
                // clears and the port's connection status is reset. No frame is sent from this
                // state.
                case BootLoadState_t.START_APPLICATION:
                    bootLoadState = BootLoadState_t.IDLE;

                    bootLoadMessageTimer.Stop();
                    dataModel.BootLoading = false;
                    comPort.resetConnectionStatus();
                    break;

                // Any state not listed above sends a cancel frame straight to the port, bypassing
                // both the queue and the retry timer.
                default:
                    bootLoadState = BootLoadState_t.IDLE;

                    byte[] message1 = getBootLoadApplicationDownloadCancelMessage();
                    SnapshotAndSendMessage(message1);
                    break;
            }

            // The state text is pushed to the UI after every call, even when the state did not
            // change.
            stateText = bootLoadState.ToString();
            mainWindow.Dispatcher.Invoke(DispatcherPriority.Normal, new SetStateTextOnUiThread(this.SetStateText), stateText);
        }

        /// <summary>
        /// Called on a timeout, a NAK or an unknown reply. Trace with MAX_RETRIES 3: the first
        /// failure makes the count 1 and resends, the second makes it 2 and resends, the third
        /// reaches 3 and cancels. The resend does not restart the timer; the running timer fires
        /// again one period later.
        /// </summary>
        protected void resendSameBootLoadPacket()
        {
            resendCount++;

            if (resendCount >= MAX_RETRIES)
            {
                // On giving up, the timer stops and BootLoading clears, so later responses and
                // ticks are ignored.
                bootLoadMessageTimer.Stop();
                byte[] message = getBootLoadApplicationDownloadCancelMessage();
                SnapshotAndSendMessage(message);
                dataModel.BootLoading = false;
            }
            else
            {
                // Sent directly rather than queued, so a resend does not wait behind queued
                // application frames.
                comPort.Send(currentMessage);
            }
        }


        /// <summary>
        /// Parses as many whole frames as the saved tail plus the new bytes contain. A candidate
        /// needs more than six bytes with START_BYTE first; a frame with a wrong END_BYTE or
        /// checksum is skipped by its declared length, a non-start byte is skipped alone, and an
        /// incomplete frame ends the loop and is kept for the next call.
        /// </summary>
        public void receiveMessage(byte[] bufferIn)
        {
            int unprocessedLength = 0;

            if (unprocessedReceiveBuffer != null)
            {
                unprocessedLength = unprocessedReceiveBuffer.Length;
            }

            // allData is the saved tail followed by the new input; currentData is a working window
            // into it, starting at currentOffset.
            byte[] allData = new byte[bufferIn.Length + unprocessedLength];
            byte[] currentData = new byte[bufferIn.Length + unprocessedLength];
            bool again;
            int currentOffset = 0;
            int dataLength;
            int processedLength = 0;

            if (unprocessedLength > 0)
            {
                // Saved tail first, so a frame split across two reads is whole again before
                // parsing.
                System.Buffer.BlockCopy(unprocessedReceiveBuffer, 0, allData, 0, unprocessedReceiveBuffer.Length);
            }

            System.Buffer.BlockCopy(bufferIn, 0, allData, unprocessedLength, bufferIn.Length);

            // Seven bytes is the least the loop will examine; shorter input is only saved.
            if (allData.Length > HEADER_LENGTH)
            {
                again = true;
            }
            else
            {
                again = false;
            }

            while (again)
            {
                again = false;
                dataLength = 0;
                // Copies the bytes from currentOffset into the window; the lengths agree because
                // the window is re-sized to allData.Length − currentOffset whenever the offset
                // moves.
                System.Buffer.BlockCopy(allData, currentOffset, currentData, 0, allData.Length - currentOffset);

                if (currentData.Length > HEADER_LENGTH)
                {
                    if (currentData[0] == START_BYTE)
                    {
                        // Declared payload length and sequence number, both high byte first.
                        int dataLength1 = getIntegerFromTwoBytes(currentData[DATA_LENGTH_UPPER_BYTE_POS], currentData[DATA_LENGTH_LOWER_BYTE_POS]);
                        int dataCounter;

                        int recvSequenceNumber = getIntegerFromTwoBytes(currentData[SEQUENCE_NUMBER_UPPER_BYTE_POS], currentData[SEQUENCE_NUMBER_LOWER_BYTE_POS]);

                        // dataCounter indexes the checksum byte and dataLength the END_BYTE.
                        // Example: a response with one data byte has its checksum at 7 and
                        // END_BYTE at 8, nine bytes in all.
                        dataCounter = HEADER_LENGTH + dataLength1;
                        dataLength = HEADER_LENGTH + dataLength1 + TRAILER_LENGTH - 1;

                        // Fewer bytes than the declared frame needs: the loop stops and the rest
                        // is kept until more input arrives.
                        if (currentData.Length >= (HEADER_LENGTH + dataLength1 + TRAILER_LENGTH))
                        {
                            if (currentData[dataLength] == END_BYTE)
                            {
                                byte checksum_received = currentData[dataCounter];

                                // The checksum is recomputed over header and payload and compared
                                // with the received byte.
                                byte checksum_calcd = checksum(currentData, (uint)(HEADER_LENGTH + dataLength1));

                                if (checksum_received == checksum_calcd)
                                {
                                    // Points past this frame's END_BYTE.
                                    processedLength += dataLength + 1;
                                    again = true;

                                    // Frames of every command pass the same length, END_BYTE and
                                    // checksum tests before the command byte chooses their
                                    // handling.
                                    switch (currentData[COMMAND_BYTE_POS])
                                    {
                                        case APPLICATION_COMMAND_STATUS_MESSAGE_STRING:
                                            break;

                                        case APPLICATION_COMMAND_STATUS_MESSAGE_BINARY:
                                            // Copies only the payload and hands it to
                                            // DataModel.RawBinary on the UI thread; Invoke waits
                                            // for that before parsing continues.
                                            byte[] rawData = new byte[dataLength1];
                                            System.Buffer.BlockCopy(currentData, HEADER_LENGTH, rawData, 0, (int)dataLength1);

                                            mainWindow.Dispatcher.Invoke(DispatcherPriority.Normal, new SetRawBinaryOnUiThread(this.SetRawBinary), rawData);
                                            break;

                                        case APPLICATION_COMMAND_SET_PARAMETER:
                                            break;

                                        case BOOTLOAD_COMMAND_BYTE_ENTER_BOOTLOAD_MODE:
                                            break;

                                        case BOOTLOAD_COMMAND_BYTE_EXIT_BOOTLOAD_MODE:
                                            break;

                                        case BOOTLOAD_COMMAND_BYTE_ERASE_FLASH:
                                            break;

                                        case BOOTLOAD_COMMAND_BYTE_READ_FLASH:
                                            break;

                                        case BOOTLOAD_COMMAND_BYTE_READ_BOOTLOAD_VERSION:
                                            break;

                                        case BOOTLOAD_COMMAND_BYTE_WRITE_PC_PROGRAM_VERSION:
                                            break;

                                        case BOOTLOAD_COMMAND_BYTE_START_APPLICATION_DOWNLOAD:
                                            break;

                                        case BOOTLOAD_COMMAND_BYTE_SEND_NEXT_APPLICATION_PACKET:
                                            break;

                                        case BOOTLOAD_COMMAND_BYTE_END_APPLICATION_DOWNLOAD:
                                            break;

                                        case BOOTLOAD_COMMAND_BYTE_CANCEL_APPLICATION_DOWNLOAD:
                                            break;

                                        case BOOTLOAD_COMMAND_BYTE_LOCK:
                                            break;

                                        case BOOTLOAD_COMMAND_BYTE_UNLOCK:
                                            break;

                                        case BOOTLOAD_COMMAND_BYTE_HEARTBEAT:
                                            break;

                                        case BOOTLOAD_COMMAND_BYTE_RESPONSE:
                                            // Responses count only during a download and only when
                                            // they carry the number of the frame in flight, so a
                                            // late reply to an older frame cannot advance the
                                            // state or trigger a resend.
                                            if (dataModel.BootLoading)
                                            {
                                                byte responseType = currentData[HEADER_LENGTH];

                                                if (bootLoadSequenceNumber == recvSequenceNumber)
                                                {

                                                    if (responseType == ACK)
                                                    {
                                                        // A payload longer than the type byte carries a
                                                        // status code: the four bytes after the type are
                                                        // read as a UInt32 in machine byte order and shown
                                                        // as decimal text.
                                                        if (dataLength1 > 1)
                                                        {
                                                            byte[] rspAckPayload = new byte[dataLength1 - 1];  
                                                            System.Buffer.BlockCopy(currentData, HEADER_LENGTH + COMMAND_BYTE_RESPONSE_dataLength, rspAckPayload, 0, (int)dataLength1 - 1);
                                                            uint bootloader_resp = (BitConverter.ToUInt32(rspAckPayload, 0));     
                                                            String bootloader_resp_string = bootloader_resp.ToString();          
                                                            mainWindow.Dispatcher.Invoke(DispatcherPriority.Normal, new SetBootLoadStatusCodeOnUiThread(this.SetBootLoadStatusCode), bootloader_resp_string);
                                                        }
                                                        else
                                                        {
                                                            mainWindow.Dispatcher.Invoke(DispatcherPriority.Normal, new SetBootLoadStatusCodeOnUiThread(this.SetBootLoadStatusCode), "ACK");
                                                        }
                                                        // The status is shown first, then the next step is
                                                        // sent from this same receiving thread.
                                                        sendNextBootLoadPacket();
                                                    }
                                                    else if (responseType == NAK)
                                                    {
                                                        // Same status decoding as the ACK path.
                                                        if (dataLength1 > 1)
                                                        {
                                                            byte[] rspNakPayload = new byte[dataLength1 - 1];  
                                                            System.Buffer.BlockCopy(currentData, HEADER_LENGTH + COMMAND_BYTE_RESPONSE_dataLength, rspNakPayload, 0, (int)dataLength1 - 1);
                                                            uint bootloader_resp = (BitConverter.ToUInt32(rspNakPayload, 0));     
                                                            String bootloader_resp_string = bootloader_resp.ToString();          
                                                            mainWindow.Dispatcher.Invoke(DispatcherPriority.Normal, new SetBootLoadStatusCodeOnUiThread(this.SetBootLoadStatusCode), bootloader_resp_string);
                                                        }
                                                        else
                                                        {
                                                            mainWindow.Dispatcher.Invoke(DispatcherPriority.Normal, new SetBootLoadStatusCodeOnUiThread(this.SetBootLoadStatusCode), "Empty NAK");
                                                        }
                                                        // A NAK repeats the same frame and counts against
                                                        // MAX_RETRIES exactly like a timeout.
                                                        resendSameBootLoadPacket();
                                                    }
                                                    else
                                                    {
                                                        // A type byte that is neither ACK nor NAK is
                                                        // reported and handled like a NAK.
                                                        mainWindow.Dispatcher.Invoke(DispatcherPriority.Normal, new SetBootLoadStatusCodeOnUiThread(this.SetBootLoadStatusCode), "Not NAK or ACK");
                                                        resendSameBootLoadPacket();
                                                    }
                                                }
                                                else { }
                                            }
                                            break;

                                        default:
                                            break;
                                    }
                                }
                                else
                                {
                                    // Bad checksum: skip the declared frame span and try what
                                    // follows.
                                    again = true;
                                }
                            }
                            else
                            {
                                // END_BYTE is not where the length says: the declared span is
                                // skipped as well.
                                again = true;
                            }
                        }

                        else
                        {
                            again = false;
                        }
                    }
                    else
                    {
                        // No START_BYTE at the front: dataLength stays 0, so the advance below
                        // moves by one byte to resynchronise.
                        again = true;
                    }

                    if (again)
                    {
                        // Moves past the frame just handled, or past one byte when
                        // resynchronising, and rebuilds the window; if nothing follows, the loop
                        // ends. Example: 10 bytes holding an 8-byte frame and 2 more bytes leave
                        // offset 8 and a 2-byte window, too short to test, so those 2 bytes are
                        // saved.
                        if (allData.Length > dataLength + currentOffset + 1)
                        {
                            currentOffset = currentOffset + dataLength + 1;
                            // processedLength follows the offset, so skipped bytes are also left
                            // out of the saved tail.
                            processedLength = currentOffset;
                            currentData = new byte[allData.Length - currentOffset];
                            System.Buffer.BlockCopy(allData, currentOffset, currentData, 0, (allData.Length - currentOffset));
                        }
                        else
                        {
                            again = false;
                        }
                    }
                }
                else { }
            }

            // processedLength points past the last whole frame. Every byte after it, even a lone
            // START_BYTE, is kept for the next call; after a complete final frame, allData.Length
            // equals processedLength and the buffer is cleared.
            if (allData.Length > processedLength)
            {
                int unprocessedLength1 = allData.Length - processedLength;
                unprocessedReceiveBuffer = new byte[unprocessedLength1];
                System.Buffer.BlockCopy(allData, processedLength, unprocessedReceiveBuffer, 0, unprocessedLength1);
            }
            else
            {
                unprocessedReceiveBuffer = null;
            }
        }

        /// <summary>
        /// The frame's data is the ID byte followed by the value's text, so the data length is 1 +
        /// param.Length. Example: an ID with "12.5" gives data length 5 and a 13-byte frame, with
        /// the checksum over bytes 0 to 10 at index 11 and END_BYTE at 12.
        /// </summary>
        protected byte[] getApplicationSetParameterStringMessage(byte paramId, string param)
        {
            ushort messageLength = HEADER_LENGTH;
            ushort dataLength = ((ushort)(PARAM_ID_LENGTH + param.Length));
            sequenceNumber++;

            // Array size equals the data length plus eight, matching the header's length field.
            byte[] message = new byte[HEADER_LENGTH + PARAM_ID_LENGTH + param.Length + TRAILER_LENGTH];

            buildHeader(message, APPLICATION_COMMAND_SET_PARAMETER, dataLength, sequenceNumber);

            message[messageLength] = paramId;
            ++messageLength;

            // Encoding.Default is the platform's default text encoding; exactly param.Length bytes
            // of the result are copied after the ID byte.
            byte[] data = Encoding.Default.GetBytes(param);

            System.Buffer.BlockCopy(data, 0, message, messageLength, param.Length);

            // Recomputed from the string length, so it points at the checksum slot right after the
            // text.
            messageLength = (ushort)(HEADER_LENGTH + PARAM_ID_LENGTH + param.Length);

            message[messageLength] = checksum(message, messageLength);
            message[++messageLength] = END_BYTE;

            return message;
        }

        /// <summary>
        /// The integer and double forms also send the value as text; they only forward to the
        /// string builder.
        /// </summary>
        protected byte[] getApplicationSetParameterIntegerMessage(byte paramId, string param)
        {

            return getApplicationSetParameterStringMessage(paramId, param);
        }

        protected byte[] getApplicationSetParameterDoubleMessage(byte paramId, string param)
        {
            return getApplicationSetParameterStringMessage(paramId, param);
        }

        /// <summary>
        /// Most setters go through enqueueProgramingUpdateMessage so a change can be preceded by
        /// the program-date stamp.
        /// </summary>
        public void setSerialNumber(string data)
        {
            byte[] message = getApplicationSetParameterStringMessage(PARAM_ID_SerialNumber, data);

            enqueueProgramingUpdateMessage(message);
        }

        /// <summary>
        /// Goes straight to the queue, so it never triggers the program-date stamp; the same holds
        /// for the calibration date and the three calibration-output setters.
        /// </summary>
        public void setManufactureDate(string data)
        {

            byte[] message = getApplicationSetParameterStringMessage(PARAM_ID_ManufactureDate, data);

            messageQueue.Enqueue(message);
        }

        public void setCalibrationDate(string data)
        {

            byte[] message = getApplicationSetParameterStringMessage(PARAM_ID_CalibrationDate, data);

            messageQueue.Enqueue(message);

        }

        public void setMeterType(string data)
        {

            byte[] message = getApplicationSetParameterIntegerMessage(PARAM_ID_MeterType, data);

            enqueueProgramingUpdateMessage(message);

        }

        public void setconfigString(string data)
        {
            byte[] message = getApplicationSetParameterStringMessage(PARAM_ID_configString, data);

            enqueueProgramingUpdateMessage(message);
        }

        public void setRelayOutputConfiguration(string data)
        {
            byte[] message = getApplicationSetParameterIntegerMessage(PARAM_ID_RelayOutputConfiguration, data);

            enqueueProgramingUpdateMessage(message);
        }

        public void setFailedTurbineAlgorithm(string data)
        {
            byte[] message = getApplicationSetParameterIntegerMessage(PARAM_ID_FailedTurbineAlgorithm, data);

            enqueueProgramingUpdateMessage(message);
        }

        public void setFailedTurbineAllowedPercentDifference(string data)
        {
            byte[] message = getApplicationSetParameterIntegerMessage(PARAM_ID_FailedTurbineAllowedPercentDifference, data);

            enqueueProgramingUpdateMessage(message);
        }

        public void setFailedTurbineDetectTime(string data)
        {
            byte[] message = getApplicationSetParameterIntegerMessage(PARAM_ID_FailedTurbineDetectTime, data);

            enqueueProgramingUpdateMessage(message);
        }

        public void setFailedTurbineResetTime(string data)
        {
            byte[] message = getApplicationSetParameterIntegerMessage(PARAM_ID_FailedTurbineResetTime, data);

            enqueueProgramingUpdateMessage(message);
        }

        public void setOperatingMode(string data)
        {
            byte[] message = getApplicationSetParameterIntegerMessage(PARAM_ID_OperatingMode, data);

            enqueueProgramingUpdateMessage(message);
        }

        public void setPipeSelectionType(string data)
        {
            byte[] message = getApplicationSetParameterIntegerMessage(PARAM_ID_PipeSelectionType, data);

            enqueueProgramingUpdateMessage(message);
        }

        /// <summary>
        /// The hold... methods send the same text value under the separate _hold IDs.
        /// </summary>
        public void holdPipeSelectionType(string data)
        {
            byte[] message = getApplicationSetParameterIntegerMessage(PARAM_ID_PipeSelectionType_hold, data);

            enqueueProgramingUpdateMessage(message);
        }

        public void setApplicationPipeID(string data)
        {
            byte[] message = getApplicationSetParameterDoubleMessage(PARAM_ID_ApplicationPipeID, data);

            enqueueProgramingUpdateMessage(message);
        }

        public void holdApplicationPipeID(string data)
        {
            byte[] message = getApplicationSetParameterDoubleMessage(PARAM_ID_ApplicationPipeID_hold, data);

            enqueueProgramingUpdateMessage(message);
        }

        public void setApplicationPipeOD(string data)
        {
            byte[] message = getApplicationSetParameterDoubleMessage(PARAM_ID_ApplicationPipeOD, data);

            enqueueProgramingUpdateMessage(message);
        }

        public void holdApplicationPipeOD(string data)
        {
            byte[] message = getApplicationSetParameterDoubleMessage(PARAM_ID_ApplicationPipeOD_hold, data);

            enqueueProgramingUpdateMessage(message);
        }

        public void setMeterLength(string data)
        {
            byte[] message = getApplicationSetParameterDoubleMessage(PARAM_ID_MeterLength, data);

            enqueueProgramingUpdateMessage(message);
        }

        public void holdMeterLength(string data)
        {
            byte[] message = getApplicationSetParameterDoubleMessage(PARAM_ID_MeterLength_hold, data);

            enqueueProgramingUpdateMessage(message);
        }

        public void setGaugeLengthRaw(string data)
        {
            byte[] message = getApplicationSetParameterDoubleMessage(PARAM_ID_GaugeLengthRaw, data);

            enqueueProgramingUpdateMessage(message);

        }

        public void setCalibrationPipeID(string data)
        {
            byte[] message = getApplicationSetParameterDoubleMessage(PARAM_ID_CalibrationPipeID, data);

            enqueueProgramingUpdateMessage(message);

        }

        public void setCalibrationMeterFactor(string data)
        {
            byte[] message = getApplicationSetParameterDoubleMessage(PARAM_ID_CalibrationMeterFactor, data);

            enqueueProgramingUpdateMessage(message);
        }

        public void setFullScaleFlowRateRaw(string data)
        {
            byte[] message = getApplicationSetParameterDoubleMessage(PARAM_ID_FullScaleFlowRateRaw, data);

             enqueueProgramingUpdateMessage(message);
        }

        public void setMinScaleFlowRateRaw(string data)
        {
            byte[] message = getApplicationSetParameterDoubleMessage(PARAM_ID_MinScaleFlowRateRaw, data);

            enqueueProgramingUpdateMessage(message);
        }

        public void setVolumeRateUnits(string data)
        {
            byte[] message = getApplicationSetParameterIntegerMessage(PARAM_ID_VolumeRateUnits, data);

            enqueueProgramingUpdateMessage(message);
        }

        public void setFullScaleFlowRateUserDefinedVolumeUnits(string data)
        {

            byte[] message = getApplicationSetParameterStringMessage(PARAM_ID_FullScaleFlowRateUserDefinedVolumeUnits, data);

            enqueueProgramingUpdateMessage(message);
        }

        public void setFullScaleFlowRateUserDefinedVolumeUnitsConversionFactor(string data)
        {
            byte[] message = getApplicationSetParameterDoubleMessage(PARAM_ID_FullScaleFlowRateUserDefinedVolumeUnitsConversionFactor, data);

            enqueueProgramingUpdateMessage(message);

        }

        public void setAnalogOutputMaxDACValue(string data)
        {
            byte[] message = getApplicationSetParameterIntegerMessage(PARAM_ID_AnalogOutputMaxDACValue, data);

            enqueueProgramingUpdateMessage(message);

        }

        public void setAnalogOutputMinDACValue(string data)
        {
            byte[] message = getApplicationSetParameterIntegerMessage(PARAM_ID_AnalogOutputMinDACValue, data);

            enqueueProgramingUpdateMessage(message);

        }

        public void setFullScaleFrequencyOutputPulsesPerSecond(string data)
        {
            byte[] message = getApplicationSetParameterIntegerMessage(PARAM_ID_FullScaleFrequencyOutputPulsesPerSecond, data);

            enqueueProgramingUpdateMessage(message);
        }

        public void setMinScaleFrequencyOutputPulsesPerSecond(string data)
        {
            byte[] message = getApplicationSetParameterIntegerMessage(PARAM_ID_MinScaleFrequencyOutputPulsesPerSecond, data);

            enqueueProgramingUpdateMessage(message);
        }

        public void setScaledPulseOutputUnits(string data)
        {
            byte[] message = getApplicationSetParameterIntegerMessage(PARAM_ID_ScaledPulseOutputUnits, data);

            enqueueProgramingUpdateMessage(message);
        }

        public void setScaledPulseOutputMultiplier(string data)
        {
            byte[] message = getApplicationSetParameterIntegerMessage(PARAM_ID_ScaledPulseOutputMultiplier, data);

            enqueueProgramingUpdateMessage(message);
        }

        public void setScaledPulseOutputTiming(string data)
        {
            byte[] message = getApplicationSetParameterIntegerMessage(PARAM_ID_ScaledPulseOutputTiming, data);

            enqueueProgramingUpdateMessage(message);
        }

        public void setLowFlowCutoff(string data)
        {
            byte[] message = getApplicationSetParameterDoubleMessage(PARAM_ID_LowFlowCutoff, data);

            enqueueProgramingUpdateMessage(message);

        }

        public void setTimeConstantDampingLevel(string data)
        {
            byte[] message = getApplicationSetParameterIntegerMessage(PARAM_ID_TimeConstantDampingLevel, data);

            enqueueProgramingUpdateMessage(message);

        }

        public void setProverUsed(string data)
        {
            byte[] message = getApplicationSetParameterStringMessage(PARAM_ID_ProverUsed, data);

            enqueueProgramingUpdateMessage(message);

        }

        /// <summary>
        /// Queued directly, without the program-date stamp.
        /// </summary>
        public void setCalibrationOutputGpm(string data)
        {
            byte[] message = getApplicationSetParameterIntegerMessage(PARAM_ID_CalibrationOutputGpm, data);

            messageQueue.Enqueue(message);
        }

        public void setCalibrationOutputCustomerUnits(string data)
        {
            byte[] message = getApplicationSetParameterIntegerMessage(PARAM_ID_CalibrationOutputCustomerUnits, data);

            messageQueue.Enqueue(message);
        }

        public void setCalibrationOutputPercent(string data)
        {
            byte[] message = getApplicationSetParameterIntegerMessage(PARAM_ID_CalibrationOutputPercent, data);

            messageQueue.Enqueue(message);
        }

        /// <summary>
        /// Entering and leaving boot-load mode go through the queue like application commands, not
        /// through the retry timer.
        /// </summary>
        public void enterBootLoadMode()
        {
            byte[] message = getEnterBootLoadingMessage();
            messageQueue.Enqueue(message);
        }

        public void exitBootLoadMode()
        {
            byte[] message = getExitBootLoadingMessage();
            messageQueue.Enqueue(message);
        }

        /// <summary>
        /// A mismatched code returns without building a frame, so no sequence number is spent.
        /// </summary>
        public void eraseTotals(Int64 code)
        {
            if (ERASE_CODE == code)
            {
                byte[] message = getEraseTotalsMessage();
                messageQueue.Enqueue(message);
            }
        }

        /// <summary>
        /// Unlike eraseTotals, this needs no code before queuing.
        /// </summary>
        public void clearUserTotals()
        {
            byte[] message = getClearUserTotalsMessage();
            messageQueue.Enqueue(message);
        }

        /// <summary>
        /// When the meter has been fully read and its stored last-program date is not today (year,
        /// month and day compared, time ignored), a frame carrying today's date is queued ahead of
        /// the change so the meter receives the date first; otherwise only the message is queued.
        /// </summary>
        public void enqueueProgramingUpdateMessage(byte[] message)
        {
            // Only update the last program date upon a change
            // to one of the meter parameters.
            if ((dataModel.FullMeterRead) && 
                (((DateTime.Now.Year == dataModel.LastProgramDate.Year) && (DateTime.Now.Month == dataModel.LastProgramDate.Month) &&
            (DateTime.Now.Day == dataModel.LastProgramDate.Day)) == false)) {

            // The invariant culture keeps "/" as the separator whatever the PC's regional settings.
            string nowDateString = DateTime.Now.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
            // The date goes under the last-program-date _hold ID as ten characters of MM/dd/yyyy
            // text.
            byte[] messageToSend = getApplicationSetParameterStringMessage(PARAM_ID_LastProgramDate_hold, nowDateString);
            messageQueue.Enqueue(messageToSend); }

            messageQueue.Enqueue(message);
        }


        //method to create the PDF document for the meter specification print
        public void createmeterspec(Meterspec spec)
        {
            // Writes a letter-size PDF with a logo, a three-column table of the spec's fields and
            // a footer to spec.filename, tells the user where it went, and prints it through the
            // shell on an OK from the print dialog. Margins are 88 points left and right and 10
            // points top and bottom.
            Document doc = new Document(PageSize.Letter, 88f, 88f, 10f, 10f);

            // FileMode.Create overwrites any existing file with the same name. doc.Close() also
            // closes this stream; the using closes it when an exception ends the method early.
            using FileStream specStream = new FileStream(spec.filename, FileMode.Create);
            // GetInstance ties the document to the stream, so everything added to doc after Open
            // lands in this file.
            PdfWriter pdf_writer = PdfWriter.GetInstance(doc, specStream);

            doc.Open();
            

            Phrase newline = new Phrase();

            Phrase line = new Phrase();

            Phrase empty_line = new Phrase();

            string logoPath = AppDomain.CurrentDomain.BaseDirectory + "dranovia-logo-2.png";
            // The logo image is looked up in the program's base directory.
            Image logo = Image.GetInstance(logoPath);

            // Sets the height and width of the image.
            logo.ScaleToFit(100f, 180f);

            // The run of line breaks pushes the rule, logo and table down the page.
            newline.Add(new Chunk("\n\n\n\n\n\n\n\n\n\n\n\n\n" + "\t\t_ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ " +
                                                " _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _\n",
                                                FontFactory.GetFont("Arial", 8f)));

            // A 2-point empty chunk adds only a thin gap between logo and table.
            empty_line.Add(new Chunk("", FontFactory.GetFont("Times", 2f)));

            doc.Add(newline);
            doc.Add(logo);

            // Relative widths: the columns take 50%, 30% and 20% of the table, which itself spans
            // 90% of the text width.
            float[] colWidths = { 50f, 30f, 20f };

            PdfPTable table = new PdfPTable(colWidths);

            table.WidthPercentage = 90;

            // HorizontalAlignment 1 is iTextSharp's centre alignment.
            PdfPCell cell = new PdfPCell(new Phrase("FLOW METER CONFIGURATION"));

            cell.Colspan = 10;
            cell.HorizontalAlignment = 1;

            table.AddCell(cell);
            

            // Every row is label, value and a blank third cell, so cells fill the three columns in
            // order; adding a row means adding all three.
            table.AddCell("METER TAG");
                
            table.AddCell(spec.metertag);
            table.AddCell(" ");
           
             
            table.AddCell("MODEL NUMBER");
             
            table.AddCell(spec.model);
            table.AddCell(" ");
             

            table.AddCell("SERIAL NUMBER");
            table.AddCell(spec.serial_number);
            table.AddCell(" ");
            
            
            table.AddCell("PIPE DATA");
             
            table.AddCell(spec.pipe_data);
            table.AddCell(" ");
            
             
            table.AddCell("METER GAUGE LENGTH");
             
            table.AddCell(spec.metergage_length);
            table.AddCell(" ");
            
            table.AddCell("ANALOG OUTPUT RANGE");
             
            table.AddCell(spec.analog_out_range);
            table.AddCell(" ");

            table.AddCell("SCALED PULSE OUTPUT VALUE");

            table.AddCell(spec.scaled_pulse_out);
            table.AddCell(" ");
             
             
            table.AddCell("CONFIGURED METER FACTOR");
            
            table.AddCell(spec.meter_factor);
            table.AddCell(" ");
            
            table.AddCell("FACTORY CALIBRATION DATE");
             
            table.AddCell(spec.calibration_date);
            table.AddCell(" ");
            
            
            table.AddCell("TAG PRINT DATE");
            // The print date uses the PC's short date format, unlike the invariant format sent to
            // the meter.
            table.AddCell(DateTime.Now.ToShortDateString());
            table.AddCell(" ");
            
            
            table.AddCell("FIELD CONFIGURED BY");
             
            table.AddCell(spec.configuredby);
            table.AddCell(" ");
             
             
            
             

            doc.Add(empty_line);
            doc.Add(table);

            line.Add(new Chunk("\t\t\t\t\t\t\t\tDRANOVIA " +
                "Incorporated 100 Example Road Sample City, State 00000 +1 (555) 010-0100\n" + "\t\t_ _ _ __ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _"
            + " _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _\n",
                                    FontFactory.GetFont("Arial", 8f)));

            doc.Add(line);
            // Closing the document flushes the PDF and closes the file stream; the file is
            // complete only after this.
            doc.Close();

            // Shown after the file is closed, so the file named is already complete.
            MessageBox.Show("FLOW METER CONFIGURATION document saved in " + spec.filename, "Notice", MessageBoxButton.OK, MessageBoxImage.Asterisk);

            // On OK, the shell's print verb hands the saved PDF to the program registered for
            // printing that file type, with its window hidden.
            using (System.Windows.Forms.PrintDialog printDialog1 = new System.Windows.Forms.PrintDialog())
            {
                ProcessStartInfo printProcessInfo = new ProcessStartInfo()
                {
                    Verb = "print",
                    // A verb needs the shell, which .NET Framework used by default.
                    UseShellExecute = true,
                    CreateNoWindow = true,
                    FileName = spec.filename,
                    WindowStyle = ProcessWindowStyle.Hidden
                };

               

                if (printDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Process printProcess = new Process();
                    printProcess.StartInfo = printProcessInfo;
                    printProcess.Start();
                }
                else
                {
                }

                
            }
        }

        //function to parasre the raw binary data in osrder to send it back to the applet but make sure data types are followed correctly
        public void parseRawMessageandRestoretoDevice(byte[] buffer)
        {
            // Walks the raw image field by field in a fixed order, turns each kept value into text
            // and passes it to the matching setter, so each becomes a queued set-parameter frame.
            // Text fields end at DataModel.SEPARATOR; numbers are read at pos in machine byte
            // order, and skipped fields only move pos. A read past the end throws into the catch,
            // and frames already queued stay queued.
            try
            {
                int pos = 0;

                // The whole remainder is decoded and split, but only the text before the first
                // separator is used; pos then moves past that text and the separator, counting one
                // byte per character.
                string serialnumber = Encoding.Default.GetString(buffer, pos, (buffer.Length - pos));
                string[] splitserialnumber = serialnumber.Split(DataModel.SEPARATOR);
                string data = splitserialnumber[0];

                // Example: serial number "1234" moves pos from 0 to 5.
                pos += data.Length + 1;
                setSerialNumber(data);

                // Three Int32 fields in machine byte order, 12 bytes in all, in parseMessage's
                // order: year, month, day. So "day" holds the year and "year" the day, and the
                // text goes out as month/day/year.
                int day = BitConverter.ToInt32(buffer, pos);
                int month = BitConverter.ToInt32(buffer, (pos + 4));
                int year = BitConverter.ToInt32(buffer, (pos + 8));
                data = month.ToString() + "/" + year.ToString() + "/" + day.ToString();
                setManufactureDate(data);
                pos += 12;

                int day1 = BitConverter.ToInt32(buffer, pos);
                int month1 = BitConverter.ToInt32(buffer, (pos + 4));
                int year1 = BitConverter.ToInt32(buffer, (pos + 8));
                data = month1.ToString() + "/" + year1.ToString() + "/" + day1.ToString();
                setCalibrationDate(data);
                pos += 12;

                // Skips 24 bytes: one more 12-byte date and two 6-byte model fields. Example: with
                // a 4-character serial number the two dates end at 29, this skip ends at 53, and
                // the pipe type occupies bytes 53 to 56.
                pos = pos + 12; // OperatingCalibrationDate
                pos = pos + 6; // MeterModelNumber
                pos = pos + 6; // OperatingMeterModelNumber

                byte[] pipetypearr = new byte[4];

                // Copies the four pipe-type bytes into a scratch array before converting them.
                for (int i = 0; i < 4; i++) pipetypearr[i] = buffer[pos + i];

                // The four bytes are an Int32, sent as its decimal text like the Set buttons send.
                data = BitConverter.ToInt32(pipetypearr, 0).ToString();
                setPipeSelectionType(data);
                pos += 4;

                byte[] pipeIDarr = new byte[8];
                for (int i = 0; i < 8; i++) pipeIDarr[i] = buffer[pos + i];

                // Doubles go out as the text of double.ToString(), which follows the PC's current
                // culture.
                double pipeID = BitConverter.ToDouble(pipeIDarr, 0);

                data = pipeID.ToString();
                setApplicationPipeID(data);
                pos += 8;

                // From here on, values are read straight from the buffer at pos instead of through
                // a copy.
                double pipeOD = BitConverter.ToDouble(buffer, pos);
                data = pipeOD.ToString();
                setApplicationPipeOD(data);
                pos += 8;

                double metlen = BitConverter.ToDouble(buffer, pos);
                data = metlen.ToString();
                setMeterLength(data);
                pos += 8;

                double gaugelen = BitConverter.ToDouble(buffer, pos);
                data = gaugelen.ToString();
                setGaugeLengthRaw(data);
                pos += 8;

                double calpipeID = BitConverter.ToDouble(buffer, pos);
                data = calpipeID.ToString();
                setCalibrationPipeID(data);
                pos += 8;

                double calMF = BitConverter.ToDouble(buffer, pos);
                data = calMF.ToString();
                setCalibrationMeterFactor(data);
                pos += 8;

                double fullScaleRate = BitConverter.ToDouble(buffer, pos);
                data = fullScaleRate.ToString();
                setFullScaleFlowRateRaw(data);
                pos += 8;

                // Example continued: the seven doubles take pos from 57 to 113, this skip ends at
                // 121, and the volume-rate unit code sits at bytes 121 to 124.
                pos += 8;// don't care about MinScaleFlowRateRaw

                // The pipe-type scratch array is reused for the four unit-code bytes.
                for (int i = 0; i < 4; i++) pipetypearr[i] = buffer[pos + i];

                // The unit code carries DataModel's offset, which parseMessage also removes.
                data = (BitConverter.ToInt32(pipetypearr, 0) - DataModel.VOLUME_RATE_UNITS_OFFSET).ToString();
                setVolumeRateUnits(data);
                pos += 4;

                // The user-defined volume unit name is the next separator-ended text.
                serialnumber = Encoding.Default.GetString(buffer, pos, (buffer.Length - pos));
                splitserialnumber = serialnumber.Split(DataModel.SEPARATOR);
                setFullScaleFlowRateUserDefinedVolumeUnits(splitserialnumber[0]);
                pos += splitserialnumber[0].Length + 1;

                double convfactor = BitConverter.ToDouble(buffer, pos);
                data = convfactor.ToString();
                setFullScaleFlowRateUserDefinedVolumeUnitsConversionFactor(data);
                pos += 8;

                // The DAC and frequency fields are four-byte floats, sent as float text through
                // the integer-form setters.
                float analogmax = BitConverter.ToSingle(buffer, pos);
                data = analogmax.ToString();
                setAnalogOutputMaxDACValue(data);
                pos += 4;

                float analogmin = BitConverter.ToSingle(buffer, pos);
                data = analogmin.ToString();
                setAnalogOutputMinDACValue(data);
                pos += 4;

                float fullscale = BitConverter.ToSingle(buffer, pos);
                data = fullscale.ToString();
                setFullScaleFrequencyOutputPulsesPerSecond(data);
                pos += 4;

                // Each scaled-pulse code has DataModel's matching offset removed before it is
                // sent.
                int spulseunit = BitConverter.ToInt32(buffer, pos) - DataModel.VOLUME_UNITS_OFFSET;
                data = spulseunit.ToString();
                setScaledPulseOutputUnits(data);
                pos += 4;

                int spulsemul = BitConverter.ToInt32(buffer, pos) - DataModel.SCALED_OUTPUT_MULTIPLIER_OFFSET;
                data = spulsemul.ToString();
                setScaledPulseOutputMultiplier(data);
                pos += 4;

                int spulsetiming = BitConverter.ToInt32(buffer, pos) - DataModel.SCALED_OUTPUT_TIMING_OFFSET;
                data = spulsetiming.ToString();
                setScaledPulseOutputTiming(data);
                pos += 4;

                double lowflowcutoff = BitConverter.ToDouble(buffer, pos);
                data = lowflowcutoff.ToString();
                setLowFlowCutoff(data);
                pos += 8;

                // Damping, meter type, relay configuration and the four failed-turbine fields are
                // four-byte integers read in this order.
                int tcdamping = BitConverter.ToInt32(buffer, pos);
                data = tcdamping.ToString();
                setTimeConstantDampingLevel(data);
                pos += 4;

                int metertype = BitConverter.ToInt32(buffer, pos);
                data = metertype.ToString();
                setMeterType(data);
                pos += 4;

                int relayoutconfig = BitConverter.ToInt32(buffer, pos);
                // The relay configuration is raised by one before sending, so a stored 0 goes out
                // as "1".
                relayoutconfig++;
                data = relayoutconfig.ToString();
                setRelayOutputConfiguration(data);
                pos += 4;

                int failturbalgo = BitConverter.ToInt32(buffer, pos);
                data = failturbalgo.ToString();
                setFailedTurbineAlgorithm(data);
                pos += 4;

                int failpercent = BitConverter.ToInt32(buffer, pos);
                data = failpercent.ToString();
                setFailedTurbineAllowedPercentDifference(data);
                pos += 4;

                int failturbdetect = BitConverter.ToInt32(buffer, pos);
                data = failturbdetect.ToString();
                setFailedTurbineDetectTime(data);
                pos += 4;

                int failturbreset = BitConverter.ToInt32(buffer, pos);
                data = failturbreset.ToString();
                setFailedTurbineResetTime(data);
                pos += 4;

                // Skips the four-byte stored program date; enqueueProgramingUpdateMessage stamps
                // its own date when the conditions hold.
                pos += 4; // don't care about last program date (hold)

                // The prover text follows, ended by the separator like the other strings.
                serialnumber = Encoding.Default.GetString(buffer, pos, (buffer.Length - pos));
                splitserialnumber = serialnumber.Split(DataModel.SEPARATOR);
                setProverUsed(splitserialnumber[0]);
                pos += splitserialnumber[0].Length + 1;

                double calGPM = BitConverter.ToDouble(buffer, pos);
                data = calGPM.ToString();
                // The three calibration-output values are doubles here but go through the
                // integer-form setters, which queue directly.
                setCalibrationOutputGpm(data);
                pos += 8;

                double calGPM2 = BitConverter.ToDouble(buffer, pos);
                data = calGPM2.ToString();
                setCalibrationOutputCustomerUnits(data);
                pos += 8;

                double calPercent = BitConverter.ToDouble(buffer, pos);
                data = calPercent.ToString();
                setCalibrationOutputPercent(data);
                pos += 8;

                // don't care about the values before the config string
                pos += 8;
                // The skipped block totals 212 bytes: 22 eight-byte fields and 9 four-byte fields.
                pos += 8;
                pos += 8;
                pos += 8;
                pos += 8;
                pos += 8;
                pos += 8;
                pos += 4;
                pos += 4;
                pos += 4;
                pos += 8;
                pos += 8;
                pos += 8;
                pos += 8;
                pos += 8;
                pos += 8;
                pos += 8;
                pos += 8;
                pos += 8;
                pos += 8;
                pos += 8;
                pos += 8;
                pos += 8;
                pos += 8;
                pos += 4;
                pos += 4;
                pos += 4;
                pos += 8;
                pos += 4;
                pos += 4;
                pos += 4;

                // The config string is read only for non-legacy models; for legacy ones the walk
                // ends here.
                if (dataModel.NotModelLegacy)
                {
                    serialnumber = Encoding.Default.GetString(buffer, pos, (buffer.Length - pos));
                    splitserialnumber = serialnumber.Split(DataModel.SEPARATOR);
                    setconfigString(splitserialnumber[0]);
                    pos += splitserialnumber[0].Length + 1;


                }

                // Cleared only when the whole walk succeeds; a failure leaves the flag as it was.
                dataModel.RawDataLoadedFlag = false;
            }
            catch (Exception e)
            {
                MessageBox.Show("Restoring the RAW data stopped; the values before the failure were sent to the meter. Error Detail: " + e.Message, "WARNING", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
    }
}
