using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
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
            // What is sent to and read from the instrument stays invariant under a comma culture.
            var culture = Thread.CurrentThread.CurrentCulture;
            // de-DE writes decimals with a comma, so 0.25 would read as 0,25 under it. The culture
            // covers the whole dialog round trip and is restored in finally.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (var harness = new Harness())
                {
                    decimal shownVoltage = 0, shownInterval = 0;
                    bool[] handled = null;
                    harness.When<SettingForm>(form =>
                    {
                        // The LC/RC boxes take copy, paste and cut but no letter.
                        var box = Harness.Get<Component.NumericTextBox>(form, "lcrcAreaPoint1LcNumericTextBox");
                        // Each key goes through OnKeyPress. Handled false lets the key reach the
                        // box and true swallows it, so the expected result is false for Ctrl+C,
                        // Ctrl+V and Ctrl+X and true for 'a'.
                        handled = new[] { '\u0003', '\u0016', '\u0018', 'a' }.Select(key =>
                        {
                            var e = new KeyPressEventArgs(key);
                            Harness.Call(box, "OnKeyPress", e);
                            return e.Handled;
                        }).ToArray();
                        // Leaving the box reads its text back in the same culture.
                        Harness.Call(box, "OnValidated", EventArgs.Empty);
                        var voltage = Harness.Get<NumericUpDown>(form, "appliedVoltageNumericUpDown");
                        var interval = Harness.Get<NumericUpDown>(form, "appliedIntervalNumericUpDown");
                        // The values are read before editing, for comparison with the instrument's
                        // own values.
                        shownVoltage = voltage.Value;
                        shownInterval = interval.Value;
                        voltage.Value = 1500;
                        interval.Value = 0.25m;
                        Harness.Get<NumericUpDown>(form, "appliedPulseNumericUpDown").Value = 5;
                        Harness.Click(form, "okButton");
                    });
                    var instrument = harness.Server.Instrument;
                    // The voltage, the period and the first LC/RC area point are taken before the
                    // dialog opens, because OK writes over them.
                    var before = new[] { instrument.Voltage, instrument.Period, instrument.LcrcArea[0] };
                    harness.Call("SettingButton_Click", null, EventArgs.Empty);

                    Assert.Empty(harness.Messages);
                    Assert.Equal(new[] { false, false, false, true }, handled);
                    // The dialog showed the instrument's voltage and interval, and validating the
                    // LC/RC box under de-DE left its value unchanged. The edited voltage of 1500,
                    // the period of 0.25 and the five pulses then reached the instrument as the
                    // same numbers.
                    Assert.Equal(before.Take(2), new[] { (double)shownVoltage, (double)shownInterval });
                    Assert.Equal(before[2], instrument.LcrcArea[0]);
                    Assert.Equal(new[] { 1500.0, 0.25 }, new[] { instrument.Voltage, instrument.Period });
                    Assert.Equal(5, instrument.AppliedPulses);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void TestRunShowsEveryPulseAndItsJudgmentsAndPasses()
        {
            using (var harness = new Harness())
            {
                harness.Call("TestButton_Click", null, EventArgs.Empty);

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
                // The default run gives six judgment rows, each In with a GreenYellow back colour;
                // column 5 holds the result text.
                Assert.Equal(6, rows.Count);
                Assert.All(rows, row => Assert.Equal(Resources.JudgeResultIn, row.SubItems[5].Text));
                Assert.All(rows, row => Assert.Equal(Color.GreenYellow, row.BackColor));
                // The voltage grid has one row per record point, and the LC/RC chart has one point
                // per pulse.
                Assert.Equal(points, Harness.Get<DataGridView>(harness.Main, "voltageValueGridView").RowCount);
                var lcrc = Harness.Get<Chart>(harness.Main, "lcrcChart");
                Assert.Equal(pulses, lcrc.Series[0].Points.Count);
                // The trigger delay row is found by its caption in column 1 and must show the
                // microsecond unit in column 3.
                var delay = Harness.Get<ListView>(harness.Main, "testConditionListView").Items.Cast<ListViewItem>()
                    .Single(row => row.SubItems[1].Text == Resources.TriggerDelay);
                Assert.Equal(Resources.UnitMicroSecond, delay.SubItems[3].Text);
            }
        }

        [Fact]
        public void ALimitSetInTheSettingDialogThatTheValueExceedsTurnsItsRowOutAndTheRunFails()
        {
            // With the license off, the run has no discharge data and five judgment rows instead
            // of the six of the default run.
            using (var harness = new Harness(license: false))
            {
                harness.When<SettingForm>(form =>
                {
                    // The measured area exceeds an area limit of 0, so the wave area judgment
                    // turns OUT and the overall result FAIL.
                    Harness.Get<NumericUpDown>(form, "areaLimitNumericUpDown").Value = 0;
                    Harness.Click(form, "okButton");
                });
                harness.Call("SettingButton_Click", null, EventArgs.Empty);
                harness.Call("TestButton_Click", null, EventArgs.Empty);

                Assert.Empty(harness.Messages);
                var testData = Harness.Get<TestData>(harness.Main, "TestData");
                Assert.Equal(DataBase.JUDGE_RESULT.OUT, testData.JudgmentData.WaveAreaResult);
                Assert.Equal(DataBase.OVERALL_JUDGE_RESULT.FAIL, testData.JudgmentData.OverallResult);
                Assert.Null(testData.DischargeData);
                var label = Harness.Get<Label>(harness.Main, "overallResultLabel");
                Assert.Equal(Resources.OverallJudgeResultFail, label.Text);
                // The failure shows in red both on the overall label and on the area row, which is
                // found by its method caption.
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
                harness.Call("SelectTableToolStripMenuItem_Click", null, EventArgs.Empty);

                Assert.Empty(harness.Messages);
                Assert.Equal(255, rows);
                Assert.Equal(harness.Server.Instrument.TableNames[2], name);
                Assert.Equal(5, harness.Server.Instrument.TableSelected);
            }
        }

        [Fact]
        public void CalibrationSendsTheChosenTypeAndReportsSuccessOrFailureFromTheInstrumentCode()
        {
            using (var harness = new Harness())
            {
                harness.When<CalibrationForm>(form =>
                {
                    Harness.Get<RadioButton>(form, "type1RadioButton").Checked = true;
                    Harness.Click(form, "yesButton");
                });
                harness.Call("CalibrationButton_Click", null, EventArgs.Empty);
                Assert.Equal("TYPE1", harness.Server.Instrument.CalibrationType);

                harness.Server.Instrument.NextCalibrationError = (int)DataBase.CALIBRATION_ERROR.OPEN;
                harness.When<CalibrationForm>(form =>
                {
                    Harness.Get<RadioButton>(form, "type2RadioButton").Checked = true;
                    Harness.Click(form, "yesButton");
                });
                harness.Call("CalibrationButton_Click", null, EventArgs.Empty);
                Assert.Equal("TYPE2", harness.Server.Instrument.CalibrationType);

                // There must be exactly two messages, success then failure, in the order of the
                // calls.
                Assert.Equal(new[] { Resources.VoltageCalibrationSuccess, Resources.VoltageCalibrationFailure }, harness.Messages);
            }
        }

        [Fact]
        public void ScreenCaptureSavesTheScreenTheInstrumentServesInColourOrMonochrome()
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            using (var harness = new Harness())
            {
                harness.When<CaptureForm>(form =>
                {
                    Harness.Get<TextBox>(form, "filenameTextBox").Text = "screen";
                    // Each save takes its pathname from the dialog answer set just before the
                    // click. The first save uses the default colour choice, and the second picks
                    // monochrome.
                    harness.WhenFileDialog(Path.Combine(folder, "colour.bmp"));
                    Harness.Click(form, "saveButton");
                    Harness.Get<RadioButton>(form, "monochromeRadioButton").Checked = true;
                    harness.WhenFileDialog(Path.Combine(folder, "monochrome.bmp"));
                    Harness.Click(form, "saveButton");
                    // A file that can't be written is reported, and the window can still be closed.
                    harness.WhenFileDialog(Path.Combine(folder, "missing", "unwritable.bmp"));
                    // The folder named missing does not exist, so this write fails and
                    // ErrorFileWriteError becomes the third message.
                    Harness.Click(form, "saveButton");
                    Harness.Click(form, "closeButton");
                });
                harness.Call("ScreenCaptureToolStripMenuItem_Click", null, EventArgs.Empty);

                Assert.Equal(new[] { Resources.ImageAcquireSuccess, Resources.ImageAcquireSuccess, Resources.ErrorFileWriteError }, harness.Messages);
                Assert.Equal(StandIn.Screen.Bitmap(harness.Server.Instrument, true), File.ReadAllBytes(Path.Combine(folder, "colour.bmp")));
                Assert.Equal(StandIn.Screen.Bitmap(harness.Server.Instrument, false), File.ReadAllBytes(Path.Combine(folder, "monochrome.bmp")));
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ChartTooltipsGiveTheCaptionThePointNumberAndTheValueOfThePointHit()
        {
            using (var harness = new Harness())
            {
                harness.Call("TestButton_Click", null, EventArgs.Empty);
                var testData = Harness.Get<TestData>(harness.Main, "TestData");
                // The tooltips join their parts with the current culture's list separator followed
                // by a space.
                var separator = CultureInfo.CurrentCulture.TextInfo.ListSeparator + " ";
                var waveform = Harness.Get<Chart>(harness.Main, "waveformChart");
                var lcrc = Harness.Get<Chart>(harness.Main, "lcrcChart");

                // Point index 10 is shown as point 11 and pulse index 1 as pulse 2, both counted
                // from 1. Series 32 is the reference wave and series 34 the second pulse, with
                // values formatted F2 and followed by the volt unit.
                Assert.Equal(Resources.GraphCaptionStandardWave + " : 11" + separator + testData.ReferenceVoltageData[10].Value.ToString("F2") + Resources.UnitVolt,
                    Tooltip(harness, "WaveformChart_GetToolTipText", waveform.Series[32], 10));
                Assert.Equal(Resources.GraphCaptionPulseWave + " 2 : 11" + separator + testData.TestVoltageData[1][10].Value.ToString("F2") + Resources.UnitVolt,
                    Tooltip(harness, "WaveformChart_GetToolTipText", waveform.Series[34], 10));
                // The LC/RC tooltip for the second pulse shows Lc and Rc in E3 format, and a hit
                // on nothing gives empty text.
                var point = testData.JudgmentData.AreaLcRcValue[1];
                Assert.Equal(Resources.GraphCaptionLcrc + " 2 : " + point.Lc.ToString("E3") + separator + point.Rc.ToString("E3"),
                    Tooltip(harness, "LcrcChart_GetToolTipText", lcrc.Series[0], 1));
                Assert.Equal("", Tooltip(harness, "LcrcChart_GetToolTipText", lcrc.Series[0], 1, ChartElementType.Nothing));
            }
        }

        /// <summary>The text that a chart's tooltip handler gives for a hit on a point of a series.</summary>
        private static string Tooltip(Harness harness, string handler, Series series, int index, ChartElementType type = ChartElementType.DataPoint)
        {
            // The hit is built by hand and passed with the series as sender, and the handler
            // writes its answer into e.Text.
            var hit = new HitTestResult { ChartElementType = type, Series = series, PointIndex = index };
            var e = new ToolTipEventArgs(0, 0, "", hit);
            harness.Call(handler, series, e);
            return e.Text;
        }
    }
}
