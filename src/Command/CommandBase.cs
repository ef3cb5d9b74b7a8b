/*
 * Wraps instrument commands as text messages sent through a CommunicationBase. Query methods send
 * a command, read the reply and parse it into a ref value, and they report parse failures through
 * Communication.ErrorProcessing. Most send and query methods then call CheckCommandError, which
 * reads the standard event register with *ESR? and turns its DDE, EXE or CME bits into an error
 * report. A command therefore succeeds only when the device also records no such error. Every
 * method returns a success flag instead of throwing, and Communication must be assigned before any
 * of them runs, since each one uses it directly.
 */
using System;
using System.Xml.Serialization;
using Communication;
using Data;
using General;
using Properties = LormeNix.Properties;

namespace Command
{
    [Serializable]
    public abstract class CommandBase
    {
        /// <summary>
        /// First argument of each ErrorCommunicationError message here, followed by a per-method
        /// number and a sub-number; as a const it is bound at compile time, so methods of this
        /// class use 1 even when called on a derived class that declares its own ClassId.
        /// </summary>
        protected const int ClassId = 1;

        //規格書記載のコマンド順

        public CommandBase()
        {
            // Leaves the command unusable until Communication is set, because every command method
            // calls members on it directly.
            Communication = null;
        }

        public CommandBase(CommandBase commandBase)
        {
            // Assigns the other command's Communication to this one, so the new object sends over
            // that link.
            Communication = commandBase.Communication;
        }

        public CommandBase(CommunicationBase communication)
        {
            Communication = communication;
        }

        /// <summary>
        /// XmlSerializer skips this property, so a deserialized command has no Communication and
        /// needs one assigned before use.
        /// </summary>
        [XmlIgnore]
        public CommunicationBase Communication { get; set; }

        #region スタンダードコマンド

        /// <summary>
        /// *IDN?コマンド：本体装置の情報を受信する
        /// </summary>
        /// <param name="manufacturer">[out]製造メーカー名</param>
        /// <param name="model">[out]型名</param>
        /// <param name="serial">[out]シリアル番号</param>
        /// <param name="revision">[out]ファームウェアバージョン情報</param>
        /// <returns>成否</returns>
        public bool ReceiveIdentify(ref string manufacturer, ref string model, ref string serial, ref string revision)
        {
            var receiveString = "";
            string[] separator = {","};
            string[] returnArray;
            // ret tracks each step of the chain; ret2 is the result and becomes true only after
            // the reply has split into exactly four fields.
            bool ret, ret2 = false;

            ret = Communication.SendAndReceive("*IDN?", ref receiveString, CommunicationBase.TimeoutDefault);
            // The reply is used only after the event register shows no command, execution or
            // device-dependent error.
            if (ret) { ret = CheckCommandError(); }
            if (ret)
            {
                // StringSplitOptions.None keeps empty fields, so "a,,c,d" still yields four parts,
                // while a field containing a comma makes five and fails the count check.
                returnArray = receiveString.Split(separator, StringSplitOptions.None);
                if (4 == returnArray.Length)
                {
                    for (var index = 0; index < 4; index++)
                    {
                        returnArray[index] = returnArray[index].Trim();
                    }
                    // The ref outputs are written only on this path; on any failure the caller's
                    // values stay as they were.
                    manufacturer = returnArray[0];
                    model = returnArray[1];
                    serial = returnArray[2];
                    revision = returnArray[3];
                    ret2 = true;
                }
                else
                {
                    // Arguments are ClassId, then method number 1 and sub-number 1; each method
                    // here passes its own number.
                    var errorMessage = string.Format(Properties.Resources.ErrorCommunicationError, ClassId, 1, 1);
                    Communication.ErrorProcessing(errorMessage);
                }
            }
            return ret2;
        }

