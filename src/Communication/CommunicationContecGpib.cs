/*
 * Drives one instrument on a GP-IB bus through the CgpibCs.Cgpib driver object, acting as
 * controller toward SlaveAddress. Open creates the driver object and initialises the board. It
 * requires master mode, calls Ifc and Ren, then sets the delimiter and timeout from
 * TerminatorType, TerminationMethod and SendAndReceiveTimeout; Close undoes this and exits. Each
 * transfer rewrites the first three elements of the shared Parameter array before calling the
 * driver. CheckResult judges every driver result and MakeErrorMessage turns it into text.
 * Transfers do nothing until Open has set InterfaceOpen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace Communication
{
    [Serializable]
    public class CommunicationContecGpib : CommunicationBase
    {
        /// <summary>
        /// Null until Open creates it; the other members call into it, so Open must run first.
        /// </summary>
        public CgpibCs.Cgpib ContecGpib { get; set; }

        /// <summary>
        /// Read only by Open, together with TerminatorType, to pick the flags passed to Delim.
        /// </summary>
        public TERMINATION_METHOD TerminationMethod { get; set; }

        /// <summary>
        /// Bus address of the instrument; Send places it after MyAddress in Parameter, and Receive
        /// places it before.
        /// </summary>
        public uint SlaveAddress { get; set; }

        /// <summary>
        /// Sixteen-element argument block shared by all driver calls. Each method overwrites
        /// elements 0 to 2 before use, so what one call leaves there does not affect the next.
        /// </summary>
        protected uint[] Parameter;

        /// <summary>
        /// Filled by Open from Boardsts queries. MasterSlaveMode must be 0 for Open to succeed, and
        /// MyAddress becomes the board's own address in every transfer.
        /// </summary>
        protected uint MasterSlaveMode;
        protected uint MyAddress;

        public CommunicationContecGpib() : base()
        {
            ContecGpib = null;
            TerminationMethod = TERMINATION_METHOD.EOI;
            SlaveAddress = 0;
            MasterSlaveMode = 0;
            MyAddress = 0;
            Parameter = Enumerable.Repeat<uint>(0, 16).ToArray();
        }
        public CommunicationContecGpib(INTERFACE_TYPE interfaceType, TERMINATOR_TYPE terminatorType, TERMINATION_METHOD terminationMethod, uint slaveAddress) :
            base(interfaceType, terminatorType, 1000, 0, null, null)
        {
            ContecGpib = null;
            TerminationMethod = terminationMethod;
            SlaveAddress = slaveAddress;
            MasterSlaveMode = 0;
            MyAddress = 0;
            Parameter = Enumerable.Repeat<uint>(0, 16).ToArray();
        }
        /// <summary>
        /// Does not refresh TerminateString. The new values reach the driver only at the next Open,
        /// and Open returns early while InterfaceOpen is true, so a change needs Close and then
        /// Open.
        /// </summary>
        public void SetParameter(INTERFACE_TYPE interfaceType, TERMINATOR_TYPE terminatorType, TERMINATION_METHOD terminationMethod, uint slaveAddress)
        {
            InterfaceType = interfaceType;
            TerminatorType = terminatorType;
            TerminationMethod = terminationMethod;
            SlaveAddress = slaveAddress;
        }
        /// <summary>
        /// Each step runs only if the previous one passed CheckResult. The first failure records
        /// its driver function name in fName and skips the rest, and the error text is built from
        /// that name and the failing result. A call while already open returns true without
        /// touching the board.
        /// </summary>
        public override bool Open()
        {
            uint delimFlag, matchFlag;
            string fName = "";
            string msg;

            uint result;

            bool ret = true;

            result = 0;

            if (InterfaceOpen == true)
            {
                return true;
            }

            ContecGpib = new CgpibCs.Cgpib();

            // Ini overwrites the result of this Exit, so its outcome is not checked.
            result = ContecGpib.Exit();

            result = ContecGpib.Ini();
            if (CheckResult(result, false) == false)
            {
                fName = "GpIni";
                ret = false;
            }
            else
            {
                // GP-IB動作
                result = ContecGpib.Ststop(0);
                if (CheckResult(result, false) == false)
                {
                    fName = "GpStstop";
                    ret = false;
                }
                else
                {
                    result = ContecGpib.Boardsts(10, out MasterSlaveMode);
                    if (CheckResult(result, false) == false)
                    {
                        fName = "GpBoardsts";
                        ret = false;
                    }
                    else
                    {
                        result = ContecGpib.Boardsts(8, out MyAddress);
                        if (CheckResult(result, false) == false)
                        {
                            fName = "GpBoardsts";
                            ret = false;
                        }
                        else
                        {
                            // A nonzero mode aborts: Exit releases the board and false is returned
                            // without setting InterfaceOpen.
                            if (MasterSlaveMode != 0)
                            {
                                ErrorProcessing("GPIB board is not the master configuration.");
                                result = ContecGpib.Exit();
                                return false;
                            }

                            // Controller設定
                            result = ContecGpib.Ifc(1);
                            if (CheckResult(result, false) == false)
                            {
                                fName = "GpIfc";
                                ret = false;
                            }
                            else
                            {
                                // 遠隔モード設定
                                result = ContecGpib.Ren();
                                if (CheckResult(result, false) == false)
                                {
                                    fName = "GpRen";
                                    ret = false;
                                }
                                else
                                {
                                    // デリミタ設定
                                    switch (TerminatorType)
                                    {
                                        case TERMINATOR_TYPE.CRLF:
                                            delimFlag = 1;
                                            break;
                                        case TERMINATOR_TYPE.CR:
                                            delimFlag = 2;
                                            break;
                                        case TERMINATOR_TYPE.LF:
                                            delimFlag = 3;
                                            break;
                                        default:
                                            delimFlag = 0;
                                            break;
                                    }
                                    // EOI forces delimFlag to 0 whatever TerminatorType chose. EOS
                                    // and EOIEOS keep the delimiter flag from the first switch
                                    // (CRLF 1, CR 2, LF 3, ANY 0) and differ only in matchFlag.
                                    // Example: LF with EOIEOS gives Delim(3, 1).
                                    switch (TerminationMethod)
                                    {
                                        case TERMINATION_METHOD.EOI:
                                            matchFlag = 1;
                                            delimFlag = 0;
                                            break;
                                        case TERMINATION_METHOD.EOS:
                                            matchFlag = 0;
                                            break;
                                        case TERMINATION_METHOD.EOIEOS:
                                            matchFlag = 1;
                                            break;
                                        default:
                                            matchFlag = 0;
                                            break;
                                    }
                                    result = ContecGpib.Delim(delimFlag, matchFlag);
                                    if (CheckResult(result, false) == false)
                                    {
                                        fName = "GpDelim";
                                        ret = false;
                                    }
                                    else
                                    {
                                        // タイムアウト設定
                                        result = ContecGpib.Timeout((uint)(this.SendAndReceiveTimeout));
                                        if (CheckResult(result, false) == false)
                                        {
                                            fName = "GpTimeout";
                                            ret = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // On failure ContecGpib stays assigned but InterfaceOpen stays false, so a later Open
            // creates a new driver object and starts over.
            if (ret == false)
            {
                msg = MakeErrorMessage(fName, result);
                ErrorProcessing(msg);
                return ret;
            }

            InterfaceOpen = true;

            return ret;
        }
        /// <summary>
        /// Runs all three shutdown steps even if an earlier one fails, reports each failure on its
        /// own, returns false if any failed, and clears InterfaceOpen in every case.
        /// </summary>
        public override bool Close()
        {
            uint result;
            string msg;
            bool ret = true;

            if (InterfaceOpen == false)
            {
                return true;
            }

            // ローカルモードに戻す
            Parameter[0] = 0x02;
            Parameter[1] = 0x3F;
            Parameter[2] = 0x5F;
            result = ContecGpib.Comand(Parameter);
            if (CheckResult(result, false) == false)
            {
                msg = MakeErrorMessage("GpComand(" + Parameter[1].ToString("X2") + ","
                    + Parameter[2].ToString("X2") + ")", result);
                ErrorProcessing(msg);
                ret = false;
            }

            // Short pauses separate the three shutdown calls to the driver.
            System.Threading.Thread.Sleep(10);

            // 遠隔モードを解除する
            result = ContecGpib.Resetren();
            if (CheckResult(result, false) == false)
            {
                msg = MakeErrorMessage("GpResetren", result);
                ErrorProcessing(msg);
                ret = false;
            }

            System.Threading.Thread.Sleep(10);

            // 終了処理
            result = ContecGpib.Exit();
            if (CheckResult(result, false) == false)
            {
                msg = MakeErrorMessage("GpExit", result);
                ErrorProcessing(msg);
                ret = false;
            }

            InterfaceOpen = false;

            return ret;

        }
        /// <summary>
        /// Sends the string with one Talk call and, if given, the suffix with a second Talk to the
        /// same addresses. A failure sets StopSendAndReceive and returns false. Once the first Talk
        /// succeeds, SendNotify receives sendData without the suffix, even if the suffix Talk then
        /// fails.
        /// </summary>
        public override bool Send(string sendData, string suffixString = "")
        {
            uint dataSize;
            string msg;
            uint result;

            bool ret = true;

            if (InterfaceOpen == false)
            {
                return false;
            }

            Parameter[0] = 0x02;
            Parameter[1] = this.MyAddress;
            Parameter[2] = this.SlaveAddress;

            // The driver takes a byte count, computed here with code page 932. Three ASCII
            // characters give 3, while each double-byte character adds 2.
            dataSize = (uint)Encoding.GetEncoding(932).GetByteCount(sendData);

            result = ContecGpib.Talk(Parameter, dataSize, sendData);
            if (CheckResult(result, false) == false)
            {
                msg = MakeErrorMessage("GpTalk(" + (this.SlaveAddress).ToString() + ")", result);
                ErrorProcessing(msg);
                StopSendAndReceive = true;
                ret = false;
            }
            else
            {
                if (suffixString != "")
                {
                    dataSize = (uint)Encoding.GetEncoding(932).GetByteCount(suffixString);
                    result = ContecGpib.Talk(Parameter, dataSize, suffixString);
                    if (CheckResult(result, false) == false)
                    {
                        msg = MakeErrorMessage("GpTalk(" + (this.SlaveAddress).ToString() + ")", result);
                        ErrorProcessing(msg);
                        StopSendAndReceive = true;
                        ret = false;
                    }
                }
                if (SendNotify != null)
                {
                    SendNotify.Execute(sendData);
                }
            }
            return ret;
        }
        /// <summary>
        /// Sends one byte per TalkBinary call and reports the running count after each byte. The
        /// final notify decodes the first sendLength bytes, and runs even after a failure.
        /// </summary>
        public override bool Send(ref byte[] sendData, int sendLength)
        {
            byte[] byteData1 = new byte[1];
            int i;
            string msg;
            uint result;

            bool ret = true;

            if (InterfaceOpen == false)
            {
                return false;
            }

            Parameter[0] = 0x02;
            Parameter[1] = MyAddress;
            Parameter[2] = SlaveAddress;

            // Example: sendLength 3 makes three TalkBinary calls and notifies 1, 2 and 3 before
            // the final text notify; a failure on the second byte notifies only 1.
            for (i = 0; i <= sendLength - 1; i++)
            {
                byteData1[0] = sendData[i];

                result = ContecGpib.TalkBinary(Parameter, 1, byteData1);
                if (CheckResult(result, false) == false)
                {
                    msg = MakeErrorMessage("GpTalkBinary(" + (SlaveAddress).ToString() + ")", result);
                    ErrorProcessing(msg);
                    StopSendAndReceive = true;
                    ret = false;
                    break;
                }
                else
                {
                    if (SendNotify != null)
                    {
                        SendNotify.Execute(i + 1);
                    }
                }
            }
            if (SendNotify != null)
            {
                SendNotify.Execute(Encoding.ASCII.GetString(sendData, 0, sendLength));
            }
            return ret;
        }
        /// <summary>
        /// Reads one reply with a single Listen call into a 65536-character buffer. size goes in as
        /// the buffer capacity and comes back as the count received, and the builder is cut to that
        /// count. On failure receiveData is left as passed in and StopSendAndReceive is set.
        /// </summary>
        public override bool Receive(ref string receiveData)
        {
            StringBuilder receivedData = new StringBuilder(65536);
            uint size;
            string msg;
            uint result;

            bool ret = true;

            if (InterfaceOpen == false)
            {
                return false;
            }

            Parameter[0] = 0x02;
            Parameter[1] = SlaveAddress;
            Parameter[2] = MyAddress;

            size = (uint)receivedData.Capacity;
            result = ContecGpib.Listen(Parameter, ref size, receivedData);

            if (CheckResult(result, false) == false)
            {
                msg = MakeErrorMessage("GpListen(" + (SlaveAddress).ToString() + ")", result);
                ErrorProcessing(msg);
                StopSendAndReceive = true;
                ret = false;
            }
            else
            {
                receivedData.Remove((int)size, receivedData.Length - (int)size);
                receiveData = receivedData.ToString();
            }
            return ret;
        }
        /// <summary>
        /// Collects up to receiveLength bytes into receiveData, which must hold at least that many.
        /// The driver timeout is set to 30000 for the loop and reset to SendAndReceiveTimeout
        /// afterwards, on failure too.
        /// </summary>
        public override bool Receive(ref byte[] receiveData, int receiveLength, ref int resultLength)
        {
            byte[] byteData = new byte[receiveLength];
            uint remainingSize, sizeResult;
            int i;
            string msg;
            uint result;

            bool ret = true;

            if (InterfaceOpen == false)
            {
                return false;
            }

            Parameter[0] = 0x02;
            Parameter[1] = SlaveAddress;
            Parameter[2] = MyAddress;

            remainingSize = (uint)receiveLength;

            result = ContecGpib.Timeout(30000);

            // Each chunk is copied after the earlier ones, and resultLength counts them all.
            resultLength = 0;
            while (true)
            {
                sizeResult = remainingSize;

                result = ContecGpib.ListenBinary(Parameter, ref sizeResult, byteData);
                // A result of exactly 128 means more data follows: the chunk is kept and another
                // read asks for the remaining size. CheckResult would reject 128, so it is tested
                // first. Example: receiveLength 100, the first read returns 128 with 60 bytes, the
                // second returns 0 with 40, and resultLength ends at 100.
                if (result != 128)
                {
                    if (CheckResult(result, false) == false)
                    {
                        msg = MakeErrorMessage("GpListenBinary(" + (SlaveAddress).ToString() + ")", result);
                        ErrorProcessing(msg);
                        StopSendAndReceive = true;
                        ret = false;
                        break;
                    }
                }
                for (i = 0; i < sizeResult; i++)
                {
                    receiveData[resultLength + i] = byteData[i];
                }
                resultLength += (int)sizeResult;
                remainingSize -= sizeResult;

                // ReceiveNotify gets the running byte count after each chunk, as an int rather
                // than text.
                if (ReceiveNotify != null)
                {
                    ReceiveNotify.Execute(resultLength);
                }

                if (result != 128)
                {
                    break;
                }

                // Also stops once the buffer is full, even if the driver still reports 128.
                if (resultLength == receiveLength)
                {
                    break;
                }

                // Follow-up reads use 0 in the first element instead of 2; the two addresses stay
                // as set.
                Parameter[0] = 0x00;
            }

            result = ContecGpib.Timeout((uint)(this.SendAndReceiveTimeout));

            return ret;
        }
        /// <summary>
        /// Called by the base receive loops when StopSendAndReceive is found set; sends Sdc to
        /// SlaveAddress and reports any failure.
        /// </summary>
        public override bool DiscardReceive()
        {
            string msg;
            uint result;

            bool ret = true;

            result = ContecGpib.Sdc(this.SlaveAddress);
            if (CheckResult(result, false) == false)
            {
                msg = MakeErrorMessage("GpSdc(" + (this.SlaveAddress).ToString() + ")", result);
                ErrorProcessing(msg);
                ret = false;
            }

            return ret;

        }
        /// <summary>
        /// Only the low byte decides: 0, 1 or 2 pass and anything from 3 up fails, except 254 when
        /// treatTimeout is true. The high byte is ignored, so 0x0100 passes and 0x01FE fails. Every
        /// call in this class passes false.
        /// </summary>
        protected bool CheckResult(uint result, bool treatTimeout)
        {
            if ((result & 0xFF) >= 3)
            {
                if ((result & 0xFF) == 254 && treatTimeout == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Builds text from the low byte and adds a note from the high byte. An unlisted low byte
        /// leaves the message empty, caption included, so 0x0105 gives only " [SRQ] was
        /// receiving.&lt;STATUS&gt;" and 0x0005 gives an empty string.
        /// </summary>
        protected string MakeErrorMessage(string caption, uint result)
        {
            string msg = "";

            switch (result & 0xFF)
            {
                case 80:
                    msg = caption + " : It is I/O address error.";
                    break;
                case 82:
                    msg = caption + " : Resistry setup is wrong. Review resistry setup.";
                    break;
                case 128:
                    msg = caption + " : Data receiving was exceeded.and polling is not.";
                    break;
                case 140:
                    msg = caption + " : Asynchronous function is executing now.";
                    break;
                case 141:
                    msg = caption + " : Asynchronous function is Stopped by GpStopAsync().";
                    break;
                case 190:
                    msg = caption + " : Cannot create new event object.";
                    break;
                case 200:
                    msg = caption + " : Thread can not be made.";
                    break;
                case 201:
                    msg = caption + " : Other event is in practice.";
                    break;
                case 210:
                    msg = caption + " : DMA could not be established.";
                    break;
                case 240:
                    msg = caption + " : [Esc] key was pushed.";
                    break;
                case 241:
                    msg = caption + " : It is an I/O error of file.";
                    break;
                case 242:
                    msg = caption + " : Address appoint is wrong.";
                    break;
                case 243:
                    msg = caption + " : Buffer Error.";
                    break;
                case 244:
                    msg = caption + " : Error of array size.";
                    break;
                case 245:
                    msg = caption + " : A buffer is too small.";
                    break;
                case 246:
                    msg = caption + " : It is an unjust object name.";
                    break;
                case 247:
                    msg = caption + " : A side check of a device name is invalid.";
                    break;
                case 248:
                    msg = caption + " : It is an unjust data model.";
                    break;
                case 249:
                    msg = caption + " : Device can not be added further.";
                    break;
                case 250:
                    msg = caption + " : A device name is not found out.";
                    break;
                case 251:
                    msg = caption + " : A delimiter is wrong between device.";
                    break;
                case 252:
                    msg = caption + " : It is an error of GP-IB.";
                    break;
                case 253:
                    msg = caption + " : Only a delimiter was receiving.";
                    break;
                case 254:
                    msg = caption + " : It was done a time out.";
                    break;
                case 255:
                    msg = caption + " : It is a parameter error.";
                    break;
                default:
                    break;
            }

            // Only these three exact values of bits 8 to 15 add a note; any other high-byte value
            // adds nothing.
            switch (result & 0xFF00)
            {
                case 0x0100:
                    msg = msg + " [SRQ] was receiving.<STATUS>";
                    break;
                case 0x0200:
                    msg = msg + " [IFC] was receiving.<STATUS>";
                    break;
                case 0x0300:
                    msg = msg + " [SRQ] and [IFC] was receiving.<STATUS>";
                    break;
                default:
                    break;
            }

            return msg;
        }
    }
}
