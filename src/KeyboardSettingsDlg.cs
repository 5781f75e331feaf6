/*
 * Shows the pairs of keyboardSettings.keyboardPairList in a list box and changes that list
 * directly, so the caller's list holds each edit as soon as it is made. The list box and
 * keyboardPairList are kept parallel: each handler changes both at the same index, so a list box
 * index always names the same pair. Both public fields must be set before the form loads, because
 * the Load handler and Add read them.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using RuTastComponents;

namespace RuTast {
    /// <summary>
    /// Edits the list of keyboard pairs: Add (the automatic pair of a shipped language), Remove,
    /// Up and Down act on keyboardSettings.keyboardPairList.
    /// </summary>
    public class KeyboardSettingsDlg : System.Windows.Forms.Form {
        /// <summary>
        /// The settings edited; set before ShowDialog.
        /// </summary>
        public KeyboardSettings keyboardSettings;
        /// <summary>
        /// The keys an added pair is made for; set before ShowDialog.
        /// </summary>
        public KeyboardControl keyboardControl;

        private System.Windows.Forms.ListBox pairListBox;
        private System.Windows.Forms.ComboBox languageComboBox;
        private System.Windows.Forms.Button addBtn;
        private System.Windows.Forms.Button removeBtn;
        private System.Windows.Forms.Button upBtn;
        private System.Windows.Forms.Button downBtn;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button cancelBtn;

        public KeyboardSettingsDlg() {
            InitializeComponent();
        }

        private void KeyboardSettingsDlg_Load(object sender, EventArgs e) {
            foreach (KeyboardPair kp in keyboardSettings.keyboardPairList) {
                pairListBox.Items.Add(kp.displayName);
            }
            // The combo box items are added in ShippedLcids order, so addBtn_Click can use the
            // selected index directly as an index into that array.
            foreach (int lcid in AutomaticKeyboardSettings.ShippedLcids) {
                languageComboBox.Items.Add(new CultureInfo(lcid).DisplayName);
            }
            languageComboBox.SelectedIndex = 0;
        }

        private void addBtn_Click(object sender, EventArgs e) {
            int lcid = AutomaticKeyboardSettings.ShippedLcids[languageComboBox.SelectedIndex];
            // Process returns settings with a single pair, which is the only one taken: the chosen
            // language first with auto on, Russian second.
            KeyboardPair kp = new AutomaticKeyboardSettings(lcid, true, keyboardControl).Process().keyboardPairList[0];
            keyboardSettings.keyboardPairList.Add(kp);
            // Items.Add returns the new index, which selects the added pair.
            pairListBox.SelectedIndex = pairListBox.Items.Add(kp.displayName);
        }

        private void removeBtn_Click(object sender, EventArgs e) {
            int i = pairListBox.SelectedIndex;
            if (i >= 0) {
                keyboardSettings.keyboardPairList.RemoveAt(i);
                pairListBox.Items.RemoveAt(i);
                // Selects the item that moved into the freed slot, or the new last item when the
                // last was removed; an emptied list gives -1, which clears the selection.
                pairListBox.SelectedIndex = Math.Min(i, pairListBox.Items.Count - 1);
            }
        }

        private void upBtn_Click(object sender, EventArgs e) {
            MovePair(pairListBox.SelectedIndex, pairListBox.SelectedIndex - 1);
        }

        private void downBtn_Click(object sender, EventArgs e) {
            MovePair(pairListBox.SelectedIndex, pairListBox.SelectedIndex + 1);
        }

        // Swaps the selected pair with its neighbour at index to, in the list and the list box.
        private void MovePair(int from, int to) {
            // Up on the first item, Down on the last or no selection (from = -1) is ignored.
            if (from < 0 || to < 0 || to >= pairListBox.Items.Count) {
                return;
            }
            // Removing and reinserting at the neighbouring index swaps the two; e.g. from 2 to 1
            // takes out item 2, the old item 1 stays at 1 and is pushed to 2 by the insert.
            KeyboardPair kp = keyboardSettings.keyboardPairList[from];
            keyboardSettings.keyboardPairList.RemoveAt(from);
            keyboardSettings.keyboardPairList.Insert(to, kp);
            pairListBox.Items.RemoveAt(from);
            pairListBox.Items.Insert(to, kp.displayName);
            pairListBox.SelectedIndex = to;
        }

        private void InitializeComponent() {
            this.pairListBox = new System.Windows.Forms.ListBox();
            this.languageComboBox = new System.Windows.Forms.ComboBox();
            this.addBtn = new System.Windows.Forms.Button();
            this.removeBtn = new System.Windows.Forms.Button();
            this.upBtn = new System.Windows.Forms.Button();
            this.downBtn = new System.Windows.Forms.Button();
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pairListBox
            // 
            this.pairListBox.Location = new System.Drawing.Point(12, 12);
            this.pairListBox.Name = "pairListBox";
            this.pairListBox.Size = new System.Drawing.Size(250, 160);
            this.pairListBox.TabIndex = 0;
            // 
            // languageComboBox
            // 
            this.languageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.languageComboBox.Location = new System.Drawing.Point(12, 184);
            this.languageComboBox.Name = "languageComboBox";
            this.languageComboBox.Size = new System.Drawing.Size(250, 21);
            this.languageComboBox.TabIndex = 4;
            // 
            // addBtn
            // 
            this.addBtn.Location = new System.Drawing.Point(274, 183);
            this.addBtn.Name = "addBtn";
            this.addBtn.Size = new System.Drawing.Size(80, 23);
            this.addBtn.TabIndex = 5;
            this.addBtn.Text = "&Add";
            this.addBtn.UseVisualStyleBackColor = true;
            this.addBtn.Click += new System.EventHandler(this.addBtn_Click);
            // 
            // removeBtn
            // 
            this.removeBtn.Location = new System.Drawing.Point(274, 12);
            this.removeBtn.Name = "removeBtn";
            this.removeBtn.Size = new System.Drawing.Size(80, 23);
            this.removeBtn.TabIndex = 1;
            this.removeBtn.Text = "&Remove";
            this.removeBtn.UseVisualStyleBackColor = true;
            this.removeBtn.Click += new System.EventHandler(this.removeBtn_Click);
            // 
            // upBtn
            // 
            this.upBtn.Location = new System.Drawing.Point(274, 41);
            this.upBtn.Name = "upBtn";
            this.upBtn.Size = new System.Drawing.Size(80, 23);
            this.upBtn.TabIndex = 2;
            this.upBtn.Text = "&Up";
            this.upBtn.UseVisualStyleBackColor = true;
            this.upBtn.Click += new System.EventHandler(this.upBtn_Click);
            // 
            // downBtn
            // 
            this.downBtn.Location = new System.Drawing.Point(274, 70);
            this.downBtn.Name = "downBtn";
            this.downBtn.Size = new System.Drawing.Size(80, 23);
            this.downBtn.TabIndex = 3;
            this.downBtn.Text = "&Down";
            this.downBtn.UseVisualStyleBackColor = true;
            this.downBtn.Click += new System.EventHandler(this.downBtn_Click);
            // 
            // okBtn
            // 
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Location = new System.Drawing.Point(188, 222);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(80, 23);
            this.okBtn.TabIndex = 6;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            // 
            // cancelBtn
            // 
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(274, 222);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(80, 23);
            this.cancelBtn.TabIndex = 7;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // KeyboardSettingsDlg
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(366, 257);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.addBtn);
            this.Controls.Add(this.languageComboBox);
            this.Controls.Add(this.downBtn);
            this.Controls.Add(this.upBtn);
            this.Controls.Add(this.removeBtn);
            this.Controls.Add(this.pairListBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KeyboardSettingsDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Keyboard Settings";
            this.Load += new System.EventHandler(this.KeyboardSettingsDlg_Load);
            this.ResumeLayout(false);

        }
    }
}
