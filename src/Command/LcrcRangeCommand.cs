/*
 * Reads two numeric ranges from the instrument into a RangeData object. Receive sends the
 * ':DISPlay:RANGe:LC?' query and parses the first two comma-separated fields of the reply as LoX
 * and HiX. It then sends ':DISPlay:RANGe:RC?' and parses LoY and HiY the same way. A failed
 * exchange or parse stops the chain, is reported through the communication object and returns
 * false, and the target RangeData is left untouched. A caller can point LcrcRangeData at a shared
 * RangeData beforehand so that the result lands there directly.
 */
using System;
using Communication;
using Data;
using LormeNix.Properties;

namespace Command
{
    [Serializable]
    public class LcrcRangeCommand : ProperCommand
    {
        #region フィールド

        /// <summary>
        /// Passed first to the ErrorCommunicationError format, so each reported failure names this
        /// class. It is followed by a method number, always 1 here, and a step number from 1 to 6
        /// for the check that failed.
        /// </summary>
        protected const int ClassId = 6;

        #endregion


        #region プロパティ

        public RangeData LcrcRangeData { get; set; }

        #endregion


        #region コンストラクタ

        public LcrcRangeCommand()
        {
            LcrcRangeData = new RangeData();
        }

        /// <summary>
        /// Copy constructor: shares the source's communication object but builds a new RangeData
        /// from the source's values.
        /// </summary>
        public LcrcRangeCommand(LcrcRangeCommand lcrcRangeCommand)
            : base(lcrcRangeCommand.Communication)
        {
            LcrcRangeData = new RangeData(lcrcRangeCommand.LcrcRangeData);
        }

        public LcrcRangeCommand(CommunicationBase communication)
            : base(communication)
        {
            LcrcRangeData = new RangeData();
        }

        #endregion


        #region 受信メソッド

        /// <summary>
        /// Fills lcrcRangeCommand.LcrcRangeData, which may be this instance's own, using this
        /// instance's Communication. All four values are written only after both replies parse, so
        /// a failure part way through leaves the previous values in place.
        /// </summary>
        public bool Receive(LcrcRangeCommand lcrcRangeCommand)
        {
            double loX, hiX, loY, hiY;
            var messageRead = "";
            var separator = new[] { ',' };
            var splitString = new string[10];
            
            var ret = true;

            if (!Communication.SendAndReceive(":DISPlay:RANGe:LC?", ref messageRead)) // 問い合わせ
                ret = false;
            else
            {
                splitString = messageRead.Split(separator);

                // A reply such as '-1.5,2.5' splits into two fields. Fewer than two fields is an
                // error, while fields beyond the second are ignored.
                if (splitString.Length < 2)
                {
                    var message = string.Format(Resources.ErrorCommunicationError, ClassId, 1, 1);
                    Communication.ErrorProcessing(message);
                    ret = false;
                }
                else if (!General.Extensions.StringToValue(splitString[0], out loX, true))
                {
                    var message = string.Format(Resources.ErrorCommunicationError, ClassId, 1, 2);
                    Communication.ErrorProcessing(message);
                    ret = false;
                }
                else if (!General.Extensions.StringToValue(splitString[1], out hiX, true))
                {
                    var message = string.Format(Resources.ErrorCommunicationError, ClassId, 1, 3);
                    Communication.ErrorProcessing(message);
                    ret = false;
                }
                else
                {
                    // The second query reuses messageRead and runs only after the first pair has
                    // parsed.
                    if (!Communication.SendAndReceive(":DISPlay:RANGe:RC?", ref messageRead)) // 問い合わせ
                        ret = false;
                    else
                    {
                        splitString = messageRead.Split(separator);

                        if (splitString.Length < 2)
                        {
                            var message = string.Format(Resources.ErrorCommunicationError, ClassId, 1, 4);
                            Communication.ErrorProcessing(message);
                            ret = false;
                        }
                        else if (!General.Extensions.StringToValue(splitString[0], out loY, true))
                        {
                            var message = string.Format(Resources.ErrorCommunicationError, ClassId, 1, 5);
                            Communication.ErrorProcessing(message);
                            ret = false;
                        }
                        else if (!General.Extensions.StringToValue(splitString[1], out hiY, true))
                        {
                            var message = string.Format(Resources.ErrorCommunicationError, ClassId, 1, 6);
                            Communication.ErrorProcessing(message);
                            ret = false;
                        }
                        else
                        {
                            lcrcRangeCommand.LcrcRangeData.LoX = loX;
                            lcrcRangeCommand.LcrcRangeData.HiX = hiX;
                            lcrcRangeCommand.LcrcRangeData.LoY = loY;
                            lcrcRangeCommand.LcrcRangeData.HiY = hiY;
                        }
                    }
                }
            }

            return ret;
        }

        #endregion
    }
}
