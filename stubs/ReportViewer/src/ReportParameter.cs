// Stand-in for Microsoft Report Viewer (Microsoft.Reporting.WinForms): a report parameter, the
// render warning, the viewer's zoom mode and the callback that takes the rendered pages.
using System.IO;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        internal string Value { get; private set; }
    }

    /// <summary>A problem met while rendering; the plain renderer reports none.</summary>
    public sealed class Warning
    {
    }

    public enum ZoomMode { PageWidth }

    /// <summary>Asked for one stream per rendered page; the page is written into it.</summary>
    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);
}
