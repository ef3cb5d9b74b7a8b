// Stand-in for the Contec API-GPIB .NET wrapper (CgpibCs.Cgpib over the native API-GPIB DLL), a
// Windows driver that can't be had here. It holds only what src/Communication/CommunicationContecGpib.cs
// calls, and carries that class's GPIB messages to the GPIB face of the instrument stand-in over TCP
// (GpibLink.cs; endpoint LORMENIX_GPIB_STANDIN=host:port, default 127.0.0.1:6867).
//
// As the caller reads them: every call returns a code whose low byte is 0 on success, 128 when a
// read filled the buffer before the end of the message, 254 on timeout, 255 on a bad parameter,
// 242 on a bad address, 252 on a bus failure (no Ini, or the link to the stand-in is lost) and 80
// when Ini can't reach the board (the stand-in). The high byte (SRQ/IFC) is never set here.
// An address list ("cmd") is { count, talker, listener, ... }; count 0 means "already addressed".
// Text is code page 932 (Shift-JIS), as the caller counts it; under Mono that needs I18N.CJK.dll.
using System;
using System.Text;
using GpibStandIn;

namespace CgpibCs
{
    public class Cgpib
    {
        private const uint Ok = 0, MoreData = 128, NoBoard = 80, BadAddress = 242, BusError = 252, TimedOut = 254, BadParameter = 255;
        private static readonly Encoding ShiftJis = Encoding.GetEncoding(932);
        private GpibLink link;
        private uint delimiter;        // 0 none, 1 CR LF, 2 CR, 3 LF
        private uint eoi = 1;          // 1: EOI ends a read
        private uint timeoutMs = 10000; // 0: no limit

        /// <summary>Initialises the board: connects to the stand-in.</summary>
        public uint Ini()
        {
            if (link == null)
            {
                try
                {
                    link = new GpibLink();
                }
                catch (Exception)
                {
                    return NoBoard;
                }
            }
            return Ok;
        }

        public uint Exit()
        {
            if (link != null)
            {
                link.Dispose();
                link = null;
            }
            return Ok;
        }

        /// <summary>Starts (0) or stops the board; nothing to do here.</summary>
        public uint Ststop(uint stp)
        {
            return link == null ? BusError : Ok;
        }

        /// <summary>Board status: register 10 is the mode (0 = master), 8 the board's own address (0).</summary>
        public uint Boardsts(uint reg, out uint preg)
        {
            preg = 0;
            if (link == null)
            {
                return BusError;
            }
            return reg == 8 || reg == 10 ? Ok : BadParameter;
        }

        public uint Ifc(uint ifcTime)
        {
            return link == null ? BusError : Ok;
        }

        public uint Ren()
        {
            return link == null ? BusError : Ok;
        }

        public uint Resetren()
        {
            return link == null ? BusError : Ok;
        }

        /// <summary>Delimiter code 0-3 (none, CR LF, CR, LF) sent after each Talk and ending a Listen; eoi 1 lets EOI end a Listen.</summary>
        public uint Delim(uint delim, uint eoi)
        {
            if (delim > 3 || eoi > 1)
            {
                return BadParameter;
            }
            delimiter = delim;
            this.eoi = eoi;
            return link == null ? BusError : Ok;
        }

        /// <summary>Timeout in ms for each transfer; 0 waits without limit.</summary>
        public uint Timeout(uint timeout)
        {
            timeoutMs = timeout;
            return link == null ? BusError : Ok;
        }

        /// <summary>
        /// Sends bus commands { count, byte, ... } (UNL, UNT, ...). They address and unaddress
        /// devices, which the stand-in's GPIB face has no use for, so they are only checked.
        /// </summary>
        public uint Comand(uint[] cmd)
        {
            if (cmd == null || cmd.Length == 0 || cmd[0] >= cmd.Length)
            {
                return BadParameter;
            }
            for (int i = 1; i <= cmd[0]; i++)
            {
                if (cmd[i] > 0xFF)
                {
                    return BadParameter;
                }
            }
            return link == null ? BusError : Ok;
        }

        /// <summary>Sends the first srlen bytes (code page 932) of buf, then the delimiter, as one message.</summary>
        public uint Talk(uint[] cmd, uint srlen, string buf)
        {
            if (buf == null)
            {
                return BadParameter;
            }
            byte[] data = ShiftJis.GetBytes(buf);
            return srlen > data.Length ? BadParameter : Send(cmd, data, srlen, DelimiterBytes());
        }

