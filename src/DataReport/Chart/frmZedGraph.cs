/*
 * Hosts a MyZGCChart in panelPic and passes the toolbar above it on to that chart. The chart is
 * created only in frmZedGraph_Load, from the dType given to the constructor, so ReSearch and
 * ZGCChartClear need the form to be loaded first. The export link reads grid data from the open
 * DEL_DataChart form, not from this chart.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace IXRITOR.TELRABEX.Client.DataReport
{
    public partial class frmZedGraph : Form
    {
        public static DataGridView _dgv;//数据表格
        int _dType;//曲线类型 1:日 2:月 3:年
        MyZGCChart myZgc = null;
        public frmZedGraph(int dType)
        {
            InitializeComponent();
            this._dType = dType;
        }

        private void frmZedGraph_Load(object sender, EventArgs e)
        {
            myZgc = new MyZGCChart(_dType);
            myZgc._CType = "C";
            // The chart is sized to the panel before it is anchored, so all four anchors keep it
            // filling panelPic as the form resizes.
            myZgc.Size = this.panelPic.Size;
            this.panelPic.Controls.Add(myZgc);
            myZgc.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;   //控件锚随着窗体一起移动
        }

        /// <summary>
        /// 显示曲线，每个table一条曲线
        /// </summary>
        public void ReSearch(ArrayList arr)
        {
            myZgc.ChartClear();
            myZgc.CreateChart_Curve(arr);
        }

        /// <summary>
        /// 清除图表
        /// </summary>
        public void ZGCChartClear()
        {
            myZgc.ChartClear();
        }

        /// <summary>
        /// 多条曲线时不能合柱显示，只显示曲线
        /// </summary>
        public void NoHs()
        {
            rbBar.Visible = false;
            rbCurve.Checked = true;
        }

        /// <summary>
        /// 曲线/柱状切换
        /// </summary>
        private void rbCurve_CheckedChanged(object sender, EventArgs e)
        {
            // rbCurve and rbBar share this handler, and a switch fires it for both buttons. Acting
            // only for the newly checked one sends one ChangeShowType per switch. The null test
            // skips switches made before Load, such as by NoHs.
            if (myZgc != null && ((RadioButton)sender).Checked)
            {
                myZgc.ChangeShowType(rbCurve.Checked ? "C" : "H");
            }
        }

        /// <summary>
        /// 是否显示区域
        /// </summary>
        private void chkArea_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the curve first lets rbCurve_CheckedChanged switch a bar chart back to "C"
            // before the area setting is applied.
            rbCurve.Checked = true;
            myZgc.IsShowArea(chkArea.Checked);
        }

        /// <summary>
        /// Y轴最大值，0为自动
        /// </summary>
        private void nudYMax_ValueChanged(object sender, EventArgs e)
        {
            // The designer bounds nudYMax to 0..1000000 with no decimals, so the int cast loses
            // nothing.
            myZgc._YAxisMax = (double)nudYMax.Value;
            myZgc.YAxisChanged((int)nudYMax.Value);
        }

        /// <summary>
        /// 导出excel数据
        /// </summary>
        private void 导出数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DEL_DataChart frm = (DEL_DataChart)Application.OpenForms["DEL_DataChart"];
            frm.GetDgvData();
        }
    }
}
