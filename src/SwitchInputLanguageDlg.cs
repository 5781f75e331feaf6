/*
 * A modal dialog choosing the keyboard hot key. Its three radio buttons sit in one group box, and
 * the radio buttons are public fields. OK and Cancel set DialogResult, and Enter and Esc trigger
 * them through AcceptButton and CancelButton.
 */
namespace RuTast {
    /// <summary>
    /// Chooses the hot key that switches to the next keyboard when one input language is
    /// installed.
    /// </summary>
    public class SwitchInputLanguageDlg : System.Windows.Forms.Form {
        public System.Windows.Forms.RadioButton altShiftRadioButton;
        public System.Windows.Forms.RadioButton ctrlShiftRadioButton;
        public System.Windows.Forms.RadioButton noneRadioButton;
        private System.Windows.Forms.GroupBox keySequenceGroupBox;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button cancelBtn;

        /// <summary>
        /// InitializeComponent leaves every radio button unchecked, so no choice shows until code
        /// outside the form checks one.
        /// </summary>
        public SwitchInputLanguageDlg() {
            InitializeComponent();
        }

        private void InitializeComponent() {
            this.keySequenceGroupBox = new System.Windows.Forms.GroupBox();
            this.altShiftRadioButton = new System.Windows.Forms.RadioButton();
            this.ctrlShiftRadioButton = new System.Windows.Forms.RadioButton();
            this.noneRadioButton = new System.Windows.Forms.RadioButton();
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.keySequenceGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // keySequenceGroupBox
            // 
            this.keySequenceGroupBox.Controls.Add(this.altShiftRadioButton);
            this.keySequenceGroupBox.Controls.Add(this.ctrlShiftRadioButton);
            this.keySequenceGroupBox.Controls.Add(this.noneRadioButton);
            this.keySequenceGroupBox.Location = new System.Drawing.Point(12, 12);
            this.keySequenceGroupBox.Name = "keySequenceGroupBox";
            this.keySequenceGroupBox.Size = new System.Drawing.Size(230, 100);
            this.keySequenceGroupBox.TabIndex = 0;
            this.keySequenceGroupBox.TabStop = false;
            this.keySequenceGroupBox.Text = "Switch to next keyboard with";
            // 
            // altShiftRadioButton
            // 
            this.altShiftRadioButton.Location = new System.Drawing.Point(12, 20);
            this.altShiftRadioButton.Name = "altShiftRadioButton";
            this.altShiftRadioButton.Size = new System.Drawing.Size(200, 22);
            this.altShiftRadioButton.TabIndex = 0;
            this.altShiftRadioButton.Text = "Alt+Shift";
            this.altShiftRadioButton.UseVisualStyleBackColor = true;
            // 
            // ctrlShiftRadioButton
            // 
            this.ctrlShiftRadioButton.Location = new System.Drawing.Point(12, 44);
            this.ctrlShiftRadioButton.Name = "ctrlShiftRadioButton";
            this.ctrlShiftRadioButton.Size = new System.Drawing.Size(200, 22);
            this.ctrlShiftRadioButton.TabIndex = 1;
            this.ctrlShiftRadioButton.Text = "Ctrl+Shift";
            this.ctrlShiftRadioButton.UseVisualStyleBackColor = true;
            // 
            // noneRadioButton
            // 
            this.noneRadioButton.Location = new System.Drawing.Point(12, 68);
            this.noneRadioButton.Name = "noneRadioButton";
            this.noneRadioButton.Size = new System.Drawing.Size(200, 22);
            this.noneRadioButton.TabIndex = 2;
            this.noneRadioButton.Text = "None";
            this.noneRadioButton.UseVisualStyleBackColor = true;
            // 
            // okBtn
            // 
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Location = new System.Drawing.Point(76, 124);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(80, 23);
            this.okBtn.TabIndex = 1;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            // 
            // cancelBtn
            // 
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(162, 124);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(80, 23);
            this.cancelBtn.TabIndex = 2;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // SwitchInputLanguageDlg
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(254, 159);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.keySequenceGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SwitchInputLanguageDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hot Key";
            this.keySequenceGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
