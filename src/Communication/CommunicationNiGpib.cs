/*
 * Talks to an instrument on a GPIB bus through the NI-488.2 Device class, behind the same open,
 * close, send, receive and discard calls as the other CommunicationBase subclasses. Open maps the
 * base SendAndReceiveTimeout onto a preset TimeoutValue and builds the Device from BoardNumber and
 * SlaveAddress. It also sets how message ends are marked, from TerminatorType and
 * TerminationMethod. Sends and receives then go through GPIBDevice, each guarded by InterfaceOpen,
 * with progress reported through SendNotify and ReceiveNotify. The byte Receive and DiscardReceive
 * change IOTimeout for their duration and put the earlier value back afterward.
 */
using NationalInstruments.NI4882;
using System;
using System.Text;

namespace Communication
{
    [Serializable()]
    public class CommunicationNiGpib : CommunicationBase
    {
        // possessed parameter
        public Device GPIBDevice { get; set; }
        /// <summary>
        /// BoardNumber selects the interface board and SlaveAddress the instrument. Both are read
        /// only when Open creates the Device.
        /// </summary>
        public int BoardNumber { get; set; }
        /// <summary>
        /// TerminationMethod chooses how message ends are marked. EOI uses the end line on the last
        /// byte, EOS matches a terminator byte on reads and appends the terminator on sends, and
        /// EOIEOS does both. Open turns off both markers for any other value.
        /// </summary>
        public TERMINATION_METHOD TerminationMethod { get; set; }
        public Address SlaveAddress { get; set; }

        // constructor
        /// <summary> Initialize of class </summary>
        public CommunicationNiGpib()
        {
            GPIBDevice = null;
            BoardNumber = 0;
            // The parameterless constructor defaults to EOI termination, so sends go out without
            // an appended terminator.
            TerminationMethod = TERMINATION_METHOD.EOI;
            SlaveAddress = new Address();
        }

        /// <summary> Initialize of class </summary>
        /// <param name="interfaceType"  > Interface ID </param>
        /// <param name="terminatorType" > Terminator ID </param>
        /// <param name="boardIndex">      GPIB board index </param>
        /// <param name="terminationMethod"> Termination type </param>
        /// <param name="slaveAddress">      GPIB slave address </param>
        public CommunicationNiGpib(INTERFACE_TYPE interfaceType, TERMINATOR_TYPE terminatorType,
            int boardIndex, TERMINATION_METHOD terminationMethod, byte slaveAddress) : base(interfaceType, terminatorType, 1000, 0)
        {
            GPIBDevice = null;
            BoardNumber = boardIndex;
            TerminationMethod = terminationMethod;
            // The byte becomes the primary address of a new Address object.
            SlaveAddress = new Address(slaveAddress);
        }

        // setter
        /// <summary> Initialize of class </summary>
        /// <param name="interfaceType"  > Interface ID </param>
        /// <param name="terminatorType" > Terminator ID </param>
        /// <param name="boardIndex">      GPIB board index </param>
        /// <param name="terminationMethod"> Termination type </param>
        /// <param name="slaveAddress">      GPIB slave address </param>
        public void SetParameter(INTERFACE_TYPE interfaceType, TERMINATOR_TYPE terminatorType,
            int boardIndex, TERMINATION_METHOD terminationMethod, byte slaveAddress)
        {
            // Only stores values. An open Device keeps its settings until Close and Open rebuild
            // it.
            InterfaceType = interfaceType;
            TerminatorType = terminatorType;
            BoardNumber = boardIndex;
            TerminationMethod = terminationMethod;
            SlaveAddress = new Address(slaveAddress);
        }

        #region Interface control

