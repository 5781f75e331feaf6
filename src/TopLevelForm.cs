/*
 * Runs one editor window that combines a rich text box with an on-screen keyboard, and links both
 * to a document component and to a keyboard-layout switcher. Text flows in two directions. Each
 * edit copies the box's RTF into docViewComponent.Data and marks it modified. The component's
 * UpdateView event writes RTF back into the box, and the viewUpdating flag keeps that write from
 * being taken as a user edit. Keyboard settings are read from a binary file, or generated and
 * saved when no file exists, then passed to keyboardSwitcher and listed in the language combo box,
 * whose indexes match the settings list. UpdateCommand handlers keep the checked and enabled
 * states of menu items, toolbar buttons and context-menu items in step with the editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Globalization;
using System.Windows.Forms;
using RuTastComponents;
using DocViewControlLibrary;
using DragAndDropFileControlLibrary;
using FormatStripCtrls;
using FormPersistencyControlLibrary;
using MruLibrary;
using BRARETIAControls;
using BraretiaGlobal;

namespace RuTast
{
	/// <summary>
	/// The form hosts one view of a document. docViewComponent links the File menu, toolbar buttons
	/// and MRU manager to that document, and the Window menu uses its document list to reach the
	/// other open views.
	/// </summary>
	public class TopLevelForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// File name only; GetFullFileNameKeyboardSettings puts it inside a RuTast folder under the
        /// user's application-data folder.
        /// </summary>
        private const string fileNameKeyboardSettings = "KeyboardSettings.bin";
        /// <summary>
        /// Mode value for MapVirtualKey that translates a hardware scan code into a virtual-key
        /// code, as used by the on-screen key handlers.
        /// </summary>
        private const uint MAPVK_VSC_TO_VK = 1;
        /// <summary>
        /// Flag passed to keybd_event to send a key release instead of a key press.
        /// </summary>
        private const uint KEYEVENTF_KEYUP = 2;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileOpenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileNewToolStripMenuItem;
        internal DocViewControlLibrary.DocViewComponent docViewComponent;
        internal FormPersistencyControlLibrary.FormPersistencyComponent formPersistencyComponent;
        internal RichTextBoxRuTast richTextBox;
        private System.Windows.Forms.ToolStrip toolbarToolStrip;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem formatToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowNewWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem arrangeAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem fileSaveToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton fileNewToolStripButton;
        private System.Windows.Forms.ToolStripButton fileOpenToolStripButton;
        private System.Windows.Forms.ToolStripButton fileSaveToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem windowDocumentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileSaveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem filePageSetupToolStripMenuItem;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.ToolStripMenuItem filePrintPreviewToolStripMenuItem;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.ToolStripMenuItem filePrintToolStripMenuItem;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton filePrintToolStripButton;
        private System.Windows.Forms.ToolStripButton FilePrintPreviewToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem FileMruToolStripMenuItem;
        private MruLibrary.MruManager mruManager;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem fileExitToolStripMenuItem;
        private DragAndDropFileControlLibrary.DragAndDropFileComponent dragAndDropFileComponent1;
        private BRARETIAControls.ToolStripMenuItemUpdateCommand editUndoToolStripMenuItem;
        private BRARETIAControls.ToolStripMenuItemUpdateCommand editRedoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private BRARETIAControls.ToolStripMenuItemUpdateCommand editCutToolStripMenuItem;
        private BRARETIAControls.ToolStripMenuItemUpdateCommand editCopyToolStripMenuItem;
        private BRARETIAControls.ToolStripMenuItemUpdateCommand editPasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton editCutToolStripButton;
        private System.Windows.Forms.ToolStripButton editCopyToolStripButton;
        private System.Windows.Forms.ToolStripButton editPasteToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton editUndoToolStripButton;
        private System.Windows.Forms.ToolStripButton editRedoToolStripButton;
        private BRARETIAControls.ToolStripMenuItemUpdateCommand viewToolbarToolStripMenuItem;
        private BRARETIAControls.ToolStripMenuItemUpdateCommand viewFormatBarToolStripMenuItem;
        private BRARETIAControls.ToolStripMenuItemUpdateCommand viewStatusBarToolStripMenuItem;
        private System.Windows.Forms.Panel clientPanel;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ToolStrip formatToolStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private FormatStripCtrls.FormatStripButtonBold formatStripButtonBold1;
        private FormatStripCtrls.FormatStripButtonItalic formatStripButtonItalic1;
        private FormatStripCtrls.FormatStripButtonUnderline formatStripButtonUnderline1;
        private FormatStripCtrls.FormatStripColor formatStripColor1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private FormatStripCtrls.FormatStripButtonBullet formatStripButtonBullet;
        private FormatStripCtrls.ComboBoxFontName comboBoxFontName1;
        private FormatStripCtrls.ComboBoxFontSize comboBoxFontSize1;
        private RuTastComponents.KeyboardControl keyboardControl;
        private BRARETIAControls.ToolStripMenuItemUpdateCommand viewKeyboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem formatFontToolStripMenuItem;
        private BRARETIAControls.ToolStripMenuItemUpdateCommand formatBulletStyleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsKeyboardSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem switchInputLanguagesSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsSwitchToNextKeyboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton keyboardSettingsToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripComboBox languageToolStripComboBox;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.ToolStripMenuItem helpRuTastHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton toolsSwitchToNextKeyboardToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem helpRuTastOnlineToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem helpAboutRuTastToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip mainContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        /// <summary>
        /// True only while docViewComponent_UpdateView assigns RTF to the box, so
        /// richTextBox_TextChanged ignores the TextChanged events that assignment raises.
        /// </summary>
        private bool viewUpdating;

        /// <summary>
        /// Disposes the container that holds the components created with this.components, such as
        /// the context menu, MRU manager and document component, then lets the base form release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every menu, toolbar, dialog and component and wires their events; it runs first
        /// in the constructor because every later step uses these fields. Near its end the editor's
        /// GotFocus is also routed to TopLevelForm_Activated.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TopLevelForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileOpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSaveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.filePageSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filePrintPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filePrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.FileMruToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.fileExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editUndoToolStripMenuItem = new BRARETIAControls.ToolStripMenuItemUpdateCommand();
            this.editRedoToolStripMenuItem = new BRARETIAControls.ToolStripMenuItemUpdateCommand();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.editCutToolStripMenuItem = new BRARETIAControls.ToolStripMenuItemUpdateCommand();
            this.editCopyToolStripMenuItem = new BRARETIAControls.ToolStripMenuItemUpdateCommand();
            this.editPasteToolStripMenuItem = new BRARETIAControls.ToolStripMenuItemUpdateCommand();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolbarToolStripMenuItem = new BRARETIAControls.ToolStripMenuItemUpdateCommand();
            this.viewFormatBarToolStripMenuItem = new BRARETIAControls.ToolStripMenuItemUpdateCommand();
            this.viewKeyboardToolStripMenuItem = new BRARETIAControls.ToolStripMenuItemUpdateCommand();
            this.viewStatusBarToolStripMenuItem = new BRARETIAControls.ToolStripMenuItemUpdateCommand();
            this.formatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.formatFontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.formatBulletStyleToolStripMenuItem = new BRARETIAControls.ToolStripMenuItemUpdateCommand();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsSwitchToNextKeyboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsKeyboardSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.switchInputLanguagesSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowNewWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.arrangeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.windowDocumentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpRuTastHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpRuTastOnlineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.helpAboutRuTastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolbarToolStrip = new System.Windows.Forms.ToolStrip();
            this.fileNewToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.fileOpenToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.fileSaveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.filePrintToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.FilePrintPreviewToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.editCutToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.editCopyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.editPasteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.editUndoToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.editRedoToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.keyboardSettingsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.languageToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolsSwitchToNextKeyboardToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.richTextBox = new RichTextBoxRuTast();
            this.mainContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.formPersistencyComponent = new FormPersistencyControlLibrary.FormPersistencyComponent(this.components);
            this.dragAndDropFileComponent1 = new DragAndDropFileControlLibrary.DragAndDropFileComponent(this.components);
            this.clientPanel = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.keyboardControl = new RuTastComponents.KeyboardControl();
            this.formatToolStrip = new System.Windows.Forms.ToolStrip();
            this.comboBoxFontName1 = new FormatStripCtrls.ComboBoxFontName();
            this.comboBoxFontSize1 = new FormatStripCtrls.ComboBoxFontSize();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.formatStripButtonBold1 = new FormatStripCtrls.FormatStripButtonBold();
            this.formatStripButtonItalic1 = new FormatStripCtrls.FormatStripButtonItalic();
            this.formatStripButtonUnderline1 = new FormatStripCtrls.FormatStripButtonUnderline();
            this.formatStripColor1 = new FormatStripCtrls.FormatStripColor();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.formatStripButtonBullet = new FormatStripCtrls.FormatStripButtonBullet();
            this.mruManager = new MruLibrary.MruManager(this.components);
            this.docViewComponent = new DocViewControlLibrary.DocViewComponent(this.components);
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editUndoToolStripMenuItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editRedoToolStripMenuItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCutToolStripMenuItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCopyToolStripMenuItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPasteToolStripMenuItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewToolbarToolStripMenuItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFormatBarToolStripMenuItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewKeyboardToolStripMenuItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewStatusBarToolStripMenuItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formatBulletStyleToolStripMenuItem)).BeginInit();
            this.toolbarToolStrip.SuspendLayout();
            this.mainContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formPersistencyComponent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dragAndDropFileComponent1)).BeginInit();
            this.clientPanel.SuspendLayout();
            this.formatToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFontName1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFontSize1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mruManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.docViewComponent)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.formatToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.windowToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(557, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileNewToolStripMenuItem,
            this.fileOpenToolStripMenuItem,
            this.fileSaveToolStripMenuItem,
            this.fileSaveAsToolStripMenuItem,
            this.toolStripMenuItem2,
            this.filePageSetupToolStripMenuItem,
            this.filePrintPreviewToolStripMenuItem,
            this.filePrintToolStripMenuItem,
            this.toolStripMenuItem3,
            this.FileMruToolStripMenuItem,
            this.toolStripMenuItem4,
            this.fileExitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // fileNewToolStripMenuItem
            // 
            this.fileNewToolStripMenuItem.Image = global::RuTast.Properties.Resources.FileNew;
            this.fileNewToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.fileNewToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fileNewToolStripMenuItem.Name = "fileNewToolStripMenuItem";
            this.fileNewToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.fileNewToolStripMenuItem.Size = new System.Drawing.Size(170, 28);
            this.fileNewToolStripMenuItem.Text = "&New";
            // 
            // fileOpenToolStripMenuItem
            // 
            this.fileOpenToolStripMenuItem.Image = global::RuTast.Properties.Resources.FileOpen;
            this.fileOpenToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.fileOpenToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fileOpenToolStripMenuItem.Name = "fileOpenToolStripMenuItem";
            this.fileOpenToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.fileOpenToolStripMenuItem.Size = new System.Drawing.Size(170, 28);
            this.fileOpenToolStripMenuItem.Text = "&Open...";
            // 
            // fileSaveToolStripMenuItem
            // 
            this.fileSaveToolStripMenuItem.Image = global::RuTast.Properties.Resources.FileSave;
            this.fileSaveToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.fileSaveToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fileSaveToolStripMenuItem.Name = "fileSaveToolStripMenuItem";
            this.fileSaveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.fileSaveToolStripMenuItem.Size = new System.Drawing.Size(170, 28);
            this.fileSaveToolStripMenuItem.Text = "&Save";
            // 
            // fileSaveAsToolStripMenuItem
            // 
            this.fileSaveAsToolStripMenuItem.Name = "fileSaveAsToolStripMenuItem";
            this.fileSaveAsToolStripMenuItem.Size = new System.Drawing.Size(170, 28);
            this.fileSaveAsToolStripMenuItem.Text = "Save &As...";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(167, 6);
            // 
            // filePageSetupToolStripMenuItem
            // 
            this.filePageSetupToolStripMenuItem.Name = "filePageSetupToolStripMenuItem";
            this.filePageSetupToolStripMenuItem.Size = new System.Drawing.Size(170, 28);
            this.filePageSetupToolStripMenuItem.Text = "Page Set&up...";
            this.filePageSetupToolStripMenuItem.Click += new System.EventHandler(this.filePageSetupToolStripMenuItem_Click);
            // 
            // filePrintPreviewToolStripMenuItem
            // 
            this.filePrintPreviewToolStripMenuItem.Image = global::RuTast.Properties.Resources.FilePrintPreview;
            this.filePrintPreviewToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.filePrintPreviewToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.filePrintPreviewToolStripMenuItem.Name = "filePrintPreviewToolStripMenuItem";
            this.filePrintPreviewToolStripMenuItem.Size = new System.Drawing.Size(170, 28);
            this.filePrintPreviewToolStripMenuItem.Text = "Print Pre&view";
            this.filePrintPreviewToolStripMenuItem.Click += new System.EventHandler(this.filePrintPreviewToolStripMenuItem_Click);
            // 
            // filePrintToolStripMenuItem
            // 
            this.filePrintToolStripMenuItem.Image = global::RuTast.Properties.Resources.FilePrint;
            this.filePrintToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.filePrintToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.filePrintToolStripMenuItem.Name = "filePrintToolStripMenuItem";
            this.filePrintToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.filePrintToolStripMenuItem.Size = new System.Drawing.Size(170, 28);
            this.filePrintToolStripMenuItem.Text = "&Print...";
            this.filePrintToolStripMenuItem.Click += new System.EventHandler(this.filePrintToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(167, 6);
            // 
            // FileMruToolStripMenuItem
            // 
            this.FileMruToolStripMenuItem.Name = "FileMruToolStripMenuItem";
            this.FileMruToolStripMenuItem.Size = new System.Drawing.Size(170, 28);
            this.FileMruToolStripMenuItem.Text = "Last File";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(167, 6);
            // 
            // fileExitToolStripMenuItem
            // 
            this.fileExitToolStripMenuItem.Name = "fileExitToolStripMenuItem";
            this.fileExitToolStripMenuItem.Size = new System.Drawing.Size(170, 28);
            this.fileExitToolStripMenuItem.Text = "E&xit";
            this.fileExitToolStripMenuItem.Click += new System.EventHandler(this.fileExitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editUndoToolStripMenuItem,
            this.editRedoToolStripMenuItem,
            this.toolStripMenuItem5,
            this.editCutToolStripMenuItem,
            this.editCopyToolStripMenuItem,
            this.editPasteToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.editToolStripMenuItem.Text = "&Edit";
            // 
            // editUndoToolStripMenuItem
            // 
            this.editUndoToolStripMenuItem.HostingForm = this;
            this.editUndoToolStripMenuItem.Image = global::RuTast.Properties.Resources.EditUndo;
            this.editUndoToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.editUndoToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editUndoToolStripMenuItem.Name = "editUndoToolStripMenuItem";
            this.editUndoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.editUndoToolStripMenuItem.Size = new System.Drawing.Size(157, 28);
            this.editUndoToolStripMenuItem.Text = "&Undo";
            this.editUndoToolStripMenuItem.UpdateCommand += new System.EventHandler(this.editUndoToolStripMenuItem_UpdateCommand);
            this.editUndoToolStripMenuItem.Click += new System.EventHandler(this.editUndoToolStripMenuItem_Click);
            // 
            // editRedoToolStripMenuItem
            // 
            this.editRedoToolStripMenuItem.HostingForm = this;
            this.editRedoToolStripMenuItem.Image = global::RuTast.Properties.Resources.EditRedo;
            this.editRedoToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.editRedoToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editRedoToolStripMenuItem.Name = "editRedoToolStripMenuItem";
            this.editRedoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.editRedoToolStripMenuItem.Size = new System.Drawing.Size(157, 28);
            this.editRedoToolStripMenuItem.Text = "&Redo";
            this.editRedoToolStripMenuItem.UpdateCommand += new System.EventHandler(this.editRedoToolStripMenuItem_UpdateCommand);
            this.editRedoToolStripMenuItem.Click += new System.EventHandler(this.editRedoToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(154, 6);
            // 
            // editCutToolStripMenuItem
            // 
            this.editCutToolStripMenuItem.HostingForm = this;
            this.editCutToolStripMenuItem.Image = global::RuTast.Properties.Resources.EditCut;
            this.editCutToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.editCutToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editCutToolStripMenuItem.Name = "editCutToolStripMenuItem";
            this.editCutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.editCutToolStripMenuItem.Size = new System.Drawing.Size(157, 28);
            this.editCutToolStripMenuItem.Text = "Cu&t";
            this.editCutToolStripMenuItem.UpdateCommand += new System.EventHandler(this.editCutToolStripMenuItem_UpdateCommand);
            this.editCutToolStripMenuItem.Click += new System.EventHandler(this.editCutToolStripMenuItem_Click);
            // 
            // editCopyToolStripMenuItem
            // 
            this.editCopyToolStripMenuItem.HostingForm = this;
            this.editCopyToolStripMenuItem.Image = global::RuTast.Properties.Resources.EditCopy;
            this.editCopyToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.editCopyToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editCopyToolStripMenuItem.Name = "editCopyToolStripMenuItem";
            this.editCopyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.editCopyToolStripMenuItem.Size = new System.Drawing.Size(157, 28);
            this.editCopyToolStripMenuItem.Text = "&Copy";
            this.editCopyToolStripMenuItem.Click += new System.EventHandler(this.editCopyToolStripMenuItem_Click);
            // 
            // editPasteToolStripMenuItem
            // 
            this.editPasteToolStripMenuItem.HostingForm = this;
            this.editPasteToolStripMenuItem.Image = global::RuTast.Properties.Resources.EditPaste;
            this.editPasteToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.editPasteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editPasteToolStripMenuItem.Name = "editPasteToolStripMenuItem";
            this.editPasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.editPasteToolStripMenuItem.Size = new System.Drawing.Size(157, 28);
            this.editPasteToolStripMenuItem.Text = "&Paste";
            this.editPasteToolStripMenuItem.UpdateCommand += new System.EventHandler(this.editPasteToolStripMenuItem_UpdateCommand);
            this.editPasteToolStripMenuItem.Click += new System.EventHandler(this.editPasteToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewToolbarToolStripMenuItem,
            this.viewFormatBarToolStripMenuItem,
            this.viewKeyboardToolStripMenuItem,
            this.viewStatusBarToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // viewToolbarToolStripMenuItem
            // 
            this.viewToolbarToolStripMenuItem.HostingForm = this;
            this.viewToolbarToolStripMenuItem.Name = "viewToolbarToolStripMenuItem";
            this.viewToolbarToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.viewToolbarToolStripMenuItem.Text = "&Toolbar";
            this.viewToolbarToolStripMenuItem.UpdateCommand += new System.EventHandler(this.viewToolbarToolStripMenuItem_UpdateCommand);
            this.viewToolbarToolStripMenuItem.Click += new System.EventHandler(this.viewToolbarToolStripMenuItem_Click);
            // 
            // viewFormatBarToolStripMenuItem
            // 
            this.viewFormatBarToolStripMenuItem.HostingForm = this;
            this.viewFormatBarToolStripMenuItem.Name = "viewFormatBarToolStripMenuItem";
            this.viewFormatBarToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.viewFormatBarToolStripMenuItem.Text = "&Format Bar";
            this.viewFormatBarToolStripMenuItem.UpdateCommand += new System.EventHandler(this.viewFormatBarToolStripMenuItem_UpdateCommand);
            this.viewFormatBarToolStripMenuItem.Click += new System.EventHandler(this.viewFormatBarToolStripMenuItem_Click);
            // 
            // viewKeyboardToolStripMenuItem
            // 
            this.viewKeyboardToolStripMenuItem.HostingForm = this;
            this.viewKeyboardToolStripMenuItem.Name = "viewKeyboardToolStripMenuItem";
            this.viewKeyboardToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.viewKeyboardToolStripMenuItem.Text = "&Keyboard";
            this.viewKeyboardToolStripMenuItem.UpdateCommand += new System.EventHandler(this.viewKeyboardToolStripMenuItem_UpdateCommand);
            this.viewKeyboardToolStripMenuItem.Click += new System.EventHandler(this.viewKeyboardToolStripMenuItem_Click);
            // 
            // viewStatusBarToolStripMenuItem
            // 
            this.viewStatusBarToolStripMenuItem.HostingForm = this;
            this.viewStatusBarToolStripMenuItem.Name = "viewStatusBarToolStripMenuItem";
            this.viewStatusBarToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.viewStatusBarToolStripMenuItem.Text = "&Status Bar";
            this.viewStatusBarToolStripMenuItem.UpdateCommand += new System.EventHandler(this.viewStatusBarToolStripMenuItem_UpdateCommand);
            this.viewStatusBarToolStripMenuItem.Click += new System.EventHandler(this.viewStatusBarToolStripMenuItem_Click);
            // 
            // formatToolStripMenuItem
            // 
            this.formatToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.formatFontToolStripMenuItem,
            this.formatBulletStyleToolStripMenuItem});
            this.formatToolStripMenuItem.Name = "formatToolStripMenuItem";
            this.formatToolStripMenuItem.Size = new System.Drawing.Size(53, 20);
            this.formatToolStripMenuItem.Text = "Fo&rmat";
            // 
            // formatFontToolStripMenuItem
            // 
            this.formatFontToolStripMenuItem.Image = global::RuTast.Properties.Resources.FormatFont;
            this.formatFontToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.formatFontToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.formatFontToolStripMenuItem.Name = "formatFontToolStripMenuItem";
            this.formatFontToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.formatFontToolStripMenuItem.Size = new System.Drawing.Size(164, 28);
            this.formatFontToolStripMenuItem.Text = "&Font...";
            this.formatFontToolStripMenuItem.Click += new System.EventHandler(this.formatFontToolStripMenuItem_Click);
            // 
            // formatBulletStyleToolStripMenuItem
            // 
            this.formatBulletStyleToolStripMenuItem.HostingForm = this;
            this.formatBulletStyleToolStripMenuItem.Image = global::RuTast.Properties.Resources.FontBullets;
            this.formatBulletStyleToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.formatBulletStyleToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.formatBulletStyleToolStripMenuItem.Name = "formatBulletStyleToolStripMenuItem";
            this.formatBulletStyleToolStripMenuItem.Size = new System.Drawing.Size(164, 28);
            this.formatBulletStyleToolStripMenuItem.Text = "&Bullet Style";
            this.formatBulletStyleToolStripMenuItem.UpdateCommand += new System.EventHandler(this.formatBulletStyleToolStripMenuItem_UpdateCommand);
            this.formatBulletStyleToolStripMenuItem.Click += new System.EventHandler(this.formatBulletStyleToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolsSwitchToNextKeyboardToolStripMenuItem,
            this.toolsKeyboardSettingsToolStripMenuItem,
            this.switchInputLanguagesSettingsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // toolsSwitchToNextKeyboardToolStripMenuItem
            // 
            this.toolsSwitchToNextKeyboardToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("toolsSwitchToNextKeyboardToolStripMenuItem.Image")));
            this.toolsSwitchToNextKeyboardToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolsSwitchToNextKeyboardToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolsSwitchToNextKeyboardToolStripMenuItem.Name = "toolsSwitchToNextKeyboardToolStripMenuItem";
            this.toolsSwitchToNextKeyboardToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F12;
            this.toolsSwitchToNextKeyboardToolStripMenuItem.Size = new System.Drawing.Size(264, 28);
            this.toolsSwitchToNextKeyboardToolStripMenuItem.Text = "Switch to next &keyboard";
            this.toolsSwitchToNextKeyboardToolStripMenuItem.Click += new System.EventHandler(this.toolsSwitchToNextKeyboardToolStripMenuItem_Click);
            // 
            // toolsKeyboardSettingsToolStripMenuItem
            // 
            this.toolsKeyboardSettingsToolStripMenuItem.Image = global::RuTast.Properties.Resources.Tools;
            this.toolsKeyboardSettingsToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolsKeyboardSettingsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolsKeyboardSettingsToolStripMenuItem.Name = "toolsKeyboardSettingsToolStripMenuItem";
            this.toolsKeyboardSettingsToolStripMenuItem.Size = new System.Drawing.Size(264, 28);
            this.toolsKeyboardSettingsToolStripMenuItem.Text = "Keyboard &settings...";
            this.toolsKeyboardSettingsToolStripMenuItem.Click += new System.EventHandler(this.toolsKeyboardSettingsToolStripMenuItem_Click);
            // 
            // switchInputLanguagesSettingsToolStripMenuItem
            // 
            this.switchInputLanguagesSettingsToolStripMenuItem.Name = "switchInputLanguagesSettingsToolStripMenuItem";
            this.switchInputLanguagesSettingsToolStripMenuItem.Size = new System.Drawing.Size(264, 28);
            this.switchInputLanguagesSettingsToolStripMenuItem.Text = "&Hot key/Input languages settings...";
            this.switchInputLanguagesSettingsToolStripMenuItem.Click += new System.EventHandler(this.switchInputLanguagesSettingsToolStripMenuItem_Click);
            // 
            // windowToolStripMenuItem
            // 
            this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.windowNewWindowToolStripMenuItem,
            this.arrangeAllToolStripMenuItem,
            this.toolStripMenuItem1,
            this.windowDocumentToolStripMenuItem});
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            this.windowToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.windowToolStripMenuItem.Text = "&Window";
            // 
            // windowNewWindowToolStripMenuItem
            // 
            this.windowNewWindowToolStripMenuItem.Name = "windowNewWindowToolStripMenuItem";
            this.windowNewWindowToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.windowNewWindowToolStripMenuItem.Text = "&New Window";
            // 
            // arrangeAllToolStripMenuItem
            // 
            this.arrangeAllToolStripMenuItem.Name = "arrangeAllToolStripMenuItem";
            this.arrangeAllToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.arrangeAllToolStripMenuItem.Text = "&Arrange All";
            this.arrangeAllToolStripMenuItem.Click += new System.EventHandler(this.arrangeAllToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(144, 6);
            // 
            // windowDocumentToolStripMenuItem
            // 
            this.windowDocumentToolStripMenuItem.Name = "windowDocumentToolStripMenuItem";
            this.windowDocumentToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.windowDocumentToolStripMenuItem.Text = "Document";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpRuTastHelpToolStripMenuItem,
            this.helpRuTastOnlineToolStripMenuItem,
            this.toolStripSeparator9,
            this.helpAboutRuTastToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // helpRuTastHelpToolStripMenuItem
            // 
            this.helpRuTastHelpToolStripMenuItem.Name = "helpRuTastHelpToolStripMenuItem";
            this.helpRuTastHelpToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.helpRuTastHelpToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.helpRuTastHelpToolStripMenuItem.Text = "RuTast &Help";
            this.helpRuTastHelpToolStripMenuItem.Click += new System.EventHandler(this.helpRuTastHelpToolStripMenuItem_Click);
            // 
            // helpRuTastOnlineToolStripMenuItem
            // 
            this.helpRuTastOnlineToolStripMenuItem.Name = "helpRuTastOnlineToolStripMenuItem";
            this.helpRuTastOnlineToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.helpRuTastOnlineToolStripMenuItem.Text = "RuTast &Online";
            this.helpRuTastOnlineToolStripMenuItem.Click += new System.EventHandler(this.helpRuTastOnlineToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(160, 6);
            // 
            // helpAboutRuTastToolStripMenuItem
            // 
            this.helpAboutRuTastToolStripMenuItem.Name = "helpAboutRuTastToolStripMenuItem";
            this.helpAboutRuTastToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.helpAboutRuTastToolStripMenuItem.Text = "&About RuTast...";
            this.helpAboutRuTastToolStripMenuItem.Click += new System.EventHandler(this.helpAboutRuTastToolStripMenuItem_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Location = new System.Drawing.Point(0, 479);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(557, 22);
            this.statusStrip.TabIndex = 1;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolbarToolStrip
            // 
            this.toolbarToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileNewToolStripButton,
            this.fileOpenToolStripButton,
            this.fileSaveToolStripButton,
            this.toolStripSeparator1,
            this.filePrintToolStripButton,
            this.FilePrintPreviewToolStripButton,
            this.toolStripSeparator2,
            this.editCutToolStripButton,
            this.editCopyToolStripButton,
            this.editPasteToolStripButton,
            this.toolStripSeparator3,
            this.editUndoToolStripButton,
            this.editRedoToolStripButton,
            this.toolStripSeparator6,
            this.keyboardSettingsToolStripButton,
            this.toolStripSeparator7,
            this.languageToolStripComboBox,
            this.toolStripSeparator8,
            this.toolsSwitchToNextKeyboardToolStripButton});
            this.toolbarToolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolbarToolStrip.Name = "toolbarToolStrip";
            this.toolbarToolStrip.Size = new System.Drawing.Size(557, 29);
            this.toolbarToolStrip.TabIndex = 2;
            this.toolbarToolStrip.Text = "toolStrip1";
            // 
            // fileNewToolStripButton
            // 
            this.fileNewToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fileNewToolStripButton.Image = global::RuTast.Properties.Resources.FileNew;
            this.fileNewToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.fileNewToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fileNewToolStripButton.Name = "fileNewToolStripButton";
            this.fileNewToolStripButton.Size = new System.Drawing.Size(27, 26);
            this.fileNewToolStripButton.Text = "New";
            this.fileNewToolStripButton.ToolTipText = "New";
            // 
            // fileOpenToolStripButton
            // 
            this.fileOpenToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fileOpenToolStripButton.Image = global::RuTast.Properties.Resources.FileOpen;
            this.fileOpenToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.fileOpenToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fileOpenToolStripButton.Name = "fileOpenToolStripButton";
            this.fileOpenToolStripButton.Size = new System.Drawing.Size(27, 26);
            this.fileOpenToolStripButton.Text = "Open";
            this.fileOpenToolStripButton.ToolTipText = "Open";
            // 
            // fileSaveToolStripButton
            // 
            this.fileSaveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fileSaveToolStripButton.Image = global::RuTast.Properties.Resources.FileSave;
            this.fileSaveToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.fileSaveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fileSaveToolStripButton.Name = "fileSaveToolStripButton";
            this.fileSaveToolStripButton.Size = new System.Drawing.Size(27, 26);
            this.fileSaveToolStripButton.Text = "Save";
            this.fileSaveToolStripButton.ToolTipText = "Save";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 29);
            // 
            // filePrintToolStripButton
            // 
            this.filePrintToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.filePrintToolStripButton.Image = global::RuTast.Properties.Resources.FilePrint;
            this.filePrintToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.filePrintToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.filePrintToolStripButton.Name = "filePrintToolStripButton";
            this.filePrintToolStripButton.Size = new System.Drawing.Size(27, 26);
            this.filePrintToolStripButton.Text = "Print";
            this.filePrintToolStripButton.Click += new System.EventHandler(this.filePrintToolStripButton_Click);
            // 
            // FilePrintPreviewToolStripButton
            // 
            this.FilePrintPreviewToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.FilePrintPreviewToolStripButton.Image = global::RuTast.Properties.Resources.FilePrintPreview;
            this.FilePrintPreviewToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.FilePrintPreviewToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FilePrintPreviewToolStripButton.Name = "FilePrintPreviewToolStripButton";
            this.FilePrintPreviewToolStripButton.Size = new System.Drawing.Size(27, 26);
            this.FilePrintPreviewToolStripButton.Text = "Print Preview";
            this.FilePrintPreviewToolStripButton.Click += new System.EventHandler(this.FilePrintPreviewToolStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 29);
            // 
            // editCutToolStripButton
            // 
            this.editCutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editCutToolStripButton.Image = global::RuTast.Properties.Resources.EditCut;
            this.editCutToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.editCutToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editCutToolStripButton.Name = "editCutToolStripButton";
            this.editCutToolStripButton.Size = new System.Drawing.Size(27, 26);
            this.editCutToolStripButton.Text = "Cut";
            this.editCutToolStripButton.Click += new System.EventHandler(this.editCutToolStripButton_Click);
            // 
            // editCopyToolStripButton
            // 
            this.editCopyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editCopyToolStripButton.Image = global::RuTast.Properties.Resources.EditCopy;
            this.editCopyToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.editCopyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editCopyToolStripButton.Name = "editCopyToolStripButton";
            this.editCopyToolStripButton.Size = new System.Drawing.Size(27, 26);
            this.editCopyToolStripButton.Text = "Copy";
            this.editCopyToolStripButton.Click += new System.EventHandler(this.editCopyToolStripButton_Click);
            // 
            // editPasteToolStripButton
            // 
            this.editPasteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editPasteToolStripButton.Image = global::RuTast.Properties.Resources.EditPaste;
            this.editPasteToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.editPasteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editPasteToolStripButton.Name = "editPasteToolStripButton";
            this.editPasteToolStripButton.Size = new System.Drawing.Size(27, 26);
            this.editPasteToolStripButton.Text = "Paste";
            this.editPasteToolStripButton.Click += new System.EventHandler(this.editPasteToolStripButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 29);
            // 
            // editUndoToolStripButton
            // 
            this.editUndoToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editUndoToolStripButton.Image = global::RuTast.Properties.Resources.EditUndo;
            this.editUndoToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.editUndoToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editUndoToolStripButton.Name = "editUndoToolStripButton";
            this.editUndoToolStripButton.Size = new System.Drawing.Size(27, 26);
            this.editUndoToolStripButton.Text = "Undo";
            this.editUndoToolStripButton.Click += new System.EventHandler(this.editUndoToolStripButton_Click);
            // 
            // editRedoToolStripButton
            // 
            this.editRedoToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editRedoToolStripButton.Image = global::RuTast.Properties.Resources.EditRedo;
            this.editRedoToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.editRedoToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editRedoToolStripButton.Name = "editRedoToolStripButton";
            this.editRedoToolStripButton.Size = new System.Drawing.Size(27, 26);
            this.editRedoToolStripButton.Text = "Redo";
            this.editRedoToolStripButton.Click += new System.EventHandler(this.editRedoToolStripButton_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 29);
            // 
            // keyboardSettingsToolStripButton
            // 
            this.keyboardSettingsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.keyboardSettingsToolStripButton.Image = global::RuTast.Properties.Resources.Tools;
            this.keyboardSettingsToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.keyboardSettingsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.keyboardSettingsToolStripButton.Name = "keyboardSettingsToolStripButton";
            this.keyboardSettingsToolStripButton.Size = new System.Drawing.Size(27, 26);
            this.keyboardSettingsToolStripButton.Text = "Keyboard Settings";
            this.keyboardSettingsToolStripButton.Click += new System.EventHandler(this.keyboardSettingsToolStripButton_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 29);
            // 
            // languageToolStripComboBox
            // 
            this.languageToolStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.languageToolStripComboBox.Name = "languageToolStripComboBox";
            this.languageToolStripComboBox.Size = new System.Drawing.Size(141, 29);
            this.languageToolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.languageToolStripComboBox_SelectedIndexChanged);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 29);
            // 
            // toolsSwitchToNextKeyboardToolStripButton
            // 
            this.toolsSwitchToNextKeyboardToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolsSwitchToNextKeyboardToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("toolsSwitchToNextKeyboardToolStripButton.Image")));
            this.toolsSwitchToNextKeyboardToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolsSwitchToNextKeyboardToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolsSwitchToNextKeyboardToolStripButton.Name = "toolsSwitchToNextKeyboardToolStripButton";
            this.toolsSwitchToNextKeyboardToolStripButton.Size = new System.Drawing.Size(27, 26);
            this.toolsSwitchToNextKeyboardToolStripButton.Text = "Switch to next keyboard";
            this.toolsSwitchToNextKeyboardToolStripButton.Click += new System.EventHandler(this.toolsSwitchToNextKeyboardToolStripButton_Click);
            // 
            // pageSetupDialog1
            // 
            this.pageSetupDialog1.Document = this.printDocument1;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // printDialog1
            // 
            this.printDialog1.Document = this.printDocument1;
            this.printDialog1.UseEXDialog = true;
            // 
            // richTextBox
            // 
            this.richTextBox.ContextMenuStrip = this.mainContextMenuStrip;
            this.richTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox.Location = new System.Drawing.Point(0, 0);
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.Size = new System.Drawing.Size(557, 186);
            this.richTextBox.TabIndex = 4;
            this.richTextBox.Text = "";
            this.richTextBox.TextChanged += new System.EventHandler(this.richTextBox_TextChanged);
            // 
            // mainContextMenuStrip
            // 
            this.mainContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem});
            this.mainContextMenuStrip.Name = "mainContextMenuStrip";
            this.mainContextMenuStrip.Size = new System.Drawing.Size(120, 88);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Image = global::RuTast.Properties.Resources.EditCut;
            this.cutToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cutToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(119, 28);
            this.cutToolStripMenuItem.Text = "Cu&t";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Image = global::RuTast.Properties.Resources.EditCopy;
            this.copyToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.copyToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(119, 28);
            this.copyToolStripMenuItem.Text = "&Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Image = global::RuTast.Properties.Resources.EditPaste;
            this.pasteToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.pasteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(119, 28);
            this.pasteToolStripMenuItem.Text = "&Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // formPersistencyComponent
            // 
            this.formPersistencyComponent.HostingForm = this;
            this.formPersistencyComponent.LastForm = null;
            this.formPersistencyComponent.MoveToNextCascadePosition = false;
            // 
            // dragAndDropFileComponent1
            // 
            this.dragAndDropFileComponent1.HostingForm = this;
            this.dragAndDropFileComponent1.FileDropped += new DragAndDropFileControlLibrary.FileDroppedEventHandler(this.dragAndDropFileComponent1_FileDropped);
            // 
            // clientPanel
            // 
            this.clientPanel.BackColor = System.Drawing.SystemColors.Control;
            this.clientPanel.Controls.Add(this.splitter1);
            this.clientPanel.Controls.Add(this.richTextBox);
            this.clientPanel.Controls.Add(this.keyboardControl);
            this.clientPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clientPanel.Location = new System.Drawing.Point(0, 82);
            this.clientPanel.Name = "clientPanel";
            this.clientPanel.Size = new System.Drawing.Size(557, 397);
            this.clientPanel.TabIndex = 5;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 183);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(557, 3);
            this.splitter1.TabIndex = 5;
            this.splitter1.TabStop = false;
            // 
            // keyboardControl
            // 
            this.keyboardControl.ActiveColor = System.Drawing.Color.Blue;
            this.keyboardControl.ActiveFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.keyboardControl.ActiveText = default(RuTastComponents.ActiveKeyboardLayout);
            this.keyboardControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(223)))), ((int)(((byte)(255)))));
            this.keyboardControl.ContextMenuStripKey = null;
            this.keyboardControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.keyboardControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.keyboardControl.KeyIndent = new System.Drawing.Size(0, 0);
            this.keyboardControl.KeySize = new System.Drawing.Size(33, 33);
            this.keyboardControl.Location = new System.Drawing.Point(0, 186);
            this.keyboardControl.Name = "keyboardControl";
            this.keyboardControl.Offset = new System.Drawing.Point(3, 3);
            this.keyboardControl.PassiveColor = System.Drawing.Color.Black;
            this.keyboardControl.PassiveFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.keyboardControl.Size = new System.Drawing.Size(557, 211);
            this.keyboardControl.TabIndex = 6;
            this.keyboardControl.TabStop = false;
            this.keyboardControl.DoubleKeyClick += new System.EventHandler(this.keyboardControl_DoubleKeyClick);
            this.keyboardControl.KeyClick += new System.EventHandler(this.keyboardControl_KeyClick);
            // 
            // formatToolStrip
            // 
            this.formatToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.comboBoxFontName1,
            this.comboBoxFontSize1,
            this.toolStripSeparator4,
            this.formatStripButtonBold1,
            this.formatStripButtonItalic1,
            this.formatStripButtonUnderline1,
            this.formatStripColor1,
            this.toolStripSeparator5,
            this.formatStripButtonBullet});
            this.formatToolStrip.Location = new System.Drawing.Point(0, 53);
            this.formatToolStrip.Name = "formatToolStrip";
            this.formatToolStrip.Size = new System.Drawing.Size(557, 29);
            this.formatToolStrip.TabIndex = 6;
            this.formatToolStrip.Text = "toolStrip1";
            // 
            // comboBoxFontName1
            // 
            this.comboBoxFontName1.DropDownHeight = 300;
            this.comboBoxFontName1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFontName1.IntegralHeight = false;
            this.comboBoxFontName1.Items.AddRange(new object[] {
            "Arial",
            "Arial Black",
            "Arial Narrow",
            "Arial Unicode MS",
            "Book Antiqua",
            "Bookman Old Style",
            "Bookshelf Symbol 7",
            "Calibri",
            "Cambria",
            "Cambria Math",
            "Candara",
            "Century",
            "Century Gothic",
            "Comic Sans MS",
            "Consolas",
            "Constantia",
            "Corbel",
            "Courier New",
            "Estrangelo Edessa",
            "Franklin Gothic Medium",
            "Garamond",
            "Gautami",
            "Georgia",
            "Impact",
            "Kartika",
            "Latha",
            "Lucida Console",
            "Lucida Sans Unicode",
            "Mangal",
            "Marlett",
            "Microsoft Sans Serif",
            "Monotype Corsiva",
            "MS Outlook",
            "MS Reference Sans Serif",
            "MS Reference Specialty",
            "MT Extra",
            "MV Boli",
            "Nina",
            "Palatino Linotype",
            "PromtImperial",
            "Raavi",
            "Segoe Condensed",
            "Shruti",
            "Sylfaen",
            "Symbol",
            "Tahoma",
            "Times New Roman",
            "Trebuchet MS",
            "Tunga",
            "Verdana",
            "Vrinda",
            "Webdings",
            "Wingdings",
            "Wingdings 2",
            "Wingdings 3"});
            this.comboBoxFontName1.Name = "comboBoxFontName1";
            this.comboBoxFontName1.RichTextBoxCtrl = this.richTextBox;
            this.comboBoxFontName1.Size = new System.Drawing.Size(200, 29);
            this.comboBoxFontName1.Sorted = true;
            this.comboBoxFontName1.Text = "Times New Roman";
            // 
            // comboBoxFontSize1
            // 
            this.comboBoxFontSize1.DropDownHeight = 300;
            this.comboBoxFontSize1.IntegralHeight = false;
            this.comboBoxFontSize1.Items.AddRange(new object[] {
            "8",
            "9",
            "10",
            "11",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "26",
            "28",
            "36",
            "48",
            "72"});
            this.comboBoxFontSize1.Name = "comboBoxFontSize1";
            this.comboBoxFontSize1.RichTextBoxCtrl = this.richTextBox;
            this.comboBoxFontSize1.Size = new System.Drawing.Size(121, 29);
            this.comboBoxFontSize1.Text = "12";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 29);
            // 
            // formatStripButtonBold1
            // 
            this.formatStripButtonBold1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.formatStripButtonBold1.Image = global::RuTast.Properties.Resources.FontBold;
            this.formatStripButtonBold1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.formatStripButtonBold1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.formatStripButtonBold1.Name = "formatStripButtonBold1";
            this.formatStripButtonBold1.RichTextBoxCtrl = this.richTextBox;
            this.formatStripButtonBold1.Size = new System.Drawing.Size(27, 26);
            this.formatStripButtonBold1.Text = "formatStripButtonBold1";
            // 
            // formatStripButtonItalic1
            // 
            this.formatStripButtonItalic1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.formatStripButtonItalic1.Image = global::RuTast.Properties.Resources.FontItalic;
            this.formatStripButtonItalic1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.formatStripButtonItalic1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.formatStripButtonItalic1.Name = "formatStripButtonItalic1";
            this.formatStripButtonItalic1.RichTextBoxCtrl = this.richTextBox;
            this.formatStripButtonItalic1.Size = new System.Drawing.Size(27, 26);
            this.formatStripButtonItalic1.Text = "formatStripButtonItalic1";
            // 
            // formatStripButtonUnderline1
            // 
            this.formatStripButtonUnderline1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.formatStripButtonUnderline1.Image = global::RuTast.Properties.Resources.FontUnderline;
            this.formatStripButtonUnderline1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.formatStripButtonUnderline1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.formatStripButtonUnderline1.Name = "formatStripButtonUnderline1";
            this.formatStripButtonUnderline1.RichTextBoxCtrl = this.richTextBox;
            this.formatStripButtonUnderline1.Size = new System.Drawing.Size(27, 26);
            this.formatStripButtonUnderline1.Text = "formatStripButtonUnderline1";
            // 
            // formatStripColor1
            // 
            this.formatStripColor1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.formatStripColor1.Image = global::RuTast.Properties.Resources.FontColor;
            this.formatStripColor1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.formatStripColor1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.formatStripColor1.Name = "formatStripColor1";
            this.formatStripColor1.ShowDropDownArrow = false;
            this.formatStripColor1.Size = new System.Drawing.Size(27, 26);
            this.formatStripColor1.Text = "formatStripColor1";
            this.formatStripColor1.ToolTipText = "Farbe";
            this.formatStripColor1.ColorPick += new FormatStripCtrls.FormatStripColor.ColorPickDelegate(this.formatStripColor1_ColorPick);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 29);
            // 
            // formatStripButtonBullet
            // 
            this.formatStripButtonBullet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.formatStripButtonBullet.Image = global::RuTast.Properties.Resources.FontBullets;
            this.formatStripButtonBullet.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.formatStripButtonBullet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.formatStripButtonBullet.Name = "formatStripButtonBullet";
            this.formatStripButtonBullet.RichTextBoxCtrl = this.richTextBox;
            this.formatStripButtonBullet.Size = new System.Drawing.Size(27, 26);
            this.formatStripButtonBullet.Text = "formatStripButtonBullet1";
            // 
            // mruManager
            // 
            this.mruManager.MruListMenu = this.FileMruToolStripMenuItem;
            this.mruManager.MruMenuItemFileMissing += new MruLibrary.MruMenuItemFileMissingEventHandler(this.mruManager_MruMenuItemFileMissing);
            this.mruManager.MruMenuItemClick += new MruLibrary.MruMenuItemClickEventHandler(this.mruManager1_MruMenuItemClick);
            // 
            // docViewComponent
            // 
            this.docViewComponent.AutosaveOnClosing = false;
            this.docViewComponent.Doc = null;
            this.docViewComponent.FileName = "";
            this.docViewComponent.FileNewMenuItem = this.fileNewToolStripMenuItem;
            this.docViewComponent.FileNewToolStripButton = this.fileNewToolStripButton;
            this.docViewComponent.FileOpenMenuItem = this.fileOpenToolStripMenuItem;
            this.docViewComponent.FileOpenToolStripButton = this.fileOpenToolStripButton;
            this.docViewComponent.FileSaveAsMenuItem = this.fileSaveAsToolStripMenuItem;
            this.docViewComponent.FileSaveMenuItem = this.fileSaveToolStripMenuItem;
            this.docViewComponent.FileSaveToolStripButton = this.fileSaveToolStripButton;
            this.docViewComponent.HostingForm = this;
            this.docViewComponent.MruManager = this.mruManager;
            this.docViewComponent.WindowDocumentMenuItem = this.windowDocumentToolStripMenuItem;
            this.docViewComponent.WindowNewWindowsMenuItem = this.windowNewWindowToolStripMenuItem;
            this.docViewComponent.UpdateView += new System.EventHandler(this.docViewComponent_UpdateView);
            // 
            // helpProvider
            // 
            this.helpProvider.HelpNamespace = "RuTast.chm";
            // 
            // TopLevelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(223)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(557, 501);
            this.Controls.Add(this.clientPanel);
            this.Controls.Add(this.formatToolStrip);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolbarToolStrip);
            this.Controls.Add(this.menuStrip1);
            this.helpProvider.SetHelpKeyword(this, "index.htm");
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "TopLevelForm";
            this.helpProvider.SetShowHelp(this, true);
            this.Text = "RuTast 2.1";
            this.InputLanguageChanged += new System.Windows.Forms.InputLanguageChangedEventHandler(this.TopLevelForm_InputLanguageChanged);
            this.Shown += new System.EventHandler(this.TopLevelForm_Shown);
            this.Activated += new System.EventHandler(this.TopLevelForm_Activated);
            this.richTextBox.GotFocus += new System.EventHandler(this.TopLevelForm_Activated);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editUndoToolStripMenuItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editRedoToolStripMenuItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCutToolStripMenuItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editCopyToolStripMenuItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPasteToolStripMenuItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewToolbarToolStripMenuItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFormatBarToolStripMenuItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewKeyboardToolStripMenuItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewStatusBarToolStripMenuItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formatBulletStyleToolStripMenuItem)).EndInit();
            this.toolbarToolStrip.ResumeLayout(false);
            this.toolbarToolStrip.PerformLayout();
            this.mainContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.formPersistencyComponent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dragAndDropFileComponent1)).EndInit();
            this.clientPanel.ResumeLayout(false);
            this.formatToolStrip.ResumeLayout(false);
            this.formatToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFontName1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFontSize1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mruManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.docViewComponent)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Replaced as a whole by LoadKeyboardSettings or by the settings dialog; the order of its
        /// keyboardPairList defines the indexes of languageToolStripComboBox.
        /// </summary>
        private RuTastComponents.KeyboardSettings keyboardSettings = new RuTastComponents.KeyboardSettings();
        /// <summary>
        /// Created together with the form, so it exists before the constructor body assigns its
        /// keyboard control and subscribes to its event.
        /// </summary>
        private RuTastKeyboardSwitcher keyboardSwitcher = new RuTastKeyboardSwitcher();

		/// <summary>
		/// Order matters: controls must exist before settings are loaded, because loading fills the
		/// combo box and may pass keyboardControl to the automatic setup.
		/// </summary>
		public TopLevelForm()
		{
			InitializeComponent();

            // Also hands the settings to keyboardSwitcher, which must happen before the switcher
            // is synchronized below.
            LoadKeyboardSettings();
            keyboardSwitcher.keyboardControl = keyboardControl;
            // Subscribing before SynchronizeWithWindows lets any switch event raised during
            // synchronization update the editor layout and combo selection.
            keyboardSwitcher.KeyboardSwitchEvent += new EventHandler(KeyboardSwitchEvent);
            keyboardSwitcher.SynchronizeWithWindows();
            // Needs the fully set up switcher; the input-language and hot-key handlers further
            // down use this field.
            windowsLangChanger = new WindowsLangChanger(keyboardSwitcher);
        }

        /// <summary>
        /// The sender is the layout now in effect, and the editor keeps it for later key lookups.
        /// The index of the current pair in the settings list equals its combo index, because both
        /// come from the same list. A pair missing from the list gives -1, and the bounds check
        /// then leaves the selection unchanged.
        /// </summary>
        private void KeyboardSwitchEvent(object sender,EventArgs e)
        {
            richTextBox.keyboardLayoutWithAuto = (KeyboardLayoutWithAuto)sender;
            int i = keyboardSettings.keyboardPairList.IndexOf(keyboardSwitcher.currentKeyboardPair);
            if ((i >= 0) && (i < languageToolStripComboBox.Items.Count))
            {
                // Setting a new index raises languageToolStripComboBox_SelectedIndexChanged, which
                // passes that same pair back to the switcher.
                languageToolStripComboBox.SelectedIndex = i;
            }
        }

        /// <summary>
        /// Two paths. If the settings file exists it is deserialized. If not, settings are built
        /// from the current UI culture's LCID and saved at once, so the next start takes the file
        /// path. Both paths end by handing the result to the switcher and refilling the combo box.
        /// </summary>
        private void LoadKeyboardSettings()
        {
            // The call also creates the RuTast folder when it is missing, so the check has a side
            // effect even if the file is absent.
            if (File.Exists(GetFullFileNameKeyboardSettings()))
            {
                using (Stream fs = new FileStream(GetFullFileNameKeyboardSettings(), FileMode.Open, FileAccess.Read))
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    keyboardSettings = (RuTastComponents.KeyboardSettings)bf.Deserialize(fs);
                }
            }
            else
            {
                try
                {
                    AutomaticKeyboardSettings aks = new AutomaticKeyboardSettings(CultureInfo.CurrentUICulture.LCID, true, keyboardControl);
                    keyboardSettings = aks.Process();
                    // If Process throws, this save is skipped; if the save itself throws,
                    // keyboardSettings already holds the new value but no file is written.
                    SaveKeyboardSettings();
                }
                catch (Exception e)
                {
                    // After a failure the field keeps its earlier value, the default instance from
                    // the field initializer, and startup continues with it.
                    MessageBox.Show(e.Message, Application.ProductName);
                }
            }
            // The switcher gets the same object the form holds, so both see the same settings
            // until the dialog replaces them.
            keyboardSwitcher.KeyboardSettings = keyboardSettings;
            PopulateLanguageComboBox();
        }

        /// <summary>
        /// Fills the combo box with one display name per keyboard pair, in list order, so combo
        /// index i always refers to keyboardPairList[i]. Clearing first keeps a reload from adding
        /// duplicate entries.
        /// </summary>
        private void PopulateLanguageComboBox()
        {
            languageToolStripComboBox.Items.Clear();
            foreach (KeyboardPair kp in keyboardSettings.keyboardPairList)
            {
                languageToolStripComboBox.Items.Add(kp.displayName);
            }
        }

        /// <summary>
        /// FileMode.Create replaces any existing file, so the file always holds exactly the last
        /// saved settings object.
        /// </summary>
        private void SaveKeyboardSettings()
        {
            using (Stream fs = new FileStream(GetFullFileNameKeyboardSettings(), FileMode.Create, FileAccess.Write))
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(fs, keyboardSettings);
            }
        }

        /// <summary>
        /// Builds the path by string concatenation, for example the application-data folder
        /// followed by \RuTast\KeyboardSettings.bin. The folder is created here when missing, so
        /// callers can open the file without checking.
        /// </summary>
        private string GetFullFileNameKeyboardSettings()
        {
            string dataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string folderName = dataFolder + "\\RuTast\\";
            if (!Directory.Exists(folderName))
            {
                Directory.CreateDirectory(folderName);
            }
            return folderName + fileNameKeyboardSettings;
        }

        /// <summary>
        /// Every user edit copies the whole RTF into the document and sets Modified. Edits made by
        /// UpdateView are skipped through viewUpdating.
        /// </summary>
        private void richTextBox_TextChanged(object sender, EventArgs e)
        {
            if (viewUpdating) return;
            docViewComponent.Data = richTextBox.Rtf;
            docViewComponent.Modified = true;
        }

  		/// <summary>
  		/// Receives RTF from the document component, for example after a file is opened or another
  		/// view of the same document changes, and shows it without marking the document modified.
  		/// </summary>
  		private void docViewComponent_UpdateView(object sender, System.EventArgs e)
		{
            viewUpdating = true;
            // The finally block resets the flag even when the cast or the RTF assignment throws.
            // Otherwise every later user edit would be ignored.
            try
            {
                richTextBox.Rtf = (string)((UpdateViewEventArgs)e).Data;
            }
            finally
            {
                viewUpdating = false;
            }
		}

 		/// <summary>
 		/// The dialog is bound to printDocument1, so its page settings apply to both preview and
 		/// print.
 		/// </summary>
 		private void filePageSetupToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            this.pageSetupDialog1.ShowDialog();
        }

		private void filePrintPreviewToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            FilePrintPreview();
		}

        /// <summary>
        /// Places the preview over this form at the same position and size instead of the dialog's
        /// default placement.
        /// </summary>
        private void FilePrintPreview()
        {
            printPreviewDialog1.StartPosition = FormStartPosition.Manual;
            printPreviewDialog1.Location = this.Location;
            printPreviewDialog1.Size = this.Size;
            printPreviewDialog1.ShowDialog();
        }

        /// <summary>
        /// Character index where the next printed page begins. It is reset at the start of each
        /// print or preview job.
        /// </summary>
        int checkPrint;
        private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Each preview or print run raises BeginPrint, so each run starts again at character 0
            // rather than where the previous run stopped.
            checkPrint = 0;
        }

        /// <summary>
        /// Prints one page starting at checkPrint and stores the returned index as the start of the
        /// next page. For example, with 5000 characters, a first page that returns 2100 sets
        /// HasMorePages to true and the next page starts at 2100. Once the index reaches
        /// TextLength, printing stops. Empty text ends after one page.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            checkPrint = richTextBox.Print(checkPrint, richTextBox.TextLength, e);
            if (checkPrint < richTextBox.TextLength)
            {
                e.HasMorePages = true;
                return;
            }
            e.HasMorePages = false;
        }

		private void filePrintToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            FilePrint();
		}

        /// <summary>
        /// Prints only when the user confirms the printer dialog; Cancel does nothing.
        /// </summary>
        private void FilePrint()
        {
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                printDocument1.Print();
            }
        }

		private void filePrintToolStripButton_Click(object sender, System.EventArgs e)
		{
			FilePrint();
		}

		private void FilePrintPreviewToolStripButton_Click(object sender, System.EventArgs e)
		{
			FilePrintPreview();
		}

		/// <summary>
		/// Closes every open window of the application, not only this one.
		/// </summary>
		private void fileExitToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            Application.Exit();
		}

        /// <summary>
        /// Opening goes through the document component, so the file is loaded the same way as from
        /// File Open.
        /// </summary>
        private void mruManager1_MruMenuItemClick(object sender, MruMenuItemClickEventArgs e)
        {
            docViewComponent.FileOpen(e.Filename);
        }

		/// <summary>
		/// Each dropped file is opened in turn through the document component, in the order the
		/// drop event lists them.
		/// </summary>
		private void dragAndDropFileComponent1_FileDropped(object sender, FileDroppedEventArgs e)
		{
            foreach (string filename in e.Filenames)
            {
                docViewComponent.FileOpen(filename);
            }
		}

        private void EditUndo()
        {
            richTextBox.Undo();
        }

        private void editUndoToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            EditUndo();
        }

		/// <summary>
		/// The menu item's state is copied to the toolbar button so both always agree; the Redo
		/// handler follows the same pattern.
		/// </summary>
		private void editUndoToolStripMenuItem_UpdateCommand(object sender, System.EventArgs e)
		{
            editUndoToolStripMenuItem.Enabled = richTextBox.CanUndo;
            editUndoToolStripButton.Enabled = editUndoToolStripMenuItem.Enabled;
        }

        private void editRedoToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            EditRedo();
        }

        private void EditRedo()
        {
            richTextBox.Redo();
        }

		private void editRedoToolStripMenuItem_UpdateCommand(object sender, System.EventArgs e)
		{
            editRedoToolStripMenuItem.Enabled = richTextBox.CanRedo;
            editRedoToolStripButton.Enabled = editRedoToolStripMenuItem.Enabled;
        }

		private void editUndoToolStripButton_Click(object sender, System.EventArgs e)
		{
			EditUndo();
		}

		private void editRedoToolStripButton_Click(object sender, System.EventArgs e)
		{
			EditRedo();
		}

        private void editCutToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            EditCut();
        }

		private void EditCut()
		{
            richTextBox.Cut();
 		}

		/// <summary>
		/// The Copy items have no UpdateCommand handler of their own, so this handler sets Cut and
		/// Copy for the menu, toolbar and context menu from one test. With an empty selection all
		/// six are disabled.
		/// </summary>
		private void editCutToolStripMenuItem_UpdateCommand(object sender, System.EventArgs e)
		{
            editCutToolStripMenuItem.Enabled = richTextBox.SelectedText.Length > 0;
            editCutToolStripButton.Enabled = editCutToolStripMenuItem.Enabled;
            cutToolStripMenuItem.Enabled = editCutToolStripMenuItem.Enabled;
            editCopyToolStripMenuItem.Enabled = editCutToolStripMenuItem.Enabled;
            editCopyToolStripButton.Enabled = editCutToolStripMenuItem.Enabled;
            copyToolStripMenuItem.Enabled = editCopyToolStripMenuItem.Enabled;
   		}

		private void editCutToolStripButton_Click(object sender, System.EventArgs e)
		{
			EditCut();
		}

        private void editCopyToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            EditCopy();
        }

        private void EditCopy()
        {
            richTextBox.Copy();
        }

		private void editCopyToolStripButton_Click(object sender, System.EventArgs e)
		{
			EditCopy();
		}

        private void editPasteToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            EditPaste();
        }

		private void EditPaste()
		{
            richTextBox.Paste();
        }

		/// <summary>
		/// Paste is enabled as soon as any clipboard format is one the editor can paste. A null
		/// clipboard object is replaced by an empty DataObject, which lists no formats, so paste is
		/// then disabled. The result is shared by the menu, toolbar and context-menu items.
		/// </summary>
		private void editPasteToolStripMenuItem_UpdateCommand(object sender, System.EventArgs e)
		{
            bool pasteOk = false;
            foreach (string s in (Clipboard.GetDataObject() ?? new DataObject()).GetFormats())
            {
                if (richTextBox.CanPaste(DataFormats.GetFormat(s)))
                {
                    pasteOk = true;
                    break;
                }
            }
            editPasteToolStripMenuItem.Enabled = pasteOk;
            editPasteToolStripButton.Enabled = pasteOk;
            pasteToolStripMenuItem.Enabled = pasteOk;
        }
 
		private void editPasteToolStripButton_Click(object sender, System.EventArgs e)
		{
			EditPaste();
		}

		/// <summary>
		/// Toggles visibility; the UpdateCommand handler below shows the result as the item's check
		/// mark. The other View items follow the same pattern.
		/// </summary>
		private void viewToolbarToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            toolbarToolStrip.Visible = !toolbarToolStrip.Visible;
		}

        private void viewToolbarToolStripMenuItem_UpdateCommand(object sender, System.EventArgs e)
        {
            viewToolbarToolStripMenuItem.Checked = toolbarToolStrip.Visible;
        }

		private void viewFormatBarToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            formatToolStrip.Visible = !formatToolStrip.Visible;
		}

        private void viewFormatBarToolStripMenuItem_UpdateCommand(object sender, System.EventArgs e)
        {
            viewFormatBarToolStripMenuItem.Checked = formatToolStrip.Visible;
        }

        /// <summary>
        /// The picked color applies only to the current selection, or to text typed at the caret
        /// when nothing is selected.
        /// </summary>
        private void formatStripColor1_ColorPick(object sender, ColorPickArgs e)
        {
            richTextBox.SelectionColor = e.clr;
        }

        private void viewKeyboardToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            keyboardControl.Visible = !keyboardControl.Visible;
        }

        private void viewKeyboardToolStripMenuItem_UpdateCommand(object sender, System.EventArgs e)
        {
            viewKeyboardToolStripMenuItem.Checked = keyboardControl.Visible;
        }

        private void viewStatusBarToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            statusStrip.Visible = !statusStrip.Visible;
        }

        private void viewStatusBarToolStripMenuItem_UpdateCommand(object sender, System.EventArgs e)
        {
            viewStatusBarToolStripMenuItem.Checked = statusStrip.Visible;
        }

        /// <summary>
        /// Opens a font dialog preset with the selection's font and color, and on OK applies both
        /// to the selection. The format strip's combo boxes and buttons are then told to refresh,
        /// because they do not see the change on their own.
        /// </summary>
        private void formatFontToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            FontDialog fd = new FontDialog();
            fd.Font = richTextBox.SelectionFont;
            fd.Color = richTextBox.SelectionColor;
            fd.ShowColor = true;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                richTextBox.SelectionFont = fd.Font;
                richTextBox.SelectionColor = fd.Color;
                // Separators and the color button are neither FormatStripComboBox nor
                // FormatStripButton, so they are skipped.
                foreach (Component c in formatToolStrip.Items)
                {
                    if (c is FormatStripComboBox)
                    {
                        (c as FormatStripComboBox).UpdateInterface();
                    }
                    else if (c is FormatStripButton)
                    {
                        (c as FormatStripButton).UpdateInterface();
                    }
                }
            }
         }

        /// <summary>
        /// The menu item delegates to the bullet button so both share one toggle, and its
        /// UpdateCommand copies the button's Checked state.
        /// </summary>
        private void formatBulletStyleToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            formatStripButtonBullet.PerformClick();
        }

        private void formatBulletStyleToolStripMenuItem_UpdateCommand(object sender, System.EventArgs e)
        {
            formatBulletStyleToolStripMenuItem.Checked = formatStripButtonBullet.Checked;
        }

        /// <summary>
        /// The dialog edits a clone, so Cancel leaves the current settings untouched. On OK the new
        /// settings go to the switcher, are saved, refill the combo box, and only then is the
        /// switcher synchronized with Windows. The combo box must already be refilled when switch
        /// events arrive.
        /// </summary>
        private void toolsKeyboardSettingsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            KeyboardSettingsDlg dlg = new KeyboardSettingsDlg();
            dlg.keyboardSettings = keyboardSettings.Clone();
            dlg.keyboardControl = keyboardControl;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                keyboardSettings = dlg.keyboardSettings;
                keyboardSwitcher.KeyboardSettings = keyboardSettings;
                SaveKeyboardSettings();
                PopulateLanguageComboBox();
                keyboardSwitcher.SynchronizeWithWindows();
            }
        }

        /// <summary>
        /// Created in the constructor from keyboardSwitcher; it holds the hot-key sequence and
        /// reacts to Windows input-language changes.
        /// </summary>
        internal WindowsLangChanger windowsLangChanger;
        /// <summary>
        /// Windows input-language changes on this form are passed on so the switcher can follow
        /// them.
        /// </summary>
        private void TopLevelForm_InputLanguageChanged(object sender, InputLanguageChangedEventArgs e)
        {
            windowsLangChanger.CheckLangChange();
        }

        private void switchInputLanguagesSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The app's own hot-key dialog is used only when BraretiaInputLanguage.Count is 1. In
            // every other case the Windows input-language control panel is opened, and a failure
            // to start it is ignored.
            if (BraretiaInputLanguage.Count == 1)
            {
                SwitchInputLanguageDlg dlg = new SwitchInputLanguageDlg();
                // Maps the stored sequence to a radio button. Any value other than ctrlShift or
                // none checks the Alt+Shift button.
                switch (windowsLangChanger.keySequence)
                {
                    case KeySequence.ctrlShift:
                        dlg.ctrlShiftRadioButton.Checked = true;
                        break;
                    case KeySequence.none:
                        dlg.noneRadioButton.Checked = true;
                        break;
                    default:
                        dlg.altShiftRadioButton.Checked = true;
                        break;
                }
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (dlg.ctrlShiftRadioButton.Checked)
                    {
                        windowsLangChanger.keySequence = KeySequence.ctrlShift;
                    }
                    else if (dlg.noneRadioButton.Checked)
                    {
                        windowsLangChanger.keySequence = KeySequence.none;
                    }
                    else
                    {
                        windowsLangChanger.keySequence = KeySequence.altShift;
                    }
                    // Saved as an integer in the application settings so the chosen sequence
                    // survives a restart.
                    Properties.Settings.Default.SwitchInputLanguage = (int)windowsLangChanger.keySequence;
                    Properties.Settings.Default.Save();
                }
            }
            else
            {
                try
                {
                    // Starts the Windows control panel with the input-language applet.
                    ProcessStartInfo psi = new ProcessStartInfo("control.exe", "input.dll");
                    Process.Start(psi);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Turns a click on an on-screen key into a real keystroke. The key's scancode looks up the
        /// key in the editor's current layout, that key's scan code is mapped to a virtual-key
        /// code, and a press and a release are sent to whichever window has the input focus. The
        /// byte casts keep only the low 8 bits, so 0x11E would be sent as 0x1E.
        /// </summary>
        private void keyboardControl_KeyClick(object sender, EventArgs e)
        {
            KeyboardKeyControl kc = sender as KeyboardKeyControl;
            KeyboardKey keyboardKey = richTextBox.keyboardLayoutWithAuto.keyboardLayout[kc.Scancode];
            uint virtKey = BraretiaAPI.MapVirtualKey((uint)keyboardKey.scanCode, MAPVK_VSC_TO_VK);
            BraretiaAPI.keybd_event((byte)virtKey, (byte)keyboardKey.scanCode, 0, UIntPtr.Zero);
            BraretiaAPI.keybd_event((byte)virtKey, (byte)keyboardKey.scanCode, KEYEVENTF_KEYUP, UIntPtr.Zero);
        }

        /// <summary>
        /// Does the same as keyboardControl_KeyClick: one press and one release for the key that
        /// was double-clicked.
        /// </summary>
        private void keyboardControl_DoubleKeyClick(object sender, EventArgs e)
        {
            KeyboardKeyControl kc = sender as KeyboardKeyControl;
            KeyboardKey keyboardKey = richTextBox.keyboardLayoutWithAuto.keyboardLayout[kc.Scancode];
            uint virtKey = BraretiaAPI.MapVirtualKey((uint)keyboardKey.scanCode, MAPVK_VSC_TO_VK);
            BraretiaAPI.keybd_event((byte)virtKey, (byte)keyboardKey.scanCode, 0, UIntPtr.Zero);
            BraretiaAPI.keybd_event((byte)virtKey, (byte)keyboardKey.scanCode, KEYEVENTF_KEYUP, UIntPtr.Zero);
        }

        private void toolsSwitchToNextKeyboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolsSwitchToNextKeyboard();
        }

        /// <summary>
        /// Shared by the menu item, with its F12 shortcut, and the toolbar button; the switcher
        /// chooses the next pair.
        /// </summary>
        private void toolsSwitchToNextKeyboard()
        {
            keyboardSwitcher.SwitchToNextKeyboard();
        }

        private void keyboardSettingsToolStripButton_Click(object sender, EventArgs e)
        {
            this.toolsKeyboardSettingsToolStripMenuItem_Click(sender,e);
        }

        /// <summary>
        /// The selected index is used directly as an index into keyboardPairList, which only holds
        /// because PopulateLanguageComboBox fills the combo from that list in order. Focus then
        /// returns to the editor so typing goes on there.
        /// </summary>
        private void languageToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            keyboardSwitcher.SwitchToNextKeyboard(keyboardSettings.keyboardPairList[languageToolStripComboBox.SelectedIndex]);
            richTextBox.Select();
        }

        /// <summary>
        /// Shows the file name in a message and marks the entry for removal from the recent-files
        /// list.
        /// </summary>
        private void mruManager_MruMenuItemFileMissing(object sender, MruMenuItemFileMissingEventArgs e)
        {
            string s = String.Format(Properties.Resources.FileWasNotFound, e.Filename);
            e.RemoveFromMru = true;
            MessageBox.Show(this, s, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Uses the help file, navigator and keyword set on helpProvider in InitializeComponent, so
        /// F1 on the menu opens the same topic as context help.
        /// </summary>
        private void helpRuTastHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, helpProvider.HelpNamespace, helpProvider.GetHelpNavigator(this), helpProvider.GetHelpKeyword(this));
        }

        private void toolsSwitchToNextKeyboardToolStripButton_Click(object sender, EventArgs e)
        {
            toolsSwitchToNextKeyboard();
        }

        private void helpRuTastOnlineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the resource string to the shell, which opens it with the associated program.
            Process.Start(Properties.Resources.InternetRuTast);
        }

        private void helpAboutRuTastToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox ab = new AboutBox();
            ab.ShowDialog();
        }

        /// <summary>
        /// The license or demo check runs only for the first window of the first document. If there
        /// is more than one document, or the first one has more than one view, it returns early.
        /// The check reads Items[0], so the document list must hold at least one entry when the
        /// form is shown.
        /// </summary>
        private void TopLevelForm_Shown(object sender, EventArgs e)
        {
            if (docViewComponent.Doc.MultiSDIDocList.Items.Count > 1 || docViewComponent.Doc.MultiSDIDocList.Items[0].ViewList.Count > 1)
            {
                return;
            }
            if (!Misc.LicenseOrDemoIsOk())
            {
                Application.Exit();
            }
        }

        private void TopLevelForm_Activated(object sender, EventArgs e)
        {
            // The window in use is the main form, so the hot key filter reaches it. Also raised
            // when the editor gets the focus: Mono without a window manager raises no Activated.
            MultiSDIApplication.Application.SetMainForm(this);
        }

        private void arrangeAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The open document windows are cascaded from the top left of the screen.
            Point location = Screen.PrimaryScreen.WorkingArea.Location;
            // Each view of each document is moved to the current point, raised, and the point then
            // shifts by the caption height. With a working area starting at (0,0) and a caption
            // height of 23, windows land at (0,0), (23,23) and (46,46), and the last one ends on
            // top.
            foreach (Doc doc in docViewComponent.Doc.MultiSDIDocList.Items)
            {
                foreach (DocViewComponent view in doc.ViewList)
                {
                    view.HostingForm.Location = location;
                    view.HostingForm.BringToFront();
                    location.Offset(SystemInformation.CaptionHeight, SystemInformation.CaptionHeight);
                }
            }
        }

        /// <summary>
        /// Context-menu items run the same actions as the Edit menu; their enabled state is set by
        /// the Edit items' UpdateCommand handlers.
        /// </summary>
        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditCut();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditCopy();
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditPaste();
        }
    }
}
