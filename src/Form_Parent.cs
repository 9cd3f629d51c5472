using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace thermograph
{
    /// <summary>
    /// 메인 화면. 메뉴로 각 화면을 열고, 탭으로 열린 화면(MDI 자식창)을 바꾼다.
    /// </summary>
    public partial class Form_Parent : Form
    {
        public Form_Parent()
        {
            InitializeComponent();
        }

        #region 메뉴
        private void MenuDataCollect_Click(object sender, EventArgs e)
        {
            using (Form_DataCollect_1 frm = new Form_DataCollect_1())
                frm.ShowDialog(this);
        }

        private void MenuCHSET_Click(object sender, EventArgs e)
        {
            using (Form_CHSET frm = new Form_CHSET())
                frm.ShowDialog(this);
        }

        private void MenuChart_Click(object sender, EventArgs e)
        {
            Form_ChartTee frm = new Form_ChartTee();
            frm.TabCtrl = tabForms;
            frm.TabPag = NewTabPage(frm);
            ShowTabForm(frm);
        }

        private void MenuCruz_Click(object sender, EventArgs e)
        {
            Form_CruzMonitoring frm = new Form_CruzMonitoring();
            frm.TabCtrl = tabForms;
            frm.TabPag = NewTabPage(frm);
            ShowTabForm(frm);
        }

        private void MenuReport_Click(object sender, EventArgs e)
        {
            Form_Report frm = new Form_Report();
            frm.TabCtrl = tabForms;
            frm.TabPag = NewTabPage(frm);
            ShowTabForm(frm);
        }

        private void MenuServer_Click(object sender, EventArgs e)
        {
            if (bkFtp.IsBusy) return;
            StatusConvert.Text = "";
            bkFtp.RunWorkerAsync(DateTime.Now.ToString("yyyyMMdd"));
        }

        private void MenuExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region 서버 수신
        /// <summary>
        /// Conf\AgentConfig.xml의 FTP 설정으로 그날(yyyyMMdd) 폴더의 기록 파일을 설치 폴더의
        /// Type\yyyyMMdd 폴더로 받는다.
        /// </summary>
        private void bkFtp_DoWork(object sender, DoWorkEventArgs e)
        {
            ConfXmlAgent conf = new ConfXmlAgent();
            Func<string, string> ftpConf = key => conf.confRead(ConfXmlAgent.ConfType.Agent, "FTP", key);
            string strDate = (string)e.Argument;
            string strRootPath = Application.StartupPath + "\\..";

            FtpWebClient ftp = new FtpWebClient(ftpConf("Server"), ftpConf("Port"), ftpConf("Type"), ftpConf("User"), ftpConf("Password"), ftpConf("Encoding"));
            ftp.FtpWebDownload(string.Empty, strDate, strRootPath, ftpConf("RemotePath"), bkFtp);
            e.Result = strRootPath + "\\" + ftpConf("Type") + "\\" + strDate;
        }

        private void bkFtp_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            StatusFtp.Text = e.UserState.ToString();
        }

        /// <summary>
        /// 받은 TDAT*.bin 파일을 DATA\yyyymmdd\*.dtt로 변환하고 변환한 파일 수를 보여 준다.
        /// </summary>
        private void bkFtp_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            int count = 0;
            DirectoryInfo dir = new DirectoryInfo((string)e.Result);
            if (dir.Exists)
            {
                Analysys_G3T analysys = new Analysys_G3T();
                foreach (FileInfo fi in dir.GetFiles("TDAT*.bin"))
                {
                    if (analysys.DataExport(fi.FullName, Application.StartupPath + "\\..\\DATA")) count++;
                }
            }
            StatusConvert.Text = count.ToString() + "개 파일 변환";
        }
        #endregion

        #region 탭 윈도우
        private TabPage NewTabPage(Form frm)
        {
            TabPage tabPag = new TabPage(frm.Text);
            tabPag.Tag = frm;
            tabForms.TabPages.Add(tabPag);
            return tabPag;
        }

        private void ShowTabForm(Form frm)
        {
            frm.MdiParent = this;
            frm.FormClosed += TabForm_FormClosed;
            try
            {
                frm.Show();
            }
            catch (NullReferenceException)
            {
                // Mono의 MDI 창 관리자는 Load 중에 스스로 닫힌 화면(계정 없는 경로 모니터링)을
                // 마저 배치하다가 예외를 낸다. 화면은 이미 닫혔다.
                if (!frm.IsDisposed) throw;
            }
        }

        private void tabForms_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabForms.SelectedTab == null) return;
            Form frm = tabForms.SelectedTab.Tag as Form;
            if (frm != null && frm != ActiveMdiChild)
                frm.Activate();
        }

        /// <summary>
        /// 화면이 닫힌 뒤 앞에 나온 화면에는 Activated가 오지 않으므로, 그 화면의 탭을 선택한다.
        /// </summary>
        private void TabForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            foreach (TabPage tabPag in tabForms.TabPages)
            {
                if (tabPag.Tag == ActiveMdiChild)
                    tabForms.SelectedTab = tabPag;
            }
        }

        /// <summary>
        /// 자식창이 닫힐 때(FormClosing) 부른다. 닫히는 화면은 활성 자식창이며, 그 탭은 자식창이
        /// 직접 지운다. 탭이 지워지며 다른 탭이 선택될 때 닫히는 화면이 다시 활성화되지 않도록
        /// 탭과 화면의 연결을 끊는다.
        /// </summary>
        public void User_DeleteTabWiondows()
        {
            foreach (TabPage tabPag in tabForms.TabPages)
            {
                if (tabPag.Tag == ActiveMdiChild)
                    tabPag.Tag = null;
            }
        }
        #endregion
    }
}
