/*
 * Downloads waveform data from the instrument and turns the comma-separated text replies into
 * PointData values. ReceiveReferenceVoltage reads one list of RecordLength points.
 * ReceiveTestVoltage and ReceiveDischarge each read AppliedPulseNumber arrays of RecordLength
 * points from a reply whose pulses are separated by '/'. RecordLength and AppliedPulseNumber must
 * be set before calling, because every reply is checked against these counts. Each method builds
 * its result in a local list and stores it on the target command only if every check passes.
 * Failures are reported through Communication.ErrorProcessing and return false, leaving the
 * previous data in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Communication;
using Data;
using LormeNix.Properties;

namespace Command
{
    [Serializable]
    public class WaveformCommand : ProperCommand
    {
        #region フィールド

        /// <summary>
        /// Passed with a method number (1 reference, 2 test voltage, 3 discharge) and a step number
        /// to the ErrorCommunicationError format, so a reported failure identifies where it
        /// happened.
        /// </summary>
        protected const int ClassId = 10;

        #endregion


        #region プロパティ

        /// <summary>
        /// Holds one point per sample of the single reference waveform; after a successful receive
        /// it has exactly RecordLength entries.
        /// </summary>
        public List<PointData> ReferenceVoltageData { get; set; }

        /// <summary>
        /// Holds one array per applied pulse, each of RecordLength points; TestCommand indexes it
        /// as [pulse][sample].
        /// </summary>
        public List<PointData[]> TestVoltageData { get; set; }

        public List<PointData[]> DischargeData { get; set; }

        /// <summary>
        /// TestCommand copies this from the measurement conditions before calling the receive
        /// methods.
        /// </summary>
        public DataBase.OFF_ON_SWITCH DischargeLicense { get; set; }

        public int AppliedPulseNumber { get; set; }

        public int RecordLength { get; set; }

        #endregion


        #region コンストラクタ

        public WaveformCommand()
        {
            ReferenceVoltageData = new List<PointData>();
            TestVoltageData = new List<PointData[]>();
            DischargeData = new List<PointData[]>();
            DischargeLicense = DataBase.OFF_ON_SWITCH.OFF;
            AppliedPulseNumber = 0;
            RecordLength = 0;
        }

        /// <summary>
        /// Copy constructor: the three lists are new List objects holding the source's entries, so
        /// the PointData[] arrays inside the test and discharge lists are shared with the source
        /// rather than duplicated.
        /// </summary>
        public WaveformCommand(WaveformCommand waveformCommand)
            : base(waveformCommand.Communication)
        {
            ReferenceVoltageData = new List<PointData>(waveformCommand.ReferenceVoltageData);
            TestVoltageData = new List<PointData[]>(waveformCommand.TestVoltageData);
            DischargeData = new List<PointData[]>(waveformCommand.DischargeData);
            DischargeLicense = waveformCommand.DischargeLicense;
            AppliedPulseNumber = waveformCommand.AppliedPulseNumber;
            RecordLength = waveformCommand.RecordLength;
        }

        public WaveformCommand(CommunicationBase communication)
            : base(communication)
        {
            ReferenceVoltageData = new List<PointData>();
            TestVoltageData = new List<PointData[]>();
            DischargeData = new List<PointData[]>();
            DischargeLicense = DataBase.OFF_ON_SWITCH.OFF;
            AppliedPulseNumber = 0;
            RecordLength = 0;
        }

        #endregion


        #region 受信メソッド

        /// <summary>
        /// Stores into waveformCommand.ReferenceVoltageData, which may be this instance, but sizes
        /// and parses using this instance's RecordLength and Communication.
        /// </summary>
        public bool ReceiveReferenceVoltage(WaveformCommand waveformCommand)
        {
            var referenceVoltageData = new List<PointData>();

            var messageRead = "";
            var existenceState = DataBase.EXISTENCE_STATE.NOTEXIST;

            var separator = new[] { ',' };
            var splitString = new string[30000];

            var ret = true;

            // The validity reply is trimmed and matched against the values of
            // ExistenceStateDictionary; an unmatched reply is error step 1.
            if (!Communication.SendAndReceive(":REFerence:VALid? VOLTage", ref messageRead)) // 問い合わせ
                ret = false;
            else if (!General.Functions.SearchDictionaryByValue(ref DataBase.ExistenceStateDictionary,
                messageRead.Trim(), ref existenceState))
            {
                var message = string.Format(Resources.ErrorCommunicationError, ClassId, 1, 1);
                Communication.ErrorProcessing(message);
                ret = false;
            }
            else
            {
                // Any state other than EXIST takes the else branch and yields RecordLength zero
                // points instead of querying the data.
                if (existenceState == DataBase.EXISTENCE_STATE.EXIST)
                {
                    // RS-232C links get the longer timeout for the full data reply; other
                    // interfaces use the medium one.
                    var timeOut =
                        Communication.InterfaceType ==
                        CommunicationBase.INTERFACE_TYPE.RS232C
                            ? CommunicationBase.TimeoutLong
                            : CommunicationBase.TimeoutMedium;

                    if (!Communication.SendAndReceive(":REFerence:DATA? VOLTage", ref messageRead, // 問い合わせ
                        timeOut))
                        ret = false;
                    else
                    {
                        splitString = messageRead.Split(separator);

                        // With RecordLength 4, the reply '0.1,0.2,0.3,0.4' passes and
                        // '0.1,0.2,0.3' fails as step 2. An empty reply still splits into one
                        // empty field, so it never matches a RecordLength of 0.
                        if (splitString.Length != RecordLength)
                        {
                            var message = string.Format(Resources.ErrorCommunicationError, ClassId, 1, 2);
                            Communication.ErrorProcessing(message);
                            ret = false;
                        }
                        else
                        {
                            // Enumerable.Range throws for a negative RecordLength; the catch
                            // reports the exception message and returns false before anything is
                            // stored.
                            try
                            {
                                referenceVoltageData = Enumerable.Range(0, RecordLength)
                                    .Select(x => new PointData()).ToList();
                            }
                            catch (Exception exception)
                            {
                                Communication.ErrorProcessing(exception.Message);
                                ret = false;
                                return false;
                            }

                            // Each field is trimmed before conversion so spaces around commas are
                            // removed. The first field that fails to convert stops the loop as
                            // step 3.
                            for (var index = 0; index < RecordLength; index++)
                            {
                                double value;
                                if (!General.Extensions.StringToValue(splitString[index].Trim(), out value,
                                    true))
                                {
                                    var message = string.Format(Resources.ErrorCommunicationError, ClassId, 1, 3);
                                    Communication.ErrorProcessing(message);
                                    ret = false;
                                    break;
                                }

                                try
                                {
                                    referenceVoltageData[index] = new PointData(value);
                                }
                                catch (Exception exception)
                                {
                                    Communication.ErrorProcessing(exception.Message);
                                    ret = false;
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    try
                    {
                        // Zero-valued placeholders keep the reference list the same length as a
                        // downloaded one would be.
                        referenceVoltageData = Enumerable.Range(0, RecordLength)
                            .Select(x => new PointData(0)).ToList();
                    }
                    catch (Exception exception)
                    {
                        Communication.ErrorProcessing(exception.Message);
                        ret = false;
                        return false;
                    }
                }

                // Only a fully parsed or zero-filled list replaces the target's
                // ReferenceVoltageData; on any failure the old list stays.
                if (ret)
                    waveformCommand.ReferenceVoltageData = referenceVoltageData;
            }

            return ret;
        }

        /// <summary>
        /// Parses one reply holding every pulse, where '/' separates pulses and ',' separates
        /// samples. With 2 pulses of 3 points, '1,2,3/4,5,6' becomes [[1,2,3],[4,5,6]].
        /// </summary>
        public bool ReceiveTestVoltage(WaveformCommand waveformCommand)
        {
            var testVoltageData = new List<PointData[]>();

            var messageRead = "";
            var separator1 = new[] { '/' };
            var separator2 = new[] { ',' };
            var splitString1 = new string[15];
            var splitString2 = new string[30000];

            var ret = true;

            // The reply for all pulses uses the longest timeout on RS-232C links and the medium
            // one elsewhere.
            var timeOut = Communication.InterfaceType ==
                          CommunicationBase.INTERFACE_TYPE.RS232C
                              ? CommunicationBase.TimeoutLongLongLong
                              : CommunicationBase.TimeoutMedium;

            if (!Communication.SendAndReceive(":FETCh:WAVeform? VOLTage,ALL", ref messageRead, // 問い合わせ
                timeOut))
                ret = false;
            else
            {
                splitString1 = messageRead.Split(separator1);

                // The pulse count must match exactly: a reply with one '/' too few or too many is
                // error 2,1, and nothing is parsed.
                if (splitString1.Length != AppliedPulseNumber)
                {
                    var message = string.Format(Resources.ErrorCommunicationError, ClassId, 2, 1);
                    Communication.ErrorProcessing(message);
                    ret = false;
                }
                else
                {
                    try
                    {
                        // Pre-creates one array slot per pulse so that the loop can assign by
                        // index. A negative count makes Range throw, and the method returns false
                        // at once.
                        testVoltageData = Enumerable.Range(0, AppliedPulseNumber)
                            .Select(x => new PointData[RecordLength]).ToList();
                    }
                    catch (Exception exception)
                    {
                        Communication.ErrorProcessing(exception.Message);
                        ret = false;
                        return false;
                    }

                    for (var index1 = 0; index1 < AppliedPulseNumber; index1++)
                    {
                        splitString2 = splitString1[index1].Split(separator2);

                        // Each pulse must have exactly RecordLength samples; the first pulse that
                        // does not ends parsing as step 2.
                        if (splitString2.Length != RecordLength)
                        {
                            var message = string.Format(Resources.ErrorCommunicationError, ClassId, 2, 2);
                            Communication.ErrorProcessing(message);
                            ret = false;
                            break;
                        }
                        try
                        {
                            // Replaces the slot with an array of default PointData, which the
                            // inner loop then overwrites one sample at a time.
                            testVoltageData[index1] = Enumerable.Range(0, RecordLength)
                                .Select(x => new PointData()).ToArray();
                        }
                        catch (Exception exception)
                        {
                            Communication.ErrorProcessing(exception.Message);
                            ret = false;
                            break;
                        }

                        for (var index2 = 0; index2 < RecordLength; index2++)
                        {
                            double value;
                            if (!General.Extensions.StringToValue(splitString2[index2].Trim(), out value,
                                true))
                            {
                                var message = string.Format(Resources.ErrorCommunicationError, ClassId, 2, 3);
                                Communication.ErrorProcessing(message);
                                ret = false;
                                break;
                            }

                            try
                            {
                                testVoltageData[index1][index2] = new PointData(value);
                            }
                            catch (Exception exception)
                            {
                                Communication.ErrorProcessing(exception.Message);
                                ret = false;
                                break;
                            }
                        }
                        // A break inside the inner loop only leaves the sample loop, so this check
                        // also ends the pulse loop once any step has failed.
                        if (!ret)
                            break;
                    }

                    // A partly parsed list is dropped: the target's TestVoltageData changes only
                    // when every pulse and sample has converted.
                    if (ret)
                        waveformCommand.TestVoltageData = testVoltageData;
                }
            }

            return ret;
        }

        /// <summary>
        /// Parses the discharge reply the same way as ReceiveTestVoltage, reporting under method
        /// number 3. A reply of '5,6/7,8' with 2 pulses of 2 points gives [[5,6],[7,8]].
        /// </summary>
        public bool ReceiveDischarge(WaveformCommand waveformCommand)
        {
            var dischargeData = new List<PointData[]>();

            var messageRead = "";
            var separator1 = new[] { '/' };
            var separator2 = new[] { ',' };
            var splitString1 = new string[15];
            var splitString2 = new string[30000];

            var ret = true;

            var timeOut = Communication.InterfaceType ==
                          CommunicationBase.INTERFACE_TYPE.RS232C
                              ? CommunicationBase.TimeoutLongLongLong
                              : CommunicationBase.TimeoutMedium;

            if (!Communication.SendAndReceive(":FETCh:WAVeform? DISCharge,ALL", ref messageRead, // 問い合わせ
                timeOut))
                ret = false;
            else
            {
                splitString1 = messageRead.Split(separator1);

                // The discharge reply must also contain exactly AppliedPulseNumber '/'-separated
                // blocks.
                if (splitString1.Length != AppliedPulseNumber)
                {
                    var message = string.Format(Resources.ErrorCommunicationError, ClassId, 3, 1);
                    Communication.ErrorProcessing(message);
                    ret = false;
                }
                else
                {
                    try
                    {
                        dischargeData = Enumerable.Range(0, AppliedPulseNumber)
                            .Select(x => new PointData[RecordLength]).ToList();
                    }
                    catch (Exception exception)
                    {
                        Communication.ErrorProcessing(exception.Message);
                        ret = false;
                        return false;
                    }

                    for (var index1 = 0; index1 < AppliedPulseNumber; index1++)
                    {
                        splitString2 = splitString1[index1].Split(separator2);

                        // A pulse whose field count differs from RecordLength stops parsing as
                        // step 3,2.
                        if (splitString2.Length != RecordLength)
                        {
                            var message = string.Format(Resources.ErrorCommunicationError, ClassId, 3, 2);
                            Communication.ErrorProcessing(message);
                            ret = false;
                            break;
                        }
                        try
                        {
                            dischargeData[index1] = Enumerable.Range(0, RecordLength)
                                .Select(x => new PointData()).ToArray();
                        }
                        catch (Exception exception)
                        {
                            Communication.ErrorProcessing(exception.Message);
                            ret = false;
                            break;
                        }

                        for (var index2 = 0; index2 < RecordLength; index2++)
                        {
                            double value;
                            if (!General.Extensions.StringToValue(splitString2[index2].Trim(), out value,
                                true))
                            {
                                var message = string.Format(Resources.ErrorCommunicationError, ClassId, 3, 3);
                                Communication.ErrorProcessing(message);
                                ret = false;
                                break;
                            }

                            try
                            {
                                dischargeData[index1][index2] = new PointData(value);
                            }
                            catch (Exception exception)
                            {
                                Communication.ErrorProcessing(exception.Message);
                                ret = false;
                                break;
                            }
                        }
                        // Carries a failure from the sample loop out of the pulse loop as well.
                        if (!ret)
                            break;
                    }

                    // DischargeData is replaced only after every pulse has parsed, so a failure
                    // leaves the earlier data in place.
                    if (ret)
                        waveformCommand.DischargeData = dischargeData;
                }
            }

            return ret;
        }

        #endregion
    }
}
