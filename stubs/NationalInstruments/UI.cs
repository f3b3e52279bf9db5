// Stand-in for the graph control library's model types (namespace NationalInstruments.UI):
// written from the program's calls, not the library. Only the members the program uses; values
// are stored, the graph control (WaveformGraph.cs) draws them.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace NationalInstruments.UI
{
    public enum Border { None, Sunken, SunkenLite, SolidBlack }
    public enum LineStyle { Solid, Dot, None }
    public enum AxisMode { AutoScaleLoose, Fixed }
    public enum ScaleInteractionMode { None }
    public enum YAxisPosition { Left, Right }
    public enum PlotFillMode { None, ToBase }
    public enum CursorSnapMode { ToPlot }
    public enum FormatStringMode { Numeric, DateTime }
    public enum CustomDivisionDisplayStyle { Both }
    public enum AnalogWaveformPlotDisplayMode { Line, Time }
    public enum AnalogWaveformPlotScaleMode { Scaled }
    public enum GraphDefaultInteractionMode { None, ZoomX, ZoomY, ZoomXY, PanX }

    [Flags]
    public enum GraphInteractionModes { ZoomX = 1, ZoomY = 2, PanX = 4, DragCursor = 8 }

    /// <summary>
    /// An axis range; DateTimes are converted to seconds by DataConverter.
    /// </summary>
    public class Range : ICloneable
    {
        public Range(double minimum, double maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        public Range(DateTime minimum, DateTime maximum)
            : this(DataConverter.Convert<double>(minimum), DataConverter.Convert<double>(maximum))
        { }

        public double Minimum { get; private set; }
        public double Maximum { get; private set; }
        public double Interval { get { return Maximum - Minimum; } }
        public DateTime MinimumDateTime { get { return DataConverter.Convert<DateTime>(Minimum); } }
        public DateTime MaximumDateTime { get { return DataConverter.Convert<DateTime>(Maximum); } }
        public TimeSpan IntervalDateTime { get { return MaximumDateTime - MinimumDateTime; } }

        public object Clone()
        {
            return new Range(Minimum, Maximum);
        }
    }

    public class FormatString
    {
        public FormatString(FormatStringMode mode, string format)
        {
            Mode = mode;
            Format = format;
        }

        public FormatStringMode Mode { get; private set; }
        public string Format { get; private set; }

        internal string FormatDouble(double value)
        {
            if (Mode == FormatStringMode.DateTime)
                return DataConverter.Convert<DateTime>(value).ToString(Format);
            return value.ToString(Format);
        }
    }

    /// <summary>
    /// Major or minor divisions of an axis: ticks, grid lines and labels every Interval from Base.
    /// </summary>
    public class AxisDivisions
    {
        internal AxisDivisions(bool major)
        {
            TickVisible = major;
            LabelVisible = major;
            TickLength = major ? 5 : 3;
            Interval = major ? 10 : 2;
            LabelFormat = new FormatString(FormatStringMode.Numeric, "G5");
        }

        public double Interval { get; set; }
        public double Base { get; set; }
        public bool GridVisible { get; set; }
        public Color GridColor { get; set; } = Color.LightGray;
        public LineStyle GridLineStyle { get; set; }
        public bool TickVisible { get; set; }
        public Color TickColor { get; set; } = Color.Black;
        public float TickLength { get; set; }
        public bool LabelVisible { get; set; }
        public Color LabelForeColor { get; set; } = Color.Black;
        public FormatString LabelFormat { get; set; }
    }

    public class AxisCustomDivision
    {
        public AxisCustomDivision(double value, string text, CustomDivisionDisplayStyle displayStyle)
        {
            Value = value;
            Text = text;
            LabelVisible = true;
            TickVisible = true;
            TickLength = 5;
        }

        public double Value { get; private set; }
        public string Text { get; private set; }
        public bool LabelVisible { get; set; }
        public bool TickVisible { get; set; }
        public Color TickColor { get; set; } = Color.Black;
        public float TickLength { get; set; }
        public bool GridVisible { get; set; }
        public Color GridColor { get; set; } = Color.LightGray;
        public LineStyle GridLineStyle { get; set; }
    }

    public class Axis
    {
        private Range _range = new Range(0, 10);

        /// <summary>
        /// Raised by every assignment of Range.
        /// </summary>
        public event EventHandler RangeChanged;

        public Range Range
        {
            get { return _range; }
            set
            {
                _range = value;
                EventHandler handler = RangeChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// True: the graph picks the division intervals itself.
        /// </summary>
        public bool AutoSpacing { get; set; } = true;
        public string Caption { get; set; }
        public bool CaptionVisible { get; set; } = true;
        public Color CaptionForeColor { get; set; } = Color.Black;
        public ScaleInteractionMode InteractionMode { get; set; }
        public AxisMode Mode { get; set; }
        public AxisDivisions MajorDivisions { get; } = new AxisDivisions(true);
        public AxisDivisions MinorDivisions { get; } = new AxisDivisions(false);
        public Collection<AxisCustomDivision> CustomDivisions { get; } = new Collection<AxisCustomDivision>();
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }

        /// <summary>
        /// A 1, 2 or 5 step for about five divisions of the span.
        /// </summary>
        internal static double AutoInterval(double span)
        {
            double raw = span / 5;
            double magnitude = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double step = raw / magnitude;
            return (step < 2 ? 1 : step < 5 ? 2 : 5) * magnitude;
        }
    }

    public class XAxis : Axis
    {
    }

    public class YAxis : Axis
    {
        public YAxisPosition Position { get; set; }
        public YAxisPosition CaptionPosition { get; set; }
    }

    public class AnalogWaveformPlotOptions
    {
        /// <summary>
        /// This stub ignores both arguments and keeps nothing, unlike the NationalInstruments.UI
        /// class, which holds them as DisplayMode and ScaleMode; PlotWaveform here never reads
        /// DefaultWaveformPlotOptions.
        /// </summary>
        public AnalogWaveformPlotOptions(AnalogWaveformPlotDisplayMode displayMode, AnalogWaveformPlotScaleMode scaleMode)
        { }
    }

    /// <summary>
    /// Base of what a graph holds; tells the graph to redraw.
    /// </summary>
    public class GraphElement
    {
        internal Control Graph { get; set; }

        internal void Invalidate()
        {
            if (Graph != null)
            {
                Graph.Invalidate();
            }
        }
    }

    public class WaveformPlot : GraphElement
    {
        public WaveformPlot()
        { }

        public WaveformPlot(XAxis xAxis, YAxis yAxis)
        {
            XAxis = xAxis;
            YAxis = yAxis;
        }

        public XAxis XAxis { get; set; }
        public YAxis YAxis { get; set; }
        public bool AntiAliased { get; set; }
        public bool CanScaleXAxis { get; set; }
        public bool CanScaleYAxis { get; set; }
        public AnalogWaveformPlotOptions DefaultWaveformPlotOptions { get; set; }
        public int HistoryCapacity { get; set; } = 1000;
        public Color LineColor { get; set; } = Color.Black;
        public LineStyle LineStyle { get; set; }
        public float LineWidth { get; set; } = 1;
        public PlotFillMode FillMode { get; set; }
        public Color LineToBaseColor { get; set; } = Color.Black;
        public float LineToBaseWidth { get; set; } = 1;
        public bool ProcessSpecialValues { get; set; }
        public bool ToolTipsEnabled { get; set; }
        public bool Visible { get; set; } = true;

        internal double[] XData { get; private set; } = new double[0];
        internal double[] YData { get; private set; } = new double[0];

        /// <summary>
        /// Keeps the last HistoryCapacity samples at their timestamps, scaled through
        /// the waveform's ScaleMode (the program's plot options always say Scaled).
        /// </summary>
        public void PlotWaveform(AnalogWaveform<double> waveform)
        {
            double[] y = waveform.Samples;
            if (waveform.ScaleMode != null)
                y = waveform.ScaleMode.TransformData(y);
            int count = Math.Min(y.Length, Math.Max(HistoryCapacity, 0));
            int skip = y.Length - count;
            DateTime[] timestamps = waveform.Timing.Timestamps;
            XData = new double[count];
            YData = new double[count];
            for (int i = 0; i < count; i++)
            {
                XData[i] = DataConverter.Convert<double>(timestamps[skip + i]);
                YData[i] = y[skip + i];
            }
            if (CanScaleYAxis && YAxis != null && YAxis.Mode != AxisMode.Fixed)
                ScaleYAxis();
            Invalidate();
        }

        /// <summary>
        /// Loose autoscale: the data's extent (with the base for bars) widened to whole steps.
        /// </summary>
        private void ScaleYAxis()
        {
            double min = FillMode == PlotFillMode.ToBase ? 0 : double.MaxValue;
            double max = FillMode == PlotFillMode.ToBase ? 0 : double.MinValue;
            foreach (double value in YData)
            {
                if (double.IsNaN(value)) continue;
                min = Math.Min(min, value);
                max = Math.Max(max, value);
            }
            if (min > max) return;
            if (min == max) max = min + 1;
            double step = Axis.AutoInterval(max - min);
            YAxis.Range = new Range(Math.Floor(min / step) * step, Math.Ceiling(max / step) * step);
        }

        /// <summary>
        /// Index of the sample with a value whose x lies nearest to x; -1 when there is none.
        /// </summary>
        internal int NearestIndex(double x)
        {
            int best = -1;
            for (int i = 0; i < XData.Length; i++)
                if (!double.IsNaN(YData[i]) && (best < 0 || Math.Abs(XData[i] - x) < Math.Abs(XData[best] - x)))
                    best = i;
            return best;
        }
    }

    public class XYCursor : GraphElement
    {
        private bool _visible = true;

        public XYCursor(WaveformPlot plot)
        {
            Plot = plot;
        }

        public WaveformPlot Plot { get; private set; }
        public double XPosition { get; private set; }
        public double YPosition { get; private set; }
        public Color Color { get; set; } = Color.Black;
        public CursorSnapMode SnapMode { get; set; }
        public FormatString LabelXFormat { get; set; } = new FormatString(FormatStringMode.Numeric, "G5");
        public FormatString LabelYFormat { get; set; } = new FormatString(FormatStringMode.Numeric, "G5");
        public Color LabelBackColor { get; set; } = Color.White;
        public Color LabelForeColor { get; set; } = Color.Black;
        public Font LabelFont { get; set; } = Control.DefaultFont;
        public bool LabelVisible { get; set; }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                Invalidate();
            }
        }

        public void MoveCursor(double xPosition, double yPosition)
        {
            XPosition = xPosition;
            YPosition = yPosition;
            Invalidate();
        }

        /// <summary>
        /// Moves to the plot's sample nearest to x when the cursor snaps to its plot.
        /// </summary>
        internal void Drag(double x, double y)
        {
            int i = SnapMode == CursorSnapMode.ToPlot ? Plot.NearestIndex(x) : -1;
            if (i >= 0)
                MoveCursor(Plot.XData[i], Plot.YData[i]);
            else
                MoveCursor(x, y);
        }
    }

    /// <summary>
    /// Plots, axes or cursors of a graph; adding or removing redraws it.
    /// </summary>
    public class GraphElementCollection<T> : Collection<T>
    {
        private readonly Control _graph;

        internal GraphElementCollection(Control graph)
        {
            _graph = graph;
        }

        public void AddRange(T[] items)
        {
            foreach (T item in items)
                Add(item);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            GraphElement element = item as GraphElement;
            if (element != null)
                element.Graph = _graph;
            Axis axis = item as Axis;
            if (axis != null)
                axis.RangeChanged += delegate { _graph.Invalidate(); };
            _graph.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            _graph.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            _graph.Invalidate();
        }
    }
}
