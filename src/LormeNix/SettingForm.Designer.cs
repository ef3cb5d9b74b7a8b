namespace LormeNix
{
    partial class SettingForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingForm));
            this.settingTabControl = new System.Windows.Forms.TabControl();
            this.testConditionTabPage = new System.Windows.Forms.TabPage();
            this.triggerDelayUnitLabel = new System.Windows.Forms.Label();
            this.triggerDelayNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.trrigerDelayLabel = new System.Windows.Forms.Label();
            this.autoSetComboBox = new System.Windows.Forms.ComboBox();
            this.autoSetLabel = new System.Windows.Forms.Label();
            this.recordLengthComboBox = new System.Windows.Forms.ComboBox();
            this.recordLengthLabel = new System.Windows.Forms.Label();
            this.samplingRangeComboBox = new System.Windows.Forms.ComboBox();
            this.samplingRangeLabel = new System.Windows.Forms.Label();
            this.appliedIntervalUnitLabel = new System.Windows.Forms.Label();
            this.appliedVoltageUnitLabel = new System.Windows.Forms.Label();
            this.appliedIntervalNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.appliedIntervalLabel = new System.Windows.Forms.Label();
            this.degaussPulseNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.degaussPulseLabel = new System.Windows.Forms.Label();
            this.appliedPulseNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.appliedPulseLabel = new System.Windows.Forms.Label();
            this.appliedVoltageNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.appliedVoltageLabel = new System.Windows.Forms.Label();
            this.judgmentConditionTabPage = new System.Windows.Forms.TabPage();
            this.judgeTabControl = new System.Windows.Forms.TabControl();
            this.lcrcAreaTabPage = new System.Windows.Forms.TabPage();
            this.lcrcAreaPoint3GroupBox = new System.Windows.Forms.GroupBox();
            this.lcrcAreaPoint3RcNumericTextBox = new Component.NumericTextBox();
            this.lcrcAreaPoint3LcNumericTextBox = new Component.NumericTextBox();
            this.lcrcAreaPoint3RcLabel = new System.Windows.Forms.Label();
            this.lcrcAreaPoint3LcLabel = new System.Windows.Forms.Label();
            this.lcrcAreaPoint4GroupBox = new System.Windows.Forms.GroupBox();
            this.lcrcAreaPoint4RcNumericTextBox = new Component.NumericTextBox();
            this.lcrcAreaPoint4LcNumericTextBox = new Component.NumericTextBox();
            this.lcrcAreaPoint4RcLabel = new System.Windows.Forms.Label();
            this.lcrcAreaPoint4LcLabel = new System.Windows.Forms.Label();
            this.lcrcAreaPoint2GroupBox = new System.Windows.Forms.GroupBox();
            this.lcrcAreaPoint2RcNumericTextBox = new Component.NumericTextBox();
            this.lcrcAreaPoint2LcNumericTextBox = new Component.NumericTextBox();
            this.lcrcAreaPoint2RcLabel = new System.Windows.Forms.Label();
            this.lcrcAreaPoint2LcLabel = new System.Windows.Forms.Label();
            this.lcrcAreaPoint1GroupBox = new System.Windows.Forms.GroupBox();
            this.lcrcAreaPoint1RcNumericTextBox = new Component.NumericTextBox();
            this.lcrcAreaPoint1LcNumericTextBox = new Component.NumericTextBox();
            this.lcrcAreaPoint1RcLabel = new System.Windows.Forms.Label();
            this.lcrcAreaPoint1LcLabel = new System.Windows.Forms.Label();
            this.lcrcAreaJudgeComboBox = new System.Windows.Forms.ComboBox();
            this.lcrcAreaJudgeLabel = new System.Windows.Forms.Label();
            this.lcrcAreaEnableComboBox = new System.Windows.Forms.ComboBox();
            this.lcrcAreaEnableLabel = new System.Windows.Forms.Label();
            this.dischargeTabPage = new System.Windows.Forms.TabPage();
            this.dischargeDataLengthComboBox = new System.Windows.Forms.ComboBox();
            this.dischargeDataLengthLabel = new System.Windows.Forms.Label();
            this.dischargeAutoLimitUnitLabel = new System.Windows.Forms.Label();
            this.dischargeAutoLimitNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.dischargeJudgeComboBox = new System.Windows.Forms.ComboBox();
            this.dischargeJudgeLabel = new System.Windows.Forms.Label();
            this.dischargeFixedLimitUnitLabel = new System.Windows.Forms.Label();
            this.dischargeFixedLimitNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.dischargeLimitLabel = new System.Windows.Forms.Label();
            this.dischargeEnableComboBox = new System.Windows.Forms.ComboBox();
            this.dischargeEnableLabel = new System.Windows.Forms.Label();
            this.areaTabPage = new System.Windows.Forms.TabPage();
            this.areaAutoSetComboBox = new System.Windows.Forms.ComboBox();
            this.areaAutoSetLabel = new System.Windows.Forms.Label();
            this.areaLimitEnableComboBox = new System.Windows.Forms.ComboBox();
            this.areaLimitLabel = new System.Windows.Forms.Label();
            this.areaEnableComboBox = new System.Windows.Forms.ComboBox();
            this.areaEnableLabel = new System.Windows.Forms.Label();
            this.areaScopeEndTextBox = new System.Windows.Forms.TextBox();
            this.areaScopeBeginTextBox = new System.Windows.Forms.TextBox();
            this.areaLimitLoUnitLabel = new System.Windows.Forms.Label();
            this.areaLimitUnitLabel = new System.Windows.Forms.Label();
            this.areaScopeEndUnitLabel = new System.Windows.Forms.Label();
            this.areaScopeBeginUnitLabel = new System.Windows.Forms.Label();
            this.areaScopeEndLabel = new System.Windows.Forms.Label();
            this.areaScopeBeginLabel = new System.Windows.Forms.Label();
            this.areaScopeEndNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.areaScopeBeginNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.areaLimitLoTextBox = new System.Windows.Forms.TextBox();
            this.areaLimitNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.diffAreaTabPage = new System.Windows.Forms.TabPage();
            this.diffAreaAutoSetComboBox = new System.Windows.Forms.ComboBox();
            this.diffAreaAutoSetLabel = new System.Windows.Forms.Label();
            this.diffAreaLimitEnableComboBox = new System.Windows.Forms.ComboBox();
            this.diffAreaLimitLabel = new System.Windows.Forms.Label();
            this.diffAreaEnableComboBox = new System.Windows.Forms.ComboBox();
            this.diffAreaEnableLabel = new System.Windows.Forms.Label();
            this.diffAreaScopeEndTextBox = new System.Windows.Forms.TextBox();
            this.diffAreaScopeBeginTextBox = new System.Windows.Forms.TextBox();
            this.diffAreaLimitUnitLabel = new System.Windows.Forms.Label();
            this.diffAreaScopeEndUnitLabel = new System.Windows.Forms.Label();
            this.diffAreaScopeBeginUnitLabel = new System.Windows.Forms.Label();
            this.diffAreaScopeEndLabel = new System.Windows.Forms.Label();
            this.diffAreaScopeBeginLabel = new System.Windows.Forms.Label();
            this.diffAreaScopeEndNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.diffAreaScopeBeginNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.diffAreaLimitNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.flutterTabPage = new System.Windows.Forms.TabPage();
            this.flutterAutoSetComboBox = new System.Windows.Forms.ComboBox();
            this.flutterAutoSetLabel = new System.Windows.Forms.Label();
            this.flutterLimitEnableComboBox = new System.Windows.Forms.ComboBox();
            this.flutterLimitLabel = new System.Windows.Forms.Label();
            this.flutterEnableComboBox = new System.Windows.Forms.ComboBox();
            this.flutterEnableLabel = new System.Windows.Forms.Label();
            this.flutterScopeEndTextBox = new System.Windows.Forms.TextBox();
            this.flutterScopeBeginTextBox = new System.Windows.Forms.TextBox();
            this.flutterScopeEndUnitLabel = new System.Windows.Forms.Label();
            this.flutterScopeBeginUnitLabel = new System.Windows.Forms.Label();
            this.flutterScopeEndLabel = new System.Windows.Forms.Label();
            this.flutterScopeBeginLabel = new System.Windows.Forms.Label();
            this.flutterScopeEndNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.flutterScopeBeginNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.flutterLimitNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.laplacianTabPage = new System.Windows.Forms.TabPage();
            this.laplacianAutoSetComboBox = new System.Windows.Forms.ComboBox();
            this.laplacianAutoSetLabel = new System.Windows.Forms.Label();
            this.laplacianLimitEnableComboBox = new System.Windows.Forms.ComboBox();
            this.laplacianLimitLabel = new System.Windows.Forms.Label();
            this.laplacianEnableComboBox = new System.Windows.Forms.ComboBox();
            this.laplacianEnableLabel = new System.Windows.Forms.Label();
            this.laplacianScopeEndTextBox = new System.Windows.Forms.TextBox();
            this.laplacianScopeBeginTextBox = new System.Windows.Forms.TextBox();
            this.laplacianScopeEndUnitLabel = new System.Windows.Forms.Label();
            this.laplacianScopeBeginUnitLabel = new System.Windows.Forms.Label();
            this.laplacianScopeEndLabel = new System.Windows.Forms.Label();
            this.laplacianScopeBeginLabel = new System.Windows.Forms.Label();
            this.laplacianScopeEndNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.laplacianScopeBeginNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.laplacianLimitNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.settingTabControl.SuspendLayout();
            this.testConditionTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.triggerDelayNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appliedIntervalNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.degaussPulseNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appliedPulseNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appliedVoltageNumericUpDown)).BeginInit();
            this.judgmentConditionTabPage.SuspendLayout();
            this.judgeTabControl.SuspendLayout();
            this.lcrcAreaTabPage.SuspendLayout();
            this.lcrcAreaPoint3GroupBox.SuspendLayout();
            this.lcrcAreaPoint4GroupBox.SuspendLayout();
            this.lcrcAreaPoint2GroupBox.SuspendLayout();
            this.lcrcAreaPoint1GroupBox.SuspendLayout();
            this.dischargeTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dischargeAutoLimitNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dischargeFixedLimitNumericUpDown)).BeginInit();
            this.areaTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.areaScopeEndNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.areaScopeBeginNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.areaLimitNumericUpDown)).BeginInit();
            this.diffAreaTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.diffAreaScopeEndNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diffAreaScopeBeginNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diffAreaLimitNumericUpDown)).BeginInit();
            this.flutterTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flutterScopeEndNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flutterScopeBeginNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flutterLimitNumericUpDown)).BeginInit();
            this.laplacianTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.laplacianScopeEndNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laplacianScopeBeginNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laplacianLimitNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // settingTabControl
            // 
            this.settingTabControl.Controls.Add(this.testConditionTabPage);
            this.settingTabControl.Controls.Add(this.judgmentConditionTabPage);
            resources.ApplyResources(this.settingTabControl, "settingTabControl");
            this.settingTabControl.Name = "settingTabControl";
            this.settingTabControl.SelectedIndex = 0;
            // 
            // testConditionTabPage
            // 
            this.testConditionTabPage.Controls.Add(this.triggerDelayUnitLabel);
            this.testConditionTabPage.Controls.Add(this.triggerDelayNumericUpDown);
            this.testConditionTabPage.Controls.Add(this.trrigerDelayLabel);
            this.testConditionTabPage.Controls.Add(this.autoSetComboBox);
            this.testConditionTabPage.Controls.Add(this.autoSetLabel);
            this.testConditionTabPage.Controls.Add(this.recordLengthComboBox);
            this.testConditionTabPage.Controls.Add(this.recordLengthLabel);
            this.testConditionTabPage.Controls.Add(this.samplingRangeComboBox);
            this.testConditionTabPage.Controls.Add(this.samplingRangeLabel);
            this.testConditionTabPage.Controls.Add(this.appliedIntervalUnitLabel);
            this.testConditionTabPage.Controls.Add(this.appliedVoltageUnitLabel);
            this.testConditionTabPage.Controls.Add(this.appliedIntervalNumericUpDown);
            this.testConditionTabPage.Controls.Add(this.appliedIntervalLabel);
            this.testConditionTabPage.Controls.Add(this.degaussPulseNumericUpDown);
            this.testConditionTabPage.Controls.Add(this.degaussPulseLabel);
            this.testConditionTabPage.Controls.Add(this.appliedPulseNumericUpDown);
            this.testConditionTabPage.Controls.Add(this.appliedPulseLabel);
            this.testConditionTabPage.Controls.Add(this.appliedVoltageNumericUpDown);
            this.testConditionTabPage.Controls.Add(this.appliedVoltageLabel);
            resources.ApplyResources(this.testConditionTabPage, "testConditionTabPage");
            this.testConditionTabPage.Name = "testConditionTabPage";
            this.testConditionTabPage.UseVisualStyleBackColor = true;
            // 
            // triggerDelayUnitLabel
            // 
            resources.ApplyResources(this.triggerDelayUnitLabel, "triggerDelayUnitLabel");
            this.triggerDelayUnitLabel.Name = "triggerDelayUnitLabel";
            // 
            // triggerDelayNumericUpDown
            // 
            resources.ApplyResources(this.triggerDelayNumericUpDown, "triggerDelayNumericUpDown");
            this.triggerDelayNumericUpDown.Name = "triggerDelayNumericUpDown";
            this.triggerDelayNumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // trrigerDelayLabel
            // 
            resources.ApplyResources(this.trrigerDelayLabel, "trrigerDelayLabel");
            this.trrigerDelayLabel.Name = "trrigerDelayLabel";
            // 
            // autoSetComboBox
            // 
            this.autoSetComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.autoSetComboBox, "autoSetComboBox");
            this.autoSetComboBox.Name = "autoSetComboBox";
            this.autoSetComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // autoSetLabel
            // 
            resources.ApplyResources(this.autoSetLabel, "autoSetLabel");
            this.autoSetLabel.Name = "autoSetLabel";
            // 
            // recordLengthComboBox
            // 
            this.recordLengthComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.recordLengthComboBox, "recordLengthComboBox");
            this.recordLengthComboBox.Name = "recordLengthComboBox";
            this.recordLengthComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // recordLengthLabel
            // 
            resources.ApplyResources(this.recordLengthLabel, "recordLengthLabel");
            this.recordLengthLabel.Name = "recordLengthLabel";
            // 
            // samplingRangeComboBox
            // 
            this.samplingRangeComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.samplingRangeComboBox, "samplingRangeComboBox");
            this.samplingRangeComboBox.Name = "samplingRangeComboBox";
            this.samplingRangeComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // samplingRangeLabel
            // 
            resources.ApplyResources(this.samplingRangeLabel, "samplingRangeLabel");
            this.samplingRangeLabel.Name = "samplingRangeLabel";
            // 
            // appliedIntervalUnitLabel
            // 
            resources.ApplyResources(this.appliedIntervalUnitLabel, "appliedIntervalUnitLabel");
            this.appliedIntervalUnitLabel.Name = "appliedIntervalUnitLabel";
            // 
            // appliedVoltageUnitLabel
            // 
            resources.ApplyResources(this.appliedVoltageUnitLabel, "appliedVoltageUnitLabel");
            this.appliedVoltageUnitLabel.Name = "appliedVoltageUnitLabel";
            // 
            // appliedIntervalNumericUpDown
            // 
            resources.ApplyResources(this.appliedIntervalNumericUpDown, "appliedIntervalNumericUpDown");
            this.appliedIntervalNumericUpDown.Name = "appliedIntervalNumericUpDown";
            this.appliedIntervalNumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // appliedIntervalLabel
            // 
            resources.ApplyResources(this.appliedIntervalLabel, "appliedIntervalLabel");
            this.appliedIntervalLabel.Name = "appliedIntervalLabel";
            // 
            // degaussPulseNumericUpDown
            // 
            resources.ApplyResources(this.degaussPulseNumericUpDown, "degaussPulseNumericUpDown");
            this.degaussPulseNumericUpDown.Name = "degaussPulseNumericUpDown";
            this.degaussPulseNumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // degaussPulseLabel
            // 
            resources.ApplyResources(this.degaussPulseLabel, "degaussPulseLabel");
            this.degaussPulseLabel.Name = "degaussPulseLabel";
            // 
            // appliedPulseNumericUpDown
            // 
            resources.ApplyResources(this.appliedPulseNumericUpDown, "appliedPulseNumericUpDown");
            this.appliedPulseNumericUpDown.Name = "appliedPulseNumericUpDown";
            this.appliedPulseNumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // appliedPulseLabel
            // 
            resources.ApplyResources(this.appliedPulseLabel, "appliedPulseLabel");
            this.appliedPulseLabel.Name = "appliedPulseLabel";
            // 
            // appliedVoltageNumericUpDown
            // 
            resources.ApplyResources(this.appliedVoltageNumericUpDown, "appliedVoltageNumericUpDown");
            this.appliedVoltageNumericUpDown.Name = "appliedVoltageNumericUpDown";
            this.appliedVoltageNumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // appliedVoltageLabel
            // 
            resources.ApplyResources(this.appliedVoltageLabel, "appliedVoltageLabel");
            this.appliedVoltageLabel.Name = "appliedVoltageLabel";
            // 
            // judgmentConditionTabPage
            // 
            this.judgmentConditionTabPage.Controls.Add(this.judgeTabControl);
            resources.ApplyResources(this.judgmentConditionTabPage, "judgmentConditionTabPage");
            this.judgmentConditionTabPage.Name = "judgmentConditionTabPage";
            this.judgmentConditionTabPage.UseVisualStyleBackColor = true;
            // 
            // judgeTabControl
            // 
            resources.ApplyResources(this.judgeTabControl, "judgeTabControl");
            this.judgeTabControl.Controls.Add(this.lcrcAreaTabPage);
            this.judgeTabControl.Controls.Add(this.dischargeTabPage);
            this.judgeTabControl.Controls.Add(this.areaTabPage);
            this.judgeTabControl.Controls.Add(this.diffAreaTabPage);
            this.judgeTabControl.Controls.Add(this.flutterTabPage);
            this.judgeTabControl.Controls.Add(this.laplacianTabPage);
            this.judgeTabControl.Name = "judgeTabControl";
            this.judgeTabControl.SelectedIndex = 0;
            // 
            // lcrcAreaTabPage
            // 
            this.lcrcAreaTabPage.Controls.Add(this.lcrcAreaPoint3GroupBox);
            this.lcrcAreaTabPage.Controls.Add(this.lcrcAreaPoint4GroupBox);
            this.lcrcAreaTabPage.Controls.Add(this.lcrcAreaPoint2GroupBox);
            this.lcrcAreaTabPage.Controls.Add(this.lcrcAreaPoint1GroupBox);
            this.lcrcAreaTabPage.Controls.Add(this.lcrcAreaJudgeComboBox);
            this.lcrcAreaTabPage.Controls.Add(this.lcrcAreaJudgeLabel);
            this.lcrcAreaTabPage.Controls.Add(this.lcrcAreaEnableComboBox);
            this.lcrcAreaTabPage.Controls.Add(this.lcrcAreaEnableLabel);
            resources.ApplyResources(this.lcrcAreaTabPage, "lcrcAreaTabPage");
            this.lcrcAreaTabPage.Name = "lcrcAreaTabPage";
            this.lcrcAreaTabPage.UseVisualStyleBackColor = true;
            // 
            // lcrcAreaPoint3GroupBox
            // 
            this.lcrcAreaPoint3GroupBox.Controls.Add(this.lcrcAreaPoint3RcNumericTextBox);
            this.lcrcAreaPoint3GroupBox.Controls.Add(this.lcrcAreaPoint3LcNumericTextBox);
            this.lcrcAreaPoint3GroupBox.Controls.Add(this.lcrcAreaPoint3RcLabel);
            this.lcrcAreaPoint3GroupBox.Controls.Add(this.lcrcAreaPoint3LcLabel);
            resources.ApplyResources(this.lcrcAreaPoint3GroupBox, "lcrcAreaPoint3GroupBox");
            this.lcrcAreaPoint3GroupBox.Name = "lcrcAreaPoint3GroupBox";
            this.lcrcAreaPoint3GroupBox.TabStop = false;
            // 
            // lcrcAreaPoint3RcNumericTextBox
            // 
            resources.ApplyResources(this.lcrcAreaPoint3RcNumericTextBox, "lcrcAreaPoint3RcNumericTextBox");
            this.lcrcAreaPoint3RcNumericTextBox.Name = "lcrcAreaPoint3RcNumericTextBox";
            this.lcrcAreaPoint3RcNumericTextBox.NumericFormat = "F0";
            this.lcrcAreaPoint3RcNumericTextBox.NumericValue = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            // 
            // lcrcAreaPoint3LcNumericTextBox
            // 
            resources.ApplyResources(this.lcrcAreaPoint3LcNumericTextBox, "lcrcAreaPoint3LcNumericTextBox");
            this.lcrcAreaPoint3LcNumericTextBox.Name = "lcrcAreaPoint3LcNumericTextBox";
            this.lcrcAreaPoint3LcNumericTextBox.NumericFormat = "F0";
            this.lcrcAreaPoint3LcNumericTextBox.NumericValue = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            // 
            // lcrcAreaPoint3RcLabel
            // 
            resources.ApplyResources(this.lcrcAreaPoint3RcLabel, "lcrcAreaPoint3RcLabel");
            this.lcrcAreaPoint3RcLabel.Name = "lcrcAreaPoint3RcLabel";
            // 
            // lcrcAreaPoint3LcLabel
            // 
            resources.ApplyResources(this.lcrcAreaPoint3LcLabel, "lcrcAreaPoint3LcLabel");
            this.lcrcAreaPoint3LcLabel.Name = "lcrcAreaPoint3LcLabel";
            // 
            // lcrcAreaPoint4GroupBox
            // 
            this.lcrcAreaPoint4GroupBox.Controls.Add(this.lcrcAreaPoint4RcNumericTextBox);
            this.lcrcAreaPoint4GroupBox.Controls.Add(this.lcrcAreaPoint4LcNumericTextBox);
            this.lcrcAreaPoint4GroupBox.Controls.Add(this.lcrcAreaPoint4RcLabel);
            this.lcrcAreaPoint4GroupBox.Controls.Add(this.lcrcAreaPoint4LcLabel);
            resources.ApplyResources(this.lcrcAreaPoint4GroupBox, "lcrcAreaPoint4GroupBox");
            this.lcrcAreaPoint4GroupBox.Name = "lcrcAreaPoint4GroupBox";
            this.lcrcAreaPoint4GroupBox.TabStop = false;
            // 
            // lcrcAreaPoint4RcNumericTextBox
            // 
            resources.ApplyResources(this.lcrcAreaPoint4RcNumericTextBox, "lcrcAreaPoint4RcNumericTextBox");
            this.lcrcAreaPoint4RcNumericTextBox.Name = "lcrcAreaPoint4RcNumericTextBox";
            this.lcrcAreaPoint4RcNumericTextBox.NumericFormat = "F0";
            this.lcrcAreaPoint4RcNumericTextBox.NumericValue = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            // 
            // lcrcAreaPoint4LcNumericTextBox
            // 
            resources.ApplyResources(this.lcrcAreaPoint4LcNumericTextBox, "lcrcAreaPoint4LcNumericTextBox");
            this.lcrcAreaPoint4LcNumericTextBox.Name = "lcrcAreaPoint4LcNumericTextBox";
            this.lcrcAreaPoint4LcNumericTextBox.NumericFormat = "F0";
            this.lcrcAreaPoint4LcNumericTextBox.NumericValue = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            // 
            // lcrcAreaPoint4RcLabel
            // 
            resources.ApplyResources(this.lcrcAreaPoint4RcLabel, "lcrcAreaPoint4RcLabel");
            this.lcrcAreaPoint4RcLabel.Name = "lcrcAreaPoint4RcLabel";
            // 
            // lcrcAreaPoint4LcLabel
            // 
            resources.ApplyResources(this.lcrcAreaPoint4LcLabel, "lcrcAreaPoint4LcLabel");
            this.lcrcAreaPoint4LcLabel.Name = "lcrcAreaPoint4LcLabel";
            // 
            // lcrcAreaPoint2GroupBox
            // 
            this.lcrcAreaPoint2GroupBox.Controls.Add(this.lcrcAreaPoint2RcNumericTextBox);
            this.lcrcAreaPoint2GroupBox.Controls.Add(this.lcrcAreaPoint2LcNumericTextBox);
            this.lcrcAreaPoint2GroupBox.Controls.Add(this.lcrcAreaPoint2RcLabel);
            this.lcrcAreaPoint2GroupBox.Controls.Add(this.lcrcAreaPoint2LcLabel);
            resources.ApplyResources(this.lcrcAreaPoint2GroupBox, "lcrcAreaPoint2GroupBox");
            this.lcrcAreaPoint2GroupBox.Name = "lcrcAreaPoint2GroupBox";
            this.lcrcAreaPoint2GroupBox.TabStop = false;
            // 
            // lcrcAreaPoint2RcNumericTextBox
            // 
            resources.ApplyResources(this.lcrcAreaPoint2RcNumericTextBox, "lcrcAreaPoint2RcNumericTextBox");
            this.lcrcAreaPoint2RcNumericTextBox.Name = "lcrcAreaPoint2RcNumericTextBox";
            this.lcrcAreaPoint2RcNumericTextBox.NumericFormat = "F0";
            this.lcrcAreaPoint2RcNumericTextBox.NumericValue = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            // 
            // lcrcAreaPoint2LcNumericTextBox
            // 
            resources.ApplyResources(this.lcrcAreaPoint2LcNumericTextBox, "lcrcAreaPoint2LcNumericTextBox");
            this.lcrcAreaPoint2LcNumericTextBox.Name = "lcrcAreaPoint2LcNumericTextBox";
            this.lcrcAreaPoint2LcNumericTextBox.NumericFormat = "F0";
            this.lcrcAreaPoint2LcNumericTextBox.NumericValue = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            // 
            // lcrcAreaPoint2RcLabel
            // 
            resources.ApplyResources(this.lcrcAreaPoint2RcLabel, "lcrcAreaPoint2RcLabel");
            this.lcrcAreaPoint2RcLabel.Name = "lcrcAreaPoint2RcLabel";
            // 
            // lcrcAreaPoint2LcLabel
            // 
            resources.ApplyResources(this.lcrcAreaPoint2LcLabel, "lcrcAreaPoint2LcLabel");
            this.lcrcAreaPoint2LcLabel.Name = "lcrcAreaPoint2LcLabel";
            // 
            // lcrcAreaPoint1GroupBox
            // 
            this.lcrcAreaPoint1GroupBox.Controls.Add(this.lcrcAreaPoint1RcNumericTextBox);
            this.lcrcAreaPoint1GroupBox.Controls.Add(this.lcrcAreaPoint1LcNumericTextBox);
            this.lcrcAreaPoint1GroupBox.Controls.Add(this.lcrcAreaPoint1RcLabel);
            this.lcrcAreaPoint1GroupBox.Controls.Add(this.lcrcAreaPoint1LcLabel);
            resources.ApplyResources(this.lcrcAreaPoint1GroupBox, "lcrcAreaPoint1GroupBox");
            this.lcrcAreaPoint1GroupBox.Name = "lcrcAreaPoint1GroupBox";
            this.lcrcAreaPoint1GroupBox.TabStop = false;
            // 
            // lcrcAreaPoint1RcNumericTextBox
            // 
            resources.ApplyResources(this.lcrcAreaPoint1RcNumericTextBox, "lcrcAreaPoint1RcNumericTextBox");
            this.lcrcAreaPoint1RcNumericTextBox.Name = "lcrcAreaPoint1RcNumericTextBox";
            this.lcrcAreaPoint1RcNumericTextBox.NumericFormat = "F0";
            this.lcrcAreaPoint1RcNumericTextBox.NumericValue = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            // 
            // lcrcAreaPoint1LcNumericTextBox
            // 
            resources.ApplyResources(this.lcrcAreaPoint1LcNumericTextBox, "lcrcAreaPoint1LcNumericTextBox");
            this.lcrcAreaPoint1LcNumericTextBox.Name = "lcrcAreaPoint1LcNumericTextBox";
            this.lcrcAreaPoint1LcNumericTextBox.NumericFormat = "F0";
            this.lcrcAreaPoint1LcNumericTextBox.NumericValue = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            // 
            // lcrcAreaPoint1RcLabel
            // 
            resources.ApplyResources(this.lcrcAreaPoint1RcLabel, "lcrcAreaPoint1RcLabel");
            this.lcrcAreaPoint1RcLabel.Name = "lcrcAreaPoint1RcLabel";
            // 
            // lcrcAreaPoint1LcLabel
            // 
            resources.ApplyResources(this.lcrcAreaPoint1LcLabel, "lcrcAreaPoint1LcLabel");
            this.lcrcAreaPoint1LcLabel.Name = "lcrcAreaPoint1LcLabel";
            // 
            // lcrcAreaJudgeComboBox
            // 
            this.lcrcAreaJudgeComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.lcrcAreaJudgeComboBox, "lcrcAreaJudgeComboBox");
            this.lcrcAreaJudgeComboBox.Name = "lcrcAreaJudgeComboBox";
            this.lcrcAreaJudgeComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // lcrcAreaJudgeLabel
            // 
            resources.ApplyResources(this.lcrcAreaJudgeLabel, "lcrcAreaJudgeLabel");
            this.lcrcAreaJudgeLabel.Name = "lcrcAreaJudgeLabel";
            // 
            // lcrcAreaEnableComboBox
            // 
            this.lcrcAreaEnableComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.lcrcAreaEnableComboBox, "lcrcAreaEnableComboBox");
            this.lcrcAreaEnableComboBox.Name = "lcrcAreaEnableComboBox";
            this.lcrcAreaEnableComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // lcrcAreaEnableLabel
            // 
            resources.ApplyResources(this.lcrcAreaEnableLabel, "lcrcAreaEnableLabel");
            this.lcrcAreaEnableLabel.Name = "lcrcAreaEnableLabel";
            // 
            // dischargeTabPage
            // 
            this.dischargeTabPage.Controls.Add(this.dischargeDataLengthComboBox);
            this.dischargeTabPage.Controls.Add(this.dischargeDataLengthLabel);
            this.dischargeTabPage.Controls.Add(this.dischargeAutoLimitUnitLabel);
            this.dischargeTabPage.Controls.Add(this.dischargeAutoLimitNumericUpDown);
            this.dischargeTabPage.Controls.Add(this.dischargeJudgeComboBox);
            this.dischargeTabPage.Controls.Add(this.dischargeJudgeLabel);
            this.dischargeTabPage.Controls.Add(this.dischargeFixedLimitUnitLabel);
            this.dischargeTabPage.Controls.Add(this.dischargeFixedLimitNumericUpDown);
            this.dischargeTabPage.Controls.Add(this.dischargeLimitLabel);
            this.dischargeTabPage.Controls.Add(this.dischargeEnableComboBox);
            this.dischargeTabPage.Controls.Add(this.dischargeEnableLabel);
            resources.ApplyResources(this.dischargeTabPage, "dischargeTabPage");
            this.dischargeTabPage.Name = "dischargeTabPage";
            this.dischargeTabPage.UseVisualStyleBackColor = true;
            // 
            // dischargeDataLengthComboBox
            // 
            this.dischargeDataLengthComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.dischargeDataLengthComboBox, "dischargeDataLengthComboBox");
            this.dischargeDataLengthComboBox.Name = "dischargeDataLengthComboBox";
            this.dischargeDataLengthComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // dischargeDataLengthLabel
            // 
            resources.ApplyResources(this.dischargeDataLengthLabel, "dischargeDataLengthLabel");
            this.dischargeDataLengthLabel.Name = "dischargeDataLengthLabel";
            // 
            // dischargeAutoLimitUnitLabel
            // 
            resources.ApplyResources(this.dischargeAutoLimitUnitLabel, "dischargeAutoLimitUnitLabel");
            this.dischargeAutoLimitUnitLabel.Name = "dischargeAutoLimitUnitLabel";
            // 
            // dischargeAutoLimitNumericUpDown
            // 
            resources.ApplyResources(this.dischargeAutoLimitNumericUpDown, "dischargeAutoLimitNumericUpDown");
            this.dischargeAutoLimitNumericUpDown.Name = "dischargeAutoLimitNumericUpDown";
            // 
            // dischargeJudgeComboBox
            // 
            this.dischargeJudgeComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.dischargeJudgeComboBox, "dischargeJudgeComboBox");
            this.dischargeJudgeComboBox.Name = "dischargeJudgeComboBox";
            this.dischargeJudgeComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // dischargeJudgeLabel
            // 
            resources.ApplyResources(this.dischargeJudgeLabel, "dischargeJudgeLabel");
            this.dischargeJudgeLabel.Name = "dischargeJudgeLabel";
            // 
            // dischargeFixedLimitUnitLabel
            // 
            resources.ApplyResources(this.dischargeFixedLimitUnitLabel, "dischargeFixedLimitUnitLabel");
            this.dischargeFixedLimitUnitLabel.Name = "dischargeFixedLimitUnitLabel";
            // 
            // dischargeFixedLimitNumericUpDown
            // 
            resources.ApplyResources(this.dischargeFixedLimitNumericUpDown, "dischargeFixedLimitNumericUpDown");
            this.dischargeFixedLimitNumericUpDown.Name = "dischargeFixedLimitNumericUpDown";
            this.dischargeFixedLimitNumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // dischargeLimitLabel
            // 
            resources.ApplyResources(this.dischargeLimitLabel, "dischargeLimitLabel");
            this.dischargeLimitLabel.Name = "dischargeLimitLabel";
            // 
            // dischargeEnableComboBox
            // 
            this.dischargeEnableComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.dischargeEnableComboBox, "dischargeEnableComboBox");
            this.dischargeEnableComboBox.Name = "dischargeEnableComboBox";
            this.dischargeEnableComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // dischargeEnableLabel
            // 
            resources.ApplyResources(this.dischargeEnableLabel, "dischargeEnableLabel");
            this.dischargeEnableLabel.Name = "dischargeEnableLabel";
            // 
            // areaTabPage
            // 
            this.areaTabPage.Controls.Add(this.areaAutoSetComboBox);
            this.areaTabPage.Controls.Add(this.areaAutoSetLabel);
            this.areaTabPage.Controls.Add(this.areaLimitEnableComboBox);
            this.areaTabPage.Controls.Add(this.areaLimitLabel);
            this.areaTabPage.Controls.Add(this.areaEnableComboBox);
            this.areaTabPage.Controls.Add(this.areaEnableLabel);
            this.areaTabPage.Controls.Add(this.areaScopeEndTextBox);
            this.areaTabPage.Controls.Add(this.areaScopeBeginTextBox);
            this.areaTabPage.Controls.Add(this.areaLimitLoUnitLabel);
            this.areaTabPage.Controls.Add(this.areaLimitUnitLabel);
            this.areaTabPage.Controls.Add(this.areaScopeEndUnitLabel);
            this.areaTabPage.Controls.Add(this.areaScopeBeginUnitLabel);
            this.areaTabPage.Controls.Add(this.areaScopeEndLabel);
            this.areaTabPage.Controls.Add(this.areaScopeBeginLabel);
            this.areaTabPage.Controls.Add(this.areaScopeEndNumericUpDown);
            this.areaTabPage.Controls.Add(this.areaScopeBeginNumericUpDown);
            this.areaTabPage.Controls.Add(this.areaLimitLoTextBox);
            this.areaTabPage.Controls.Add(this.areaLimitNumericUpDown);
            resources.ApplyResources(this.areaTabPage, "areaTabPage");
            this.areaTabPage.Name = "areaTabPage";
            this.areaTabPage.UseVisualStyleBackColor = true;
            // 
            // areaAutoSetComboBox
            // 
            this.areaAutoSetComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.areaAutoSetComboBox, "areaAutoSetComboBox");
            this.areaAutoSetComboBox.Name = "areaAutoSetComboBox";
            this.areaAutoSetComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // areaAutoSetLabel
            // 
            resources.ApplyResources(this.areaAutoSetLabel, "areaAutoSetLabel");
            this.areaAutoSetLabel.Name = "areaAutoSetLabel";
            // 
            // areaLimitEnableComboBox
            // 
            this.areaLimitEnableComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.areaLimitEnableComboBox, "areaLimitEnableComboBox");
            this.areaLimitEnableComboBox.Name = "areaLimitEnableComboBox";
            this.areaLimitEnableComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // areaLimitLabel
            // 
            resources.ApplyResources(this.areaLimitLabel, "areaLimitLabel");
            this.areaLimitLabel.Name = "areaLimitLabel";
            // 
            // areaEnableComboBox
            // 
            this.areaEnableComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.areaEnableComboBox, "areaEnableComboBox");
            this.areaEnableComboBox.Name = "areaEnableComboBox";
            this.areaEnableComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // areaEnableLabel
            // 
            resources.ApplyResources(this.areaEnableLabel, "areaEnableLabel");
            this.areaEnableLabel.Name = "areaEnableLabel";
            // 
            // areaScopeEndTextBox
            // 
            resources.ApplyResources(this.areaScopeEndTextBox, "areaScopeEndTextBox");
            this.areaScopeEndTextBox.Name = "areaScopeEndTextBox";
            // 
            // areaScopeBeginTextBox
            // 
            resources.ApplyResources(this.areaScopeBeginTextBox, "areaScopeBeginTextBox");
            this.areaScopeBeginTextBox.Name = "areaScopeBeginTextBox";
            // 
            // areaLimitLoUnitLabel
            // 
            resources.ApplyResources(this.areaLimitLoUnitLabel, "areaLimitLoUnitLabel");
            this.areaLimitLoUnitLabel.Name = "areaLimitLoUnitLabel";
            // 
            // areaLimitUnitLabel
            // 
            resources.ApplyResources(this.areaLimitUnitLabel, "areaLimitUnitLabel");
            this.areaLimitUnitLabel.Name = "areaLimitUnitLabel";
            // 
            // areaScopeEndUnitLabel
            // 
            resources.ApplyResources(this.areaScopeEndUnitLabel, "areaScopeEndUnitLabel");
            this.areaScopeEndUnitLabel.Name = "areaScopeEndUnitLabel";
            // 
            // areaScopeBeginUnitLabel
            // 
            resources.ApplyResources(this.areaScopeBeginUnitLabel, "areaScopeBeginUnitLabel");
            this.areaScopeBeginUnitLabel.Name = "areaScopeBeginUnitLabel";
            // 
            // areaScopeEndLabel
            // 
            resources.ApplyResources(this.areaScopeEndLabel, "areaScopeEndLabel");
            this.areaScopeEndLabel.Name = "areaScopeEndLabel";
            // 
            // areaScopeBeginLabel
            // 
            resources.ApplyResources(this.areaScopeBeginLabel, "areaScopeBeginLabel");
            this.areaScopeBeginLabel.Name = "areaScopeBeginLabel";
            // 
            // areaScopeEndNumericUpDown
            // 
            resources.ApplyResources(this.areaScopeEndNumericUpDown, "areaScopeEndNumericUpDown");
            this.areaScopeEndNumericUpDown.Name = "areaScopeEndNumericUpDown";
            this.areaScopeEndNumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // areaScopeBeginNumericUpDown
            // 
            resources.ApplyResources(this.areaScopeBeginNumericUpDown, "areaScopeBeginNumericUpDown");
            this.areaScopeBeginNumericUpDown.Name = "areaScopeBeginNumericUpDown";
            this.areaScopeBeginNumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // areaLimitLoTextBox
            // 
            resources.ApplyResources(this.areaLimitLoTextBox, "areaLimitLoTextBox");
            this.areaLimitLoTextBox.Name = "areaLimitLoTextBox";
            // 
            // areaLimitNumericUpDown
            // 
            resources.ApplyResources(this.areaLimitNumericUpDown, "areaLimitNumericUpDown");
            this.areaLimitNumericUpDown.Name = "areaLimitNumericUpDown";
            this.areaLimitNumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // diffAreaTabPage
            // 
            this.diffAreaTabPage.Controls.Add(this.diffAreaAutoSetComboBox);
            this.diffAreaTabPage.Controls.Add(this.diffAreaAutoSetLabel);
            this.diffAreaTabPage.Controls.Add(this.diffAreaLimitEnableComboBox);
            this.diffAreaTabPage.Controls.Add(this.diffAreaLimitLabel);
            this.diffAreaTabPage.Controls.Add(this.diffAreaEnableComboBox);
            this.diffAreaTabPage.Controls.Add(this.diffAreaEnableLabel);
            this.diffAreaTabPage.Controls.Add(this.diffAreaScopeEndTextBox);
            this.diffAreaTabPage.Controls.Add(this.diffAreaScopeBeginTextBox);
            this.diffAreaTabPage.Controls.Add(this.diffAreaLimitUnitLabel);
            this.diffAreaTabPage.Controls.Add(this.diffAreaScopeEndUnitLabel);
            this.diffAreaTabPage.Controls.Add(this.diffAreaScopeBeginUnitLabel);
            this.diffAreaTabPage.Controls.Add(this.diffAreaScopeEndLabel);
            this.diffAreaTabPage.Controls.Add(this.diffAreaScopeBeginLabel);
            this.diffAreaTabPage.Controls.Add(this.diffAreaScopeEndNumericUpDown);
            this.diffAreaTabPage.Controls.Add(this.diffAreaScopeBeginNumericUpDown);
            this.diffAreaTabPage.Controls.Add(this.diffAreaLimitNumericUpDown);
            resources.ApplyResources(this.diffAreaTabPage, "diffAreaTabPage");
            this.diffAreaTabPage.Name = "diffAreaTabPage";
            this.diffAreaTabPage.UseVisualStyleBackColor = true;
            // 
            // diffAreaAutoSetComboBox
            // 
            this.diffAreaAutoSetComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.diffAreaAutoSetComboBox, "diffAreaAutoSetComboBox");
            this.diffAreaAutoSetComboBox.Name = "diffAreaAutoSetComboBox";
            this.diffAreaAutoSetComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // diffAreaAutoSetLabel
            // 
            resources.ApplyResources(this.diffAreaAutoSetLabel, "diffAreaAutoSetLabel");
            this.diffAreaAutoSetLabel.Name = "diffAreaAutoSetLabel";
            // 
            // diffAreaLimitEnableComboBox
            // 
            this.diffAreaLimitEnableComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.diffAreaLimitEnableComboBox, "diffAreaLimitEnableComboBox");
            this.diffAreaLimitEnableComboBox.Name = "diffAreaLimitEnableComboBox";
            this.diffAreaLimitEnableComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // diffAreaLimitLabel
            // 
            resources.ApplyResources(this.diffAreaLimitLabel, "diffAreaLimitLabel");
            this.diffAreaLimitLabel.Name = "diffAreaLimitLabel";
            // 
            // diffAreaEnableComboBox
            // 
            this.diffAreaEnableComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.diffAreaEnableComboBox, "diffAreaEnableComboBox");
            this.diffAreaEnableComboBox.Name = "diffAreaEnableComboBox";
            this.diffAreaEnableComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // diffAreaEnableLabel
            // 
            resources.ApplyResources(this.diffAreaEnableLabel, "diffAreaEnableLabel");
            this.diffAreaEnableLabel.Name = "diffAreaEnableLabel";
            // 
            // diffAreaScopeEndTextBox
            // 
            resources.ApplyResources(this.diffAreaScopeEndTextBox, "diffAreaScopeEndTextBox");
            this.diffAreaScopeEndTextBox.Name = "diffAreaScopeEndTextBox";
            // 
            // diffAreaScopeBeginTextBox
            // 
            resources.ApplyResources(this.diffAreaScopeBeginTextBox, "diffAreaScopeBeginTextBox");
            this.diffAreaScopeBeginTextBox.Name = "diffAreaScopeBeginTextBox";
            // 
            // diffAreaLimitUnitLabel
            // 
            resources.ApplyResources(this.diffAreaLimitUnitLabel, "diffAreaLimitUnitLabel");
            this.diffAreaLimitUnitLabel.Name = "diffAreaLimitUnitLabel";
            // 
            // diffAreaScopeEndUnitLabel
            // 
            resources.ApplyResources(this.diffAreaScopeEndUnitLabel, "diffAreaScopeEndUnitLabel");
            this.diffAreaScopeEndUnitLabel.Name = "diffAreaScopeEndUnitLabel";
            // 
            // diffAreaScopeBeginUnitLabel
            // 
            resources.ApplyResources(this.diffAreaScopeBeginUnitLabel, "diffAreaScopeBeginUnitLabel");
            this.diffAreaScopeBeginUnitLabel.Name = "diffAreaScopeBeginUnitLabel";
            // 
            // diffAreaScopeEndLabel
            // 
            resources.ApplyResources(this.diffAreaScopeEndLabel, "diffAreaScopeEndLabel");
            this.diffAreaScopeEndLabel.Name = "diffAreaScopeEndLabel";
            // 
            // diffAreaScopeBeginLabel
            // 
            resources.ApplyResources(this.diffAreaScopeBeginLabel, "diffAreaScopeBeginLabel");
            this.diffAreaScopeBeginLabel.Name = "diffAreaScopeBeginLabel";
            // 
            // diffAreaScopeEndNumericUpDown
            // 
            resources.ApplyResources(this.diffAreaScopeEndNumericUpDown, "diffAreaScopeEndNumericUpDown");
            this.diffAreaScopeEndNumericUpDown.Name = "diffAreaScopeEndNumericUpDown";
            this.diffAreaScopeEndNumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // diffAreaScopeBeginNumericUpDown
            // 
            resources.ApplyResources(this.diffAreaScopeBeginNumericUpDown, "diffAreaScopeBeginNumericUpDown");
            this.diffAreaScopeBeginNumericUpDown.Name = "diffAreaScopeBeginNumericUpDown";
            this.diffAreaScopeBeginNumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // diffAreaLimitNumericUpDown
            // 
            resources.ApplyResources(this.diffAreaLimitNumericUpDown, "diffAreaLimitNumericUpDown");
            this.diffAreaLimitNumericUpDown.Name = "diffAreaLimitNumericUpDown";
            this.diffAreaLimitNumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // flutterTabPage
            // 
            this.flutterTabPage.Controls.Add(this.flutterAutoSetComboBox);
            this.flutterTabPage.Controls.Add(this.flutterAutoSetLabel);
            this.flutterTabPage.Controls.Add(this.flutterLimitEnableComboBox);
            this.flutterTabPage.Controls.Add(this.flutterLimitLabel);
            this.flutterTabPage.Controls.Add(this.flutterEnableComboBox);
            this.flutterTabPage.Controls.Add(this.flutterEnableLabel);
            this.flutterTabPage.Controls.Add(this.flutterScopeEndTextBox);
            this.flutterTabPage.Controls.Add(this.flutterScopeBeginTextBox);
            this.flutterTabPage.Controls.Add(this.flutterScopeEndUnitLabel);
            this.flutterTabPage.Controls.Add(this.flutterScopeBeginUnitLabel);
            this.flutterTabPage.Controls.Add(this.flutterScopeEndLabel);
            this.flutterTabPage.Controls.Add(this.flutterScopeBeginLabel);
            this.flutterTabPage.Controls.Add(this.flutterScopeEndNumericUpDown);
            this.flutterTabPage.Controls.Add(this.flutterScopeBeginNumericUpDown);
            this.flutterTabPage.Controls.Add(this.flutterLimitNumericUpDown);
            resources.ApplyResources(this.flutterTabPage, "flutterTabPage");
            this.flutterTabPage.Name = "flutterTabPage";
            this.flutterTabPage.UseVisualStyleBackColor = true;
            // 
            // flutterAutoSetComboBox
            // 
            this.flutterAutoSetComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.flutterAutoSetComboBox, "flutterAutoSetComboBox");
            this.flutterAutoSetComboBox.Name = "flutterAutoSetComboBox";
            this.flutterAutoSetComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // flutterAutoSetLabel
            // 
            resources.ApplyResources(this.flutterAutoSetLabel, "flutterAutoSetLabel");
            this.flutterAutoSetLabel.Name = "flutterAutoSetLabel";
            // 
            // flutterLimitEnableComboBox
            // 
            this.flutterLimitEnableComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.flutterLimitEnableComboBox, "flutterLimitEnableComboBox");
            this.flutterLimitEnableComboBox.Name = "flutterLimitEnableComboBox";
            this.flutterLimitEnableComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // flutterLimitLabel
            // 
            resources.ApplyResources(this.flutterLimitLabel, "flutterLimitLabel");
            this.flutterLimitLabel.Name = "flutterLimitLabel";
            // 
            // flutterEnableComboBox
            // 
            this.flutterEnableComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.flutterEnableComboBox, "flutterEnableComboBox");
            this.flutterEnableComboBox.Name = "flutterEnableComboBox";
            this.flutterEnableComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // flutterEnableLabel
            // 
            resources.ApplyResources(this.flutterEnableLabel, "flutterEnableLabel");
            this.flutterEnableLabel.Name = "flutterEnableLabel";
            // 
            // flutterScopeEndTextBox
            // 
            resources.ApplyResources(this.flutterScopeEndTextBox, "flutterScopeEndTextBox");
            this.flutterScopeEndTextBox.Name = "flutterScopeEndTextBox";
            // 
            // flutterScopeBeginTextBox
            // 
            resources.ApplyResources(this.flutterScopeBeginTextBox, "flutterScopeBeginTextBox");
            this.flutterScopeBeginTextBox.Name = "flutterScopeBeginTextBox";
            // 
            // flutterScopeEndUnitLabel
            // 
            resources.ApplyResources(this.flutterScopeEndUnitLabel, "flutterScopeEndUnitLabel");
            this.flutterScopeEndUnitLabel.Name = "flutterScopeEndUnitLabel";
            // 
            // flutterScopeBeginUnitLabel
            // 
            resources.ApplyResources(this.flutterScopeBeginUnitLabel, "flutterScopeBeginUnitLabel");
            this.flutterScopeBeginUnitLabel.Name = "flutterScopeBeginUnitLabel";
            // 
            // flutterScopeEndLabel
            // 
            resources.ApplyResources(this.flutterScopeEndLabel, "flutterScopeEndLabel");
            this.flutterScopeEndLabel.Name = "flutterScopeEndLabel";
            // 
            // flutterScopeBeginLabel
            // 
            resources.ApplyResources(this.flutterScopeBeginLabel, "flutterScopeBeginLabel");
            this.flutterScopeBeginLabel.Name = "flutterScopeBeginLabel";
            // 
            // flutterScopeEndNumericUpDown
            // 
            resources.ApplyResources(this.flutterScopeEndNumericUpDown, "flutterScopeEndNumericUpDown");
            this.flutterScopeEndNumericUpDown.Name = "flutterScopeEndNumericUpDown";
            this.flutterScopeEndNumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // flutterScopeBeginNumericUpDown
            // 
            resources.ApplyResources(this.flutterScopeBeginNumericUpDown, "flutterScopeBeginNumericUpDown");
            this.flutterScopeBeginNumericUpDown.Name = "flutterScopeBeginNumericUpDown";
            this.flutterScopeBeginNumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // flutterLimitNumericUpDown
            // 
            resources.ApplyResources(this.flutterLimitNumericUpDown, "flutterLimitNumericUpDown");
            this.flutterLimitNumericUpDown.Name = "flutterLimitNumericUpDown";
            this.flutterLimitNumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // laplacianTabPage
            // 
            this.laplacianTabPage.Controls.Add(this.laplacianAutoSetComboBox);
            this.laplacianTabPage.Controls.Add(this.laplacianAutoSetLabel);
            this.laplacianTabPage.Controls.Add(this.laplacianLimitEnableComboBox);
            this.laplacianTabPage.Controls.Add(this.laplacianLimitLabel);
            this.laplacianTabPage.Controls.Add(this.laplacianEnableComboBox);
            this.laplacianTabPage.Controls.Add(this.laplacianEnableLabel);
            this.laplacianTabPage.Controls.Add(this.laplacianScopeEndTextBox);
            this.laplacianTabPage.Controls.Add(this.laplacianScopeBeginTextBox);
            this.laplacianTabPage.Controls.Add(this.laplacianScopeEndUnitLabel);
            this.laplacianTabPage.Controls.Add(this.laplacianScopeBeginUnitLabel);
            this.laplacianTabPage.Controls.Add(this.laplacianScopeEndLabel);
            this.laplacianTabPage.Controls.Add(this.laplacianScopeBeginLabel);
            this.laplacianTabPage.Controls.Add(this.laplacianScopeEndNumericUpDown);
            this.laplacianTabPage.Controls.Add(this.laplacianScopeBeginNumericUpDown);
            this.laplacianTabPage.Controls.Add(this.laplacianLimitNumericUpDown);
            resources.ApplyResources(this.laplacianTabPage, "laplacianTabPage");
            this.laplacianTabPage.Name = "laplacianTabPage";
            this.laplacianTabPage.UseVisualStyleBackColor = true;
            // 
            // laplacianAutoSetComboBox
            // 
            this.laplacianAutoSetComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.laplacianAutoSetComboBox, "laplacianAutoSetComboBox");
            this.laplacianAutoSetComboBox.Name = "laplacianAutoSetComboBox";
            this.laplacianAutoSetComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // laplacianAutoSetLabel
            // 
            resources.ApplyResources(this.laplacianAutoSetLabel, "laplacianAutoSetLabel");
            this.laplacianAutoSetLabel.Name = "laplacianAutoSetLabel";
            // 
            // laplacianLimitEnableComboBox
            // 
            this.laplacianLimitEnableComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.laplacianLimitEnableComboBox, "laplacianLimitEnableComboBox");
            this.laplacianLimitEnableComboBox.Name = "laplacianLimitEnableComboBox";
            this.laplacianLimitEnableComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // laplacianLimitLabel
            // 
            resources.ApplyResources(this.laplacianLimitLabel, "laplacianLimitLabel");
            this.laplacianLimitLabel.Name = "laplacianLimitLabel";
            // 
            // laplacianEnableComboBox
            // 
            this.laplacianEnableComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.laplacianEnableComboBox, "laplacianEnableComboBox");
            this.laplacianEnableComboBox.Name = "laplacianEnableComboBox";
            this.laplacianEnableComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // laplacianEnableLabel
            // 
            resources.ApplyResources(this.laplacianEnableLabel, "laplacianEnableLabel");
            this.laplacianEnableLabel.Name = "laplacianEnableLabel";
            // 
            // laplacianScopeEndTextBox
            // 
            resources.ApplyResources(this.laplacianScopeEndTextBox, "laplacianScopeEndTextBox");
            this.laplacianScopeEndTextBox.Name = "laplacianScopeEndTextBox";
            // 
            // laplacianScopeBeginTextBox
            // 
            resources.ApplyResources(this.laplacianScopeBeginTextBox, "laplacianScopeBeginTextBox");
            this.laplacianScopeBeginTextBox.Name = "laplacianScopeBeginTextBox";
            // 
            // laplacianScopeEndUnitLabel
            // 
            resources.ApplyResources(this.laplacianScopeEndUnitLabel, "laplacianScopeEndUnitLabel");
            this.laplacianScopeEndUnitLabel.Name = "laplacianScopeEndUnitLabel";
            // 
            // laplacianScopeBeginUnitLabel
            // 
            resources.ApplyResources(this.laplacianScopeBeginUnitLabel, "laplacianScopeBeginUnitLabel");
            this.laplacianScopeBeginUnitLabel.Name = "laplacianScopeBeginUnitLabel";
            // 
            // laplacianScopeEndLabel
            // 
            resources.ApplyResources(this.laplacianScopeEndLabel, "laplacianScopeEndLabel");
            this.laplacianScopeEndLabel.Name = "laplacianScopeEndLabel";
            // 
            // laplacianScopeBeginLabel
            // 
            resources.ApplyResources(this.laplacianScopeBeginLabel, "laplacianScopeBeginLabel");
            this.laplacianScopeBeginLabel.Name = "laplacianScopeBeginLabel";
            // 
            // laplacianScopeEndNumericUpDown
            // 
            resources.ApplyResources(this.laplacianScopeEndNumericUpDown, "laplacianScopeEndNumericUpDown");
            this.laplacianScopeEndNumericUpDown.Name = "laplacianScopeEndNumericUpDown";
            this.laplacianScopeEndNumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // laplacianScopeBeginNumericUpDown
            // 
            resources.ApplyResources(this.laplacianScopeBeginNumericUpDown, "laplacianScopeBeginNumericUpDown");
            this.laplacianScopeBeginNumericUpDown.Name = "laplacianScopeBeginNumericUpDown";
            this.laplacianScopeBeginNumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // laplacianLimitNumericUpDown
            // 
            resources.ApplyResources(this.laplacianLimitNumericUpDown, "laplacianLimitNumericUpDown");
            this.laplacianLimitNumericUpDown.Name = "laplacianLimitNumericUpDown";
            this.laplacianLimitNumericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // SettingForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.settingTabControl);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingForm_FormClosing);
            this.Load += new System.EventHandler(this.SettingForm_Load);
            this.Shown += new System.EventHandler(this.SettingForm_Shown);
            this.settingTabControl.ResumeLayout(false);
            this.testConditionTabPage.ResumeLayout(false);
            this.testConditionTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.triggerDelayNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appliedIntervalNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.degaussPulseNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appliedPulseNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appliedVoltageNumericUpDown)).EndInit();
            this.judgmentConditionTabPage.ResumeLayout(false);
            this.judgeTabControl.ResumeLayout(false);
            this.lcrcAreaTabPage.ResumeLayout(false);
            this.lcrcAreaTabPage.PerformLayout();
            this.lcrcAreaPoint3GroupBox.ResumeLayout(false);
            this.lcrcAreaPoint3GroupBox.PerformLayout();
            this.lcrcAreaPoint4GroupBox.ResumeLayout(false);
            this.lcrcAreaPoint4GroupBox.PerformLayout();
            this.lcrcAreaPoint2GroupBox.ResumeLayout(false);
            this.lcrcAreaPoint2GroupBox.PerformLayout();
            this.lcrcAreaPoint1GroupBox.ResumeLayout(false);
            this.lcrcAreaPoint1GroupBox.PerformLayout();
            this.dischargeTabPage.ResumeLayout(false);
            this.dischargeTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dischargeAutoLimitNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dischargeFixedLimitNumericUpDown)).EndInit();
            this.areaTabPage.ResumeLayout(false);
            this.areaTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.areaScopeEndNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.areaScopeBeginNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.areaLimitNumericUpDown)).EndInit();
            this.diffAreaTabPage.ResumeLayout(false);
            this.diffAreaTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.diffAreaScopeEndNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diffAreaScopeBeginNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diffAreaLimitNumericUpDown)).EndInit();
            this.flutterTabPage.ResumeLayout(false);
            this.flutterTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flutterScopeEndNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flutterScopeBeginNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flutterLimitNumericUpDown)).EndInit();
            this.laplacianTabPage.ResumeLayout(false);
            this.laplacianTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.laplacianScopeEndNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laplacianScopeBeginNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laplacianLimitNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.TabControl settingTabControl;
        internal System.Windows.Forms.TabPage testConditionTabPage;
        internal System.Windows.Forms.TabPage judgmentConditionTabPage;
        internal System.Windows.Forms.TabControl judgeTabControl;
        internal System.Windows.Forms.TabPage areaTabPage;
        internal System.Windows.Forms.TabPage diffAreaTabPage;
        internal System.Windows.Forms.TabPage flutterTabPage;
        internal System.Windows.Forms.TabPage laplacianTabPage;
        internal System.Windows.Forms.TabPage lcrcAreaTabPage;
        internal System.Windows.Forms.TabPage dischargeTabPage;
        internal System.Windows.Forms.Button cancelButton;
        internal System.Windows.Forms.Button okButton;
        private System.Windows.Forms.ComboBox samplingRangeComboBox;
        private System.Windows.Forms.Label samplingRangeLabel;
        private System.Windows.Forms.Label appliedIntervalUnitLabel;
        private System.Windows.Forms.Label appliedVoltageUnitLabel;
        private System.Windows.Forms.NumericUpDown appliedIntervalNumericUpDown;
        private System.Windows.Forms.Label appliedIntervalLabel;
        private System.Windows.Forms.NumericUpDown degaussPulseNumericUpDown;
        private System.Windows.Forms.Label degaussPulseLabel;
        private System.Windows.Forms.NumericUpDown appliedPulseNumericUpDown;
        private System.Windows.Forms.Label appliedPulseLabel;
        private System.Windows.Forms.NumericUpDown appliedVoltageNumericUpDown;
        private System.Windows.Forms.Label appliedVoltageLabel;
        private System.Windows.Forms.ComboBox recordLengthComboBox;
        private System.Windows.Forms.Label recordLengthLabel;
        private System.Windows.Forms.Label triggerDelayUnitLabel;
        private System.Windows.Forms.NumericUpDown triggerDelayNumericUpDown;
        private System.Windows.Forms.Label trrigerDelayLabel;
        private System.Windows.Forms.ComboBox autoSetComboBox;
        private System.Windows.Forms.Label autoSetLabel;
        private System.Windows.Forms.NumericUpDown areaLimitNumericUpDown;
        private System.Windows.Forms.TextBox areaLimitLoTextBox;
        private System.Windows.Forms.Label areaScopeEndUnitLabel;
        private System.Windows.Forms.Label areaScopeBeginUnitLabel;
        private System.Windows.Forms.Label areaScopeEndLabel;
        private System.Windows.Forms.Label areaScopeBeginLabel;
        private System.Windows.Forms.NumericUpDown areaScopeEndNumericUpDown;
        private System.Windows.Forms.NumericUpDown areaScopeBeginNumericUpDown;
        private System.Windows.Forms.Label diffAreaScopeEndUnitLabel;
        private System.Windows.Forms.Label diffAreaScopeBeginUnitLabel;
        private System.Windows.Forms.Label diffAreaScopeEndLabel;
        private System.Windows.Forms.Label diffAreaScopeBeginLabel;
        private System.Windows.Forms.NumericUpDown diffAreaScopeEndNumericUpDown;
        private System.Windows.Forms.NumericUpDown diffAreaScopeBeginNumericUpDown;
        private System.Windows.Forms.NumericUpDown diffAreaLimitNumericUpDown;
        private System.Windows.Forms.Label flutterScopeEndUnitLabel;
        private System.Windows.Forms.Label flutterScopeBeginUnitLabel;
        private System.Windows.Forms.Label flutterScopeEndLabel;
        private System.Windows.Forms.Label flutterScopeBeginLabel;
        private System.Windows.Forms.NumericUpDown flutterScopeEndNumericUpDown;
        private System.Windows.Forms.NumericUpDown flutterScopeBeginNumericUpDown;
        private System.Windows.Forms.NumericUpDown flutterLimitNumericUpDown;
        private System.Windows.Forms.Label laplacianScopeEndUnitLabel;
        private System.Windows.Forms.Label laplacianScopeBeginUnitLabel;
        private System.Windows.Forms.Label laplacianScopeEndLabel;
        private System.Windows.Forms.Label laplacianScopeBeginLabel;
        private System.Windows.Forms.NumericUpDown laplacianScopeEndNumericUpDown;
        private System.Windows.Forms.NumericUpDown laplacianScopeBeginNumericUpDown;
        private System.Windows.Forms.NumericUpDown laplacianLimitNumericUpDown;
        private System.Windows.Forms.TextBox areaScopeEndTextBox;
        private System.Windows.Forms.TextBox areaScopeBeginTextBox;
        private System.Windows.Forms.Label areaLimitLoUnitLabel;
        private System.Windows.Forms.Label areaLimitUnitLabel;
        private System.Windows.Forms.TextBox diffAreaScopeEndTextBox;
        private System.Windows.Forms.TextBox diffAreaScopeBeginTextBox;
        private System.Windows.Forms.Label diffAreaLimitUnitLabel;
        private System.Windows.Forms.TextBox flutterScopeEndTextBox;
        private System.Windows.Forms.TextBox flutterScopeBeginTextBox;
        private System.Windows.Forms.TextBox laplacianScopeEndTextBox;
        private System.Windows.Forms.TextBox laplacianScopeBeginTextBox;
        private System.Windows.Forms.Label areaLimitLabel;
        private System.Windows.Forms.ComboBox areaEnableComboBox;
        private System.Windows.Forms.Label areaEnableLabel;
        private System.Windows.Forms.ComboBox areaAutoSetComboBox;
        private System.Windows.Forms.Label areaAutoSetLabel;
        private System.Windows.Forms.ComboBox areaLimitEnableComboBox;
        private System.Windows.Forms.ComboBox diffAreaAutoSetComboBox;
        private System.Windows.Forms.Label diffAreaAutoSetLabel;
        private System.Windows.Forms.ComboBox diffAreaLimitEnableComboBox;
        private System.Windows.Forms.Label diffAreaLimitLabel;
        private System.Windows.Forms.ComboBox diffAreaEnableComboBox;
        private System.Windows.Forms.Label diffAreaEnableLabel;
        private System.Windows.Forms.ComboBox flutterAutoSetComboBox;
        private System.Windows.Forms.Label flutterAutoSetLabel;
        private System.Windows.Forms.ComboBox flutterLimitEnableComboBox;
        private System.Windows.Forms.Label flutterLimitLabel;
        private System.Windows.Forms.ComboBox flutterEnableComboBox;
        private System.Windows.Forms.Label flutterEnableLabel;
        private System.Windows.Forms.ComboBox laplacianAutoSetComboBox;
        private System.Windows.Forms.Label laplacianAutoSetLabel;
        private System.Windows.Forms.ComboBox laplacianLimitEnableComboBox;
        private System.Windows.Forms.Label laplacianLimitLabel;
        private System.Windows.Forms.ComboBox laplacianEnableComboBox;
        private System.Windows.Forms.Label laplacianEnableLabel;
        private System.Windows.Forms.ComboBox lcrcAreaJudgeComboBox;
        private System.Windows.Forms.Label lcrcAreaJudgeLabel;
        private System.Windows.Forms.ComboBox lcrcAreaEnableComboBox;
        private System.Windows.Forms.Label lcrcAreaEnableLabel;
        private System.Windows.Forms.Label dischargeFixedLimitUnitLabel;
        private System.Windows.Forms.NumericUpDown dischargeFixedLimitNumericUpDown;
        private System.Windows.Forms.Label dischargeLimitLabel;
        private System.Windows.Forms.ComboBox dischargeEnableComboBox;
        private System.Windows.Forms.Label dischargeEnableLabel;
        private System.Windows.Forms.GroupBox lcrcAreaPoint2GroupBox;
        private System.Windows.Forms.Label lcrcAreaPoint2RcLabel;
        private System.Windows.Forms.Label lcrcAreaPoint2LcLabel;
        private System.Windows.Forms.GroupBox lcrcAreaPoint1GroupBox;
        private System.Windows.Forms.Label lcrcAreaPoint1RcLabel;
        private System.Windows.Forms.Label lcrcAreaPoint1LcLabel;
        private System.Windows.Forms.GroupBox lcrcAreaPoint3GroupBox;
        private System.Windows.Forms.Label lcrcAreaPoint3RcLabel;
        private System.Windows.Forms.Label lcrcAreaPoint3LcLabel;
        private System.Windows.Forms.GroupBox lcrcAreaPoint4GroupBox;
        private System.Windows.Forms.Label lcrcAreaPoint4RcLabel;
        private System.Windows.Forms.Label lcrcAreaPoint4LcLabel;
        private System.Windows.Forms.ComboBox dischargeJudgeComboBox;
        private System.Windows.Forms.Label dischargeJudgeLabel;
        private System.Windows.Forms.Label dischargeAutoLimitUnitLabel;
        private System.Windows.Forms.NumericUpDown dischargeAutoLimitNumericUpDown;
        private Component.NumericTextBox lcrcAreaPoint3RcNumericTextBox;
        private Component.NumericTextBox lcrcAreaPoint3LcNumericTextBox;
        private Component.NumericTextBox lcrcAreaPoint4RcNumericTextBox;
        private Component.NumericTextBox lcrcAreaPoint4LcNumericTextBox;
        private Component.NumericTextBox lcrcAreaPoint2RcNumericTextBox;
        private Component.NumericTextBox lcrcAreaPoint2LcNumericTextBox;
        private Component.NumericTextBox lcrcAreaPoint1RcNumericTextBox;
        private Component.NumericTextBox lcrcAreaPoint1LcNumericTextBox;
        private System.Windows.Forms.ComboBox dischargeDataLengthComboBox;
        private System.Windows.Forms.Label dischargeDataLengthLabel;
    }
}
