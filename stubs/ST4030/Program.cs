// Stand-in for the ST4030 / ST4030A impulse winding tester, a device that can't be had here.
// Command line:
//   mono ST4030StandIn.exe [--port 6866] [--gpib-port 6867] [--license on|off] [--model ST4030|ST4030A]
// Listens on 127.0.0.1 only, prints one line when ready and runs until killed.
using System;
using System.Threading;

namespace StandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 6866, gpibPort = 6867;
            bool license = true;
            string model = "ST4030";
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    switch (args[i])
                    {
                        case "--port": port = int.Parse(args[++i]); break;
                        case "--gpib-port": gpibPort = int.Parse(args[++i]); break;
                        case "--license":
                            string v = args[++i].ToLowerInvariant();
                            if (v != "on" && v != "off") throw new FormatException("--license on|off");
                            license = v == "on";
                            break;
                        case "--model": model = args[++i]; break;
                        default: throw new FormatException("unknown option " + args[i]);
                    }
                }
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is OverflowException)
            {
                Console.Error.WriteLine("usage: ST4030StandIn [--port 6866] [--gpib-port 6867] [--license on|off] [--model ST4030|ST4030A] ({0})", e.Message);
                return 2;
            }

            var server = new StandInServer(port, gpibPort, license, model);
            server.Start();
            Console.WriteLine("ST4030 stand-in ready: model {0}, license {1}, LAN 127.0.0.1:{2}, GPIB 127.0.0.1:{3}",
                model, license ? "ON" : "OFF", server.LanPort, server.GpibPort);
            Console.Out.Flush();
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
