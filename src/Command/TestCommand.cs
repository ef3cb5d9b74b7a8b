/*
 * Collects one complete measurement from the instrument by chaining other command objects over the
 * same communication channel. Receive asks in a fixed order for the measurement conditions, the
 * judgment, the reference voltage waveform, the test voltage waveforms, the discharge waveforms
 * when enabled, and the two display ranges. Each step feeds values from earlier steps into the
 * next, and the first failure ends the chain with false. Results are collected in this instance's
 * TestData; on success the waveform lists and a fresh GraphData are handed to the TestData of the
 * command passed in.
 */
using System;
using Communication;
using Data;

namespace Command
{
    [Serializable]
    public class TestCommand : ProperCommand
    {
        #region プロパティ

        public TestData TestData { get; set; }

        #endregion


        #region コンストラクタ

        public TestCommand()
        {
            TestData = new TestData();
        }

        public TestCommand(TestCommand testCommand)
            : base(testCommand.Communication)
        {
            TestData = new TestData(testCommand.TestData);
        }

        public TestCommand(CommunicationBase communication)
            : base(communication)
        {
            TestData = new TestData();
        }

        #endregion


        #region 受信メソッド

        /// <summary>
        /// Returns true only when every query in the chain succeeds: ret starts false and is set to
        /// true as the very last step.
        /// </summary>
        public bool Receive(TestCommand testCommand)
        {
            var conditionCommand = new ConditionCommand(Communication);
            var waveformCommand = new WaveformCommand(Communication);
            var judgmentCommand = new JudgmentCommand(Communication);
            var lcrcRangeCommand = new LcrcRangeCommand(Communication);

            var ret = false;

            // A fresh ConditionData is created and handed to the condition command as the same
            // object, so whatever that command stores in it is read back below through
            // TestData.ConditionData.
            TestData.ConditionData = new ConditionData();
            conditionCommand.ConditionData = TestData.ConditionData;

            #region ---------- 測定条件を問い合わせ

            if (conditionCommand.Receive(conditionCommand))
            {
                #region ---------- 判定を問い合わせ

                TestData.JudgmentData = new JudgmentData();
                judgmentCommand.JudgmentData = TestData.JudgmentData;
                // The judgment query needs the discharge setting and pulse count that were just
                // read, so the condition step must come first.
                judgmentCommand.DischargeLicense = TestData.ConditionData.DischargeLicense;
                judgmentCommand.AppliedPulseNumber = TestData.ConditionData.AppliedPulseNumber;

                if (judgmentCommand.Receive(judgmentCommand))
                {
                    // 波形データを初期化
                    TestData.GenerateWaveformData(TestData.ConditionData.AppliedPulseNumber,
                        TestData.ConditionData.RecordLength);

                    // The waveform receivers size and check their replies against these three
                    // values. Left at their defaults of 0, any fetched waveform reply would fail
                    // the count checks, because splitting a string always yields at least one
                    // field.
                    waveformCommand.DischargeLicense = TestData.ConditionData.DischargeLicense;
                    waveformCommand.AppliedPulseNumber = TestData.ConditionData.AppliedPulseNumber;
                    waveformCommand.RecordLength = TestData.ConditionData.RecordLength;

                    #region ---------- リファレンス電圧波形を問い合わせ

                    if (waveformCommand.ReceiveReferenceVoltage(waveformCommand))
                    {
                        TestData.ReferenceVoltageData = waveformCommand.ReferenceVoltageData;

                        #region ---------- テスト電圧波形を問い合わせ

                        if (waveformCommand.ReceiveTestVoltage(waveformCommand))
                        {
                            TestData.TestVoltageData = waveformCommand.TestVoltageData;

                            #region ---------- 判定がMANUAL STOPならテスト電圧波形をすべて0に設定する

                            // Zeroing applies to every measurement status except NORMAL and
                            // OPEN_ERROR. The loops rely on ReceiveTestVoltage having enforced the
                            // shape: with 2 pulses of 3 points each, 6 values are set to 0.
                            if (TestData.JudgmentData.MeasurementStatus !=
                                DataBase.MEASUREMENT_STATUS.NORMAL &&
                                TestData.JudgmentData.MeasurementStatus !=
                                DataBase.MEASUREMENT_STATUS.OPEN_ERROR)
                            {
                                for (var index1 = 0; index1 < TestData.ConditionData.AppliedPulseNumber; index1++)
                                    for (var index2 = 0; index2 < TestData.ConditionData.RecordLength; index2++)
                                        TestData.TestVoltageData[index1][index2].Value = 0;
                            }

                            #endregion

                            #region ---------- 電荷波形を問い合わせ

                            // Discharge waveforms are fetched only when discharge is licensed ON
                            // and enabled as anything but OFF. Otherwise DischargeData is set to
                            // null, so consumers must handle a missing discharge set.
                            if (conditionCommand.ConditionData.DischargeLicense ==
                                DataBase.OFF_ON_SWITCH.ON &&
                                conditionCommand.ConditionData.DischargeEnable !=
                                DataBase.OFF_FIXED_AUTO_SWITCH.OFF)
                            {
                                // A failed discharge fetch returns false at once instead of going
                                // through ret, which skips the range query and the graph setup.
                                if (waveformCommand.ReceiveDischarge(waveformCommand))
                                {
                                    TestData.DischargeData = waveformCommand.DischargeData;

                                    #region ---------- 判定がMANUAL STOPなら電荷波形をすべて0に設定する

                                    if (TestData.JudgmentData.MeasurementStatus !=
                                        DataBase.MEASUREMENT_STATUS.NORMAL &&
                                        TestData.JudgmentData.MeasurementStatus !=
                                        DataBase.MEASUREMENT_STATUS.OPEN_ERROR)
                                    {
                                        for (var index1 = 0;
                                            index1 < TestData.ConditionData.AppliedPulseNumber;
                                            index1++)
                                            for (var index2 = 0;
                                                index2 < TestData.ConditionData.RecordLength;
                                                index2++)
                                                TestData.DischargeData[index1][index2].Value = 0;
                                    }

                                    #endregion
                                }
                                else
                                    return false;
                            }
                            else
                                TestData.DischargeData = null;

                            #endregion


                            // Sharing the new RangeData with the range command lets its Receive
                            // write LoX, HiX, LoY and HiY straight into TestData.LcrcRangeData.
                            TestData.LcrcRangeData = new RangeData();
                            lcrcRangeCommand.LcrcRangeData = TestData.LcrcRangeData;
                            if (lcrcRangeCommand.Receive(lcrcRangeCommand))
                            {
                                #region ---------- グラフデータの初期化

                                // Graph data is rebuilt from scratch with Generate and then
                                // Initialize, only after every query has succeeded.
                                testCommand.TestData.GraphData = new GraphData();
                                testCommand.TestData.GraphData.Generate();
                                testCommand.TestData.GraphData.Initialize();

                                #endregion

                                // Only these three waveform lists and the graph data are placed on
                                // the passed-in command's TestData. Conditions, judgment and
                                // ranges stay on this instance's TestData.
                                testCommand.TestData.ReferenceVoltageData = TestData.ReferenceVoltageData;
                                testCommand.TestData.TestVoltageData = TestData.TestVoltageData;
                                testCommand.TestData.DischargeData = TestData.DischargeData;

                                ret = true;
                            }
                        }
                        #endregion
                    }
                    #endregion
                }
                #endregion
            }

            #endregion

            return ret;
        }

        #endregion
    }
}
