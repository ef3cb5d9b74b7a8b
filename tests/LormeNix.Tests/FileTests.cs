/*
 * Drives the main window's handlers through the Harness to check that a saved result loads back
 * unchanged and that each chart tab exports in the chosen form. Each test first calls
 * TestButton_Click so there is a result to save. It answers the file dialog before calling the
 * handler that opens it, then reads the written file back, either into a second, fresh window or
 * as raw bytes and lines. Files get unique names under the temp folder and are deleted at the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Data;
using LormeNix.Properties;
using Xunit;

namespace LormeNix.Tests
{
    /// <summary>
    /// Result files: the test data saved from the File menu and dropped on a new window;
    /// the selected tab saved by the Save button as an image of the chosen kind or as CSV.
    /// </summary>
    [Collection("UI")]
    public class FileTests
    {
        [Fact]
        public void SavedTestDataDroppedOnANewWindowShowsTheSameResult()
        {
            // A GUID name keeps this file from meeting one left by another run, and the extension
            // is the program's own test data extension, the one the later drop is expected to
            // load.
            var pathname = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + Resources.ExtensionTestDataFile);
            TestData saved;
            string[] savedRows;
            using (var harness = new Harness())
            {
                harness.Call("TestButton_Click", null, EventArgs.Empty);
                // The result and the judgment rows are captured before saving, because the second
                // window must reproduce them from the file alone.
                saved = Harness.Get<TestData>(harness.Main, "TestData");
                savedRows = Rows(harness.Main);
                // The dialog answer is set before the menu handler runs, so the save goes to
                // pathname with no user input.
                harness.WhenFileDialog(pathname);
                harness.Call("SaveTestDataToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.True(File.Exists(pathname));
            }
            // A new Harness gives a window that has never seen the run, so anything it shows must
            // have come from the file.
            using (var harness = new Harness())
            {
                // The drop lists a name that is not a test data file first, so the result only
                // loads if the handler goes past it to the saved file.
                var data = new DataObject(DataFormats.FileDrop, new[] { "other.txt", pathname });
                harness.Call("MainForm_DragDrop", null, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));

                var loaded = Harness.Get<TestData>(harness.Main, "TestData");
                // Representative fields are compared one by one: the conditions, the judgment, the
                // LC/RC pairs, the last pulse's wave and the reference wave, each wave point by
                // its Value.
                Assert.Equal(saved.ConditionData.AppliedVoltage, loaded.ConditionData.AppliedVoltage);
                Assert.Equal(saved.ConditionData.RecordLength, loaded.ConditionData.RecordLength);
                Assert.Equal(saved.JudgmentData.OverallResult, loaded.JudgmentData.OverallResult);
                Assert.Equal(saved.JudgmentData.WaveAreaValue, loaded.JudgmentData.WaveAreaValue);
                Assert.Equal(saved.JudgmentData.AreaLcRcValue.Select(p => p.Lc), loaded.JudgmentData.AreaLcRcValue.Select(p => p.Lc));
                Assert.Equal(saved.JudgmentData.AreaLcRcValue.Select(p => p.Rc), loaded.JudgmentData.AreaLcRcValue.Select(p => p.Rc));
                Assert.Equal(saved.TestVoltageData.Last().Select(p => p.Value), loaded.TestVoltageData.Last().Select(p => p.Value));
                Assert.Equal(saved.ReferenceVoltageData.Select(p => p.Value), loaded.ReferenceVoltageData.Select(p => p.Value));
                // Rows are compared as joined strings, so a changed column, a changed order or a
                // different count of judgment rows fails here.
                Assert.Equal(savedRows, Rows(harness.Main));
                Assert.Equal(Resources.OverallJudgeResultPass, Harness.Get<Label>(harness.Main, "overallResultLabel").Text);
            }
            File.Delete(pathname);
        }

        [Fact]
        public void EachTabIsSavedAsTheChosenImageKindOrAsCsvOfWhatItShows()
        {
            // One fresh folder holds the three images and the two CSV files and is deleted
            // together with them.
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            using (var harness = new Harness())
            {
                harness.Call("TestButton_Click", null, EventArgs.Empty);
                var tabs = Harness.Get<TabControl>(harness.Main, "measurementTabControl");
                // Tab 0 is saved as an image. The loop picks the format by filter index, which
                // counts from 1 as FileDialog.FilterIndex does: 1 gives .bmp, 2 gives .png and 3
                // gives .jpg.
                tabs.SelectedIndex = 0;
                var kinds = new[] { "BM", "\x89PNG", "\xFF\xD8" };
                var extensions = new[] { ".bmp", ".png", ".jpg" };
                for (int filterIndex = 1; filterIndex <= 3; filterIndex++)
                {
                    var image = Path.Combine(folder, "wave" + extensions[filterIndex - 1]);
                    harness.WhenFileDialog(image, filterIndex);
                    harness.Call("SaveButton_Click", null, EventArgs.Empty);
                    // Code page 28591 (ISO-8859-1) maps each byte to the char of the same value,
                    // so the file's first bytes compare directly with the signature string of the
                    // chosen format.
                    var head = Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(image).Take(kinds[filterIndex - 1].Length).ToArray());
                    Assert.Equal(kinds[filterIndex - 1], head);
                }

                var csv = Path.Combine(folder, "voltage.csv");
                harness.WhenFileDialog(csv);
                // Tab 2 is saved as a CSV of the voltage values.
                tabs.SelectedIndex = 2;
                harness.Call("SaveButton_Click", null, EventArgs.Empty);
                var testData = Harness.Get<TestData>(harness.Main, "TestData");
                var lines = File.ReadAllLines(csv);
                // There is one header line plus one line per record point, so a RecordLength of
                // 1000 would give 1001 lines.
                Assert.Equal(testData.ConditionData.RecordLength + 1, lines.Length);
                Assert.StartsWith("\"" + Resources.FileCaptionPointNo + "\"", lines[0]);
                // The header names the pulse wave by AppliedPulseNumber. The first data line is
                // point 1, quoted, and carries the reference value written with E5 in the
                // invariant culture.
                Assert.Contains(string.Format(Resources.FileCaptionPulseWave, testData.ConditionData.AppliedPulseNumber), lines[0]);
                Assert.StartsWith("\"1\"", lines[1]);
                Assert.Contains(testData.ReferenceVoltageData[0].Value.ToString("E5", System.Globalization.CultureInfo.InvariantCulture), lines[1]);

                var conditions = Path.Combine(folder, "conditions.csv");
                harness.WhenFileDialog(conditions);
                // Tab 5 holds the test conditions, and its trigger delay row must end with the
                // quoted microsecond unit caption.
                tabs.SelectedIndex = 5;
                harness.Call("SaveButton_Click", null, EventArgs.Empty);
                Assert.EndsWith("\"" + Resources.FileCaptionUnitMicroSecond + "\"",
                    File.ReadAllLines(conditions).Single(line => line.StartsWith("\"" + Resources.FileCaptionTriggerDelay + "\"")));
            }
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Flattens each judgment row into its subitem texts joined by '|', giving plain strings
        /// that xUnit can compare between two windows.
        /// </summary>
        private static string[] Rows(MainForm main)
        {
            return Harness.Get<ListView>(main, "judgmentResultListView").Items.Cast<ListViewItem>()
                .Select(row => string.Join("|", row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text)))
                .ToArray();
        }
    }
}
