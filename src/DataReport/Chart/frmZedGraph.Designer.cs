namespace IXRITOR.TELRABEX.Client.DataReport
{
    partial class frmZedGraph
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.panelZgc = new System.Windows.Forms.Panel();
            this.rbCurve = new System.Windows.Forms.RadioButton();
            this.rbBar = new System.Windows.Forms.RadioButton();
            this.chkArea = new System.Windows.Forms.CheckBox();
            this.lblYMax = new System.Windows.Forms.Label();
            this.nudYMax = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.panelPic = new System.Windows.Forms.Panel();
            this.panelZgc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudYMax)).BeginInit();
            this.SuspendLayout();
            // 
            // panelZgc
            // 
            this.panelZgc.BackColor = System.Drawing.Color.Transparent;
            this.panelZgc.Controls.Add(this.rbCurve);
            this.panelZgc.Controls.Add(this.rbBar);
            this.panelZgc.Controls.Add(this.chkArea);
            this.panelZgc.Controls.Add(this.lblYMax);
            this.panelZgc.Controls.Add(this.nudYMax);
            this.panelZgc.Controls.Add(this.label1);
            this.panelZgc.Controls.Add(this.panelPic);
            this.panelZgc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelZgc.Location = new System.Drawing.Point(0, 0);
            this.panelZgc.Name = "panelZgc";
            this.panelZgc.Size = new System.Drawing.Size(720, 320);
            this.panelZgc.TabIndex = 23;
            // 
            // rbCurve
            // 
            this.rbCurve.AutoSize = true;
            this.rbCurve.Checked = true;
            this.rbCurve.Location = new System.Drawing.Point(12, 8);
            this.rbCurve.Name = "rbCurve";
            this.rbCurve.Size = new System.Drawing.Size(47, 16);
            this.rbCurve.TabIndex = 25;
            this.rbCurve.TabStop = true;
            this.rbCurve.Text = "曲线";
            this.rbCurve.CheckedChanged += new System.EventHandler(this.rbCurve_CheckedChanged);
            // 
            // rbBar
            // 
            this.rbBar.AutoSize = true;
            this.rbBar.Location = new System.Drawing.Point(65, 8);
            this.rbBar.Name = "rbBar";
            this.rbBar.Size = new System.Drawing.Size(47, 16);
            this.rbBar.TabIndex = 26;
            this.rbBar.Text = "柱状";
            this.rbBar.CheckedChanged += new System.EventHandler(this.rbCurve_CheckedChanged);
            // 
            // chkArea
            // 
            this.chkArea.AutoSize = true;
            this.chkArea.Location = new System.Drawing.Point(118, 8);
            this.chkArea.Name = "chkArea";
            this.chkArea.Size = new System.Drawing.Size(48, 16);
            this.chkArea.TabIndex = 27;
            this.chkArea.Text = "区域";
            this.chkArea.CheckedChanged += new System.EventHandler(this.chkArea_CheckedChanged);
            // 
            // lblYMax
            // 
            this.lblYMax.AutoSize = true;
            this.lblYMax.Location = new System.Drawing.Point(180, 10);
            this.lblYMax.Name = "lblYMax";
            this.lblYMax.Size = new System.Drawing.Size(65, 12);
            this.lblYMax.TabIndex = 28;
            this.lblYMax.Text = "Y轴最大值";
            // 
            // nudYMax
            // 
            this.nudYMax.Location = new System.Drawing.Point(250, 6);
            this.nudYMax.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nudYMax.Name = "nudYMax";
            this.nudYMax.Size = new System.Drawing.Size(80, 21);
            this.nudYMax.TabIndex = 29;
            this.nudYMax.ValueChanged += new System.EventHandler(this.nudYMax_ValueChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(640, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 16);
            this.label1.TabIndex = 24;
            this.label1.Text = "导出数据";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.Click += new System.EventHandler(this.导出数据ToolStripMenuItem_Click);
            // 
            // panelPic
            // 
            this.panelPic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPic.Location = new System.Drawing.Point(0, 32);
            this.panelPic.Name = "panelPic";
            this.panelPic.Size = new System.Drawing.Size(720, 288);
            this.panelPic.TabIndex = 0;
            // 
            // frmZedGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(720, 320);
            this.Controls.Add(this.panelZgc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmZedGraph";
            this.ShowInTaskbar = false;
            this.Text = "frmZedGraph";
            this.Load += new System.EventHandler(this.frmZedGraph_Load);
            this.panelZgc.ResumeLayout(false);
            this.panelZgc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudYMax)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelZgc;
        private System.Windows.Forms.Panel panelPic;
        private System.Windows.Forms.RadioButton rbCurve;
        private System.Windows.Forms.RadioButton rbBar;
        private System.Windows.Forms.CheckBox chkArea;
        private System.Windows.Forms.Label lblYMax;
        private System.Windows.Forms.NumericUpDown nudYMax;
        private System.Windows.Forms.Label label1;
    }
}