        /// <summary>
        /// *ESR?コマンド：標準イベントレジスタの状態を受信する
        /// </summary>
        /// <param name="registerValue">[out]標準イベントレジスタ値</param>
        /// <returns>成否</returns>
        public bool ReceiveStandardEventStatusRegister(ref byte registerValue)
        {
            var receiveString = "";
            var ret = false;

            // No CheckCommandError here, because CheckCommandError reads this register through
            // this method and would recurse.
            if (Communication.SendAndReceive("*ESR?", ref receiveString, CommunicationBase.TimeoutDefault))
            {
                // Trim strips surrounding whitespace such as a trailing line end before the
                // numeric conversion.
                receiveString = receiveString.Trim();
                if (receiveString.StringToValue(out registerValue, true))
                {
                    ret = true;
                }
                else
                {
                    var errorMessage = string.Format(Properties.Resources.ErrorCommunicationError, ClassId, 2, 1);
                    Communication.ErrorProcessing(errorMessage);
                }
            }
            return ret;
        }

        /// <summary>
        /// :ESR0?コマンド：測定ステータスレジスタ0の状態を受信する
        /// </summary>
        /// <param name="registerValue">[out]測定ステータスレジスタ0値</param>
        /// <returns>成否</returns>
        public bool ReceiveEventStatusRegister0(ref byte registerValue)
        {
            var receiveString = "";
            var ret = false;

            // Like the *ESR? query, no error check follows, so only a failed exchange or an
            // unparsable reply makes this fail.
            if (Communication.SendAndReceive(":ESR0?", ref receiveString, CommunicationBase.TimeoutDefault))
            {
                receiveString = receiveString.Trim();
                if (receiveString.StringToValue(out registerValue, true))
                {
                    ret = true;
                }
                else
                {
                    var errorMessage = string.Format(Properties.Resources.ErrorCommunicationError, ClassId, 3, 1);
                    Communication.ErrorProcessing(errorMessage);
                }
            }
            return ret;
        }

        /// <summary>
        /// *OPC?コマンド：動作完了を確認する
        /// </summary>
        /// <param name="receiveTimeout">受信のタイムアウト時間[ms]</param>
        /// <returns>成否</returns>
        public bool ReceiveOperationComplete(int receiveTimeout = CommunicationBase.TimeoutMedium)
        {
            var receiveString = "";
            bool ret, ret2 = false;

            // The reply text is not inspected; success means the exchange finished within
            // receiveTimeout, which defaults to TimeoutMedium instead of TimeoutDefault, and the
            // event register then shows no error.
            ret = Communication.SendAndReceive("*OPC?", ref receiveString, receiveTimeout);
            if (ret) { ret = CheckCommandError(); }
            if (ret)
            {
                ret2 = true;
            }
            return ret2;
        }

        /// <summary>
        /// *TRGコマンド：外部サンプリングトリガを与える
        /// </summary>
        /// <returns>成否</returns>
        public bool SendSamplingTrigger()
        {
            bool ret = false;

            // Success depends only on the send; no reply is read and the event register is not
            // checked.
            if (Communication.Send("*TRG", ""))
            {
                ret = true;
            }
            return ret;
        }

        #endregion

        #region サブシステムコマンド:Systemコマンド

        /// <summary>
        /// :HEADerコマンド：応答ヘッダの付携状態を受信する
        /// </summary>
        /// <param name="responseHeader">[out]応答ヘッダの付携状態</param>
        /// <returns>成否</returns>
        public bool ReceiveResponseHeader(ref DataBase.OFF_ON_SWITCH responseHeader)
        {
            var receiveString = "";
            bool ret, ret2 = false;

            ret = Communication.SendAndReceive(":HEADer?", ref receiveString, CommunicationBase.TimeoutDefault);
            if (ret) { ret = CheckCommandError(); }
            if (ret)
            {
                // Maps the trimmed reply back to an OFF_ON_SWITCH through OffOnSwitchDictionary,
                // the same table SendResponseHeader uses to turn the value into text.
                ret = Functions.SearchDictionaryByValue<DataBase.OFF_ON_SWITCH>(ref DataBase.OffOnSwitchDictionary, receiveString.Trim(), ref responseHeader);
                if (ret)
                {
                    ret2 = true;
                }
                else
                {
                    var errorMessage = string.Format(Properties.Resources.ErrorCommunicationError, ClassId, 6, 1);
                    Communication.ErrorProcessing(errorMessage);
                }
            }
            return ret2;
        }