        /// <summary>Sends the first srlen bytes of buf as one message.</summary>
        public uint TalkBinary(uint[] cmd, uint srlen, byte[] buf)
        {
            return buf == null || srlen > buf.Length ? BadParameter : Send(cmd, buf, srlen, new byte[0]);
        }

        /// <summary>
        /// Reads one message as text, up to srlen bytes: it ends at EOI (if enabled) or the
        /// delimiter, which stay in the text. srlen comes back as the number of characters put in buf.
        /// </summary>
        public uint Listen(uint[] cmd, ref uint srlen, StringBuilder buf)
        {
            if (buf == null)
            {
                return BadParameter;
            }
            byte[] data;
            uint result = Receive(cmd, srlen, true, out data);
            buf.Length = 0;
            if (data != null)
            {
                buf.Append(ShiftJis.GetString(data));
            }
            srlen = (uint)buf.Length;
            return result;
        }

        /// <summary>
        /// Reads srlen bytes into buf. EOI can't be told from a data LF here, so it reads them all;
        /// 128 when the last byte is not an end of message (more is to come). srlen comes back as the count.
        /// </summary>
        public uint ListenBinary(uint[] cmd, ref uint srlen, byte[] buf)
        {
            if (buf == null || srlen > buf.Length)
            {
                return BadParameter;
            }
            byte[] data;
            uint result = Receive(cmd, srlen, false, out data);
            srlen = 0;
            if (data != null)
            {
                data.CopyTo(buf, 0);
                srlen = (uint)data.Length;
            }
            return result;
        }

        /// <summary>Selected device clear: drops any reply not read yet.</summary>
        public uint Sdc(uint adr)
        {
            if (adr > 30)
            {
                return BadAddress;
            }
            if (link == null)
            {
                return BusError;
            }
            try
            {
                link.Discard();
            }
            catch (Exception)
            {
                return BusError;
            }
            return Ok;
        }

        private uint Send(uint[] cmd, byte[] data, uint count, byte[] delimiterBytes)
        {
            uint check = Check(cmd);
            if (check != Ok)
            {
                return check;
            }
            byte[] message = new byte[count + delimiterBytes.Length];
            Array.Copy(data, message, count);
            delimiterBytes.CopyTo(message, count);
            try
            {
                return link.Send(message, message.Length, Microseconds()) ? Ok : TimedOut;
            }
            catch (Exception)
            {
                return BusError;
            }
        }

        private uint Receive(uint[] cmd, uint count, bool stopAtEnd, out byte[] data)
        {
            data = null;
            uint check = Check(cmd);
            if (check != Ok)
            {
                return check;
            }
            try
            {
                data = link.Read((int)Math.Min(count, int.MaxValue), stopAtEnd ? (Func<byte, bool>)IsEnd : null, Microseconds());
            }
            catch (Exception)
            {
                return BusError;
            }
            if (data == null)
            {
                return TimedOut;
            }
            return data.Length > 0 && IsEnd(data[data.Length - 1]) ? Ok : MoreData;
        }

        // A byte that ends a message: LF stands for EOI, and the delimiter's last byte.
        private bool IsEnd(byte b)
        {
            return (eoi == 1 && b == GpibLink.Eoi)
                || ((delimiter == 1 || delimiter == 3) && b == (byte)'\n')
                || (delimiter == 2 && b == (byte)'\r');
        }

        private byte[] DelimiterBytes()
        {
            switch (delimiter)
            {
                case 1: return new byte[] { (byte)'\r', (byte)'\n' };
                case 2: return new byte[] { (byte)'\r' };
                case 3: return new byte[] { (byte)'\n' };
                default: return new byte[0];
            }
        }

        private uint Check(uint[] cmd)
        {
            if (cmd == null || cmd.Length == 0 || cmd[0] >= cmd.Length)
            {
                return BadParameter;
            }
            for (int i = 1; i <= cmd[0]; i++)
            {
                if (cmd[i] > 30)
                {
                    return BadAddress;
                }
            }
            return link == null ? BusError : Ok;
        }

        private long Microseconds()
        {
            return timeoutMs == 0 ? -1 : timeoutMs * 1000L;
        }
    }
}
