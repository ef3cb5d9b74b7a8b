/*
 * Holds one set of measurement conditions as plain settable properties: pulse application,
 * sampling, four waveform checks, four Lc/Rc point pairs and discharge settings. The area,
 * differential, flutter and Laplacian checks share one layout of enable switch, lower-limit
 * switch, limit, auto-set and begin/end scope. The parameterless constructor loads fixed defaults,
 * and the copy constructor builds a duplicate property by property. Sampling speed is not stored;
 * it is looked up in the shared static table using the current SamplingRange, so changing the
 * range is the only way to change the reported speed.
 */
using System;
using System.Collections.Generic;

namespace Data
{
    /// <summary>
    /// 測定条件管理クラス
    /// </summary>
    [Serializable]
    public class ConditionData : DataBase
    {
        // Dischargeライセンス有効/無効
        public OFF_ON_SWITCH DischargeLicense { get; set; }

        // テーブル番号
        public int TableNumber { get; set; }
        // テーブル名
        public string TableName { get; set; } = "";

        // 印加パルス波高値
        public double AppliedVoltage { get; set; }
        // 印加パルス数
        public int AppliedPulseNumber { get; set; }
        // 消磁パルス数
        public int DegaussPulseNumber { get; set; }
        // 印加間隔[s]
        public double AppliedInterval { get; set; }
        // サンプリングレンジ
        public SAMPLING_RANGE SamplingRange { get; set; }
        // サンプリングスピード[Sa/s]
        public double SamplingSpeed { get { double Result; SamplingSpeedDictionary.TryGetValue(SamplingRange, out Result); return Result; } }
        // 測定レコード長
        public int RecordLength { get; set; }
        // オートセットアップ有効/無効
        public OFF_ON_SWITCH AutoSet { get; set; }
        // トリガ遅延設定
        public double TriggerDelay { get; set; }

        // 波形面積有効/無効
        public OFF_ON_SWITCH AreaEnable { get; set; }
        // 波形面積下限設定有効/無効
        public OFF_ON_SWITCH AreaLimitEnable { get; set; }
        // 波形面積下限リミット値
        public double AreaLimit { get; set; }
        // 波形面積オートセット有効/無効
        public OFF_ON_SWITCH AreaAutoSet { get; set; }
        // 波形面積算出開始位置
        public int AreaScopeBegin { get; set; }
        // 波形面積算出終了位置
        public int AreaScopeEnd { get; set; }

        // 波形微分値有効/無効
        public OFF_ON_SWITCH DiffAreaEnable { get; set; }
        // 波形微分値下限設定有効/無効
        public OFF_ON_SWITCH DiffAreaLimitEnable { get; set; }
        // 波形微分値下限リミット値
        public double DiffAreaLimit { get; set; }
        // 波形微分値オートセット有効/無効
        public OFF_ON_SWITCH DiffAreaAutoSet { get; set; }
        // 波形微分値算出開始位置
        public int DiffAreaScopeBegin { get; set; }
        // 波形微分値算出終了位置
        public int DiffAreaScopeEnd { get; set; }

        // 波形フラッタ有効/無効
        public OFF_ON_SWITCH FlutterEnable { get; set; }
        // 波形フラッタ下限設定有効/無効
        public OFF_ON_SWITCH FlutterLimitEnable { get; set; }
        // 波形フラッタ下限リミット値
        public int FlutterLimit { get; set; }
        // 波形フラッタオートセット有効/無効
        public OFF_ON_SWITCH FlutterAutoSet { get; set; }
        // 波形フラッタ算出開始位置
        public int FlutterScopeBegin { get; set; }
        // 波形フラッタ算出終了位置
        public int FlutterScopeEnd { get; set; }

