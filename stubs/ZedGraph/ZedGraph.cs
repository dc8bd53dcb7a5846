// Stand-in for the ZedGraph charting library, written for this project.
// It offers only the members the project calls (MyZGCChart.cs), because the
// package registries available here don't serve ZedGraph. It draws for real
// with GDI+: pane, chart area, grid, scale labels, line/bar curves and legend.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZedGraph
{
    /// <summary>
    /// Only Default exists here and AddCurve ignores the symbol type, so every symbol is drawn as a
    /// square box; ZedGraph's SymbolType also offers circles, diamonds, triangles and others, each
    /// drawn in its own shape.
    /// </summary>
    public enum SymbolType { Default }

    public class Fill
    {
        internal readonly Color Color1, Color2;
        internal readonly float Angle;
        internal readonly bool IsGradient;

        public Fill(Color color) { Color1 = Color2 = color; }
        public Fill(Color color1, Color color2) : this(color1, color2, 0F) { }
        public Fill(Color color1, Color color2, float angle)
        {
            Color1 = color1; Color2 = color2; Angle = angle; IsGradient = true;
        }

        internal Brush MakeBrush(RectangleF rect)
        {
            if (!IsGradient || rect.Width < 1 || rect.Height < 1) return new SolidBrush(Color1);
            return new LinearGradientBrush(rect, Color1, Color2, Angle);
        }
    }

    public class Border
    {
        internal Border(Color color) { Color = color; IsVisible = true; }
        public Color Color { get; set; }
        public bool IsVisible { get; set; }
    }

    /// <summary>
    /// This Label has no text, and neither the pane title nor any axis title is drawn here, whereas
    /// ZedGraph draws a visible title's text above the chart or along its axis.
    /// </summary>
    public class Label { internal Label() { IsVisible = true; } public bool IsVisible { get; set; } }

    public class Grid
    {
        internal Grid() { Color = Color.Black; }
        public Color Color { get; set; }
        public bool IsVisible { get; set; }
    }

    public class Tic
    {
        internal Tic() { Color = Color.Black; IsOpposite = true; }
        public Color Color { get; set; }
        public bool IsOpposite { get; set; }
    }

    public class FontSpec
    {
        internal FontSpec() { FontColor = Color.Black; Size = 14F; }
        public Color FontColor { get; set; }
        public float Size { get; set; }
    }

    public class Scale
    {
        /// <summary>
        /// AutoScale here fits only Max, so Min stays 0 unless it is set, and MagAuto is stored but
        /// never read. ZedGraph also fits Min automatically by default and, with MagAuto, scales
        /// large label values by a power of ten.
        /// </summary>
        internal Scale() { Max = 1; MaxAuto = true; MajorStep = 0.2; MinorStep = 0.05; MagAuto = true; FontSpec = new FontSpec(); }
        public double Min { get; set; }
        public double Max { get; set; }
        public bool MaxAuto { get; set; }
        public double MajorStep { get; set; }
        public double MinorStep { get; set; }
        public bool MagAuto { get; set; }
        public bool IsSkipFirstLabel { get; set; }
        public bool IsSkipLastLabel { get; set; }
        public FontSpec FontSpec { get; private set; }

        // Values of the tics at multiples of step inside [Min, Max].
        internal List<double> Tics(double step)
        {
            var list = new List<double>();
            if (step <= 0 || Max <= Min || (Max - Min) / step > 1000) return list;
            for (double v = Math.Ceiling(Min / step - 1e-9) * step; v <= Max + step * 1e-9; v += step)
                list.Add(Math.Round(v, 10));
            return list;
        }
    }

    public class Axis
    {
        internal Axis(bool visible)
        {
            Color = Color.Black; IsVisible = visible; Title = new Label(); Scale = new Scale();
            MajorGrid = new Grid(); MinorGrid = new Grid(); MajorTic = new Tic(); MinorTic = new Tic();
        }
        public Color Color { get; set; }
        public bool IsVisible { get; set; }
        public Label Title { get; private set; }
        public Grid MajorGrid { get; private set; }
        public Grid MinorGrid { get; private set; }
        public Tic MajorTic { get; private set; }
        public Tic MinorTic { get; private set; }
        public Scale Scale { get; private set; }
    }

    public class Legend
    {
        internal Legend() { Fill = new Fill(Color.White); Border = new Border(Color.Black); }
        public Fill Fill { get; set; }
        public Border Border { get; private set; }
    }

    public class Chart
    {
        internal Chart() { Fill = new Fill(Color.White); Border = new Border(Color.Black); }
        public Fill Fill { get; set; }
        public Border Border { get; private set; }
    }

    public class BarSettings
    {
        internal BarSettings() { ClusterScaleWidth = 1.0; }
        public double ClusterScaleWidth { get; set; }
    }

    /// <summary>
    /// Objects added here are never drawn, whereas ZedGraph draws the text, boxes, arrows and other
    /// GraphObj items in a pane's GraphObjList.
    /// </summary>
    public class GraphObjList : List<object> { }

    public class CurveList : List<CurveItem> { }

    public abstract class CurveItem
    {
        internal string Text;
        internal Color Color;
        internal double[] X, Y;
        public bool IsY2Axis { get; set; }
    }

    public class Line
    {
        internal Line() { Width = 1F; SmoothTension = 0.5F; }
        public float Width { get; set; }
        public bool IsSmooth { get; set; }
        public float SmoothTension { get; set; }
        public Fill Fill { get; set; }
    }

    public class Symbol
    {
        internal Symbol() { Size = 7F; }
        public Fill Fill { get; set; }
        public float Size { get; set; }
    }

    public class Bar
    {
        internal Bar(Color color) { Fill = new Fill(color); Border = new Border(Color.Black); }
        public Fill Fill { get; set; }
        public Border Border { get; private set; }
    }

    public class LineItem : CurveItem
    {
        internal LineItem() { Line = new Line(); Symbol = new Symbol(); }
        public Line Line { get; private set; }
        public Symbol Symbol { get; private set; }
    }

    public class BarItem : CurveItem
    {
        internal BarItem(Color color) { Bar = new Bar(color); }
        public Bar Bar { get; private set; }
    }

    public class GraphPane
    {
        internal GraphPane()
        {
            XAxis = new Axis(true); YAxis = new Axis(true); X2Axis = new Axis(false); Y2Axis = new Axis(false);
            Legend = new Legend(); Chart = new Chart(); Fill = new Fill(Color.White);
            Border = new Border(Color.Black); Title = new Label(); BarSettings = new BarSettings();
            GraphObjList = new GraphObjList(); CurveList = new CurveList();
        }
        public Axis XAxis { get; private set; }
        public Axis YAxis { get; private set; }
        public Axis X2Axis { get; private set; }
        public Axis Y2Axis { get; private set; }
        public Legend Legend { get; private set; }
        public Chart Chart { get; private set; }
        public Fill Fill { get; set; }
        public Border Border { get; private set; }
        public Label Title { get; private set; }
        /// <summary>
        /// The drawing code here never reads this flag; in ZedGraph it forces the major tics of the
        /// different Y axes to line up.
        /// </summary>
        public bool IsAlignGrids { get; set; }
        public BarSettings BarSettings { get; private set; }
        public GraphObjList GraphObjList { get; private set; }
        public CurveList CurveList { get; private set; }

        public LineItem AddCurve(string label, double[] x, double[] y, Color color, SymbolType symbolType)
        {
            return Add(new LineItem(), label, x, y, color);
        }

        public BarItem AddBar(string label, double[] x, double[] y, Color color)
        {
            return Add(new BarItem(color), label, x, y, color);
        }

        private T Add<T>(T item, string label, double[] x, double[] y, Color color) where T : CurveItem
        {
            item.Text = label; item.Color = color; item.X = x; item.Y = y;
            CurveList.Add(item);
            return item;
        }

        /// <summary>
        /// Only the Y and Y2 scales are fitted here. The X scale keeps its preset Min and Max (0
        /// and 1 if never set), so points outside that range are clipped, whereas ZedGraph's
        /// AxisChange also rescales the X axes.
        /// </summary>
        internal void AxisChange()
        {
            AutoScale(YAxis.Scale, false);
            AutoScale(Y2Axis.Scale, true);
        }

        // ZedGraph-like step: range / target steps rounded to 1, 2, 5 or 10 times a power of ten.
        private static double NiceStep(double range, double targetSteps)
        {
            double temp = range / targetSteps;
            double pow = Math.Pow(10, Math.Floor(Math.Log10(temp)));
            double msd = Math.Floor(temp / pow + 0.5);
            msd = msd > 5 ? 10 : msd > 2 ? 5 : msd > 1 ? 2 : 1;
            return msd * pow;
        }

        private void AutoScale(Scale s, bool y2)
        {
            if (s.MaxAuto)
            {
                double max = double.NegativeInfinity;
                foreach (CurveItem c in CurveList)
                    if (c.IsY2Axis == y2 && c.Y != null)
                        foreach (double v in c.Y)
                            if (!double.IsNaN(v) && !double.IsInfinity(v)) max = Math.Max(max, v);
                if (double.IsNegativeInfinity(max) || max <= s.Min) max = s.Min + 1;
                else max += (max - s.Min) * 0.1; // grace
                double step = NiceStep(max - s.Min, 7);
                s.Max = Math.Ceiling(max / step - 1e-9) * step;
            }
            if (s.Max <= s.Min) return;
            s.MajorStep = NiceStep(s.Max - s.Min, 7);
            s.MinorStep = NiceStep(s.MajorStep, 5);
        }

        internal void Draw(Graphics g, RectangleF pane)
        {
            if (pane.Width < 2 || pane.Height < 2) return;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush b = Fill.MakeBrush(pane)) g.FillRectangle(b, pane);
            if (Border.IsVisible)
                using (var p = new Pen(Border.Color)) g.DrawRectangle(p, pane.X, pane.Y, pane.Width - 1, pane.Height - 1);

            using (Font xFont = MakeFont(XAxis), yFont = MakeFont(YAxis), y2Font = MakeFont(Y2Axis))
            using (var legendFont = new Font(FontFamily.GenericSansSerif, 9F))
            {
                const float margin = 10, ticLen = 4;
                float yLabelW = YAxis.IsVisible ? LabelWidth(g, YAxis.Scale, yFont) + ticLen + 3 : 0;
                float y2LabelW = Y2Axis.IsVisible ? LabelWidth(g, Y2Axis.Scale, y2Font) + ticLen + 3 : 0;
                float left = pane.Left + margin + yLabelW, right = pane.Right - margin - y2LabelW;
                float legendH = DrawLegend(g, legendFont, left, pane.Top + margin, right - left, false);
                float top = pane.Top + margin + (legendH > 0 ? legendH + 6 : 0);
                float bottom = pane.Bottom - margin - (XAxis.IsVisible ? xFont.GetHeight(g) + ticLen + 3 : 0);
                if (X2Axis.IsVisible) top += xFont.GetHeight(g) + ticLen + 3;
                var rect = new RectangleF(left, top, right - left, bottom - top);
                if (rect.Width < 2 || rect.Height < 2) return;

                using (Brush b = Chart.Fill.MakeBrush(rect)) g.FillRectangle(b, rect);
                DrawGrids(g, rect);
                GraphicsState state = g.Save();
                g.SetClip(rect);
                DrawBars(g, rect);
                for (int i = CurveList.Count - 1; i >= 0; i--)
                {
                    var line = CurveList[i] as LineItem;
                    if (line != null) DrawLineItem(g, rect, line);
                }
                g.Restore(state);
                if (Chart.Border.IsVisible)
                    using (var p = new Pen(Chart.Border.Color)) g.DrawRectangle(p, rect.X, rect.Y, rect.Width, rect.Height);

                DrawAxis(g, XAxis, rect, xFont, rect.Bottom, true, 1);
                DrawAxis(g, X2Axis, rect, xFont, rect.Top, true, -1);
                DrawAxis(g, YAxis, rect, yFont, rect.Left, false, -1);
                DrawAxis(g, Y2Axis, rect, y2Font, rect.Right, false, 1);
                DrawLegend(g, legendFont, left, pane.Top + margin, right - left, true);
            }
        }

        private static Font MakeFont(Axis a) { return new Font(FontFamily.GenericSansSerif, Math.Max(1F, a.Scale.FontSpec.Size)); }

        private static float LabelWidth(Graphics g, Scale s, Font font)
        {
            float w = 0;
            foreach (double v in s.Tics(s.MajorStep)) w = Math.Max(w, g.MeasureString(v.ToString("g"), font).Width);
            return w;
        }

        private static float ToPixel(Scale s, double v, float lo, float hi) { return (float)(lo + (v - s.Min) / (s.Max - s.Min) * (hi - lo)); }
        private float PX(RectangleF r, double x) { return ToPixel(XAxis.Scale, x, r.Left, r.Right); }
        private float PY(RectangleF r, CurveItem c, double y) { return ToPixel((c.IsY2Axis ? Y2Axis : YAxis).Scale, y, r.Bottom, r.Top); }

        private void DrawGrids(Graphics g, RectangleF r)
        {
            foreach (Axis a in new[] { XAxis, X2Axis, YAxis, Y2Axis })
            {
                if (!a.IsVisible) continue;
                bool horizontal = a == XAxis || a == X2Axis;
                Grid[] grids = { a.MinorGrid, a.MajorGrid };
                double[] steps = { a.Scale.MinorStep, a.Scale.MajorStep };
                for (int k = 0; k < 2; k++)
                {
                    if (!grids[k].IsVisible) continue;
                    using (var p = new Pen(grids[k].Color) { DashPattern = new float[] { 1F, 5F } })
                        foreach (double v in a.Scale.Tics(steps[k]))
                            if (horizontal) Cross(g, p, true, ToPixel(a.Scale, v, r.Left, r.Right), r.Top, r.Bottom);
                            else Cross(g, p, false, ToPixel(a.Scale, v, r.Bottom, r.Top), r.Left, r.Right);
                }
            }
        }

        // A vertical (vertical = true) segment at t from a to b, or a horizontal one.
        private static void Cross(Graphics g, Pen p, bool vertical, float t, float a, float b)
        {
            if (vertical) g.DrawLine(p, t, a, t, b); else g.DrawLine(p, a, t, b, t);
        }

        // pos is the pixel line of the axis; dir is the outward direction (+1 down/right, -1 up/left).
        private static void DrawAxis(Graphics g, Axis a, RectangleF r, Font font, float pos, bool horizontal, int dir)
        {
            if (!a.IsVisible || a.Scale.Max <= a.Scale.Min) return;
            Scale s = a.Scale;
            float lo = horizontal ? r.Left : r.Bottom, hi = horizontal ? r.Right : r.Top;
            float opposite = horizontal ? (dir > 0 ? r.Top : r.Bottom) : (dir > 0 ? r.Left : r.Right);
            using (var axisPen = new Pen(a.Color))
                if (horizontal) Cross(g, axisPen, false, pos, r.Left, r.Right); else Cross(g, axisPen, true, pos, r.Top, r.Bottom);
            Tic[] tics = { a.MinorTic, a.MajorTic };
            double[] steps = { s.MinorStep, s.MajorStep };
            float[] lens = { 2F, 4F };
            for (int k = 0; k < 2; k++)
                using (var p = new Pen(tics[k].Color))
                    foreach (double v in s.Tics(steps[k]))
                    {
                        float t = ToPixel(s, v, lo, hi), len = lens[k];
                        Cross(g, p, horizontal, t, pos - len, pos + len);
                        if (tics[k].IsOpposite) Cross(g, p, horizontal, t, opposite, opposite + dir * len);
                    }
            List<double> labels = s.Tics(s.MajorStep);
            using (var brush = new SolidBrush(s.FontSpec.FontColor))
            using (var sf = new StringFormat())
            {
                StringAlignment outward = dir > 0 ? StringAlignment.Near : StringAlignment.Far;
                sf.Alignment = horizontal ? StringAlignment.Center : outward;
                sf.LineAlignment = horizontal ? outward : StringAlignment.Center;
                for (int i = 0; i < labels.Count; i++)
                {
                    if ((i == 0 && s.IsSkipFirstLabel) || (i == labels.Count - 1 && s.IsSkipLastLabel)) continue;
                    float t = ToPixel(s, labels[i], lo, hi), off = pos + dir * 7F;
                    g.DrawString(labels[i].ToString("g"), font, brush, horizontal ? t : off, horizontal ? off : t, sf);
                }
            }
        }

        private PointF[] Points(RectangleF r, CurveItem c)
        {
            var pts = new List<PointF>();
            int n = Math.Min(c.X == null ? 0 : c.X.Length, c.Y == null ? 0 : c.Y.Length);
            for (int i = 0; i < n; i++)
                if (!double.IsNaN(c.X[i]) && !double.IsNaN(c.Y[i])) pts.Add(new PointF(PX(r, c.X[i]), PY(r, c, c.Y[i])));
            return pts.ToArray();
        }

        private void DrawLineItem(Graphics g, RectangleF r, LineItem c)
        {
            PointF[] pts = Points(r, c);
            if (pts.Length == 0) return;
            bool smooth = c.Line.IsSmooth && pts.Length > 2;
            if (c.Line.Fill != null && pts.Length > 1)
                using (var path = new GraphicsPath())
                using (Brush b = c.Line.Fill.MakeBrush(r))
                {
                    if (smooth) path.AddCurve(pts, c.Line.SmoothTension); else path.AddLines(pts);
                    path.AddLine(pts[pts.Length - 1], new PointF(pts[pts.Length - 1].X, r.Bottom));
                    path.AddLine(new PointF(pts[pts.Length - 1].X, r.Bottom), new PointF(pts[0].X, r.Bottom));
                    path.CloseFigure();
                    g.FillPath(b, path);
                }
            using (var pen = new Pen(c.Color, c.Line.Width))
            {
                if (smooth) g.DrawCurve(pen, pts, c.Line.SmoothTension);
                else if (pts.Length > 1) g.DrawLines(pen, pts);
                foreach (PointF p in pts) DrawSymbol(g, c, pen.Color, p.X, p.Y);
            }
        }

        private static void DrawSymbol(Graphics g, LineItem c, Color color, float x, float y)
        {
            float s = Math.Max(1F, c.Symbol.Size);
            var box = new RectangleF(x - s / 2, y - s / 2, s, s);
            if (c.Symbol.Fill != null) using (Brush b = c.Symbol.Fill.MakeBrush(box)) g.FillRectangle(b, box);
            using (var p = new Pen(color)) g.DrawRectangle(p, box.X, box.Y, box.Width, box.Height);
        }

        private void DrawBars(Graphics g, RectangleF r)
        {
            var bars = CurveList.FindAll(c => c is BarItem);
            if (bars.Count == 0 || XAxis.Scale.Max <= XAxis.Scale.Min) return;
            const double barGap = 0.2, clusterGap = 1.0;
            int n = bars.Count;
            double cluster = BarSettings.ClusterScaleWidth * r.Width / (XAxis.Scale.Max - XAxis.Scale.Min);
            float w = (float)(cluster / (n + (n - 1) * barGap + clusterGap));
            float used = (float)(w * (n + (n - 1) * barGap));
            for (int k = 0; k < n; k++)
            {
                var bar = (BarItem)bars[k];
                Scale ys = (bar.IsY2Axis ? Y2Axis : YAxis).Scale;
                float baseY = PY(r, bar, Math.Max(ys.Min, Math.Min(0, ys.Max)));
                int count = Math.Min(bar.X.Length, bar.Y.Length);
                for (int i = 0; i < count; i++)
                {
                    float x = PX(r, bar.X[i]) - used / 2 + k * w * (float)(1 + barGap), y = PY(r, bar, bar.Y[i]);
                    var box = new RectangleF(x, Math.Min(y, baseY), w, Math.Abs(baseY - y));
                    if (box.Height <= 0) continue;
                    using (Brush b = bar.Bar.Fill.MakeBrush(box)) g.FillRectangle(b, box);
                    using (var p = new Pen(bar.Bar.Border.Color)) g.DrawRectangle(p, box.X, box.Y, box.Width, box.Height);
                }
            }
        }

        // Lays out (and, when paint is true, draws) the legend above the chart; returns its height.
        private float DrawLegend(Graphics g, Font font, float left, float top, float width, bool paint)
        {
            if (CurveList.Count == 0) return 0;
            const float pad = 4, swatch = 22;
            float rowH = font.GetHeight(g) + 2, x = pad, y = pad, maxX = 0;
            var places = new List<PointF>();
            foreach (CurveItem c in CurveList)
            {
                float w = swatch + 4 + g.MeasureString(c.Text ?? "", font).Width;
                if (x > pad && x + w + pad > width) { x = pad; y += rowH; }
                places.Add(new PointF(x, y));
                x += w + 8;
                maxX = Math.Max(maxX, x - 8);
            }
            var box = new RectangleF(left, top, Math.Min(width, maxX + pad), y + rowH + pad);
            if (!paint) return box.Height;
            using (Brush b = Legend.Fill.MakeBrush(box)) g.FillRectangle(b, box);
            using (var p = new Pen(Legend.Border.Color)) g.DrawRectangle(p, box.X, box.Y, box.Width, box.Height);
            using (var textBrush = new SolidBrush(Color.Black))
                for (int i = 0; i < CurveList.Count; i++)
                {
                    CurveItem c = CurveList[i];
                    float sx = left + places[i].X, cy = top + places[i].Y + rowH / 2;
                    var line = c as LineItem;
                    if (line != null)
                    {
                        using (var pen = new Pen(c.Color, line.Line.Width)) g.DrawLine(pen, sx, cy, sx + swatch, cy);
                        DrawSymbol(g, line, c.Color, sx + swatch / 2, cy);
                    }
                    else
                    {
                        var r = new RectangleF(sx, cy - rowH / 3, swatch, rowH * 2 / 3);
                        var bar = (BarItem)c;
                        using (Brush b = bar.Bar.Fill.MakeBrush(r)) g.FillRectangle(b, r);
                        using (var p = new Pen(bar.Bar.Border.Color)) g.DrawRectangle(p, r.X, r.Y, r.Width, r.Height);
                    }
                    g.DrawString(c.Text ?? "", font, textBrush, sx + swatch + 4, top + places[i].Y + 1);
                }
            return box.Height;
        }
    }

    public class ZedGraphControl : UserControl
    {
        private readonly GraphPane pane = new GraphPane();

        public ZedGraphControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public GraphPane GraphPane { get { return pane; } }
        /// <summary>
        /// These five flags and PointValueFormat are stored but never read, so this control offers
        /// no zooming, context menu or point-value tooltips; ZedGraphControl provides all of these.
        /// </summary>
        public bool IsEnableHZoom { get; set; }
        public bool IsEnableVZoom { get; set; }
        public bool IsEnableWheelZoom { get; set; }
        public bool IsShowContextMenu { get; set; }
        public bool IsShowPointValues { get; set; }
        public string PointValueFormat { get; set; }

        public void AxisChange() { pane.AxisChange(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            pane.Draw(e.Graphics, ClientRectangle);
        }
    }
}
