namespace automate
{
    partial class NewTestCase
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewTestCase));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.idText = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.nameText = new System.Windows.Forms.ToolStripTextBox();
            this.saveButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteButton = new System.Windows.Forms.ToolStripButton();
            this.copyButton = new System.Windows.Forms.ToolStripButton();
            this.pasteButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.actionButton = new System.Windows.Forms.ToolStripButton();
            this.verifyButton = new System.Windows.Forms.ToolStripButton();
            this.disableButton = new System.Windows.Forms.ToolStripButton();
            this.highlightButton = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.interfaceTree = new System.Windows.Forms.TreeView();
            this.stepTab = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.stepTree = new System.Windows.Forms.TreeView();
            this.dataPage = new System.Windows.Forms.TabPage();
            this.elementListView = new System.Windows.Forms.ListView();
            this.elementColumn = new System.Windows.Forms.ColumnHeader();
            this.conditionColumn = new System.Windows.Forms.ColumnHeader();
            this.deleteDataButton = new System.Windows.Forms.Button();
            this.saveDataButton = new System.Windows.Forms.Button();
            this.quickEditText = new System.Windows.Forms.TextBox();
            this.editButton = new System.Windows.Forms.Button();
            this.associateButton = new System.Windows.Forms.Button();
            this.newCondition = new System.Windows.Forms.Button();
            this.conditionBox = new System.Windows.Forms.ComboBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.stepTab.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.dataPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.idText,
            this.toolStripSeparator2,
            this.toolStripLabel1,
            this.nameText,
            this.saveButton,
            this.toolStripSeparator1,
            this.deleteButton,
            this.copyButton,
            this.pasteButton,
            this.toolStripSeparator3,
            this.actionButton,
            this.verifyButton,
            this.disableButton,
            this.highlightButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(979, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(21, 22);
            this.toolStripLabel2.Text = "ID:";
            // 
            // idText
            // 
            this.idText.Name = "idText";
            this.idText.Size = new System.Drawing.Size(100, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(42, 22);
            this.toolStripLabel1.Text = "Name:";
            // 
            // nameText
            // 
            this.nameText.Name = "nameText";
            this.nameText.Size = new System.Drawing.Size(100, 25);
            // 
            // saveButton
            // 
            this.saveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveButton.Image = ((System.Drawing.Image)(resources.GetObject("saveButton.Image")));
            this.saveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(23, 22);
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // deleteButton
            // 
            this.deleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteButton.Image")));
            this.deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(23, 22);
            this.deleteButton.Text = "Delete Step";
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // copyButton
            // 
            this.copyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.copyButton.Image = ((System.Drawing.Image)(resources.GetObject("copyButton.Image")));
            this.copyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyButton.Name = "copyButton";
            this.copyButton.Size = new System.Drawing.Size(23, 22);
            this.copyButton.Text = "Copy Step(s)";
            this.copyButton.Click += new System.EventHandler(this.copyButton_Click);
            // 
            // pasteButton
            // 
            this.pasteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pasteButton.Image = ((System.Drawing.Image)(resources.GetObject("pasteButton.Image")));
            this.pasteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pasteButton.Name = "pasteButton";
            this.pasteButton.Size = new System.Drawing.Size(23, 22);
            this.pasteButton.Text = "Paste Step(s)";
            this.pasteButton.Click += new System.EventHandler(this.pasteButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // actionButton
            // 
            this.actionButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.actionButton.Image = ((System.Drawing.Image)(resources.GetObject("actionButton.Image")));
            this.actionButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.actionButton.Name = "actionButton";
            this.actionButton.Size = new System.Drawing.Size(23, 22);
            this.actionButton.Text = "Toggle Action Function";
            this.actionButton.Click += new System.EventHandler(this.actionButton_Click);
            // 
            // verifyButton
            // 
            this.verifyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.verifyButton.Image = ((System.Drawing.Image)(resources.GetObject("verifyButton.Image")));
            this.verifyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.verifyButton.Name = "verifyButton";
            this.verifyButton.Size = new System.Drawing.Size(23, 22);
            this.verifyButton.Text = "Toggle Verify Function";
            this.verifyButton.Click += new System.EventHandler(this.verifyButton_Click);
            // 
            // disableButton
            // 
            this.disableButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.disableButton.Image = ((System.Drawing.Image)(resources.GetObject("disableButton.Image")));
            this.disableButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.disableButton.Name = "disableButton";
            this.disableButton.Size = new System.Drawing.Size(23, 22);
            this.disableButton.Text = "Disable Step";
            this.disableButton.Click += new System.EventHandler(this.disableButton_Click);
            // 
            // highlightButton
            // 
            this.highlightButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.highlightButton.Image = ((System.Drawing.Image)(resources.GetObject("highlightButton.Image")));
            this.highlightButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.highlightButton.Name = "highlightButton";
            this.highlightButton.Size = new System.Drawing.Size(23, 22);
            this.highlightButton.Text = "Toggle Highlight";
            this.highlightButton.Click += new System.EventHandler(this.highlightButton_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.interfaceTree);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.stepTab);
            this.splitContainer1.Size = new System.Drawing.Size(979, 622);
            this.splitContainer1.SplitterDistance = 478;
            this.splitContainer1.TabIndex = 1;
            // 
            // interfaceTree
            // 
            this.interfaceTree.AllowDrop = true;
            this.interfaceTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.interfaceTree.Location = new System.Drawing.Point(0, 0);
            this.interfaceTree.Name = "interfaceTree";
            this.interfaceTree.Size = new System.Drawing.Size(478, 622);
            this.interfaceTree.TabIndex = 1;
            this.interfaceTree.TabStop = false;
            this.interfaceTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.interfaceTree_AfterSelect);
            // 
            // stepTab
            // 
            this.stepTab.Controls.Add(this.tabPage1);
            this.stepTab.Controls.Add(this.dataPage);
            this.stepTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepTab.Location = new System.Drawing.Point(0, 0);
            this.stepTab.Name = "stepTab";
            this.stepTab.SelectedIndex = 0;
            this.stepTab.Size = new System.Drawing.Size(497, 622);
            this.stepTab.TabIndex = 0;
            this.stepTab.Selected += new System.Windows.Forms.TabControlEventHandler(this.stepTab_Selected);
            this.stepTab.TabIndexChanged += new System.EventHandler(this.stepTab_TabIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.stepTree);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(489, 596);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Steps";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // stepTree
            // 
            this.stepTree.AllowDrop = true;
            this.stepTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepTree.Location = new System.Drawing.Point(3, 3);
            this.stepTree.Name = "stepTree";
            this.stepTree.Size = new System.Drawing.Size(483, 590);
            this.stepTree.TabIndex = 0;
            this.stepTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.stepTree_AfterSelect);
            // 
            // dataPage
            // 
            this.dataPage.Controls.Add(this.elementListView);
            this.dataPage.Controls.Add(this.deleteDataButton);
            this.dataPage.Controls.Add(this.saveDataButton);
            this.dataPage.Controls.Add(this.quickEditText);
            this.dataPage.Controls.Add(this.editButton);
            this.dataPage.Controls.Add(this.associateButton);
            this.dataPage.Controls.Add(this.newCondition);
            this.dataPage.Controls.Add(this.conditionBox);
            this.dataPage.Location = new System.Drawing.Point(4, 22);
            this.dataPage.Name = "dataPage";
            this.dataPage.Padding = new System.Windows.Forms.Padding(3);
            this.dataPage.Size = new System.Drawing.Size(489, 596);
            this.dataPage.TabIndex = 1;
            this.dataPage.Text = "Data";
            this.dataPage.UseVisualStyleBackColor = true;
            this.dataPage.Click += new System.EventHandler(this.dataPage_Click);
            // 
            // elementListView
            // 
            this.elementListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.elementColumn,
            this.conditionColumn});
            this.elementListView.GridLines = true;
            this.elementListView.HideSelection = false;
            this.elementListView.Location = new System.Drawing.Point(6, 6);
            this.elementListView.Name = "elementListView";
            this.elementListView.Size = new System.Drawing.Size(475, 177);
            this.elementListView.TabIndex = 8;
            this.elementListView.UseCompatibleStateImageBehavior = false;
            this.elementListView.View = System.Windows.Forms.View.Details;
            this.elementListView.SelectedIndexChanged += new System.EventHandler(this.elementListView_SelectedIndexChanged_1);
            // 
            // elementColumn
            // 
            this.elementColumn.Text = "Elements";
            this.elementColumn.Width = 292;
            // 
            // conditionColumn
            // 
            this.conditionColumn.Text = "Condition";
            this.conditionColumn.Width = 163;
            // 
            // deleteDataButton
            // 
            this.deleteDataButton.Location = new System.Drawing.Point(108, 434);
            this.deleteDataButton.Name = "deleteDataButton";
            this.deleteDataButton.Size = new System.Drawing.Size(75, 23);
            this.deleteDataButton.TabIndex = 7;
            this.deleteDataButton.Text = "Delete";
            this.deleteDataButton.UseVisualStyleBackColor = true;
            this.deleteDataButton.Click += new System.EventHandler(this.deleteDataButton_Click);
            // 
            // saveDataButton
            // 
            this.saveDataButton.Location = new System.Drawing.Point(15, 337);
            this.saveDataButton.Name = "saveDataButton";
            this.saveDataButton.Size = new System.Drawing.Size(75, 23);
            this.saveDataButton.TabIndex = 6;
            this.saveDataButton.Text = "Save";
            this.saveDataButton.UseVisualStyleBackColor = true;
            // 
            // quickEditText
            // 
            this.quickEditText.Location = new System.Drawing.Point(15, 207);
            this.quickEditText.Multiline = true;
            this.quickEditText.Name = "quickEditText";
            this.quickEditText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.quickEditText.Size = new System.Drawing.Size(454, 123);
            this.quickEditText.TabIndex = 5;
            this.quickEditText.TextChanged += new System.EventHandler(this.quickEditText_TextChanged);
            // 
            // editButton
            // 
            this.editButton.Location = new System.Drawing.Point(406, 479);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(75, 23);
            this.editButton.TabIndex = 4;
            this.editButton.Text = "Edit";
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // associateButton
            // 
            this.associateButton.Location = new System.Drawing.Point(325, 479);
            this.associateButton.Name = "associateButton";
            this.associateButton.Size = new System.Drawing.Size(75, 23);
            this.associateButton.TabIndex = 3;
            this.associateButton.Text = "Associate";
            this.associateButton.UseVisualStyleBackColor = true;
            this.associateButton.Click += new System.EventHandler(this.associateButton_Click);
            // 
            // newCondition
            // 
            this.newCondition.Location = new System.Drawing.Point(15, 434);
            this.newCondition.Name = "newCondition";
            this.newCondition.Size = new System.Drawing.Size(75, 23);
            this.newCondition.TabIndex = 2;
            this.newCondition.Text = "New Condition";
            this.newCondition.UseVisualStyleBackColor = true;
            this.newCondition.Click += new System.EventHandler(this.newCondition_Click);
            // 
            // conditionBox
            // 
            this.conditionBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.conditionBox.FormattingEnabled = true;
            this.conditionBox.Location = new System.Drawing.Point(15, 479);
            this.conditionBox.Name = "conditionBox";
            this.conditionBox.Size = new System.Drawing.Size(304, 21);
            this.conditionBox.TabIndex = 1;
            this.conditionBox.SelectedIndexChanged += new System.EventHandler(this.conditionBox_SelectedIndexChanged);
            // 
            // NewTestCase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(979, 647);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "NewTestCase";
            this.Text = "Add/Modify Test Case";
            this.Load += new System.EventHandler(this.NewTestCase_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.stepTab.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.dataPage.ResumeLayout(false);
            this.dataPage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton saveButton;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TabControl stepTab;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TreeView interfaceTree;
        private System.Windows.Forms.TabPage dataPage;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox nameText;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.TreeView stepTree;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripTextBox idText;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Button newCondition;
        private System.Windows.Forms.ComboBox conditionBox;
        private System.Windows.Forms.ToolStripButton deleteButton;
        private System.Windows.Forms.ToolStripButton copyButton;
        private System.Windows.Forms.ToolStripButton pasteButton;
        private System.Windows.Forms.TextBox quickEditText;
        private System.Windows.Forms.Button editButton;
        private System.Windows.Forms.Button associateButton;
        private System.Windows.Forms.Button saveDataButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton actionButton;
        private System.Windows.Forms.ToolStripButton verifyButton;
        private System.Windows.Forms.Button deleteDataButton;
        private System.Windows.Forms.ToolStripButton disableButton;
        private System.Windows.Forms.ToolStripButton highlightButton;
        private System.Windows.Forms.ListView elementListView;
        private System.Windows.Forms.ColumnHeader elementColumn;
        private System.Windows.Forms.ColumnHeader conditionColumn;
    }
}
