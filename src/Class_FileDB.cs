/*
 * Reads a machine settings table from MACHINESET.SET in the application's startup folder and looks
 * entries up by ID. It also holds helpers that turn two raw bytes into a signed 16-bit reading in
 * tenths and then shift or format it. LoadSetFile fills a fixed 1000-row field array and returns a
 * right-sized copy, which FileDBSearCh then searches. The conversion helpers share no state.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace thermograph
{
    class Class_FileDB
    {
        // ***
        // Fields
        // ***
        private UInt32 UintFileMacCnt = 0;

        /// <summary>
        /// Rows stay here between calls. Each load resets the count and overwrites from index 0,
        /// and only the first count entries are copied out.
        /// </summary>
        private string[][] AryFileMac = new string[1000][];
        private System.Text.Encoding encoding = System.Text.Encoding.Default;
        // ***
        // Methods
        // ***

        /// <summary>
        ///  設定ファイル読込み
        /// </summary>
        /// <returns>設定ファイルの内容の配列</returns>
        public string[][] LoadSetFile()
        {
            byte[] _btlen = new byte[4];
            int _len = 0;
            int i = 0;

            long _length;
            // The file is a sequence of 16-byte rows. Row 0 holds an 8-byte ID and a 4-byte
            // integer. Each later row holds a 12-byte ID padded with '#' and a one-character
            // setting at byte 12; bytes 13 to 15 are not read. A 50-byte file gives 3 rows, the
            // header plus two entries, and its last 2 bytes are ignored.
            const int SizePerMac = 16;
            int _lCnt;
            byte[] btdocumentID = new byte[8];
            byte[] btMacID = new byte[12];
            byte[] btSetting = new byte[1];

            string strDocumentID;
            string strSetting;

            string strStartupPath = System.Windows.Forms.Application.StartupPath;
            string strfilename = strStartupPath + "\\MACHINESET.SET";
            string[][] AryRET;

            // 設定ファイル読込み
            if (File.Exists(strfilename))
            {
                UintFileMacCnt = 0;
                FileStream fsr = new FileStream(strfilename.ToString(),
                        FileMode.Open, FileAccess.Read);
                // There is only a finally here, so read errors reach the caller after the stream
                // is released.
                try
                {
                    BinaryReader br = new BinaryReader(fsr);
                    byte[] b = new byte[SizePerMac];
                    _length = fsr.Length;
                    _lCnt = ((int)_length) / SizePerMac;

                    //１行目を読み込み
                    b = br.ReadBytes(SizePerMac);
                    for (int j = 0; j < 8; j++) btdocumentID[j] = b[j];
                    strDocumentID = encoding.GetString(btdocumentID);
                    _btlen[0] = b[8]; _btlen[1] = b[9]; _btlen[2] = b[10]; _btlen[3] = b[11];
                    _len = BitConverter.ToInt32(_btlen, 0);

                    //２行目以降読み取り
                    for (int row = 1; row < _lCnt; row++)
                    {
                        b = br.ReadBytes(SizePerMac);
                        for (i = 0; i < 12; i++)
                            btMacID[i] = b[i];
                        // Every '#' is removed, wherever it appears, and the result is the key
                        // that FileDBSearCh compares against.
                        strDocumentID = encoding.GetString(btMacID).Replace("#", "");
                        btSetting[0] = b[12];
                        strSetting = encoding.GetString(btSetting);
                        string[] strAryTmp = { strDocumentID, strSetting };
                        // A file with more than 1000 entry rows overflows AryFileMac.
                        AryFileMac[UintFileMacCnt++] = strAryTmp;
                    }

                    br.Close();
                    fsr.Close();
                }
                finally
                {
                    if (fsr != null) fsr.Dispose();
                }
            }
            else //***設定ファイルが無い時
            {
                UintFileMacCnt = 0;
            }

            // A missing file yields an empty array, not null.
            AryRET = new string[UintFileMacCnt][];
            for (UInt32 i1 = 0; i1 < UintFileMacCnt; i1++)
            {
                AryRET[i1] = AryFileMac[i1];
            }

            return AryRET;

        }

        /// <summary>
        /// Returns the second element of the last row whose first element equals _strFile exactly
        /// (ordinal and case-sensitive), or an empty string when no row matches. The loop does not
        /// stop at the first match.
        /// </summary>
        public string FileDBSearCh(string[][] AryFileDB, string _strFile)
        {
            string strRET = string.Empty;
            bool bflg = false;
            string strRET2 = string.Empty;
            for (int i = 0, LoopTo = AryFileDB.Length; i < LoopTo; i++)
            {
                if (_strFile == AryFileDB[i][0])
                {
                    strRET2 = AryFileDB[i][1];
                    bflg = true;
                }
            }
            // 存在するとき
            if (bflg)
                strRET = strRET2;
            else
                // 存在しないとき
                strRET = "";
            return strRET;
        }

        /// <summary>
        /// Decodes the bytes as a signed 16-bit value with element 0 high, then divides by 10,
        /// truncating toward zero. So 0x00E7 (231) gives 23, 0xFF38 (−200) gives −20 and 0xFFF9
        /// (−7) gives 0.
        /// </summary>
        public int bitConverTmp1(byte[] _btTmp1)
        {
            double _dblTmp = 65536.0;
            string str = BitConverter.ToString(_btTmp1).Replace("-", "");
            double _dbl = int.Parse(str, System.Globalization.NumberStyles.HexNumber);
            int iRET = 0;
            if (_dbl > 32767.0)
            {
                _dbl = _dblTmp - _dbl;
                iRET = (int)_dbl;
                // Subtracting twice the value negates it, for example 200 − 400 = −200.
                iRET -= iRET * 2;
            }
            else
            {
                iRET = (int)_dbl;
            }

            return iRET / 10;
        }

        /// <summary>
        /// Uses the same signed decoding, adds 33 and does no scaling, so 0xFFF6 (−10) gives 23.
        /// </summary>
        public int bitConverTmp1addint(byte[] _btTmp1)
        {
            double _dblTmp = 65536.0;
            string str = BitConverter.ToString(_btTmp1).Replace("-", "");
            double _dbl = int.Parse(str, System.Globalization.NumberStyles.HexNumber);
            int iRET = 0;
            if (_dbl > 32767.0)
            {
                _dbl = _dblTmp - _dbl;
                iRET = (int)_dbl;
                iRET -= iRET * 2;
            }
            else
            {
                iRET = (int)_dbl;
            }
            return iRET + 33;
        }

        /// <summary>
        /// Uses the same signed decoding and subtracts 33, so 0x000A gives −23.
        /// </summary>
        public int bitConverTmp1minorint(byte[] _btTmp1)
        {
            double _dblTmp = 65536.0;
            string str = BitConverter.ToString(_btTmp1).Replace("-", "");
            double _dbl = int.Parse(str, System.Globalization.NumberStyles.HexNumber);
            int iRET = 0;
            if (_dbl > 32767.0)
            {
                _dbl = _dblTmp - _dbl;
                iRET = (int)_dbl;
                iRET -= iRET * 2;
            }
            else
            {
                iRET = (int)_dbl;
            }

            return iRET - 33;
        }

        /// <summary>
        /// Positive raw values give (raw + 33) / 10 with a '+' sign, so 0x00E6 gives 26.3, shown as
        /// "+26.3". The "00.0" pattern pads to two integer digits but does not cut longer values,
        /// so 1000 becomes "+103.3".
        /// </summary>
        public string bitConverTmpadd(byte[] _btTmp1)
        {
            double _dblTmp = 65536.0;
            string str = BitConverter.ToString(_btTmp1).Replace("-", "");
            double _dbl = int.Parse(str, System.Globalization.NumberStyles.HexNumber);
            string strRET = "";
            double _dblRET = 0;
            // The sign is added by hand from the result. Negative raws add 33 to the signed
            // value before scaling, so 0xFFF6 gives (-10 + 33) / 10, shown as "+02.3".
            if (_dbl > 32767.0)
            {
                _dbl = _dblTmp - _dbl;
                _dblRET = 33.0 - _dbl;
                _dblRET = _dblRET / 10.0;
                strRET = (_dblRET < 0 ? "-" : "+") + string.Format("{0:00.0}", System.Math.Abs(_dblRET));
            }
            else
            {
                _dblRET = _dbl + 33.0;
                _dblRET = _dblRET / 10.0;
                strRET = "+" + string.Format("{0:00.0}", _dblRET);
            }
            return strRET;
        }

        /// <summary>
        /// Formats the raw reading minus 33, in tenths, with an explicit sign; 0x00E6 gives (230 −
        /// 33) / 10 = 19.7, shown as "+19.7".
        /// </summary>
        public string bitConverTmp1minor(byte[] _btTmp1)
        {
            double _dblTmp = 65536.0;
            string str = BitConverter.ToString(_btTmp1).Replace("-", "");
            double _dbl = int.Parse(str, System.Globalization.NumberStyles.HexNumber);
            string strRET = "";
            double _dblRET = 0;
            if (_dbl > 32767.0)
            {
                _dbl = _dblTmp - _dbl;
                _dblRET = _dbl + 33.0;
                _dblRET = _dblRET / 10.0;
                // On the negative branch, subtracting 33 from the signed value adds it to the
                // magnitude. For example, 0xFFF6 gives (10 + 33) / 10, shown as "-04.3".
                strRET = "-" + string.Format("{0:00.0}", System.Math.Abs(_dblRET));
            }
            else
            {
                // On the positive branch the result can go below zero and then takes a "-" sign.
                // For example, 0x000A gives "-02.3".
                _dblRET = _dbl - 33.0;
                _dblRET = _dblRET / 10.0;
                strRET = (_dblRET < 0 ? "-" : "+") + string.Format("{0:00.0}", System.Math.Abs(_dblRET));
            }
            return strRET;
        }
    }
}
