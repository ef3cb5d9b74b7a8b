/*
 * Talks to a device over a serial port through System.IO.Ports.SerialPort, behind the
 * CommunicationBase open, close, send, receive and discard calls. Open creates the port from
 * PortName, Speed and DataBit. The protected Set helpers convert the flow control, parity and stop
 * bit enums into the port's settings. Open then applies SendAndReceiveTimeout to reads and writes.
 * Each send and receive first checks InterfaceOpen. Text sends append TerminateString and a
 * suffix, and byte receives gather data until the requested count is reached or the read timeout
 * ends them. Failures other than read timeouts go to ErrorProcessing, and sends and receives also
 * set the inherited StopSendAndReceive flag.
 */
using System;
using System.IO.Ports;

namespace Communication
{
    [Serializable()]
    public class CommunicationSerial : CommunicationBase
    {
        // enum parameter
        public string PortName { get; set; } = "";

        // possessed parameter
        public SerialPort SerialPort   { get; set; }
        /// <summary>
        /// Speed is the baud rate. DataBit must be a count SerialPort accepts, 5 to 8, or the
        /// assignment in Open throws and Open returns false.
        /// </summary>
        public int        Speed        { get; set; }
        /// <summary>
        /// FlowControl, ParityCheck and StopBit are translated into SerialPort values by
        /// SetFlowControl, SetParityCheck and SetStopBit when Open runs.
        /// </summary>
        public FLOW_CONTROL FlowControl   { get; set; }
        public PARITY_CHECK ParityCheck   { get; set; }
        public int        DataBit      { get; set; }
        public STOP_BIT   StopBit      { get; set; }

        // constructor
        /// <summary> Initialize of class </summary>
        public CommunicationSerial()
        {
            SerialPort = null;
            PortName = "";
            Speed = 0;
            FlowControl = FLOW_CONTROL.NONE;
            ParityCheck = PARITY_CHECK.NONE;
            // With the parameterless defaults, an empty PortName, DataBit 0 and STOP_BIT.NONE are
            // all refused by SerialPort, so Open fails until SetParameter supplies usable values.
            DataBit = 0;
            StopBit = STOP_BIT.NONE;
        }

        /// <summary> Initialize of class </summary>
        /// <param name="interfaceType" >Interface ID</param>
        /// <param name="terminatorType">Terminator ID</param>
        /// <param name="portName"      >Port name[COM1,COM2,...]</param>
        /// <param name="speed"         >Serial port speed(default: 9600bps)</param>
        /// <param name="flowControl"   >Flow control(default: NONE)</param>
        /// <param name="parityCheck"   >Parity check(default: NONE)</param>
        /// <param name="dataBit"       >Data bit(default: 8bit)</param>
        /// <param name="stopBit"       >Stop bit(default: 1bit)</param>
        public CommunicationSerial(INTERFACE_TYPE interfaceType, TERMINATOR_TYPE terminatorType,
            string portName, int speed = 9600,
            FLOW_CONTROL flowControl = FLOW_CONTROL.NONE,
            PARITY_CHECK parityCheck = PARITY_CHECK.NONE,
            int dataBit = 8, STOP_BIT stopBit = STOP_BIT.ONE)
            : base(interfaceType, terminatorType, 1000, 0)
        {
            // Calls that leave out the optional arguments get 9600 baud, 8 data bits, no parity,
            // no flow control and one stop bit.
            SerialPort = null;
            PortName = portName;
            Speed = speed;
            FlowControl = flowControl;
            ParityCheck = parityCheck;
            DataBit = dataBit;
            StopBit = stopBit;
        }

