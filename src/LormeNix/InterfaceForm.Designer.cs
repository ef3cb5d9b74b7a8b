namespace LormeNix
{
    partial class InterfaceForm
    {
        /// <summary>
        /// 必要なデザイナー変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InterfaceForm));
            this.interfaceTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.rs232cRadioButton = new System.Windows.Forms.RadioButton();
            this.gpibRadioButton = new System.Windows.Forms.RadioButton();
            this.usbRadioButton = new System.Windows.Forms.RadioButton();
            this.lanRadioButton = new System.Windows.Forms.RadioButton();
            this.rs232cGroupBox = new System.Windows.Forms.GroupBox();
            this.rs232cPortNameLabel = new System.Windows.Forms.Label();
            this.rs232cPortNameComboBox = new System.Windows.Forms.ComboBox();
            this.rs232cSpeedLabel = new System.Windows.Forms.Label();
            this.rs232cSpeedComboBox = new System.Windows.Forms.ComboBox();
            this.gpibGroupBox = new System.Windows.Forms.GroupBox();
            this.gpibAddressLabel = new System.Windows.Forms.Label();
            this.gpibAddressNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.usbGroupBox = new System.Windows.Forms.GroupBox();
            this.usbPortNameLabel = new System.Windows.Forms.Label();
            this.usbPortNameComboBox = new System.Windows.Forms.ComboBox();
            this.lanGroupBox = new System.Windows.Forms.GroupBox();
            this.lanIpAddressLabel = new System.Windows.Forms.Label();
            this.lanIpAddressTextBox = new System.Windows.Forms.TextBox();
            this.lanPortNumberLabel = new System.Windows.Forms.Label();
            this.lanPortNumberNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.interfaceTypeGroupBox.SuspendLayout();
            this.rs232cGroupBox.SuspendLayout();
            this.gpibGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gpibAddressNumericUpDown)).BeginInit();
            this.usbGroupBox.SuspendLayout();
            this.lanGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lanPortNumberNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // interfaceTypeGroupBox
            // 
            resources.ApplyResources(this.interfaceTypeGroupBox, "interfaceTypeGroupBox");
            this.interfaceTypeGroupBox.Controls.Add(this.rs232cRadioButton);
            this.interfaceTypeGroupBox.Controls.Add(this.gpibRadioButton);
            this.interfaceTypeGroupBox.Controls.Add(this.usbRadioButton);
            this.interfaceTypeGroupBox.Controls.Add(this.lanRadioButton);
            this.interfaceTypeGroupBox.Name = "interfaceTypeGroupBox";
            this.interfaceTypeGroupBox.TabStop = false;
            // 
            // rs232cRadioButton
            // 
            resources.ApplyResources(this.rs232cRadioButton, "rs232cRadioButton");
            this.rs232cRadioButton.Name = "rs232cRadioButton";
            this.rs232cRadioButton.TabStop = true;
            this.rs232cRadioButton.UseVisualStyleBackColor = true;
            this.rs232cRadioButton.CheckedChanged += new System.EventHandler(this.InterfaceRadioButton_CheckedChanged);
            // 
            // gpibRadioButton
            // 
            resources.ApplyResources(this.gpibRadioButton, "gpibRadioButton");
            this.gpibRadioButton.Name = "gpibRadioButton";
            this.gpibRadioButton.TabStop = true;
            this.gpibRadioButton.UseVisualStyleBackColor = true;
            this.gpibRadioButton.CheckedChanged += new System.EventHandler(this.InterfaceRadioButton_CheckedChanged);
            // 
            // usbRadioButton
            // 
            resources.ApplyResources(this.usbRadioButton, "usbRadioButton");
            this.usbRadioButton.Name = "usbRadioButton";
            this.usbRadioButton.TabStop = true;
            this.usbRadioButton.UseVisualStyleBackColor = true;
            this.usbRadioButton.CheckedChanged += new System.EventHandler(this.InterfaceRadioButton_CheckedChanged);
            // 
            // lanRadioButton
            // 
            resources.ApplyResources(this.lanRadioButton, "lanRadioButton");
            this.lanRadioButton.Name = "lanRadioButton";
            this.lanRadioButton.TabStop = true;
            this.lanRadioButton.UseVisualStyleBackColor = true;
            this.lanRadioButton.CheckedChanged += new System.EventHandler(this.InterfaceRadioButton_CheckedChanged);
            // 
            // rs232cGroupBox
            // 
            resources.ApplyResources(this.rs232cGroupBox, "rs232cGroupBox");
            this.rs232cGroupBox.Controls.Add(this.rs232cPortNameLabel);
            this.rs232cGroupBox.Controls.Add(this.rs232cPortNameComboBox);
            this.rs232cGroupBox.Controls.Add(this.rs232cSpeedLabel);
            this.rs232cGroupBox.Controls.Add(this.rs232cSpeedComboBox);
            this.rs232cGroupBox.Name = "rs232cGroupBox";
            this.rs232cGroupBox.TabStop = false;
            // 
            // rs232cPortNameLabel
            // 
            resources.ApplyResources(this.rs232cPortNameLabel, "rs232cPortNameLabel");
            this.rs232cPortNameLabel.Name = "rs232cPortNameLabel";
            // 
            // rs232cPortNameComboBox
            // 
            resources.ApplyResources(this.rs232cPortNameComboBox, "rs232cPortNameComboBox");
            this.rs232cPortNameComboBox.FormattingEnabled = true;
            this.rs232cPortNameComboBox.Name = "rs232cPortNameComboBox";
            // 
            // rs232cSpeedLabel
            // 
            resources.ApplyResources(this.rs232cSpeedLabel, "rs232cSpeedLabel");
            this.rs232cSpeedLabel.Name = "rs232cSpeedLabel";
            // 
            // rs232cSpeedComboBox
            // 
            resources.ApplyResources(this.rs232cSpeedComboBox, "rs232cSpeedComboBox");
            this.rs232cSpeedComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rs232cSpeedComboBox.FormattingEnabled = true;
            this.rs232cSpeedComboBox.Name = "rs232cSpeedComboBox";
            // 
            // gpibGroupBox
            // 
            resources.ApplyResources(this.gpibGroupBox, "gpibGroupBox");
            this.gpibGroupBox.Controls.Add(this.gpibAddressLabel);
            this.gpibGroupBox.Controls.Add(this.gpibAddressNumericUpDown);
            this.gpibGroupBox.Name = "gpibGroupBox";
            this.gpibGroupBox.TabStop = false;
            // 
            // gpibAddressLabel
            // 
            resources.ApplyResources(this.gpibAddressLabel, "gpibAddressLabel");
            this.gpibAddressLabel.Name = "gpibAddressLabel";
            // 
            // gpibAddressNumericUpDown
            // 
            resources.ApplyResources(this.gpibAddressNumericUpDown, "gpibAddressNumericUpDown");
            this.gpibAddressNumericUpDown.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.gpibAddressNumericUpDown.Name = "gpibAddressNumericUpDown";
            // 
            // usbGroupBox
            // 
            resources.ApplyResources(this.usbGroupBox, "usbGroupBox");
            this.usbGroupBox.Controls.Add(this.usbPortNameLabel);
            this.usbGroupBox.Controls.Add(this.usbPortNameComboBox);
            this.usbGroupBox.Name = "usbGroupBox";
            this.usbGroupBox.TabStop = false;
            // 
            // usbPortNameLabel
            // 
            resources.ApplyResources(this.usbPortNameLabel, "usbPortNameLabel");
            this.usbPortNameLabel.Name = "usbPortNameLabel";
            // 
            // usbPortNameComboBox
            // 
            resources.ApplyResources(this.usbPortNameComboBox, "usbPortNameComboBox");
            this.usbPortNameComboBox.FormattingEnabled = true;
            this.usbPortNameComboBox.Name = "usbPortNameComboBox";
            // 
            // lanGroupBox
            // 
            resources.ApplyResources(this.lanGroupBox, "lanGroupBox");
            this.lanGroupBox.Controls.Add(this.lanIpAddressLabel);
            this.lanGroupBox.Controls.Add(this.lanIpAddressTextBox);
            this.lanGroupBox.Controls.Add(this.lanPortNumberLabel);
            this.lanGroupBox.Controls.Add(this.lanPortNumberNumericUpDown);
            this.lanGroupBox.Name = "lanGroupBox";
            this.lanGroupBox.TabStop = false;
            // 
            // lanIpAddressLabel
            // 
            resources.ApplyResources(this.lanIpAddressLabel, "lanIpAddressLabel");
            this.lanIpAddressLabel.Name = "lanIpAddressLabel";
            // 
            // lanIpAddressTextBox
            // 
            resources.ApplyResources(this.lanIpAddressTextBox, "lanIpAddressTextBox");
            this.lanIpAddressTextBox.Name = "lanIpAddressTextBox";
            // 
            // lanPortNumberLabel
            // 
            resources.ApplyResources(this.lanPortNumberLabel, "lanPortNumberLabel");
            this.lanPortNumberLabel.Name = "lanPortNumberLabel";
            // 
            // lanPortNumberNumericUpDown
            // 
            resources.ApplyResources(this.lanPortNumberNumericUpDown, "lanPortNumberNumericUpDown");
            this.lanPortNumberNumericUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.lanPortNumberNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lanPortNumberNumericUpDown.Name = "lanPortNumberNumericUpDown";
            this.lanPortNumberNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // InterfaceForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.interfaceTypeGroupBox);
            this.Controls.Add(this.rs232cGroupBox);
            this.Controls.Add(this.gpibGroupBox);
            this.Controls.Add(this.usbGroupBox);
            this.Controls.Add(this.lanGroupBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InterfaceForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.InterfaceForm_Load);
            this.interfaceTypeGroupBox.ResumeLayout(false);
            this.interfaceTypeGroupBox.PerformLayout();
            this.rs232cGroupBox.ResumeLayout(false);
            this.rs232cGroupBox.PerformLayout();
            this.gpibGroupBox.ResumeLayout(false);
            this.gpibGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gpibAddressNumericUpDown)).EndInit();
            this.usbGroupBox.ResumeLayout(false);
            this.usbGroupBox.PerformLayout();
            this.lanGroupBox.ResumeLayout(false);
            this.lanGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lanPortNumberNumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        internal System.Windows.Forms.GroupBox interfaceTypeGroupBox;
        internal System.Windows.Forms.RadioButton rs232cRadioButton;
        internal System.Windows.Forms.RadioButton gpibRadioButton;
        internal System.Windows.Forms.RadioButton usbRadioButton;
        internal System.Windows.Forms.RadioButton lanRadioButton;
        internal System.Windows.Forms.GroupBox rs232cGroupBox;
        internal System.Windows.Forms.Label rs232cPortNameLabel;
        internal System.Windows.Forms.ComboBox rs232cPortNameComboBox;
        internal System.Windows.Forms.Label rs232cSpeedLabel;
        internal System.Windows.Forms.ComboBox rs232cSpeedComboBox;
        internal System.Windows.Forms.GroupBox gpibGroupBox;
        internal System.Windows.Forms.Label gpibAddressLabel;
        internal System.Windows.Forms.NumericUpDown gpibAddressNumericUpDown;
        internal System.Windows.Forms.GroupBox usbGroupBox;
        internal System.Windows.Forms.Label usbPortNameLabel;
        internal System.Windows.Forms.ComboBox usbPortNameComboBox;
        internal System.Windows.Forms.GroupBox lanGroupBox;
        internal System.Windows.Forms.Label lanIpAddressLabel;
        internal System.Windows.Forms.TextBox lanIpAddressTextBox;
        internal System.Windows.Forms.Label lanPortNumberLabel;
        internal System.Windows.Forms.NumericUpDown lanPortNumberNumericUpDown;
        internal System.Windows.Forms.Button okButton;
        internal System.Windows.Forms.Button cancelButton;
    }
}
