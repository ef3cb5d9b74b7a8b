/*
 * Collects the shared vocabulary of the measurement data classes: enums for instrument model,
 * switch positions, measurement mode and status, calibration outcome and judgement result; const
 * bounds for every adjustable setting; and static dictionaries that give the text each enum value
 * is rendered as. Derived data classes such as TableData inherit it, so they use these nested
 * names without qualification. Two parallel enums number the functions and arguments reported in
 * communication errors, and SamplingInterval turns a sampling range into a period. No instance
 * state lives here, so no call order is required.
 */
using System;
using System.Collections.Generic;

namespace Data
{
  /// <summary>
  /// Being abstract, it is reached only through derived classes; runtime serialization needs
  /// Serializable on every class in a hierarchy, so the attribute is needed here for TableData to
  /// serialize. In the dictionaries below, ExistenceState, SaveState, SamplingRange,
  /// CalibrationError and MeasurementStatus map each value to the decimal digits of its own
  /// integer, for example CALIBRATION_ERROR.NORMAL_REDUCE to "105" and SAMPLING_RANGE.RANGE10MHZ to
  /// "1", while the rest map to names. Every declared value has a key; a value cast from an
  /// undeclared integer has none, and indexing with it throws KeyNotFoundException.
  /// </summary>
  [Serializable]
  public abstract class DataBase
  {
    /// <summary>機種定義</summary>
    public enum INSTRUMENT_MODEL
    {
      /// <summary>
      /// For ST4030 the applied voltage may range from MinimumAppliedVoltage to
      /// MaximumAppliedVoltageST4030, 100 to 3300 V.
      /// </summary>
      ST4030 = 0,
      /// <summary>
      /// ST4030A raises the applied-voltage ceiling to MaximumAppliedVoltageST4030A, 4200 V, while
      /// the minimum stays 100 V.
      /// </summary>
      ST4030A = 1,
      /// <summary>
      /// Any other model maps to an empty display name in InstrumentModelDictionary and has no
      /// applied-voltage maximum among the constants here.
      /// </summary>
      OHTER = -1
    };

    /// <summary>表示切替えスイッチ定義</summary>
    public enum OFF_ON_SWITCH
    {
      /// <summary>切替スイッチ「OFF」</summary>
      OFF = 0,
      /// <summary>切替スイッチ「ON」</summary>
      ON = 1
    };

    /// <summary>表示切替えスイッチ定義</summary>
    public enum OFF_FIXED_AUTO_SWITCH
    {
      /// <summary>切替スイッチ「OFF」</summary>
      OFF = 0,
      /// <summary>切替スイッチ「固定」</summary>
      FIXED = 1,
      /// <summary>切替スイッチ「自動」</summary>
      AUTO = 2
    };

    /// <summary>測定モード</summary>
    public enum MEASUREMENT_MODE
    {
      /// <summary>測定モード「測定中」</summary>
      NONE = 0,
      /// <summary>測定モード「セッティング測定」</summary>
      SETTING = 1,
      /// <summary>測定モード「一般測定」</summary>
      GENERAL = 2,
      /// <summary>測定モード「BDV測定」</summary>
      BDV = 3,
    }

    /// <summary>有無状態</summary>
    public enum EXISTENCE_STATE
    {
      /// <summary>「無」</summary>
      NOTEXIST = 0,
      /// <summary>「有」</summary>
      EXIST = 1,
    }

    /// <summary>保存状態</summary>
    public enum SAVE_STATE
    {
      /// <summary>「未保存」</summary>
      UNSAVED = 0,
      /// <summary>「保存済(USB接続状態)」</summary>
      SAVED = 1,
    }

