namespace LormeNix
{
    partial class CalibrationForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalibrationForm));
            this.calibrationTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.type1RadioButton = new System.Windows.Forms.RadioButton();
            this.type2RadioButton = new System.Windows.Forms.RadioButton();
            this.yesButton = new System.Windows.Forms.Button();
            this.noButton = new System.Windows.Forms.Button();
            this.confirmMessageLabel = new System.Windows.Forms.Label();
            this.calibrationTypeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // calibrationTypeGroupBox
            // 
            resources.ApplyResources(this.calibrationTypeGroupBox, "calibrationTypeGroupBox");
            this.calibrationTypeGroupBox.Controls.Add(this.type1RadioButton);
            this.calibrationTypeGroupBox.Controls.Add(this.type2RadioButton);
            this.calibrationTypeGroupBox.Name = "calibrationTypeGroupBox";
            this.calibrationTypeGroupBox.TabStop = false;
            // 
            // type1RadioButton
            // 
            resources.ApplyResources(this.type1RadioButton, "type1RadioButton");
            this.type1RadioButton.Name = "type1RadioButton";
            this.type1RadioButton.TabStop = true;
            this.type1RadioButton.UseVisualStyleBackColor = true;
            // 
            // type2RadioButton
            // 
            resources.ApplyResources(this.type2RadioButton, "type2RadioButton");
            this.type2RadioButton.Name = "type2RadioButton";
            this.type2RadioButton.TabStop = true;
            this.type2RadioButton.UseVisualStyleBackColor = true;
            // 
            // yesButton
            // 
            resources.ApplyResources(this.yesButton, "yesButton");
            this.yesButton.Name = "yesButton";
            this.yesButton.UseVisualStyleBackColor = true;
            this.yesButton.Click += new System.EventHandler(this.YesButton_Click);
            // 
            // noButton
            // 
            resources.ApplyResources(this.noButton, "noButton");
            this.noButton.Name = "noButton";
            this.noButton.UseVisualStyleBackColor = true;
            this.noButton.Click += new System.EventHandler(this.NoButton_Click);
            // 
            // confirmMessageLabel
            // 
            resources.ApplyResources(this.confirmMessageLabel, "confirmMessageLabel");
            this.confirmMessageLabel.Name = "confirmMessageLabel";
            // 
            // CalibrationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.confirmMessageLabel);
            this.Controls.Add(this.yesButton);
            this.Controls.Add(this.noButton);
            this.Controls.Add(this.calibrationTypeGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CalibrationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CalibrationForm_FormClosing);
            this.Load += new System.EventHandler(this.CalibrationForm_Load);
            this.calibrationTypeGroupBox.ResumeLayout(false);
            this.calibrationTypeGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.GroupBox calibrationTypeGroupBox;
        internal System.Windows.Forms.RadioButton type1RadioButton;
        internal System.Windows.Forms.RadioButton type2RadioButton;
        internal System.Windows.Forms.Button yesButton;
        internal System.Windows.Forms.Button noButton;
        internal System.Windows.Forms.Label confirmMessageLabel;
    }
}
