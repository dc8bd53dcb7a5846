/*
 * Tests that rows come from Data/INavigator.xml, filtered by the request's account or user and
 * date range. They check the header labels of a report, the failure message for a report with no
 * data, the empty chart when the file is absent, and the message for a range with no rows.
 */
using System.Linq;
using System.Windows.Forms;
using IXRITOR.TELRABEX.Client.DataReport;
using Xunit;

namespace DataReport.Tests
{
    public class NavigatorTests
    {
        /// <summary>
        /// A report request reused by ReportTests and TabTests.
        /// </summary>
        public const string Finance = @"21\收费明细_2024年3月1日至7日_测试公司_收费明细报表\0\1\0\2024-03-01\2024-03-07";

        [Fact]
        public void PieShowsTheDepartmentsOfItsAccountInRange()
        {
            using (Run run = new Run(StartTests.Pie))
            {
                DataGridView dgv = run.Find<DataGridView>("dgv_Chart");
                // The grid keeps this department order, and the first row's total is shown with
                // three decimals.
                Assert.Equal(new[] { "数据中心", "生产一部", "研发中心", "生产二部", "行政部", "仓库", "食堂" },
                    dgv.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
                Assert.Equal("400.000", dgv.Rows[0].Cells[1].Value);
            }
        }

        [Fact]
        public void ReportShowsTheRowsOfItsUserInRangeUnderItsHeader()
        {
            using (Run run = new Run(Finance))
            {
                DataGridView dgv = run.Find<DataGridView>("dgvReport");
                Assert.Equal(new[] { "电费 100", "水费 50", "电费 80" },
                    dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["项目"].Value + " " + r.Cells["金额"].Value));
                // lblParams joins the header values with two spaces.
                Assert.Equal("Report_FinanceDetail", run.Find<Label>("lblReportName").Text);
                Assert.Equal("收费明细  2024-03-01  2024-03-07  测试公司  测试员", run.Find<Label>("lblParams").Text);
            }
        }

        [Fact]
        public void MissingTableOrFileShowsFailureForReportsAndEmptyChartForCharts()
        {
            // Report type 22 gets no data, so the report failure message is shown.
            using (Run run = new Run(@"22\收费汇总_2024年3月1日至7日_测试公司_收费汇总报表\0\1\0\2024-03-01\2024-03-07"))
                Assert.Equal(new[] { "报表数据获取失败，请与系统管理员联系！" }, run.Messages);
            // Without the data file, a chart request shows no message and leaves both the pane and
            // the grid empty.
            using (Run run = new Run(StartTests.OneDay, data: false))
            {
                Assert.Empty(run.Messages);
                Assert.Empty(run.Find<MyZGCChart>().GraphPane.CurveList);
                Assert.Equal(0, run.Find<DataGridView>("dgv_Chart").Rows.Count);
            }
        }

        [Fact]
        public void RowsAllOutOfRangeShowEmptyData()
        {
            // Moving the day to April leaves every row out of range.
            using (Run run = new Run(StartTests.OneDay.Replace("2024-03-01", "2024-04-01")))
                Assert.Equal(new[] { "查询到空数据！" }, run.Messages);
        }
    }
}