    /// <summary>サンプリングレンジ周波数</summary>
    public enum SAMPLING_RANGE
    {
      /// <summary>「10MHz」</summary>
      RANGE10MHZ = 1,
      /// <summary>「20MHz」</summary>
      RANGE20MHZ = 2,
      /// <summary>「50MHz」</summary>
      RANGE50MHZ = 3,
      /// <summary>「100MHz」</summary>
      RANGE100MHZ = 4,
      /// <summary>「200MHz」</summary>
      RANGE200MHZ = 5,
    }

    /// <summary>校正タイプ</summary>
    public enum CALIBRATION_TYPE
    {
      /// <summary>「TYPE1」</summary>
      TYPE1 = 0,
      /// <summary>「TYPE2」</summary>
      TYPE2 = 1
    }

    /// <summary>校正動作状態エラー</summary>
    public enum CALIBRATION_ERROR
    {
      /// <summary>「正常」</summary>
      NORMAL = 0,
      /// <summary>「中止」</summary>
      STOP = 1,
      /// <summary>「電流未挿入」</summary>
      OPEN = 2,
      /// <summary>「電圧低下」</summary>
      VOLTAGE_LOW = 3,
      /// <summary>「波形周期一定せず」</summary>
      CYCLE_SLOW = 4,
      /// <summary>「波形周期一定せず」</summary>
      CYCLE_FAST = 5,
      /// <summary>「DATAグラフ不安定」</summary>
      UNSTABLE = 6,
      /// <summary>「放電状態」</summary>
      DISCHARGE = 7,
      /// <summary>「機器内部抵抗値異常」</summary>
      ABNORMAL_VALUE = 8,
      /// <summary>「Waveform取得リトライオーバー」</summary>
      ANALYZE_WAVEFORM = 9,
      /// <summary>「機器内部抵抗オーバーレンジ」</summary>
      OVERRANGE = 10,
      /// <summary>「測定過電流」</summary>
      OVERCURRENT = 11,
      /// <summary>「正常完了（電圧低下検出）」</summary>
      NORMAL_VOLTAGE_LOW = 101,
      /// <summary>「正常完了（不安定検出）」</summary>
      NORMAL_UNSTABLE = 102,
      /// <summary>「正常完了（放電状態検出）」</summary>
      NORMAL_DISCHARGE = 103,
      /// <summary>「正常完了（抵抗値増加 検出）」</summary>
      NORMAL_INCREASE = 104,
      /// <summary>「正常完了（抵抗値減少 検出）」</summary>
      NORMAL_REDUCE = 105
    }

    /// <summary>測定ステータス</summary>
    public enum MEASUREMENT_STATUS
    {
      /// <summary>「正常」</summary>
      NORMAL = 0,
      /// <summary>「-----」</summary>
      UNMEASURED = 1,
      /// <summary>「Open」</summary>
      OPEN_ERROR = 2,
      /// <summary>「誘電体不足」</summary>
      SHORTFALL_ERROR = 3,
      /// <summary>「未校正」</summary>
      UNCAL_ERROR = 4,
      /// <summary>「機器異常」</summary>
      HARDWARE_ERROR = 5,
      /// <summary>「過大容量」</summary>
      OVERRANGE_ERROR = 6,
      /// <summary>「測定過電流」</summary>
      OVERCURRENT_ERROR = 7
    }

    /// <summary>総合判定結果</summary>
    public enum JUDGE_RESULT
    {
      /// <summary>「IN(INの判定結果)」</summary>
      IN = 0,
      /// <summary>「OUT(OUTの判定結果)」</summary>
      OUT = 1,
      /// <summary>「NONE(No判定結果)」</summary>
      NONE = 2,
    }

    /// <summary>総合判定結果</summary>
    public enum OVERALL_JUDGE_RESULT
    {
      /// <summary>「PASS(INの判定結果)」</summary>
      PASS = 0,
      /// <summary>「FAIL(OUTの判定結果)」</summary>
      FAIL = 1,
      /// <summary>「NONE(No判定結果)」</summary>
      NONE = 2,
    }

