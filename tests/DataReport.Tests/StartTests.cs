/*
 * Tests startup from the INI request: the window title and the chart page for a chart request, the
 * error for an unknown report type, the PicCount slice setting, and INI.INIRead's section and key
 * matching.
 */
using System;
using System.IO;
using System.Windows.Forms;
using IXRITOR.TELRABEX.Client.DataReport;
using IXRITOR.TELRABEX.Interface.ConstStructInterface;
using Xunit;

namespace DataReport.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Chart and pie requests shared by the other test classes.
        /// </summary>
        public const string OneDay = @"1\1号楼1层电表_2024年3月1日_测试公司_逐时用量曲线\1\1\2024-03-01\2024-03-01\1\1";
        public const string Pie = @"3\1号楼各部门_2024年3月1日_测试公司_部门用量排名\101\1\2024-03-01\2024-03-01";

        [Fact]
        public void StartsOnTheRequestOfTheIni()
        {
            using (Run run = new Run(OneDay))
            {
                // The title shows the chart page, and lblTitleLeft is built from the request's
                // underscore-separated parts.
                Assert.Equal("DEL - [数据图表-柱状曲线图]", run.Form.Text);
                Assert.NotNull(run.Find<frmZedGraph>());
                Assert.Equal("1号楼1层电表: 2024年3月1日-测试公司", run.Find<Label>("lblTitleLeft").Text);
                Assert.Empty(run.Messages);
            }
        }

        [Fact]
        public void UnknownReportTypeShowsErrorAndCloses()
        {
            using (Run run = new Run(@"99\对象_时间_单位_类型"))
            {
                // Report type 99 shows the report-type error and closes the window.
                Assert.Equal(new[] { "报表类型参数错误！请与系统管理员联系！" }, run.Messages);
                // The form may be disposed or only hidden by the time this runs.
                Assert.True(run.Form.IsDisposed || !run.Form.Visible);
            }
        }

        [Fact]
        public void PicCountSetsSlicesAndKeepsFiveWhenNotANumber()
        {
            // PicCount 3 gives three slices, and a non-numeric value keeps the default of five.
            using (Run run = new Run(Pie, "3"))
                Assert.Equal(3, run.Find<MyPicCharts>().Values.Length);
            using (Run run = new Run(Pie, "abc"))
                Assert.Equal(5, run.Find<MyPicCharts>().Values.Length);
        }

        [Fact]
        public void IniReadsTheKeyOfItsSectionAndLeavesMissingValuesAlone()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TELRABEX.ini");
            // The section and key here differ in case from those requested, and the key and value
            // have spaces around them. PicCount sits under another section.
            File.WriteAllText(path, "[Other]\r\nPicCount=7\r\n[client]\r\n data_report = 1\\a_b \r\n");
            string value = "keep";
            Assert.Equal(ent.Yes, new INI().INIRead("Client", "Data_Report", ref value));
            Assert.Equal("1\\a_b", value);
            value = "keep";
            // A key found only under another section returns No and leaves value unchanged, as
            // does a missing file.
            Assert.Equal(ent.No, new INI().INIRead("Client", "PicCount", ref value));
            Assert.Equal("keep", value);
            File.Delete(path);
            Assert.Equal(ent.No, new INI().INIRead("Client", "Data_Report", ref value));
            Assert.Equal("keep", value);
        }
    }
}
