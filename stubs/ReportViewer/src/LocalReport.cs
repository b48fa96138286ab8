// Stand-in for Microsoft Report Viewer (Microsoft.Reporting.WinForms.LocalReport): a plain renderer.
// It needs no report definition (.rdlc): a page shows the report's name, its parameters as
// name/value lines and the external images (file:/// parameters) it was given.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public class LocalReport : IDisposable
    {
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();

        public string ReportPath { get; set; }
        public string ReportEmbeddedResource { get; set; }
        public bool EnableExternalImages { get; set; }

        /// <summary>The report's datasets; the callers only clear it, every value comes as a parameter.</summary>
        public Collection<object> DataSources { get; } = new Collection<object>();

        /// <summary>Sets each parameter by name, replacing a value set before.</summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter p in parameters)
            {
                this.parameters.RemoveAll(old => old.Name == p.Name);
                this.parameters.Add(p);
            }
        }

        /// <summary>
        /// Renders the report as one page. deviceInfo gives PageWidth, PageHeight and the margins
        /// (in inches, A4 and 0.25in when left out); the page is written as EMF into the stream that
        /// createStream returns, named after the report.
        /// </summary>
        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            XElement info = string.IsNullOrEmpty(deviceInfo) ? new XElement("DeviceInfo") : XElement.Parse(deviceInfo);
            Func<string, float, float> inches = (name, fallback) =>
            {
                string v = (string)info.Element(name);
                return v == null ? fallback : float.Parse(v.Trim().Replace("in", ""), CultureInfo.InvariantCulture);
            };
            SizeF size = new SizeF(inches("PageWidth", 8.27f), inches("PageHeight", 11.69f));
            RectangleF area = RectangleF.FromLTRB(inches("MarginLeft", 0.25f), inches("MarginTop", 0.25f),
                size.Width - inches("MarginRight", 0.25f), size.Height - inches("MarginBottom", 0.25f));
            using (Bitmap page = RenderPage(size, area))
            {
                Stream stream = createStream(ReportName, "EMF", null, "image/x-emf", false);
                EmfWriter.Write(page, size, stream);
            }
            warnings = new Warning[0];
        }

        /// <summary>There is no sandbox domain to release.</summary>
        public void ReleaseSandboxAppDomain()
        {
        }

        /// <summary>Drops the parameters, so the next report starts empty.</summary>
        public void Dispose()
        {
            parameters.Clear();
        }

        /// <summary>The report's file or resource name without folder, namespace and extension.</summary>
        internal string ReportName
        {
            get
            {
                string name = ReportPath ?? ReportEmbeddedResource ?? "Report";
                if (name.EndsWith(".rdlc", StringComparison.OrdinalIgnoreCase))
                    name = name.Substring(0, name.Length - 5);
                return name.Substring(name.LastIndexOfAny(new[] { '\\', '/', '.' }) + 1);
            }
        }

        /// <summary>Draws the page at 96 pixels per inch; size and the printable area in inches.</summary>
        internal Bitmap RenderPage(SizeF size, RectangleF printable)
        {
            const float dpi = 96;
            Bitmap page = new Bitmap((int)(size.Width * dpi), (int)(size.Height * dpi));
            page.SetResolution(dpi, dpi);
            RectangleF area = new RectangleF(printable.X * dpi, printable.Y * dpi, printable.Width * dpi, printable.Height * dpi);
            List<ReportParameter> images = parameters.Where(p => IsImage(p.Value)).ToList();
            List<ReportParameter> lines = parameters.Except(images).ToList();
            using (Graphics g = Graphics.FromImage(page))
            using (Font titleFont = new Font("宋体", 16, FontStyle.Bold, GraphicsUnit.Pixel))
            using (StringFormat oneLine = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter })
            {
                g.Clear(Color.White);
                g.DrawString(ReportName, titleFont, Brushes.Black, area.Left, area.Top);
                float top = area.Top + titleFont.Height + 6;
                // Two columns of name/value lines fill at most two thirds of the page; the images
                // share the rest.
                int rows = (lines.Count + 1) / 2;
                float lineHeight = rows == 0 ? 0 : Math.Min(16, (area.Height * 2 / 3 - titleFont.Height) / rows);
                float column = area.Width / 2;
                using (Font font = new Font("宋体", Math.Max(lineHeight - 3, 1), GraphicsUnit.Pixel))
                {
                    for (int i = 0; i < lines.Count; i++)
                    {
                        float x = area.Left + (i / Math.Max(rows, 1)) * column, y = top + (i % Math.Max(rows, 1)) * lineHeight;
                        g.DrawString(lines[i].Name, font, Brushes.DimGray, new RectangleF(x, y, column * 0.45f, lineHeight), oneLine);
                        g.DrawString(lines[i].Value, font, Brushes.Black, new RectangleF(x + column * 0.45f, y, column * 0.55f - 4, lineHeight), oneLine);
                    }
                    top += rows * lineHeight + 8;
                    DrawImages(g, images, RectangleF.FromLTRB(area.Left, top, area.Right, area.Bottom), font, oneLine);
                }
            }
            return page;
        }

        private static bool IsImage(string value)
        {
            return value != null && value.StartsWith("file:///", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The images in a grid of two columns, each under its parameter name, kept in proportion.</summary>
        private void DrawImages(Graphics g, List<ReportParameter> images, RectangleF area, Font font, StringFormat oneLine)
        {
            int columns = Math.Min(2, images.Count), rows = (images.Count + 1) / 2;
            for (int i = 0; i < images.Count; i++)
            {
                RectangleF cell = new RectangleF(area.Left + (i % columns) * area.Width / columns, area.Top + (i / columns) * area.Height / rows,
                    area.Width / columns - 6, area.Height / rows - 6);
                g.DrawString(images[i].Name, font, Brushes.DimGray, new RectangleF(cell.X, cell.Y, cell.Width, font.Height), oneLine);
                RectangleF frame = RectangleF.FromLTRB(cell.Left, cell.Top + font.Height + 2, cell.Right, cell.Bottom);
                string path = images[i].Value.Substring("file:///".Length).Replace('\\', Path.DirectorySeparatorChar);
                if (EnableExternalImages && File.Exists(path))
                {
                    using (Image image = Image.FromFile(path))
                    {
                        float scale = Math.Min(frame.Width / image.Width, frame.Height / image.Height);
                        SizeF shown = new SizeF(image.Width * scale, image.Height * scale);
                        g.DrawImage(image, frame.Left + (frame.Width - shown.Width) / 2, frame.Top + (frame.Height - shown.Height) / 2, shown.Width, shown.Height);
                    }
                }
                else
                {
                    g.DrawRectangle(Pens.Gray, frame.X, frame.Y, frame.Width, frame.Height);
                    g.DrawString(images[i].Value, font, Brushes.Gray, frame);
                }
            }
        }
    }
}
