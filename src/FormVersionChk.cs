using System;
using System.Net;
using System.Windows.Forms;
using System.Xml;

namespace thermograph
{
    class FormVersionChk
    {
        public FormVersionChk()
        {
            
        }

        /// <summary>
        /// 업데이트 서버의 에이전트 버전이 Conf\VersionConfig.xml의 버전보다 높으면 true.
        /// 서버에 접속할 수 없거나 버전을 읽을 수 없으면 false.
        /// </summary>
        public static bool CheckVersion()
        {
            string AgentVerPath = "/Version/Agent/Version";
            try
            {
                XmlDocument localXml = new XmlDocument();
                localXml.XmlResolver = null;
                localXml.Load(Application.StartupPath + "\\..\\Conf\\VersionConfig.xml");
                string strServerPath = localXml.SelectSingleNode("/Version/DownLoad/URL").InnerText;

                XmlDocument serverXml = new XmlDocument();
                serverXml.XmlResolver = null;
                using (WebClient client = new WebClient())
                {
                    serverXml.LoadXml(client.DownloadString(strServerPath + "ClientUpdateTSS/Conf/VersionConfig.xml"));
                }
                Version serverVersion = new Version(serverXml.SelectSingleNode(AgentVerPath).InnerText);
                Version localVersion = new Version(localXml.SelectSingleNode(AgentVerPath).InnerText);
                return serverVersion > localVersion;
            }
            catch
            {
                return false;
            }
        }
    }
}
