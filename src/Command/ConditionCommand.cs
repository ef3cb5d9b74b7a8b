/*
 * ConditionCommand moves one set of measurement conditions between a ConditionData object and the
 * ProperCommand base, which supplies a per-item receive and send method for each condition.
 * Receive calls the receive methods in a fixed order, stores each value in the given command's
 * ConditionData as soon as its call succeeds, and stops at the first call that returns false. Send
 * reads the same ConditionData and sends the items from applied voltage onward in the same order,
 * stopping at the first send that fails. In both directions the five discharge items are handled
 * only when DischargeLicense is ON; otherwise the method can succeed without them.
 */
using System;
using Communication;
using Data;

namespace Command
{
    /// <summary>
    /// 条件コマンド
    /// </summary>
    [Serializable]
    public class ConditionCommand : ProperCommand
    {
        #region properties

        /// <summary>
        /// 条件データ
        /// </summary>
        public ConditionData ConditionData { get; set; }

        #endregion

        #region constructor

        /// <summary>
        /// constructor
        /// </summary>
        public ConditionCommand()
        {
            // The parameterless constructor passes no communication object to the base, so only
            // the data is set up here. ConditionData starts as a fresh default instance, so right
            // after construction Send and Receive have a non-null object to read and write.
            ConditionData = new ConditionData();
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="conditionCommand"></param>
        public ConditionCommand(ConditionCommand conditionCommand)
            : base(conditionCommand.Communication)
        {
            // The source's Communication is handed to the base, and a new ConditionData is built
            // from the source's data. This command therefore holds a different ConditionData
            // object from the source, so setting properties on one object does not change the
            // other. A null argument throws NullReferenceException while the base arguments are
            // evaluated.
            ConditionData = new ConditionData(conditionCommand.ConditionData);
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="communication"></param>
        public ConditionCommand(CommunicationBase communication)
            : base(communication)
        {
            // Takes a communication object but no data, so ConditionData starts at its defaults,
            // as it does in the parameterless constructor.
            ConditionData = new ConditionData();
        }

        #endregion

        #region receive method

        /// <summary>
        /// 条件受信処理
        /// </summary>
        /// <param name="conditionCommand"></param>
        /// <returns></returns>
        public bool Receive(ConditionCommand conditionCommand)
        {
            // Each local below is passed by ref to a receive method, and C# requires ref arguments
            // to be definitely assigned, so each one gets a starting value. These defaults reach
            // the ConditionData only through a successful call, because every assignment sits
            // inside the success branch of its receive call.
            DataBase.OFF_ON_SWITCH dischargeLicense = DataBase.OFF_ON_SWITCH.OFF;
            int tableNumber = 0;
            string tableName = "";
            double appliedVoltage = 0;
            int appliedPulseNumber = 0;
            int degaussPulseNumber = 0;
            double appliedInterval = 0;
            // The literal 0 is the one integer C# converts implicitly to any enum type, so this
            // enum local can start at 0 without a cast.
            DataBase.SAMPLING_RANGE samplingRange = 0;
            int recordLength = 0;
            DataBase.OFF_ON_SWITCH autoSet = DataBase.OFF_ON_SWITCH.OFF;
            double triggerDelay = 0;
            DataBase.OFF_ON_SWITCH areaEnable = DataBase.OFF_ON_SWITCH.OFF;
            DataBase.OFF_ON_SWITCH areaLimitEnable = DataBase.OFF_ON_SWITCH.OFF;
            double areaLimit = 0;
            DataBase.OFF_ON_SWITCH areaAutoSet = DataBase.OFF_ON_SWITCH.OFF;
            int areaScopeBegin = 0;
            int areaScopeEnd = 0;
            DataBase.OFF_ON_SWITCH diffAreaEnable = DataBase.OFF_ON_SWITCH.OFF;
            DataBase.OFF_ON_SWITCH diffAreaLimitEnable = DataBase.OFF_ON_SWITCH.OFF;
            double diffAreaLimit = 0;
            DataBase.OFF_ON_SWITCH diffAreaAutoSet = DataBase.OFF_ON_SWITCH.OFF;
            int diffAreaScopeBegin = 0;
            int diffAreaScopeEnd = 0;
            DataBase.OFF_ON_SWITCH flutterEnable = DataBase.OFF_ON_SWITCH.OFF;
            DataBase.OFF_ON_SWITCH flutterLimitEnable = DataBase.OFF_ON_SWITCH.OFF;
            int flutterLimit = 0;
            DataBase.OFF_ON_SWITCH flutterAutoSet = DataBase.OFF_ON_SWITCH.OFF;
            int flutterScopeBegin = 0;
            int flutterScopeEnd = 0;
            DataBase.OFF_ON_SWITCH laplacianEnable = DataBase.OFF_ON_SWITCH.OFF;
            DataBase.OFF_ON_SWITCH laplacianLimitEnable = DataBase.OFF_ON_SWITCH.OFF;
            int laplacianLimit = 0;
            DataBase.OFF_ON_SWITCH laplacianAutoSet = DataBase.OFF_ON_SWITCH.OFF;
            int laplacianScopeBegin = 0;
            int laplacianScopeEnd = 0;
            DataBase.OFF_ON_SWITCH lcrcAreaEnable = DataBase.OFF_ON_SWITCH.OFF;
            DataBase.OFF_ON_SWITCH lcrcAreaJudge = DataBase.OFF_ON_SWITCH.OFF;
            double lcrcAreaPoint1Lc = 0;
            double lcrcAreaPoint1Rc = 0;
            double lcrcAreaPoint2Lc = 0;
            double lcrcAreaPoint2Rc = 0;
            double lcrcAreaPoint3Lc = 0;
            double lcrcAreaPoint3Rc = 0;
            double lcrcAreaPoint4Lc = 0;
            double lcrcAreaPoint4Rc = 0;
            // When DischargeLicense is not ON, the five discharge receive calls are skipped. These
            // locals then go unused, and the discharge values already in the target ConditionData
            // stay as they were.
            DataBase.OFF_FIXED_AUTO_SWITCH dischargeEnable = DataBase.OFF_FIXED_AUTO_SWITCH.OFF;
            DataBase.OFF_ON_SWITCH dischargeJudge = DataBase.OFF_ON_SWITCH.OFF;
            int dischargeFixedLimit = 0;
            int dischargeAutoLimit = 0;
            int dischargeDataLength = 0;
            // Only two places set this to true: the end of the discharge chain when the license is
            // ON, and the else branch when it is not. Any failed receive leaves it false.
            bool returnStatus = false;

            // 放電ライセンス状態受信
            if (ReceiveDischargeLicense(ref dischargeLicense))
            {
                // The values are written to the ConditionData of the command passed in, which need
                // not be this instance. Each value is stored as soon as its call succeeds, so a
                // later failure leaves a partly updated object. For example, if ReceiveAreaLimit
                // returns false, DischargeLicense through AreaLimitEnable hold the new values,
                // AreaLimit and everything after it keep their old ones, and the method returns
                // false.
                conditionCommand.ConditionData.DischargeLicense = dischargeLicense;

                // テーブル番号受信
                if (ReceiveTableSelect(ref tableNumber))
                {
                    // ReceiveTableName takes tableNumber as an argument, so the number received in
                    // the step just before is passed into the name request. The number must
                    // therefore be read before the name.
                    conditionCommand.ConditionData.TableNumber = tableNumber;

                    // テーブル名受信
                    if (ReceiveTableName(tableNumber, ref tableName))
                    {
                        // DischargeLicense, TableNumber and TableName are read here but never sent
                        // by Send. From applied voltage onward, the order of the receive calls
                        // matches the order of Send.
                        conditionCommand.ConditionData.TableName = tableName;

                        // 印加電圧受信
                        if (ReceiveAppliedVoltage(ref appliedVoltage))
                        {
                            conditionCommand.ConditionData.AppliedVoltage = appliedVoltage;

                            // パルス数受信
                            if (ReceivePulseNumber(ref appliedPulseNumber, ref degaussPulseNumber))
                            {
                                // ReceivePulseNumber yields both counts from one call. If that
                                // call fails, neither AppliedPulseNumber nor DegaussPulseNumber is
                                // overwritten, so a failure here never leaves one count new and
                                // the other old.
                                conditionCommand.ConditionData.AppliedPulseNumber = appliedPulseNumber;
                                conditionCommand.ConditionData.DegaussPulseNumber = degaussPulseNumber;

                                // 印加間隔受信
                                if (ReceiveAppliedInterval(ref appliedInterval))
                                {
                                    conditionCommand.ConditionData.AppliedInterval = appliedInterval;

                                    // サンプリングレンジ受信
                                    if (ReceiveSamplingRange(ref samplingRange))
                                    {
                                        // Nothing here checks the received value against the
                                        // defined SAMPLING_RANGE members. Whatever value the
                                        // receive call produced is stored as is.
                                        conditionCommand.ConditionData.SamplingRange = samplingRange;

                                        // レコード長受信
                                        if (ReceiveRecordLength(ref recordLength))
                                        {
                                            // No range check is made on the record length here.
                                            // Zero or a negative value is stored just as any other
                                            // value would be.
                                            conditionCommand.ConditionData.RecordLength = recordLength;

                                            // オートセットスイッチ受信
                                            if (ReceiveAutoSet(ref autoSet))
                                            {
                                                // Only the flag is stored. Receiving AutoSet ON does
                                                // not make this method change or skip any of the
                                                // later items, which are still read and stored in
                                                // the same way.
                                                conditionCommand.ConditionData.AutoSet = autoSet;

                                                // トリガ遅延受信
                                                if (ReceiveTriggerDelay(ref triggerDelay))
                                                {
                                                    conditionCommand.ConditionData.TriggerDelay = triggerDelay;

                                                    // 面積有効受信
                                                    if (ReceiveAreaEnable(ref areaEnable))
                                                    {
                                                        // The area, diff area, flutter and Laplacian groups
                                                        // each use the same five steps in the same order:
                                                        // enable, limit enable, limit value, auto set, and
                                                        // then the begin and end scope. A failure at any
                                                        // step stops the whole chain, not just that group.
                                                        conditionCommand.ConditionData.AreaEnable = areaEnable;

                                                        // 面積リミット有効受信
                                                        if (ReceiveAreaLimitEnable(ref areaLimitEnable))
                                                        {
                                                            conditionCommand.ConditionData.AreaLimitEnable = areaLimitEnable;

                                                            // 面積リミット値受信
                                                            if (ReceiveAreaLimit(ref areaLimit))
                                                            {
                                                                // The limit value is read and stored whatever
                                                                // AreaLimitEnable holds, because the enable flag
                                                                // does not gate this call. The same holds for the
                                                                // other three groups.
                                                                conditionCommand.ConditionData.AreaLimit = areaLimit;

                                                                // 面積オートセット受信
                                                                if (ReceiveAreaAutoSet(ref areaAutoSet))
                                                                {
                                                                    // AreaAutoSet is stored as received. The scope
                                                                    // values that follow are still read, even when auto
                                                                    // set is ON.
                                                                    conditionCommand.ConditionData.AreaAutoSet = areaAutoSet;

                                                                    // 面積範囲受信
                                                                    if (ReceiveAreaScope(ref areaScopeBegin, ref areaScopeEnd))
                                                                    {
                                                                        // Each scope pair, begin and end, is read and
                                                                        // written as a unit, here and for the diff area,
                                                                        // flutter and Laplacian scopes. Nothing here checks
                                                                        // that begin is less than or equal to end.
                                                                        conditionCommand.ConditionData.AreaScopeBegin = areaScopeBegin;
                                                                        conditionCommand.ConditionData.AreaScopeEnd = areaScopeEnd;

                                                                        // 差面積有効受信
                                                                        if (ReceiveDiffAreaEnable(ref diffAreaEnable))
                                                                        {
                                                                            // The diff area group starts here, repeating the
                                                                            // area pattern. Its limit is a double like the area
                                                                            // limit, while the flutter and Laplacian limits
                                                                            // further down are ints.
                                                                            conditionCommand.ConditionData.DiffAreaEnable = diffAreaEnable;

                                                                            // 差面積リミット有効受信
                                                                            if (ReceiveDiffAreaLimitEnable(ref diffAreaLimitEnable))
                                                                            {
                                                                                conditionCommand.ConditionData.DiffAreaLimitEnable = diffAreaLimitEnable;

                                                                                // 差面積リミット値受信
                                                                                if (ReceiveDiffAreaLimit(ref diffAreaLimit))
                                                                                {
                                                                                    // DiffAreaLimit is stored whatever DiffAreaEnable or
                                                                                    // DiffAreaLimitEnable hold. Neither flag changes
                                                                                    // which calls are made.
                                                                                    conditionCommand.ConditionData.DiffAreaLimit = diffAreaLimit;

                                                                                    // 差面積オートセット受信
                                                                                    if (ReceiveDiffAreaAutoSet(ref diffAreaAutoSet))
                                                                                    {
                                                                                        conditionCommand.ConditionData.DiffAreaAutoSet = diffAreaAutoSet;

                                                                                        // 差面積範囲受信
                                                                                        if (ReceiveDiffAreaScope(ref diffAreaScopeBegin, ref diffAreaScopeEnd))
                                                                                        {
                                                                                            conditionCommand.ConditionData.DiffAreaScopeBegin = diffAreaScopeBegin;
                                                                                            conditionCommand.ConditionData.DiffAreaScopeEnd = diffAreaScopeEnd;

                                                                                            // フリッカ有効受信
                                                                                            if (ReceiveFlutterEnable(ref flutterEnable))
                                                                                            {
                                                                                                // The flutter group starts here. Reaching it means
                                                                                                // all area and diff area items were received
                                                                                                // successfully.
                                                                                                conditionCommand.ConditionData.FlutterEnable = flutterEnable;

                                                                                                // フリッカ有効リミット受信
                                                                                                if (ReceiveFlutterLimitEnable(ref flutterLimitEnable))
                                                                                                {
                                                                                                    conditionCommand.ConditionData.FlutterLimitEnable = flutterLimitEnable;

                                                                                                    // フリッカリミット値受信
                                                                                                    if (ReceiveFlutterLimit(ref flutterLimit))
                                                                                                    {
                                                                                                        // Unlike the area and diff area limits, the flutter
                                                                                                        // limit is an int, so ReceiveFlutterLimit fills an
                                                                                                        // int local.
                                                                                                        conditionCommand.ConditionData.FlutterLimit = flutterLimit;

                                                                                                        // フリッカオートセット受信
                                                                                                        if (ReceiveFlutterAutoSet(ref flutterAutoSet))
                                                                                                        {
                                                                                                            conditionCommand.ConditionData.FlutterAutoSet = flutterAutoSet;

                                                                                                            // フリッカ範囲受信
                                                                                                            if (ReceiveFlutterScope(ref flutterScopeBegin, ref flutterScopeEnd))
                                                                                                            {
                                                                                                                conditionCommand.ConditionData.FlutterScopeBegin = flutterScopeBegin;
                                                                                                                conditionCommand.ConditionData.FlutterScopeEnd = flutterScopeEnd;

                                                                                                                // ラプラシアン有効受信
                                                                                                                if (ReceiveLaplacianEnable(ref laplacianEnable))
                                                                                                                {
                                                                                                                    // The Laplacian group starts here and mirrors the
                                                                                                                    // flutter group, including an int limit.
                                                                                                                    conditionCommand.ConditionData.LaplacianEnable = laplacianEnable;

                                                                                                                    // ラプラシアン有効リミット受信
                                                                                                                    if (ReceiveLaplacianLimitEnable(ref laplacianLimitEnable))
                                                                                                                    {
                                                                                                                        conditionCommand.ConditionData.LaplacianLimitEnable = laplacianLimitEnable;

                                                                                                                        // ラプラシアンリミット値受信
                                                                                                                        if (ReceiveLaplacianLimit(ref laplacianLimit))
                                                                                                                        {
                                                                                                                            // The Laplacian limit is stored without regard to
                                                                                                                            // LaplacianEnable or LaplacianLimitEnable, in the
                                                                                                                            // same way as the other groups.
                                                                                                                            conditionCommand.ConditionData.LaplacianLimit = laplacianLimit;

                                                                                                                            // ラプラシアンオートセット受信
                                                                                                                            if (ReceiveLaplacianAutoSet(ref laplacianAutoSet))
                                                                                                                            {
                                                                                                                                conditionCommand.ConditionData.LaplacianAutoSet = laplacianAutoSet;

                                                                                                                                // ラプラシアン範囲受信
                                                                                                                                if (ReceiveLaplacianScope(ref laplacianScopeBegin, ref laplacianScopeEnd))
                                                                                                                                {
                                                                                                                                    conditionCommand.ConditionData.LaplacianScopeBegin = laplacianScopeBegin;
                                                                                                                                    conditionCommand.ConditionData.LaplacianScopeEnd = laplacianScopeEnd;

                                                                                                                                    // LCRC面積有効受信
                                                                                                                                    if (ReceiveLcrcAreaEnable(ref lcrcAreaEnable))
                                                                                                                                    {
                                                                                                                                        // The LCRC block is one enable flag, one judge flag
                                                                                                                                        // and then eight coordinates. The coordinates do not
                                                                                                                                        // follow the five-step pattern of the groups above.
                                                                                                                                        conditionCommand.ConditionData.LcrcAreaEnable = lcrcAreaEnable;

                                                                                                                                        // LCRC面積判定受信
                                                                                                                                        if (ReceiveLcrcAreaJudge(ref lcrcAreaJudge))
                                                                                                                                        {
                                                                                                                                            conditionCommand.ConditionData.LcrcAreaJudge = lcrcAreaJudge;

                                                                                                                                            // LCRC面積面積受信
                                                                                                                                            if (ReceiveLcrcAreaArea(
                                                                                                                                                ref lcrcAreaPoint1Lc, ref lcrcAreaPoint1Rc, ref lcrcAreaPoint2Lc, ref lcrcAreaPoint2Rc,
                                                                                                                                                ref lcrcAreaPoint3Lc, ref lcrcAreaPoint3Rc, ref lcrcAreaPoint4Lc, ref lcrcAreaPoint4Rc))
                                                                                                                                            {
                                                                                                                                                // ReceiveLcrcAreaArea fills eight doubles in one
                                                                                                                                                // call, an Lc and an Rc value for each of points 1
                                                                                                                                                // to 4. They are stored in the order they were
                                                                                                                                                // passed, and none of them is stored if the call
                                                                                                                                                // fails.
                                                                                                                                                conditionCommand.ConditionData.LcrcAreaPoint1Lc = lcrcAreaPoint1Lc;
                                                                                                                                                conditionCommand.ConditionData.LcrcAreaPoint1Rc = lcrcAreaPoint1Rc;
                                                                                                                                                conditionCommand.ConditionData.LcrcAreaPoint2Lc = lcrcAreaPoint2Lc;
                                                                                                                                                conditionCommand.ConditionData.LcrcAreaPoint2Rc = lcrcAreaPoint2Rc;
                                                                                                                                                conditionCommand.ConditionData.LcrcAreaPoint3Lc = lcrcAreaPoint3Lc;
                                                                                                                                                conditionCommand.ConditionData.LcrcAreaPoint3Rc = lcrcAreaPoint3Rc;
                                                                                                                                                conditionCommand.ConditionData.LcrcAreaPoint4Lc = lcrcAreaPoint4Lc;
                                                                                                                                                conditionCommand.ConditionData.LcrcAreaPoint4Rc = lcrcAreaPoint4Rc;

                                                                                                                                                // This test reads the license value stored at the
                                                                                                                                                // start of this same call, so the license just
                                                                                                                                                // received decides whether the discharge items are
                                                                                                                                                // read. With the license OFF, 33 receive calls are
                                                                                                                                                // made and the method returns true. With the license
                                                                                                                                                // ON, 38 calls are made, and all of them must
                                                                                                                                                // succeed for a true result.
                                                                                                                                                if (conditionCommand.ConditionData.DischargeLicense == DataBase.OFF_ON_SWITCH.ON)
                                                                                                                                                {
                                                                                                                                                    // 放電有効受信
                                                                                                                                                    if (ReceiveDischargeEnable(ref dischargeEnable))
                                                                                                                                                    {
                                                                                                                                                        // DischargeEnable is the only item with the
                                                                                                                                                        // three-state OFF_FIXED_AUTO_SWITCH type; the other
                                                                                                                                                        // switches here are two-state OFF_ON_SWITCH values.
                                                                                                                                                        conditionCommand.ConditionData.DischargeEnable = dischargeEnable;
                                                                                                                                                        // 放電判定受信
                                                                                                                                                        if (ReceiveDischargeJudge(ref dischargeJudge))
                                                                                                                                                        {
                                                                                                                                                            conditionCommand.ConditionData.DischargeJudge = dischargeJudge;

                                                                                                                                                            // 放電プロット数(固定)受信
                                                                                                                                                            if (ReceiveDischargeFixedLimit(ref dischargeFixedLimit))
                                                                                                                                                            {
                                                                                                                                                                // The fixed limit and the auto limit are both
                                                                                                                                                                // received and stored whichever mode DischargeEnable
                                                                                                                                                                // holds. The mode does not pick one of them.
                                                                                                                                                                conditionCommand.ConditionData.DischargeFixedLimit = dischargeFixedLimit;

                                                                                                                                                                // 放電プロット数(自動)受信
                                                                                                                                                                if (ReceiveDischargeAutoLimit(ref dischargeAutoLimit))
                                                                                                                                                                {
                                                                                                                                                                    // DischargeAutoLimit is stored before the last call.
                                                                                                                                                                    // A failure in ReceiveDischargeDataLength therefore
                                                                                                                                                                    // leaves every discharge value except the data
                                                                                                                                                                    // length updated.
                                                                                                                                                                    conditionCommand.ConditionData.DischargeAutoLimit = dischargeAutoLimit;

                                                                                                                                                                    // 放電データ長受信
                                                                                                                                                                    if (ReceiveDischargeDataLength(ref dischargeDataLength))
                                                                                                                                                                    {
                                                                                                                                                                        conditionCommand.ConditionData.DischargeDataLength = dischargeDataLength;
                                                                                                                                                                        // This point is reached only after all 38 receive
                                                                                                                                                                        // calls have succeeded.
                                                                                                                                                                        returnStatus = true;
                                                                                                                                                                    }
                                                                                                                                                                }
                                                                                                                                                            }
                                                                                                                                                        }
                                                                                                                                                    }
                                                                                                                                                }
                                                                                                                                                else
                                                                                                                                                {
                                                                                                                                                    // With the license not ON, the discharge values in
                                                                                                                                                    // the target are left untouched. A true result here
                                                                                                                                                    // means the first 33 calls succeeded.
                                                                                                                                                    returnStatus = true;
                                                                                                                                                }
                                                                                                                                            }
                                                                                                                                        }
                                                                                                                                    }
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The return value is the only failure signal, and this method does not roll back
            // values already stored. A caller that needs the previous values after a failure must
            // keep its own copy before calling.
            return returnStatus;
        }

        #endregion

        #region send method

        /// <summary>
        /// 条件送信処理
        /// </summary>
        /// <returns></returns>
        public bool Send(ConditionCommand conditionCommand)
        {
            // This stays false unless every send in the first chain succeeds and the discharge
            // condition below also holds.
            bool returnStatus = false;

            // The && chain stops at the first send that returns false, so no later item is sent.
            // It starts at applied voltage, which means DischargeLicense, TableNumber and
            // TableName are never sent by this method. The 30 sends follow the same order as the
            // matching receive calls in Receive. The argument's ConditionData is only read here,
            // never modified.
            if (SendAppliedVoltage(conditionCommand.ConditionData.AppliedVoltage) &&
                 SendPulseNumber(conditionCommand.ConditionData.AppliedPulseNumber, conditionCommand.ConditionData.DegaussPulseNumber) &&
                 SendAppliedInterval(conditionCommand.ConditionData.AppliedInterval) &&
                 SendSamplingRange(conditionCommand.ConditionData.SamplingRange) &&
                 SendRecordLength(conditionCommand.ConditionData.RecordLength) &&
                 SendAutoSet(conditionCommand.ConditionData.AutoSet) &&
                 SendTriggerDelay(conditionCommand.ConditionData.TriggerDelay) &&
                 SendAreaEnable(conditionCommand.ConditionData.AreaEnable) &&
                 SendAreaLimitEnable(conditionCommand.ConditionData.AreaLimitEnable) &&
                 SendAreaLimit(conditionCommand.ConditionData.AreaLimit) &&
                 SendAreaAutoSet(conditionCommand.ConditionData.AreaAutoSet) &&
                 SendAreaScope(conditionCommand.ConditionData.AreaScopeBegin, conditionCommand.ConditionData.AreaScopeEnd) &&
                 SendDiffAreaEnable(conditionCommand.ConditionData.DiffAreaEnable) &&
                 SendDiffAreaLimitEnable(conditionCommand.ConditionData.DiffAreaLimitEnable) &&
                 SendDiffAreaLimit(conditionCommand.ConditionData.DiffAreaLimit) &&
                 SendDiffAreaAutoSet(conditionCommand.ConditionData.DiffAreaAutoSet) &&
                 SendDiffAreaScope(conditionCommand.ConditionData.DiffAreaScopeBegin, conditionCommand.ConditionData.DiffAreaScopeEnd) &&
                 SendFlutterEnable(conditionCommand.ConditionData.FlutterEnable) &&
                 SendFlutterLimitEnable(conditionCommand.ConditionData.FlutterLimitEnable) &&
                 SendFlutterLimit(conditionCommand.ConditionData.FlutterLimit) &&
                 SendFlutterAutoSet(conditionCommand.ConditionData.FlutterAutoSet) &&
                 SendFlutterScope(conditionCommand.ConditionData.FlutterScopeBegin, conditionCommand.ConditionData.FlutterScopeEnd) &&
                 SendLaplacianEnable(conditionCommand.ConditionData.LaplacianEnable) &&
                 SendLaplacianLimitEnable(conditionCommand.ConditionData.LaplacianLimitEnable) &&
                 SendLaplacianLimit(conditionCommand.ConditionData.LaplacianLimit) &&
                 SendLaplacianAutoSet(conditionCommand.ConditionData.LaplacianAutoSet) &&
                 SendLaplacianScope(conditionCommand.ConditionData.LaplacianScopeBegin, conditionCommand.ConditionData.LaplacianScopeEnd) &&
                 SendLcrcAreaEnable(conditionCommand.ConditionData.LcrcAreaEnable) &&
                 SendLcrcAreaJudge(conditionCommand.ConditionData.LcrcAreaJudge) &&
                 SendLcrcAreaArea(
                     conditionCommand.ConditionData.LcrcAreaPoint1Lc,
                     conditionCommand.ConditionData.LcrcAreaPoint1Rc,
                     conditionCommand.ConditionData.LcrcAreaPoint2Lc,
                     conditionCommand.ConditionData.LcrcAreaPoint2Rc,
                     conditionCommand.ConditionData.LcrcAreaPoint3Lc,
                     conditionCommand.ConditionData.LcrcAreaPoint3Rc,
                     conditionCommand.ConditionData.LcrcAreaPoint4Lc,
                     conditionCommand.ConditionData.LcrcAreaPoint4Rc))
            {
                // The license tested is the one already in the argument's data, and this method
                // does not send it. When it is not ON, || short-circuits, none of the five
                // discharge sends run, and the result is true after 30 sends. When it is ON, up to
                // 35 sends are made, and a false from SendDischargeJudge, for example, stops the
                // chain there with a false result.
                if (conditionCommand.ConditionData.DischargeLicense != DataBase.OFF_ON_SWITCH.ON ||
                    (SendDischargeEnable(conditionCommand.ConditionData.DischargeEnable) &&
                    SendDischargeJudge(conditionCommand.ConditionData.DischargeJudge) &&
                    SendDischargeFixedLimit(conditionCommand.ConditionData.DischargeFixedLimit) &&
                    SendDischargeAutoLimit(conditionCommand.ConditionData.DischargeAutoLimit) &&
                    SendDischargeDataLength(conditionCommand.ConditionData.DischargeDataLength)))
                {
                    // True here means every send that the license value requires has succeeded.
                    returnStatus = true;
                }
            }

            // As with Receive, a failure partway through returns false after earlier items have
            // already gone out, and this method does not undo or resend them.
            return returnStatus;
        }

        #endregion
    }
}
