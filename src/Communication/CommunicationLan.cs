/*
 * Talks to a device over a TCP connection, filling in the open, close, send, receive and discard
 * calls that CommunicationBase declares. Open builds a TcpClient from IPAddress, PortNumber and
 * the base SendAndReceiveTimeout, then sets InterfaceOpen. Every send, receive and discard checks
 * that flag first and returns false while it is clear. Text sends join the data, TerminateString
 * and an optional suffix before encoding, while byte sends and byte receives report running counts
 * through SendNotify and ReceiveNotify. Exceptions in sends and receives go to ErrorProcessing,
 * and a lost link sets the inherited StopSendAndReceive flag.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;

namespace Communication
{
    [Serializable()]
    public class CommunicationLan : CommunicationBase
    {
        // possessed parameter
        public TcpClient  TcpClient  { get; set; }
        /// <summary>
        /// IPAddress and PortNumber are read only by Connect in Open. Open returns early while the
        /// interface is open, so a changed endpoint takes effect only after a Close and a new Open.
        /// </summary>
        public IPAddress  IPAddress  { get; set; }
        public int        PortNumber { get; set; }

        // constructor
        /// <summary> Initialize of class </summary>
        public CommunicationLan()
        {
            TcpClient  = null;
            // With no address set, Connect in Open throws and Open returns false until
            // SetParameter or the other constructor supplies one.
            IPAddress  = null;
            PortNumber = 0;
        }

        /// <summary> Initialize of class </summary>
        /// <param name="interfaceType"   >Interface type(TCPIP) </param>
        /// <param name="terminatorType"  >Terminator type(LF) </param>
        /// <param name="ipAddress"       >IPv4 format </param>
        /// <param name="portNumber"      >Port numbere </param>
        public CommunicationLan(INTERFACE_TYPE interfaceType, TERMINATOR_TYPE terminatorType,
                                IPAddress ipAddress, int portNumber)
            : base(interfaceType, terminatorType, 1000, 0)
        {
            // No socket exists yet; this constructor only stores the endpoint, and Open makes the
            // client.
            TcpClient       = null;
            IPAddress       = ipAddress;
            PortNumber      = portNumber;
        }

        // setter
        /// <summary> Initialize of class </summary>
        /// <param name="interfaceType"   >Interface type(TCPIP) </param>
        /// <param name="terminatorType"  >Terminator type(LF) </param>
        /// <param name="ipAddress"       >IPv4 format </param>
        /// <param name="portNumber"      >Port numbere </param>
        public void SetParameter(INTERFACE_TYPE interfaceType, TERMINATOR_TYPE terminatorType,
                                 IPAddress ipAddress, int portNumber)
        {
            // Only stores values. It neither closes nor reopens a live connection, so the new
            // endpoint is used after the next Close and Open.
            InterfaceType = interfaceType;
            TerminatorType = terminatorType;
            IPAddress = ipAddress;
            PortNumber = portNumber;
        }

        #region Interface control

        /// <summary>Open interface</summary>
        public override bool Open()
        {
            bool bRet = true;

            // A second Open keeps the existing connection instead of connecting again, and reports
            // success.
            if (InterfaceOpen)
            {
                return true;
            }
            try
            {
                // connect
                TcpClient= new TcpClient();
                // NoDelay turns off Nagle batching, so short commands leave at once. Both socket
                // timeouts take the base SendAndReceiveTimeout in milliseconds, and that bounds
                // how long a blocking Read in the byte Receive or DiscardReceive waits.
                TcpClient.NoDelay = true;
                TcpClient.SendTimeout = SendAndReceiveTimeout;
                TcpClient.ReceiveTimeout = SendAndReceiveTimeout;
                // This matches the 0x10000-byte buffer that the text Receive reads into in one
                // call.
                TcpClient.ReceiveBufferSize = 65536;
                // Connect blocks until it is connected or refused. A null address, an unreachable
                // host or a closed port throws and lands in the catch below.
                TcpClient.Connect(IPAddress, PortNumber);

                // The flag is set only after Connect succeeds, so while it is true a connected
                // client object exists.
                InterfaceOpen = true;
                bRet = true;
            }
            catch (System.Exception exc)
            {
                // On failure InterfaceOpen stays false, so later Send and Receive calls return
                // false without touching the socket; the client made here is released.
                if (TcpClient != null)
                {
                    TcpClient.Close();
                    TcpClient = null;
                }
                ErrorProcessing(exc.Message);
                bRet = false;
            }
            return bRet;
        }

        /// <summary>Close interface</summary>
        public override bool Close()
        {
            bool bRet = true;

            // Closing an interface that is already closed does nothing and reports success.
            if (!InterfaceOpen)
            {
                return true;
            }

            try
            {
                // disconnect (the client is released even when the peer had already dropped it)
                TcpClient.Close();

                // If TcpClient.Close throws, this line is skipped and InterfaceOpen stays true.
                // TcpClient is not cleared here; the next Open replaces it.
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

        /// <summary>sends data from a buffer using the specified byte count</summary>
        /// <param name="sendData"> Send data</param>
        /// <param name="suffixString"> Suffix  </param>
        public override bool Send(string sendData, string suffixString = "")
        {
            byte[] bytesSend;
            bool bRet = true;

            // Nothing touches TcpClient until Open has succeeded, so the null client of a fresh
            // object is never used here.
            if (!InterfaceOpen)
            {
                return false;
            }
            try
            {
                // Connected reflects the socket state as of its last operation, so a peer that has
                // just gone away may only show up as an exception from Write.
                if (TcpClient.Connected)
                {
                    // The suffix follows the terminator, not the data. Encoding.Default is the
                    // platform's default text encoding, so non-ASCII characters depend on the
                    // machine.
                    bytesSend = Encoding.Default.GetBytes(sendData + TerminateString + suffixString);
                    TcpClient.GetStream().Write(bytesSend, 0, bytesSend.Length);

                    // data logging
                    if (SendNotify != null)
                    {
                        // The log receives sendData alone, without terminator or suffix.
                        SendNotify.Execute(sendData);
                    }
                    bRet = true;
                }
                else
                {
                    // communicate disconnect
                    StopSendAndReceive = true;
                    bRet = false;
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

        /// <summary>sends data from a buffer using the specified byte count</summary>
        /// <param name="sendData">Send data[Byte]</param>
        /// <param name="SendLength">Length of data to be sent[Byte]</param>
        public override bool Send(ref byte[] sendData, int sendLength)
        {
            int i = 0;
            bool bRet = true;

            if (!InterfaceOpen)
            {
                return false;
            }
            try
            {
                if (TcpClient.Connected)
                {
                    // Each byte is written on its own, and with NoDelay set it is pushed out
                    // without batching. SendNotify gets the running count after each byte:
                    // sendLength 3 yields 1, 2, 3 and then the whole buffer as ASCII text. A
                    // sendLength of 0 writes nothing and logs an empty string.
                    for(i=0; i<=(sendLength-1); i++)
                    {
                        TcpClient.GetStream().Write(sendData, i, 1);

                        // data logging
                        if (SendNotify != null)
                        {
                            SendNotify.Execute(i + 1);
                        }
                    }
                    if (SendNotify != null)
                    {
                        SendNotify.Execute(Encoding.ASCII.GetString(sendData, 0, sendLength));
                    }
                    bRet = true;
                }
                else
                {
                    // communicate disconnect
                    StopSendAndReceive = true;
                    bRet = false;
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
        /// <param name="receiveData">Received data</param>
        public override bool Receive(ref string receiveData)
       {
            // One call takes at most 65536 bytes; anything more stays in the stream for the next
            // call.
            byte[] bytesReceive = new byte[0x10000];
            int dataLength = 0;
            bool bRet = true;

            if (!InterfaceOpen)
            {
                return false;
            }
            try
            {
                receiveData = "";

                if (TcpClient.Connected)
                {
                    // Without pending data the call returns true with an empty string instead of
                    // blocking. Callers therefore poll, and a reply may come back split over
                    // several calls.
                    if (TcpClient.GetStream().DataAvailable)
                    {
                        dataLength = TcpClient.GetStream().Read(bytesReceive, 0, bytesReceive.Length);
                        // Decodes only the dataLength bytes read.
                        receiveData = Encoding.Default.GetString(bytesReceive, 0, dataLength);
                    }
                    bRet = true;
                }
                else
                {
                    // communicate disconnect
                    StopSendAndReceive = true;
                    bRet = false;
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
            // targetByte is the part still missing, and the loop ends only when resultLength
            // equals receiveLength. Example: receiveLength 10 with reads of 6 then 4 gives
            // resultLength 6 then 10 and targetByte 4 then 0, and ReceiveNotify is told 6 and 10.
            int targetByte = receiveLength;
            int iDataLength = 0;
            bool bRet = true;

            if (!InterfaceOpen)
            {
                return false;
            }
            try
            {
                resultLength = 0;
                do
                {
                    if (TcpClient.Connected)
                    {
                        // Read blocks until at least one byte arrives or ReceiveTimeout expires.
                        // It writes at offset resultLength so chunks land back to back, which
                        // means receiveData must hold receiveLength bytes.
                        iDataLength = TcpClient.GetStream().Read(receiveData, resultLength, targetByte);
                        if (iDataLength == 0)
                        {
                            // A read that returns 0 means the remote end closed: communicate disconnect
                            StopSendAndReceive = true;
                            bRet = false;
                            break;
                        }
                        resultLength = resultLength + iDataLength;
                        targetByte = targetByte - iDataLength;

                        // data logging
                        if (ReceiveNotify != null)
                        {
                            ReceiveNotify.Execute(resultLength);
                        }
                    }
                    else
                    {
                        // communicate disconnect
                        StopSendAndReceive = true;
                        bRet = false;
                        break;
                    }
                } while (!(resultLength==receiveLength));
            }
            catch (System.IO.IOException exc)
            {
                // An IOException whose inner SocketException has code 10060 is not reported. bRet
                // stays true and resultLength keeps the bytes gathered before it, so callers must
                // compare resultLength with receiveLength.
                if ((exc.InnerException.GetType() == typeof(System.Net.Sockets.SocketException))
                 && (((SocketException)exc.InnerException).ErrorCode == 10060))
                {
                }
                else
                {
                    ErrorProcessing(exc.Message);
                    // communicate disconnect
                    StopSendAndReceive = true;
                    bRet = false;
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

        /// <summary>discards received data</summary>
        public override bool DiscardReceive()
        {
            byte[] bytesRecive = new byte[1];
            int oldTimeout;
            bool bRet = true;

            if (!InterfaceOpen)
            {
                return false;
            }

            // ReceiveTimeout is cut to 1 ms so a read cannot hang. It is restored after the catch,
            // so a failure still puts the old value back.
            oldTimeout = TcpClient.ReceiveTimeout;
            TcpClient.ReceiveTimeout = 1;
            try
            {
                // Bytes are drained one at a time while DataAvailable is true. Anything that
                // arrives after the loop sees an empty stream stays for the next receive.
                while (TcpClient.GetStream().DataAvailable)
                {
                    if(TcpClient.GetStream().Read(bytesRecive, 0, 1) == 0)
                    {
                        break;
                    }
                }
            }
            catch (System.Exception exc)
            {
                ErrorProcessing(exc.Message);
                bRet = false;
            }
            TcpClient.ReceiveTimeout = oldTimeout;
            return bRet;
        }
        #endregion
    }
}
