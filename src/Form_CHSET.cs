/*
 * Lets a user assign a temperature channel mode to each vehicle id, "A" for the basic order or "T"
 * for swapped channels, and keeps the assignments in MACHINESET.SET beside the executable. On load
 * the form sizes its search button, builds the list columns and reads the file into the shared
 * AryFileMac and UintFileMacCnt, which also fill lv_DetailInf. The search button collects vehicle
 * ids from .dtt file names under the DATA folder. Picking an id and pressing BTN_SAVE adds or
 * updates an entry in memory only. The entries shown in lv_DetailInf are written back to the file
 * only by BTN_DEL_Click, through DataSave.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;


namespace thermograph
{
    public partial class Form_CHSET : Form
    {
        /// <summary>
        /// Number of filled slots in AryFileMac; a new entry goes in at this index, which is then
        /// raised.
        /// </summary>
        UInt32 UintFileMacCnt = 0;
        /// <summary>
        /// Each slot holds a two-element array {vehicle id, setting letter}; there are 1000 slots.
        /// </summary>
        string[][] AryFileMac = new string[1000][];

        /// <summary>
        /// Reading and writing use the same encoding, so the id byte lengths agree between
        /// LoadSetFile and DataSave.
        /// </summary>
        Encoding encoding = Encoding.Default;

        public Form_CHSET()
        {
            InitializeComponent();
        }

        private void Form_CHSET_Load(object sender, EventArgs e)
        {
            // Fits the button inside panel3 with a small margin; at the designer size of 170 by 66
            // it becomes 165 by 59.
            int taskWidth = panel3.Width;
            BTN_FindMachine.Width = taskWidth-5;
            taskWidth = panel3.Height;
            BTN_FindMachine.Height = taskWidth-7;

            // Columns are built before LoadSetFile adds rows, because lv_DetailInf is in Details
            // view and shows item text in its columns.
            LV();
            LoadSetFile();

         
        }

        private void LV()
        {
            // A 1-by-25 pixel image list sets the row height of both lists to 25 pixels without
            // showing a visible icon.
            ImageList imgL = new ImageList();
            imgL.ImageSize = new Size(1, 25);
            Lv_List.SmallImageList = imgL;
            lv_DetailInf.SmallImageList = imgL;

            int wordwidth = Lv_List.Width;
            Lv_List.Columns.Clear();
            Lv_List.Columns.Add("기기번호", wordwidth, HorizontalAlignment.Center);

            wordwidth = lv_DetailInf.Width;
            // The detail list gets three equal columns, 150 pixels each at the designer width of
            // 450; rows fill only the id and setting columns.
            lv_DetailInf.Columns.Add("기기번호", wordwidth / 3, HorizontalAlignment.Center);
            lv_DetailInf.Columns.Add("채널설정", wordwidth / 3, HorizontalAlignment.Center);
            lv_DetailInf.Columns.Add("비고사항", wordwidth / 3, HorizontalAlignment.Center);
        }


        /// <summary>
        /// Rebuilds Lv_List from the .dtt file names, one row per distinct id, shown in ascending
        /// order because of the list's Sorting setting.
        /// </summary>
        private void BTN_FindMachine_Click(object sender, EventArgs e)
        {
            Lv_List.Items.Clear();

            // Room for 100000 distinct ids; duplicates are not stored.
            string[] MachineQuery = new string[100000];

            int MachineCnt = 0;
            bool MacCat = false;
         
            string[] AryQuery;


            String mchkDir;
            // DATA is looked up beside the executable's folder, as ..\DATA relative to the startup
            // path, and searched with all its subfolders.
            mchkDir = Application.StartupPath;
            mchkDir += "\\..\\DATA\\";

           
            System.IO.FileInfo[] RlstFiles = new System.IO.FileInfo[0];
            System.IO.DirectoryInfo RDI = new System.IO.DirectoryInfo(mchkDir);
            // Without a DATA folder no vehicle is found.
            if (RDI.Exists) RlstFiles = RDI.GetFiles("*.dtt", System.IO.SearchOption.AllDirectories);

            for (int i1 = 0; i1 < RlstFiles.Length; i1++)
            {

                // The id is the second dash-separated part with ".dtt" removed: "LOG-1234.dtt"
                // gives "1234", and "A-1234-X.dtt" also gives "1234" because later parts are
                // ignored.
                AryQuery = (RlstFiles[i1].Name.ToString()).Split('-');
                // A name without a dash splits into one part and is skipped.
                if (AryQuery.Length < 2)
                {
                   
                }
                else
                {   //기기번호 검색
                    string tempMac=AryQuery[1].Replace(".dtt","");
                    if (MachineCnt == 0)
                    {
                      
                        MachineQuery[MachineCnt] = tempMac;
                        MachineCnt++;
                    }
                    else
                    {
                        // Linear scan over the ids collected so far; MacCat records a match and is
                        // reset after each file so the next file starts unmatched.
                        for (int i2 = 0; i2 < MachineCnt; i2++)
                        {
                            if (MachineQuery[i2] == tempMac)
                            {
                              
                                MacCat = true;
                            }
                        }

                        if (!MacCat)
                        {
                           
                            MachineQuery[MachineCnt] = tempMac;
                            MachineCnt++;
                        }

                        MacCat = false;
                    }
                }

              
            }




            // When no id was found, the list stays empty and a message is shown.
            if (MachineCnt > 0)
            {



                for (int i = 0; i < MachineCnt; i++)
                {
                    string[] Data1 =
                        {
                            MachineQuery[i]
                        };
                    var item = new ListViewItem(Data1);
                    Lv_List.Items.Add(item);

                }


            }
            else MessageBox.Show("차량정보가 존재하지 않습니다.", "정보", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Reads MACHINESET.SET as 16-byte records: the first is a header, and each later one holds
        /// a 12-byte id padded with '#' followed by one setting byte at offset 12. Entries are
        /// appended to AryFileMac and then shown in lv_DetailInf.
        /// </summary>
        private void LoadSetFile()
        {
            byte[] Bytestmp = new byte[4];
            Int32 Intmp = 0;

            Int32 RdFileLstNo;
            Int64 TotalFileLstNo;

            Int32 SizePerMac = 16; //한개의 장비기준 chsetting 명령한 1개 라인에 대한 바이트 숫자

            Int32 TotalMacCnt;

            byte[] btdocumentID = new byte[8];
            byte[] btMacID = new byte[12];
            byte[] btSetting = new byte[1];

            string strDocumentID;

            string ProgramPath = Application.StartupPath;
            string tPathKey = ProgramPath + "\\MACHINESET.SET";

            
            // A missing file leaves zero entries, and the label below still reports that count.
            if (!File.Exists(tPathKey)) UintFileMacCnt = 0;
            else
            {
                string strSetting;

                FileStream RdKeyFile = new FileStream(tPathKey.ToString(), FileMode.Open, FileAccess.Read);
                try
                {

                    BinaryReader RdKeybinary = new BinaryReader(RdKeyFile);
                    byte[] filebuffer = new byte[SizePerMac];

                    TotalFileLstNo = RdKeyFile.Length;//파일사이즈 
                    // The record count comes from the file length, not from the header: a 48-byte
                    // file gives 3 records, the header plus two entries, and trailing bytes short
                    // of 16 are ignored.
                    TotalMacCnt = (Int32)TotalFileLstNo / SizePerMac; //라인수 (16byte 기준)
                    // Header record: bytes 0 to 7 are text and bytes 8 to 11 are an Int32, the
                    // layout DataSave writes.
                    filebuffer = RdKeybinary.ReadBytes(SizePerMac);

                    for (Int32 innloop = 0; innloop < 8; innloop++)
                    {
                        btdocumentID[innloop] = filebuffer[innloop];
                    }
                    strDocumentID = encoding.GetString(btdocumentID);

                    Bytestmp[0] = filebuffer[8];
                    Bytestmp[1] = filebuffer[9];
                    Bytestmp[2] = filebuffer[10];
                    Bytestmp[3] = filebuffer[11];

                    Intmp = BitConverter.ToInt32(Bytestmp, 0);

                    //헤더제외 (기기대수-1)

                    for (RdFileLstNo = 1; RdFileLstNo < TotalMacCnt; RdFileLstNo++)
                    {


                        // The loop starts at 1 because the header record has already been read.
                        filebuffer = RdKeybinary.ReadBytes(SizePerMac);

                        for (Int32 InnerLoopB = 0; InnerLoopB < 12; InnerLoopB++)
                        {
                            btMacID[InnerLoopB] = filebuffer[InnerLoopB];
                        }
                        // Strips the '#' padding, so "########1234" becomes "1234"; a '#' inside
                        // an id is removed as well.
                        strDocumentID = encoding.GetString(btMacID).Replace("#", "");

                        // Byte 12 is the setting letter; bytes 13 to 15 are not read.
                        btSetting[0] = filebuffer[12];
                        strSetting = encoding.GetString(btSetting);

                        string[] uBuff = { strDocumentID, strSetting };
                        AryFileMac[UintFileMacCnt++] = uBuff;
                    }

                    RdKeybinary.Close();
                    RdKeyFile.Close();
                }
                finally
                {
                    // The stream is disposed even when reading throws, but the exception still
                    // leaves this method.
                    if (RdKeyFile != null) RdKeyFile.Dispose();
                }
            }



            LB_MSG.Text = "정보 : " + UintFileMacCnt.ToString() + "개의 차량정보가 설정되어 있습니다.";

            // The list is rebuilt only when at least one entry exists.
            if (UintFileMacCnt != 0)
            {
                lv_DetailInf.Items.Clear();



                for (long i = 0; i < UintFileMacCnt; i++)
                {
                    string[] Data1 =
                        {
                            AryFileMac[i][0], AryFileMac[i][1]
                        };
                    var item = new ListViewItem(Data1);
                    lv_DetailInf.Items.Add(item);

                }
            }
        }

        /// <summary>
        /// Copies the selected id into TB_MACHINE (the last one if several are selected) and clears
        /// both radio buttons, so a channel must be chosen again before saving.
        /// </summary>
        private void Lv_List_MouseClick(object sender, MouseEventArgs e)
        {
            string tSelectedMac = string.Empty;
            foreach (ListViewItem item in Lv_List.SelectedItems)
            {
                tSelectedMac = item.SubItems[0].Text;
            }
            TB_MACHINE.Text = tSelectedMac;

            RB_BASIC.Checked = false;
            RB_TWIST.Checked = false;
        }

        /// <summary>
        /// Checks that an id and a channel are chosen, then updates the matching entry or appends a
        /// new one and redraws lv_DetailInf from AryFileMac. Nothing is written to disk here.
        /// </summary>
        private void BTN_SAVE_Click(object sender, EventArgs e)
        {
            string tmachine = TB_MACHINE.Text;
            string tSetCH = string.Empty;
            bool MacCat = false;

            if (tmachine.Length == 0)
            {
                MessageBox.Show("차량 선택을 하지 않았습니다.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (!RB_BASIC.Checked && !RB_TWIST.Checked)
                {
                    MessageBox.Show("온도채널 선택을 하지 않았습니다.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // RB_BASIC maps to "A" and RB_TWIST to "T"; both sit in one group box, so only
                    // one can be checked.
                    if (RB_BASIC.Checked) tSetCH = "A";
                    if (RB_TWIST.Checked) tSetCH = "T";


                    //FindMacSet
                    if (UintFileMacCnt == 0)
                    {
                        string[] uBuff = { tmachine, tSetCH };
                        AryFileMac[UintFileMacCnt++] = uBuff;
                    }
                    else
                    {
                        // Every entry with the same id is updated, and MacCat stops an append when
                        // a match was found.
                        for (long i = 0; i < UintFileMacCnt; i++)
                        {
                            if (AryFileMac[i][0] == TB_MACHINE.Text)
                            {
                                AryFileMac[i][0] = TB_MACHINE.Text;
                                if (RB_BASIC.Checked) AryFileMac[i][1] = "A";
                                else AryFileMac[i][1] = "T";

                                MacCat = true;
                            }
                        }

                        if (!MacCat)
                        {
                            string[] uBuff = { tmachine, tSetCH };
                            AryFileMac[UintFileMacCnt++] = uBuff;
                        }

                        MacCat = false;
                    }


                    if (UintFileMacCnt != 0)
                    {
                        // The list is cleared and refilled so that it mirrors AryFileMac; DataSave
                        // later reads its rows from this list.
                        lv_DetailInf.Items.Clear();



                        for (long i = 0; i < UintFileMacCnt; i++)
                        {
                            string[] Data2 =
                                {
                                    AryFileMac[i][0], AryFileMac[i][1]
                                };
                            var item = new ListViewItem(Data2);
                            lv_DetailInf.Items.Add(item);

                        }
                    }
                }
            }
        }

        private void BTN_EDIT_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This handler saves the entries by calling DataSave.
        /// </summary>
        private void BTN_DEL_Click(object sender, EventArgs e)
        {
            DataSave();
        }

        /// <summary>
        /// Loads the selected row into TB_MACHINE and the radio buttons; any setting other than "T"
        /// selects RB_BASIC.
        /// </summary>
        private void lv_DetailInf_MouseClick(object sender, MouseEventArgs e)
        {
            string tSelectedMac = string.Empty;
            string tSelectedCh = string.Empty;
            foreach (ListViewItem item in lv_DetailInf.SelectedItems)
            {
                tSelectedMac = item.SubItems[0].Text;
                tSelectedCh = item.SubItems[1].Text;

                if (tSelectedCh == "T") RB_TWIST.Checked = true;
                else RB_BASIC.Checked = true;

                TB_MACHINE.Text = tSelectedMac;
            }
        }

        private void lv_DetailInf_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void Form_CHSET_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Writes the rows of lv_DetailInf, in the list's ascending order, to MACHINESET.SET and
        /// replaces any existing file. The layout is a 16-byte header followed by one 16-byte entry
        /// per row, as LoadSetFile reads it.
        /// </summary>
        private void DataSave()
        {
            int i = 0;
            // 10240 bytes hold 640 entries of 16 bytes.
            byte[] totalBuff = new byte[10240];
            byte[] buff = new byte[16];
            string sMac = string.Empty;
            string sVal = string.Empty;
            int ctFile = 0;

            foreach (ListViewItem item in lv_DetailInf.Items)
            {
                sMac = item.SubItems[0].Text;
                sVal = item.SubItems[1].Text;
                // Ids shorter than 12 bytes get a "#" prefix up to 12 bytes. Each entry is then the
                // id bytes followed by the setting letter and three 0xff bytes.
                if (encoding.GetByteCount(sMac) > 11)
                {
                    buff = encoding.GetBytes(sMac + sVal);
                }
                else
                {
                    // For "1234" with "A" this gives 8 '#' + "1234" + "A" = 13 bytes, and the
                    // three 0xff bytes below bring the entry to 16.
                    buff = encoding.GetBytes(new string('#', 12 - encoding.GetByteCount(sMac)) + sMac + sVal);
                }

                for (int k = 0; k < buff.Length; k++)
                {
                    totalBuff[i] = buff[k];
                    i++;
                }
                totalBuff[i++] = 0xff;
                totalBuff[i++] = 0xff;
                totalBuff[i++] = 0xff;
                // ctFile counts entries for both the header and the write length.
                ctFile++;
            }
            string mchkDir;
            mchkDir = Application.StartupPath;
            string filePath = mchkDir + "\\MACHINESET.SET";

            FileStream WrKeyFile = null;
            try
            {
                WrKeyFile = new FileStream(filePath.ToString(), FileMode.Create, FileAccess.Write);

                BinaryWriter WrKeybinary = new BinaryWriter(WrKeyFile);

              

                // Header layout: "SET FILE" in bytes 0 to 7, the entry count as an Int32 in
                // BitConverter's byte order in bytes 8 to 11, and zeros in bytes 12 to 15.
                buff = encoding.GetBytes("SET FILE");
                byte[] uBuff = new byte[16];
                int val = 0;
                for (i = 0; i < buff.Length; i++)
                {
                    uBuff[i] = buff[i];
                    val++;
                }

                byte[] tBuff;
                tBuff = BitConverter.GetBytes(ctFile);

                uBuff[val++] = tBuff[0];
                uBuff[val++] = tBuff[1];
                uBuff[val++] = tBuff[2];
                uBuff[val++] = tBuff[3];

                WrKeybinary.Write(uBuff, 0, 16);

                // Writes 16 bytes per counted entry, starting from the beginning of totalBuff.
                WrKeybinary.Write(totalBuff, 0, 16 * ctFile);

                WrKeyFile.Close();
                WrKeybinary.Close();


                MessageBox.Show("저장이 완료되었습니다.\r\n 프로그램 재시작 후에 적용됩니다.", "info", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);


            }
            catch
            {
                // Any exception while creating or writing the file lands here; the user sees a
                // message and the method returns normally.
                MessageBox.Show("알 수 없는 이유로 저장되지 않았습니다. \r\n프로그램 재시작후 다시 시도해보세요.", "저장안됨", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the file even after a failure; closing a FileStream that is already
                // closed has no effect.
                if (WrKeyFile != null) WrKeyFile.Close();
            }
        }
    }
}
