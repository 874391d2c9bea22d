namespace MPDebugClient
{
    partial class MPListView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MPListView));
            this.tabControlList = new System.Windows.Forms.TabControl();
            this.tabPagePostBlocks = new System.Windows.Forms.TabPage();
            this.listViewPostBlocks = new System.Windows.Forms.ListView();
            this.tabPageStrings = new System.Windows.Forms.TabPage();
            this.listViewStrings = new System.Windows.Forms.ListView();
            this.tabPageVariable = new System.Windows.Forms.TabPage();
            this.listViewVariables = new System.Windows.Forms.ListView();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.PostListsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findAgainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControlList.SuspendLayout();
            this.tabPagePostBlocks.SuspendLayout();
            this.tabPageStrings.SuspendLayout();
            this.tabPageVariable.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlList
            // 
            this.tabControlList.Controls.Add(this.tabPagePostBlocks);
            this.tabControlList.Controls.Add(this.tabPageStrings);
            this.tabControlList.Controls.Add(this.tabPageVariable);
            this.tabControlList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlList.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlList.Location = new System.Drawing.Point(0, 0);
            this.tabControlList.Name = "tabControlList";
            this.tabControlList.SelectedIndex = 0;
            this.tabControlList.Size = new System.Drawing.Size(500, 500);
            this.tabControlList.TabIndex = 1;
            // 
            // tabPagePostBlocks
            // 
            this.tabPagePostBlocks.Controls.Add(this.listViewPostBlocks);
            this.tabPagePostBlocks.Location = new System.Drawing.Point(4, 21);
            this.tabPagePostBlocks.Name = "tabPagePostBlocks";
            this.tabPagePostBlocks.Size = new System.Drawing.Size(492, 475);
            this.tabPagePostBlocks.TabIndex = 0;
            this.tabPagePostBlocks.Text = "Post Blocks";
            this.tabPagePostBlocks.UseVisualStyleBackColor = true;
            // 
            // listViewPostBlocks
            // 
            this.listViewPostBlocks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewPostBlocks.Location = new System.Drawing.Point(0, 0);
            this.listViewPostBlocks.Name = "listViewPostBlocks";
            this.listViewPostBlocks.Size = new System.Drawing.Size(492, 475);
            this.listViewPostBlocks.TabIndex = 0;
            this.listViewPostBlocks.UseCompatibleStateImageBehavior = false;
            this.listViewPostBlocks.View = System.Windows.Forms.View.Details;
            // 
            // tabPageStrings
            // 
            this.tabPageStrings.Controls.Add(this.listViewStrings);
            this.tabPageStrings.Location = new System.Drawing.Point(4, 21);
            this.tabPageStrings.Name = "tabPageStrings";
            this.tabPageStrings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStrings.Size = new System.Drawing.Size(492, 475);
            this.tabPageStrings.TabIndex = 1;
            this.tabPageStrings.Text = "Strings";
            this.tabPageStrings.UseVisualStyleBackColor = true;
            // 
            // listViewStrings
            // 
            this.listViewStrings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewStrings.Location = new System.Drawing.Point(3, 3);
            this.listViewStrings.Name = "listViewStrings";
            this.listViewStrings.Size = new System.Drawing.Size(204, 275);
            this.listViewStrings.TabIndex = 1;
            this.listViewStrings.UseCompatibleStateImageBehavior = false;
            this.listViewStrings.View = System.Windows.Forms.View.Details;
            // 
            // tabPageVariable
            // 
            this.tabPageVariable.Controls.Add(this.listViewVariables);
            this.tabPageVariable.Location = new System.Drawing.Point(4, 21);
            this.tabPageVariable.Name = "tabPageVariable";
            this.tabPageVariable.Size = new System.Drawing.Size(492, 475);
            this.tabPageVariable.TabIndex = 2;
            this.tabPageVariable.Text = "Variables";
            this.tabPageVariable.UseVisualStyleBackColor = true;
            // 
            // listViewVariables
            // 
            this.listViewVariables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewVariables.Location = new System.Drawing.Point(0, 0);
            this.listViewVariables.Name = "listViewVariables";
            this.listViewVariables.Size = new System.Drawing.Size(492, 475);
            this.listViewVariables.TabIndex = 2;
            this.listViewVariables.UseCompatibleStateImageBehavior = false;
            this.listViewVariables.View = System.Windows.Forms.View.Details;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PostListsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(500, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // PostListsToolStripMenuItem
            // 
            this.PostListsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.findToolStripMenuItem,
            this.findAgainToolStripMenuItem});
            this.PostListsToolStripMenuItem.Name = "PostListsToolStripMenuItem";
            this.PostListsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.PostListsToolStripMenuItem.Size = new System.Drawing.Size(64, 20);
            this.PostListsToolStripMenuItem.Text = "Post Lists";
            this.PostListsToolStripMenuItem.Visible = false;
            // 
            // findToolStripMenuItem
            // 
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            this.findToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.findToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.findToolStripMenuItem.Text = "Find";
            this.findToolStripMenuItem.Click += new System.EventHandler(this.findToolStripMenuItem_Click);
            // 
            // findAgainToolStripMenuItem
            // 
            this.findAgainToolStripMenuItem.Name = "findAgainToolStripMenuItem";
            this.findAgainToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.findAgainToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.findAgainToolStripMenuItem.Text = "Find &Next";
            this.findAgainToolStripMenuItem.Click += new System.EventHandler(this.findAgainToolStripMenuItem_Click);
            // 
            // MPListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = global::MPDebugClient.Properties.Settings.Default.postListsViewClientSize;
            this.Controls.Add(this.tabControlList);
            this.Controls.Add(this.menuStrip1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::MPDebugClient.Properties.Settings.Default, "postListsViewLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new System.Windows.Forms.Binding("ClientSize", global::MPDebugClient.Properties.Settings.Default, "postListsViewClientSize", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new System.Windows.Forms.Binding("Font", global::MPDebugClient.Properties.Settings.Default, "debuggerTextFont", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = global::MPDebugClient.Properties.Settings.Default.debuggerTextFont;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = global::MPDebugClient.Properties.Settings.Default.postListsViewLocation;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MPListView";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Lists";
            this.Load += new System.EventHandler(this.ListView_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ListView_FormClosing);
            this.tabControlList.ResumeLayout(false);
            this.tabPagePostBlocks.ResumeLayout(false);
            this.tabPageStrings.ResumeLayout(false);
            this.tabPageVariable.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlList;
        private System.Windows.Forms.TabPage tabPageStrings;
        private System.Windows.Forms.TabPage tabPageVariable;
        private System.Windows.Forms.TabPage tabPagePostBlocks;
        private System.Windows.Forms.ListView listViewStrings;
        private System.Windows.Forms.ListView listViewVariables;
        private System.Windows.Forms.ListView listViewPostBlocks;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem PostListsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findAgainToolStripMenuItem;
    }
}
