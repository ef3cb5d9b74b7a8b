/*
 * Stands in for a real instrument link by showing each operation in a timed message box through
 * Functions.MessageBoxTimeout, and treats a return of 2 as failure. No device is touched. Receive
 * returns the fixed text "Receive" plus the current terminator, and the byte Receive reports the
 * requested length without writing to the buffer. Close and DiscardReceive only check or clear
 * InterfaceOpen.
 */
using System;
using System.Text;
using General;

namespace Communication
{
    [Serializable]
    public class CommunicationDummy : CommunicationBase
    {
        /// <summary>
        /// Passed as the last argument of every MessageBoxTimeout call; the default constructor
        /// leaves it at 0.
        /// </summary>
        public int MessageBoxDisplayTime { get; set; }

        public CommunicationDummy() : base()
        {
            MessageBoxDisplayTime = 0;
        }
        public CommunicationDummy(INTERFACE_TYPE interfaceType, TERMINATOR_TYPE terminatorType, int messageBoxDisplayTime) :
            base(interfaceType, terminatorType, 1000, 0, null, null)
        {
            MessageBoxDisplayTime = messageBoxDisplayTime;
        }
        public override bool Open()
        {
            string msg;

            bool ret = true;

            if (InterfaceOpen == true)
            {
                return true;
            }
            msg = "Open: " + Enum.GetName(typeof(INTERFACE_TYPE), InterfaceType) + "," + Enum.GetName(typeof(TERMINATOR_TYPE), TerminatorType);
            // A refused Open returns false without calling ErrorProcessing, unlike the send and
            // receive methods.
            if (Functions.MessageBoxTimeout(IntPtr.Zero, msg, ApplicationName, 0x00000021, 0, MessageBoxDisplayTime) == 2)
            {
                ret = false;
            }
            else
            {
                InterfaceOpen = true;
            }
            return ret;
        }
        public override bool Close()
        {
            bool ret = true;

            if (InterfaceOpen == false)
            {
                return true;
            }

            InterfaceOpen = false;

            return ret;

        }
        public override bool Send(string sendData, string suffixString = "")
        {
            string msg;

            bool ret = true;

            if (InterfaceOpen == false)
            {
                return false;
            }
            msg = "Send: " + sendData;
            if (Functions.MessageBoxTimeout(IntPtr.Zero, msg, ApplicationName, 0x00000021, 0, MessageBoxDisplayTime) == 2)
            {
                ErrorProcessing(msg);
                ret = false;
            }
            else
            {
                if (SendNotify != null)
                {
                    SendNotify.Execute(sendData);
                }
            }
            return ret;
        }
        public override bool Send(ref byte[] sendData, int sendLength)
        {
            string msg;

            bool ret = true;

            if (InterfaceOpen == false)
            {
                return false;
            }
            msg = "Send: (Array)";
            if (Functions.MessageBoxTimeout(IntPtr.Zero, msg, ApplicationName, 0x00000021, 0, MessageBoxDisplayTime) == 2)
            {
                ErrorProcessing(msg);
                ret = false;
            }
            else
            {
                if (SendNotify != null)
                {
                    SendNotify.Execute(Encoding.ASCII.GetString(sendData, 0, sendLength));
                }
            }
            return ret;
        }
        public override bool Receive(ref string receiveData)
        {
            string msg;

            bool ret = true;

            if (InterfaceOpen == false)
            {
                return false;
            }

            msg = "Receive";
            if (Functions.MessageBoxTimeout(IntPtr.Zero, msg, ApplicationName, 0x00000021, 0, MessageBoxDisplayTime) == 2)
            {
                ErrorProcessing(msg);
                StopSendAndReceive = true;
                ret = false;
            }
            else
            {
                // The appended terminator lets SendAndReceive see a complete reply on its first
                // poll; with LF it gets Receive<LF> and returns "Receive".
                receiveData = "Receive" + GetTerminateString(TerminatorType);
            }

            return ret;
        }
        public override bool Receive(ref byte[] receiveData, int receiveLength, ref int resultLength)
        {
            string msg;

            bool ret = true;

            if (InterfaceOpen == false)
            {
                return false;
            }

            msg = "Receive";
            if (Functions.MessageBoxTimeout(IntPtr.Zero, msg, ApplicationName, 0x00000021, 0, MessageBoxDisplayTime) == 2)
            {
                ErrorProcessing(msg);
                StopSendAndReceive = true;
                ret = false;
            }
            else
            {
                // receiveData is not written, so callers read back whatever the buffer already
                // held.
                resultLength = receiveLength;
            }

            return ret;
        }
        public override bool DiscardReceive()
        {
            bool ret = true;

            if (InterfaceOpen == false)
            {
                return false;
            }

            return ret;
        }
    }
}
