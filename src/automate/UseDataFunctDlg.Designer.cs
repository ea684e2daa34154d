namespace automate
{
    partial class UseDataFunctDlg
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
            this.functList = new System.Windows.Forms.ListBox();
            this.paramTable = new System.Windows.Forms.TableLayoutPanel();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // functList
            // 
            this.functList.Location = new System.Drawing.Point(12, 12);
            this.functList.Name = "functList";
            this.functList.Size = new System.Drawing.Size(150, 186);
            this.functList.SelectedIndexChanged += new System.EventHandler(this.functList_SelectedIndexChanged);
            // 
            // paramTable
            // 
            this.paramTable.AutoScroll = true;
            this.paramTable.ColumnCount = 2;
            this.paramTable.Location = new System.Drawing.Point(170, 12);
            this.paramTable.Name = "paramTable";
            this.paramTable.Size = new System.Drawing.Size(320, 186);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(415, 206);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "Insert";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // UseDataFunctDlg
            // 
            this.AcceptButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(502, 240);
            this.Controls.Add(this.functList);
            this.Controls.Add(this.paramTable);
            this.Controls.Add(this.okButton);
            this.Name = "UseDataFunctDlg";
            this.Text = "Insert Data Function";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListBox functList;
        private System.Windows.Forms.TableLayoutPanel paramTable;
        private System.Windows.Forms.Button okButton;
    }
}
