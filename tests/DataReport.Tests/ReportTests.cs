/*
 * Runs one report request per case and checks the dgvReport row count, lblReportName and the start
 * of lblParams. No message may be shown. It also checks that exporting the finance report writes
 * the header lines, a typed column line and every row in order.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DataReport.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// Each case gives the request, the expected row count, the report name and the expected
        /// start of lblParams. Case 33 expects an empty name and empty params.
        /// </summary>
        [Theory]
        [InlineData(@"24\1号楼_2024年3月1日至7日_测试公司_核算综合用量统计表\0\101\2024-03-01\2024-03-07\1\1\0_0_0_0_0_0_0_0", 2, "Report_AccUsedTotal", "1号楼  2024-03-01  2024-03-07  测试公司  测试员  测试公司")]
        [InlineData(@"25\1号楼_2024年3月1日至7日_测试公司_对象分类用量明细统计表\0\101\2024-03-01\2024-03-07\1\0_0_0_0_0_0_0_0", 2, "Report_AccUsedDetail", "1号楼  2024-03-01  2024-03-07  测试公司  测试员  测试公司")]
        [InlineData(@"28\1号楼_全部_测试公司_房号与电表对应关系表\0\1", 2, "Report_RoomToQueryNo", "1号楼  测试公司  测试员")]
        [InlineData(@"31\1号楼_2024年3月1日至7日_测试公司_账户余额查询表\0\101\1\50\2024-03-01\2024-03-07\1\0_0_0_0_0_0_0_0", 3, "Report_AccMoneyTotal", "测试公司  1号楼  2024-03-01  2024-03-07  2  测试公司  测试员")]
        [InlineData(@"32\101室_2024年3月1日_测试公司_表具开户结算单\0\101\2024-03-01\2024-03-01\1\0_0_0_0_0_0_0_0", 5, "Report_AccStrike", "测试公司  测试员  101室  13900000101  2024年3月1日  ")]
        [InlineData(@"33\1号楼表具组_2024年3月1日_测试公司_整点用量明细表\0\1\2024-03-01\2024-03-01\全部\电表", 2, "", "")]
        [InlineData(@"38\1号楼_2024年3月1日至2日_测试公司_核算日用量明细统计表\0\101\2024-03-01\2024-03-02\1\0_0_0_0_0_0_0_0", 2, "Report_38", "测试公司  测试员  1号楼  2024-03-01  2024-03-02")]
        [InlineData(@"45\1号楼_2024年3月1日至7日_测试公司_交易类别统计表\0\101\2024-03-01\2024-03-07\1\0_0_0_0_0_0_0_0", 2, "Report_45", "测试公司  测试员  1号楼  2024-03-01  2024-03-07")]
        public void ReportShowsItsTableUnderItsHeaderValues(string request, int rows, string name, string header)
        {
            using (Run run = new Run(request))
            {
                Assert.Empty(run.Messages);
                Assert.Equal(rows, run.Find<DataGridView>("dgvReport").Rows.Count);
                Assert.Equal(name, run.Find<Label>("lblReportName").Text);
                Assert.StartsWith(header, run.Find<Label>("lblParams").Text);
                // For case 32, lblParams also ends with a long list of values joined by two
                // spaces.
                if (request.StartsWith("32"))
                    Assert.EndsWith("  400  401  402  403  404  405  406  300  301  302  307  308  305  306  500  501  502  503  504  505  506  200  201  202  207  208  205  206  100  101  102  107  108  105  106", run.Find<Label>("lblParams").Text);
            }
        }

        [Fact]
        public void ExportWritesTheHeaderLinesAndEveryRow()
        {
            using (Run run = new Run(NavigatorTests.Finance))
            {
                // The export is started from label1 on the form named frmReport.
                Run.Click(Run.Find<Label>(run.Find<Form>("frmReport"), "label1"));
                string[] csv = run.Csv();
                Assert.Equal(new[] { "//*** 报表类型：收费明细报表     ***//,", "//*** 报表对象：收费明细     ***//,", "//*** 单位：测试公司     ***//,", "//*** 报表时间范围：2024年3月1日至7日     ***//," },
                    csv.Skip(1).Take(4));
                Assert.Equal("USERID:String,HDSAVETIME:String,项目:String,金额:String", csv[8]);
                Assert.Equal(new[] { "1,2024-03-01 09:00:00,电费,100", "1,2024-03-03 10:00:00,水费,50", "1,2024-03-07 16:00:00,电费,80" }, csv.Skip(9));
            }
        }
    }
}