    /// <summary>通信エラーの機能番号(ErrorCommunicationError の {1})</summary>
    public enum E_FUNCTION
    {
      /// <summary>
      /// Function numbers run from 1 to 42 without gaps, one per adjustable setting or action; they
      /// equal the E_ARGUMENTS number of the same name only from 1 to 6.
      /// </summary>
      DISCHARGE_LICENSE = 1,
      MEASUREMENT_MODE = 2,
      TABLE_SAVE = 3,
      TABLE_SELECT = 4,
      APPLIED_VOLTAGE = 5,
      /// <summary>
      /// Applied pulses are bounded to 1 through 32; degauss pulses, bounded separately, may be 0
      /// through 10.
      /// </summary>
      PULSE_NUMBER = 6,
      /// <summary>
      /// The applied interval is bounded to 0.05 through 1.0 s by MinimumAppliedInterval and
      /// MaximumAppliedInterval.
      /// </summary>
      APPLIED_INTERVAL = 7,
      /// <summary>
      /// SAMPLING_RANGE starts at 1 but SamplingInterval at index 0, so the period for a range sits
      /// at index (int)range - 1: RANGE50MHZ is 3, index 2, giving 20. Each entry equals 1000
      /// divided by the frequency in MHz, so the values read as nanoseconds.
      /// </summary>
      SAMPLING_RANGE = 8,
      /// <summary>
      /// Valid record lengths run from 1001 to 8001 in steps of RecordNumberStep (1000), giving
      /// eight lengths: 1001, 2001 and so on up to 8001, each one more than a multiple of 1000. The
      /// discharge data length shares the same 1001 to 8001 bounds.
      /// </summary>
      RECORD_LENGTH = 9,
      SAMPLING_AUTOSET = 10,
      /// <summary>
      /// The trigger delay is bounded to 0.0 through 9.999 μs.
      /// </summary>
      TRIGGER_DELAY = 11,
      /// <summary>
      /// Each judgement family, area, difference area, flutter and Laplacian, takes five
      /// consecutive codes in the order ENABLE, LIMIT_ENABLE, LIMIT, AUTOSET, SCOPE: 12 to 16, 17
      /// to 21, 22 to 26 and 27 to 31. Area and difference-area limits lie in 0.0 to 99.99, while
      /// flutter and Laplacian limits are integers from 0 to 999999.
      /// </summary>
      AREA_ENABLE = 12,
      AREA_LIMIT_ENABLE = 13,
      AREA_LIMIT = 14,
      AREA_AUTOSET = 15,
      AREA_SCOPE = 16,
      DIFF_AREA_ENABLE = 17,
      DIFF_AREA_LIMIT_ENABLE = 18,
      DIFF_AREA_LIMIT = 19,
      DIFF_AREA_AUTOSET = 20,
      DIFF_AREA_SCOPE = 21,
      FLUTTER_ENABLE = 22,
      FLUTTER_LIMIT_ENABLE = 23,
      FLUTTER_LIMIT = 24,
      FLUTTER_AUTOSET = 25,
      FLUTTER_SCOPE = 26,
      LAPLACIAN_ENABLE = 27,
      LAPLACIAN_LIMIT_ENABLE = 28,
      LAPLACIAN_LIMIT = 29,
      LAPLACIAN_AUTOSET = 30,
      LAPLACIAN_SCOPE = 31,
      /// <summary>
      /// The LCRC group has four codes, 32 to 35, and no LIMIT or AUTOSET entry; the LCRC area
      /// bounds are -1.0 to 1.0.
      /// </summary>
      LCRC_AREA_ENABLE = 32,
      LCRC_AREA_EXTRA_RANGE = 33,
      LCRC_AREA_JUDGE = 34,
      LCRC_AREA_AREA = 35,
      /// <summary>
      /// Discharge bounds are 0 to 999 V for the fixed limit, 3 to 100 % for the automatic limit,
      /// and 1001 to 8001 points, counted on one side, for the data length.
      /// </summary>
      DISCHARGE_ENABLE = 36,
      DISCHARGE_JUDGE = 37,
      DISCHARGE_FIXED_LIMIT = 38,
      DISCHARGE_AUTO_LIMIT = 39,
      DISCHARGE_DATA_LENGTH = 40,
      CALIBRATION_VOLTAGE_ERROR = 41,
      CALIBRATION_VOLTAGE_VALID = 42,
    }