        // 波形ラプラシアン有効/無効
        public OFF_ON_SWITCH LaplacianEnable { get; set; }
        // 波形ラプラシアン下限設定有効/無効
        public OFF_ON_SWITCH LaplacianLimitEnable { get; set; }
        // 波形ラプラシアン下限リミット値
        public int LaplacianLimit { get; set; }
        // 波形ラプラシアンオートセット有効/無効
        public OFF_ON_SWITCH LaplacianAutoSet { get; set; }
        // 波形ラプラシアン算出開始位置
        public int LaplacianScopeBegin { get; set; }
        // 波形ラプラシアン算出終了位置
        public int LaplacianScopeEnd { get; set; }

        // 波形面積Lc/Rc判定有効/無効
        public OFF_ON_SWITCH LcrcAreaEnable { get; set; }
        // 波形面積Lc/Rc判定判定
        public OFF_ON_SWITCH LcrcAreaJudge { get; set; }
        // 波形面積Lc/Rc判定設定[ポイント1]Lc値
        public double LcrcAreaPoint1Lc { get; set; }
        // 波形面積Lc/Rc判定設定[ポイント1]Rc値
        public double LcrcAreaPoint1Rc { get; set; }
        // 波形面積Lc/Rc判定設定[ポイント2]Lc値
        public double LcrcAreaPoint2Lc { get; set; }
        // 波形面積Lc/Rc判定設定[ポイント2]Rc値
        public double LcrcAreaPoint2Rc { get; set; }
        // 波形面積Lc/Rc判定設定[ポイント3]Lc値
        public double LcrcAreaPoint3Lc { get; set; }
        // 波形面積Lc/Rc判定設定[ポイント3]Rc値
        public double LcrcAreaPoint3Rc { get; set; }
        // 波形面積Lc/Rc判定設定[ポイント4]Lc値
        public double LcrcAreaPoint4Lc { get; set; }
        // 波形面積Lc/Rc判定設定[ポイント4]Rc値
        public double LcrcAreaPoint4Rc { get; set; }

