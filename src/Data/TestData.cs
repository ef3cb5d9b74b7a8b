/*
 * Holds one test's results: its conditions, a reference waveform, per-pulse test and discharge
 * waveforms, judgment results, an LCRC range and graph data. It turns them into grid rows and
 * delimited text files. GenerateWaveformData allocates zero-filled waveform buffers sized by pulse
 * and point counts. The grid and save methods read those buffers back using
 * ConditionData.RecordLength and AppliedPulseNumber as bounds, so those counts must not exceed the
 * buffer sizes. Every output file quotes each field, joins fields with the current culture's list
 * separator, is written as UTF-8 without a byte order mark, and overwrites any existing file. The
 * bool methods report failure by returning false instead of throwing.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Globalization;
using General;
using Properties = LormeNix.Properties;

namespace Data
{
    [Serializable]
    public class TestData : DataBase
    {
        /// <summary>
        /// Supplies RecordLength, AppliedPulseNumber, SamplingRange and every judgment setting that
        /// the grid and save methods read. None of those methods checks it for null, so calling
        /// them while it is null ends in their catch blocks.
        /// </summary>
        public ConditionData ConditionData { get; set; }
        /// <summary>
        /// One value per sample point. It is the first data column: column 0 in the voltage grid
        /// and the standard-wave column in the voltage file.
        /// </summary>
        public List<PointData> ReferenceVoltageData { get; set; }
        /// <summary>
        /// Indexed [pulse][point]: one array per applied pulse, and each array must hold at least
        /// RecordLength points for the grid and save loops.
        /// </summary>
        public List<PointData[]> TestVoltageData { get; set; }
        /// <summary>
        /// Same [pulse][point] shape as TestVoltageData, but it is shown and saved without a
        /// reference column.
        /// </summary>
        public List<PointData[]> DischargeData { get; set; }
        /// <summary>
        /// Source of the status, overall result and the per-check values and results that
        /// SaveJudgementData writes.
        /// </summary>
        public JudgmentData JudgmentData { get; set; }
        public RangeData LcrcRangeData { get; set; }
        public GraphData GraphData { get; set; }

        /// <summary>
        /// Leaves every part null. Callers fill the parts before using the grid or save methods;
        /// GenerateWaveformData is the method here that allocates the three waveform lists.
        /// </summary>
        public TestData()
        {
            this.ConditionData = null;
            this.ReferenceVoltageData = null;
            this.TestVoltageData = null;
            this.DischargeData = null;
            this.JudgmentData = null;
            this.LcrcRangeData = null;
            this.GraphData = null;
        }

        /// <summary>
        /// Copies another TestData. The lists are new, but the PointData[] arrays in
        /// TestVoltageData and DischargeData are the same array objects as the source's, so writing
        /// a point through either object changes both. A member whose source part is null stays
        /// null; the members after it are still copied.
        /// </summary>
        public TestData(TestData testData)
        {
            // If testData is null or a part's copy constructor throws, the exception is swallowed.
            // The parts not yet assigned stay null, and the caller gets a partial copy with no
            // error reported.
            try {
                this.ConditionData = testData.ConditionData == null ? null : new ConditionData(testData.ConditionData);
                // A null part (e.g. DischargeData without the discharge option) is kept null.
                this.ReferenceVoltageData = testData.ReferenceVoltageData == null ? null : new List<PointData>(testData.ReferenceVoltageData);
                this.TestVoltageData = testData.TestVoltageData == null ? null : new List<PointData[]>(testData.TestVoltageData);
                this.DischargeData = testData.DischargeData == null ? null : new List<PointData[]>(testData.DischargeData);
                this.JudgmentData = testData.JudgmentData == null ? null : new JudgmentData(testData.JudgmentData);
                this.LcrcRangeData = testData.LcrcRangeData == null ? null : new RangeData(testData.LcrcRangeData);
                this.GraphData = testData.GraphData == null ? null : new GraphData(testData.GraphData);
            } catch (Exception ) {
            }
        }

        /// <summary>
        /// Replaces the three waveform lists with fresh buffers whose points are all PointData(0):
        /// pointNumber reference points, plus pulseNumber test arrays and pulseNumber discharge
        /// arrays of pointNumber points each. For pulseNumber 3 and pointNumber 1000 that is 1000
        /// reference points and 3 + 3 arrays of 1000 points. Zero counts give empty lists and still
        /// return true. A negative count makes Enumerable.Range throw, which lands in the catch.
        /// </summary>
        public bool GenerateWaveformData(int pulseNumber, int pointNumber)
        {
            bool ret = false;
            try {
                this.ReferenceVoltageData = Enumerable.Range(0, pointNumber).Select(x => new PointData(0)).ToList();
                // Each array created here is only a placeholder full of nulls. The loop below
                // replaces every slot with an array of separate PointData(0) objects.
                this.TestVoltageData = Enumerable.Range(0, pulseNumber).Select(x => new PointData[pointNumber]).ToList();
                this.DischargeData = Enumerable.Range(0, pulseNumber).Select(x => new PointData[pointNumber]).ToList();
                for (int i = 0; i < pulseNumber; i++) {
                    this.TestVoltageData[i] = Enumerable.Range(0, pointNumber).Select(x => new PointData(0)).ToArray();
                    this.DischargeData[i] = Enumerable.Range(0, pointNumber).Select(x => new PointData(0)).ToArray();
                }
                // Reached only when every allocation succeeded.
                ret = true;
            } catch (Exception ) {
                // On failure all three lists are cleared together, so a caller never sees some new
                // buffers beside old ones. ConditionData and the other parts are left as they
                // were.
                this.ReferenceVoltageData = null;
                this.TestVoltageData = null;
                this.DischargeData = null;
            }
            return ret;
        }

        /// <summary>
        /// Clears the caller's list and adds one GridData row per recorded point. No is 1-based,
        /// Time is the point index times the sampling interval for the current range, column 0
        /// holds the reference voltage, and columns 1..AppliedPulseNumber hold each pulse's voltage
        /// at that point. If any index runs past a buffer, the exception is caught and false is
        /// returned, and the list keeps the rows added before the failure.
        /// </summary>
        public bool CreateVoltageValueGrid(ref List<GridData> voltageValueGridData)
        {
            bool ret = true;
            try {
                voltageValueGridData.Clear();
                // The row count comes from ConditionData rather than from the buffer lengths, so
                // RecordLength must not exceed the sizes GenerateWaveformData allocated.
                for (int i = 0; i < this.ConditionData.RecordLength; i++) {
                    GridData gridData = new GridData();
                    gridData.No = i + 1;
                    // SamplingRange is treated as 1-based: range 1 reads SamplingInterval[0]. With
                    // that interval, point i = 3 gets Time = 3 × SamplingInterval[0], and the
                    // first point's Time is 0.
                    int intervalIndex = (int)this.ConditionData.SamplingRange - 1;
                    gridData.Time = SamplingInterval[intervalIndex] * i;
                    gridData[0] = this.ReferenceVoltageData[i].Value;
                    for (int j = 0; j < this.ConditionData.AppliedPulseNumber; j++) {
                        // Pulse j goes to column j + 1 because column 0 holds the reference
                        // voltage.
                        gridData[j + 1] = this.TestVoltageData[j][i].Value;
                    }
                    voltageValueGridData.Add(gridData);
                }
            } catch (Exception ) {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Builds the same row layout as CreateVoltageValueGrid, but from DischargeData. Column 0
        /// is never assigned because there is no reference discharge, so the pulse columns still
        /// start at 1 and line up with the voltage grid.
        /// </summary>
        public bool CreateDischargeDetectValueGrid(ref List<GridData> dischargeDetectValueGridData)
        {
            bool ret = true;
            try {
                dischargeDetectValueGridData.Clear();
                // The row count again comes from RecordLength, so each discharge array must be at
                // least that long or the method returns false with a partly filled list.
                for (int i = 0; i < this.ConditionData.RecordLength; i++) {
                    GridData gridData = new GridData();
                    gridData.No = i + 1;
                    int intervalIndex = (int)this.ConditionData.SamplingRange - 1;
                    gridData.Time = SamplingInterval[intervalIndex] * i;
                    for (int j = 0; j < this.ConditionData.AppliedPulseNumber; j++) {
                        gridData[j + 1] = this.DischargeData[j][i].Value;
                    }
                    dischargeDetectValueGridData.Add(gridData);
                }
            } catch (Exception ) {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Writes a header row, then one row per recorded point: the point number, the reference
        /// value and each pulse's value, with the values formatted through ValueToString with "E5".
        /// With AppliedPulseNumber 2, every row has four quoted fields: number, reference, pulse 1
        /// and pulse 2.
        /// </summary>
        public bool SaveVoltageData(string pathname)
        {
            StreamWriter sw = null;
            // Taken from the current culture, so the same data is comma-separated in one locale
            // and semicolon-separated in another. Because every field is quoted, a decimal comma
            // inside a value does not split the field.
            string listSeparator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            string caption;
            string textToWrite;
            bool ret = false;
            try {
                // Passing append false overwrites any existing file, and UTF8Encoding(false)
                // writes no byte order mark. The using block disposes the writer even when a later
                // line throws, but the lines written before the failure stay in the file.
                using (sw = new StreamWriter(pathname, false, new UTF8Encoding(false))) {
                    // ヘッダ行
                    textToWrite = string.Format("\"{0:S}\"", Properties.Resources.FileCaptionPointNo);
                    caption = string.Format("\"{0:S}\"", Properties.Resources.FileCaptionStandardWave);
                    textToWrite += listSeparator + caption;
                    for (int i = 0; i < this.ConditionData.AppliedPulseNumber; i++) {
                        // FileCaptionPulseWave is itself a format string that receives the 1-based
                        // pulse number, so loop index 0 produces the caption for pulse 1.
                        caption = string.Format(Properties.Resources.FileCaptionPulseWave, i + 1);
                        caption = string.Format("\"{0:S}\"", caption);
                        textToWrite += listSeparator + caption;
                    }
                    sw.WriteLine(textToWrite);
                    for (int i = 0; i < this.ConditionData.RecordLength; i++) {
                        // Rows are numbered from 1, matching the No column of the voltage grid.
                        textToWrite = string.Format("\"{0:D}\"", i + 1);
                        caption = string.Format("\"{0:S}\"", this.ReferenceVoltageData[i].Value.ValueToString("E5"));
                        textToWrite += listSeparator + caption;
                        for (int j = 0; j < this.ConditionData.AppliedPulseNumber; j++) {
                            caption = string.Format("\"{0:S}\"", this.TestVoltageData[j][i].Value.ValueToString("E5"));
                            textToWrite += listSeparator + caption;
                        }
                        sw.WriteLine(textToWrite);
                    }
                    // Set only after the last row is written, so a failure partway through returns
                    // false.
                    ret = true;
                }
            } catch (Exception ex) {
                // The error is shown to the user here instead of being thrown, so callers only see
                // the false result.
                MessageBox.Show(ex.Message, Properties.Resources.AppName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return ret;
        }

        /// <summary>
        /// Same layout as SaveVoltageData, minus the standard-wave column. Each pulse's discharge
        /// value is formatted through ValueToString with "F2".
        /// </summary>
        public bool SaveDischargeData(string pathname)
        {
            StreamWriter sw = null;
            string listSeparator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            string caption;
            string textToWrite;
            bool ret = false;
            try {
                using (sw = new StreamWriter(pathname, false, new UTF8Encoding(false))) {
                    // ヘッダ行
                    textToWrite = string.Format("\"{0:S}\"", Properties.Resources.FileCaptionPointNo);
                    for (int i = 0; i < this.ConditionData.AppliedPulseNumber; i++) {
                        caption = string.Format(Properties.Resources.FileCaptionPulseDischarge, i + 1);
                        caption = string.Format("\"{0:S}\"", caption);
                        textToWrite += listSeparator + caption;
                    }
                    sw.WriteLine(textToWrite);
                    // A discharge array shorter than RecordLength ends the save in the catch,
                    // leaving the header and the earlier rows in the file.
                    for (int i = 0; i < this.ConditionData.RecordLength; i++) {
                        textToWrite = string.Format("\"{0:D}\"", i + 1);
                        for (int j = 0; j < this.ConditionData.AppliedPulseNumber; j++) {
                            caption = string.Format("\"{0:S}\"", this.DischargeData[j][i].Value.ValueToString("F2"));
                            textToWrite += listSeparator + caption;
                        }
                        sw.WriteLine(textToWrite);
                    }
                    ret = true;
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, Properties.Resources.AppName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return ret;
        }

        /// <summary>
        /// Built once when the type is first used, so these captions come from the resource culture
        /// in effect at that moment. NONE maps to an empty string, and any value not in the table
        /// also falls back to an empty field through the TryGetValue calls below.
        /// </summary>
        private static Dictionary<OVERALL_JUDGE_RESULT, string> OverallJudgeResultTextDictionary = new Dictionary<OVERALL_JUDGE_RESULT, string>() {
            { OVERALL_JUDGE_RESULT.PASS, Properties.Resources.OverallJudgeResultPass },
            { OVERALL_JUDGE_RESULT.FAIL, Properties.Resources.OverallJudgeResultFail },
            { OVERALL_JUDGE_RESULT.NONE, "" },
        };
        /// <summary>
        /// Per-check result captions shared by the LCRC, discharge, area, difference, flutter and
        /// Laplacian judge rows.
        /// </summary>
        private static Dictionary<JUDGE_RESULT, string> JudgeResultTextDictionary = new Dictionary<JUDGE_RESULT, string>() {
            { JUDGE_RESULT.IN, Properties.Resources.JudgeResultIn },
            { JUDGE_RESULT.OUT, Properties.Resources.JudgeResultOut },
            { JUDGE_RESULT.NONE, "" },
        };
        /// <summary>
        /// Writes a label/value report with one item per line: measurement status, overall
        /// judgment, then for each check its switch state, limit, measured value and judge result.
        /// The discharge block appears only when DischargeLicense is ON, so the total number of
        /// lines and the line position of every later item depend on that setting. A reader of this
        /// file has to match rows by their label, not by their position.
        /// </summary>
        public bool SaveJudgementData(string pathname)
        {
            StreamWriter sw = null;
            string listSeparator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            string caption;
            string textToWrite;
            bool ret = false;
            try {
                using (sw = new StreamWriter(pathname, false, new UTF8Encoding(false))) {
                    // The S specifiers on the string arguments have no effect, because string is
                    // not IFormattable; they only mark those slots as text.
                    textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:D}\"", Properties.Resources.FileCaptionStatus, listSeparator, this.JudgmentData.MeasurementStatus);
                    sw.WriteLine(textToWrite);
                    // An OverallResult missing from the table is written as an empty field instead
                    // of failing the save.
                    if (!OverallJudgeResultTextDictionary.TryGetValue(this.JudgmentData.OverallResult, out caption)) {
                        caption = "";
                    }
                    textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"", Properties.Resources.FileCaptionTotalJudge, listSeparator, caption);
                    sw.WriteLine(textToWrite);
                    // A switch line is written in both states, so the LCRC block always has the
                    // same number of lines.
                    if (this.ConditionData.LcrcAreaEnable == OFF_ON_SWITCH.ON) {
                        textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"", Properties.Resources.FileCaptionLcrc, listSeparator, Properties.Resources.FileCaptionOn);
                        sw.WriteLine(textToWrite);
                    }
                    else {
                        textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"", Properties.Resources.FileCaptionLcrc, listSeparator, Properties.Resources.FileCaptionOff);
                        sw.WriteLine(textToWrite);
                    }
                    // Each boundary-point row has two value fields, Lc then Rc, formatted with
                    // "E3". These rows are written whether LCRC is on or off.
                    textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"{3:S}\"{4:S}\"", Properties.Resources.FileCaptionLcrcPoint1, listSeparator, this.ConditionData.LcrcAreaPoint1Lc.ValueToString("E3"), listSeparator, this.ConditionData.LcrcAreaPoint1Rc.ValueToString("E3"));
                    sw.WriteLine(textToWrite);
                    textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"{3:S}\"{4:S}\"", Properties.Resources.FileCaptionLcrcPoint2, listSeparator, this.ConditionData.LcrcAreaPoint2Lc.ValueToString("E3"), listSeparator, this.ConditionData.LcrcAreaPoint2Rc.ValueToString("E3"));
                    sw.WriteLine(textToWrite);
                    textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"{3:S}\"{4:S}\"", Properties.Resources.FileCaptionLcrcPoint3, listSeparator, this.ConditionData.LcrcAreaPoint3Lc.ValueToString("E3"), listSeparator, this.ConditionData.LcrcAreaPoint3Rc.ValueToString("E3"));
                    sw.WriteLine(textToWrite);
                    textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"{3:S}\"{4:S}\"", Properties.Resources.FileCaptionLcrcPoint4, listSeparator, this.ConditionData.LcrcAreaPoint4Lc.ValueToString("E3"), listSeparator, this.ConditionData.LcrcAreaPoint4Rc.ValueToString("E3"));
                    sw.WriteLine(textToWrite);
                    textToWrite = string.Format("\"{0:S}\"", Properties.Resources.FileCaptionLcrcValue);
                    // All measured pairs share one row, so its field count is 1 + 2 ×
                    // AreaLcRcValue.Count. With three pairs the row is label, Lc1, Rc1, Lc2, Rc2,
                    // Lc3, Rc3. A null AreaLcRcValue throws and ends the save.
                    for (int i = 0; i < this.JudgmentData.AreaLcRcValue.Count; i++) {
                        caption = string.Format("\"{0:S}\"", this.JudgmentData.AreaLcRcValue[i].Lc.ValueToString("E3"));
                        textToWrite += listSeparator + caption;
                        caption = string.Format("\"{0:S}\"", this.JudgmentData.AreaLcRcValue[i].Rc.ValueToString("E3"));
                        textToWrite += listSeparator + caption;
                    }
                    sw.WriteLine(textToWrite);
                    if (!JudgeResultTextDictionary.TryGetValue(this.JudgmentData.AreaLcrcResult, out caption)) {
                        caption = "";
                    }
                    textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"", Properties.Resources.FileCaptionLcrcJudge, listSeparator, caption);
                    sw.WriteLine(textToWrite);
                    // Without the discharge license the whole discharge block, judge row included,
                    // is left out.
                    if (this.ConditionData.DischargeLicense == OFF_ON_SWITCH.ON) {
                        // Fixed and auto modes each write their own limit and unit caption.
                        // DischargeValue is written with "F2" in both modes.
                        if (this.ConditionData.DischargeEnable == OFF_FIXED_AUTO_SWITCH.FIXED) {
                            textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"", Properties.Resources.FileCaptionDischarge, listSeparator, Properties.Resources.FileCaptionFixed);
                            sw.WriteLine(textToWrite);
                            textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"{3:S}\"{4:S}\"", Properties.Resources.FileCaptionDischargeLimit, listSeparator, this.ConditionData.DischargeFixedLimit.ValueToString("D"), listSeparator, Properties.Resources.FileCaptionDischargeValueUnitFixed);
                            sw.WriteLine(textToWrite);
                            textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"{3:S}\"{4:S}\"", Properties.Resources.FileCaptionDischargeValue, listSeparator, this.JudgmentData.DischargeValue.ValueToString("F2"), listSeparator, Properties.Resources.FileCaptionDischargeValueUnitFixed);
                            sw.WriteLine(textToWrite);
                        }
                        else if (this.ConditionData.DischargeEnable == OFF_FIXED_AUTO_SWITCH.AUTO) {
                            textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"", Properties.Resources.FileCaptionDischarge, listSeparator, Properties.Resources.FileCaptionAuto);
                            sw.WriteLine(textToWrite);
                            textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"{3:S}\"{4:S}\"", Properties.Resources.FileCaptionDischargeLimit, listSeparator, this.ConditionData.DischargeAutoLimit.ValueToString("D"), listSeparator, Properties.Resources.FileCaptionDischargeValueUnitAuto);
                            sw.WriteLine(textToWrite);
                            textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"{3:S}\"{4:S}\"", Properties.Resources.FileCaptionDischargeValue, listSeparator, this.JudgmentData.DischargeValue.ValueToString("F2"), listSeparator, Properties.Resources.FileCaptionDischargeValueUnitAuto);
                            sw.WriteLine(textToWrite);
                        }
                        else {
                            // Any other mode writes Off, with empty limit and value fields. This
                            // keeps the same five-field shape as the fixed and auto rows.
                            textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"", Properties.Resources.FileCaptionDischarge, listSeparator, Properties.Resources.FileCaptionOff);
                            sw.WriteLine(textToWrite);
                            textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"{3:S}\"{4:S}\"", Properties.Resources.FileCaptionDischargeLimit, listSeparator, "", listSeparator, "");
                            sw.WriteLine(textToWrite);
                            textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"{3:S}\"{4:S}\"", Properties.Resources.FileCaptionDischargeValue, listSeparator, "", listSeparator, "");
                            sw.WriteLine(textToWrite);
                        }
                        // The judge row follows in every discharge mode, Off included.
                        if (!JudgeResultTextDictionary.TryGetValue(this.JudgmentData.DischargeResult, out caption)) {
                            caption = "";
                        }
                        textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"", Properties.Resources.FileCaptionDischargeJudge, listSeparator, caption);
                        sw.WriteLine(textToWrite);
                    }
                    if (this.ConditionData.AreaEnable == OFF_ON_SWITCH.ON) {
                        textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"", Properties.Resources.FileCaptionArea, listSeparator, Properties.Resources.FileCaptionOn);
                        sw.WriteLine(textToWrite);
                    }
                    else {
                        textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"", Properties.Resources.FileCaptionArea, listSeparator, Properties.Resources.FileCaptionOff);
                        sw.WriteLine(textToWrite);
                    }
                    // With the limit off, the Off caption takes the value field and the unit field
                    // is left empty, so the row still has five fields.
                    if (this.ConditionData.AreaLimitEnable == OFF_ON_SWITCH.ON) {
                        textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"{3:S}\"{4:S}\"", Properties.Resources.FileCaptionAreaLimit, listSeparator, this.ConditionData.AreaLimit.ValueToString("F2"), listSeparator, Properties.Resources.FileCaptionAreaValueUnit);
                        sw.WriteLine(textToWrite);
                    }
                    else {
                        textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"{3:S}\"{4:S}\"", Properties.Resources.FileCaptionAreaLimit, listSeparator, Properties.Resources.FileCaptionOff, listSeparator, "");
                        sw.WriteLine(textToWrite);
                    }
                    // The measured area value and its judge row are written whatever the area
                    // switches are set to.
                    textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"{3:S}\"{4:S}\"", Properties.Resources.FileCaptionAreaValue, listSeparator, this.JudgmentData.WaveAreaValue.ValueToString("F2"), listSeparator, Properties.Resources.FileCaptionAreaValueUnit);
                    sw.WriteLine(textToWrite);
                    if (!JudgeResultTextDictionary.TryGetValue(this.JudgmentData.WaveAreaResult, out caption)) {
                        caption = "";
                    }
                    textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"", Properties.Resources.FileCaptionAreaJudge, listSeparator, caption);
                    sw.WriteLine(textToWrite);
                    if (this.ConditionData.DiffAreaEnable == OFF_ON_SWITCH.ON) {
                        textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"", Properties.Resources.FileCaptionDiff, listSeparator, Properties.Resources.FileCaptionOn);
                        sw.WriteLine(textToWrite);
                    }
                    else {
                        textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"", Properties.Resources.FileCaptionDiff, listSeparator, Properties.Resources.FileCaptionOff);
                        sw.WriteLine(textToWrite);
                    }
                    if (this.ConditionData.DiffAreaLimitEnable == OFF_ON_SWITCH.ON) {
                        textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"{3:S}\"{4:S}\"", Properties.Resources.FileCaptionDiffLimit, listSeparator, this.ConditionData.DiffAreaLimit.ValueToString("F2"), listSeparator, Properties.Resources.FileCaptionDiffValueUnit);
                        sw.WriteLine(textToWrite);
                    }
                    else {
                        textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"{3:S}\"{4:S}\"", Properties.Resources.FileCaptionDiffLimit, listSeparator, Properties.Resources.FileCaptionOff, listSeparator, "");
                        sw.WriteLine(textToWrite);
                    }
                    textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"{3:S}\"{4:S}\"", Properties.Resources.FileCaptionDiffValue, listSeparator, this.JudgmentData.WaveDiffValue.ValueToString("F2"), listSeparator, Properties.Resources.FileCaptionDiffValueUnit);
                    sw.WriteLine(textToWrite);
                    if (!JudgeResultTextDictionary.TryGetValue(this.JudgmentData.WaveDiffResult, out caption)) {
                        caption = "";
                    }
                    textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"", Properties.Resources.FileCaptionDiffJudge, listSeparator, caption);
                    sw.WriteLine(textToWrite);
                    if (this.ConditionData.FlutterEnable == OFF_ON_SWITCH.ON) {
                        textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"", Properties.Resources.FileCaptionFlutter, listSeparator, Properties.Resources.FileCaptionOn);
                        sw.WriteLine(textToWrite);
                    }
                    else {
                        textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"", Properties.Resources.FileCaptionFlutter, listSeparator, Properties.Resources.FileCaptionOff);
                        sw.WriteLine(textToWrite);
                    }
                    if (this.ConditionData.FlutterLimitEnable == OFF_ON_SWITCH.ON) {
                        // The flutter and Laplacian limit and value rows carry no unit field, so
                        // they have three fields instead of five.
                        textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"", Properties.Resources.FileCaptionFlutterLimit, listSeparator, this.ConditionData.FlutterLimit.ValueToString("D"));
                        sw.WriteLine(textToWrite);
                    }
                    else {
                        textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"", Properties.Resources.FileCaptionFlutterLimit, listSeparator, Properties.Resources.FileCaptionOff);
                        sw.WriteLine(textToWrite);
                    }
                    // "F0" writes the flutter value rounded to a whole number.
                    textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"", Properties.Resources.FileCaptionFlutterValue, listSeparator, this.JudgmentData.WaveFltrValue.ValueToString("F0"));
                    sw.WriteLine(textToWrite);
                    if (!JudgeResultTextDictionary.TryGetValue(this.JudgmentData.WaveFltrResult, out caption)) {
                        caption = "";
                    }
                    textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"", Properties.Resources.FileCaptionFlutterJudge, listSeparator, caption);
                    sw.WriteLine(textToWrite);
                    if (this.ConditionData.LaplacianEnable == OFF_ON_SWITCH.ON) {
                        textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"", Properties.Resources.FileCaptionLaplacian, listSeparator, Properties.Resources.FileCaptionOn);
                        sw.WriteLine(textToWrite);
                    }
                    else {
                        textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"", Properties.Resources.FileCaptionLaplacian, listSeparator, Properties.Resources.FileCaptionOff);
                        sw.WriteLine(textToWrite);
                    }
                    if (this.ConditionData.LaplacianLimitEnable == OFF_ON_SWITCH.ON) {
                        textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"", Properties.Resources.FileCaptionLaplacianLimit, listSeparator, this.ConditionData.LaplacianLimit.ValueToString("D"));
                        sw.WriteLine(textToWrite);
                    }
                    else {
                        textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"", Properties.Resources.FileCaptionLaplacianLimit, listSeparator, Properties.Resources.FileCaptionOff);
                        sw.WriteLine(textToWrite);
                    }
                    textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"", Properties.Resources.FileCaptionLaplacianValue, listSeparator, this.JudgmentData.WaveLapcValue.ValueToString("F0"));
                    sw.WriteLine(textToWrite);
                    if (!JudgeResultTextDictionary.TryGetValue(this.JudgmentData.WaveLapcResult, out caption)) {
                        caption = "";
                    }
                    textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:S}\"", Properties.Resources.FileCaptionLaplacianJudge, listSeparator, caption);
                    sw.WriteLine(textToWrite);
                    // Set only once every report line has been written.
                    ret = true;
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, Properties.Resources.AppName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return ret;
        }

        /// <summary>
        /// Writes six label rows describing the test conditions: table number with name, applied
        /// voltage, applied and degauss pulse counts, sampling speed, record length and trigger
        /// delay. Each row's second field is its unit, or the paired value where the row has one.
        /// </summary>
        public bool SaveTestConditionData(string pathname)
        {
            StreamWriter sw = null;
            string listSeparator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            string textToWrite;
            bool ret = false;
            try {
                using (sw = new StreamWriter(pathname, false, new UTF8Encoding(false))) {
                    textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:D}\"{3:S}\"{4:S}\"", Properties.Resources.FileCaptionTableNo, listSeparator, this.ConditionData.TableNumber, listSeparator, this.ConditionData.TableName);
                    sw.WriteLine(textToWrite);
                    // "F0" drops the decimals, so a voltage of 1500.4 is written as 1500.
                    textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:F0}\"{3:S}\"{4:S}\"", Properties.Resources.FileCaptionVoltage, listSeparator, this.ConditionData.AppliedVoltage, listSeparator, Properties.Resources.UnitVolt);
                    sw.WriteLine(textToWrite);
                    // The applied and degauss pulse counts share one row, with the applied count
                    // first.
                    textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:D}\"{3:S}\"{4:D}\"", Properties.Resources.FileCaptionPulseNum, listSeparator, this.ConditionData.AppliedPulseNumber, listSeparator, this.ConditionData.DegaussPulseNumber);
                    sw.WriteLine(textToWrite);
                    // "E0" keeps one significant digit in the standard exponent form, so a
                    // sampling speed of 1000000 is written as 1E+006.
                    textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:E0}\"{3:S}\"{4:S}\"", Properties.Resources.FileCaptionSamplingSpeed, listSeparator, this.ConditionData.SamplingSpeed, listSeparator, Properties.Resources.FileCaptionUnitHertz);
                    sw.WriteLine(textToWrite);
                    textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:D}\"{3:S}\"{4:S}\"", Properties.Resources.FileCaptionRecordLength, listSeparator, this.ConditionData.RecordLength, listSeparator, Properties.Resources.FileCaptionUnitPoint);
                    sw.WriteLine(textToWrite);
                    // TriggerDelay is written in microseconds with three decimals, so any delay below
                    // 0.0005 µs shows as 0.000.
                    textToWrite = string.Format("\"{0:S}\"{1:S}\"{2:F3}\"{3:S}\"{4:S}\"", Properties.Resources.FileCaptionTriggerDelay, listSeparator, this.ConditionData.TriggerDelay, listSeparator, Properties.Resources.FileCaptionUnitMicroSecond);
                    sw.WriteLine(textToWrite);
                    ret = true;
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, Properties.Resources.AppName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return ret;
        }
    }
}
