using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Data;
using LormeNix.Properties;
using Xunit;

namespace LormeNix.Tests
{
    /// <summary>
    /// The instrument jobs, run from the main window's own handlers against the instrument
    /// stand-in over LAN.
    /// </summary>
    [Collection("UI")]
    public class InstrumentTests
    {
        [Fact]
        public void SettingShowsTheInstrumentValuesAndOkWritesTheEditedOnesBack()
        {
            using (var harness = new Harness())
            {
                decimal shown = 0;
                harness.When<SettingForm>(form =>
                {
                    var voltage = Harness.Get<NumericUpDown>(form, "appliedVoltageNumericUpDown");
                    shown = voltage.Value;
                    voltage.Value = 1500;
                    Harness.Get<NumericUpDown>(form, "appliedPulseNumericUpDown").Value = 5;
                    Harness.Click(form, "okButton");
                });
                var before = harness.Server.Instrument.Voltage;
                harness.Call("SettingButton_Click", null, System.EventArgs.Empty);

                Assert.Empty(harness.Messages);
                Assert.Equal((decimal)before, shown);
                Assert.Equal(1500.0, harness.Server.Instrument.Voltage);
                Assert.Equal(5, harness.Server.Instrument.AppliedPulses);
            }
        }

        [Fact]
        public void TestRunShowsEveryPulseAndItsJudgmentsAndPasses()
        {
            using (var harness = new Harness())
            {
                harness.Call("TestButton_Click", null, System.EventArgs.Empty);

                Assert.Empty(harness.Messages);
                var testData = Harness.Get<TestData>(harness.Main, "TestData");
                var pulses = harness.Server.Instrument.AppliedPulses;
                var points = harness.Server.Instrument.RecordLength;
                Assert.Equal(pulses, testData.TestVoltageData.Count);
                Assert.All(testData.TestVoltageData, wave => Assert.Equal(points, wave.Length));
                Assert.Equal(points, testData.ReferenceVoltageData.Count);
                Assert.Equal(pulses, testData.DischargeData.Count);
                Assert.Equal(pulses, testData.JudgmentData.AreaLcRcValue.Count);
                Assert.Equal(pulses, testData.JudgmentData.PulseJudgment.Count);
                Assert.Equal(DataBase.OVERALL_JUDGE_RESULT.PASS, testData.JudgmentData.OverallResult);
                Assert.Equal(Resources.OverallJudgeResultPass, Harness.Get<Label>(harness.Main, "overallResultLabel").Text);
                var rows = Harness.Get<ListView>(harness.Main, "judgmentResultListView").Items.Cast<ListViewItem>().ToList();
                Assert.Equal(6, rows.Count);
                Assert.All(rows, row => Assert.Equal(Resources.JudgeResultIn, row.SubItems[5].Text));
                Assert.All(rows, row => Assert.Equal(Color.GreenYellow, row.BackColor));
                Assert.Equal(points, Harness.Get<DataGridView>(harness.Main, "voltageValueGridView").RowCount);
                var lcrc = Harness.Get<System.Windows.Forms.DataVisualization.Charting.Chart>(harness.Main, "lcrcChart");
                Assert.Equal(pulses, lcrc.Series[0].Points.Count);
            }
        }

        [Fact]
        public void ALimitSetInTheSettingDialogThatTheValueExceedsTurnsItsRowOutAndTheRunFails()
        {
            using (var harness = new Harness(license: false))
            {
                harness.When<SettingForm>(form =>
                {
                    Harness.Get<NumericUpDown>(form, "areaLimitNumericUpDown").Value = 0;
                    Harness.Click(form, "okButton");
                });
                harness.Call("SettingButton_Click", null, System.EventArgs.Empty);
                harness.Call("TestButton_Click", null, System.EventArgs.Empty);

                Assert.Empty(harness.Messages);
                var testData = Harness.Get<TestData>(harness.Main, "TestData");
                Assert.Equal(DataBase.JUDGE_RESULT.OUT, testData.JudgmentData.WaveAreaResult);
                Assert.Equal(DataBase.OVERALL_JUDGE_RESULT.FAIL, testData.JudgmentData.OverallResult);
                Assert.Null(testData.DischargeData);
                var label = Harness.Get<Label>(harness.Main, "overallResultLabel");
                Assert.Equal(Resources.OverallJudgeResultFail, label.Text);
                Assert.Equal(Color.Red, label.BackColor);
                var rows = Harness.Get<ListView>(harness.Main, "judgmentResultListView").Items.Cast<ListViewItem>().ToList();
                Assert.Equal(5, rows.Count);
                var area = rows.Single(row => row.SubItems[1].Text == Resources.JudgmentMethodArea);
                Assert.Equal(Resources.JudgeResultOut, area.SubItems[5].Text);
                Assert.Equal(Color.Red, area.BackColor);
            }
        }

        [Fact]
        public void SelectTableListsTheInstrumentTablesAndTheSelectionSticks()
        {
            using (var harness = new Harness())
            {
                int rows = 0;
                string name = null;
                harness.When<TableForm>(form =>
                {
                    var list = Harness.Get<ListView>(form, "tableListView");
                    rows = list.Items.Count;
                    name = list.Items[1].SubItems[2].Text;
                    list.Items[4].Selected = true;
                    Harness.Click(form, "selectButton");
                    Harness.Click(form, "closeButton");
                });
                harness.Call("SelectTableToolStripMenuItem_Click", null, System.EventArgs.Empty);

                Assert.Empty(harness.Messages);
                Assert.Equal(255, rows);
                Assert.Equal(harness.Server.Instrument.TableNames[2], name);
                Assert.Equal(5, harness.Server.Instrument.TableSelected);
            }
        }

        [Fact]
        public void CalibrationReportsSuccessOrFailureFromTheInstrumentCode()
        {
            using (var harness = new Harness())
            {
                harness.When<CalibrationForm>(form => Harness.Click(form, "yesButton"));
                harness.Call("CalibrationButton_Click", null, System.EventArgs.Empty);
                harness.Server.Instrument.NextCalibrationError = (int)DataBase.CALIBRATION_ERROR.OPEN;
                harness.When<CalibrationForm>(form => Harness.Click(form, "yesButton"));
                harness.Call("CalibrationButton_Click", null, System.EventArgs.Empty);

                Assert.Equal(new[] { Resources.VoltageCalibrationSuccess, Resources.VoltageCalibrationFailure }, harness.Messages);
            }
        }

        [Fact]
        public void ScreenCaptureSavesTheInstrumentScreenAsABitmap()
        {
            var pathname = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + ".bmp");
            using (var harness = new Harness())
            {
                harness.When<CaptureForm>(form =>
                {
                    Harness.Get<TextBox>(form, "filenameTextBox").Text = "screen";
                    harness.WhenFileDialog(pathname);
                    Harness.Click(form, "saveButton");
                    Harness.Click(form, "closeButton");
                });
                harness.Call("ScreenCaptureToolStripMenuItem_Click", null, System.EventArgs.Empty);

                Assert.Equal(new[] { Resources.ImageAcquireSuccess }, harness.Messages);
                using (var image = Image.FromFile(pathname))
                {
                    Assert.True(image.Width > 0 && image.Height > 0);
                }
                Assert.Equal((byte)'B', System.IO.File.ReadAllBytes(pathname)[0]);
            }
            System.IO.File.Delete(pathname);
        }
    }
}
