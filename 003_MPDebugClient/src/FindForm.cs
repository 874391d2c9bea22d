/*
 * Prompts for the text to search for. The constructor takes its captions from the resource reader.
 * FindUsing fills in the text and shows the prompt, and the Find button hands the typed text to
 * the caller's delegate. A close by the user only hides the prompt, so the same instance can be
 * shown again.
 */
using System;
using System.Windows.Forms;
using CNCResourceReader;

namespace MPDebugClient
{
    /// <summary>
    /// Receives the text to find; the window that asked searches for it.
    /// </summary>
    public delegate void FindTextDelegate(NativeResourceReader reader, string strFind);

    /// <summary>
    /// The "find text" prompt. It is created once by the window that searches and reused, so
    /// closing it only hides it.
    /// </summary>
    public class FindForm : Form
    {
        NativeResourceReader _ResourceReader;
        /// <summary>
        /// Called with the reader and the typed text each time Find is pressed; the owner does the
        /// actual search.
        /// </summary>
        FindTextDelegate m_findText;

        private Label labelFind;
        private TextBox textBoxFind;
        private Button buttonFind;
        private Button buttonClose;

        public FindForm(NativeResourceReader resourceReader, FindTextDelegate findText, MPDebugClientForm formParent)
        {
            InitializeComponent();

            _ResourceReader = resourceReader;
            m_findText = findText;
            Owner = formParent;
            Text = string.Format(_ResourceReader.GetString(1105));
            labelFind.Text = string.Format(_ResourceReader.GetString(1107));
            buttonFind.Text = string.Format(_ResourceReader.GetString(1105));
            buttonClose.Text = string.Format(_ResourceReader.GetString(1108));
        }

        /// <summary>
        /// Shows the prompt with seedText filled in and selected.
        /// </summary>
        public void FindUsing(string seedText)
        {
            textBoxFind.Text = seedText;
            textBoxFind.SelectAll();
            Show();
            Activate();
            textBoxFind.Focus();
        }

        private void buttonFind_Click(object sender, EventArgs e)
        {
            // The prompt hides before the search runs, so it is out of the way while the search
            // selects text or shows its message.
            Hide();
            m_findText(_ResourceReader, textBoxFind.Text);
        }

        private void FindForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close by the user is turned into a hide. Other close reasons, such as the
            // owner closing or the application exiting, still dispose the form.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                Hide();
                e.Cancel = true;
            }
        }

        private void InitializeComponent()
        {
            this.labelFind = new System.Windows.Forms.Label();
            this.textBoxFind = new System.Windows.Forms.TextBox();
            this.buttonFind = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelFind
            // 
            this.labelFind.AutoSize = true;
            this.labelFind.Location = new System.Drawing.Point(9, 15);
            this.labelFind.Name = "labelFind";
            this.labelFind.TabIndex = 0;
            // 
            // textBoxFind
            // 
            this.textBoxFind.Location = new System.Drawing.Point(80, 12);
            this.textBoxFind.Name = "textBoxFind";
            this.textBoxFind.Size = new System.Drawing.Size(200, 20);
            this.textBoxFind.TabIndex = 1;
            // 
            // buttonFind
            // 
            this.buttonFind.Location = new System.Drawing.Point(124, 42);
            this.buttonFind.Name = "buttonFind";
            this.buttonFind.Size = new System.Drawing.Size(75, 23);
            this.buttonFind.TabIndex = 2;
            this.buttonFind.Click += new System.EventHandler(this.buttonFind_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(205, 42);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Click += new System.EventHandler((sender, e) => Hide());
            // 
            // FindForm
            // 
            this.AcceptButton = this.buttonFind;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(292, 75);
            this.Controls.Add(this.labelFind);
            this.Controls.Add(this.textBoxFind);
            this.Controls.Add(this.buttonFind);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FindForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