        // setter
        /// <summary> Initialize of class </summary>
        /// <param name="interfaceType" >Interface ID</param>
        /// <param name="terminatorType">Terminator ID</param>
        /// <param name="portName"      >Port name[COM1,COM2,...]</param>
        /// <param name="speed"         >Serial port speed(default: 9600bps)</param>
        /// <param name="flowControl"   >Flow control(default: NONE)</param>
        /// <param name="parityCheck"   >Parity check(default: NONE)</param>
        /// <param name="dataBit"       >Data bit(default: 8bit)</param>
        /// <param name="stopBit"       >Stop bit(default: 1bit)</param>
        public void SetParameter(INTERFACE_TYPE interfaceType, TERMINATOR_TYPE terminatorType,
            string portName, int speed = 9600,
            FLOW_CONTROL flowControl = FLOW_CONTROL.NONE,
            PARITY_CHECK parityCheck = PARITY_CHECK.NONE,
            int dataBit = 8, STOP_BIT stopBit = STOP_BIT.ONE)
        {
            // Only stores values. An open port keeps its settings until Close and Open apply the
            // new ones.
            InterfaceType = interfaceType;
            TerminatorType = terminatorType;
            PortName = portName;
            Speed = speed;
            FlowControl = flowControl;
            ParityCheck = parityCheck;
            DataBit = dataBit;
            StopBit = stopBit;
        }

        #region Interface control

