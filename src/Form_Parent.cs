using System;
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

        private void MenuExit_Click(object sender, EventArgs e)
        {
            Close();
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
