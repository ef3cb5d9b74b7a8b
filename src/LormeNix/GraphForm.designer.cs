namespace LormeNix
{
    partial class GraphForm
    {
        /// <summary>
        /// Necessary designer variables.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up all resources used.
        /// </summary>
        /// <param name="disposing">If managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form designer generated code

        /// <summary>
        /// Necessary method for Designer support. Do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphForm));
            this.referenceWaveformGroupBox = new System.Windows.Forms.GroupBox();
            this.referenceWaveformShowComboBox = new System.Windows.Forms.ComboBox();
            this.referenceWaveformColorLabel = new System.Windows.Forms.Label();
            this.referenceWaveformShowLabel = new System.Windows.Forms.Label();
            this.referenceWaveformColorButton = new System.Windows.Forms.Button();
            this.testWaveformGroupBox = new System.Windows.Forms.GroupBox();
            this.testWaveformShowComboBox = new System.Windows.Forms.ComboBox();
            this.testWaveformColorLabel = new System.Windows.Forms.Label();
            this.testWaveformShowLabel = new System.Windows.Forms.Label();
            this.testWaveformColorButton = new System.Windows.Forms.Button();
            this.lcrcGroupBox = new System.Windows.Forms.GroupBox();
            this.lcrcShowComboBox = new System.Windows.Forms.ComboBox();
            this.lcrcColorLabel = new System.Windows.Forms.Label();
            this.lcrcShowLabel = new System.Windows.Forms.Label();
            this.lcrcColorButton = new System.Windows.Forms.Button();
            this.dischargeWaveformGroupBox = new System.Windows.Forms.GroupBox();
            this.dischargeWaveformShowComboBox = new System.Windows.Forms.ComboBox();
            this.dischargeWaveformColorLabel = new System.Windows.Forms.Label();
            this.dischargeWaveformShowLabel = new System.Windows.Forms.Label();
            this.dischargeWaveformColorButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.referenceWaveformGroupBox.SuspendLayout();
            this.testWaveformGroupBox.SuspendLayout();
            this.lcrcGroupBox.SuspendLayout();
            this.dischargeWaveformGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // referenceWaveformGroupBox
            // 
            resources.ApplyResources(this.referenceWaveformGroupBox, "referenceWaveformGroupBox");
            this.referenceWaveformGroupBox.Controls.Add(this.referenceWaveformShowComboBox);
            this.referenceWaveformGroupBox.Controls.Add(this.referenceWaveformColorLabel);
            this.referenceWaveformGroupBox.Controls.Add(this.referenceWaveformShowLabel);
            this.referenceWaveformGroupBox.Controls.Add(this.referenceWaveformColorButton);
            this.referenceWaveformGroupBox.Name = "referenceWaveformGroupBox";
            this.referenceWaveformGroupBox.TabStop = false;
            // 
            // referenceWaveformShowComboBox
            // 
            resources.ApplyResources(this.referenceWaveformShowComboBox, "referenceWaveformShowComboBox");
            this.referenceWaveformShowComboBox.FormattingEnabled = true;
            this.referenceWaveformShowComboBox.Name = "referenceWaveformShowComboBox";
            // 
            // referenceWaveformColorLabel
            // 
            resources.ApplyResources(this.referenceWaveformColorLabel, "referenceWaveformColorLabel");
            this.referenceWaveformColorLabel.Name = "referenceWaveformColorLabel";
            // 
            // referenceWaveformShowLabel
            // 
            resources.ApplyResources(this.referenceWaveformShowLabel, "referenceWaveformShowLabel");
            this.referenceWaveformShowLabel.Name = "referenceWaveformShowLabel";
            // 
            // referenceWaveformColorButton
            // 
            resources.ApplyResources(this.referenceWaveformColorButton, "referenceWaveformColorButton");
            this.referenceWaveformColorButton.Name = "referenceWaveformColorButton";
            this.referenceWaveformColorButton.UseVisualStyleBackColor = true;
            this.referenceWaveformColorButton.Click += new System.EventHandler(this.ColorButton_Click);
            // 
            // testWaveformGroupBox
            // 
            resources.ApplyResources(this.testWaveformGroupBox, "testWaveformGroupBox");
            this.testWaveformGroupBox.Controls.Add(this.testWaveformShowComboBox);
            this.testWaveformGroupBox.Controls.Add(this.testWaveformColorLabel);
            this.testWaveformGroupBox.Controls.Add(this.testWaveformShowLabel);
            this.testWaveformGroupBox.Controls.Add(this.testWaveformColorButton);
            this.testWaveformGroupBox.Name = "testWaveformGroupBox";
            this.testWaveformGroupBox.TabStop = false;
            // 
            // testWaveformShowComboBox
            // 
            resources.ApplyResources(this.testWaveformShowComboBox, "testWaveformShowComboBox");
            this.testWaveformShowComboBox.FormattingEnabled = true;
            this.testWaveformShowComboBox.Name = "testWaveformShowComboBox";
            // 
            // testWaveformColorLabel
            // 
            resources.ApplyResources(this.testWaveformColorLabel, "testWaveformColorLabel");
            this.testWaveformColorLabel.Name = "testWaveformColorLabel";
            // 
            // testWaveformShowLabel
            // 
            resources.ApplyResources(this.testWaveformShowLabel, "testWaveformShowLabel");
            this.testWaveformShowLabel.Name = "testWaveformShowLabel";
            // 
            // testWaveformColorButton
            // 
            resources.ApplyResources(this.testWaveformColorButton, "testWaveformColorButton");
            this.testWaveformColorButton.Name = "testWaveformColorButton";
            this.testWaveformColorButton.UseVisualStyleBackColor = true;
            this.testWaveformColorButton.Click += new System.EventHandler(this.ColorButton_Click);
            // 
            // lcrcGroupBox
            // 
            resources.ApplyResources(this.lcrcGroupBox, "lcrcGroupBox");
            this.lcrcGroupBox.Controls.Add(this.lcrcShowComboBox);
            this.lcrcGroupBox.Controls.Add(this.lcrcColorLabel);
            this.lcrcGroupBox.Controls.Add(this.lcrcShowLabel);
            this.lcrcGroupBox.Controls.Add(this.lcrcColorButton);
            this.lcrcGroupBox.Name = "lcrcGroupBox";
            this.lcrcGroupBox.TabStop = false;
            // 
            // lcrcShowComboBox
            // 
            resources.ApplyResources(this.lcrcShowComboBox, "lcrcShowComboBox");
            this.lcrcShowComboBox.FormattingEnabled = true;
            this.lcrcShowComboBox.Name = "lcrcShowComboBox";
            // 
            // lcrcColorLabel
            // 
            resources.ApplyResources(this.lcrcColorLabel, "lcrcColorLabel");
            this.lcrcColorLabel.Name = "lcrcColorLabel";
            // 
            // lcrcShowLabel
            // 
            resources.ApplyResources(this.lcrcShowLabel, "lcrcShowLabel");
            this.lcrcShowLabel.Name = "lcrcShowLabel";
            // 
            // lcrcColorButton
            // 
            resources.ApplyResources(this.lcrcColorButton, "lcrcColorButton");
            this.lcrcColorButton.Name = "lcrcColorButton";
            this.lcrcColorButton.UseVisualStyleBackColor = true;
            this.lcrcColorButton.Click += new System.EventHandler(this.ColorButton_Click);
            // 
            // dischargeWaveformGroupBox
            // 
            resources.ApplyResources(this.dischargeWaveformGroupBox, "dischargeWaveformGroupBox");
            this.dischargeWaveformGroupBox.Controls.Add(this.dischargeWaveformShowComboBox);
            this.dischargeWaveformGroupBox.Controls.Add(this.dischargeWaveformColorLabel);
            this.dischargeWaveformGroupBox.Controls.Add(this.dischargeWaveformShowLabel);
            this.dischargeWaveformGroupBox.Controls.Add(this.dischargeWaveformColorButton);
            this.dischargeWaveformGroupBox.Name = "dischargeWaveformGroupBox";
            this.dischargeWaveformGroupBox.TabStop = false;
            // 
            // dischargeWaveformShowComboBox
            // 
            resources.ApplyResources(this.dischargeWaveformShowComboBox, "dischargeWaveformShowComboBox");
            this.dischargeWaveformShowComboBox.FormattingEnabled = true;
            this.dischargeWaveformShowComboBox.Name = "dischargeWaveformShowComboBox";
            // 
            // dischargeWaveformColorLabel
            // 
            resources.ApplyResources(this.dischargeWaveformColorLabel, "dischargeWaveformColorLabel");
            this.dischargeWaveformColorLabel.Name = "dischargeWaveformColorLabel";
            // 
            // dischargeWaveformShowLabel
            // 
            resources.ApplyResources(this.dischargeWaveformShowLabel, "dischargeWaveformShowLabel");
            this.dischargeWaveformShowLabel.Name = "dischargeWaveformShowLabel";
            // 
            // dischargeWaveformColorButton
            // 
            resources.ApplyResources(this.dischargeWaveformColorButton, "dischargeWaveformColorButton");
            this.dischargeWaveformColorButton.Name = "dischargeWaveformColorButton";
            this.dischargeWaveformColorButton.UseVisualStyleBackColor = true;
            this.dischargeWaveformColorButton.Click += new System.EventHandler(this.ColorButton_Click);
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
            // GraphForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.lcrcGroupBox);
            this.Controls.Add(this.dischargeWaveformGroupBox);
            this.Controls.Add(this.testWaveformGroupBox);
            this.Controls.Add(this.referenceWaveformGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GraphForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GraphForm_FormClosing);
            this.Load += new System.EventHandler(this.GraphForm_Load);
            this.referenceWaveformGroupBox.ResumeLayout(false);
            this.referenceWaveformGroupBox.PerformLayout();
            this.testWaveformGroupBox.ResumeLayout(false);
            this.testWaveformGroupBox.PerformLayout();
            this.lcrcGroupBox.ResumeLayout(false);
            this.lcrcGroupBox.PerformLayout();
            this.dischargeWaveformGroupBox.ResumeLayout(false);
            this.dischargeWaveformGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.GroupBox referenceWaveformGroupBox;
        internal System.Windows.Forms.ComboBox referenceWaveformShowComboBox;
        internal System.Windows.Forms.Label referenceWaveformColorLabel;
        internal System.Windows.Forms.Label referenceWaveformShowLabel;
        internal System.Windows.Forms.Button referenceWaveformColorButton;
        internal System.Windows.Forms.GroupBox testWaveformGroupBox;
        internal System.Windows.Forms.ComboBox testWaveformShowComboBox;
        internal System.Windows.Forms.Label testWaveformColorLabel;
        internal System.Windows.Forms.Label testWaveformShowLabel;
        internal System.Windows.Forms.Button testWaveformColorButton;
        internal System.Windows.Forms.GroupBox lcrcGroupBox;
        internal System.Windows.Forms.ComboBox lcrcShowComboBox;
        internal System.Windows.Forms.Label lcrcColorLabel;
        internal System.Windows.Forms.Label lcrcShowLabel;
        internal System.Windows.Forms.Button lcrcColorButton;
        internal System.Windows.Forms.GroupBox dischargeWaveformGroupBox;
        internal System.Windows.Forms.ComboBox dischargeWaveformShowComboBox;
        internal System.Windows.Forms.Label dischargeWaveformColorLabel;
        internal System.Windows.Forms.Label dischargeWaveformShowLabel;
        internal System.Windows.Forms.Button dischargeWaveformColorButton;
        internal System.Windows.Forms.Button okButton;
        internal System.Windows.Forms.Button cancelButton;

    }
}
