namespace automate
{
    partial class DataDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataDlg));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.conditionText = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveButton = new System.Windows.Forms.ToolStripButton();
            this.functButton = new System.Windows.Forms.ToolStripButton();
            this.elementTable = new System.Windows.Forms.TableLayoutPanel();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.conditionText,
            this.toolStripSeparator1,
            this.saveButton,
            this.functButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(498, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(95, 22);
            this.toolStripLabel1.Text = "Condition Name";
            // 
            // conditionText
            // 
            this.conditionText.Name = "conditionText";
            this.conditionText.Size = new System.Drawing.Size(100, 25);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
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
            // functButton
            // 
            this.functButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.functButton.Image = ((System.Drawing.Image)(resources.GetObject("functButton.Image")));
            this.functButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.functButton.Name = "functButton";
            this.functButton.Size = new System.Drawing.Size(23, 22);
            this.functButton.Text = "Insert Function at Cursor\'s Position";
            this.functButton.Click += new System.EventHandler(this.functButton_Click);
            // 
            // elementTable
            // 
            this.elementTable.AutoScroll = true;
            this.elementTable.AutoSize = true;
            this.elementTable.ColumnCount = 2;
            this.elementTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.elementTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.elementTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementTable.Location = new System.Drawing.Point(0, 25);
            this.elementTable.Name = "elementTable";
            this.elementTable.RowCount = 1;
            this.elementTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.elementTable.Size = new System.Drawing.Size(498, 383);
            this.elementTable.TabIndex = 0;
            // 
            // DataDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 408);
            this.Controls.Add(this.elementTable);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DataDlg";
            this.Text = "Add Data";
            this.Load += new System.EventHandler(this.DataDlg_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox conditionText;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton saveButton;
        private System.Windows.Forms.TableLayoutPanel elementTable;
        private System.Windows.Forms.ToolStripButton functButton;
    }
}
