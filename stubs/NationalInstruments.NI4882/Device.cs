// Stand-in for National Instruments' NI-488.2 .NET assembly (NationalInstruments.NI4882.dll), a
// Windows driver that can't be had here. It holds only what src/Communication/CommunicationNiGpib.cs
// calls, and carries that class's GPIB writes and reads to the GPIB face of the instrument
// stand-in over TCP (GpibLink.cs; endpoint LORMENIX_GPIB_STANDIN=host:port, default 127.0.0.1:6867).
//
// Behaviour the caller relies on:
// - A finished write or read sets IOComplete; LastCount is the number of data bytes moved.
// - A read that times out throws TimeoutException with the status Timeout | IOComplete, and
//   hands out nothing (bytes already seen stay for the next read). CommunicationNiGpib.Receive
//   takes that as "nothing yet" and polls again until its own receive timeout runs out, which is
//   how a reply slower than IOTimeout (e.g. *OPC? after a test) still arrives; DiscardReceive takes
//   it as the end of draining. Any other failure (connection lost) throws without those flags.
using System;
using System.Text;
using GpibStandIn;

namespace NationalInstruments.NI4882
{
    /// <summary>A GPIB address; only the primary address (0-30) is used.</summary>
    public class Address
    {
        internal readonly byte PrimaryAddress;

        public Address() : this(0)
        {
        }

        public Address(byte primaryAddress)
        {
            PrimaryAddress = primaryAddress;
        }
    }

    /// <summary>I/O timeout steps. The default (0) waits without limit.</summary>
    public enum TimeoutValue
    {
        None = 0,
        T10us,
        T1ms,
        T3ms,
        T10ms,
        T30ms,
        T100ms,
        T300ms,
        T1s,
        T3s,
        T10s,
        T30s,
        T100s,
        T300s,
        T1000s,
    }

    [Flags]
    public enum GpibStatusFlags
    {
        IOComplete = 0x1,
        Timeout = 0x2,
    }

    /// <summary>One instrument on GPIB board 0, talked to through the instrument stand-in.</summary>
    public class Device : IDisposable
    {
        // One byte per char both ways, so the bytes are passed on unchanged.
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        private GpibLink link;
        private GpibStatusFlags status;

        public TimeoutValue IOTimeout { get; set; } = TimeoutValue.T10s;
        public int DefaultBufferSize { get; set; } = 4096;
        // Kept but without effect: every write ends in EOI here, since the stand-in's GPIB face
        // takes each message as a line ending in LF.
        public bool SetEndOnEndOfString { get; set; }
        public bool SetEndOnWrite { get; set; } = true;
        public bool TerminateReadOnEndOfString { get; set; }
        public byte EndOfStringCharacter { get; set; }
        public int LastCount { get; private set; }

        public Device(int boardNumber, Address address)
        {
            if (boardNumber != 0)
            {
                throw new ArgumentOutOfRangeException("boardNumber", boardNumber, "Only GPIB board 0 exists.");
            }
            if (address == null)
            {
                throw new ArgumentNullException("address");
            }
            if (address.PrimaryAddress > 30)
            {
                throw new ArgumentOutOfRangeException("address", address.PrimaryAddress, "A GPIB primary address is 0 to 30.");
            }
            link = new GpibLink();
        }

        public GpibStatusFlags GetCurrentStatus()
        {
            return status;
        }

        /// <summary>Device clear: drops any reply not read yet.</summary>
        public void Clear()
        {
            Link().Discard();
            LastCount = 0;
            status = GpibStatusFlags.IOComplete;
        }

        public void Write(string data)
        {
            Write(Latin1.GetBytes(data));
        }

        /// <summary>Sends the bytes as one message, ended by EOI.</summary>
        public void Write(byte[] data)
        {
            status = 0;
            LastCount = 0;
            if (!Link().Send(data, data.Length, Microseconds()))
            {
                Timeout();
            }
            LastCount = data.Length;
            status = GpibStatusFlags.IOComplete;
        }

        /// <summary>Reads up to EOI, the end-of-string byte if that ends reads, or DefaultBufferSize bytes.</summary>
        public string ReadString()
        {
            byte eos = EndOfStringCharacter;
            bool useEos = TerminateReadOnEndOfString;
            byte[] data = Read(DefaultBufferSize > 0 ? DefaultBufferSize : 4096,
                b => b == GpibLink.Eoi || (useEos && b == eos));
            return Latin1.GetString(data);
        }

        /// <summary>Reads count bytes. EOI can't be told from a data byte here, so it reads them all.</summary>
        public byte[] ReadByteArray(int count)
        {
            return Read(count, null);
        }

        public void Dispose()
        {
            if (link != null)
            {
                link.Dispose();
                link = null;
            }
        }

        private byte[] Read(int count, Func<byte, bool> isEnd)
        {
            status = 0;
            LastCount = 0;
            byte[] data = Link().Read(count, isEnd, Microseconds());
            if (data == null)
            {
                Timeout();
            }
            LastCount = data.Length;
            status = GpibStatusFlags.IOComplete;
            return data;
        }

        private void Timeout()
        {
            status = GpibStatusFlags.Timeout | GpibStatusFlags.IOComplete;
            throw new TimeoutException("GPIB I/O timed out (" + IOTimeout + ").");
        }

        private GpibLink Link()
        {
            if (link == null)
            {
                throw new ObjectDisposedException("Device");
            }
            return link;
        }

        private long Microseconds()
        {
            switch (IOTimeout)
            {
                case TimeoutValue.T10us: return 10;
                case TimeoutValue.T1ms: return 1000;
                case TimeoutValue.T3ms: return 3000;
                case TimeoutValue.T10ms: return 10000;
                case TimeoutValue.T30ms: return 30000;
                case TimeoutValue.T100ms: return 100000;
                case TimeoutValue.T300ms: return 300000;
                case TimeoutValue.T1s: return 1000000;
                case TimeoutValue.T3s: return 3000000;
                case TimeoutValue.T10s: return 10000000;
                case TimeoutValue.T30s: return 30000000;
                case TimeoutValue.T100s: return 100000000;
                case TimeoutValue.T300s: return 300000000;
                case TimeoutValue.T1000s: return 1000000000;
                default: return -1;
            }
        }
    }
}