        // Discharge有効/無効
        public OFF_FIXED_AUTO_SWITCH DischargeEnable { get; set; }
        // Discharge判定有効/無効
        public OFF_ON_SWITCH DischargeJudge { get; set; }
        // 固定リミット値
        public int DischargeFixedLimit { get; set; }
        // Autoリミット値
        public int DischargeAutoLimit { get; set; }
        // Discharge用レコード長
        public int DischargeDataLength { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConditionData()
        {
            // 設定値初期化
            DischargeLicense = OFF_ON_SWITCH.OFF;

            // TableName also has an empty-string initializer, so it is not null after construction
            // unless a caller assigns null.
            TableNumber = 1;
            TableName = "";

            // The float literals widen to double exactly (100.0f becomes 100.0), so these defaults
            // carry no rounding error. AppliedInterval starts at MinimumAppliedInterval rather
            // than a literal, so this default moves with that value.
            AppliedVoltage = 100.0f;            // [V]
            AppliedPulseNumber = 1;             // [-]
            DegaussPulseNumber = 0;             // [-]
            AppliedInterval = MinimumAppliedInterval;    // [s]

            // RANGE10MHZ has an entry in SamplingSpeedDictionary, so a new object reports a
            // SamplingSpeed of 10,000,000 Sa/s.
            SamplingRange = SAMPLING_RANGE.RANGE10MHZ;
            RecordLength = 1001;                // [pt]
            AutoSet = OFF_ON_SWITCH.OFF;
            TriggerDelay = 0.0f;

            // Each waveform check starts fully off: the check itself, its lower-limit check and
            // its auto-set are all OFF, with a limit of 0.
            AreaEnable = OFF_ON_SWITCH.OFF;
            AreaLimitEnable = OFF_ON_SWITCH.OFF;
            AreaLimit = 0.0f;
            AreaAutoSet = OFF_ON_SWITCH.OFF;
            // The scope defaults to 1 through 8001, and the differential, flutter and Laplacian
            // checks repeat the same pair below, so a change of default range has to be made in
            // all four places.
            AreaScopeBegin = 1;
            AreaScopeEnd = 8001;

            DiffAreaEnable = OFF_ON_SWITCH.OFF;
            DiffAreaLimitEnable = OFF_ON_SWITCH.OFF;
            DiffAreaLimit = 0.0f;
            DiffAreaAutoSet = OFF_ON_SWITCH.OFF;
            DiffAreaScopeBegin = 1;
            DiffAreaScopeEnd = 8001;

            FlutterEnable = OFF_ON_SWITCH.OFF;
            FlutterLimitEnable = OFF_ON_SWITCH.OFF;
            // FlutterLimit and LaplacianLimit are int, while AreaLimit and DiffAreaLimit are
            // double, so these defaults are written as 0 rather than 0.0f.
            FlutterLimit = 0;
            FlutterAutoSet = OFF_ON_SWITCH.OFF;
            FlutterScopeBegin = 1;
            FlutterScopeEnd = 8001;

            LaplacianEnable = OFF_ON_SWITCH.OFF;
            LaplacianLimitEnable = OFF_ON_SWITCH.OFF;
            LaplacianLimit = 0;
            LaplacianAutoSet = OFF_ON_SWITCH.OFF;
            LaplacianScopeBegin = 1;
            LaplacianScopeEnd = 8001;

            LcrcAreaEnable = OFF_ON_SWITCH.OFF;
            LcrcAreaJudge = OFF_ON_SWITCH.OFF;
            // All eight Lc/Rc coordinates start at -1.0 rather than the 0 used for the other
            // limits, and they keep that value until a caller sets them.
            LcrcAreaPoint1Lc = -1.0f;
            LcrcAreaPoint1Rc = -1.0f;
            LcrcAreaPoint2Lc = -1.0f;
            LcrcAreaPoint2Rc = -1.0f;
            LcrcAreaPoint3Lc = -1.0f;
            LcrcAreaPoint3Rc = -1.0f;
            LcrcAreaPoint4Lc = -1.0f;
            LcrcAreaPoint4Rc = -1.0f;

            // DischargeEnable is a three-state switch (OFF, FIXED, AUTO). The fixed and auto
            // limits each keep their own value, 0 and 3 here, so switching modes does not reset
            // either one.
            DischargeEnable = OFF_FIXED_AUTO_SWITCH.OFF;
            DischargeJudge = OFF_ON_SWITCH.OFF;
            DischargeFixedLimit = 0;
            DischargeAutoLimit = 3;
            // DischargeDataLength starts at the same 1001 points as RecordLength but is a separate
            // setting and is not kept in step with it.
            DischargeDataLength = 1001;
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="conditionData">測定条件データ</param>
        public ConditionData(ConditionData conditionData)
        {
            // コピー実行
            DischargeLicense = conditionData.DischargeLicense;

            // Every settable property is copied one by one. A property added to the class must be
            // added here as well as to the parameterless constructor, or copies will carry its
            // type default. Base-class members are not copied from the source; they come from
            // DataBase's parameterless constructor. A null source throws NullReferenceException on
            // the first access, and nothing here catches it.
            TableNumber = conditionData.TableNumber;
            // The name string is shared with the source, which has no side effects because strings
            // are immutable.
            TableName = conditionData.TableName;

            AppliedVoltage = conditionData.AppliedVoltage;
            AppliedPulseNumber = conditionData.AppliedPulseNumber;
            DegaussPulseNumber = conditionData.DegaussPulseNumber;
            AppliedInterval = conditionData.AppliedInterval;

            // SamplingSpeed has no setter and is derived from SamplingRange, so copying the range
            // also gives the copy the same speed.
            SamplingRange = conditionData.SamplingRange;
            RecordLength = conditionData.RecordLength;
            AutoSet = conditionData.AutoSet;
            TriggerDelay = conditionData.TriggerDelay;

            AreaEnable = conditionData.AreaEnable;
            AreaLimitEnable = conditionData.AreaLimitEnable;
            AreaLimit = conditionData.AreaLimit;
            AreaAutoSet = conditionData.AreaAutoSet;
            AreaScopeBegin = conditionData.AreaScopeBegin;
            AreaScopeEnd = conditionData.AreaScopeEnd;

            DiffAreaEnable = conditionData.DiffAreaEnable;
            DiffAreaLimitEnable = conditionData.DiffAreaLimitEnable;
            DiffAreaLimit = conditionData.DiffAreaLimit;
            DiffAreaAutoSet = conditionData.DiffAreaAutoSet;
            DiffAreaScopeBegin = conditionData.DiffAreaScopeBegin;
            DiffAreaScopeEnd = conditionData.DiffAreaScopeEnd;

            FlutterEnable = conditionData.FlutterEnable;
            FlutterLimitEnable = conditionData.FlutterLimitEnable;
            FlutterLimit = conditionData.FlutterLimit;
            FlutterAutoSet = conditionData.FlutterAutoSet;
            FlutterScopeBegin = conditionData.FlutterScopeBegin;
            FlutterScopeEnd = conditionData.FlutterScopeEnd;

            LaplacianEnable = conditionData.LaplacianEnable;
            LaplacianLimitEnable = conditionData.LaplacianLimitEnable;
            LaplacianLimit = conditionData.LaplacianLimit;
            LaplacianAutoSet = conditionData.LaplacianAutoSet;
            LaplacianScopeBegin = conditionData.LaplacianScopeBegin;
            LaplacianScopeEnd = conditionData.LaplacianScopeEnd;

            LcrcAreaEnable = conditionData.LcrcAreaEnable;
            LcrcAreaJudge = conditionData.LcrcAreaJudge;
            LcrcAreaPoint1Lc = conditionData.LcrcAreaPoint1Lc;
            LcrcAreaPoint1Rc = conditionData.LcrcAreaPoint1Rc;
            LcrcAreaPoint2Lc = conditionData.LcrcAreaPoint2Lc;
            LcrcAreaPoint2Rc = conditionData.LcrcAreaPoint2Rc;
            LcrcAreaPoint3Lc = conditionData.LcrcAreaPoint3Lc;
            LcrcAreaPoint3Rc = conditionData.LcrcAreaPoint3Rc;
            LcrcAreaPoint4Lc = conditionData.LcrcAreaPoint4Lc;
            LcrcAreaPoint4Rc = conditionData.LcrcAreaPoint4Rc;

            // The three-state switch is copied together with both limits, so a copy also keeps the
            // limit that belongs to the inactive mode.
            DischargeEnable = conditionData.DischargeEnable;
            DischargeJudge = conditionData.DischargeJudge;
            DischargeFixedLimit = conditionData.DischargeFixedLimit;
            DischargeAutoLimit = conditionData.DischargeAutoLimit;
            DischargeDataLength = conditionData.DischargeDataLength;
        }

        /// <summary>
        /// Static table shared by every instance that maps each SAMPLING_RANGE to samples per
        /// second; for example, RANGE50MHZ gives 50,000,000. SamplingSpeed reads it with
        /// TryGetValue, so a range with no entry yields 0.0 instead of throwing. The field is
        /// public and not readonly, so any code can replace or edit the table, and every
        /// ConditionData sees the change at once.
        /// </summary>
        public static Dictionary<SAMPLING_RANGE, double> SamplingSpeedDictionary = new Dictionary<SAMPLING_RANGE, double>()
        {
            { SAMPLING_RANGE.RANGE10MHZ, 10000000 },
            { SAMPLING_RANGE.RANGE20MHZ, 20000000 },
            { SAMPLING_RANGE.RANGE50MHZ, 50000000 },
            { SAMPLING_RANGE.RANGE100MHZ, 100000000 },
            { SAMPLING_RANGE.RANGE200MHZ, 200000000 },
        };
    }
}
