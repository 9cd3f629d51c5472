/*
 * Covers login and the main window. On a fresh install, the first login registers the account that
 * later logins must match and that route monitoring reads back. Each successful login hides the
 * login form and opens one Form_Parent. The Form_Parent menu handlers open each screen as an MDI
 * child with its own tab, in the order clicked. Closing a screen removes its tab, and the tab
 * strip is hidden once none remain. Register and OpenScreens are shared setup, and they rely on
 * ResetInstall having run so that the account registered is driver01 with password secret.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static thermograph.Tests.TestHelper;

namespace thermograph.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Fills both boxes and clicks login. It returns the form, and through messages it returns
        /// what was shown during the click; an empty list means the login went through.
        /// </summary>
        static Form_Login Login(string id, string password, out System.Collections.Generic.List<string> messages)
        {
            Form_Login login = new Form_Login();
            Get<TextBox>(login, "TB_ID").Text = id;
            Get<TextBox>(login, "TB_PASS").Text = password;
            messages = Messages(() => Call(login, "BtnLogin_Click", login, EventArgs.Empty));
            return login;
        }

        /// <summary>
        /// On a fresh install this first login registers driver01 with secret. The main window it
        /// opens is closed at once, so the caller starts without one.
        /// </summary>
        internal static void Register()
        {
            System.Collections.Generic.List<string> messages;
            Form_Login login = Login("driver01", "secret", out messages);
            Application.OpenForms.OfType<Form_Parent>().Single().Close();
        }

        [Fact]
        public void FirstLoginRegistersTheAccountAndOpensTheMainWindow()
        {
            ResetInstall();
            System.Collections.Generic.List<string> messages;
            // An empty id is refused before any account is stored, so no main window opens.
            Login("", "secret", out messages);
            Assert.Equal(new[] { "아이디를 입력하세요." }, messages);
            Assert.Empty(Application.OpenForms.OfType<Form_Parent>());

            Form_Login login = Login("driver01", "secret", out messages);
            Assert.Empty(messages);
            Assert.False(login.Visible);
            Form_Parent parent = Application.OpenForms.OfType<Form_Parent>().Single();

            // The account is stored in the layout that route monitoring reads.
            Form_CruzMonitoring cruz = new Form_CruzMonitoring();
            Call(cruz, "FileLoad");
            Assert.Equal("driver01", Get<string>(cruz, "strUserId"));

            // Closing the main window also disposes the hidden login form.
            parent.Close();
            Assert.True(login.IsDisposed);
        }

        [Fact]
        public void LaterLoginsMustMatchTheRegisteredAccount()
        {
            ResetInstall();
            Register();
            System.Collections.Generic.List<string> messages;
            // A wrong password and a wrong id get the same message, and neither opens a window.
            Login("driver01", "wrong", out messages);
            Assert.Equal(new[] { "아이디 또는 비밀번호가 맞지 않습니다." }, messages);
            Login("driver02", "secret", out messages);
            Assert.Equal(new[] { "아이디 또는 비밀번호가 맞지 않습니다." }, messages);
            Assert.Empty(Application.OpenForms.OfType<Form_Parent>());

            Login("driver01", "secret", out messages);
            Assert.Empty(messages);
            Application.OpenForms.OfType<Form_Parent>().Single().Close();
        }

        /// <summary>Opens the main window of a registered account and clicks the menus in order.</summary>
        static Form_Parent OpenScreens(out TabControl tabs, params string[] menus)
        {
            ResetInstall();
            Register();
            System.IO.Directory.CreateDirectory(Data);
            Form_Parent parent = new Form_Parent();
            parent.Show();
            tabs = Get<TabControl>(parent, "tabForms");
            // Each name is a Form_Parent menu handler, invoked in turn, so the tabs appear in this
            // order.
            foreach (string menu in menus)
                Call(parent, menu, parent, EventArgs.Empty);
            return parent;
        }

        [Fact]
        public void MenuOpensEachScreenInItsOwnTabAndClosingAScreenRemovesItsTab()
        {
            TabControl tabs;
            Form_Parent parent = OpenScreens(out tabs, "MenuChart_Click", "MenuCruz_Click", "MenuReport_Click");
            Assert.Equal(new[] { "분석그래프", "경로데이터 모니터링", "온도보고서" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
            Assert.True(tabs.Visible);
            Assert.Equal(3, parent.MdiChildren.Length);

            // Selecting the first tab makes its form, the chart screen, the active MDI child.
            tabs.SelectedIndex = 0;
            Assert.IsType<Form_ChartTee>(parent.ActiveMdiChild);

            Form_Report report = parent.MdiChildren.OfType<Form_Report>().Single();
            report.Activate();
            // Btn_Close_Click closes the report; its tab goes, and the other two tabs keep their
            // order.
            Call(report, "Btn_Close_Click", report, EventArgs.Empty);
            Assert.Equal(new[] { "분석그래프", "경로데이터 모니터링" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
            Assert.Equal(2, parent.MdiChildren.Length);

            // Closing every remaining child leaves the tab control with no pages, and it is then
            // hidden.
            foreach (Form child in parent.MdiChildren)
            {
                child.Activate();
                child.Close();
            }
            Assert.Empty(tabs.TabPages);
            Assert.False(tabs.Visible);

            // These two menus open no tab; each shows exactly one captured message, and for
            // channel settings that message is the text asserted here.
            Assert.Equal(new[] { "온도채널 설정" }, Messages(() => Call(parent, "MenuCHSET_Click", parent, EventArgs.Empty)));
            Assert.Single(Messages(() => Call(parent, "MenuDataCollect_Click", parent, EventArgs.Empty)));
            parent.Close();
        }

        [Fact]
        public void AfterAScreenClosesTheSelectedTabIsTheScreenInFront()
        {
            TabControl tabs;
            Form_Parent parent = OpenScreens(out tabs, "MenuReport_Click", "MenuCruz_Click", "MenuChart_Click");
            tabs.SelectedIndex = 0;
            Form_Report report = parent.MdiChildren.OfType<Form_Report>().Single();
            Call(report, "Btn_Close_Click", report, EventArgs.Empty);
            // DoEvents lets the messages queued by the close run before the check; the selected
            // tab's Tag must then be the MDI child now in front.
            Application.DoEvents();
            Assert.Same(parent.ActiveMdiChild, tabs.SelectedTab.Tag);
            parent.Close();
        }
    }
}
