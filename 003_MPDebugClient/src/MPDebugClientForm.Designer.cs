namespace MPDebugClient
{
    partial class MPDebugClientForm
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

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.historyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ncOutputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.errorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ncColumnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.findButton = new System.Windows.Forms.ToolStripButton();
            this.findAgainButton = new System.Windows.Forms.ToolStripButton();
            this.ncColumnsForm = new System.Windows.Forms.Form();
            this.checkedListBoxNCColumns = new System.Windows.Forms.CheckedListBox();
            this.buttonNCColumnsOK = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.ncColumnsForm.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(984, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.listsToolStripMenuItem,
            this.historyToolStripMenuItem,
            this.ncOutputToolStripMenuItem,
            this.errorsToolStripMenuItem,
            this.toolStripSeparator1,
            this.ncColumnsToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            // 
            // listsToolStripMenuItem
            // 
            this.listsToolStripMenuItem.Name = "listsToolStripMenuItem";
            this.listsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.listsToolStripMenuItem.Click += new System.EventHandler(this.listsToolStripMenuItem_Click);
            // 
            // historyToolStripMenuItem
            // 
            this.historyToolStripMenuItem.Name = "historyToolStripMenuItem";
            this.historyToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.historyToolStripMenuItem.Click += new System.EventHandler(this.historyToolStripMenuItem_Click);
            // 
            // ncOutputToolStripMenuItem
            // 
            this.ncOutputToolStripMenuItem.Name = "ncOutputToolStripMenuItem";
            this.ncOutputToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.ncOutputToolStripMenuItem.Click += new System.EventHandler(this.ncOutputToolStripMenuItem_Click);
            // 
            // errorsToolStripMenuItem
            // 
            this.errorsToolStripMenuItem.Name = "errorsToolStripMenuItem";
            this.errorsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.errorsToolStripMenuItem.Click += new System.EventHandler(this.errorsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // ncColumnsToolStripMenuItem
            // 
            this.ncColumnsToolStripMenuItem.Name = "ncColumnsToolStripMenuItem";
            this.ncColumnsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.ncColumnsToolStripMenuItem.Click += new System.EventHandler(this.ncColumnsToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.findButton,
            this.findAgainButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(984, 25);
            this.toolStrip1.TabIndex = 1;
            // 
            // findButton
            // 
            this.findButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.findButton.Enabled = false;
            this.findButton.Name = "findButton";
            this.findButton.Click += new System.EventHandler(this.findButton_Click);
            // 
            // findAgainButton
            // 
            this.findAgainButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.findAgainButton.Enabled = false;
            this.findAgainButton.Name = "findAgainButton";
            this.findAgainButton.Click += new System.EventHandler(this.findAgainButton_Click);
            // 
            // checkedListBoxNCColumns
            // 
            this.checkedListBoxNCColumns.CheckOnClick = true;
            this.checkedListBoxNCColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBoxNCColumns.Name = "checkedListBoxNCColumns";
            this.checkedListBoxNCColumns.TabIndex = 0;
            // 
            // buttonNCColumnsOK
            // 
            this.buttonNCColumnsOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonNCColumnsOK.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonNCColumnsOK.Name = "buttonNCColumnsOK";
            this.buttonNCColumnsOK.Size = new System.Drawing.Size(200, 23);
            this.buttonNCColumnsOK.TabIndex = 1;
            this.buttonNCColumnsOK.Text = "OK";
            // 
            // ncColumnsForm
            // 
            this.ncColumnsForm.AcceptButton = this.buttonNCColumnsOK;
            this.ncColumnsForm.ClientSize = new System.Drawing.Size(200, 130);
            this.ncColumnsForm.Controls.Add(this.checkedListBoxNCColumns);
            this.ncColumnsForm.Controls.Add(this.buttonNCColumnsOK);
            this.ncColumnsForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ncColumnsForm.MaximizeBox = false;
            this.ncColumnsForm.MinimizeBox = false;
            this.ncColumnsForm.Name = "ncColumnsForm";
            this.ncColumnsForm.ShowInTaskbar = false;
            this.ncColumnsForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            // 
            // MPDebugClientForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 960);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MPDebugClientForm";
            this.Shown += new System.EventHandler(this.MPDebugClientForm_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MPDebugClientForm_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ncColumnsForm.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem historyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ncOutputToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem errorsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem ncColumnsToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        public System.Windows.Forms.ToolStripButton findButton;
        public System.Windows.Forms.ToolStripButton findAgainButton;
        private System.Windows.Forms.Form ncColumnsForm;
        private System.Windows.Forms.CheckedListBox checkedListBoxNCColumns;
        private System.Windows.Forms.Button buttonNCColumnsOK;
    }
}
