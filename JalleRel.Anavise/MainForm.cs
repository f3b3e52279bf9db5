/*
 * Main MDI window that loads and saves Global's data set in three formats, runs plugin import
 * filters, shows the data set's channels as a tree and opens graph, statistics or event table
 * windows for them. Plugins are loaded once in the constructor, and each import filter gets a menu
 * item whose Tag carries the filter. Open, save and import all go through TryFileAction, which
 * reports any exception in a message box; SetCurrentFile runs only after the action succeeds. The
 * tree and the title are not updated directly: they are rebuilt by Global's change events. When a
 * child window is activated or closed, its menu and tool strip are merged into the main ones, and
 * closing the window asks to save unsaved data.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml.Serialization;
using JalleRel.Anavise.Data;
using JalleRel.Anavise.Import;
using JalleRel.Anavise.Plugin;
using JalleRel.Anavise.Tools;

namespace JalleRel.Anavise
{
    /// <summary>
    /// The MDI main window: file menu, channel tree of Global.DataSet, child windows with their
    /// menu and tool strip merged into its own. It is the host of the loaded plugins.
    /// </summary>
    internal partial class MainForm : Form, IPluginHost
    {
        /// <summary>
        /// The entries are converted to and from Global.FileType as FilterIndex - 1, because
        /// FilterIndex is 1-based, so their order must match the values of that enum: picking the
        /// second entry, *.xml, gives FileType 1.
        /// </summary>
        private const string FileFilter = "Komprimierte XML-Datei (*.xml.gz)|*.xml.gz|XML-Datei (*.xml)|*.xml|Binärdatei (*.bin)|*.bin";
        /// <summary>
        /// Strips of the child currently merged into the main window, or null when none is merged;
        /// the next activation uses them to know what to revert.
        /// </summary>
        private MenuStrip _mergedMenuStrip;
        private ToolStrip _mergedToolStrip;

        public MainForm()
        {
            InitializeComponent();
            Global.DataSetChanged += new EventHandler(Global_DataSetChanged);
            Global.CurrentFileNameChanged += new EventHandler(Global_CurrentFileNameChanged);

            // Every plugin gets this form as host, and those that are import filters are also
            // collected in Global.DataImportPlugins.
            foreach (IPlugin plugin in JalleRel.Anavise.Plugin.Tools.LoadPlugins())
            {
                IDataImportFilter filter = plugin as IDataImportFilter;
                if (filter != null)
                    Global.DataImportPlugins.Add(filter);
                plugin.PluginHost = this;
            }
            // This walks the whole of Global.DataImportPlugins, not just the filters added above,
            // so any filter already in the list also gets a menu item.
            foreach (IDataImportFilter filter in Global.DataImportPlugins)
            {
                filter.PluginHost = this;
                ToolStripMenuItem item = new ToolStripMenuItem(filter.Name + "…");
                // The shared click handler reads the filter back from the Tag.
                item.Tag = filter;
                item.Click += new EventHandler(toolStripMenuItemImportFilter_Click);
                toolStripMenuItemImport.DropDownItems.Add(item);
            }
            // Sets the initial title without waiting for a change event.
            Global_CurrentFileNameChanged(null, EventArgs.Empty);
        }

        #region Files
        /// <summary>
        /// Binary files go through Serialization&lt;DataSet&gt;, while both XML types share one
        /// path; for XmlGzip a GZipStream is wrapped around the file.
        /// </summary>
        internal static void SaveDataSet(DataSet dataSet, string fileName, Global.FileType fileType)
        {
            if (fileType == Global.FileType.Binary)
            {
                Serialization<DataSet>.SaveGraph(dataSet, fileName);
                return;
            }
            // The outer using disposes the GZipStream first, which writes the compressed tail
            // before the file closes; for plain XML both usings hold the same stream, which is
            // simply disposed twice.
            using (Stream file = File.Create(fileName))
            using (Stream stream = fileType == Global.FileType.XmlGzip ? new GZipStream(file, CompressionMode.Compress) : file)
                new XmlSerializer(typeof(DataSet)).Serialize(stream, dataSet);
        }

        internal static DataSet LoadDataSet(string fileName, Global.FileType fileType)
        {
            DataSet dataSet;
            if (fileType == Global.FileType.Binary)
            {
                dataSet = Serialization<DataSet>.LoadGraph(fileName);
            }
            else
            {
                using (Stream file = File.OpenRead(fileName))
                using (Stream stream = fileType == Global.FileType.XmlGzip ? new GZipStream(file, CompressionMode.Decompress) : file)
                    dataSet = (DataSet)new XmlSerializer(typeof(DataSet)).Deserialize(stream);
            }
            // A null result becomes an exception, so TryFileAction reports it like any other read
            // failure.
            if (dataSet == null)
                throw new InvalidDataException("Die Datei enthält keinen Datensatz.");
            return dataSet;
        }

        /// <summary>
        /// On failure the user is told and the data already loaded stays.
        /// </summary>
        internal bool OpenFile(string fileName, Global.FileType fileType)
        {
            // Global.DataSet is assigned only after LoadDataSet returns, so a load that throws
            // keeps the old data set.
            if (!TryFileAction(delegate { Global.DataSet = LoadDataSet(fileName, fileType); }, fileName, "geöffnet", "Öffnen"))
                return false;
            // The saved flag is true because the data now matches the file.
            SetCurrentFile(fileName, fileType, true);
            return true;
        }

        internal bool SaveFile(string fileName, Global.FileType fileType)
        {
            if (!TryFileAction(delegate { SaveDataSet(Global.DataSet, fileName, fileType); }, fileName, "gespeichert", "Speichern"))
                return false;
            SetCurrentFile(fileName, fileType, true);
            return true;
        }

        internal bool ImportFile(IDataImportFilter filter, string fileName)
        {
            if (!TryFileAction(delegate { Global.DataSet = filter.Import(fileName); }, fileName, "importiert", "Importieren"))
                return false;
            // An import leaves no file name, so a later Save goes to SaveAs, and the saved flag is
            // false, so closing asks to save. The old file type is kept and preselects the save
            // filter.
            SetCurrentFile(null, Global.CurrentFileType, false);
            return true;
        }

        /// <summary>
        /// Any exception from the action is caught and shown together with the file name. The
        /// failed argument is the verb inserted into the message, and caption is the title of the
        /// box. On failure it returns false, so callers skip SetCurrentFile.
        /// </summary>
        private bool TryFileAction(Action action, string fileName, string failed, string caption)
        {
            try
            {
                using (new HourGlass())
                    action();
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(this, "Die Datei \"" + fileName + "\" konnte nicht " + failed + " werden.\n\n" + ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Type and saved flag are set before CurrentFileName, so they already hold their new
        /// values when the name changes.
        /// </summary>
        private static void SetCurrentFile(string fileName, Global.FileType fileType, bool saved)
        {
            Global.CurrentFileType = fileType;
            Global.CurrentFileSaved = saved;
            Global.CurrentFileName = fileName;
        }

        private bool SaveAs()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = FileFilter;
                // FilterIndex is 1-based, so FileType 0 preselects the first entry.
                dialog.FilterIndex = (int)Global.CurrentFileType + 1;
                dialog.FileName = Global.DataSet.Name;
                // Because of the short-circuit, a cancelled dialog returns false without saving.
                // The chosen filter, not the file's extension, decides the format.
                return dialog.ShowDialog(this) == DialogResult.OK && SaveFile(dialog.FileName, (Global.FileType)(dialog.FilterIndex - 1));
            }
        }

        private bool Save()
        {
            // With no file name yet, meaning nothing has been saved or the data came from an
            // import, the user is asked for one.
            if (Global.CurrentFileName == null)
                return SaveAs();
            return SaveFile(Global.CurrentFileName, Global.CurrentFileType);
        }
        #endregion

        #region Child windows
        /// <summary>
        /// Any channel that is not analog is taken as a ProcessEventChannel and shown as an event
        /// table. An analog channel opens the statistics window or the graph window, depending on
        /// statistics.
        /// </summary>
        internal Form OpenChild(Channel channel, bool statistics)
        {
            Form child;
            AnalogChannel analogChannel = channel as AnalogChannel;
            if (analogChannel == null)
                child = new ProcessEventTableOverviewForm(Global.DataSet.Name, (ProcessEventChannel)channel);
            else if (statistics)
                child = new StatisticsGraphForm(Global.DataSet.Name, analogChannel);
            else
                child = new AnalogGraphForm(Global.DataSet.Name, analogChannel);
            child.MdiParent = this;
            // Activated and FormClosed call the merge handler directly, in addition to the form's
            // own MDI activation event.
            child.Activated += new EventHandler(MainForm_MdiChildActivate);
            child.FormClosed += new FormClosedEventHandler(MainForm_MdiChildActivate);
            child.Show();
            return child;
        }

        /// <summary>
        /// The active child's menu and tool strip (hidden in the child) join the main window's.
        /// Also called when a child is activated or closed, which Mono does not always report.
        /// </summary>
        private void MainForm_MdiChildActivate(object sender, EventArgs e)
        {
            // The previous child's merge is undone first, so at most one child's strips are merged
            // at any time.
            if (_mergedMenuStrip != null)
                ToolStripManager.RevertMerge(menuStripMain, _mergedMenuStrip);
            if (_mergedToolStrip != null)
                ToolStripManager.RevertMerge(toolStripMain, _mergedToolStrip);
            _mergedMenuStrip = null;
            _mergedToolStrip = null;
            IMdiChildForm child = ActiveMdiChild as IMdiChildForm;
            // While a child is closing it can still be ActiveMdiChild, so nothing is merged for it
            // then.
            if (child == null || (e is FormClosedEventArgs && child == sender))
                return;
            // A strip is recorded only when Merge succeeds, so RevertMerge is later called only
            // for strips that really are merged.
            if (child.ChildMenuStrip != null && ToolStripManager.Merge(child.ChildMenuStrip, menuStripMain))
                _mergedMenuStrip = child.ChildMenuStrip;
            if (child.ChildToolStrip != null && ToolStripManager.Merge(child.ChildToolStrip, toolStripMain))
                _mergedToolStrip = child.ChildToolStrip;
        }
        #endregion

        #region Event handlers
        private void Global_DataSetChanged(object sender, EventArgs e)
        {
            toolStripMenuItemSave.Enabled = Global.DataSet != null;
            toolStripMenuItemSaveAs.Enabled = Global.DataSet != null;
            // The tree is rebuilt from scratch: the root is the data set, with one node per group
            // and one leaf per channel. Only the leaves carry a Tag, the channel, which the
            // handlers below test for.
            treeViewChannels.BeginUpdate();
            treeViewChannels.Nodes.Clear();
            if (Global.DataSet != null)
            {
                TreeNode root = treeViewChannels.Nodes.Add(Global.DataSet.Name);
                foreach (ChannelGroup group in Global.DataSet.ChannelGroups)
                {
                    TreeNode groupNode = root.Nodes.Add(group.Name);
                    foreach (Channel channel in group.Channels)
                        groupNode.Nodes.Add(channel.ToString()).Tag = channel;
                }
                treeViewChannels.ExpandAll();
            }
            treeViewChannels.EndUpdate();
        }

        private void Global_CurrentFileNameChanged(object sender, EventArgs e)
        {
            Text = Global.CurrentFileName == null ? "JalleRel Anavise" : "JalleRel Anavise - " + Path.GetFileName(Global.CurrentFileName);
        }

        private void toolStripMenuItemOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = FileFilter;
                // As in SaveAs, the filter index picks the format.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    OpenFile(dialog.FileName, (Global.FileType)(dialog.FilterIndex - 1));
            }
        }

        private void toolStripMenuItemSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void toolStripMenuItemSaveAs_Click(object sender, EventArgs e)
        {
            SaveAs();
        }

        private void toolStripMenuItemImportFilter_Click(object sender, EventArgs e)
        {
            IDataImportFilter filter = (IDataImportFilter)((ToolStripItem)sender).Tag;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = filter.FileFilter;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    ImportFile(filter, dialog.FileName);
            }
        }

        private void toolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If there is no data, or the data is saved, closing goes ahead without asking.
            if (Global.DataSet == null || Global.CurrentFileSaved)
                return;
            DialogResult result = MessageBoxEx.Show(this, "Die Daten wurden nicht gespeichert.\nSollen sie jetzt gespeichert werden?", "Beenden", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            // Cancel, or Yes followed by a failed or cancelled save, keeps the window open; No
            // closes without saving.
            if (result == DialogResult.Cancel || (result == DialogResult.Yes && !Save()))
                e.Cancel = true;
        }

        private void treeViewChannels_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            Channel channel = e.Node.Tag as Channel;
            if (channel != null)
                OpenChild(channel, false);
        }

        private void treeViewChannels_MouseDown(object sender, MouseEventArgs e)
        {
            // A click with any mouse button selects the node under the pointer, so the context
            // menu opened by a right-click works on that node.
            TreeNode node = treeViewChannels.GetNodeAt(e.X, e.Y);
            if (node != null)
                treeViewChannels.SelectedNode = node;
        }

        private void contextMenuStripChannel_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Items are enabled by channel type. With no selection, or on the root or a group
            // node, whose Tag is not a Channel, the menu does not open at all.
            Channel channel = treeViewChannels.SelectedNode == null ? null : treeViewChannels.SelectedNode.Tag as Channel;
            toolStripMenuItemOpenGraph.Enabled = channel is AnalogChannel;
            toolStripMenuItemOpenStatistics.Enabled = channel is AnalogChannel;
            toolStripMenuItemOpenTable.Enabled = channel is ProcessEventChannel;
            e.Cancel = channel == null;
        }

        private void toolStripMenuItemOpenChild_Click(object sender, EventArgs e)
        {
            // This relies on the Opening check, which lets the menu open only on a channel node.
            // Only the statistics item asks for statistics; any other sender opens the graph or
            // table that matches the channel's type.
            OpenChild((Channel)treeViewChannels.SelectedNode.Tag, sender == toolStripMenuItemOpenStatistics);
        }

        /// <summary>
        /// An analog channel dragged onto a graph window is added there.
        /// </summary>
        private void treeViewChannels_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Root, group and process event nodes start no drag. For an analog channel, the drag
            // carries the AnalogChannel object itself with the Link effect.
            AnalogChannel channel = ((TreeNode)e.Item).Tag as AnalogChannel;
            if (channel != null)
                DoDragDrop(channel, DragDropEffects.Link);
        }
        #endregion
    }
}
