/*
 * Parses an XML string into a DataSet with external resource resolution turned off, and offers
 * shortcuts that return one of its tables. The table overloads call the DataSet parser and index
 * its Tables collection.
 */
using System;
using System.Data;
using System.Xml;
using System.IO;

public class XmlToData
{
    public static DataSet CXmlToDataSet(string xmlStr)
    {
        if (!string.IsNullOrEmpty(xmlStr))
        {
            StringReader sr =null;
            XmlTextReader xr = null ;
            try
            {
                DataSet ds = new DataSet();
                sr = new StringReader(xmlStr);
                xr = new XmlTextReader(sr);
                // A null resolver keeps the reader from fetching external DTDs or entities.
                xr.XmlResolver = null;
                ds.ReadXml(xr);
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;

            }
            finally
            {
                // xr can only be non-null once sr has been assigned, so closing sr here is covered
                // by this check.
                if (xr!=null)
                {
                    xr.Close();
                    sr.Close();
                    sr.Dispose();
                }
           
            }
        }
        else
        {
            // Null or empty input yields null rather than an empty DataSet.
            return null;
        }
    }

    public static DataTable CXmlToDatatTable(string xmlStr, int tableIndex)
    {
        return CXmlToDataSet(xmlStr).Tables[tableIndex];
    }

    public static DataTable CXmlToDatatTable(string xmlStr)
    {
        // Returns the first table that the XML produced.
        return CXmlToDataSet(xmlStr).Tables[0];

    }
}