        /// <summary>
        /// :HEADerコマンド：応答ヘッダの付携状態を送信する
        /// </summary>
        /// <param name="responseHeader">応答ヘッダの付携状態</param>
        /// <returns>成否</returns>
        public bool SendResponseHeader(DataBase.OFF_ON_SWITCH responseHeader)
        {
            var parameterString = "";
            string sendString;
            bool ret, ret2 = false;

            // Looks up the parameter text for the enum value; the command and its argument are
            // separated by one space.
            DataBase.OffOnSwitchDictionary.TryGetValue(responseHeader, out parameterString);
            sendString = ":HEADer " + parameterString;
            ret = Communication.Send(sendString, "");
            if (ret) { ret = CheckCommandError(); }
            if (ret)
            {
                ret2 = true;
            }
            return ret2;
        }

        /// <summary>
        /// :FORMAt:LONGコマンド：long形式の付携状態を受信する(BRATENIA-MT002では無効)
        /// </summary>
        /// <param name="formatLong">[out]long形式の付携状態</param>
        /// <returns>成否</returns>
        public bool ReceiveFormatLong(ref DataBase.OFF_ON_SWITCH formatLong)
        {
            var receiveString = "";
            bool ret, ret2 = false;

            ret = Communication.SendAndReceive(":FORMat:LONG?", ref receiveString, CommunicationBase.TimeoutDefault);
            if (ret) { ret = CheckCommandError(); }
            if (ret)
            {
                // Same reply mapping as ReceiveResponseHeader; method number 8 identifies this
                // query in the error message.
                ret = Functions.SearchDictionaryByValue<DataBase.OFF_ON_SWITCH>(ref DataBase.OffOnSwitchDictionary, receiveString.Trim(), ref formatLong);
                if (ret)
                {
                    ret2 = true;
                }
                else
                {
                    var errorMessage = string.Format(Properties.Resources.ErrorCommunicationError, ClassId, 8, 1);
                    Communication.ErrorProcessing(errorMessage);
                }
            }
            return ret2;
        }

        /// <summary>
        /// :FORMat:LONGコマンド：long形式の付携状態を送信する(BRATENIA-MT002では無効)
        /// </summary>
        /// <param name="formatLong">long形式の付携状態</param>
        /// <returns>成否</returns>
        public bool SendFormatLong(DataBase.OFF_ON_SWITCH formatLong)
        {
            var parameterString = "";
            string sendString;
            bool ret, ret2 = false;

            DataBase.OffOnSwitchDictionary.TryGetValue(formatLong, out parameterString);
            sendString = ":FORMat:LONG " + parameterString;
            ret = Communication.Send(sendString, "");
            if (ret) { ret = CheckCommandError(); }
            if (ret)
            {
                ret2 = true;
            }
            return ret2;
        }

        /// <summary>
        /// :TRANsmit:TERMinatorコマンド：送信末尾文字の付携状態を受信する(BRATENIA-MT002では無効)
        /// </summary>
        /// <param name="transmitTerminator">[out]送信末尾文字の付携状態</param>
        /// <returns>成否</returns>
        public bool ReceiveTransmitTerminator(ref int transmitTerminator)
        {
            var receiveString = "";
            bool ret, ret2 = false;

            ret = Communication.SendAndReceive(":TRANsmit:TERMinator?", ref receiveString, CommunicationBase.TimeoutDefault);
            if (ret) { ret = CheckCommandError(); }
            if (ret)
            {
                receiveString = receiveString.Trim();
                // The reply is numeric, so it is parsed into an int instead of being looked up
                // like the ON/OFF settings.
                if (receiveString.StringToValue(out transmitTerminator, true))
                {
                    ret2 = true;
                }
                else
                {
                    var errorMessage = string.Format(Properties.Resources.ErrorCommunicationError, ClassId, 10, 1);
                    Communication.ErrorProcessing(errorMessage);
                }
            }
            return ret2;
        }

