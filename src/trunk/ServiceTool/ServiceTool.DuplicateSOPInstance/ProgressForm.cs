/*
 * Shows the message of a running task and lets the user ask it to stop. Setting the form's Text
 * updates the title and the label together. Pressing Stop only records the request in the Stop
 * flag, which the task has to poll. The form has no control box, so Stop is its only button.
 */
using System;
using System.Windows.Forms;

namespace ServiceTool_DuplicateSOPInstance
{
    /// <summary>
    /// Window showing the message of a running task, with a button to stop it
    /// </summary>
    class ProgressForm : Form
    {
        #region Designer Fields
        private System.Windows.Forms.Label label_Message;
        private System.Windows.Forms.Button button_Stop;
        #endregion Designer Fields

        #region Constructors
        public ProgressForm()
        {
            InitializeComponent();
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// Whether Stop was pressed
        /// </summary>
        public bool Stop { get; private set; }
        #endregion Properties

        #region Events Handler
        /// <summary>
        /// Show the message in the window as well as in its title
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            // The base call comes first so that TextChanged subscribers are still notified.
            base.OnTextChanged(e);
            // Copying Text into the label keeps the message in one place: callers only set Text.
            label_Message.Text = Text;
        }

        /// <summary>
        /// Ask the task to stop
        /// </summary>
        private void button_Stop_Click(object sender, EventArgs e)
        {
            // Stop is only ever set to true, never back to false, so each instance serves a single
            // stop request.
            Stop = true;
            // Disabling the button shows that the request has been taken and blocks repeat clicks.
            button_Stop.Enabled = false;
        }
        #endregion Events Handler

        #region Designer
        /// <summary>
        /// Create and lay out the form controls
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Message = new System.Windows.Forms.Label();
            this.button_Stop = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Message
            // 
            this.label_Message.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Message.Location = new System.Drawing.Point(12, 12);
            this.label_Message.Name = "label_Message";
            this.label_Message.Size = new System.Drawing.Size(356, 40);
            this.label_Message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_Stop
            // 
            this.button_Stop.Location = new System.Drawing.Point(153, 60);
            this.button_Stop.Name = "button_Stop";
            this.button_Stop.Size = new System.Drawing.Size(75, 23);
            this.button_Stop.TabIndex = 0;
            this.button_Stop.Text = "Stop";
            this.button_Stop.UseVisualStyleBackColor = true;
            this.button_Stop.Click += new System.EventHandler(this.button_Stop_Click);
            // 
            // ProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 95);
            this.ControlBox = false;
            this.Controls.Add(this.label_Message);
            this.Controls.Add(this.button_Stop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ProgressForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
        #endregion Designer
    }
}
