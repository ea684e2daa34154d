namespace automate
{
    partial class RunAreaDlg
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
            this.stationList = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nameText = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dirText = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.osText = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.methodBox = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.hostText = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.portText = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.userText = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.passText = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.ftpDirText = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.addButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.deleteButton = new System.Windows.Forms.Button();
            this.folderDlg = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // stationList
            // 
            this.stationList.Location = new System.Drawing.Point(12, 12);
            this.stationList.Name = "stationList";
            this.stationList.Size = new System.Drawing.Size(160, 290);
            this.stationList.SelectedIndexChanged += new System.EventHandler(this.stationList_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(184, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Name:";
            // 
            // nameText
            // 
            this.nameText.Location = new System.Drawing.Point(280, 12);
            this.nameText.Name = "nameText";
            this.nameText.Size = new System.Drawing.Size(250, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(184, 45);
            this.label2.Name = "label2";
            this.label2.Text = "Folder:";
            // 
            // dirText
            // 
            this.dirText.Location = new System.Drawing.Point(280, 42);
            this.dirText.Name = "dirText";
            this.dirText.Size = new System.Drawing.Size(170, 20);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(184, 75);
            this.label3.Name = "label3";
            this.label3.Text = "OS:";
            // 
            // osText
            // 
            this.osText.Location = new System.Drawing.Point(280, 72);
            this.osText.Name = "osText";
            this.osText.Size = new System.Drawing.Size(250, 20);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(184, 105);
            this.label4.Name = "label4";
            this.label4.Text = "Method:";
            // 
            // methodBox
            // 
            this.methodBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.methodBox.Items.AddRange(new object[] {
            "Local",
            "SFTP"});
            this.methodBox.SelectedIndex = 0;
            this.methodBox.Location = new System.Drawing.Point(280, 102);
            this.methodBox.Name = "methodBox";
            this.methodBox.Size = new System.Drawing.Size(250, 20);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(184, 135);
            this.label5.Name = "label5";
            this.label5.Text = "SFTP Host:";
            // 
            // hostText
            // 
            this.hostText.Location = new System.Drawing.Point(280, 132);
            this.hostText.Name = "hostText";
            this.hostText.Size = new System.Drawing.Size(250, 20);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(184, 165);
            this.label6.Name = "label6";
            this.label6.Text = "SFTP Port:";
            // 
            // portText
            // 
            this.portText.Location = new System.Drawing.Point(280, 162);
            this.portText.Name = "portText";
            this.portText.Size = new System.Drawing.Size(250, 20);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(184, 195);
            this.label7.Name = "label7";
            this.label7.Text = "SFTP User:";
            // 
            // userText
            // 
            this.userText.Location = new System.Drawing.Point(280, 192);
            this.userText.Name = "userText";
            this.userText.Size = new System.Drawing.Size(250, 20);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(184, 225);
            this.label8.Name = "label8";
            this.label8.Text = "SFTP Password:";
            // 
            // passText
            // 
            this.passText.UseSystemPasswordChar = true;
            this.passText.Location = new System.Drawing.Point(280, 222);
            this.passText.Name = "passText";
            this.passText.Size = new System.Drawing.Size(250, 20);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(184, 255);
            this.label9.Name = "label9";
            this.label9.Text = "SFTP Folder:";
            // 
            // ftpDirText
            // 
            this.ftpDirText.Location = new System.Drawing.Point(280, 252);
            this.ftpDirText.Name = "ftpDirText";
            this.ftpDirText.Size = new System.Drawing.Size(250, 20);
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(455, 42);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(80, 23);
            this.browseButton.Text = "Browse";
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(280, 282);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(80, 23);
            this.addButton.Text = "Add";
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(365, 282);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(80, 23);
            this.saveButton.Text = "Save Changes";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Location = new System.Drawing.Point(450, 282);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(80, 23);
            this.deleteButton.Text = "Delete";
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // RunAreaDlg
            // 
            this.ClientSize = new System.Drawing.Size(544, 316);
            this.Controls.Add(this.stationList);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nameText);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dirText);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.osText);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.methodBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.hostText);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.portText);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.userText);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.passText);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.ftpDirText);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.deleteButton);
            this.Name = "RunAreaDlg";
            this.Text = "Manage Run Stations";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListBox stationList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox nameText;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox dirText;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox osText;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox methodBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox hostText;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox portText;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox userText;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox passText;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox ftpDirText;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.FolderBrowserDialog folderDlg;
    }
}
