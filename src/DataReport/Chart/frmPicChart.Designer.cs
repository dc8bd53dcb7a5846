namespace IXRITOR.TELRABEX.Client.DataReport
{
    partial class frmPicChart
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPicChart));
            this.panelZgc = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.p1 = new System.Windows.Forms.Panel();
            this.pc1 = new System.Windows.Forms.Panel();
            this.lblItems1 = new System.Windows.Forms.Label();
            this.p5 = new System.Windows.Forms.Panel();
            this.pc5 = new System.Windows.Forms.Panel();
            this.lblItems5 = new System.Windows.Forms.Label();
            this.p2 = new System.Windows.Forms.Panel();
            this.pc2 = new System.Windows.Forms.Panel();
            this.lblItems2 = new System.Windows.Forms.Label();
            this.p4 = new System.Windows.Forms.Panel();
            this.pc4 = new System.Windows.Forms.Panel();
            this.lblItems4 = new System.Windows.Forms.Label();
            this.p3 = new System.Windows.Forms.Panel();
            this.pc3 = new System.Windows.Forms.Panel();
            this.lblItems3 = new System.Windows.Forms.Label();
            this.panelPic = new System.Windows.Forms.Panel();
            this.panelZgc.SuspendLayout();
            this.panel16.SuspendLayout();
            this.p1.SuspendLayout();
            this.p5.SuspendLayout();
            this.p2.SuspendLayout();
            this.p4.SuspendLayout();
            this.p3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelZgc
            // 
            this.panelZgc.BackColor = System.Drawing.Color.Transparent;
            this.panelZgc.Controls.Add(this.label1);
            this.panelZgc.Controls.Add(this.panel16);
            this.panelZgc.Controls.Add(this.panelPic);
            this.panelZgc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelZgc.Location = new System.Drawing.Point(0, 0);
            this.panelZgc.Name = "panelZgc";
            this.panelZgc.Size = new System.Drawing.Size(720, 320);
            this.panelZgc.TabIndex = 23;
            // 
            // label1
            // 
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(487, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 16);
            this.label1.TabIndex = 24;
            this.label1.Text = "导出数据";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.Click += new System.EventHandler(this.导出数据ToolStripMenuItem_Click);
            // 
            // panel16
            // 
            this.panel16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel16.Controls.Add(this.p1);
            this.panel16.Controls.Add(this.p5);
            this.panel16.Controls.Add(this.p2);
            this.panel16.Controls.Add(this.p4);
            this.panel16.Controls.Add(this.p3);
            this.panel16.Location = new System.Drawing.Point(568, 5);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(144, 103);
            this.panel16.TabIndex = 7;
            // 
            // p1
            // 
            this.p1.Controls.Add(this.pc1);
            this.p1.Controls.Add(this.lblItems1);
            this.p1.Location = new System.Drawing.Point(1, 1);
            this.p1.Name = "p1";
            this.p1.Size = new System.Drawing.Size(142, 20);
            this.p1.TabIndex = 3;
            this.p1.Visible = false;
            // 
            // pc1
            // 
            this.pc1.BackColor = System.Drawing.Color.Blue;
            this.pc1.Location = new System.Drawing.Point(2, 2);
            this.pc1.Name = "pc1";
            this.pc1.Size = new System.Drawing.Size(43, 16);
            this.pc1.TabIndex = 1;
            // 
            // lblItems1
            // 
            this.lblItems1.AutoSize = true;
            this.lblItems1.Location = new System.Drawing.Point(51, 4);
            this.lblItems1.Name = "lblItems1";
            this.lblItems1.Size = new System.Drawing.Size(41, 12);
            this.lblItems1.TabIndex = 2;
            this.lblItems1.Text = "label2";
            // 
            // p5
            // 
            this.p5.Controls.Add(this.pc5);
            this.p5.Controls.Add(this.lblItems5);
            this.p5.Location = new System.Drawing.Point(1, 81);
            this.p5.Name = "p5";
            this.p5.Size = new System.Drawing.Size(142, 20);
            this.p5.TabIndex = 4;
            this.p5.Visible = false;
            // 
            // pc5
            // 
            this.pc5.Location = new System.Drawing.Point(2, 2);
            this.pc5.Name = "pc5";
            this.pc5.Size = new System.Drawing.Size(43, 16);
            this.pc5.TabIndex = 1;
            // 
            // lblItems5
            // 
            this.lblItems5.AutoSize = true;
            this.lblItems5.Location = new System.Drawing.Point(51, 4);
            this.lblItems5.Name = "lblItems5";
            this.lblItems5.Size = new System.Drawing.Size(41, 12);
            this.lblItems5.TabIndex = 2;
            this.lblItems5.Text = "label6";
            // 
            // p2
            // 
            this.p2.Controls.Add(this.pc2);
            this.p2.Controls.Add(this.lblItems2);
            this.p2.Location = new System.Drawing.Point(1, 21);
            this.p2.Name = "p2";
            this.p2.Size = new System.Drawing.Size(142, 20);
            this.p2.TabIndex = 4;
            this.p2.Visible = false;
            // 
            // pc2
            // 
            this.pc2.Location = new System.Drawing.Point(2, 2);
            this.pc2.Name = "pc2";
            this.pc2.Size = new System.Drawing.Size(43, 16);
            this.pc2.TabIndex = 1;
            // 
            // lblItems2
            // 
            this.lblItems2.AutoSize = true;
            this.lblItems2.Location = new System.Drawing.Point(51, 4);
            this.lblItems2.Name = "lblItems2";
            this.lblItems2.Size = new System.Drawing.Size(41, 12);
            this.lblItems2.TabIndex = 2;
            this.lblItems2.Text = "label3";
            // 
            // p4
            // 
            this.p4.Controls.Add(this.pc4);
            this.p4.Controls.Add(this.lblItems4);
            this.p4.Location = new System.Drawing.Point(1, 61);
            this.p4.Name = "p4";
            this.p4.Size = new System.Drawing.Size(142, 20);
            this.p4.TabIndex = 5;
            this.p4.Visible = false;
            // 
            // pc4
            // 
            this.pc4.Location = new System.Drawing.Point(2, 2);
            this.pc4.Name = "pc4";
            this.pc4.Size = new System.Drawing.Size(43, 16);
            this.pc4.TabIndex = 1;
            // 
            // lblItems4
            // 
            this.lblItems4.AutoSize = true;
            this.lblItems4.Location = new System.Drawing.Point(51, 4);
            this.lblItems4.Name = "lblItems4";
            this.lblItems4.Size = new System.Drawing.Size(41, 12);
            this.lblItems4.TabIndex = 2;
            this.lblItems4.Text = "label5";
            // 
            // p3
            // 
            this.p3.Controls.Add(this.pc3);
            this.p3.Controls.Add(this.lblItems3);
            this.p3.Location = new System.Drawing.Point(1, 41);
            this.p3.Name = "p3";
            this.p3.Size = new System.Drawing.Size(142, 20);
            this.p3.TabIndex = 4;
            this.p3.Visible = false;
            // 
            // pc3
            // 
            this.pc3.Location = new System.Drawing.Point(2, 2);
            this.pc3.Name = "pc3";
            this.pc3.Size = new System.Drawing.Size(43, 16);
            this.pc3.TabIndex = 1;
            // 
            // lblItems3
            // 
            this.lblItems3.AutoSize = true;
            this.lblItems3.Location = new System.Drawing.Point(51, 4);
            this.lblItems3.Name = "lblItems3";
            this.lblItems3.Size = new System.Drawing.Size(41, 12);
            this.lblItems3.TabIndex = 2;
            this.lblItems3.Text = "label4";
            // 
            // panelPic
            // 
            this.panelPic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPic.Location = new System.Drawing.Point(33, 52);
            this.panelPic.Name = "panelPic";
            this.panelPic.Size = new System.Drawing.Size(565, 251);
            this.panelPic.TabIndex = 0;
            // 
            // frmPicChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(720, 320);
            this.Controls.Add(this.panelZgc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmPicChart";
            this.ShowInTaskbar = false;
            this.Text = "frmPicChart";
            this.Load += new System.EventHandler(this.frmPicChart_Load);
            this.panelZgc.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.p1.ResumeLayout(false);
            this.p1.PerformLayout();
            this.p5.ResumeLayout(false);
            this.p5.PerformLayout();
            this.p2.ResumeLayout(false);
            this.p2.PerformLayout();
            this.p4.ResumeLayout(false);
            this.p4.PerformLayout();
            this.p3.ResumeLayout(false);
            this.p3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelZgc;
        private System.Windows.Forms.Panel panelPic;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Panel p1;
        private System.Windows.Forms.Panel pc1;
        private System.Windows.Forms.Label lblItems1;
        private System.Windows.Forms.Panel p5;
        private System.Windows.Forms.Panel pc5;
        private System.Windows.Forms.Label lblItems5;
        private System.Windows.Forms.Panel p2;
        private System.Windows.Forms.Panel pc2;
        private System.Windows.Forms.Label lblItems2;
        private System.Windows.Forms.Panel p4;
        private System.Windows.Forms.Panel pc4;
        private System.Windows.Forms.Label lblItems4;
        private System.Windows.Forms.Panel p3;
        private System.Windows.Forms.Panel pc3;
        private System.Windows.Forms.Label lblItems3;
        private System.Windows.Forms.Label label1;
    }
}
