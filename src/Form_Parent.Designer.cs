namespace thermograph
{
    partial class Form_Parent
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MenuDataCollect = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCHSET = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuChart = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCruz = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuReport = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuServer = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tabForms = new System.Windows.Forms.TabControl();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusFtp = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusConvert = new System.Windows.Forms.ToolStripStatusLabel();
            this.bkFtp = new System.ComponentModel.BackgroundWorker();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuDataCollect,
            this.MenuCHSET,
            this.MenuChart,
            this.MenuCruz,
            this.MenuReport,
            this.MenuServer,
            this.MenuExit});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1200, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // MenuDataCollect
            // 
            this.MenuDataCollect.Name = "MenuDataCollect";
            this.MenuDataCollect.Text = "데이터수집";
            this.MenuDataCollect.Click += new System.EventHandler(this.MenuDataCollect_Click);
            // 
            // MenuCHSET
            // 
            this.MenuCHSET.Name = "MenuCHSET";
            this.MenuCHSET.Text = "채널설정";
            this.MenuCHSET.Click += new System.EventHandler(this.MenuCHSET_Click);
            // 
            // MenuChart
            // 
            this.MenuChart.Name = "MenuChart";
            this.MenuChart.Text = "분석그래프";
            this.MenuChart.Click += new System.EventHandler(this.MenuChart_Click);
            // 
            // MenuCruz
            // 
            this.MenuCruz.Name = "MenuCruz";
            this.MenuCruz.Text = "경로모니터링";
            this.MenuCruz.Click += new System.EventHandler(this.MenuCruz_Click);
            // 
            // MenuReport
            // 
            this.MenuReport.Name = "MenuReport";
            this.MenuReport.Text = "온도보고서";
            this.MenuReport.Click += new System.EventHandler(this.MenuReport_Click);
            // 
            // MenuServer
            // 
            this.MenuServer.Name = "MenuServer";
            this.MenuServer.Text = "서버 수신";
            this.MenuServer.Click += new System.EventHandler(this.MenuServer_Click);
            // 
            // MenuExit
            // 
            this.MenuExit.Name = "MenuExit";
            this.MenuExit.Text = "종료";
            this.MenuExit.Click += new System.EventHandler(this.MenuExit_Click);
            // 
            // tabForms
            // 
            this.tabForms.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabForms.Location = new System.Drawing.Point(0, 24);
            this.tabForms.Name = "tabForms";
            this.tabForms.SelectedIndex = 0;
            this.tabForms.Size = new System.Drawing.Size(1200, 22);
            this.tabForms.TabIndex = 1;
            this.tabForms.Visible = false;
            this.tabForms.SelectedIndexChanged += new System.EventHandler(this.tabForms_SelectedIndexChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusFtp,
            this.StatusConvert});
            this.statusStrip1.Location = new System.Drawing.Point(0, 738);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1200, 22);
            this.statusStrip1.TabIndex = 2;
            // 
            // StatusFtp
            // 
            this.StatusFtp.Name = "StatusFtp";
            this.StatusFtp.Size = new System.Drawing.Size(120, 17);
            // 
            // StatusConvert
            // 
            this.StatusConvert.Name = "StatusConvert";
            this.StatusConvert.Size = new System.Drawing.Size(120, 17);
            // 
            // bkFtp
            // 
            this.bkFtp.WorkerReportsProgress = true;
            this.bkFtp.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bkFtp_DoWork);
            this.bkFtp.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bkFtp_ProgressChanged);
            this.bkFtp.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bkFtp_RunWorkerCompleted);
            // 
            // Form_Parent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Controls.Add(this.tabForms);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.statusStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form_Parent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "온도기록 분석";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuDataCollect;
        private System.Windows.Forms.ToolStripMenuItem MenuCHSET;
        private System.Windows.Forms.ToolStripMenuItem MenuChart;
        private System.Windows.Forms.ToolStripMenuItem MenuCruz;
        private System.Windows.Forms.ToolStripMenuItem MenuReport;
        private System.Windows.Forms.ToolStripMenuItem MenuServer;
        private System.Windows.Forms.ToolStripMenuItem MenuExit;
        private System.Windows.Forms.TabControl tabForms;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel StatusFtp;
        private System.Windows.Forms.ToolStripStatusLabel StatusConvert;
        private System.ComponentModel.BackgroundWorker bkFtp;
    }
}
