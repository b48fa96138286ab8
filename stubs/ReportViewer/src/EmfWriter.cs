// Stand-in for Microsoft Report Viewer's EMF output: writes a rendered page as an enhanced
// metafile. Each run of one colour along a row of pixels becomes a filled polygon (colours kept at
// 3 bits a channel), so that GDI, GDI+ and Mono's libgdiplus, which plays no bitmap or text
// records, all show the page.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace Microsoft.Reporting.WinForms
{
    internal static class EmfWriter
    {
        private const int Header = 1, PolyPolygon16 = 91, SelectObject = 37, DeleteObject = 40, CreateBrushIndirect = 39, Eof = 14;
        private const uint StockWhiteBrush = 0x80000000, StockNullPen = 0x80000008;
        private const int RunsPerRecord = 2000;

        /// <summary>Writes page (whose size in inches is given) into stream.</summary>
        internal static void Write(Bitmap page, SizeF inches, Stream stream)
        {
            int width = page.Width, height = page.Height;
            var runs = new Dictionary<int, List<Rectangle>>();
            int[] pixels = new int[width * height];
            BitmapData data = page.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < height; y++)
                Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * width, width);
            page.UnlockBits(data);
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width;)
                {
                    int colour = Quantize(pixels[y * width + x]), start = x;
                    while (x < width && Quantize(pixels[y * width + x]) == colour)
                        x++;
                    if (colour == 0xFFFFFF)
                        continue;
                    if (!runs.ContainsKey(colour))
                        runs[colour] = new List<Rectangle>();
                    runs[colour].Add(new Rectangle(start, y, x - start, 1));
                }
            }

            var body = new MemoryStream();
            var w = new BinaryWriter(body);
            int records = 3; // the header, the null pen and the end
            Record(w, SelectObject, StockNullPen);
            // The white page first, then the runs of each other colour.
            records += Fill(w, 0xFFFFFF, new List<Rectangle> { new Rectangle(0, 0, width, height) });
            foreach (KeyValuePair<int, List<Rectangle>> colour in runs)
                records += Fill(w, colour.Key, colour.Value);
            Record(w, Eof, 0, 16, 20);
            w.Flush();

            var head = new BinaryWriter(stream);
            head.Write(Header);
            head.Write(88);
            Ints(head, 0, 0, width - 1, height - 1);
            Ints(head, 0, 0, (int)(inches.Width * 2540), (int)(inches.Height * 2540));
            Ints(head, 0x464D4520, 0x10000, (int)(88 + body.Length), records);
            head.Write((short)2);
            head.Write((short)0);
            Ints(head, 0, 0, 0, width, height, (int)(inches.Width * 25.4f), (int)(inches.Height * 25.4f));
            head.Write(body.ToArray());
            head.Flush();
        }

        /// <summary>Fills the rectangles with a solid brush of the colour; returns the records written.</summary>
        private static int Fill(BinaryWriter w, int colour, List<Rectangle> rects)
        {
            // A brush takes a COLORREF, red in the low byte.
            Record(w, CreateBrushIndirect, 1, 0, (uint)(((colour & 0xFF) << 16) | (colour & 0xFF00) | ((colour >> 16) & 0xFF)), 0);
            Record(w, SelectObject, 1);
            int records = 4;
            for (int i = 0; i < rects.Count; i += RunsPerRecord, records++)
                WritePolygons(w, rects.GetRange(i, System.Math.Min(RunsPerRecord, rects.Count - i)));
            Record(w, SelectObject, StockWhiteBrush);
            Record(w, DeleteObject, 1);
            return records;
        }

        /// <summary>The colour as 0xRRGGBB with each channel rounded to one of 8 levels.</summary>
        private static int Quantize(int argb)
        {
            int c = 0;
            for (int shift = 16; shift >= 0; shift -= 8)
                c = (c << 8) | ((((argb >> shift) & 0xFF) * 7 + 127) / 255 * 255 / 7);
            return c;
        }

        private static void Record(BinaryWriter w, int type, params uint[] values)
        {
            w.Write(type);
            w.Write(8 + 4 * values.Length);
            foreach (uint v in values)
                w.Write(v);
        }

        private static void Ints(BinaryWriter w, params int[] values)
        {
            foreach (int v in values)
                w.Write(v);
        }

        /// <summary>One EMR_POLYPOLYGON16 record: each rectangle as a four-point polygon.</summary>
        private static void WritePolygons(BinaryWriter w, List<Rectangle> rects)
        {
            Rectangle bounds = rects[0];
            foreach (Rectangle r in rects)
                bounds = Rectangle.Union(bounds, r);
            w.Write(PolyPolygon16);
            w.Write(32 + 20 * rects.Count);
            Ints(w, bounds.Left, bounds.Top, bounds.Right - 1, bounds.Bottom - 1, rects.Count, 4 * rects.Count);
            foreach (Rectangle r in rects)
                w.Write(4);
            foreach (Rectangle r in rects)
            {
                foreach (Point p in new[] { new Point(r.Left, r.Top), new Point(r.Right, r.Top), new Point(r.Right, r.Bottom), new Point(r.Left, r.Bottom) })
                {
                    w.Write((short)p.X);
                    w.Write((short)p.Y);
                }
            }
        }
    }
}
