using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Communication;

namespace LormeNix
{
    /// <summary>
    /// 通信インタフェース設定ウィンドウ
    /// </summary>
    public partial class InterfaceForm : Form
    {
        #region 定数

        /// <summary>
        /// RS-232C転送速度の選択肢
        /// </summary>
        private static readonly int[] Rs232cSpeedList = { 9600, 19200, 38400, 57600, 115200 };

        #endregion

        #region プロパティ

        /// <summary>
        /// 編集する設定
        /// </summary>
        /// <remarks>
        /// The caller hands in the live setting, so the setter keeps a copy and only that copy is
        /// edited. After OK the getter returns that copy, holding the edited values; after Cancel
        /// the caller's object is untouched.
        /// </remarks>
        public ApplicationSetting ApplicationSetting
        {
            get
            {
                return this.editSetting;
            }
            set
            {
                this.editSetting = CopySetting(value);
            }
        }

        #endregion

        #region インスタンス変数

        /// <summary>
        /// 編集中の設定(呼び出し元の設定の複写)
        /// </summary>
        private ApplicationSetting editSetting;

        #endregion

        /// <summary>
        /// 初期化処理
        /// </summary>
        public InterfaceForm()
        {
            //コンポーネント初期化
            InitializeComponent();

            this.editSetting = new ApplicationSetting();
        }

        #region イベント

        /// <summary>
        /// フォームの初期化
        /// </summary>
        private void InterfaceForm_Load(object sender, EventArgs e)
        {
            // The USB entry must carry "(COMn)", because OpenCommunicationPort takes the port name
            // from between the parentheses. Ports not named COMn are offered for RS-232C only.
            string[] portNames = SerialPort.GetPortNames();
            Array.Sort(portNames);
            foreach (string portName in portNames)
            {
                this.rs232cPortNameComboBox.Items.Add(portName);
                if (Regex.IsMatch(portName, @"^COM\d+$", RegexOptions.IgnoreCase))
                {
                    this.usbPortNameComboBox.Items.Add("USB Serial Port (" + portName + ")");
                }
            }
            foreach (int speed in Rs232cSpeedList)
            {
                this.rs232cSpeedComboBox.Items.Add(speed);
            }
            // A stored speed outside the list is kept as an extra choice rather than lost.
            if (!this.rs232cSpeedComboBox.Items.Contains(this.editSetting.Rs232cSpeed))
            {
                this.rs232cSpeedComboBox.Items.Add(this.editSetting.Rs232cSpeed);
            }

            //設定値の表示
            this.rs232cRadioButton.Checked = (this.editSetting.InterfaceType == CommunicationBase.INTERFACE_TYPE.RS232C);
            this.gpibRadioButton.Checked = (this.editSetting.InterfaceType == CommunicationBase.INTERFACE_TYPE.GPIB);
            this.usbRadioButton.Checked = (this.editSetting.InterfaceType == CommunicationBase.INTERFACE_TYPE.USB);
            this.lanRadioButton.Checked = (this.editSetting.InterfaceType == CommunicationBase.INTERFACE_TYPE.LAN);
            this.rs232cPortNameComboBox.Text = this.editSetting.Rs232cPortName;
            this.rs232cSpeedComboBox.SelectedItem = this.editSetting.Rs232cSpeed;
            this.gpibAddressNumericUpDown.Value = Math.Min(Math.Max(this.editSetting.GpibAddress, 0), 30);
            this.usbPortNameComboBox.Text = this.editSetting.UsbPortName;
            this.lanIpAddressTextBox.Text = this.editSetting.LanIpAddress.ToString();
            this.lanPortNumberNumericUpDown.Value = Math.Min(Math.Max(this.editSetting.LanPortNumber, 1), 65535);

            //コントロールの制御
            SetupControlEnable();

            // A radio button that gets the first focus checks itself, which would turn a setting
            // with no interface chosen (NONE) into RS-232C; so focus starts on OK then.
            if (SelectedInterfaceType() == CommunicationBase.INTERFACE_TYPE.NONE)
            {
                this.ActiveControl = this.okButton;
            }
        }

