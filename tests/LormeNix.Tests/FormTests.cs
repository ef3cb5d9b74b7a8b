using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Communication;
using LormeNix.Properties;
using Xunit;

namespace LormeNix.Tests
{
    /// <summary>
    /// The start with its settings file, the interface and option dialogs that edit the settings,
    /// graph settings and About.
    /// </summary>
    [Collection("UI")]
    public class FormTests
    {
        [Fact]
        public void StartReadsTheSettingsFileShowsItsLanguageAndWritesTheSettingsBackAtExit()
        {
            // Setting XDG_CONFIG_HOME moves the per-user application data folder into a fresh temp
            // folder, so the test never touches real settings. The finally block clears the
            // variable and deletes that folder.
            var config = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // Both thread cultures are saved and restored in finally, so that a language applied
            // at start does not carry into later tests.
            var culture = Thread.CurrentThread.CurrentCulture;
            var uiCulture = Thread.CurrentThread.CurrentUICulture;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            try
            {
                var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BRILAVEL", "LormeNix");
                // The settings file is named after the executable with a .setting extension and
                // lies in the program's folder under application data.
                var pathname = Path.Combine(folder, Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".setting");
                Directory.CreateDirectory(folder);
                File.WriteAllText(pathname, "<ApplicationSetting><InterfaceType>LAN</InterfaceType><LanIpAddressSerialize>16777343</LanIpAddressSerialize>" +
                    "<LanPortNumber>7000</LanPortNumber><Language>JAPANESE</Language></ApplicationSetting>");
                string shown = null;
                using (var watchdog = new Watchdog())
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    // Main runs the message loop on this thread, so the timer ticks inside that
                    // loop. Every 100 ms a tick looks for the visible main window and acts once it
                    // appears.
                    timer.Tick += (sender, e) =>
                    {
                        var main = Application.OpenForms.OfType<MainForm>().FirstOrDefault(form => form.Visible);
                        if (main != null)
                        {
                            timer.Stop();
                            shown = Harness.Get<Button>(main, "testButton").Text;
                            // The file is deleted before the window closes, so the file read
                            // afterwards can only be the one the program writes back at exit.
                            File.Delete(pathname);
                            main.Close();
                        }
                    };
                    timer.Start();
                    // Main is private and takes no parameters, so it is found with NonPublic and
                    // invoked with no arguments. The call returns once the window has closed.
                    typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                    watchdog.Check();
                }

                // The test button shows the Japanese text, so the language element was read and
                // applied.
                Assert.Equal("測定", shown);
                var written = XElement.Load(pathname);
                // Each element read back equals what was written beforehand, so the settings
                // survive a load and a save unchanged.
                Assert.Equal("LAN", (string)written.Element("InterfaceType"));
                Assert.Equal(16777343, (long)written.Element("LanIpAddressSerialize"));
                Assert.Equal(7000, (int)written.Element("LanPortNumber"));
                Assert.Equal("JAPANESE", (string)written.Element("Language"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = uiCulture;
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
                Directory.Delete(config, true);
            }
        }

        [Fact]
        public void InterfaceDialogOkKeepsTheEditsCancelKeepsTheOldOnesAndABadAddressIsRefused()
        {
            using (var harness = new Harness())
            {
                // before is the live settings object. Its Language is changed so that a later
                // check can show that OK in the interface dialog keeps fields the dialog does not
                // edit.
                var before = Program.ApplicationVariable.ApplicationSetting;
                before.Language = ApplicationSetting.LANGUAGE_TYPE.ENGLISH;
                var stayedOpen = false;
                harness.When<InterfaceForm>(form =>
                {
                    Harness.Get<RadioButton>(form, "gpibRadioButton").Checked = true;
                    Harness.Get<NumericUpDown>(form, "gpibAddressNumericUpDown").Value = 7;
                    Harness.Click(form, "cancelButton");
                });
                harness.Call("InterfaceButton_Click", null, EventArgs.Empty);
                // Cancel leaves the same object in place, with its interface still LAN even though
                // GPIB was chosen in the dialog.
                Assert.Same(before, Program.ApplicationVariable.ApplicationSetting);
                Assert.Equal(CommunicationBase.INTERFACE_TYPE.LAN, before.InterfaceType);

                harness.When<InterfaceForm>(form =>
                {
                    Harness.Get<TextBox>(form, "lanIpAddressTextBox").Text = "300.1.2.3";
                    Harness.Click(form, "okButton");
                    stayedOpen = form.DialogResult != DialogResult.OK;
                    Harness.Get<TextBox>(form, "lanIpAddressTextBox").Text = "127.0.0.1";
                    Harness.Get<NumericUpDown>(form, "lanPortNumberNumericUpDown").Value = harness.Server.LanPort;
                    Harness.Click(form, "okButton");
                });
                // The stored port is set to 1 first, so the later check proves that the port typed
                // in the dialog was the one stored.
                before.LanPortNumber = 1;
                harness.Call("InterfaceButton_Click", null, EventArgs.Empty);

                Assert.True(stayedOpen);
                Assert.Single(harness.Messages);
                // The settings are read again rather than through before, because OK need not keep
                // the same object.
                var after = Program.ApplicationVariable.ApplicationSetting;
                Assert.Equal(CommunicationBase.INTERFACE_TYPE.LAN, after.InterfaceType);
                Assert.Equal(harness.Server.LanPort, after.LanPortNumber);
                Assert.Equal(ApplicationSetting.LANGUAGE_TYPE.ENGLISH, after.Language);
                harness.When<SettingForm>(form => Harness.Click(form, "cancelButton"));
                harness.Call("SettingButton_Click", null, EventArgs.Empty);
                Assert.Single(harness.Messages);
                Assert.Contains(":MODE SETTing", harness.Server.Instrument.Received);
            }
        }

        [Fact]
        public void OptionDialogStoresTheLanguageOnOkOnly()
        {
            using (var harness = new Harness())
            {
                // The harness starts with Language AUTO, and index 1 of the language box stands
                // for JAPANESE.
                harness.When<OptionForm>(form =>
                {
                    Harness.Get<ComboBox>(form, "languageComboBox").SelectedIndex = 1;
                    Harness.Click(form, "cancelButton");
                });
                harness.Call("OptionToolStripMenuItem_Click", null, EventArgs.Empty);
                // Cancel must leave AUTO in place; only OK, below, stores the choice.
                Assert.Equal(ApplicationSetting.LANGUAGE_TYPE.AUTO, Program.ApplicationVariable.ApplicationSetting.Language);

                harness.When<OptionForm>(form =>
                {
                    Harness.Get<ComboBox>(form, "languageComboBox").SelectedIndex = 1;
                    Harness.Click(form, "okButton");
                });
                harness.Call("OptionToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(ApplicationSetting.LANGUAGE_TYPE.JAPANESE, Program.ApplicationVariable.ApplicationSetting.Language);
            }
        }

        [Fact]
        public void GraphSettingsHideTheChosenWaveforms()
        {
            using (var harness = new Harness())
            {
                // The sequence is a first run, then discharge hidden, then a second run drawn
                // while discharge is hidden.
                harness.Call("TestButton_Click", null, EventArgs.Empty);
                harness.When<GraphForm>(form =>
                {
                    Harness.Get<ComboBox>(form, "dischargeWaveformShowComboBox").SelectedIndex = 1;
                    Harness.Click(form, "okButton");
                });
                harness.Call("SetupGraphToolStripMenuItem_Click", null, EventArgs.Empty);
                // A run drawn with discharge hidden shows its discharge once it is shown again.
                harness.Call("TestButton_Click", null, EventArgs.Empty);
                // Now the test waveform is hidden and the discharge is shown again.
                harness.When<GraphForm>(form =>
                {
                    Harness.Get<ComboBox>(form, "testWaveformShowComboBox").SelectedIndex = 1;
                    Harness.Get<ComboBox>(form, "dischargeWaveformShowComboBox").SelectedIndex = 0;
                    Harness.Click(form, "okButton");
                });
                harness.Call("SetupGraphToolStripMenuItem_Click", null, EventArgs.Empty);
                // Series 32, the reference wave per the tooltip test, stays on and series 33 goes
                // off with the test waveform. Series 0 must be on and hold all RecordLength
                // points, although its run was drawn while discharge was hidden.
                var chart = Harness.Get<System.Windows.Forms.DataVisualization.Charting.Chart>(harness.Main, "waveformChart");
                Assert.True(chart.Series[32].Enabled);
                Assert.False(chart.Series[33].Enabled);
                Assert.True(chart.Series[0].Enabled);
                Assert.Equal(harness.Server.Instrument.RecordLength, chart.Series[0].Points.Count);
            }
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            using (var harness = new Harness())
            {
                var version = "";
                harness.When<VersionForm>(form =>
                {
                    version = Harness.Get<Label>(form, "versionLabel").Text;
                    Harness.Click(form, "okButton");
                });
                harness.Call("AboutToolStripMenuItem_Click", null, EventArgs.Empty);
                // The label joins the Version resource with the version number, and showing About
                // must raise no message.
                Assert.Equal(Resources.Version + " 1.0.0", version);
                Assert.Empty(harness.Messages);
            }
        }
    }
}
