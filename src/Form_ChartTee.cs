/*
 * Lists the per-date recorder files under the DATA folder one level above the startup folder,
 * parses the one clicked into a 1440-slot minute table of two channel temperatures, and plots that
 * table on the chart's two line series. Loading lists every .G3T file whose name holds the picked
 * date, and changing the date relists the files in DATA\yyyyMMdd. A click runs DataLoad, then
 * DTT_DataLoad fills _aryDataDB and TeeChartAdd plots it. Moving the cursor tool stores its X in
 * xval and writes interpolated readings into the chart header, and the AfterDraw handler marks
 * those readings. TabCtrl and TabPag must be set before the form is activated or closed, since
 * both handlers use them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Drawing.Drawing2D;
using Steema.TeeChart.Tools;
using Steema.TeeChart;

namespace thermograph {
    public partial class Form_ChartTee : Form {
        /// <summary>
        /// InitializeComponent adds line1 then line2 to the chart, so index 0 is the first channel
        /// series and index 1 the second wherever tChart1[0], tChart1[1], Series[0] or Series[1]
        /// are used.
        /// </summary>
        public Form_ChartTee() {
            InitializeComponent();
        }

        /// <summary>
        /// Set by SetInfLoading as a sign byte times a magnitude byte read from Config.G3C; both
        /// stay 0 if that file cannot be read.
        /// </summary>
        private int IntSetMax;                  // 냉동 SET 온도
        private int IntSetMin;                  // 냉장 SET 온도
        /// <summary>
        /// Text of the last selected list entry as set by ThermoDataLoad; the print handler splits
        /// it on '-' and expects a yyyyMMdd date before the first '-' and the unit after it.
        /// </summary>
        private string _strMachine = string.Empty;
        /// <summary>
        /// One slot per minute of the day, at index HH × 60 + MM, each holding {HHmm time, channel
        /// 1 text, channel 2 text}. A null slot has no reading and TeeChartAdd skips it;
        /// DTT_DataLoad replaces the whole array before each load.
        /// </summary>
        private string[][] _aryDataDB = new string[1440][];
        /// <summary>
        /// Image file that printDocument1_PrintPage loads and stretches under the report heading.
        /// </summary>
        private string _StrImgPath = string.Empty;
        /// <summary>
        /// Written by cursorTool1_Change and read by tChart1_AfterDraw, which marks each series at
        /// this X; it stays 0 until the cursor first moves.
        /// </summary>
        private double xval;                    //마우스위치 실측값 표시

        /// <summary>
        /// Decodes the unit number and date text from each block header with the system's default
        /// encoding.
        /// </summary>
        private Encoding encoding = System.Text.Encoding.Default;

        #region      # 파일 압축푸는  조건 값 #

        /// <summary>
        /// Spike-filter state for DTT_DataLoad: the last accepted numeric reading per channel and
        /// its text. DTT_DataLoad resets all four at its end so one file's last reading does not
        /// carry into the next.
        /// </summary>
        double Itbfor1ch = 0.0;
        double Itbfor2ch = 0.0;
        string STRbfo1ch = "";
        string STRbfo2ch = "";
        #endregion

        /// <summary>
        /// Supplies the set-file table, the unit lookup whose "T" result swaps channels, and the
        /// numeric conversion that DTT_DataLoad feeds into its spike filter.
        /// </summary>
        Class_FileDB classFD = new Class_FileDB();



        /// <summary>
        /// Order matters here: the list column must exist before entries are added, and the DATA
        /// folder is created before DataLoad_Loding scans it.
        /// </summary>
        private void Form_ChartTee_Load(object sender, EventArgs e) {
            LB_MSG.Text = "";
            LV_Resource();                          // 설정정보 리스트 리로드
            SetInfLoading();                        // 설정정보 불러오기

            GB_DetailPrt.Hide();                   // 인쇄설정정보 숨김
            string strAppPath = Application.StartupPath;

            // DataLoad_Loding calls GetFiles on this folder, which throws
            // DirectoryNotFoundException if it is missing; CreateDirectory does nothing when the
            // folder already exists.
            System.IO.Directory.CreateDirectory(strAppPath + @"\..\DATA" );   //FileDB - 폴더가 없으면 생성하여 에러방지

            Lv_List.Items.Clear();                                                      // 단말기간의 날짜 변경시  리스트 초기화
            String dt;                                                              // 운영날짜 str변환  다운로드일자 파일체크
            dt = dtStartDt.Value.ToShortDateString();
            // Folder and file names carry the date as yyyyMMdd, so only this second form is passed
            // on.
            dt = dtStartDt.Value.ToString("yyyyMMdd");

            // Entries listed here are whole file names without .G3T, unlike the unit-only entries
            // dtStartDt_ValueChanged lists; DataLoad matches either, because it searches for names
            // containing the entry text.
            DataLoad_Loding(Convert.ToString(dt));
        }

        #region   # 리스트뷰 자료 초기화 #
        private void LV_Resource() {
            ImageList imageList = new ImageList();
            // A 1 × 20 pixel image list makes each Details-view row 20 pixels tall without showing
            // an icon.
            imageList.ImageSize = new System.Drawing.Size(1, 20);
            Lv_List.SmallImageList = imageList;

            String strHeader = "운행시간;1채널 온도; 2채널 온도;비    고;";               // 리스트 헤더 모음, 구분자=';', 마지막값은 제외!
            String strHeaderSize = "70;80;100;110;100;100;100;100;80;80;110;180;150;150;80;80;80;110;80;80;80";       // 리스트 헤더 크기값 모음, 구분자=';'
            string[] stringInfo;
            stringInfo = strHeaderSize.Split(';');

            int COLUMNWIDTH = Lv_List.Width;
            string[] stringsInfo = strHeader.Split(';');
            // Only this one column is created, spanning the list's width at load; every entry
            // keeps its text in SubItems[0], which DataLoad reads.
            Lv_List.Columns.Add("날짜-기기번호", COLUMNWIDTH, HorizontalAlignment.Center);
        }
        #endregion

        #region   # 날짜 바꾸기 #

        private void Btn_Left_Click(object sender, EventArgs e) {
            Lv_List.Items.Clear();                                                      // 단말기간의 날짜 변경시  리스트 초기화
            // Setting Value raises dtStartDt_ValueChanged, which relists the files; a date outside
            // the picker's MinDate..MaxDate makes the setter throw ArgumentOutOfRangeException.
            dtStartDt.Value = dtStartDt.Value.AddDays(-1);
        }

        private void Btn_Right_Click(object sender, EventArgs e) {
            Lv_List.Items.Clear();                                                      // 단말기간의 날짜 변경시  리스트 초기화
            // Same as the left button but one day forward, with the same relisting through
            // ValueChanged.
            dtStartDt.Value = dtStartDt.Value.AddDays(1);
        }

        #endregion

        #region    # 날짜가 변경 될때 정보보기 #
        /// <summary>
        /// Relists DATA\&lt;yyyyMMdd&gt;, showing for each file the text after the first '-' minus
        /// its last four characters, so "&lt;date&gt;-XXXX.G3T" shows "XXXX". A file name without
        /// '-' is skipped.
        /// </summary>
        private void dtStartDt_ValueChanged(object sender, EventArgs e) {
            Lv_List.Items.Clear();                                                      // 단말기간의 날짜 변경시  리스트 초기화

            String strDt;                                                              // 운영날짜 str변환  다운로드일자 파일체크
            strDt = dtStartDt.Value.ToShortDateString();
            strDt = dtStartDt.Value.ToString("yyyyMMdd");
            string strAppPath = Application.StartupPath;
            // The folder is DATA\yyyyMMdd; if it does not exist the list simply stays empty.
            strAppPath = strAppPath + @"\..\DATA\" + strDt;

            if (Directory.Exists(strAppPath)) {
                DirectoryInfo dr = new DirectoryInfo(strAppPath);
                // Only names starting with the date match, in this folder and all its subfolders.
                FileInfo[] fi = dr.GetFiles(strDt + "*", SearchOption.AllDirectories);

                string[] strName;
                for (int i = 0; i < fi.Length; i++) {
                    strName = fi[i].Name.ToString().Split('-');
                    if (strName.Length < 2) continue;
                    string[] strArray = new string[] { strName[1].Substring(0, strName[1].Length - 4) };
                    ListViewItem listViewItem = new ListViewItem(strArray);
                    Lv_List.Items.Add(listViewItem);
                }
            }
        }
        #endregion

        #region   # 리스트 선택시 그래프화면 갱신 #
        private void Lv_List_DoubleClick(object sender, EventArgs e) {
        }
        #endregion



        #region    # 설정 정보 불러 오기 #
        /// <summary>
        /// Reads the first 1024 bytes of Config.G3C in the startup folder: bytes 0 and 2 are sign
        /// flags, bytes 1 and 3 magnitudes. A file shorter than 1024 bytes makes the MemoryStream
        /// constructor throw, and every failure is swallowed, leaving both fields at 0.
        /// </summary>
        private void SetInfLoading() {

            string strAppPath = Application.StartupPath;
            strAppPath += @"\Config.G3C";
            int intSetMax = 1;
            int intSetMin = 1;
            try {
                System.IO.FileInfo fi = null;

                fi = new System.IO.FileInfo(strAppPath);
                using (FileStream fs = new FileStream(fi.FullName, FileMode.Open, FileAccess.Read)) {
                    BinaryReader br = new BinaryReader(fs);
                    byte[] bsin = br.ReadBytes(1024);
                    MemoryStream msin = new MemoryStream(bsin, 0, 1024);
                    BinaryReader bsin1 = new BinaryReader(msin);
                    int SetData1 = bsin[1];
                    int SetData2 = bsin[3];
                    string strSg = "";
                    // 0x2d is the ASCII code of '-'; any other byte counts as positive.
                    if (bsin[0] == 0x2d) {
                        intSetMax = intSetMax * (-1);
                        strSg = "-";
                    }
                    else {
                        intSetMax = 1;
                        strSg = "+";
                    }
                    if (bsin[2] == 0x2d) {
                        intSetMin = intSetMin * (-1);
                        strSg += "-";
                    }
                    else {
                        intSetMin = 1;
                        strSg += "+";
                    }
                    // For bytes 2D 12 2B 05 the result is IntSetMax = -18 and IntSetMin = +5.
                    IntSetMax = SetData1 * intSetMax;
                    IntSetMin = SetData2 * intSetMin;

                    br.Close();
                }
            }
            catch {
            }
        }
        #endregion

        #region    # 열리지않짐 #
        #region   # 텍스트형식의 데이타로드---열리지않음#
        /// <summary>
        /// Reads a fixed-layout .GTT file whose name equals the selected entry plus ".GTT": 1440
        /// big-endian two-byte words for channel 1 from offset 16, and channel 2 in the same layout
        /// 0x0b50 bytes further on, at offset 2912. Each word is a two's-complement value in tenths
        /// of a degree, stored as "+000.0"-style text in _aryDataDB.
        /// </summary>
        private void ThermoDataLoad() {
            string strItem = string.Empty;
            string strDataGan1 = string.Empty;
            string strDataGan2 = string.Empty;
            // When several entries are selected, the last one wins.
            foreach (ListViewItem items in Lv_List.SelectedItems) {
                string strTemp = items.SubItems[0].Text;            // DATA폴더내의 FILE 중 선택항목과 같은기기 번호값 찾아내기위해  
                strItem = strTemp;
                _strMachine = strTemp;
            }
            string strTemp1 = string.Empty;
            string strTemp2 = string.Empty;
            string[] stringInfo = _strMachine.Split(new Char[] { '-' });
            if (stringInfo.Length >= 2)
                tb_MachineName.Text = stringInfo[1].ToString();

            string strAppPath = Application.StartupPath;
            DirectoryInfo di = new DirectoryInfo(strAppPath.ToString() + @"\..\DATA");
            FileInfo[] arrfi = di.GetFiles("*.GTT", SearchOption.AllDirectories);

            foreach (FileInfo fi in arrfi) {
                if (fi.Name.ToString() == strItem + ".GTT") {
                    FileInfo temp = null;
                    temp = new FileInfo(fi.FullName.ToString());
                    FileStream fs = new FileStream(temp.FullName, FileMode.Open, FileAccess.Read);
                    BinaryReader br = new BinaryReader(fs);
                    // 0x21d0 bytes covers both channel tables; a shorter file gives a shorter
                    // array and the indexing below throws.
                    byte[] bsin = br.ReadBytes(0x21d0);
                    int j = 0;
                    int i = 0;
                    int k = 0;
                    double gan1 = 0.0;

                    double gan2 = 0.0;
                    string strTime = "";
                    // intArray is the minute of the day: i is the hour and k the minute, so 1070
                    // gives 17 and 50.
                    for (int intArray = 0; intArray < 1440; intArray++) {
                        i = intArray / 60;
                        k = intArray % 60;

                        strTime = Convert.ToString(i) + Convert.ToString(k);
                        j = intArray * 2;
                        j = j + 16;
                        Double l = 65536;
                        Byte[] Tmp1 = { bsin[j], bsin[j + 1] };
                        String HexTmp1 = BitConverter.ToString(Tmp1).Replace("-", "");
                        Double numtmp = int.Parse(HexTmp1, System.Globalization.NumberStyles.HexNumber);
                        // Words above 32767 are negative: 0xFF4C is 65356, and 65536 − 65356 = 180
                        // tenths, so the text is "-018.0".
                        if (numtmp > 32767) {
                            numtmp = l - numtmp;
                            strDataGan1 = "-" + string.Format("{0:000.0}", Math.Abs(numtmp / 10));
                        }
                        else {
                            strDataGan1 = "+" + string.Format("{0:000.0}", numtmp / 10);
                        }
                        Byte[] Tmp2 = { bsin[j + 0x0b50], bsin[j + 0x0b51] };
                        HexTmp1 = BitConverter.ToString(Tmp2).Replace("-", "");
                        numtmp = int.Parse(HexTmp1, System.Globalization.NumberStyles.HexNumber);
                        if (numtmp > 32767) {
                            numtmp = l - numtmp;

                            strDataGan2 = "-" + string.Format("{0:000.0}", Math.Abs(numtmp / 10));
                        }
                        else {

                            strDataGan2 = "+" + string.Format("{0:000.0}", numtmp / 10);
                        }
                        string strTimes = Convert.ToString(i) + ":00";
                        string strTimes1 = String.Format("{00}", Math.Abs(i));
                        strTimes1 = strTimes1 + ":" + String.Format("{00}", Math.Abs(k));
                        // Only this last assignment sets the label, such as "17:50" for minute
                        // 1070.
                        strTimes1 = Convert.ToString(i).PadLeft(2, '0') + ":" + Convert.ToString(k).PadLeft(2, '0');
                        gan1 = Convert.ToDouble(strDataGan1);
                        gan2 = Convert.ToDouble(strDataGan2);
                        if (Tmp1[0] == 0xff && Tmp1[1] == 0xff) {
                            string[] strAry = { strTimes1, strDataGan1, strDataGan2 };
                            _aryDataDB[intArray] = strAry;
                        }

                        else {
                            string[] strAry = { strTimes1, strDataGan1, strDataGan2 };
                            _aryDataDB[intArray] = strAry;
                        }

                    }
                    br.Close();
                    Application.DoEvents();
                }
            }
        }
        #endregion
        #endregion

        #region   # Data현재일자 데이타파일로드---------사용중!,날짜바꿀떄나 처음열릴때 빠른정보 보여주기 위해  #
        /// <summary>
        /// Lists every .G3T file anywhere under DATA whose name contains the date, showing the name
        /// with ".G3T" removed; Replace is case-sensitive, so a lower-case extension would stay in
        /// the text.
        /// </summary>
        private void DataLoad_Loding(string _strDate) {
            string strAppPath = Application.StartupPath;
            strAppPath += @"\..\DATA\";


            FileInfo[] fileInfo = null;
            DirectoryInfo di = new DirectoryInfo(strAppPath);
            fileInfo = di.GetFiles("*" + _strDate + "*.G3T", System.IO.SearchOption.AllDirectories);

            Lv_List.Items.Clear();                                                      // 단말기간의 날짜 변경시  리스트 초기화
            string strTime = string.Empty;
            for (int i = 0; i < fileInfo.Length; i++) {

                strTime = fileInfo[i].Name.ToString().Replace(".G3T", "");

                string[] strArray = new string[] { strTime };
                ListViewItem listViewItem = new ListViewItem(strArray);
                Lv_List.Items.Add(listViewItem);
            }
        }
        #endregion

        
        
        #region   # 커서별 온도 측정 #
        /// <summary>
        /// Draws a filled 8-pixel circle, in the series' own colour, where each line series crosses
        /// the cursor's X; the Y comes from InterpolateLineSeries, so the marker sits on the line
        /// between points.
        /// </summary>
        private void tChart1_AfterDraw(object sender, Steema.TeeChart.Drawing.Graphics3D g) {
            int x = tChart1.Axes.Bottom.CalcXPosValue(xval);
            g.Brush.Visible = true;
            g.Brush.Solid = true;
            for (int t = 0; t <= tChart1.Series.Count - 1; t++) {
                if (tChart1.Series[t] is Steema.TeeChart.Styles.Custom) {
                    // GetVertAxis maps through the axis the series is drawn on, so a series on
                    // another vertical axis still lines up.
                    int y = tChart1.Series[t].GetVertAxis.CalcYPosValue(InterpolateLineSeries(tChart1.Series[t] as Steema.TeeChart.Styles.Custom, xval));
                    g.Brush.Color = tChart1.Series[t].Color;
                    g.Ellipse(new Rectangle(x - 4, y - 4, 8, 8));

                }
            }
        }
        /// <summary>
        /// Interpolates linearly at xvalue between the first point in the range whose X exceeds
        /// xvalue and the point before it. The index is clamped to 1..Count-1, so a cursor before
        /// the first point or past the last one extrapolates from the first or last two points. For
        /// example, (10, -18.0) and (11, -17.0) at 10.5 give -17.5. A series of fewer than two
        /// points, or two points with the same X, gives 0.
        /// </summary>
        double InterpolateLineSeries(Steema.TeeChart.Styles.Custom series, int firstindex, int lastindex, double xvalue) {
            // The scan stops at the first index whose X exceeds xvalue; if none does, index ends
            // one past lastindex and the clamp below pulls it back to Count - 1.
            int index = firstindex;
            for (int loopTo = lastindex; index <= loopTo; index++) {
                // An index of -1 ends the scan at once; the clamp then sets it to 1.
                if (index == -1 || series.XValues.Value[index] > xvalue) {
                    break;
                }
            }
            // Clamping keeps index - 1 and index valid, so the formula always has a pair of points
            // when Count is at least 2.
            if (index < 1)
                index = 1;
            else if (index >= series.Count)
                index = series.Count - 1;
            if (series.Count > 1) {
                var denominator = series.XValues[index] - series.XValues[index - 1];
                var v = series.YValues[index] - series.YValues[index - 1];
                if (denominator != 0.0)
                    return v * (xvalue - series.XValues[index - 1]) / denominator + series.YValues[index - 1];
                else
                    return 0.0;
            }
            else
                return 0.0;
        }
        /// <summary>
        /// Searches only the visible range, so on a paged chart the cursor reads the current page's
        /// points.
        /// </summary>
        double InterpolateLineSeries(Steema.TeeChart.Styles.Custom series, double xvalue) {
            return InterpolateLineSeries(series, series.FirstVisibleIndex, series.LastVisibleIndex, xvalue);
        }

        /// <summary>
        /// Builds the header from the picked date, the unit number and both channels' values
        /// interpolated at the cursor's X, and records that X for the AfterDraw markers. The date
        /// format ends in spaces so the unit text is spaced off in the header.
        /// </summary>
        void cursorTool1_Change(object sender, CursorChangeEventArgs e) {
            string strDate = dtStartDt.Value.ToString("yyyy-MM-dd        ");
            string strHeader = "분석일 : " + strDate + "단말기번호 : " + tb_MachineName.Text + "     ";
            string strGan1 = "";
            string strGan2 = "";
            xval = e.XValue;
            tChart1.Header.Text = "";
            if (tChart1.Series.Count > 0) {
                // The format "00.0" keeps the sign of negatives, so -17.5 becomes "-17.5" and 5
                // becomes "05.0".
                strGan1 = InterpolateLineSeries(tChart1.Series[0] as Steema.TeeChart.Styles.Custom, e.XValue).ToString("00.0");
                strGan2 = InterpolateLineSeries(tChart1.Series[1] as Steema.TeeChart.Styles.Custom, e.XValue).ToString("00.0");
                // A raw 0xFFFF word decodes to -0.1 (65536 − 65535 = 1 tenth), so exactly -0.1 is
                // shown as "Non" instead of a temperature.
                if (strGan1 == "-00.1") {
                    strGan1 = "Non         ";
                }
                else {
                    strGan1 += " ℃ ";
                }
                if (strGan2 == "-00.1") {
                    strGan2 = "Non         ";
                }
                else {
                    strGan2 += " ℃ ";
                }
                strHeader += "1채널 : " + strGan1.ToString();
                strHeader += "    2채널 : " + strGan2.ToString();
                tChart1.Header.Text = strHeader;
            }
        }

        #endregion




        private void cbCourse_SelectedIndexChanged(object sender, EventArgs e) {
        }

        private void WebDrive_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
        }


        private void btnExport_Click(object sender, EventArgs e) {

        }
        // 그래프에서 전체 데이터 마우스커서으로 데이터 옮기기



        private void trackChart_Scroll(object sender, EventArgs e) {
            // The track bar runs from 1 to Page.Count as set in TeeChartAdd; with MaxPointsPerPage
            // at 1440 a full day fits one page.
            tChart1.Page.Current = trackChart.Value;
        }

        private void chkAllData_CheckedChanged(object sender, EventArgs e) {
        }

        private void tChart1_Click(object sender, EventArgs e) {

        }

        private void rbAll_CheckedChanged(object sender, EventArgs e) {
        }

        private void btnInterval_Click(object sender, EventArgs e) {

        }

        private void btnTemterExport_Click(object sender, EventArgs e) {

        }

        private void trackChart_Scroll_1(object sender, EventArgs e) {

        }
        private void Btn_Print_Click(object sender, EventArgs e) {
            // Uses the chart's own printer preview with the designer's printer settings
            // (landscape, panel background), not printDocument1.
            tChart1.Printer.Preview();
        }

        private void ChartPrint() {
        }

        /// <summary>
        /// Prints a heading, the date and unit taken from _strMachine, and the image at
        /// _StrImgPath. _strMachine must contain a '-' with at least eight characters before it, or
        /// the indexing and Substring calls throw.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e) {
            string header = " 온  도  그  래  프 ";
            string ReportPeriod = string.Empty;
            string ReportDailyNumber = string.Empty;
            string ReportStartDateTime = string.Empty;

            //--이미지출력

            string[] strRePeriod = _strMachine.Split(new Char[] { '-' });

            Pen pen = new Pen(System.Drawing.Color.Black, 1);
            pen.Alignment = PenAlignment.Inset;
            System.Drawing.Font myFont = new System.Drawing.Font("굴림", 12);
            System.Drawing.Font myFont1 = new System.Drawing.Font("굴림", 10);
            System.Drawing.Font myFont2 = new System.Drawing.Font("굴림", 20);
            System.Drawing.Font myFont3 = new System.Drawing.Font("굴림", 15);
            e.Graphics.DrawString(header.ToString(), myFont2, Brushes.Black, e.MarginBounds.Left + 180, e.MarginBounds.Top + 5);
            e.Graphics.DrawLine(pen, e.MarginBounds.Left + 180, e.MarginBounds.Top + 45, e.MarginBounds.Left + 420, e.MarginBounds.Top + 45);
            // The first eight characters are split 4-2-2 into year, month and day.
            ReportPeriod = "운 용 일 : " + strRePeriod[0].Substring(0, 4) + "년 " + strRePeriod[0].Substring(4, 2) + "월 " + strRePeriod[0].Substring(6, 2) + "일";
            ReportDailyNumber = "기기번호 : " + strRePeriod[1].ToString();

            e.Graphics.DrawString(ReportPeriod.ToString(), myFont, Brushes.Black, e.MarginBounds.Left + 10, e.MarginBounds.Top + 90);
            e.Graphics.DrawString(ReportDailyNumber.ToString(), myFont, Brushes.Black, e.MarginBounds.Left + 10, e.MarginBounds.Top + 120);

            // The image box starts 140 units below the top margin, is 10 wider than the margin
            // bounds and 580 shorter than them.
            Rectangle returnRectangle = new Rectangle(e.MarginBounds.Left, e.MarginBounds.Top + 140, e.MarginBounds.Width + 10, e.MarginBounds.Height - 580);

            Image printImage = Image.FromFile(_StrImgPath);

            e.Graphics.DrawImage(printImage, returnRectangle); //이미지 를 그려준다.
            printImage.Dispose();
            pen.Dispose();
            myFont.Dispose();
            myFont1.Dispose();
            myFont2.Dispose();
            myFont3.Dispose();

        }

        private void tChart1_MouseMove(object sender, MouseEventArgs e) {

        }

        private void tChart1_CursorChanged(object sender, EventArgs e) {
        }

        /// <summary>
        /// Reads 2048-byte blocks from strLoc, one reading per block: hour at byte 119, minute at
        /// 120, a channel 1 word in bytes 157–158 and a channel 2 byte at 159, stored into the slot
        /// for that minute. Any read or parse error is swallowed and leaves the slots filled so
        /// far.
        /// </summary>
        private void HexDataLoad(string strLoc) {
            _aryDataDB = new string[1440][];
            string[] strArray = { "", "0", "0" };
            for (int i = 0; i < _aryDataDB.Length; i++) {
                strArray[0] = i.ToString();
                _aryDataDB[i] = strArray;
            }

            Byte[] bt = new Byte[1];
            Byte[] bt1 = new Byte[2];

            Double l = 65536;
            string strHex1;                 // 코드를 string형식으로 넣어줌
            string strHex2;                 // 코드를 string형식으로 넣어줌

            int intScreenLine = 0;          // 그래프차트의 Y축좌표에 보낼 온도값

            try {
                using (FileStream fs = new FileStream(strLoc.ToString(), FileMode.Open, FileAccess.Read)) {      // 단말기 다운로드 파일 경로 설정
                    BinaryReader br = new BinaryReader(fs);
                    double fileLen = fs.Length;
                    // Integer division drops a trailing partial block: 5000 bytes gives 2 blocks
                    // and the last 904 bytes are not read.
                    int cnt = (int)fileLen / 2048;                          // 총 블록 수
                    for (int i = 0; i < cnt; i++) {                           // 블록 수만큼 반복
                        byte[] bsin = br.ReadBytes(2048);


                        MemoryStream msin = new MemoryStream(bsin, 0, 2048);
                        BinaryReader bsin1 = new BinaryReader(msin);
                        // Byte 158 goes first, so the word is bsin[158] × 256 + bsin[157]; the
                        // file holds this word low byte first.
                        bt1[0] = bsin[158];
                        bt1[1] = bsin[157];
                        bt[0] = bsin[159];
                        int HH = bsin[119];
                        int MM = bsin[120];
                        string strTime = Convert.ToString(HH).PadLeft(2, '0') + Convert.ToString(MM).PadLeft(2, '0');
                        intScreenLine = HH * 60;
                        intScreenLine += MM;
                        // A block with no reading (0xFF time) has no minute slot.
                        if (intScreenLine >= 1440)
                            continue;
                        string HexTmp1 = BitConverter.ToString(bt1).Replace("-", "");


                        Double numTmp1 = int.Parse(HexTmp1, System.Globalization.NumberStyles.HexNumber);
                        if (numTmp1 > 32767) {
                            numTmp1 = l - numTmp1;
                            numTmp1 = (numTmp1 / 10);
                            strHex1 = "-" + string.Format("{0:00.0}", Math.Abs(numTmp1));
                        }
                        else {
                            numTmp1 = numTmp1 / 10;
                            strHex1 = "+" + string.Format("{0:00.0}", numTmp1);
                        }

                        // 999 tenths (0x03E7) prints as "+99.9" and is cleared; TeeChartAdd then
                        // plots an empty value as 0.
                        if (strHex1 == "+99.9")
                            strHex1 = "";

                        string HexTmp = BitConverter.ToString(bt).Replace("-", "");
                        // 0xFF becomes 0, values up to 60 are kept as decimal text and anything
                        // above 60 is cleared: 0x3C gives "60", 0x3D gives "".
                        if (HexTmp == "FF")
                            HexTmp = "00";

                        int numtmp = int.Parse(HexTmp, System.Globalization.NumberStyles.HexNumber);
                        if (numtmp > 60)
                            HexTmp = "";
                        else
                            HexTmp = numtmp.ToString();
                        strHex2 = HexTmp;
                        string[] strAry = { strTime, strHex1, strHex2 };
                        _aryDataDB[intScreenLine] = strAry;
                    }
                }
            }
            catch {
            }
        }



        #region 임시뉴버젼##
        /// <summary>
        /// Loads the first file in DATA\yyyyMMdd, searched recursively, whose name contains the
        /// last selected entry's text, and hands it to DTT_DataLoad; nothing happens if no file
        /// matches.
        /// </summary>
        private void DataLoad() {
            string strItem = string.Empty;
            String dt;                                                              // 운영날짜 str변환  다운로드일자 파일체크
            dt = dtStartDt.Value.ToShortDateString();
            dt = dtStartDt.Value.ToString("yyyyMMdd");
            foreach (ListViewItem items in Lv_List.SelectedItems) {
                string strTemp = items.SubItems[0].Text;            // DATA폴더내의 FILE 중 선택항목과 같은기기 번호값 찾아내기위해  
                strItem = strTemp;
            }

            string strAppPath = Application.StartupPath;
            DirectoryInfo di = new DirectoryInfo(strAppPath.ToString() + @"\..\DATA\" + dt);
            // An entry listed on load may have no folder for the picked date: nothing is loaded.
            if (!di.Exists) return;
            FileInfo[] arrfi = di.GetFiles("*" + strItem + "*", SearchOption.AllDirectories);
            if (arrfi.Length != 0) {
                DTT_DataLoad(arrfi[0].FullName.ToString());            //그래프작성 파일 파싱      
            }
        }

        /// <summary>
        /// Parses a file of 2048-byte blocks, each a 128-byte header and 60 records of 32 bytes,
        /// into _aryDataDB and then plots it. From the header it takes a 12-byte unit number at
        /// offset 39 and an 8-byte date at 79; from each record the hour (byte 3), minute (byte 4)
        /// and two channel words at bytes 17–18 and 19–20, low byte first. Jumps of more than 6
        /// degrees become 1.2-degree steps, and a "T" from the unit lookup swaps the channels.
        /// </summary>
        private void DTT_DataLoad(string strLoc) {
            double dblStep = 0.0;
            bool blFirst = false;
            string[][] TMPary;
            TMPary = classFD.LoadSetFile();         // Set Cof 파일에저장된 차량번호와 기기를 Compare하여 차량번호.SET파일정보 Return
            string strSetDataIx = String.Empty;


            Double x1, x2;                      // 온도값변환시 16진수->실제온도변환시 넣어줌             
            Int64 filelen = 0;                  // 파일 길이 체크
            int j = 2048;                       // (512 * 4 = 2KB)
            int cnt;
            byte[] btin = new byte[128];
            byte[] btBody = new byte[1920];
            int intin1;
            byte[] btin1 = new byte[12];
            string strunitnum = String.Empty;
            string strunitnumTmp = String.Empty;

            int intScreenLine = 0;                  // 그래프차트의 Y축좌표에 보낼 온도값
            byte[] btData = new byte[32];           // # 블록 사이즈#

            byte[] btIndate = new byte[8];
            byte[] btgan11 = new byte[2];
            byte[] btgan12 = new byte[2];
            byte[] btos1 = new byte[2];
            int HH = 0;                        // Data 시간
            int MM = 0;                        // Data 분
            string strdate = string.Empty;          // 운영일자
            string strHex1 = string.Empty;          // 냉동 실제 온도 값
            string strHex2 = string.Empty;          // 냉장 실제 온도 값

            // A fresh array, so slots not found in this file stay null and are skipped when
            // plotting.
            _aryDataDB = new string[1440][];
            try {

                using (FileStream fs = new FileStream(strLoc.ToString(), FileMode.Open, FileAccess.Read)) {      // 단말기 다운로드 파일 경로 설정
                    BinaryReader br = new BinaryReader(fs);
                    byte[] bsin = new byte[2048];
                    filelen = fs.Length;
                    // The cast applies to filelen before the division; a partial block at the end
                    // is not read.
                    cnt = (int)filelen / j;                          // 총 블록 수
                    for (int i = 0; i < cnt; i++) {                           // 블록 수만큼 반복
                        btin = br.ReadBytes(128);
                        btBody = br.ReadBytes(1920);

                        for (intin1 = 0; intin1 < 12; intin1++) {
                            btin1[intin1] = btin[39 + intin1];
                        }
                        // Every '#' is removed from the decoded text; the last block's unit number
                        // is the one left in tb_MachineName.
                        strunitnum = encoding.GetString(btin1).Replace("#", "");
                        strunitnumTmp = classFD.FileDBSearCh(TMPary, strunitnum);                 // set파일에 등록된 기기인지확인

                        tb_MachineName.Text = strunitnum;



                        
                        for (intin1 = 0; intin1 < 8; intin1++) {
                            btIndate[intin1] = btin[79 + intin1];
                        }
                        strdate = encoding.GetString(btIndate).Replace("#", "");


                        for (int temp1 = 0; temp1 < 60; temp1++) {

                            // Record temp1 starts at temp1 × 32 in the body, so record 59 ends at
                            // byte 1919, the last of the 1920.
                            int temp2 = temp1 * 32;                // data 를 읽을 위치를 잡음( list-raw위치 )

                            for (int temp3 = 0; temp3 < 32; temp3++) {// 

                                btData[temp3] = btBody[temp2];
                        
                                temp2 += 1;                                                     //             
                               
                            }

                            // The slot is HH × 60 + MM, so 17:50 goes to slot 1070. Records whose
                            // hour and minute are both 0xFF hold no reading and are skipped here,
                            // before the spike filter. Any other time that maps to slot 1440 or
                            // more is dropped below.
                            HH = btData[3];                // data의 시
                            MM = btData[4];                // data의 분
                            // 데이터 미기록(0xff) 예외처리를 위해 시간값 0xff,0xff 체크
                            if (HH == 0xff && MM == 0xff)
                                continue;

                            intScreenLine = HH * 60;            // 2014-09-21 17:50가 원하는 출력형이므로 
                            intScreenLine += MM;                // GTD 파일은 실제 60초마다 OUTPUT하는것은 
                                                                // 파일마다 차이가 있음으로 올바른 OUTPUT을 위해
                                                                // 라인을 60초방식으로 변경함.

                            string strTime = HH.ToString().PadLeft(2, '0') + MM.ToString().PadLeft(2, '0');
                            // Storing byte 18 first makes bitConverTmp read it as the high byte:
                            // bytes 4C FF at 17–18 give 0xFF4C, which is -18.0.
                            btgan11[1] = btData[17];
                            btgan11[0] = btData[18];

                            btgan12[1] = btData[19];
                            btgan12[0] = btData[20];

                            strHex1 = bitConverTmp(btgan11);
                            strHex2 = bitConverTmp(btgan12);
                            x1 = classFD.bitConverTmp1(btgan11);
                            x2 = classFD.bitConverTmp1(btgan12);


                            #region      # 온도튀는현상 정리하기 #
                            // The first record of the file is taken as it is and becomes the
                            // reference for the filter.
                            if (!blFirst) {
                                Itbfor1ch = x1;
                                Itbfor2ch = x2;
                                blFirst = true;
                            }
                            else {
                                #region     == 온도 폭 6도 이상 OR -6도 이하 튀는 현상 제외==
                                // A reading more than 6 away from the reference is replaced by the
                                // reference moved 1.2 toward it, and that becomes the new
                                // reference. From a reference of -18.0 and an x1 of -5.0 the
                                // stored text is "-16.8", and the same x1 next minute gives
                                // "-15.6", until the gap is 6 or less. A gap of exactly 6 passes
                                // unchanged.
                                if ((Itbfor1ch - x1 > 6) || (Itbfor1ch - x1 < -6)) {
                                    if (Itbfor1ch < x1) {
                                        dblStep = Itbfor1ch;
                                        dblStep += 1.2;
                                        // A step of 0 or below is printed with '-', so exactly 0
                                        // gives "-00.0".
                                        if (dblStep > 0)
                                            strHex1 = "+" + string.Format("{0:00.0}", Math.Abs(dblStep));
                                        else
                                            strHex1 = "-" + string.Format("{0:00.0}", Math.Abs(dblStep));
                                        Itbfor1ch = dblStep;
                                    }
                                    else if (Itbfor1ch > x1) {
                                        dblStep = Itbfor1ch;
                                        dblStep += -1.2;

                                        if (dblStep > 0)
                                            strHex1 = "+" + string.Format("{0:00.0}", Math.Abs(dblStep));
                                        else
                                            strHex1 = "-" + string.Format("{0:00.0}", Math.Abs(dblStep));
                                        Itbfor1ch = dblStep;
                                    }
                                }
                                else {
                                    // Within range, the reading itself is kept and becomes the
                                    // next reference.
                                    STRbfo1ch = strHex1;
                                    Itbfor1ch = x1;
                                }

                                // Same filter for channel 2, with its own reference.
                                if ((Itbfor2ch - x2 > 6) || (Itbfor2ch - x2 < -6)) {
                                    if (Itbfor2ch < x2) {
                                        dblStep = Itbfor2ch;
                                        dblStep += 1.2;
                                        if (dblStep > 0)
                                            strHex2 = "+" + string.Format("{0:00.0}", Math.Abs(dblStep));
                                        else
                                            strHex2 = "-" + string.Format("{0:00.0}", Math.Abs(dblStep));
                                        Itbfor2ch = dblStep;
                                    }
                                    else {
                                        dblStep = Itbfor2ch;
                                        dblStep -= 1.2;
                                        if (dblStep > 0)
                                            strHex2 = "+" + string.Format("{0:00.0}", Math.Abs(dblStep));
                                        else
                                            strHex2 = "-" + string.Format("{0:00.0}", Math.Abs(dblStep));
                                        Itbfor2ch = dblStep;
                                    }
                                }
                                else {
                                    STRbfo2ch = strHex2;
                                    Itbfor2ch = x2;
                                }
                                #endregion
                            }
                            #endregion

                    
                            
                            #region  # 그래프값 임시저장! #
                            // By this point an out-of-range record has already moved the filter
                            // references above.
                            if (intScreenLine >= 1440) {    // 프로그램오류 예외 처리
                                continue;


                            }
                            else {

                                // A "T" from the unit lookup puts channel 2 in the first series
                                // and channel 1 in the second.
                                if (strunitnumTmp == "T") {
                                    string[] strAry = { strTime, strHex2, strHex1 };
                                    _aryDataDB[intScreenLine] = strAry;
                                }


                                else {
                                    string[] strAry = { strTime, strHex1, strHex2 };
                                    _aryDataDB[intScreenLine] = strAry;
                                }
                            }
                            #endregion
                        }
                    }
                    br.Close();


                }
            }
            catch {

            }
            // Plotting runs even after a swallowed error, so a failed load clears the chart or
            // shows the part parsed before the error.
            TeeChartAdd();
            // The message shows only when the last block's unit lookup returned "T".
            if (strunitnumTmp == "T")
                LB_MSG.Text = "설정정보 반영";
            else
                LB_MSG.Text = "";
            Itbfor1ch = 0; Itbfor2ch = 0; STRbfo1ch = ""; STRbfo2ch = "";
        }
        #endregion


        #region 그래프 데이터 로드
        private void TeeChartAdd() {
            tChart1[0].Clear();
            tChart1[1].Clear();
            double iValue, iValue1;
            int i;
            int j;
            string strTime;
            for (int idec = 0; idec < 1440; idec++) {

                i = idec / 60;
                j = idec % 60;

                if (_aryDataDB[idec] == null)
                    continue;

                strTime = _aryDataDB[idec][0];
                // The label is recomputed from the index, so slot 1070 is labelled 17:50 whatever
                // time text the slot holds.
                strTime = i.ToString().PadLeft(2, '0') + ":" + j.ToString().PadLeft(2, '0');
                if (_aryDataDB[idec][1] != "")
                    iValue = Convert.ToDouble(_aryDataDB[idec][1]);
                else
                    iValue = 0;

                if (_aryDataDB[idec][2] != "")
                    iValue1 = Convert.ToDouble(_aryDataDB[idec][2]);
                else
                    iValue1 = 0;

                // strTime such as "17:50" is used as a custom format whose digits are copied
                // literally, so the label is that time with the culture's time separator, and the
                // current date plays no part.
                tChart1[0].Add(iValue, DateTime.Now.ToString(strTime));
                tChart1[1].Add(iValue1, DateTime.Now.ToString(strTime));
            }
            Application.DoEvents();

            trackChart.Minimum = 1;
            trackChart.Maximum = tChart1.Page.Count;
            tChart1.Export.Image.Bitmap.Height = 295;
            // The export bitmap is 1440 wide, the same as the number of minute slots, and 295
            // high.
            tChart1.Export.Image.Bitmap.Width = 1440;
        }
        #endregion

        #region # 지수 변경 #
        /// <summary>
        /// Reads the two bytes as one big-endian word, first byte high, and prints it in tenths
        /// with a sign added by hand: {0x00, 0xB4} is 180, "+18.0"; {0xFF, 0x4C} is 65356, 65536 −
        /// 65356 = 180, "-18.0". Zero prints "+00.0", and magnitudes of 100 or more get three
        /// integer digits, such as "+100.0".
        /// </summary>
        public string bitConverTmp(byte[] _btTmp1) {
            Double l = 65536;
            string strReturn = string.Empty;
            string HexTmp = BitConverter.ToString(_btTmp1).Replace("-", "");             //  

            Double numtmp = int.Parse(HexTmp, System.Globalization.NumberStyles.HexNumber);
            if (numtmp > 32767) {
                numtmp = l - numtmp;
                numtmp = (numtmp / 10);
                strReturn = "-" + string.Format("{0:00.0}", Math.Abs(numtmp));
            }
            else {
                numtmp = numtmp / 10;
                strReturn = "+" + string.Format("{0:00.0}", numtmp);
            }

            return strReturn;
            #endregion
        }


        //Parsing  Data
        private void Lv_List_MouseClick(object sender, MouseEventArgs e) {
            // A single click on an entry loads and plots that entry's file.
            DataLoad();
        }

        /// <summary>
        /// Brings this form's own tab to the front and shows the tab control; TabCtrl and TabPag
        /// must be set first.
        /// </summary>
        private void Form_ChartTee_Activated(object sender, EventArgs e) {
            
            
            tabCtrl.SelectedTab = this.tabPag;
            
            if (tabCtrl.Visible == false) {
                tabCtrl.Visible = true;
            }
        }

        private void Form_ChartTee_FormClosing(object sender, FormClosingEventArgs e) {

            // The parent form must be a Form_Parent; a parent of another type makes the cast throw
            // InvalidCastException.
            Form_Parent frm = (Form_Parent)this.ParentForm;
            frm.User_DeleteTabWiondows();
            
            // Disposing the page also removes it from the tab control, so HasChildren turns false
            // once the last page is gone.
            this.tabPag.Dispose() ;

            if (tabCtrl.HasChildren == false) {
                tabCtrl.Visible = false;
            }
        }


        #region TabWindows 선언을 위한 코드 
        /// <summary>
        /// Set by the owner through TabCtrl; the Activated and FormClosing handlers use it.
        /// </summary>
        private TabControl tabCtrl;

        /// <summary>
        /// The page that shows this form in the tab control; FormClosing disposes it.
        /// </summary>
        public TabPage TabPag {
            get { return tabPag; }
            set { tabPag = value; }
        }
        private TabPage tabPag;

        public TabControl TabCtrl {
            set { tabCtrl = value; }
        }
        #endregion

    }
}
