/*
 * Lets the user pick a folder and copies every .DTT file found anywhere under it into a DATA
 * folder one level above the executable's folder. Each copy goes into a subfolder named by the
 * first eight characters of its file name. The collect button runs DTT_DATACopy, which reports
 * progress on a label and a progress bar, pumps messages with Application.DoEvents, and then asks
 * whether to close the form. FileSortnSum merges related .DTT files into one file per name prefix,
 * in 2048-byte pages. HEXFileParsing packs values from each 2048-byte page of one file into a
 * fixed 8656-byte record and writes it as a .GTT file.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;


namespace thermograph 
{
	public class Form_DataCollect_1 : Form
	{
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button BTN_PATH;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lb_AnalyCnt;
		private System.Windows.Forms.ProgressBar progressBarFiles;
		private System.Windows.Forms.Label stStatus;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnCollect;
		private System.Windows.Forms.Label lb_Msg;
		/// <summary>
		/// Read-only, so it is set only by the folder dialog; DTT_DATACopy reads its text as the
		/// source folder.
		/// </summary>
		private System.Windows.Forms.TextBox edFilePath;

		private System.ComponentModel.IContainer components = null;

		public Form_DataCollect_1()
		{
			InitializeComponent();
		}
		/// <summary>
		/// 파일 경로 찾기
		/// </summary>
		private void BTN_PATH_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog dlg = new FolderBrowserDialog();
			dlg.Description = "파일열기";

			// On Cancel the previously chosen path stays as it was.
			if(dlg.ShowDialog() == DialogResult.OK)
			{
				edFilePath.Text = dlg.SelectedPath;
			}
		}

		private void groupBox2_Enter(object sender, EventArgs e)
		{
		
		}

		private void FileSortnSum(string strPath)		// old 파일을 재정렬 하여 DTT파일 생성
		{			
			string strDir = strPath.ToString();
			string fileName, fileNameOri;
			string[] tmpFile, tmpFile2;
			// Holds the full paths that share the current prefix; fileCnt counts them and is reset
			// to 0 after each group is written.
			string[] strFiles = new string[100];
			int fileCnt = 0;

			DirectoryInfo di = new DirectoryInfo(strDir);
			FileInfo[]    fi = null;
			FileInfo[]    fi2 = null;
			
			FileAttributes attr = File.GetAttributes(strDir);

			if( !((attr & FileAttributes.Directory) == FileAttributes.Directory))
			{
				MessageBox.Show("폴더가 아닙니다. 폴더를 옮겨 넣으세요.");
				return;
			}			

			//1. File Search & Sort
			fi = di.GetFiles( "*.DTT", System.IO.SearchOption.AllDirectories );
			// A second listing of the same files: an entry set to null is kept, and an entry left
			// non-null is deleted in the last phase.
			fi2 = di.GetFiles( "*.DTT", System.IO.SearchOption.AllDirectories );

			for (int i=0; i<fi.Length; i++)
			{
				if(fi[i] !=null)
				{
					if (fi[i].Name.Substring(0,4).ToString() == "OLD_")
					{
						// Kept out of the final delete, too.
						fi2[i] = null;
						continue;
					}

					// Example: "A-B-C-D-E.DTT" splits into five parts, giving the prefix "A-B",
					// and every file whose name starts ordinally with "A-B" is gathered, including
					// this one.
					if (fi[i].Name.Split('-').Length==5)
					{	
						strDir = fi[i].Name.ToString();
						tmpFile2 = strDir.Split('-');
						fileName = tmpFile2[0].ToString() + "-" + tmpFile2[1].ToString();

						for (int j=0; j<fi.Length; j++)
						{
							if (fi[j]!=null)
							{
								fileNameOri = fi[j].Name.ToString();
								if (fileNameOri.StartsWith(fileName, StringComparison.Ordinal))
								{
									strFiles[fileCnt] = fi[j].FullName.ToString();
									fileCnt++;
								}
							}
							else
								continue;
						}
					}
					else
					{
						fi2[i]= null;
					}
					Application.DoEvents();
				}
				else
				{
					Application.DoEvents();
					continue;
				}

		
				long fLength = 0;
				int fMaxPage =0; 
				string fPath = "";
				string tFile = "";
				FileStream RfileSave = null;
				BinaryWriter FileSave = null;
		
				// A single match is copied as "A-B.DTT" into the same directory; File.Copy is
				// called without overwrite.
				if (fileCnt == 1)// 바로 복사....
				{
					fPath = fi[i].Name.ToString();
					tmpFile = fPath.Split('-');
					if (tmpFile.Length > 2)
					{
						tFile= fi[i].DirectoryName.ToString() +  "\\" + tmpFile[0].ToString() + "-" + tmpFile[1].ToString() + ".DTT";
						File.Copy(fi[i].FullName.ToString() , tFile.ToString());
					}

					fileCnt = 0;
				}
				else if (fileCnt == 0)// 파일 걸러 냄....
				{
					// No matches means the name did not split into five parts.
					fi[i] = null;
				}
				else
				{
					if (strFiles[0].ToString() == null)
						continue;
				
					fPath = fi[i].Name.ToString();
					tmpFile = fPath.Split('-');
					tFile= fi[i].DirectoryName.ToString() + "\\" + tmpFile[0] + "-" + tmpFile[1] + ".DTT";
					// OpenOrCreate does not truncate an existing target, so pages are written over
					// it from the start.
					RfileSave = new FileStream(tFile, FileMode.OpenOrCreate, FileAccess.Write);
					FileSave = new BinaryWriter(RfileSave);
															
					for(int k = 0; k<fileCnt; k++)
					{
						fPath = strFiles[k].ToString();
						tmpFile = fPath.Split('-');

						FileInfo fi_ori = null;
						fi_ori = new FileInfo(fPath);
						try
						{
							FileStream RfileRead = new FileStream(fi_ori.FullName, FileMode.Open, FileAccess.Read);
							BinaryReader FileRead = new BinaryReader(RfileRead);
									
							fLength = RfileRead.Length;
							// Only whole pages are copied: a 5000-byte file gives 2 pages (4096
							// bytes), and the last 904 bytes are dropped.
							fMaxPage = (int)fLength / 2048;

							for(int i1 = 0; i1 <fMaxPage; i1 ++)
							{
								byte[] FDataCopy = FileRead.ReadBytes(2048);
								MemoryStream memoryBuffer = new MemoryStream(FDataCopy, 0, 2048);

								BinaryReader br = new BinaryReader(memoryBuffer);

								FileSave.Write(FDataCopy, 0, 2048);
							}
							FileRead.Close();
						}
						catch {}
					}
					RfileSave.Close();
					FileSave.Close();

					fileCnt = 0;
				}

				Application.DoEvents();
			}

			// 4. Delete unnecssary Files
			for (int i = 0; i < fi2.Length; i++)
			{
				// Errors raised by any delete are ignored.
				for (int j = 0; j < fi2.Length; j++)
				{
					
					try
					{
						if (fi2[j] != null)
							File.Delete(fi2[i].FullName.ToString());
					}
					catch{ }
				}
			}
		}

		private void btnCollect_Click(object sender, EventArgs e)
		{
            DTT_DATACopy();
        }

		
		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		
		private void HEXFileParsing(string FilePath, string FileSavePath)
		{
			// Every byte starts as 0xFF, so slots that no page fills stay 0xFF in the output.
			byte[] FHeader = new byte[8656];

			long Flength = 0;
			int  FmaxPage = 0;
				
			FileStream fileSave = null;
			BinaryWriter binaryWrite = null;

			FileInfo fi = null;
			fi = new FileInfo(FilePath);
		
			for(int i=0; i<FHeader.Length; i++)
			{
				FHeader[i] = 0xff;
			}
			string[] tmpPath;				
			tmpPath = FilePath.Split('\\');
			string strGttName = string.Empty;

			try
			{
				using (FileStream RfileRead = new FileStream(FilePath.ToString(), FileMode.Open, FileAccess.Read))
				{
					BinaryReader FileRead = new BinaryReader(RfileRead);
					{  // page 수 計
						Flength = RfileRead.Length;
						// Whole 2048-byte pages only; a trailing partial page is ignored.
						FmaxPage = (int)Flength / 2048;
					}

					System.Text.Encoding encode = System.Text.Encoding.Default;

					for(int i = 0; i <FmaxPage; i ++)
					{
						byte[] FDataCopy = FileRead.ReadBytes(2048);
						MemoryStream memoryBuffer = new MemoryStream(FDataCopy, 0, 2048);
						BinaryReader br = new BinaryReader(memoryBuffer);

						if(i == 0)
						{
							// On page 0 only, bytes 79–86 and bytes 43–44 and 47–50 are kept in
							// header slots 0–13. They are also decoded with the system default
							// encoding to build the output name "<8 bytes>-<6 bytes>.GTT".
							FHeader[0] = FDataCopy[79];
							FHeader[1] = FDataCopy[80];
							FHeader[2] = FDataCopy[81];
							FHeader[3] = FDataCopy[82];
							FHeader[4] = FDataCopy[83];
							FHeader[5] = FDataCopy[84];
							FHeader[6] = FDataCopy[85];
							FHeader[7] = FDataCopy[86];
							
							FHeader[8] = FDataCopy[43];
							FHeader[9] = FDataCopy[44];
							FHeader[10] = FDataCopy[47];
							FHeader[11] = FDataCopy[48];
							FHeader[12] = FDataCopy[49];
							FHeader[13] = FDataCopy[50];

							byte[] bytCTRLNO = {FHeader[0],FHeader[1],FHeader[2],FHeader[3],FHeader[4],FHeader[5],FHeader[6],
												FHeader[7]};
							byte[] bytBCCODE = {FHeader[8],FHeader[9],FHeader[10],FHeader[11],FHeader[12],FHeader[13]};

							string strFName = encode.GetString(bytCTRLNO);
							strFName = strFName + "-" + encode.GetString(bytBCCODE);
							strGttName = strFName + "." + "GTT";
							strFName = "";
					
						}

						int a = 0;
						int b = 0;
						int FTemp = 0;
							
						// a*60+b combines bytes 119 and 120 into one count and doubles it for
						// two-byte slots. Example: bytes 1 and 30 give (60+30)*2 = 180, so bytes
						// 121–122 go to slots 180–181 and bytes 123–124 go to slots 3076–3077.
						a = FDataCopy[119];
						a = a * 60;
						b = FDataCopy[120];
						FTemp = a + b;
						FTemp = FTemp * 2;		//분:초 

						FHeader[FTemp] = FDataCopy[121];
						FHeader[FTemp+1] = FDataCopy[122];
						FHeader[2896+FTemp ] = FDataCopy[123];
						FHeader[2896+FTemp+1 ] = FDataCopy[124];

					}
				
					// Written to a DATA folder one level above FileSavePath; OpenOrCreate does not
					// truncate a longer existing file.
					fileSave = new FileStream(FileSavePath.ToString() + "\\..\\DATA\\" + strGttName.ToString(), FileMode.OpenOrCreate, FileAccess.Write);
					binaryWrite = new BinaryWriter(fileSave);


					binaryWrite.Write(FHeader, 0, 8656);
					binaryWrite.Close();

					FileRead.Close();
				}
			}
			catch 
			{
				// Any exception while reading or writing ends the method with this message.
				MessageBox.Show("예외가 발생되어 저장되지 않았습니다.");
			}
		}

		private void Form_DataCollect_1_Load(object sender, EventArgs e)
		{
			// Clears the placeholder text that InitializeComponent puts on the label.
			lb_Msg.Text = "";
		}
		
		#region Dispose
		protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		#endregion

        private void DTT_DATACopy()
        {
            #region DTT_DATACopy()
            
            string msg = "분석이 완료되었습니다.";
            string filename = string.Empty;
            string fullpath = string.Empty;  // 폴더경로

            fullpath = edFilePath.Text;
            // Starts empty so that the loop and the "no files" branch below also work when the
            // folder is missing.
            FileInfo[] fi = new FileInfo[0];
            // With no folder chosen, or one that doesn't exist, there are no files to collect.
            if (Directory.Exists(fullpath))
                fi = new DirectoryInfo(fullpath).GetFiles("*.DTT", SearchOption.AllDirectories);

            string path = Application.StartupPath;  // .exe가 있는 위치
            // CreateDirectory does nothing if the folder already exists.
            Directory.CreateDirectory(path + "\\..\\DATA");  // DATA폴더생성

            string savePath = path + "\\..\\DATA\\";

            for (int i = 0; i < fi.Length; i++)
            {
                filename = fi[i].Name.ToString();

                // The subfolder name is the first eight characters of the file name, so each name
                // must be at least eight characters long.
                if (!Directory.Exists(savePath + filename.Substring(0, 8)))
                    Directory.CreateDirectory(savePath + filename.Substring(0, 8));
                // Overwrite is true, so running the collection again replaces earlier copies.
                File.Copy(fi[i].FullName.ToString(), savePath + filename.Substring(0, 8) + "\\" + filename.ToString(), true);

                // Shows the zero-based index, so the first of 10 files reads "0 / 10".
                lb_Msg.Text = "처리중인 파일 : " + Convert.ToString(i) + " / 전체파일 : " + Convert.ToString(fi.Length);

                // Example with 10 files: i=9 gives 90, so the bar stops below 100 when the loop
                // ends.
                progressBarFiles.Value = (int)((double)i / (double)fi.Length * 100);
                Application.DoEvents();
            }

            if (fi.Length != 0)
            {
                stStatus.Text = "완료";
            }
            else
            {
                stStatus.Text = "파일없음";
                msg = "파일이 없어 분석할 수 없습니다.";
            }

            // OK closes the form; Cancel leaves it open for another run.
            DialogResult result = MessageBox.Show(msg.ToString(), "Information",
            MessageBoxButtons.OKCancel, MessageBoxIcon.Information);

            switch (result)
            {
                case DialogResult.OK:
                    this.Close(); break;
                case DialogResult.Cancel:
                    break;
            }
            #endregion
        }

        #region Windows Form Designer generated code

		/// <summary>
		/// Builds a two-row table: the top row holds the path label, path textbox, browse button
		/// and message label, and the bottom row holds the status label, progress bar, and collect
		/// and close buttons.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_DataCollect_1));
            this.edFilePath = new System.Windows.Forms.TextBox();
            this.BTN_PATH = new System.Windows.Forms.Button();
            this.lb_AnalyCnt = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.progressBarFiles = new System.Windows.Forms.ProgressBar();
            this.stStatus = new System.Windows.Forms.Label();
            this.btnCollect = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lb_Msg = new System.Windows.Forms.Label();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            panel1 = new System.Windows.Forms.Panel();
            groupBox2 = new System.Windows.Forms.GroupBox();
            tableLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(panel1, 0, 0);
            tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45.19774F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 54.80226F));
            tableLayoutPanel1.Size = new System.Drawing.Size(410, 177);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            panel1.Controls.Add(this.lb_Msg);
            panel1.Controls.Add(this.edFilePath);
            panel1.Controls.Add(this.BTN_PATH);
            panel1.Controls.Add(this.lb_AnalyCnt);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(3, 3);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(404, 73);
            panel1.TabIndex = 0;
            // 
            // edFilePath
            // 
            this.edFilePath.Location = new System.Drawing.Point(100, 15);
            this.edFilePath.Name = "edFilePath";
            this.edFilePath.ReadOnly = true;
            this.edFilePath.Size = new System.Drawing.Size(183, 21);
            this.edFilePath.TabIndex = 10;
            // 
            // BTN_PATH
            // 
            this.BTN_PATH.Location = new System.Drawing.Point(302, 13);
            this.BTN_PATH.Name = "BTN_PATH";
            this.BTN_PATH.Size = new System.Drawing.Size(83, 23);
            this.BTN_PATH.TabIndex = 9;
            this.BTN_PATH.Text = "파일찾기";
            this.BTN_PATH.UseVisualStyleBackColor = true;
            this.BTN_PATH.Click += new System.EventHandler(this.BTN_PATH_Click);
            // 
            // lb_AnalyCnt
            // 
            this.lb_AnalyCnt.AutoSize = true;
            this.lb_AnalyCnt.Location = new System.Drawing.Point(21, 18);
            this.lb_AnalyCnt.Name = "lb_AnalyCnt";
            this.lb_AnalyCnt.Size = new System.Drawing.Size(73, 12);
            this.lb_AnalyCnt.TabIndex = 8;
            this.lb_AnalyCnt.Text = "파일 경로  : ";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(groupBox2);
            this.panel2.Controls.Add(this.btnCollect);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 82);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(404, 92);
            this.panel2.TabIndex = 1;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(this.progressBarFiles);
            groupBox2.Controls.Add(this.stStatus);
            groupBox2.Location = new System.Drawing.Point(26, 1);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(353, 36);
            groupBox2.TabIndex = 8;
            groupBox2.TabStop = false;
            groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
            // 
            // progressBarFiles
            // 
            this.progressBarFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarFiles.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.progressBarFiles.Location = new System.Drawing.Point(113, 12);
            this.progressBarFiles.Name = "progressBarFiles";
            this.progressBarFiles.Size = new System.Drawing.Size(223, 18);
            this.progressBarFiles.TabIndex = 3;
            // 
            // stStatus
            // 
            this.stStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.stStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.stStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.stStatus.Location = new System.Drawing.Point(13, 12);
            this.stStatus.Name = "stStatus";
            this.stStatus.Size = new System.Drawing.Size(94, 18);
            this.stStatus.TabIndex = 4;
            this.stStatus.Text = "준비";
            this.stStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCollect
            // 
            this.btnCollect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCollect.Location = new System.Drawing.Point(223, 47);
            this.btnCollect.Name = "btnCollect";
            this.btnCollect.Size = new System.Drawing.Size(75, 23);
            this.btnCollect.TabIndex = 7;
            this.btnCollect.Text = "수집";
            this.btnCollect.UseVisualStyleBackColor = true;
            this.btnCollect.Click += new System.EventHandler(this.btnCollect_Click);
            // 
            // btnClose
            // 
            this.btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClose.Location = new System.Drawing.Point(304, 47);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "종료";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lb_Msg
            // 
            this.lb_Msg.AutoSize = true;
            this.lb_Msg.Location = new System.Drawing.Point(21, 49);
            this.lb_Msg.Name = "lb_Msg";
            this.lb_Msg.Size = new System.Drawing.Size(89, 12);
            this.lb_Msg.TabIndex = 9;
            this.lb_Msg.Text = "처리중인 파일 :";
            // 
            // Form_DataCollect_1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 177);
            this.Controls.Add(tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_DataCollect_1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "파일 데이터 수집";
            this.Load += new System.EventHandler(this.Form_DataCollect_1_Load);
            tableLayoutPanel1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
	}
}
