// Part of the GPIB driver stand-ins (NationalInstruments.NI4882 and CgpibCs): there is no GPIB
// board here, so both carry their bus messages over TCP to the GPIB face of the instrument
// stand-in (stubs/ST4030). This file is compiled into both assemblies.
//
// Wire rules: each message the controller sends is its bytes followed by LF, the LF standing for
// EOI (none is added when the message already ends in LF). Every reply from the instrument ends
// in LF, which marks EOI; binary blocks may hold LF bytes inside, so they are read by count.
// The endpoint is LORMENIX_GPIB_STANDIN=host:port, default 127.0.0.1:6867.
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;

namespace GpibStandIn
{
    internal sealed class GpibLink : IDisposable
    {
        public const byte Eoi = (byte)'\n';
        private readonly Socket socket;
        private byte[] buffer = new byte[65536];   // received bytes not yet handed out: [start, end)
        private int start, end;

        public GpibLink()
        {
            string endpoint = Environment.GetEnvironmentVariable("LORMENIX_GPIB_STANDIN");
            if (string.IsNullOrEmpty(endpoint))
            {
                endpoint = "127.0.0.1:6867";
            }
            int colon = endpoint.LastIndexOf(':');
            int port;
            if (colon <= 0 || !int.TryParse(endpoint.Substring(colon + 1), out port))
            {
                throw new ArgumentException("LORMENIX_GPIB_STANDIN must be host:port, not '" + endpoint + "'");
            }
            socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
            socket.NoDelay = true;
            try
            {
                socket.Connect(endpoint.Substring(0, colon), port);
            }
            catch
            {
                socket.Close();
                throw;
            }
        }

        /// <summary>Sends one message; an LF (EOI) is added unless it already ends in LF.</summary>
        /// <returns>false on timeout (timeoutMicroseconds &lt; 0 waits without limit)</returns>
        public bool Send(byte[] data, int count, long timeoutMicroseconds)
        {
            byte[] message = data;
            if (count == 0 || data[count - 1] != Eoi)
            {
                message = new byte[count + 1];
                Array.Copy(data, message, count);
                message[count] = Eoi;
                count++;
            }
            socket.SendTimeout = timeoutMicroseconds < 0 ? 0 : (int)Math.Max(1, Math.Min(int.MaxValue, timeoutMicroseconds / 1000));
            try
            {
                int sent = 0;
                while (sent < count)
                {
                    sent += socket.Send(message, sent, count - sent, SocketFlags.None);
                }
            }
            catch (SocketException e) when (e.SocketErrorCode == SocketError.TimedOut || e.SocketErrorCode == SocketError.WouldBlock)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Takes bytes until one for which isEnd is true (included) or until max bytes. Returns null
        /// on timeout and then hands out nothing: the bytes seen stay for the next read.
        /// </summary>
        public byte[] Read(int max, Func<byte, bool> isEnd, long timeoutMicroseconds)
        {
            Stopwatch clock = Stopwatch.StartNew();
            int count = 0;
            while (count < max)
            {
                if (start + count == end)
                {
                    long left = timeoutMicroseconds < 0 ? -1 : timeoutMicroseconds - clock.ElapsedTicks * 1000000 / Stopwatch.Frequency;
                    if (timeoutMicroseconds >= 0 && left <= 0)
                    {
                        return null;
                    }
                    if (!Fill(left))
                    {
                        return null;
                    }
                    continue;
                }
                count++;
                if (isEnd != null && isEnd(buffer[start + count - 1]))
                {
                    break;
                }
            }
            byte[] result = new byte[count];
            Array.Copy(buffer, start, result, 0, count);
            start += count;
            return result;
        }

        /// <summary>Drops every byte already received (device clear).</summary>
        public void Discard()
        {
            start = end = 0;
            while (Fill(0))
            {
                start = end = 0;
            }
        }

        // Waits up to timeoutMicroseconds (-1: no limit) for data and appends what came; false on timeout.
        private bool Fill(long timeoutMicroseconds)
        {
            if (!socket.Poll((int)Math.Min(int.MaxValue, timeoutMicroseconds), SelectMode.SelectRead))
            {
                return false;
            }
            if (end == buffer.Length)
            {
                if (start > 0)
                {
                    Array.Copy(buffer, start, buffer, 0, end - start);
                    end -= start;
                    start = 0;
                }
                else
                {
                    Array.Resize(ref buffer, buffer.Length * 2);
                }
            }
            int n = socket.Receive(buffer, end, buffer.Length - end, SocketFlags.None);
            if (n == 0)
            {
                throw new IOException("The GPIB stand-in closed the connection.");
            }
            end += n;
            return true;
        }

        public void Dispose()
        {
            socket.Close();
        }
    }
}
