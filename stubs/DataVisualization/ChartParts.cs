// Stand-in for the chart library System.Windows.Forms.DataVisualization.Charting, which Mono lacks
// (Mono's own assembly of that name throws NotImplementedException). Written only from the calls
// that the program (src/LormeNix/MainForm.cs) makes, and holding nothing else; Chart.cs draws.
// This file: the parts a chart is made of, as plain holders of what the program sets. A change
// that shows (data, colours, visibility, axis limits, cursors) asks the chart to repaint.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Line, Point, Column }
    public enum AxisType { Primary, Secondary }
    public enum Docking { Bottom }
    public enum IntervalAutoMode { VariableCount }
    public enum ChartDashStyle { Solid, Dot, DashDot }
    public enum LegendImageStyle { Line }
    public enum ChartElementType { Nothing, DataPoint }
    public enum ChartImageFormat { Jpeg, Png, Bmp }

    /// <summary>A part of a chart; it finds its chart through its parent to ask for a repaint.</summary>
    public abstract class ChartElement
    {
        internal Chart Owner;
        internal ChartElement Parent;

        internal void Changed()
        {
            ChartElement e = this;
            while (e.Owner == null && e.Parent != null) e = e.Parent;
            if (e.Owner != null) e.Owner.Changed();
        }
    }

    /// <summary>A list of parts that tells its owner when it changes.</summary>
    public class ElementCollection<T> : Collection<T>
    {
        private readonly Action<T> attach;
        private readonly Action changed;

        internal ElementCollection(Action<T> attach, Action changed) { this.attach = attach; this.changed = changed; }

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); attach?.Invoke(item); changed(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); attach?.Invoke(item); changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); changed(); }
        protected override void ClearItems() { base.ClearItems(); changed(); }
    }

    public class SeriesCollection : ElementCollection<Series>
    {
        internal SeriesCollection(Action<Series> attach, Action changed) : base(attach, changed) { }

        public Series Add(string name) { Series s = new Series(name); Add(s); return s; }
    }

    public class ChartArea : ChartElement
    {
        private bool visible = true;

        public ChartArea() : this("") { }
        public ChartArea(string name)
        {
            Name = name;
            AxisX = new Axis(this, false); AxisY = new Axis(this, true);
            AxisX2 = new Axis(this, false); AxisY2 = new Axis(this, true);
            CursorX = new Cursor { Parent = this }; CursorY = new Cursor { Parent = this };
        }

        public string Name { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
        public Axis AxisX2 { get; private set; }
        public Axis AxisY2 { get; private set; }
        public Cursor CursorX { get; private set; }
        public Cursor CursorY { get; private set; }

        internal RectangleF Plot;   // where the last paint put the plot, for the mouse
    }

    public class Axis : ChartElement
    {
        private double minimum = double.NaN, maximum = double.NaN;

        internal Axis(ChartArea area, bool vertical)
        {
            Parent = area; Vertical = vertical;
            LabelStyle = new LabelStyle();
            MajorGrid = new Grid { Enabled = true }; MinorGrid = new Grid();
            MajorTickMark = new TickMark { Enabled = true }; MinorTickMark = new TickMark();
            ScrollBar = new AxisScrollBar();
            ScaleView = new AxisScaleView { Parent = this };
            LineColor = Color.Black;
        }

        public LabelStyle LabelStyle { get; private set; }
        public Grid MajorGrid { get; private set; }
        public Grid MinorGrid { get; private set; }
        public TickMark MajorTickMark { get; private set; }
        public TickMark MinorTickMark { get; private set; }
        public AxisScrollBar ScrollBar { get; private set; }
        public AxisScaleView ScaleView { get; private set; }
        public Color LineColor { get; set; }
        public Color TitleForeColor { get; set; }
        public Font TitleFont { get; set; }
        /// <summary>NaN: from the data.</summary>
        public double Minimum { get { return minimum; } set { minimum = value; Changed(); } }
        /// <summary>NaN: from the data.</summary>
        public double Maximum { get { return maximum; } set { maximum = value; Changed(); } }
        public bool IsLogarithmic { get; set; }   // kept only: the program sets it false
        public bool IsStartedFromZero { get; set; }   // kept only: the program sets it false
        public IntervalAutoMode IntervalAutoMode { get; set; }

        internal readonly bool Vertical;
        // Set by the last paint: the shown range, the whole (unzoomed) range, the label step and
        // the pixels the shown range spans (Lo maps to Min, Hi to Max).
        internal double Min = 0, Max = 1, FullMin = 0, FullMax = 1, Step = 1;
        internal float Lo, Hi;

        internal float Map(double v)
        {
            double p = Lo + (v - Min) / (Max - Min) * (Hi - Lo);
            return (float)Math.Max(-1e5, Math.Min(1e5, p));
        }

        internal double Unmap(float p) { return Min + (p - Lo) / (Hi - Lo) * (Max - Min); }
    }

    public class LabelStyle
    {
        public LabelStyle() { ForeColor = Color.Black; Format = ""; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public string Format { get; set; }
    }

    public class Grid
    {
        public Grid() { LineColor = Color.Black; }
        public bool Enabled { get; set; }
        public Color LineColor { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class TickMark
    {
        public TickMark() { LineColor = Color.Black; }
        public bool Enabled { get; set; }
        public Color LineColor { get; set; }
    }

    public class AxisScrollBar
    {
        public AxisScrollBar() { BackColor = Color.White; ButtonColor = Color.LightGray; LineColor = Color.Black; }
        public bool Enabled { get; set; }
        public Color BackColor { get; set; }
        public Color ButtonColor { get; set; }
        public Color LineColor { get; set; }
    }

    /// <summary>The zoomed view of an axis: a stack of (position, size), empty when not zoomed.</summary>
    public class AxisScaleView : ChartElement
    {
        internal readonly List<double[]> Views = new List<double[]>();

        internal bool IsZoomed { get { return Views.Count > 0; } }
        internal double Position { get { return IsZoomed ? Views[Views.Count - 1][0] : double.NaN; } }
        internal double Size { get { return IsZoomed ? Views[Views.Count - 1][1] : double.NaN; } }

        internal void Zoom(double position, double size) { Views.Add(new[] { position, size }); Changed(); }

        /// <summary>Drops the last numberOfViews zoom levels; 0 drops them all. Raises no event.</summary>
        public void ZoomReset(int numberOfViews)
        {
            int n = numberOfViews <= 0 ? Views.Count : Math.Min(numberOfViews, Views.Count);
            Views.RemoveRange(Views.Count - n, n);
            Changed();
        }
    }

    public class Cursor : ChartElement
    {
        private double position = double.NaN;

        internal Cursor() { Interval = 1; LineColor = Color.Red; }
        /// <summary>NaN: no cursor line.</summary>
        public double Position { get { return position; } set { position = value; Changed(); } }
        /// <summary>Step the cursor and a selection snap to; 0 for none.</summary>
        public double Interval { get; set; }
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }

        internal Color LineColor;
    }

    public class Legend : ChartElement
    {
        public Legend() : this("") { }
        public Legend(string name)
        {
            Name = name; ForeColor = Color.Black; IsTextAutoFit = true;
            CustomItems = new ElementCollection<LegendItem>(i => i.Parent = this, Changed);
        }

        public string Name { get; set; }
        public Docking Docking { get; set; }   // Bottom, the only place the program docks it
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public Font TitleFont { get; set; }
        public bool IsTextAutoFit { get; set; }
        public ElementCollection<LegendItem> CustomItems { get; private set; }
    }

    public class LegendItem : ChartElement
    {
        public LegendItem() { Name = ""; BorderWidth = 1; }
        public string Name { get; set; }
        public LegendImageStyle ImageStyle { get; set; }
        public Color Color { get; set; }
        public int BorderWidth { get; set; }
    }

    public class Series : ChartElement
    {
        private SeriesChartType chartType;
        private Color color;
        private bool enabled = true;
        private AxisType yAxisType;
        private readonly Dictionary<string, string> custom = new Dictionary<string, string>();

        public Series() : this("") { }
        public Series(string name)
        {
            Name = name; ChartArea = ""; Legend = ""; LegendText = ""; IsVisibleInLegend = true;
            Points = new ElementCollection<DataPoint>(null, Changed);
        }

        public string Name { get; set; }
        /// <summary>Name of the area it is drawn in; none that exists: the first area.</summary>
        public string ChartArea { get; set; }
        /// <summary>Name of the legend it is listed in; none that exists: the first legend.</summary>
        public string Legend { get; set; }
        public string LegendText { get; set; }
        public Font Font { get; set; }   // kept only: the program shows no point labels
        public SeriesChartType ChartType { get { return chartType; } set { chartType = value; Changed(); } }
        /// <summary>Color.Empty: a default blue.</summary>
        public Color Color { get { return color; } set { color = value; Changed(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }
        public bool IsVisibleInLegend { get; set; }
        public AxisType YAxisType { get { return yAxisType; } set { yAxisType = value; Changed(); } }
        public ElementCollection<DataPoint> Points { get; private set; }

        /// <summary>Only "PointWidth" (a column's share of the spacing between points) is used.</summary>
        public void SetCustomProperty(string name, string propertyValue) { custom[name] = propertyValue; Changed(); }

        internal double PointWidth
        {
            get
            {
                string s; double w;
                return custom.TryGetValue("PointWidth", out s) && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out w) ? w : 0.8;
            }
        }

        internal Color DrawColor { get { return color.IsEmpty ? Color.SteelBlue : color; } }
    }

    public class DataPoint
    {
        public DataPoint(double xValue, double yValue) { XValue = xValue; YValues = new[] { yValue }; }
        public double XValue { get; private set; }
        public double[] YValues { get; private set; }
    }

    /// <summary>What is under the mouse; new, it is Nothing, with no series and point -1.</summary>
    public class HitTestResult
    {
        public HitTestResult() { PointIndex = -1; }
        public ChartElementType ChartElementType { get; set; }
        public Series Series { get; set; }
        public int PointIndex { get; set; }
    }

    public class ToolTipEventArgs : EventArgs
    {
        /// <summary>x and y, where the mouse is, are taken as the library takes them and not kept.</summary>
        public ToolTipEventArgs(int x, int y, string text, HitTestResult result) { HitTestResult = result; Text = text; }
        public HitTestResult HitTestResult { get; private set; }
        public string Text { get; set; }
    }

    public class ViewEventArgs : EventArgs
    {
        internal ViewEventArgs(double position, double size) { NewPosition = position; NewSize = size; }
        /// <summary>Start of the new view; NaN when the axis is no longer zoomed.</summary>
        public double NewPosition { get; private set; }
        /// <summary>Size of the new view; NaN when the axis is no longer zoomed.</summary>
        public double NewSize { get; private set; }
    }
}
