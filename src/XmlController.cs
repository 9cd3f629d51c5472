/*
 * Loads an XML file into a public XmlDocument and turns one schema section of it into an empty
 * DataTable. The path constructor swallows load errors and leaves an empty document whose
 * DocumentElement is null.
 */
using System.Data;
using System.Xml;
using System;

namespace thermograph
{
    public class XmlController
    {
        public XmlDocument XmlDoc;
        public string XmlPath;

        public XmlController()
        {

            XmlDoc = new XmlDocument();
        }
        public XmlController(string XmlFilePath) 
        {

            XmlPath = XmlFilePath;
            XmlDoc = new XmlDocument();
            try
            {
                XmlDoc.Load(XmlPath);
            }
            catch
            { 
            }

        }
        ~XmlController() {

        }


        //테이블 기반 스키마를 반환한다.
        public DataTable getDbTableDt(string strSheetName)
        {
            XmlElement xmlRoot = XmlDoc.DocumentElement;

            XmlNode xmlMdbNode = xmlRoot;
            // Sheet names are upper-cased, so getDbTableDt("users") reads /Mdb/USERS and the XML
            // element must be written in upper case.
            string strNodePath = "/Mdb/" + strSheetName.ToUpper();
            // A file that failed to load has no root, and gives an empty table like a missing sheet.
            xmlMdbNode = xmlRoot == null ? null : xmlRoot.SelectSingleNode(strNodePath);
            DataTable dtSchema = new DataTable();
            if (xmlMdbNode != null)
            {

            // Each child element becomes a column named after it. Its Null and Caption attributes
            // must be present, along with a Type attribute holding a full type name such as
            // System.Int32, or the attribute lookup throws.
            for (int i = 0; i <= xmlMdbNode.ChildNodes.Count - 1; i++)
            {
                //컬럼명을 읽는다
                dtSchema.Columns.Add(xmlMdbNode.ChildNodes.Item(i).Name.ToString());
                //컬럼의 Null 허용 여부를 읽는다.
                if (xmlMdbNode.ChildNodes.Item(i).Attributes["Null"].Value.ToString().ToUpper() == "TRUE")
                {
                    dtSchema.Columns[xmlMdbNode.ChildNodes.Item(i).Name.ToString()].AllowDBNull = true;
                }
                else {
                    dtSchema.Columns[xmlMdbNode.ChildNodes.Item(i).Name.ToString()].AllowDBNull = false;
                }
                
                //컬럼의 타입을 읽는다
                dtSchema.Columns[xmlMdbNode.ChildNodes.Item(i).Name.ToString()].DataType = System.Type.GetType(xmlMdbNode.ChildNodes.Item(i).Attributes["Type"].Value.ToString());



                //컬럼의 최대길이를 읽는다
                if (xmlMdbNode.ChildNodes.Item(i).Attributes["Type"].Value.ToString().ToUpper() == "SYSTEM.STRING")
                {
                    // MaxLength is read only for columns whose Type is System.String in any letter
                    // case, and it is optional there.
                    if (xmlMdbNode.ChildNodes.Item(i).Attributes["MaxLength"] != null)
            
                    {
                        
                        dtSchema.Columns[xmlMdbNode.ChildNodes.Item(i).Name.ToString()].MaxLength = int.Parse(xmlMdbNode.ChildNodes.Item(i).Attributes["MaxLength"].Value.ToString());
                    }
                }
                //컬럼의 캡션을 읽는다
                dtSchema.Columns[xmlMdbNode.ChildNodes.Item(i).Name.ToString()].Caption = xmlMdbNode.ChildNodes.Item(i).Attributes["Caption"].Value.ToString();





            }
            // No rows are added; the table carries only the schema.
            return dtSchema;
            }
            else
                {
                    return dtSchema;
                }
        }
    }
}
