namespace automate
{
    partial class DataFunctDlg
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
            this.label1 = new System.Windows.Forms.Label();
            this.nameText = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.paramText = new System.Windows.Forms.TextBox();
            this.addButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.deleteButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // functList
            // 
            this.functList.Location = new System.Drawing.Point(12, 12);
            this.functList.Name = "functList";
            this.functList.Size = new System.Drawing.Size(180, 212);
            this.functList.SelectedIndexChanged += new System.EventHandler(this.functList_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(204, 12);
            this.label1.Name = "label1";
            this.label1.Text = "Function Name:";
            // 
            // nameText
            // 
            this.nameText.Location = new System.Drawing.Point(204, 30);
            this.nameText.Name = "nameText";
            this.nameText.Size = new System.Drawing.Size(250, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(204, 58);
            this.label2.Name = "label2";
            this.label2.Text = "Parameters (one a line):";
            // 
            // paramText
            // 
            this.paramText.Location = new System.Drawing.Point(204, 76);
            this.paramText.Multiline = true;
            this.paramText.Name = "paramText";
            this.paramText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.paramText.Size = new System.Drawing.Size(250, 110);
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(204, 200);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(80, 23);
            this.addButton.Text = "Add";
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(289, 200);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(80, 23);
            this.saveButton.Text = "Save Changes";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Location = new System.Drawing.Point(374, 200);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(80, 23);
            this.deleteButton.Text = "Delete";
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // DataFunctDlg
            // 
            this.ClientSize = new System.Drawing.Size(466, 236);
            this.Controls.Add(this.functList);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nameText);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.paramText);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.deleteButton);
            this.Name = "DataFunctDlg";
            this.Text = "Data Functions";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListBox functList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox nameText;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox paramText;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button deleteButton;
    }
}
