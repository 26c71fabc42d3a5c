/*
 * Shows the current patient ID issuer and takes a new one. The caller fills IDIssuer, which is
 * read-only on screen, and can prefill or read back ChangeIDIssuer. OK or Enter closes with
 * DialogResult.OK, and Cancel or Escape closes with DialogResult.Cancel.
 */
using System.Windows.Forms;

namespace ServiceTool_DuplicateSOPInstance
{
    /// <summary>
    /// Dialog that shows the current patient ID issuer and lets the user edit the new one
    /// </summary>
    public class UpdateIdIssuer : Form
    {
        #region Designer Fields
        private System.Windows.Forms.Label label_IDIssuer;
        /// <summary>
        /// This box only displays the issuer: it is read-only and the Tab key skips it.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_IDIssuer;
        private System.Windows.Forms.Label label_ChangeIDIssuer;
        /// <summary>
        /// The editable box takes at most 64 typed characters.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_ChangeIDIssuer;
        private System.Windows.Forms.Button button_OK;
        /// <summary>
        /// The DialogResult values on the two buttons let ShowDialog report which button closed the
        /// dialog.
        /// </summary>
        private System.Windows.Forms.Button button_Cancel;
        #endregion Designer Fields

        #region Constructors
        public UpdateIdIssuer()
        {
            InitializeComponent();
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// The current patient ID issuer
        /// </summary>
        public string IDIssuer
        {
            get { return textBox_IDIssuer.Text; }
            set { textBox_IDIssuer.Text = value; }
        }

        /// <summary>
        /// The new patient ID issuer
        /// </summary>
        public string ChangeIDIssuer
        {
            // The getter and setter both use the editable box, so a caller can prefill it and then
            // read back what the user typed.
            get { return textBox_ChangeIDIssuer.Text; }
            set { textBox_ChangeIDIssuer.Text = value; }
        }
        #endregion Properties

        #region Designer
        /// <summary>
        /// Create and lay out the form controls
        /// </summary>
        private void InitializeComponent()
        {
            this.label_IDIssuer = new System.Windows.Forms.Label();
            this.textBox_IDIssuer = new System.Windows.Forms.TextBox();
            this.label_ChangeIDIssuer = new System.Windows.Forms.Label();
            this.textBox_ChangeIDIssuer = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_IDIssuer
            // 
            this.label_IDIssuer.AutoSize = true;
            this.label_IDIssuer.Location = new System.Drawing.Point(12, 15);
            this.label_IDIssuer.Name = "label_IDIssuer";
            this.label_IDIssuer.Text = "Current ID Issuer:";
            // 
            // textBox_IDIssuer
            // 
            this.textBox_IDIssuer.Location = new System.Drawing.Point(120, 12);
            this.textBox_IDIssuer.Name = "textBox_IDIssuer";
            this.textBox_IDIssuer.ReadOnly = true;
            this.textBox_IDIssuer.Size = new System.Drawing.Size(260, 20);
            this.textBox_IDIssuer.TabStop = false;
            // 
            // label_ChangeIDIssuer
            // 
            this.label_ChangeIDIssuer.AutoSize = true;
            this.label_ChangeIDIssuer.Location = new System.Drawing.Point(12, 45);
            this.label_ChangeIDIssuer.Name = "label_ChangeIDIssuer";
            this.label_ChangeIDIssuer.Text = "New ID Issuer:";
            // 
            // textBox_ChangeIDIssuer
            // 
            this.textBox_ChangeIDIssuer.Location = new System.Drawing.Point(120, 42);
            this.textBox_ChangeIDIssuer.MaxLength = 64;
            this.textBox_ChangeIDIssuer.Name = "textBox_ChangeIDIssuer";
            this.textBox_ChangeIDIssuer.Size = new System.Drawing.Size(260, 20);
            this.textBox_ChangeIDIssuer.TabIndex = 0;
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(224, 76);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 1;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(305, 76);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 2;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // UpdateIdIssuer
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(392, 111);
            this.Controls.Add(this.label_IDIssuer);
            this.Controls.Add(this.textBox_IDIssuer);
            this.Controls.Add(this.label_ChangeIDIssuer);
            this.Controls.Add(this.textBox_ChangeIDIssuer);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateIdIssuer";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Patient ID Issuer";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Designer
    }
}
