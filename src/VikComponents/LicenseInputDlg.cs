/*
 * A fixed-size dialog with two public text boxes, one for the user name and one for the licence
 * code. OK and Cancel close it with their DialogResult, and Enter and Esc trigger them through
 * AcceptButton and CancelButton.
 */
using System.Windows.Forms;

namespace VikComponents {
    /// <summary>
    /// Asks for the user name and the licence code.
    /// </summary>
    public class LicenseInputDlg : System.Windows.Forms.Form {
        /// <summary>
        /// Each label's &amp; mnemonic moves focus to the control after it in tab order, which is
        /// the text box with the next TabIndex.
        /// </summary>
        private System.Windows.Forms.Label userNameLabel;
        private System.Windows.Forms.Label licenseLabel;
        /// <summary>The user name the code was issued to.</summary>
        public System.Windows.Forms.TextBox userNameTextBox;
        /// <summary>The licence code.</summary>
        public System.Windows.Forms.TextBox licenseTextBox;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button cancelBtn;

        public LicenseInputDlg() {
            InitializeComponent();
        }

        private void InitializeComponent() {
            this.userNameLabel = new System.Windows.Forms.Label();
            this.licenseLabel = new System.Windows.Forms.Label();
            this.userNameTextBox = new System.Windows.Forms.TextBox();
            this.licenseTextBox = new System.Windows.Forms.TextBox();
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // userNameLabel
            // 
            this.userNameLabel.Location = new System.Drawing.Point(12, 15);
            this.userNameLabel.Name = "userNameLabel";
            this.userNameLabel.Size = new System.Drawing.Size(90, 20);
            this.userNameLabel.TabIndex = 0;
            this.userNameLabel.Text = "&User name:";
            // 
            // userNameTextBox
            // 
            this.userNameTextBox.Location = new System.Drawing.Point(108, 12);
            this.userNameTextBox.Name = "userNameTextBox";
            this.userNameTextBox.Size = new System.Drawing.Size(220, 20);
            this.userNameTextBox.TabIndex = 1;
            // 
            // licenseLabel
            // 
            this.licenseLabel.Location = new System.Drawing.Point(12, 45);
            this.licenseLabel.Name = "licenseLabel";
            this.licenseLabel.Size = new System.Drawing.Size(90, 20);
            this.licenseLabel.TabIndex = 2;
            this.licenseLabel.Text = "&License code:";
            // 
            // licenseTextBox
            // 
            this.licenseTextBox.Location = new System.Drawing.Point(108, 42);
            this.licenseTextBox.Name = "licenseTextBox";
            this.licenseTextBox.Size = new System.Drawing.Size(220, 20);
            this.licenseTextBox.TabIndex = 3;
            // 
            // okBtn
            // 
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Location = new System.Drawing.Point(172, 78);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 23);
            this.okBtn.TabIndex = 4;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            // 
            // cancelBtn
            // 
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(253, 78);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 5;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // LicenseInputDlg
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(340, 113);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.licenseTextBox);
            this.Controls.Add(this.licenseLabel);
            this.Controls.Add(this.userNameTextBox);
            this.Controls.Add(this.userNameLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseInputDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Enter License Code";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
