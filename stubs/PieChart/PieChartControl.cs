// Stand-in for the System.Drawing.PieChart control, written for this project.
// It offers only the members the project calls (MyPicCharts.cs, MyPicChart.cs),
// because the package registries available here don't serve that control.
// It paints a flat, tilted pie with a rim, one slice per value, using GDI+.
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace System.Drawing.PieChart
{
    /// <summary>
    /// Each property setter stores its array or number and calls Invalidate, and OnPaint redraws
    /// from those fields alone. OnPaint sizes the pie to leave room for the widest label, the
    /// largest displacement and the rim depth. It draws nothing when no value is positive or when
    /// the pie would be under 4 pixels wide. Only positive values share the 360 degrees, starting
    /// at InitialAngle. Slices are painted in order of the sine of their middle angle, so nearer
    /// slices cover farther ones. ScreenAngle maps circle angles onto the ellipse, and DrawRim
    /// fills only the front half of each wall.
    /// </summary>
    public enum EdgeColorType { EnhancedContrast, DarkerThanSurface }

    public class PieChartControl : Control
    {
        private const float Tilt = 0.5F; // pie height / pie width
        private decimal[] values;
        private string[] texts;
        private Color[] colors;
        private float[] displacements;
        private float sliceRelativeHeight;
        private EdgeColorType edgeColorType;
        private float initialAngle;

        public PieChartControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public decimal[] Values { get { return values; } set { values = value; Invalidate(); } }
        public string[] Texts { get { return texts; } set { texts = value; Invalidate(); } }
        public Color[] Colors { get { return colors; } set { colors = value; Invalidate(); } }
        public float[] SliceRelativeDisplacements { get { return displacements; } set { displacements = value; Invalidate(); } }
        public float SliceRelativeHeight { get { return sliceRelativeHeight; } set { sliceRelativeHeight = value; Invalidate(); } }
        public EdgeColorType EdgeColorType { get { return edgeColorType; } set { edgeColorType = value; Invalidate(); } }
        public float InitialAngle { get { return initialAngle; } set { initialAngle = value; Invalidate(); } }

        private static Color Scale(Color c, float f, int alpha)
        {
            return Color.FromArgb(alpha, (int)Math.Min(255, c.R * f), (int)Math.Min(255, c.G * f), (int)Math.Min(255, c.B * f));
        }

        private Color EdgeColor(Color c)
        {
            if (edgeColorType == EdgeColorType.DarkerThanSurface) return Scale(c, 0.6F, 255);
            // EnhancedContrast: strongly darker for light surfaces, strongly lighter for dark ones.
            if (c.GetBrightness() > 0.4F) return Scale(c, 0.35F, 255);
            return Color.FromArgb(255, 255 - (255 - c.R) / 3, 255 - (255 - c.G) / 3, 255 - (255 - c.B) / 3);
        }

        // Angle (degrees) on the untilted circle -> angle GDI+ uses on the tilted ellipse.
        private static float ScreenAngle(double deg, float w, float h)
        {
            double a = deg * Math.PI / 180;
            double s = Math.Atan2(h * Math.Sin(a), w * Math.Cos(a)) * 180 / Math.PI;
            return (float)(s + 360 * Math.Floor((deg - s + 180) / 360)); // keep it next to deg
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (values == null || values.Length == 0) return;
            decimal total = 0;
            foreach (decimal v in values) if (v > 0) total += v;
            if (total <= 0) return;

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float maxDisp = 0, textW = 0, textH = Font.GetHeight(g);
            for (int i = 0; i < values.Length; i++)
            {
                if (displacements != null && i < displacements.Length) maxDisp = Math.Max(maxDisp, displacements[i]);
                if (texts != null && i < texts.Length && texts[i] != null) textW = Math.Max(textW, g.MeasureString(texts[i], Font).Width);
            }
            float rel = Math.Max(0, sliceRelativeHeight);
            float availW = ClientSize.Width - 2 * (textW + 8), availH = ClientSize.Height - 2 * (textH + 6);
            float w = Math.Min(availW / (1 + 2 * maxDisp), availH / (Tilt * (1 + 2 * maxDisp + rel)));
            if (w < 4) return;
            float h = w * Tilt, depth = h * rel;
            float cx = ClientSize.Width / 2F, cy = (ClientSize.Height - depth) / 2F;

            // Slices (circle angles, clockwise from 3 o'clock as GDI+), drawn from back to front.
            int n = values.Length;
            var start = new double[n]; var sweep = new double[n]; var order = new int[n];
            double angle = initialAngle;
            for (int i = 0; i < n; i++)
            {
                start[i] = angle;
                sweep[i] = values[i] > 0 ? (double)(values[i] / total) * 360.0 : 0;
                angle += sweep[i];
                order[i] = i;
            }
            var keys = new double[n];
            for (int i = 0; i < n; i++) keys[i] = Math.Sin((start[i] + sweep[i] / 2) * Math.PI / 180);
            Array.Sort(keys, order);

            using (var textBrush = new SolidBrush(ForeColor))
                foreach (int i in order)
                {
                    if (sweep[i] <= 0) continue;
                    Color c = colors != null && colors.Length > 0 ? colors[i % colors.Length] : Color.SteelBlue;
                    double mid = (start[i] + sweep[i] / 2) * Math.PI / 180;
                    float d = displacements != null && i < displacements.Length ? displacements[i] : 0;
                    float ox = cx + (float)Math.Cos(mid) * d * w / 2, oy = cy + (float)Math.Sin(mid) * d * h / 2;
                    var top = new RectangleF(ox - w / 2, oy - h / 2, w, h);
                    float a1 = ScreenAngle(start[i], w, h), a2 = ScreenAngle(start[i] + sweep[i], w, h);
                    float sw = sweep[i] >= 360 ? 360 : a2 - a1;
                    using (var edge = new Pen(EdgeColor(c)))
                    {
                        DrawRim(g, top, depth, sw >= 360 ? 0 : a1, sw >= 360 ? 180 : sw, c, edge);
                        using (var b = new SolidBrush(c)) g.FillPie(b, top.X, top.Y, top.Width, top.Height, a1, sw);
                        if (sw >= 360) g.DrawEllipse(edge, top);
                        else g.DrawPie(edge, top.X, top.Y, top.Width, top.Height, a1, sw);
                    }
                    string text = texts != null && i < texts.Length ? texts[i] : null;
                    if (string.IsNullOrEmpty(text)) continue;
                    float tx = ox + (float)Math.Cos(mid) * (w / 2 + 4), ty = oy + (float)Math.Sin(mid) * (h / 2 + 4);
                    if (Math.Sin(mid) > 0) ty += depth;
                    using (var sf = new StringFormat())
                    {
                        sf.Alignment = Math.Cos(mid) >= 0 ? StringAlignment.Near : StringAlignment.Far;
                        sf.LineAlignment = Math.Sin(mid) >= 0 ? StringAlignment.Near : StringAlignment.Far;
                        g.DrawString(text, Font, textBrush, tx, ty, sf);
                    }
                }
        }

        // The visible (front, 0..180 screen degrees) part of a slice's outer wall.
        private static void DrawRim(Graphics g, RectangleF top, float depth, float a1, float sw, Color c, Pen edge)
        {
            if (depth < 1) return;
            for (int turn = -1; turn <= 1; turn++)
            {
                float lo = Math.Max(a1, turn * 360F), hi = Math.Min(a1 + sw, turn * 360F + 180F);
                if (hi - lo < 0.01F) continue;
                var bottom = new RectangleF(top.X, top.Y + depth, top.Width, top.Height);
                using (var path = new GraphicsPath())
                using (var b = new SolidBrush(Scale(c, 0.75F, c.A)))
                {
                    path.AddArc(top, lo, hi - lo);
                    path.AddArc(bottom, hi, lo - hi);
                    path.CloseFigure();
                    g.FillPath(b, path);
                    g.DrawPath(edge, path);
                }
            }
        }
    }
}
