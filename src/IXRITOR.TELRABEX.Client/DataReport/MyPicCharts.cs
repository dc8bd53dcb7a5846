/*
 * Wraps a pie chart control that draws slices from caller-supplied values and labels, and lets the
 * user spin the chart with the mouse. CreatePiechart loads the data, styling, per-slice colors and
 * displacements, and wires the mouse handlers. Pressing a button starts a 100 ms timer whose ticks
 * turn the start angle and repaint, and releasing the button stops it. The direction of turn is
 * held in a string field that mouse-down sets and each tick reads.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.PieChart;
using System.Windows.Forms;

namespace IXRITOR.TELRABEX.Client.DataReport
{
    /// <summary>
    /// 饼图专用  2014年4月24日 09:42:16
    /// </summary>
    public class MyPicCharts : PieChartControl
    {
        /// <summary>
        /// The caller's lists are kept, but drawing reads only the arrays copied from them in
        /// CreatePiechart.
        /// </summary>
        private ArrayList _arrValues;
        private ArrayList _arrTexts;

        /// <summary>
        /// Spin direction: "Left" while the left button is held, "Right" for any other button.
        /// </summary>
        private String LeftOrRight = "Left";
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Slice palette, reused cyclically by SetColors.
        /// </summary>
        private Color[] cs = new Color[11];
        private float offset = 0.05F;
        public MyPicCharts()
        {
            timer.Enabled = false;
            timer.Interval = 100;
            timer.Tick += new EventHandler(timer_Tick);

            cs[0] = Color.FromArgb(100, Color.Blue);
            cs[1] = Color.FromArgb(122, Color.HotPink);
            cs[2] = Color.FromArgb(122, Color.Green);
            cs[3] = Color.FromArgb(122, Color.SkyBlue);
            cs[4] = Color.FromArgb(122, Color.Brown);
            cs[5] = Color.FromArgb(122, Color.DarkOrchid);
            cs[6] = Color.FromArgb(122, Color.Gold);
            cs[7] = Color.FromArgb(100, Color.LightBlue);
            cs[8] = Color.FromArgb(122, Color.Gray);
            cs[9] = Color.FromArgb(122, Color.GreenYellow);
            cs[10] = Color.FromArgb(100, Color.IndianRed);


        }

        /// <summary>
        /// At 3 degrees per 100 ms tick, the chart turns 30 degrees a second: forward for the left
        /// button, backward otherwise.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (LeftOrRight == "Left")
            {
                this.InitialAngle += 3;
            }
            else
            {
                this.InitialAngle -= 3;
            }
            this.Invalidate();
        }



        public void CreatePiechart(ArrayList arrValues, ArrayList arrTexts)
        {
            this._arrValues = arrValues;
            this._arrTexts = arrTexts;
            // ToArray(Type) needs every element to already be a decimal, or a string for the
            // texts. Boxed ints, for example, fail the cast.
            this.Values = (decimal[])_arrValues.ToArray(typeof(decimal));
            this.Texts = (String[])_arrTexts.ToArray(typeof(String));
            this.Font = new Font("", 10F);
            // 设置文本的Font
            this.ForeColor = Color.Red;
            // 设置文本的ForeColor
            this.SliceRelativeHeight = 0.2f;
            // With 13 values, the 12th and 13th slices get cs[0] and cs[1] again.
            this.Colors = this.SetColors(_arrValues.Count);
            this.SliceRelativeDisplacements = this.SetOffset(_arrValues.Count);
            this.EdgeColorType = EdgeColorType.EnhancedContrast;
            this.InitialAngle = 120f;

            // Removing the handlers before adding them keeps repeated CreatePiechart calls from
            // stacking duplicate handlers, which would also stack rotation.
            this.MouseDown -= new MouseEventHandler(pieChart_MouseDown);
            this.MouseUp -= new MouseEventHandler(pieChart_MouseUp);
            this.MouseDown += new MouseEventHandler(pieChart_MouseDown);
            this.MouseUp += new MouseEventHandler(pieChart_MouseUp);
        }

        private void pieChart_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                LeftOrRight = "Left";
            }
            else
            {
                LeftOrRight = "Right";
            }
            timer.Enabled = true;
        }

        private void pieChart_MouseUp(object sender, MouseEventArgs e)
        {
            timer.Enabled = false;

        }



        // 为每个DataItem设置Color
        private Color[] SetColors(int itemsCount)
        {
            Color[] results = new Color[itemsCount];
            for (int i = 0; i < itemsCount; i++)
            {
                results[i] = cs[i % cs.Length];
            }
            return results;
        }

        // 为每个DataItem设置偏移量
        private float[] SetOffset(int itemsCount)
        {
            float[] results = new float[itemsCount];
            for (int i = 0; i < itemsCount; i++)
            {
                results[i] = this.offset;
            }
            return results;

        }

    }
}
