using System;
using Communication;
using Data;
using LormeNix.Properties;

namespace Command
{
    /// <summary>
    /// Fetches the judgments of the last test run. Each query is followed by the error check, and
    /// the reply words are those of MeasurementStatusDictionary, OverallJudgeResultDictionary and
    /// JudgeResultDictionary. DischargeLicense and AppliedPulseNumber must be set before Receive.
    /// </summary>
    [Serializable]
    public class JudgmentCommand : ProperCommand
    {
        #region フィールド

        /// <summary>
        /// Error messages use this class id, then a method number (1 status, 2 overall, 3 area,
        /// 4 diff, 5 flutter, 6 laplacian, 7 Lc/Rc values, 8 Lc/Rc result, 9 discharge, 10 pulses)
        /// and a check number.
        /// </summary>
        protected const int ClassId = 5;

        #endregion


        #region プロパティ

        public JudgmentData JudgmentData { get; set; }

        public DataBase.OFF_ON_SWITCH DischargeLicense { get; set; }

        public int AppliedPulseNumber { get; set; }

        #endregion


        #region コンストラクタ

        public JudgmentCommand()
        {
            JudgmentData = new JudgmentData();
            DischargeLicense = DataBase.OFF_ON_SWITCH.OFF;
            AppliedPulseNumber = 0;
        }

        public JudgmentCommand(CommunicationBase communication)
            : base(communication)
        {
            JudgmentData = new JudgmentData();
            DischargeLicense = DataBase.OFF_ON_SWITCH.OFF;
            AppliedPulseNumber = 0;
        }

        #endregion


        #region 受信メソッド

