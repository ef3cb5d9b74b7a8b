/*
 * Defines the shared behaviour of an instrument link. Derived classes implement opening, closing,
 * raw sending, raw receiving and discarding, and this class builds multi-line sends,
 * terminator-driven reads and command/response exchanges on top of them. ReceiveMulti pulls single
 * bytes through the byte Receive until a terminator or suffix appears. SendAndReceive sends one
 * command, then polls the string Receive until the gathered reply ends with the terminator chosen
 * by TerminatorType. Both loops share the StopSendAndReceive flag, a millisecond deadline and a
 * Sleep(0)/Application.DoEvents yield that keeps the Windows Forms message loop running, and
 * errors go through ErrorProcessing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;

namespace Communication
{
    /// <summary>
    /// Subclasses supply Open, Close, both Send overloads, both Receive overloads and
    /// DiscardReceive. The helpers here reach the device only through those abstract members, so
    /// each derived link inherits the multi-line and request/response logic unchanged.
    /// </summary>
    [Serializable]
    public abstract class CommunicationBase
    {
        /// <summary>
        /// Timeout values are milliseconds, because the receive loops compare them with
        /// Stopwatch.ElapsedMilliseconds; for example TimeoutDefault is 5 s and TimeoutLong is 3
        /// min.
        /// </summary>
        public const int TimeoutDefault = 5000;
        /// <summary>
        /// Passing exactly this value as receiveTimeout turns off the deadline check in
        /// ReceiveMulti and SendAndReceive; any other value, however large, is still compared with
        /// the elapsed time.
        /// </summary>
        public const int TimeoutForever = 999999999;
        public const int TimeoutMedium = 60000;
        public const int TimeoutLong = 180000;
        public const int TimeoutLongLong = 300000;
        public const int TimeoutLongLongLong = 3600000;

        /// <summary>
        /// Selects what ErrorProcessing does: SHOW opens a modal message box per error, SAVE
        /// appends the text to ErrorMessage with no UI.
        /// </summary>
        public enum ERRORACTION_TYPE
        {
            SHOW = 0,
            SAVE
        }
        public enum INTERFACE_TYPE
        {
            NONE = 0,
            RS232C,
            GPIB,
            USB,
            LAN
        }
        /// <summary>
        /// ANY has no terminate string of its own: GetTerminateString falls back to CR+LF for it,
        /// while DeleteTerminateString and ReplaceTerminateString treat it as either CR or LF.
        /// </summary>
        public enum TERMINATOR_TYPE
        {
            CRLF = 0,
            CR,
            LF,
            ANY
        }
        public enum FLOW_CONTROL  // フロー制御
        {
            NONE = 0,
            RTSCTS,
            XONXOFF,
            BOTH
        }
        public enum PARITY_CHECK  // パリティチェック
        {
            NONE = 0,
            EVEN,
            ODD
        }
        public enum STOP_BIT  // ストップビット
        {
            NONE = 0,
            ONE,
            ONEPOINTFIVE,
            TWO
        }
        public enum TERMINATION_METHOD
        {
            EOI = 0,
            EOS,
            EOIEOS
        }


        /// <summary>
        /// Used as the caption of the error message boxes shown by ErrorProcessing.
        /// </summary>
        public string ApplicationName { get; set; } = "";  // アプリケーション名
        public string ReceiveTimeoutMessage { get; set; } = "";  // タイムアウトメッセージ
        public INTERFACE_TYPE InterfaceType { get; set; }
        public TERMINATOR_TYPE TerminatorType { get; set; }
        /// <summary>
        /// The base receive loops do not read this; they take their own receiveTimeout argument.
        /// CommunicationContecGpib hands it to its driver's Timeout call.
        /// </summary>
        public int SendAndReceiveTimeout { get; set; }
        /// <summary>
        /// Read by CommandWait, which SendAndReceive calls before every receive poll, so a value of
        /// 50 adds at least 50 ms to each pass.
        /// </summary>
        public int CommandInterval { get; set; }
        /// <summary>
        /// Cached form of TerminatorType that ReceiveMulti compares against. The constructors and
        /// SetParameter refresh it, but assigning TerminatorType directly does not.
        /// </summary>
        public string TerminateString { get; set; } = "";
        public string ErrorMessage { get; set; } = "";
        /// <summary>
        /// Optional callbacks; null means no notification. The base class passes ReceiveNotify the
        /// reply with its trailing terminator removed.
        /// </summary>
        public CommunicationDelegate SendNotify { get; set; }
        public CommunicationDelegate ReceiveNotify { get; set; }
        /// <summary>
        /// Cleared at the start of ReceiveMulti and SendAndReceive and checked on each pass of
        /// their loops; when found set, the loop calls DiscardReceive and reports failure. The
        /// derived classes shown set it after a failed transfer.
        /// </summary>
        public bool StopSendAndReceive { get; set; }
        /// <summary>
        /// Set by a successful Open and cleared by Close; the implementations shown skip work or
        /// refuse transfers based on it.
        /// </summary>
        public bool InterfaceOpen { get; set; }
        public ERRORACTION_TYPE ErrorActionType { get; set; }


        /// <summary>
        /// Takes the caption from Application.ProductName and starts with CR+LF, a 1000 ms
        /// send/receive timeout, no command interval and message-box error reporting.
        /// </summary>
        public CommunicationBase()
        {
            ApplicationName = Application.ProductName;
            ReceiveTimeoutMessage = "Receiving timed out.";
            InterfaceType = INTERFACE_TYPE.NONE;
            TerminatorType = TERMINATOR_TYPE.CRLF;
            SendAndReceiveTimeout = 1000 ;
            CommandInterval = 0;
            SendNotify = null;
            ReceiveNotify = null;
            StopSendAndReceive = false;
            TerminateString = GetTerminateString(TerminatorType);
            InterfaceOpen = false;
            ErrorActionType = ERRORACTION_TYPE.SHOW;
            ErrorMessage = "";
        }
        /// <summary>
        /// ApplicationName and ReceiveTimeoutMessage are not set here, so they keep their empty
        /// initial values until the caller assigns them.
        /// </summary>
        public CommunicationBase(INTERFACE_TYPE interfaceType, TERMINATOR_TYPE terminatorType, int sendAndReceiveTimeout = 1000, int commandInterval = 0,
            CommunicationDelegate sendNotify = null, CommunicationDelegate receiveNotify = null)
        {
            InterfaceType = interfaceType;
            TerminatorType = terminatorType;
            SendAndReceiveTimeout = sendAndReceiveTimeout;
            CommandInterval = commandInterval;
            SendNotify = sendNotify;
            ReceiveNotify = receiveNotify;
            StopSendAndReceive = false;
            TerminateString = GetTerminateString(terminatorType);
            InterfaceOpen = false;
            ErrorActionType = ERRORACTION_TYPE.SHOW;
            ErrorMessage = "";
        }

        // 通信の開始・終了
        public abstract bool Open();
        public abstract bool Close();

        // 通信
        public void SetParameter(INTERFACE_TYPE interfaceType, TERMINATOR_TYPE terminatorType)
        {
            // Updates TerminateString together with TerminatorType so ReceiveMulti looks for the
            // matching sequence.
            InterfaceType = interfaceType;
            TerminatorType = terminatorType;
            TerminateString = GetTerminateString(terminatorType);
        }
        /// <summary>
        /// Maps a terminator choice to its characters; ANY and any unlisted value fall through to
        /// the default and give CR+LF.
        /// </summary>
        public string GetTerminateString(TERMINATOR_TYPE terminatorType)
        {
            string terminateString;

            switch (terminatorType)
            {
                case TERMINATOR_TYPE.CRLF:
                    terminateString = "\r\n";
                    break;
                case TERMINATOR_TYPE.CR:
                    terminateString = "\r";
                    break;
                case TERMINATOR_TYPE.LF:
                    terminateString = "\n";
                    break;
                default:
                    terminateString = "\r\n";
                    break;
            }
            return terminateString;
        }
        public abstract bool Send(string sendData, string suffixString = "");
        /// <summary>
        /// Sends text line by line, and only the last piece gets suffixString. The first failing
        /// Send stops the loop and its false is returned. Example: A&lt;CR&gt;&lt;LF&gt;B with
        /// suffix ";" becomes Send("A") and then Send("B", ";"). An empty string still makes one
        /// Send("", suffix).
        /// </summary>
        public virtual bool SendMulti(string sendData, string suffixString = "")
        {
            bool result = false;

            // Only the CR+LF pair splits; a lone CR or LF stays inside its piece and is sent as it
            // is.
            string[] s = sendData.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            for(int i = 0;i <= s.Length - 1;i++)
            {
                if (i < s.Length - 1)
                {
                    result = Send(s[i]);
                }
                else
                {
                    result = Send(s[i], suffixString);
                }
                if (result == false)
                {
                    break;
                }
            }
            return result;
        }
        public abstract bool Send(ref byte[] sendData, int sendLength);
        /// <summary>
        /// With an empty suffixString it reads receiveCount lines, each ending in TerminateString,
        /// and returns them joined with their terminators. With a suffix it reads one block up to
        /// the suffix and drops the suffix. Bytes come one at a time through the byte Receive
        /// overload. The deadline runs from the start of the call across all lines, not per line.
        /// </summary>
        public virtual bool ReceiveMulti(ref string receiveData, int receiveCount, int receiveTimeout, string suffixString = "")
        {
            Stopwatch timer = new Stopwatch();
            StringBuilder sbReceiveData = new StringBuilder();
            byte[] byRcvData = new byte[1];
            int receiveCnt;
            int terminateCnt;
            int suffixCnt;
            int i;
            bool result = false;

            StopSendAndReceive = false;

            timer.Start();

            try
            {
                // After a timeout, stop or failed Receive, the loops still fall through to the
                // assignment below, so receiveData then holds the partial text; an exception
                // leaves it empty.
                receiveData = "";
                receiveCnt = 0;
                if (suffixString == "")
                {
                    terminateCnt = TerminateString.Length;
                    for (i = 1; i <= receiveCount; i++)
                    {
                        while (true)
                        {
                            if (StopSendAndReceive)
                            {
                                result = false;
                                DiscardReceive();
                                break;
                            }
                            // Asks for one byte; a successful call with receiveCnt 0 means nothing
                            // has arrived yet, and polling goes on until the deadline.
                            result = Receive(ref byRcvData, 1, ref receiveCnt);
                            if (result == false)
                            {
                                break;
                            }
                            if (receiveCnt > 0)
                            {
                                // Decodes the single byte with the system default code page and
                                // keeps one character. receiveCnt is then reused as the total
                                // buffer length for the terminator test.
                                sbReceiveData.Append(Encoding.Default.GetString(byRcvData).Substring(0, 1));
                                receiveCnt = sbReceiveData.Length;

                                if (receiveCnt >= terminateCnt)
                                {
                                    // Tests the tail of everything received so far. With CR+LF,
                                    // the buffer OK<CR><LF> has length 4, so the two characters
                                    // from index 2 are compared and the line ends.
                                    if (sbReceiveData.ToString(receiveCnt - terminateCnt, terminateCnt) == TerminateString)
                                    {
                                        break;
                                    }
                                }
                            }

                            if (receiveTimeout != TimeoutForever)
                            {
                                if (timer.ElapsedMilliseconds >= receiveTimeout)
                                {
                                    ErrorProcessing(ReceiveTimeoutMessage);
                                    result = false;
                                    break;
                                }
                            }
                            // Yields and pumps window messages when the length is a multiple of
                            // 1000. That includes length 0, so while nothing has arrived this runs
                            // on every pass.
                            if (sbReceiveData.Length % 1000 == 0)
                            {
                                System.Threading.Thread.Sleep(0);
                                Application.DoEvents();
                            }
                        }
                        if (result == false)
                        {
                            break;
                        }
                    }
                    // Terminators stay in the returned text; only the copy passed to ReceiveNotify
                    // below is stripped.
                    receiveData = sbReceiveData.ToString();
                }
                else
                {
                    // Suffix mode ignores both receiveCount and TerminateString.
                    suffixCnt = suffixString.Length;
                    while (true)
                    {
                        if (StopSendAndReceive)
                        {
                            result = false;
                            DiscardReceive();
                            break;
                        }
                        result = Receive(ref byRcvData, 1, ref receiveCnt);
                        if (result == false)
                        {
                            break;
                        }
                        if (receiveCnt > 0)
                        {
                            sbReceiveData.Append(Encoding.Default.GetString(byRcvData).Substring(0, 1));
                            receiveCnt = sbReceiveData.Length;
                            if (receiveCnt >= suffixCnt)
                            {
                                if (sbReceiveData.ToString(receiveCnt - suffixCnt, suffixCnt) == suffixString)
                                {
                                    // Cuts the matched suffix off the end, so the stream 12,34END
                                    // with suffix "END" yields "12,34".
                                    sbReceiveData.Remove(receiveCnt - suffixCnt, suffixCnt);
                                    break;
                                }
                            }
                        }
                        if (receiveTimeout != TimeoutForever)
                        {
                            if (timer.ElapsedMilliseconds >= receiveTimeout)
                            {
                                ErrorProcessing(ReceiveTimeoutMessage);
                                result = false;
                                break;
                            }
                        }
                        if (sbReceiveData.Length % 1000 == 0)
                        {
                            System.Threading.Thread.Sleep(0);
                            Application.DoEvents();
                        }
                    }
                    receiveData = sbReceiveData.ToString();
                }
            }
            catch (System.Exception exc)
            {
                ErrorProcessing(exc.Message);
                result = false;
            }

            timer.Stop();

            // ReceiveNotify fires only on success, with the trailing terminator removed according
            // to TerminatorType.
            if (result == true)
            {
                if (ReceiveNotify != null)
                {
                    bool deleteResult;
                    ReceiveNotify.Execute(DeleteTerminateString(receiveData, out deleteResult));
                }
            }
            return result;
        }
        /// <summary>
        /// Sends one command, then polls the string Receive, appending each chunk and stopping as
        /// soon as the whole text ends with the terminator. On success receiveData holds the reply
        /// without that terminator; on any failure it stays empty. A failed Send skips the receive
        /// loop and returns false.
        /// </summary>
        public virtual bool SendAndReceive(string sendData, ref string receiveData, int receiveTimeout = TimeoutDefault)
        {
            Stopwatch timer = new Stopwatch();
            StringBuilder sbReceiveData = new StringBuilder();
            string rcvd;
            bool result = false;

            receiveData = "";

            StopSendAndReceive = false;

            result = Send(sendData);

            if (result == true)
            {
                // The deadline is measured from the end of a successful Send, so send time does
                // not count against receiveTimeout.
                timer.Start();

                while (true)
                {
                    // Waits CommandInterval ms before each poll, the first one included.
                    CommandWait();
                    if (StopSendAndReceive)
                    {
                        result = false;
                        DiscardReceive();
                        break;
                    }
                    rcvd = "";
                    result = Receive(ref rcvd);
                    if (result == true)
                    {
                        if (rcvd != "")
                        {
                            sbReceiveData.Append(rcvd);
                            bool deleteResult;
                            // Strips and tests only the end of the whole buffer, so a reply split
                            // across polls still completes. With CR+LF, chunks "1.2" and 5<CR><LF>
                            // give 1.25<CR><LF>, which ends the loop as "1.25".
                            sbReceiveData = DeleteTerminateString(ref sbReceiveData, out deleteResult);
                            if (deleteResult == true)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        break;
                    }
                    if (receiveTimeout != TimeoutForever)
                    {
                        if (timer.ElapsedMilliseconds >= receiveTimeout)
                        {
                            ErrorProcessing(ReceiveTimeoutMessage);
                            result = false;
                            break;
                        }
                    }
                    System.Threading.Thread.Sleep(0);
                    Application.DoEvents();
                }

                timer.Stop();

                if (result == true)
                {
                    receiveData = sbReceiveData.ToString();

                    if (ReceiveNotify != null)
                    {
                        bool deleteResult;
                        ReceiveNotify.Execute(DeleteTerminateString(receiveData, out deleteResult));
                    }
                }
            }


            return result;
        }
        public abstract bool Receive(ref string receiveData);
        public abstract bool Receive(ref byte[] receiveData, int ReceiveLength, ref int ResultLength);
        public abstract bool DiscardReceive();
        public void CommandWait()
        {
            Wait(CommandInterval);
        }
        /// <summary>
        /// Busy-waits on wall-clock time while pumping window messages, so the calling UI thread
        /// stays responsive but event handlers can run during the wait. Zero or a negative waitTime
        /// returns on the first check.
        /// </summary>
        public void Wait(int waitTime)
        {
            double dWaitTime = waitTime;
            DateTime waitStartTime = DateTime.Now;

            while (true)
            {
                if ((DateTime.Now - waitStartTime).TotalMilliseconds >= dWaitTime)
                {
                    break;
                }

                System.Threading.Thread.Sleep(0);
                Application.DoEvents();
            }
        }
        /// <summary>
        /// Removes one trailing terminator and reports whether it did. For CR, LF or CR+LF only a
        /// terminator at the very end counts: A&lt;CR&gt;&lt;LF&gt; becomes "A" with result true,
        /// while A&lt;CR&gt;&lt;LF&gt;B is returned unchanged with false.
        /// </summary>
        public string DeleteTerminateString(string stringData, out bool result)
        {
            int i = -1;
            char[] terminateChar = { '\r', '\n' };

            result = false;

            switch (TerminatorType)
            {
                case TERMINATOR_TYPE.CRLF:
                    i = stringData.LastIndexOf("\r\n");
                    if (i >= 0)
                    {
                        if (i == stringData.Length - 2)
                        {
                            stringData = stringData.Substring(0, i);
                            result = true;
                        }
                    }
                    break;
                case TERMINATOR_TYPE.CR:
                    i = stringData.LastIndexOf("\r");
                    if (i >= 0)
                    {
                        if (i == stringData.Length - 1)
                        {
                            stringData = stringData.Substring(0, i);
                            result = true;
                        }
                    }
                    break;
                case TERMINATOR_TYPE.LF:
                    i = stringData.LastIndexOf("\n");
                    if (i >= 0)
                    {
                        if (i == stringData.Length - 1)
                        {
                            stringData = stringData.Substring(0, i);
                            result = true;
                        }
                    }
                    break;
                // For ANY every CR and LF anywhere in the text is removed, not just the trailing
                // one: a<CR>b<LF> becomes "ab" with result true.
                default:
                    i = stringData.LastIndexOfAny(terminateChar);
                    if (i >= 0)
                    {
                        stringData = stringData.Replace("\r", "");
                        stringData = stringData.Replace("\n", "");
                        result = true;
                    }
                    break;
            }
            return stringData;
        }
        /// <summary>
        /// In-place counterpart used by SendAndReceive; it edits the builder it is given and
        /// returns that same builder.
        /// </summary>
        public StringBuilder DeleteTerminateString(ref StringBuilder stringData, out bool result)
        {
            result = false;

            switch (TerminatorType)
            {
                case TERMINATOR_TYPE.CRLF:
                    if (stringData.Length >= 2)
                    {
                        if (stringData.ToString(stringData.Length - 2, 2) == "\r\n")
                        {
                            stringData.Remove(stringData.Length - 2, 2);
                            result = true;
                        }
                    }
                    break;
                case TERMINATOR_TYPE.CR:
                    if (stringData.Length >= 1)
                    {
                        if (stringData.ToString(stringData.Length - 1, 1) == "\r")
                        {
                            stringData.Remove(stringData.Length - 1, 1);
                            result = true;
                        }
                    }
                    break;
                case TERMINATOR_TYPE.LF:
                    if (stringData.Length >= 1)
                    {
                        if (stringData.ToString(stringData.Length - 1, 1) == "\n")
                        {
                            stringData.Remove(stringData.Length - 1, 1);
                            result = true;
                        }
                    }
                    break;
                // Unlike the string overload, ANY here removes only the last single CR or LF, so
                // x<CR><LF> becomes x<CR> with result true.
                default:
                    if (stringData.Length >= 1)
                    {
                        if (stringData.ToString(stringData.Length - 1, 1) == "\r" || stringData.ToString(stringData.Length - 1, 1) == "\n")
                        {
                            stringData.Remove(stringData.Length - 1, 1);
                            result = true;
                        }
                    }
                    break;
            }
            return stringData;
        }
        /// <summary>
        /// First strips the trailing terminator, then turns each remaining CR or LF into CR+LF so
        /// the text can be shown as lines. result is true if either step changed anything. For ANY,
        /// a CR+LF already in the text stays one line break.
        /// </summary>
        public string ReplaceTerminateString(string stringData, out bool result)
        {
            char[] terminateChar = { '\r', '\n' };

            stringData = DeleteTerminateString(stringData, out result);

            switch (TerminatorType)
            {
                case TERMINATOR_TYPE.CR:
                    if (stringData.IndexOf("\r") >= 0)
                    {
                        stringData = stringData.Replace("\r", "\r\n");
                        result = true;
                    }
                    break;
                case TERMINATOR_TYPE.LF:
                    if (stringData.IndexOf("\n") >= 0)
                    {
                        stringData = stringData.Replace("\n", "\r\n");
                        result = true;
                    }
                    break;
                case TERMINATOR_TYPE.CRLF:
                    break;
                default:
                    if (stringData.IndexOfAny(terminateChar) >= 0)
                    {
                        stringData = stringData.Replace("\r\n", "\n").Replace("\r", "\n");
                        stringData = stringData.Replace("\n", "\r\n");
                        result = true;
                    }
                    break;
            }
            return stringData;
        }
        /// <summary>
        /// Builder version of the string overload above, working in place. For ANY it first runs
        /// the single-character strip, so x&lt;CR&gt;&lt;LF&gt; loses its LF, the leftover CR is
        /// turned into a line break, and the text ends as x&lt;CR&gt;&lt;LF&gt;.
        /// </summary>
        public StringBuilder ReplaceTerminateString(ref StringBuilder stringData, out bool result)
        {
            stringData = DeleteTerminateString(ref stringData, out result);

            switch (TerminatorType)
            {
                case TERMINATOR_TYPE.CR:
                    if (stringData.Length >= 1)
                    {
                        if (stringData.ToString().IndexOf("\r") >= 0)
                        {
                            stringData.Replace("\r", "\r\n");
                            result = true;
                        }
                    }
                    break;
                case TERMINATOR_TYPE.LF:
                    if (stringData.Length >= 1)
                    {
                        if (stringData.ToString().IndexOf("\n") >= 0)
                        {
                            stringData.Replace("\n", "\r\n");
                            result = true;
                        }
                    }
                    break;
                case TERMINATOR_TYPE.CRLF:
                    break;
                default:
                    if (stringData.Length >= 1)
                    {
                        if (stringData.ToString().IndexOf("\r") >= 0 || stringData.ToString().IndexOf("\n") >= 0)
                        {
                            stringData.Replace("\r\n", "\n").Replace("\r", "\n");
                            stringData.Replace("\n", "\r\n");
                            result = true;
                        }
                    }
                    break;
            }
            return stringData;
        }
        /// <summary>
        /// In SAVE mode, messages pile up in ErrorMessage separated by CR+LF and are not cleared
        /// here, so it grows until something else resets it. In SHOW mode, each call blocks on a
        /// modal message box captioned with ApplicationName.
        /// </summary>
        public virtual void ErrorProcessing(string message)
        {
            if (ErrorActionType == ERRORACTION_TYPE.SAVE)
            {
                if (ErrorMessage == "")
                {
                    ErrorMessage = message;
                }
                else
                {
                    ErrorMessage += "\r\n" + message;
                }
            }
            else
            {
                MessageBox.Show(message, ApplicationName, MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
            }
        }
    }
}
