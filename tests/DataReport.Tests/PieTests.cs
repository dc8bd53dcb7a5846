/*
 * Tests the pie chart: slice values against the grid's percentage column, the legend panel
 * colours, slice labels for item and subsystem requests, and the separate pie window opened from
 * label1. That window's pie keeps turning while the mouse button is held down.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IXRITOR.TELRABEX.Client.DataReport;
using Xunit;

namespace DataReport.Tests
{
    public class PieTests
    {
        [Fact]
        public void PieSlicesMatchTheGridAndTheLegendColours()
        {
            using (Run run = new Run(StartTests.Pie))
            {
                MyPicCharts pie = run.Find<MyPicCharts>();
                decimal total = pie.Values.Sum();
                // The grid's third column holds percentage strings, and the trailing % is removed
                // before parsing.
                double[] grid = run.Find<DataGridView>("dgv_Chart").Rows.Cast<DataGridViewRow>()
                    .Select(r => double.Parse(((string)r.Cells[2].Value).TrimEnd('%'))).ToArray();
                // With the default PicCount of 5, the first four slices match their own rows and
                // the fifth slice sums the remaining rows. The last slice is labelled "其它" at
                // 10.0%.
                Assert.Equal(new[] { grid[0], grid[1], grid[2], grid[3], grid.Skip(4).Sum() },
                    pie.Values.Select(v => Math.Round((double)(v / total * 100), 1)));
                Assert.Equal("其它 (10.0%)", pie.Texts[4]);
                frmPicChart fpc = run.Find<frmPicChart>();
                // The legend panels pc1 to pc5 carry the slice colours in slice order.
                Assert.Equal(pie.Colors, Enumerable.Range(1, 5).Select(i => Run.Find<Panel>(fpc, "pc" + i).BackColor));
            }
        }

        [Theory]
        [InlineData(@"4\1号楼分用途_2024年3月1日_测试公司_分属性用量排名\101\1\2024-03-01\2024-03-01\1\2", "属性名称", "照明 (75.0%)", "空调 (25.0%)")]
        [InlineData(@"5\各子系统_2024年3月1日_测试公司_子系统用量排名\1\1_2\1\2024-03-01\2024-03-01", "子系统", "电力子系统 (60.0%)", "水务子系统 (40.0%)")]
        public void ItemAndSubsystemPiesNameTheirSlices(string request, string header, string first, string second)
        {
            using (Run run = new Run(request))
            {
                // Each slice label is the name followed by its percentage to one decimal.
                Assert.Equal(new[] { first, second }, run.Find<MyPicCharts>().Texts);
                Assert.Equal(header, run.Find<DataGridView>("dgv_Chart").Columns[0].HeaderText);
            }
        }

        [Fact]
        public void Label1OpensThePieInItsOwnWindowWhichTurnsWhileTheMouseIsHeld()
        {
            using (Run run = new Run(StartTests.Pie))
            {
                // label1 in panelDTC opens a ReportBaseForm whose pie copies the values and texts
                // of the embedded pie.
                Run.Click(run.Find<Panel>("panelDTC").Controls["label1"]);
                Form window = Assert.Single(Application.OpenForms.Cast<Form>().OfType<ReportBaseForm>());
                MyPicCharts pie = Run.Find<MyPicCharts>(window);
                Assert.Equal(run.Find<MyPicCharts>().Values, pie.Values);
                Assert.Equal(run.Find<MyPicCharts>().Texts, pie.Texts);
                float angle = pie.InitialAngle;
                // While the button is held, InitialAngle grows over 500 ms. After release it stays
                // the same over 300 ms.
                Mouse(pie, "OnMouseDown");
                Run.Wait(500);
                Assert.True(pie.InitialAngle > angle);
                Mouse(pie, "OnMouseUp");
                angle = pie.InitialAngle;
                Run.Wait(300);
                Assert.Equal(angle, pie.InitialAngle);
            }
        }

        /// <summary>
        /// Calls the protected OnMouseDown or OnMouseUp through reflection with a left click at
        /// (10, 10), so the pie's handlers run without real input.
        /// </summary>
        static void Mouse(Control c, string what)
        {
            typeof(Control).GetMethod(what, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) });
        }
    }
}
