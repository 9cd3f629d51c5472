/*
 * Finds XML configuration files through app settings and reads or updates single values in them.
 * Each file path is the parent of a base folder with the app setting keyed by a ConfType name
 * appended. confWrite rewrites element text under a named section from the first row of a
 * DataTable. confRead chains findSection and valueReturn to stream out the first matching key
 * inside a section.
 */
using System;
using System.Xml;
using System.Data;
using System.IO;
using System.Configuration;

namespace thermograph
{
	public class ConfXmlAgent
	{
		/// <summary>
		/// The member names, through ToString, are the app-setting keys that hold each file's
		/// relative path, so renaming a member changes the key that is looked up.
		/// </summary>
		public enum ConfType
		{
            Agent = 0,
            MdbSchema = 1,
            Version = 2
		}

		#region 設定ファイルの存在チェック

		public bool xmlExists(ConfXmlAgent.ConfType eConfType)
		{
			DirectoryInfo di = null;
            di = new DirectoryInfo(ConfigurationSettings.AppSettings["StartupPath"]);

			FileInfo fi = null;
            // The setting value is appended straight onto the parent folder path, so it has to
            // begin with a path separator for the result to point inside that folder.
            fi = new FileInfo(di.Parent.FullName + ConfigurationSettings.AppSettings[eConfType.ToString()]);
			if(fi.Exists)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		#endregion

		#region 設定ファイルの書込み

		public static void confWrite(ConfType pConfType, string pSection, System.Data.DataTable dt)
		{
			XmlDocument xDoc = new XmlDocument();
			// With XmlResolver set to null, the load does not fetch external DTDs or entities.
			xDoc.XmlResolver = null;
			DirectoryInfo di = null;
			try
			{
                di = new DirectoryInfo(ConfigurationSettings.AppSettings["StartupPath"]);
                xDoc.Load(di.Parent.FullName + ConfigurationSettings.AppSettings[pConfType.ToString()]);
				XmlNode node = xDoc.DocumentElement;
				// Only the first direct child of the root named pSection is updated. Each column
				// sets the first child element that has the column's name, and columns with no
				// such element are skipped. The values come from row 0 only.
				foreach (XmlNode child in node.ChildNodes)
				{	if (child.Name == pSection)
					{
                        for(int i = 0; i < dt.Columns.Count; i++)
						{
							for (int j = 0; j < child.ChildNodes.Count; j++)
							{
								if (child.ChildNodes[j].Name == dt.Columns[i].ColumnName)
								{
									child.ChildNodes[j].InnerText = dt.Rows[0][i].ToString();
									break;
								}
							}
						}
						break;
					}
				}

                xDoc.Save(di.Parent.FullName + ConfigurationSettings.AppSettings[pConfType.ToString()]);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				xDoc = null;
				di = null;
			}
		}

		#endregion

		#region 設定ファイルの読込み

		public string confRead(ConfXmlAgent.ConfType pConfType, string pSection,string pKey)
		{
            // Here the base comes from Application.StartupPath through a Conf folder path, and the
            // Parent of that folder is used as the root, instead of the StartupPath app setting.
            DirectoryInfo di = new DirectoryInfo(System.Windows.Forms.Application.StartupPath + "\\..\\Conf\\");
			XmlTextReader reader = new XmlTextReader(di.Parent.FullName + ConfigurationSettings.AppSettings[pConfType.ToString()]);
			reader.XmlResolver = null;
            // A missing section makes findSection return null, and valueReturn then returns an
            // empty string through its catch.
            string strReturn = valueReturn(findSection(reader, pSection), pKey);
			reader.Close();
			di = null;
			return strReturn;
		}

		#endregion

		#region 検索するセクションを見つける

		//キーを見つけ返す
		private string valueReturn(System.Xml.XmlReader xReader, string pKey)
		{
			try
			{
				// Reads forward from the current position and returns the text content of the
				// first element named pKey.
				while(xReader.Read())
				{
					if (xReader.NodeType == System.Xml.XmlNodeType.Element)
					{
						if (xReader.Name == pKey)
							// この時点でのreaderは、key itemsを指している
							return xReader.ReadString();
					}
				}
			}
			catch
			{
			}

			return string.Empty;
		}

		//セクションを見つける
		private System.Xml.XmlReader findSection(System.Xml.XmlTextReader xReader,string pSection)
		{
			xReader.WhitespaceHandling = System.Xml.WhitespaceHandling.None;

			try
			{
                while (xReader.Read())
				{
					if (xReader.NodeType == System.Xml.XmlNodeType.Element)
					{
						// ReadSubtree limits the later key search to this section's element and
						// its descendants.
						if (xReader.Name == pSection)
							// この時点でのreaderは、info文字列を指している
							return xReader.ReadSubtree();
					}
				}
			}
			catch
			{
			}
			return null;
		}

		#endregion

		#region XPath関連

		/// <summary>
		/// Removes the last DelNum '/'-separated steps, so "/a/b/c" with 1 gives "/a/b". If no '/'
		/// remains, Substring throws ArgumentOutOfRangeException.
		/// </summary>
		private string XPathMngDel(string strXPath,int DelNum)
		{
			for(int i=0; i<DelNum; i++)
			{
				strXPath = strXPath.Substring(0,strXPath.LastIndexOf('/'));
			}
			return strXPath;
		}
		/// <summary>
		/// Replaces the last step, so "/a/b" with "x" gives "/a/x".
		/// </summary>
		private string XPathMngChg(string strXPath,string strNodeName)
		{
			//削除処理
			strXPath = XPathMngDel(strXPath,1);
			//追加処理
			strXPath = XPathMngAdd(strXPath,strNodeName);
			return strXPath;
		}
		private string XPathMngAdd(string strXPath,string strNodeName)
		{
			//追加処理
			strXPath = strXPath + "/" + strNodeName;
			return strXPath;

		}
		private string XpathValue(string strXPath)
		{
			return "a";
		}

		//指定されたXPath(=strXPath)が存在しないときtrueを返す
		private bool XpathCheck(ConfXmlAgent.ConfType pConfType,string strXPath)
		{
			// Returns false both when the node exists and when loading the file or running the
			// XPath query throws.
			DirectoryInfo di = new DirectoryInfo(ConfigurationSettings.AppSettings["StartupPath"]);
			XmlDocument document = new XmlDocument();
			document.XmlResolver = null;
			try
			{
				document.Load(di.Parent.FullName + ConfigurationSettings.AppSettings[pConfType.ToString()]);
				System.Xml.XmlElement root = document.DocumentElement;
				System.Xml.XmlNode node = root;

				node = root.SelectSingleNode(strXPath);
				if (node == null)
				{
					return true;
				}

			}
			catch
			{
			}
			return false;

		}

		private bool XpathChdrCheck(string strXPath)
		{

			return true;
		}



		#endregion

	}
}
