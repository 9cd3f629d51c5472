/*
 * Drives two forms through their private event handlers on a fresh install. The first is the
 * collector, which copies recorder .DTT files from a chosen folder into per-date folders under
 * Data. The second is the channel-settings form, which lists the vehicles found in Data, registers
 * each with a channel letter and writes them to a settings file. Every test starts with
 * ResetInstall, so nothing from an earlier test is read. The settings tests depend on order: a
 * vehicle must be entered and a channel chosen before BTN_SAVE_Click adds a row, and the rows
 * reach the file only through BTN_DEL_Click, after which a new form reads them back.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static thermograph.Tests.TestHelper;

namespace thermograph.Tests
{
    /// <summary>Collecting recorder files (Form_DataCollect_1) and the channel settings (Form_CHSET).</summary>
    public class ChannelTests
    {
        const string Vehicle = "TRUCK0000001";

        [Fact]
        public void CollectCopiesEveryRecorderFileIntoItsDateFolder()
        {
            ResetInstall();
            // One file sits in a subfolder and one at the top, so the copy has to search below the
            // chosen folder. Each file lands in the folder named by the date before its hyphen,
            // 20260301 or 20260302.
            string source = Path.Combine(Root, "RECV", "card");
            Directory.CreateDirectory(Path.Combine(source, "sub"));
            File.WriteAllBytes(Path.Combine(source, "sub", "20260301-" + Vehicle + ".DTT"), Dtt(Vehicle, "20260301"));
            File.WriteAllBytes(Path.Combine(source, "20260302-" + Vehicle + ".DTT"), Dtt(Vehicle, "20260302"));

            Form_DataCollect_1 frm = new Form_DataCollect_1();
            Get<TextBox>(frm, "edFilePath").Text = source;
            Assert.Equal(new[] { "분석이 완료되었습니다." }, Messages(() => Call(frm, "btnCollect_Click", frm, EventArgs.Empty)));
            Assert.True(File.Exists(Path.Combine(Data, "20260301", "20260301-" + Vehicle + ".DTT")));
            Assert.True(File.Exists(Path.Combine(Data, "20260302", "20260302-" + Vehicle + ".DTT")));
            Assert.Equal("완료", Get<Label>(frm, "stStatus").Text);

            // The form is rebuilt on an emptied folder, so the no-files branch is reached while
            // the folder still exists.
            Directory.Delete(source, true);
            Directory.CreateDirectory(source);
            frm = new Form_DataCollect_1();
            Get<TextBox>(frm, "edFilePath").Text = source;
            Assert.Equal(new[] { "파일이 없어 분석할 수 없습니다." }, Messages(() => Call(frm, "btnCollect_Click", frm, EventArgs.Empty)));
            Assert.Equal("파일없음", Get<Label>(frm, "stStatus").Text);

            // Collecting before a folder is chosen finds no files too.
            frm = new Form_DataCollect_1();
            Assert.Equal(new[] { "파일이 없어 분석할 수 없습니다." }, Messages(() => Call(frm, "btnCollect_Click", frm, EventArgs.Empty)));
        }

        /// <summary>
        /// Shows the form before returning it, so the saved-settings list that the form fills on
        /// load can be checked straight away.
        /// </summary>
        static Form_CHSET Open()
        {
            Form_CHSET frm = new Form_CHSET();
            frm.Show();
            return frm;
        }

        [Fact]
        public void ARegisteredVehicleIsSavedAndReadBack()
        {
            ResetInstall();
            // Two days for the same vehicle and one day for another: the vehicle list must hold
            // each id once, in the order asserted below.
            WriteDtt(Vehicle, "20260301");
            WriteDtt(Vehicle, "20260302");
            WriteDtt("TRUCK002", "20260302");
            Form_CHSET frm = Open();

            Call(frm, "BTN_FindMachine_Click", frm, EventArgs.Empty);
            ListView vehicles = Get<ListView>(frm, "Lv_List");
            Assert.Equal(new[] { Vehicle, "TRUCK002" }, Array.ConvertAll(Rows(vehicles), r => r[0]));
            vehicles.Items[0].Selected = true;
            // Null is passed for the mouse arguments; the handler puts the id of the selected row
            // in TB_MACHINE.
            Call(frm, "Lv_List_MouseClick", vehicles, null);
            Assert.Equal(Vehicle, Get<TextBox>(frm, "TB_MACHINE").Text);
            Get<RadioButton>(frm, "RB_TWIST").Checked = true;
            // RB_TWIST saves as channel letter T and RB_BASIC as A, as the rows read back below
            // show.
            Call(frm, "BTN_SAVE_Click", frm, EventArgs.Empty);
            Assert.Equal(new[] { Vehicle, "T" }, Rows(Get<ListView>(frm, "lv_DetailInf"))[0]);
            // An id shorter than twelve bytes still fills one 16-byte row of the file.
            Get<TextBox>(frm, "TB_MACHINE").Text = "TRUCK002";
            Get<RadioButton>(frm, "RB_BASIC").Checked = true;
            Call(frm, "BTN_SAVE_Click", frm, EventArgs.Empty);

            // BTN_DEL_Click is the step that writes the two rows to the settings file and shows
            // the saved message; the reopened form then reads both rows back.
            Assert.Equal(new[] { "저장이 완료되었습니다.\r\n 프로그램 재시작 후에 적용됩니다." }, Messages(() => Call(frm, "BTN_DEL_Click", frm, EventArgs.Empty)));

            frm = Open();
            Assert.Equal(new[] { new[] { Vehicle, "T" }, new[] { "TRUCK002", "A" } }, Rows(Get<ListView>(frm, "lv_DetailInf")));
            Assert.Equal("정보 : 2개의 차량정보가 설정되어 있습니다.", Get<Label>(frm, "LB_MSG").Text);

            // Registering the same vehicle again changes its setting in place.
            Get<TextBox>(frm, "TB_MACHINE").Text = Vehicle;
            Get<RadioButton>(frm, "RB_BASIC").Checked = true;
            Call(frm, "BTN_SAVE_Click", frm, EventArgs.Empty);
            Messages(() => Call(frm, "BTN_DEL_Click", frm, EventArgs.Empty));
            // Class_FileDB reads the same file directly. LoadSetFile gives one id-and-letter pair
            // per row, and FileDBSearCh gives the letter for an id, or an empty string for an
            // unregistered id such as TRUCK0000002.
            Class_FileDB fileDB = new Class_FileDB();
            string[][] settings = fileDB.LoadSetFile();
            Assert.Equal(new[] { new[] { Vehicle, "A" }, new[] { "TRUCK002", "A" } }, settings);
            Assert.Equal("A", fileDB.FileDBSearCh(settings, Vehicle));
            Assert.Equal("", fileDB.FileDBSearCh(settings, "TRUCK0000002"));
        }

        [Fact]
        public void RegisteringNeedsAVehicleAndAChannel()
        {
            ResetInstall();
            // Data exists but holds no recorder files, so the vehicle search finds nothing.
            Directory.CreateDirectory(Data);
            Form_CHSET frm = Open();
            Assert.Equal(new[] { "차량정보가 존재하지 않습니다." }, Messages(() => Call(frm, "BTN_FindMachine_Click", frm, EventArgs.Empty)));
            Assert.Equal(new[] { "차량 선택을 하지 않았습니다." }, Messages(() => Call(frm, "BTN_SAVE_Click", frm, EventArgs.Empty)));
            // With a vehicle entered but no radio button checked, saving stops at the channel
            // check, and none of the three refusals adds a row.
            Get<TextBox>(frm, "TB_MACHINE").Text = Vehicle;
            Assert.Equal(new[] { "온도채널 선택을 하지 않았습니다." }, Messages(() => Call(frm, "BTN_SAVE_Click", frm, EventArgs.Empty)));
            Assert.Empty(Get<ListView>(frm, "lv_DetailInf").Items);
        }
    }
}