    /// <summary>通信エラーの引数番号(ErrorCommunicationError の {2})</summary>
    public enum E_ARGUMENTS
    {
      /// <summary>
      /// Member names mirror E_FUNCTION, but the numbers differ after 6, so convert between the two
      /// enums by name and not by casting through int:
      /// (E_ARGUMENTS)(int)E_FUNCTION.APPLIED_INTERVAL would give PULSE_NUMBER_SEPARATOR.
      /// </summary>
      DISCHARGE_LICENSE = 1,
      MEASUREMENT_MODE = 2,
      TABLE_SAVE = 3,
      TABLE_SELECT = 4,
      APPLIED_VOLTAGE = 5,
      PULSE_NUMBER = 6,
      /// <summary>
      /// Each _SEPARATOR entry has no E_FUNCTION counterpart and pushes every later argument number
      /// up by one, starting here: APPLIED_INTERVAL is function 7 but argument 8.
      /// </summary>
      PULSE_NUMBER_SEPARATOR = 7,
      APPLIED_INTERVAL = 8,
      SAMPLING_RANGE = 9,
      RECORD_LENGTH = 10,
      SAMPLING_AUTOSET = 11,
      TRIGGER_DELAY = 12,
      AREA_ENABLE = 13,
      AREA_LIMIT_ENABLE = 14,
      AREA_LIMIT = 15,
      AREA_AUTOSET = 16,
      AREA_SCOPE = 17,
      /// <summary>
      /// With their separators, the judgement families take six argument numbers each: area 13 to
      /// 18, difference area 19 to 24, flutter 25 to 30 and Laplacian 31 to 36.
      /// </summary>
      AREA_SCOPE_SEPARATOR = 18,
      DIFF_AREA_ENABLE = 19,
      DIFF_AREA_LIMIT_ENABLE = 20,
      DIFF_AREA_LIMIT = 21,
      DIFF_AREA_AUTOSET = 22,
      DIFF_AREA_SCOPE = 23,
      DIFF_AREA_SCOPE_SEPARATOR = 24,
      FLUTTER_ENABLE = 25,
      FLUTTER_LIMIT_ENABLE = 26,
      FLUTTER_LIMIT = 27,
      FLUTTER_AUTOSET = 28,
      FLUTTER_SCOPE = 29,
      FLUTTER_SCOPE_SEPARATOR = 30,
      LAPLACIAN_ENABLE = 31,
      LAPLACIAN_LIMIT_ENABLE = 32,
      LAPLACIAN_LIMIT = 33,
      LAPLACIAN_AUTOSET = 34,
      LAPLACIAN_SCOPE = 35,
      LAPLACIAN_SCOPE_SEPARATOR = 36,
      /// <summary>
      /// By the LCRC group the offset from E_FUNCTION has grown to five, so LCRC_AREA_ENABLE is
      /// argument 37 against function 32.
      /// </summary>
      LCRC_AREA_ENABLE = 37,
      LCRC_AREA_EXTRA_RANGE = 38,
      LCRC_AREA_JUDGE = 39,
      LCRC_AREA_AREA = 40,
      LCRC_AREA_AREA_SEPARATOR = 41,
      DISCHARGE_ENABLE = 42,
      DISCHARGE_JUDGE = 43,
      DISCHARGE_FIXED_LIMIT = 44,
      DISCHARGE_AUTO_LIMIT = 45,
      DISCHARGE_DATA_LENGTH = 46,
      CALIBRATION_VOLTAGE_ERROR = 47,
      /// <summary>
      /// Six separators in all make the final offset six: CALIBRATION_VOLTAGE_VALID is function 42
      /// and argument 48.
      /// </summary>
      CALIBRATION_VOLTAGE_VALID = 48,
    }

