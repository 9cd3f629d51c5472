/*
 * Shows one day's temperature log for a chosen device. A list on the left names data files found
 * under the DATA folder beside the program, and clicking an entry parses that file into
 * time-stamped two-channel rows on the right. On load the columns are sized, the min/max limits
 * are read from Config.G3C, and the list is filled from .G3T files anywhere under DATA whose names
 * contain the picked date; changing the date refills the list from the DATA\yyyyMMdd folder
 * instead. DTT_DataLoad does the parsing and uses the Itbfor fields as the previous reading per
 * channel, resetting them when done. Rows can be copied to the clipboard as tab-separated text,
 * and the form's tab page in the parent window is selected on activation and disposed on close.
 */
#region Using Directives
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Text;
using System.Globalization;
using System.Data.OleDb;
using Microsoft.Win32;


#endregion

namespace thermograph
{
	/// <summary>
	/// Description of Form_Report.	/
	/// </summary>	/
	public partial class Form_Report : Form
	{
		/// <summary>
		/// Temperature limits in whole degrees, filled by SetInfLoading from the config file and
		/// compared by SetCheck; they stay 0 when the file cannot be read.
		/// </summary>
		private int IntSetMax = 0;
		private int IntSetMin = 0;

		/// <summary>
		/// Set to the over-limit text by SetCheck when either channel falls outside
		/// IntSetMin..IntSetMax.
		/// </summary>
		private string  StrResult = string.Empty;

		/// <summary>
		/// Private Var.
		/// </summary>
		#region Private Var.
		private TabControl tabCtrl;
        private TabPage tabPag;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Panel panel2;
        private Button Btn_Close;
        private Button Btn_ClipboardCopy;
        private Button Btn_Excel;
        private GroupBox groupBox2;
        private RadioButton RB_2ch;
        private RadioButton RB_1ch;
        private GroupBox groupBox1;
        private DateTimePicker dtStartDt;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel3;
        private ListView Lv_AnalData;
        private Panel panel4;
        private ListView Lv_List;
        private Button Btn_Right;
        private Button Btn_Left;
        private GroupBox groupBox3;
        private Label label1;
        private TextBox TB_VehcleDate;
        private Label label2;
        private TextBox TB_VehcleNumber;
        private Label LB_MSG;

        /// <summary>
        /// Last displayed value per channel in DTT_DataLoad, used to limit how far one row may jump
        /// from the one before; DTT_DataLoad resets both to 0 when it finishes.
        /// </summary>
        private double Itbfor1ch = 0;
        private double Itbfor2ch = 0;

        /// <summary>
        /// Hold the last reading text per channel that stayed within 6 degrees of the previous
        /// value; cleared at the end of DTT_DataLoad.
        /// </summary>
        private string STRbfo1ch = "";
        private string STRbfo2ch = "";

        /// <summary>
        /// Process default encoding, used to turn the car number and date bytes of each block
        /// header into text.
        /// </summary>
        Encoding encoding = System.Text.Encoding.Default;
        /// <summary>
        /// Supplies the car-number lookup table, the search in it and the numeric temperature
        /// conversion used by DTT_DataLoad.
        /// </summary>
        Class_FileDB classFD = new Class_FileDB();

        private System.ComponentModel.IContainer components = null;
		#endregion

		/// <summary>
		/// 폼생성자
		/// </summary>
		/// <methodId>SC-ASM-CON-17</methodId>
		public Form_Report()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 폼 호출 후 최초 로드시 처리 사항.
		/// </summary>
		void Form_Report_Load(object sender, EventArgs e)
		{
			// Columns must exist before the list is filled, and the limits are read once here for
			// the life of the form.
			LV_Resource();
			SetInfLoading();
		    /// 폴더가 없으면 생성한다.
		    string strFD = Application.StartupPath;
		    // CreateDirectory does nothing when the folder exists; creating it first keeps the
		    // recursive GetFiles in DataLoad_Loding from failing on a missing folder.
		    Directory.CreateDirectory( strFD + @"\..\DATA");
			
		    /// 날짜폴더에서 파일리스트를 가져온다.
			Lv_List.Items.Clear();
			
			string strDate =  dtStartDt.Value.ToShortDateString();
			
			// Names are matched on the date as yyyyMMdd, e.g. 1 March 2019 becomes "20190301".
			strDate = dtStartDt.Value.ToString("yyyyMMdd");
			
			// Unlike dtStartDt_ValueChanged, this searches the whole DATA tree, so the first
			// listing can include files that do not lie in DATA\yyyyMMdd.
			DataLoad_Loding(Convert.ToString(strDate));
		}
		
		/// <summary>
		/// 리스트뷰 컬럼사이즈 조절
		/// </summary>
		void LV_Resource()
		{
		   
		    /// 리스트뷰 항목 높이조정
		    ImageList imgList = new ImageList();
		    // Details-view rows grow to the small image height, so a 1x25 image list gives both
		    // lists 25-pixel rows.
		    imgList.ImageSize = new Size(1, 25);
		    Lv_List.SmallImageList = imgList;

		    Lv_AnalData.SmallImageList = imgList;

		    /// 아래의 리스트뷰 항목 생성
		    string strLVList = "70;80;100;110;100;100;100;100;80;80;110;180;150;150;80;80;80;110;80;80;80";
		    string[] strLVList1 = strLVList.Split(';');

		    int intSelWidth2 = Lv_List.Width;
		    
		    // The device list has a single column as wide as the list itself.
		    Lv_List.Columns.Clear();
		    Lv_List.Columns.Add("기기번호", intSelWidth2, HorizontalAlignment.Center);

		    intSelWidth2 = Lv_AnalData.Width;

		    /// 아래의 리스트뷰 항목 생성
		    string strLVAnal = "운행시간;냉동온도;냉장온도;설정기준;비    고;";
		    Lv_AnalData.Columns.Clear();
		    string[] strLVAnal1 = strLVAnal.Split(';');

		    // The header string ends with ';', so Split yields six parts and only the first five
		    // are used; each column gets an equal integer share, e.g. a 903-pixel grid gives five
		    // 180-pixel columns.
		    for (int i = 0; i < 5; i++)
		    {
		        Lv_AnalData.Columns.Add(strLVAnal1[i].ToString(), intSelWidth2 / 5, HorizontalAlignment.Center);
		    }

		    
		}
		
