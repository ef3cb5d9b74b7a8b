using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Communication;
using LormeNix.Properties;
using Xunit;

namespace LormeNix.Tests
{
    /// <summary>
    /// The windows are laid out from their resources, the interface and option dialogs edit the
    /// settings, and the texts exist in both languages.
    /// </summary>
    [Collection("UI")]
    public class FormTests
    {
        [Theory]
        [InlineData(typeof(MainForm))]
        [InlineData(typeof(SettingForm))]
        [InlineData(typeof(CalibrationForm))]
        [InlineData(typeof(CaptureForm))]
        [InlineData(typeof(TableForm))]
        [InlineData(typeof(GraphForm))]
        [InlineData(typeof(VersionForm))]
        [InlineData(typeof(InterfaceForm))]
        [InlineData(typeof(OptionForm))]
        public void EachFormIsLaidOutFromItsResources(Type type)
        {
            using (var form = (Form)Activator.CreateInstance(type))
            {
                Assert.False(string.IsNullOrEmpty(form.Text));
                CheckLayout(form);
            }
        }

        [Fact]
        public void InterfaceDialogOkKeepsTheEditsCancelKeepsTheOldOnesAndABadAddressIsRefused()
        {
            using (var harness = new Harness())
            {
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
                before.LanPortNumber = 1;
                harness.Call("InterfaceButton_Click", null, EventArgs.Empty);

                Assert.True(stayedOpen);
                Assert.Single(harness.Messages);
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
                harness.When<OptionForm>(form =>
                {
                    Harness.Get<ComboBox>(form, "languageComboBox").SelectedIndex = 1;
                    Harness.Click(form, "cancelButton");
                });
                harness.Call("OptionToolStripMenuItem_Click", null, EventArgs.Empty);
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
        public void GraphSettingsHideTheChosenWaveformsAndAboutShowsTheVersion()
        {
            using (var harness = new Harness())
            {
                harness.Call("TestButton_Click", null, EventArgs.Empty);
                harness.When<GraphForm>(form =>
                {
                    Harness.Get<ComboBox>(form, "testWaveformShowComboBox").SelectedIndex = 1;
                    Harness.Click(form, "okButton");
                });
                harness.Call("SetupGraphToolStripMenuItem_Click", null, EventArgs.Empty);
                var chart = Harness.Get<System.Windows.Forms.DataVisualization.Charting.Chart>(harness.Main, "waveformChart");
                Assert.True(chart.Series[32].Enabled);
                Assert.False(chart.Series[33].Enabled);

                var version = "";
                harness.When<VersionForm>(form =>
                {
                    version = Harness.Get<Label>(form, "versionLabel").Text;
                    Harness.Click(form, "okButton");
                });
                harness.Call("AboutToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(Resources.Version + " 1.0.0", version);
                Assert.Empty(harness.Messages);
            }
        }

        [Fact]
        public void TextsComeInJapaneseAndEnglish()
        {
            try
            {
                Resources.Culture = new CultureInfo("en-US");
                var english = Resources.VoltageCalibrationSuccess;
                Resources.Culture = new CultureInfo("ja-JP");
                var japanese = Resources.VoltageCalibrationSuccess;
                Assert.NotEqual(english, japanese);
                Assert.True(japanese.Any(c => c > 0x3000));
                Assert.All(english, c => Assert.True(c < 0x80));
            }
            finally
            {
                Resources.Culture = null;
            }
        }

        /// <summary>
        /// Every control has a size, and no two visible controls on one container overlap.
        /// </summary>
        private static void CheckLayout(Control container)
        {
            var children = container.Controls.Cast<Control>().Where(c => !(c is TabPage)).ToList();
            foreach (var child in children)
            {
                Assert.True(child.Width > 0 && child.Height > 0, container.Name + "/" + child.Name + " has no size");
                if (child is GroupBox || child is Panel || child is TabControl)
                {
                    CheckLayout(child);
                }
            }
            var placed = children.Where(c => c.Dock == DockStyle.None && !(c is MenuStrip)).ToList();
            for (int first = 0; first < placed.Count; first++)
            {
                for (int second = first + 1; second < placed.Count; second++)
                {
                    Assert.False(placed[first].Bounds.IntersectsWith(placed[second].Bounds),
                        container.Name + ": " + placed[first].Name + " overlaps " + placed[second].Name);
                }
            }
            foreach (var page in container.Controls.OfType<TabPage>())
            {
                CheckLayout(page);
            }
        }
    }
}
