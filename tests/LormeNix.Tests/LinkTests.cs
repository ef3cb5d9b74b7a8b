using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Communication;
using Data;
using Xunit;

namespace LormeNix.Tests
{
    /// <summary>
    /// The serial, USB and GPIB links reach the instrument stand-in: a test run over each of the
    /// program's interface choices, the Contec GPIB link class answering *IDN?, and the dummy link.
    /// </summary>
    [Collection("UI")]
    public class LinkTests
    {
        [Theory]
        [InlineData(CommunicationBase.INTERFACE_TYPE.RS232C)]
        [InlineData(CommunicationBase.INTERFACE_TYPE.USB)]
        [InlineData(CommunicationBase.INTERFACE_TYPE.GPIB)]
        public void TestRunWorksOverEachInterface(CommunicationBase.INTERFACE_TYPE interfaceType)
        {
            // The temp folder holds the pty link and is the working directory during the run. The
            // finally block restores the directory and kills socat.
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var saved = Environment.CurrentDirectory;
            Process socat = null;
            using (var harness = new Harness(true, interfaceType))
            {
                try
                {
                    if (interfaceType != CommunicationBase.INTERFACE_TYPE.GPIB)
                    {
                        // socat joins a pty named COM3 in the working directory to the stand-in.
                        socat = Process.Start("socat", "pty,link=" + Path.Combine(folder, "COM3") + ",raw,echo=0 tcp:127.0.0.1:" + harness.Server.LanPort);
                        // Waits up to 50 times 100 ms, five seconds in all, for socat to create
                        // the link before the program opens it.
                        for (int wait = 0; wait < 50 && !File.Exists(Path.Combine(folder, "COM3")); wait++)
                        {
                            Thread.Sleep(100);
                        }
                        Environment.CurrentDirectory = folder;
                        // The serial and the USB settings both point at the same pty; GPIB skips
                        // the bridge.
                        Program.ApplicationVariable.ApplicationSetting.Rs232cPortName = "COM3";
                        Program.ApplicationVariable.ApplicationSetting.UsbPortName = "USB Serial Port (COM3)";
                    }
                    harness.Call("TestButton_Click", null, EventArgs.Empty);

                    Assert.Empty(harness.Messages);
                    var testData = Harness.Get<TestData>(harness.Main, "TestData");
                    Assert.Equal(harness.Server.Instrument.AppliedPulses, testData.TestVoltageData.Count);
                    Assert.Equal(DataBase.OVERALL_JUDGE_RESULT.PASS, testData.JudgmentData.OverallResult);
                }
                finally
                {
                    Environment.CurrentDirectory = saved;
                    if (socat != null && !socat.HasExited)
                    {
                        socat.Kill();
                    }
                }
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ContecGpibLinkAnswersIdentify()
        {
            // Port 0 lets the system pick free ports, and the server reports the ones it got.
            using (var server = new StandIn.StandInServer(0, 0))
            {
                server.Start();
                Environment.SetEnvironmentVariable("LORMENIX_GPIB_STANDIN", "127.0.0.1:" + server.GpibPort);
                var link = new CommunicationContecGpib(CommunicationBase.INTERFACE_TYPE.GPIB, CommunicationBase.TERMINATOR_TYPE.LF,
                    CommunicationBase.TERMINATION_METHOD.EOI, 1);
                Assert.True(link.Open());
                var reply = "";
                Assert.True(link.SendAndReceive("*IDN?", ref reply));
                // An *IDN? reply is a comma-separated list of fields with the model second, as in
                // IEEE 488.2.
                Assert.Equal("ST4030", reply.Split(',')[1]);
                link.Close();
            }
        }

        [Fact]
        public void LanLinkGivesUpABlockWhenTheInstrumentClosesTheConnectionBeforeItsEnd()
        {
            // A bare listener on a free loopback port plays the instrument.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var link = new CommunicationLan(CommunicationBase.INTERFACE_TYPE.LAN, CommunicationBase.TERMINATOR_TYPE.CRLF,
                IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
            Assert.True(link.Open());
            using (var instrument = listener.AcceptTcpClient())
            {
                // Three bytes are sent and the connection is closed by disposing the client, short
                // of the ten bytes asked for below.
                instrument.GetStream().Write(new byte[] { 1, 2, 3 }, 0, 3);
            }
            listener.Stop();
            var buffer = new byte[10];
            int length = 0;
            // Receive runs on another task so that a hang shows up as a failed five-second wait
            // rather than a stuck test. It must return false with the three bytes counted.
            var read = Task.Run(() => link.Receive(ref buffer, 10, ref length));

            Assert.True(read.Wait(5000), "Receive still waiting after the connection closed");
            Assert.False(read.Result);
            Assert.Equal(3, length);
            link.Close();
        }

        [Fact]
        public void DummyLinkClosesItsMessageBoxesByThemselvesAndRefusesToSendWhenClosed()
        {
            using (var watchdog = new Watchdog())
            {
                // The dummy link talks to no instrument, and its Receive answer is fixed text
                // ending in CR LF.
                var link = new CommunicationDummy(CommunicationBase.INTERFACE_TYPE.LAN, CommunicationBase.TERMINATOR_TYPE.CRLF, 100);
                Assert.True(link.Open());
                Assert.True(link.Send("*IDN?"));
                var reply = "";
                Assert.True(link.Receive(ref reply));
                Assert.Equal("Receive\r\n", reply);
                watchdog.Check();
                link.Close();
                // Once the link is closed, Send must fail.
                Assert.False(link.Send("*IDN?"));
            }
        }
    }
}
