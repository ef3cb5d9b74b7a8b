namespace LormeNix
{
    partial class CaptureForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CaptureForm));
            this.monochromeRadioButton = new System.Windows.Forms.RadioButton();
            this.receiveProgressBar = new System.Windows.Forms.ProgressBar();
            this.colorRadioButton = new System.Windows.Forms.RadioButton();
            this.saveButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.dateTimeButton = new System.Windows.Forms.Button();
            this.filenameLabel = new System.Windows.Forms.Label();
            this.imageGroupBox = new System.Windows.Forms.GroupBox();
            this.extensionLabel = new System.Windows.Forms.Label();
            this.filenameTextBox = new System.Windows.Forms.TextBox();
            this.imageGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // monochromeRadioButton
            // 
            resources.ApplyResources(this.monochromeRadioButton, "monochromeRadioButton");
            this.monochromeRadioButton.Name = "monochromeRadioButton";
            this.monochromeRadioButton.TabStop = true;
            this.monochromeRadioButton.UseVisualStyleBackColor = true;
            // 
            // receiveProgressBar
            // 
            resources.ApplyResources(this.receiveProgressBar, "receiveProgressBar");
            this.receiveProgressBar.Name = "receiveProgressBar";
            // 
            // colorRadioButton
            // 
            resources.ApplyResources(this.colorRadioButton, "colorRadioButton");
            this.colorRadioButton.Checked = true;
            this.colorRadioButton.Name = "colorRadioButton";
            this.colorRadioButton.TabStop = true;
            this.colorRadioButton.UseVisualStyleBackColor = true;
            // 
            // saveButton
            // 
            resources.ApplyResources(this.saveButton, "saveButton");
            this.saveButton.Name = "saveButton";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.Name = "closeButton";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // dateTimeButton
            // 
            resources.ApplyResources(this.dateTimeButton, "dateTimeButton");
            this.dateTimeButton.Name = "dateTimeButton";
            this.dateTimeButton.UseVisualStyleBackColor = true;
            this.dateTimeButton.Click += new System.EventHandler(this.DateTimeButton_Click);
            // 
            // filenameLabel
            // 
            resources.ApplyResources(this.filenameLabel, "filenameLabel");
            this.filenameLabel.Name = "filenameLabel";
            // 
            // imageGroupBox
            // 
            this.imageGroupBox.Controls.Add(this.monochromeRadioButton);
            this.imageGroupBox.Controls.Add(this.colorRadioButton);
            this.imageGroupBox.Controls.Add(this.dateTimeButton);
            this.imageGroupBox.Controls.Add(this.filenameLabel);
            this.imageGroupBox.Controls.Add(this.extensionLabel);
            this.imageGroupBox.Controls.Add(this.filenameTextBox);
            resources.ApplyResources(this.imageGroupBox, "imageGroupBox");
            this.imageGroupBox.Name = "imageGroupBox";
            this.imageGroupBox.TabStop = false;
            // 
            // extensionLabel
            // 
            resources.ApplyResources(this.extensionLabel, "extensionLabel");
            this.extensionLabel.Name = "extensionLabel";
            // 
            // filenameTextBox
            // 
            resources.ApplyResources(this.filenameTextBox, "filenameTextBox");
            this.filenameTextBox.Name = "filenameTextBox";
            // 
            // CaptureForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.receiveProgressBar);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.imageGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CaptureForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CaptureForm_FormClosing);
            this.Load += new System.EventHandler(this.CaptureForm_Load);
            this.imageGroupBox.ResumeLayout(false);
            this.imageGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        internal System.Windows.Forms.RadioButton monochromeRadioButton;
        internal System.Windows.Forms.ProgressBar receiveProgressBar;
        internal System.Windows.Forms.RadioButton colorRadioButton;
        internal System.Windows.Forms.Button saveButton;
        internal System.Windows.Forms.Button closeButton;
        internal System.Windows.Forms.Button dateTimeButton;
        internal System.Windows.Forms.Label filenameLabel;
        internal System.Windows.Forms.GroupBox imageGroupBox;
        internal System.Windows.Forms.Label extensionLabel;
        internal System.Windows.Forms.TextBox filenameTextBox;
    }
}
