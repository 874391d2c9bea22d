namespace MPDebugClient
{
    partial class StackView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StackView));
            this.stack = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // stack
            // 
            this.stack.DataBindings.Add(new System.Windows.Forms.Binding("Font", global::MPDebugClient.Properties.Settings.Default, "debuggerTextFont", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.stack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stack.Font = global::MPDebugClient.Properties.Settings.Default.debuggerTextFont;
            this.stack.FormattingEnabled = true;
            this.stack.ItemHeight = 12;
            this.stack.Location = new System.Drawing.Point(0, 0);
            this.stack.Margin = new System.Windows.Forms.Padding(2);
            this.stack.Name = "stack";
            this.stack.Size = new System.Drawing.Size(383, 460);
            this.stack.TabIndex = 0;
            this.stack.Enter += new System.EventHandler(this.StackView_MouseEnter);
            this.stack.DoubleClick += new System.EventHandler(this.stack_DoubleClick);
            // 
            // StackView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = global::MPDebugClient.Properties.Settings.Default.stackViewClientSize;
            this.Controls.Add(this.stack);
            this.DataBindings.Add(new System.Windows.Forms.Binding("ClientSize", global::MPDebugClient.Properties.Settings.Default, "stackViewClientSize", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::MPDebugClient.Properties.Settings.Default, "stackViewLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = global::MPDebugClient.Properties.Settings.Default.stackViewLocation;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "StackView";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "History";
            this.MouseEnter += new System.EventHandler(this.StackView_MouseEnter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StackView_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.ListBox stack;
    }
}
