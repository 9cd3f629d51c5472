/*
 * Converts a binary recording file, read as 2048-byte blocks, into a condensed file in which each
 * block becomes a single 32-byte summary. Each block is a 128-byte header followed by sixty
 * 32-byte records. DataExport drives the work. For each block it builds a summary in a 0xFF-filled
 * buffer from MinByteInit, using bitConverTmpTwoByte and bitConverGPS to decide which records to
 * copy. It then packs the summaries sixty at a time into a HourByteInit buffer and writes that
 * buffer after a header. The header and body arrays are instance fields that every call reuses.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace thermograph
{
    class Analysys_G3T
    {
        /// <summary>
        /// Holds the header of the block read most recently; DataExport writes it in front of each
        /// group of summaries.
        /// </summary>
        private byte[] _BTBytes = new byte[128];
        /// <summary>
        /// Holds the body of the current block: sixty records of 32 bytes each.
        /// </summary>
        private byte[] _BTByteBody = new byte[1920];
        /// <summary>
        /// Header bytes 119 and 120 of the current block, which are copied into summary bytes 3 and
        /// 4.
        /// </summary>
        private byte[] _btTime = new byte[2];
        /// <summary>
        /// Passed to bitConverTmpTwoByte, which builds its hex string in array order, so element 0
        /// is the high-order byte.
        /// </summary>
        private byte[] _btTmp1 = new byte[2];
        private byte[] _btTmp2 = new byte[1];
        private byte[] _btTmpmin1 = new byte[2];
        private byte[] _btTmpmin2 = new byte[1];
        private System.Text.Encoding encoding = System.Text.Encoding.Default;

        /// <summary>
        /// Returns true only when the input name starts with TDAT, the path ends in bin and the
        /// whole conversion finishes. Any exception inside the try is swallowed and gives false.
        /// The new name swaps .bin for .dtt and TDAT for 20, and its first eight characters name
        /// the output folder. For example, TDATabcdef.bin becomes
        /// strSavePath\20abcdef\20abcdef.dtt.
        /// </summary>
        public bool DataExport(string strFilePath, string strSavePath)
        {
            bool _bRet = false;
            int intBlockSize = 2048;
            long l;
            int lCnt = 0;
            float tmp1 = 0.0f;
            float tmp2 = 0.0f;
            int m = 0;
            byte[] instrbuff = new byte[32];
            bool bSetMin = false;
            bool bSetHour = false;
            int intTimeOld = 0;
            int intHourCnt = 0;
            byte[] mintrbuff = new byte[32];
            byte[] hourintrbuffbody = new byte[1920];
            byte[] btnum = new byte[4];
            int hourint = 0;
            string strRecord = string.Empty;
            int hourbuffPos = 0;
            FileInfo file = new FileInfo(strFilePath);
            string filename = file.Name;
            if (filename.Substring(0, 4) != "TDAT") return false;

            filename = filename.Replace(".bin", ".dtt");
            filename = filename.Replace("TDAT", "20");
            try
            {
                if (!Directory.Exists(strSavePath + @"\" + filename.Substring(0, 8).ToString()))
                    Directory.CreateDirectory(strSavePath + @"\" + filename.Substring(0, 8).ToString());

                FileStream fsrw = new FileStream(
                    strSavePath + @"\" +
                    filename.Substring(0, 8).ToString() + @"\" + filename,
                    FileMode.Create, FileAccess.Write);
                BinaryWriter brw = new BinaryWriter(fsrw);

                FileStream fsr = new FileStream(file.FullName.ToString(), FileMode.Open,
                    FileAccess.Read );
                try
                {
                    // The output file already exists at this point, so a path that does not end in
                    // bin leaves an empty .dtt file behind and returns false.
                    if (strFilePath.Substring(strFilePath.Length - 3, 3) == "bin")
                    {
                        BinaryReader br = new BinaryReader(fsr);
                        l = fsr.Length;
                        // Integer division keeps only whole 2048-byte blocks, so a trailing
                        // partial block is never read; a 4100-byte file gives 2 blocks.
                        lCnt = ((int)l) / intBlockSize;
                        for (int j = 0; j < lCnt; j++)
                        {
                            _BTBytes = br.ReadBytes(128);

                            // Header bytes 79 to 86 hold eight characters; further down, the digit
                            // pairs at positions 2, 4 and 6 become summary bytes 0 to 2.
                            byte[] btTmp = new byte[8] {_BTBytes[79], _BTBytes[80],
                                _BTBytes[81],_BTBytes[82],_BTBytes[83],_BTBytes[84],
                                _BTBytes[85],_BTBytes[86]};
                            _btTime[0] = _BTBytes[119];
                            _btTime[1] = _BTBytes[120];
                            _btTmp1[1] = _BTBytes[121];
                            _btTmp1[0] = _BTBytes[122];
                            _btTmp2[0] = _BTBytes[123];
                            _BTByteBody = br.ReadBytes(1920);

                            int _intTime = _btTime[0];
                            int _minTime = _btTime[1];

                            //1分ごとのデータ格納処理
                            mintrbuff = MinByteInit();
                            // Record n occupies body bytes n*32 to n*32+31, so record 2 starts at
                            // byte 64. No record is copied into summary bytes 21 to 31, so they
                            // keep the 0xFF fill.
                            for (int n = 0; n < 60; n++)
                            {
                                m = n * 32;
                                for (int o = 0; o < 32; o++)
                                {
                                    instrbuff[o] = _BTByteBody[m];
                                    m++;
                                }
                                _btTmp1[0] = instrbuff[30];
                                _btTmp1[1] = instrbuff[29];
                                _btTmp2[0] = instrbuff[31];
                                // Record bytes 30 (high) and 29 (low) form a signed value in
                                // tenths. The integer division happens before the float
                                // conversion, so 0x00E6 gives 230 / 10 = 23. The 0xFFFF marker
                                // gives 999 / 10 = 99, which fails the tmp1 < 99 test below.
                                tmp1 = this.bitConverTmpTwoByte(_btTmp1) / 10;
                                tmp2 = this.bitConverTmpOneByte(_btTmp2);

                                // Record bytes 13, 12, 11 and 10, in that order, form the hex
                                // string checked by bitConverGPS, with byte 13 the most
                                // significant.
                                btnum[3] = instrbuff[10];
                                btnum[2] = instrbuff[11];
                                btnum[1] = instrbuff[12];
                                btnum[0] = instrbuff[13];
                                strRecord = this.bitConverGPS(btnum);
                                // A record that passes the range check overwrites summary bytes 7
                                // to 16 with its bytes 10 to 19, so the last passing record of the
                                // block wins.
                                if (strRecord == "1")
                                {
                                    mintrbuff[7] = instrbuff[10];
                                    mintrbuff[8] = instrbuff[11];
                                    mintrbuff[9] = instrbuff[12];
                                    mintrbuff[10] = instrbuff[13];
                                    mintrbuff[11] = instrbuff[14];
                                    mintrbuff[12] = instrbuff[15];
                                    mintrbuff[13] = instrbuff[16];
                                    mintrbuff[14] = instrbuff[17];
                                    mintrbuff[15] = instrbuff[18];
                                    mintrbuff[16] = instrbuff[19];
                                }
                                // The first record of every block seeds the whole summary, so a
                                // block with no passing record still carries record 0's values.
                                // bSetMin is cleared again at the end of each block.
                                if (!bSetMin)
                                {
                                    _btTmpmin1[0] = instrbuff[30];
                                    _btTmpmin1[1] = instrbuff[29];
                                    _btTmpmin2[0] = instrbuff[31];

                                    mintrbuff[5] = instrbuff[0];
                                    mintrbuff[6] = instrbuff[1];
                                    mintrbuff[7] = instrbuff[10];
                                    mintrbuff[8] = instrbuff[11];
                                    mintrbuff[9] = instrbuff[12];
                                    mintrbuff[10] = instrbuff[13];
                                    mintrbuff[11] = instrbuff[14];
                                    mintrbuff[12] = instrbuff[15];
                                    mintrbuff[13] = instrbuff[16];
                                    mintrbuff[14] = instrbuff[17];
                                    mintrbuff[15] = instrbuff[18];
                                    mintrbuff[16] = instrbuff[19];
                                    mintrbuff[17] = instrbuff[29];
                                    mintrbuff[18] = instrbuff[30];
                                    mintrbuff[19] = instrbuff[31];
                                    mintrbuff[20] = 0;

                                    bSetMin = true;
                                }
                                // A record whose reading is below 99 overwrites bytes 5 to 6 and
                                // 17 to 20; as with the position bytes, the last such record in
                                // the block is kept.
                                if (tmp1 < 99)
                                {
                                    _btTmpmin1[0] = instrbuff[30];
                                    _btTmpmin1[1] = instrbuff[29];
                                    _btTmpmin2[0] = instrbuff[31];

                                    mintrbuff[5] = instrbuff[0];
                                    mintrbuff[6] = instrbuff[1];

                                    mintrbuff[17] = instrbuff[29];
                                    mintrbuff[18] = instrbuff[30];
                                    mintrbuff[19] = instrbuff[31];
                                    mintrbuff[20] = 0;
                                }
                            }

                            //formatのドキュメント識別ID部分を数値にしてつめなおしている
                            string str2 = encoding.GetString(btTmp);
                            // int.Parse throws on non-digit characters, which ends the export
                            // through the outer catch with false. Only the first byte of GetBytes
                            // is kept, which is the low-order byte on little-endian hosts, so "12"
                            // gives 0x0C.
                            hourint = int.Parse(str2.Substring(2, 2));
                            btnum = System.BitConverter.GetBytes(hourint);
                            mintrbuff[0] = btnum[0];

                            hourint = int.Parse(str2.Substring(4, 2));
                            btnum = System.BitConverter.GetBytes(hourint);
                            mintrbuff[1] = btnum[0];

                            hourint = int.Parse(str2.Substring(6, 2));
                            btnum = System.BitConverter.GetBytes(hourint);
                            mintrbuff[2] = btnum[0];

                            mintrbuff[3] = _btTime[0];
                            mintrbuff[4] = _btTime[1];

                            //1時間ごとのデータ格納処理
                            if (!bSetHour)
                            {
                                // The first block opens the group buffer, filled with 0xFF so that
                                // unused slots at its end read as 0xFF.
                                hourintrbuffbody = HourByteInit();
                                for (int q = 0; q < 32; q++)
                                {
                                    hourintrbuffbody[hourbuffPos++] = mintrbuff[q];
                                }
                                bSetHour = true;
                            }
                            else
                            {
                                // A full buffer (60 summaries × 32 bytes = 1920) is written only
                                // when the next summary arrives. The header written with it is
                                // therefore the one just read, from the block that opens the
                                // following group.
                                if (hourbuffPos == 1920)
                                {
                                    brw.Write(_BTBytes, 0, 128);
                                    brw.Write(hourintrbuffbody, 0, 1920);
                                    hourintrbuffbody = HourByteInit();
                                    hourbuffPos = 0;

                                    for (int r = 0; r < 32; r++)
                                    {
                                        hourintrbuffbody[hourbuffPos++] = mintrbuff[r];
                                    }
                                }
                                else
                                {
                                    for (int u = 0; u < 32; u++)
                                    {
                                        hourintrbuffbody[hourbuffPos++] = mintrbuff[u];
                                    }
                                }
                            }

                            intTimeOld = _intTime;
                            intHourCnt = _minTime;
                            bSetMin = false;
                        }
                        // After the last block, the partly filled group is written with the final
                        // header. When the file held no whole block the loop never ran, and both
                        // buffers are written as they stand.
                        brw.Write(_BTBytes, 0, 128);
                        brw.Write(hourintrbuffbody, 0, 1920);

                        fsrw.Close();
                        brw.Close();
                        br.Close();
                        _bRet = true;
                    }
                }
                finally
                {
                    if (fsr != null) fsr.Dispose();
                    fsrw.Dispose();
                }
            }
            catch
            {
            }
            return _bRet;
        }

        /// <summary>
        /// Returns "1" when the four bytes, read as a hex number and padded to nine decimal digits,
        /// start with a value from 123 to 131. It returns "0" for the listed marker patterns, for
        /// any other value and on a parse error. For example, 07 5B CD 15 is 123456789, which leads
        /// with 123 and gives "1". 00 01 E2 40 is 123456, padded to 000123456, which gives "0". Hex
        /// values from 80000000 upward parse as negative numbers and also end as "0".
        /// </summary>
        public string bitConverGPS(byte[] _btGpsX)
        {
            string str1 = BitConverter.ToString(_btGpsX).Replace("-", "");
            string str2 = BitConverter.ToString(_btGpsX).Replace("-", "");
            try
            {
                if ((str1 == "FFFFFFFF") || (str1 == "0000FFFF") ||
                    (str1 == "FFFF0000") || (str1 == "0020FFFF") ||
                    (str1 == "0000FFFE") || (str1 == "0799FFFF") ||
                    (str1 == "FFFFCC7C") || (str1 == "0000EFFF") ||
                    (str1 == "000000000"))
                    str1 = "0";
                else
                {
                    str2 = string.Format("{0:000000000}",
                            int.Parse(str2, System.Globalization.NumberStyles.HexNumber).ToString()
                            ).PadLeft(9, '0');
                    if ((double.Parse(str2.ToString().Substring(0, 3)) <= 131)
                        && (double.Parse(str2.ToString().Substring(0, 3)) >= 123))
                    {
                        str1 = "1";
                    }
                    else
                        str1 = "0";
                }
            }
            catch
            {
                return "0";
            }
            return str1;
        }
        /// <summary>
        /// Gives a fresh 32-byte summary buffer filled with 0xFF, the value left in every byte that
        /// no record is copied into.
        /// </summary>
        public byte[] MinByteInit()
        {
            byte[] _minintr = new byte[32];
            for (int i = 0; i < 32; i++)
            {
                _minintr[i] = 0xff;
            }
            return _minintr;
        }
        /// <summary>
        /// Gives a fresh 1920-byte group buffer, with room for sixty 32-byte summaries, filled with
        /// 0xFF so that empty slots stay marked.
        /// </summary>
        public byte[] HourByteInit()
        {
            byte[] _hourintr = new byte[1920];
            for (int i = 0; i < 1920; i++)
            {
                _hourintr[i] = 0xff;
            }
            return _hourintr;
        }
        /// <summary>
        /// Reads two bytes as a 16-bit two's-complement value with element 0 high. For example,
        /// 0xFF38 is 65336, which is above 32767, so 65536 − 65336 = 200 and the result is −200.
        /// The pattern 0xFFFF returns 999 instead of −1.
        /// </summary>
        public int bitConverTmpTwoByte(byte[] _btTmp1)
        {
            int _int = 0;
            double _dblTmp = 65536.0;
            string str = BitConverter.ToString(_btTmp1).Replace("-", "");
            double _dbl = int.Parse(str, System.Globalization.NumberStyles.HexNumber);
            if (_dbl > 32767.0)
            {
                _dbl = _dblTmp - _dbl;
                _int = -(int)_dbl;
            }
            else
            {
                _int = (int)_dbl;
            }

            if (str == "FFFF")
                _int = 999;
            return _int;
        }
        /// <summary>
        /// Reads one byte as a signed value: values above 128 become −(255 − value). So 0xF6 (246)
        /// gives −9 and 0x81 gives −126, while 0x80 stays 128; 0xFF returns 99.
        /// </summary>
        public int bitConverTmpOneByte(byte[] _btTmp2)
        {
            int _int = 0;
            double _dblTmp = 0xff;
            string str = BitConverter.ToString(_btTmp2).Replace("-", "");
            double _dbl = int.Parse(str, System.Globalization.NumberStyles.HexNumber);
            if (_dbl > 128.0)
            {
                _dbl = _dblTmp - _dbl;
                _int = -(int)_dbl;
            }
            else
            {
                _int = (int)_dbl;
            }

            if (str == "FF")
                _int = 99;
            return _int;
        }
    }
}
