namespace JalleRel.Anavise
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            if (disposing) {
                Global.DataSetChanged -= new System.EventHandler(this.Global_DataSetChanged);
                Global.CurrentFileNameChanged -= new System.EventHandler(this.Global_CurrentFileNameChanged);
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemImport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEditCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGraph = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGraphTimeAxis = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.treeViewChannels = new System.Windows.Forms.TreeView();
            this.contextMenuStripChannel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemOpenGraph = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOpenStatistics = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOpenTable = new System.Windows.Forms.ToolStripMenuItem();
            this.splitter = new System.Windows.Forms.Splitter();
            this.menuStripMain.SuspendLayout();
            this.contextMenuStripChannel.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemEdit,
            this.toolStripMenuItemGraph,
            this.toolStripMenuItemWindow});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.MdiWindowListItem = this.toolStripMenuItemWindow;
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(1000, 24);
            this.menuStripMain.TabIndex = 0;
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemOpen,
            this.toolStripMenuItemSave,
            this.toolStripMenuItemSaveAs,
            this.toolStripSeparator1,
            this.toolStripMenuItemImport,
            this.toolStripSeparator2,
            this.toolStripMenuItemExit});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            this.toolStripMenuItemFile.Text = "Datei";
            // 
            // toolStripMenuItemOpen
            // 
            this.toolStripMenuItemOpen.Name = "toolStripMenuItemOpen";
            this.toolStripMenuItemOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.toolStripMenuItemOpen.Text = "Öffnen…";
            this.toolStripMenuItemOpen.Click += new System.EventHandler(this.toolStripMenuItemOpen_Click);
            // 
            // toolStripMenuItemSave
            // 
            this.toolStripMenuItemSave.Enabled = false;
            this.toolStripMenuItemSave.Name = "toolStripMenuItemSave";
            this.toolStripMenuItemSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.toolStripMenuItemSave.Text = "Speichern";
            this.toolStripMenuItemSave.Click += new System.EventHandler(this.toolStripMenuItemSave_Click);
            // 
            // toolStripMenuItemSaveAs
            // 
            this.toolStripMenuItemSaveAs.Enabled = false;
            this.toolStripMenuItemSaveAs.Name = "toolStripMenuItemSaveAs";
            this.toolStripMenuItemSaveAs.Text = "Speichern unter…";
            this.toolStripMenuItemSaveAs.Click += new System.EventHandler(this.toolStripMenuItemSaveAs_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripMenuItemImport
            // 
            this.toolStripMenuItemImport.Name = "toolStripMenuItemImport";
            this.toolStripMenuItemImport.Text = "Importieren";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // toolStripMenuItemExit
            // 
            this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
            this.toolStripMenuItemExit.Text = "Beenden";
            this.toolStripMenuItemExit.Click += new System.EventHandler(this.toolStripMenuItemExit_Click);
            // 
            // toolStripMenuItemEdit
            // 
            this.toolStripMenuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemEditCopy});
            this.toolStripMenuItemEdit.Name = "toolStripMenuItemEdit";
            this.toolStripMenuItemEdit.Text = "Bearbeiten";
            // 
            // toolStripMenuItemEditCopy
            // 
            this.toolStripMenuItemEditCopy.Enabled = false;
            this.toolStripMenuItemEditCopy.Name = "toolStripMenuItemEditCopy";
            this.toolStripMenuItemEditCopy.Text = "Kopieren";
            // 
            // toolStripMenuItemGraph
            // 
            this.toolStripMenuItemGraph.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemGraphTimeAxis});
            this.toolStripMenuItemGraph.Name = "toolStripMenuItemGraph";
            this.toolStripMenuItemGraph.Text = "Diagramm";
            // 
            // toolStripMenuItemGraphTimeAxis
            // 
            this.toolStripMenuItemGraphTimeAxis.Enabled = false;
            this.toolStripMenuItemGraphTimeAxis.Name = "toolStripMenuItemGraphTimeAxis";
            this.toolStripMenuItemGraphTimeAxis.Text = "Zeitachse konfigurieren";
            // 
            // toolStripMenuItemWindow
            // 
            this.toolStripMenuItemWindow.Name = "toolStripMenuItemWindow";
            this.toolStripMenuItemWindow.Text = "Fenster";
            // 
            // toolStripMain
            // 
            this.toolStripMain.Location = new System.Drawing.Point(0, 24);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(1000, 25);
            this.toolStripMain.TabIndex = 1;
            // 
            // treeViewChannels
            // 
            this.treeViewChannels.ContextMenuStrip = this.contextMenuStripChannel;
            this.treeViewChannels.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeViewChannels.HideSelection = false;
            this.treeViewChannels.Location = new System.Drawing.Point(0, 49);
            this.treeViewChannels.Name = "treeViewChannels";
            this.treeViewChannels.Size = new System.Drawing.Size(220, 651);
            this.treeViewChannels.TabIndex = 2;
            this.treeViewChannels.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeViewChannels_MouseDown);
            this.treeViewChannels.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeViewChannels_ItemDrag);
            this.treeViewChannels.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewChannels_NodeMouseDoubleClick);
            // 
            // contextMenuStripChannel
            // 
            this.contextMenuStripChannel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemOpenGraph,
            this.toolStripMenuItemOpenStatistics,
            this.toolStripMenuItemOpenTable});
            this.contextMenuStripChannel.Name = "contextMenuStripChannel";
            this.contextMenuStripChannel.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripChannel_Opening);
            // 
            // toolStripMenuItemOpenGraph
            // 
            this.toolStripMenuItemOpenGraph.Name = "toolStripMenuItemOpenGraph";
            this.toolStripMenuItemOpenGraph.Text = "Diagramm öffnen";
            this.toolStripMenuItemOpenGraph.Click += new System.EventHandler(this.toolStripMenuItemOpenChild_Click);
            // 
            // toolStripMenuItemOpenStatistics
            // 
            this.toolStripMenuItemOpenStatistics.Name = "toolStripMenuItemOpenStatistics";
            this.toolStripMenuItemOpenStatistics.Text = "Statistik öffnen";
            this.toolStripMenuItemOpenStatistics.Click += new System.EventHandler(this.toolStripMenuItemOpenChild_Click);
            // 
            // toolStripMenuItemOpenTable
            // 
            this.toolStripMenuItemOpenTable.Name = "toolStripMenuItemOpenTable";
            this.toolStripMenuItemOpenTable.Text = "Übersichtstabelle öffnen";
            this.toolStripMenuItemOpenTable.Click += new System.EventHandler(this.toolStripMenuItemOpenChild_Click);
            // 
            // splitter
            // 
            this.splitter.Location = new System.Drawing.Point(220, 49);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(3, 651);
            this.splitter.TabIndex = 3;
            this.splitter.TabStop = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.treeViewChannels);
            this.Controls.Add(this.toolStripMain);
            this.Controls.Add(this.menuStripMain);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStripMain;
            this.Name = "MainForm";
            this.Text = "JalleRel Anavise";
            this.MdiChildActivate += new System.EventHandler(this.MainForm_MdiChildActivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.contextMenuStripChannel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOpen;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSave;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemImport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEditCopy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGraph;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGraphTimeAxis;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemWindow;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.TreeView treeViewChannels;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripChannel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOpenGraph;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOpenStatistics;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOpenTable;
        private System.Windows.Forms.Splitter splitter;
    }
}
