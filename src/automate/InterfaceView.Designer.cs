namespace automate
{
    partial class InterfaceView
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
            this.interfaceTree = new System.Windows.Forms.TreeView();
            this.editPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.nameText = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.typeBox = new System.Windows.Forms.ComboBox();
            this.addButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.deleteButton = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.enterText = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.verifyText = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.functionBox = new System.Windows.Forms.ComboBox();
            this.functTypeBox = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.paramText = new System.Windows.Forms.TextBox();
            this.useFunctionButton = new System.Windows.Forms.Button();
            this.editPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // interfaceTree
            // 
            this.interfaceTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.interfaceTree.HideSelection = false;
            this.interfaceTree.Name = "interfaceTree";
            this.interfaceTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.interfaceTree_AfterSelect);
            // 
            // editPanel
            // 
            this.editPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.editPanel.Name = "editPanel";
            this.editPanel.Size = new System.Drawing.Size(380, 330);
            this.editPanel.Controls.Add(this.label1);
            this.editPanel.Controls.Add(this.nameText);
            this.editPanel.Controls.Add(this.label2);
            this.editPanel.Controls.Add(this.typeBox);
            this.editPanel.Controls.Add(this.addButton);
            this.editPanel.Controls.Add(this.saveButton);
            this.editPanel.Controls.Add(this.deleteButton);
            this.editPanel.Controls.Add(this.label3);
            this.editPanel.Controls.Add(this.enterText);
            this.editPanel.Controls.Add(this.label4);
            this.editPanel.Controls.Add(this.verifyText);
            this.editPanel.Controls.Add(this.label5);
            this.editPanel.Controls.Add(this.functionBox);
            this.editPanel.Controls.Add(this.functTypeBox);
            this.editPanel.Controls.Add(this.label6);
            this.editPanel.Controls.Add(this.paramText);
            this.editPanel.Controls.Add(this.useFunctionButton);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 13);
            this.label1.Name = "label1";
            this.label1.Text = "Name:";
            // 
            // nameText
            // 
            this.nameText.Location = new System.Drawing.Point(70, 10);
            this.nameText.Name = "nameText";
            this.nameText.Size = new System.Drawing.Size(250, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 43);
            this.label2.Name = "label2";
            this.label2.Text = "Type:";
            // 
            // typeBox
            // 
            this.typeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typeBox.Items.AddRange(new object[] {
            "Container",
            "Element"});
            this.typeBox.SelectedIndex = 0;
            this.typeBox.Location = new System.Drawing.Point(70, 40);
            this.typeBox.Name = "typeBox";
            this.typeBox.Size = new System.Drawing.Size(120, 21);
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(10, 70);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(95, 23);
            this.addButton.Text = "Add";
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(115, 70);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(95, 23);
            this.saveButton.Text = "Save Changes";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Location = new System.Drawing.Point(220, 70);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(95, 23);
            this.deleteButton.Text = "Delete";
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 105);
            this.label3.Name = "label3";
            this.label3.Text = "Enter:";
            // 
            // enterText
            // 
            this.enterText.Multiline = true;
            this.enterText.Location = new System.Drawing.Point(70, 105);
            this.enterText.Name = "enterText";
            this.enterText.Size = new System.Drawing.Size(300, 70);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 185);
            this.label4.Name = "label4";
            this.label4.Text = "Verify:";
            // 
            // verifyText
            // 
            this.verifyText.Multiline = true;
            this.verifyText.Location = new System.Drawing.Point(70, 185);
            this.verifyText.Name = "verifyText";
            this.verifyText.Size = new System.Drawing.Size(300, 70);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 268);
            this.label5.Name = "label5";
            this.label5.Text = "Function:";
            // 
            // functionBox
            // 
            this.functionBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.functionBox.Location = new System.Drawing.Point(70, 265);
            this.functionBox.Name = "functionBox";
            this.functionBox.Size = new System.Drawing.Size(145, 21);
            this.functionBox.DropDown += new System.EventHandler(this.functionBox_DropDown);
            this.functionBox.SelectedIndexChanged += new System.EventHandler(this.functionBox_SelectedIndexChanged);
            // 
            // functTypeBox
            // 
            this.functTypeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.functTypeBox.Location = new System.Drawing.Point(225, 265);
            this.functTypeBox.Name = "functTypeBox";
            this.functTypeBox.Size = new System.Drawing.Size(145, 21);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 298);
            this.label6.Name = "label6";
            this.label6.Text = "Param:";
            // 
            // paramText
            // 
            this.paramText.Location = new System.Drawing.Point(70, 295);
            this.paramText.Name = "paramText";
            this.paramText.Size = new System.Drawing.Size(195, 20);
            // 
            // useFunctionButton
            // 
            this.useFunctionButton.Location = new System.Drawing.Point(275, 293);
            this.useFunctionButton.Name = "useFunctionButton";
            this.useFunctionButton.Size = new System.Drawing.Size(95, 23);
            this.useFunctionButton.Text = "Use Function";
            this.useFunctionButton.Click += new System.EventHandler(this.useFunctionButton_Click);
            // 
            // InterfaceView
            // 
            this.ClientSize = new System.Drawing.Size(680, 330);
            this.Controls.Add(this.interfaceTree);
            this.Controls.Add(this.editPanel);
            this.Name = "InterfaceView";
            this.Text = "Interface Map";
            this.editPanel.ResumeLayout(false);
            this.editPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TreeView interfaceTree;
        private System.Windows.Forms.Panel editPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox nameText;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox typeBox;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox enterText;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox verifyText;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox functionBox;
        private System.Windows.Forms.ComboBox functTypeBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox paramText;
        private System.Windows.Forms.Button useFunctionButton;
    }
}