		private void Btn_Left_Click(object sender, EventArgs e)
		{
		  
		    Lv_List.Items.Clear();
		    // Setting Value raises dtStartDt_ValueChanged, which refills the list for the new day.
		    dtStartDt.Value = dtStartDt.Value.AddDays(-1);
		}
		
		private void Btn_Right_Click(object sender, EventArgs e)
		{
		    
		    Lv_List.Items.Clear();
		    dtStartDt.Value = dtStartDt.Value.AddDays(1);
		}
		/// <summary>
		/// Lists the files in DATA\yyyyMMdd and its subfolders whose names begin with the picked
		/// date, showing only the part after the first '-'.
		/// </summary>
		private void dtStartDt_ValueChanged(object sender, EventArgs e)
		{
		    Lv_List.Items.Clear();
		    string strDate = dtStartDt.Value.ToShortDateString();
		    
		    strDate = dtStartDt.Value.ToString("yyyyMMdd");

		    string fd2 = System.Windows.Forms.Application.StartupPath;
		    fd2 = fd2 + @"\..\DATA\" + strDate;

		    string[] strFN;

		    // A day without a folder leaves the list empty.
		    if (Directory.Exists(fd2) == true)
		    {
		        DirectoryInfo fdir = new DirectoryInfo(fd2);
		        FileInfo[] fif = fdir.GetFiles(strDate + "*", SearchOption.AllDirectories);
		        for (int i = 0; i < fif.Length; i++)
		        {
		            strFN = fif[i].Name.ToString().Split('-');
		            // Keeps the text between the first '-' and the last four characters. Example:
		            // "20190101-ABC.dtt" gives "ABC". A name without '-' is skipped.
		            if (strFN.Length < 2) continue;
		            string[] LVList11 = { strFN[1].Substring(0, strFN[1].Length - 4) };
		            ListViewItem lvtitem10 = new ListViewItem(LVList11);
		            Lv_List.Items.Add(lvtitem10);
		        }
		    }
		}
		
		/// <summary>
		/// 리스트뷰에 목록보여주기.
		/// </summary>
		private void DataLoad_Loding(string _strDate)
		{
		    string fd2 = Application.StartupPath;
		    fd2 = fd2 + @"\..\DATA\";

		    // 해당 폴더 및 하위 폴더에서 모두 찾기
		    FileInfo[] arrFileInfo = null;
		    DirectoryInfo fdir = new DirectoryInfo(fd2);


		    // Matches the date anywhere in the name, in DATA and all its subfolders; e.g. for
		    // "20190301" a file X20190301.G3T in any subfolder is listed as "X20190301".
		    arrFileInfo = fdir.GetFiles("*" + _strDate + "*.G3T", SearchOption.AllDirectories);

		    Lv_List.Items.Clear();
		    string strID = string.Empty;
		    for (int i = 0; i < arrFileInfo.Length; i++)
		    {
		        // Replace removes every ".G3T" in the name, not only the extension; the remaining
		        // text is what Lv_List_Click searches for in the date folder.
		        strID = arrFileInfo[i].Name.ToString().Replace(".G3T", "");
		        string[] LVList11 = { strID };
		        ListViewItem lvtitem10 = new ListViewItem(LVList11);
		        
		        Lv_List.Items.Add(lvtitem10);
              
		    }
		}

		/// <summary>
		/// 운행일자, 차량번호와 함께 조회결과를 클립보드로 복사한다.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
		    // Wired to the Excel-save button: builds tab-separated text with the drive date and
		    // vehicle number on top, then the time and first two temperature cells of each row.
		    string strCell = string.Empty;
		    string strClip = string.Empty;
		    strClip = "운행일자\t" + TB_VehcleDate.Text + "\n";
		    strClip = strClip + "차량번호\t" + TB_VehcleNumber.Text + "\n";
		    strClip += "운행시간\t1채널온도\t2채널온도\n";
		    foreach (ListViewItem Item in Lv_AnalData.Items)
		    {
		        for (int i = 0; i < 3; i++)
		        {
		            strCell = Item.SubItems[i].Text;
		            // Line breaks in a cell become spaces so one list row stays one spreadsheet
		            // row; every cell, the last one included, is followed by a tab.
		            strCell = strCell.Replace("\n", " ");
		            strClip = strClip + strCell + "\t";
		        }
		        strClip += "\n";
		    }

