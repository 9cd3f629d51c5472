/*
 * Checks the temperature report form on recorder files for 2026-03-01. Selecting the first vehicle
 * fills Lv_AnalData with five columns per minute: the time, channel 1 and channel 2 with sign and
 * one decimal, then two empty columns. Readings that jump more than six degrees are smoothed, a
 * vehicle registered with T has its channels swapped, and the copy and Excel buttons put the rows
 * on the clipboard. Open, Click and MachineSet are also used by the chart and route tests.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static thermograph.Tests.TestHelper;

namespace thermograph.Tests
{
    public class ReportTests
    {
        const string Vehicle = "TRUCK0000001";

        internal static Form_Report Open()
        {
            Form_Report frm = new Form_Report();
            frm.Show();
            Get<DateTimePicker>(frm, "dtStartDt").Value = new DateTime(2026, 3, 1);
            return frm;
        }

        /// <summary>
        /// Selects the first listed vehicle, calls the click handler, and returns the report rows
        /// as text.
        /// </summary>
        internal static string[][] Click(Form_Report frm)
        {
            ListView list = Get<ListView>(frm, "Lv_List");
            list.Items[0].Selected = true;
            Call(frm, "Lv_List_Click", list, EventArgs.Empty);
            return Rows(Get<ListView>(frm, "Lv_AnalData"));
        }

        /// <summary>MACHINESET.SET as Form_CHSET writes it: a 16-byte header, then one 16-byte row per vehicle.</summary>
        internal static void MachineSet(string vehicle, string channel)
        {
            // Example for TRUCK0000001 with T: bytes 0 to 7 hold SET FILE, byte 8 holds the row
            // count 1, the twelve id bytes go to 16 to 27, the letter goes to 28, and bytes 29 to
            // 31 are 0xFF.
            byte[] file = new byte[32];
            Encoding.ASCII.GetBytes("SET FILE").CopyTo(file, 0);
            file[8] = 1;
            Encoding.ASCII.GetBytes(vehicle + channel).CopyTo(file, 16);
            file[29] = file[30] = file[31] = 0xFF;
            File.WriteAllBytes(Path.Combine(Application.StartupPath, "MACHINESET.SET"), file);
        }

        [Fact]
        public void ClickOnAVehicleListsItsReadings()
        {
            ResetInstall();
            WriteDtt(Vehicle, "20260301", new[] { 8, 0, -180, 40 }, new[] { 8, 1, -175, 42 });
            Form_Report frm = Open();

            Assert.Equal(new[] { Vehicle }, Rows(Get<ListView>(frm, "Lv_List"))[0]);
            string[][] rows = Click(frm);
            // Readings of -180 and 40 tenths give -18.0 and +04.0; readings of -175 and 42 give
            // -17.5 and +04.2.
            Assert.Equal(new[] { "08:00", "-18.0", "+04.0", "", "" }, rows[0]);
            Assert.Equal(new[] { "08:01", "-17.5", "+04.2", "", "" }, rows[1]);
            Assert.Equal(2, rows.Length);
            Assert.Equal(Vehicle, Get<TextBox>(frm, "TB_VehcleNumber").Text);
            Assert.Equal("2026년03월01일", Get<TextBox>(frm, "TB_VehcleDate").Text);

            // With RB_1ch checked, the channel 2 column stays empty.
            Get<RadioButton>(frm, "RB_1ch").Checked = true;
            Assert.Equal(new[] { "08:00", "-18.0", "", "", "" }, Click(frm)[0]);
        }

        [Fact]
        public void JumpsOfMoreThanSixDegreesAreSmoothedAndASwappedVehicleSwapsTheChannels()
        {
            ResetInstall();
            // Trace: -18.0 first; then 5.0 is 23 degrees up, so it becomes -18.0 + 1.2 = -16.8;
            // the next 5.0 is still more than six above, so it becomes -15.6; -14.0 is 1.6 away,
            // so it stays. Channel 2 goes from 4.0 to 6.0, a jump of 2, so it stays.
            WriteDtt(Vehicle, "20260301", new[] { 8, 0, -180, 40 }, new[] { 8, 1, 50, 40 }, new[] { 8, 2, 50, 60 }, new[] { 8, 3, -140, 10 });
            Form_Report frm = Open();

            string[][] rows = Click(frm);
            Assert.Equal("-16.8", rows[1][1]);
            Assert.Equal("-15.6", rows[2][1]);
            Assert.Equal("-14.0", rows[3][1]);
            Assert.Equal("+06.0", rows[2][2]);
            // With no registered setting, LB_MSG is empty; with T, it reports that the setting was
            // applied, and channel 2 comes first.
            Assert.Equal("", Get<Label>(frm, "LB_MSG").Text);

            MachineSet(Vehicle, "T");
            rows = Click(frm);
            Assert.Equal(new[] { "08:00", "+04.0", "-18.0", "", "" }, rows[0]);
            Assert.Equal("설정정보 반영", Get<Label>(frm, "LB_MSG").Text);
        }

        [Fact]
        public void EveryClickReadsTheSavedVehiclesAfresh()
        {
            ResetInstall();
            WriteDtt(Vehicle, "20260301", new[] { 8, 0, -180, 40 });
            MachineSet(Vehicle, "T");
            Form_Report frm = Open();
            Click(frm);
            Click(frm);
            // After two clicks the form's Class_FileDB must still hold one registered row, so
            // rereading the file does not add to it.
            Assert.Single(Get<Class_FileDB>(frm, "classFD").LoadSetFile());
        }

        [Fact]
        public void CopyAndExcelPutTheRowsOnTheClipboard()
        {
            ResetInstall();
            WriteDtt(Vehicle, "20260301", new[] { 8, 0, -180, 40 });
            Form_Report frm = Open();

            // Before any vehicle is chosen, the copy refuses with a message.
            Assert.Equal(new[] { "조회 후 실행하세요." }, Messages(() => Call(frm, "Btn_ClipboardCopy_Click", frm, EventArgs.Empty)));

            Click(frm);
            Messages(() => Call(frm, "Btn_ClipboardCopy_Click", frm, EventArgs.Empty));
            // Copy joins each row's five columns with tabs and ends each row with a newline. Excel
            // (button1_Click) adds date, vehicle and column-title lines, and writes three columns
            // per row followed by a tab.
            Assert.Equal("08:00\t-18.0\t+04.0\t\t\t\n", Clipboard.GetText());
            Messages(() => Call(frm, "button1_Click", frm, EventArgs.Empty));
            Assert.Equal("운행일자\t2026년03월01일\n차량번호\t" + Vehicle + "\n운행시간\t1채널온도\t2채널온도\n08:00\t-18.0\t+04.0\t\n", Clipboard.GetText());
        }

        [Fact]
        public void ArrowsChangeTheDateAndListThatDay()
        {
            ResetInstall();
            WriteDtt(Vehicle, "20260302", new[] { 8, 0, -180, 40 });
            Form_Report frm = Open();
            Assert.Empty(Get<ListView>(frm, "Lv_List").Items);

            // The file is for 2026-03-02, one day after the opening date.
            Call(frm, "Btn_Right_Click", frm, EventArgs.Empty);
            Assert.Single(Get<ListView>(frm, "Lv_List").Items);
            Call(frm, "Btn_Left_Click", frm, EventArgs.Empty);
            Assert.Empty(Get<ListView>(frm, "Lv_List").Items);
        }
    }
}
