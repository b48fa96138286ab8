/*
 * Checks that XmlToData turns each repeated element name into its own table. Here that is two
 * vehicle rows plus a head table, which the second overload picks by index, starting with the
 * first table. Empty and null input both give null.
 */
using System.Data;
using Xunit;

namespace Program.Tests
{
    public class XmlToDataTests
    {
        const string Xml = "<root><vehicle><hphm>A12345</hphm><cwkc>12000</cwkc></vehicle>"
                         + "<vehicle><hphm>B67890</hphm><cwkc>9000</cwkc></vehicle><head><code>1</code></head></root>";

        [Fact]
        public void ReadsEachElementGroupAsATable()
        {
            DataSet ds = XmlToData.CXmlToDataSet(Xml);
            Assert.Equal(2, ds.Tables["vehicle"].Rows.Count);
            Assert.Equal("B67890", ds.Tables["vehicle"].Rows[1]["hphm"]);

            // Index 1 selects the head table, which follows the vehicle table. Without an index,
            // the first table is returned.
            DataTable head = XmlToData.CXmlToDatatTable(Xml, 1);
            Assert.Equal("1", head.Rows[0]["code"]);
            Assert.Equal("12000", XmlToData.CXmlToDatatTable(Xml).Rows[0]["cwkc"]);
        }

        [Fact]
        public void EmptyInputGivesNoDataSet()
        {
            Assert.Null(XmlToData.CXmlToDataSet(""));
            Assert.Null(XmlToData.CXmlToDataSet(null));
        }
    }
}
