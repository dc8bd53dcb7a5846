/*
 * Tests for the chart window, each opening a request through Run and checking the ZedGraph pane,
 * the dgv_Chart grid, the chart's context menu and the exported CSV. Curve points and colours are
 * read by reflection from non-public CurveItem fields, so the tests check what was actually
 * plotted, not just what the grid shows. Several tests reuse StartTests.OneDay or SevenDays, and
 * one sends further requests to the window that is already open.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IXRITOR.TELRABEX.Client.DataReport;
using Xunit;
using ZedGraph;
using Label = System.Windows.Forms.Label;

namespace DataReport.Tests
{
    public class ChartTests
    {
        /// <summary>
        /// A request over seven days, used as is, with its dates shifted by one day, and for
        /// export.
        /// </summary>
        public const string SevenDays = @"1\1号楼1层电表_2024年3月1日至7日_测试公司_七日曲线\1\1\2024-03-01\2024-03-07\1\1";

        /// <summary>
        /// Reads the non-public instance field named by axis ("X" or "Y") declared on CurveItem and
        /// casts it to double[]. If no such field exists, GetField returns null and the call throws
        /// NullReferenceException.
        /// </summary>
        static double[] Points(CurveItem curve, string axis)
        {
            return (double[])typeof(CurveItem).GetField(axis, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(curve);
        }

        [Fact]
        public void OneDayRequestDrawsTheHourlyRowsOfItsMeter()
        {
            using (Run run = new Run(StartTests.OneDay))
            {
                CurveItem curve = Assert.Single(run.Find<MyZGCChart>().GraphPane.CurveList);
                Assert.IsType<LineItem>(curve);
                // Only four hours have data, so the curve has four points at hours 0, 6, 12 and
                // 18, not 24.
                Assert.Equal(new double[] { 0, 6, 12, 18 }, Points(curve, "X"));
                Assert.Equal(new double[] { 1.5, 2.25, 6.75, 4.5 }, Points(curve, "Y"));
                DataGridView dgv = run.Find<DataGridView>("dgv_Chart");
                // Each grid row becomes "label=value", so one assertion can check both the hour
                // label and the formatted number.
                string[] hours = dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value).ToArray();
                Assert.Equal(24, hours.Length);
                // The grid keeps all 24 hours and shows values with three decimals, so 1.5 appears
                // as "1.500". Hours without data end in "N/A" and are filtered out here.
                Assert.Equal(new[] { "0时=1.500", "6时=2.250", "12时=6.750", "18时=4.500" }, hours.Where(h => !h.EndsWith("N/A")));
                // The bar option is visible for a single-curve request. Compare the seven-day
                // test, where it is hidden.
                Assert.True(run.Find<RadioButton>("rbBar").Visible);
            }
        }

        /// <summary>
        /// The expected X values differ by request kind: days 1 and 2 for the account case, hours 8
        /// and 9 for the subsystem case.
        /// </summary>
        [Theory]
        [InlineData(@"2\1号楼_2024年3月1日至2日_测试公司_账户日用量明细\101\1\2024-03-01\2024-03-02\2", new double[] { 1, 2 }, new double[] { 10, 12 })]
        [InlineData(@"6\1号子系统_2024年3月1日_测试公司_子系统逐时用量\1\1_2\1\2024-03-01\2024-03-01\1", new double[] { 8, 9 }, new double[] { 3, 4 })]
        public void AccountAndSubsystemRequestsDrawTheirRows(string request, double[] x, double[] y)
        {
            using (Run run = new Run(request))
            {
                CurveItem curve = Assert.Single(run.Find<MyZGCChart>().GraphPane.CurveList);
                Assert.Equal(x, Points(curve, "X"));
                Assert.Equal(y, Points(curve, "Y"));
            }
        }

        [Fact]
        public void MonthRequestDrawsOnePointADayCarryingThatDaysTotal()
        {
            using (Run run = new Run(@"1\1号楼1层电表_2024年3月_测试公司_月曲线\1\1\2024-03-01\2024-03-31\1\2"))
            {
                CurveItem curve = Assert.Single(run.Find<MyZGCChart>().GraphPane.CurveList);
                // One point is drawn for each day that has data, with the day number as X. The
                // grid still lists all 31 days of March.
                Assert.Equal(new double[] { 1, 2, 3, 4, 5, 6, 7, 8 }, Points(curve, "X"));
                Assert.Equal(new double[] { 15, 6.8, 8.8, 10.8, 12.8, 14.8, 16.8, 96 }, Points(curve, "Y"));
                DataGridView dgv = run.Find<DataGridView>("dgv_Chart");
                string[] days = dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value).ToArray();
                Assert.Equal(31, days.Length);
                Assert.Equal(new[] { "1号=15.000", "2号=6.800", "3号=8.800", "4号=10.800", "5号=12.800", "6号=14.800", "7号=16.800", "8号=96.000" }, days.Where(d => !d.EndsWith("N/A")));
            }
        }

        [Fact]
        public void SevenDayRequestDrawsACurveADayThatTheMenuHidesAndShows()
        {
            using (Run run = new Run(SevenDays))
            {
                MyZGCChart zgc = run.Find<MyZGCChart>();
                // One curve is drawn for each of the seven days, and the menu has one item per
                // curve. The grid has 8 columns: one label column plus seven day columns.
                Assert.Equal(7, zgc.GraphPane.CurveList.Count);
                Assert.False(run.Find<RadioButton>("rbBar").Visible);
                Assert.Equal(7, zgc.cms.Items.Count);
                Assert.Equal(8, run.Find<DataGridView>("dgv_Chart").Columns.Count);
                // Clicking the third menu item hides that day's curve, leaving 6, and no remaining
                // curve contains 3.8. A second click on the same item brings it back.
                zgc.cms.Items[2].PerformClick();
                Assert.Equal(6, zgc.GraphPane.CurveList.Count);
                Assert.DoesNotContain(zgc.GraphPane.CurveList, c => Points(c, "Y").Contains(3.8));
                zgc.cms.Items[2].PerformClick();
                Assert.Equal(7, zgc.GraphPane.CurveList.Count);
            }
        }

        [Fact]
        public void NewRequestsToTheOpenWindowDrawEachCurveInItsMenuColour()
        {
            using (Run run = new Run(StartTests.OneDay))
            {
                MyZGCChart zgc = run.Find<MyZGCChart>();
                // Both dates are shifted so the new request differs from the SevenDays text.
                run.Send(SevenDays.Replace("2024-03-07", "2024-03-08").Replace("2024-03-01", "2024-03-02"));
                Assert.Equal(7, zgc.GraphPane.CurveList.Count);
                // The curve at each index is drawn in the ForeColor of the menu item at the same
                // index.
                Assert.Equal(zgc.cms.Items.Cast<ToolStripItem>().Select(i => i.ForeColor), zgc.GraphPane.CurveList.Select(Colour));
                // An April date has no rows in range, so only the empty-data message is recorded.
                run.Send(StartTests.OneDay.Replace("2024-03-01", "2024-04-01"));
                Assert.Equal(new[] { "查询到空数据！" }, run.Messages);
                run.Send(StartTests.OneDay);
                // Going back to a single-day request redraws one DodgerBlue curve, and the menu
                // shrinks to one item.
                Assert.Equal(Color.DodgerBlue, Colour(Assert.Single(zgc.GraphPane.CurveList)));
                Assert.Single(zgc.cms.Items);
            }
        }

        /// <summary>
        /// Reads the non-public Color field from the CurveItem base type.
        /// </summary>
        static Color Colour(CurveItem curve)
        {
            return (Color)typeof(CurveItem).GetField("Color", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(curve);
        }

        [Fact]
        public void ControlsSwitchBarAreaAndYMaximum()
        {
            using (Run run = new Run(StartTests.OneDay))
            {
                GraphPane pane = run.Find<MyZGCChart>().GraphPane;
                // Switching to bar replaces the line with a single BarItem. Checking chkArea then
                // returns the radio to rbCurve and gives the line a fill.
                run.Find<RadioButton>("rbBar").Checked = true;
                Assert.IsType<BarItem>(Assert.Single(pane.CurveList));
                run.Find<CheckBox>("chkArea").Checked = true;
                Assert.True(run.Find<RadioButton>("rbCurve").Checked);
                Assert.NotNull(((LineItem)Assert.Single(pane.CurveList)).Line.Fill);
                // A non-zero nudYMax turns off MaxAuto. The value 50 is kept when the chart type
                // changes afterwards, and setting 0 turns MaxAuto back on.
                run.Find<NumericUpDown>("nudYMax").Value = 50;
                Assert.False(pane.YAxis.Scale.MaxAuto);
                run.Find<RadioButton>("rbBar").Checked = true;
                Assert.Equal(50, pane.YAxis.Scale.Max);
                run.Find<NumericUpDown>("nudYMax").Value = 0;
                Assert.True(pane.YAxis.Scale.MaxAuto);
            }
        }

        [Fact]
        public void ExportWritesTheDataTab()
        {
            using (Run run = new Run(StartTests.OneDay))
            {
                // Clicking label1 on frmZedGraph exports the data. Run answers the save dialog
                // with SaveAs and records the success message.
                Run.Click(Run.Find<Label>(run.Find<frmZedGraph>(), "label1"));
                string[] csv = run.Csv();
                Assert.Equal("//*** 报表类型：测试公司     ***//,", csv[1]);
                Assert.Equal(new[] { ",3月1日", "0时,1.500", "1时,N/A" }, csv.Skip(7).Take(3));
                Assert.Equal(8 + 24, csv.Length);
                Assert.Equal(new[] { "文件保存成功！" }, run.Messages);
            }
            using (Run run = new Run(SevenDays))
            {
                Run.Click(Run.Find<Label>(run.Find<frmZedGraph>(), "label1"));
                string[] csv = run.Csv();
                string[] days = csv.Skip(8).ToArray();
                Assert.Equal(25, days[0].Split(',').Length);
                Assert.Equal(new[] { "2024-03-01", "2024-03-02", "2024-03-03", "2024-03-04", "2024-03-05", "2024-03-06", "2024-03-07" },
                    days.Skip(1).Select(d => d.Split(',')[0]));
                // days[2] is the 2024-03-02 row. Dropping the 10-character date leaves its hours,
                // with 2.8 at hour 8, 4 at hour 20, and empty fields elsewhere.
                Assert.Equal(",,,,,,,,,2.8,,,,,,,,,,,,4,,,", days[2].Substring(10));
            }
        }
    }
}