        /// <summary>Open</summary>
        public override bool Open()
        {
            // The ladder below picks the largest preset at or below SendAndReceiveTimeout, read as
            // milliseconds, once a value has passed the TimeoutLongLong step. Example: 2500 fails
            // the 3000 test but passes 1000, so it gets T1s. Zero and negative values get T1ms,
            // the smallest preset used here.
            TimeoutValue GpibTimeout = new TimeoutValue();
            bool eot, eos;
            byte eosChar;

            bool bRet = true;

            if (InterfaceOpen)
            {
                return true;
            }

            // change timeout [20 Oct 2015]
            if (SendAndReceiveTimeout >= 1000000)
            {
                GpibTimeout = TimeoutValue.T1000s;
            }
            else if (SendAndReceiveTimeout >= TimeoutLongLong)
            {
                // This step compares against TimeoutLongLong from the base class rather than a
                // fixed number, so where it falls among the neighbouring thresholds depends on
                // that value.
                GpibTimeout = TimeoutValue.T300s;
            }
            else if (SendAndReceiveTimeout >= 100000)
            {
                GpibTimeout = TimeoutValue.T100s;
            }
            else if (SendAndReceiveTimeout >= 30000)
            {
                GpibTimeout = TimeoutValue.T30s;
            }
            else if (SendAndReceiveTimeout >= 10000)
            {
                GpibTimeout = TimeoutValue.T10s;
            }
            else if (SendAndReceiveTimeout >= 3000)
            {
                GpibTimeout = TimeoutValue.T3s;
            }
            else if (SendAndReceiveTimeout >= 1000)
            {
                GpibTimeout = TimeoutValue.T1s;
            }
            else if (SendAndReceiveTimeout >= 300)
            {
                GpibTimeout = TimeoutValue.T300ms;
            }
            else if (SendAndReceiveTimeout >= 100)
            {
                GpibTimeout = TimeoutValue.T100ms;
            }
            else if (SendAndReceiveTimeout >= 30)
            {
                GpibTimeout = TimeoutValue.T30ms;
            }
            else if (SendAndReceiveTimeout >= 10)
            {
                GpibTimeout = TimeoutValue.T10ms;
            }
            else if (SendAndReceiveTimeout >= 3)
            {
                GpibTimeout = TimeoutValue.T3ms;
            }
            else if (SendAndReceiveTimeout >= 1)
            {
                GpibTimeout = TimeoutValue.T1ms;
            }
            else
            {
                GpibTimeout = TimeoutValue.T1ms;
            }

            try
            {
                // Creating the Device binds the board and the address. If this or a later setting
                // throws, the catch disposes the partly configured Device and leaves InterfaceOpen
                // false.
                GPIBDevice = new Device(BoardNumber, SlaveAddress);
                GPIBDevice.IOTimeout = GpibTimeout;
                // Reads without an explicit count, such as ReadString, use this buffer size.
                GPIBDevice.DefaultBufferSize = 65536; // expand buffer size[20 Oct 2015]

                switch (TerminatorType)
                {
                    // For CRLF the last byte, LF, is the EOS byte, since the driver matches a single
                    // byte; a read then takes the whole terminator.
                    case CommunicationBase.TERMINATOR_TYPE.CRLF:
                        eosChar = Convert.ToByte('\n');
                        break;
                    case CommunicationBase.TERMINATOR_TYPE.CR:
                        eosChar = Convert.ToByte('\r');
                        break;
                    case CommunicationBase.TERMINATOR_TYPE.LF:
                        eosChar = Convert.ToByte('\n');
                        break;
                    default:
                        // Any other terminator leaves the EOS byte at 0.
                        eosChar = 0;
                        break;
                }

                switch (this.TerminationMethod)
                {
                    case CommunicationBase.TERMINATION_METHOD.EOI:
                        // In EOI mode the EOS byte is zeroed whatever the terminator was, and read
                        // termination on it stays off.
                        eot = true; eos = false; eosChar = 0;
                        break;
                    case CommunicationBase.TERMINATION_METHOD.EOS:
                        eot = false; eos = true;
                        break;
                    case CommunicationBase.TERMINATION_METHOD.EOIEOS:
                        eot = true; eos = true;
                        break;
                    default:
                        // An unknown method turns off both EOI on writes and EOS matching on
                        // reads.
                        eot = false; eos = false;
                        break;
                }

                // EOI is never asserted on the EOS byte itself. EOI on writes follows eot, and
                // ending reads on the EOS byte follows eos.
                GPIBDevice.SetEndOnEndOfString = false;
                GPIBDevice.SetEndOnWrite = eot;
                GPIBDevice.TerminateReadOnEndOfString = eos;
                GPIBDevice.EndOfStringCharacter = eosChar;

                // Clear sends a device clear to the instrument before the interface counts as
                // open. An instrument that does not answer makes Open fail through the catch.
                GPIBDevice.Clear();

                InterfaceOpen = true;
                bRet = true;
            }
            catch (System.Exception exc)
            {
                if (GPIBDevice != null)
                {
                    GPIBDevice.Dispose();
                    GPIBDevice = null;
                }
                ErrorProcessing(exc.Message);
                bRet = false;
            }
            return bRet;
        }

