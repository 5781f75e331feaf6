/*
 * Trial-mode dialog offering ordering information, license entry, the license help topic,
 * continuing with the evaluation version, or cancelling. The caller reads the ShowDialog result.
 * OK comes from the evaluation button or from a license code that checks out. Cancel comes from
 * the cancel button, Escape, or a rejected code.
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
	/// Summary description for DemoDlg.
	/// </summary>
	public class DemoDlg : System.Windows.Forms.Form {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button bestellInformationBtn;
		private System.Windows.Forms.Button licenseCodeBtn;
		private System.Windows.Forms.Button launchRusFonBtn;
		private System.Windows.Forms.Button licenseBtn;
		private System.Windows.Forms.Button cancelBtn;
        private HelpProvider helpProvider;
	
	public DemoDlg() {
            InitializeComponent();
		}

        //
        // Help on license
        //
        private void licenseBtn_Click(object sender, System.EventArgs e) {
            // Opens the license.htm topic in the help file named by the HelpProvider.
            System.Windows.Forms.Help.ShowHelp(this, helpProvider.HelpNamespace,
                HelpNavigator.Topic, "license.htm");
        }
        
        //
        // Open web browser to order license
        //
		private void bestellInformationBtn_Click(object sender, System.EventArgs e) {
            Process.Start(Resources.InternetOrderingInformation);
		}
        
        //
        // User entered license data
        //
		private void licenseCodeBtn_Click(object sender, System.EventArgs e) {
			// Assigning DialogResult on a modal form closes it, so a rejected or abandoned code
			// entry ends the dialog with Cancel and offers no retry.
			if ( Misc.LicenseInputWasOk() ) {
				DialogResult = DialogResult.OK;
			} else {
				DialogResult = DialogResult.Cancel;
			}
		}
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DemoDlg));
            this.label1 = new System.Windows.Forms.Label();
            this.bestellInformationBtn = new System.Windows.Forms.Button();
            this.licenseCodeBtn = new System.Windows.Forms.Button();
            this.launchRusFonBtn = new System.Windows.Forms.Button();
            this.licenseBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(424, 204);
            this.label1.TabIndex = 0;
            this.label1.Text = resources.GetString("label1.Text");
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bestellInformationBtn
            // 
            this.bestellInformationBtn.Location = new System.Drawing.Point(11, 220);
            this.bestellInformationBtn.Name = "bestellInformationBtn";
            this.bestellInformationBtn.Size = new System.Drawing.Size(130, 23);
            this.bestellInformationBtn.TabIndex = 1;
            this.bestellInformationBtn.Text = "&Ordering Information";
            this.bestellInformationBtn.UseVisualStyleBackColor = true;
            this.bestellInformationBtn.Click += new System.EventHandler(this.bestellInformationBtn_Click);
            // 
            // licenseCodeBtn
            // 
            this.licenseCodeBtn.Location = new System.Drawing.Point(147, 220);
            this.licenseCodeBtn.Name = "licenseCodeBtn";
            this.licenseCodeBtn.Size = new System.Drawing.Size(130, 23);
            this.licenseCodeBtn.TabIndex = 2;
            this.licenseCodeBtn.Text = "&Enter License Code...";
            this.licenseCodeBtn.UseVisualStyleBackColor = true;
            this.licenseCodeBtn.Click += new System.EventHandler(this.licenseCodeBtn_Click);
            // 
            // launchRusFonBtn
            // 
            this.launchRusFonBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.launchRusFonBtn.Location = new System.Drawing.Point(283, 220);
            this.launchRusFonBtn.Name = "launchRusFonBtn";
            this.launchRusFonBtn.Size = new System.Drawing.Size(130, 23);
            this.launchRusFonBtn.TabIndex = 3;
            this.launchRusFonBtn.Text = "&Use Evaluation Version";
            this.launchRusFonBtn.UseVisualStyleBackColor = true;
            // 
            // licenseBtn
            // 
            this.licenseBtn.Location = new System.Drawing.Point(79, 250);
            this.licenseBtn.Name = "licenseBtn";
            this.licenseBtn.Size = new System.Drawing.Size(130, 23);
            this.licenseBtn.TabIndex = 4;
            this.licenseBtn.Text = "&License Agreement";
            this.licenseBtn.UseVisualStyleBackColor = true;
            this.licenseBtn.Click += new System.EventHandler(this.licenseBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(215, 250);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(130, 23);
            this.cancelBtn.TabIndex = 5;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // helpProvider
            // 
            this.helpProvider.HelpNamespace = "RuTast.chm";
            // 
            // DemoDlg
            // 
            this.AcceptButton = this.bestellInformationBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(424, 284);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.licenseBtn);
            this.Controls.Add(this.launchRusFonBtn);
            this.Controls.Add(this.licenseCodeBtn);
            this.Controls.Add(this.bestellInformationBtn);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DemoDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RuTast Trial Mode";
            this.ResumeLayout(false);

        }
	}
}
