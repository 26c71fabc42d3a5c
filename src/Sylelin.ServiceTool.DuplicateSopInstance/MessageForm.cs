/*
 * Shows lines of text in a read-only, vertically scrolling box. A caller sets the title through
 * DialogText, empties the box with Clear and adds lines with MessageAdd; the user closes the
 * dialog with OK, Enter or Escape.
 */
using System.Windows.Forms;

namespace ServiceTool_DuplicateSOPInstance
{
    /// <summary>
    /// Dialog that lists lines of text
    /// </summary>
    public class MessageForm : Form
    {
        #region Designer Fields
        private System.Windows.Forms.TextBox textBox_Messages;
        /// <summary>
        /// The OK button is both AcceptButton and CancelButton, so Enter and Escape both close the
        /// dialog with DialogResult.OK.
        /// </summary>
        private System.Windows.Forms.Button button_OK;
        #endregion Designer Fields

        #region Constructors
        public MessageForm()
        {
            InitializeComponent();
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// The dialog's title
        /// </summary>
        public string DialogText
        {
            // The title bar text is the form's own Text, so the property passes straight through
            // to it.
            get { return Text; }
            set { Text = value; }
        }
        #endregion Properties

        #region Methods
        /// <summary>
        /// Remove all lines
        /// </summary>
        public void Clear()
        {
            textBox_Messages.Clear();
        }

        /// <summary>
        /// Add a line
        /// </summary>
        public void MessageAdd(string message)
        {
            // Adding a newline after each message puts the next message on a line of its own.
            textBox_Messages.AppendText(message + System.Environment.NewLine);
        }
        #endregion Methods

        #region Designer
        /// <summary>
        /// Create and lay out the form controls
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox_Messages = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox_Messages
            // 
            this.textBox_Messages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Messages.Location = new System.Drawing.Point(12, 12);
            this.textBox_Messages.Multiline = true;
            this.textBox_Messages.Name = "textBox_Messages";
            this.textBox_Messages.ReadOnly = true;
            this.textBox_Messages.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_Messages.Size = new System.Drawing.Size(496, 260);
            this.textBox_Messages.TabIndex = 0;
            // 
            // button_OK
            // 
            this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(433, 282);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 1;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            // 
            // MessageForm
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_OK;
            this.ClientSize = new System.Drawing.Size(520, 317);
            this.Controls.Add(this.textBox_Messages);
            this.Controls.Add(this.button_OK);
            this.MinimizeBox = false;
            this.Name = "MessageForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Designer
    }
}