        /// <summary>
        /// インタフェース選択の変更
        /// </summary>
        private void InterfaceRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            SetupControlEnable();
        }

        /// <summary>
        /// OKボタンのクリック
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            IPAddress address;
            bool isIpv4 = IPAddress.TryParse(this.lanIpAddressTextBox.Text.Trim(), out address)
                          && address.AddressFamily == AddressFamily.InterNetwork;

            // Only the LAN address is checked, and only when LAN is chosen; the dialog stays open.
            if (this.lanRadioButton.Checked && !isIpv4)
            {
                ComponentResourceManager resources = new ComponentResourceManager(typeof(InterfaceForm));
                MessageBox.Show(this, resources.GetString("invalidAddressMessage"), Properties.Resources.AppName,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.lanIpAddressTextBox.Focus();
                this.lanIpAddressTextBox.SelectAll();
                return;
            }

            // editSetting is already the form's own copy, so it is edited in place; Language and any
            // field not shown here pass through unchanged.
            ApplicationSetting setting = this.editSetting;
            setting.InterfaceType = SelectedInterfaceType();
            setting.Rs232cPortName = this.rs232cPortNameComboBox.Text.Trim();
            if (this.rs232cSpeedComboBox.SelectedItem != null)
            {
                setting.Rs232cSpeed = (int)this.rs232cSpeedComboBox.SelectedItem;
            }
            setting.GpibAddress = (int)this.gpibAddressNumericUpDown.Value;
            setting.UsbPortName = this.usbPortNameComboBox.Text.Trim();
            // With another interface chosen, an unusable address keeps the stored one.
            if (isIpv4)
            {
                setting.LanIpAddress = address;
            }
            setting.LanPortNumber = (int)this.lanPortNumberNumericUpDown.Value;

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// キャンセルボタンのクリック
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region 内部処理

        /// <summary>
        /// 選択されたインタフェース(未選択はNONE)
        /// </summary>
        private CommunicationBase.INTERFACE_TYPE SelectedInterfaceType()
        {
            if (this.rs232cRadioButton.Checked)
            {
                return CommunicationBase.INTERFACE_TYPE.RS232C;
            }
            if (this.gpibRadioButton.Checked)
            {
                return CommunicationBase.INTERFACE_TYPE.GPIB;
            }
            if (this.usbRadioButton.Checked)
            {
                return CommunicationBase.INTERFACE_TYPE.USB;
            }
            if (this.lanRadioButton.Checked)
            {
                return CommunicationBase.INTERFACE_TYPE.LAN;
            }
            return CommunicationBase.INTERFACE_TYPE.NONE;
        }

        /// <summary>
        /// 選択されたインタフェースの設定だけを有効にする
        /// </summary>
        private void SetupControlEnable()
        {
            this.rs232cGroupBox.Enabled = this.rs232cRadioButton.Checked;
            this.gpibGroupBox.Enabled = this.gpibRadioButton.Checked;
            this.usbGroupBox.Enabled = this.usbRadioButton.Checked;
            this.lanGroupBox.Enabled = this.lanRadioButton.Checked;
        }

        /// <summary>
        /// 設定の複写(ApplicationSettingに複写メソッドがないため項目ごとに複写する)
        /// </summary>
        private static ApplicationSetting CopySetting(ApplicationSetting source)
        {
            ApplicationSetting copy = new ApplicationSetting();
            if (source != null)
            {
                copy.InterfaceType = source.InterfaceType;
                copy.Rs232cPortName = source.Rs232cPortName;
                copy.Rs232cSpeed = source.Rs232cSpeed;
                copy.GpibAddress = source.GpibAddress;
                copy.UsbPortName = source.UsbPortName;
                copy.LanIpAddress = source.LanIpAddress;
                copy.LanPortNumber = source.LanPortNumber;
                copy.Language = source.Language;
            }
            return copy;
        }

        #endregion
    }
}
