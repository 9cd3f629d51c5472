/*
 * Lists the vehicles that have recorder files for a picked date under the DATA folder beside the
 * program, and decodes a clicked vehicle's binary records into rows of time, temperatures and GPS
 * coordinates, plotting the points by posting them to a map page in the embedded browser. Load
 * lists the date's vehicles, then reads an XOR-masked user file for the user id. The date picker
 * and arrow buttons relist the vehicles. Clicking a vehicle runs DataLoadMap, which finds its file
 * and passes it to DTT_DataLoad. That method converts bytes with bitConverTmp and bitConverGPS,
 * smooths temperature jumps using shared baseline fields, and builds the pipe-separated message
 * sent to the map server. The host must set TabPag and TabCtrl and make a Form_Parent the
 * ParentForm, because activation and closing use them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Net;
using System.Text;
using System.Threading;

namespace thermograph
{
    /// <summary>
    /// Form_CruzMonitoring에 대한 요약 설명입니다.
    /// </summary>
    public class Form_CruzMonitoring : System.Windows.Forms.Form
    {
        /// <summary>
        /// Tab strip owned by the host, set through TabCtrl; activation selects this form's page in
        /// it, and closing hides it once it has no child controls left.
        /// </summary>
        private System.Windows.Forms.TabControl tabCtrl;
        /// <summary>
        /// This form's page in tabCtrl, set through TabPag and disposed when the form closes.
        /// </summary>
        private TabPage tabPag;
        private System.Windows.Forms.TableLayoutPanel TLP_TEMPER;
        /// <summary>
        /// Status strip holding label5; the loaders hide it after plotting, and DTT_DataLoad shows
        /// it again with a note when a settings entry applied.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button Btn_Left;
        private System.Windows.Forms.Button Btn_Right;
        /// <summary>
        /// Read-only plate of the last loaded record, also written into the clipboard header by
        /// btnExcel_Click.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.RadioButton RB_MINUTE10;
        private System.Windows.Forms.RadioButton RB_MINUTE5;
        /// <summary>
        /// Interval choices are read only by HEXFileParsing; DTT_DataLoad ignores them and lists
        /// each slot that passes its checks.
        /// </summary>
        private System.Windows.Forms.RadioButton RB_MINUTE1;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtStartDt;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Embedded map browser; both loaders post the gathered points to it, or open a fallback
        /// map page when there are none.
        /// </summary>
        private System.Windows.Forms.WebBrowser WebDrive;
        /// <summary>
        /// Vehicle list for the chosen date, one column holding the part of each file name after
        /// the date.
        /// </summary>
        private System.Windows.Forms.ListView LV_Grid;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        /// <summary>
        /// Decoded rows of the clicked vehicle: time, two temperatures, address and distance
        /// columns that the loaders leave empty, and "x y" coordinates.
        /// </summary>
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private Label label1;
        /// <summary>
        /// Read-only drive date decoded from the record header, also copied into the clipboard
        /// header line.
        /// </summary>
        private TextBox TB_VehcleDate;
        private string _strDate = string.Empty;
        /// <summary>
        /// Shared between loads: HEXFileParsing counts records with it for interval sampling, and
        /// DTT_DataLoad sets it back to 0 after each row it adds.
        /// </summary>
        private int _IntLVAddCnt = 0; //1.그리드 추가카운터
        /// <summary>
        /// Set once the first record of a sampled HEXFileParsing run is added; both loaders clear
        /// it when they finish, so the next run adds its first record again.
        /// </summary>
        private bool _BLFstCheck = false; //1.그리드 초기치 체크

        /// <summary>
        /// User id from the first field of User.G3C; a 10-character id turns off temperature
        /// smoothing in DTT_DataLoad.
        /// </summary>
        string strUserId = "";


        // 설정등록 파일 읽기
        private Class_FileDB classFD = new Class_FileDB();
        /// <summary>
        /// Working copy of the first 1024 bytes of User.G3C, unmasked in place by EncData before
        /// FileLoad walks its fields.
        /// </summary>
        private byte[] _BTBytes = new byte[1024]; // 1024바이트 배열 선언

        // 냉온도 배열설정
        private Encoding encoding = Encoding.Default;


        // 확인용 용도
        private double Itbfor1ch = 0;
        /// <summary>
        /// Running per-channel baselines for the smoothing in DTT_DataLoad (Itbfor1ch above is
        /// channel 1); they carry from slot to slot across all records of one file and are reset to
        /// 0 when the load ends.
        /// </summary>
        private double Itbfor2ch = 0;

        /// <summary>
        /// Last unsmoothed text of each channel, stored whenever a reading stays within 6 of its
        /// baseline, and cleared after each load.
        /// </summary>
        private string STRbfo1ch = "";
        private string STRbfo2ch = "";
        #region ○ 폼 생성자

        /// <summary>
        /// Only builds the controls; the creator must set TabPag and TabCtrl before the form is
        /// first activated.
        /// </summary>
        public Form_CruzMonitoring()
        {
            //
            // Windows Form 디자이너 지원에 필요합니다.
            //
            InitializeComponent();
        }



        #endregion

        private System.ComponentModel.IContainer components = null;

        #region ○ Form Load 이벤트
        /// <summary>
        /// Prepares row heights and the status label, lists the vehicles for the picker's date, and
        /// only then reads the user file.
        /// </summary>
        private void Form_CruzMonitoring_Load(object sender, System.EventArgs e)
        {
           
            // A ListView's row height follows its small image height, so a 1-pixel-wide blank
            // image list gives 20-pixel rows without showing icons.
            ImageList iml = new ImageList();
            iml.ImageSize = new Size(1, 20);
            LV_Grid.SmallImageList = iml;
            listView1.SmallImageList = iml;
           
            label5.Text = "";
            // Lists the vehicles of the picker's first date, which raises no ValueChanged.
            dtStartDt_ValueChanged(dtStartDt, EventArgs.Empty);
            // On failure FileLoad shows an error and closes the form from inside Load, after the
            // vehicle list has already been filled.
            FileLoad();
        }
     
        #endregion
        /// <summary>
        /// XORs every byte of _BTBytes in place with the same constant; the transform is its own
        /// inverse, so one pass over the masked file contents restores the plain bytes and a second
        /// pass would mask them again.
        /// </summary>
        private void EncData()
        {

            for (int i = 0; i < _BTBytes.Length; i++)
            {
                _BTBytes[i] = (byte)(_BTBytes[i] ^ 62);
            }




        }
  

        #region ○ 사용자 정보 설정 파일(User.G3C) 읽기
        /// <summary>
        /// Reads User.G3C from the program folder and takes the user id from it. After unmasking,
        /// the data is a run of length-prefixed fields: one byte giving the length, then that many
        /// bytes. Four fields are walked and only the first is kept, decoded with the system
        /// default code page.
        /// </summary>
        private void FileLoad()
        {
            // 사용자 정보 설정 파일(User.G3C) 읽기
            string path = Application.StartupPath;
            path += "\\User.G3C";


            try
            {
                FileInfo fi = null;
                fi = new FileInfo(path);
                // A missing file, or one shorter than 1024 bytes (the MemoryStream below then
                // rejects the 1024-byte count), throws into the catch, which reports that no
                // account is registered and closes the form.
                using (FileStream fs = new FileStream(fi.FullName, FileMode.Open, FileAccess.Read))
                {
                    BinaryReader br = new BinaryReader(fs);

                    // content length 1024
                    byte[] buffer = br.ReadBytes(1024);
                    MemoryStream ms = new MemoryStream(buffer, 0, 1024);
                    BinaryReader ms_br = new BinaryReader(ms);

                    // 읽은 내용을 바이트 배열에 대입
                    for (int bc = 0; bc < buffer.Length; bc++)
                        _BTBytes[bc] = buffer[bc];

                    int i;
                    int j;

                    EncData();
                    i = 0;
                    j = 0;
                    // Worked example: unmasked bytes {3,'a','b','c',2,'x','y',...} give field 0 =
                    // "abc" with i ending at 4, then field 1 = "xy" with i ending at 7; a length
                    // running past byte 1023 throws and ends in the catch.
                    for (int k = 0; k < 4; k++)
                    {
                        j = _BTBytes[i];

                        byte[] bytBuff = new byte[j];

                        for (int l = 0; l < j; l++)
                        {
                            i++;
                            bytBuff[l] = _BTBytes[i];

                        }
                        // Steps past the last data byte so i points at the next field's length
                        // byte.
                        i++;

                        if (k == 0)
                        {
                            strUserId = encoding.GetString(bytBuff); // 파일 읽기
                            
                        }

                    }
                    br.Close();
                }
            }
            catch
            {
                MessageBox.Show("계정등록이 되어있지 않습니다.\r\n계정등록 후 하세요.", "에러",
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }
        #endregion


        /// <summary>
        /// Rebuilds the vehicle list from the files in ..\DATA\yyyyMMdd beside the program,
        /// subfolders included; a missing folder leaves the list empty. Each name contributes the
        /// text after its first '-' with the last four characters (the dot and extension) cut off,
        /// e.g. "20190530-ABC123.G3T" lists "ABC123".
        /// </summary>
        private void dtStartDt_ValueChanged(object sender, EventArgs e)
        {
            LV_Grid.Items.Clear();
            string dtChangeDt = dtStartDt.Value.ToShortDateString();
            dtChangeDt = dtStartDt.Value.ToString("yyyyMMdd");
            
            string path = Application.StartupPath;
            path = path + "\\..\\DATA\\"+ dtChangeDt;

           
            
            if (Directory.Exists(path))
            {
                DirectoryInfo dir = new DirectoryInfo(path);
                // Only names that start with the date string are taken.
                FileInfo[] fi = dir.GetFiles(dtChangeDt + "*", SearchOption.AllDirectories);

                string[] strTmp;
                for (int i = 0; i < fi.Length; i++)
                {
                    strTmp = fi[i].Name.ToString().Split('-');
                    // A matching name with no '-' is skipped. A second part shorter than 4
                    // characters throws.
                    if (strTmp.Length < 2) continue;
                    string[] str = { strTmp[1].Substring(0, strTmp[1].Length - 4) };


                    ListViewItem lvi = new ListViewItem(str);
                    LV_Grid.Items.Add(lvi);

                }
            }

        }
        /// <summary>
        /// Adds every .G3T file anywhere under ..\DATA whose name contains strLodingDate after its
        /// first character (IndexOf &gt; 0 excludes a match at position 0); the text listed is the
        /// last '-' part of the name without the extension. The list is not cleared first.
        /// </summary>
        private void DataLoad_Loding(string strLodingDate)
        {
            string path = Application.StartupPath;
            path += "\\..\\DATA\\";
            DirectoryInfo dir = new DirectoryInfo(path);
            FileInfo[] fi = dir.GetFiles("*.G3T", SearchOption.AllDirectories);
            for (int i = 0; i < fi.Length; i++)
            {
                if (fi[i].Name.ToString().IndexOf(strLodingDate) > 0)
                {
                    string[] strTmp = fi[i].Name.ToString().Replace(".G3T", "").Split('-');
                    string[] str = { strTmp[strTmp.Length - 1].ToString() };


                    ListViewItem lvi = new ListViewItem(str);
                    LV_Grid.Items.Add(lvi);
                }
            }
        }
        /// <summary>
        /// Clears the vehicle list and resets its rows to 22 pixels through a fresh blank image
        /// list, 2 more than set at load.
        /// </summary>
        private void LV_Clear()
        {
            ImageList iml = new ImageList();
            iml.ImageSize = new Size(1, 22);
            LV_Grid.SmallImageList = iml;
            LV_Grid.Items.Clear();
        }
        /// <summary>
        /// Same as LV_Clear for the record list; it runs before each vehicle is loaded.
        /// </summary>
        private void LV1_Clear()
        {
            ImageList iml = new ImageList();
            iml.ImageSize = new Size(1, 22);
            listView1.SmallImageList = iml;
            listView1.Items.Clear();
        }



        #region ○ Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region ○ 화면 활성화 및 숨기기

        /// <summary>
        /// Requires ParentForm to be a Form_Parent and calls its User_DeleteTabWiondows; then
        /// disposes this form's tab page and hides the tab control once it has no child controls
        /// left.
        /// </summary>
        private void Form_CruzMonitoring_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            Form_Parent frmParent = (Form_Parent)this.ParentForm;
            frmParent.User_DeleteTabWiondows();

            tabPag.Dispose();

            if (!tabCtrl.HasChildren)
            {
                tabCtrl.Visible = false;
            }
        }

        /// <summary>
        /// Brings this form's page to the front and shows the tab control again if a close had
        /// hidden it.
        /// </summary>
        private void Form_CruzMonitoring_Activated(object sender, System.EventArgs e)
        {
            tabCtrl.SelectedTab = tabPag;

            if (!tabCtrl.Visible)
            {
                tabCtrl.Visible = true;
            }
        }
        #endregion
        /// <summary>
        /// Moves the date back one day; setting Value raises ValueChanged, which relists the
        /// vehicles.
        /// </summary>
        private void Btn_Left_Click(object sender, EventArgs e)
        {

            DateTime dtTemp2 = dtStartDt.Value;
            dtStartDt.Value = dtTemp2.AddDays(-1);
        }

        /// <summary>
        /// Same as Btn_Left_Click, one day forward.
        /// </summary>
        private void Btn_Right_Click(object sender, EventArgs e)
        {

            DateTime dtTemp2 = dtStartDt.Value;
            dtStartDt.Value = dtTemp2.AddDays(1);
        }

        /// <summary>
        /// The record list is emptied first so the rows of the newly clicked vehicle replace the
        /// previous ones.
        /// </summary>
        private void LV_Grid_Click(object sender, EventArgs e)
        {
            LV1_Clear();
            DataLoadMap();
        }
        /// <summary>
        /// Searches every .G3T file under ..\DATA, in all subfolders, for names containing
        /// _strFileLoc after their first character, and decodes the last one found with
        /// HEXFileParsing; nothing happens when none match.
        /// </summary>
        private void SelectCar(string _strFileLoc)
        {
           
            string path = Application.StartupPath;
            path += "\\..\\DATA\\";
            DirectoryInfo dir = new DirectoryInfo(path);
            FileInfo[] fi = dir.GetFiles("*.G3T", SearchOption.AllDirectories);
            string strPath = "";
            for (int i = 0; i < fi.Length; i++)
            {
                if (fi[i].Name.ToString().IndexOf(_strFileLoc) > 0)
                {                    
                    strPath = fi[i].FullName.ToString();                   
                }
            }
            if (strPath != "") HEXFileParsing(strPath);
        }

        // 차량선택 시 파일 포멧
        private void HEXFileParsing(string FilePath)
        {
            // Decodes a file of 2048-byte records, one reading each: hour and minute at bytes 119
            // and 120, a two-byte temperature at 157-158, a one-byte value at 159, and GPS x and y
            // as four bytes each at 138-141 and 142-145, scaled by 1,000,000. Readings go to
            // listView1 and to the map message by the chosen interval. Any read or parse error
            // silently ends decoding; rows already added stay.
            string filepath = FilePath;
           
            string[] strExtension;

            byte[] btArryDay = new byte[8656];
            byte[] btArryTIme = new byte[1];

            string strLocFilepath = filepath;  // 파일 전송 경로

            string strTmp3 = "";
            string strGpsLoca = string.Empty;
            string strTmp = string.Empty;
            string strTmp2 = string.Empty;

            long iSize = 0;
            int cnt = 0; ;

            //바이트 배열 입력값 확인
            FileInfo fi = null;
            fi = new FileInfo(filepath);

            // Pre-filled with 255, so bytes not copied from the file read as 0xFF.
            for (int i = 0; i < btArryDay.Length; i++)
                btArryDay[i] = 255;

            strExtension = strLocFilepath.Split('\\');// 파일패스
            string strFileName = strExtension[strExtension.Length - 1].Substring(0, strExtension[strExtension.Length - 1].Length - 4 ) + ".GTT"; // 안나누고 차량동일이름넣기
            string strTimeSel = string.Empty;
            try
            {
                using (FileStream fs = new FileStream(strLocFilepath.ToString(), FileMode.Open, FileAccess.Read))
                {
                    BinaryReader br = new BinaryReader(fs);

                    iSize = fs.Length;
                    // The cast happens before the division, so a trailing partial record is
                    // ignored; e.g. 5000 bytes give 2 records.
                    cnt = (int)iSize / 2048;

                    Encoding enCode = Encoding.Default;

                    for (int f = 0; f < cnt; f++)
                    {
                        byte[] buffer = br.ReadBytes(2048);

                        MemoryStream ms = new MemoryStream(buffer, 0, 2048);
                        BinaryReader ms_br = new BinaryReader(ms);

                        // Only the first record's header is used: bytes 79-86 and 43-44, 47-50 are
                        // joined as "<8 bytes>-<6 bytes>" to form a .GTT name.
                        if (f == 0)
                        {
                            btArryDay[0] = buffer[79];
                            btArryDay[1] = buffer[80];
                            btArryDay[2] = buffer[81];
                            btArryDay[3] = buffer[82];
                            btArryDay[4] = buffer[83];
                            btArryDay[5] = buffer[84];
                            btArryDay[6] = buffer[85];
                            btArryDay[7] = buffer[86];

                            btArryDay[8] = buffer[43];
                            btArryDay[9] = buffer[44];

                            btArryDay[10] = buffer[47];
                            btArryDay[11] = buffer[48];
                            btArryDay[12] = buffer[49];
                            btArryDay[13] = buffer[50];

                            byte[] arryTmpDay = { btArryDay[0], btArryDay[1], btArryDay[2], btArryDay[3], btArryDay[4], btArryDay[5], btArryDay[6], btArryDay[7] };
                            byte[] arryTmpTime = { btArryDay[8], btArryDay[9], btArryDay[10], btArryDay[11], btArryDay[12], btArryDay[13] };

                            btArryTIme[0] = buffer[159];

                           

                            strTmp = enCode.GetString(arryTmpDay);
                            strTmp += "-"+ enCode.GetString(arryTmpTime);

                            strFileName = strTmp + ".GTT";

                            strTmp = string.Empty;
                        }


                        btArryTIme[0] = buffer[159];
                        // Hour and minute are single binary bytes; 9 and 5 give "09시05분" for
                        // display and "0905" for the map message and the hour check.
                        int nHour = buffer[119]; // 시
                        int nMinute = buffer[120]; // 분
                    
                        string strLastDialTime = Convert.ToString(nHour).PadLeft(2, '0') + "시";
                        strLastDialTime += Convert.ToString(nMinute).PadLeft(2, '0') + "분";
                        strTimeSel = Convert.ToString(nHour).PadLeft(2, '0') + Convert.ToString(nMinute).PadLeft(2, '0');

                        // 2^16, used to turn a two's-complement 16-bit reading into its magnitude.
                        double conVertMaxS = 0x10000;

                        //---------------------------------
                        byte[] arryTmpTmpBuffer = { buffer[158], buffer[157] }; // 냉동 온도
                        byte[] arryTmpTmpBuffer2 = { buffer[123], buffer[124] }; // 냉장 온도

                        //기존온도 표시역역
                        string strTmpTest = BitConverter.ToString(arryTmpTmpBuffer).Replace("-", "");

                        //--------
                        strTmpTest = BitConverter.ToString(arryTmpTmpBuffer).Replace("-", "");
                        // Byte 158 is the high byte. Values above 32767 are negative tenths:
                        // 0xFF38 = 65336 gives 65536 - 65336 = 200, shown "-20.0"; 0x00FA = 250
                        // gives "+25.0". The format pads to two integer digits, so 5.0 becomes
                        // "+05.0".
                        double iTmpTest = int.Parse(strTmpTest, System.Globalization.NumberStyles.HexNumber);
                        if (iTmpTest > 32767)
                        {

                            iTmpTest = conVertMaxS - iTmpTest;
                            iTmpTest /= 10;
                            strTmp = "-"+string.Format("{0:00.0}", (Math.Abs(iTmpTest)));
                        }
                        else
                        {
                            iTmpTest = iTmpTest / 10;
                            strTmp = "+"+string.Format("{0:00.0}", iTmpTest);
                        }

                       // A reading of exactly 999 tenths is shown as "null".
                       if (strTmp == "+99.9") strTmp = "null";
                        //----------------------------------	
                        
                        strTmpTest = BitConverter.ToString(arryTmpTmpBuffer2).Replace("-", "");
                        iTmpTest = int.Parse(strTmpTest, System.Globalization.NumberStyles.HexNumber);
                        if (iTmpTest > 32767)
                        {
                            iTmpTest = conVertMaxS - iTmpTest;
                            iTmpTest /= 10;
 
                            strTmp2 = "-" + string.Format("{0:00.0}", (Math.Abs(iTmpTest) /10));
                        }
                        else
                        {
                            strTmp2 = "+" + string.Format("{0:00.0}", (iTmpTest / 10 ));
                        }
                        if (iTmpTest > 99) strTmp2 = "0.0";

                        //-------유효성 확인 일단(정지체크)
                        string buffer159 = BitConverter.ToString(btArryTIme).Replace("-", "");

                        // A byte of 0xFF counts as 0, and values above 60 are shown as "null".
                        if (buffer159 == "FF") buffer159 = "00";

                        int intSpeed = int.Parse(buffer159, System.Globalization.NumberStyles.HexNumber);

                        if (intSpeed > 60)
                            buffer159 = "null";
                        else
                            buffer159 = intSpeed.ToString();

                        strTmp2 = buffer159;

                        // 변경된  흐름처리 20190530
                        byte[] ByteGPSX = { buffer[141], buffer[140], buffer[139], buffer[138] };
                        byte[] ByteGPSY = { buffer[145], buffer[144], buffer[143], buffer[142] };

                        // The arrays list the bytes highest first, so bytes 141 and 145 are the
                        // most significant; all-FF means no position and becomes 0. E.g. a value
                        // of 37500000 becomes 37.5 after the division.
                        string buffer141 = BitConverter.ToString(ByteGPSX).Replace("-", "");
                        string buffer145 = BitConverter.ToString(ByteGPSY).Replace("-", "");

                        // 유효성 확인
                        if (buffer141 == "FFFFFFFF") buffer141 = "00000000"; //GPS X
                        buffer141 = int.Parse(buffer141, System.Globalization.NumberStyles.HexNumber).ToString();

                        if (buffer145 == "FFFFFFFF") buffer145 = "00000000";
                        buffer145 = int.Parse(buffer145, System.Globalization.NumberStyles.HexNumber).ToString();

                        
                        buffer141 = (double.Parse( buffer141)/ 1000000).ToString();
                        buffer145 = (double.Parse(buffer145)/ 1000000).ToString();

                        // A reading with no position on either axis is skipped entirely, both from
                        // the list and from the map.
                        if (buffer141 == "0" && buffer145 == "0")
                        {
                            continue;
                        }

                        if (strTmp != "null")
                        strTmp +="℃";
                        if (strTmp2 != "null")
                        strTmp2 +=".0℃";
                        if (buffer145.Length >= 9 || buffer141.ToString().Length >= 9)
                        {

                            // 범위 체크
                            if ((double.Parse(buffer145.Substring(0, 4)) <= 381 || double.Parse(buffer145.Substring(0, 4)) >= 330) && (double.Parse(buffer141.ToString().Substring(0, 4)) <= 1310 || double.Parse(buffer141.ToString().Substring(0, 4)) >= 1239))
                            {
                            }

                        }
                        else
                        {
                            //GPS 이상치
                            strGpsLoca = "";
                        }
                        //------구간 예외처리 
                        if (Convert.ToInt32(strTimeSel.Substring(0, 2)) > 23) continue;
                        // 기록 갭에 따라서 그리드에 입력
                        if (RB_MINUTE1.Checked)
                        {
                            // 분단위 참조에 따라서 그리드에 입력
                            string[] strLVItem = { strLastDialTime, strTmp, strTmp2, strGpsLoca , "", buffer141 + " " + buffer145 };
                            ListViewItem lvi3 = new ListViewItem(strLVItem);
                            listView1.Items.Add(lvi3);

                            // Each map point is "HH:mm|x|y|||t1|t2;", the same layout DTT_DataLoad
                            // uses.
                            strTmp3 += strTimeSel.Substring(0, 2) + ":" + strTimeSel.Substring(2, 2) + "|" + buffer141 + "|" + buffer145 + "|||" + strTmp + "|" + strTmp2 + ";";
                        }
                        else if (RB_MINUTE5.Checked)
                        {
                            // 첫번지 입력용
                            if (!_BLFstCheck)
                            {
                                string[] strLVItem = { strLastDialTime, strTmp, strTmp2, strGpsLoca, "", buffer141 + " " + buffer145 };
                                ListViewItem lvi3 = new ListViewItem(strLVItem);
                                listView1.Items.Add(lvi3);

                                strTmp3 += strTimeSel.Substring(0, 2) + ":" + strTimeSel.Substring(2, 2) + "|" + buffer141 + "|" + buffer145 + "|||" + strTmp + "|" + strTmp2 + ";";
                                _BLFstCheck = true;
                            }
                            // With the counter starting at 0, the block above adds record 1 and
                            // this block adds records 6, 11, 16 and so on: the counter reaches 5
                            // after every fifth record, is set to 0 here and raised to 1 below.
                            if(_IntLVAddCnt == 5)
                            {
                                // 분단위 참조에 따라서 그리드에 입력
                                string[] strLVItem = { strLastDialTime, strTmp, strTmp2, strGpsLoca, "", buffer141 + " " + buffer145 };
                                ListViewItem lvi3 = new ListViewItem(strLVItem);
                                listView1.Items.Add(lvi3);
                                strTmp3 += strTimeSel.Substring(0, 2) + ":" + strTimeSel.Substring(2, 2) + "|" + buffer141 + "|" + buffer145 + "|||" + strTmp + "|" + strTmp2 +";";
                                _IntLVAddCnt = 0;

                            }
                            _IntLVAddCnt++;
                        }
                        else if (RB_MINUTE10.Checked)
                        {
                            // 첫번지 입력용
                            if (!_BLFstCheck)
                            {
                                _BLFstCheck = true;
                                // 분단위 참조에 따라서 그리드에 입력
                                string[] strLVItem = { strLastDialTime, strTmp, strTmp2, strGpsLoca, "", buffer141 + " " + buffer145 };
                                ListViewItem lvi3 = new ListViewItem(strLVItem);
                                listView1.Items.Add(lvi3);

                                strTmp3 += strTimeSel.Substring(0, 2) + ":" + strTimeSel.Substring(2, 2) + "|" + buffer141 + "|" + buffer145 + "|||" + strTmp + "|" + strTmp2 + ";";
                            }
                            if (_IntLVAddCnt == 5)
                            {
                                // 분단위 참조에 따라서 그리드에 입력
                                string[] strLVItem = { strLastDialTime, strTmp, strTmp2, strGpsLoca, "", buffer141 + " " + buffer145 };
                                ListViewItem lvi3 = new ListViewItem(strLVItem);
                                listView1.Items.Add(lvi3);

                                strTmp3 += strTimeSel.Substring(0, 2) + ":" + strTimeSel.Substring(2, 2) + "|" + buffer141 + "|" + buffer145 + "|||" + strTmp + "|" + strTmp2 + ";";
                                _IntLVAddCnt = 0;

                            }
                            _IntLVAddCnt++;
                        }
                        else
                        {
                            continue;
                        }
                    }

                    //////////////////////////////////////////////////	
                    br.Close();
                }

            }
            catch
            {

            }

            // DoEvents lets the status text paint before the navigation and the 3-second sleep
            // below block the UI thread.
            label5.Text = "지도에 경로를 불러오고 있습니다.";
            Application.DoEvents();

            string strSeverUrl = "http://203.0.113.10:8080/map/index_v4.jsp";
           
            // The trailing ';' is dropped and the points are sent UTF-8 encoded as the form field
            // message in a POST; with no points a default map page is opened instead.
            if (strTmp3.Length > 0 )
            {
                strTmp3 = string.Format("message={0}",
                                strTmp3.Substring(0,strTmp3.Length -1));
            
                byte[] postDataBytes = Encoding.UTF8.GetBytes(strTmp3.ToString());
                WebDrive.Navigate(new Uri(strSeverUrl), null, postDataBytes, "Content-Type: application/x-www-form-urlencoded");
            }
            else
            {

                WebDrive.Navigate(new Uri("Http://map.daum.net"));
            }
            strTmp3 = "";

            // Blocks the UI thread for 3 seconds before hiding the status panel.
            Thread.Sleep(3000);
            panel2.Visible = false;
            _BLFstCheck = false;
        }
      

        /// <summary>
        /// Opens the first file in the chosen date's folder named "&lt;date&gt;-&lt;selected
        /// vehicle&gt;.&lt;extension&gt;", so another vehicle whose number contains it is not taken.
        /// </summary>
        private void DataLoadMap()
        {
            Encoding encode1 = Encoding.Default;

            string _stTmLoc = string.Empty;
            string dtChangeDt = dtStartDt.Value.ToShortDateString();
            dtChangeDt = dtStartDt.Value.ToString("yyyyMMdd");
            // Takes the text of the last selected vehicle; with none selected the pattern becomes
            // "*-.*", matching any name with a '-' before a dot.
            foreach (ListViewItem item in LV_Grid.SelectedItems)
            {
                _stTmLoc = item.SubItems[0].Text;
            }
            string path = Application.StartupPath;
            DirectoryInfo dir = new DirectoryInfo(path.ToString() + "\\..\\DATA\\" + dtChangeDt );
            FileInfo[] fi = dir.GetFiles("*-" + _stTmLoc + ".*", SearchOption.AllDirectories);
            // Only the first match is loaded; with none, the record list stays empty and the map
            // unchanged.
            if (fi.Length != 0)
            {
                DTT_DataLoad(fi[0].FullName.ToString());
            }

        }
        /// <summary>
        /// Decodes a recorder file into listView1 and the map. The file is a run of 2048-byte
        /// records, each a 128-byte header and 60 slots of 32 bytes (60 x 32 = 1920), one slot per
        /// minute. The header carries the plate at bytes 39-50 and the date at 79-86; each slot
        /// carries hour, minute, GPS x and y, and two temperature channels. An error shows a
        /// message, but the points gathered so far are still posted.
        /// </summary>
        private void DTT_DataLoad(string strLoc)
        {
            double dblStep = 0;
            bool _blFirst = false;
            // 설정등록 파일 읽기
            string[][] StartChSet = classFD.LoadSetFile();
            string Fchsetting = string.Empty;
            double dblTemp1 = 0;
            double dblTemp2 = 0;

            string strTmp3 = "";

            long iSize = 0;
            int cnt = 0; ;

            int iROWDATA = 2048;
         
            byte[] datHeader = new byte[128];

            // 1920 byte
            byte[] datInfo = new byte[1920];
            int i;
            byte[] bytPlate = new byte[12];
            string strCarNo = string.Empty;
            string strDate = string.Empty;
            int sCal1 = 0;
            byte[] _btDayTmp = new byte[32];

            byte[] _btDate = new  byte[8];
            byte[] _btTmp1ch = new byte[2];
            byte[] _btTmp2ch = new byte[2];
            byte[] _btGpsX = new byte[4];
            byte[] _btGpsY = new byte[4];
             

            int Hour, Min;
            string _TmLoc = string.Empty;
            string _TmGpsX = string.Empty;
            string strTemp1 = string.Empty;
            string strTemp2 = string.Empty;

            string strGpsLoca = string.Empty;
            string _TmGpsY = string.Empty;

            
            try
            {
                FileStream fs = new FileStream(strLoc.ToString(), FileMode.Open, FileAccess.Read);

                try
                {
                    BinaryReader br = new BinaryReader(fs);

                    iSize = fs.Length;
                    // As in HEXFileParsing, the cast comes before the division, so a trailing
                    // partial record is not read.
                    cnt = (int)iSize / iROWDATA;
                    for (int f = 0; f < cnt; f++)
                    {
                        datHeader = br.ReadBytes(128);
                        datInfo = br.ReadBytes(1920);
                        i = 0;
                        for (; i < 12; i++)
                        {
                            bytPlate[i] = datHeader[39 + i];
                        }

                        // '#' fill characters are removed from the 12-byte plate.
                        strCarNo = encoding.GetString(bytPlate).Replace("#","");

                        // Decides per record whether the channels swap columns; the value left
                        // from the last record also decides the note shown after loading.
                        Fchsetting = classFD.FileDBSearCh(StartChSet, strCarNo);

                         i = 0;
                        for (; i < 8; i++)
                        {
                            _btDate[i] = datHeader[79+i];
                        }

                         strDate = encoding.GetString(_btDate).Replace("#", ""); // 20180102
                        // Shown as year, month and day only when date bytes 0, 1, 3 and 4 are not
                        // 255; e.g. "20180102" becomes "2018년01월02일".
                        if (!(_btDate[0] == 255 || _btDate[1] == 255 || _btDate[3] == 255 || _btDate[4] == 255)) this.TB_VehcleDate.Text = strDate.Substring(0, 4) + "년" + strDate.Substring(4, 2) + "월" + strDate.Substring(6, 2) + "일";
                        
                        
                        // 분단위 정리
                        


                        for(int ff=0;ff<60;ff++)
                        {
                           

                            // 60분에 대한 배열을 배열화 
                            sCal1 = ff * 32;

                            // 구간분할
                            for (int iCnt9 = 0; iCnt9 < 32; iCnt9++)
                            {
                                // Slot ff occupies datInfo[ff*32] through datInfo[ff*32+31]; e.g.
                                // slot 2 is bytes 64-95.
                                _btDayTmp[iCnt9] = datInfo[sCal1];
                                sCal1++;

                            }
                            // 시간으로 분할
                            Hour = _btDayTmp[3];
                            Min = _btDayTmp[4];
                            // Unfilled slots (hour 255) and any hour above 23 are skipped before
                            // they reach the smoothing baselines.
                            if (Hour > 23) continue;

                            _TmLoc = Hour.ToString().PadLeft(2, '0') + ":" + Min.ToString().PadLeft(2, '0'); ;
                           //---------------------------------


                            // 경도
                             _btGpsX[3] = _btDayTmp[7];
                             // Slot bytes 7-10 are stored lowest byte first; reversing them makes
                             // the hex string in bitConverGPS read most significant first. Bytes
                             // 11-14 for y and the temperature pairs 17-18 and 19-20 are reversed
                             // the same way.
                             _btGpsX[2] = _btDayTmp[8];
                             _btGpsX[1] = _btDayTmp[9];
                             _btGpsX[0] = _btDayTmp[10];

                             // 위도

                             _btGpsY[3] = _btDayTmp[11];
                             _btGpsY[2] = _btDayTmp[12];
                             _btGpsY[1] = _btDayTmp[13]; 
                             _btGpsY[0] = _btDayTmp[14];
                           
                      

                            // 온도값 1채널
                            _btTmp1ch[1] = _btDayTmp[17];
                            _btTmp1ch[0] = _btDayTmp[18]; 

                            // 온도값 2채널
                            _btTmp2ch[1] = _btDayTmp[19];
                            _btTmp2ch[0] = _btDayTmp[20];



                            // Returns a decimal string of at least nine digits, divided by
                            // 1,000,000 further down.
                            _TmGpsX = bitConverGPS(_btGpsX);
                            _TmGpsY = bitConverGPS(_btGpsY);


                             strTemp1 = this.bitConverTmp(_btTmp1ch);
                             strTemp2 = this.bitConverTmp(_btTmp2ch);

                             // The display text comes from bitConverTmp, while these numeric
                             // values drive the smoothing comparisons.
                             dblTemp1 = classFD.bitConverTmp1(_btTmp1ch);
                             dblTemp2 = classFD.bitConverTmp1(_btTmp2ch);

                            //-----------------------냉장고 온도처리 대기온도 보정 시작
                          
                                if(!_blFirst)
                                {
                                    // The file's first valid slot sets the baselines and keeps the
                                    // raw text. With a 10-character user id the flag is cleared
                                    // again, so every slot comes here and smoothing never runs.
                                    Itbfor1ch = dblTemp1;
                                    Itbfor2ch = dblTemp2;

                                    _blFirst = true;

                                    if (strUserId.Length == 10) _blFirst = false;
                                }
                                else
                                {
                                    //대기전력 온도처리
                                    if((Itbfor1ch - dblTemp1 > 6) || (Itbfor1ch - dblTemp1 < -6) )
                                    { 
                                    // 높아지는 경우에는 +
                                    if (Itbfor1ch < dblTemp1)
                                    {
                                        // A jump of more than 6 from the baseline is shown as a
                                        // step of only 1.2 toward the reading, and the baseline
                                        // moves to that step. E.g. baseline -18.0 and reading -5.0
                                        // differ by 13, so -16.8 is shown; if readings stay at
                                        // -5.0 the display goes -15.6, -14.4 and so on until
                                        // within 6.
                                        dblStep = Itbfor1ch;
                                        dblStep += 1.2;
                                            

                                            if (dblStep > 0) strTemp1 = "+" + string.Format("{0:00.0}", (Math.Abs(dblStep)));
                                            else { strTemp1 = "-" + string.Format("{0:00.0}", (Math.Abs(dblStep))); }
                                        Itbfor1ch = dblStep;
                                        }

                                    // 낮아지는 경우에는 -
                                    else if (Itbfor1ch > dblTemp1)
                                    {
                                        dblStep = Itbfor1ch;
                                        dblStep += -1.2;
                                            if (dblStep > 0) strTemp1 = "+" + string.Format("{0:00.0}", (Math.Abs(dblStep)));
                                            else { strTemp1 = "-" + string.Format("{0:00.0}", (Math.Abs(dblStep))); }
                                        Itbfor1ch = dblStep;

                                    }
                                }

                                    else
                                    {
                                        // Within 6, the raw text stays and the baseline follows
                                        // the reading.
                                        STRbfo1ch = strTemp1;
                                        Itbfor1ch = dblTemp1;
                                    }

                                //-------------------------------

                                    //냉동기 온도표시
                                    if ((Itbfor2ch - dblTemp2 > 6) || (Itbfor2ch - dblTemp2 < -6))
                                    {
                                        // 높아지는 경우에는 +
                                        if (Itbfor2ch < dblTemp2)
                                    {
                                        // Channel 2 uses the same threshold of 6 and step of 1.2
                                        // as channel 1.
                                        dblStep = Itbfor2ch;
                                        dblStep += 1.2;
                                            if (dblStep > 0) strTemp2 = "+" + string.Format("{0:00.0}", (Math.Abs(dblStep)));
                                            else { strTemp2 = "-" + string.Format("{0:00.0}", (Math.Abs(dblStep))); }

                                        Itbfor2ch = dblStep;
                                    }
                                        else
                                        {
                                            // 낮아지는 경우에는 -
                                            dblStep = Itbfor2ch;
                                        dblStep += -1.2;
                                            if (dblStep > 0) strTemp2 = "+" + string.Format("{0:00.0}", (Math.Abs(dblStep)));
                                            else { strTemp2 = "-" + string.Format("{0:00.0}", (Math.Abs(dblStep))); }
                                            Itbfor2ch = dblStep;
                                    }
                                }
                                    else
                                    {
                                        STRbfo2ch = strTemp2;
                                        Itbfor2ch = dblTemp2;
                                    }
                                }

                           
                             //-----------------------냉장고 온도처리 대기온도 보정 종료

                            _TmGpsX = (double.Parse(_TmGpsX)/ 1000000).ToString();
                            // Nine-digit strings become degrees: "127123456" gives 127.123456,
                            // while "037500000" gives 37.5, too short for the map check below.
                            _TmGpsY = (double.Parse(_TmGpsY)/ 1000000).ToString();

                            if (_btDayTmp[3] == 255 && _btDayTmp[4] == 255)
                            {
                                continue;

                            }

                            // When the settings lookup gives "T", channel 2 is listed and mapped
                            // in the first temperature column and channel 1 in the second.
                            if (Fchsetting == "T")
                            {
                                string[] strTmItem = { _TmLoc, strTemp2, strTemp1.ToString(), "", "", _TmGpsX + " " + _TmGpsY };
                                ListViewItem lvTmItem = new ListViewItem(strTmItem);
                                listView1.Items.Add(lvTmItem);
                            }
                            else
                            {
                                string[] strTmItem = { _TmLoc, strTemp1, strTemp2, strGpsLoca, "", _TmGpsX + " " + _TmGpsY };
                                ListViewItem lvTmItem = new ListViewItem(strTmItem);
                                listView1.Items.Add(lvTmItem);
                            }

                            // Only points with latitude 33-38 and longitude 123-131, by their
                            // leading digits, go to the map, so both must be real coordinates. The
                            // list row is added regardless.
                            if (_TmGpsY.Length >= 9 && _TmGpsX.ToString().Length >= 9)
                            {

                                // 범위 체크
                                if  (double.Parse(_TmGpsY.Substring(0, 2)) <= 38 && 33 <= double.Parse(_TmGpsY.Substring(0,2)) && 
                                    (double.Parse(_TmGpsX.ToString().Substring(0, 3)) <= 131 && double.Parse(_TmGpsX.ToString().Substring(0, 3)) >= 123))
                                {
                                    if (Fchsetting == "T")
                                        strTmp3 += _TmLoc + "|" + _TmGpsX + "|" + _TmGpsY + "|||" + strTemp2 + "|" + strTemp1 + ";";
                                    else
                                        strTmp3 += _TmLoc + "|" + _TmGpsX + "|" + _TmGpsY + "|||" + strTemp1 + "|" + strTemp2 + ";";
                                }
                            }
                          
                            // Resets the sampling counter that HEXFileParsing uses; this loader
                            // itself adds every slot that passes the checks.
                            _IntLVAddCnt = 0;
                            


                            }

                        }

                        br.Close();
                    // Shows the plate of the last record read.
                    textBox1.Text = strCarNo;

               }
                finally
                {
                    // Closes the stream even when decoding throws. The outer catch then reports
                    // the error; the rows read before it stay listed.
                    if (fs != null) fs.Dispose();

                }

              

            }
            catch
            {
                // Reached on open or decode errors; the map and status code below still runs with
                // the points gathered so far.
                MessageBox.Show("파일을 읽는 중 오류가 발생하였습니다.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
            //--------지도에 입력할 데이터 처리
            string strSeverUrl = System.Configuration.ConfigurationSettings.AppSettings["MapServer"] + "/map/index_v3HD.jsp";
            // The server base comes from the MapServer app setting; message format and fallback
            // match HEXFileParsing.
            if (strTmp3.Length > 0)
            {
                strTmp3 = string.Format("message={0}",
                                strTmp3.Substring(0, strTmp3.Length - 1));

                byte[] postDataBytes = Encoding.UTF8.GetBytes(strTmp3.ToString());
                WebDrive.Navigate(new Uri(strSeverUrl), null, postDataBytes, "Content-Type: application/x-www-form-urlencoded");


            }
            else
            {
                WebDrive.Navigate(new Uri("Http://map.daum.net"));
            }
            strTmp3 = "";

            // Blocks the UI thread for 3 seconds, then hides the status panel; it is shown again
            // with a note when the last plate had a settings entry.
            Thread.Sleep(3000);
            panel2.Visible = false;
            _BLFstCheck = false;
            if (Fchsetting.Length >0)
            {
                label5.Text = "참고 : 설정등록 반영";
                panel2.Show();
            }
            else
            {
                label5.Text = "참고 :";
            }
            
            // Clears the baselines and saved texts so nothing carries into the next load.
            Itbfor1ch = 0;
            Itbfor2ch = 0;

            STRbfo1ch = "";
            STRbfo2ch = "";

        }

        #region 실온도 계산 로직
        /// <summary>
        /// Turns a two-byte reading, first byte most significant, into signed text in tenths of a
        /// degree with two integer digits. E.g. {0x00,0xFA} = 250 gives "+25.0"; {0xFF,0x38} =
        /// 65336 is above 32767, so 65536 - 65336 = 200 gives "-20.0". {0xFF,0xFF} is returned as
        /// "null".
        /// </summary>
        public string bitConverTmp(byte[] _btTmp1)
        {
            double dblRange = 0x10000;
            string strResult = string.Empty;
            string strHex = BitConverter.ToString(_btTmp1).Replace("-", "");
            double dblTemp = int.Parse(strHex, System.Globalization.NumberStyles.HexNumber);
            strResult = "";

            if (dblTemp > 32767)
            {

                dblTemp = dblRange - dblTemp;
                dblTemp /= 10;

                strResult = "-" + string.Format("{0:00.0}", (Math.Abs(dblTemp)));

            }
            else
            {
                dblTemp = dblTemp / 10;
                strResult = "+" + string.Format("{0:00.0}", dblTemp);
            }
            if (strHex == "FFFF") strResult = "null";
            return strResult;
        }
        #endregion
        #region GPS Convert
        /// <summary>
        /// Reads four bytes, first most significant, as a hex integer and returns its decimal value
        /// as at least nine digits, e.g. 37500000 gives "037500000". A fixed set of patterns,
        /// all-FF among them, counts as no position and gives "000000000". The padding comes from
        /// PadLeft, since the numeric format has no effect on an argument that is already a string.
        /// </summary>
        public string bitConverGPS(byte[] _btGpsX)
        {
            // 바이트값 16진수 변환하기
            string btGPsTmp = BitConverter.ToString(_btGpsX).Replace("-", ""); // 16진수값 표출

            // 유효성 확인
            if (btGPsTmp == "FFFFFFFF" || btGPsTmp == "0000FFFF" || btGPsTmp == "FFFF0000" || btGPsTmp == "0020FFFF" ||
                btGPsTmp == "0000FFFE" || btGPsTmp == "0799FFFF" || btGPsTmp == "FFFFCC7C" || btGPsTmp == "0000EFFF")
                btGPsTmp = "00000000";

            //16진수를 10진수로 변환
            btGPsTmp = string.Format("{0:000000000}", int.Parse(btGPsTmp, System.Globalization.NumberStyles.HexNumber).ToString()).PadLeft(9, '0');
            return btGPsTmp;
        }
        #endregion
        #region Reverse Geocoding
        /// <summary>
        /// Requests the address of a longitude/latitude pair from a reverse-geocoding web service
        /// and, when the root element is named RCODE, returns its name2 and name3 attributes joined
        /// by a space. Any other root gives an empty string; any failure, such as a network error,
        /// bad XML or a missing attribute, shows the exception text and returns "-".
        /// </summary>
        public static string GetAddress2GPS(string strGPSX, string strGPSY)
        {
            string strTmDepth1 = "";

            string strUrl = "https://dapi.kakao.com/v2/local/geo/coord2address.json?x=;";

            string strOptionFull = "?apikey=YOUR_API_KEY" + "&longitude=" + strGPSX + "&latitude=" + strGPSY + "&format=simple&output=xml&inputCoordSystem=WGS84";

            WebResponse objResponse = null;
            Stream objStream = null;
            StreamReader objReader = null;

            try
            {

                // HTTP 요청 준비
                WebRequest objRequest = WebRequest.Create(strUrl + strOptionFull);

                // HTTP 요청에 따른 응답을 변수에 받음
                objResponse = objRequest.GetResponse();
                objStream = objResponse.GetResponseStream();
                objReader = new StreamReader(objStream);
                string result = objReader.ReadToEnd();

                // XML 응답을 XmlDocument 객체에 입력
                XmlDocument xmdoc = new XmlDocument();
                // With no resolver, the parser fetches no external resources named in the
                // response.
                xmdoc.XmlResolver = null;
                xmdoc.LoadXml(result);



                // 응답 문서의 최상위 요소
                XmlElement rwelement = xmdoc.DocumentElement;

                //rcode -> error flag
                //name1 -> 행정시 ex)제주도
                //name2 -> 시, 군, 구
                // name3 -> 읍, 동

                if (rwelement.Name.ToUpper() == "RCODE")
                {
                    XmlAttributeCollection col = rwelement.Attributes;

                    strTmDepth1 = col["name2"].Value + " " + col["name3"].Value;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                strTmDepth1 = "-";
            }
            finally
            {
                // Reader, stream and response are closed whether or not the request succeeded.
                if (objReader != null) objReader.Close();
                if (objStream != null) objStream.Close();
                if (objResponse != null) objResponse.Close();
            }

            return strTmDepth1;

        }
        #endregion

        #region ○ 엑셀변환 (클립보드 복사)
        /// <summary>
        /// Builds tab-separated text: the drive date, the plate and a title row, then for each
        /// record its first three columns (time and both temperatures), each cell followed by a tab
        /// and with newlines replaced by spaces. With an empty list nothing is copied and an error
        /// is shown; otherwise the text goes to the clipboard for pasting into a spreadsheet.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            string strCell = string.Empty;
            string strClip = string.Empty;

            strClip = "운행일자\t" + TB_VehcleDate.Text + "\n";
            strClip += "차량번호\t" + textBox1.Text + "\n";
            strClip += "운행시간\t1채널온도\t2채널온도\n";

            foreach (ListViewItem item in listView1.Items)
            {
                for (int col = 0; col < 3; col++)
                {
                    strCell = item.SubItems[col].Text;
                    strCell = strCell.Replace("\n", " ");
                    strClip += strCell + "\t";
                }
                strClip += "\n";
            }

            if (listView1.Items.Count < 1)
            {
                MessageBox.Show("조회 후 실행하세요.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                Clipboard.SetText(strClip);
                MessageBox.Show("클립보드로 복사되었습니다. 엑셀시트에 붙여넣기 해보세요.");
            }
        }
        #endregion

        #region ○ 탭 속성
        /// <summary>
        /// Set by the host to the page that shows this form; activation selects it and closing
        /// disposes it.
        /// </summary>
        public TabPage TabPag
        {
            get { return tabPag; }
            set { tabPag = value; }
        }

        /// <summary>
        /// Write-only; the host must set it before the form is activated or closed.
        /// </summary>
        public TabControl TabCtrl
        {
            set { tabCtrl = value; }
        }
        #endregion

        #region Windows Form 디자이너에서 생성한 코드
        /// <summary>
        /// Builds a three-row layout: a 60-pixel toolbar, the content row and a 40-pixel status
        /// row. The content row holds the 160-pixel vehicle list, the map browser filling the
        /// middle and the 700-pixel record list. It also wires the click, date-change, load,
        /// activation and closing handlers and starts with the 1-minute interval selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.TLP_TEMPER = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TB_VehcleDate = new System.Windows.Forms.TextBox();
            this.Btn_Left = new System.Windows.Forms.Button();
            this.Btn_Right = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.RB_MINUTE10 = new System.Windows.Forms.RadioButton();
            this.RB_MINUTE5 = new System.Windows.Forms.RadioButton();
            this.RB_MINUTE1 = new System.Windows.Forms.RadioButton();
            this.btnExcel = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.dtStartDt = new System.Windows.Forms.DateTimePicker();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.WebDrive = new System.Windows.Forms.WebBrowser();
            this.LV_Grid = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.TLP_TEMPER.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TLP_TEMPER
            // 
            this.TLP_TEMPER.ColumnCount = 1;
            this.TLP_TEMPER.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.TLP_TEMPER.Controls.Add(this.panel2, 0, 2);
            this.TLP_TEMPER.Controls.Add(this.groupBox1, 0, 0);
            this.TLP_TEMPER.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.TLP_TEMPER.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLP_TEMPER.Location = new System.Drawing.Point(0, 0);
            this.TLP_TEMPER.Name = "TLP_TEMPER";
            this.TLP_TEMPER.RowCount = 3;
            this.TLP_TEMPER.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.TLP_TEMPER.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLP_TEMPER.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TLP_TEMPER.Size = new System.Drawing.Size(1383, 813);
            this.TLP_TEMPER.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label5);
            this.panel2.Location = new System.Drawing.Point(3, 776);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(403, 30);
            this.panel2.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(79, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "label5";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.TB_VehcleDate);
            this.groupBox1.Controls.Add(this.Btn_Left);
            this.groupBox1.Controls.Add(this.Btn_Right);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.RB_MINUTE10);
            this.groupBox1.Controls.Add(this.RB_MINUTE5);
            this.groupBox1.Controls.Add(this.RB_MINUTE1);
            this.groupBox1.Controls.Add(this.btnExcel);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.dtStartDt);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1228, 54);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(555, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 106;
            this.label1.Text = "운행일자";
            // 
            // TB_VehcleDate
            // 
            this.TB_VehcleDate.Location = new System.Drawing.Point(613, 20);
            this.TB_VehcleDate.Name = "TB_VehcleDate";
            this.TB_VehcleDate.ReadOnly = true;
            this.TB_VehcleDate.Size = new System.Drawing.Size(131, 21);
            this.TB_VehcleDate.TabIndex = 105;
            // 
            // Btn_Left
            // 
            this.Btn_Left.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Btn_Left.Location = new System.Drawing.Point(9, 22);
            this.Btn_Left.Name = "Btn_Left";
            this.Btn_Left.Size = new System.Drawing.Size(40, 22);
            this.Btn_Left.TabIndex = 104;
            this.Btn_Left.Text = "◀";
            this.Btn_Left.UseVisualStyleBackColor = true;
            this.Btn_Left.Click += new System.EventHandler(this.Btn_Left_Click);
            // 
            // Btn_Right
            // 
            this.Btn_Right.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Btn_Right.Location = new System.Drawing.Point(187, 22);
            this.Btn_Right.Name = "Btn_Right";
            this.Btn_Right.Size = new System.Drawing.Size(40, 22);
            this.Btn_Right.TabIndex = 103;
            this.Btn_Right.Text = "▶";
            this.Btn_Right.UseVisualStyleBackColor = true;
            this.Btn_Right.Click += new System.EventHandler(this.Btn_Right_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(356, 20);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(155, 21);
            this.textBox1.TabIndex = 102;
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // RB_MINUTE10
            // 
            this.RB_MINUTE10.AutoSize = true;
            this.RB_MINUTE10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.RB_MINUTE10.Location = new System.Drawing.Point(1108, 25);
            this.RB_MINUTE10.Name = "RB_MINUTE10";
            this.RB_MINUTE10.Size = new System.Drawing.Size(95, 16);
            this.RB_MINUTE10.TabIndex = 101;
            this.RB_MINUTE10.Text = "10분단위조회";
            this.RB_MINUTE10.UseVisualStyleBackColor = true;
            // 
            // RB_MINUTE5
            // 
            this.RB_MINUTE5.AutoSize = true;
            this.RB_MINUTE5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.RB_MINUTE5.Location = new System.Drawing.Point(1013, 25);
            this.RB_MINUTE5.Name = "RB_MINUTE5";
            this.RB_MINUTE5.Size = new System.Drawing.Size(89, 16);
            this.RB_MINUTE5.TabIndex = 100;
            this.RB_MINUTE5.Text = "5분단위조회";
            this.RB_MINUTE5.UseVisualStyleBackColor = true;
            // 
            // RB_MINUTE1
            // 
            this.RB_MINUTE1.AutoSize = true;
            this.RB_MINUTE1.Checked = true;
            this.RB_MINUTE1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.RB_MINUTE1.Location = new System.Drawing.Point(918, 25);
            this.RB_MINUTE1.Name = "RB_MINUTE1";
            this.RB_MINUTE1.Size = new System.Drawing.Size(89, 16);
            this.RB_MINUTE1.TabIndex = 99;
            this.RB_MINUTE1.TabStop = true;
            this.RB_MINUTE1.Text = "1분단위조회";
            this.RB_MINUTE1.UseVisualStyleBackColor = true;
            // 
            // btnExcel
            // 
            this.btnExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExcel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnExcel.Location = new System.Drawing.Point(800, 18);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(94, 27);
            this.btnExcel.TabIndex = 97;
            this.btnExcel.Text = "엑셀변환";
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(297, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 92;
            this.label4.Text = "차량번호";
            // 
            // dtStartDt
            // 
            this.dtStartDt.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtStartDt.Location = new System.Drawing.Point(55, 21);
            this.dtStartDt.Name = "dtStartDt";
            this.dtStartDt.Size = new System.Drawing.Size(126, 21);
            this.dtStartDt.TabIndex = 82;
            this.dtStartDt.ValueChanged += new System.EventHandler(this.dtStartDt_ValueChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 700F));
            this.tableLayoutPanel1.Controls.Add(this.WebDrive, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.LV_Grid, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.listView1, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 63);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1377, 707);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // WebDrive
            // 
            this.WebDrive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WebDrive.Location = new System.Drawing.Point(163, 3);
            this.WebDrive.Name = "WebDrive";
            this.WebDrive.Size = new System.Drawing.Size(511, 701);
            this.WebDrive.TabIndex = 8;
            this.WebDrive.Url = new System.Uri("http://maps.example/manualcd/mapbegin.html", System.UriKind.Absolute);
            // 
            // LV_Grid
            // 
            this.LV_Grid.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.LV_Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LV_Grid.FullRowSelect = true;
            this.LV_Grid.GridLines = true;
            this.LV_Grid.HideSelection = false;
            this.LV_Grid.Location = new System.Drawing.Point(3, 3);
            this.LV_Grid.Name = "LV_Grid";
            this.LV_Grid.Size = new System.Drawing.Size(154, 701);
            this.LV_Grid.TabIndex = 5;
            this.LV_Grid.UseCompatibleStateImageBehavior = false;
            this.LV_Grid.View = System.Windows.Forms.View.Details;
            this.LV_Grid.Click += new System.EventHandler(this.LV_Grid_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "차량번호";
            this.columnHeader1.Width = 154;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(680, 3);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(694, 701);
            this.listView1.TabIndex = 7;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "운행시간";
            this.columnHeader3.Width = 109;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "냉동온도";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader4.Width = 80;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "냉장온도";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader5.Width = 80;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "주소";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader6.Width = 340;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "운행거리";
            this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader7.Width = 80;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "GPS좌표";
            this.columnHeader8.Width = 160;
            // 
            // Form_CruzMonitoring
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1383, 813);
            this.Controls.Add(this.TLP_TEMPER);
            this.MinimizeBox = false;
            this.Name = "Form_CruzMonitoring";
            this.Text = "경로데이터 모니터링";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.Form_CruzMonitoring_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_CruzMonitoring_FormClosing);
            this.Load += new System.EventHandler(this.Form_CruzMonitoring_Load);
            this.TLP_TEMPER.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