    /// <summary>サンプリング周期</summary>
    public static readonly int[] SamplingInterval = new int[] {
      100, // 10MHz
      50,  // 20MHz
      20,  // 50MHz
      10,  // 100MHz
      5 }; // 200MHz

    /// <summary>定格出力最小値[V]</summary>
    public const double MinimumAppliedVoltage = 100.0;

    /// <summary>定格出力最大値[V](ST4030)</summary>
    public const double MaximumAppliedVoltageST4030 = 3300.0;

    /// <summary>定格出力最大値[V](ST4030A)</summary>
    public const double MaximumAppliedVoltageST4030A = 4200.0;

    /// <summary>印加パルス数最小値[回]</summary>
    public const int MinimumAppliedPulseNumber = 1;

    /// <summary>印加パルス数最大値[回]</summary>
    public const int MaximumAppliedPulseNumber = 32;

    /// <summary>消磁パルス数最小値[回]</summary>
    public const int MinimumDegaussPulseNumber = 0;

    /// <summary>消磁パルス数最大値[回]</summary>
    public const int MaximumDegaussPulseNumber = 10;

    /// <summary>印加間隔最小値[s]</summary>
    public const double MinimumAppliedInterval = 0.05;

    /// <summary>印加間隔最大値[s]</summary>
    public const double MaximumAppliedInterval = 1.0;

    /// <summary>サンプリング点数最小値[個]</summary>
    public const int MinimumRecordLength = 1001;

    /// <summary>サンプリング点数最大値[個]</summary>
    public const int MaximumRecordLength = 8001;

    /// <summary>サンプリング点数変化単位[個]</summary>
    public const int RecordNumberStep = 1000;

    /// <summary>トリガ遅延時間最小値[μs]</summary>
    public const double MinimumTriggerDelay = 0.0;

    /// <summary>トリガ遅延時間最大値[μs]</summary>
    public const double MaximumTriggerDelay = 9.999;

    /// <summary>面積下限値最小値[]</summary>
    public const double MinimumAreaLimit = 0.0;

    /// <summary>面積下限値最大値[]</summary>
    public const double MaximumAreaLimit = 99.99;

    /// <summary>差分面積下限値最小値[]</summary>
    public const double MinimumDiffAreaLimit = 0.0;

    /// <summary>差分面積下限値最大値[]</summary>
    public const double MaximumDiffAreaLimit = 99.99;

    /// <summary>抵抗値上下フラッタリング判定回数スレッシュ値最小値[回]</summary>
    public const int MinimumFlutterLimit = 0;

    /// <summary>抵抗値上下フラッタリング判定回数スレッシュ値最大値[回]</summary>
    public const int MaximumFlutterLimit = 999999;

    /// <summary>ラプラシアン変換係数下限値最小値[]</summary>
    public const int MinimumLaplacianLimit = 0;

    /// <summary>ラプラシアン変換係数下限値最大値[]</summary>
    public const int MaximumLaplacianLimit = 999999;

    /// <summary>LCRC面積下限値最小値[]</summary>
    public const double MinimumLcrcArea = -1.0;

    /// <summary>LCRC面積下限値最大値[]</summary>
    public const double MaximumLcrcArea = 1.0;

    /// <summary>放電判定固定電圧値最小値[V]</summary>
    public const int MinimumDischargeFixedLimit = 0;

    /// <summary>放電判定固定電圧値最大値[V]</summary>
    public const int MaximumDischargeFixedLimit = 999;

    /// <summary>放電判定自動電圧値最小値[%]</summary>
    public const int MinimumDischargeAutoLimit = 3;

    /// <summary>放電判定自動電圧値最大値[%]</summary>
    public const int MaximumDischargeAutoLimit = 100;

