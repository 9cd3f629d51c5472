/*
 * Checks the route monitoring screen, which needs a registered account; without one, the main menu
 * refuses to open it. With an account, selecting a vehicle lists each minute with smoothed
 * temperatures and the position as longitude then latitude. A T setting swaps the channels, and
 * the Excel button copies the rows to the clipboard.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static thermograph.Tests.TestHelper;

namespace thermograph.Tests
{
    public class RouteMonitoringTests
    {
        const string Vehicle = "TRUCK0000001";

        [Fact]
        public void RefusesToOpenWithoutARegisteredAccount()
        {
            ResetInstall();
            Form_Parent parent = new Form_Parent();
            parent.Show();
            Assert.Equal(new[] { "계정등록이 되어있지 않습니다.\r\n계정등록 후 하세요." }, Messages(() => Call(parent, "MenuCruz_Click", parent, EventArgs.Empty)));
            Assert.Empty(parent.MdiChildren);
            Assert.Empty(Get<TabControl>(parent, "tabForms").TabPages);
            parent.Close();
        }

        static Form_CruzMonitoring Open()
        {
            Form_CruzMonitoring frm = new Form_CruzMonitoring();
            frm.Show();
            Get<DateTimePicker>(frm, "dtStartDt").Value = new DateTime(2026, 3, 1);
            return frm;
        }

        static string[][] Click(Form_CruzMonitoring frm)
        {
            ListView list = Get<ListView>(frm, "LV_Grid");
            list.Items[0].Selected = true;
            Call(frm, "LV_Grid_Click", list, EventArgs.Empty);
            return Rows(Get<ListView>(frm, "listView1"));
        }

        [Fact]
        public void ClickListsTheRouteWithSmoothedReadingsAndExcelCopiesIt()
        {
            ResetInstall();
            MainWindowTests.Register();
            string path = WriteDtt(Vehicle, "20260301", new[] { 8, 0, -180, 40 }, new[] { 8, 1, 50, 40 }, new[] { 8, 2, -170, 45 });
            // The second minute has no longitude (filler bytes).
            byte[] dtt = System.IO.File.ReadAllBytes(path);
            // Sets bytes 7 to 10 of the second 32-byte record, which follows the 128-byte header,
            // to 0xFF. That row then shows longitude 0 while its latitude is kept.
            for (int b = 7; b < 11; b++) dtt[128 + 32 + b] = 0xFF;
            System.IO.File.WriteAllBytes(path, dtt);
            Form_CruzMonitoring frm = Open();
            Assert.Equal(new[] { new[] { Vehicle } }, Rows(Get<ListView>(frm, "LV_Grid")));

            // Channel 1 goes -18.0, then 5.0 smoothed to -16.8, then -17.0, which is 0.2 from
            // -16.8 and is kept; a channel 2 reading of 45 tenths shows as +04.5.
            string[][] rows = Click(frm);
            Assert.Equal(new[] { "08:00", "-18.0", "+04.0", "", "", "127.123456 37.512345" }, rows[0]);
            Assert.Equal(new[] { "08:01", "-16.8", "+04.0", "", "", "0 37.512345" }, rows[1]);
            Assert.Equal(new[] { "08:02", "-17.0", "+04.5" }, rows[2].Take(3));
            Assert.Equal(Vehicle, Get<TextBox>(frm, "textBox1").Text);
            Assert.Equal("2026년03월01일", Get<TextBox>(frm, "TB_VehcleDate").Text);
            Assert.Equal("참고 :", Get<Label>(frm, "label5").Text);

            // After MachineSet, label5 gains the note that the setting was applied, as well as the
            // swapped columns.
            ReportTests.MachineSet(Vehicle, "T");
            rows = Click(frm);
            Assert.Equal(new[] { "08:00", "+04.0", "-18.0" }, rows[0].Take(3));
            Assert.Equal("참고 : 설정등록 반영", Get<Label>(frm, "label5").Text);

            Messages(() => Call(frm, "btnExcel_Click", frm, EventArgs.Empty));
            Assert.StartsWith("운행일자\t2026년03월01일\n차량번호\t" + Vehicle + "\n운행시간\t1채널온도\t2채널온도\n08:00\t+04.0\t-18.0\t\n", Clipboard.GetText());

            // A new form that has run no query refuses Excel with the same message the report form
            // uses.
            Assert.Equal(new[] { "조회 후 실행하세요." }, Messages(() => Call(new Form_CruzMonitoring(), "btnExcel_Click", frm, EventArgs.Empty)));
            frm.Dispose();
        }
    }
}