        /// <summary>Close</summary>
        public override bool Close()
        {
            bool bRet = true;

            if (!InterfaceOpen)
            {
                return true;
            }

            try
            {
                if (GPIBDevice != null)
                {
                    // Dispose releases the Device, and the next Open builds a new one.
                    GPIBDevice.Dispose();
                    GPIBDevice = null;
                }

                // close [20 Oct 2015]
                InterfaceOpen = false;
                bRet = true;
            }
            catch (System.Exception exc)
            {
                ErrorProcessing(exc.Message);
                bRet = false;
            }
            return bRet;
        }
        #endregion

        #region Communicate control

        /// <summary>sends data</summary>
        /// <param name="sendData"> Send data</param>
        /// <param name="suffixString"> Suffix  </param>
        public override bool Send(string sendData, string suffixString = "")
        {
            bool bRet = true;

            if (!InterfaceOpen)
            {
                return false;
            }
            try
            {
                // Example: in EOS mode, "*IDN?" with an empty suffix goes out as "*IDN?" plus
                // TerminateString in one write. In EOI mode it goes out bare, and EOI marks its
                // end.
                if (this.TerminationMethod == TERMINATION_METHOD.EOS
                    || this.TerminationMethod == TERMINATION_METHOD.EOIEOS)
                {
                    sendData = sendData + TerminateString + suffixString;
                }
                else
                {
                    // In EOI mode the suffix is written below as its own message.
                }

                GPIBDevice.Write(sendData);

                // Only EOI mode writes a non-empty suffix as its own message. When
                // TerminationMethod is neither EOI nor an EOS mode, no terminator is added and the
                // suffix is not written.
                if (suffixString != "" && this.TerminationMethod == TERMINATION_METHOD.EOI)
                {
                    GPIBDevice.Write(suffixString);
                }

                // data logging
                if (SendNotify != null)
                {
                    // In this class the log shows the text with terminator and, in the EOS modes,
                    // suffix, unlike the LAN and serial sends.
                    SendNotify.Execute(sendData);
                }
                bRet = true;
            }
            catch (System.Exception exc)
            {
                ErrorProcessing(exc.Message);
                // communicate disconnect
                StopSendAndReceive = true;
                bRet = false;
            }
            return bRet;
        }

        /// <summary>sends data from a buffer using the specified byte count</summary>
        /// <param name="sendData">Send data[Byte]</param>
        /// <param name="SendLength">Length of data to be sent[Byte]</param>
        public override bool Send(ref byte[] sendData, int sendLength)
        {
            // Exactly sendLength bytes are copied and written, so a longer sendData buffer sends
            // only its first sendLength bytes.
            byte[] bytesSend = new byte[sendLength];
            int i = 0;
            bool bRet = true;

            if (!InterfaceOpen)
            {
                return false;
            }
            try
            {
                // The bytes go out in one write, so the instrument gets one GPIB message with one
                // end marker.
                for(i=0; i<=(sendLength-1); i++)
                {
                    // SendNotify gets the running counts 1 to sendLength during the copy, before
                    // the single Write actually sends anything.
                    bytesSend[i] = sendData[i];

                    // data logging
                    if (SendNotify != null)
                    {
                        SendNotify.Execute(i + 1);
                    }
                }
                GPIBDevice.Write(bytesSend);
                // data logging
                if (SendNotify != null)
                {
                    SendNotify.Execute(Encoding.ASCII.GetString(sendData, 0, sendLength));
                }

                bRet = true;
            }
            catch (System.Exception exc)
            {
                ErrorProcessing(exc.Message);
                // communicate disconnect
                StopSendAndReceive = true;
                bRet = false;
            }
            return bRet;
        }

