using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRARETIAControls {
    /// <summary>
    /// Menu item that raises UpdateCommand when its menu opens and whenever the application goes
    /// idle, so that its handler can set its state (and that of the buttons copying it).
    /// </summary>
    public class ToolStripMenuItemUpdateCommand : ToolStripMenuItem, ISupportInitialize {
        private Form hostingForm;
        private ToolStripDropDownItem ownerItem;

        /// <summary>
        /// Raised when the owning menu opens and when the application goes idle, for as long as
        /// HostingForm lives.
        /// </summary>
        public event EventHandler UpdateCommand;

        /// <summary>
        /// The form the item belongs to: idle updates run until it is closed or disposed.
        /// </summary>
        public Form HostingForm {
            get { return hostingForm; }
            set {
                Unhook();
                hostingForm = value;
                if (hostingForm != null) {
                    hostingForm.FormClosed += HostingForm_Gone;
                    hostingForm.Disposed += HostingForm_Gone;
                    Application.Idle += Application_Idle;
                }
            }
        }

        public void BeginInit() {
        }

        /// <summary>
        /// Hooks the owning item's DropDownOpening; the owner is known once the designer has
        /// built the menu.
        /// </summary>
        public void EndInit() {
            if (ownerItem != null) {
                ownerItem.DropDownOpening -= Owner_DropDownOpening;
            }
            ownerItem = OwnerItem as ToolStripDropDownItem;
            if (ownerItem != null) {
                ownerItem.DropDownOpening += Owner_DropDownOpening;
            }
        }

        protected virtual void OnUpdateCommand(EventArgs e) {
            if (UpdateCommand != null) {
                UpdateCommand(this, e);
            }
        }

        private void Owner_DropDownOpening(object sender, EventArgs e) {
            OnUpdateCommand(EventArgs.Empty);
        }

        private void Application_Idle(object sender, EventArgs e) {
            OnUpdateCommand(EventArgs.Empty);
        }

        private void HostingForm_Gone(object sender, EventArgs e) {
            Unhook();
        }

        // Application.Idle is static: left hooked, it would keep a closed window alive and run
        // handlers on its disposed controls.
        private void Unhook() {
            Application.Idle -= Application_Idle;
            if (hostingForm != null) {
                hostingForm.FormClosed -= HostingForm_Gone;
                hostingForm.Disposed -= HostingForm_Gone;
            }
        }
    }
}