		    if (strClip.Length < 1)
		    {
		        MessageBox.Show("조회 후 실행하세요.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		    }
		    else
		    {
		        Clipboard.SetText(strClip);
		        MessageBox.Show("클립보드로 복사되었습니다. 엑셀시트에 붙여넣기 해보세요.");
		    }
		}

		/// <summary>
		/// 조회결과 전체를 클립보드로 복사한다.
		/// </summary>
		private void Btn_ClipboardCopy_Click(object sender, EventArgs e)
		{
		    // Copies every sub-item of every row, each followed by a tab, one line per row; e.g. a
		    // row 08:30, +03.5, -18.0 with two empty cells becomes "08:30\t+03.5\t-18.0\t\t\t\n".
		    string strClip = string.Empty;
		    foreach (ListViewItem Item in Lv_AnalData.Items)
		    {
		        for (int i = 0; i < Item.SubItems.Count; i++)
		        {
		            strClip = strClip + Item.SubItems[i].Text + "\t";
		        }
		        strClip += "\n";
		    }

		    // With no rows the text stays empty; Clipboard.SetText throws on an empty string, so
		    // an error message is shown instead.
		    if (strClip.Length < 1)
		    {
		        MessageBox.Show("조회 후 실행하세요.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		    }
		    else
		    {
		        Clipboard.SetText(strClip);
		        MessageBox.Show("클립보드로 복사되었습니다. 엑셀시트에 붙여넣기 해보세요.");
		    }
		}


/// <summary>
/// 엑셀로 변환하는 작업임.
/// </summary>
        private void BusExcelExport()
        {
            string strFN2 = string.Empty;
            RegistryKey myreg;
            // Desktop path from the per-user Explorer Shell Folders key; GetValue falls back to
            // the program folder when the value is absent.
            myreg = Registry.CurrentUser.OpenSubKey("Software").OpenSubKey("Microsoft").OpenSubKey("Windows").OpenSubKey("CurrentVersion").OpenSubKey("Explorer").OpenSubKey("Shell Folders");

            string strDesktop = myreg.GetValue("Desktop", Application.StartupPath) as string;
            string strTemplate = Application.StartupPath + "//";

            string strDate = dtStartDt.Value.ToString("yyyyMMdd");

            strTemplate += "Thermograph.xls";

            // The target is the picked date plus "-Thermograph.xls" on the desktop, e.g.
            // 20190301-Thermograph.xls; an existing file is not overwritten, and the export stops
            // with a message instead.
            strFN2 = strDesktop + "\\" + strDate + "-Thermograph.xls";

            FileInfo myfi = new FileInfo(strTemplate);
            if (!(File.Exists(strFN2)))
            {
                myfi.CopyTo(strFN2);
            }
            else
            {
                MessageBox.Show("중복된 파일이 있어서 저장하지 못했습니다.");
                return;
            }

            // Jet opens the copied template as an Excel 97-2003 workbook; HDR=No makes it treat no
            // row as headers, so columns are addressed as F1, F2 and so on.
            string strCon = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strFN2.ToString() + ";Extended Properties='Excel 8.0;HDR=No'";
            OleDbConnection OLEDBcon = new OleDbConnection(strCon);
            OLEDBcon.Open();
            try
            {
                OleDbCommand      cmd = new OleDbCommand("SELECT * FROM [Sheet1$]", OLEDBcon);

                OleDbDataAdapter oda = new OleDbDataAdapter(cmd);
                DataSet ds = new DataSet();
                oda.Fill(ds);

                string strLabels = "번호,차량번호,운전자이름,근무시작일자,근무시작시간,근무종료일시, 근무종료시간";
                string[] arrLabels = strLabels.Split(',');
                for (int i = 0; i < 7; i++)
                {
                    // Writes the seven labels into cells A4 to G4, one UPDATE per column, F1 to F7
                    // in order.
                    cmd = new OleDbCommand("UPDATE [Sheet1$A4:G4] SET F" + Convert.ToString(i + 1) + "='" + arrLabels[i].ToString() + "'", OLEDBcon);
                    cmd.ExecuteNonQuery();
                }
            
                string[] s = new string[40];
                //한줄쓰기
                if (Lv_AnalData.Items.Count > 0)
                {
                    for (int j = 0; j < Lv_AnalData.Items.Count; j++)
                    {
                        s[0] = Lv_AnalData.Items[j].SubItems[0].Text;
                        s[1] = Lv_AnalData.Items[j].SubItems[1].Text;
                        s[2] = Lv_AnalData.Items[j].SubItems[2].Text;

                        // Each grid row is appended with its time and two temperature cells; OLE
                        // DB binds the ? markers by position, so the parameters only need to be
                        // added in the same order.
                        cmd = new OleDbCommand("INSERT INTO [Sheet1$](F1,F2,F3) VALUES (?,?,?)", OLEDBcon);
                        cmd.Parameters.AddWithValue("@p1", s[0].ToString());
                        cmd.Parameters.AddWithValue("@p2", s[1].ToString());
                        cmd.Parameters.AddWithValue("@p3", s[2].ToString());
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            finally
            {
                // Closing in finally releases the workbook even when a command throws.
                OLEDBcon.Close();
            }
        }

		
		/// <summary>
		/// CONFIG파일을 읽어서 변수에 넣어 둔다.
		/// </summary>
		private void SetInfLoading() {
			// Reads the limits from Config.G3C in the program folder: bytes 0 and 2 are sign flags
			// ('-' means negative) for the magnitudes in bytes 1 and 3. Example: bytes 2D 05 2D 14
			// give IntSetMax -5 and IntSetMin -20.
			string strFN = Application.StartupPath;
			strFN += "\\Config.G3C";
			int intAC = 1;
			int intAC2 = 1;
			/// config load시 디폴트설정
			try
			{
				/// 파일정보 
				FileInfo fi = null;
				fi = new FileInfo(strFN);
			
				using (FileStream fs = new FileStream(fi.FullName, FileMode.Open, FileAccess.Read))
				{
					BinaryReader br1 = new BinaryReader(fs);
					byte[] data1 = br1.ReadBytes(1024);
					
					// The MemoryStream needs a full 1024 bytes; a shorter file makes it throw, and
					// the empty catch then leaves both limits at 0.
					MemoryStream ms = new MemoryStream(data1, 0, 1024);
					BinaryReader br2 = new BinaryReader(ms);
					
					int Cha1 = data1[1];
					int Cha2 = data1[3];
					string strMin = "";
					//최대치설정
					if (data1[0] == 0x2D)//"-"
					{
						intAC = intAC * (-1);
						strMin = "-";
					}else
					{
						intAC = 1;
						strMin = "+";
					}
					//최저치설정
					if(data1[2] == 0x2D)//"-"
					{
						intAC2 = intAC2 * (-1);
						strMin += "-";
					}else
					{
						intAC2 = 1;
						 strMin += "+";
					}
					// Magnitudes are single unsigned bytes, so each limit lies between -255 and
					// 255.
					IntSetMax = Cha1 * intAC;
					IntSetMin = Cha2 * intAC2;
					
					br1.Close();
				}
			}
			catch{}
		}

		/// <summary>
		/// 설정값과 비교하여 맞는지 체크한다.
		/// </summary>
		private void SetCheck(string _str1chdata,string _str2chdata)
		{
			// Both strings must be integer text: Convert.ToInt32 treats null as 0 and throws on
			// text such as "+03.5", and any parse failure leaves the count at 0, so StrResult is
			// not touched.
			string str1 = _str1chdata;
			string str2 = _str2chdata;
			int intCnt = 0;
			try
			{
				int nn1 = Convert.ToInt32(str1);
				int nn2 = Convert.ToInt32(str2);
				
				// Bounds are inclusive; e.g. with max -5 and min -20, readings -25 and -10 give a
				// count of 1 and mark the result as over the limit.
				if(IntSetMax >= nn1 && IntSetMin <= nn1){}else
					intCnt++;
				if(IntSetMax >= nn2 && IntSetMin <= nn2){}else
					intCnt++;
				
			}
			catch{}

			if(intCnt > 0)
				StrResult = "설정초과";
		}
		
		/// <summary>
		/// HEX로 데이터를 로드
		/// </summary>
		private void HexDataLoad(string strLoc)
		{
			// Reads a file as whole 2048-byte blocks and adds at most one Lv_AnalData row per
			// block, holding its time, the channel-1 temperature and the byte-159 value.
			byte[] btSetData = new byte[8656];
		    byte[] btRPM = new byte[1];
		    for (int i = 0; i < btSetData.Length; i++)
		    {
		        btSetData[i] = 0xFF;
		    }
		    
		    string strLocation = strLoc;
		    string strDate = string.Empty;
		    long intFilelen = 0;
		    int intFilecnt = 0;
		    
		    FileInfo fi = null;
		    fi = new FileInfo(strLocation);

            string strTemp1 = string.Empty;
            string strTemp2 = string.Empty;
            int intLV1ch = 0;
            //설정 자료 로드
            try
            {
            using (FileStream fs = new FileStream(strLocation.ToString(), FileMode.Open, FileAccess.Read))
            {
                BinaryReader br = new BinaryReader(fs);

                intFilelen = fs.Length;
                // Integer division drops a trailing partial block, e.g. 5000 bytes give 2 blocks.
                intFilecnt = (int)intFilelen / 2048;

                
                for (int blk = 0; blk < intFilecnt; blk++)
                {
                    byte[] btBlock = br.ReadBytes(2048);
                    MemoryStream ms = new MemoryStream(btBlock, 0, 2048);
                    BinaryReader bmemsc = new BinaryReader(ms);
                    
                    if (blk == 0)
                    {
                        btSetData[0] = btBlock[79];
                        btSetData[1] = btBlock[79 + 1];
                        btSetData[2] = btBlock[79 + 2];
                        btSetData[3] = btBlock[79 + 3];
                        btSetData[4] = btBlock[79 + 4];
                        btSetData[5] = btBlock[79 + 5];
                        btSetData[6] = btBlock[79 + 6];
                        btSetData[7] = btBlock[79 + 7];
                        btSetData[8] = btBlock[43 + 0];
                        btSetData[9] = btBlock[43 + 1];
                        btSetData[10] = btBlock[47 + 0];
                        btSetData[11] = btBlock[47 + 1];
                        btSetData[12] = btBlock[47 + 2];
                        btSetData[13] = btBlock[47 + 3];

                        btRPM[0] = btBlock[159];
                    }
                    
                    
                    btRPM[0] = btBlock[159];
                    // Hour and minute are single bytes at offsets 119 and 120, formatted as e.g.
                    // "08시05분".
                    int nHour = btBlock[119];
                    int nMinute = btBlock[120];
                    String strLastDialTime = (Convert.ToString(nHour).PadLeft(2, '0')) + "시";
                    strLastDialTime += (Convert.ToString(nMinute).PadLeft(2, '0')) + "분";

                    double dblRange = 65536;//((ushort)256 * (ushort)255) + (ushort)255 + 1;
                    // The high byte goes first in the pair, so offset 158 is the high byte and 157
                    // the low byte of the reading.
                    byte[] btTEM = { btBlock[158], btBlock[157] };//기존에 있던 Temp변수
                    byte[] btTEMAC2 = { btBlock[123], btBlock[124] };//기존에 있던 AC2변수이다.

                    String strHex;
                    double dblTemp;

                    strHex = BitConverter.ToString(btTEM).Replace("-", "");
                    dblTemp = int.Parse(strHex, System.Globalization.NumberStyles.HexNumber);
                    // Values above 32767 are negative 16-bit tenths: e.g. 0xFF38 is 65336, and
                    // 65536 minus that is 200, giving "-20.0"; 0x0023 gives "+03.5".
                    if (dblTemp > 32767)
                    {
                        dblTemp = dblRange - dblTemp;
                        dblTemp /= 10;
                        strTemp1 = "-" + string.Format("{0:00.0}", Math.Abs(dblTemp));
                    }
                    else
                    {
                        dblTemp /= 10;
                        strTemp1 = "+" + string.Format("{0:00.0}", dblTemp);
                    }
                    
                    //센서탈착
                    if(strTemp1 == "+99.9") strTemp1 = "null";


                    //2채널 온도
                    strHex = BitConverter.ToString(btTEMAC2).Replace("-", "");
                    dblTemp = int.Parse(strHex, System.Globalization.NumberStyles.HexNumber);
                    if (dblTemp > 32767)
                    {
                        dblTemp = dblRange - dblTemp;
                        dblTemp /= 10;
                        strTemp2 = "-" + string.Format("{0:00.0}", (Math.Abs(dblTemp) / 10));
                    }
                    else
                    {
                        strTemp2 = "+" + string.Format("{0:00.0}", (dblTemp / 10));
                    }

                    if (dblTemp > 99) strTemp2 = "0.0";

                    /////txt파일일때 강제적치환인데 설정값이 FF인경우가 있어 프로그램이 멈춤. 0으로 치환
                    String strChEH = BitConverter.ToString(btRPM).Replace("-", "");
                    
                    // An unset byte (FF) is read as 0, and anything above 60 is shown as "null";
                    // this text fills the second display column.
                    if(strChEH == "FF")
                        strChEH = "00";
                    intLV1ch = int.Parse(strChEH, System.Globalization.NumberStyles.HexNumber);

                    if (intLV1ch > 60)
                        strChEH = "null";
                    else
                        strChEH = intLV1ch.ToString();
                    strTemp2 = strChEH;


                    // Coordinates are four bytes stored low first (141..138 and 145..142), read as
                    // signed hex and divided by one million; an all-FF value counts as 0.
                    byte[] btGpsX = { btBlock[141], btBlock[140], btBlock[139], btBlock[138] };
                    byte[] btGpsY = { btBlock[145], btBlock[144], btBlock[143], btBlock[142] };

                    String strGpsX = BitConverter.ToString(btGpsX).Replace("-", "");
                    if (strGpsX == "FFFFFFFF")
                        strGpsX = "00000000";

                    strGpsX = int.Parse(strGpsX, System.Globalization.NumberStyles.HexNumber).ToString();

                    String strGpsY = BitConverter.ToString(btGpsY).Replace("-", "");
                    if (strGpsY == "FFFFFFFF")
                        strGpsY = "00000000";

                    strGpsY = int.Parse(strGpsY, System.Globalization.NumberStyles.HexNumber).ToString();

                    //모니터의 데이터를 표시
                    strGpsX = (double.Parse(strGpsX) / 1000000).ToString();
                    strGpsY = (double.Parse(strGpsY) / 1000000).ToString();

                    // Blocks whose two coordinates both come out as 0 add no row.
                    if (strGpsX == "0" && strGpsY == "0")
                    {
                    }
                    else
                    {

                        if (strTemp1 != "null") strTemp1 = strTemp1 + "℃";
                        if (strTemp2 != "null") strTemp2 = strTemp2 + "℃";

                        if (strGpsY.Length >= 9 || strGpsX.ToString().Length >= 9)
                        {
                            if ((double.Parse(strGpsY.Substring(0, 4)) <= 381 || double.Parse(strGpsY.Substring(0, 4)) >= 330) &&
                                (double.Parse(strGpsX.ToString().Substring(0, 4)) <= 1310 || double.Parse(strGpsX.ToString().Substring(0, 4)) >= 1239))
                            {
                            }
                        }
                        else
                        {
                            strDate = "";
                        }

                        // Checks the first two characters of the time text; e.g. an hour byte of
                        // 0xFF gives "255시..." whose "25" is above 23, so the block adds no row.
                        if (Convert.ToInt32(strLastDialTime.Substring(0, 2)) > 23)
                            continue;

                        string[] LVList1 = { strLastDialTime, strTemp1, strTemp2, "", "" };
                        ListViewItem lvtitem1 = new ListViewItem(LVList1);
                        Lv_AnalData.Items.Add(lvtitem1);
                    }
                }
                br.Close();
            }
            }
            catch{}
		}

		private void Lv_List_Click(object sender, EventArgs e)
		{
		    // Rebuilds the grid with channel headers, then loads the first file in the picked
		    // day's folder whose name contains the clicked entry's text.
		    Lv_AnalData.Items.Clear();
		    int intSelWidth2 = Lv_AnalData.Width;
		    string strLVList = "운행시간;1채널 온도; 2채널 온도;설정기준;비    고;";
		    Lv_AnalData.Columns.Clear();
		    string[] strLVList1 = strLVList.Split(';');

		    for (int i = 0; i < 5; i++)
		    {
		        Lv_AnalData.Columns.Add(strLVList1[i].ToString(), intSelWidth2 / 5, HorizontalAlignment.Center);
		    }

		    Lv_AnalData.Items.Clear();
		    string strMtr = string.Empty;
		    
		    string strDate = dtStartDt.Value.ToShortDateString();
		    
		    strDate = dtStartDt.Value.ToString("yyyyMMdd");
		    
		    // With several entries selected the last one wins; with none the search text stays
		    // empty, the pattern becomes "**" and the first file of the day is loaded.
		    foreach (ListViewItem Item in Lv_List.SelectedItems)
		    {
		        strMtr = Item.SubItems[0].Text;
		    }

		    
		    string strFN = Application.StartupPath;
		    // Without a date folder (an entry listed on load from elsewhere in DATA) nothing is
		    // loaded.
		    DirectoryInfo di = new DirectoryInfo(strFN.ToString() + @"\..\DATA\" + strDate);
		    if (!di.Exists) return;
		    FileInfo[] fi1chk = di.GetFiles("*" + strMtr + "*", SearchOption.AllDirectories);
		    if (fi1chk.Length > 0)
		    {
		        // DTT_DataLoad appends to Lv_AnalData without clearing it, so the Clear calls
		        // above keep rows from earlier files out.
		        DTT_DataLoad(fi1chk[0].FullName.ToString());
		    }
		}

		private void Btn_Close_Click(object sender, EventArgs e)
		{
            this.Close();
		}

		/// <summary>
		/// Parses a file as 2048-byte blocks, each a 128-byte header followed by 60 records of 32
		/// bytes, and appends one row per record with a valid hour. Header bytes 39-50 hold the car
		/// number and 79-86 the date; record bytes 3 and 4 hold hour and minute, and bytes 17-18
		/// and 19-20 hold the two temperatures, low byte first.
		/// </summary>
		private void DTT_DataLoad(string strFileName)
		{
            double _dblStep = 0;
            bool _bl1check = false;

            //차번호 룩업//
            string[][] _arrLook1 = classFD.LoadSetFile();
            //차번호 룩업//
            string _strColnum1 = string.Empty;
            double _dblTemp1, _dblTemp2;
           	
            long _intFilelen = 0;
            int _intBlockSize = 2048;
            int _intFilecnt = 0;

            byte[] data1 = new byte[128];
            byte[] data2 = new byte[1920];

            byte[] _btCarNo = new byte[12];
            string _strCarNo = string.Empty;
            string _strDate = string.Empty;
            int _intRectPos = 0;
            byte[] _btRect = new byte[32];
            byte[] _btDate = new byte[8];
            byte[] _btHLOW1 = new byte[2];
            byte[] _btHLOW2 = new byte[2];
            
            int _intHH = 0;
            int _intMM = 0;
            string _strLV1 = string.Empty;
            string _strTemp1 = string.Empty;
            string _strTemp2 = string.Empty;
            
            try
            {
                using (FileStream fs = new FileStream(strFileName.ToString(), FileMode.Open, FileAccess.Read))
                {
                    BinaryReader br = new BinaryReader(fs);

                    _intFilelen = fs.Length;
                    // Integer division ignores a trailing partial block; a file under 2048 bytes
                    // adds no rows and leaves the car number empty.
                    _intFilecnt = (int)_intFilelen / _intBlockSize;

                    for (int i = 0; i < _intFilecnt; i++)
                    {
                        // The two reads take exactly one block, so header and records stay aligned
                        // for every block.
                        data1 = br.ReadBytes(128);
                        data2 = br.ReadBytes(1920);

                        for (int i2 = 0; i2 < 12; i2++)
                        {
                            _btCarNo[i2] = data1[39 + i2];
                        }
                        // '#' characters are removed from the car number before the lookup; a
                        // lookup result of "T" swaps the two temperature columns and sets the
                        // status label.
                        _strCarNo = encoding.GetString(_btCarNo).Replace("#", "");
                        _strColnum1 = classFD.FileDBSearCh(_arrLook1, _strCarNo);

                       
                        for (int i2 = 0; i2 < 8; i2++)
                        {
                            _btDate[i2] = data1[79 + i2];
                        }
                        _strDate = encoding.GetString(_btDate).Replace("#", "");
                        
                        // The date text is shown only when the checked date bytes are not 0xFF;
                        // e.g. "20190301" becomes 2019년03월01일. Each block overwrites it, so the
                        // last valid block wins.
                        if (_btDate[0] != 0xFF && _btDate[1] != 0xFF && _btDate[3] != 0xFF && _btDate[4] != 0xFF)
                            TB_VehcleDate.Text = _strDate.Substring(0, 4) + "년" + _strDate.Substring(4, 2) + "월" + _strDate.Substring(6, 2) + "일";

                        int ii = 0;
                        while (ii < 60)
                        {
                            _intRectPos = ii * 32;
                            for (int ii2 = 0; ii2 < 32; ii2++)
                            {
                                _btRect[ii2] = data2[_intRectPos];
                                _intRectPos++;
                            }
                            // Hours above 23, 0xFF included, mark an empty record and are skipped
                            // without touching the previous-value state.
                            _intHH = _btRect[3];
                            if (_intHH > 23)
                            {}else{
                            _intMM = _btRect[4];
                            _strLV1 = _intHH.ToString().PadLeft(2, '0') + ":" + _intMM.ToString().PadLeft(2, '0');


                            _btHLOW1[1] = _btRect[17];
                            _btHLOW1[0] = _btRect[18];
                            _btHLOW2[1] = _btRect[19];
                            _btHLOW2[0] = _btRect[20];




                            _strTemp1 = bitConverTmp(_btHLOW1);
                            _strTemp2 = bitConverTmp(_btHLOW2);
                            _dblTemp1 = classFD.bitConverTmp1(_btHLOW1);
                            _dblTemp2 = classFD.bitConverTmp1(_btHLOW2);

                            // The first valid record of the file seeds the previous values; they
                            // then carry across blocks, since the flag is set once per call.
                            if (_bl1check == false)
                            {
                                Itbfor1ch = _dblTemp1;
                                Itbfor2ch = _dblTemp2;
                                _bl1check = true;
                            }
                            else{
                                // A reading more than 6 degrees away from the previous displayed
                                // value is not shown as it is: the display moves 1.2 degrees
                                // toward it, and that becomes the new previous value. Example:
                                // previous -18.0 and reading +05.0 show -16.8, then -15.6 on the
                                // next record, and so on until within 6.
                                if ((Itbfor1ch - _dblTemp1) > 6 || (Itbfor1ch - _dblTemp1) < -6)
                                {
                                    if (Itbfor1ch < _dblTemp1)
                                    {
                                        _dblStep = Itbfor1ch;
                                        _dblStep += 1.2;
                                        // A step landing exactly on 0 gets the "-" sign, giving
                                        // "-00.0".
                                        if (_dblStep > 0)
                                            _strTemp1 = "+" + string.Format("{0:00.0}", Math.Abs(_dblStep));
                                        else
                                            _strTemp1 = "-" + string.Format("{0:00.0}", Math.Abs(_dblStep));
                                        Itbfor1ch = _dblStep;
                                    }
                                    else if (Itbfor1ch > _dblTemp1)
                                    {
                                        _dblStep = Itbfor1ch;
                                        _dblStep += -1.2;
                                        if (_dblStep > 0)
                                            _strTemp1 = "+" + string.Format("{0:00.0}", Math.Abs(_dblStep));
                                        else
                                            _strTemp1 = "-" + string.Format("{0:00.0}", Math.Abs(_dblStep));
                                        Itbfor1ch = _dblStep;
                                    }
                                }
                                else
                                {
                                    STRbfo1ch = _strTemp1;
                                    Itbfor1ch = _dblTemp1;
                                }

                                // Channel 2 follows the same rule with its own previous value.
                                if ((Itbfor2ch - _dblTemp2) > 6 || (Itbfor2ch - _dblTemp2) < -6)
                                {
                                    if (Itbfor2ch < _dblTemp2)
                                    {
                                        _dblStep = Itbfor2ch;
                                        _dblStep += 1.2;
                                        if (_dblStep > 0)
                                            _strTemp2 = "+" + string.Format("{0:00.0}", Math.Abs(_dblStep));
                                        else
                                            _strTemp2 = "-" + string.Format("{0:00.0}", Math.Abs(_dblStep));
                                        Itbfor2ch = _dblStep;
                                    }
                                    else
                                    {
                                        _dblStep = Itbfor2ch;
                                        _dblStep -= 1.2;
                                        if (_dblStep > 0)
                                            _strTemp2 = "+" + string.Format("{0:00.0}", Math.Abs(_dblStep));
                                        else
                                            _strTemp2 = "-" + string.Format("{0:00.0}", Math.Abs(_dblStep));
                                        Itbfor2ch = _dblStep;
                                    }
                                }
                                else
                                {
                                    STRbfo2ch = _strTemp2;
                                    Itbfor2ch = _dblTemp2;
                                }
                                
                            }


                            // With the one-channel option selected, the channel-2 text is blanked;
                            // under the "T" swap that blank goes into the first temperature
                            // column.
                            if (RB_2ch.Checked != true)
                                _strTemp2 = "";

                            if (_btRect[3] == 0xFF && _btRect[4] == 0xFF)
                            {
                            }
                            else
                            {
                                if (_strColnum1 == "T")
                                {
                                    string[] LVList1 = { _strLV1, _strTemp2, _strTemp1, "", "" };
                                    ListViewItem lvtitem1 = new ListViewItem(LVList1);
                                    Lv_AnalData.Items.Add(lvtitem1);
                                }
                                else
                                {
                                    string[] LVList1 = { _strLV1, _strTemp1, _strTemp2, "", "" };
                                    ListViewItem lvtitem1 = new ListViewItem(LVList1);
                                    Lv_AnalData.Items.Add(lvtitem1);
                                }
                            }
                            }
                                
                            ii++;
                        }
                    }
                    br.Close();
                    TB_VehcleNumber.Text = _strCarNo;
                }
            }
            catch
            {
                // A read or parse error shows a message; rows already added stay in the grid and
                // the car number box is left as it was.
                MessageBox.Show("파일을 읽는 중 오류가 발생하였습니다.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The status label and the reset below run after both success and failure, so the next
            // file starts with fresh previous values.
            if (_strColnum1 == "T")
                LB_MSG.Text = "설정정보 반영";
            else
                LB_MSG.Text = "";

            Itbfor1ch = 0;
            Itbfor2ch = 0;

            STRbfo1ch = "";
            STRbfo2ch = "";
		}
        /// <summary>
        /// 온도를 변환해준다.
        /// </summary>
        public string bitConverTmp(byte[] _btTmp1)
        {
            // Reads the bytes as one big-endian number of tenths in 16-bit two's complement: e.g.
            // {0xFF, 0x4C} is 65356, and 65536 minus that is 180, giving "-18.0"; {0x00, 0x23}
            // gives "+03.5". The {0:00.0} format pads to two integer digits, so 100 degrees or
            // more shows three.
            double dblRange = 65536;//((ushort)256 * (ushort)255) + (ushort)255 + 1;
            string strResult = "";

            string strDD = BitConverter.ToString(_btTmp1).Replace("-", "");
            double dblTemp = int.Parse(strDD, System.Globalization.NumberStyles.HexNumber);
            if (dblTemp > 32767)
            {
                dblTemp = dblRange - dblTemp;
                dblTemp /= 10;
                strResult = "-" + string.Format("{0:00.0}", Math.Abs(dblTemp));
            }
            else
            {
                dblTemp /= 10;
                strResult = "+" + string.Format("{0:00.0}", dblTemp);
            }

            return strResult;
        }

        /// <summary>
        /// 운행시간을 변환한다.
        /// </summary>
        public string bitConverTrip(byte[] _btTrip)
        {
            string strRes = string.Empty;
            // Turns the bytes into a big-endian hex number and returns it as decimal text padded
            // to four digits, with "FFFF" taken as 0; e.g. {0x01, 0x2C} is 300 and returns "0300".
            strRes = BitConverter.ToString(_btTrip).Replace("-", "");
            if (strRes == "FFFF") strRes = "0000";
            // The format string leaves a string argument unchanged, so the padding comes from
            // PadLeft.
            strRes = string.Format("{0:0000}", int.Parse(strRes, System.Globalization.NumberStyles.HexNumber).ToString()).PadLeft(4, '0');


            return strRes;
        }
		#region Others
		
		void Form_Report_FormClosing(object sender, FormClosingEventArgs e)
		{
		    // Closing requires the form to be hosted by a Form_Parent, since the cast fails
		    // otherwise, and TabPag to have been set; the page is disposed here, and the tab
		    // control is hidden once it has no child controls left.
		    Form_Parent parent = (Form_Parent)this.ParentForm;
		    parent.User_DeleteTabWiondows();
		    tabPag.Dispose();
		    if (!tabCtrl.HasChildren)
		    {
		        tabCtrl.Visible = false;
		    }
		}
		
		void Form_Report_Activated(object sender, EventArgs e)
		{
		    // Keeps the parent's tab strip in step with the active report window, showing the
		    // strip again if a close had hidden it.
		    tabCtrl.SelectedTab = tabPag;
		    if (!tabCtrl.Visible)
		        tabCtrl.Visible = true;
		}
		
		void Lv_AnalData_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
		{
		    
		}

		void Form_Report_SizeChanged(object sender, EventArgs e)
		{
		    // Rebuilding the columns on resize keeps each at a fifth of the new width, but it also
		    // resets the grid headers to those in LV_Resource.
		    LV_Resource();
		   
		}
		
		void Form_Report_AutoSizeChanged(object sender, EventArgs e)
		{
		    
		}
		
		void Lv_AnalData_SizeChanged(object sender, EventArgs e)
		{
		    
		}

		void Lv_AnalData_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
		{
		    
		}

		void Lv_List_DoubleClick(object sender, EventArgs e)
		{
		    
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		#region property
		/// <summary>
		/// Must be set by whoever creates the form before it is shown, because Activated and
		/// FormClosing use it.
		/// </summary>
		public TabPage TabPag
		{
			set{tabPag = value;}
			get{return tabPag;}
		}
		
		/// <summary>
		/// Write-only; the control is hidden on close when empty and shown again on activation.
		/// </summary>
		public TabControl TabCtrl
		{
			set{ tabCtrl = value;}
		}
		#endregion
		#endregion
 
		#region Designer
		/// <summary>
		/// Lays out a 140-pixel top row with the date picker, channel option, buttons and info
		/// boxes, and below it a 200-pixel file list beside the data grid. The Excel-save button is
		/// wired to button1_Click, and two-channel mode is selected by default.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Report));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.TB_VehcleNumber = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TB_VehcleDate = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.Btn_ClipboardCopy = new System.Windows.Forms.Button();
            this.Btn_Close = new System.Windows.Forms.Button();
            this.Btn_Excel = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.RB_2ch = new System.Windows.Forms.RadioButton();
            this.RB_1ch = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Btn_Right = new System.Windows.Forms.Button();
            this.Btn_Left = new System.Windows.Forms.Button();
            this.dtStartDt = new System.Windows.Forms.DateTimePicker();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.Lv_AnalData = new System.Windows.Forms.ListView();
            this.panel4 = new System.Windows.Forms.Panel();
            this.Lv_List = new System.Windows.Forms.ListView();
            this.LB_MSG = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1115, 641);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.LB_MSG);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.TB_VehcleNumber);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.TB_VehcleDate);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1109, 134);
            this.panel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(484, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "차량번호";
            // 
            // TB_VehcleNumber
            // 
            this.TB_VehcleNumber.Location = new System.Drawing.Point(542, 93);
            this.TB_VehcleNumber.Name = "TB_VehcleNumber";
            this.TB_VehcleNumber.ReadOnly = true;
            this.TB_VehcleNumber.Size = new System.Drawing.Size(131, 21);
            this.TB_VehcleNumber.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(272, 98);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "운행일자";
            // 
            // TB_VehcleDate
            // 
            this.TB_VehcleDate.Location = new System.Drawing.Point(330, 93);
            this.TB_VehcleDate.Name = "TB_VehcleDate";
            this.TB_VehcleDate.ReadOnly = true;
            this.TB_VehcleDate.Size = new System.Drawing.Size(131, 21);
            this.TB_VehcleDate.TabIndex = 7;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.Btn_ClipboardCopy);
            this.groupBox3.Controls.Add(this.Btn_Close);
            this.groupBox3.Controls.Add(this.Btn_Excel);
            this.groupBox3.Location = new System.Drawing.Point(789, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(311, 65);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            // 
            // Btn_ClipboardCopy
            // 
            this.Btn_ClipboardCopy.Location = new System.Drawing.Point(112, 20);
            this.Btn_ClipboardCopy.Name = "Btn_ClipboardCopy";
            this.Btn_ClipboardCopy.Size = new System.Drawing.Size(84, 31);
            this.Btn_ClipboardCopy.TabIndex = 4;
            this.Btn_ClipboardCopy.Text = "복    사";
            this.Btn_ClipboardCopy.UseVisualStyleBackColor = true;
            this.Btn_ClipboardCopy.Click += new System.EventHandler(this.Btn_ClipboardCopy_Click);
            // 
            // Btn_Close
            // 
            this.Btn_Close.Location = new System.Drawing.Point(202, 20);
            this.Btn_Close.Name = "Btn_Close";
            this.Btn_Close.Size = new System.Drawing.Size(84, 31);
            this.Btn_Close.TabIndex = 5;
            this.Btn_Close.Text = "닫    기";
            this.Btn_Close.UseVisualStyleBackColor = true;
            this.Btn_Close.Click += new System.EventHandler(this.Btn_Close_Click);
            // 
            // Btn_Excel
            // 
            this.Btn_Excel.Location = new System.Drawing.Point(22, 20);
            this.Btn_Excel.Name = "Btn_Excel";
            this.Btn_Excel.Size = new System.Drawing.Size(84, 31);
            this.Btn_Excel.TabIndex = 3;
            this.Btn_Excel.Text = "엑셀저장";
            this.Btn_Excel.UseVisualStyleBackColor = true;
            this.Btn_Excel.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.RB_2ch);
            this.groupBox2.Controls.Add(this.RB_1ch);
            this.groupBox2.Location = new System.Drawing.Point(259, 10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(229, 50);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "온도 채널 분석";
            // 
            // RB_2ch
            // 
            this.RB_2ch.AutoSize = true;
            this.RB_2ch.Checked = true;
            this.RB_2ch.Location = new System.Drawing.Point(121, 22);
            this.RB_2ch.Name = "RB_2ch";
            this.RB_2ch.Size = new System.Drawing.Size(81, 16);
            this.RB_2ch.TabIndex = 1;
            this.RB_2ch.TabStop = true;
            this.RB_2ch.Text = "2채널 사용";
            this.RB_2ch.UseVisualStyleBackColor = true;
            // 
            // RB_1ch
            // 
            this.RB_1ch.AutoSize = true;
            this.RB_1ch.Location = new System.Drawing.Point(15, 22);
            this.RB_1ch.Name = "RB_1ch";
            this.RB_1ch.Size = new System.Drawing.Size(93, 16);
            this.RB_1ch.TabIndex = 0;
            this.RB_1ch.Text = "1채널만 사용";
            this.RB_1ch.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Btn_Right);
            this.groupBox1.Controls.Add(this.Btn_Left);
            this.groupBox1.Controls.Add(this.dtStartDt);
            this.groupBox1.Location = new System.Drawing.Point(9, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(235, 128);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // Btn_Right
            // 
            this.Btn_Right.Location = new System.Drawing.Point(173, 24);
            this.Btn_Right.Name = "Btn_Right";
            this.Btn_Right.Size = new System.Drawing.Size(40, 22);
            this.Btn_Right.TabIndex = 2;
            this.Btn_Right.Text = "▶";
            this.Btn_Right.UseVisualStyleBackColor = true;
            this.Btn_Right.Click += new System.EventHandler(this.Btn_Right_Click);
            // 
            // Btn_Left
            // 
            this.Btn_Left.Location = new System.Drawing.Point(6, 24);
            this.Btn_Left.Name = "Btn_Left";
            this.Btn_Left.Size = new System.Drawing.Size(40, 22);
            this.Btn_Left.TabIndex = 1;
            this.Btn_Left.Text = "◀";
            this.Btn_Left.UseVisualStyleBackColor = true;
            this.Btn_Left.Click += new System.EventHandler(this.Btn_Left_Click);
            // 
            // dtStartDt
            // 
            this.dtStartDt.Location = new System.Drawing.Point(52, 25);
            this.dtStartDt.MaxDate = new System.DateTime(2298, 12, 31, 0, 0, 0, 0);
            this.dtStartDt.MinDate = new System.DateTime(2014, 1, 1, 0, 0, 0, 0);
            this.dtStartDt.Name = "dtStartDt";
            this.dtStartDt.Size = new System.Drawing.Size(115, 21);
            this.dtStartDt.TabIndex = 0;
            this.dtStartDt.ValueChanged += new System.EventHandler(this.dtStartDt_ValueChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tableLayoutPanel2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 143);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1109, 495);
            this.panel2.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.panel3, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel4, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1109, 495);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.Lv_AnalData);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(203, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(903, 489);
            this.panel3.TabIndex = 0;
            // 
            // Lv_AnalData
            // 
            this.Lv_AnalData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lv_AnalData.FullRowSelect = true;
            this.Lv_AnalData.GridLines = true;
            this.Lv_AnalData.Location = new System.Drawing.Point(0, 0);
            this.Lv_AnalData.Name = "Lv_AnalData";
            this.Lv_AnalData.Size = new System.Drawing.Size(903, 489);
            this.Lv_AnalData.TabIndex = 2;
            this.Lv_AnalData.UseCompatibleStateImageBehavior = false;
            this.Lv_AnalData.View = System.Windows.Forms.View.Details;
            this.Lv_AnalData.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.Lv_AnalData_ColumnWidthChanged);
            this.Lv_AnalData.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.Lv_AnalData_ColumnWidthChanging);
            this.Lv_AnalData.SizeChanged += new System.EventHandler(this.Lv_AnalData_SizeChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.Lv_List);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(194, 489);
            this.panel4.TabIndex = 1;
            // 
            // Lv_List
            // 
            this.Lv_List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lv_List.FullRowSelect = true;
            this.Lv_List.GridLines = true;
            this.Lv_List.Location = new System.Drawing.Point(0, 0);
            this.Lv_List.Name = "Lv_List";
            this.Lv_List.Size = new System.Drawing.Size(194, 489);
            this.Lv_List.TabIndex = 1;
            this.Lv_List.UseCompatibleStateImageBehavior = false;
            this.Lv_List.View = System.Windows.Forms.View.Details;
            this.Lv_List.Click += new System.EventHandler(this.Lv_List_Click);
            this.Lv_List.DoubleClick += new System.EventHandler(this.Lv_List_DoubleClick);
            // 
            // LB_MSG
            // 
            this.LB_MSG.AutoSize = true;
            this.LB_MSG.Location = new System.Drawing.Point(540, 119);
            this.LB_MSG.Name = "LB_MSG";
            this.LB_MSG.Size = new System.Drawing.Size(38, 12);
            this.LB_MSG.TabIndex = 11;
            this.LB_MSG.Text = "label3";
            // 
            // Form_Report
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1115, 641);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "Form_Report";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "온도보고서";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.AutoSizeChanged += new System.EventHandler(this.Form_Report_AutoSizeChanged);
            this.Activated += new System.EventHandler(this.Form_Report_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Report_FormClosing);
            this.Load += new System.EventHandler(this.Form_Report_Load);
            this.SizeChanged += new System.EventHandler(this.Form_Report_SizeChanged);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
	}
}
