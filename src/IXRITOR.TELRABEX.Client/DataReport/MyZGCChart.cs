/*
 * Draws one or more HDUSED-over-time series from DataTables on a ZedGraph control, as smoothed
 * lines or as bars, with the X axis bound to hours, days or months by the constructor's curve
 * type. CreateChart_Curve is the one drawing path. It stores the table list and rebuilds every
 * curve, and ChangeShowType, IsShowArea and each check toggle in the custom right-click menu call
 * it again. That menu holds one checkable item per series. Its Tag "N" makes the next draw build
 * the items, and "Y", set after each draw, makes later draws read the items' checked states and
 * colors instead.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


using ZedGraph;

namespace IXRITOR.TELRABEX.Client.DataReport
{
    /// <summary>
    /// 曲线报表专用 2014年4月24日 09:54:29
    /// </summary>
    public class MyZGCChart : ZedGraphControl
    {
        /// <summary>
        /// Right-click menu listing the series; its Tag is "N" until a draw fills it after
        /// construction or ChartClear, then "Y".
        /// </summary>
        public ContextMenuStrip cms = new ContextMenuStrip();

        /// <summary>
        /// True while the pointer is over the menu; cms_Closing refuses to close while it holds.
        /// </summary>
        private bool isClose = false;

        /// <summary>
        /// 1 plots a day by hour, 2 a month by day, 3 a year by month. It picks both the X range
        /// and how each row's time becomes an X value.
        /// </summary>
        private int _curve_type;

        /// <summary>
        /// Draw mode: "C" gives lines; any other value, including the initial null, gives bars.
        /// </summary>
        public string _CType;

        //存储上面方法里的Datatable

        private ArrayList _arr_dt = new ArrayList();
        //是否显示区域
        private bool _isShowArea = false;
        /// <summary>
        /// Fixed Y maximum applied after every CreateChart_Curve; 0 leaves the maximum automatic.
        /// </summary>
        public double _YAxisMax = 0;

        //曲线颜色
        private Color[] color = new Color[12];

        public MyZGCChart(int curve_type)
        {

            _curve_type = curve_type;

            //禁掉ZGC自带的右键菜单
            this.IsEnableHZoom = false;
            this.IsEnableVZoom = false;
            this.IsEnableWheelZoom = false;
            // With ZedGraph's own menu off, right-clicks are left to zgc_Click, which opens cms.
            this.IsShowContextMenu = false;

            //添加ZGC右键事件
            this.MouseClick += new MouseEventHandler(zgc_Click);

            //自定义右键菜单
            cms.ShowCheckMargin = true;
            // Together these three handlers keep the menu open while the pointer is inside it.
            cms.Closing += new ToolStripDropDownClosingEventHandler(cms_Closing);
            cms.MouseEnter += new EventHandler(cms_MouseEnters);
            cms.MouseLeave += new EventHandler(cms_MouseLeaves);

            //清除曲线
            this.GraphPane.GraphObjList.Clear();
            this.GraphPane.CurveList.Clear();

            //初始化表格
            GraphPane pane = this.GraphPane;
            this.BorderStyle = BorderStyle.None;

            // Hides the labels at the padded range ends; for type 1 the range is 0 to 25, so 0 and
            // 25 get no label.
            pane.XAxis.Scale.IsSkipFirstLabel = true;
            pane.XAxis.Scale.IsSkipLastLabel = true;

            this.IsShowPointValues = true;
            // Hover tooltips show values with two decimals, e.g. 3.14159 shows as 3.14.
            this.PointValueFormat = "0.00";

            #region 颜色
            this.GraphPane.Legend.Fill = new Fill(Color.GhostWhite, Color.GhostWhite, 45F);//图例背景色
            pane.Chart.Fill = new Fill(Color.White, Color.White, 45F);//图表区域背景色
            this.GraphPane.Fill = new Fill(Color.White, Color.White, 45F);//背景色
            pane.XAxis.Color = Color.FromArgb(183, 183, 183); //X1轴颜色
            pane.YAxis.Color = Color.FromArgb(183, 183, 183);//Y1轴颜色
            pane.X2Axis.Color = Color.FromArgb(183, 183, 183); //X2轴颜色
            pane.Y2Axis.Color = Color.FromArgb(183, 183, 183);//Y2轴颜色
            pane.Chart.Border.Color = Color.FromArgb(183, 183, 183);//默认为黑色
            pane.XAxis.MajorGrid.Color = Color.FromArgb(183, 183, 183);//X1主坐标颜色
            pane.YAxis.MajorGrid.Color = Color.FromArgb(183, 183, 183);//Y1主坐标颜色               
            pane.YAxis.MinorGrid.Color = Color.FromArgb(183, 183, 183);// Y1次坐标颜色
            pane.XAxis.MinorGrid.Color = Color.FromArgb(183, 183, 183);//X1次坐标颜色
            pane.X2Axis.MajorGrid.Color = Color.FromArgb(183, 183, 183);//X2主坐标颜色
            pane.Y2Axis.MajorGrid.Color = Color.FromArgb(183, 183, 183);//Y2主坐标颜色             
            pane.Y2Axis.MinorGrid.Color = Color.FromArgb(183, 183, 183);// Y2次坐标颜色
            pane.X2Axis.MinorGrid.Color = Color.FromArgb(183, 183, 183);// X2次坐标颜色
            pane.Y2Axis.IsVisible = false;//设为不可见
            pane.X2Axis.IsVisible = false;
            pane.XAxis.MinorTic.Color = Color.FromArgb(183, 183, 183);//X1轴次坐标颜色
            pane.YAxis.MinorTic.Color = Color.FromArgb(183, 183, 183);//Y1轴次坐标颜色
            pane.XAxis.MajorTic.Color = Color.FromArgb(183, 183, 183);//X1轴主坐标颜色
            pane.Legend.Border.Color = Color.FromArgb(183, 183, 183);//图例边框色
            pane.YAxis.MajorTic.Color = Color.FromArgb(1, 136, 222);//Y1轴主坐标颜色
            pane.X2Axis.MinorTic.Color = Color.FromArgb(183, 183, 183);//X2轴次坐标颜色
            pane.Y2Axis.MinorTic.Color = Color.FromArgb(183, 183, 183);//Y2轴次坐标颜色
            pane.X2Axis.MajorTic.Color = Color.FromArgb(183, 183, 183);//X2轴主坐标颜色
            pane.Y2Axis.MajorTic.Color = Color.Red;//Y2轴主坐标颜色
            pane.XAxis.Scale.FontSpec.FontColor = Color.FromArgb(1, 136, 222);//X1字符颜色
            pane.YAxis.Scale.FontSpec.FontColor = Color.FromArgb(1, 136, 222);//Y1字符颜色      
            pane.XAxis.Scale.FontSpec.Size = 10f;
            pane.YAxis.Scale.FontSpec.Size = 10f;
            pane.X2Axis.Scale.FontSpec.Size = 10f;
            pane.Y2Axis.Scale.FontSpec.Size = 10f;//坐标字体大小           
            #endregion

            //X轴的次级网格不可见
            pane.XAxis.MinorGrid.IsVisible = false;
            //隐藏XY轴title
            pane.XAxis.Title.IsVisible = false;
            pane.YAxis.Title.IsVisible = false;
            //隐藏表格title
            pane.Title.IsVisible = false;
            //隐藏图表背景边线
            pane.Border.IsVisible = false;
            //隐藏表格边线
            pane.Chart.Border.IsVisible = false;

            //坐标轴在表格内显示
            pane.XAxis.MajorTic.IsOpposite = false;
            pane.XAxis.MinorTic.IsOpposite = false;
            pane.YAxis.MajorTic.IsOpposite = false;
            pane.YAxis.MinorTic.IsOpposite = false;
            //横向网格可见
            pane.XAxis.MajorGrid.IsVisible = true;
            //纵向网格可见
            pane.YAxis.MajorGrid.IsVisible = true;
            //Y轴不使用数量级缩放
            pane.YAxis.Scale.MagAuto = false;

            pane.IsAlignGrids = true;

            this.AxisChange();
            this.Refresh();



            // Series palette indexed by the count of drawn series modulo 12, so a 13th series
            // built into a fresh menu reuses DodgerBlue.
            color[0] = Color.DodgerBlue;
            color[1] = Color.Black;
            color[2] = Color.Brown;
            color[3] = Color.DarkBlue;
            color[4] = Color.DarkOrange;
            color[5] = Color.DeepPink;
            color[6] = Color.Red;
            color[7] = Color.Gold;
            color[8] = Color.Tomato;
            color[9] = Color.Green;
            color[10] = Color.HotPink;
            color[11] = Color.MediumAquamarine;

            //清除右键菜单
            cms.Items.Clear();
            // Marks the menu as empty so that the first CreateChart_Curve builds its items.
            cms.Tag = "N";
            //设置X周显示方式
            switch (_curve_type)
            {
                // Hour values 0 to 23 fall inside a fixed range of 0 to 25.
                case 1:
                    pane.XAxis.Scale.Max = 24;
                    pane.XAxis.Scale.Min = 0;
                    pane.XAxis.Scale.Min = pane.XAxis.Scale.Min - 0;
                    pane.XAxis.Scale.Max = pane.XAxis.Scale.Max + 1;
                    break;
                // Day values 1 to 31 get one unit of margin on each side, giving a range of 0 to
                // 32.
                case 2:
                    pane.XAxis.Scale.Max = 31;
                    pane.XAxis.Scale.Min = 1;
                    pane.XAxis.Scale.Min = pane.XAxis.Scale.Min - 1;
                    pane.XAxis.Scale.Max = pane.XAxis.Scale.Max + 1;
                    break;
                // Month values 1 to 12 fall inside a range of 0 to 13.
                case 3:
                    pane.XAxis.Scale.Max = 12;
                    pane.XAxis.Scale.Min = 0;
                    pane.XAxis.Scale.Min = pane.XAxis.Scale.Min - 0;
                    pane.XAxis.Scale.Max = pane.XAxis.Scale.Max + 1;
                    break;
            }
            // Puts a major tick and label at every integer X value.
            pane.XAxis.Scale.MajorStep = 1;
            pane.XAxis.Scale.MinorStep = 2;
        }

        /// <summary>
        /// 画曲线图
        /// </summary>
        /// <param name="labelName">lablename</param>
        /// <param name="color">颜色</param>
        /// <param name="x">x坐标</param>
        /// <param name="y">y坐标</param>
        /// <param name="dType">线条类型：C曲线  其他为柱状</param>
        /// <param name="isX2">是否使用第二Y轴</param>
        private void DrawLine(string labelName, Color color, double[] x, double[] y, string dType, bool isX2)
        {
            // Line branch: 1.5 px smoothed line with small filled markers in the series color.
            if (dType == "C")
            {
                //创建折线曲线
                LineItem myCurve = GraphPane.AddCurve(labelName, x, y, color, SymbolType.Default);

                //曲线设置
                //曲线是否为用在第二坐标y轴上
                if (isX2)
                {
                    myCurve.IsY2Axis = true;
                }


                //画线变细
                myCurve.Line.Width = 1.5F;

                myCurve.Symbol.Fill = new Fill(color);
                myCurve.Symbol.Size = 3;
                //是否光滑显示，将线条的方向从直线变成曲线
                myCurve.Line.IsSmooth = true;
                myCurve.Line.SmoothTension = 0.5F;


                //区域
                if (_isShowArea)
                {
                    // Vertical gradient from white to the series color at alpha 160, shading the
                    // area under the curve while _isShowArea is true.
                    myCurve.Line.Fill = new Fill(Color.White, Color.FromArgb(160, color), 90F);
                }


            }
            else
            {

                ////Cluster 类型的柱状图（分支柱状图），经过这样设置之后，在同一个横坐标位置，将会已串联的方式显示对比两个数据，也可以对比多个数据
                GraphPane.BarSettings.ClusterScaleWidth = 1.5;//设置柱的宽度
                // ClusterScaleWidth above applies to the whole pane. The fill and border set next
                // replace the passed color with fixed blues, so each bar series gets the same
                // gradient.
                BarItem Mybar = GraphPane.AddBar(labelName, x, y, color);
                Color c1 = Color.FromArgb(46, 160, 208);
                Color c2 = Color.FromArgb(48, 114, 142);
                Mybar.Bar.Fill = new Fill(c1, c2);
                Mybar.Bar.Border.Color = c1;
            }
        }


        /// <summary>
        /// 清除图表
        /// </summary>
        public void ChartClear()
        {
            //清除曲线
            this.GraphPane.GraphObjList.Clear();
            // Emptying the items and resetting Tag to "N" makes the next draw rebuild the menu
            // with every series checked; the stored table list is kept.
            this.GraphPane.CurveList.Clear();
            this.AxisChange();
            cms.Items.Clear();
            cms.Tag = "N";
            this.Refresh();
        }

        /// <summary>
        /// 画好几条曲线
        /// </summary>
        /// <param name="_arr">入参多个table，每个table代表一条曲线</param>
        public void CreateChart_Curve(ArrayList _arr)
        {

            // Stored so that menu toggles, ChangeShowType and IsShowArea can redraw from the same
            // tables. Each table needs HDSAVETIME and HDUSED columns whose text parses as a date
            // and a number.
            this._arr_dt = _arr;

            //清除曲线
            this.GraphPane.GraphObjList.Clear();
            this.GraphPane.CurveList.Clear();

            GraphPane pane = this.GraphPane;

            string timeName = "HDSAVETIME";
            string yName = "HDUSED";
            string legendName = "";

            double[] xd = new double[0];
            double[] yd = new double[0];
            double[] xd_temp = new double[0];
            double[] yd_temp = new double[0];

            double[] xd1 = new double[0];
            double[] yd1 = new double[0];
            double[] yd3 = new double[0];

            // Counts drawn series to pick palette colors, so empty tables use no color.
            int i = 0;

            //用foreach循环arraylit里面的table 每个table代表一条曲线
            foreach (DataTable dt in _arr)
            {
                int length_temp = 0;

                //用个变量 标记是否画该条曲线
                bool isDrawCurve = true;

                //如果DataTable有数据
                if (dt.Rows.Count != 0)
                {
                    //1 读取DATATABLE数据
                    xd = new double[dt.Rows.Count];
                    // Bucket arrays are sized for the case of no repeated X values; only the first
                    // length_temp + 1 entries get filled.
                    xd_temp = new double[dt.Rows.Count];
                    yd = new double[dt.Rows.Count];
                    yd_temp = new double[dt.Rows.Count];
                    yd3 = new double[dt.Rows.Count];

                    double x_temp = 0;
                    DateTime dt_time = new DateTime();

                    //0 画该条曲线的颜色
                    Color legend_color = new Color();

                    //曲线的名字，取第1个条记录中的存储时间（如最早02-13最晚02-15）这个和x轴的数据无关，是整条曲线的名字
                    if (cms.Tag.ToString() == "N")
                    {
                        // First draw after a reset adds one checked item per non-empty table. It
                        // is labeled with the first row's date in month-day, year-month or year
                        // form, according to the curve type.
                        ToolStripMenuItem cmsItem = new ToolStripMenuItem();
                        cmsItem.Checked = true;

                        //设置X周显示方式
                        switch (_curve_type)
                        {
                            case 1:
                                cmsItem.Text = DateTime.Parse(dt.Rows[0][timeName].ToString()).ToString("MM-dd") + "日";
                                break;
                            case 2:
                                cmsItem.Text = DateTime.Parse(dt.Rows[0][timeName].ToString()).ToString("yyyy-MM") + "月";
                                break;
                            case 3:
                                cmsItem.Text = DateTime.Parse(dt.Rows[0][timeName].ToString()).ToString("yyyy") + "年";
                                break;
                        }

                        // The first row's raw time text is the key later draws match on, so two
                        // tables whose first rows share it map to the same item.
                        cmsItem.Tag = dt.Rows[0]["HDSAVETIME"].ToString();
                        cmsItem.CheckStateChanged += new EventHandler(tsmi_CheckStateChange);
                        cmsItem.Click += new EventHandler(tsmi_Click);

                        // Item text and its series share one palette color.
                        cmsItem.ForeColor = color[i % color.Length];
                        legend_color = color[i % color.Length];

                        cms.Items.Add(cmsItem);
                    }
                    else
                    {
                        // Later draws find the item by first-row time: an unchecked match hides
                        // the series, and a checked one supplies its color.
                        isDrawCurve = true;
                        foreach (ToolStripMenuItem item in cms.Items)
                        {
                            if (dt.Rows[0]["HDSAVETIME"].ToString() == item.Tag.ToString())
                            {
                                if (item.CheckState == CheckState.Unchecked)
                                {
                                    isDrawCurve = false;
                                    break;
                                }
                                else
                                {
                                    legend_color = item.ForeColor;
                                }
                            }
                        }
                    }

                    //2 画曲线
                    if (isDrawCurve)
                    {
                        //合柱
                        double yTemp = 0;
                        for (int j = 0; j < dt.Rows.Count; j++)
                        {

                            //设置X周显示方式
                            switch (_curve_type)
                            {
                                case 1:
                                    legendName = DateTime.Parse(dt.Rows[0][timeName].ToString()).ToString("MM-dd") + "日";
                                    dt_time = DateTime.Parse(dt.Rows[j][timeName].ToString());
                                    x_temp = dt_time.Hour;
                                    break;
                                case 2:
                                    legendName = DateTime.Parse(dt.Rows[0][timeName].ToString()).ToString("yyyy-MM") + "月";
                                    x_temp = DateTime.Parse(dt.Rows[j][timeName].ToString()).Day;
                                    break;
                                case 3:
                                    legendName = DateTime.Parse(dt.Rows[0][timeName].ToString()).ToString("yyyy") + "年";
                                    x_temp = DateTime.Parse(dt.Rows[j][timeName].ToString()).Month;
                                    break;
                            }

                            xd[j] = x_temp;
                            // Round-trips through a "0.000" string to round to three decimals,
                            // e.g. 12.34567 becomes 12.346.
                            yd[j] = double.Parse(double.Parse(dt.Rows[j][yName].ToString()).ToString("0.000"));


                            //合柱处理
                            if (j > 0)
                            {
                                // Adjacent rows with equal X are summed into one bucket. For
                                // example, X [1,1,2] with Y [5,3,4] gives bucket X [1,2], Y [8,4]
                                // and length_temp 1. Only adjacent equal values merge, so rows
                                // need to arrive in time order.
                                if (xd[j] == xd[j - 1])
                                {
                                    yd_temp[length_temp] += yd[j];
                                    yTemp += yd[j];
                                    // yd3 holds the running total over all rows up to each bucket,
                                    // 8 then 12 in that example.
                                    yd3[length_temp] = yTemp;
                                }
                                else
                                {
                                    length_temp++;

                                    //累加
                                    yTemp += yd[j];
                                    yd3[length_temp] = yTemp;

                                    xd_temp[length_temp] = xd[j];
                                    yd_temp[length_temp] = yd[j];

                                }
                            }
                            else
                            {
                                //累加
                                yTemp += yd[j];
                                yd3[length_temp] = yTemp;


                                xd_temp[length_temp] = xd[j];
                                yd_temp[length_temp] = yd[j];
                            }
                        }

                        // Copies the filled buckets into arrays of exact length length_temp + 1.
                        xd1 = new double[length_temp + 1];
                        yd1 = new double[length_temp + 1];

                        for (int j = 0; j <= length_temp; j++)
                        {
                            xd1[j] = xd_temp[j];
                            yd1[j] = yd_temp[j];
                        }


                        // With a single table in bar mode, the merged bucket sums are drawn as
                        // bars. Otherwise the raw, unmerged points are drawn in the current mode.
                        // The count includes empty tables.
                        if (_CType != "C" && _arr.Count == 1)
                        {
                            //设置Y2隐藏
                            pane.Y2Axis.IsVisible = false;
                            pane.Y2Axis.MinorTic.IsOpposite = false;
                            pane.Y2Axis.MajorTic.IsOpposite = false;
                            pane.Y2Axis.Scale.FontSpec.FontColor = Color.Red;
                            DrawLine(legendName, legend_color, xd1, yd1, "H", false);
                        }
                        else
                        {
                            DrawLine(legendName, legend_color, xd, yd, this._CType, false);
                        }

                        i++;
                    }
                }
            }

            //处理Y轴最大值
            if (_YAxisMax == 0)
            {
                // Each redraw reapplies _YAxisMax, overriding any maximum set earlier through
                // YAxisChanged.
                this.GraphPane.YAxis.Scale.MaxAuto = true;
            }
            else
            {
                this.GraphPane.YAxis.Scale.MaxAuto = false;
                this.GraphPane.YAxis.Scale.Max = _YAxisMax;
            }

            this.AxisChange();
            this.Refresh();

            // From here on, draws reuse the menu items and their checked states instead of adding
            // new ones.
            cms.Tag = "Y";

        }



        /// <summary>
        /// 改变曲线显示方式 曲线/柱状
        /// </summary>
        public void ChangeShowType(string cType)
        {
            // Redraws from the stored tables; before any CreateChart_Curve call the list is empty
            // and nothing is drawn.
            this._CType = cType;
            CreateChart_Curve(_arr_dt);
        }

        /// <summary>
        /// 是否显示区域
        /// </summary>        
        public void IsShowArea(bool isShow)
        {
            // Area fill exists only on the line branch of DrawLine, so the mode is switched to
            // lines.
            this._CType = "C";
            this._isShowArea = isShow;
            CreateChart_Curve(_arr_dt);
        }


        #region 右键事件

        private void cms_MouseEnters(Object sender, EventArgs e)
        {
            // Paired with cms_MouseLeaves to track whether the pointer is inside the menu.
            isClose = true;
        }

        private void cms_MouseLeaves(Object sender, EventArgs e)
        {
            isClose = false;
        }

        private void cms_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // Cancelling while the pointer is inside keeps the menu open after an item click; once
            // the pointer leaves, a click elsewhere closes it.
            e.Cancel = isClose;
        }

        private void zgc_Click(Object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // Control.MousePosition is in screen coordinates, which is what Show expects here.
                cms.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// 点击右键菜单影藏表格
        /// </summary>
        private void tsmi_CheckStateChange(object sender, EventArgs e)
        {
            // Every toggle triggers a full redraw, in which the unchecked series is skipped.
            CreateChart_Curve(_arr_dt);
        }

        private void tsmi_Click(object sender, EventArgs e)
        {
            // The items do not toggle themselves, so this flips CheckState, which raises
            // CheckStateChanged and redraws the chart.
            if (((ToolStripMenuItem)sender).CheckState == CheckState.Checked)
            {
                ((ToolStripMenuItem)sender).CheckState = CheckState.Unchecked;
            }
            else
            {
                ((ToolStripMenuItem)sender).CheckState = CheckState.Checked;
            }
        }
        #endregion        


        /// <summary>
        /// 改变Y轴最大值
        /// </summary>
        public void YAxisChanged(int _max)
        {
            // 0 restores the automatic maximum; any other value fixes the range to 0.._max. The
            // value is not stored in _YAxisMax, so the next CreateChart_Curve reapplies _YAxisMax.
            if (_max == 0)
            {
                this.GraphPane.YAxis.Scale.MaxAuto = true;
            }
            else
            {
                this.GraphPane.YAxis.Scale.MaxAuto = false;
                this.GraphPane.YAxis.Scale.Max = _max;
                this.GraphPane.YAxis.Scale.Min = 0;
            }
            this.AxisChange();
            this.Refresh();
        }
    }
}
