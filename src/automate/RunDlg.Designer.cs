namespace automate
{
    partial class RunDlg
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
            this.label1 = new System.Windows.Forms.Label();
            this.stationList = new System.Windows.Forms.ListBox();
            this.runButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Text = "Run Station:";
            // 
            // stationList
            // 
            this.stationList.Location = new System.Drawing.Point(12, 28);
            this.stationList.Name = "stationList";
            this.stationList.Size = new System.Drawing.Size(260, 121);
            // 
            // runButton
            // 
            this.runButton.Location = new System.Drawing.Point(116, 158);
            this.runButton.Name = "runButton";
            this.runButton.Size = new System.Drawing.Size(75, 23);
            this.runButton.Text = "Run";
            this.runButton.Click += new System.EventHandler(this.runButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(197, 158);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // RunDlg
            // 
            this.AcceptButton = this.runButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(284, 191);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.stationList);
            this.Controls.Add(this.runButton);
            this.Controls.Add(this.cancelButton);
            this.Name = "RunDlg";
            this.Text = "Run Test Cases";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox stationList;
        private System.Windows.Forms.Button runButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
