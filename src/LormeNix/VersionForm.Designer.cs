namespace LormeNix
{
    partial class VersionForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VersionForm));
            this.copyrightLabel2 = new System.Windows.Forms.Label();
            this.copyrightLabel1 = new System.Windows.Forms.Label();
            this.versionLabel = new System.Windows.Forms.Label();
            this.appNameLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // copyrightLabel2
            // 
            resources.ApplyResources(this.copyrightLabel2, "copyrightLabel2");
            this.copyrightLabel2.Name = "copyrightLabel2";
            // 
            // copyrightLabel1
            // 
            resources.ApplyResources(this.copyrightLabel1, "copyrightLabel1");
            this.copyrightLabel1.Name = "copyrightLabel1";
            // 
            // versionLabel
            // 
            resources.ApplyResources(this.versionLabel, "versionLabel");
            this.versionLabel.Name = "versionLabel";
            // 
            // appNameLabel
            // 
            resources.ApplyResources(this.appNameLabel, "appNameLabel");
            this.appNameLabel.Name = "appNameLabel";
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // logoPictureBox
            // 
            resources.ApplyResources(this.logoPictureBox, "logoPictureBox");
            this.logoPictureBox.Image = global::LormeNix.Properties.Resources.BRILAVELLogo;
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.TabStop = false;
            // 
            // VersionForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.copyrightLabel2);
            this.Controls.Add(this.copyrightLabel1);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.appNameLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.logoPictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VersionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VersionForm_FormClosing);
            this.Load += new System.EventHandler(this.VersionForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.Label copyrightLabel2;
        internal System.Windows.Forms.Label copyrightLabel1;
        internal System.Windows.Forms.Label versionLabel;
        internal System.Windows.Forms.Label appNameLabel;
        internal System.Windows.Forms.Button okButton;
        internal System.Windows.Forms.PictureBox logoPictureBox;
    }
}
