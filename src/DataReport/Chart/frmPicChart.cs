/*
 * Shows a pie chart built by a MyPicCharts control hosted in panelPic, with a fixed legend of up
 * to five entries beside it. ShowPicChart stores the value and name lists, fills or hides the
 * legend slots through SetPicIcon, then asks the chart control to draw. The export menu item hands
 * off to an open DEL_DataChart form.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using IXRITOR.TELRABEX.Client.DataReport.Properties;

namespace IXRITOR.TELRABEX.Client.DataReport
{
    public partial class frmPicChart : Form
    {
        ArrayList _arrV;//数值集合
        ArrayList _arrT;//名称集合
        /// <summary>
        /// Stays null until the Load handler runs, so ShowPicChart must only be called after the
        /// form has loaded.
        /// </summary>
        MyPicCharts myPic = null;
        public frmPicChart()
        {
            InitializeComponent();
        }

        private void frmPicChart_Load(object sender, EventArgs e)
        {
            myPic = new MyPicCharts();
            // The control starts at the panel's current size, and the anchor on all four sides
            // then keeps it resizing with the panel.
            myPic.Size = this.panelPic.Size;
            this.panelPic.Controls.Add(myPic);
            myPic.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;   //控件锚随着窗体一起移动
        }
       
        /// <summary>
        /// 显示饼状图
        /// </summary>
        /// <param name="arrValues">值</param>
        /// <param name="arrTexts">内容</param>
        public void ShowPicChart(ArrayList arrValues, ArrayList arrTexts)
        {
            label1.Visible = false;
            this._arrV = arrValues;
            this._arrT = arrTexts;
            if (arrTexts.Count <= 5)
            {
                // All five slots are visited so leftover slots get cleared: with three names,
                // slots 0 to 2 are shown and slots 3 and 4 are hidden with empty text.
                for (int i = 0; i < 5; i++)
                {
                    if (i < arrTexts.Count)
                    {
                        SetPicIcon(i, arrTexts[i].ToString(), true);
                    }
                    else
                    {
                        SetPicIcon(i, "", false);
                    }
                }
                panel16.Visible = true;
            }
            else
            {
                // More than five names cannot fit the five slots, so the whole legend panel is
                // hidden instead.
                panel16.Visible = false;
            }
            myPic.CreatePiechart(_arrV, _arrT);
            label1.Visible = true;
        }

        /// <summary>
        /// 设置图表显示内容
        /// </summary>
        /// <param name="index">位置下标</param>
        /// <param name="name">显示内容</param>
        /// <param name="isShow">是否可见</param>
        private void SetPicIcon(int index, String name, Boolean isShow)
        {
            // Any index outside 0 to 4 matches no case and changes nothing.
            switch (index) {
                case 0:
                    p1.Visible = isShow;
                    pc1.BackColor = Color.FromArgb(100, Color.Blue);
                    lblItems1.Text = name;
                    break;
                case 1:
                    p2.Visible = isShow;
                    pc2.BackColor = Color.FromArgb(122, Color.HotPink);
                    lblItems2.Text = name;
                    break;
                case 2:
                    p3.Visible = isShow;
                    pc3.BackColor = Color.FromArgb(122, Color.Green);
                    lblItems3.Text = name;
                    break;
                case 3:
                    p4.Visible = isShow;
                    pc4.BackColor = Color.FromArgb(122, Color.SkyBlue);
                    lblItems4.Text = name;
                    break;
                case 4:
                    p5.Visible = isShow;
                    pc5.BackColor = Color.FromArgb(122, Color.Brown);
                    lblItems5.Text = name;
                    break;
            }
        }

        /// <summary>
        /// 导出excel数据
        /// </summary>
        private void 导出数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Finds the form by its Name among the currently open forms and casts it to
            // DEL_DataChart.
            DEL_DataChart frm = (DEL_DataChart)Application.OpenForms["DEL_DataChart"];
            frm.GetDgvData();
        }
    }
}