        /// <summary>
        /// Fills the given instance's JudgmentData in place, so a caller that shares the object sees
        /// the results. Returns false at the first failing query or unparsable reply.
        /// </summary>
        public bool Receive(JudgmentCommand judgmentCommand)
        {
            var judgmentData = judgmentCommand.JudgmentData;
            var messageRead = "";
            var measurementStatus = DataBase.MEASUREMENT_STATUS.NORMAL;
            var overallResult = DataBase.OVERALL_JUDGE_RESULT.NONE;
            var result = DataBase.JUDGE_RESULT.NONE;
            double value = 0;

            // 測定ステータス
            if (!Query(":FETCh:STATus?", ref messageRead))
                return false;
            if (!General.Functions.SearchDictionaryByValue(ref DataBase.MeasurementStatusDictionary,
                messageRead.Trim(), ref measurementStatus))
                return Error(1, 1);
            judgmentData.MeasurementStatus = measurementStatus;

            // 総合判定
            if (!Query(":FETCh:JUDGment?", ref messageRead))
                return false;
            if (!General.Functions.SearchDictionaryByValue(ref DataBase.OverallJudgeResultDictionary,
                messageRead.Trim(), ref overallResult))
                return Error(2, 1);
            judgmentData.OverallResult = overallResult;

            // 波形面積・微分値・フラッタ・ラプラシアン
            if (!ReceiveValueResult(":FETCh:AREA?", 3, ref value, ref result))
                return false;
            judgmentData.WaveAreaValue = value;
            judgmentData.WaveAreaResult = result;
            if (!ReceiveValueResult(":FETCh:DIFF?", 4, ref value, ref result))
                return false;
            judgmentData.WaveDiffValue = value;
            judgmentData.WaveDiffResult = result;
            if (!ReceiveValueResult(":FETCh:FLUTter?", 5, ref value, ref result))
                return false;
            judgmentData.WaveFltrValue = value;
            judgmentData.WaveFltrResult = result;
            if (!ReceiveValueResult(":FETCh:LAPLacian?", 6, ref value, ref result))
                return false;
            judgmentData.WaveLapcValue = value;
            judgmentData.WaveLapcResult = result;

            // 面積Lc/Rc値(パルスごとに "Lc,Rc" を '/' で区切る)
            if (!Query(":FETCh:LCRC?", ref messageRead))
                return false;
            var blocks = messageRead.Split('/');
            if (blocks.Length != AppliedPulseNumber || !judgmentData.MakeAreaLcRcValueData(AppliedPulseNumber))
                return Error(7, 1);
            for (var index = 0; index < AppliedPulseNumber; index++)
            {
                double lc, rc;
                var fields = blocks[index].Split(',');
                if (fields.Length != 2)
                    return Error(7, 2);
                if (!General.Extensions.StringToValue(fields[0].Trim(), out lc, true) ||
                    !General.Extensions.StringToValue(fields[1].Trim(), out rc, true))
                    return Error(7, 3);
                judgmentData.AreaLcRcValue[index] = new LcRcData(lc, rc);
            }

            // 面積Lc/Rc判定
            if (!Query(":FETCh:LCRC:JUDGment?", ref messageRead))
                return false;
            if (!General.Functions.SearchDictionaryByValue(ref DataBase.JudgeResultDictionary,
                messageRead.Trim(), ref result))
                return Error(8, 1);
            judgmentData.AreaLcrcResult = result;

            // 放電(オプションがある場合のみ)
            if (DischargeLicense == DataBase.OFF_ON_SWITCH.ON)
            {
                if (!ReceiveValueResult(":FETCh:DISCharge?", 9, ref value, ref result))
                    return false;
                judgmentData.DischargeValue = value;
                judgmentData.DischargeResult = result;
            }

            // パルス判定(パルスごとに 総合,面積,微分値,フラッタ,ラプラシアン,Lc/Rc,放電 を '/' で区切る)
            if (!Query(":FETCh:PULSe:JUDGment?", ref messageRead))
                return false;
            blocks = messageRead.Split('/');
            if (blocks.Length != AppliedPulseNumber || !judgmentData.MakePulseJudgmentData(AppliedPulseNumber))
                return Error(10, 1);
            for (var index = 0; index < AppliedPulseNumber; index++)
            {
                var fields = blocks[index].Split(',');
                var results = new DataBase.JUDGE_RESULT[6];
                if (fields.Length != 7)
                    return Error(10, 2);
                if (!General.Functions.SearchDictionaryByValue(ref DataBase.OverallJudgeResultDictionary,
                    fields[0].Trim(), ref overallResult))
                    return Error(10, 3);
                for (var field = 0; field < results.Length; field++)
                {
                    if (!General.Functions.SearchDictionaryByValue(ref DataBase.JudgeResultDictionary,
                        fields[field + 1].Trim(), ref results[field]))
                        return Error(10, 4);
                }
                judgmentData.PulseJudgment[index] = new PulseJudgment(overallResult, results[0], results[1],
                    results[2], results[3], results[4], results[5]);
            }

            return true;
        }

        #endregion


        #region 内部メソッド

        /// <summary>
        /// Sends a query and checks the error status.
        /// </summary>
        private bool Query(string command, ref string messageRead)
        {
            return Communication.SendAndReceive(command, ref messageRead) && CheckCommandError();
        }

        /// <summary>
        /// Reads a "value,result" reply.
        /// </summary>
        private bool ReceiveValueResult(string command, int function, ref double value,
            ref DataBase.JUDGE_RESULT result)
        {
            var messageRead = "";

            if (!Query(command, ref messageRead))
                return false;
            var fields = messageRead.Split(',');
            if (fields.Length != 2)
                return Error(function, 1);
            if (!General.Extensions.StringToValue(fields[0].Trim(), out value, true))
                return Error(function, 2);
            if (!General.Functions.SearchDictionaryByValue(ref DataBase.JudgeResultDictionary,
                fields[1].Trim(), ref result))
                return Error(function, 3);
            return true;
        }

        /// <summary>
        /// Reports a bad reply and returns false.
        /// </summary>
        private bool Error(int function, int check)
        {
            var message = string.Format(Resources.ErrorCommunicationError, ClassId, function, check);
            Communication.ErrorProcessing(message);
            return false;
        }

        #endregion
    }
}
