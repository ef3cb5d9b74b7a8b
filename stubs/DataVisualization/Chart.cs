// Stand-in for the chart library System.Windows.Forms.DataVisualization.Charting, which Mono lacks
// (Mono's own assembly of that name throws NotImplementedException). Written only from the calls
// that the program (src/LormeNix/MainForm.cs) makes, and holding nothing else.
// This file: the Chart control, a plain renderer. Each visible area is drawn with its background,
// grid, tick marks, labels (LabelStyle.Format) and axis lines, over the range that Minimum and
// Maximum give (NaN: from the data, rounded out to a label step); then its enabled series (Line: a
// polyline, Point: small markers, Column: bars a PointWidth share of the point spacing wide, on
// AxisY2 when YAxisType is Secondary), the cursor lines, and a scroll bar on a zoomed axis. The
// legends stack at the bottom, listing the enabled series shown in legends and the custom items.
// SaveImage draws the same picture into a bitmap of the control's size.
// The mouse (the program turns cursors and selection on once a graph is drawn, off when cleared):
// with IsUserSelectionEnabled a drag zooms the axes it spans (AxisViewChanged with the new view);
// with IsUserEnabled a click sets the cursors; both snap to Cursor.Interval. The small button at
// the start of a zoomed axis's scroll bar drops one zoom level and raises AxisViewChanged, with NaN
// position and size once the axis is no longer zoomed. ZoomReset called by the program raises
// nothing (the program calls it from its own AxisViewChanged handler).
// Hovering a data point raises GetToolTipText and shows the text it returns.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        private static readonly Font Fallback = new Font(FontFamily.GenericSansSerif, 8f);
        private const float Bar = 12;   // scroll bar thickness and its reset button's size
        private readonly ToolTip tip = new ToolTip();
        private bool initializing, paintPending;
        private ChartArea dragArea;
        private Point dragStart, dragEnd;
        private Series tipSeries;
        private int tipIndex = -1;

        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            ChartAreas = new ElementCollection<ChartArea>(a => a.Owner = this, Changed);
            Legends = new ElementCollection<Legend>(l => l.Owner = this, Changed);
            Series = new SeriesCollection(s => s.Owner = this, Changed);
        }

        public ElementCollection<ChartArea> ChartAreas { get; private set; }
        public ElementCollection<Legend> Legends { get; private set; }
        public SeriesCollection Series { get; private set; }

        public event EventHandler<ToolTipEventArgs> GetToolTipText;
        public event EventHandler<ViewEventArgs> AxisViewChanged;

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Changed(); }

        public void SaveImage(string imageFileName, ChartImageFormat format)
        {
            using (Bitmap bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (Graphics g = Graphics.FromImage(bmp)) Render(g, new Rectangle(0, 0, bmp.Width, bmp.Height));
                // Every format but Bmp and Png is written as JPEG here; the library writes Gif,
                // Tiff and the metafile formats in those formats.
                bmp.Save(imageFileName, format == ChartImageFormat.Bmp ? ImageFormat.Bmp : format == ChartImageFormat.Png ? ImageFormat.Png : ImageFormat.Jpeg);
            }
        }

        internal void Changed()
        {
            if (initializing || paintPending) return;
            paintPending = true;
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }

        // ---- drawing ----

        protected override void OnPaint(PaintEventArgs e)
        {
            paintPending = false;
            Render(e.Graphics, ClientRectangle);
            if (dragArea == null) return;
            RectangleF p = dragArea.Plot;
            float x0 = Math.Min(dragStart.X, dragEnd.X), x1 = Math.Max(dragStart.X, dragEnd.X);
            float y0 = Math.Min(dragStart.Y, dragEnd.Y), y1 = Math.Max(dragStart.Y, dragEnd.Y);
            if (!dragArea.CursorX.IsUserSelectionEnabled) { x0 = p.Left; x1 = p.Right; }
            if (!dragArea.CursorY.IsUserSelectionEnabled) { y0 = p.Top; y1 = p.Bottom; }
            using (Brush b = new SolidBrush(Color.FromArgb(90, 128, 128, 128))) e.Graphics.FillRectangle(b, RectangleF.FromLTRB(x0, y0, x1, y1));
        }

        private void Render(Graphics g, Rectangle bounds)
        {
            g.Clear(BackColor);
            float bottom = bounds.Bottom;
            // Every legend is stacked along the bottom of the control here, whatever its docking;
            // the library docks a legend on the right by default.
            foreach (Legend lg in Legends) bottom -= DrawLegend(g, lg, bounds.Left, bottom, bounds.Width);
            List<ChartArea> areas = ChartAreas.Where(a => a.Visible).ToList();
            float h = (bottom - bounds.Top) / Math.Max(1, areas.Count);
            for (int i = 0; i < areas.Count; i++) DrawArea(g, areas[i], new RectangleF(bounds.Left, bounds.Top + i * h, bounds.Width, h));
        }

        private List<Series> SeriesIn(ChartArea a)
        {
            ChartArea first = ChartAreas.FirstOrDefault(x => x.Visible);
            return Series.Where(s => s.Enabled && (s.ChartArea == a.Name || (a == first && !ChartAreas.Any(x => x.Name == s.ChartArea)))).ToList();
        }

        private void DrawArea(Graphics g, ChartArea a, RectangleF r)
        {
            List<Series> list = SeriesIn(a);
            bool y2 = list.Any(s => s.YAxisType == AxisType.Secondary);
            Func<Series, bool> primary = s => s.YAxisType == AxisType.Primary, secondary = s => s.YAxisType == AxisType.Secondary;
            float lh = (a.AxisX.LabelStyle.Font ?? Fallback).GetHeight(g);
            // Rough scales give the label widths; those give the plot; the plot gives the scales.
            Scale(a.AxisX, list, s => true, true, r.Width);
            Scale(a.AxisY, list, primary, false, r.Height);
            Scale(a.AxisY2, list, secondary, false, r.Height);
            float wx = LabelWidth(g, a.AxisX) / 2 + 4, wy = LabelWidth(g, a.AxisY) + 12, wy2 = y2 ? LabelWidth(g, a.AxisY2) + 12 : 14;
            RectangleF p = RectangleF.FromLTRB(r.Left + Math.Max(wx, wy), r.Top + 10, r.Right - Math.Max(wx, wy2), r.Bottom - lh - 10);
            if (p.Width < 10 || p.Height < 10) return;
            a.Plot = p;
            Scale(a.AxisX, list, s => true, true, p.Width);
            Scale(a.AxisY, list, primary, false, p.Height);
            Scale(a.AxisY2, list, secondary, false, p.Height);
            a.AxisX.Lo = p.Left; a.AxisX.Hi = p.Right;
            a.AxisY.Lo = a.AxisY2.Lo = p.Bottom; a.AxisY.Hi = a.AxisY2.Hi = p.Top;

            if (a.BackColor.A > 0) using (Brush b = new SolidBrush(a.BackColor)) g.FillRectangle(b, p);
            DrawAxis(g, a.AxisX, p, 0);
            DrawAxis(g, a.AxisY, p, 1);
            if (y2) DrawAxis(g, a.AxisY2, p, 2);

            GraphicsState state = g.Save();
            g.SetClip(p, CombineMode.Intersect);
            foreach (Series s in list) DrawSeries(g, a, s);
            using (Pen pen = new Pen(a.CursorX.LineColor))
            {
                if (!double.IsNaN(a.CursorX.Position)) { float x = a.AxisX.Map(a.CursorX.Position); g.DrawLine(pen, x, p.Top, x, p.Bottom); }
                if (!double.IsNaN(a.CursorY.Position)) { float y = a.AxisY.Map(a.CursorY.Position); g.DrawLine(pen, p.Left, y, p.Right, y); }
            }
            g.Restore(state);

            if (!a.BorderColor.IsEmpty) using (Pen pen = new Pen(a.BorderColor)) g.DrawRectangle(pen, p.X, p.Y, p.Width, p.Height);
            foreach (Axis ax in new[] { a.AxisX, a.AxisY })
                if (ax.ScaleView.IsZoomed && ax.ScrollBar.Enabled) DrawScrollBar(g, a, ax);
        }

        // Sets the axis's shown range, whole range and label step from its limits, the data of the
        // series it serves and its zoom; about one label per 80 (X) or 40 (Y) pixels.
        private static void Scale(Axis ax, List<Series> list, Func<Series, bool> use, bool x, float pixels)
        {
            double lo = double.MaxValue, hi = double.MinValue;
            foreach (Series s in list.Where(use))
                foreach (DataPoint d in s.Points)
                {
                    double v = x ? d.XValue : d.YValues[0];
                    if (!double.IsNaN(v) && !double.IsInfinity(v)) { lo = Math.Min(lo, v); hi = Math.Max(hi, v); }
                }
            if (lo > hi) { lo = 0; hi = 1; }
            if (lo == hi) { lo -= 1; hi += 1; }
            int count = Math.Max(2, (int)(pixels / (ax.Vertical ? 40 : 80)));
            bool whole = Whole(ax.LabelStyle.Format);
            double step = Nice((hi - lo) / count, whole);
            // Without a set Minimum the axis starts at the data's lowest value rounded down to a
            // step, so a Y axis whose values all lie above zero leaves zero out; the library's
            // IsStartedFromZero defaults to true and pulls zero into the range.
            double min = double.IsNaN(ax.Minimum) ? Math.Floor(lo / step) * step : ax.Minimum;
            double max = double.IsNaN(ax.Maximum) ? Math.Ceiling(hi / step) * step : ax.Maximum;
            if (!(max > min)) max = min + step;
            ax.FullMin = min; ax.FullMax = max;
            if (ax.ScaleView.IsZoomed) { min = ax.ScaleView.Position; max = min + ax.ScaleView.Size; }
            ax.Min = min; ax.Max = max;
            ax.Step = Nice((max - min) / count, whole);
        }

        private static bool Whole(string f)
        {
            return !string.IsNullOrEmpty(f) && ("DdXx".IndexOf(f[0]) >= 0 || (f.Length == 2 && "FfNn".IndexOf(f[0]) >= 0 && f[1] == '0'));
        }

        private static double Nice(double raw, bool whole)
        {
            if (!(raw > 0) || double.IsInfinity(raw)) return 1;
            double mag = Math.Pow(10, Math.Floor(Math.Log10(raw))), r = raw / mag;
            double step = (r <= 1 ? 1 : r <= 2 ? 2 : r <= 5 ? 5 : 10) * mag;
            return whole ? Math.Max(1, Math.Round(step)) : step;
        }

        private static IEnumerable<double> Ticks(Axis ax)
        {
            double first = Math.Ceiling(ax.Min / ax.Step - 1e-9) * ax.Step;
            for (int i = 0; i < 500; i++)
            {
                double v = first + i * ax.Step;
                if (v > ax.Max + ax.Step * 1e-9) yield break;
                yield return Math.Abs(v) < ax.Step * 1e-9 ? 0 : v;
            }
        }

        private static string Label(Axis ax, double v)
        {
            string f = ax.LabelStyle.Format ?? "";
            try
            {
                if (f.Length > 0 && "DdXx".IndexOf(f[0]) >= 0) return ((long)Math.Round(v)).ToString(f, CultureInfo.CurrentCulture);
                if (f.Length > 0) return v.ToString(f, CultureInfo.CurrentCulture);
            }
            catch (FormatException) { }
            return Math.Round(v, 10).ToString(CultureInfo.CurrentCulture);
        }

        private static float LabelWidth(Graphics g, Axis ax)
        {
            Font f = ax.LabelStyle.Font ?? Fallback;
            return Ticks(ax).Select(v => g.MeasureString(Label(ax, v), f).Width).DefaultIfEmpty(20).Max();
        }

        // side 0: X along the bottom; 1: Y on the left; 2: Y2 on the right.
        private static void DrawAxis(Graphics g, Axis ax, RectangleF p, int side)
        {
            Font f = ax.LabelStyle.Font ?? Fallback;
            // Any dash style but Dot and DashDot draws a solid grid line here; the library draws a
            // dashed style dashed and a NotSet line not at all.
            DashStyle dash = ax.MajorGrid.LineDashStyle == ChartDashStyle.Dot ? DashStyle.Dot : ax.MajorGrid.LineDashStyle == ChartDashStyle.DashDot ? DashStyle.DashDot : DashStyle.Solid;
            using (Pen grid = new Pen(ax.MajorGrid.LineColor) { DashStyle = dash })
            using (Pen tick = new Pen(ax.MajorTickMark.LineColor))
            using (Pen line = new Pen(ax.LineColor))
            using (Brush text = new SolidBrush(ax.LabelStyle.ForeColor))
            {
                float edge = side == 0 ? p.Bottom : side == 1 ? p.Left : p.Right, dir = side == 1 ? -1 : 1;
                foreach (double v in Ticks(ax))
                {
                    float q = ax.Map(v);
                    string s = Label(ax, v);
                    SizeF sz = g.MeasureString(s, f);
                    if (side == 0)
                    {
                        if (ax.MajorGrid.Enabled) g.DrawLine(grid, q, p.Top, q, p.Bottom);
                        if (ax.MajorTickMark.Enabled) g.DrawLine(tick, q, edge, q, edge + 4);
                        g.DrawString(s, f, text, q - sz.Width / 2, edge + 5);
                    }
                    else
                    {
                        if (ax.MajorGrid.Enabled) g.DrawLine(grid, p.Left, q, p.Right, q);
                        if (ax.MajorTickMark.Enabled) g.DrawLine(tick, edge, q, edge + 4 * dir, q);
                        g.DrawString(s, f, text, side == 1 ? edge - 6 - sz.Width : edge + 6, q - sz.Height / 2);
                    }
                }
                if (side == 0) g.DrawLine(line, p.Left, edge, p.Right, edge);
                else g.DrawLine(line, edge, p.Top, edge, p.Bottom);
            }
        }

        private static void DrawSeries(Graphics g, ChartArea a, Series s)
        {
            Axis ay = s.YAxisType == AxisType.Secondary ? a.AxisY2 : a.AxisY;
            if (s.ChartType == SeriesChartType.Line)
            {
                using (Pen pen = new Pen(s.DrawColor))
                {
                    List<PointF> run = new List<PointF>();
                    foreach (DataPoint d in s.Points)
                    {
                        if (double.IsNaN(d.XValue) || double.IsNaN(d.YValues[0])) { if (run.Count > 1) g.DrawLines(pen, run.ToArray()); run.Clear(); continue; }
                        run.Add(new PointF(a.AxisX.Map(d.XValue), ay.Map(d.YValues[0])));
                    }
                    if (run.Count > 1) g.DrawLines(pen, run.ToArray());
                }
                return;
            }
            double spacing = Spacing(s);
            using (Brush b = new SolidBrush(s.DrawColor))
                for (int i = 0; i < s.Points.Count; i++)
                {
                    RectangleF box;
                    if (!Box(a, s, i, spacing, out box)) continue;
                    if (s.ChartType == SeriesChartType.Column) g.FillRectangle(b, box);
                    else g.FillEllipse(b, box);
                }
        }

        // Smallest gap between successive X values, which a column's width is a share of.
        private static double Spacing(Series s)
        {
            double gap = double.MaxValue;
            for (int i = 1; i < s.Points.Count; i++)
            {
                double d = Math.Abs(s.Points[i].XValue - s.Points[i - 1].XValue);
                if (d > 0) gap = Math.Min(gap, d);
            }
            return gap == double.MaxValue ? 1 : gap;
        }

        // Where point i is drawn: a column's bar, or a 6-pixel box around a marker or line vertex.
        private static bool Box(ChartArea a, Series s, int i, double spacing, out RectangleF box)
        {
            Axis ax = a.AxisX, ay = s.YAxisType == AxisType.Secondary ? a.AxisY2 : a.AxisY;
            DataPoint d = s.Points[i];
            box = RectangleF.Empty;
            if (double.IsNaN(d.XValue) || double.IsNaN(d.YValues[0])) return false;
            float x = ax.Map(d.XValue), y = ay.Map(d.YValues[0]);
            if (s.ChartType != SeriesChartType.Column) { box = new RectangleF(x - 3, y - 3, 6, 6); return true; }
            float w = (float)Math.Min(1e4, Math.Max(1, s.PointWidth * spacing * Math.Abs((ax.Hi - ax.Lo) / (ax.Max - ax.Min))));
            float y0 = ay.Map(Math.Max(ay.Min, Math.Min(ay.Max, 0)));
            box = RectangleF.FromLTRB(x - w / 2, Math.Min(y, y0), x + w / 2, Math.Max(y, y0));
            return true;
        }

        private static RectangleF ResetButton(ChartArea a, Axis ax)
        {
            RectangleF p = a.Plot;
            return ax.Vertical ? new RectangleF(p.Left, p.Top, Bar, Bar) : new RectangleF(p.Left, p.Bottom - Bar, Bar, Bar);
        }

        private static void DrawScrollBar(Graphics g, ChartArea a, Axis ax)
        {
            RectangleF p = a.Plot, btn = ResetButton(a, ax);
            RectangleF track = ax.Vertical ? RectangleF.FromLTRB(p.Left, btn.Bottom, p.Left + Bar, p.Bottom - Bar) : RectangleF.FromLTRB(btn.Right, p.Bottom - Bar, p.Right, p.Bottom);
            double full = ax.FullMax - ax.FullMin;
            float from = (float)Math.Max(0, Math.Min(1, (ax.Min - ax.FullMin) / full)), size = (float)Math.Max(0.02, Math.Min(1, (ax.Max - ax.Min) / full));
            float len = ax.Vertical ? track.Height : track.Width;
            RectangleF thumb = ax.Vertical
                ? new RectangleF(track.Left + 2, track.Bottom - (from + size) * len, Bar - 4, size * len)
                : new RectangleF(track.Left + from * len, track.Top + 2, size * len, Bar - 4);
            using (Brush back = new SolidBrush(ax.ScrollBar.BackColor)) g.FillRectangle(back, RectangleF.Union(track, btn));
            using (Brush button = new SolidBrush(ax.ScrollBar.ButtonColor)) { g.FillRectangle(button, thumb); g.FillRectangle(button, btn); }
            using (Pen line = new Pen(ax.ScrollBar.LineColor))
            {
                g.DrawRectangle(line, btn.X, btn.Y, btn.Width, btn.Height);
                g.DrawRectangle(line, track.X, track.Y, track.Width, track.Height);
                g.DrawLine(line, btn.Left + 3, btn.Top + Bar / 2, btn.Right - 3, btn.Top + Bar / 2);   // "-": zoom out
            }
        }

        private float DrawLegend(Graphics g, Legend lg, float left, float bottom, float width)
        {
            var entries = new List<Tuple<string, Color, SeriesChartType, int>>();
            bool first = Legends.IndexOf(lg) == 0;
            foreach (Series s in Series)
                if (s.Enabled && s.IsVisibleInLegend && (s.Legend == lg.Name || (first && !Legends.Any(l => l.Name == s.Legend))))
                    entries.Add(Tuple.Create(s.LegendText != "" ? s.LegendText : s.Name, s.DrawColor, s.ChartType, 2));
            foreach (LegendItem it in lg.CustomItems) entries.Add(Tuple.Create(it.Name, it.Color, SeriesChartType.Line, it.BorderWidth));
            if (entries.Count == 0) return 0;

            Font f = lg.Font ?? Fallback;
            float lh = f.GetHeight(g) + 4;
            var rows = new List<List<Tuple<string, Color, SeriesChartType, int>>> { new List<Tuple<string, Color, SeriesChartType, int>>() };
            var rowWidths = new List<float> { 0 };
            foreach (var e in entries)
            {
                float w = 36 + g.MeasureString(e.Item1, f).Width;
                if (rows[rows.Count - 1].Count > 0 && rowWidths[rows.Count - 1] + w > width - 20) { rows.Add(new List<Tuple<string, Color, SeriesChartType, int>>()); rowWidths.Add(0); }
                rows[rows.Count - 1].Add(e);
                rowWidths[rows.Count - 1] += w;
            }
            float h = rows.Count * lh + 8, top = bottom - h;
            if (lg.BackColor.A > 0) using (Brush b = new SolidBrush(lg.BackColor)) g.FillRectangle(b, left, top, width, h);
            using (Brush text = new SolidBrush(lg.ForeColor))
                for (int r = 0; r < rows.Count; r++)
                {
                    float x = left + (width - rowWidths[r]) / 2, y = top + 4 + r * lh, mid = y + lh / 2;
                    foreach (var e in rows[r])
                    {
                        using (Brush b = new SolidBrush(e.Item2))
                        using (Pen pen = new Pen(e.Item2, Math.Max(1, e.Item4)))
                        {
                            // A Column series gets the same round dot here; the library shows a
                            // column series in the legend as a filled box.
                            if (e.Item3 == SeriesChartType.Line) g.DrawLine(pen, x, mid, x + 20, mid);
                            else g.FillEllipse(b, x + 7, mid - 3, 6, 6);   // Point: the only other type listed
                        }
                        g.DrawString(e.Item1, f, text, x + 24, mid - f.GetHeight(g) / 2);
                        x += 36 + g.MeasureString(e.Item1, f).Width;
                    }
                }
            return h;
        }

        // ---- mouse ----

        private ChartArea AreaAt(Point pt) { return ChartAreas.LastOrDefault(a => a.Visible && a.Plot.Contains(pt)); }

        private static double Snap(double v, double interval) { return interval > 0 ? Math.Round(v / interval) * interval : v; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            ChartArea a = AreaAt(e.Location);
            if (e.Button != MouseButtons.Left || a == null) return;
            foreach (Axis ax in new[] { a.AxisX, a.AxisY })
                if (ax.ScaleView.IsZoomed && ax.ScrollBar.Enabled && ResetButton(a, ax).Contains(e.Location))
                {
                    ax.ScaleView.ZoomReset(1);
                    AxisViewChanged?.Invoke(this, new ViewEventArgs(ax.ScaleView.Position, ax.ScaleView.Size));
                    return;
                }
            // A press on the scroll bar's thumb or track starts a selection or cursor click here;
            // the library's scroll bar scrolls the view when its thumb is dragged or its track is
            // clicked.
            if (a.CursorX.IsUserEnabled || a.CursorX.IsUserSelectionEnabled || a.CursorY.IsUserEnabled || a.CursorY.IsUserSelectionEnabled)
            {
                dragArea = a;
                dragStart = dragEnd = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragArea != null)
            {
                RectangleF p = dragArea.Plot;
                dragEnd = new Point((int)Math.Max(p.Left, Math.Min(p.Right, e.X)), (int)Math.Max(p.Top, Math.Min(p.Bottom, e.Y)));
                Invalidate();
                return;
            }
            if (GetToolTipText == null) return;
            HitTestResult hit = HitTest(e.Location);
            if (hit.Series == tipSeries && hit.PointIndex == tipIndex) return;
            tipSeries = hit.Series; tipIndex = hit.PointIndex;
            ToolTipEventArgs args = new ToolTipEventArgs(e.X, e.Y, "", hit);
            GetToolTipText(this, args);
            if (string.IsNullOrEmpty(args.Text)) tip.Hide(this);
            else tip.Show(args.Text, this, e.X + 12, e.Y + 16);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            tip.Hide(this);
            tipSeries = null; tipIndex = -1;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            ChartArea a = dragArea;
            if (a == null) return;
            dragArea = null;
            bool wide = Math.Abs(dragEnd.X - dragStart.X) > 3, tall = Math.Abs(dragEnd.Y - dragStart.Y) > 3;
            if (wide || tall)
            {
                if (wide && a.CursorX.IsUserSelectionEnabled) Zoom(a.AxisX, a.CursorX, dragStart.X, dragEnd.X);
                if (tall && a.CursorY.IsUserSelectionEnabled) Zoom(a.AxisY, a.CursorY, dragStart.Y, dragEnd.Y);
            }
            else
            {
                if (a.CursorX.IsUserEnabled) a.CursorX.Position = Snap(a.AxisX.Unmap(dragStart.X), a.CursorX.Interval);
                if (a.CursorY.IsUserEnabled) a.CursorY.Position = Snap(a.AxisY.Unmap(dragStart.Y), a.CursorY.Interval);
            }
            Invalidate();
        }

        private void Zoom(Axis ax, Cursor c, float p0, float p1)
        {
            double v0 = Snap(ax.Unmap(p0), c.Interval), v1 = Snap(ax.Unmap(p1), c.Interval);
            double lo = Math.Min(v0, v1), hi = Math.Max(v0, v1);
            if (!(hi > lo)) return;
            ax.ScaleView.Zoom(lo, hi - lo);
            AxisViewChanged?.Invoke(this, new ViewEventArgs(lo, hi - lo));
        }

        // The data point under pt, the nearest one where several are; the last drawn series first.
        private HitTestResult HitTest(Point pt)
        {
            ChartArea a = AreaAt(pt);
            if (a != null)
            {
                List<Series> list = SeriesIn(a);
                Series best = null;
                int bestIndex = -1;
                float bestDistance = float.MaxValue;
                for (int k = list.Count - 1; k >= 0; k--)
                {
                    Series s = list[k];
                    double spacing = Spacing(s);
                    for (int i = 0; i < s.Points.Count; i++)
                    {
                        RectangleF b;
                        if (!Box(a, s, i, spacing, out b)) continue;
                        if (s.ChartType != SeriesChartType.Column) b.Inflate(2, 2);
                        else if (b.Width < 5) b.Inflate((5 - b.Width) / 2, 0);
                        if (!b.Contains(pt)) continue;
                        float dx = pt.X - (b.Left + b.Width / 2), dy = s.ChartType == SeriesChartType.Column ? 0 : pt.Y - (b.Top + b.Height / 2);
                        if (dx * dx + dy * dy < bestDistance) { bestDistance = dx * dx + dy * dy; best = s; bestIndex = i; }
                    }
                }
                if (best != null) return new HitTestResult { ChartElementType = ChartElementType.DataPoint, Series = best, PointIndex = bestIndex };
            }
            // Anything but a data point gives an empty result here; the library's HitTest also
            // reports axes, legend items, the plot area and other chart elements.
            return new HitTestResult();
        }
    }
}
