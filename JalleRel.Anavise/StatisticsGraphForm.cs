/*
 * Builds a bar chart of daily energy yield from one analog channel's samples, shown in an MDI
 * child window on a NationalInstruments waveform graph. The constructor picks a default seven-day
 * range ending at the midnight after the last sample, reads the kWp property and calls
 * CalculateStatisticDay. That method sums each calendar day's energy into a new channel and plots
 * it as filled-to-base bars. Setting the x-axis range raises RangeChanged, which runs UpdateXAxis
 * to rebuild the noon-centred day labels. The refresh button rereads the pickers and the
 * normalisation choice, stores a new kWp back on the channel, and recomputes; resizing
 * recalculates the bar width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using JalleRel.Anavise.Tools;
using NationalInstruments;
using System.Text;
using System.Xml.Serialization;
using System.Globalization;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using JalleRel.Anavise.Data;

namespace JalleRel.Anavise {
    /// <summary>
    /// Daily yield of one channel as noon-centred bars over [_dateBegin, _dateEnd), optionally per
    /// kWp.
    /// </summary>
    internal class StatisticsGraphForm: Form, IMdiChildForm {
        /// <summary>
        /// Window caption, also returned by ToString.
        /// </summary>
        private string _title;
        private AnalogChannel _analogChannel;
        /// <summary>
        /// First shown day; the constructor sets it to midnight, and the x-axis range, bar width
        /// and day labels all start from it.
        /// </summary>
        private DateTime _dateBegin;
        /// <summary>
        /// Exclusive end of the shown range: the midnight after the last included day.
        /// </summary>
        private DateTime _dateEnd;
        /// <summary>
        /// Stays false until buttonRefresh_Click reads the radio buttons, so the chart opened by
        /// the constructor is always in kWh.
        /// </summary>
        private bool _standardized;
        /// <summary>
        /// Divisor for the kWh/kWp scale; 1 when the channel has no installed_power_peak property,
        /// so both modes then show the same numbers.
        /// </summary>
        private double _kwp;

        private IContainer components;
        private WaveformGraph waveformGraph;
        private WaveformPlot waveformPlotDefault;
        private XAxis xAxisTime;
        private YAxis yAxisDefault;
        private MenuStrip menuStripGraph;
        private ToolStripMenuItem toolStripMenuItemEdit;
        private ToolStripMenuItem toolStripMenuItemEditCopy;
        private ToolStrip toolStripGraph;
        private Panel panel1;
        private GroupBox groupBox1;
        private Button buttonRefresh;
        private DateTimePicker dateTimePickerEnd;
        private DateTimePicker dateTimePickerBegin;
        private Label label2;
        private Label label1;
        private Label label3;
        private GroupBox groupBox2;
        private RadioButton radioButtonStandardized;
        private RadioButton radioButtonNormal;
        private Label label4;
        private TextBox textBoxNominalPower;

        /// <summary>
        /// Passes a null title, which gives the plain caption "Statistik".
        /// </summary>
        public StatisticsGraphForm(AnalogChannel analogChannel): this(null, analogChannel) {
        }

        public StatisticsGraphForm(string title, AnalogChannel analogChannel) {
            InitializeComponent();
            if (title!=null) {
                _title="Statistik \""+title+"\"";
            }
            else {
                _title="Statistik";
            }
            Text=_title;

            // Subscribed before the range is first set, so the initial range already builds the
            // day labels.
            xAxisTime.RangeChanged+=new EventHandler(xAxisTime_RangeChanged);
            // The built-in divisions are hidden because UpdateXAxis draws every label, tick and
            // grid line as custom divisions.
            xAxisTime.MajorDivisions.GridVisible = false;
            xAxisTime.MajorDivisions.LabelVisible = false;
            xAxisTime.MajorDivisions.TickVisible = false;
            xAxisTime.MinorDivisions.GridVisible = false;
            xAxisTime.MinorDivisions.TickVisible = false;
            xAxisTime.CustomDivisions.Clear();
            // Removes the designer's invisible placeholder plot, so the graph has no plot until
            // CalculateStatisticDay adds one.
            waveformGraph.Plots.Clear();
            // With an empty channel nothing is computed and _analogChannel stays null, so refresh
            // does nothing.
            if (analogChannel.Samples.Count>0) {
                _analogChannel=analogChannel;
                // The end is exclusive, at midnight after the last sample's day. The begin is
                // seven days earlier, so the default range shows the last seven days.
                _dateEnd=_analogChannel.MaximumTimestamp.Date.AddDays(1);
                _dateBegin=_dateEnd.Subtract(TimeSpan.FromDays(7));
                dateTimePickerBegin.Value=_dateBegin;
                // The picker shows the last included day, one before the exclusive end.
                dateTimePickerEnd.Value=_dateEnd.Subtract(TimeSpan.FromDays(1));
                if (_analogChannel.Properties.Contains("installed_power_peak")) {
                    // Parsed with the invariant culture, matching the "0.00" invariant string that
                    // buttonRefresh_Click writes back.
                    _kwp=Double.Parse(_analogChannel.Properties["installed_power_peak"].Value, NumberFormatInfo.InvariantInfo);
                }
                else {
                    _kwp=1;
                }
                // Shown in the current culture, which is what the Validating handler and
                // buttonRefresh_Click parse.
                textBoxNominalPower.Text= String.Format("{0:0.00}", _kwp);
                CalculateStatisticDay();
            }
        }

        /// <summary>
        /// Integrates the channel into one energy sum per calendar day and replaces the plot with
        /// it.
        /// </summary>
        private void CalculateStatisticDay() {
            // One colour for the bars and the y-axis caption, ticks and labels, so the axis
            // visibly belongs to the bars.
            Color c=Color.RoyalBlue;
            using (new HourGlass()) {
                waveformGraph.Plots.Clear();
                // Whole days in the range (7 by default); used here only for the bar width.
                int days= (_dateEnd-_dateBegin).Days;
                // At least one sample is guaranteed, because _analogChannel is set only when
                // Samples is non-empty, so timestamps[0] below exists.
                DateTime[] timestamps=_analogChannel.GetTimestamps();
                double[] values=_analogChannel.GetScaledData();
                // MinValue means the current sample has no valid predecessor to measure its
                // duration from.
                DateTime previousTimestamp=DateTime.MinValue;

                // Each day's sum is stamped at noon of its day so the bar sits centred on the day.
                // The next sample dated on a later day closes the running sum.
                DateTime noon=timestamps[0].Date.AddHours(12);
                // NaN means no energy has been added to the current day yet.
                double value=double.NaN;
                AnalogChannel acStatistics=new AnalogChannel("Statistik: Tagesertrag");
                if (_standardized) {
                    acStatistics.Unit="kWh/kWp";
                    // The raw data stay in kWh and only the scale divides by kWp. For example, 12
                    // kWh at 4.00 kWp shows as 3 kWh/kWp.
                    acStatistics.ScaleMode=AnalogChannelScaleMode.CreateLinearMode(1/_kwp, 0);
                }
                else {
                    acStatistics.Unit="kWh";
                    acStatistics.ScaleMode=AnalogChannelScaleMode.None;
                }
                // Every sample of the channel is summed, not just those in the range; the axis
                // range decides which days are visible.
                for (int s=0; s<timestamps.Length; s++) {
                    // Only the first sample of a later calendar date triggers this. Days without
                    // any samples get no entry at all.
                    if (timestamps[s].Date>noon) {
                        acStatistics.Samples.Add(new Sample<double>(noon, value));
                        noon=timestamps[s].Date.AddHours(12);
                        // Back to NaN, so a day with no usable interval is plotted as a gap, not
                        // as zero.
                        value=double.NaN;
                    }
                    if (double.IsNaN(values[s])) {
                        // A NaN breaks the chain, so the next valid sample has no predecessor and
                        // its interval must be estimated below.
                        previousTimestamp=DateTime.MinValue;
                    }
                    else {
                        // The interval is credited to the day of the current sample, so the
                        // stretch from the last sample before midnight to the first one after it
                        // counts toward the later day.
                        if (previousTimestamp>DateTime.MinValue) {
                            TimeSpan delta=timestamps[s]-previousTimestamp;
                            if (Double.IsNaN(value)) {
                                value=0;
                            }
                            // Rectangle rule: the current value is held for the time since the
                            // last valid sample and divided by 3 600 000 (seconds per hour ×
                            // 1000). For example, 500 held for 60 s adds 500*60/3600000 ≈ 0.0083
                            // kWh.
                            value+=values[s]*delta.TotalSeconds/3600000.0d;
                        }
                        else {
                            // Suche ersten gültigen Wert: erst rückwärts (damit bei kurzen Ausfällen nicht zu viel weggelassen wird)
                            bool found=false;
                            // Borrows the spacing of an earlier valid pair as the duration of the
                            // first sample after a gap.
                            for (int x=s; x>0; x--) {
                                // Looks for the nearest earlier pair of adjacent valid samples,
                                // starting with (s, s-1). Example: indexes 3 and 4 valid, 5 NaN,
                                // s=6: the pairs (6,5) and (5,4) fail, and (4,3) gives delta
                                // t4−t3. At s=0 the loop body never runs.
                                if (!(Double.IsNaN(values[x])||Double.IsNaN(values[x-1]))) {
                                    TimeSpan delta=timestamps[x]-timestamps[x-1];
                                    if (Double.IsNaN(value)) {
                                        value=0;
                                    }
                                    value+=values[s]*delta.TotalSeconds/3600000.0d;
                                    found=true;
                                    break;
                                }
                            }
                            // und wenn nichts gefunden wird, dann auch vorwärts
                            if (!found) {
                                // Used mainly for the first sample of the series: at s=0 the pair
                                // (0,1) gives t1−t0. If no valid adjacent pair exists at all, the
                                // sample adds nothing and the day can stay NaN.
                                for (int x=s; x<timestamps.Length-1; x++) {
                                    if (!(Double.IsNaN(values[x])||Double.IsNaN(values[x+1]))) {
                                        TimeSpan delta=timestamps[x+1]-timestamps[x];
                                        if (Double.IsNaN(value)) {
                                            value=0;
                                        }
                                        value+=values[s]*delta.TotalSeconds/3600000.0d;
                                        found=true;
                                        break;
                                    }
                                }
                            }
                        }
                        // Only valid samples become predecessors; a NaN resets this marker above
                        // instead.
                        previousTimestamp=timestamps[s];
                    }
                }
                // Unlike the days closed inside the loop, the last day is added only when it has a
                // value, so a trailing day with no usable interval gets no entry.
                if (!double.IsNaN(value)) {
                    acStatistics.Samples.Add(new Sample<double>(noon, value));
                }

                // A fresh plot is created on every call; the Plots.Clear above removed the
                // previous one, so Plots[0] is always this plot.
                WaveformPlot waveformPlot=new WaveformPlot(xAxisTime, yAxisDefault);
                waveformPlot.AntiAliased=true;
                waveformPlot.CanScaleXAxis=false;
                waveformPlot.CanScaleYAxis=true;
                // Scaled mode applies the waveform's ScaleMode set below, which turns the stored
                // kWh into kWh/kWp on screen when standardized.
                waveformPlot.DefaultWaveformPlotOptions=new AnalogWaveformPlotOptions(AnalogWaveformPlotDisplayMode.Line, AnalogWaveformPlotScaleMode.Scaled);
                // The capacity equals the number of days, so no bar is dropped from the history.
                waveformPlot.HistoryCapacity=acStatistics.Samples.Count;
                // No line, only a fill down to the base, so each sample appears as a vertical bar.
                waveformPlot.FillMode=PlotFillMode.ToBase;
                waveformPlot.LineStyle=LineStyle.None;
                waveformPlot.LineToBaseColor=c;
                // Each bar takes half of one day's slot. For example, 700 px over 7 days gives 50
                // px. The resize handler must repeat this.
                waveformPlot.LineToBaseWidth=waveformGraph.PlotAreaBounds.Width/(days*2f);
                waveformPlot.ProcessSpecialValues=true;
                waveformGraph.Plots.Add(waveformPlot);
                // Raw sums with irregular timing, so each bar sits at its own noon timestamp and
                // days without an entry leave empty slots.
                AnalogWaveform<double> analogWaveform=AnalogWaveform<double>.FromArray1D(acStatistics.GetRawData());
                analogWaveform.ChannelName=acStatistics.Name;
                analogWaveform.UnitDescription=acStatistics.Unit;
                analogWaveform.ScaleMode=acStatistics.ScaleMode;
                analogWaveform.Timing=WaveformTiming.CreateWithIrregularInterval(acStatistics.GetTimestamps());
                waveformPlot.PlotWaveform(analogWaveform);

                yAxisDefault.Visible=true;
                // For example "Statistik: Tagesertrag / kWh" or ".../ kWh/kWp".
                yAxisDefault.Caption= acStatistics.Name+" / "+ acStatistics.Unit;
                yAxisDefault.CaptionVisible=true;
                yAxisDefault.CaptionForeColor=c;
                yAxisDefault.MajorDivisions.TickColor=c;
                yAxisDefault.MajorDivisions.LabelForeColor=c;
                yAxisDefault.MinorDivisions.TickColor=c;

                // The division base is at noon so ticks line up with the bar centres.
                xAxisTime.MajorDivisions.Base=DataConverter.Convert<double>(_dateBegin.AddHours(12));
                xAxisTime.MinorDivisions.Base=DataConverter.Convert<double>(_dateBegin.AddHours(12));
                // Assigning the range raises RangeChanged, which is how UpdateXAxis runs after
                // each calculation.
                xAxisTime.Range=new NationalInstruments.UI.Range(_dateBegin, _dateEnd);
            }
        }

        /// <summary>
        /// Achsenbeschriftung aktualisieren
        /// </summary>
        private void UpdateXAxis() {
            // Width of the visible range; 7 days by default.
            TimeSpan t=xAxisTime.Range.IntervalDateTime;
            int major=24*3600;
            int daysPerMajor=1;
            // The major interval grows by whole days until at most 15 fit. For example, a 30-day
            // range gives 2 days, and every second custom label is shown.
            while (t.TotalSeconds/major>15.0d) {
                major+=24*3600;
                daysPerMajor++;
            }
            xAxisTime.MajorDivisions.Interval=major;
            // Minor divisions stay one day apart whatever the label spacing.
            xAxisTime.MinorDivisions.Interval=24*3600;

            xAxisTime.CustomDivisions.Clear();
            int n=0;
            // One custom division per day at noon. Only every daysPerMajor-th one gets a label, a
            // solid grid line and a long tick.
            for (DateTime dt=_dateBegin.AddHours(12); dt<_dateEnd; dt=dt.AddDays(1)) {
                double v= DataConverter.Convert<double>(dt);
                // Label text such as "05.03." for 5 March.
                AxisCustomDivision d=new AxisCustomDivision(v, dt.ToString("dd.MM."), CustomDivisionDisplayStyle.Both);
                d.TickVisible = true;
                d.TickColor = Color.Black;
                d.GridVisible = true;
                // n counts from the first shown day, so that day is always labelled, followed by
                // every daysPerMajor-th day after it.
                if (n%daysPerMajor==0) {
                    d.GridColor = Color.LightGray;
                    d.GridLineStyle = LineStyle.Solid;
                    d.TickLength = 7;
                    d.LabelVisible = true;
                }
                else {
                    // The same grid colour, but LineStyle.None leaves the unlabelled days without
                    // a visible grid line and with a short tick.
                    d.GridColor = Color.LightGray;
                    d.GridLineStyle = LineStyle.None;
                    d.TickLength = 3;
                    d.LabelVisible = false;
                }
                xAxisTime.CustomDivisions.Add(d);
                n++;
            }
        }

        /// <summary>
        /// Hands the hidden menu strip, whose Edit item uses MergeAction.Replace, to the MDI parent
        /// through IMdiChildForm.
        /// </summary>
        MenuStrip IMdiChildForm.ChildMenuStrip {
            get {
                return menuStripGraph;
            }
        }

        /// <summary>
        /// The tool strip is empty and hidden; it is only exposed through the interface.
        /// </summary>
        ToolStrip IMdiChildForm.ChildToolStrip {
            get {
                return toolStripGraph;
            }
        }

        #region Überschriebene Ereignisse

        /// <summary>
        /// Zeitbezogene Achse neu beschriften, wenn gezoomt wird.
        /// </summary>
        private void xAxisTime_RangeChanged(object sender, System.EventArgs e) {
            UpdateXAxis();
        }
        #endregion

        #region Method Overrides
        /// <summary>
        /// Returns the caption from the constructor, for example Statistik "Name".
        /// </summary>
        public override string ToString() {
            return this.Text;
        }
        #endregion

        /// <summary>
        /// Puts the graph, as it looks on screen, on the clipboard.
        /// </summary>
        private void toolStripMenuItemEditCopy_Click(object sender, EventArgs e) {
            waveformGraph.ToClipboard();
        }

        private void buttonRefresh_Click(object sender, EventArgs e) {
            // Null when the channel had no samples; the form then keeps its empty graph.
            if (_analogChannel==null) {
                return;
            }
            // If the end lies before the begin, the end becomes the day after the begin instead of
            // failing.
            if (dateTimePickerEnd.Value<dateTimePickerBegin.Value) {
                dateTimePickerEnd.Value=dateTimePickerBegin.Value.AddDays(1);
            }
            // Taken as the picker's value; the constructor set it to midnight.
            _dateBegin=dateTimePickerBegin.Value;
            // As in the constructor, the chosen end day is included by moving to the following
            // midnight.
            _dateEnd=dateTimePickerEnd.Value.Date.AddDays(1);
            if (radioButtonNormal.Checked) {
                _standardized=false;
            }
            else {
                // kWp is read only when the standardized option is chosen; in kWh mode the box
                // text is ignored and the property is left unchanged.
                _standardized=true;
                // The entry is parsed in the current culture but stored invariant (e.g. "2.50"),
                // so the constructor's invariant parse reads it back.
                _kwp=Double.Parse(textBoxNominalPower.Text);
                if (_analogChannel.Properties.Contains("installed_power_peak")) {
                    // Storing the value on the channel lets the next form opened for this channel
                    // start with the same kWp.
                    _analogChannel.Properties["installed_power_peak"].Value=_kwp.ToString("0.00", NumberFormatInfo.InvariantInfo);
                }
                else {
                    _analogChannel.Properties.Add(new Property("installed_power_peak", _kwp.ToString("0.00", NumberFormatInfo.InvariantInfo)));
                }
            }
            CalculateStatisticDay();
        }

        /// <summary>
        /// The bar width is in pixels, so it is recalculated from the new plot area whenever the
        /// window changes size.
        /// </summary>
        private void StatisticsGraphForm_Resize(object sender, EventArgs e) {
            int days= (_dateEnd-_dateBegin).Days;
            // Skipped for an empty range or before layout, which keeps the width from being
            // divided by zero.
            if (days>0) {
                Rectangle bounds=waveformGraph.PlotAreaBounds;
                if (bounds.Width>0) {
                    if (waveformGraph.Plots.Count>0) {
                        // Plots[0] is the plot created by CalculateStatisticDay; the same formula
                        // is used there.
                        waveformGraph.Plots[0].LineToBaseWidth =bounds.Width/(days *2f);
                    }
                }
            }
        }

        /// <summary>
        /// Returns a fixed-size snapshot, independent of the window size.
        /// </summary>
        internal Image GetGraphImage() {
            // The export temporarily switches to white, bordered styling for a 1020×765 image,
            // then restores the screen look.
            waveformGraph.BackColor=Color.White;
            waveformGraph.Border=Border.SolidBlack;
            waveformGraph.CaptionBackColor=Color.White;
            waveformGraph.CaptionForeColor=Color.Black;
            waveformGraph.PlotAreaBorder=Border.SolidBlack;
            waveformGraph.PlotAreaColor=Color.White;
            foreach (WaveformPlot plot in waveformGraph.Plots) {
                plot.AntiAliased=true;
                plot.LineWidth=1;
            }
            Image image=waveformGraph.ToImage(new Size(1020, 765));
            
            // Border.Sunken and the white plot area match the designer settings; the caption
            // colours come back as system colours.
            waveformGraph.BackColor=SystemColors.Control;
            waveformGraph.Border=Border.Sunken;
            waveformGraph.CaptionBackColor=SystemColors.ActiveCaption;
            waveformGraph.CaptionForeColor=SystemColors.ActiveCaptionText;
            waveformGraph.PlotAreaBorder=Border.SunkenLite;
            waveformGraph.PlotAreaColor=Color.White;
            foreach (WaveformPlot plot in waveformGraph.Plots) {
                plot.AntiAliased=true;
                plot.LineWidth=1;
            }
            return image;
        }

        /// <summary>
        /// Only whether the text parses matters; the parsed number is discarded, and
        /// buttonRefresh_Click parses the text again.
        /// </summary>
        private void textBoxNominalPower_Validating(object sender, CancelEventArgs e) {
            try {
                double.Parse(textBoxNominalPower.Text, NumberStyles.Float);
            }
            catch (Exception) {
                // The example is 2.5 formatted in the current culture, so it shows the decimal
                // separator that the parse expects.
                MessageBox.Show("Der eingegebene Wert ist ungültig.\nGeben Sie die installierte Leistung als Dezimalzahl ein.\n\nBeispiel: "+ String.Format("{0:0.00}", 2.5f), "Eingabe ungültig", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Cancelling keeps focus in the box until the text parses as a number in the
                // current culture.
                e.Cancel=true;
            }
        }

        protected override void Dispose(bool disposing) {
            // components is never assigned in this class, so normally only base.Dispose runs.
            if (disposing && (components!=null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a graph anchored to all four sides next to a right-docked panel that
        /// holds the date pickers, the normalisation group and the refresh button; "Gesamtertrag"
        /// is checked at start, and the initial axis range of 0 to 172800 seconds is replaced by
        /// the first calculation.
        /// </summary>
        private void InitializeComponent() {
            this.waveformGraph = new NationalInstruments.UI.WindowsForms.WaveformGraph();
            this.waveformPlotDefault = new NationalInstruments.UI.WaveformPlot();
            this.xAxisTime = new NationalInstruments.UI.XAxis();
            this.yAxisDefault = new NationalInstruments.UI.YAxis();
            this.menuStripGraph = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEditCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripGraph = new System.Windows.Forms.ToolStrip();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxNominalPower = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.radioButtonStandardized = new System.Windows.Forms.RadioButton();
            this.radioButtonNormal = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerBegin = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.waveformGraph)).BeginInit();
            this.menuStripGraph.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // waveformGraph
            // 
            this.waveformGraph.AllowDrop = true;
            this.waveformGraph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.waveformGraph.Border = NationalInstruments.UI.Border.Sunken;
            this.waveformGraph.InteractionMode = default(NationalInstruments.UI.GraphInteractionModes);
            this.waveformGraph.Location = new System.Drawing.Point(12, 12);
            this.waveformGraph.Name = "waveformGraph";
            this.waveformGraph.PlotAreaColor = System.Drawing.Color.White;
            this.waveformGraph.Plots.AddRange(new NationalInstruments.UI.WaveformPlot[] {
            this.waveformPlotDefault});
            this.waveformGraph.SelectionColor = System.Drawing.SystemColors.Highlight;
            this.waveformGraph.Size = new System.Drawing.Size(718, 520);
            this.waveformGraph.TabIndex = 0;
            this.waveformGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxisTime});
            this.waveformGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxisDefault});
            this.waveformGraph.ZoomAnimation = false;
            // 
            // waveformPlotDefault
            // 
            this.waveformPlotDefault.AntiAliased = true;
            this.waveformPlotDefault.CanScaleXAxis = false;
            this.waveformPlotDefault.DefaultWaveformPlotOptions = new NationalInstruments.UI.AnalogWaveformPlotOptions(NationalInstruments.UI.AnalogWaveformPlotDisplayMode.Line, NationalInstruments.UI.AnalogWaveformPlotScaleMode.Scaled);
            this.waveformPlotDefault.HistoryCapacity = 4000;
            this.waveformPlotDefault.LineColor = System.Drawing.Color.Red;
            this.waveformPlotDefault.LineStyle = NationalInstruments.UI.LineStyle.None;
            this.waveformPlotDefault.LineToBaseWidth = 5F;
            this.waveformPlotDefault.ProcessSpecialValues = true;
            this.waveformPlotDefault.ToolTipsEnabled = true;
            this.waveformPlotDefault.Visible = false;
            this.waveformPlotDefault.XAxis = this.xAxisTime;
            this.waveformPlotDefault.YAxis = this.yAxisDefault;
            // 
            // xAxisTime
            // 
            this.xAxisTime.AutoSpacing = false;
            this.xAxisTime.Caption = "Zeit";
            this.xAxisTime.InteractionMode = NationalInstruments.UI.ScaleInteractionMode.None;
            this.xAxisTime.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.xAxisTime.MajorDivisions.GridVisible = true;
            this.xAxisTime.MajorDivisions.Interval = 86400D;
            this.xAxisTime.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "dd.MM.");
            this.xAxisTime.MajorDivisions.TickLength = 7F;
            this.xAxisTime.MinorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.xAxisTime.MinorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.None;
            this.xAxisTime.MinorDivisions.GridVisible = true;
            this.xAxisTime.MinorDivisions.Interval = 86400D;
            this.xAxisTime.MinorDivisions.TickVisible = true;
            this.xAxisTime.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.xAxisTime.Range = new NationalInstruments.UI.Range(0D, 172800D);
            // 
            // yAxisDefault
            // 
            this.yAxisDefault.InteractionMode = NationalInstruments.UI.ScaleInteractionMode.None;
            this.yAxisDefault.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.yAxisDefault.MajorDivisions.GridVisible = true;
            this.yAxisDefault.MajorDivisions.Interval = 50D;
            this.yAxisDefault.MajorDivisions.TickLength = 7F;
            this.yAxisDefault.MinorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.yAxisDefault.MinorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
            this.yAxisDefault.MinorDivisions.GridVisible = true;
            this.yAxisDefault.MinorDivisions.Interval = 10D;
            this.yAxisDefault.MinorDivisions.TickVisible = true;
            this.yAxisDefault.Range = new NationalInstruments.UI.Range(0D, 600D);
            this.yAxisDefault.Tag = "";
            // 
            // menuStripGraph
            // 
            this.menuStripGraph.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemEdit});
            this.menuStripGraph.Location = new System.Drawing.Point(0, 0);
            this.menuStripGraph.Name = "menuStripGraph";
            this.menuStripGraph.Size = new System.Drawing.Size(719, 24);
            this.menuStripGraph.TabIndex = 2;
            this.menuStripGraph.Text = "menuStripGraph";
            this.menuStripGraph.Visible = false;
            // 
            // toolStripMenuItemEdit
            // 
            this.toolStripMenuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemEditCopy});
            this.toolStripMenuItemEdit.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.toolStripMenuItemEdit.Name = "toolStripMenuItemEdit";
            this.toolStripMenuItemEdit.Size = new System.Drawing.Size(75, 20);
            this.toolStripMenuItemEdit.Text = "Bearbeiten";
            // 
            // toolStripMenuItemEditCopy
            // 
            this.toolStripMenuItemEditCopy.Image = global::JalleRel.Anavise.Properties.Resources.page_copy;
            this.toolStripMenuItemEditCopy.Name = "toolStripMenuItemEditCopy";
            this.toolStripMenuItemEditCopy.Size = new System.Drawing.Size(121, 22);
            this.toolStripMenuItemEditCopy.Text = "Kopieren";
            this.toolStripMenuItemEditCopy.Click += new System.EventHandler(this.toolStripMenuItemEditCopy_Click);
            // 
            // toolStripGraph
            // 
            this.toolStripGraph.Location = new System.Drawing.Point(0, 0);
            this.toolStripGraph.Name = "toolStripGraph";
            this.toolStripGraph.Size = new System.Drawing.Size(559, 25);
            this.toolStripGraph.TabIndex = 3;
            this.toolStripGraph.Text = "toolStripGraph";
            this.toolStripGraph.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonRefresh);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(736, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(160, 544);
            this.panel1.TabIndex = 4;
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(3, 275);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(154, 23);
            this.buttonRefresh.TabIndex = 2;
            this.buttonRefresh.Text = "Aktualisieren";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBoxNominalPower);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.radioButtonStandardized);
            this.groupBox2.Controls.Add(this.radioButtonNormal);
            this.groupBox2.Location = new System.Drawing.Point(3, 98);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(154, 171);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Normierung";
            // 
            // textBoxNominalPower
            // 
            this.textBoxNominalPower.Location = new System.Drawing.Point(6, 138);
            this.textBoxNominalPower.Name = "textBoxNominalPower";
            this.textBoxNominalPower.Size = new System.Drawing.Size(106, 20);
            this.textBoxNominalPower.TabIndex = 9;
            this.textBoxNominalPower.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxNominalPower.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxNominalPower_Validating);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 107);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(119, 26);
            this.label4.TabIndex = 8;
            this.label4.Text = "Installierte Nennleistung\r\nder Solarmodule:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(118, 138);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "kWp";
            // 
            // radioButtonStandardized
            // 
            this.radioButtonStandardized.AutoSize = true;
            this.radioButtonStandardized.Location = new System.Drawing.Point(6, 55);
            this.radioButtonStandardized.Name = "radioButtonStandardized";
            this.radioButtonStandardized.Size = new System.Drawing.Size(148, 30);
            this.radioButtonStandardized.TabIndex = 6;
            this.radioButtonStandardized.Text = "Normierter Ertrag pro kWp\r\n[kWh/kWp]";
            this.radioButtonStandardized.UseVisualStyleBackColor = true;
            // 
            // radioButtonNormal
            // 
            this.radioButtonNormal.AutoSize = true;
            this.radioButtonNormal.Checked = true;
            this.radioButtonNormal.Location = new System.Drawing.Point(6, 19);
            this.radioButtonNormal.Name = "radioButtonNormal";
            this.radioButtonNormal.Size = new System.Drawing.Size(88, 30);
            this.radioButtonNormal.TabIndex = 5;
            this.radioButtonNormal.TabStop = true;
            this.radioButtonNormal.Text = "Gesamtertrag\r\n[kWh]";
            this.radioButtonNormal.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dateTimePickerEnd);
            this.groupBox1.Controls.Add(this.dateTimePickerBegin);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(3, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(154, 80);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Zeitraum";
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerEnd.Location = new System.Drawing.Point(46, 45);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new System.Drawing.Size(102, 20);
            this.dateTimePickerEnd.TabIndex = 1;
            // 
            // dateTimePickerBegin
            // 
            this.dateTimePickerBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerBegin.Location = new System.Drawing.Point(46, 19);
            this.dateTimePickerBegin.Name = "dateTimePickerBegin";
            this.dateTimePickerBegin.Size = new System.Drawing.Size(102, 20);
            this.dateTimePickerBegin.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "bis";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "von";
            // 
            // StatisticsGraphForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(896, 544);
            this.Controls.Add(this.toolStripGraph);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.waveformGraph);
            this.Controls.Add(this.menuStripGraph);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStripGraph;
            this.Name = "StatisticsGraphForm";
            this.ShowInTaskbar = false;
            this.Text = "Diagramm";
            this.Resize += new System.EventHandler(this.StatisticsGraphForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.waveformGraph)).EndInit();
            this.menuStripGraph.ResumeLayout(false);
            this.menuStripGraph.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
