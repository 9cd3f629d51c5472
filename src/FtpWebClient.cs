/*
 * Downloads one day's data files from an FTP server into a local folder and reports progress
 * through an optional BackgroundWorker. The constructor replaces every connection default.
 * FtpWebDownload lists <strDownPath>/<strDate> with NLST, fetches each listed name carrying one of
 * five extensions with RETR, and writes it under <strRootPath>\<type>\<strDate>. Failures are
 * collected into a single flag that decides the final status text.
 */
using System;
using System.Text;
using System.Net;
using System.IO;

namespace thermograph
{
    class FtpWebClient
    {
        private string _strAddress = "203.0.113.10";
        private string _strPort = "21";
        private string _strUserID = "ftp_user";
        private string _strUserPass = "<FTP_PASSWORD>";
        private string _strType = "";
        private string _strEncoding = "";
        private bool _bSftp = false;
        public FtpWebClient(string server, string strPort, string strType, string username, string password, string strEncoding, bool bSftp = false)
        {
            _strAddress = server;
            _strUserID = username;
            _strUserPass = password;
            _strPort = strPort;
            _strType = strType;
            _strEncoding = strEncoding;
            _bSftp = bSftp;
        }
        /// <summary>
        /// bkFtp must have WorkerReportsProgress set, since ReportProgress throws otherwise;
        /// passing null turns reporting off.
        /// </summary>
        public void FtpWebDownload(string strCorp, string strDate, string strRootPath, string strDownPath, System.ComponentModel.BackgroundWorker bkFtp)
        {
            ConfXmlAgent xmlconf = new ConfXmlAgent();
            strDownPath = strDownPath + "/" + strDate;
            if (bkFtp != null)
                bkFtp.ReportProgress(0, "수신준비");

            System.Threading.Thread.Sleep(1000);

            bool bError = false;
            StreamReader reader = null;
            try
            {
                // The local day folder is created first so every RETR below has a place to write.
                if (!Directory.Exists(strRootPath + "\\" + _strType + "\\" + strDate))
                    Directory.CreateDirectory(strRootPath + "\\" + _strType + "\\" + strDate);

                FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + _strAddress + ":" + _strPort + "/" + strDownPath);
                request.Credentials = new NetworkCredential(_strUserID, _strUserPass);
                request.Timeout = 10000;
                request.UseBinary = true;
                request.UsePassive = true;
                request.Method = "NLST";

                //& == encoding == &
                if (_strEncoding == "U")
                {
                    // With "U" the listing is read with StreamReader's default UTF-8; any other
                    // value reads it as ks_c_5601-1987, so non-ASCII names decode correctly only
                    // when this setting matches the server.
                    reader = new StreamReader(request.GetResponse().GetResponseStream());
                }
                else
                {
                    reader = new StreamReader(request.GetResponse().GetResponseStream(), Encoding.GetEncoding("ks_c_5601-1987"));
                }
                //& == encoding == &

                request = null;

                // 파일명을 읽는다. 
                string files = reader.ReadToEnd();

                // 파일 개수만큼 다운로드 한다.
                files = files.Replace("\r\n", ",");
                // Line breaks become commas before splitting, so a trailing newline leaves an
                // empty last entry that the extension test skips.
                string[] file = files.Split(',');

                for (int i = 0; i < file.Length; i++)
                {
                    string strFileName = file[i];
                    // IndexOf(...) > 0 requires at least one character before the extension, which
                    // may appear anywhere in the upper-cased name. "A.BIN" and "A.BIN.OLD" pass,
                    // while ".BIN" alone does not.
                    if ((file[i].ToUpper().IndexOf(".BIN") > 0) ||
                        (file[i].ToUpper().IndexOf(".TXT") > 0) ||
                        (file[i].ToUpper().IndexOf(".DRV") > 0) ||
                        (file[i].ToUpper().IndexOf(".GRV") > 0) ||
                        (file[i].ToUpper().IndexOf(".GRX") > 0)
                       )
                    {
                        FtpWebRequest reqFTP = null;
                        FtpWebResponse response = null;
                        FileStream outputStream = null;
                        Stream ftpStream = null;

                        try
                        {
                            reqFTP = (FtpWebRequest)WebRequest.Create("ftp://" + _strAddress + ":" + _strPort + "/" + strDownPath + "/" + file[i]);
                            reqFTP.UsePassive = true;
                            reqFTP.Credentials = new NetworkCredential(_strUserID, _strUserPass);
                            reqFTP.Method = "RETR";

                            response = (FtpWebResponse)reqFTP.GetResponse();

                            ftpStream = response.GetResponseStream();

                            // The extension test guarantees at least five characters, so
                            // Substring(0, 4) stays in range. Names lacking the TDAT prefix get it
                            // locally, so 01.TXT is saved as TDAT01.TXT.
                            if (file[i].Substring(0, 4) == "TDAT")
                                outputStream = new FileStream(strRootPath + "\\" + _strType + "\\" + strDate + "\\" + file[i], FileMode.Create);
                            else
                                outputStream = new FileStream(strRootPath + "\\" + _strType + "\\" + strDate + "\\TDAT" + file[i], FileMode.Create);

                            // Copies in 2048-byte chunks until Read returns 0.
                            int bufferSize = 2048;
                            byte[] buffer = new byte[bufferSize];
                            int readCount = ftpStream.Read(buffer, 0, bufferSize);
                            while (readCount > 0)
                            {
                                outputStream.Write(buffer, 0, readCount);
                                readCount = ftpStream.Read(buffer, 0, bufferSize);
                            }
                        }
                        catch (Exception e)
                        {
                            // A failed file only marks the run as failed, and the loop continues
                            // with the next name.
                            string strOk = e.Message.ToString();
                            bError = true;
                        }
                        finally
                        {
                            if (outputStream != null) outputStream.Close();
                            if (ftpStream != null) ftpStream.Close();
                            reqFTP = null;
                            response = null;
                        }

                        // The percentage is i over the last index. With five entries, i = 2
                        // reports 50, and the last entry reports 100 even when earlier ones were
                        // skipped.
                        if (bkFtp != null)
                            bkFtp.ReportProgress((int)((double)i / (double)(file.Length - 1) * 100), ((int)((double)i / (double)(file.Length - 1) * 100)).ToString() + "%다운");
                    }
                }
                request = null;
                reader.Close();
                reader = null;
            }
            catch
            {
                bError = true;
            }
            finally
            {
                if (reader != null) reader.Close();
                // Runs on every exit, so the last report carries either the error text or the
                // completion text.
                if (bkFtp != null)
                    bkFtp.ReportProgress(0, bError ? "서버에러" : "수신완료");
            }
        }

    }
}
