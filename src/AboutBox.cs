/*
 * Builds a fixed-size About dialog. InitializeComponent creates and places the labels, then the
 * constructor fills them from the running assembly's product, version and description attributes.
 * The single button returns OK and is both the accept and the cancel button, so Enter and Escape
 * also close the dialog.
 */
using System.Reflection;
using System.Windows.Forms;

namespace RuTast {
    /// <summary>
    /// Shows the product name, version and description of the assembly.
    /// </summary>
    public class AboutBox : System.Windows.Forms.Form {
        private System.Windows.Forms.Label productLabel;
        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.Button okBtn;

        public AboutBox() {
            InitializeComponent();
            Assembly assembly = Assembly.GetExecutingAssembly();
            productLabel.Text = ((AssemblyProductAttribute)assembly.GetCustomAttribute(typeof(AssemblyProductAttribute))).Product;
            versionLabel.Text = "Version " + assembly.GetName().Version;
            AssemblyDescriptionAttribute description = (AssemblyDescriptionAttribute)assembly.GetCustomAttribute(typeof(AssemblyDescriptionAttribute));
            // Without a description attribute the label stays empty.
            descriptionLabel.Text = description == null ? "" : description.Description;
            Text = "About " + productLabel.Text;
        }

        private void InitializeComponent() {
            this.productLabel = new System.Windows.Forms.Label();
            this.versionLabel = new System.Windows.Forms.Label();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.okBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // productLabel
            // 
            this.productLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.productLabel.Location = new System.Drawing.Point(12, 12);
            this.productLabel.Name = "productLabel";
            this.productLabel.Size = new System.Drawing.Size(300, 24);
            this.productLabel.TabIndex = 0;
            // 
            // versionLabel
            // 
            this.versionLabel.Location = new System.Drawing.Point(12, 42);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(300, 20);
            this.versionLabel.TabIndex = 1;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Location = new System.Drawing.Point(12, 66);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(300, 40);
            this.descriptionLabel.TabIndex = 2;
            // 
            // okBtn
            // 
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Location = new System.Drawing.Point(237, 112);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 23);
            this.okBtn.TabIndex = 3;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            // 
            // AboutBox
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.okBtn;
            this.ClientSize = new System.Drawing.Size(324, 147);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.productLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
