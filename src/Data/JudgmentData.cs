/*
 * Holds measurement judgment results. PulseJudgment carries the overall verdict and each check's
 * verdict for one pulse. JudgmentData carries the measurement status, the value and verdict of
 * each check, an Lc/Rc value list and a list of PulseJudgment. Both lists start null and are
 * created one entry per pulse by MakeAreaLcRcValueData and MakePulseJudgmentData, which replace
 * any existing list and fall back to null on failure. The copy constructor duplicates the lists
 * but not their elements.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace Data
{
    /// <summary>
    /// パルス判定データ管理クラス
    /// </summary>
    [Serializable]
    public class PulseJudgment : DataBase
    {
        // 総合判定
        public OVERALL_JUDGE_RESULT OverallResult { get; set; }
        // 波形面積判定
        public JUDGE_RESULT WaveAreaResult { get; set; }
        // 波形微分値判定
        public JUDGE_RESULT WaveDiffResult { get; set; }
        // 波形フラッタ判定
        public JUDGE_RESULT WaveFltrResult { get; set; }
        // 波形ラプラシアン判定
        public JUDGE_RESULT WaveLapcResult { get; set; }
        // 波形面積Lc/Rc判定
        public JUDGE_RESULT AreaLcrcResult { get; set; }
        // 放電判定
        public JUDGE_RESULT DischargeResult { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PulseJudgment()
        {
            // 初期化
            OverallResult = OVERALL_JUDGE_RESULT.NONE;
            // Every per-check verdict starts as NONE, like the overall verdict, until a caller
            // assigns one.
            WaveAreaResult = JUDGE_RESULT.NONE;
            WaveDiffResult = JUDGE_RESULT.NONE;
            WaveFltrResult = JUDGE_RESULT.NONE;
            WaveLapcResult = JUDGE_RESULT.NONE;
            AreaLcrcResult = JUDGE_RESULT.NONE;
            DischargeResult = JUDGE_RESULT.NONE;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="overallResult">総合判定</param>
        /// <param name="waveAreaResult">波形面積判定</param>
        /// <param name="waveDiffResult">波形微分値判定</param>
        /// <param name="waveFltrResult">波形フラッタ判定</param>
        /// <param name="waveLapcResult">波形ラプラシアン判定</param>
        /// <param name="areaLcrcResult">波形面積Lc/Rc判定</param>
        /// <param name="dischargeResult">波形放電判定</param>
        public PulseJudgment(OVERALL_JUDGE_RESULT overallResult, JUDGE_RESULT waveAreaResult, JUDGE_RESULT waveDiffResult, JUDGE_RESULT waveFltrResult, JUDGE_RESULT waveLapcResult, JUDGE_RESULT areaLcrcResult, JUDGE_RESULT dischargeResult)
        {
            // 設定
            OverallResult = overallResult;
            // The arguments follow the property order. Swapping two JUDGE_RESULT arguments still
            // compiles because they share a type, so the order must be kept by hand.
            WaveAreaResult = waveAreaResult;
            WaveDiffResult = waveDiffResult;
            WaveFltrResult = waveFltrResult;
            WaveLapcResult = waveLapcResult;
            AreaLcrcResult = areaLcrcResult;
            DischargeResult = dischargeResult;
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="pulseJudgment">パルス判定データ</param>
        public PulseJudgment(PulseJudgment pulseJudgment)
        {
            // コピー実行
            OverallResult = pulseJudgment.OverallResult;
            // All seven members are enums and copy by value, so the copy shares nothing with the
            // source. A null source throws NullReferenceException, which is not caught here.
            WaveAreaResult = pulseJudgment.WaveAreaResult;
            WaveDiffResult = pulseJudgment.WaveDiffResult;
            WaveFltrResult = pulseJudgment.WaveFltrResult;
            WaveLapcResult = pulseJudgment.WaveLapcResult;
            AreaLcrcResult = pulseJudgment.AreaLcrcResult;
            DischargeResult = pulseJudgment.DischargeResult;
        }
    }

    /// <summary>
    /// 判定データ管理クラス
    /// </summary>
    [Serializable]
    public class JudgmentData : DataBase
    {
        // 測定結果
        public MEASUREMENT_STATUS MeasurementStatus { get; set; }
        // 総合判定
        public OVERALL_JUDGE_RESULT OverallResult { get; set; }
        // 波形面積値
        public double WaveAreaValue { get; set; }
        // 波形面積判定
        public JUDGE_RESULT WaveAreaResult { get; set; }
        // 波形微分値
        public double WaveDiffValue { get; set; }
        // 波形微分値判定
        public JUDGE_RESULT WaveDiffResult { get; set; }
        // 波形フラッタ値
        public double WaveFltrValue { get; set; }
        // 波形フラッタ判定
        public JUDGE_RESULT WaveFltrResult { get; set; }
        // 波形ラプラシアン値
        public double WaveLapcValue { get; set; }
        // 波形ラプラシアン判定
        public JUDGE_RESULT WaveLapcResult { get; set; }
        // 面積Lc/Rc値
        public List<LcRcData> AreaLcRcValue { get; set; }
        // 面積Lc/Rc判定
        public JUDGE_RESULT AreaLcrcResult { get; set; }
        // 放電値
        public double DischargeValue { get; set; }
        // 放電判定
        public JUDGE_RESULT DischargeResult { get; set; }
        // パルス判定リスト
        public List<PulseJudgment> PulseJudgment { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JudgmentData()
        {
            // 初期化
            MeasurementStatus = MEASUREMENT_STATUS.NORMAL;
            // Check values start at 0.0 and both lists start null, so AreaLcRcValue and
            // PulseJudgment must be built with the Make methods before they are indexed.
            OverallResult = OVERALL_JUDGE_RESULT.NONE;
            WaveAreaValue = 0.0f;
            WaveAreaResult = JUDGE_RESULT.NONE;
            WaveDiffValue = 0.0f;
            WaveDiffResult = JUDGE_RESULT.NONE;
            WaveFltrValue = 0.0f;
            WaveFltrResult = JUDGE_RESULT.NONE;
            WaveLapcValue = 0.0f;
            WaveLapcResult = JUDGE_RESULT.NONE;
            AreaLcRcValue = null;
            AreaLcrcResult = JUDGE_RESULT.NONE;
            DischargeValue = 0.0f;
            DischargeResult = JUDGE_RESULT.NONE;
            PulseJudgment = null;
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="judgmentData">判定データ</param>
        public JudgmentData(JudgmentData judgmentData)
        {
            // A null source throws; the exception is swallowed, leaving later fields at their
            // defaults. A null list is copied as null.
            try
            {
                // コピー実行
                MeasurementStatus = judgmentData.MeasurementStatus;
                OverallResult = judgmentData.OverallResult;
                WaveAreaValue = judgmentData.WaveAreaValue;
                WaveAreaResult = judgmentData.WaveAreaResult;
                WaveDiffValue = judgmentData.WaveDiffValue;
                WaveDiffResult = judgmentData.WaveDiffResult;
                WaveFltrValue = judgmentData.WaveFltrValue;
                WaveFltrResult = judgmentData.WaveFltrResult;
                WaveLapcValue = judgmentData.WaveLapcValue;
                WaveLapcResult = judgmentData.WaveLapcResult;
                // The new list holds the same LcRcData references as the source, so editing an
                // element through either object shows in both; only adding or removing entries is
                // independent.
                AreaLcRcValue = judgmentData.AreaLcRcValue == null ? null : new List<LcRcData>(judgmentData.AreaLcRcValue);
                AreaLcrcResult = judgmentData.AreaLcrcResult;
                DischargeValue = judgmentData.DischargeValue;
                DischargeResult = judgmentData.DischargeResult;
                // This is the same shallow copy, so the PulseJudgment elements are shared with the
                // source.
                PulseJudgment = judgmentData.PulseJudgment == null ? null : new List<PulseJudgment>(judgmentData.PulseJudgment);
            }
            catch (Exception)
            {
                // Nop
            }
        }
        
        /// <summary>
        /// 判定データ生成(面積Lc/Rc判定値)
        /// </summary>
        /// <param name="pulseNumber">パルス数</param>
        /// <returns>成否</returns>
        public bool MakeAreaLcRcValueData(int pulseNumber)
        {
            // Return値
            bool Result = false;
            // Enumerable.Range(0, pulseNumber) yields one index per pulse, and each index becomes
            // a fresh LcRcData with Lc and Rc at 0.0; pulseNumber 3 gives three such entries. A
            // count of zero gives an empty list and returns true. A negative count makes Range
            // throw ArgumentOutOfRangeException, which sets the list to null and returns false.
            // Either way, any previous list is replaced.
            try
            {
                // 面積Lc/Rc判定値生成
                AreaLcRcValue = Enumerable.Range(0, pulseNumber)
                                .Select(x => new LcRcData())
                                .ToList();

                // 結果返却
                Result = true;
            }
            catch (Exception)
            {
                // Null運用
                AreaLcRcValue = null;
            }
            return Result;
        }

        /// <summary>
        /// 判定データ生成(パルス判定リスト)
        /// </summary>
        /// <param name="pulseNumber">パルス数</param>
        /// <returns>成否</returns>
        public bool MakePulseJudgmentData(int pulseNumber)
        {
            // Return値
            bool Result = false;
            // Works like MakeAreaLcRcValueData but fills the list with PulseJudgment objects whose
            // verdicts are all NONE. Inside the lambda, new PulseJudgment() resolves to the type,
            // not the same-named property.
            try
            {
                // パルス判定リスト生成
                PulseJudgment = Enumerable.Range(0, pulseNumber)
                                .Select(x => new PulseJudgment())
                                .ToList();

                // 結果返却
                Result = true;
            }
            catch (Exception)
            {
                // Null運用
                PulseJudgment = null;
            }
            // False means the list is now null; its previous contents are not kept.
            return Result;
        }
    }
}
