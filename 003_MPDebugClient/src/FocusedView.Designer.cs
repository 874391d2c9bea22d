namespace MPDebugClient
{
    partial class FocusedView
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
            this.components = new System.ComponentModel.Container();
            this.splitContainerStatus = new System.Windows.Forms.SplitContainer();
            this.tabControlFocusedView = new System.Windows.Forms.TabControl();
            this.tabPageNC = new System.Windows.Forms.TabPage();
            this.listViewNC = new System.Windows.Forms.ListView();
            this.columnHeader0 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuFocusedView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.currentOutput = new System.Windows.Forms.TextBox();
            this.currentStackTrace = new System.Windows.Forms.TextBox();
            this.labelOutput = new System.Windows.Forms.Label();
            this.FocusedTextBox = new System.Windows.Forms.RichTextBox();
            this.splitContainerStatus.Panel1.SuspendLayout();
            this.splitContainerStatus.Panel2.SuspendLayout();
            this.splitContainerStatus.SuspendLayout();
            this.tabControlFocusedView.SuspendLayout();
            this.tabPageNC.SuspendLayout();
            this.contextMenuFocusedView.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerStatus
            // 
            this.splitContainerStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerStatus.Location = new System.Drawing.Point(0, 0);
            this.splitContainerStatus.Name = "splitContainerStatus";
            this.splitContainerStatus.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerStatus.Panel1.Controls.Add(this.tabControlFocusedView);
            this.splitContainerStatus.Panel2.Controls.Add(this.currentOutput);
            this.splitContainerStatus.Panel2.Controls.Add(this.currentStackTrace);
            this.splitContainerStatus.Panel2.Controls.Add(this.labelOutput);
            this.splitContainerStatus.Size = new System.Drawing.Size(442, 286);
            this.splitContainerStatus.SplitterDistance = 217;
            this.splitContainerStatus.TabIndex = 0;
            this.splitContainerStatus.Visible = false;
            // 
            // tabControlFocusedView
            // 
            this.tabControlFocusedView.Controls.Add(this.tabPageNC);
            this.tabControlFocusedView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlFocusedView.Location = new System.Drawing.Point(0, 0);
            this.tabControlFocusedView.Name = "tabControlFocusedView";
            this.tabControlFocusedView.SelectedIndex = 0;
            this.tabControlFocusedView.Size = new System.Drawing.Size(442, 217);
            this.tabControlFocusedView.TabIndex = 0;
            this.tabControlFocusedView.Visible = false;
            // 
            // tabPageNC
            // 
            this.tabPageNC.Controls.Add(this.listViewNC);
            this.tabPageNC.Location = new System.Drawing.Point(4, 21);
            this.tabPageNC.Name = "tabPageNC";
            this.tabPageNC.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNC.Size = new System.Drawing.Size(434, 192);
            this.tabPageNC.TabIndex = 0;
            this.tabPageNC.UseVisualStyleBackColor = true;
            // 
            // listViewNC
            // 
            this.listViewNC.AllowColumnReorder = true;
            this.listViewNC.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader0,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.listViewNC.ContextMenuStrip = this.contextMenuFocusedView;
            this.listViewNC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewNC.FullRowSelect = true;
            this.listViewNC.Location = new System.Drawing.Point(3, 3);
            this.listViewNC.Name = "listViewNC";
            this.listViewNC.Size = new System.Drawing.Size(428, 186);
            this.listViewNC.TabIndex = 0;
            this.listViewNC.UseCompatibleStateImageBehavior = false;
            this.listViewNC.View = System.Windows.Forms.View.Details;
            this.listViewNC.Visible = false;
            this.listViewNC.Enter += new System.EventHandler(this.listViewNC_Enter);
            this.listViewNC.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewNC_MouseDoubleClick);
            // 
            // contextMenuFocusedView
            // 
            this.contextMenuFocusedView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editCopyToolStripMenuItem,
            this.deleteTabToolStripMenuItem});
            this.contextMenuFocusedView.Name = "contextMenuFocusedView";
            this.contextMenuFocusedView.Size = new System.Drawing.Size(135, 48);
            // 
            // editCopyToolStripMenuItem
            // 
            this.editCopyToolStripMenuItem.Name = "editCopyToolStripMenuItem";
            this.editCopyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.editCopyToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.editCopyToolStripMenuItem.Text = "&Copy";
            this.editCopyToolStripMenuItem.Click += new System.EventHandler(this.editCopyToolStripMenuItem_Click);
            // 
            // deleteTabToolStripMenuItem
            // 
            this.deleteTabToolStripMenuItem.Name = "deleteTabToolStripMenuItem";
            this.deleteTabToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.deleteTabToolStripMenuItem.Text = "&Delete Tab";
            this.deleteTabToolStripMenuItem.Visible = false;
            this.deleteTabToolStripMenuItem.Click += new System.EventHandler(this.deleteTabToolStripMenuItem_Click);
            // 
            // currentOutput
            // 
            this.currentOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.currentOutput.Multiline = true;
            this.currentOutput.Name = "currentOutput";
            this.currentOutput.ReadOnly = true;
            this.currentOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.currentOutput.TabIndex = 1;
            this.currentOutput.Visible = false;
            // 
            // currentStackTrace
            // 
            this.currentStackTrace.Dock = System.Windows.Forms.DockStyle.Right;
            this.currentStackTrace.Multiline = true;
            this.currentStackTrace.Name = "currentStackTrace";
            this.currentStackTrace.ReadOnly = true;
            this.currentStackTrace.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.currentStackTrace.Size = new System.Drawing.Size(200, 52);
            this.currentStackTrace.TabIndex = 2;
            this.currentStackTrace.Visible = false;
            // 
            // labelOutput
            // 
            this.labelOutput.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelOutput.Name = "labelOutput";
            this.labelOutput.Size = new System.Drawing.Size(442, 13);
            this.labelOutput.TabIndex = 0;
            this.labelOutput.Visible = false;
            // 
            // FocusedTextBox
            // 
            this.FocusedTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FocusedTextBox.HideSelection = false;
            this.FocusedTextBox.Name = "FocusedTextBox";
            this.FocusedTextBox.ReadOnly = true;
            this.FocusedTextBox.TabIndex = 1;
            this.FocusedTextBox.Text = "";
            this.FocusedTextBox.WordWrap = false;
            this.FocusedTextBox.DoubleClick += new System.EventHandler(this.FocusedTextBox_DoubleClick);
            this.FocusedTextBox.Enter += new System.EventHandler(this.FocusedTextBox_Enter);
            // 
            // FocusedView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 286);
            this.Controls.Add(this.splitContainerStatus);
            this.Controls.Add(this.FocusedTextBox);
            this.Name = "FocusedView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FocusedView_FormClosing);
            this.splitContainerStatus.Panel1.ResumeLayout(false);
            this.splitContainerStatus.Panel2.ResumeLayout(false);
            this.splitContainerStatus.Panel2.PerformLayout();
            this.splitContainerStatus.ResumeLayout(false);
            this.tabControlFocusedView.ResumeLayout(false);
            this.tabPageNC.ResumeLayout(false);
            this.contextMenuFocusedView.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.SplitContainer splitContainerStatus;
        protected System.Windows.Forms.Label labelOutput;
        protected System.Windows.Forms.TextBox currentOutput;
        protected System.Windows.Forms.TextBox currentStackTrace;
        protected System.Windows.Forms.TabControl tabControlFocusedView;
        private System.Windows.Forms.TabPage tabPageNC;
        protected System.Windows.Forms.ListView listViewNC;
        protected System.Windows.Forms.ColumnHeader columnHeader0;
        protected System.Windows.Forms.ColumnHeader columnHeader1;
        protected System.Windows.Forms.ColumnHeader columnHeader2;
        protected System.Windows.Forms.ColumnHeader columnHeader3;
        protected System.Windows.Forms.ColumnHeader columnHeader4;
        protected System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ContextMenuStrip contextMenuFocusedView;
        protected System.Windows.Forms.ToolStripMenuItem editCopyToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem deleteTabToolStripMenuItem;
        protected System.Windows.Forms.RichTextBox FocusedTextBox;
    }
}
