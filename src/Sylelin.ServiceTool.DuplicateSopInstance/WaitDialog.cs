/*
 * A small always-on-top window whose only content is a bold, centered message set through
 * MessageText. It has no buttons or control box, so closing it is left to the code that shows it.
 */
using System.Windows.Forms;

namespace ServiceTool_DuplicateSOPInstance
{
    /// <summary>
    /// Modeless window showing a message while a task runs
    /// </summary>
    public class WaitDialog : Form
    {
        #region Designer Fields
        /// <summary>
        /// The label fills the whole client area, so a message of any length stays centered.
        /// </summary>
        private System.Windows.Forms.Label label_Message;
        #endregion Designer Fields

        #region Constructors
        public WaitDialog()
        {
            InitializeComponent();
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// The message shown
        /// </summary>
        public string MessageText
        {
            get { return label_Message.Text; }
            set { label_Message.Text = value; }
        }
        #endregion Properties

        #region Designer
        /// <summary>
        /// Create and lay out the form controls
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Message = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_Message
            // 
            this.label_Message.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Message.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Message.Name = "label_Message";
            this.label_Message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WaitDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 80);
            this.ControlBox = false;
            this.Controls.Add(this.label_Message);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "WaitDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Please wait";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
        #endregion Designer
    }
}