    /// <summary>放電判定データ計算区間(片側のサンプリング点数)最小値[個]</summary>
    public const int MinimumDischargeDataLength = 1001;

    /// <summary>放電判定データ計算区間(片側のサンプリング点数)最大値[個]</summary>
    public const int MaximumDischargeDataLength = 8001;

    /// <summary>波形取込中と判定する判定値判定幅最小値[個]</summary>
    public const int MinimumJudgmentScope = 1;

    /// <summary>波形取込中と判定する判定値判定幅最大値[個]</summary>
    public const int MaximumJudgmentScope = 8001;

    /// <summary>次のパルス印加中と判定する判定数最小値[個]</summary>
    public const int MinimumDischargeDetect = 0;

    /// <summary>次のパルス印加中と判定する判定数最大値[個]</summary>
    public const int MaximumDischargeDetect = 10;

    /// <summary>テーブル番号最小値</summary>
    public const int MinimumTableNumber = 1;

    /// <summary>テーブル番号最大値</summary>
    public const int MaximumTableNumber = 255;

    /// <summary>機種名表示切替</summary>
    public static Dictionary<INSTRUMENT_MODEL, string> InstrumentModelDictionary = new Dictionary<INSTRUMENT_MODEL, string>()
    {
      { INSTRUMENT_MODEL.ST4030, "ST4030"},
      { INSTRUMENT_MODEL.ST4030A, "ST4030A"},
      { INSTRUMENT_MODEL.OHTER, ""},
    };

    /// <summary>測定モード表示切替</summary>
    public static Dictionary<MEASUREMENT_MODE, string> MeasurementModeDictionary = new Dictionary<MEASUREMENT_MODE, string>()
    {
      { MEASUREMENT_MODE.NONE, "NONE"},
      { MEASUREMENT_MODE.SETTING, "SETTing"},
      { MEASUREMENT_MODE.GENERAL, "GENeral"},
      { MEASUREMENT_MODE.BDV, "BDV"},
    };

    /// <summary>表示切替えスイッチ表示切替</summary>
    public static Dictionary<OFF_ON_SWITCH, string> OffOnSwitchDictionary = new Dictionary<OFF_ON_SWITCH, string>()
    {
      { OFF_ON_SWITCH.OFF, "OFF"},
      { OFF_ON_SWITCH.ON, "ON"},
    };

    /// <summary>表示切替えスイッチ表示切替</summary>
    public static Dictionary<OFF_FIXED_AUTO_SWITCH, string> OffFixedAutoSwitchDictionary = new Dictionary<OFF_FIXED_AUTO_SWITCH, string>()
    {
      { OFF_FIXED_AUTO_SWITCH.OFF, "OFF"},
      { OFF_FIXED_AUTO_SWITCH.FIXED, "FIXED"},
      { OFF_FIXED_AUTO_SWITCH.AUTO, "AUTO"},
    };

    /// <summary>有無表示切り替え</summary>
    public static Dictionary<EXISTENCE_STATE, string> ExistenceStateDictionary = new Dictionary<EXISTENCE_STATE, string>()
    {
      { EXISTENCE_STATE.NOTEXIST, "0"},
      { EXISTENCE_STATE.EXIST, "1"},
    };

    /// <summary>保存状態表示切替え</summary>
    public static Dictionary<SAVE_STATE, string> SaveStateDictionary = new Dictionary<SAVE_STATE, string>()
    {
      { SAVE_STATE.UNSAVED, "0"},
      { SAVE_STATE.SAVED, "1"},
    };

    /// <summary>サンプリングレンジ周波数表示切替</summary>
    public static Dictionary<SAMPLING_RANGE, string> SamplingRangeDictionary = new Dictionary<SAMPLING_RANGE, string>()
    {
      { SAMPLING_RANGE.RANGE10MHZ, "1"},
      { SAMPLING_RANGE.RANGE20MHZ, "2"},
      { SAMPLING_RANGE.RANGE50MHZ, "3"},
      { SAMPLING_RANGE.RANGE100MHZ, "4"},
      { SAMPLING_RANGE.RANGE200MHZ, "5"},
    };

