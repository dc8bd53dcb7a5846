/*
 * Displays a DataTable in dgvReport under a name label and a parameter line, and hands export to
 * the open DEL_DataChart form. The one-argument overload blanks both labels by passing empty
 * strings, and RefreshDataGridVirw only repaints the grid without rebinding the data.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace IXRITOR.TELRABEX.Client.DataReport
{
    public partial class frmReport : Form
    {
        public frmReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示报表
        /// </summary>
        /// <param name="dt">报表数据</param>
        /// <param name="path">表头参数，以\分隔</param>
        /// <param name="rdlcName">报表名称</param>
        public void ShowDetailsForFinancialOperations(DataTable dt, string path, string rdlcName)
        {
            lblReportName.Text = rdlcName;
            // Backslash-separated header parameters become one line with two spaces between them,
            // and empty pieces are dropped, so "A\B\" gives "A  B" and "" gives an empty label;
            // path must not be null.
            lblParams.Text = String.Join("  ", path.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries));
            dgvReport.DataSource = dt;
        }

        /// <summary>
        /// 显示报表（无表头参数）
        /// </summary>
        public void ShowDetailsForFinancialOperations(DataTable dt)
        {
            ShowDetailsForFinancialOperations(dt, "", "");
        }

        /// <summary>
        /// 刷新表格
        /// </summary>
        public void RefreshDataGridVirw()
        {
            dgvReport.Refresh();
        }

        /// <summary>
        /// 导出excel数据
        /// </summary>
        private void 导出数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DEL_DataChart frm = (DEL_DataChart)Application.OpenForms["DEL_DataChart"];
            frm.GetDgvArrData(dgvReport);
        }
    }
}
