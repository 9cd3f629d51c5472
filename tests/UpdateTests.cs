/*
 * Runs Form_Update and FormVersionChk against Python's http.server, which serves
 * stubs/update-server on loopback port 8000 as a class fixture. Each test resets the install, then
 * edits or reads Conf\VersionConfig.xml by XPath. It runs the form's background-worker body
 * synchronously through reflection while Messages answers and records every message box raised.
 * Together the tests cover the version comparison, which files land in Update, the versions
 * written back to the config, and the messages shown for an unreachable server or for nothing
 * newer.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using static thermograph.Tests.TestHelper;

namespace thermograph.Tests
{
    /// <summary>The update server stand-in: a static HTTP server over stubs/update-server, as README starts it.</summary>
    public class UpdateServer : IDisposable
    {
        private readonly Process server;

        public UpdateServer()
        {
            // StartServer polls the port up to 100 times, 100 ms apart, so this waits at most
            // about ten seconds and returns even if the server never answered.
            server = StartServer("python3", "-m http.server 8000 --bind 127.0.0.1 --directory \"" + Path.Combine(RepoRoot, "stubs", "update-server") + "\"", 8000);
        }

        public void Dispose()
        {
            // The fixture is disposed after every test in the class has run, so one server serves
            // them all.
            server.Kill();
        }
    }

    public class UpdateTests : IClassFixture<UpdateServer>
    {
        /// <summary>
        /// Each test edits this copy, and ResetInstall restores it from the repository at the start
        /// of the next test.
        /// </summary>
        static string ConfPath { get { return Path.Combine(Root, "Conf", "VersionConfig.xml"); } }

        static void SetConf(string xpath, string value)
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(ConfPath);
            xml.SelectSingleNode(xpath).Value = value;
            xml.Save(ConfPath);
        }

        static string Conf(string xpath)
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(ConfPath);
            return xml.SelectSingleNode(xpath).Value;
        }

        /// <summary>
        /// The form is shown so that it exists on screen, then DoWork is invoked directly on the
        /// test thread with the form as sender. Message boxes raised inside are closed by the timer
        /// in Messages.
        /// </summary>
        static System.Collections.Generic.List<string> Update()
        {
            Form_Update frm = new Form_Update();
            frm.Show();
            return Messages(() => Call(frm, "backgroundWorker1_DoWork", frm, new DoWorkEventArgs(null)));
        }

        [Fact]
        public void StartAsksTheUpdateServerWhetherANewerVersionExists()
        {
            ResetInstall();
            // The shipped Agent version is older than the server's 1.0.1. Setting it equal to or
            // above 1.0.1 makes the check report nothing newer.
            Assert.True(FormVersionChk.CheckVersion());
            SetConf("/Version/Agent/Version/text()", "1.0.1");
            Assert.False(FormVersionChk.CheckVersion());
            SetConf("/Version/Agent/Version/text()", "1.0.10");
            Assert.False(FormVersionChk.CheckVersion());
            SetConf("/Version/Agent/Version/text()", "0.9.9");
            // With an older local version but an unreachable URL the check still returns false, so
            // a failed request counts as no update.
            SetConf("/Version/DownLoad/URL/text()", "http://127.0.0.1:9/");
            Assert.False(FormVersionChk.CheckVersion());
        }

        [Fact]
        public void UpdateFetchesEveryNewerFileAndRecordsItsVersion()
        {
            ResetInstall();
            Form_Update frm = new Form_Update();
            frm.Show();
            // Exactly one message box is expected, the one shown when the download finishes.
            Assert.Equal(new[] { "다운로드가 완료되었습니다. \r\n\r\n업데이트를 위해 다음 실행되는 파일을 설치해주세요." },
                Messages(() => Call(frm, "backgroundWorker1_DoWork", frm, new DoWorkEventArgs(null))));

            Assert.Equal(File.ReadAllText(Path.Combine(RepoRoot, "stubs", "update-server", "ClientUpdateTSS", "1.0.1", "Bin", "readme.txt")),
                File.ReadAllText(Path.Combine(Root, "Update", "readme.txt")));
            // thermograph.exe is listed at version 1 both locally and on the server, so it is
            // skipped. readme.txt is listed lower locally than the server's 2, so it is fetched.
            Assert.False(File.Exists(Path.Combine(Root, "Update", "thermograph.exe")));
            Assert.Equal("2", Conf("/Version/List/readme.txt/@ver"));
            Assert.Equal("1", Conf("/Version/List/thermograph.exe/@ver"));
            Assert.Equal("1.0.1", Conf("/Version/Agent/Version/text()"));
            Assert.Equal("1.0.1", Conf("/Version/UPGRADER/Version/text()"));
            // The list holds each fetched file's server-relative path, and LbCount shows
            // done/total.
            Assert.Equal(new[] { "\\Bin\\readme.txt" }, Get<ListBox>(frm, "listDownLoad").Items.Cast<string>());
            Assert.Equal("1/1", Get<Label>(frm, "LbCount").Text);
        }

        [Fact]
        public void AFileTheServerLacksKeepsItsOldVersion()
        {
            ResetInstall();
            // The server's list names thermograph.exe at ver 1, but its folder has no such file.
            SetConf("/Version/List/thermograph.exe/@ver", "0");
            Assert.Contains("파일을 내려받는 중 오류가 발생하였습니다.", Update());
            // The failed file keeps its old version, while readme.txt is still fetched and
            // recorded at 2.
            Assert.Equal("0", Conf("/Version/List/thermograph.exe/@ver"));
            Assert.Equal("2", Conf("/Version/List/readme.txt/@ver"));
        }

        [Fact]
        public void UpdateSaysSoWhenTheServerCannotBeReachedOrNothingIsNewer()
        {
            ResetInstall();
            SetConf("/Version/DownLoad/URL/text()", "http://127.0.0.1:9/");
            Assert.Equal(new[] { "버전 정보를 내려받을 수 없습니다.\r\n업데이트 시도가 반복되면, 프로그램을 삭제 후 \r\n홈페이지에서 다운받아 다시 설치하세요." }, Update());

            SetConf("/Version/DownLoad/URL/text()", "http://127.0.0.1:8000/");
            // With readme.txt now at 2 and thermograph.exe already at 1, no file on the server is
            // newer.
            SetConf("/Version/List/readme.txt/@ver", "2");
            Assert.Equal("최신 버전입니다. 업데이트 대상이 없습니다.", Update().First());
            // The update then ends the program (Application.Exit): take its quit message here.
            Application.DoEvents();
            Assert.False(File.Exists(Path.Combine(Root, "Update", "readme.txt")));
        }
    }
}