    /// <summary>校正タイプ表示切替</summary>
    public static Dictionary<CALIBRATION_TYPE, string> CalibrationTypeDictionary = new Dictionary<CALIBRATION_TYPE, string>()
    {
      { CALIBRATION_TYPE.TYPE1, "TYPE1"},
      { CALIBRATION_TYPE.TYPE2, "TYPE2"},
    };

    /// <summary>校正動作状態切替表示</summary>
    public static Dictionary<CALIBRATION_ERROR, string> CalibrationErrorDictionary = new Dictionary<CALIBRATION_ERROR, string>()
    {
      { CALIBRATION_ERROR.NORMAL, "0"},
      { CALIBRATION_ERROR.STOP, "1"},
      { CALIBRATION_ERROR.OPEN, "2"},
      { CALIBRATION_ERROR.VOLTAGE_LOW, "3"},
      { CALIBRATION_ERROR.CYCLE_SLOW, "4"},
      { CALIBRATION_ERROR.CYCLE_FAST, "5"},
      { CALIBRATION_ERROR.UNSTABLE, "6"},
      { CALIBRATION_ERROR.DISCHARGE, "7"},
      { CALIBRATION_ERROR.ABNORMAL_VALUE, "8"},
      { CALIBRATION_ERROR.ANALYZE_WAVEFORM, "9"},
      { CALIBRATION_ERROR.OVERRANGE, "10"},
      { CALIBRATION_ERROR.OVERCURRENT, "11"},
      { CALIBRATION_ERROR.NORMAL_VOLTAGE_LOW, "101"},
      { CALIBRATION_ERROR.NORMAL_UNSTABLE, "102"},
      { CALIBRATION_ERROR.NORMAL_DISCHARGE, "103"},
      { CALIBRATION_ERROR.NORMAL_INCREASE, "104"},
      { CALIBRATION_ERROR.NORMAL_REDUCE, "105"},
    };

    /// <summary>測定ステータス表示切替</summary>
    public static Dictionary<MEASUREMENT_STATUS, string> MeasurementStatusDictionary = new Dictionary<MEASUREMENT_STATUS, string>()
    {
      { MEASUREMENT_STATUS.NORMAL, "0"},
      { MEASUREMENT_STATUS.UNMEASURED, "1"},
      { MEASUREMENT_STATUS.OPEN_ERROR, "2"},
      { MEASUREMENT_STATUS.SHORTFALL_ERROR, "3"},
      { MEASUREMENT_STATUS.UNCAL_ERROR, "4"},
      { MEASUREMENT_STATUS.HARDWARE_ERROR, "5"},
      { MEASUREMENT_STATUS.OVERRANGE_ERROR, "6"},
      { MEASUREMENT_STATUS.OVERCURRENT_ERROR, "7"},
    };

    /// <summary>総合判定結果表示切替</summary>
    public static Dictionary<OVERALL_JUDGE_RESULT, string> OverallJudgeResultDictionary = new Dictionary<OVERALL_JUDGE_RESULT, string>()
    {
      { OVERALL_JUDGE_RESULT.PASS, "PASS"},
      { OVERALL_JUDGE_RESULT.FAIL, "FAIL"},
      { OVERALL_JUDGE_RESULT.NONE, "NONE"},
    };

    /// <summary>総合判定結果表示切替</summary>
    public static Dictionary<JUDGE_RESULT, string> JudgeResultDictionary = new Dictionary<JUDGE_RESULT, string>()
    {
      { JUDGE_RESULT.IN, "IN"},
      { JUDGE_RESULT.OUT, "OUT"},
      { JUDGE_RESULT.NONE, "NONE"},
    };

  }
}
