// Stand-in for the ST4030 / ST4030A impulse winding tester, a device that can't be had here.
// This file is the network side: a LAN face (also reached by the serial links through socat) and
// a GPIB face (reached by the GPIB driver replacements), both on 127.0.0.1 only. Input lines end
// in CR LF, LF or CR; each reply goes out in one write with the terminator that
// MainForm.GetResponseTerminator takes from code 0 (LAN: CR LF; GPIB: LF, the LF standing for EOI).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StandIn
{
    public sealed class StandInServer : IDisposable
    {
        readonly int lanPortWanted, gpibPortWanted;
        readonly List<TcpListener> listeners = new List<TcpListener>();
        readonly List<TcpClient> clients = new List<TcpClient>();
        volatile bool running;

        /// <summary>Port numbers of 0 pick a free port; read the ports chosen from LanPort and GpibPort after Start().</summary>
        public StandInServer(int lanPort, int gpibPort, bool license = true, string model = "ST4030")
        {
            lanPortWanted = lanPort;
            gpibPortWanted = gpibPort;
            Instrument = new Instrument(license, model);
        }

        public Instrument Instrument { get; private set; }
        public int LanPort { get; private set; }
        public int GpibPort { get; private set; }

        public void Start()
        {
            if (running) return;
            running = true;
            LanPort = Listen(lanPortWanted, false);
            GpibPort = Listen(gpibPortWanted, true);
        }

        int Listen(int port, bool gpib)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            listeners.Add(listener);
            var thread = new Thread(() => AcceptLoop(listener, gpib)) { IsBackground = true, Name = gpib ? "gpib-accept" : "lan-accept" };
            thread.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        void AcceptLoop(TcpListener listener, bool gpib)
        {
            while (running)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { if (running) continue; return; }
                client.NoDelay = true;
                lock (clients) clients.Add(client);
                new Thread(() => Serve(client, gpib)) { IsBackground = true }.Start();
            }
        }

        void Serve(TcpClient client, bool gpib)
        {
            var line = new StringBuilder();
            var buffer = new byte[65536];
            try
            {
                var stream = client.GetStream();
                int got;
                while (running && (got = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    for (int i = 0; i < got; i++)
                    {
                        char ch = (char)buffer[i];
                        if (ch != '\r' && ch != '\n') { line.Append(ch); continue; }
                        if (line.Length == 0) continue;
                        string command = line.ToString();
                        line.Clear();
                        Handle(stream, gpib ? "\n" : "\r\n", command);
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            catch (SocketException) { }
            finally
            {
                lock (clients) clients.Remove(client);
                client.Close();
            }
        }

        void Handle(NetworkStream stream, string terminator, string command)
        {
            object reply = Instrument.Execute(command);
            byte[] data = null;
            var text = reply as string;
            if (text != null)
                data = Encoding.ASCII.GetBytes(text + terminator);
            var block = reply as byte[];
            if (block != null)
            {
                data = new byte[block.Length + terminator.Length];
                Buffer.BlockCopy(block, 0, data, 0, block.Length);
                for (int i = 0; i < terminator.Length; i++) data[block.Length + i] = (byte)terminator[i];
            }
            if (data != null) stream.Write(data, 0, data.Length);   // one write, terminator included
        }

        public void Stop()
        {
            if (!running) return;
            running = false;
            foreach (var l in listeners) l.Stop();
            listeners.Clear();
            lock (clients)
            {
                foreach (var c in clients) c.Close();
                clients.Clear();
            }
        }

        public void Dispose() { Stop(); }
    }
}
