/*
 * Exercises ConfXmlAgent's reading and writing of the install's Conf files, and XmlController's
 * building of typed DataTables from an XML schema file. The first test resets the install so that
 * Conf holds only the repository's shipped files. It then reads values, writes one section from a
 * DataTable and inspects the saved file. The second test writes its own schema file at the install
 * root and checks every column property that XmlController derives from the attributes.
 */
using System.Data;
using System.IO;
using Xunit;
using static thermograph.Tests.TestHelper;

namespace thermograph.Tests
{
    /// <summary>The settings files under Conf (ConfXmlAgent) and the table schemas (XmlController).</summary>
    public class SettingsTests
    {
        [Fact]
        public void SettingsAreReadAndWrittenInTheFileThatAppConfigNames()
        {
            // Only the shipped files exist afterwards, so the Version config is present, the
            // MdbSchema file is absent, and the expected URL and version come from the shipped
            // VersionConfig.xml.
            ResetInstall();
            ConfXmlAgent conf = new ConfXmlAgent();
            Assert.True(conf.xmlExists(ConfXmlAgent.ConfType.Version));
            Assert.False(conf.xmlExists(ConfXmlAgent.ConfType.MdbSchema));
            Assert.Equal("http://127.0.0.1:8000/", conf.confRead(ConfXmlAgent.ConfType.Version, "DownLoad", "URL"));
            // A section that is not in the file reads as an empty string rather than throwing.
            Assert.Equal("", conf.confRead(ConfXmlAgent.ConfType.Version, "Missing", "URL"));

            DataTable dt = new DataTable();
            dt.Columns.Add("Version");
            dt.Columns.Add("Other");
            dt.Rows.Add("2.0.0", "x");
            // Only the Version column is expected to reach the file: the checks below show that
            // the extra Other column is not written and that the Agent section keeps its value.
            ConfXmlAgent.confWrite(ConfXmlAgent.ConfType.Version, "UPGRADER", dt);
            Assert.Equal("2.0.0", conf.confRead(ConfXmlAgent.ConfType.Version, "UPGRADER", "Version"));
            Assert.Equal("1.0.0", conf.confRead(ConfXmlAgent.ConfType.Version, "Agent", "Version"));
            Assert.DoesNotContain("Other", File.ReadAllText(Path.Combine(Root, "Conf", "VersionConfig.xml")));
        }

        [Fact]
        public void ASchemaBecomesATypedTable()
        {
            string path = Path.Combine(Root, "schema.xml");
            File.WriteAllText(path, "<Mdb><TEMP>" +
                "<Time Null=\"False\" Type=\"System.String\" MaxLength=\"5\" Caption=\"운행시간\" />" +
                "<Ch1 Null=\"True\" Type=\"System.Double\" Caption=\"1채널\" />" +
                "</TEMP></Mdb>");
            XmlController xml = new XmlController(path);

            // The lookup is by "temp" while the element is TEMP, so a lowercase name is expected
            // to find it.
            DataTable dt = xml.getDbTableDt("temp");
            Assert.Equal(2, dt.Columns.Count);
            Assert.Equal(typeof(string), dt.Columns["Time"].DataType);
            // MaxLength comes from the attribute. Ch1 sets no MaxLength, so only Null, Type and
            // Caption are checked for it.
            Assert.Equal(5, dt.Columns["Time"].MaxLength);
            Assert.False(dt.Columns["Time"].AllowDBNull);
            Assert.Equal("운행시간", dt.Columns["Time"].Caption);
            Assert.Equal(typeof(double), dt.Columns["Ch1"].DataType);
            Assert.True(dt.Columns["Ch1"].AllowDBNull);
            // An unknown table name yields an empty table rather than an error.
            Assert.Empty(xml.getDbTableDt("other").Columns);
        }
    }
}
