using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;
using Communication;
using Data;
using General;
using LormeNix;
using Xunit;

namespace LormeNix.Tests
{
    /// <summary>
    /// The helpers that every job rests on: instrument numbers are culture-invariant, display
    /// numbers follow the culture, reply words map back to enums, settings survive a restart.
    /// </summary>
    public class GeneralTests
    {
        [Fact]
        public void InstrumentNumbersIgnoreTheCultureAndDisplayFollowsIt()
        {
            var saved = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                double value;
                Assert.True(" 1.234E+002 ".StringToValue(out value, true));
                Assert.Equal(123.4, value, 9);
                Assert.Equal("-1.000E+000", Extensions.ValueToString(-1.0, "E3"));
                Assert.Equal("0.050", Extensions.ValueToString(0.05, "F3"));
                Assert.Equal("12,50", Extensions.ValueToString(12.5, "F2", false));
                int number;
                Assert.False("1.5".StringToValue(out number, true));
                Assert.Equal(3, Extensions.RoundToInteger(2.5));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }

        [Fact]
        public void ReplyWordsMapBackToTheirKeysAndUnknownWordsAreRefused()
        {
            var status = DataBase.MEASUREMENT_STATUS.NORMAL;
            Assert.True(Functions.SearchDictionaryByValue(ref DataBase.MeasurementStatusDictionary, "2", ref status));
            Assert.Equal(DataBase.MEASUREMENT_STATUS.OPEN_ERROR, status);
            Assert.False(Functions.SearchDictionaryByValue(ref DataBase.MeasurementStatusDictionary, "9", ref status));
            Assert.Equal(DataBase.MEASUREMENT_STATUS.OPEN_ERROR, status);
        }

        [Fact]
        public void SettingsWrittenAtExitAreReadBackAtTheNextStart()
        {
            var pathname = Path.GetTempFileName();
            var settings = new ApplicationSetting
            {
                InterfaceType = CommunicationBase.INTERFACE_TYPE.LAN,
                LanIpAddress = IPAddress.Parse("127.0.0.1"),
                LanPortNumber = 7000,
                UsbPortName = "USB Serial Port (COM3)",
                Language = ApplicationSetting.LANGUAGE_TYPE.JAPANESE
            };
            Assert.True(Functions.XmlWrite("test", pathname, ref settings));
            ApplicationSetting read;
            Assert.True(Functions.XmlRead("test", pathname, out read));
            Assert.Equal(CommunicationBase.INTERFACE_TYPE.LAN, read.InterfaceType);
            Assert.Equal("127.0.0.1", read.LanIpAddress.ToString());
            Assert.Equal(7000, read.LanPortNumber);
            Assert.Equal("USB Serial Port (COM3)", read.UsbPortName);
            Assert.Equal(ApplicationSetting.LANGUAGE_TYPE.JAPANESE, read.Language);
            File.Delete(pathname);
        }
    }
}
