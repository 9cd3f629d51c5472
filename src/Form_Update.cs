/*
 * Runs a self-update from a Windows form. Pressing Update starts a BackgroundWorker whose DoWork
 * handler first refuses to run while the process checked in runTrusAgent is present. It then
 * downloads the server's version XML into ..\Update and compares its /Version/List entries with
 * the local copy in ..\Conf. Each newer or missing entry is downloaded into ..\Update and then
 * recorded in the local XML, so an entry that fails to download stays unrecorded and is listed
 * again on the next run. Controls are touched only through Invoke with the two delegates at the
 * bottom, because DoWork runs off the UI thread.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Diagnostics;
using System.Data;
using System.ComponentModel;

namespace thermograph
{
    public partial class Form_Update : Form
    {
        public Form_Update()
        {
            InitializeComponent();
        }

        #region 폼서식
        /// <summary>
        /// Called through dgSetFrm from the worker thread. It appends one line to the list and
        /// moves the bar to show NowCount of TotCount; for example, TotCount 4 and NowCount 2 gives
        /// "2/4" and a half-filled bar. Minimum and Maximum are set before Value because Value must
        /// lie within them, and callers pass at most TotCount.
        /// </summary>
        public void dgSetFormData(string FileName, int TotCount, int NowCount)
        {
            listDownLoad.Items.Add(FileName);
            LbCount.Text = NowCount.ToString() + "/" + TotCount.ToString();
            UpdateProgress.Minimum = 0;
            UpdateProgress.Maximum = TotCount;
            UpdateProgress.Value = NowCount;
        }

        /// <summary>
        /// Enables or disables Update and Close together. DoWork turns both off before it starts
        /// and back on at each exit, which keeps RunWorkerAsync from being called again while the
        /// worker is busy, since it throws in that state.
        /// </summary>
        public void dgSetStartButton(bool boolEnable)
        {
            BtnStart.Enabled = boolEnable;
            btnCancel.Enabled = boolEnable;
        }
        #endregion
        #region 이벤트
        private void BtnStart_Click(object sender, EventArgs e)
        {
            // Runs backgroundWorker1_DoWork on a pool thread, and every UI change made there goes
            // through Invoke.
            backgroundWorker1.RunWorkerAsync();

            return;

        }
        /// <summary>
        ///  업데이트 스레드
        ///  - Retry 기능추가
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // 자동업그레이드 버튼 불가능
            dgSetBtn mt = new dgSetBtn(dgSetStartButton);
            // Invoke blocks until the UI thread has disabled the buttons, so they are off before
            // any file work begins.
            this.Invoke(mt, new object[] { false });
            // Agent 구동체크
            if (runTrusAgent())
            {
                // A running agent stops the update before any file is read or downloaded;
                // RunWorkerCompleted still runs afterwards and exits the application.
                MessageBox.Show("BlackBox Agent가 실행중입니다. 종료 후 Update를 진행해 주세요.");
                this.Invoke(mt, new object[] { true });
                return;
            }  
            XmlDocument CheckVersionXml = new XmlDocument();
            XmlElement rootVersionCheck;
            XmlNode node ;
            // Both paths are built from the parent of the executable folder: the local record
            // lives in ..\Conf and the downloaded copy in ..\Update, each under
            // VersionInfoFileName.
            string VersionSavedPath = System.Windows.Forms.Application.StartupPath.ToString() + "\\..\\Conf\\" + VersionInfoFileName;
            this.VersionSavedPath = VersionSavedPath;
            this.VersionBringPath = System.Windows.Forms.Application.StartupPath.ToString() + "\\..\\Update\\" + VersionInfoFileName;
            if (!File.Exists(VersionSavedPath))
            {
                VersionInfoFileName = "VersionConfig.xml";                
                VersionSavedPath = this.VersionSavedPath;
                this.VersionSavedPath = VersionSavedPath;
            }
            // The local file supplies the first base URL from /Version/DownLoad/URL. A missing
            // file or node throws here, and the worker then reports the exception through e.Error
            // in RunWorkerCompleted.
            CheckVersionXml.Load(VersionSavedPath);
            rootVersionCheck = CheckVersionXml.DocumentElement;

            node = rootVersionCheck.SelectSingleNode(DownNodePath);
            string strServerPath = node.InnerText;


            if (!Directory.Exists(Application.StartupPath.ToString() + "\\..\\Update"))
                Directory.CreateDirectory(Application.StartupPath.ToString() + "\\..\\Update");

            // 업데이트서버로 부터 버전정보 파일을 받아온다.
            System.Net.WebClient client = new System.Net.WebClient();

            try
            {
                if (!Directory.Exists(Application.StartupPath.ToString() + "\\..\\Update"))
                    Directory.CreateDirectory(Application.StartupPath.ToString() + "\\..\\Update");
                // The version file is fetched from <base>ClientUpdateTSS/Conf/<name>, so the URL
                // text must end with a slash, and the download replaces the previous copy in
                // ..\Update.
                client.DownloadFile(strServerPath + "ClientUpdateTSS/Conf/" + VersionInfoFileName, this.VersionBringPath);
            }
            catch
            {
                MessageBox.Show("버전 정보를 내려받을 수 없습니다.\r\n업데이트 시도가 반복되면, 프로그램을 삭제 후 \r\n홈페이지에서 다운받아 다시 설치하세요.");
                this.Invoke(mt, new object[] { true });
                return;
            }
            finally
            {
                client.Dispose();
            }
            

            XmlDocument DownLoadedVersionXml = new XmlDocument();
            // With XmlResolver null, Load does not fetch external resources such as DTDs named in
            // the downloaded file.
            DownLoadedVersionXml.XmlResolver = null;
            XmlElement DownLoadedVersionRoot;
            string strVersionPath = VersionBringPath;

            DownLoadedVersionXml.Load(strVersionPath);
            DownLoadedVersionRoot = DownLoadedVersionXml.DocumentElement;

            // The server copy's URL replaces the one read from the local file, so file downloads
            // follow whatever base the server now publishes.
            node = DownLoadedVersionRoot.SelectSingleNode(DownNodePath);
            strServerPath = node.InnerText;

            node = DownLoadedVersionRoot.SelectSingleNode(AgentVerPath);
            string AgentVersion = node.InnerText;

            // Files are fetched under <base>ClientUpdateTSS/<agent version>. With version 7 and a
            // FilePath of \bin\a.dll the URL becomes <base>ClientUpdateTSS/7/bin/a.dll, with the
            // separator coming from the leading backslash of FilePath.
            string RENNELIAUpdateSvrPath = strServerPath + "ClientUpdateTSS/" + AgentVersion;

            DataTable UpdateList = null;
            // CheckVersion rereads both files from disk itself. It returns null after showing its
            // own error, and an empty table when nothing is newer.
            UpdateList = CheckVersion();
            // A failed check has shown its error: nothing is updated or recorded.
            if (UpdateList == null)
            {
                this.Invoke(mt, new object[] { true });
                return;
            }
            // When nothing is newer the local record is left untouched, and the application exits
            // from here as well as from RunWorkerCompleted.
            if (UpdateList.Rows.Count == 0)
            {
                MessageBox.Show("최신 버전입니다. 업데이트 대상이 없습니다.");
                this.Invoke(mt, new object[] { true });
                StartTrusAgent();
                CloseTrusUpdate();
                return;
            }
            else
            {
                // 자동업그레이드 운행
                // 파일 복사

                for (int i = 0; i < UpdateList.Rows.Count; i++)
                {
                    // Only the last path segment is kept for the local name, so a\x.dll and
                    // b\x.dll both land on ..\Update\x.dll.
                    string UrlPath = RENNELIAUpdateSvrPath + UpdateList.Rows[i]["FilePath"].ToString().Replace('\\', '/');
                    string destPath = Application.StartupPath + "\\" + UrlPath.Substring(UrlPath.LastIndexOf('/') + 1);
                    string UpdatePath = Application.StartupPath + "\\..\\Update\\" + UrlPath.Substring(UrlPath.LastIndexOf('/')+1);
                    try
                    {
                        // A failed download skips the record step, so the entry keeps its old
                        // version or stays absent in ..\Conf, and CheckVersion lists it again on
                        // the next run.
                        if (!UptFileDownLoad(UrlPath, UpdatePath))
                            continue;
                    }
                    catch
                    {
                        continue ;
                    }
                    // The local record is written once per file, straight after its download, so a
                    // run that stops part way leaves the finished files marked as current.
                    try
                    {
                        // 버전체크 파일 업데이트.
                        UpdateVersionFile(UpdateList.Rows[i]["FilePath"].ToString(), UpdateList.Rows[i]["Version"].ToString());
                    }
                    catch
                    {
                        // UpdateVersionFile catches its own load and edit errors, so this branch
                        // is reached when its final Save throws. The row is then listed with an
                        // error mark and the count shows i rather than i+1; for example, a failure
                        // on the second of three files shows 1/3.
                        dgSetFrm mt3 = new dgSetFrm(dgSetFormData);
                        object[] o = { UpdateList.Rows[i]["FilePath"].ToString() + "   -    Update Error", UpdateList.Rows.Count, i };
                        this.Invoke(mt3, o);
                        continue ;
                    }

                    dgSetFrm mt2 = new dgSetFrm(dgSetFormData);
                    // Success reports i+1, so a successful last file brings the bar to its
                    // Maximum.
                    object[] obj = { UpdateList.Rows[i]["FilePath"].ToString(), UpdateList.Rows.Count, i+1 };
                    this.Invoke(mt2, obj);

                }
                // After the loop the server's agent version is written into the local record even
                // if some files failed; their own entries stay old, so they are retried next time.
                UpdateVersionFinish(AgentVersion);


                this.Invoke(mt, new object[] { true });
                StartTrusAgent();
            }

        }

        /// <summary>
        /// 에이전트 실행상태 체크
        /// </summary>
        /// <returns></returns>
        private bool runTrusAgent()
        {
            // ProcessName carries no .exe extension, so the comparison is against the bare name
            // and must match case exactly; the first match ends the scan.
            System.Diagnostics.Process[] p = System.Diagnostics.Process.GetProcesses();
            foreach (System.Diagnostics.Process pr in p)
            {
                if (pr.ProcessName == "BlackBox.Agent")
                    return true;
                else
                    continue;

            }
            return false;

        }

        private DataTable CheckVersion()
        {
            // Builds the list of files to fetch, with one FilePath and Version row per entry under
            // /Version/List of the downloaded file that is either absent locally or carries a
            // larger ver.
            DataTable UpdateList = new DataTable();
            DataRow NewRow = null;

            UpdateList.Columns.Add("FilePath");
            UpdateList.Columns.Add("Version");

            NewRow = UpdateList.NewRow();

            #region 버전 체크 변수
            XmlDocument globalXml = new XmlDocument();
            globalXml.XmlResolver = null;
            XmlDocument xml = new XmlDocument();
            string DownloadedVersionXmlPath = Application.StartupPath.ToString() + "\\..\\Update\\" + VersionInfoFileName;
            string savedVersionXmlPath = Application.StartupPath.ToString() + "\\..\\Conf\\" + VersionInfoFileName;
            #endregion
            try
            {
                globalXml.Load(DownloadedVersionXmlPath);
                xml.Load(savedVersionXmlPath);

                XmlElement globalRoot = globalXml.DocumentElement;
                XmlElement xmlRoot = xml.DocumentElement;

                XmlNode globalVersionNode = globalRoot.SelectSingleNode(ListNodePath);
                XmlNode versionNode = xmlRoot.SelectSingleNode(ListNodePath);

                // Entries are matched by element name, not by path. A downloaded a.dll with ver
                // 105 against a local ver 104 gives a row, an equal or lower local ver gives none,
                // and an element with no local twin is added with its own ver and path.
                foreach (XmlNode node in globalVersionNode.ChildNodes)
                {
                    versionNode = xmlRoot.SelectSingleNode(ListNodePath + "/" + node.Name.ToString());
                    // 버전 상태 체크후 하위 버전을 복사한다.
                    if (versionNode != null)
                    {
                        if (node.Name == versionNode.Name)
                        {
                            string CloudVersion = node.Attributes.GetNamedItem("ver").Value.ToString();
                            string SelfVersion = versionNode.Attributes.GetNamedItem("ver").Value.ToString();
                            // ver is compared as a long, so "10" counts as newer than "9". A
                            // non-numeric or missing ver throws, and the whole check then returns
                            // null after the message.
                            if (long.Parse(CloudVersion) > long.Parse(SelfVersion))
                            {
                                //최신버전 으로 업그레이드가 필요.
                                NewRow = UpdateList.NewRow();
                                NewRow["Version"] = CloudVersion.ToString();
                                NewRow["FilePath"] = node.Attributes.GetNamedItem("path").Value.ToString();
                                UpdateList.Rows.Add(NewRow);
                            }
                        }
                    }
                    else
                    {
                        // 버전이 다를경우 새로 파일을 설치한다는 가정하에 새로운 파일 버전정보를 만든다.
                        NewRow = UpdateList.NewRow();
                        NewRow["Version"] = node.Attributes.GetNamedItem("ver").Value.ToString();
                        NewRow["FilePath"] = node.Attributes.GetNamedItem("path").Value.ToString();
                        UpdateList.Rows.Add(NewRow);
                    }

                }




            }
            catch (Exception ex)
            {
                MessageBox.Show("버전 체크 중 오류가 발생하였습니다.\r\n" + ex.Message);
                UpdateList = null;
            }
            finally
            {
                globalXml = null;
                xml = null;
            }
            return UpdateList;
        }

        /// <summary>
        /// Copies the element tree of the file at sourcePath into the document at updatePath, then
        /// saves updatePath. A non-recursive depth-first walk over the source keeps strCorrect as
        /// the XPath of the current node, creates missing target elements with the source node's
        /// attributes, and copies text. Lookups go through SelectSingleNode on a name path, so
        /// same-named siblings all map onto the first match.
        /// </summary>
        private bool UptFileXml(string sourcePath, string updatePath)
        {
            string strCorrect="";
            string strExtName = sourcePath.Substring(sourcePath.LastIndexOf('\\') + 1);

           XmlDocument updatedXml = new XmlDocument();
           updatedXml.XmlResolver = null;
           XmlDocument localsavedXml = new XmlDocument();

         

           try
           {
               updatedXml.Load(updatePath);
               localsavedXml.Load(sourcePath);
               XmlElement updatedXmlRoot = updatedXml.DocumentElement;
               XmlElement localsavedXmlRoot = localsavedXml.DocumentElement;

               XmlNode orgRoot_node = updatedXmlRoot;
               XmlNode patchRoot_node = localsavedXmlRoot;

                // node 경로 추가하기
               strCorrect = XPathMngAdd ( strCorrect,    localsavedXmlRoot.Name);

               // Walk order is the first child element when there is one, otherwise the next
               // sibling, otherwise one level up to the parent's next sibling. The loop ends when
               // that parent has no next sibling; the document node has none.
               while (patchRoot_node != null)
                {
                     orgRoot_node = updatedXmlRoot.SelectSingleNode(strCorrect);
                     if (orgRoot_node == null)
                     {
                         string[] strNodeName = strCorrect.Split('/');
                         string src = "";
                         for (int i = 0; i < strNodeName.Length; i++)
                         {
                             src = src + "/" + strNodeName[i];
                             XmlNode tmpNode = updatedXmlRoot.SelectSingleNode(src);
                             if (tmpNode == null)
                             {
                                 XmlNode newNode = updatedXml.CreateNode(XmlNodeType.Element, strNodeName[i], "");
                                 orgRoot_node.AppendChild(newNode);
                                 orgRoot_node = updatedXmlRoot.SelectSingleNode(src);
                                 orgRoot_node.InnerText = "";
                                 //attribute 추가
                                 for (int j = 0; j < patchRoot_node.Attributes.Count; j++)
                                 {
                                     XmlAttribute newAttribute = updatedXml.CreateAttribute(patchRoot_node.Attributes[j].Name);
                                     newAttribute.Value = patchRoot_node.Attributes[j].Value;
                                     orgRoot_node.Attributes.Append(newAttribute);
                                 }
                             }
                             else
                             {
                                 orgRoot_node = tmpNode;
                             }

                         }

                     }

                     //inner value 쓰기
                     if (patchRoot_node.HasChildNodes)
                     {
                         // Only text content is copied. A node whose first child is an element
                         // keeps its target text, which is empty if the element was just created
                         // above.
                         if (patchRoot_node.FirstChild.NodeType == XmlNodeType.Text)
                         {
                             orgRoot_node.InnerText = patchRoot_node.InnerText;
                         }
                     }

                     //트리 돌기
                     // 일단 자식이 있는지 확인.
                     if (patchRoot_node.HasChildNodes)
                     {
                         //자식이 있음...

                         // 자식이 value가 아니면 트리돌기 시작!
                         if (patchRoot_node.FirstChild.NodeType == XmlNodeType.Element)
                         {
                             //자식을 선택하고
                             patchRoot_node = patchRoot_node.FirstChild;
                             // node 이름 추가하기
                             strCorrect = XPathMngAdd( strCorrect,     patchRoot_node.Name);
                             continue;
                         }

                     }
                     //자식이 없거나 value일때

                     //형제가 있는지 확인..
                     if (patchRoot_node.NextSibling != null)
                     {
                         // 형제가 있으면 ... 같은층이니 노드만 변경
                         patchRoot_node = patchRoot_node.NextSibling;
                         // node 이름 1개 삭제 후 다른 이름으로 추가하기
                      strCorrect=   XPathMngChg (strCorrect,    patchRoot_node.Name);
                     }
                     else
                     {
                         patchRoot_node = patchRoot_node.ParentNode;
                         // node 이름 1개 삭제    
                         strCorrect =  XPathMngDel(strCorrect, 1);

                         patchRoot_node = patchRoot_node.NextSibling;
                         if (patchRoot_node != null)
                             // node 이름 1개 삭제 후 다른 이름으로 추가하기
                             strCorrect =XPathMngChg( strCorrect,    patchRoot_node.Name);
                     }


                 }



           }
           catch
           {
               MessageBox.Show(strExtName + " 업데이트 중 오류가 발생하였습니다.");
               return false;
           }
           // Saving happens only when the walk completed; any error returns false before the
           // target file is written.
           updatedXml.Save(updatePath);
       
            return true;
        }

        private void StartTrusAgent()
        {

            // Only shows a completion message; no process is started here.
            MessageBox.Show("다운로드가 완료되었습니다. \r\n\r\n업데이트를 위해 다음 실행되는 파일을 설치해주세요.");

        }

        private void CloseTrusUpdate()
        {
            // Application.Exit closes every open form, which raises FormClosing on this one.
            Application.Exit();
            
        }


        #endregion
        #region 내부변수
        /// <summary>
        /// VersionInfoFileName is the file name used under both ..\Conf and ..\Update, and the
        /// XPath fields below address nodes inside it.
        /// </summary>
        private string VersionInfoFileName = "VersionConfig.xml";
        private string ListNodePath = "/Version/List";
        private string DownNodePath = "/Version/DownLoad/URL";
        private string AgentVerPath = "/Version/Agent/Version";
        private string AgentUpgradePath = "/Version/UPGRADER/Version";

        /// <summary>
        /// Set at the start of each DoWork run. VersionBringPath is where the server copy is
        /// downloaded and read back.
        /// </summary>
        private string VersionSavedPath;
        private string VersionBringPath;

        #endregion
        #region 단순함수
        /// <summary>
        /// Appends one segment: "" and "Version" give "/Version", the absolute form
        /// SelectSingleNode expects.
        /// </summary>
        private string XPathMngAdd(string strXPath, string strNodeName)
        {

            strXPath = strXPath + "/" + strNodeName;
            return strXPath;
        }
        /// <summary>
        /// Drops DelNum trailing segments by cutting at the last slash each time; "/a/b/c" with 2
        /// gives "/a".
        /// </summary>
        private string XPathMngDel(string strXPath, int DelNum)
        {

            for (int i = 0; i < DelNum; i++)
            {
                strXPath = strXPath.Substring(0, strXPath.LastIndexOf('/'));
            }
            return strXPath;
        }
        /// <summary>
        /// Replaces the last segment; "/Conf/Db/Host" with "Port" gives "/Conf/Db/Port".
        /// </summary>
        private string XPathMngChg(string strXPath, string strNodeName)
        {
            strXPath = XPathMngDel(strXPath, 1);
            strXPath = XPathMngAdd(strXPath, strNodeName);
            return strXPath;
        }

      

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close followed by Exit ends the whole application, not just this form.
            Close();
            Application.Exit();
        }
        /// <summary>
        /// Rewrites the batch file at SourcePath, starting from the lines of that file, or of
        /// UpdatePath when SourcePath is absent. It keeps the last line up to java.exe plus one
        /// character and appends what follows java.exe plus one character in UpdatePath's last
        /// line. For example, "jre\bin\java.exe -jar old.jar" and "x\java.exe -jar new.jar" give
        /// "jre\bin\java.exe -jar new.jar", stored as the second line.
        /// </summary>
        public void RunbatUpdate(string UpdatePath, string SourcePath)
        {
            FileInfo updatefileinfo = new FileInfo(SourcePath);
            if (!updatefileinfo.Exists)
            {
                updatefileinfo = new FileInfo(UpdatePath);
            }
            string[] bat = null;
            bat = File.ReadAllLines(updatefileinfo.FullName, System.Text.Encoding.UTF8);
            // The +9 covers the eight characters of java.exe and the one character after it.
            string oldBatToClose = bat[bat.Length - 1].Substring(0, bat[bat.Length - 1].IndexOf("java.exe") + 9);

            FileInfo orginfileinfo = new FileInfo(UpdatePath);
            if (!orginfileinfo.Exists)
            {
                return;
            }

            string[] bat2 = null;
            bat2 = File.ReadAllLines(orginfileinfo.FullName, System.Text.Encoding.UTF8);
            string newBatToOpen = bat2[bat2.Length - 1].Substring(bat2[bat2.Length - 1].IndexOf("java.exe") + 9);

            updatefileinfo.Delete();
            // The earlier file is deleted and SourcePath is created again, and the text is written
            // with a UTF-8 byte order mark.
            FileStream newbat = File.Create(SourcePath);
            string strJava = string.Empty;
            bat[1] = oldBatToClose + newBatToOpen;
            for (int i = 0; i < bat.Length; i++)
                strJava = strJava + bat[i].ToString() + "\r\n";

            Byte[] fileByte = new System.Text.UTF8Encoding(true).GetBytes(strJava);
            newbat.Write(fileByte, 0, fileByte.Length);
            newbat.Flush();
            newbat.Close();
        }

        private void UpdateVersionFile(string strFilePath, string strUptVer)
        {
            string strFileName= strFilePath.Substring(strFilePath.LastIndexOf('\\')+1);
            string strNodePath = ListNodePath + "/" + strFileName;

            XmlDocument xmlVersionUpdate = new XmlDocument();
            string LocalSavedVersionFilePath = Application.StartupPath.ToString() + "\\..\\Conf\\" + VersionInfoFileName;
            try
            {
                xmlVersionUpdate.Load(LocalSavedVersionFilePath);
                XmlElement xmlRoot = xmlVersionUpdate.DocumentElement;
                XmlNode xmlVerNode = null;
                
                // 정보가 있는지 확인 
                xmlVerNode = xmlRoot.SelectSingleNode(strNodePath);
                if (xmlVerNode != null)
                {
                    XmlNode xmlPathAttriNode = xmlVerNode.Attributes.GetNamedItem("path");
                    XmlNode xmlVersionAttriNode = xmlVerNode.Attributes.GetNamedItem("ver");

                    // A missing attribute makes GetNamedItem return null, so setting Value throws
                    // and the catch builds a new attribute; SetNamedItem then adds or replaces it.
                    try {xmlPathAttriNode.Value = strFilePath;} catch {    xmlPathAttriNode = xmlVersionUpdate.CreateNode("attribute", "path", "");xmlPathAttriNode.Value = strFilePath; }
                    try {xmlVersionAttriNode.Value = strUptVer; } catch { xmlVersionAttriNode = xmlVersionUpdate.CreateNode("attribute", "ver", ""); xmlVersionAttriNode.Value = strUptVer; }
                    xmlVerNode.Attributes.SetNamedItem(xmlPathAttriNode);
                    xmlVerNode.Attributes.SetNamedItem(xmlVersionAttriNode);
                }
                else
                {
                    
                    // An absent entry is appended as a new element under /Version/List, which must
                    // already exist in the local file.
                    xmlVerNode = xmlRoot.SelectSingleNode(ListNodePath);
                    XmlNode newListNode = xmlVersionUpdate.CreateNode("element", strFileName, "");
                    xmlVerNode.AppendChild(newListNode);

                    xmlVerNode = xmlRoot.SelectSingleNode(strNodePath);
                    XmlNode newAttriPathNode = xmlVersionUpdate.CreateNode("attribute", "path", "");
                    XmlNode newAttriVerNode = xmlVersionUpdate.CreateNode("attribute", "ver", "");
                    newAttriPathNode.Value = strFilePath;
                    newAttriVerNode.Value = strUptVer;
                    xmlVerNode.Attributes.SetNamedItem(newAttriPathNode);
                    xmlVerNode.Attributes.SetNamedItem(newAttriVerNode);

                }
            }
            catch
            {
                MessageBox.Show("파일 업데이트는 성공이나 버전정보 갱신 중 오류가 발생하였습니다.");
               
            }
            // Save runs even after the catch above, writing whatever edits were made before the
            // error.
            xmlVersionUpdate.Save(LocalSavedVersionFilePath);

        }

        /// <summary>
        /// Writes the server's agent version into /Version/Agent/Version and
        /// /Version/UPGRADER/Version, each only if that node exists.
        /// </summary>
        private void UpdateVersionFinish(string strVersion)
        {

            XmlDocument xmlVersionUpdate = new XmlDocument();
            string LocalSavedVersionFilePath = Application.StartupPath.ToString() + "\\..\\Conf\\" + VersionInfoFileName;
            try
            {
                xmlVersionUpdate.Load(LocalSavedVersionFilePath);
                XmlElement xmlRoot = xmlVersionUpdate.DocumentElement;
                XmlNode xmlVerNode = null;


                xmlVerNode = xmlRoot.SelectSingleNode(AgentVerPath);
                if (xmlVerNode != null)
                {
                    xmlVerNode.InnerText = strVersion;                    

                }
                xmlVerNode = xmlRoot.SelectSingleNode(AgentUpgradePath);
                if (xmlVerNode != null)
                {
                    xmlVerNode.InnerText = strVersion;

                }
            }
            catch
            {
                MessageBox.Show("파일 업데이트는 성공이나 버전정보 갱신 중 오류가 발생하였습니다.");

            }
            xmlVersionUpdate.Save(LocalSavedVersionFilePath);

        }



        /// <summary>
        /// Download failures become a message and a false return instead of an exception, so DoWork
        /// moves on to the next file.
        /// </summary>
        private bool UptFileDownLoad(string strDownURL, string FileName)
        {
            System.Net.WebClient client = new System.Net.WebClient();
            try
            {
                client.DownloadFile(strDownURL, FileName);

            }
            catch
            {
                MessageBox.Show("파일을 내려받는 중 오류가 발생하였습니다.");
                return false;
            }
            finally
            {
                if (client != null)
                {
                    client.Dispose();
                }

            }
          
            return true;
        }

        private void pbTitle_Click(object sender, EventArgs e)
        {
            // Starts IExplore.exe with the site address as its argument.
            ProcessStartInfo siteGo = new ProcessStartInfo("IExplore.exe");
            siteGo.WindowStyle = ProcessWindowStyle.Normal;
            siteGo.Arguments = "http://www.vendor.example";
            Process.Start(siteGo);
        }
        #endregion

        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
          
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns or throws. An exception from DoWork arrives
        /// in e.Error, and the application exits in every case.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                MessageBox.Show("업데이트 중 오류가 발생하였습니다.\r\n" + e.Error.Message);
            CloseTrusUpdate();

           
        }

        private void Form_Update_Load(object sender, EventArgs e)
        {
            
        }

        private void Form_Update_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The form is closing already: closing or disposing it again here would re-enter
            // this event.
        }

        /// <summary>
        /// These signatures match dgSetStartButton and dgSetFormData, so DoWork can pass them to
        /// Control.Invoke with an object array of arguments.
        /// </summary>
        public delegate void dgSetBtn(bool boolEnable);
        public delegate void dgSetFrm(string FileName, int TotCount, int NowCount);

    }
}
