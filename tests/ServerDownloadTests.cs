/*
 * Tests the server download against a local FTP server run by FtpServer, which all tests in the
 * class share as an xUnit class fixture. Each test writes recorder .bin files under FtpRoot,
 * clicks the server menu of Form_Parent, and pumps messages until the convert status is filled. It
 * then checks the progress strings the BackgroundWorker reported, the status labels, and the .dtt
 * files written under Data. The last test calls Analysys_G3T.DataExport directly to check the byte
 * layout of a converted file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static thermograph.Tests.TestHelper;

namespace thermograph.Tests
{
    /// <summary>Debian's pyftpdlib on loopback, with the user of the shipped Conf\AgentConfig.xml.</summary>
    public class FtpServer : IDisposable
    {
        public static string FtpRoot { get { return Path.Combine(Root, "ftp"); } }
        private readonly Process server;

        public FtpServer()
        {
            Directory.CreateDirectory(FtpRoot);
            server = StartServer("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p 2121 -u thermograph -P thermograph -d \"" + FtpRoot + "\"", 2121);
        }

        public void Dispose()
        {
            // Kills the server process when the class's tests finish.
            server.Kill();
        }
    }

    public class ServerDownloadTests : IClassFixture<FtpServer>
    {
        const string Vehicle = "TRUCK0000001";

        /// <summary>
        /// One 2048-byte block of a recorder's .bin: a 128-byte header (vehicle at 39-50, date text at
        /// 79-86, hour at 119, minute at 120) and 60 one-minute records of 32 bytes. Each minute is
        /// {index, time, channel 1, channel 2}: the time goes to bytes 0-1, channel 1 (tenths of a
        /// degree) to 29-30 low byte first, channel 2 to 31. Other minutes read 0xFFFF, no reading.
        /// </summary>
        static byte[] BinBlock(string date, int hour, params int[][] minutes)
        {
            // Every byte starts as 0xFF, so minutes not passed in read 0xFFFF.
            byte[] block = Enumerable.Repeat((byte)0xFF, 2048).ToArray();
            Encoding.ASCII.GetBytes(Vehicle).CopyTo(block, 39);
            Encoding.ASCII.GetBytes(date).CopyTo(block, 79);
            block[119] = (byte)hour;
            block[120] = 0;
            foreach (int[] minute in minutes)
            {
                // Records follow the header: minute 5 starts at 128 + 5 * 32 = 288.
                int r = 128 + minute[0] * 32;
                block[r] = (byte)minute[1];
                block[r + 1] = (byte)minute[1];
                // BitConverter writes in machine byte order; on little-endian machines, -180
                // becomes 0x4C, 0xFF.
                BitConverter.GetBytes((short)minute[2]).CopyTo(block, r + 29);
                block[r + 31] = (byte)minute[3];
            }
            return block;
        }

        static Form_Parent Download(List<string> progress)
        {
            Form_Parent parent = new Form_Parent();
            parent.Show();
            // ProgressChanged is raised on the UI thread, so it only fires while the loop below
            // pumps messages.
            Get<BackgroundWorker>(parent, "bkFtp").ProgressChanged += (s, e) => progress.Add((string)e.UserState);
            Call(parent, "MenuServer_Click", parent, EventArgs.Empty);
            Stopwatch watch = Stopwatch.StartNew();
            // Waits up to 60 seconds for StatusConvert to get text, which is the sign that
            // download and conversion have finished.
            while (Get<ToolStripStatusLabel>(parent, "StatusConvert").Text == "" && watch.Elapsed.TotalSeconds < 60)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return parent;
        }

        [Fact]
        public void TodaysRecorderFilesAreDownloadedConvertedAndReported()
        {
            ResetInstall();
            string today = DateTime.Now.ToString("yyyyMMdd");
            string remote = Path.Combine(FtpServer.FtpRoot, "TDAT", today);
            Directory.CreateDirectory(remote);
            // The remote layout is TDAT/yyyyMMdd/TDATyyMMdd-vehicle.bin; for 20260301 the name
            // starts with TDAT260301.
            File.WriteAllBytes(Path.Combine(remote, "TDAT" + today.Substring(2) + "-" + Vehicle + ".bin"), BinBlock(today, 9, new[] { 5, 9, -180, 40 }));

            List<string> progress = new List<string>();
            Form_Parent parent = Download(progress);
            Assert.Equal(new[] { "수신준비", "0%다운", "수신완료" }, progress);
            Assert.Equal("수신완료", Get<ToolStripStatusLabel>(parent, "StatusFtp").Text);
            Assert.Equal("1개 파일 변환", Get<ToolStripStatusLabel>(parent, "StatusConvert").Text);
            // The .bin is converted to Data/today/today-vehicle.dtt, which is the file the report
            // form lists next.
            Assert.True(File.Exists(Path.Combine(Data, today, today + "-" + Vehicle + ".dtt")));

            Form_Report report = new Form_Report();
            report.Show();
            Get<DateTimePicker>(report, "dtStartDt").Value = DateTime.Today;
            ListView list = Get<ListView>(report, "Lv_List");
            list.Items[0].Selected = true;
            Call(report, "Lv_List_Click", list, EventArgs.Empty);
            Assert.Equal(new[] { new[] { "09:00", "-18.0", "+04.0", "", "" } }, Rows(Get<ListView>(report, "Lv_AnalData")));
        }

        [Fact]
        public void AnUnreachableServerOrAFileThatFailsIsReportedAsAServerError()
        {
            ResetInstall();
            string conf = Path.Combine(Root, "Conf", "AgentConfig.xml");
            // Pointing the agent at port 9, where the fixture's server does not listen, makes the
            // connection fail.
            File.WriteAllText(conf, File.ReadAllText(conf).Replace("<Port>2121</Port>", "<Port>9</Port>"));

            List<string> progress = new List<string>();
            Form_Parent parent = Download(progress);
            Assert.Equal(new[] { "수신준비", "서버에러" }, progress);
            Assert.Equal("서버에러", Get<ToolStripStatusLabel>(parent, "StatusFtp").Text);
            Assert.Equal("0개 파일 변환", Get<ToolStripStatusLabel>(parent, "StatusConvert").Text);

            // The server lists a folder named like a recorder file, which can't be fetched; the file
            // beside it is still downloaded and converted.
            ResetInstall();
            string today = DateTime.Now.ToString("yyyyMMdd");
            string remote = Path.Combine(FtpServer.FtpRoot, "TDAT", today);
            string broken = Path.Combine(remote, "TDAT" + today.Substring(2) + "-BROKEN.bin");
            // A folder with a .bin name is listed like a file but cannot be downloaded. It is
            // removed in finally because FtpRoot outlives this test.
            Directory.CreateDirectory(broken);
            File.WriteAllBytes(Path.Combine(remote, "TDAT" + today.Substring(2) + "-" + Vehicle + ".bin"), BinBlock(today, 9, new[] { 5, 9, -180, 40 }));
            try
            {
                progress.Clear();
                parent = Download(progress);
                // The failed fetch leaves the server error as the last progress string and as the
                // FTP status, while the good file still counts as one converted.
                Assert.Equal("서버에러", progress.Last());
                Assert.Equal("서버에러", Get<ToolStripStatusLabel>(parent, "StatusFtp").Text);
                Assert.Equal("1개 파일 변환", Get<ToolStripStatusLabel>(parent, "StatusConvert").Text);
            }
            finally
            {
                Directory.Delete(broken);
            }
        }

        [Fact]
        public void EachInputBlockBecomesOneRecordSeededByItsFirstMinuteAndOverwrittenByReadings()
        {
            ResetInstall();
            string bin = Path.Combine(Root, "TDAT260301-" + Vehicle + ".bin");
            // Two blocks for 2026-03-01. The hour-8 block's only minute has time 1 and no reading
            // (-1 is 0xFFFF, and channel 2 is 0xFF). The hour-9 block has time 2 at minute 0, plus
            // a reading of -180 and 40 at minute 5 with time 7.
            File.WriteAllBytes(bin, BinBlock("20260301", 8, new[] { 0, 1, -1, 0xFF }).Concat(BinBlock("20260301", 9, new[] { 0, 2, -1, 0xFF }, new[] { 5, 7, -180, 40 })).ToArray());

            Assert.True(new Analysys_G3T().DataExport(bin, Data));
            byte[] dtt = File.ReadAllBytes(Path.Combine(Data, "20260301", "20260301-" + Vehicle + ".dtt"));
            // The output is one 2048-byte block: the 128-byte header holds the id at byte 39, and
            // the records start at 128, one 32-byte record per input block.
            Assert.Equal(2048, dtt.Length);
            Assert.Equal(Vehicle, Encoding.ASCII.GetString(dtt, 39, 12));
            // Block 1 has no reading: its first minute seeds the record.
            Assert.Equal(new byte[] { 26, 3, 1, 8, 0, 1, 1 }, dtt.Skip(128).Take(7));
            // Bytes 0 to 6 are year 26, month 3, day 1, hour 8, 0, and the time twice; bytes 17 to
            // 20 keep the empty channel values 0xFF 0xFF 0xFF and a 0.
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0 }, dtt.Skip(128 + 17).Take(4));
            // Block 2: the reading at minute 5 overwrites the time and temperatures.
            Assert.Equal(new byte[] { 26, 3, 1, 9, 0, 7, 7 }, dtt.Skip(160).Take(7));
            // Bytes 17 and 18 hold -180 low byte first, and byte 19 holds 40.
            Assert.Equal(new byte[] { 0x4C, 0xFF, 40, 0 }, dtt.Skip(160 + 17).Take(4));
            // Every byte after the two records stays 0xFF.
            Assert.All(dtt.Skip(192), b => Assert.Equal(0xFF, b));

            // This test wrote no file at other.bin, so the export returns false.
            Assert.False(new Analysys_G3T().DataExport(Path.Combine(Root, "other.bin"), Data));
        }
    }
}