        /// <summary>
        /// :TRANsmit:TERMinatorコマンド：送信末尾文字の付携状態を送信する(BRATENIA-MT002では無効)
        /// </summary>
        /// <param name="transmitTerminator">送信末尾文字の付携状態</param>
        /// <returns>成否</returns>
        public bool SendTransmitTerminator(int transmitTerminator)
        {
            var parameterString = "";
            string sendString;
            bool ret, ret2 = false;

            // Formats the number with the "D" format through ValueToString before appending it to
            // the command.
            parameterString = transmitTerminator.ValueToString("D", true);
            sendString = ":TRANsmit:TERMinator " + parameterString;
            ret = Communication.Send(sendString, "");
            if (ret) { ret = CheckCommandError(); }
            if (ret)
            {
                ret2 = true;
            }
            return ret2;
        }

        #endregion

        #region サブルーチン

        /// <summary>
        /// 標準イベントレジスタのエラーをチェックする
        /// </summary>
        /// <returns>成否</returns>
        public bool CheckCommandError()
        {
            byte registerValue = 0;
            SESR registerFlag;
            var ret = false;

            // A failed register read also fails the check, so the command that called it reports
            // failure.
            if (ReceiveStandardEventStatusRegister(ref registerValue))
            {
                // The cast lets HasFlag test single bits; for example a register value of 0x30
                // sets both CME (0x20) and EXE (0x10).
                registerFlag = (SESR) registerValue;
                // Only one error is reported per call, tested in the order DDE, EXE, CME, so 0x30
                // reports the execution error and not the command error; other bits such as OPC or
                // PON do not count as errors.
                if (registerFlag.HasFlag(SESR.DDE))
                {
                    Communication.ErrorProcessing(Properties.Resources.ErrorDeviceDependError);
                }
                else if (registerFlag.HasFlag(SESR.EXE))
                {
                    Communication.ErrorProcessing(Properties.Resources.ErrorExecutionError);
                }
                else if (registerFlag.HasFlag(SESR.CME))
                {
                    Communication.ErrorProcessing(Properties.Resources.ErrorCommandError);
                }
                else
                {
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// 連続測定の完了をチェックする
        /// </summary>
        /// <param name="MeasurementEnd">[out]連続測定完了</param>
        /// <returns>成否</returns>
        public bool CheckEndOfMeasurement(ref bool MeasurementEnd)
        {
            byte registerValue = 0;
            ESR0 registerFlag;
            var ret = false;

            if (ReceiveEventStatusRegister0(ref registerValue))
            {
                registerFlag = (ESR0) registerValue;
                // MeasurementEnd is set from the EOM bit (0x2) only when the register read
                // succeeds; otherwise it keeps the caller's value.
                MeasurementEnd = registerFlag.HasFlag(ESR0.EOM);
                ret = true;
            }
            return ret;
        }

        #endregion

        #region 記録型

        /// <summary>
        /// 標準イベントフラグレジスタ
        /// </summary>
        [Flags]
        public enum SESR : byte
        {
            /// <summary>
            /// Each member is one bit of the byte read by *ESR?, from 0x80 down to 0x1, so several
            /// can be set at once.
            /// </summary>
            PON = 0x80,
            URQ = 0x40,
            CME = 0x20,
            EXE = 0x10,
            DDE = 0x8,
            QYE = 0x4,
            RQC = 0x2,
            OPC = 0x1
        }

        /// <summary>
        /// 測定ステータスレジスタ0
        /// </summary>
        [Flags]
        public enum ESR0 : byte
        {
            /// <summary>
            /// Each member is one bit of the byte read by :ESR0?; only EOM is tested, in
            /// CheckEndOfMeasurement.
            /// </summary>
            MEO = 0x80,
            MEU = 0x40,
            MEH = 0x20,
            MES = 0x10,
            CER = 0x8,
            IDX = 0x4,
            EOM = 0x2,
            CEM = 0x1
        }

        #endregion
    }
}
