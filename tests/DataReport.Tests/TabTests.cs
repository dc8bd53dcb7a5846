/*
 * Tests the tab buttons in panelDTC: a chart request opens on the chart page and the two tabs
 * switch pages, while a report request opens on the data page with the chart tab hidden.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DataReport.Tests
{
    public class TabTests
    {
        /// <summary>
        /// Finds the button directly inside panelDTC with this text. Single throws unless exactly
        /// one matches.
        /// </summary>
        static Button Tab(Run run, string text)
        {
            return run.Find<Panel>("panelDTC").Controls.OfType<Button>().Single(b => b.Text == text);
        }

        [Fact]
        public void ChartRequestOpensOnTheChartAndTheTabsSwitchPages()
        {
            using (Run run = new Run(StartTests.Pie))
            {
                Panel chart = run.Find<Panel>("panelChart"), data = run.Find<Panel>("panelData");
                // A pie request starts on the chart page, and its data tab is visible.
                Assert.True(chart.Visible && !data.Visible);
                Assert.True(Tab(run, "数据").Visible);
                Tab(run, "数据").PerformClick();
                Assert.True(data.Visible && !chart.Visible);
                Tab(run, "图表").PerformClick();
                Assert.True(chart.Visible && !data.Visible);
            }
        }

        [Fact]
        public void ReportRequestOpensOnTheDataWithTheChartTabHidden()
        {
            using (Run run = new Run(NavigatorTests.Finance))
            {
                // A report request shows dgvReport on the data page, and the chart tab is hidden.
                Assert.True(run.Find<Panel>("panelData").Visible);
                Assert.False(run.Find<Panel>("panelChart").Visible);
                Assert.False(Tab(run, "图表").Visible);
                Assert.True(run.Find<DataGridView>("dgvReport").Visible);
            }
        }
    }
}
