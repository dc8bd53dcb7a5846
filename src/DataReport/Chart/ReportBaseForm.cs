/*
 * Shows a pie chart built from two lists: the constructor only stores the value and name lists,
 * and the Load handler docks a new MyPicCharts into panelPic and passes both lists to
 * CreatePiechart.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace IXRITOR.TELRABEX.Client.DataReport
{
    public partial class ReportBaseForm : Form
    {
        ArrayList _arrV;//数值集合
        ArrayList _arrT;//名称集合
        MyPicCharts myPic = null;
        public ReportBaseForm(ArrayList arrValues, ArrayList arrTexts)
        {
            InitializeComponent();
            this._arrV = arrValues;
            this._arrT = arrTexts;
        }

        private void ReportBaseForm_Load(object sender, EventArgs e)
        {
            myPic = new MyPicCharts();
            myPic.Dock = DockStyle.Fill;
            this.panelPic.Controls.Add(myPic);
            myPic.CreatePiechart(_arrV, _arrT);
        }
    }
}