        /// <summary>receives data into a buffer</summary>
        /// <param name="receiveData">Received data</param>
        public override bool Receive(ref string receiveData)
        {
            bool bRet = true;

            if (!InterfaceOpen)
            {
                return false;
            }
            try
            {
                // receiveData is cleared first, so a failed read leaves it empty.
                receiveData = "";
                // ReadString blocks until the end condition set in Open, either EOI or the EOS
                // byte, or until IOTimeout expires.
                receiveData = GPIBDevice.ReadString();
                bRet = true;
            }
            catch (System.Exception exc)
            {
                // A failure with IOComplete set in the status is not treated as an error: after
                // Wait(250) the call returns true with an empty string. Without IOComplete the
                // failure is reported and StopSendAndReceive is set.
                if ((GPIBDevice.GetCurrentStatus() & GpibStatusFlags.IOComplete) == 0)
                {
                    ErrorProcessing(exc.Message);
                    // communicate disconnect
                    StopSendAndReceive = true;
                    bRet = false;
                }
                else
                {
                    Wait(250);
                    bRet = true;
                }
            }
            return bRet;
        }

        /// <summary>receives data into a buffer</summary>
        /// <param name="receiveData">Received data [Byte]</param>
        /// <param name="receiveLength">Desired data length [Byte]</param>
        /// <param name="resultLength">Actually received data length [Byte]</param>
        public override bool Receive(ref byte[] receiveData, int receiveLength, ref int resultLength)
        {
            TimeoutValue oldTimeout;
            byte[] responseByteArray = new byte[receiveLength];
            int targetByte = receiveLength;
            int lastReceiveCount = 0;
            int arrayCount = 0;
            bool bRet = true;

            if (!InterfaceOpen)
            {
                return false;
            }
            // IOTimeout is raised to T30s for this read. The restore comes after the catch, so the
            // old value returns even after an exception.
            oldTimeout = GPIBDevice.IOTimeout;
            GPIBDevice.IOTimeout = TimeoutValue.T30s;

            try
            {
                resultLength = 0;
                do
                {
                    // Each pass asks only for the bytes still missing, and LastCount says how many
                    // actually came; only those are copied, at offset resultLength. Example:
                    // receiveLength 8 with a first read of 5 gives resultLength 5 and targetByte
                    // 3, and a read of 3 then ends the loop.
                    responseByteArray = GPIBDevice.ReadByteArray(targetByte);
                    lastReceiveCount = GPIBDevice.LastCount;
                    for (arrayCount=0; arrayCount<=(lastReceiveCount-1); arrayCount++)
                    {
                        // receiveData must hold receiveLength bytes. A shorter array throws here,
                        // which is reported through the catch.
                        receiveData[resultLength + arrayCount] = responseByteArray[arrayCount];
                    }
                    resultLength = resultLength + lastReceiveCount;
                    targetByte = targetByte - lastReceiveCount;

                    // data logging
                    if (ReceiveNotify != null)
                    {
                        ReceiveNotify.Execute(resultLength);
                    }

                } while (!(resultLength==receiveLength));
            }
            catch (System.Exception exc)
            {
                ErrorProcessing(exc.Message);
                StopSendAndReceive = true;
                bRet = false;
            }

            GPIBDevice.IOTimeout = oldTimeout;
            return bRet;
        }

        /// <summary> discards received data </summary>
        public override bool DiscardReceive()
        {
            byte[] bytesRecive = new byte[1];
            TimeoutValue oldTimeout;
            GpibStatusFlags statusFlags;

            bool bRet = true;

            if (!InterfaceOpen)
            {
                return false;
            }
            oldTimeout = GPIBDevice.IOTimeout;
            // T10us makes each one-byte read give up almost at once, so the loop drains only what
            // the instrument already has ready.
            GPIBDevice.IOTimeout = TimeoutValue.T10us;

            try
            {
                while (true)
                {
                    bytesRecive = GPIBDevice.ReadByteArray(1);
                    if(GPIBDevice.LastCount == 0)
                    {
                        // A read that returns no bytes means nothing is left, and the loop stops
                        // without an exception.
                        break;
                    }
                }
            }
            catch (System.Exception exc)
            {
                // A timeout or IOComplete flag in the status is the usual way out of the loop and
                // counts as success. Only other failures are reported.
                statusFlags = GPIBDevice.GetCurrentStatus();
                if (((statusFlags & GpibStatusFlags.Timeout) == 0)
                    && ((statusFlags & GpibStatusFlags.IOComplete) == 0))
                {
                    ErrorProcessing(exc.Message);
                    bRet = false;
                }
            }
            // The caller's timeout is restored on every path out of the read loop.
            GPIBDevice.IOTimeout = oldTimeout;
            return bRet;
        }
        #endregion
    }
}