        /// <summary>Open</summary>
        public override bool Open()
        {
            bool bRet = true;

            if (InterfaceOpen)
            {
                return true;
            }
            try
            {
                // setup
                SerialPort = new SerialPort();
                SerialPort.PortName = PortName;
                SerialPort.BaudRate = Speed;
                // RTS is raised whatever FlowControl says.
                SerialPort.RtsEnable = true; // overwrite parameter [20 Oct 2015]
                // NewLine takes the terminator, so any ReadLine or WriteLine on this port uses the
                // same ending as Send.
                SerialPort.NewLine = TerminateString; // bug fix 21May2014
                // These helpers write to SerialPort, so they must run after it is created here;
                // called on their own before Open they fail. A setting the port refuses fails the
                // open; the helper has already shown why.
                if (!SetFlowControl(FlowControl) || !SetParityCheck(ParityCheck))
                {
                    // On this early return the port object exists but was never opened, and
                    // InterfaceOpen stays false, so a later Open starts over.
                    return false;
                }
                SerialPort.DataBits = DataBit;
                if (!SetStopBit(StopBit))
                {
                    return false;
                }
                // Both timeouts are in milliseconds. ReadTimeout bounds each read in the byte
                // Receive, where its TimeoutException counts as a normal end.
                SerialPort.WriteTimeout = SendAndReceiveTimeout;
                SerialPort.ReadTimeout = SendAndReceiveTimeout;
                SerialPort.ReadBufferSize = 65536;
                SerialPort.Open();
                // Both buffers are emptied right after opening, so stale bytes are not read as the
                // first reply.
                SerialPort.DiscardOutBuffer();
                SerialPort.DiscardInBuffer();

                InterfaceOpen = true;
                bRet = true;
            }
            catch (System.Exception exc)
            {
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
                // The port is closed only if it is still open, and InterfaceOpen is cleared either
                // way. The SerialPort object is kept until the next Open replaces it.
                if (SerialPort.IsOpen)
                {
                    SerialPort.Close();
                }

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
                // The terminator sits between the text and the suffix: "RUN" with suffix "X"
                // becomes "RUN", then TerminateString, then "X". Write(string) encodes with the
                // port's Encoding, which is ASCII by default.
                SerialPort.Write(sendData + TerminateString + suffixString); // [20 Oct 2015]

                // data logging
                if (SendNotify != null)
                {
                    // Only the bare text is logged, without terminator or suffix.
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
            int i;
            bool bRet = true;

            if (!InterfaceOpen)
            {
                return false;
            }
            try
            {
                // Bytes go out one per Write, and SendNotify is told the running count after each,
                // then the whole buffer as ASCII. A sendLength of 0 writes nothing and logs an
                // empty string.
                for (i = 0; i <= (sendLength - 1 ); i++)
                {
                    SerialPort.Write(sendData, i, 1);

                    // data logging
                    if (SendNotify != null)
                    {
                        SendNotify.Execute(i + 1);
                    }
                }
                if (SendNotify != null)
                {
                    SendNotify.Execute(System.Text.Encoding.ASCII.GetString(sendData, 0, sendLength));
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
                receiveData = "";
                // With nothing buffered the call returns true and an empty string at once, without
                // waiting for ReadTimeout.
                if (SerialPort.BytesToRead > 0)
                {
                    // ReadExisting returns whatever has arrived, which may be part of a reply or
                    // more than one. Callers must assemble messages over several calls.
                    receiveData = SerialPort.ReadExisting(); // 21 Oct 2015

                }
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
        /// <param name="receiveData">Received data [Byte]</param>
        /// <param name="receiveLength">Desired data length [Byte]</param>
        /// <param name="resultLength">Actually received data length [Byte]</param>
        public override bool Receive(ref byte[] receiveData, int receiveLength, ref int resultLength)
        {
            int receivedByte;
            int targetByte = receiveLength;
            int readByte;
            bool bRet = true;

            if (!InterfaceOpen)
            {
                return false;
            }
            try
            {
                resultLength = 0;
                // 21 Oct 2015, support read byte beyond EOS
                if (receiveLength == 1)
                {
                    // A one-byte request takes the ReadByte path, which waits up to ReadTimeout. A
                    // timeout there leaves resultLength at 0 and still returns true.
                    receivedByte = SerialPort.ReadByte(); // added 20 Oct 2015
                    // ReadByte reports end of stream as -1, and in that case nothing is stored and
                    // resultLength stays 0.
                    if (receivedByte != -1)
                    {
                        receiveData[0] = (byte)receivedByte;
                        resultLength = 1;
                    }
                }
                else
                {
                    do
                    {
                        // Each Read returns at least one buffered byte and at most targetByte, and
                        // chunks land back to back from offset resultLength. Example:
                        // receiveLength 5 with reads of 2 then 3 gives resultLength 2 then 5, and
                        // ReceiveNotify is told 2 and 5.
                        readByte = SerialPort.Read(receiveData, resultLength, targetByte);
                        resultLength = resultLength + readByte;
                        targetByte = targetByte - readByte;

                        // data logging
                        if (ReceiveNotify != null)
                        {
                            ReceiveNotify.Execute(resultLength);
                        }
                    } while (!(resultLength == receiveLength));
                }
            }
            catch (System.TimeoutException)
            {
                // A read timeout ends the wait quietly: the call returns true with resultLength
                // holding the bytes received so far. Callers must compare resultLength with
                // receiveLength.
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

        /// <summary> discards received data</summary>
        public override bool DiscardReceive()
        {
            byte[] bytesRecive = new byte[1];
            int oldTimeout;
            bool bRet = true;

            if (!InterfaceOpen)
            {
                return false;
            }

            // ReadTimeout is cut to 1 ms so each one-byte read fails fast once the buffer is
            // empty. The TimeoutException that follows is the usual end of the drain and counts as
            // success.
            oldTimeout = SerialPort.ReadTimeout;
            SerialPort.ReadTimeout = 1;
            try
            {
                while (SerialPort.Read(bytesRecive, 0, 1) != 0);
            }
            catch (System.TimeoutException)
            {
                bRet = true;
            }
            catch (Exception exc)
            {
                ErrorProcessing(exc.Message);
                bRet = false;
            }
            // The old timeout is restored after both catches, so it comes back on every exit.
            SerialPort.ReadTimeout = oldTimeout;

            return bRet;
        }

        /// <summary> SetReceiveTimeout</summary>
        /// <param name="receiveTimeout">Receive timeout</param>
        public bool SetReceiveTimeout(int receiveTimeout)
        {
            bool bRet = true;

            try
            {
                // ReadTimeout is written only when it differs. Before Open has created SerialPort
                // the access throws, and the method reports it and returns false.
                if (SerialPort.ReadTimeout != receiveTimeout)
                {
                    SerialPort.ReadTimeout = receiveTimeout;
                }

            }
            catch (Exception exc)
            {
                ErrorProcessing(exc.Message);
                bRet = false;
            }

            return bRet;
        }

        /// <summary> SetFlowControl</summary>
        /// <param name="FlowControl">Flow control</param>
        public bool SetFlowControl(FLOW_CONTROL flowControl)
        {
            // The value starts at None, so an enum value not matched by the switch selects no
            // handshake.
            System.IO.Ports.Handshake setValue = System.IO.Ports.Handshake.None;
            bool bRet = true;

            try
            {
                switch (flowControl)
                {
                    case FLOW_CONTROL.NONE:
                        setValue = System.IO.Ports.Handshake.None;
                        break;
                    case FLOW_CONTROL.RTSCTS:
                        setValue = System.IO.Ports.Handshake.RequestToSend;
                        break;
                    case FLOW_CONTROL.XONXOFF:
                        setValue = System.IO.Ports.Handshake.XOnXOff;
                        break;
                    case FLOW_CONTROL.BOTH:
                        // BOTH combines RTS/CTS and XON/XOFF handshaking.
                        setValue = System.IO.Ports.Handshake.RequestToSendXOnXOff;
                        break;
                }
                // Handshake is assigned only when it differs, so an unchanged setting is never
                // rewritten.
                if (SerialPort.Handshake != setValue)
                {
                    SerialPort.Handshake = setValue;
                }

            }
            catch (Exception exc)
            {
                ErrorProcessing(exc.Message);
                bRet = false;
            }

            return bRet;
        }

        /// <summary> SetParityCheck</summary>
        /// <param name="ParityCheck">ParityCheck</param>
        protected bool SetParityCheck(PARITY_CHECK parityCheck)
        {
            // Values other than NONE, EVEN and ODD fall back to no parity.
            System.IO.Ports.Parity setValue = System.IO.Ports.Parity.None;
            bool bRet = true;

            try
            {
                switch (parityCheck)
                {
                    case PARITY_CHECK.NONE:
                        setValue = System.IO.Ports.Parity.None;
                        break;
                    case PARITY_CHECK.EVEN:
                        setValue = System.IO.Ports.Parity.Even;
                        break;
                    case PARITY_CHECK.ODD:
                        setValue = System.IO.Ports.Parity.Odd;
                        break;
                }
                if (SerialPort.Parity != setValue)
                {
                    SerialPort.Parity = setValue;
                }
            }
            catch (Exception exc)
            {
                ErrorProcessing(exc.Message);
                bRet = false;
            }

            return bRet;
        }

        /// <summary> SetStopBit</summary>
        /// <param name="StopBit">StopBit</param>
        protected bool SetStopBit(STOP_BIT stopBit)
        {
            // The value starts at StopBits.None, which SerialPort refuses with an exception.
            // STOP_BIT.NONE and any unmatched enum value keep it, so the assignment below throws,
            // the error is reported, and the method returns false, which fails Open.
            System.IO.Ports.StopBits setValue = System.IO.Ports.StopBits.None;
            bool bRet = true;

            try
            {
                switch (stopBit)
                {
                    case STOP_BIT.NONE:
                        setValue = System.IO.Ports.StopBits.None;
                        break;
                    case STOP_BIT.ONE:
                        setValue = System.IO.Ports.StopBits.One;
                        break;
                    case STOP_BIT.ONEPOINTFIVE:
                        setValue = System.IO.Ports.StopBits.OnePointFive;
                        break;
                    case STOP_BIT.TWO:
                        setValue = System.IO.Ports.StopBits.Two;
                        break;
                }

                if (SerialPort.StopBits != setValue)
                {
                    SerialPort.StopBits = setValue;
                }
            }
            catch (Exception exc)
            {
                ErrorProcessing(exc.Message);
                bRet = false;
            }

            return bRet;
        }
        #endregion
    }
}
