/*
 * Shows up to four analog channels as waveform plots over one shared time axis in an MDI child
 * window. Each slot pairs a channel combo box, a colour, a y axis and a PlotInfo kept in the combo
 * box Tag. Choosing a channel removes the slot's old plot and cursor and calls AddNewPlot, which
 * builds the plot, cursor and waveform plus a PlotInfo whose AxisConfig sets the y range and tick
 * spacing. The time axis either follows Global.GlobalTimeRange, with changes passed both ways by
 * Global_GlobalTimeRangeChanged and xAxisTime_RangeChanged, or keeps a local range set in the time
 * axis dialog. The x range handler ends in UpdateXAxis, which picks hour and day tick spacing, and
 * each y axis range handler re-ticks the plot on that axis.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;

using NationalInstruments;

using JalleRel.Anavise.Data;
using JalleRel.Anavise.Tools;

namespace JalleRel.Anavise
{
    /// <summary>
    /// Graph window with four channel slots. Slot n uses comboBoxChannel n, colour index n-1 and
    /// its own y axis.
    /// </summary>
    internal class AnalogGraphForm : Form, IMdiChildForm
    {
        #region Sub-Classes
        /// <summary>
        /// Class for GUI helper to keep track of the different Plots, their
        /// cursors, their axes were they are connected to and their axes configuration.
        /// </summary>
        public class PlotInfo
        {
            /// <summary>
            /// Data source.
            /// </summary>
            public AnalogChannel Channel { get; set; }
            /// <summary>
            /// PlotWaveform.
            /// </summary>
            public WaveformPlot Plot { get; set; }
            /// <summary>
            /// The cursor to select single values.
            /// </summary>
            public XYCursor Cursor { get; set; }
            /// <summary>
            /// Axis configuration.
            /// </summary>
            public AxisConfig AxisConfig { get; set; }

            /// <summary>
            /// The AxisConfig made here wraps the plot's own y axis and starts with every auto flag
            /// true and every value NaN. So without a channel scale, the range comes from the
            /// channel extremes and the library picks the tick spacing.
            /// </summary>
            public PlotInfo(AnalogChannel channel, WaveformPlot plot, XYCursor cursor)
                : this(channel, plot, cursor, new AxisConfig(plot.YAxis)) { }

            /// <summary>
            /// The channel must not be null, because its Scale is read below. The AxisConfig passed
            /// in is kept by reference, so later dialog edits to it are seen by UpdateAxisRange.
            /// </summary>
            public PlotInfo(AnalogChannel channel, WaveformPlot plot, XYCursor cursor, AxisConfig axisConfig)
            {
                this.Channel = channel;
                this.Plot = plot;
                this.Cursor = cursor;
                this.AxisConfig = axisConfig;

                // A channel with a fixed scale sets all four axis values and turns every auto flag
                // off. Otherwise the range comes from the channel's minimum and maximum.
                if (this.Channel.Scale != null)
                {
                    // The scale's MajorTicks and MinorTicks go in as interval values, major before
                    // minor, matching the SetAxis parameter order.
                    this.AxisConfig.SetAxis(this.Channel.Scale.Minimum, this.Channel.Scale.Maximum, this.Channel.Scale.MajorTicks, this.Channel.Scale.MinorTicks);
                }
                else
                {
                    // UpdateAxisRange also calls UpdateAxisTicks, so both range and spacing are
                    // set before the constructor returns.
                    UpdateAxisRange();
                }
            }
            /// <summary>
            /// Builds the y range from AxisConfig and the channel extremes, then recomputes the
            /// ticks for it.
            /// </summary>
            public void UpdateAxisRange()
            {
                // The extremes are read from the channel on every call, so a reset or dialog OK
                // picks up the channel's current minimum and maximum.
                double min = Channel.Minimum;
                double max = Channel.Maximum;
                // Each end comes from the channel unless the user fixed it; the two ends are
                // decided independently.
                if (!this.AxisConfig.MinAuto)
                {
                    // A manual minimum stays in force even when the channel's data later lies
                    // below it.
                    min = this.AxisConfig.Min;
                }
                if (!this.AxisConfig.MaxAuto)
                {
                    max = this.AxisConfig.Max;
                }
                // A flat channel, whose minimum equals its maximum, would give a zero-width range;
                // widening by one unit keeps the axis drawable. Example: a channel constant at 20
                // gets Range(20, 21).
                if (min.CompareTo(max) == 0)
                {
                    max = min + 1;
                }
                // UpdateAxisTicks reads this range back through YAxis.Range.Interval, so the range
                // must be assigned before the tick call below.
                this.AxisConfig.YAxis.Range = new Range(min, max);

                UpdateAxisTicks();
            }
            /// <summary>
            /// Only when both intervals are auto does the library choose the spacing. Otherwise
            /// each interval is either the stored value or, when that is NaN, picked below.
            /// </summary>
            public void UpdateAxisTicks()
            {
                // Both flags must be true. One auto and one manual interval takes the manual path,
                // where the auto one is found through its NaN value.
                if (this.AxisConfig.MajorIntervalAuto && this.AxisConfig.MinorIntervalAuto)
                {
                    this.AxisConfig.YAxis.AutoSpacing = true;
                    // Returning here leaves the Interval values on the axis as they were, and the
                    // library's spacing governs what is drawn.
                    return;
                }
                // With AutoSpacing off, the axis draws exactly the intervals assigned below.
                this.AxisConfig.YAxis.AutoSpacing = false;

                // Interval is the span, maximum minus minimum. Example: Range(20, 21) gives 1, so
                // major stays 1.
                double range = this.AxisConfig.YAxis.Range.Interval;
                // Major is an int so the switch can match the ladder steps exactly.
                int major = 1;
                // NaN means no explicit major interval. The step climbs 1, 2, 5, 10 … 1000 and
                // then keeps doubling until the range holds at most 10 major divisions. Example:
                // range 350 gives 350, 175, 70, 35, 17.5, 7 for steps 1, 2, 5, 10, 20, 50, so the
                // interval is 50. Being an int, the result is never below 1, so a range of 3 gets
                // interval 1.
                if (double.IsNaN(this.AxisConfig.MajorInterval))
                {
                    // The loop always ends, because major grows on every pass and range / major
                    // falls.
                    while (range / major > 10)
                    {
                        switch (major)
                        {
                            case 1: major = 2; break;
                            case 2: major = 5; break;
                            case 5: major = 10; break;
                            case 10: major = 20; break;
                            case 20: major = 50; break;
                            case 50: major = 100; break;
                            case 100: major = 200; break;
                            case 200: major = 500; break;
                            case 500: major = 1000; break;
                            // Past 1000 the step doubles: 2000, 4000 and so on. Example: range
                            // 25000 gives 25 at 1000 and 12.5 at 2000, so it stops at 4000 with
                            // 6.25 divisions.
                            default: major += major; break;
                        }
                    }
                    // The int major is written as the axis interval, so an auto major interval is
                    // always a whole number.
                    this.AxisConfig.YAxis.MajorDivisions.Interval = major;
                }
                else
                {
                    this.AxisConfig.YAxis.MajorDivisions.Interval = this.AxisConfig.MajorInterval;
                    // The axis gets the full stored value, but the int cast truncates it for the
                    // minor search below. Example: an explicit 100 gives major 100 there.
                    major = (int)this.AxisConfig.MajorInterval;
                }

                int minor = 1;
                // The minor interval uses the same ladder, aiming for at most 10 minor divisions
                // per major one. The division is integer: a major of 50 stops at minor 5 (50 / 5 =
                // 10), and a major of 1000 ends at minor 100.
                if (double.IsNaN(this.AxisConfig.MinorInterval))
                {
                    // Example with major 100: 100, 50, 20 and then 10 divisions for minors 1, 2, 5
                    // and 10, so the minor interval is 10.
                    while (major / minor > 10)
                    {
                        switch (minor)
                        {
                            case 1: minor = 2; break;
                            case 2: minor = 5; break;
                            case 5: minor = 10; break;
                            case 10: minor = 20; break;
                            case 20: minor = 50; break;
                            case 50: minor = 100; break;
                            case 100: minor = 200; break;
                            case 200: minor = 500; break;
                            case 500: minor = 1000; break;
                            default: minor += minor; break;
                        }
                    }
                    // As with the major interval, an auto minor interval is always a whole number
                    // of at least 1.
                    this.AxisConfig.YAxis.MinorDivisions.Interval = minor;
                }
                else
                {
                    // An explicit minor interval is used as stored. It is not checked against the
                    // major interval.
                    this.AxisConfig.YAxis.MinorDivisions.Interval = this.AxisConfig.MinorInterval;
                }
            }
        }

        /// <summary>
        /// Axes configuration.
        /// </summary>
        public class AxisConfig
        {
            /// <summary>
            /// This is the plot's own y axis object, so every write below changes the visible axis
            /// at once.
            /// </summary>
            public YAxis YAxis;
            /// <summary>
            /// MinAuto and MaxAuto are read by UpdateAxisRange. The two interval flags are read
            /// together by UpdateAxisTicks, which leaves spacing to the library only when both are
            /// true.
            /// </summary>
            public bool MinAuto = true;
            public bool MaxAuto = true;
            public bool MinorIntervalAuto = true;
            public bool MajorIntervalAuto = true;
            /// <summary>
            /// NaN marks "no explicit value". UpdateAxisTicks computes an interval in its place.
            /// </summary>
            public double Min = double.NaN;
            public double Max = double.NaN;
            /// <summary>
            /// These intervals are in the y axis's data units. UpdateAxisTicks reads only these two
            /// values when an interval flag is false.
            /// </summary>
            public double MinorInterval = double.NaN;
            public double MajorInterval = double.NaN;

            /// <summary>
            /// All flags stay at their auto defaults and all values at NaN until SetAxis or the
            /// axis dialog changes them.
            /// </summary>
            public AxisConfig(YAxis axis)
            {
                this.YAxis = axis;
            }

            /// <summary>
            /// Fixes range and both intervals and marks all four settings as manual.
            /// </summary>
            public void SetAxis(double min, double max, double majorInterval, double minorInterval)
            {
                // Clearing all four flags makes any later UpdateAxisRange call use the stored Min
                // and Max instead of the channel extremes.
                this.MinAuto = false;
                this.MaxAuto = false;
                this.MinorIntervalAuto = false;
                this.MajorIntervalAuto = false;

                this.Min = min;
                this.Max = max;
                this.MinorInterval = minorInterval;
                this.MajorInterval = majorInterval;

                // The range and both intervals are written to the axis here directly, without
                // going through UpdateAxisRange or UpdateAxisTicks.
                this.YAxis.Range = new Range(min, max);
                this.YAxis.MajorDivisions.Interval = majorInterval;
                this.YAxis.MinorDivisions.Interval = minorInterval;
            }

            /// <summary>
            /// Label reads and writes the axis caption directly. AddNewPlot sets that caption to
            /// "name [unit]".
            /// </summary>
            public string Label
            {
                get
                {
                    return YAxis.Caption;
                }
                set
                {
                    YAxis.Caption = value;
                }
            }
        }
        #endregion

        #region Members
        /// <summary>
        /// Holds the base title. AddNewPlot rebuilds the window text from it and the names of the
        /// plotted channels.
        /// </summary>
        private string _title;
        /// <summary>
        /// The one delegate instance is stored so that the same object can be removed from the
        /// static event in FormClosed.
        /// </summary>
        private EventHandler _globalTimeRangeChangedEventHandler;
        /// <summary>
        /// While true, this window's time axis follows and updates the range shared by all windows.
        /// </summary>
        private bool _useGlobalTimeRange = true;
        /// <summary>
        /// Set by the key handlers and read by contextMenuStripGraph_Opening. No other code changes
        /// it.
        /// </summary>
        private bool _shiftPressed = false;
        /// <summary>
        /// Filled once in the constructor; the index is the slot number minus one.
        /// </summary>
        private List<Color> _useableColors = new List<Color>();
        /// <summary>
        /// One entry per filled slot, in the order channels were added.
        /// </summary>
        private List<PlotInfo> _plots = new List<PlotInfo>();
        #endregion

        /// <summary>
        /// A null title makes the window start with the plain base title "Diagramm".
        /// </summary>
        public AnalogGraphForm(AnalogChannel analogChannel)
            : this(null, analogChannel)
        { }

        /// <summary>
        /// Sets up a new graph window to display analog data.
        /// </summary>
        /// <param name="title">The title of this graph.</param>
        /// <param name="analogChannel">An analog channel to add to the graph.</param>
        public AnalogGraphForm(string title, AnalogChannel analogChannel)
        {
            // Every control used below, including the axes, combo boxes and group boxes, is
            // created in InitializeComponent, so it must run first.
            InitializeComponent();

            if (title != null)
            {
                // Example: title X gives the base title Diagramm "X", with the quotes as part of
                // the text.
                _title = "Diagramm \"" + title + "\"";
            }
            else
            {
                _title = "Diagramm";
            }

            // subscribe to time axis / channel changes and update ui accordingly.
            xAxisTime.RangeChanged += new EventHandler(xAxisTime_RangeChanged);
            // Each y axis handler finds the PlotInfo on its own axis and recomputes its ticks.
            yAxisDefault.RangeChanged += new EventHandler(yAxisDefault_RangeChanged);
            yAxisSecond.RangeChanged += new EventHandler(yAxisSecond_RangeChanged);
            yAxisThird.RangeChanged += new EventHandler(yAxisThird_RangeChanged);
            yAxisFourth.RangeChanged += new EventHandler(yAxisFourth_RangeChanged);

            // Fill color stack to define used colors for each Y Axis
            FillUseableColorsStack();

            // Set different colors for each of the groupboxes for channel selection
            comboBoxChannel1.Items.Add("<leer>");
            // Index 0 in each box is the placeholder. The handlers, drag and drop and the context
            // menu all treat SelectedIndex 0 as an empty slot.
            comboBoxChannel2.Items.Add("<leer>");
            comboBoxChannel3.Items.Add("<leer>");
            comboBoxChannel4.Items.Add("<leer>");

            // Colour index equals slot index. The same index picks the plot colour in the slot's
            // selection handler, so box, line and axis colours match.
            groupBox1.ForeColor = _useableColors[0];
            groupBox2.ForeColor = _useableColors[1];
            groupBox3.ForeColor = _useableColors[2];
            groupBox4.ForeColor = _useableColors[3];

            // Find all analog channels and add them to the drop down list
            foreach (Channel channel in Global.DataSet.ChannelGroups[0].Channels)
            {
                // only add analog channels with content
                if (channel is AnalogChannel)
                {
                    // Only AnalogChannel entries of the first channel group are offered. Other
                    // channel types are skipped.
                    AnalogChannel c = (AnalogChannel)channel;
                    // Channels without samples never appear in the lists, so a box can only show a
                    // channel that has data.
                    if (c.Samples.Count > 0)
                    {
                        // The same channel object goes into all four boxes. Nothing here stops one
                        // channel from being chosen in two slots at once.
                        this.comboBoxChannel1.Items.Add(c);
                        this.comboBoxChannel2.Items.Add(c);
                        this.comboBoxChannel3.Items.Add(c);
                        this.comboBoxChannel4.Items.Add(c);
                    }
                }
            }
            // The placeholder at index 0 is a string, so the change handlers take their clearing
            // branch, and with no Tag yet they do nothing.
            this.comboBoxChannel1.SelectedIndex = 0;
            this.comboBoxChannel2.SelectedIndex = 0;
            this.comboBoxChannel3.SelectedIndex = 0;
            this.comboBoxChannel4.SelectedIndex = 0;

            // configure axes and waveform plots
            this.waveformGraph.Plots.Clear();
            // A channel without samples gets no plot and no x range from this constructor, so the
            // designer default range stays. The window still opens.
            if (analogChannel.Samples.Count > 0)
            {
                // Selecting the channel raises comboBoxChannel1_SelectedIndexChanged, which calls
                // AddNewPlot, so the plot exists before the x range is set below.
                this.comboBoxChannel1.SelectedItem = analogChannel;

                // configure global time interval
                if (Global.GlobalTimeRange == null)
                {
                    // The initial shared range covers whole days. It runs from midnight of the
                    // first timestamp's day to midnight after the last timestamp's day. Example:
                    // first sample at 14:00 on day 1, last at 09:30 on day 3 gives 00:00 day 1 to
                    // 00:00 day 4. The first and last entries are taken as the earliest and
                    // latest.
                    Global.GlobalTimeRange = new Range(analogChannel.GetTimestamps()[0].Date,
                                                       analogChannel.GetTimestamps()[analogChannel.GetTimestamps().Length - 1].AddDays(1).Date);
                }

                // must be set after adding to graph
                this.xAxisTime.Range = (Range)Global.GlobalTimeRange.Clone();
            }
            // The delegate is kept so FormClosed can remove it. Left attached, the static event
            // would keep a closed form reachable and still updating.
            _globalTimeRangeChangedEventHandler = new EventHandler(Global_GlobalTimeRangeChanged);
            // The subscription is made last, after the axes and the first plot are set up, so a
            // global change can't reach a half-built form.
            Global.GlobalTimeRangeChanged += _globalTimeRangeChangedEventHandler;
        }

        /// <summary>
        /// Adapt x-axis range to chagned global time range.
        /// </summary>
        private void Global_GlobalTimeRangeChanged(object sender, EventArgs e)
        {
            // Windows using a local time range ignore global changes. The clone keeps the axis off
            // the shared Range instance.
            if (_useGlobalTimeRange)
            {
                // This assignment raises xAxisTime_RangeChanged. That handler finds both ends
                // equal to the global range, writes nothing back and only recomputes tick spacing.
                this.xAxisTime.Range = (Range)Global.GlobalTimeRange.Clone();
            }
        }

        /// <summary>
        /// Runs for every change of the time axis range: user zoom or pan, the time axis dialog,
        /// the reset button and global updates.
        /// </summary>
        private void xAxisTime_RangeChanged(object sender, EventArgs e)
        {
            if (_useGlobalTimeRange)
            {
                // Writing back only when an end differs stops this handler and
                // Global_GlobalTimeRangeChanged, which sets this axis from the global range, from
                // re-triggering each other.
                if (xAxisTime.Range.MinimumDateTime != Global.GlobalTimeRange.MinimumDateTime
                    || this.xAxisTime.Range.MaximumDateTime != Global.GlobalTimeRange.MaximumDateTime)
                {
                    // The clone gives the global range its own Range instance instead of sharing
                    // this axis's object.
                    Global.GlobalTimeRange = (Range)this.xAxisTime.Range.Clone();
                }
            }
            // Tick spacing is recomputed for every x range change: zoom, pan, dialog or global
            // update.
            UpdateXAxis(false);
        }

        /// <summary>
        /// Allows the user to add new channels to the existing plots by
        /// drag and drop.
        /// </summary>
        private void waveformGraph_DragDrop(object sender, DragEventArgs e)
        {
            // GetData with the type returns null, through the as cast, for any payload that is not
            // an AnalogChannel, and then nothing happens.
            AnalogChannel ca = e.Data.GetData(typeof(AnalogChannel)) as AnalogChannel;
            if (ca != null)
            {
                // A dropped channel fills the first empty slot. With all four slots in use it
                // replaces the channel in slot 4.
                if (this.comboBoxChannel1.SelectedIndex == 0)
                {
                    this.comboBoxChannel1.SelectedItem = ca;
                }
                else if (this.comboBoxChannel2.SelectedIndex == 0)
                {
                    this.comboBoxChannel2.SelectedItem = ca;
                }
                else if (this.comboBoxChannel3.SelectedIndex == 0)
                {
                    this.comboBoxChannel3.SelectedItem = ca;
                }
                else if (this.comboBoxChannel4.SelectedIndex == 0)
                {
                    this.comboBoxChannel4.SelectedItem = ca;
                }
                else
                {
                    this.comboBoxChannel4.SelectedItem = ca;
                }
            }
        }

        /// <summary>
        /// Drag effects are decided only by the payload type, not by which slots are free.
        /// </summary>
        private void waveformGraph_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(AnalogChannel)))
            {
                // Only a Link effect lets the drop go through; any other payload is refused with
                // None.
                e.Effect = DragDropEffects.Link;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void toolStripMenuItemEditCopy_Click(object sender, EventArgs e)
        {
            // The graph copies itself to the clipboard in its current on-screen colours, not the
            // print styling used by GetGraphImage.
            this.waveformGraph.ToClipboard();
        }

        /// <summary>
        /// Adds a new PlotInfo object("plot") to the graph.
        /// </summary>
        /// <param name="dataChannel">Reference to the channel.</param>
        /// <param name="color">The color of the plot and the axis.</param>
        /// <returns>The initialized PlotInfo object.</returns>
        internal PlotInfo AddNewPlot(AnalogChannel dataChannel, System.Drawing.Color color, YAxis yAxis)
        {
            // Null or empty channels add nothing and return null. Callers store that null in the
            // slot Tag, leaving the slot without a plot.
            if (dataChannel == null)
            {
                return null;
            }
            if (dataChannel.Samples.Count == 0)
            {
                return null;
            }

            // The wait cursor is disposed on every return from this block.
            using (new HourGlass())
            {
                // All plots share the one time axis, and each plot gets the y axis of its slot,
                // passed in by the caller.
                WaveformPlot plot = new WaveformPlot(xAxisTime, yAxis);
                plot.AntiAliased = true;
                // The plot does not rescale its axes. The x range follows the time-range logic,
                // and the y range follows AxisConfig.
                plot.CanScaleXAxis = false;
                plot.CanScaleYAxis = false;
                // Time display mode with scaled values means each sample is drawn against its
                // timestamp after the waveform's ScaleMode, set below, is applied.
                plot.DefaultWaveformPlotOptions = new AnalogWaveformPlotOptions(AnalogWaveformPlotDisplayMode.Time, AnalogWaveformPlotScaleMode.Scaled);
                // The history is sized to the sample count, so the whole channel is kept in the
                // plot.
                plot.HistoryCapacity = dataChannel.Samples.Count;
                plot.LineColor = color;
                plot.LineWidth = 1.0f;
                plot.ProcessSpecialValues = true;
                this.waveformGraph.Plots.Add(plot);

                XYCursor cursor = new XYCursor(plot);
                cursor.Color = System.Drawing.Color.Orange;
                cursor.SnapMode = CursorSnapMode.ToPlot;
                // The cursor label shows day and month without leading zeros plus the time.
                // Example: "3.7. 14:05".
                cursor.LabelXFormat = new FormatString(FormatStringMode.DateTime, "d.M. HH:mm");
                // The channel unit is appended to the numeric format. Example: unit V shows
                // 3.14159 as "3.14 V".
                cursor.LabelYFormat = new FormatString(FormatStringMode.Numeric, "0.00 " + dataChannel.Unit);
                cursor.LabelBackColor = System.Drawing.Color.LightGray;
                cursor.LabelForeColor = System.Drawing.Color.Black;
                // A new font keeps the current label font family but sets 10 points in bold.
                cursor.LabelFont = new Font(cursor.LabelFont.FontFamily, 10f, FontStyle.Bold);
                cursor.LabelVisible = true;
                // Cursors start hidden; the per-slot cursor button shows them.
                cursor.Visible = false;
                // The cursor is registered with the graph here. The slot handlers remove it again
                // when the slot is cleared or replaced.
                this.waveformGraph.Cursors.Add(cursor);

                // initialize a waveform and add it to the plot
                AnalogWaveform<double> waveform = AnalogWaveform<double>.FromArray1D(dataChannel.GetRawData());
                waveform.ChannelName = dataChannel.Name;
                waveform.UnitDescription = dataChannel.Unit;
                waveform.ScaleMode = dataChannel.ScaleMode;
                // Samples are placed at their own timestamps rather than at a fixed rate. Raw
                // values and timestamps pair up by index.
                waveform.Timing = WaveformTiming.CreateWithIrregularInterval(dataChannel.GetTimestamps());

                // The whole waveform is drawn at once. The x range is not changed here, because
                // the plot may not rescale the x axis.
                plot.PlotWaveform(waveform);

                // The axis stays visible until its slot is cleared back to the placeholder.
                // Replacing a channel keeps it shown.
                yAxis.Visible = true;
                yAxis.Caption = dataChannel.Name + " [" + dataChannel.Unit + "]";
                yAxis.CaptionVisible = true;
                yAxis.CaptionForeColor = color;
                yAxis.MajorDivisions.TickColor = color;
                yAxis.MajorDivisions.LabelForeColor = color;
                yAxis.MinorDivisions.TickColor = color;
                // AutoSpacing is turned on here, and the PlotInfo constructor below then sets the
                // final spacing through SetAxis or UpdateAxisRange.
                yAxis.AutoSpacing = true;

                // update _plotInfos and title
                PlotInfo plotInfo = new PlotInfo(dataChannel, plot, cursor, new AxisConfig(yAxis));
                // Plots are appended in the order they are added. This list drives the window
                // title, the y axis range handlers, the reset button and the image export.
                _plots.Add(plotInfo);

                // The title lists channels in _plots order, which is insertion order, not slot
                // order. Example: A in slot 1 and B in slot 2 give "Diagramm (A, B)". Replacing A
                // with C then gives "Diagramm (B, C)".
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < _plots.Count; i++)
                {
                    sb.Append(_plots[i].Channel.Name);
                    if (i < _plots.Count - 1)
                    {
                        sb.Append(", ");
                    }
                }
                // Example: base title Diagramm with channels A and B gives "Diagramm (A, B)".
                this.Text = string.Format("{0} ({1})", _title, sb.ToString());
                // The caller stores this PlotInfo in the slot's combo box Tag. That is the only
                // link from a slot to its plot.
                return plotInfo;
            }
        }

        /// <summary>
        /// Fills stack with colors that shall be used for each Y Axis.
        /// </summary>
        private void FillUseableColorsStack()
        {
            // The list order fixes the slot colours: slot 1 red, slot 2 royal blue, slot 3 green
            // and slot 4 black. The constructor and the four slot handlers index it from 0 to 3.
            this._useableColors.Add(System.Drawing.Color.Red);
            this._useableColors.Add(System.Drawing.Color.RoyalBlue);
            this._useableColors.Add(System.Drawing.Color.Green);
            this._useableColors.Add(Color.Black);
        }

        /// <summary>
        /// Updates color and configuration of the x-axis.
        /// </summary>
        /// <param name="includingRange">True, include range to configuration. Normally used after changes within
        /// the Time Axis Configuration Dialog.</param>
        private void UpdateXAxis(bool includingRange)
        {
            // A window using a local time range never takes the global range here, even when
            // includingRange is true.
            if (_useGlobalTimeRange)
            {
                if (includingRange)
                {
                    this.xAxisTime.Range = (Range)Global.GlobalTimeRange.Clone();
                }
            }

            // The spacing below is measured from the span of the visible range only, not from its
            // position in time.
            TimeSpan step = this.xAxisTime.Range.IntervalDateTime;
            // Example: a 6-hour span (21600 s) gives 6 divisions at 1 h, more than 5, so the
            // interval becomes 2 h with 3 divisions.
            int major = 3600;
            // Major interval in seconds climbs 1 h, 2 h, 4 h, 6 h, 12 h, 1 day, 2 days, 7 days,
            // then doubles, until the visible span holds at most 5 major divisions. Example: a
            // 2-day span (172800 s) gives 48, 24, 12, 8, 4 divisions, so the interval is 12 h.
            while ((step.TotalSeconds / major) > 5)
            {
                switch (major)
                {
                    case 3600: major = 2 * 3600; break;
                    case 2 * 3600: major = 4 * 3600; break;
                    case 4 * 3600: major = 6 * 3600; break;
                    case 6 * 3600: major = 12 * 3600; break;
                    case 12 * 3600: major = 24 * 3600; break;
                    case 24 * 3600: major = 2 * 24 * 3600; break;
                    // After 2 days the ladder jumps straight to a week; the default branch keeps
                    // doubling from there (14, 28 days …).
                    case 48 * 3600: major = 7 * 24 * 3600; break;
                    // Example: a 60-day span reaches the 7-day step with about 8.6 divisions, then
                    // 14 days with 4.3, so the major interval is 14 days.
                    default: major += major; break;
                }
            }
            int minor = 15 * 60;
            // Minor interval starts at 15 min and climbs 30 min, 1 h, 4 h, 12 h, 1 day, 2 days, 7
            // days, then doubles, until at most 10 fit in one major interval. For a 12 h major:
            // 48, 24, 12, 3, giving 4 h. A 7-day major ends at 1 day, and a 1 h major keeps 15
            // min.
            while ((major / minor) > 10)
            {
                switch (minor)
                {
                    case 15 * 60: minor = 1800; break; // half an hour
                    case 1800: minor = 3600; break; // one hour
                    case 3600: minor = 14400; break; // four hours
                    case 4 * 3600: minor = 12 * 3600; break;
                    case 12 * 3600: minor = 24 * 3600; break;
                    case 24 * 3600: minor = 2 * 24 * 3600; break;
                    case 48 * 3600: minor = 7 * 24 * 3600; break;
                    // Past 7 days the minor step also doubles. Example: a 14-day major gives 1 day
                    // (14), then 2 days (7), so the minor interval is 2 days.
                    default: minor += minor; break;
                }
            }
            // Both intervals are the second counts computed above. Automatic spacing is turned off
            // for this axis in the designer, so these values take effect.
            xAxisTime.MajorDivisions.Interval = major;
            xAxisTime.MinorDivisions.Interval = minor;
        }

        #region Event handlers
        
        private void toolStripMenuItemGraphTimeAxis_Click(object sender, EventArgs e)
        {
            // The dialog gets three ranges: the window's current range, the shared global range
            // and the full extent of the data set.
            TimeAxisEditForm dialog = new TimeAxisEditForm();

            dialog.UseGlobalTimeRange = _useGlobalTimeRange;
            dialog.LocalMin = this.xAxisTime.Range.MinimumDateTime;
            dialog.LocalMax = this.xAxisTime.Range.MaximumDateTime;

            dialog.GlobalMin = Global.GlobalTimeRange.MinimumDateTime;
            dialog.GlobalMax = Global.GlobalTimeRange.MaximumDateTime;

            dialog.AvailableMin = Global.DataSet.MinimumTimestamp;
            dialog.AvailableMax = Global.DataSet.MaximumTimestamp;
            // Cancel leaves both the flag and the axis range untouched.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The flag is stored before the axis range is assigned, because that assignment
                // raises xAxisTime_RangeChanged. In the other order, a local range could still be
                // pushed into the shared global range.
                _useGlobalTimeRange = dialog.UseGlobalTimeRange;
                if (dialog.UseGlobalTimeRange)
                {
                    // Switching back to the global range takes a clone, so the axis doesn't share
                    // the global Range object.
                    this.xAxisTime.Range = (Range)Global.GlobalTimeRange.Clone();
                }
                else
                {
                    // Because the flag was already cleared above, the RangeChanged handler only
                    // recomputes ticks for this local range and leaves the global range alone.
                    this.xAxisTime.Range = new Range(dialog.LocalMin, dialog.LocalMax);
                }
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // whether OK or Cancel was chosen.
            dialog.Dispose();
        }

        /// <summary>
        /// A y range change, for example from a Y zoom, recomputes ticks for the plot on this axis.
        /// At most one plot uses an axis, so the search stops at the first match.
        /// </summary>
        private void yAxisDefault_RangeChanged(object sender, EventArgs e)
        {
            // Only plots in _plots are searched, so a cleared slot, whose PlotInfo has been
            // removed, doesn't react to its hidden axis.
            foreach (PlotInfo plotInfo in _plots)
            {
                if (plotInfo.Channel != null && plotInfo.AxisConfig.YAxis == this.yAxisDefault)
                {
                    plotInfo.UpdateAxisTicks();
                    break;
                }
            }
        }

        /// <summary>
        /// Same search as yAxisDefault_RangeChanged, for the plot on yAxisSecond.
        /// </summary>
        private void yAxisSecond_RangeChanged(object sender, EventArgs e)
        {
            foreach (PlotInfo plotInfo in _plots)
            {
                if (plotInfo.Channel != null && plotInfo.AxisConfig.YAxis == this.yAxisSecond)
                {
                    plotInfo.UpdateAxisTicks();
                    break;
                }
            }
        }

        /// <summary>
        /// Same search as yAxisDefault_RangeChanged, for the plot on yAxisThird.
        /// </summary>
        private void yAxisThird_RangeChanged(object sender, EventArgs e)
        {
            foreach (PlotInfo plotInfo in _plots)
            {
                if (plotInfo.Channel != null && plotInfo.AxisConfig.YAxis == this.yAxisThird)
                {
                    plotInfo.UpdateAxisTicks();
                    break;
                }
            }
        }

        /// <summary>
        /// Same search as yAxisDefault_RangeChanged, for the plot on yAxisFourth.
        /// </summary>
        private void yAxisFourth_RangeChanged(object sender, EventArgs e)
        {
            foreach (PlotInfo plotInfo in _plots)
            {
                if (plotInfo.Channel != null && plotInfo.AxisConfig.YAxis == this.yAxisFourth)
                {
                    plotInfo.UpdateAxisTicks();
                    break;
                }
            }
        }

        private void AnalogGraphForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This is the other half of the subscription made in the constructor.
            Global.GlobalTimeRangeChanged -= _globalTimeRangeChangedEventHandler;
        }

        #endregion Event handlers
        #region IMdiChildForm Members
        /// <summary>
        /// The form's own tool strip and menu are hidden in the designer. This interface is how
        /// they are handed out to other code.
        /// </summary>
        ToolStrip IMdiChildForm.ChildToolStrip
        {
            get { return toolStripGraph; }
        }

        MenuStrip IMdiChildForm.ChildMenuStrip
        {
            get { return menuStripGraph; }
        }
        #endregion

        #region Interaction Mode

        /// <summary>
        /// Exactly one interaction button is checked at a time; each handler unchecks the other
        /// four.
        /// </summary>
        private void toolStripButtonCursor_Click(object sender, EventArgs e)
        {
            this.toolStripButtonPan.Checked = false;
            this.toolStripButtonZoomX.Checked = false;
            this.toolStripButtonZoomY.Checked = false;
            this.toolStripButtonZoomXY.Checked = false;

            this.toolStripButtonCursor.Checked = true;
            // Dragging then moves visible cursors. The default mode None means a plain drag does
            // nothing else.
            this.waveformGraph.InteractionMode = GraphInteractionModes.DragCursor;
            this.waveformGraph.InteractionModeDefault = GraphDefaultInteractionMode.None;
        }

        private void toolStripButtonPan_Click(object sender, EventArgs e)
        {
            this.toolStripButtonCursor.Checked = false;
            this.toolStripButtonZoomX.Checked = false;
            this.toolStripButtonZoomY.Checked = false;
            this.toolStripButtonZoomXY.Checked = false;

            this.toolStripButtonPan.Checked = true;
            // Panning is limited to the time axis. Through xAxisTime_RangeChanged, panning also
            // moves the global range when the window follows it.
            this.waveformGraph.InteractionMode = GraphInteractionModes.PanX;
            this.waveformGraph.InteractionModeDefault = GraphDefaultInteractionMode.PanX;
        }

        private void toolStripButtonZoomX_Click(object sender, EventArgs e)
        {
            this.toolStripButtonCursor.Checked = false;
            this.toolStripButtonPan.Checked = false;
            this.toolStripButtonZoomY.Checked = false;
            this.toolStripButtonZoomXY.Checked = false;

            this.toolStripButtonZoomX.Checked = true;
            // X zoom changes only the time range, which is passed on to the global range while the
            // window follows it.
            this.waveformGraph.InteractionMode = GraphInteractionModes.ZoomX;
            this.waveformGraph.InteractionModeDefault = GraphDefaultInteractionMode.ZoomX;
        }

        private void toolStripButtonZoomY_Click(object sender, EventArgs e)
        {
            this.toolStripButtonCursor.Checked = false;
            this.toolStripButtonPan.Checked = false;
            this.toolStripButtonZoomX.Checked = false;
            this.toolStripButtonZoomXY.Checked = false;

            this.toolStripButtonZoomY.Checked = true;
            // Y zoom changes the y ranges. Each axis's RangeChanged handler then re-ticks its
            // plot.
            this.waveformGraph.InteractionMode = GraphInteractionModes.ZoomY;
            this.waveformGraph.InteractionModeDefault = GraphDefaultInteractionMode.ZoomY;
        }

        private void toolStripButtonZoomXY_Click(object sender, EventArgs e)
        {
            this.toolStripButtonCursor.Checked = false;
            this.toolStripButtonPan.Checked = false;
            this.toolStripButtonZoomX.Checked = false;
            this.toolStripButtonZoomY.Checked = false;

            this.toolStripButtonZoomXY.Checked = true;
            // Both zoom flags are combined, so one drag zooms the time axis and the y axes
            // together.
            this.waveformGraph.InteractionMode = GraphInteractionModes.ZoomX | GraphInteractionModes.ZoomY;
            this.waveformGraph.InteractionModeDefault = GraphDefaultInteractionMode.ZoomXY;
        }

        /// <summary>
        /// Resets to X zoom and the global time range, re-applies each y axis, and shows the full
        /// data extent.
        /// </summary>
        private void toolStripButtonZoomReset_Click(object sender, EventArgs e)
        {
            // The reset leaves the same mode as pressing the X zoom button.
            this.toolStripButtonCursor.Checked = false;
            this.toolStripButtonPan.Checked = false;
            this.toolStripButtonZoomY.Checked = false;
            this.toolStripButtonZoomXY.Checked = false;

            this.toolStripButtonZoomX.Checked = true;
            this.waveformGraph.InteractionMode = GraphInteractionModes.ZoomX;
            this.waveformGraph.InteractionModeDefault = GraphDefaultInteractionMode.ZoomX;

            // A local time range chosen in the dialog is dropped here, and the window follows the
            // global range again.
            _useGlobalTimeRange = true;

            // reset all axis
            foreach (PlotInfo plotInfo in this._plots)
            {
                // Without a channel scale, UpdateAxisRange still honours any min, max or intervals
                // stored in AxisConfig.
                if (plotInfo.Channel.Scale != null)
                {
                    // A scaled channel goes back to its fixed scale, even if the axis dialog
                    // stored other values in AxisConfig.
                    plotInfo.AxisConfig.SetAxis(plotInfo.Channel.Scale.Minimum, plotInfo.Channel.Scale.Maximum, plotInfo.Channel.Scale.MajorTicks, plotInfo.Channel.Scale.MinorTicks);
                }
                else
                {
                    plotInfo.UpdateAxisRange();
                }
            }
            // With _useGlobalTimeRange set true just above, this assignment passes through
            // xAxisTime_RangeChanged into Global.GlobalTimeRange, so every window following the
            // global range also jumps to the full data extent.
            this.xAxisTime.Range = new Range(Global.DataSet.MinimumTimestamp, Global.DataSet.MaximumTimestamp);
        }

        #endregion

        #region Menu strip

        /// <summary>
        /// Renders the graph with print styling (white background, black borders) and then switches
        /// back to on-screen styling.
        /// </summary>
        internal Image GetGraphImage()
        {
            // Print styling is applied to the live control, so these values show on screen until
            // the restore below.
            this.waveformGraph.BackColor = Color.White;
            this.waveformGraph.Border = Border.SolidBlack;
            this.waveformGraph.CaptionBackColor = Color.White;
            this.waveformGraph.CaptionForeColor = Color.Black;
            this.waveformGraph.PlotAreaBorder = NationalInstruments.UI.Border.SolidBlack;
            this.waveformGraph.PlotAreaColor = Color.White;

            foreach (PlotInfo plotInfo in this._plots)
            {
                // Each plot gets anti-aliasing and a 1-pixel line for the export.
                plotInfo.Plot.AntiAliased = true;
                plotInfo.Plot.LineWidth = 1.0f;
            }

            // The export size is fixed and does not depend on the window size.
            Image ret = this.waveformGraph.ToImage(new Size(1020, 765));

            // The restored values match the designer's on-screen settings: system control colours,
            // a sunken border and a white plot area.
            this.waveformGraph.BackColor = SystemColors.Control;
            this.waveformGraph.Border = Border.Sunken;
            this.waveformGraph.CaptionBackColor = SystemColors.ActiveCaption;
            this.waveformGraph.CaptionForeColor = SystemColors.ActiveCaptionText;
            this.waveformGraph.PlotAreaBorder = NationalInstruments.UI.Border.SunkenLite;
            this.waveformGraph.PlotAreaColor = Color.White;
            foreach (PlotInfo plotInfo in this._plots)
            {
                plotInfo.Plot.AntiAliased = true;
                plotInfo.Plot.LineWidth = 1.0f;
            }
            return ret;
        }

        /// <summary>
        /// The window is listed by its title, which names the plotted channels.
        /// </summary>
        public override string ToString()
        {
            // The window text is rebuilt by AddNewPlot, so it reads "Diagramm (A, B)" for plotted
            // channels A and B.
            return this.Text;
        }
        #endregion

        private void contextMenuStripGraph_Opening(object sender, CancelEventArgs e)
        {
            // While Shift is held the menu is suppressed. The item states below are still updated.
            if (_shiftPressed)
            {
                // Cancelling only stops the menu from opening. The enabling below runs in any
                // case.
                e.Cancel = true;
            }

            // disable menu item if channel isn't in use
            if (this.comboBoxChannel1.SelectedIndex == 0)
            {
                this.toolStripMenuItemContextGraphYAxis1.Enabled = false;
            }
            else
            {
                this.toolStripMenuItemContextGraphYAxis1.Enabled = true;
            }

            if (this.comboBoxChannel2.SelectedIndex == 0)
            {
                this.toolStripMenuItemContextGraphYAxis2.Enabled = false;
            }
            else
            {
                this.toolStripMenuItemContextGraphYAxis2.Enabled = true;
            }

            if (this.comboBoxChannel3.SelectedIndex == 0)
            {
                this.toolStripMenuItemContextGraphYAxis3.Enabled = false;
            }
            else
            {
                this.toolStripMenuItemContextGraphYAxis3.Enabled = true;
            }

            if (this.comboBoxChannel4.SelectedIndex == 0)
            {
                this.toolStripMenuItemContextGraphYAxis4.Enabled = false;
            }
            else
            {
                this.toolStripMenuItemContextGraphYAxis4.Enabled = true;
            }
        }

        private void AnalogGraphForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees keys before the graph does. Any key release
            // clears the flag.
            _shiftPressed = e.Shift;
        }

        private void AnalogGraphForm_KeyUp(object sender, KeyEventArgs e)
        {
            _shiftPressed = false;
        }

        private void toolStripButtonZoomUndo_Click(object sender, EventArgs e)
        {
            // Steps back through the graph's own zoom and pan history, without touching the
            // per-slot axis settings.
            this.waveformGraph.UndoZoomPan();
        }

        private void comboBoxChannel1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The placeholder is a string, so the as cast gives null and the clearing branch runs.
            AnalogChannel channel = this.comboBoxChannel1.SelectedItem as AnalogChannel;
            if (channel != null)
            {
                // A channel without samples is rejected, and the slot's previous plot stays in
                // place.
                if (channel.Samples.Count == 0)
                {
                    // The message box blocks until it is closed. The combo box still shows the
                    // rejected channel afterwards.
                    MessageBox.Show("Kanal enthält keine Daten. Analyse nicht möglich.",
                       "Keine Daten",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Information);
                    return;
                }
                // The combo box Tag owns the slot's PlotInfo. The cursor, axis and context-menu
                // handlers find the slot's plot through it.
                PlotInfo info = this.comboBoxChannel1.Tag as PlotInfo;
                // A replaced channel's plot and cursor leave the graph and _plots before the new
                // plot is added. The axis stays visible because the new plot reuses it. The cursor
                // button is unchecked because the new cursor starts hidden.
                if (info != null)
                {
                    // remove old plot
                    this.toolStripButtonChannelCursor1.Checked = false;
                    this.waveformGraph.Cursors.Remove(info.Cursor);
                    this.waveformGraph.Plots.Remove(info.Plot);
                    // The old PlotInfo leaves _plots before AddNewPlot runs, so the title rebuilt
                    // there no longer lists the replaced channel.
                    _plots.Remove(info);
                }
                // add new plot
                this.comboBoxChannel1.Tag = this.AddNewPlot(channel, this._useableColors[0], this.yAxisDefault);
            }
            else
            {
                // Only the placeholder clears the slot. The axis is hidden then because no plot
                // uses it any more.
                if (this.comboBoxChannel1.SelectedIndex == 0)
                {
                    PlotInfo info = this.comboBoxChannel1.Tag as PlotInfo;
                    if (info != null)
                    {
                        // remove old plot
                        this.toolStripButtonChannelCursor1.Checked = false;
                        this.waveformGraph.Cursors.Remove(info.Cursor);
                        this.waveformGraph.Plots.Remove(info.Plot);
                        // Hiding the axis here is the only place slot 1's axis is hidden again
                        // after AddNewPlot has shown it.
                        this.yAxisDefault.Visible = false;
                        _plots.Remove(info);
                    }
                    // The Tag is cleared even when it was already null, so an empty slot always
                    // has a null Tag.
                    this.comboBoxChannel1.Tag = null;
                }
            }
        }

        /// <summary>
        /// Same rules as comboBoxChannel1_SelectedIndexChanged, for slot 2 with colour index 1 and
        /// yAxisSecond.
        /// </summary>
        private void comboBoxChannel2_SelectedIndexChanged(object sender, EventArgs e)
        {
            AnalogChannel channel = this.comboBoxChannel2.SelectedItem as AnalogChannel;
            if (channel != null)
            {
                if (channel.Samples.Count == 0)
                {
                    MessageBox.Show("Kanal enthält keine Daten. Analyse nicht möglich.",
                       "Keine Daten",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Information);
                    return;
                }
                PlotInfo info = this.comboBoxChannel2.Tag as PlotInfo;
                if (info != null)
                {
                    // remove old plot
                    this.toolStripButtonChannelCursor2.Checked = false;
                    // The cursor is removed from the graph before the plot it is bound to.
                    this.waveformGraph.Cursors.Remove(info.Cursor);
                    this.waveformGraph.Plots.Remove(info.Plot);
                    _plots.Remove(info);
                }
                // add new plot
                this.comboBoxChannel2.Tag = this.AddNewPlot(channel, this._useableColors[1], this.yAxisSecond);
            }
            else
            {
                if (this.comboBoxChannel2.SelectedIndex == 0)
                {
                    PlotInfo info = this.comboBoxChannel2.Tag as PlotInfo;
                    if (info != null)
                    {
                        // remove old plot
                        this.toolStripButtonChannelCursor2.Checked = false;
                        this.waveformGraph.Cursors.Remove(info.Cursor);
                        this.waveformGraph.Plots.Remove(info.Plot);
                        // The hidden axis keeps its last range and caption until a new channel is
                        // plotted on it.
                        this.yAxisSecond.Visible = false;
                        _plots.Remove(info);
                    }
                    this.comboBoxChannel2.Tag = null;
                }
            }
        }

        /// <summary>
        /// Same rules as comboBoxChannel1_SelectedIndexChanged, for slot 3 with colour index 2 and
        /// yAxisThird.
        /// </summary>
        private void comboBoxChannel3_SelectedIndexChanged(object sender, EventArgs e)
        {
            AnalogChannel channel = this.comboBoxChannel3.SelectedItem as AnalogChannel;
            if (channel != null)
            {
                if (channel.Samples.Count == 0)
                {
                    MessageBox.Show("Kanal enthält keine Daten. Analyse nicht möglich.",
                       "Keine Daten",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Information);
                    return;
                }
                PlotInfo info = this.comboBoxChannel3.Tag as PlotInfo;
                if (info != null)
                {
                    // remove old plot
                    this.toolStripButtonChannelCursor3.Checked = false;
                    // The cursor is removed before the plot it snaps to.
                    this.waveformGraph.Cursors.Remove(info.Cursor);
                    this.waveformGraph.Plots.Remove(info.Plot);
                    _plots.Remove(info);
                }
                // add new plot
                this.comboBoxChannel3.Tag = this.AddNewPlot(channel, this._useableColors[2], this.yAxisThird);
            }
            else
            {
                if (this.comboBoxChannel3.SelectedIndex == 0)
                {
                    PlotInfo info = this.comboBoxChannel3.Tag as PlotInfo;
                    if (info != null)
                    {
                        // remove old plot
                        this.toolStripButtonChannelCursor3.Checked = false;
                        this.waveformGraph.Cursors.Remove(info.Cursor);
                        this.waveformGraph.Plots.Remove(info.Plot);
                        // Clearing slot 3 hides yAxisThird, the axis used only by slot 3.
                        this.yAxisThird.Visible = false;
                        _plots.Remove(info);
                    }
                    this.comboBoxChannel3.Tag = null;
                }
            }
        }

        /// <summary>
        /// Same rules as comboBoxChannel1_SelectedIndexChanged, for slot 4 with colour index 3 and
        /// yAxisFourth.
        /// </summary>
        private void comboBoxChannel4_SelectedIndexChanged(object sender, EventArgs e)
        {
            AnalogChannel channel = this.comboBoxChannel4.SelectedItem as AnalogChannel;
            if (channel != null)
            {
                if (channel.Samples.Count == 0)
                {
                    MessageBox.Show("Kanal enthält keine Daten. Analyse nicht möglich.",
                       "Keine Daten",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Information);
                    return;
                }
                PlotInfo info = this.comboBoxChannel4.Tag as PlotInfo;
                if (info != null)
                {
                    // remove old plot
                    this.toolStripButtonChannelCursor4.Checked = false;
                    // Replacing the channel in slot 4 also happens when a drop arrives with all
                    // four slots full.
                    this.waveformGraph.Cursors.Remove(info.Cursor);
                    this.waveformGraph.Plots.Remove(info.Plot);
                    _plots.Remove(info);
                }
                // add new plot
                this.comboBoxChannel4.Tag = this.AddNewPlot(channel, this._useableColors[3], this.yAxisFourth);
            }
            else
            {
                if (this.comboBoxChannel4.SelectedIndex == 0)
                {
                    PlotInfo info = this.comboBoxChannel4.Tag as PlotInfo;
                    if (info != null)
                    {
                        // remove old plot
                        this.toolStripButtonChannelCursor4.Checked = false;
                        this.waveformGraph.Cursors.Remove(info.Cursor);
                        this.waveformGraph.Plots.Remove(info.Plot);
                        // Clearing slot 4 hides yAxisFourth, the axis used only by slot 4.
                        this.yAxisFourth.Visible = false;
                        _plots.Remove(info);
                    }
                    this.comboBoxChannel4.Tag = null;
                }
            }
        }

        /// <summary>
        /// One handler serves all four cursor buttons. The sender decides which slot's combo box,
        /// and so which PlotInfo, is used.
        /// </summary>
        private void toolStripButtonChannelCursor_Click(object sender, EventArgs e)
        {
            ToolStripButton tsb = sender as ToolStripButton;

            if (tsb == null)
            {
                // Any sender that is not a ToolStripButton is ignored.
                return;
            }

            ComboBox cb = null;
            if (tsb == this.toolStripButtonChannelCursor1)
            {
                cb = this.comboBoxChannel1;
            }
            else if (tsb == this.toolStripButtonChannelCursor2)
            {
                cb = this.comboBoxChannel2;
            }
            else if (tsb == this.toolStripButtonChannelCursor3)
            {
                cb = this.comboBoxChannel3;
            }
            else if (tsb == this.toolStripButtonChannelCursor4)
            {
                cb = this.comboBoxChannel4;
            }

            // A button that is not one of the four cursor buttons changes nothing.
            if (cb == null) return;

            // An empty slot has a null Tag, so clicking its cursor button does nothing and the
            // button stays unchecked.
            PlotInfo info = cb.Tag as PlotInfo;
            if (info != null)
            {
                // When shown, the cursor is placed at the middle of the visible time span and of
                // the slot's y range. Example: a y range of 0 to 600 puts it at 300.
                if (tsb.Checked == false)
                {
                    // reset position to middle
                    info.Cursor.MoveCursor(xAxisTime.Range.Minimum + (xAxisTime.Range.Maximum - xAxisTime.Range.Minimum) / 2,
                        info.AxisConfig.YAxis.Range.Minimum + (info.AxisConfig.YAxis.Range.Maximum - info.AxisConfig.YAxis.Range.Minimum) / 2);
                    // The cursor is moved before it is shown, so it never appears at an old
                    // position.
                    info.Cursor.Visible = true;
                    tsb.Checked = true;
                }
                else
                {
                    // Hiding keeps the cursor attached to its plot. Showing it again moves it back
                    // to the middle.
                    info.Cursor.Visible = false;
                    tsb.Checked = false;
                }
            }
        }

        /// <summary>
        /// One handler serves all four axis buttons. The sender picks the slot, as in
        /// toolStripButtonChannelCursor_Click.
        /// </summary>
        private void toolStripButtonChannelAxis_Click(object sender, EventArgs e)
        {
            ToolStripButton tsb = sender as ToolStripButton;
            if (tsb == null)
            {
                return;
            }

            ComboBox cb = null;
            if (tsb == this.toolStripButtonChannelAxis1)
            {
                cb = this.comboBoxChannel1;
            }
            else if (tsb == this.toolStripButtonChannelAxis2)
            {
                cb = this.comboBoxChannel2;
            }
            else if (tsb == this.toolStripButtonChannelAxis3)
            {
                cb = this.comboBoxChannel3;
            }
            else if (tsb == this.toolStripButtonChannelAxis4)
            {
                cb = this.comboBoxChannel4;
            }

            if (cb == null) return;

            // An empty slot has no PlotInfo, so no dialog opens.
            PlotInfo info = cb.Tag as PlotInfo;
            if (info != null)
            {
                // The dialog receives the slot's AxisConfig. On OK, the stored settings are
                // applied to the axis again.
                AnalogAxisEditForm dialog = new AnalogAxisEditForm(info.AxisConfig);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // UpdateAxisRange rebuilds both range and ticks from the edited AxisConfig,
                    // honouring each auto flag the dialog left set.
                    info.UpdateAxisRange();
                }
                // The modal dialog is disposed here whatever the result, since ShowDialog does not
                // dispose it.
                dialog.Dispose();
            }
        }

        /// <summary>
        /// Does the same as the slot axis buttons, reached from the graph's context menu. The
        /// sender picks the slot.
        /// </summary>
        private void toolStripMenuItemContextGraphYAxis_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            if (tsmi == null)
            {
                return;
            }

            ComboBox cb = null;
            if (tsmi == this.toolStripMenuItemContextGraphYAxis1)
            {
                cb = this.comboBoxChannel1;
            }
            else if (tsmi == this.toolStripMenuItemContextGraphYAxis2)
            {
                cb = this.comboBoxChannel2;
            }
            else if (tsmi == this.toolStripMenuItemContextGraphYAxis3)
            {
                cb = this.comboBoxChannel3;
            }
            else if (tsmi == this.toolStripMenuItemContextGraphYAxis4)
            {
                cb = this.comboBoxChannel4;
            }

            if (cb == null) return;

            PlotInfo info = cb.Tag as PlotInfo;
            if (info != null)
            {
                // The dialog edits the same AxisConfig object the PlotInfo uses, so OK only needs
                // UpdateAxisRange to apply it.
                AnalogAxisEditForm dialog = new AnalogAxisEditForm(info.AxisConfig);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    info.UpdateAxisRange();
                }
                // The dialog is disposed after a cancel as well.
                dialog.Dispose();
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds components created with this container, such as the context menu, so Dispose can
        /// release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the starting layout. The y axes start at Range(0, 600) with intervals 50 and 10,
        /// the time axis at Range(0, 172800) with intervals 21600 and 3600, and only yAxisDefault
        /// is visible. KeyPreview is on, and the menu and tool strip are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalogGraphForm));
            this.waveformGraph = new NationalInstruments.UI.WindowsForms.WaveformGraph();
            this.contextMenuStripGraph = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemContextGraphTimeAxis = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemContextGraphYAxis1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemContextGraphYAxis2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemContextGraphYAxis3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemContextGraphYAxis4 = new System.Windows.Forms.ToolStripMenuItem();
            this.waveformPlotDefault = new NationalInstruments.UI.WaveformPlot();
            this.xAxisTime = new NationalInstruments.UI.XAxis();
            this.yAxisDefault = new NationalInstruments.UI.YAxis();
            this.yAxisSecond = new NationalInstruments.UI.YAxis();
            this.yAxisThird = new NationalInstruments.UI.YAxis();
            this.yAxisFourth = new NationalInstruments.UI.YAxis();
            this.menuStripGraph = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEditCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGraph = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGraphTimeAxis = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripGraph = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonCursor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPan = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButtonZoomX = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonZoomY = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonZoomXY = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonZoomUndo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonZoomReset = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonChannelCursor4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonChannelAxis4 = new System.Windows.Forms.ToolStripButton();
            this.comboBoxChannel4 = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonChannelCursor3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonChannelAxis3 = new System.Windows.Forms.ToolStripButton();
            this.comboBoxChannel3 = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonChannelCursor2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonChannelAxis2 = new System.Windows.Forms.ToolStripButton();
            this.comboBoxChannel2 = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonChannelCursor1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonChannelAxis1 = new System.Windows.Forms.ToolStripButton();
            this.comboBoxChannel1 = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.waveformGraph)).BeginInit();
            this.contextMenuStripGraph.SuspendLayout();
            this.menuStripGraph.SuspendLayout();
            this.toolStripGraph.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // waveformGraph
            // 
            this.waveformGraph.AllowDrop = true;
            this.waveformGraph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.waveformGraph.Border = NationalInstruments.UI.Border.Sunken;
            this.waveformGraph.ContextMenuStrip = this.contextMenuStripGraph;
            this.waveformGraph.InteractionMode = NationalInstruments.UI.GraphInteractionModes.ZoomX;
            this.waveformGraph.InteractionModeDefault = NationalInstruments.UI.GraphDefaultInteractionMode.ZoomX;
            this.waveformGraph.Location = new System.Drawing.Point(12, 12);
            this.waveformGraph.Name = "waveformGraph";
            this.waveformGraph.PlotAreaColor = System.Drawing.Color.White;
            this.waveformGraph.Plots.AddRange(new NationalInstruments.UI.WaveformPlot[] {
            this.waveformPlotDefault});
            this.waveformGraph.SelectionColor = System.Drawing.SystemColors.Highlight;
            this.waveformGraph.Size = new System.Drawing.Size(541, 490);
            this.waveformGraph.TabIndex = 0;
            this.waveformGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxisTime});
            this.waveformGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxisDefault,
            this.yAxisSecond,
            this.yAxisThird,
            this.yAxisFourth});
            this.waveformGraph.ZoomAnimation = false;
            this.waveformGraph.DragDrop += new System.Windows.Forms.DragEventHandler(this.waveformGraph_DragDrop);
            this.waveformGraph.DragEnter += new System.Windows.Forms.DragEventHandler(this.waveformGraph_DragEnter);
            // 
            // contextMenuStripGraph
            // 
            this.contextMenuStripGraph.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemContextGraphTimeAxis,
            this.toolStripMenuItem1,
            this.toolStripMenuItemContextGraphYAxis1,
            this.toolStripMenuItemContextGraphYAxis2,
            this.toolStripMenuItemContextGraphYAxis3,
            this.toolStripMenuItemContextGraphYAxis4});
            this.contextMenuStripGraph.Name = "contextMenuStripGraph";
            this.contextMenuStripGraph.Size = new System.Drawing.Size(201, 120);
            this.contextMenuStripGraph.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripGraph_Opening);
            // 
            // toolStripMenuItemContextGraphTimeAxis
            // 
            this.toolStripMenuItemContextGraphTimeAxis.Name = "toolStripMenuItemContextGraphTimeAxis";
            this.toolStripMenuItemContextGraphTimeAxis.Size = new System.Drawing.Size(200, 22);
            this.toolStripMenuItemContextGraphTimeAxis.Text = "Zeitachse konfigurieren";
            this.toolStripMenuItemContextGraphTimeAxis.Click += new System.EventHandler(this.toolStripMenuItemGraphTimeAxis_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(197, 6);
            // 
            // toolStripMenuItemContextGraphYAxis1
            // 
            this.toolStripMenuItemContextGraphYAxis1.Name = "toolStripMenuItemContextGraphYAxis1";
            this.toolStripMenuItemContextGraphYAxis1.Size = new System.Drawing.Size(200, 22);
            this.toolStripMenuItemContextGraphYAxis1.Text = "y-Achse 1 konfigurieren";
            this.toolStripMenuItemContextGraphYAxis1.Click += new System.EventHandler(this.toolStripMenuItemContextGraphYAxis_Click);
            // 
            // toolStripMenuItemContextGraphYAxis2
            // 
            this.toolStripMenuItemContextGraphYAxis2.Name = "toolStripMenuItemContextGraphYAxis2";
            this.toolStripMenuItemContextGraphYAxis2.Size = new System.Drawing.Size(200, 22);
            this.toolStripMenuItemContextGraphYAxis2.Text = "y-Achse 2 konfigurieren";
            this.toolStripMenuItemContextGraphYAxis2.Click += new System.EventHandler(this.toolStripMenuItemContextGraphYAxis_Click);
            // 
            // toolStripMenuItemContextGraphYAxis3
            // 
            this.toolStripMenuItemContextGraphYAxis3.Name = "toolStripMenuItemContextGraphYAxis3";
            this.toolStripMenuItemContextGraphYAxis3.Size = new System.Drawing.Size(200, 22);
            this.toolStripMenuItemContextGraphYAxis3.Text = "y-Achse 3 konfigurieren";
            this.toolStripMenuItemContextGraphYAxis3.Click += new System.EventHandler(this.toolStripMenuItemContextGraphYAxis_Click);
            // 
            // toolStripMenuItemContextGraphYAxis4
            // 
            this.toolStripMenuItemContextGraphYAxis4.Name = "toolStripMenuItemContextGraphYAxis4";
            this.toolStripMenuItemContextGraphYAxis4.Size = new System.Drawing.Size(200, 22);
            this.toolStripMenuItemContextGraphYAxis4.Text = "y-Achse 4 konfigurieren";
            this.toolStripMenuItemContextGraphYAxis4.Click += new System.EventHandler(this.toolStripMenuItemContextGraphYAxis_Click);
            // 
            // waveformPlotDefault
            // 
            this.waveformPlotDefault.AntiAliased = true;
            this.waveformPlotDefault.CanScaleXAxis = false;
            this.waveformPlotDefault.CanScaleYAxis = false;
            this.waveformPlotDefault.DefaultWaveformPlotOptions = new NationalInstruments.UI.AnalogWaveformPlotOptions(NationalInstruments.UI.AnalogWaveformPlotDisplayMode.Time, NationalInstruments.UI.AnalogWaveformPlotScaleMode.Scaled);
            this.waveformPlotDefault.HistoryCapacity = 4000;
            this.waveformPlotDefault.LineColor = System.Drawing.Color.Red;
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
            this.xAxisTime.MajorDivisions.Interval = 21600;
            this.xAxisTime.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.DateTime, "dd.MM. HH:mm");
            this.xAxisTime.MajorDivisions.TickLength = 7F;
            this.xAxisTime.MinorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.xAxisTime.MinorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
            this.xAxisTime.MinorDivisions.GridVisible = true;
            this.xAxisTime.MinorDivisions.Interval = 3600;
            this.xAxisTime.MinorDivisions.TickVisible = true;
            this.xAxisTime.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.xAxisTime.Range = new NationalInstruments.UI.Range(0, 172800);
            // 
            // yAxisDefault
            // 
            this.yAxisDefault.AutoSpacing = false;
            this.yAxisDefault.InteractionMode = NationalInstruments.UI.ScaleInteractionMode.None;
            this.yAxisDefault.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.yAxisDefault.MajorDivisions.GridVisible = true;
            this.yAxisDefault.MajorDivisions.Interval = 50;
            this.yAxisDefault.MajorDivisions.TickLength = 7F;
            this.yAxisDefault.MinorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.yAxisDefault.MinorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
            this.yAxisDefault.MinorDivisions.GridVisible = true;
            this.yAxisDefault.MinorDivisions.Interval = 10;
            this.yAxisDefault.MinorDivisions.TickVisible = true;
            this.yAxisDefault.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.yAxisDefault.Range = new NationalInstruments.UI.Range(0, 600);
            this.yAxisDefault.Tag = "";
            // 
            // yAxisSecond
            // 
            this.yAxisSecond.AutoSpacing = false;
            this.yAxisSecond.CaptionPosition = NationalInstruments.UI.YAxisPosition.Right;
            this.yAxisSecond.InteractionMode = NationalInstruments.UI.ScaleInteractionMode.None;
            this.yAxisSecond.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.yAxisSecond.MajorDivisions.Interval = 50;
            this.yAxisSecond.MajorDivisions.TickLength = 7F;
            this.yAxisSecond.MinorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.yAxisSecond.MinorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
            this.yAxisSecond.MinorDivisions.Interval = 10;
            this.yAxisSecond.MinorDivisions.TickVisible = true;
            this.yAxisSecond.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.yAxisSecond.Position = NationalInstruments.UI.YAxisPosition.Right;
            this.yAxisSecond.Range = new NationalInstruments.UI.Range(0, 600);
            this.yAxisSecond.Tag = "";
            this.yAxisSecond.Visible = false;
            this.yAxisSecond.RangeChanged += new System.EventHandler(this.yAxisSecond_RangeChanged);
            // 
            // yAxisThird
            // 
            this.yAxisThird.AutoSpacing = false;
            this.yAxisThird.InteractionMode = NationalInstruments.UI.ScaleInteractionMode.None;
            this.yAxisThird.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.yAxisThird.MajorDivisions.Interval = 50;
            this.yAxisThird.MinorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.yAxisThird.MinorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
            this.yAxisThird.MinorDivisions.Interval = 10;
            this.yAxisThird.MinorDivisions.TickVisible = true;
            this.yAxisThird.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.yAxisThird.Range = new NationalInstruments.UI.Range(0, 600);
            this.yAxisThird.Visible = false;
            // 
            // yAxisFourth
            // 
            this.yAxisFourth.AutoSpacing = false;
            this.yAxisFourth.CaptionPosition = NationalInstruments.UI.YAxisPosition.Right;
            this.yAxisFourth.InteractionMode = NationalInstruments.UI.ScaleInteractionMode.None;
            this.yAxisFourth.MajorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.yAxisFourth.MajorDivisions.Interval = 50;
            this.yAxisFourth.MinorDivisions.GridColor = System.Drawing.Color.LightGray;
            this.yAxisFourth.MinorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
            this.yAxisFourth.MinorDivisions.Interval = 10;
            this.yAxisFourth.MinorDivisions.TickVisible = true;
            this.yAxisFourth.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.yAxisFourth.Position = NationalInstruments.UI.YAxisPosition.Right;
            this.yAxisFourth.Range = new NationalInstruments.UI.Range(0, 600);
            this.yAxisFourth.Visible = false;
            // 
            // menuStripGraph
            // 
            this.menuStripGraph.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemEdit,
            this.toolStripMenuItemGraph});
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
            // toolStripMenuItemGraph
            // 
            this.toolStripMenuItemGraph.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemGraphTimeAxis});
            this.toolStripMenuItemGraph.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.toolStripMenuItemGraph.Name = "toolStripMenuItemGraph";
            this.toolStripMenuItemGraph.Size = new System.Drawing.Size(75, 20);
            this.toolStripMenuItemGraph.Text = "Diagramm";
            // 
            // toolStripMenuItemGraphTimeAxis
            // 
            this.toolStripMenuItemGraphTimeAxis.Name = "toolStripMenuItemGraphTimeAxis";
            this.toolStripMenuItemGraphTimeAxis.Size = new System.Drawing.Size(198, 22);
            this.toolStripMenuItemGraphTimeAxis.Text = "Zeitachse konfigurieren";
            this.toolStripMenuItemGraphTimeAxis.Click += new System.EventHandler(this.toolStripMenuItemGraphTimeAxis_Click);
            // 
            // toolStripGraph
            // 
            this.toolStripGraph.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator6,
            this.toolStripButtonCursor,
            this.toolStripButtonPan,
            this.toolStripLabel1,
            this.toolStripButtonZoomX,
            this.toolStripButtonZoomY,
            this.toolStripButtonZoomXY,
            this.toolStripButtonZoomUndo,
            this.toolStripSeparator4,
            this.toolStripButtonZoomReset});
            this.toolStripGraph.Location = new System.Drawing.Point(0, 0);
            this.toolStripGraph.Name = "toolStripGraph";
            this.toolStripGraph.Size = new System.Drawing.Size(559, 25);
            this.toolStripGraph.TabIndex = 3;
            this.toolStripGraph.Text = "toolStripGraph";
            this.toolStripGraph.Visible = false;
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonCursor
            // 
            this.toolStripButtonCursor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCursor.Image = global::JalleRel.Anavise.Properties.Resources.cursor;
            this.toolStripButtonCursor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCursor.Name = "toolStripButtonCursor";
            this.toolStripButtonCursor.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonCursor.Text = "Cursor verschieben";
            this.toolStripButtonCursor.Click += new System.EventHandler(this.toolStripButtonCursor_Click);
            // 
            // toolStripButtonPan
            // 
            this.toolStripButtonPan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPan.Image = global::JalleRel.Anavise.Properties.Resources.BreakpointHS;
            this.toolStripButtonPan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPan.Name = "toolStripButtonPan";
            this.toolStripButtonPan.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonPan.Text = "Zeitachse verschieben";
            this.toolStripButtonPan.Click += new System.EventHandler(this.toolStripButtonPan_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripLabel1.Image = global::JalleRel.Anavise.Properties.Resources.magnifier;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(16, 22);
            this.toolStripLabel1.Text = "Zoom";
            // 
            // toolStripButtonZoomX
            // 
            this.toolStripButtonZoomX.Checked = true;
            this.toolStripButtonZoomX.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButtonZoomX.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonZoomX.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonZoomX.Image")));
            this.toolStripButtonZoomX.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonZoomX.Name = "toolStripButtonZoomX";
            this.toolStripButtonZoomX.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonZoomX.Text = "X";
            this.toolStripButtonZoomX.Click += new System.EventHandler(this.toolStripButtonZoomX_Click);
            // 
            // toolStripButtonZoomY
            // 
            this.toolStripButtonZoomY.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonZoomY.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonZoomY.Image")));
            this.toolStripButtonZoomY.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonZoomY.Name = "toolStripButtonZoomY";
            this.toolStripButtonZoomY.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonZoomY.Text = "Y";
            this.toolStripButtonZoomY.Click += new System.EventHandler(this.toolStripButtonZoomY_Click);
            // 
            // toolStripButtonZoomXY
            // 
            this.toolStripButtonZoomXY.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonZoomXY.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonZoomXY.Image")));
            this.toolStripButtonZoomXY.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonZoomXY.Name = "toolStripButtonZoomXY";
            this.toolStripButtonZoomXY.Size = new System.Drawing.Size(35, 22);
            this.toolStripButtonZoomXY.Text = "X&&Y";
            this.toolStripButtonZoomXY.Click += new System.EventHandler(this.toolStripButtonZoomXY_Click);
            // 
            // toolStripButtonZoomUndo
            // 
            this.toolStripButtonZoomUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonZoomUndo.Image = global::JalleRel.Anavise.Properties.Resources.arrow_undo;
            this.toolStripButtonZoomUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonZoomUndo.Name = "toolStripButtonZoomUndo";
            this.toolStripButtonZoomUndo.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonZoomUndo.Text = "Rückgängig";
            this.toolStripButtonZoomUndo.Click += new System.EventHandler(this.toolStripButtonZoomUndo_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonZoomReset
            // 
            this.toolStripButtonZoomReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonZoomReset.Image = global::JalleRel.Anavise.Properties.Resources.arrow_refresh;
            this.toolStripButtonZoomReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonZoomReset.Name = "toolStripButtonZoomReset";
            this.toolStripButtonZoomReset.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonZoomReset.Text = "Reset (Zoom, Skalierung etc.)";
            this.toolStripButtonZoomReset.Click += new System.EventHandler(this.toolStripButtonZoomReset_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(559, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(160, 514);
            this.panel1.TabIndex = 4;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.toolStrip4);
            this.groupBox4.Controls.Add(this.comboBoxChannel4);
            this.groupBox4.Location = new System.Drawing.Point(3, 255);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(154, 75);
            this.groupBox4.TabIndex = 11;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Kanal 4";
            // 
            // toolStrip4
            // 
            this.toolStrip4.AutoSize = false;
            this.toolStrip4.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonChannelCursor4,
            this.toolStripButtonChannelAxis4});
            this.toolStrip4.Location = new System.Drawing.Point(6, 43);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.Size = new System.Drawing.Size(142, 25);
            this.toolStrip4.TabIndex = 2;
            this.toolStrip4.Text = "toolStrip4";
            // 
            // toolStripButtonChannelCursor4
            // 
            this.toolStripButtonChannelCursor4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonChannelCursor4.Image = global::JalleRel.Anavise.Properties.Resources.cursor;
            this.toolStripButtonChannelCursor4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonChannelCursor4.Name = "toolStripButtonChannelCursor4";
            this.toolStripButtonChannelCursor4.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonChannelCursor4.Text = "Cursor";
            this.toolStripButtonChannelCursor4.Click += new System.EventHandler(this.toolStripButtonChannelCursor_Click);
            // 
            // toolStripButtonChannelAxis4
            // 
            this.toolStripButtonChannelAxis4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonChannelAxis4.Image = global::JalleRel.Anavise.Properties.Resources.chart_curve_edit;
            this.toolStripButtonChannelAxis4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonChannelAxis4.Name = "toolStripButtonChannelAxis4";
            this.toolStripButtonChannelAxis4.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonChannelAxis4.Text = "y-Achse konfigurieren";
            this.toolStripButtonChannelAxis4.Click += new System.EventHandler(this.toolStripButtonChannelAxis_Click);
            // 
            // comboBoxChannel4
            // 
            this.comboBoxChannel4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannel4.FormattingEnabled = true;
            this.comboBoxChannel4.Location = new System.Drawing.Point(6, 19);
            this.comboBoxChannel4.Name = "comboBoxChannel4";
            this.comboBoxChannel4.Size = new System.Drawing.Size(142, 21);
            this.comboBoxChannel4.TabIndex = 7;
            this.comboBoxChannel4.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannel4_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.toolStrip3);
            this.groupBox3.Controls.Add(this.comboBoxChannel3);
            this.groupBox3.Location = new System.Drawing.Point(3, 174);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(154, 75);
            this.groupBox3.TabIndex = 10;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Kanal 3";
            // 
            // toolStrip3
            // 
            this.toolStrip3.AutoSize = false;
            this.toolStrip3.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonChannelCursor3,
            this.toolStripButtonChannelAxis3});
            this.toolStrip3.Location = new System.Drawing.Point(6, 43);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(142, 25);
            this.toolStrip3.TabIndex = 2;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // toolStripButtonChannelCursor3
            // 
            this.toolStripButtonChannelCursor3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonChannelCursor3.Image = global::JalleRel.Anavise.Properties.Resources.cursor;
            this.toolStripButtonChannelCursor3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonChannelCursor3.Name = "toolStripButtonChannelCursor3";
            this.toolStripButtonChannelCursor3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonChannelCursor3.Text = "Cursor";
            this.toolStripButtonChannelCursor3.Click += new System.EventHandler(this.toolStripButtonChannelCursor_Click);
            // 
            // toolStripButtonChannelAxis3
            // 
            this.toolStripButtonChannelAxis3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonChannelAxis3.Image = global::JalleRel.Anavise.Properties.Resources.chart_curve_edit;
            this.toolStripButtonChannelAxis3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonChannelAxis3.Name = "toolStripButtonChannelAxis3";
            this.toolStripButtonChannelAxis3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonChannelAxis3.Text = "y-Achse konfigurieren";
            this.toolStripButtonChannelAxis3.Click += new System.EventHandler(this.toolStripButtonChannelAxis_Click);
            // 
            // comboBoxChannel3
            // 
            this.comboBoxChannel3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannel3.FormattingEnabled = true;
            this.comboBoxChannel3.Location = new System.Drawing.Point(6, 19);
            this.comboBoxChannel3.Name = "comboBoxChannel3";
            this.comboBoxChannel3.Size = new System.Drawing.Size(142, 21);
            this.comboBoxChannel3.TabIndex = 5;
            this.comboBoxChannel3.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannel3_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.toolStrip2);
            this.groupBox2.Controls.Add(this.comboBoxChannel2);
            this.groupBox2.Location = new System.Drawing.Point(3, 93);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(154, 75);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Kanal 2";
            // 
            // toolStrip2
            // 
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonChannelCursor2,
            this.toolStripButtonChannelAxis2});
            this.toolStrip2.Location = new System.Drawing.Point(6, 43);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(142, 25);
            this.toolStrip2.TabIndex = 2;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButtonChannelCursor2
            // 
            this.toolStripButtonChannelCursor2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonChannelCursor2.Image = global::JalleRel.Anavise.Properties.Resources.cursor;
            this.toolStripButtonChannelCursor2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonChannelCursor2.Name = "toolStripButtonChannelCursor2";
            this.toolStripButtonChannelCursor2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonChannelCursor2.Text = "Cursor";
            this.toolStripButtonChannelCursor2.Click += new System.EventHandler(this.toolStripButtonChannelCursor_Click);
            // 
            // toolStripButtonChannelAxis2
            // 
            this.toolStripButtonChannelAxis2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonChannelAxis2.Image = global::JalleRel.Anavise.Properties.Resources.chart_curve_edit;
            this.toolStripButtonChannelAxis2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonChannelAxis2.Name = "toolStripButtonChannelAxis2";
            this.toolStripButtonChannelAxis2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonChannelAxis2.Text = "y-Achse konfigurieren";
            this.toolStripButtonChannelAxis2.Click += new System.EventHandler(this.toolStripButtonChannelAxis_Click);
            // 
            // comboBoxChannel2
            // 
            this.comboBoxChannel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannel2.FormattingEnabled = true;
            this.comboBoxChannel2.Location = new System.Drawing.Point(6, 19);
            this.comboBoxChannel2.Name = "comboBoxChannel2";
            this.comboBoxChannel2.Size = new System.Drawing.Size(142, 21);
            this.comboBoxChannel2.TabIndex = 3;
            this.comboBoxChannel2.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannel2_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.toolStrip1);
            this.groupBox1.Controls.Add(this.comboBoxChannel1);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(3, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(154, 75);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Kanal 1";
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonChannelCursor1,
            this.toolStripButtonChannelAxis1});
            this.toolStrip1.Location = new System.Drawing.Point(6, 43);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(142, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonChannelCursor1
            // 
            this.toolStripButtonChannelCursor1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonChannelCursor1.Image = global::JalleRel.Anavise.Properties.Resources.cursor;
            this.toolStripButtonChannelCursor1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonChannelCursor1.Name = "toolStripButtonChannelCursor1";
            this.toolStripButtonChannelCursor1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonChannelCursor1.Text = "Cursor";
            this.toolStripButtonChannelCursor1.Click += new System.EventHandler(this.toolStripButtonChannelCursor_Click);
            // 
            // toolStripButtonChannelAxis1
            // 
            this.toolStripButtonChannelAxis1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonChannelAxis1.Image = global::JalleRel.Anavise.Properties.Resources.chart_curve_edit;
            this.toolStripButtonChannelAxis1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonChannelAxis1.Name = "toolStripButtonChannelAxis1";
            this.toolStripButtonChannelAxis1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonChannelAxis1.Text = "y-Achse konfigurieren";
            this.toolStripButtonChannelAxis1.Click += new System.EventHandler(this.toolStripButtonChannelAxis_Click);
            // 
            // comboBoxChannel1
            // 
            this.comboBoxChannel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannel1.FormattingEnabled = true;
            this.comboBoxChannel1.Location = new System.Drawing.Point(6, 19);
            this.comboBoxChannel1.Name = "comboBoxChannel1";
            this.comboBoxChannel1.Size = new System.Drawing.Size(142, 21);
            this.comboBoxChannel1.TabIndex = 1;
            this.comboBoxChannel1.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannel1_SelectedIndexChanged);
            // 
            // AnalogGraphForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(719, 514);
            this.Controls.Add(this.toolStripGraph);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.waveformGraph);
            this.Controls.Add(this.menuStripGraph);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStripGraph;
            this.Name = "AnalogGraphForm";
            this.ShowInTaskbar = false;
            this.Text = "Diagramm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AnalogGraphForm_FormClosed);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AnalogGraphForm_KeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AnalogGraphForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.waveformGraph)).EndInit();
            this.contextMenuStripGraph.ResumeLayout(false);
            this.menuStripGraph.ResumeLayout(false);
            this.menuStripGraph.PerformLayout();
            this.toolStripGraph.ResumeLayout(false);
            this.toolStripGraph.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private NationalInstruments.UI.WindowsForms.WaveformGraph waveformGraph;
        /// <summary>
        /// The designer adds this plot to the graph, but the constructor clears the graph's plots,
        /// so it is not drawn.
        /// </summary>
        private NationalInstruments.UI.WaveformPlot waveformPlotDefault;
        /// <summary>
        /// The single time axis shared by every plot in the window. It is the axis kept in step
        /// with the global time range.
        /// </summary>
        private NationalInstruments.UI.XAxis xAxisTime;
        /// <summary>
        /// Slot 1's axis, on the default side. yAxisSecond and yAxisFourth are placed on the right.
        /// </summary>
        private NationalInstruments.UI.YAxis yAxisDefault;
        private NationalInstruments.UI.YAxis yAxisSecond;
        private System.Windows.Forms.MenuStrip menuStripGraph;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEditCopy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGraph;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGraphTimeAxis;
        private System.Windows.Forms.ToolStrip toolStripGraph;
        private System.Windows.Forms.ToolStripButton toolStripButtonZoomX;
        private System.Windows.Forms.ToolStripButton toolStripButtonZoomReset;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripGraph;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemContextGraphTimeAxis;
        private System.Windows.Forms.ToolStripButton toolStripButtonPan;
        private System.Windows.Forms.ToolStripButton toolStripButtonZoomUndo;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox comboBoxChannel4;
        private System.Windows.Forms.ComboBox comboBoxChannel3;
        private System.Windows.Forms.ComboBox comboBoxChannel2;
        /// <summary>
        /// Each combo box's Tag holds the PlotInfo of its slot, or null when the slot is empty.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxChannel1;
        private NationalInstruments.UI.YAxis yAxisThird;
        private NationalInstruments.UI.YAxis yAxisFourth;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStripButton toolStripButtonCursor;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemContextGraphYAxis1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemContextGraphYAxis2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemContextGraphYAxis3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemContextGraphYAxis4;
        private System.Windows.Forms.ToolStripButton toolStripButtonZoomXY;
        private System.Windows.Forms.ToolStripButton toolStripButtonZoomY;
        private System.Windows.Forms.ToolStrip toolStrip4;
        private System.Windows.Forms.ToolStripButton toolStripButtonChannelCursor4;
        private System.Windows.Forms.ToolStripButton toolStripButtonChannelAxis4;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton toolStripButtonChannelCursor3;
        private System.Windows.Forms.ToolStripButton toolStripButtonChannelAxis3;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButtonChannelCursor2;
        private System.Windows.Forms.ToolStripButton toolStripButtonChannelAxis2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        /// <summary>
        /// Slot 1's cursor button. Its checked state follows whether slot 1's cursor is visible.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButtonChannelCursor1;
        private System.Windows.Forms.ToolStripButton toolStripButtonChannelAxis1;

        #endregion
    }
}
