/*
 * Checks the chart form against recorder files written for 2026-03-01. Selecting a vehicle plots
 * channel 1 and channel 2 as two series, with readings in tenths divided by ten. The cursor header
 * shows values between readings, a registered T setting swaps the series, and the date arrows
 * reload the vehicle list. One test compares the chart with the report form to show that both
 * apply the same smoothing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Tools;
using Xunit;
using static thermograph.Tests.TestHelper;

namespace thermograph.Tests
{
    public class ChartTests
    {
        const string Vehicle = "TRUCK0000001";

        /// <summary>
        /// The date is set after Show, so the vehicle list reflects the files for that day; a file
        /// dated any other day leaves the list empty.
        /// </summary>
        static Form_ChartTee Open()
        {
            Form_ChartTee frm = new Form_ChartTee();
            frm.Show();
            Get<DateTimePicker>(frm, "dtStartDt").Value = new DateTime(2026, 3, 1);
            return frm;
        }

        static TChart Click(Form_ChartTee frm)
        {
            ListView list = Get<ListView>(frm, "Lv_List");
            list.Items[0].Selected = true;
            Call(frm, "Lv_List_MouseClick", list, null);
            return Get<TChart>(frm, "tChart1");
        }

        [Fact]
        public void ClickChartsBothChannelsAndTheCursorShowsTheirReadings()
        {
            ResetInstall();
            // Each reading is {hour, minute, channel 1, channel 2} in tenths of a degree, so -180
            // and 40 plot as -18.0 and 4.0.
            WriteDtt(Vehicle, "20260301", new[] { 8, 0, -180, 40 }, new[] { 8, 1, -170, 50 });
            Form_ChartTee frm = Open();
            Assert.Equal(new[] { Vehicle }, Rows(Get<ListView>(frm, "Lv_List"))[0]);

            TChart chart = Click(frm);
            Assert.Equal(new[] { -18.0, -17.0 }, chart[0].YValues.Value.Take(chart[0].Count));
            Assert.Equal(new[] { 4.0, 5.0 }, chart[1].YValues.Value.Take(chart[1].Count));
            Assert.Equal(Vehicle, Get<TextBox>(frm, "tb_MachineName").Text);
            Assert.Equal(chart.Page.Count, Get<TrackBar>(frm, "trackChart").Maximum);

            // At x 0.5, halfway between the two minutes, the header shows the midpoint of each
            // series: (-18.0 + -17.0) / 2 = -17.5 and (4.0 + 5.0) / 2 = 4.5, padded to 04.5.
            Call(frm, "cursorTool1_Change", chart, new CursorChangeEventArgs(0.5));
            Assert.Equal("분석일 : 2026-03-01        단말기번호 : " + Vehicle + "     1채널 : -17.5 ℃     2채널 : 04.5 ℃ ", chart.Header.Text);

            // Registering the vehicle with T makes the next click put channel 2 in the first
            // series and report the applied setting in LB_MSG.
            ReportTests.MachineSet(Vehicle, "T");
            chart = Click(frm);
            Assert.Equal(new[] { 4.0, 5.0 }, chart[0].YValues.Value.Take(chart[0].Count));
            Assert.Equal("설정정보 반영", Get<Label>(frm, "LB_MSG").Text);
            frm.Dispose();
        }

        [Fact]
        public void ADayWithOneReadingIsDrawn()
        {
            ResetInstall();
            WriteDtt(Vehicle, "20260301", new[] { 12, 0, -180, 40 });
            Form_ChartTee frm = Open();
            TChart chart = Click(frm);
            // Drawing to a bitmap forces the chart to render a series that has a single point; the
            // test fails if that throws.
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(chart.Width, chart.Height))
                chart.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, chart.Width, chart.Height));
            Assert.Equal(new[] { -18.0 }, chart[0].YValues.Value.Take(chart[0].Count));
            frm.Dispose();
        }

        [Fact]
        public void EmptyRecordsBeforeAGapDoNotMoveTheSmoothing()
        {
            ResetInstall();
            // Fourteen readings fill 10:00 to 10:13 at -18.0. The appended block starts at 11:00,
            // so the minutes in between are empty records.
            int[][] morning = Enumerable.Range(0, 14).Select(m => new[] { 10, m, -180, 40 }).ToArray();
            string path = WriteDtt(Vehicle, "20260301", morning);
            System.IO.File.WriteAllBytes(path, System.IO.File.ReadAllBytes(path)
                .Concat(Dtt(Vehicle, "20260301", new[] { 11, 0, -180, 40 }, new[] { 11, 1, -60, 40 }, new[] { 11, 2, -181, 40 })).ToArray());

            // Trace of the three 11:00 readings: -18.0 stays; -6.0 is 12 degrees up, so it is
            // smoothed to -16.8; -18.1 is 1.3 from -16.8, so it stays. The empty records from
            // 10:14 to 10:59 must not change the value that the jump is measured from.
            TChart chart = Click(Open());
            Form_Report report = ReportTests.Open();
            double[] reported = ReportTests.Click(report).Skip(14).Select(r => double.Parse(r[1])).ToArray();

            Assert.Equal(new[] { -18.0, -16.8, -18.1 }, reported);
            Assert.Equal(reported, chart[0].YValues.Value.Skip(14).Take(3));
            report.Dispose();
        }

        [Fact]
        public void ArrowsChangeTheDateAndPrintOpensThePreview()
        {
            ResetInstall();
            WriteDtt(Vehicle, "20260302", new[] { 8, 0, -180, 40 });
            Form_ChartTee frm = Open();
            Assert.Empty(Get<ListView>(frm, "Lv_List").Items);
            // The file is dated 2026-03-02, so the right arrow moves one day forward onto it and
            // the left arrow moves back to an empty day.
            Call(frm, "Btn_Right_Click", frm, EventArgs.Empty);
            Assert.Single(Get<ListView>(frm, "Lv_List").Items);
            Call(frm, "Btn_Left_Click", frm, EventArgs.Empty);
            Assert.Empty(Get<ListView>(frm, "Lv_List").Items);

            // Printing yields a captured entry equal to PrintPreviewDialog.
            Assert.Contains("PrintPreviewDialog", Messages(() => Call(frm, "Btn_Print_Click", frm, EventArgs.Empty)));
            frm.Dispose();
        }
    }
}
