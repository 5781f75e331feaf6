/*
 * Dialog for the ended trial. Unlike the trial-mode dialog, no button here returns OK by itself,
 * so OK results only from a code that passes Misc.LicenseInputWasOk. Ordering information opens
 * externally, the license button shows a help topic, and Cancel or Escape return Cancel.
 */
using System;
using System.Diagnostics; 
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VikComponents;
using RuTast.Properties;

namespace RuTast {
	/// <summary>
	/// Summary description for DemoOverDlg.
	/// </summary>
	public class DemoOverDlg : System.Windows.Forms.Form {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button orderInfoBtn;
		private System.Windows.Forms.Button licenseCodeBtn;
		private System.Windows.Forms.Button cancelBtn;
		private System.Windows.Forms.Button licenseBtn;
        private HelpProvider helpProvider;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DemoOverDlg));
            this.label1 = new System.Windows.Forms.Label();
            this.orderInfoBtn = new System.Windows.Forms.Button();
            this.licenseCodeBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.licenseBtn = new System.Windows.Forms.Button();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(358, 170);
            this.label1.TabIndex = 0;
            this.label1.Text = resources.GetString("label1.Text");
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // orderInfoBtn
            // 
            this.orderInfoBtn.Location = new System.Drawing.Point(26, 182);
            this.orderInfoBtn.Name = "orderInfoBtn";
            this.orderInfoBtn.Size = new System.Drawing.Size(150, 23);
            this.orderInfoBtn.TabIndex = 1;
            this.orderInfoBtn.Text = "&Ordering Information";
            this.orderInfoBtn.UseVisualStyleBackColor = true;
            this.orderInfoBtn.Click += new System.EventHandler(this.orderInfoBtn_Click);
            // 
            // licenseCodeBtn
            // 
            this.licenseCodeBtn.Location = new System.Drawing.Point(182, 182);
            this.licenseCodeBtn.Name = "licenseCodeBtn";
            this.licenseCodeBtn.Size = new System.Drawing.Size(150, 23);
            this.licenseCodeBtn.TabIndex = 2;
            this.licenseCodeBtn.Text = "&Enter License Code...";
            this.licenseCodeBtn.UseVisualStyleBackColor = true;
            this.licenseCodeBtn.Click += new System.EventHandler(this.licenseCodeBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(182, 211);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(150, 23);
            this.cancelBtn.TabIndex = 4;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // licenseBtn
            // 
            this.licenseBtn.Location = new System.Drawing.Point(26, 211);
            this.licenseBtn.Name = "licenseBtn";
            this.licenseBtn.Size = new System.Drawing.Size(150, 23);
            this.licenseBtn.TabIndex = 3;
            this.licenseBtn.Text = "&License Agreement";
            this.licenseBtn.UseVisualStyleBackColor = true;
            this.licenseBtn.Click += new System.EventHandler(this.licenseBtn_Click);
            // 
            // helpProvider
            // 
            this.helpProvider.HelpNamespace = "RuTast.chm";
            // 
            // DemoOverDlg
            // 
            this.AcceptButton = this.orderInfoBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(358, 248);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.licenseBtn);
            this.Controls.Add(this.licenseCodeBtn);
            this.Controls.Add(this.orderInfoBtn);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DemoOverDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RuTast Trial Period Has Expired";
            this.ResumeLayout(false);

        }

		public DemoOverDlg() {
            InitializeComponent();
		}

        //
        // Order a license
        //
        private void orderInfoBtn_Click(object sender, System.EventArgs e) {
            // Process.Start passes the resource string to the shell, which opens it with its
            // default handler.
            Process.Start(Resources.InternetOrderingInformation);
        }

        //
        // User entered license data
        //
		private void licenseCodeBtn_Click(object sender, System.EventArgs e) {
			// Either outcome closes the dialog, and on Cancel the caller treats the program as not
			// allowed to run.
			if ( Misc.LicenseInputWasOk() ) {
				DialogResult = DialogResult.OK;
			} else {
				DialogResult = DialogResult.Cancel;
			}
		}

        //
        // Help for license
        //
		private void licenseBtn_Click(object sender, System.EventArgs e) {
            System.Windows.Forms.Help.ShowHelp(this, helpProvider.HelpNamespace,
                HelpNavigator.Topic, "license.htm");
		}
	}
}
