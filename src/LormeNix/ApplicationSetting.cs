/*
 * Holds connection and language settings in a form XmlSerializer can store. The IP address itself
 * is excluded and is written as a long through LanIpAddressSerialize instead. The constructor
 * supplies defaults, and any element missing from the stored data keeps them.
 */
using System;
using System.Net;
using System.Xml.Serialization;
using Communication;

namespace LormeNix
{
    /// <summary>
    /// アプリケーション設定
    /// </summary>
    [Serializable]
    public class ApplicationSetting
    {
        #region 記録型

        /// <summary>
        /// 言語指定
        /// </summary>
        public enum LANGUAGE_TYPE
        {
            AUTO,
            JAPANESE,
            ENGLISH
        }

        #endregion

        /// <summary>
        /// 接続後の退避用
        /// </summary>
        public CommunicationBase.INTERFACE_TYPE InterfaceType { get; set; }

        /// <summary>
        /// 退避用;RS-232C-Port名
        /// </summary>
        public string Rs232cPortName { get; set; } = "";

        /// <summary>
        /// 退避用;RS-232C-転送速度
        /// </summary>
        public int Rs232cSpeed { get; set; }

        /// <summary>
        /// GPIB-アドレス
        /// </summary>
        public int GpibAddress { get; set; }

        /// <summary>
        /// USB-機器名
        /// </summary>
        public string UsbPortName { get; set; } = "";

        /// <summary>
        /// LAN-IPアドレス
        /// </summary>
        [XmlIgnore]
        public IPAddress LanIpAddress { get; set; } = IPAddress.None;

        /// <summary>
        /// LAN-IPアドレス(シリアライズ用)
        /// </summary>
        public long LanIpAddressSerialize
        {
            get
            {
                byte[] addressBytes = LanIpAddress.GetAddressBytes();
                long value = 0;
                for (int bytesIndex = 0; bytesIndex <= addressBytes.Length - 1; bytesIndex++)
                {
                    value += (long) addressBytes[bytesIndex] << bytesIndex * 8;
                }
                return value;
            }
            set
            {
                try
                {
                    LanIpAddress = new IPAddress(value);
                }
                catch (Exception)
                {
                    LanIpAddress = new IPAddress(0);
                }
            }
        }

        /// <summary>
        /// LAN-ポート番号
        /// </summary>
        public int LanPortNumber { get; set; }

        /// <summary>
        /// アプリケーション固有;言語設定
        /// </summary>
        public LANGUAGE_TYPE Language { get; set; }

        public ApplicationSetting()
        {
            byte[] bytes = {192, 168, 0, 1};
            InterfaceType = CommunicationBase.INTERFACE_TYPE.NONE;
            Rs232cPortName = "";
            Rs232cSpeed = 9600;
            GpibAddress = 1;
            UsbPortName = "";
            LanIpAddress = new IPAddress(bytes);
            LanPortNumber = 6866;
            Language = LANGUAGE_TYPE.AUTO;
        }
    }
}
