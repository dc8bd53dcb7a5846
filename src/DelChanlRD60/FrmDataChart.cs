/*
 * Shows one chart or report in a borderless window, chosen by a backslash-separated parameter
 * list. ProcData is reached by a window message or by two startup arguments; it reads that list
 * from the INI Client section into props. ShowChart then uses props[0] to show fzgc or fpc on the
 * chart tab, or fr on the data tab, and starts timer2. After four 350 ms wait ticks, timer2_Tick
 * calls the matching Show* method, whose GetTable* helper parses more props fields and fetches
 * dt_Chart through ic. Chart paths fill dgv_Chart and the shared arr_Chart, arrValues and arrTexts
 * lists; report paths pass fr a backslash-joined string.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.IO;
using System.Data;
using IXRITOR.TELRABEX.Client.DELStyles;
using IXRITOR.TELRABEX.Client.CliertToINavigator;
using IXRITOR.TELRABEX.Interface.ConstStructInterface;


namespace IXRITOR.TELRABEX.Client.DataReport
{
	/// <summary>
	/// Form holding every report path. props, dt_Chart, arr_Chart, arrValues, arrTexts, strCustom
	/// and halfMin are instance state shared by the display, grid-fill and export methods, so each
	/// method depends on what the previous step left in them.
	/// </summary>
	public class DEL_DataChart : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// panelData and panelChart sit at the same spot on the form, and both are registered as
		/// tab pages in FrmDataChart_Load. panelData holds dgv_Chart and, for report types, the
		/// embedded fr form.
		/// </summary>
		private System.Windows.Forms.Panel panelData;
		/// <summary>
		/// panelChart holds the title strip panel1 and whichever of fzgc or fpc has been embedded.
		/// </summary>
		private System.Windows.Forms.Panel panelChart;
		private System.Windows.Forms.DataGridView dgv_Chart;
		/// <summary>
		/// timer1 keeps the default interval. ProcData and ShowChart enable it, and its first tick
		/// calls Activate and turns it off again, so the window is brought forward once.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		/// <summary>
		/// timer2 runs at 350 ms and drives both the wait indicator and the delayed data load in
		/// timer2_Tick.
		/// </summary>
		private System.Windows.Forms.Timer timer2;
		public System.Windows.Forms.Label lblTitleLeft;
		/// <summary>
		/// The Show*Chart methods put the unit text in labelTime, not a time.
		/// </summary>
		public System.Windows.Forms.Label labelTime;
		private System.Windows.Forms.Label label_Title;
		private System.Windows.Forms.Label lblWait;
		private System.Windows.Forms.PictureBox picWait;
		/// <summary>
		/// panelDTC hosts the two tab pages built in FrmDataChart_Load: index 0 wraps panelChart
		/// and index 1 wraps panelData.
		/// </summary>
		private DELTabControl panelDTC;
		/// <summary>
		/// label1 is the only control here wired to a click handler; clicking it opens
		/// ReportBaseForm on the current pie lists.
		/// </summary>
		private System.Windows.Forms.Label label1;		
		/// <summary>
		/// props is the backslash-split INI value. props[0] is the report type, and the meaning of
		/// every later index depends on it, as the GetTable* methods read them. props stays null
		/// when ReadINI fails.
		/// </summary>
		private string[] props;
		/// <summary>
		/// message holds the constructor arguments; FrmDataChart_Load uses them only when there are
		/// exactly two.
		/// </summary>
		private string[] message;
		/// <summary>
		/// The summary grid methods rebuild aCNames. Index 0 gets props[1], and index k gets the
		/// k-th name in descending usage order, so the array has one slot more than dt_Chart has
		/// rows.
		/// </summary>
		private string[] aCNames;
		/// <summary>
		/// fzgc, fpc and fr are each created on first use and then kept. The Show* methods hide the
		/// other two instead of disposing them.
		/// </summary>
		private frmZedGraph fzgc;
		private frmPicChart fpc;
		private frmReport fr;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the two timers, so disposing it releases them along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Builds the layout: panel1 (the title strip) inside panelChart, dgv_Chart inside
        /// panelData, the wait label and picture on the form itself, and label1 inside panelDTC. It
        /// also sets timer2 to 350 ms and hooks both timer ticks, label1's click and the form's
        /// Load event. panelData starts hidden; panelDTC's tab pages decide what is visible
        /// afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DEL_DataChart));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_Title = new System.Windows.Forms.Label();
            this.lblTitleLeft = new System.Windows.Forms.Label();
            this.labelTime = new System.Windows.Forms.Label();
            this.panelData = new System.Windows.Forms.Panel();
            this.dgv_Chart = new System.Windows.Forms.DataGridView();
            this.panelChart = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.lblWait = new System.Windows.Forms.Label();
            this.picWait = new System.Windows.Forms.PictureBox();
            this.panelDTC = new IXRITOR.TELRABEX.Client.DELStyles.DELTabControl();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panelData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Chart)).BeginInit();
            this.panelChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWait)).BeginInit();
            this.panelDTC.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.label_Title);
            this.panel1.Controls.Add(this.lblTitleLeft);
            this.panel1.Controls.Add(this.labelTime);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(740, 25);
            this.panel1.TabIndex = 15;
            // 
            // label_Title
            // 
            this.label_Title.AutoSize = true;
            this.label_Title.BackColor = System.Drawing.Color.Transparent;
            this.label_Title.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Title.Location = new System.Drawing.Point(6, 5);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new System.Drawing.Size(0, 14);
            this.label_Title.TabIndex = 7;
            this.label_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTitleLeft
            // 
            this.lblTitleLeft.BackColor = System.Drawing.Color.Transparent;
            this.lblTitleLeft.Location = new System.Drawing.Point(12, 6);
            this.lblTitleLeft.Name = "lblTitleLeft";
            this.lblTitleLeft.Size = new System.Drawing.Size(418, 12);
            this.lblTitleLeft.TabIndex = 6;
            this.lblTitleLeft.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTime
            // 
            this.labelTime.BackColor = System.Drawing.Color.Transparent;
            this.labelTime.Location = new System.Drawing.Point(523, 7);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(211, 12);
            this.labelTime.TabIndex = 5;
            this.labelTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelData
            // 
            this.panelData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelData.BackColor = System.Drawing.Color.White;
            this.panelData.Controls.Add(this.dgv_Chart);
            this.panelData.Location = new System.Drawing.Point(3, 30);
            this.panelData.Name = "panelData";
            this.panelData.Size = new System.Drawing.Size(714, 332);
            this.panelData.TabIndex = 17;
            this.panelData.Visible = false;
            // 
            // dgv_Chart
            // 
            this.dgv_Chart.AllowUserToAddRows = false;
            this.dgv_Chart.AllowUserToDeleteRows = false;
            this.dgv_Chart.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dgv_Chart.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_Chart.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_Chart.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgv_Chart.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(244)))), ((int)(((byte)(253)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Chart.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_Chart.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Chart.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_Chart.EnableHeadersVisualStyles = false;
            this.dgv_Chart.GridColor = System.Drawing.Color.White;
            this.dgv_Chart.Location = new System.Drawing.Point(0, 0);
            this.dgv_Chart.MultiSelect = false;
            this.dgv_Chart.Name = "dgv_Chart";
            this.dgv_Chart.ReadOnly = true;
            this.dgv_Chart.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Chart.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_Chart.RowHeadersVisible = false;
            this.dgv_Chart.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv_Chart.RowTemplate.Height = 23;
            this.dgv_Chart.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Chart.Size = new System.Drawing.Size(714, 332);
            this.dgv_Chart.TabIndex = 31;
            // 
            // panelChart
            // 
            this.panelChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelChart.BackColor = System.Drawing.Color.White;
            this.panelChart.Controls.Add(this.panel1);
            this.panelChart.Location = new System.Drawing.Point(3, 30);
            this.panelChart.Name = "panelChart";
            this.panelChart.Size = new System.Drawing.Size(717, 332);
            this.panelChart.TabIndex = 16;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 350;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // lblWait
            // 
            this.lblWait.AutoSize = true;
            this.lblWait.BackColor = System.Drawing.Color.Transparent;
            this.lblWait.Location = new System.Drawing.Point(297, 154);
            this.lblWait.Name = "lblWait";
            this.lblWait.Size = new System.Drawing.Size(161, 12);
            this.lblWait.TabIndex = 37;
            this.lblWait.Text = "正在获取报表数据，请稍候！";
            // 
            // picWait
            // 
            this.picWait.BackColor = System.Drawing.Color.Transparent;
            this.picWait.Image = ((System.Drawing.Image)(resources.GetObject("picWait.Image")));
            this.picWait.Location = new System.Drawing.Point(318, 174);
            this.picWait.Name = "picWait";
            this.picWait.Size = new System.Drawing.Size(110, 11);
            this.picWait.TabIndex = 36;
            this.picWait.TabStop = false;
            // 
            // panelDTC
            // 
            this.panelDTC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDTC.BackColor = System.Drawing.Color.White;
            this.panelDTC.Controls.Add(this.label1);
            this.panelDTC.Location = new System.Drawing.Point(0, 0);
            this.panelDTC.Name = "panelDTC";
            this.panelDTC.Size = new System.Drawing.Size(720, 365);
            this.panelDTC.TabIndex = 38;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(371, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "label1";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // DEL_DataChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(720, 365);
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.lblWait);
            this.Controls.Add(this.picWait);
            this.Controls.Add(this.panelDTC);
            this.Controls.Add(this.panelChart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DEL_DataChart";
            this.Text = "DEL_DataChart";
            this.Load += new System.EventHandler(this.FrmDataChart_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Chart)).EndInit();
            this.panelChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picWait)).EndInit();
            this.panelDTC.ResumeLayout(false);
            this.panelDTC.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
		/// <summary>
		/// The container is created first in InitializeComponent, so the timers can be registered
		/// with it and released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        //---接收函数---		
        protected override void DefWndProc(ref Message m)
        {
            // Only messages 11111 and 22222 are handled here; every other message falls through to
            // the base implementation. For 11111, WParam selects the parameter key inside ProcData
            // and LParam is passed along.
            switch (m.Msg)
            {
                case 11111:
                    // The explicit IntPtr-to-int casts throw OverflowException in a 64-bit process
                    // if a parameter does not fit in 32 bits.
                    ProcData((int)m.WParam, (int)m.LParam);
                    break;
                case 22222:
                    // Environment.Exit ends the whole process at once with exit code 0, without
                    // going through the form's Close.
                    Environment.Exit(0);
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }	
		
		#region 正文
        //---初始化数据---
		private ent ProcData(int WParam, int LParam)
        {
            try
            {
                string keys = "";
                switch (WParam)
                {
                    case 17:
                        keys = "Data_Report";
                        // ReadINI writes the props field through its out parameter. When the key
                        // cannot be read, props becomes null and ShowChart is skipped.
                        if (ReadINI(keys, out props) == ent.Yes)
                        {
                            ShowChart();
                        }
                        break;
                }
                // This is enabled for every WParam, so the window is activated once even when no
                // chart is shown.
                timer1.Enabled = true;
            }
            catch
            {
                // Catches any exception from ReadINI or ShowChart, such as int.Parse failing on a
                // props entry or props having too few entries. It then shows the parameter error
                // and closes the window.
                cEnum.Show("报表类型参数错误！请与系统管理员联系！");
                Close();
                return ent.No;
            }

            return ent.Yes;
		}
        //---获取图表设置数据---
        private ent ReadINI(string keys, out string[] props)
        {
            // Reads Client/keys and splits it on backslashes; for example, the value a\b\c yields
            // props {"a","b","c"}. The out parameter shares the field's name, so inside this
            // method props means the parameter, and the caller passes the field. On success the
            // method also reads Client/PicCount into nShowPic, as a side effect on that field.
            // Returns ent.No with props null when the key cannot be read.
            ent ret = ent.Yes;
            INI ini = new INI();
            string path = "";
            if (ini.INIRead("Client", keys, ref path) == ent.Yes)
            {
                props = path.Split('\\');
                string strNum = "";
                // The result of this read is not checked; only a non-empty strNum changes
                // nShowPic.
                ini.INIRead("Client", "PicCount", ref strNum);
                if (strNum != "")
                {
                    // A PicCount that is not an integer resets nShowPic to 5. Any integer is taken
                    // as is, including zero or negative values, and becomes the n of the summary
                    // grid methods.
                    if (!int.TryParse(strNum, out nShowPic))
                        nShowPic = 5;
                }
            }
            else
            {
                props = null;
                ret = ent.No;
            }
            return ret;
        }
        #endregion
		/// <summary>
		/// ic is created with the form. Every GetTable* method uses it, and so do the company-name
		/// and user-name lookups in the report paths; each call reports success as ent.Yes.
		/// </summary>
		public CliertToINavigator.INavigatorClient ic = new INavigatorClient();
        /// <summary>
        /// dt_Chart is the single result table. Every GetTable* method passes it by ref to ic, so
        /// it holds whatever the last fetch left, and the grid, chart and export code all read it.
        /// </summary>
        DataTable dt_Chart = new DataTable();
        //---用以分解数据---
        ArrayList arr_Chart = new ArrayList();
        /// <summary>
        /// arrValues and arrTexts are the pie slices built by the summary grid methods: the values
        /// as decimals and the texts as a name plus a percentage. fpc.ShowPicChart and label1_Click
        /// read them after the grid has been filled.
        /// </summary>
        ArrayList arrValues = new ArrayList();
        ArrayList arrTexts = new ArrayList();
        //---设定控件锚定---
        AnchorStyles fill = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        /// <summary>
        /// strCustom holds the DateTime format left by the last GetCustom or GetCustom1 call.
        /// GetDgvDataByDay later reads it to choose the hourly export layout, so the export depends
        /// on which of these ran last.
        /// </summary>
        string strCustom = "";
        /// <summary>
        /// nShowPic is the slice count passed as n to the summary grid methods; it defaults to 5
        /// and is replaced from PicCount.
        /// </summary>
        int nShowPic = 5;

        /// <summary>
        /// halfMin counts timer2 wait ticks from 0 to 4 and is reset before the data load.
        /// </summary>
        int halfMin = 0;

        /// <summary>
        /// The constructor only stores the arguments; nothing is parsed until Load.
        /// </summary>
        public DEL_DataChart(string[] args)
        {
            message = args;
            InitializeComponent();
        }		

		
		#region 下面为Form_Load事件下加载的代码 数据初始化
		private void FrmDataChart_Load(object sender, System.EventArgs e)
		{
            // panelDTC is sized to the whole form before the tabs are added.
            this.panelDTC.Size = this.Size;
            this.panelDTC.Refresh();
            // Tab 0 wraps panelChart and tab 1 wraps panelData. ShowZGCChart, ShowPic and
            // ShowDateNOChart address the tabs by these indices.
            this.panelDTC.AddTabPage("1", "图表", this.panelChart, true, true);
            this.panelDTC.AddTabPage("2", "数据", this.panelData, true, true);

            // Assigns dgv_Chart to a static member of frmZedGraph. Because the member is static,
            // it can be set before fzgc exists, and every instance sees it.
            frmZedGraph._dgv = dgv_Chart;


            // The two arguments are parsed as WParam and LParam. int.Parse runs before ProcData is
            // entered, so a non-numeric argument throws outside ProcData's try block. Any other
            // argument count leaves the form waiting for a window message.
            if (this.message != null && this.message.Length == 2)
            {
                ProcData(int.Parse(message[0]), int.Parse(message[1]));
            }
		}
        
        /// <summary>
        /// Selects tab 0, makes tab 1 visible, then shows fzgc. The first call creates fzgc with
        /// dType, sizes it to panelChart and embeds it. Later calls ignore dType, hide fpc and fr,
        /// and show the existing fzgc. TopLevel must be false before the form is added to Controls,
        /// because a top-level form cannot be a child control.
        /// </summary>
        private void ShowZGCChart(int dType)
        {
            this.panelDTC.SetActiveTab(0);
            this.panelDTC.SetTabPageVisible(true, 1);

            if (fzgc == null)
            {
                fzgc = new frmZedGraph(dType);
                fzgc.Size = this.panelChart.Size;
                fzgc.TopLevel = false;
                this.panelChart.Controls.Add(fzgc);
                fzgc.BringToFront();
                fzgc.Show();
                // Anchor is set after sizing, so fzgc then stretches with panelChart when the
                // panel is resized.
                fzgc.Anchor = fill;
            }
            else
            {
                if (fpc != null)
                {
                    fpc.Visible = false;
                    fpc.SendToBack();
                }
                if (fr != null)
                {
                    fr.Visible = false;
                    fr.SendToBack();
                }
                fzgc.Visible = true;
            }
        }

        /// <summary>
        /// Follows the same pattern as ShowZGCChart for the pie form fpc: it is created and
        /// embedded once, and later calls hide fzgc and fr and show fpc.
        /// </summary>
        private void ShowPic()
        {
            this.panelDTC.SetActiveTab(0);
            this.panelDTC.SetTabPageVisible(true, 1);

            if (fpc == null)
            {
                fpc = new frmPicChart();
                fpc.TopLevel = false;
                fpc.Size = this.panelChart.Size;
                this.panelChart.Controls.Add(fpc);
                fpc.BringToFront();
                fpc.Show();
                fpc.Anchor = fill;
            }
            else
            {
                if (fzgc != null)
                {
                    fzgc.Visible = false;
                    fzgc.SendToBack();
                }
                if (fr != null)
                {
                    fr.Visible = false;
                    fr.SendToBack();
                }
                fpc.Visible = true;
            }
        }

        /// <summary>
        /// Selects the data tab, hides tab 0, then shows fr inside panelData. The first call embeds
        /// a new fr. Later calls hide the chart forms, call fr.RefreshDataGridVirw and bring fr to
        /// the front.
        /// </summary>
        private void ShowDateNOChart()
        {
            this.panelDTC.SetActiveTab(1);
            this.panelDTC.SetTabPageVisible(false, 0);
            if (fr == null)
            {
                fr = new frmReport();
                fr.TopLevel = false;
                fr.Size = this.panelData.Size;
                this.panelData.Controls.Add(fr);
                fr.BringToFront();
                fr.Anchor = fill;
                fr.BringToFront();
                fr.Show();
            }
            else
            {
                if (fzgc != null)
                {
                    fzgc.Visible = false;
                    fzgc.SendToBack();
                }
                if (fpc != null)
                {
                    fpc.Visible = false;
                    fpc.SendToBack();
                }
                fr.RefreshDataGridVirw();
                fr.Visible = true;
                fr.BringToFront();
            }

            // The position is reset to the panel's top-left corner on both branches.
            fr.Location = new Point(0, 0);
        }

        /// <summary>
        /// Picks the window title and host form from props[0] and enables timer2; timer2_Tick loads
        /// the data itself later. Types 1 and 6 create fzgc with props[7], and type 2 with
        /// props[6]. Types 3 to 5 use fpc, and the listed report codes use fr. Any other code,
        /// including gaps such as 29 or 42, shows the parameter error and closes the window.
        /// </summary>
        private void ShowChart()
        {
            timer1.Enabled = true;
            switch (props[0])
            {
                case "1":

                    this.Text = "DEL - [数据图表-柱状曲线图]";
                    ShowZGCChart(int.Parse(props[7]));
                    timer2.Enabled = true;
                    break;

                case "2":

                    this.Text = "DEL - [数据图表-柱状曲线图]";
                    ShowZGCChart(int.Parse(props[6]));
                    timer2.Enabled = true;
                    break;

                case "3":

                    this.Text = "DEL - [数据图表-饼图]";
                    ShowPic();

                    timer2.Enabled = true;
                    break;

                case "4":

                    this.Text = "DEL - [数据图表-饼图]";
                    ShowPic();
                  
                    timer2.Enabled = true;
                    break;
                case "5":

                    this.Text = "DEL - [数据图表-饼图]";
                    ShowPic();

                    timer2.Enabled = true;
                    break;
                case "6":
                    this.Text = "DEL - [数据图表-饼图]";
                    // Type 6 sets the pie title but hosts fzgc, and ShowReport6 later fills fzgc
                    // through ReSearch.
                    ShowZGCChart(int.Parse(props[7]));
                    timer2.Enabled = true;
                    break;
                //报表form
                case "21":
                case "22":
                case "23":
                case "24":
                case "25":
                case "26":
                case "27":
                case "28":
                case "31":
                case "32":
                case "33":
                case "34":
                case "35":
                case "36":
                case "37":
                case "38":
                case "39":
                case "40":
                case "41":
                case "43":
                case "45":
                case "46":
                case "47":
                case "48":
                    // All report codes share one host; timer2_Tick chooses the report itself from
                    // the same props[0].
                    this.Text = "DEL - [数据报表]";
                    ShowDateNOChart();
                    timer2.Enabled = true;
                    break;
                default:
                    cEnum.Show("报表类型参数错误！请与系统管理员联系！");
                    Close();
                    break;
            }
        }
        /// <summary>
        /// Maps the cycle type to a format used as a grouping key: 1 gives the date, 2 the month
        /// and 3 the year. Any other value leaves strCustom empty, which DecompositionDTChart
        /// treats as a parameter error.
        /// </summary>
        private void GetCustom(int _dType)
        {
            strCustom = "";
            switch (_dType)
            {
                case 1:
                    strCustom = "yyyy-MM-dd";
                    break;
                case 2:
                    strCustom = "yyyy-MM";
                    break;
                case 3:
                    strCustom = "yyyy";
                    break;
            }
        }
        /// <summary>
        /// Maps the cycle type one step finer, for labelling single readings: 1 gives date plus
        /// hour, 2 the date and 3 the month. In the hourly format the 00 pieces are not format
        /// specifiers and are copied as text, so a 14:37 reading is labelled with hour 14 and zero
        /// minutes and seconds.
        /// </summary>
        private void GetCustom1(int _dType)
        {
            strCustom = "";
            switch (_dType)
            {
                case 1:
                    strCustom = "yyyy-MM-dd HH:00:00";
                    break;
                case 2:
                    strCustom = "yyyy-MM-dd";
                    break;
                case 3:
                    strCustom = "yyyy-MM";
                    break;
            }
        }
        /// <summary>
        /// Splits dt_Chart into one table per period in a fresh arr_Chart, using the GetCustom key
        /// from props[7]. If the first and last rows share a key, dt_Chart itself is stored as the
        /// only entry. Otherwise, rows are copied into new two-column tables, and a new table
        /// starts whenever the key differs from the current one. Rows are walked in stored order;
        /// the DefaultView sort set at fetch time does not reorder Rows.
        /// </summary>
        private void DecompositionDTChart()
        {
            arr_Chart = new ArrayList();
            DataTable _dt = new DataTable();
            _dt.Columns.Add("HDSAVETIME");
            _dt.Columns.Add("HDUSED");
            string strFist = "";
            string strLast = "";
            _dt.Rows.Clear();
            strCustom = "";
            GetCustom(int.Parse(props[7]));
            if (strCustom.Trim().Equals(""))
            {
                cEnum.Show("获取参数错误，数据报表程序退出！");
                this.Close();
            }

            // The keys come from formatting the parsed HDSAVETIME text. dt_Chart has at least one
            // row here because CheckDTChart passed before this method runs.
            strFist = DateTime.Parse(dt_Chart.Rows[0]["HDSAVETIME"].ToString()).ToString(strCustom);
            strLast = DateTime.Parse(dt_Chart.Rows[dt_Chart.Rows.Count - 1]["HDSAVETIME"].ToString()).ToString(strCustom);
            if (strFist == strLast)
            {
                arr_Chart.Add(dt_Chart);
            }
            else
            {
               
                foreach (DataRow dr in dt_Chart.Rows)
                {
                    // Example with the key yyyy-MM-dd: readings on day A at 10:00 and 11:00, then
                    // one on day B at 09:00. The first two go into the current table. The day-B
                    // row pushes that table (two rows) and starts a new one, and the final Add
                    // after the loop pushes the day-B table, giving two entries.
                    if (DateTime.Parse(dr["HDSAVETIME"].ToString()).ToString(strCustom) != strFist)
                    {
                        arr_Chart.Add(_dt);
                        _dt = new DataTable();
                        _dt.Columns.Add("HDSAVETIME");
                        _dt.Columns.Add("HDUSED");
                        strFist = DateTime.Parse(dr["HDSAVETIME"].ToString()).ToString(strCustom);
                    }
                    // The copied columns were created by name only, so they are string columns;
                    // later code reparses HDSAVETIME and HDUSED from text.
                    DataRow _dr = _dt.NewRow();
                    _dr["HDSAVETIME"] = dr["HDSAVETIME"];
                    _dr["HDUSED"] = dr["HDUSED"];
                    _dt.Rows.Add(_dr);
                }
                arr_Chart.Add(_dt);
            }
        }
        //---填充表格，按表格[1]---
        private void ShowdgvMD1(int subType, int cycleType)
        {
            // Fills dgv_Chart as a list. Each arr_Chart table gets a red row with its GetDateTime
            // period label, then one row per reading with its GetCustom1 time and its usage.
            // subType 1 labels the usage column in 度; any other value labels it in 吨.
            dgv_Chart.Rows.Clear();
            dgv_Chart.Columns.Clear();
            dgv_Chart.Columns.Add("HDSAVETIME", "日期");
            dgv_Chart.Columns.Add("HDUSED", "用量");
            dgv_Chart.Columns[0].Width = 140;
            dgv_Chart.Columns[1].Width = 90;
            dgv_Chart.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            string strUnit = "吨";//（表具类型）1:电表 2:热量表 3:水表 4:冷量表 5:热水表
            if (subType == 1)
            {
                strUnit = "度";
            }
            dgv_Chart.Columns["HDUSED"].HeaderText = dgv_Chart.Columns["HDUSED"].HeaderText + "(" + strUnit + ")";

            strCustom = "";
            GetCustom1(cycleType);
            if (strCustom.Trim().Equals(""))
            {
                cEnum.Show("获取参数错误，数据报表程序退出！");
                this.Close();
            }

            if (arr_Chart != null)
            {
               
               foreach(DataTable _dt in arr_Chart)
               {
                   // Tables with no rows are skipped, because the period label is taken from the
                   // first row.
                   if (_dt != null && _dt.Rows.Count == 0)
                        continue;
                   string strDate = GetDateTime(DateTime.Parse(_dt.Rows[0]["HDSAVETIME"].ToString()), cycleType);
					dgv_Chart.Rows.Add(1);
					dgv_Chart.Rows[dgv_Chart.Rows.Count -1].Cells[0].Value = strDate;
					dgv_Chart.Rows[dgv_Chart.Rows.Count -1].DefaultCellStyle.ForeColor = Color.Red;
                   foreach (DataRow _dr in _dt.Rows)
                   {
                       dgv_Chart.Rows.Add(1);
                       dgv_Chart.Rows[dgv_Chart.Rows.Count - 1].Cells[0].Value = DateTime.Parse(_dr["HDSAVETIME"].ToString()).ToString(strCustom);
                       // Usage is printed with three decimals, so 12.5 becomes 12.500; a
                       // non-numeric HDUSED makes double.Parse throw.
                       dgv_Chart.Rows[dgv_Chart.Rows.Count - 1].Cells[1].Value = double.Parse(_dr["HDUSED"].ToString()).ToString("0.000");
                   }
               }
            }
        }
        //---填充表格，按时间---
        private void ShowdgvMD(int subType, int cycleType)
        {
            // Fills dgv_Chart as a pivot. Column T0 holds the slot labels, and each arr_Chart
            // table gets a column D0, D1, … headed by its GetDateTime label. The rows are the
            // slots of one period: 24 hours for cycle 1, 31 days for cycle 2 and 12 months for
            // cycle 3. Every data cell starts as N/A and is overwritten by any reading that falls
            // in it.
            dgv_Chart.Rows.Clear();
            dgv_Chart.Columns.Clear();
            strCustom = "";
            GetCustom1(cycleType);
            if (strCustom.Trim().Equals(""))
            {
                cEnum.Show("获取参数错误，数据报表程序退出！");
                this.Close();
            }
           
            if (arr_Chart != null)
            {
                int i = 0;
                dgv_Chart.Columns.Add("T0", "");
                dgv_Chart.Columns[0].Width = 90;
                for (i = 0; i < arr_Chart.Count; i++)
                {
                    DataTable _dtt = (DataTable)arr_Chart[i];
                    if (_dtt == null && _dtt.Rows.Count == 0)
                        continue;

                    string tempStr = GetDateTime(DateTime.Parse(_dtt.Rows[0]["HDSAVETIME"].ToString()), cycleType);
                    // Columns are numbered by the table's index in arr_Chart, so D0 is the first
                    // period.
                    dgv_Chart.Columns.Add("D" + i, tempStr);
                    dgv_Chart.Columns["D" + i].Width = 140;
                }
                int rowCount = 0;
                string strRow = "";
                int startTime = 0;
                switch (cycleType)
                { 
                    case 3:
                        startTime = 1;
                        rowCount = 12;
                        strRow = "月";
                        break;
                    case 2:
                        startTime = 1;
                        rowCount = 31;
                        strRow = "号";
                        break;
                    case 1:
                        startTime = 0;
                        rowCount = 24;
                        strRow = "时";
                        break;
                }
                // rowCount stays 0 for a cycle type outside 1 to 3, and then no rows are added.
                dgv_Chart.Rows.Add(rowCount);
                for (i = 0; i < rowCount; i++)
                {
                    // j runs from 1 to arr_Chart.Count, matching one data column per table after
                    // T0.
                    for (int j = 1; j <= arr_Chart.Count; j++)
                    {
                        dgv_Chart.Rows[i].Cells[j].Value = "N/A";
                    }
                }

                // Labels count up from startTime: cycle 1 gives 0时 to 23时, cycle 2 gives 1号 to
                // 31号, and cycle 3 gives 1月 to 12月.
                for(i = 0;i< rowCount;i++)
                    dgv_Chart.Rows[i].Cells[0].Value = (i + startTime) + strRow;
                
               
                int _column = 0;
                foreach (object o in arr_Chart)
                {
                    DataTable _dtin = (DataTable)o;
                    if (_dtin == null && _dtin.Rows.Count == 0)
                        continue;
                    // _column is incremented before use, so the first table fills column 1, next
                    // to T0.
                    _column++;
                    foreach (DataRow _dr in _dtin.Rows)
                    {
                        int _row = 0;
                        // The row index is the slot number minus one. Month 3 goes to row 2 and
                        // day 5 to row 4, while hour 14 becomes 15 and then row 14, matching the
                        // 0-based hour labels.
                        switch (cycleType)
                        {
                            case 3:
                                _row = DateTime.Parse(_dr["HDSAVETIME"].ToString()).Month;
                                break;
                            case 2:
                                _row = DateTime.Parse(_dr["HDSAVETIME"].ToString()).Day;
                                break;
                            case 1:
                                _row = DateTime.Parse(_dr["HDSAVETIME"].ToString()).Hour + 1;
                                break;
                        }
                        // A later reading in the same slot overwrites an earlier one.
                        dgv_Chart.Rows[_row - 1].Cells[_column].Value = double.Parse(_dr["HDUSED"].ToString()).ToString("0.000");
                    }
                }
            }
        }
         
        //---得到时间表达字符串---
        private string GetDateTime(DateTime _dataTime, int dataType)
        {
            // Builds the period label one level coarser than the readings. Type 1 gives month and
            // day, for example 3月5日 for month 3, day 5; type 2 gives year and month; type 3 gives
            // the year. Any other type returns an empty string.
            string strRet = "";
            switch (dataType)
            {
                case 1:
                    strRet = _dataTime.Month + "月" + _dataTime.Day + "日";
                    break;
                case 2:
                    strRet = _dataTime.Year + "年" + _dataTime.Month + "月";
                    break;
                case 3:
                    strRet = _dataTime.Year + "年";
                    break;
            }
            return strRet;
        }

        //---填充表格 分部门查询用量---
        private void ShowdgvACSummary(int n)
        {
            // Builds the name, usage and percentage grid from dt_Chart sorted by usage, and builds
            // the pie lists in the same pass. The first n-1 rows keep their own slices, and every
            // row from index n-1 on is summed into one last slice. With n rows or fewer, the last
            // slice keeps its own name; beyond that, its label becomes 其它 with the remaining
            // percentage.
            arrTexts.Clear();
            arrValues.Clear();

            dgv_Chart.Rows.Clear();
            dgv_Chart.Columns.Clear();
            dgv_Chart.Columns.Add("ACName", "部门名称");
            dgv_Chart.Columns.Add("HDUSED", "用量");
            dgv_Chart.Columns.Add("Percentage", "百分比");
            dgv_Chart.Columns[0].Width = 140;
            dgv_Chart.Columns[1].Width = 100;
            dgv_Chart.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv_Chart.Columns[2].Width = 100;
            dgv_Chart.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            aCNames = new string[dt_Chart.Rows.Count + 1];
            aCNames[0] = props[1];

            int _n = 0;
            decimal _s = 0.000M;
            double _bfb = 100;

            // The total is summed first so each row's percentage can be computed in the loop. Any
            // HDUSED that does not parse, such as an empty value, shows the no-data message and
            // returns, leaving only the headers and empty pie lists.
            double dusedSum = 0.0;
            foreach (DataRow _dr in dt_Chart.Rows)
            {
                try
                {
                    dusedSum  +=  double.Parse(_dr["HDUSED"].ToString());
                }
                catch
                {
                    cEnum.Show("选择的账户属性无数据！");
                    return;
                }
            }


            // The filter expression true keeps every row, and the sort orders them by hdused
            // descending, which the top-N folding below relies on.
            DataRow[] dr1 = dt_Chart.Select("true", "hdused desc");
            string strUnit = "吨";//（表具类型）1:电表 2:热量表 3:水表 4:冷量表 5:热水表
            
            // The unit code is at props[4] for type 5 and at props[3] otherwise; code 1 selects 度,
            // and anything else keeps 吨.
            if (props[0] == "5")
            {
                if (int.Parse(props[4]) == 1)
                {
                    strUnit = "度";
                }
            }
            else
            {
                if (int.Parse(props[3]) == 1)
                {
                    strUnit = "度";
                }
            }
            
            dgv_Chart.Columns["HDUSED"].HeaderText = dgv_Chart.Columns["HDUSED"].HeaderText + "(" + strUnit + ")";

            foreach (DataRow _dr in dr1)
            {
                dgv_Chart.Rows.Add(1);

                aCNames[_n + 1] = _dr["ACNAME"].ToString();
                dgv_Chart.Rows[dgv_Chart.Rows.Count - 1].Cells[0].Value = aCNames[_n + 1];
                //----------
                double used100 = 0.0;
                // A zero total gives 0% for every row instead of dividing by zero.
                if (dusedSum == 0.0)
                {
                    used100 = 0.0;
                }
                else
                {
                    used100 = (double.Parse(_dr["HDUSED"].ToString()) / dusedSum) * 100;
                }
                dgv_Chart.Rows[dgv_Chart.Rows.Count - 1].Cells[2].Value = used100.ToString("0.0") + "%";

                // Worked example with n = 3 and usages 50, 30, 10, 10 (total 100). Rows 0 and 1
                // add their own texts and values and lower _bfb to 50, then 20. Row 2 adds its own
                // text and, as the first row at n-1, starts _s at 10 and appends it, giving values
                // 50, 30, 10. Row 3 replaces the third text with 其它 (20.0%) and replaces the last
                // value with _s = 20.
                if (_n < n)
                {
                    // _bfb is 100 minus the first n-1 percentages, which is the share left for the
                    // combined slice.
                    if (_n < n - 1)
                    {
                        _bfb -= used100;
                    }
                    arrTexts.Add(_dr["ACNAME"].ToString() + " (" + used100.ToString("0.0") + "%)");
                }
                else
                {
                    // The folding needs n ≥ 1: with n = 0, the first row reaches RemoveAt(-1),
                    // which throws ArgumentOutOfRangeException.
                    arrTexts.RemoveAt(n - 1);
                    arrTexts.Add("其它 (" + _bfb.ToString("0.0") + "%)");
                }
                dgv_Chart.Rows[dgv_Chart.Rows.Count - 1].Cells[1].Value = double.Parse(_dr["HDUSED"].ToString()).ToString("0.000");
                if (_n < n - 1)
                {
                    arrValues.Add(decimal.Parse(_dr["HDUSED"].ToString()));
                }
                else
                {
                    _s += decimal.Parse(_dr["HDUSED"].ToString());
                    // The list holds n entries only once the combined slice has been appended. The
                    // first folded row therefore appends, and each later one swaps the last entry
                    // for the new running sum.
                    if (arrValues.Count == n)
                    {
                        arrValues.RemoveAt(n - 1);
                    }
                    arrValues.Add(_s);
                }
                _n++;
            }
        }

        //---填充表格 第五张报表---
        private void ShowReportSYS5(int n)
        {
            // Uses the same top-N folding as ShowdgvACSummary for the subsystem view, but the grid
            // has only name and usage columns; the percentage still feeds the pie texts. The unit
            // code is always read from props[4].
            arrTexts.Clear();
            arrValues.Clear();

            dgv_Chart.Rows.Clear();
            dgv_Chart.Columns.Clear();
            dgv_Chart.Columns.Add("ACName", "子系统");
            dgv_Chart.Columns.Add("HDUSED", "用量");
            dgv_Chart.Columns[0].Width = 140;
            dgv_Chart.Columns[1].Width = 90;
            dgv_Chart.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            aCNames = new string[dt_Chart.Rows.Count + 1];
            aCNames[0] = props[1];

            int _n = 0;
            decimal _s = 0.000M;
            double _bfb = 100;

            double dusedSum = 0.0;
            foreach (DataRow _dr in dt_Chart.Rows)
            {
                try
                {
                    // As in ShowdgvACSummary, a non-numeric HDUSED stops the method with the
                    // no-data message before any row is added.
                    dusedSum += double.Parse(_dr["HDUSED"].ToString());
                }
                catch (Exception)
                {
                    cEnum.Show("选择的账户属性无数据！");
                    return;
                }
            }


            DataRow[] dr1 = dt_Chart.Select("true", "hdused desc");
            string strUnit = "吨";//（表具类型）1:电表 2:热量表 3:水表 4:冷量表 5:热水表

            if (int.Parse(props[4]) == 1)
            {
                strUnit = "度";
            }

            dgv_Chart.Columns["HDUSED"].HeaderText = dgv_Chart.Columns["HDUSED"].HeaderText + "(" + strUnit + ")";

            foreach (DataRow _dr in dr1)
            {
                dgv_Chart.Rows.Add(1);

                aCNames[_n + 1] = _dr["ACNAME"].ToString();
                dgv_Chart.Rows[dgv_Chart.Rows.Count - 1].Cells[0].Value = aCNames[_n + 1];


                //----------
                double used100 = 0.0;
                if (dusedSum == 0.0)
                {
                    used100 = 0.0;
                }
                else
                {
                    used100 = (double.Parse(_dr["HDUSED"].ToString()) / dusedSum) * 100;
                }
                if (_n < n)
                {
                    if (_n < n - 1)
                    {
                        _bfb -= used100;
                    }
                    arrTexts.Add(_dr["ACNAME"].ToString() + " (" + used100.ToString("0.0") + "%)");
                }
                else
                {
                    arrTexts.RemoveAt(n - 1);
                    arrTexts.Add("其它 (" + _bfb.ToString("0.0") + "%)");
                }
                dgv_Chart.Rows[dgv_Chart.Rows.Count - 1].Cells[1].Value = double.Parse(_dr["HDUSED"].ToString()).ToString("0.000");
                if (_n < n - 1)
                {
                    arrValues.Add(decimal.Parse(_dr["HDUSED"].ToString()));
                }
                else
                {
                    _s += decimal.Parse(_dr["HDUSED"].ToString());
                    if (arrValues.Count == n)
                    {
                        arrValues.RemoveAt(n - 1);
                    }
                    arrValues.Add(_s);
                }
                _n++;
            }
        }

        //填充表格--分属性用量
        private void ShowdgvACItemSummary(int n)
        {
            // Uses the same grid and top-N folding as ShowdgvACSummary, but each row's label is
            // the item name looked up in the item table from ic.GetCAItems rather than an ACNAME
            // column. If that call does not return ent.Yes, the grid keeps only its headers and
            // the pie lists stay empty.
            arrTexts.Clear();
            arrValues.Clear();

            dgv_Chart.Rows.Clear();
            dgv_Chart.Columns.Clear();
            dgv_Chart.Columns.Add("ACName", "属性名称");
            dgv_Chart.Columns.Add("HDUSED", "用量");
            dgv_Chart.Columns.Add("Percentage", "百分比");
            dgv_Chart.Columns[0].Width = 140;
            dgv_Chart.Columns[1].Width = 100;
            dgv_Chart.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv_Chart.Columns[2].Width = 100;
            dgv_Chart.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            aCNames = new string[dt_Chart.Rows.Count + 1];
            aCNames[0] = props[1];
            int _n = 0;
            double _bfb = 100;
            decimal _s = 0.000M;
            DataTable _dta = null;
            double dusedSum = 0.0;

            DataRow[] dr1 = dt_Chart.Select("true", "hdused desc");
            // The name column is chosen from props[7]: for props[7] = 2 it is ACITEM2NAME, and
            // int.Parse also turns 02 into 2.
            string strAcItem = "ACITEM" + int.Parse(props[7]) + "NAME";
            string strUnit = "吨";

            if (int.Parse(props[3]) == 1)
                strUnit = "度";


            dgv_Chart.Columns["HDUSED"].HeaderText += "(" + strUnit + ")";

            foreach (DataRow _dr in dr1)
            {
                    // This sum has no try block, so a value that does not parse throws to the
                    // caller.
                    dusedSum += double.Parse(_dr["HDUSED"].ToString());
            }

            if (ic.GetCAItems(ref _dta) == ent.Yes)
            {
                string strAcItemData = "";
                foreach (DataRow _dr in dr1)
                {
                    dgv_Chart.Rows.Add(1);
                    // The filter compares ITEMID with the row's acItem value inserted as text, and
                    // the first match is used. A row with no match makes [0] throw
                    // IndexOutOfRangeException.
                    strAcItemData = _dta.Select("ITEMID=" + _dr["acItem"])[0][strAcItem].ToString();
                 
                   
                    aCNames[_n + 1] = strAcItemData;
                    dgv_Chart.Rows[dgv_Chart.Rows.Count - 1].Cells[0].Value = aCNames[_n + 1];

                    double used100 = dusedSum == 0.0 ? 0.0 : (double.Parse(_dr["HDUSED"].ToString()) / dusedSum) * 100;
                    if (_n < n)
                    {
                        if (_n < n - 1)
                        {
                            _bfb -= used100;
                        }
                        arrTexts.Add(strAcItemData + " (" + used100.ToString("0.0") + "%)");
                    }
                    else
                    {
                        arrTexts.RemoveAt(n - 1);
                        arrTexts.Add("其它 (" + _bfb.ToString("0.0") + "%)");
                    }
                    dgv_Chart.Rows[dgv_Chart.Rows.Count - 1].Cells[1].Value = double.Parse(_dr["HDUSED"].ToString()).ToString("0.000");
                    dgv_Chart.Rows[dgv_Chart.Rows.Count - 1].Cells[2].Value = used100.ToString("0.0") + "%";
                    if (_n < n - 1)
                    {
                        arrValues.Add(decimal.Parse(_dr["HDUSED"].ToString()));
                    }
                    else
                    {
                        _s += decimal.Parse(_dr["HDUSED"].ToString());
                        if (arrValues.Count == n)
                        {
                            arrValues.RemoveAt(n - 1);
                        }
                        arrValues.Add(_s);
                    }
                    _n++;
                }
            }
        }

        //检查表格返回数据完整性
        private ent CheckDTChart(out string strNull)
        {
            // Treats a missing table, fewer than two columns or zero rows as empty. It then shows
            // the empty-data message and returns ent.No, which makes the calling Show* method
            // return ent.No as well.
            strNull = "";
            if (dt_Chart == null || dt_Chart.Columns.Count < 2 || dt_Chart.Rows.Count == 0)
            {
                strNull = "查询到空数据！";
                cEnum.Show(strNull);
                return ent.No;
            }
            return ent.Yes;
        }


        //显示7日数据
        private ent ShowMDChart()
        {
            // Chart type 1 fetches the data, splits dt_Chart into periods, sets the title strip,
            // passes arr_Chart to fzgc.ReSearch and fills the pivot grid. DecompositionDTChart
            // must run before both ReSearch and ShowdgvMD, since both read arr_Chart. Unit code
            // props[6] picks 度, 吨 or 千焦; any other code leaves labelTime empty.
            if (GetTableMD() == ent.Yes)
            {
                DecompositionDTChart();
                string[] strTitle = new string[3];
                strTitle[0] = props[7];
                strTitle[1] = props[1];
                switch (int.Parse(props[6]))
                {
                    case 1:
                        strTitle[2] = "单位：度";
                        break;
                    case 2: 
                        strTitle[2] = "单位：吨";
                        break;
                    case 3: 
                        strTitle[2] = "单位：千焦";
                        break;

                }
                // props[1] must have at least three underscore parts: A_B_C becomes "A: B-C".
                // GetDgvData later splits this text on ':' and '-' to rebuild its header.
                string[] titleParts = props[1].Split('_');
                lblTitleLeft.Text = titleParts[0] + ": " + titleParts[1]+ "-"+ titleParts[2];
                labelTime.Text = strTitle[2];
                fzgc.ReSearch(arr_Chart);
                ShowdgvMD(int.Parse(props[6]), int.Parse(props[7]));
                return ent.Yes;
            }
            else
                return ent.No;
        }

        //显示账户日用量明细
        private ent ShowACDetailsChart()
        {
            // Chart type 2 makes the whole dt_Chart the single arr_Chart entry, with no period
            // splitting. The unit code is props[3] and the cycle type is props[6]. With one entry,
            // GetDgvData exports the two-column layout.
            if (GetTableACDetails() == ent.Yes)
            {
                arr_Chart.Clear();
                arr_Chart.Add(dt_Chart);
                string[] strTitle = new string[3];
                strTitle[0] = props[6];
                strTitle[1] = props[1];
                switch (int.Parse(props[3]))
                {
                    case 1:
                        strTitle[2] = "单位：度";
                        break;
                    case 2:
                        strTitle[2] = "单位：吨";
                        break;
                    case 3:
                        strTitle[2] = "单位：千焦";
                        break;
                }
                string[] titleParts = props[1].Split('_');
                lblTitleLeft.Text = titleParts[0] + ": " + titleParts[1] + "-" + titleParts[2];
                labelTime.Text = strTitle[2];
                fzgc.ReSearch(arr_Chart);
                ShowdgvMD(int.Parse(props[3]), int.Parse(props[6]));
                return ent.Yes;
            }
            else
                return ent.No;
        }
        
        //---显示账户日用量前N名---
        private ent ShowACSummaryChart()
        {
            // Chart type 3 sets the title and unit as the other chart paths do, with the unit code
            // from props[3], then runs the grid method with nShowPic slices. fpc exists here
            // because ShowChart ran ShowPic for this type.
            if (GetTableACSummary() == ent.Yes)
            {
                string[] titleParts = props[1].Split('_');
                lblTitleLeft.Text = titleParts[0] + ": " + titleParts[1] + "-" + titleParts[2];

                switch (int.Parse(props[3]))
                {
                    case 1:
                        labelTime.Text = "单位：度";
                        break;

                    case 2:
                        labelTime.Text = "单位：吨";
                        break;

                    case 3:
                        labelTime.Text = "单位：千焦";
                        break;

                }
                ShowdgvACSummary(nShowPic);
                //--数据由显示表格事件填充--
                fpc.ShowPicChart(arrValues,arrTexts);
                return ent.Yes;
            }
            else
                return ent.No;
        }

        //显示分属性统计的账户周用量前N名
        private ent ShowACItemSummaryChart()
        {
            // Chart type 4 works like ShowACSummaryChart but uses the item-name grid.
            if (GetTableACItemSummary() == ent.Yes)
            {
                string[] titleParts = props[1].Split('_');
                lblTitleLeft.Text = titleParts[0] + ": " + titleParts[1] + "-" + titleParts[2];

                switch (int.Parse(props[3]))
                {
                    case 1:
                        labelTime.Text = "单位：度";
                        break;

                    case 2:
                        labelTime.Text = "单位：吨";
                        break;

                    case 3:
                        labelTime.Text = "单位：千焦";
                        break;

                }
                ShowdgvACItemSummary(nShowPic);
                //--数据由显示表格事件填充--
                fpc.ShowPicChart(arrValues, arrTexts);
                return ent.Yes;
            }
            else
                return ent.No;
        }

        //显示第五张报表
        private ent ShowReport5()
        {
            // Chart type 5 reads its unit code from props[4]. props[2] = 1 selects the subsystem
            // grid; any other value selects the ShowdgvACSummary grid, which also reads the unit
            // from props[4] because props[0] is 5.
            if (GetTableReport5() == ent.Yes)
            {
                string[] titleParts = props[1].Split('_');
                lblTitleLeft.Text = titleParts[0] + ": " + titleParts[1] + "-" + titleParts[2];

                switch (int.Parse(props[4]))
                {
                    case 1:
                        labelTime.Text = "单位：度";
                        break;

                    case 2:
                        labelTime.Text = "单位：吨";
                        break;

                    case 3:
                        labelTime.Text = "单位：千焦";
                        break;

                }

                if (props[2] == "1")
                    ShowReportSYS5(nShowPic);
                else
                  this.ShowdgvACSummary(nShowPic);
                //--数据由显示表格事件填充--
                fpc.ShowPicChart(arrValues, arrTexts);
                return ent.Yes;
            }
            else
                return ent.No;
        }

        //显示第六章报表
        private ent ShowReport6()
        {
            // Chart type 6 works like ShowACDetailsChart, with the whole table as one arr_Chart
            // entry; the unit code comes from props[4] and the cycle type from props[7].
            if (GetTableReport6() == ent.Yes)
            {
                arr_Chart.Clear();
                arr_Chart.Add(dt_Chart);
                string[] strTitle = new string[3];
                strTitle[0] = props[6];
                strTitle[1] = props[1];
                switch (int.Parse(props[4]))
                {
                    case 1:
                        strTitle[2] = "单位：度";
                        break;
                    case 2:
                        strTitle[2] = "单位：吨";
                        break;
                    case 3:
                        strTitle[2] = "单位：千焦";
                        break;
                }


                string[] titleParts = props[1].Split('_');
                lblTitleLeft.Text = titleParts[0] + ": " + titleParts[1] + "-" + titleParts[2];

                labelTime.Text = strTitle[2];
                fzgc.ReSearch(arr_Chart);
                ShowdgvMD(int.Parse(props[4]), int.Parse(props[7]));
                return ent.Yes;
            }
            else
                return ent.No;
        }
        
        /// <summary>
        /// Reports 21 to 23 fetch dt_Chart, then build a backslash-terminated parameter string and
        /// pass it, with the table and rdlcName, to fr. With props[1] = T_x, props[5] = S, props[6]
        /// = E, company C and user U, the string is T\S\E\C\U\. If the company or user lookup
        /// fails, a message is shown and that segment is left out, so later segments move up.
        /// </summary>
        private ent ShowDetailsForFinancialOperations(string rdlcName)
        {
            if (GetTableDetailsForFinancialOperations() == ent.Yes)
            {
                string _path = props[1].Split('_')[0] + @"\";
                _path = _path + props[5] + @"\";
                _path = _path + props[6] + @"\";
                sAuthority _sA = new sAuthority();
                if (ic.GetAuthority(ref _sA) == ent.Yes)
                {
                    _path = _path + _sA.CompanyName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取使用单位名称，请与系统管理员联系！");
                }
                sUserInfo _su = new sUserInfo();
                if (ic.GetUserInfo(ref _su) == ent.Yes)
                {
                    _path = _path + _su.UserName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取用户名称，请与系统管理员联系！");
                }
                fr.ShowDetailsForFinancialOperations(dt_Chart, _path, rdlcName);
                return ent.Yes;
            }
            else
                return ent.No;
        }
        //显示 -- 核算综合用量统计表
        private ent ShowAccountSummaryMeasures(string rdlcName)
        {
            if (GetTableAccountSummaryMeasures() == ent.Yes)
            {
                // Report 24's segments are the first props[1] part, props[4], props[5], the
                // company, then the user followed by the third props[1] part. That third part is
                // added only when the user lookup succeeds.
                string _path = props[1].Split('_')[0] + @"\";
                _path = _path + props[4] + @"\";
                _path = _path + props[5] + @"\";
                sAuthority _sA = new sAuthority();
                if (ic.GetAuthority(ref _sA) == ent.Yes)
                {
                    _path = _path + _sA.CompanyName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取使用单位名称，请与系统管理员联系！");
                }
                sUserInfo _su = new sUserInfo();
                if (ic.GetUserInfo(ref _su) == ent.Yes)
                {
                    _path = _path + _su.UserName + @"\" + props[1].Split('_')[2] + @"\";
                }
                else
                {
                    cEnum.Show("无法读取用户名称，请与系统管理员联系！");
                }
                fr.ShowDetailsForFinancialOperations(dt_Chart, _path, rdlcName);
                return ent.Yes;
            }
            else
                return ent.No;

        }
        //显示 -- 对象分类用量明细统计表
        private ent ShowStageAccUsedDetail(string rdlcName)
        {
            if (GetTableStageAccUsedDetail() == ent.Yes)
            {
                // Report 25 uses the same segments as report 24.
                string _path = props[1].Split('_')[0] + @"\";
                _path = _path + props[4] + @"\";
                _path = _path + props[5] + @"\";
                sAuthority _sA = new sAuthority();
                if (ic.GetAuthority(ref _sA) == ent.Yes)
                {
                    _path = _path + _sA.CompanyName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取使用单位名称，请与系统管理员联系！");
                }
                sUserInfo _su = new sUserInfo();
                if (ic.GetUserInfo(ref _su) == ent.Yes)
                {
                    _path = _path + _su.UserName + @"\" + props[1].Split('_')[2] + @"\";
                }
                else
                {
                    cEnum.Show("无法读取用户名称，请与系统管理员联系！");
                }
                fr.ShowDetailsForFinancialOperations(dt_Chart, _path, rdlcName);
                return ent.Yes;
            }
            else
                return ent.No;
        }
        //显示 -- 各个设备的用量统计汇总表
        private ent ShowSummaryForHardDrvice(string rdlcName)
        {
            // Report 26 passes props[0] as the report number to the shared fetch. The user segment
            // adds the third and fourth props[1] parts, so props[1] needs four underscore parts.
            if (GetTableSummaryForHardDrvice(int.Parse(props[0])) == ent.Yes)
            {
                string _path = props[1].Split('_')[0] + @"\";
                _path = _path + props[4] + @"\";
                _path = _path + props[5] + @"\";
                sAuthority _sA = new sAuthority();
                if (ic.GetAuthority(ref _sA) == ent.Yes)
                {
                    _path = _path + _sA.CompanyName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取使用单位名称，请与系统管理员联系！");
                }
                sUserInfo _su = new sUserInfo();
                if (ic.GetUserInfo(ref _su) == ent.Yes)
                {
                    _path = _path + _su.UserName + @"\" + props[1].Split('_')[2] + @"\" + props[1].Split('_')[3] + @"\";
                }
                else
                {
                    cEnum.Show("无法读取用户名称，请与系统管理员联系！");
                }
                fr.ShowDetailsForFinancialOperations(dt_Chart, _path, rdlcName);
                return ent.Yes;
            }
            else
                return ent.No;
        }
        //显示 -- 各个设备的用量统计明细表
        private ent ShowDetailsForHardDrvice(string rdlcName)
        {
            // Report 27 starts with props[5] and props[6], its query dates, rather than props[4]
            // and props[5]. The user segment adds the third and fourth props[1] parts.
            if (GetTableDetailsForHardDrvice() == ent.Yes)
            {
                string _path = props[1].Split('_')[0] + @"\";
                _path = _path + props[5] + @"\";
                _path = _path + props[6] + @"\";
                sAuthority _sA = new sAuthority();
                if (ic.GetAuthority(ref _sA) == ent.Yes)
                {
                    _path = _path + _sA.CompanyName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取使用单位名称，请与系统管理员联系！");
                }
                sUserInfo _su = new sUserInfo();
                if (ic.GetUserInfo(ref _su) == ent.Yes)
                {
                    _path = _path + _su.UserName + @"\" + props[1].Split('_')[2] + @"\" + props[1].Split('_')[3] + @"\";
                }
                else
                {
                    cEnum.Show("无法读取用户名称，请与系统管理员联系！");
                }
                fr.ShowDetailsForFinancialOperations(dt_Chart, _path, rdlcName);
                return ent.Yes;
            }
            else
                return ent.No;
        }
        //显示 -- 房号与电表对应关系表
        private ent ShowRM_HDReferenceTable(string rdlcName)
        {
            // Report 28 uses only the first props[1] part, the company and the user.
            if (GetTableRM_HDReferenceTable() == ent.Yes)
            {
                string _path = props[1].Split('_')[0] + @"\";
                sAuthority _sA = new sAuthority();
                if (ic.GetAuthority(ref _sA) == ent.Yes)
                {
                    _path = _path + _sA.CompanyName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取使用单位名称，请与系统管理员联系！");
                }
                sUserInfo _su = new sUserInfo();
                if (ic.GetUserInfo(ref _su) == ent.Yes)
                {
                    _path = _path + _su.UserName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取用户名称，请与系统管理员联系！");
                }
                fr.ShowDetailsForFinancialOperations(dt_Chart, _path, rdlcName);
                return ent.Yes;
            }
            else
                return ent.No;
        }
        //显示 -- 账户余额查询表
        private ent ShowACBalancesSummary(string rdlcName)
        {
            if (GetTableACBalancesSummary() == ent.Yes)
            {
                // Report 31 starts with the third props[1] part, then the first, then props[6] and
                // props[7], which are the query's dates.
                string _path = props[1].Split('_')[2] + @"\";
                _path = _path + props[1].Split('_')[0] + @"\";
                _path = _path + props[6] + @"\";
                _path = _path + props[7] + @"\";


                // Counts the rows whose NotEnough column equals 欠费 and appends the count as a
                // segment, for example 3\ for three such rows. The table must have a NotEnough
                // column for the filter to evaluate.
                DataRow[] dr = dt_Chart.Select("NotEnough='欠费'");
                _path = _path + dr.Length + @"\";
                sAuthority _sA = new sAuthority();
                if (ic.GetAuthority(ref _sA) == ent.Yes)
                {
                    _path = _path + _sA.CompanyName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取使用单位名称，请与系统管理员联系！");
                }
                sUserInfo _su = new sUserInfo();
                if (ic.GetUserInfo(ref _su) == ent.Yes)
                {
                    _path = _path + _su.UserName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取用户名称，请与系统管理员联系！");
                }
                fr.ShowDetailsForFinancialOperations(dt_Chart, _path, rdlcName);
                return ent.Yes;
            }
            else
                return ent.No;
        }
        //显示 -- 表具开户结算单
        private ent ShowAccStrike(string rdlcName)
        {
            if (GetTableAccStrike() == ent.Yes)
            {
                // Report 32 puts the company and user first, then the first props[1] part.
                string _path = "";
                sAuthority _sA = new sAuthority();
                if (ic.GetAuthority(ref _sA) == ent.Yes)
                {
                    _path = _path + _sA.CompanyName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取使用单位名称，请与系统管理员联系！");
                }
                sUserInfo _su = new sUserInfo();
                if (ic.GetUserInfo(ref _su) == ent.Yes)
                {
                    _path = _path + _su.UserName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取用户名称，请与系统管理员联系！");
                }
                _path = _path + props[1].Split('_')[0] + @"\";
                sAccount _sc = new sAccount();
                // If the account from props[3] is found, this adds its ACTelNum, the second
                // props[1] part and today's date in the culture's long date form. If it is not
                // found, these three segments are left out.
                if (ic.GetSelAccount(int.Parse(props[3]), ref _sc) == ent.Yes)
                {
                    _path = _path + _sc.ACTelNum + @"\";
                    _path = _path + props[1].Split('_')[1] + @"\";
                    _path = _path + DateTime.Now.ToLongDateString() + @"\";
                }

                // Appends seven values per row, in row order 3, 2, 4, 1, 0. Rows 3 and 4
                // contribute NowBackFee and NowFee, where rows 2, 1 and 0 contribute NowMinus and
                // NowDeduct. dt_Chart needs at least five rows with these columns.
                try
                {                  
                    _path = _path + dt_Chart.Rows[3]["BeforeLeft"].ToString() + @"\";
                    _path = _path + dt_Chart.Rows[3]["NowPuls"].ToString() + @"\";
                    _path = _path + dt_Chart.Rows[3]["NowEnable"].ToString() + @"\";
                    _path = _path + dt_Chart.Rows[3]["NowBackFee"].ToString() + @"\";
                    _path = _path + dt_Chart.Rows[3]["NowFee"].ToString() + @"\";
                    _path = _path + dt_Chart.Rows[3]["NowStrike"].ToString() + @"\";
                    _path = _path + dt_Chart.Rows[3]["NowBalance"].ToString() + @"\";

                    _path = _path + dt_Chart.Rows[2]["BeforeLeft"].ToString() + @"\";
                    _path = _path + dt_Chart.Rows[2]["NowPuls"].ToString() + @"\";
                    _path = _path + dt_Chart.Rows[2]["NowEnable"].ToString() + @"\";
                    _path = _path + dt_Chart.Rows[2]["NowMinus"].ToString() + @"\";
                    _path = _path + dt_Chart.Rows[2]["NowDeduct"].ToString() + @"\";
                    _path = _path + dt_Chart.Rows[2]["NowStrike"].ToString() + @"\";
                    _path = _path + dt_Chart.Rows[2]["NowBalance"].ToString() + @"\";

                    _path = _path + dt_Chart.Rows[4]["BeforeLeft"].ToString() + @"\";
                    _path = _path + dt_Chart.Rows[4]["NowPuls"].ToString() + @"\";
                    _path = _path + dt_Chart.Rows[4]["NowEnable"].ToString() + @"\";
                    _path = _path + dt_Chart.Rows[4]["NowBackFee"].ToString() + @"\";
                    _path = _path + dt_Chart.Rows[4]["NowFee"].ToString() + @"\";
                    _path = _path + dt_Chart.Rows[4]["NowStrike"].ToString() + @"\";
                    _path = _path + dt_Chart.Rows[4]["NowBalance"].ToString() + @"\";

                    _path = _path + dt_Chart.Rows[1]["BeforeLeft"].ToString() + @"\";
                    _path = _path + dt_Chart.Rows[1]["NowPuls"].ToString() + @"\";
                    _path = _path + dt_Chart.Rows[1]["NowEnable"].ToString() + @"\";
                    _path = _path + dt_Chart.Rows[1]["NowMinus"].ToString() + @"\";
                    _path = _path + dt_Chart.Rows[1]["NowDeduct"].ToString() + @"\";
                    _path = _path + dt_Chart.Rows[1]["NowStrike"].ToString() + @"\";
                    _path = _path + dt_Chart.Rows[1]["NowBalance"].ToString() + @"\";

                    _path = _path + dt_Chart.Rows[0]["BeforeLeft"].ToString() + @"\";
                    _path = _path + dt_Chart.Rows[0]["NowPuls"].ToString() + @"\";
                    _path = _path + dt_Chart.Rows[0]["NowEnable"].ToString() + @"\";
                    _path = _path + dt_Chart.Rows[0]["NowMinus"].ToString() + @"\";
                    _path = _path + dt_Chart.Rows[0]["NowDeduct"].ToString() + @"\";
                    _path = _path + dt_Chart.Rows[0]["NowStrike"].ToString() + @"\";
                    _path = _path + dt_Chart.Rows[0]["NowBalance"].ToString() + @"\";
                }
                catch
                {
                    // On a missing row or column the message is shown, and the string built so far
                    // is still passed to fr.
                    cEnum.Show("查询数据结构错误！请与管理员联系！");

                }
                fr.ShowDetailsForFinancialOperations(dt_Chart, _path, rdlcName);
                return ent.Yes;
            }
            else
                return ent.No;

        }
        //显示 -- 每天每小时 整点用量明细表
        private ent ShowMeterDayDetails()
        {
            // Report 33 reuses the device summary fetch with report number 33 and calls fr's
            // overload that takes only the table.
            if (GetTableSummaryForHardDrvice(int.Parse(props[0])) == ent.Yes)
            {
                fr.ShowDetailsForFinancialOperations(dt_Chart);
                return ent.Yes;
            }
            else
                return ent.No;
        }
        //显示 -- 账户缴费次数明细统计表
        private ent ShowReport34(string rdlcName)
        {
            if (GetTableReport34() == ent.Yes)
            {
                // Reports 34 and 35 share this layout: the first and third props[1] parts,
                // props[4], props[5], the company, the user, then the second props[1] part.
                string _path = props[1].Split('_')[0] + @"\";
                _path = _path + props[1].Split('_')[2] + @"\";
                _path = _path + props[4] + @"\";
                _path = _path + props[5] + @"\";
                sAuthority _sA = new sAuthority();
                if (ic.GetAuthority(ref _sA) == ent.Yes)
                {
                    _path = _path + _sA.CompanyName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取使用单位名称，请与系统管理员联系！");
                }
                sUserInfo _su = new sUserInfo();
                if (ic.GetUserInfo(ref _su) == ent.Yes)
                {
                    _path = _path + _su.UserName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取用户名称，请与系统管理员联系！");
                }
                _path = _path + props[1].Split('_')[1] + @"\";
                fr.ShowDetailsForFinancialOperations(dt_Chart, _path, rdlcName);
                return ent.Yes;
            }
            else
                return ent.No;
        }
        //显示 -- 账户缴费明细统计表
        private ent ShowReport35(string rdlcName)
        {
            if (GetTableReport35() == ent.Yes)
            {
                // Uses the same segment order as ShowReport34; only the fetch differs.
                string _path = props[1].Split('_')[0] + @"\";
                _path = _path + props[1].Split('_')[2] + @"\";
                _path = _path + props[4] + @"\";
                _path = _path + props[5] + @"\";
                sAuthority _sA = new sAuthority();
                if (ic.GetAuthority(ref _sA) == ent.Yes)
                {
                    _path = _path + _sA.CompanyName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取使用单位名称，请与系统管理员联系！");
                }
                sUserInfo _su = new sUserInfo();
                if (ic.GetUserInfo(ref _su) == ent.Yes)
                {
                    _path = _path + _su.UserName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取用户名称，请与系统管理员联系！");
                }
                _path = _path + props[1].Split('_')[1] + @"\";
                fr.ShowDetailsForFinancialOperations(dt_Chart, _path, rdlcName);
                return ent.Yes;
            }
            else
                return ent.No;
        }
        //显示 -- 账户销户单-不指定表
        private ent ShowReport36(string rdlcName)
        {
            if (GetTableReport36() == ent.Yes)
            {
                // Reports 36 and 37 use the first props[1] part, props[4], props[5], the company,
                // the user and the third props[1] part.
                string _path = props[1].Split('_')[0] + @"\";
                _path = _path + props[4] + @"\";
                _path = _path + props[5] + @"\";
                sAuthority _sA = new sAuthority();
                if (ic.GetAuthority(ref _sA) == ent.Yes)
                {
                    _path = _path + _sA.CompanyName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取使用单位名称，请与系统管理员联系！");
                }
                sUserInfo _su = new sUserInfo();
                if (ic.GetUserInfo(ref _su) == ent.Yes)
                {
                    _path = _path + _su.UserName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取用户名称，请与系统管理员联系！");
                }
                _path = _path + props[1].Split('_')[2] + @"\";
                fr.ShowDetailsForFinancialOperations(dt_Chart, _path, rdlcName);
                return ent.Yes;
            }
            else
                return ent.No;
        }
        //显示 -- 账户销户单-指定表
        private ent ShowReport37(string rdlcName)
        {
            if (GetTableReport37() == ent.Yes)
            {
                string _path = props[1].Split('_')[0] + @"\";
                _path = _path + props[4] + @"\";
                _path = _path + props[5] + @"\";
                sAuthority _sA = new sAuthority();
                if (ic.GetAuthority(ref _sA) == ent.Yes)
                {
                    _path = _path + _sA.CompanyName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取使用单位名称，请与系统管理员联系！");
                }
                sUserInfo _su = new sUserInfo();
                if (ic.GetUserInfo(ref _su) == ent.Yes)
                {
                    _path = _path + _su.UserName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取用户名称，请与系统管理员联系！");
                }
                _path = _path + props[1].Split('_')[2] + @"\";
                fr.ShowDetailsForFinancialOperations(dt_Chart, _path, rdlcName);
                return ent.Yes;
            }
            else
                return ent.No;
        }
        //显示 --核算日用量明细统计表--按账户归类
        private ent ShowReport38(string rdlcName)
        {
            // para is an extra value returned by the fetch. It is appended last without a trailing
            // backslash, unlike in reports 40, 45 and 46.
            string para = "";
            if (GetTableReport38(out para) == ent.Yes)
            {
                string _path = "";
                sAuthority _sA = new sAuthority();
                if (ic.GetAuthority(ref _sA) == ent.Yes)
                {
                    _path = _path + _sA.CompanyName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取使用单位名称，请与系统管理员联系！");
                }
                sUserInfo _su = new sUserInfo();
                if (ic.GetUserInfo(ref _su) == ent.Yes)
                {
                    _path = _path + _su.UserName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取用户名称，请与系统管理员联系！");
                }
                // Here the company and user come first, then the first props[1] part, props[4] and
                // props[5].
                _path = _path + props[1].Split('_')[0] + @"\";
                _path = _path + props[4] + @"\";
                _path = _path + props[5] + @"\";
                _path = _path + para;
                fr.ShowDetailsForFinancialOperations(dt_Chart, _path, rdlcName);
                return ent.Yes;
            }
            else
                return ent.No;
        }
        //显示 --核算日用量明细统计表--按设备归类
        private ent ShowReport39(string rdlcName)
        {
            if (GetTableReport39() == ent.Yes)
            {
                // Report 39 uses the first and second props[1] parts, the company, the user, then
                // the third part.
                string _path = props[1].Split('_')[0] + @"\";
                _path = _path + props[1].Split('_')[1] + @"\";
                sAuthority _sA = new sAuthority();
                if (ic.GetAuthority(ref _sA) == ent.Yes)
                {
                    _path = _path + _sA.CompanyName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取使用单位名称，请与系统管理员联系！");
                }
                sUserInfo _su = new sUserInfo();
                if (ic.GetUserInfo(ref _su) == ent.Yes)
                {
                    _path = _path + _su.UserName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取用户名称，请与系统管理员联系！");
                }
                _path = _path + props[1].Split('_')[2] + @"\";
                fr.ShowDetailsForFinancialOperations(dt_Chart, _path, rdlcName);
                return ent.Yes;
            }
            else
                return ent.No;
        }
        //显示 --当天数据收集用量统计表
        private ent ShowReport40(string rdlcName)
        {
            string para = "";
            if (GetTableReport40(out para) == ent.Yes)
            {
                string _path = "";
                sAuthority _sA = new sAuthority();
                if (ic.GetAuthority(ref _sA) == ent.Yes)
                {
                    _path = _path + _sA.CompanyName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取使用单位名称，请与系统管理员联系！");
                }
                sUserInfo _su = new sUserInfo();
                if (ic.GetUserInfo(ref _su) == ent.Yes)
                {
                    _path = _path + _su.UserName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取用户名称，请与系统管理员联系！");
                }
                // In report 40, the company and user are followed by the first props[1] part,
                // props[5], props[6] and para.
                _path = _path + props[1].Split('_')[0] + @"\";
                _path = _path + props[5] + @"\";
                _path = _path + props[6] + @"\";
                _path = _path + para + @"\";
                fr.ShowDetailsForFinancialOperations(dt_Chart, _path, rdlcName);
                return ent.Yes;
            }
            else
                return ent.No;
        }
        //显示 --当月数据收集用量统计表
        private ent ShowReport41(string rdlcName)
        {
            if (GetTableReport41() == ent.Yes)
            {
                // Report 41 uses the first props[1] part, props[5], props[6], the company, the
                // user and the third props[1] part.
                string _path = props[1].Split('_')[0] + @"\";
                _path = _path + props[5] + @"\";
                _path = _path + props[6] + @"\";
                sAuthority _sA = new sAuthority();
                if (ic.GetAuthority(ref _sA) == ent.Yes)
                {
                    _path = _path + _sA.CompanyName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取使用单位名称，请与系统管理员联系！");
                }
                sUserInfo _su = new sUserInfo();
                if (ic.GetUserInfo(ref _su) == ent.Yes)
                {
                    _path = _path + _su.UserName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取用户名称，请与系统管理员联系！");
                }
                _path = _path + props[1].Split('_')[2] + @"\";
                fr.ShowDetailsForFinancialOperations(dt_Chart, _path, rdlcName);
                return ent.Yes;
            }
            else
                return ent.No;
        }
        //显示 --交易原始记录统计表--按人分组
        private ent ShowReport43(string rdlcName)
        {
            if (GetTableReport43() == ent.Yes)
            {
                // In report 43, the first props[1] part, props[4], props[5] and the third props[1]
                // part come before the company and user.
                string _path = props[1].Split('_')[0] + @"\";
                _path = _path + props[4] + @"\";
                _path = _path + props[5] + @"\";
                _path = _path + props[1].Split('_')[2] + @"\";
                sAuthority _sA = new sAuthority();
                if (ic.GetAuthority(ref _sA) == ent.Yes)
                {
                    _path = _path + _sA.CompanyName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取使用单位名称，请与系统管理员联系！");
                }
                sUserInfo _su = new sUserInfo();
                if (ic.GetUserInfo(ref _su) == ent.Yes)
                {
                    _path = _path + _su.UserName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取用户名称，请与系统管理员联系！");
                }
                fr.ShowDetailsForFinancialOperations(dt_Chart, _path, rdlcName);
                return ent.Yes;
            }
            else
                return ent.No;
        }
        //显示 --交易原始记录统计表--按类别
        private ent ShowReport45(string rdlcName)
        {
            string para = "";
            if (GetTableReport45(out para) == ent.Yes)
            {
                string _path = "";
                sAuthority _sA = new sAuthority();
                if (ic.GetAuthority(ref _sA) == ent.Yes)
                {
                    _path = _path + _sA.CompanyName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取使用单位名称，请与系统管理员联系！");
                }
                sUserInfo _su = new sUserInfo();
                if (ic.GetUserInfo(ref _su) == ent.Yes)
                {
                    _path = _path + _su.UserName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取用户名称，请与系统管理员联系！");
                }
                // This path serves reports 45 and 47; props[4] and props[5] are the fetch's dates.
                _path = _path + props[1].Split('_')[0] + @"\";
                _path = _path + props[4] + @"\";
                _path = _path + props[5] + @"\";
                _path = _path + para + @"\";
                fr.ShowDetailsForFinancialOperations(dt_Chart, _path, rdlcName);
                return ent.Yes;
            }
            else
                return ent.No;
        }
        //显示 --交易原始记录统计表--按人分组
        private ent ShowReport46(string rdlcName)
        {
            string para = "";
            if (GetTableReport46(out para) == ent.Yes)
            {
                string _path = "";
                sAuthority _sA = new sAuthority();
                if (ic.GetAuthority(ref _sA) == ent.Yes)
                {
                    _path = _path + _sA.CompanyName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取使用单位名称，请与系统管理员联系！");
                }
                sUserInfo _su = new sUserInfo();
                if (ic.GetUserInfo(ref _su) == ent.Yes)
                {
                    _path = _path + _su.UserName + @"\";
                }
                else
                {
                    cEnum.Show("无法读取用户名称，请与系统管理员联系！");
                }
                // This path serves reports 46 and 48; props[5] and props[6] are the fetch's dates.
                _path = _path + props[1].Split('_')[0] + @"\";
                _path = _path + props[5] + @"\";
                _path = _path + props[6] + @"\";
                _path = _path + para + @"\";
                fr.ShowDetailsForFinancialOperations(dt_Chart, _path, rdlcName);
                return ent.Yes;
            }
            else
                return ent.No;
        }

        /// <summary>
        /// Exports any grid passed in through WriteCSV: a comment-style header block, a header row
        /// and one row per grid row. The header values come from props[1] only when it has exactly
        /// four underscore parts, taken as object, time range, unit and type from parts 0 to 3;
        /// otherwise they stay empty. An empty grid shows the no-data message instead.
        /// </summary>
        public void GetDgvArrData(DataGridView dgv)
        {
            ArrayList ls = new ArrayList();
            if (dgv.Rows.Count > 0)
            {
                string[] line;
                int i = 0;
                // Each header line is a two-element array, so it is written with a trailing comma
                // after joining.
                line = new string[] { "//*** TELRABEX 图表数据导出文件        ***//", "" };
                ls.Add(line);

                string[] titleParts = props[1].Split('_');
                string strOBJ = "", strTIME = "", strTYPE = "",strEC="";
                if (titleParts.Length == 4)
                {
                    strTYPE = titleParts[3];
                    strOBJ = titleParts[0];
                    strTIME = titleParts[1];
                    strEC = titleParts[2];
                }

                line = new string[] { "//*** 报表类型：" + strTYPE + "     ***//", "" };
                ls.Add(line);
                line = new string[] { "//*** 报表对象：" + strOBJ + "     ***//", "" };
                ls.Add(line);
                line = new string[] { "//*** 单位：" + strEC + "     ***//", "" };
                ls.Add(line);
                line = new string[] { "//*** 报表时间范围：" + strTIME + "     ***//", "" };
                ls.Add(line);
                line = new string[] { "//*** 导出日期：" + DateTime.Now.ToShortDateString() + "     ***//", "" };
                ls.Add(line);
                line = new string[] { "//*** 示例电子 ◎版权所有 2008-2009 \t***//", "" };
                ls.Add(line);

                line = new string[] { "" };
                ls.Add(line);
                line = new string[dgv.Columns.Count];
                i = 0;
                if (dgv.ColumnHeadersVisible)
                {
                    foreach (DataGridViewColumn dgvc in dgv.Columns)
                    {
                        // Each column header gets the suffix :String in the file.
                        line[i] = dgvc.HeaderText + ":String";
                        i++;
                    }
                    ls.Add(line);
                }

                foreach (DataGridViewRow dgvr in dgv.Rows)
                {
                    i = 0;
                    line = new string[dgv.Columns.Count];
                    foreach (DataGridViewCell dgvc in dgvr.Cells)
                    {
                        // Empty or missing cell values are written as empty fields, which keeps
                        // the columns aligned.
                        if (dgvc != null && dgvc.Value != null)
                        {
                            line[i] = dgvc.Value.ToString();
                        }
                        else
                        {
                            line[i] = "";
                        }
                        i++;
                    }
                    ls.Add(line);
                }
                WriteCSV(false, ls);
            }
            else
            {
                cEnum.Show("没有数据可以导出！");
            }
        }

        /// <summary>
        /// Chooses the hourly export when arr_Chart holds more than one period table; otherwise it
        /// writes the first two grid columns. arr_Chart keeps what the chart path left, so for the
        /// pie types it is still the initial empty list and the two-column branch runs.
        /// </summary>
        public void GetDgvData()
        {
            if (arr_Chart.Count > 1)
            {
                GetDgvDataByDay();
            }
            else
            {
                ArrayList ls = new ArrayList();
                if (dgv_Chart.Rows.Count > 0)
                {
                    string[] line;
                    line = new string[] { "//*** TELRABEX 图表数据导出文件        ***//", "" };
                    ls.Add(line);

                    // Rebuilds the header fields from the title strip. "A: B-C" splits on ':' into
                    // A and " B-C", then on '-' into the time " B" and the type C. A title with an
                    // extra ':' or '-' leaves these fields empty.
                    string[] titleParts = lblTitleLeft.Text.Split(':');
                    string strOBJ = "", strTIME = "", strTYPE = "";
                    if (titleParts.Length == 2)
                    {
                        strOBJ = titleParts[0];
                        string[] timeScal = titleParts[1].Split('-');
                        if (timeScal.Length == 2)
                        {
                            strTIME = timeScal[0];
                            strTYPE = timeScal[1];
                        }
                    }

                    line = new string[] { "//*** 报表类型：" + strTYPE + "     ***//", "" };
                    ls.Add(line);
                    line = new string[] { "//*** 报表对象：" + strOBJ + "     ***//", "" };
                    ls.Add(line);
                    line = new string[] { "//*** 报表时间范围：" + strTIME + "     ***//", "" };
                    ls.Add(line);
                    line = new string[] { "//*** 导出日期：" + DateTime.Now.ToShortDateString() + "     ***//", "" };
                    ls.Add(line);
                    line = new string[] { "//*** 示例电子 ◎版权所有 2008-2009 \t***//", "" };
                    ls.Add(line);

                    line = new string[] { "" };
                    ls.Add(line);
                    // Only the first two columns are exported, so the percentage column of the
                    // summary grids is not written.
                    line = new string[] { dgv_Chart.Columns[0].HeaderText, dgv_Chart.Columns[1].HeaderText };
                    ls.Add(line);

                    foreach (DataGridViewRow dgvr in dgv_Chart.Rows)
                    {
                        line = new string[2];
                        // Cells[0] is read with ToString directly, so it must hold a value. An
                        // empty usage cell leaves line[1] null, which String.Join writes as an
                        // empty field.
                        line[0] = dgvr.Cells[0].Value.ToString();
                        if (dgvr.Cells[1].Value != null)
                        {
                            line[1] = dgvr.Cells[1].Value.ToString();
                        }
                        ls.Add(line);
                    }
                    WriteCSV(false, ls);
                }
                else
                {
                    cEnum.Show("没有可以导出的数据！");
                }
            }
        }

        /// <summary>
        /// Writes one line per arr_Chart table in a 24-hour layout. Data lines are produced only
        /// for types 1 and 2, and only when the last GetCustom1 call set the hourly format; every
        /// other case writes just the header block.
        /// </summary>
        public void GetDgvDataByDay()
        {
            ArrayList ls = new ArrayList();
            if (dgv_Chart.Rows.Count > 0)
            {
                string[] line;
                line = new string[] { "//*** TELRABEX 图表数据导出文件        ***//", "" };
                ls.Add(line);

                string[] titleParts = lblTitleLeft.Text.Split(':');
                string strOBJ = "", strTIME = "", strTYPE = "";
                if (titleParts.Length == 2)
                {
                    strOBJ = titleParts[0];
                    string[] timeScal = titleParts[1].Split('-');
                    if (timeScal.Length == 2)
                    {
                        strTIME = timeScal[0];
                        strTYPE = timeScal[1];
                    }
                }

                line = new string[] { "//*** 报表类型：" + strTYPE + "     ***//", "" };
                ls.Add(line);
                line = new string[] { "//*** 报表对象：" + strOBJ + "     ***//", "" };
                ls.Add(line);
                line = new string[] { "//*** 报表时间范围：" + strTIME + "     ***//", "" };
                ls.Add(line);
                line = new string[] { "//*** 导出日期：" + DateTime.Now.ToShortDateString() + "     ***//", "" };
                ls.Add(line);
                line = new string[] { "//*** 版本号：V 1.0     ***//", "" };
                ls.Add(line);
                line = new string[] { "//*** 示例电子 ◎版权所有 2008-2009 \t***//", "" };
                ls.Add(line);

                line = new string[] { "" };
                ls.Add(line);

                switch (props[0])
                {
                    case "1":
                    case "2":

                        switch (strCustom)
                        {
                            case "yyyy-MM-dd HH:00:00":
                                line = new string[] { "", "00:00:00", "01:00:00", "02:00:00", "03:00:00", "04:00:00", "05:00:00", "06:00:00", "07:00:00", "08:00:00", "09:00:00", "10:00:00", "11:00:00", "12:00:00", "13:00:00", "14:00:00", "15:00:00", "16:00:00", "17:00:00", "18:00:00", "19:00:00", "20:00:00", "21:00:00", "22:00:00", "23:00:00" };
                                ls.Add(line);
                                foreach (DataTable dt in arr_Chart)
                                {
                                    line = new string[25];
                                    // Column 0 is the date text before the first space of the
                                    // table's first HDSAVETIME.
                                    line[0] = dt.Rows[0]["HDSAVETIME"].ToString().Split(' ')[0];
                                    foreach (DataRow dr in dt.Rows)
                                    {
                                        // The hour is read from the text after the space: a value
                                        // ending in 14:00:00 gives 14 and lands at index 15, under
                                        // the 14:00:00 header. Hours with no reading stay null and
                                        // are written as empty fields.
                                        string _strI = dr["HDSAVETIME"].ToString().Split(' ')[1].Split(':')[0];
                                        line[int.Parse(_strI) + 1] = dr["HDUSED"].ToString();
                                    }
                                    ls.Add(line);
                                }
                                break;
                        }
                        break;
                }
                WriteCSV(false, ls);
            }
        }

        /// <summary>
        /// Asks for a .csv file and writes each string array as one comma-joined line, in
        /// Encoding.Default. Cancelling the dialog writes nothing. Any exception while writing,
        /// such as the file being open elsewhere, shows the file-in-use message, and the dialog is
        /// disposed in every case.
        /// </summary>
        public void WriteCSV(bool append, ArrayList ls)
        {
            SaveFileDialog savefile = new SaveFileDialog();
            try
            {
                savefile.Filter = "csv Text Files(*.csv)|*.csv";
                if (savefile.ShowDialog() == DialogResult.OK)
                {
                    //---传false或者不传参数，文件存在的话，会先清空，然后再写入---
                    using (StreamWriter file = new StreamWriter(savefile.FileName, append, System.Text.Encoding.Default))
                    {
                        foreach (string[] strArr in ls)
                        {
                            file.WriteLine(String.Join(",", strArr));
                        }
                        file.Flush();
                        file.Close();
                    }
                    cEnum.Show("文件保存成功！");
                }
            }
            catch (Exception)
            {
                cEnum.Show("请检查导出的目标文件是否被使用！");
            }
            finally
            {
                savefile.Dispose();
            }
        }      
     
        #endregion

        #region ---以下为取数据库数据方法---
        //获取表之 --显示数据tab--y7日数据
        private ent GetTableMD()
        {
            // The fetch for chart type 1 maps props[2] and props[3] to hdID and hdPort, props[4]
            // and props[5] to the start and end, and props[7] to the cycle type. The result is
            // sorted by HDSAVETIME only in its DefaultView.
            ent ret;
            sGetMeterDataRecord sMD = new sGetMeterDataRecord();
            sMD.hdID = int.Parse(props[2]);
            sMD.hdPort = int.Parse(props[3]);
            sMD.startTime = DateTime.Parse(props[4]);
            sMD.endTime = DateTime.Parse(props[5]);
            // When the end is exactly six days after the start, fzgc.NoHs is called before the
            // fetch. fzgc exists here because ShowChart created it for type 1.
            if(sMD.startTime.AddDays(6)==sMD.endTime)
            {
                this.fzgc.NoHs();
            }
            sMD.cycleType = int.Parse(props[7]);

            // A failing ic call returns ent.No without a message, unlike the report fetches
            // further down.
            if (ic.GetTableForCurve(sMD, ref dt_Chart) == ent.Yes)
            {
                string strNull = "";
                ret = CheckDTChart(out strNull);
                if (ret == ent.Yes)
                {
                    dt_Chart.DefaultView.Sort = "HDSAVETIME asc";
                }
            }
            else
            {
                ret = ent.No;
            }
            return ret;
        }
        //获取显示账户十日用量明细统计表
        private ent GetTableACDetails()
        {
            // The fetch for chart type 2 maps props[2] to acID, props[3] to ascType, props[4] and
            // props[5] to the range, and props[6] to deType.
            ent ret;
            sGetAccountDataRecords sga = new sGetAccountDataRecords();
            sga.acID = int.Parse(props[2]);
            sga.ascType = int.Parse(props[3]);
            sga.startTime = DateTime.Parse(props[4]);
            sga.endTime = DateTime.Parse(props[5]);
            sga.deType = int.Parse(props[6]);

            if (ic.GetACDeData(sga, ref dt_Chart) == ent.Yes)
            {
                string strNull = "";
                ret = CheckDTChart(out strNull);
                if (ret == ent.Yes)
                {
                    dt_Chart.DefaultView.Sort = "HDSAVETIME asc";
                }
            }
            else
            {
                ret = ent.No;
            }
            return ret;
        }
        //获取各账户部门用量合计前N名
        private ent GetTableACSummary()
        {
            // The fetch for chart type 3 maps props[2] to acID, props[3] to ascType, and props[4]
            // and props[5] to the range.
            sGetAccountDataRecord sga = new sGetAccountDataRecord();
            sga.acID = int.Parse(props[2]);
            sga.ascType = int.Parse(props[3]);
            sga.startTime = DateTime.Parse(props[4]);
            sga.endTime = DateTime.Parse(props[5]);
            if (ic.GetPiceChartData(sga, ref dt_Chart) == ent.Yes)
            {
                string strNull = "";
                return CheckDTChart(out strNull);
            }
            else
                return ent.No;
        }
        //获取显示账户分属性统计的日用量前N名
        private ent GetTableACItemSummary()
        {
            // For chart type 4, acItem is ACITEM plus the integer in props[7], so 03 becomes
            // ACITEM3. This is the same integer ShowdgvACItemSummary uses for the name column.
            sGetAccountItemDataRecord sga = new sGetAccountItemDataRecord();
            sga.acID = int.Parse(props[2]);
            sga.ascType = int.Parse(props[3]);
            sga.startTime = DateTime.Parse(props[4]);
            sga.endTime = DateTime.Parse(props[5]);
            sga.acItem = "ACITEM" + int.Parse(props[7]);
            if (ic.GetPiceChartDatas(sga, ref dt_Chart) == ent.Yes)
            {
                string strNull = "";
                return CheckDTChart(out strNull);
            }
            else
                return ent.No;
        }

        //获取第五张报表
        private ent GetTableReport5()
        {
            // For chart type 5, props[3] is an underscore-separated list of integer codes, so
            // 1_4_7 gives {1, 4, 7}; an empty or non-numeric piece makes int.Parse throw. The
            // dates are cut to midnight with .Date.
            sReport_Param5 sRepoT = new sReport_Param5();
            sRepoT.sysType = int.Parse(props[2]);
            string[] codeTexts = props[3].Split('_');
            int[] codes = new int[codeTexts.Length];
            int _n = 0;
            foreach (string s in codeTexts)
            {
                codes[_n] = int.Parse(s);
                _n++;
            }
            sRepoT.sysCode = codes;
            sRepoT.acsType = int.Parse(props[4]);
            sRepoT.startTime = DateTime.Parse(props[5]).Date;
            sRepoT.endTime = DateTime.Parse(props[6]).Date;

            if (ic.GetTableReport5(sRepoT, ref dt_Chart) == ent.Yes)
            {
                string strNull = "";
                return CheckDTChart(out strNull);
            }
            else
                return ent.No;
        }

        //获取第六张报表
        private ent GetTableReport6()
        {
            // The fetch for chart type 6 works like GetTableReport5, adds props[7] as deType, and
            // sorts the view by HDSAVETIME.
            ent ret;
            sReport_Param6 sRepoT = new sReport_Param6();
            sRepoT.sysType = int.Parse(props[2]);
            string[] codeTexts = props[3].Split('_');
            int[] codes = new int[codeTexts.Length];
            int _n = 0;
            foreach (string s in codeTexts)
            {
                codes[_n] = int.Parse(s);
                _n++;
            }
            sRepoT.sysCode = codes;
            sRepoT.acsType = int.Parse(props[4]);
            sRepoT.startTime = DateTime.Parse(props[5]).Date;
            sRepoT.endTime = DateTime.Parse(props[6]).Date;
            sRepoT.deType = int.Parse(props[7]);
            if (ic.GetTableReport6(sRepoT, ref dt_Chart) == ent.Yes)
            {
                string strNull = "";
                ret = CheckDTChart(out strNull);
                if (ret == ent.Yes)
                {
                    dt_Chart.DefaultView.Sort = "HDSAVETIME asc";
                }
            }
            else
            {
                ret = ent.No;
            }
            return ret;
        }

        //财务报表明细
        private ent GetTableDetailsForFinancialOperations()
        {
            // The fetch for reports 21 to 23 maps props[3] to userID, props[4] to nPayType, and
            // props[5] and props[6] to the range. props[0] is passed so that one client call
            // serves all three. Report fetches like this one show a failure message themselves.
            sFinanceQuery sf = new sFinanceQuery();
            sf.userID = int.Parse(props[3]);
            sf.nPayType = int.Parse(props[4]);
            sf.startTime = DateTime.Parse(props[5]);
            sf.endTime = DateTime.Parse(props[6]);
            if (ic.GetTableDetailsForFinancialOperations(sf, ref dt_Chart,int.Parse(props[0])) == ent.Yes)
            {
                string strNull = "";
                return CheckDTChart(out strNull);
            }
            else
            {
                cEnum.Show("报表数据获取失败，请与系统管理员联系！");
                return ent.No;
            }
        }
        //获取显示 核算综合用量统计数据
        private ent GetTableAccountSummaryMeasures()
        {
            // For report 24, props[8] must hold at least eight underscore-separated integers, for
            // example 1_0_0_0_0_0_0_0; only the first eight are read. The dates keep their time
            // part here.
            sReport_Param24 sAs = new sReport_Param24();
            sAs.AccID = int.Parse(props[3]);
            sAs.startTime = DateTime.Parse(props[4]);
            sAs.endTime = DateTime.Parse(props[5]);
            sAs.isChild = int.Parse(props[6]);
            sAs.AccStat = int.Parse(props[7]);
            string[] sA = props[8].Split('_');
            sAs.AccItem = new int[8];
            sAs.AccItem[0] = int.Parse(sA[0]);
            sAs.AccItem[1] = int.Parse(sA[1]);
            sAs.AccItem[2] = int.Parse(sA[2]);
            sAs.AccItem[3] = int.Parse(sA[3]);
            sAs.AccItem[4] = int.Parse(sA[4]);
            sAs.AccItem[5] = int.Parse(sA[5]);
            sAs.AccItem[6] = int.Parse(sA[6]);
            sAs.AccItem[7] = int.Parse(sA[7]);
            if (ic.GetTableAccountSummaryMeasures(sAs, ref dt_Chart) == ent.Yes)
            {
                string strNull = "";
                return CheckDTChart(out strNull);
            }
            else
            {
                cEnum.Show("报表数据获取失败，请与系统管理员联系！");
                return ent.No;
            }
        }
        //获取显示 对象分类用量明细统计数据
        private ent GetTableStageAccUsedDetail()
        {
            // For report 25, props[6] is AccStat and the eight-item list moves to props[7].
            sReport_Param25 sAs = new sReport_Param25();
            sAs.AccID = int.Parse(props[3]);
            sAs.startTime = DateTime.Parse(props[4]);
            sAs.endTime = DateTime.Parse(props[5]);
            sAs.AccStat = int.Parse(props[6]);
            string[] sA = props[7].Split('_');
            sAs.AccItem = new int[8];
            sAs.AccItem[0] = int.Parse(sA[0]);
            sAs.AccItem[1] = int.Parse(sA[1]);
            sAs.AccItem[2] = int.Parse(sA[2]);
            sAs.AccItem[3] = int.Parse(sA[3]);
            sAs.AccItem[4] = int.Parse(sA[4]);
            sAs.AccItem[5] = int.Parse(sA[5]);
            sAs.AccItem[6] = int.Parse(sA[6]);
            sAs.AccItem[7] = int.Parse(sA[7]);
            if (ic.ShowStageAccUsedDetail(sAs, ref dt_Chart) == ent.Yes)
            {
                string strNull = "";
                return CheckDTChart(out strNull);
            }
            else
            {
                cEnum.Show("报表数据获取失败，请与系统管理员联系！");
                return ent.No;
            }
        }
        //获取显示 表具开户结算单
        private ent GetTableAccStrike()
        {
            // Report 32 uses the same parameter layout as report 25.
            sReport_Param32 sAs = new sReport_Param32();
            sAs.AccID = int.Parse(props[3]);
            sAs.startTime = DateTime.Parse(props[4]);
            sAs.endTime = DateTime.Parse(props[5]);
            sAs.AccStat = int.Parse(props[6]);
            string[] sA = props[7].Split('_');
            sAs.AccItem = new int[8];
            sAs.AccItem[0] = int.Parse(sA[0]);
            sAs.AccItem[1] = int.Parse(sA[1]);
            sAs.AccItem[2] = int.Parse(sA[2]);
            sAs.AccItem[3] = int.Parse(sA[3]);
            sAs.AccItem[4] = int.Parse(sA[4]);
            sAs.AccItem[5] = int.Parse(sA[5]);
            sAs.AccItem[6] = int.Parse(sA[6]);
            sAs.AccItem[7] = int.Parse(sA[7]);
            if (ic.GetTableAccStrike(sAs, ref dt_Chart) == ent.Yes)
            {
                string strNull = "";
                return CheckDTChart(out strNull);
            }
            else
            {
                cEnum.Show("报表数据获取失败，请与系统管理员联系！");
                return ent.No;
            }
        }

        //获取显示 各个设备的用量统计汇总表
        private ent GetTableSummaryForHardDrvice(int reportNum)
        {
            // Reports 26 and 33 pass props[6] and props[7] as text, without parsing; reportNum
            // tells the client which report is wanted.
            sMeterGroupTotal _sMGT = new sMeterGroupTotal();
            _sMGT.meterGroupID = int.Parse(props[3]);
            _sMGT.startDate = DateTime.Parse(props[4]).Date;
            _sMGT.endDate = DateTime.Parse(props[5]).Date;
            _sMGT.FilterValue = props[6];
            _sMGT.MeterItem = props[7];
            if (ic.GetTableSummaryForHardDrvice(_sMGT, ref dt_Chart,reportNum) == ent.Yes)
            {
                string strNull = "";
                return CheckDTChart(out strNull);
            }
            else
            {
                cEnum.Show("报表数据获取失败，请与系统管理员联系！");
                return ent.No;
            }
        }
        //获取显示 各个设备的用量统计明细表
        private ent GetTableDetailsForHardDrvice()
        {
            // For report 27, props[3] and props[4] are hdid and hdport, and the dates are props[5]
            // and props[6].
            sMeterDetail _sMD = new sMeterDetail();
            _sMD.hdid = int.Parse(props[3]);
            _sMD.hdport = int.Parse(props[4]);
            _sMD.startDate = DateTime.Parse(props[5]).Date;
            _sMD.endDate = DateTime.Parse(props[6]).Date;
            if (ic.GetTableDetailsForHardDrvice(_sMD, ref dt_Chart) == ent.Yes)
            {
                string strNull = "";
                return CheckDTChart(out strNull);
            }
            else
            {
                cEnum.Show("报表数据获取失败，请与系统管理员联系！");
                return ent.No;
            }
        }
        //获取显示 房号与电表对应关系表
        private ent GetTableRM_HDReferenceTable()
        {
            // Report 28 needs only the integer in props[3].
            int roomID = int.Parse(props[3]);
            if (ic.GetTableRM_HDReferenceTable(roomID, ref dt_Chart) == ent.Yes)
            {
                string strNull = "";
                return CheckDTChart(out strNull);
            }
            else
            {
                cEnum.Show("报表数据获取失败，请与系统管理员联系！");
                return ent.No;
            }
        }
        //获取显示 账户余额查询表
        private ent GetTableACBalancesSummary()
        {
            // For report 31, props[5] is parsed as a double with the current culture, so its
            // decimal separator must match that culture. The eight-item list is in props[9].
            sAccMoneyTotal _sAMT = new sAccMoneyTotal();
            _sAMT.AccID = int.Parse(props[3]);
            _sAMT.QType = int.Parse(props[4]);
            _sAMT.AlarmValue = double.Parse(props[5]);
            _sAMT.startTime = DateTime.Parse(props[6]).Date;
            _sAMT.endTime = DateTime.Parse(props[7]).Date;
            _sAMT.AccStat = int.Parse(props[8]);
            string[] sA = props[9].Split('_');
            _sAMT.AccItem = new int[8];
            _sAMT.AccItem[0] = int.Parse(sA[0]);
            _sAMT.AccItem[1] = int.Parse(sA[1]);
            _sAMT.AccItem[2] = int.Parse(sA[2]);
            _sAMT.AccItem[3] = int.Parse(sA[3]);
            _sAMT.AccItem[4] = int.Parse(sA[4]);
            _sAMT.AccItem[5] = int.Parse(sA[5]);
            _sAMT.AccItem[6] = int.Parse(sA[6]);
            _sAMT.AccItem[7] = int.Parse(sA[7]);
            if (ic.GetTableACBalancesSummary(_sAMT, ref dt_Chart) == ent.Yes)
            {
                string strNull = "";
                return CheckDTChart(out strNull);
            }
            else
            {
                cEnum.Show("报表数据获取失败，请与系统管理员联系！");
                return ent.No;
            }
        }
        //获取显示 账户缴次额统计
        private ent GetTableReport34()
        {
            // Report 34 maps props[6] to OpType and props[7] to AccStat, with the list in
            // props[8].
            sReport_Param34 sRep = new sReport_Param34();
            sRep.AccID = int.Parse(props[3]);
            sRep.startTime = DateTime.Parse(props[4]);
            sRep.endTime = DateTime.Parse(props[5]);
            sRep.OpType = int.Parse(props[6]);
            sRep.AccStat = int.Parse(props[7]);
            string[] sA = props[8].Split('_');
            sRep.AccItem = new int[8];
            sRep.AccItem[0] = int.Parse(sA[0]);
            sRep.AccItem[1] = int.Parse(sA[1]);
            sRep.AccItem[2] = int.Parse(sA[2]);
            sRep.AccItem[3] = int.Parse(sA[3]);
            sRep.AccItem[4] = int.Parse(sA[4]);
            sRep.AccItem[5] = int.Parse(sA[5]);
            sRep.AccItem[6] = int.Parse(sA[6]);
            sRep.AccItem[7] = int.Parse(sA[7]);
            if (ic.GetTableReport34(sRep, ref dt_Chart) == ent.Yes)
            {
                string strNull = "";
                return CheckDTChart(out strNull);
            }
            else
            {
                cEnum.Show("报表数据获取失败，请与系统管理员联系！");
                return ent.No;
            }
        }
        //获取显示 账户缴费明细统计表
        private ent GetTableReport35()
        {
            // Report 35 adds RType at props[6], shifting OpType, AccStat and the list one place up
            // from report 34.
            sReport_Param35 sRep = new sReport_Param35();
            sRep.AccID = int.Parse(props[3]);
            sRep.startTime = DateTime.Parse(props[4]);
            sRep.endTime = DateTime.Parse(props[5]);
            sRep.RType = int.Parse(props[6]);
            sRep.OpType = int.Parse(props[7]);
            sRep.AccStat = int.Parse(props[8]);
            string[] sA = props[9].Split('_');
            sRep.AccItem = new int[8];
            sRep.AccItem[0] = int.Parse(sA[0]);
            sRep.AccItem[1] = int.Parse(sA[1]);
            sRep.AccItem[2] = int.Parse(sA[2]);
            sRep.AccItem[3] = int.Parse(sA[3]);
            sRep.AccItem[4] = int.Parse(sA[4]);
            sRep.AccItem[5] = int.Parse(sA[5]);
            sRep.AccItem[6] = int.Parse(sA[6]);
            sRep.AccItem[7] = int.Parse(sA[7]);
            if (ic.GetTableReport35(sRep, ref dt_Chart) == ent.Yes)
            {
                string strNull = "";
                return CheckDTChart(out strNull);
            }
            else
            {
                cEnum.Show("报表数据获取失败，请与系统管理员联系！");
                return ent.No;
            }
        }
        //获取显示 账户销户单-不指定表
        private ent GetTableReport36()
        {
            // Report 36 uses the layout of report 25, with dates that keep their time part.
            sReport_Param36 sRep = new sReport_Param36();
            sRep.AccID = int.Parse(props[3]);
            sRep.startTime = DateTime.Parse(props[4]);
            sRep.endTime = DateTime.Parse(props[5]);
            sRep.AccStat = int.Parse(props[6]);
            string[] sA = props[7].Split('_');
            sRep.AccItem = new int[8];
            sRep.AccItem[0] = int.Parse(sA[0]);
            sRep.AccItem[1] = int.Parse(sA[1]);
            sRep.AccItem[2] = int.Parse(sA[2]);
            sRep.AccItem[3] = int.Parse(sA[3]);
            sRep.AccItem[4] = int.Parse(sA[4]);
            sRep.AccItem[5] = int.Parse(sA[5]);
            sRep.AccItem[6] = int.Parse(sA[6]);
            sRep.AccItem[7] = int.Parse(sA[7]);
            if (ic.GetTableDelReport36(sRep, ref dt_Chart) == ent.Yes)
            {
                string strNull = "";
                return CheckDTChart(out strNull);
            }
            else
            {
                cEnum.Show("报表数据获取失败，请与系统管理员联系！");
                return ent.No;
            }
        }
        //获取显示 账户销户单-指定表
        private ent GetTableReport37()
        {
            // Report 37 uses the layout of report 36, but the dates are cut to midnight.
            sReport_Param37 sRep = new sReport_Param37();
            sRep.AccID = int.Parse(props[3]);
            sRep.startTime = DateTime.Parse(props[4]).Date;
            sRep.endTime = DateTime.Parse(props[5]).Date;
            sRep.AccStat = int.Parse(props[6]);
            string[] sA = props[7].Split('_');
            sRep.AccItem = new int[8];
            sRep.AccItem[0] = int.Parse(sA[0]);
            sRep.AccItem[1] = int.Parse(sA[1]);
            sRep.AccItem[2] = int.Parse(sA[2]);
            sRep.AccItem[3] = int.Parse(sA[3]);
            sRep.AccItem[4] = int.Parse(sA[4]);
            sRep.AccItem[5] = int.Parse(sA[5]);
            sRep.AccItem[6] = int.Parse(sA[6]);
            sRep.AccItem[7] = int.Parse(sA[7]);
            if (ic.GetTableReport37(sRep, ref dt_Chart) == ent.Yes)
            {
                string strNull = "";
                return CheckDTChart(out strNull);
            }
            else
            {
                cEnum.Show("报表数据获取失败，请与系统管理员联系！");
                return ent.No;
            }
        }
        //获取显示 核算日用量明细统计表--账户归类
        private ent GetTableReport38(out string para)
        {
            // For report 38, para starts empty and is filled through the client call's ref
            // argument.
            para = "";
            sReport_Param38 sRep = new sReport_Param38();
            sRep.AccID = int.Parse(props[3]);
            sRep.startTime = DateTime.Parse(props[4]).Date;
            sRep.endTime = DateTime.Parse(props[5]).Date;
            sRep.AccStat = int.Parse(props[6]);
            string[] sA = props[7].Split('_');
            sRep.AccItem = new int[8];
            sRep.AccItem[0] = int.Parse(sA[0]);
            sRep.AccItem[1] = int.Parse(sA[1]);
            sRep.AccItem[2] = int.Parse(sA[2]);
            sRep.AccItem[3] = int.Parse(sA[3]);
            sRep.AccItem[4] = int.Parse(sA[4]);
            sRep.AccItem[5] = int.Parse(sA[5]);
            sRep.AccItem[6] = int.Parse(sA[6]);
            sRep.AccItem[7] = int.Parse(sA[7]);
            if (ic.GetTableReport38(sRep, ref dt_Chart,ref para) == ent.Yes)
            {
                string strNull = "";
                return CheckDTChart(out strNull);
            }
            else
            {
                cEnum.Show("报表数据获取失败，请与系统管理员联系！");
                return ent.No;
            }
        }
        //获取显示 核算日用量明细统计表--设备归类
        private ent GetTableReport39()
        {
            // Report 39 has no date range: props[4] is AlarmType, props[5] is AlarmValue parsed
            // with the current culture, and the list is in props[6].
            sReport_Param39 sRep = new sReport_Param39();
            sRep.AccID = int.Parse(props[3]);
            sRep.AlarmType = int.Parse(props[4]);
            sRep.AlarmValue = double.Parse(props[5]);
            string[] sA = props[6].Split('_');
            sRep.AccItem = new int[8];
            sRep.AccItem[0] = int.Parse(sA[0]);
            sRep.AccItem[1] = int.Parse(sA[1]);
            sRep.AccItem[2] = int.Parse(sA[2]);
            sRep.AccItem[3] = int.Parse(sA[3]);
            sRep.AccItem[4] = int.Parse(sA[4]);
            sRep.AccItem[5] = int.Parse(sA[5]);
            sRep.AccItem[6] = int.Parse(sA[6]);
            sRep.AccItem[7] = int.Parse(sA[7]);
            if (ic.GetTableReport39(sRep, ref dt_Chart) == ent.Yes)
            {
                string strNull = "";
                return CheckDTChart(out strNull);
            }
            else
            {
                cEnum.Show("报表数据获取失败，请与系统管理员联系！");
                return ent.No;
            }
        }
        //获取显示 当天数据收集用量统计表
        private ent GetTableReport40(out string para)
        {
            // Report 40 maps props[3] to sysType and parses the underscore code list in props[4]
            // as in GetTableReport5.
            para = "";
            sReport_Param40 sRep = new sReport_Param40();
            sRep.sysType = int.Parse(props[3]);
            string[] codeTexts = props[4].Split('_');
            int[] codes = new int[codeTexts.Length];
            int _n = 0;
            foreach (string s in codeTexts)
            {
                codes[_n] = int.Parse(s);
                _n++;
            }
            sRep.sysCode = codes;
            sRep.startTime = DateTime.Parse(props[5]).Date;
            sRep.endTime = DateTime.Parse(props[6]).Date;
            if (ic.GetTableReport40(sRep, ref dt_Chart,ref para) == ent.Yes)
            {
                string strNull = "";
                return CheckDTChart(out strNull);
            }
            else
            {
                cEnum.Show("报表数据获取失败，请与系统管理员联系！");
                return ent.No;
            }
        }
        //获取显示 当月数据收集用量统计表
        private ent GetTableReport41()
        {
            // Report 41 uses the same layout as report 40, without para.
            sReport_Param41 sRep = new sReport_Param41();
            sRep.sysType = int.Parse(props[3]);
            string[] codeTexts = props[4].Split('_');
            int[] codes = new int[codeTexts.Length];
            int _n = 0;
            foreach (string s in codeTexts)
            {
                codes[_n] = int.Parse(s);
                _n++;
            }
            sRep.sysCode = codes;
            sRep.startTime = DateTime.Parse(props[5]).Date;
            sRep.endTime = DateTime.Parse(props[6]).Date;
            if (ic.GetTableReport41(sRep, ref dt_Chart) == ent.Yes)
            {
                string strNull = "";
                return CheckDTChart(out strNull);
            }
            else
            {
                cEnum.Show("报表数据获取失败，请与系统管理员联系！");
                return ent.No;
            }
        }

        //获取显示 交易原始记录统计表--按人分组
        private ent GetTableReport43()
        {
            // Report 43 maps props[3] to userID and reads the range from props[4] and props[5].
            sReport_Param43 sRep = new sReport_Param43();
            sRep.userID = int.Parse(props[3]);
            sRep.startTime = DateTime.Parse(props[4]).Date;
            sRep.endTime = DateTime.Parse(props[5]).Date;

            if (ic.GetTableReport43(sRep, ref dt_Chart) == ent.Yes)
            {
                string strNull = "";
                return CheckDTChart(out strNull);
            }
            else
            {
                cEnum.Show("报表数据获取失败，请与系统管理员联系！");
                return ent.No;
            }
        }
        //获取显示 交易原始记录统计表--按类别
        private ent GetTableReport45(out string para)
        {
            // For reports 45 and 47, props[0] is passed as text so the client can tell them apart;
            // the list layout is that of report 25.
            para = "";
            sReport_Param45 sRep = new sReport_Param45();
            string reportNum = props[0];
            sRep.AccID = int.Parse(props[3]);
            sRep.startTime = DateTime.Parse(props[4]).Date;
            sRep.endTime = DateTime.Parse(props[5]).Date;
            sRep.AccStat = int.Parse(props[6]);
            string[] sA = props[7].Split('_');
            sRep.AccItem = new int[8];
            sRep.AccItem[0] = int.Parse(sA[0]);
            sRep.AccItem[1] = int.Parse(sA[1]);
            sRep.AccItem[2] = int.Parse(sA[2]);
            sRep.AccItem[3] = int.Parse(sA[3]);
            sRep.AccItem[4] = int.Parse(sA[4]);
            sRep.AccItem[5] = int.Parse(sA[5]);
            sRep.AccItem[6] = int.Parse(sA[6]);
            sRep.AccItem[7] = int.Parse(sA[7]);
            if (ic.GetTableReport45(reportNum, sRep, ref dt_Chart,ref para) == ent.Yes)
            {
                string strNull = "";
                return CheckDTChart(out strNull);
            }
            else
            {
                cEnum.Show("报表数据获取失败，请与系统管理员联系！");
                return ent.No;
            }
        }
        //获取显示 交易原始记录统计表--按人分组
        private ent GetTableReport46(out string para)
        {
            para = "";
            // Reports 46 and 48 use the code-list layout of report 40. They call the same client
            // method name with an sReport_Param46 and props[0].
            sReport_Param46 sRep = new sReport_Param46();
            string reportNum = props[0];
            sRep.sysType = int.Parse(props[3]);
            string[] codeTexts = props[4].Split('_');
            int[] codes = new int[codeTexts.Length];
            int _n = 0;
            foreach (string s in codeTexts)
            {
                codes[_n] = int.Parse(s);
                _n++;
            }
            sRep.sysCode = codes;
            sRep.startTime = DateTime.Parse(props[5]).Date;
            sRep.endTime = DateTime.Parse(props[6]).Date;
            if (ic.GetTableReport45(reportNum, sRep, ref dt_Chart,ref para) == ent.Yes)
            {
                string strNull = "";
                return CheckDTChart(out strNull);
            }
            else
            {
                cEnum.Show("报表数据获取失败，请与系统管理员联系！");
                return ent.No;
            }
        }
        #endregion

        #region ---以下为表格/图表事件---
        private void button_Search_Click(object sender, System.EventArgs e)
        {
            SetLinkText();
        }
        private void btnRef_Click(object sender, System.EventArgs e)
        {
            
        }

        private void button_Cancel_Click(object sender, System.EventArgs e)
        {
        }
        private void SetLinkText()
        {
        }

        private void link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only a control that has a Tag triggers ChangeDate, which receives the Tag's text.
            if (((Control)sender).Tag != null)
            {
                ChangeDate(((Control)sender).Tag.ToString());
            }
        }

        private void ChangeDate(string s)
        {
        }

        private void dtpBegin_ValueChanged(object sender, System.EventArgs e)
        {
            
        }
        #endregion

        /// <summary>
        /// Runs once per enable: it brings the window forward and stops the timer.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Activate();
            timer1.Enabled = false;
        }

        /// <summary>
        /// The first four ticks raise and show the wait label and picture. The fifth tick, about
        /// 1.75 s after enabling at 350 ms, stops the timer, hides them, resets halfMin and runs
        /// the Show* method for props[0]. The load runs on the UI thread, and the wait indicator is
        /// already hidden while the data is fetched.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (halfMin < 4)
            {
                lblWait.BringToFront();
                picWait.BringToFront();
                lblWait.Visible = true;
                picWait.Visible = true;
                halfMin++;
            }
            else
            {
                timer2.Enabled = false;
                lblWait.Visible = false;
                picWait.Visible = false;
                halfMin = 0;
                ent ret;
                // Several report codes share a layout name: 34 and 35 use Report_AccOPDetail, 38
                // and 40 use Report_38, 24 and 41 use Report_AccUsedTotal, 45 and 46 use
                // Report_45, and 47 and 48 use Report_47. Codes 47 and 48 go through ShowReport45
                // and ShowReport46.
                switch (props[0])
                {
                    case "1":
                        ret = ShowMDChart();
                        break;
                    case "2":
                        ret = ShowACDetailsChart();
                        break;
                    case "3":
                        ret = ShowACSummaryChart();
                        break;
                    case "4":
                        ret = ShowACItemSummaryChart();
                        break;
                    case "5":
                        ret = ShowReport5();
                        break;
                    case "6":
                        ret = ShowReport6();
                        break;
                    case "21":
                        ret = ShowDetailsForFinancialOperations("Report_FinanceDetail");
                        break;
                    case "22":
                        ret = ShowDetailsForFinancialOperations("Report_FinanceTotal");
                        break;
                    case "23":
                        ret = ShowDetailsForFinancialOperations("Report_FinanceCred");
                        break;
                    case "24":
                        ret = ShowAccountSummaryMeasures("Report_AccUsedTotal");
                        break;
                    case "25":
                        ret = ShowStageAccUsedDetail("Report_AccUsedDetail");
                        break;
                    case "26":
                        ret = ShowSummaryForHardDrvice("Report_MeterGroupTotal");
                        break;
                    case "27":
                        ret = ShowDetailsForHardDrvice("Report_MeterDetail");
                        break;
                    case "28":
                        ret = ShowRM_HDReferenceTable("Report_RoomToQueryNo");
                        break;
                    case "31":
                        ret = ShowACBalancesSummary("Report_AccMoneyTotal");
                        break;
                    case "32":
                        ret = ShowAccStrike("Report_AccStrike");
                        break;
                    case "33":
                        ret = ShowMeterDayDetails();
                        break;
                    case "34":
                        ret = ShowReport34("Report_AccOPDetail");
                        break;
                    case "35":
                        ret = ShowReport35("Report_AccOPDetail");
                        break;
                    case "36":
                        ret = ShowReport36("Report_AccStrikeDetail");
                        break;
                    case "37":
                        ret = ShowReport37("Report_AccMeterMoneyDetail");
                        break;
                    case "38":
                        ret = ShowReport38("Report_38");
                        break;
                    case "39":
                        ret = ShowReport39("Report_39");
                        break;
                    case "40":
                        ret = ShowReport40("Report_38");
                        break;
                    case "41":
                        ret = ShowReport41("Report_AccUsedTotal");
                        break;
                    case "43":
                        ret = ShowReport43("Report_43");
                        break;
                    case "45":
                        ret = ShowReport45("Report_45");
                        break;
                    case "46":
                        ret = ShowReport46("Report_45");
                        break;
                    case "47":
                        ret = ShowReport45("Report_47");
                        break;
                    case "48":
                        ret = ShowReport46("Report_47");
                        break;
                    default:
                        ret = ent.No;
                        break;
                }
                // On failure only chart types 1 and 2 are reset: the fzgc chart, the grid and both
                // title labels are cleared. Other types keep whatever is shown.
                if (ret == ent.No)
                {
                    switch (props[0])
                    {
                        case "1":
                        case "2":
                            if (fzgc != null)
                            {
                                fzgc.ZGCChartClear();
                                dgv_Chart.Rows.Clear();
                                dgv_Chart.Refresh();
                                label_Title.Text = "";
                                lblTitleLeft.Text = "";
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Opens a non-modal ReportBaseForm on the current arrValues and arrTexts; before a summary
        /// path has run, both lists are empty.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            ReportBaseForm frm = new ReportBaseForm(arrValues,arrTexts);
            frm.Show();
        }
	}
}
