using System;

namespace Communication
{
    /// <summary>
    /// Carries the send and receive notifications of a link to the caller: the text that went over
    /// the link, or the running byte count of a binary transfer.
    /// </summary>
    [Serializable]
    public class CommunicationDelegate
    {
        public Func<string, bool> NotifyText { get; set; }
        public Func<int, bool> NotifyNumber { get; set; }

        public CommunicationDelegate()
        {
            NotifyText = null;
            NotifyNumber = null;
        }

        /// <summary>
        /// Hands the text to NotifyText, when one is set.
        /// </summary>
        public bool Execute(string text)
        {
            return NotifyText == null || NotifyText(text);
        }

        /// <summary>
        /// Hands the byte count to NotifyNumber, when one is set.
        /// </summary>
        public bool Execute(int number)
        {
            return NotifyNumber == null || NotifyNumber(number);
        }
    }
}
