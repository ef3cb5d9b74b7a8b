namespace LormeNix
{
    partial class TableForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableForm));
            this.tableListView = new System.Windows.Forms.ListView();
            this.dummyColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.numberColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.closeButton = new System.Windows.Forms.Button();
            this.selectButton = new System.Windows.Forms.Button();
            this.selectTableNumberLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tableListView
            // 
            resources.ApplyResources(this.tableListView, "tableListView");
            this.tableListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.dummyColumnHeader,
            this.numberColumnHeader,
            this.nameColumnHeader});
            this.tableListView.FullRowSelect = true;
            this.tableListView.GridLines = true;
            this.tableListView.HideSelection = false;
            this.tableListView.MultiSelect = false;
            this.tableListView.Name = "tableListView";
            this.tableListView.UseCompatibleStateImageBehavior = false;
            this.tableListView.View = System.Windows.Forms.View.Details;
            this.tableListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TableListView_MouseDoubleClick);
            // 
            // dummyColumnHeader
            // 
            resources.ApplyResources(this.dummyColumnHeader, "dummyColumnHeader");
            // 
            // numberColumnHeader
            // 
            resources.ApplyResources(this.numberColumnHeader, "numberColumnHeader");
            // 
            // nameColumnHeader
            // 
            resources.ApplyResources(this.nameColumnHeader, "nameColumnHeader");
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.Name = "closeButton";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // selectButton
            // 
            resources.ApplyResources(this.selectButton, "selectButton");
            this.selectButton.Name = "selectButton";
            this.selectButton.UseVisualStyleBackColor = true;
            this.selectButton.Click += new System.EventHandler(this.SelectButton_Click);
            // 
            // selectTableNumberLabel
            // 
            resources.ApplyResources(this.selectTableNumberLabel, "selectTableNumberLabel");
            this.selectTableNumberLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.selectTableNumberLabel.Name = "selectTableNumberLabel";
            // 
            // TableForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.selectTableNumberLabel);
            this.Controls.Add(this.selectButton);
            this.Controls.Add(this.tableListView);
            this.Controls.Add(this.closeButton);
            this.MinimizeBox = false;
            this.Name = "TableForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TableForm_FormClosing);
            this.Load += new System.EventHandler(this.TableForm_Load);
            this.Shown += new System.EventHandler(this.TableForm_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.ListView tableListView;
        internal System.Windows.Forms.Button closeButton;
        internal System.Windows.Forms.Button selectButton;
        private System.Windows.Forms.ColumnHeader dummyColumnHeader;
        private System.Windows.Forms.Label selectTableNumberLabel;
        private System.Windows.Forms.ColumnHeader numberColumnHeader;
        private System.Windows.Forms.ColumnHeader nameColumnHeader;
    }
}
