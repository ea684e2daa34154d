namespace automate
{
    partial class ResultsDlg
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
            this.resultList = new System.Windows.Forms.ListView();
            this.dateColumn = new System.Windows.Forms.ColumnHeader();
            this.statusColumn = new System.Windows.Forms.ColumnHeader();
            this.reportColumn = new System.Windows.Forms.ColumnHeader();
            this.fileList = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // resultList
            // 
            this.resultList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.dateColumn,
            this.statusColumn,
            this.reportColumn});
            this.resultList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultList.FullRowSelect = true;
            this.resultList.HideSelection = false;
            this.resultList.MultiSelect = false;
            this.resultList.Name = "resultList";
            this.resultList.View = System.Windows.Forms.View.Details;
            this.resultList.SelectedIndexChanged += new System.EventHandler(this.resultList_SelectedIndexChanged);
            // 
            // dateColumn
            // 
            this.dateColumn.Text = "Start Date";
            this.dateColumn.Width = 150;
            // 
            // statusColumn
            // 
            this.statusColumn.Text = "Status";
            this.statusColumn.Width = 100;
            // 
            // reportColumn
            // 
            this.reportColumn.Text = "Report";
            this.reportColumn.Width = 200;
            // 
            // fileList
            // 
            this.fileList.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fileList.Name = "fileList";
            this.fileList.Size = new System.Drawing.Size(484, 134);
            // 
            // ResultsDlg
            // 
            this.ClientSize = new System.Drawing.Size(484, 361);
            this.Controls.Add(this.resultList);
            this.Controls.Add(this.fileList);
            this.Name = "ResultsDlg";
            this.Text = "Detailed Results";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView resultList;
        private System.Windows.Forms.ColumnHeader dateColumn;
        private System.Windows.Forms.ColumnHeader statusColumn;
        private System.Windows.Forms.ColumnHeader reportColumn;
        private System.Windows.Forms.ListBox fileList;
    }
}
