/*
 * Builds a read-only table showing how often each process event code occurs in one event channel,
 * displayed as an MDI child window. Either constructor walks every sample of the channel and
 * counts each code whose 0x8000 bit is clear. It then adds one grid row and one matching Entry for
 * each nonzero code, in ascending order. Serialization stores only the window caption and the
 * channel, and the deserializing constructor recounts from the channel, so the grid and entries
 * are rebuilt rather than stored.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using System.Collections.Generic;

using System.Runtime.Serialization;
using Data = JalleRel.Anavise.Data;

namespace JalleRel.Anavise
{
    [Serializable]
    internal class ProcessEventTableOverviewForm : Form, IMdiChildForm, ISerializable
    {
        /// <summary>
        /// Mirrors the grid rows in the same order, so entry i matches grid row i.
        /// </summary>
        private List<Entry> _entries = new List<Entry>();
        Data.ProcessEventChannel _eventChannel;
        /// <summary>
        /// One table row: the event code, its name from the channel's event pool, and how often it
        /// occurred across all samples.
        /// </summary>
        public struct Entry { public int No; public string Label; public int Count; public Entry(int no, string label, int count) { this.No = no; this.Label = label; this.Count = count; } }

        private System.ComponentModel.IContainer components;
        private DataGridView dataGridViewOverview;
        private DataGridViewTextBoxColumn columnCode;
        private DataGridViewTextBoxColumn columnLabel;
        private DataGridViewTextBoxColumn columnCount;

        public ProcessEventTableOverviewForm(string title, Data.ProcessEventChannel eventChannel)
        {
            InitializeComponent();
            _eventChannel = eventChannel;

            // The caption built here is what GetObjectData saves and what ToString returns.
            Text = string.Format("Übersichtstabelle \"{0}\" ({1})", title, _eventChannel.Name);

            // Determine events and count them.
            Dictionary<int, int> events = new Dictionary<int, int>();
            foreach (Data.Sample<Data.ProcessEventCollection> sample in _eventChannel.Samples) {
                foreach (int code in sample.Value) {
                    // Codes with bit 0x8000 set are skipped entirely and appear in neither the
                    // grid nor the entries.
                    if ((code & 0x8000) != 0) continue;
                    if (!events.ContainsKey(code)) events.Add(code, 0);
                    events[code]++;
                }
            }

            // Fill datagrid.
            List<int> codes = new List<int>(events.Keys);
            // Sorting fixes ascending code order, because Dictionary key order is not guaranteed;
            // for example, counted codes 7, 3 and 12 become rows 3, 7 and 12.
            codes.Sort();
            foreach (int code in codes) {
                // Code 0 is counted above but never gets a row or an entry.
                if (code == 0) continue;
                DataGridViewRow dataGridViewOverview_row = new DataGridViewRow();
                // Cell values must follow the column order code, label, count set up in
                // InitializeComponent.
                dataGridViewOverview_row.CreateCells(dataGridViewOverview, code, _eventChannel.EventPool.ProcessEventName(code), events[code]);
                dataGridViewOverview.Rows.Add(dataGridViewOverview_row);
                _entries.Add(new Entry(code, _eventChannel.EventPool.ProcessEventName(code), events[code]));
            }
        }

        protected ProcessEventTableOverviewForm(SerializationInfo info, StreamingContext context)
        {
            InitializeComponent();
            // The saved caption is restored as it was, not rebuilt from a title and the channel
            // name.
            Text = info.GetString("title");
            _eventChannel = (Data.ProcessEventChannel)info.GetValue("channel", typeof(Data.ProcessEventChannel));

            // Determine events and count them.
            Dictionary<int, int> events = new Dictionary<int, int>();
            foreach (Data.Sample<Data.ProcessEventCollection> sample in _eventChannel.Samples) {
                foreach (int code in sample.Value) {
                    if ((code & 0x8000) != 0) continue;
                    if (!events.ContainsKey(code)) events.Add(code, 0);
                    events[code]++;
                }
            }

            // Fill datagrid.
            List<int> codes = new List<int>(events.Keys);
            codes.Sort();
            foreach (int code in codes) {
                if (code == 0) continue;
                DataGridViewRow dataGridViewOverview_row = new DataGridViewRow();
                dataGridViewOverview_row.CreateCells(dataGridViewOverview, code, _eventChannel.EventPool.ProcessEventName(code), events[code]);
                dataGridViewOverview.Rows.Add(dataGridViewOverview_row);
                _entries.Add(new Entry(code, _eventChannel.EventPool.ProcessEventName(code), events[code]));
            }
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // These keys must match the ones read back in the deserializing constructor.
            info.AddValue("title", Text);
            info.AddValue("channel", _eventChannel);
        }

        ToolStrip IMdiChildForm.ChildToolStrip
        {
            // This window offers no tool strip or menu of its own for the MDI parent.
            get { return null; }
        }
        MenuStrip IMdiChildForm.ChildMenuStrip
        {
            get { return null; }
        }

        internal List<Entry> GetEntries()
        {
            // Returns the list itself, not a copy, so changes made by a caller affect this form's
            // entries.
            return _entries;
        }

        public override string ToString()
        {
            return Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dataGridViewOverview = new DataGridView();
            this.columnCode = new DataGridViewTextBoxColumn();
            this.columnLabel = new DataGridViewTextBoxColumn();
            this.columnCount = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOverview)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewOverview
            // 
            this.dataGridViewOverview.AllowUserToAddRows = false;
            this.dataGridViewOverview.AllowUserToDeleteRows = false;
            this.dataGridViewOverview.AllowUserToResizeColumns = false;
            this.dataGridViewOverview.AllowUserToResizeRows = false;
            this.dataGridViewOverview.BorderStyle = BorderStyle.None;
            this.dataGridViewOverview.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewOverview.Columns.AddRange(new DataGridViewColumn[] {
            this.columnCode,
            this.columnLabel,
            this.columnCount});
            this.dataGridViewOverview.Dock = DockStyle.Fill;
            this.dataGridViewOverview.Location = new Point(0, 0);
            this.dataGridViewOverview.MultiSelect = false;
            this.dataGridViewOverview.Name = "dataGridViewOverview";
            this.dataGridViewOverview.ReadOnly = true;
            this.dataGridViewOverview.RowHeadersVisible = false;
            this.dataGridViewOverview.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewOverview.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewOverview.Size = new Size(400, 288);
            this.dataGridViewOverview.TabIndex = 1;
            // 
            // columnCode
            // 
            this.columnCode.HeaderText = "Nr.";
            this.columnCode.Name = "columnCode";
            this.columnCode.ReadOnly = true;
            this.columnCode.Width = 60;
            // 
            // columnLabel
            // 
            this.columnLabel.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.columnLabel.FillWeight = 66.71718F;
            this.columnLabel.HeaderText = "Bezeichnung";
            this.columnLabel.Name = "columnLabel";
            this.columnLabel.ReadOnly = true;
            // 
            // columnCount
            // 
            this.columnCount.HeaderText = "Anzahl";
            this.columnCount.Name = "columnCount";
            this.columnCount.ReadOnly = true;
            this.columnCount.Width = 80;
            // 
            // ProcessEventTableOverviewForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(400, 288);
            this.Controls.Add(this.dataGridViewOverview);
            this.Name = "ProcessEventTableOverviewForm";
            this.ShowInTaskbar = false;
            this.Text = "Übersichtstabelle";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOverview)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
