/*
 * Shows one vehicle outline inspection in a ReportViewer and can draw laser contour pictures for
 * it. display_Asm loads the record, its vehicle-type settings, its image paths and its correction
 * history through Form1.vcmlogin, cuts their delimited string fields into report parameters and
 * refreshes the viewer. When no stored back laser picture exists, init_data on Form1.printcontrol
 * takes over: readDataFileStream parses and scales a contour data file into four flat point
 * buffers, init_data copies them into [n,3] arrays, and ref_imagedataLeft paints the arrays into
 * 500×300 images that are saved as JPEG files. Buffers, arrays, counts and images are shared
 * instance state, so these steps only work in that order.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using zhInter;
using Microsoft.Reporting.WinForms;
using Emgu.CV;
using Emgu.CV.UI;
using Emgu.CV.Structure;
using System.Text.RegularExpressions;
using SYS_MODEL;

namespace vehicleContour
{
    public partial class reportViewSd : Form
    {
        enum DataType { zongheline, jixianxianjian, jixianxieshu }   // line type field 6 of a data file header; zongheline is the default
        /// <summary>
        /// Rows of scaled points copied by init_data from the matching buffer: column 0 is the
        /// lateral image coordinate, column 1 the height coordinate and column 2 the lengthwise
        /// coordinate. arrayleft and arrayright hold samples whose height passed y &gt; 0; the Top
        /// arrays hold only those above 300.
        /// </summary>
        private float[,] arrayleft;
        private float[,] arrayright;
        private float[,] arrayleftTop;
        private float[,] arrayrightTop;
        /// <summary>
        /// Row counts of the four arrays, each the buffer Count divided by 3; ref_imagedataLeft
        /// loops up to these, so they must be set together with the arrays.
        /// </summary>
        private int vertexarraycountLeft;
        private int vertexarraycountRight;
        private int vertexarraycountLeftTop;
        private int vertexarraycountRightTop;
        /// <summary>
        /// Flat point buffers: every accepted sample appends three floats in the order lateral,
        /// height, lengthwise position, so Count is always a multiple of 3 and entries j, j+1, j+2
        /// belong to one point. The readers first store values in the data file's units and then
        /// rewrite them in place as image coordinates.
        /// </summary>
        private List<float> databufferLeft = new List<float>();
        private List<float> databufferLeftTop = new List<float>();
        /// <summary>
        /// These two right-side buffers are static, so every instance of the form uses the same
        /// lists; a read on any instance clears and refills them for all instances.
        /// </summary>
        private static List<float> databufferRight = new List<float>();
        private static List<float> databufferRightTop = new List<float>();
        /// <summary>
        /// Output images of ref_imagedataLeft: img1 plots the lengthwise coordinate against height,
        /// img2 the lengthwise coordinate against the lateral one. display_Asm saves img1 and img2
        /// of Form1.printcontrol to disk.
        /// </summary>
        private Image<Bgr, Byte> img1;
        private Image<Bgr, Byte> img2;
        private Image<Bgr, Byte> img3;

        /// <summary>
        /// Set from the record's LENGTH in display_Asm before contour drawing; parsed with
        /// int.Parse, so a non-integer LENGTH throws there.
        /// </summary>
        public int vehicleLength = 0;
        /// <summary>
        /// Overall width in the data file's units; each reader replaces it from the header or a
        /// default, and lateral values are taken relative to width / 2 with integer division.
        /// </summary>
        private int width = 5000;
        /// <summary>
        /// Lengthwise start value, overwritten by each reader: readData stores the header value
        /// minus 1000, readDataFileStream the header value as read.
        /// </summary>
        private int startlength = 1600;
        /// <summary>
        /// Reference heights that left and right height samples are measured against; both become
        /// 4500 when a file has no header line.
        /// </summary>
        private int leftheight=0;
        private int rightheight=0;
        /// <summary>
        /// Height used to centre the vertical axis: the transforms subtract vehicleheight / 2
        /// (integer division), so 3000 puts height 1500 on image row 150. display_Asm overwrites it
        /// from the record's HEIGHT.
        /// </summary>
        private int vehicleheight = 3000;
        /// <summary>
        /// Lengthwise offset from the header, added only to left-side points in readDataFileStream
        /// so they shift against the right side before scaling.
        /// </summary>
        private int leftbeforeright = 0;
        private double k = 1;

        /// <summary>
        /// The report file in the program folder, without ".rdlc". The views of the other report
        /// styles (reportViewASM, reportViewZc …) are this form with their own report file.
        /// </summary>
        private readonly string reportName = "ReportContourSd";

        /// <summary>
        /// Designer constructor; reportName keeps its default, so display_Asm loads
        /// ReportContourSd.rdlc from the startup folder.
        /// </summary>
        public reportViewSd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lets a derived form supply its own report file name; this() runs InitializeComponent
        /// first, and the readonly field can still be assigned because this is a constructor.
        /// </summary>
        protected reportViewSd(string reportName) : this()
        {
            this.reportName = reportName;
        }

        /// <summary>
        /// Bound to Load in InitializeComponent but empty, so the viewer shows nothing until
        /// display_Asm is called.
        /// </summary>
        private void reportView_Load(object sender, EventArgs e)
        {
          
            
        }

        /// <summary>
        /// Parses a contour data file into databufferLeft and databufferRight and scales both to
        /// image coordinates in place. Unlike readDataFileStream it keeps only points above height
        /// 300, uses a 150 margin on the right side, measures height as raw value minus reference
        /// height and neither clears nor fills the Top buffers. The file needs at least one data
        /// line after the optional header, and each line needs cnt comma-separated values in all
        /// four lists.
        /// </summary>
        private void readData(string filename)
        {

            // FileMode.Open needs an existing file and throws FileNotFoundException otherwise;
            // both streams are closed at the end of the method.
            FileStream MyFs = new FileStream(filename, FileMode.Open);
            StreamReader reader1 = new StreamReader(MyFs);
            reader1.BaseStream.Seek(0, SeekOrigin.Begin);
            string tmp = "";
            int linetype = (int)DataType.zongheline;
            // Only the left and right buffers are emptied here; the Top buffers keep whatever an
            // earlier read left in them.
            databufferLeft.Clear();
            databufferRight.Clear();
            // The first line decides between header and data; on an empty file ReadLine returns
            // null and Contains throws NullReferenceException.
            string line = reader1.ReadLine();
            // A header line holds ';'-separated 'name:value' fields; fields 1 to 6 give width,
            // left and right reference heights, start length, the left offset and the line type,
            // each read as the integer after the first ':'. The header is then skipped by reading
            // the next line.
            if (line.Contains("background"))
            {
                width = int.Parse(line.Split(';')[1].Split(':')[1]);
                leftheight = int.Parse(line.Split(';')[2].Split(':')[1]);
                rightheight = int.Parse(line.Split(';')[3].Split(':')[1]);
                // Here the start length is stored 1000 lower than the file value, e.g. 19000
                // becomes 18000.
                startlength = int.Parse(line.Split(';')[4].Split(':')[1])-1000;
                leftbeforeright = int.Parse(line.Split(';')[5].Split(':')[1]);
                linetype = int.Parse(line.Split(';')[6].Split(':')[1]);
                line = reader1.ReadLine();
            }
            else
            {
                // Without a header the first line is already data; width and start length come
                // from the shared Form1.backdata settings and linetype stays zongheline, so cnt is
                // 251.
                width = Form1.backdata.WIDTH;
                leftheight = 4500;
                rightheight = 4500;
                startlength = Form1.backdata.STARTLENGTH;
            }
            // Samples per list: 181 when linetype is 1, otherwise 251. Each list is indexed up to
            // cnt - 1, so a shorter list throws IndexOutOfRangeException and extra values are
            // ignored.
            int cnt = (linetype == 1) ? 181 : 251;
            List<float> lengthlist = new List<float> { };
            // Reads data lines until end of file or the first empty line; anything after an empty
            // line is ignored.
            while (line != null && line != "")
            {
                string[] values = line.Split(';');
                string count = values[0];
                // The integer after ':' in the first field is the lengthwise position of the whole
                // line; every sample of the line shares it, and lengthlist collects it to find the
                // scanned span.
                float value0 = (int.Parse(count.Split(':')[1]));
                float[] xl = new float[cnt];
                float[] yl = new float[cnt];
                
                float[] xli = new float[cnt];
                float[] yli = new float[cnt];
                lengthlist.Add(value0);
                for (int i = 0; i <= cnt - 1; i++)
                {
                    // Lateral value is width / 2 minus the raw sample, with integer division:
                    // width 4500 and raw 2000 give 250. Height is the raw sample minus leftheight
                    // or rightheight.
                    xl[i] = (width / 2 - int.Parse(values[1].Split(',')[i]));
                    yl[i] = (int.Parse(values[2].Split(',')[i]) - leftheight);
                    xli[i] = (width / 2 - int.Parse(values[3].Split(',')[i]));
                    yli[i] = (int.Parse(values[4].Split(',')[i]) - rightheight);

                        // Left points are kept when 0 < x < width/2 - 200 and height > 300; with
                        // width 4500 that means 0 < x < 2050.
                        if ((xl[i] < ((width/2) - 200)) && (xl[i]>0))
                        {
                            if (yl[i] > 300)
                            {
                                databufferLeft.Add(xl[i]);
                                databufferLeft.Add(yl[i]);
                                databufferLeft.Add(value0);
                            }
                        }
                        // The right side uses a 150 margin instead of 200, so with width 4500 it
                        // keeps 0 < x < 2100.
                        if ((xli[i] > 0) && (xli[i] < ((width / 2) - 150)))
                        {
                            if (yli[i] > 300)
                            {
                                databufferRight.Add(xli[i]);
                                databufferRight.Add(yli[i]);
                                
                                databufferRight.Add(value0);
                            }
                        }

                }
                line = reader1.ReadLine();
            }
                // Scale L is the smallest of three fits: 500 pixels over the scanned length, 300
                // pixels over leftheight + 200, and 300 pixels over Form1.backdata.WIDTH.
                // lengthlist.Max throws InvalidOperationException when there are no data lines,
                // and a single data line gives length 0, so L1 is positive infinity and L2 or L3
                // is chosen.
                double length = lengthlist.Max()-lengthlist.Min();
                double L1 = 500.0 / length;
                double L2 = 300.0 / (leftheight+200);
            double L3 = 300.0 / (Form1.backdata.WIDTH*1.0);
                double L = L1;
                if (L2 < L)
                    L = L2;
            if (L3 < L)
                L = L3;
                // Maps each triple in place: lateral to 150 - x*L, height to 150 + (y -
                // vehicleheight/2)*L and position to 250 - (p - length/2)*L, which centres the
                // positions on column 250 only when the smallest position is 0.
                for (int j = 0; j < databufferLeft.Count(); j = j + 3)
                {
                    databufferLeft[j] = (float)(150 - databufferLeft[j] * L);
                    databufferLeft[j + 1] = (float)(150 + (databufferLeft[j + 1] - vehicleheight / 2) * L);
                    databufferLeft[j + 2] = (float)(250 - (databufferLeft[j + 2] - length / 2) * L);
                }
                for (int j = 0; j < databufferRight.Count(); j = j + 3)
                {
                    databufferRight[j] = (float)(150 - databufferRight[j] * L);
                    databufferRight[j + 1] = (float)(150 + (databufferRight[j + 1] - vehicleheight / 2) * L);
                    databufferRight[j + 2] = (float)(250 - (databufferRight[j + 2] - length / 2) * L);
                }
                reader1.Close();
                reader1.Dispose();
                MyFs.Close();
                MyFs.Dispose();
                Console.Write(tmp);
        }
        /// <summary>
        /// Parser used by init_data: reads the header or defaults, reads every data line into the
        /// four buffers and rewrites them in place as image coordinates for ref_imagedataLeft.
        /// Samples go to databufferLeft or databufferRight when their height is above 0 and also to
        /// the Top buffers when above 300, so each Top buffer is a subset of its side buffer.
        /// </summary>
        private void readDataFileStream(string filename)
        {
            // Mirror flag from header field 7; 0 unless the header supplies another integer, and
            // used only to pick cnt for zongheline files.
            int mirror = 0;
            FileStream MyFs = new FileStream(filename, FileMode.Open);
            MyFs.Seek(0, SeekOrigin.Begin);
            StreamReader reader1 = new StreamReader(MyFs);
            reader1.BaseStream.Seek(0, SeekOrigin.Begin);
            string tmp = "";
            int linetype = (int)DataType.zongheline;
            // All four buffers are emptied first; the right two are static, so this also empties
            // them for every other instance.
            databufferLeft.Clear();
            databufferRight.Clear();
            databufferLeftTop.Clear();
            databufferRightTop.Clear();
            //读取第一行，判断该记录是否是背景数据
            string line = reader1.ReadLine();
            // Same header layout as readData, with fields 6 (line type) and 7 (mirror) optional.
            if (line.Contains("background"))
            {
                width = int.Parse(line.Split(';')[1].Split(':')[1]);
                leftheight = int.Parse(line.Split(';')[2].Split(':')[1]);
                rightheight = int.Parse(line.Split(';')[3].Split(':')[1]);
                // Start length is stored as read, without the 1000 subtracted in readData.
                startlength = int.Parse(line.Split(';')[4].Split(':')[1]);
                leftbeforeright = int.Parse(line.Split(';')[5].Split(':')[1]);
                // A header with fewer than seven fields throws IndexOutOfRangeException here and a
                // non-integer value throws FormatException; both fall back to zongheline.
                try
                {
                    linetype = int.Parse(line.Split(';')[6].Split(':')[1]);
                }
                catch
                {
                    linetype = (int)DataType.zongheline;
                }
                try
                {
                    // Same fallback for the mirror field: missing or unparsable gives 0.
                    mirror = int.Parse(line.Split(';')[7].Split(':')[1]);
                }
                catch
                {
                    mirror = 0;
                }
                line = reader1.ReadLine();
            }
            else
            {
                // Fixed defaults when the first line is data: width and both reference heights
                // 4500, start length 18000; linetype and mirror stay 0, giving cnt 181.
                width = 4500;
                leftheight = 4500;
                rightheight = 4500;
                startlength = 18000;
            }
            int cnt = 0;
            // Samples per list by line type: zongheline gives 181, or 361 when mirror is nonzero;
            // jixianxianjian and jixianxieshu give 258; any other number gives 251. A header whose
            // fields 6 and 7 read 'a:0' and 'b:1' therefore yields 361.
            switch (linetype)
            {
                case (int)DataType.zongheline:
                    cnt = (mirror == 0) ?181 : 361;
                    break;
                case (int)DataType.jixianxianjian:
                    cnt = 258;
                    break;
                case (int)DataType.jixianxieshu:
                    cnt = 258;
                    break;
                default:
                    cnt = 251;
                    break;
            }
            // Collects each line's position so the span and the maximum can be found once all
            // lines are read.
            List<float> lengthlist = new List<float> { };
            while (line != null && line != "")
            {

                string[] values = line.Split(';');
                string count = values[0];
                // Position of the whole line, from the integer after ':' in field 0; every kept
                // sample of the line carries it as its third value.
                float value0 = (int.Parse(count.Split(':')[1]));
                string[] strxl = values[1].Split(',');
                string[] stryl = values[2].Split(',');
                string[] strxli = values[3].Split(',');
                string[] stryli = values[4].Split(',');
                float[] xl = new float[cnt];
                float[] yl = new float[cnt];
                float[] xli = new float[cnt];
                float[] yli = new float[cnt];
                // ConvertAll replaces the preallocated arrays with arrays as long as the comma
                // lists, converting through stringTofloatLX/LY/RX/RY, which read width, leftheight
                // and rightheight as set from the header above. The loop below indexes to cnt - 1,
                // so a list with fewer than cnt values throws IndexOutOfRangeException and extra
                // values are skipped; a non-integer value throws FormatException from int.Parse.
                xl = Array.ConvertAll<string, float>(strxl, stringTofloatLX);
                yl = Array.ConvertAll<string, float>(stryl, stringTofloatLY);
                xli = Array.ConvertAll<string, float>(strxli, stringTofloatRX);
                yli = Array.ConvertAll<string, float>(stryli, stringTofloatRY);
                lengthlist.Add(value0);
                

                for (int i = 0; i <= cnt - 1; i++)
                {
                    
                    // A left sample is kept only when 0 < x < width/2 - 200; with width 4500 that
                    // is below 2050. Heights above 0 go to databufferLeft and heights above 300
                    // also to databufferLeftTop, so one sample can be stored twice.
                    if ((xl[i] < ((width/2) - 200)) && (xl[i]>0))
                    {
                        if (yl[i] > 0)
                        {
                            databufferLeft.Add(xl[i]);
                            databufferLeft.Add(yl[i]);
                            databufferLeft.Add(value0);
                        }
                        if (yl[i] > 300)
                        {
                            databufferLeftTop.Add(xl[i]);
                            databufferLeftTop.Add(yl[i]);
                            databufferLeftTop.Add(value0);
                        }
                        
                    }
                    // The right side uses the same 200 margin as the left in this reader.
                    if ((xli[i] > 0) && (xli[i] < ((width/2) - 200)))
                    {
                        if (yli[i] > 0)
                        {
                            databufferRight.Add(xli[i]);
                            databufferRight.Add(yli[i]);
                            databufferRight.Add(value0);
                        }
                        if (yli[i] > 300)
                        {
                            databufferRightTop.Add(xli[i]);
                            databufferRightTop.Add(yli[i]);
                            
                            databufferRightTop.Add(value0);
                        }
                    }

                }
                line = reader1.ReadLine();
            }
                // length is the span of positions and length2 the largest one; both feed the
                // lengthwise mapping below. A file with only a header leaves lengthlist empty, and
                // Max then throws InvalidOperationException.
                double length = lengthlist.Max() - lengthlist.Min();
                double length2 = lengthlist.Max();
                // Worked example: positions 1000 to 6000 give length 5000 and L1 0.1; leftheight
                // 4500 gives L2 = 300/4700 ≈ 0.0638; Form1.backdata.WIDTH 4500 gives L3 ≈ 0.0667,
                // so L ≈ 0.0638. A single data line gives length 0 and L1 infinity, leaving L2 or
                // L3.
                double L1 = 500.0 / length;
                double L2 = 300.0 / (leftheight+200);
                double L3 = 300.0 / (Form1.backdata.WIDTH * 1.0);
                double L = L1;
                if (L2 < L)
                    L = L2;
                if (L3 < L)
                    L = L3;
                // Left triples become image coordinates: lateral 150 + x*L, height 150 - (y -
                // vehicleheight/2)*L, position 250 + (length2 - p - length/2 + leftbeforeright)*L.
                // With the example above, vehicleheight 3000 and leftbeforeright 0, height 3000
                // maps to row ≈ 54.3, position 6000 to column ≈ 90.4 and position 1000 to ≈ 409.6,
                // so larger positions land further left and the span centres on column 250.
                for (int j = 0; j < databufferLeft.Count(); j = j + 3)
                {
                    databufferLeft[j] = (float)(150 + (databufferLeft[j]) * L);
                    databufferLeft[j + 1] = (float)(150 - (databufferLeft[j + 1] - vehicleheight / 2) * L);
                    databufferLeft[j + 2] = (float)(250 + (length2 - databufferLeft[j + 2] - length / 2 + leftbeforeright) * L);
                }
                // Right lateral values are subtracted from 150 instead of added, so in the top
                // view right points fall on the other side of row 150 from left points;
                // leftbeforeright is not applied.
                for (int j = 0; j < databufferRight.Count(); j = j + 3)
                {
                    databufferRight[j] = (float)(150 - (databufferRight[j]) * L);
                    databufferRight[j + 1] = (float)(150 - (databufferRight[j + 1] - vehicleheight / 2) * L);
                    databufferRight[j + 2] = (float)(250 + (length2 - databufferRight[j + 2] - length / 2) * L);
                }
                // Each Top buffer uses exactly the formulas of its side buffer, so a sample stored
                // in both maps to the same pixel.
                for (int j = 0; j < databufferLeftTop.Count(); j = j + 3)
                {
                    databufferLeftTop[j] = (float)(150 + (databufferLeftTop[j]) * L);
                    databufferLeftTop[j + 1] = (float)(150 - (databufferLeftTop[j + 1] - vehicleheight / 2) * L);
                    databufferLeftTop[j + 2] = (float)(250 + (length2 - databufferLeftTop[j + 2] - length / 2 + leftbeforeright) * L);
                }
                for (int j = 0; j < databufferRightTop.Count(); j = j + 3)
                {
                    databufferRightTop[j] = (float)(150 - (databufferRightTop[j]) * L);
                    databufferRightTop[j + 1] = (float)(150 - (databufferRightTop[j + 1] - vehicleheight / 2) * L);
                    databufferRightTop[j + 2] = (float)(250 + (length2 - databufferRightTop[j + 2] - length / 2) * L);
                }
                reader1.Close();
                reader1.Dispose();
                MyFs.Close();
                MyFs.Dispose();
                Console.Write(tmp);
        }
        /// <summary>
        /// Converter for left lateral samples: width / 2 minus the integer, e.g. width 4500 and
        /// '1000' give 1250; the subtraction is done in integers before the cast to float.
        /// </summary>
        public float stringTofloatLX(string s)
        {
            return (float)(width / 2 - (int.Parse(s)));
        }
        /// <summary>
        /// Left height as leftheight minus the sample, e.g. 4500 - 1500 = 3000, the opposite sign
        /// convention to readData's raw minus reference.
        /// </summary>
        public float stringTofloatLY(string s)
        {
            return (float)(leftheight-((int.Parse(s))));
        }
        /// <summary>
        /// Same formula as stringTofloatLX, applied to the right-side list.
        /// </summary>
        public float stringTofloatRX(string s)
        {
            return (float)(width / 2 - (int.Parse(s)));
        }
        /// <summary>
        /// Right height measured against rightheight, e.g. 4500 - 4000 = 500.
        /// </summary>
        public float stringTofloatRY(string s)
        {
            return (float)(rightheight-((int.Parse(s))));
        }
        /// <summary>
        /// Loads a contour data file and rebuilds all arrays and images; returns false without
        /// touching any state when the file does not exist, true after drawing. display_Asm calls
        /// it on Form1.printcontrol and then saves that instance's img1 and img2.
        /// </summary>
        private bool init_data(string filename)
        {
            if (File.Exists(filename))
            {
                readDataFileStream(filename);
                // Each buffer holds whole triples, so integer division by 3 gives the point count
                // exactly.
                vertexarraycountLeft = databufferLeft.Count() / 3;
                vertexarraycountRight = databufferRight.Count() / 3;
                vertexarraycountLeftTop = databufferLeftTop.Count() / 3;
                vertexarraycountRightTop = databufferRightTop.Count() / 3;
                // Arrays are reallocated on every call, so no points from an earlier file remain.
                arrayleft = new float[vertexarraycountLeft, 3];
                arrayright = new float[vertexarraycountRight, 3];
                arrayleftTop = new float[vertexarraycountLeftTop, 3];
                arrayrightTop = new float[vertexarraycountRightTop, 3];
                // Row i takes buffer entries 3i, 3i+1 and 3i+2, keeping the lateral, height,
                // position order.
                for (int i = 0; i < vertexarraycountLeft; i++)
                {
                    arrayleft[i, 0] = databufferLeft[i * 3];
                    arrayleft[i, 1] = databufferLeft[i * 3 + 1];
                    arrayleft[i, 2] = databufferLeft[i * 3 + 2];
                }
                for (int i = 0; i < vertexarraycountRight; i++)
                {
                    arrayright[i, 0] = databufferRight[i * 3];
                    arrayright[i, 1] = databufferRight[i * 3 + 1];
                    arrayright[i, 2] = databufferRight[i * 3 + 2];
                }
                for (int i = 0; i < vertexarraycountLeftTop; i++)
                {
                    arrayleftTop[i, 0] = databufferLeftTop[i * 3];
                    arrayleftTop[i, 1] = databufferLeftTop[i * 3 + 1];
                    arrayleftTop[i, 2] = databufferLeftTop[i * 3 + 2];
                }
                for (int i = 0; i < vertexarraycountRightTop; i++)
                {
                    arrayrightTop[i, 0] = databufferRightTop[i * 3];
                    arrayrightTop[i, 1] = databufferRightTop[i * 3 + 1];
                    arrayrightTop[i, 2] = databufferRightTop[i * 3 + 2];
                }
                // Drawing must follow the copy, because ref_imagedataLeft reads only the arrays
                // and counts.
                ref_imagedataLeft();
                return true;
            }
            else
            {
                return false;
            }
           
        }
        /// <summary>
        /// Paints the arrays into new 500×300 images: img1 from arrayleft and arrayright with
        /// column = position coordinate and row = height coordinate, img2 from both Top arrays with
        /// row = lateral coordinate. Colours come from Form1.backdata at call time; the arrays and
        /// counts must already be set by init_data.
        /// </summary>
        public void ref_imagedataLeft()
        {
            img1 = null;
            img2 = null;
            // Emgu's Bgr takes blue, green, red in that order, so the Back fields fill the whole
            // image before points are painted.
            img1 = new Image<Bgr, Byte>(500, 300, new Bgr(Form1.backdata.Backblue, Form1.backdata.Backgreen, Form1.backdata.Backred));
            for (int i = 0; i < vertexarraycountLeft; i++)
            {
                try
                {
                    // Casting to int truncates toward zero, so 90.9 becomes column 90 and -0.5
                    // becomes 0, which the bounds test then rejects.
                    int x = (int)(arrayleft[i, 2]);
                    int y = (int)(arrayleft[i, 1]);
                    

                    // Only points strictly inside are painted: row 0 and column 0 are excluded
                    // along with anything outside 500×300, so points scaled out of range are
                    // dropped silently.
                    if (x > 0 && x < 500 && y > 0 && y < 300)
                    {
                        // Emgu's indexer is [row, column], hence y before x.
                        img1[y, x] = new Bgr(Form1.backdata.Frontblue, Form1.backdata.Frontgreen, Form1.backdata.Frontred);
                    }
                }
                catch (SystemException e)
                {

                }
            }
            // Right-side points go into the same img1, so both sides overlay in one picture.
            for (int i = 0; i < vertexarraycountRight; i++)
            {
                try
                {
                    int x = (int)(arrayright[i, 2]);
                    int y = (int)(arrayright[i, 1]);
                    if (x > 0 && x < 500 && y > 0 && y < 300)
                    {
                        img1[y, x] = new Bgr(Form1.backdata.Frontblue, Form1.backdata.Frontgreen, Form1.backdata.Frontred);
                    }
                }
                catch (SystemException e)
                {

                }
            }
            // img2 takes its row from column 0, the lateral coordinate, so left points sit below
            // row 150 and right points above it.
            img2 = new Image<Bgr, Byte>(500, 300, new Bgr(Form1.backdata.Backblue, Form1.backdata.Backgreen, Form1.backdata.Backred));
            for (int i = 0; i < vertexarraycountLeftTop; i++)
            {
                try
                {
                    int x = (int)(arrayleftTop[i, 2]);
                    int y = (int)(arrayleftTop[i, 0]);
                    if (x > 0 && x < 500 && y > 0 && y < 300)
                    {
                        img2[y, x] = new Bgr(Form1.backdata.Frontblue, Form1.backdata.Frontgreen, Form1.backdata.Frontred);
                    }
                }
                catch (SystemException e)
                {

                }
            }
            // img3 is created with the background colour only; the loop that follows paints the
            // right Top points into img2 alongside the left ones.
            img3 = new Image<Bgr, Byte>(500, 300, new Bgr(Form1.backdata.Backblue, Form1.backdata.Backgreen, Form1.backdata.Backred));
            for (int i = 0; i < vertexarraycountRightTop; i++)
            {
                try
                {
                    int x = (int)(arrayrightTop[i, 2]);
                    int y = (int)(arrayrightTop[i, 0]);
                    if (x > 0 && x < 500 && y > 0 && y < 300)
                    {
                        img2[y, x] = new Bgr(Form1.backdata.Frontblue, Form1.backdata.Frontgreen, Form1.backdata.Frontred);
                    }
                }
                catch (SystemException e)
                {

                }
            }

        }
        /// <summary>
        /// MatchEvaluator for the offset text: prefixes '±' to each matched digit run, e.g. '50'
        /// becomes '±50'. The format string never holds braces because the match is digits only.
        /// </summary>
        private string OutPutMatch(Match match)
        {
            return string.Format("±" + match.Value);
        }
        /// <summary>
        /// Loads the record with id clid and fills every report parameter, choosing between two
        /// parameter sets by the number of '/' parts in the second ';' field of YL4. Any exception
        /// propagates to the caller and the report is then not refreshed; when the record's CLID or
        /// the image entry's LSH is '-2', no parameters are set and only the refresh runs.
        /// </summary>
        public void display_Asm(string clid)
        {
            #region
            // Releases the sandbox AppDomain and disposes the LocalReport before it is configured
            // again for this record.
            reportViewer1.LocalReport.ReleaseSandboxAppDomain();
            reportViewer1.LocalReport.Dispose();
            reportViewer1.Visible = true;
            reportViewer1.LocalReport.EnableExternalImages = true;
            
            // The report definition is read from reportName.rdlc in the startup folder.
            reportViewer1.LocalReport.ReportPath = Application.StartupPath + "\\" + reportName + ".rdlc";
  
            string nowtime = DateTime.Now.ToShortDateString();
            
                try
                {
                    // Three lookups through Form1.vcmlogin: the record by clid, the vehicle-type
                    // settings by the part of CLLX after '_', and the image directories by the
                    // record's LSH. A CLLX without '_' makes index 1 throw
                    // IndexOutOfRangeException.
                    recordModel model = Form1.vcmlogin.getCarInfatDetectListByCLID(clid);
                    string cllx = model.CLLX.Split('_')[1];
                    cllxModel cllxmodel = Form1.vcmlogin.getCllxContentByName(cllx);
                    IMAGEModel imagemodel = Form1.vcmlogin.getImageDirByLSH(model.LSH);
                    // When either CLID or LSH equals '-2' the whole block is skipped and the
                    // report is refreshed without parameters.
                    if (model.CLID != "-2" && imagemodel.LSH != "-2")
                    {
                        // Correction history for the record's LSH; each row's modifycontent is
                        // ';'-separated and is read at fields 1 to 4, so it needs at least five
                        // fields.
                        DataTable dataModifyReason = Form1.vcmlogin.getAllModifyRecord(model.LSH).Tables[0];
                        string prevalue = "";
                        string prewc = "";
                        string premodify = "";
                        string l_reason = "";
                        string w_reason = "";
                        string h_reason = "";
                        // Becomes true only when history rows exist; it then selects
                        // pre-correction values and fills the correction columns in both parameter
                        // sets.
                        bool modifySD = false;
                        string bz = "";
                        if (dataModifyReason != null)
                        {
                            if (dataModifyReason.Rows.Count > 0)
                            {

                                string reason = "";
                                // The remark text is built from row 0 only: its modifytime
                                // reformatted as yyyy-MM-dd HH:mm:ss, field 3 of modifycontent as
                                // the reason, the username, and field 1 as the earlier outline
                                // data.
                                bz = "该车于(" + DateTime.Parse(dataModifyReason.Rows[0]["modifytime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss") + ")因为(" + dataModifyReason.Rows[0]["modifycontent"].ToString().Split(';')[3] + ")由(" + dataModifyReason.Rows[0]["username"].ToString() + ")进行修正,原始外廓数据为： " + dataModifyReason.Rows[0]["modifycontent"].ToString().Split(';')[1];
                                // prevalue comes from the last row while prewc and premodify come
                                // from row 0; all three are later split on '×' into length, width
                                // and height parts, e.g. '12000×2500×3800' gives three values.
                                prevalue = dataModifyReason.Rows[dataModifyReason.Rows.Count - 1]["modifycontent"].ToString().Split(';')[1];
                                prewc = dataModifyReason.Rows[0]["modifycontent"].ToString().Split(';')[2];
                                // Reasons of all rows are joined without a separator and handed to
                                // createreason, which finds item numbers in the combined text.
                                for (int i = 0; i < dataModifyReason.Rows.Count; i++)
                                {
                                    reason = reason + dataModifyReason.Rows[i]["modifycontent"].ToString().Split(';')[3];
                                }
                                createreason(reason, out l_reason, out w_reason, out h_reason);
                                premodify = dataModifyReason.Rows[0]["modifycontent"].ToString().Split(';')[4];
                                modifySD = true;
                            }
                        }
                        string picturefront = "";
                        string pictureback = "";
                        // Laser pictures start at the error image so every laser path that no
                        // branch sets still points at tempjpeg\errorimage.jpg.
                        string picturelaserfront = "file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                        string picturelaserback = "file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                        string imagepath = "";
                        // Contour data file path, built only when the record has LWH set: the
                        // first character of YL3 is dropped and the rest appended to the startup
                        // folder.
                        if (model.LWH)
                           imagepath = Application.StartupPath + model.YL3.Remove(0, 1);
                        string CXJSZM = "";
                        string ZBZLBZ = "";
                        // The limit note is produced only when LENGTHBZ contains ';' and
                        // Form1.backdata.Gb1589 is 'Y'; it takes the second ';' field of each of
                        // LENGTHBZ, WIDTHBZ and HEIGHTBZ.
                        if (model.LENGTHBZ.Contains(";"))
                        {
                            if (Form1.backdata.Gb1589 == "Y")
                                ZBZLBZ = "(外廓尺寸的最大限值:长度：" + model.LENGTHBZ.Split(';')[1] + "/宽度：" + model.WIDTHBZ.Split(';')[1] + "/高度：" + model.HEIGHTBZ.Split(';')[1] + ")";
                            else
                                ZBZLBZ = "";
                        }

                        // Joins the non-empty '/' parts of YL4's first ';' field with '/', e.g.
                        // '1300//1400/' becomes '1300/1400'; the trailing '/' is removed only when
                        // something was added.
                        if (model.YL4 != "" && model.YL4 != null)
                        {
                            string[] strzongjiao = model.YL4.Split(';')[0].Split('/');
                            for (int i = 0; i < strzongjiao.Count(); i++)
                            {
                                if (strzongjiao[i] != "")
                                    CXJSZM = CXJSZM + strzongjiao[i] + "/";
                            }
                            if (CXJSZM.Length > 0)
                                CXJSZM = CXJSZM.Remove(CXJSZM.Length - 1);
                        }
                        // The front photo path is the stored directory without its first
                        // character, under the startup folder; a missing file falls back to the
                        // error image.
                        if (imagemodel.IMAGEFRONTDIR != "")
                        {
                            if (System.IO.File.Exists(Application.StartupPath + imagemodel.IMAGEFRONTDIR.Remove(0, 1)))
                            {
                                picturefront = "file:///" + Application.StartupPath + imagemodel.IMAGEFRONTDIR.Remove(0, 1);
                            }
                            else
                                picturefront = "file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";

                            // The laser picture is looked up beside the photo by replacing its
                            // last four characters with 'Laser.jpg', e.g. stored 'Xpic\a.jpg'
                            // gives the startup folder + 'pic\aLaser.jpg'.
                            if (System.IO.File.Exists(Application.StartupPath + imagemodel.IMAGEFRONTDIR.Remove(imagemodel.IMAGEFRONTDIR.Length - 4, 4).Remove(0, 1) + "Laser.jpg"))
                            {
                                string imagelaser = imagemodel.IMAGEFRONTDIR.Remove(imagemodel.IMAGEFRONTDIR.Length - 4, 4) + "Laser.jpg";
                                picturelaserfront = "file:///" + Application.StartupPath + imagelaser.Remove(0, 1);
                            }
                            else
                                picturelaserfront = "file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                        }
                        else
                        {
                            picturefront = "file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                            picturelaserfront = "file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                        }

                        // Back photo and back laser picture follow the same path rules as the
                        // front ones, with one extra fallback to rendering.
                        if (imagemodel.IMAGEBACKDIR != "")
                        {
                            if (System.IO.File.Exists(Application.StartupPath + imagemodel.IMAGEBACKDIR.Remove(0, 1)))
                            {
                                pictureback = "file:///" + Application.StartupPath + imagemodel.IMAGEBACKDIR.Remove(0, 1);
                            }
                            else
                                pictureback = "file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";

                            // When no stored back laser picture exists but a contour data file
                            // path was built, both laser pictures are instead rendered from the
                            // data file.
                            if (System.IO.File.Exists(Application.StartupPath + imagemodel.IMAGEBACKDIR.Remove(imagemodel.IMAGEBACKDIR.Length - 4, 4).Remove(0, 1) + "Laser.jpg"))
                            {
                                string imagelaser = imagemodel.IMAGEBACKDIR.Remove(imagemodel.IMAGEBACKDIR.Length - 4, 4) + "Laser.jpg";
                                picturelaserback = "file:///" + Application.StartupPath + imagelaser.Remove(0, 1);
                            }
                            else if (imagepath != "" && model.LWH)
                            {

                                // LENGTH and HEIGHT must be integers here; int.Parse throws
                                // FormatException otherwise and the exception leaves display_Asm.
                                // These fields belong to this form, while the drawing below runs
                                // on Form1.printcontrol.
                                vehicleLength = int.Parse(model.LENGTH);
                                vehicleheight = int.Parse(model.HEIGHT);
                                // init_data returns false when the data file is missing, leaving
                                // both laser paths at their earlier values.
                                if (Form1.printcontrol.init_data(imagepath))
                                {
                                    // img1 (position against height) is saved as laserFront.jpg
                                    // and img2 (position against lateral) as laserTop.jpg in the
                                    // picture folder, overwriting files from earlier reports; the
                                    // front laser path is replaced even if a stored front laser
                                    // picture was found.
                                    CvInvoke.cvSaveImage(Application.StartupPath + "\\picture\\laserFront.jpg", Form1.printcontrol.img1.Ptr, IntPtr.Zero);
                                    CvInvoke.cvSaveImage(Application.StartupPath + "\\picture\\laserTop.jpg", Form1.printcontrol.img2.Ptr, IntPtr.Zero);
                                    picturelaserfront = "file:///" + Application.StartupPath + "\\picture\\laserFront.jpg";
                                    picturelaserback = "file:///" + Application.StartupPath + "\\picture\\laserTop.jpg";
                                }
                            }
                            else
                                picturelaserback = "file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                        }
                        else
                        {
                            pictureback = "file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                            picturelaserback = "file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                        }
                        // Index 0 feeds the length, width, height and Hx tolerance parameters, 1
                        // the Lb one, 2 parameterZJXZ and 3 parameterZbzlXZ. All four start as the
                        // raw YL5, so without a ';' the ± markers added below are not used.
                        string[] strfinaloffset = new string[] { model.YL5, model.YL5, model.YL5, model.YL5 };
                        // ([1-9]+) matches runs of nonzero digits, so a zero splits a number:
                        // '150' gives '±15' + '0' = '±150', but '105' gives '±10±5'.
                        Regex regex = new Regex("([1-9]+)");
                        string offsetvalue = regex.Replace(model.YL5, new MatchEvaluator(OutPutMatch));
                        // With a ';' the marked text is split into its fields; it then needs at
                        // least four, or index 3 below throws IndexOutOfRangeException.
                        if (offsetvalue.Contains(";"))
                            strfinaloffset = offsetvalue.Split(';');
                        // Adds the unit before each '或': mm for the first three texts and kg for
                        // the fourth, e.g. '±50或±2%' becomes '±50mm或±2%'.
                        strfinaloffset[0] = strfinaloffset[0].Replace("或", "mm或");
                        strfinaloffset[1] = strfinaloffset[1].Replace("或", "mm或");
                        strfinaloffset[2] = strfinaloffset[2].Replace("或", "mm或");
                        strfinaloffset[3] = strfinaloffset[3].Replace("或", "kg或");
                        // Up to five parts uses the first set, where ZJ5 and the total values
                        // repeat slot 0; more uses the second set, which reads slot 4 for ZJ5 and
                        // slot 5 for the totals. Both sets read slots 0 to 3 of YL4's first three
                        // ';' fields and also field 3, so YL4 needs at least four ';' fields and
                        // four '/' parts in each of its first three.
                        if (model.YL4.Split(';')[1].Split('/').Count() <= 5)
                        {
                            // Rules shared by both sets: empty source values become '/', corrected
                            // records show prevalue parts instead of LENGTH, WIDTH and HEIGHT and
                            // prewc parts in the …S parameters, and error texts shaped like
                            // 'a(b%)' split into the part before '(' and the part between '(' and
                            // '%', e.g. '12(0.3%)' gives '12' and '0.3'. GCZBZL equal to ';' means
                            // no weight result, YL8 'x;y' gives Czy x and Jsy y, and PDJG '合格'
                            // gives '通过', anything else '未通过'.
                            Microsoft.Reporting.WinForms.ReportParameter[] parameter = { new Microsoft.Reporting.WinForms.ReportParameter("parameterStationName", Form1.stationinfdata.StationName), 
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLsh", model.LSH),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterJcrq", model.JCSJ.ToString("yyyy年MM月dd日 HH:mm:ss")),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterClhp", model.CLHP),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHpzl", model.HPZL),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterVID", model.VIN),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterCZ", model.CZ),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterClxh", model.CPYS),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterCllx", model.CLLX.Split('_')[1]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterSbxh", Form1.stationinfdata.EquipName),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterSbbh", Form1.stationinfdata.EquipNumber),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterSbzzc", Form1.stationinfdata.EquipManu),

                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLength", model.LENGTH==""?"/":modifySD?prevalue.Split('×').GetValue(0).ToString():model.LENGTH),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLengthBz", model.LENGTHBZ.Split(';')[0]==""?"/":model.LENGTHBZ.Split(';')[0]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLengthXz", model.LWH?strfinaloffset[0]:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLengthPd",model.LENGTHPD==""?"/":model.LENGTHPD),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLengthS", modifySD?prewc.Split('×').GetValue(0).ToString():"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLCR", (modifySD&&l_reason!="")?l_reason+";修正量："+premodify.Split('×')[0]:"/"),

                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterWidth", model.WIDTH==""?"/":modifySD?prevalue.Split('×').GetValue(1).ToString():model.WIDTH),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterWidthBz", model.WIDTHBZ.Split(';')[0]==""?"/":model.WIDTHBZ.Split(';')[0]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterWidthXz", model.LWH?strfinaloffset[0]:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterWidthPd", model.WIDTHPD==""?"/":model.WIDTHPD),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterWidthS", modifySD?prewc.Split('×').GetValue(1).ToString():"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterWCR", (modifySD && w_reason != "") ? w_reason + ";修正量：" + premodify.Split('×')[1] : "/"),

                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHeight", model.HEIGHT=="" ? "/" : model.HEIGHT == "" ? "/" : modifySD?prevalue.Split('×').GetValue(2).ToString():model.HEIGHT),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHeightBz", model.HEIGHTBZ.Split(';')[0]==""?"/":model.HEIGHTBZ.Split(';')[0]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHeightXz", model.LWH?strfinaloffset[0]:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHeightPd", model.HEIGHTPD==""?"/":model.HEIGHTPD),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHeightS", modifySD?prewc.Split('×').GetValue(2).ToString():"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHCR", (modifySD && h_reason != "") ? h_reason + ";修正量：" + premodify.Split('×')[2] : "/"),

                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHxLength", model.HXLENGTH==""?"/":model.HXLENGTH),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHxLengthBz", model.HXLENGTH==""?"/":model.HXLENGTHBZ),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHxLengthXz", (model.LWH&&cllxmodel.HXLENGTH=="Y")?strfinaloffset[0]:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHxLengthPd", (model.LWH&&cllxmodel.HXLENGTH=="Y")?model.HXLENGTHPD:"/"),

                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHxWidth", model.HXWIDTH==""?"/":model.HXWIDTH),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHxWidthBz",model.HXWIDTHBZ==""?"/":model.HXWIDTHBZ),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHxWidthXz",( model.LWH&&cllxmodel.HXWIDTH=="Y")?strfinaloffset[0]:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHxWidthPd",(model.LWH&&cllxmodel.HXWIDTH=="Y")?model.HXWIDTHPD:"/"),

                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHxHeight", model.HXHEIGHT==""?"/":model.HXHEIGHT),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHxHeightBz",model.HXHEIGHTBZ==""?"/":model.HXHEIGHTBZ),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHxHeightXz",(model.LWH&&cllxmodel.HXHEIGHT=="Y") ?strfinaloffset[0]:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHxHeightPd", (model.LWH&&cllxmodel.HXHEIGHT=="Y")?model.HXHEIGHTPD:"/"),

                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLb", model.LB?model.LBLEFT:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLbBz",model.LB?model.LBBZ:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLbXz",model.LB?strfinaloffset[1]:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLbPd", model.LBPD == "" ? "/" : model.LBPD),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLbWc", (model.LB && model.LBWC!="")?model.LBWC:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLBABSWC",(model.LB&&model.LBWC!="")?model.LBWC.Split('(')[0]:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLBRELWC", (model.LB && model.LBWC != "") ? model.LBWC.Split('(')[1].Split('%')[0] : "/"),


                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLengthWc", model.LENGTHWC.Contains("(")?model.LENGTHWC.Split('(')[0]:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterWidthWc", model.WIDTHWC.Contains("(")?model.WIDTHWC.Split('(')[0]:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHeightWc", model.HEIGHTWC.Contains("(") ? model.HEIGHTWC.Split('(')[0] : "/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHxLengthWc", (cllxmodel.HXLENGTH=="Y"&&model.HXLENGTHWC!=null)?model.HXLENGTHWC:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHxWidthWc",(cllxmodel.HXWIDTH=="Y"&&model.HXWIDTHWC!=null)?model.HXWIDTHWC:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHxHeightWc",(cllxmodel.HXHEIGHT=="Y"&&model.HXHEIGHTWC!=null)?model.HXHEIGHTWC:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZhpd", model.PDJG=="合格"?"通过":"未通过"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZs","-"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJ1",model.YL4.Split(';')[0].Split('/')[0]==""?"/":model.YL4.Split(';')[0].Split('/')[0]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJ2",model.YL4.Split(';')[0].Split('/')[1]==""?"/":model.YL4.Split(';')[0].Split('/')[1]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJ3",model.YL4.Split(';')[0].Split('/')[2]==""?"/":model.YL4.Split(';')[0].Split('/')[2]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJ4",model.YL4.Split(';')[0].Split('/')[3]==""?"/":model.YL4.Split(';')[0].Split('/')[3]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJ5",model.YL4.Split(';')[0].Split('/')[0]==""?"/":model.YL4.Split(';')[0].Split('/')[0]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterTOTALZJBZ",model.YL4.Split(';')[1].Split('/')[0]==""?"/":model.YL4.Split(';')[1].Split('/')[0]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterTOTALZJ",model.YL4.Split(';')[0].Split('/')[0]==""?"/":model.YL4.Split(';')[0].Split('/')[0]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJXZ",model.YL4.Split(';')[1].Split('/')[0]==""?"/":strfinaloffset[2]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterTOTALZJABSWC",model.YL4.Split(';')[2].Split('/')[0]==""?"/":model.YL4.Split(';')[2].Split('/')[0].Split('(')[0]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterTOTALZJRELWC", model.YL4.Split(';')[2].Split('/')[0] == "" ? "/" : model.YL4.Split(';')[2].Split('/')[0].Split('(')[1].Split('%')[0]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJ1WC",model.YL4.Split(';')[2].Split('/')[0]==""?"/":model.YL4.Split(';')[2].Split('/')[0].Split('(')[1].Split('%')[0]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJ2WC",model.YL4.Split(';')[2].Split('/')[1]==""?"/":model.YL4.Split(';')[2].Split('/')[1]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJ3WC",model.YL4.Split(';')[2].Split('/')[2]==""?"/":model.YL4.Split(';')[2].Split('/')[2]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJ4WC",model.YL4.Split(';')[2].Split('/')[3]==""?"/":model.YL4.Split(';')[2].Split('/')[3]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJ1BZ",model.YL4.Split(';')[1].Split('/')[0]==""?"/":model.YL4.Split(';')[1].Split('/')[0]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJ2BZ",model.YL4.Split(';')[1].Split('/')[1]==""?"/":model.YL4.Split(';')[1].Split('/')[1]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJ3BZ",model.YL4.Split(';')[1].Split('/')[2]==""?"/":model.YL4.Split(';')[1].Split('/')[2]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJ4BZ",model.YL4.Split(';')[1].Split('/')[3]==""?"/":model.YL4.Split(';')[1].Split('/')[3]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJPD",model.YL4.Split(';')[3]==""?"/":model.YL4.Split(';')[3]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZzl", model.YL7),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZbzlXZ",model.ZCZBZL==""?"/":strfinaloffset[3]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZbzl",model.ZCZBZL==""?"/":model.ZCZBZL),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZbzlBZ", model.QYCZBZL==""?"/":model.QYCZBZL),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZbzlWC",model.GCZBZL==";"?"/":model.GCZBZL.Split(';')[0].Split('(')[0]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZbzlPD",model.GCZBZL==";"?"/":model.GCZBZL.Split(';')[1]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterQycZbzl",""),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterGcZbzl",""),

                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterJsy",model.YL8.Contains(";")?model.YL8.Split(';')[1]:""),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterCzy",model.YL8.Contains(";")?model.YL8.Split(';')[0]:""),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterBz",bz),

                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterJczdz",Form1.stationinfdata.StationAdd),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLxdh",Form1.stationinfdata.StationTel),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterCXXZ",ZBZLBZ),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLaserFront",picturelaserfront),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLaserTop",picturelaserback),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterImageFront",picturefront),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterImageBack",pictureback),

                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterJCCS",model.JCCS),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterPPXH",model.Ppxh),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJ",CXJSZM),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterFDJHM",model.Fdjhm),
                                                                                    
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLengthAbsWc", model.LENGTHWC.Contains("(") ? model.LENGTHWC.Split('%')[0].Split('(')[1] : "/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterWidthAbsWc", model.WIDTHWC.Contains("(") ?model.WIDTHWC.Split('%')[0].Split('(')[1] : "/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHeightAbsWc", model.HEIGHTWC.Contains("(") ? model.HEIGHTWC.Split('%')[0].Split('(')[1] : "/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZbzlAbsWc",model.GCZBZL==";"?"/":model.GCZBZL.Split(';')[0].Split('%')[0].Split('(')[1]),
                                                                                           };
                            // Clears data sources left from an earlier report; this report is
                            // filled from parameters only.
                            reportViewer1.LocalReport.DataSources.Clear();
                            reportViewer1.LocalReport.SetParameters(parameter);

                        }
                        else
                        {
                            // Second set, for a YL4 second field with more than five '/' parts:
                            // identical except that ZJ5 reads slot 4 and TOTALZJBZ, TOTALZJ, ZJXZ,
                            // TOTALZJABSWC and TOTALZJRELWC read slot 5, so those fields need at
                            // least six '/' parts.
                            Microsoft.Reporting.WinForms.ReportParameter[] parameter = { new Microsoft.Reporting.WinForms.ReportParameter("parameterStationName", Form1.stationinfdata.StationName), 
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLsh", model.LSH),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterJcrq", model.JCSJ.ToString("yyyy年MM月dd日 HH:mm:ss")),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterClhp", model.CLHP),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHpzl", model.HPZL),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterVID", model.VIN),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterCZ", model.CZ),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterClxh", model.CPYS),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterCllx", model.CLLX.Split('_')[1]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterSbxh", Form1.stationinfdata.EquipName),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterSbbh", Form1.stationinfdata.EquipNumber),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterSbzzc", Form1.stationinfdata.EquipManu),

                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLength", model.LENGTH==""?"/":modifySD?prevalue.Split('×').GetValue(0).ToString():model.LENGTH),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLengthBz", model.LENGTHBZ.Split(';')[0]==""?"/":model.LENGTHBZ.Split(';')[0]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLengthXz", model.LWH?strfinaloffset[0]:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLengthPd",model.LENGTHPD==""?"/":model.LENGTHPD),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLengthS", modifySD?prewc.Split('×').GetValue(0).ToString():"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLCR", (modifySD&&l_reason!="")?l_reason+";修正量："+premodify.Split('×')[0]:"/"),

                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterWidth", model.WIDTH==""?"/":modifySD?prevalue.Split('×').GetValue(1).ToString():model.WIDTH),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterWidthBz", model.WIDTHBZ.Split(';')[0]==""?"/":model.WIDTHBZ.Split(';')[0]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterWidthXz", model.LWH?strfinaloffset[0]:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterWidthPd", model.WIDTHPD==""?"/":model.WIDTHPD),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterWidthS", modifySD?prewc.Split('×').GetValue(1).ToString():"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterWCR", (modifySD && w_reason != "") ? w_reason + ";修正量：" + premodify.Split('×')[1] : "/"),

                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHeight", model.HEIGHT=="" ? "/" : model.HEIGHT == "" ? "/" : modifySD?prevalue.Split('×').GetValue(2).ToString():model.HEIGHT),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHeightBz", model.HEIGHTBZ.Split(';')[0]==""?"/":model.HEIGHTBZ.Split(';')[0]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHeightXz", model.LWH?strfinaloffset[0]:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHeightPd", model.HEIGHTPD==""?"/":model.HEIGHTPD),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHeightS", modifySD?prewc.Split('×').GetValue(2).ToString():"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHCR", (modifySD && h_reason != "") ? h_reason + ";修正量：" + premodify.Split('×')[2] : "/"),

                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHxLength", model.HXLENGTH==""?"/":model.HXLENGTH),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHxLengthBz", model.HXLENGTH==""?"/":model.HXLENGTHBZ),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHxLengthXz", (model.LWH&&cllxmodel.HXLENGTH=="Y")?strfinaloffset[0]:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHxLengthPd", (model.LWH&&cllxmodel.HXLENGTH=="Y")?model.HXLENGTHPD:"/"),

                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHxWidth", model.HXWIDTH==""?"/":model.HXWIDTH),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHxWidthBz",model.HXWIDTHBZ==""?"/":model.HXWIDTHBZ),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHxWidthXz",( model.LWH&&cllxmodel.HXWIDTH=="Y")?strfinaloffset[0]:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHxWidthPd",(model.LWH&&cllxmodel.HXWIDTH=="Y")?model.HXWIDTHPD:"/"),

                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHxHeight", model.HXHEIGHT==""?"/":model.HXHEIGHT),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHxHeightBz",model.HXHEIGHTBZ==""?"/":model.HXHEIGHTBZ),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHxHeightXz",(model.LWH&&cllxmodel.HXHEIGHT=="Y") ?strfinaloffset[0]:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHxHeightPd", (model.LWH&&cllxmodel.HXHEIGHT=="Y")?model.HXHEIGHTPD:"/"),

                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLb", model.LB?model.LBLEFT:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLbBz",model.LB?model.LBBZ:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLbXz",model.LB?strfinaloffset[1]:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLbPd", model.LBPD == "" ? "/" : model.LBPD),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLbWc", (model.LB && model.LBWC!="")?model.LBWC:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLBABSWC",(model.LB&&model.LBWC!="")?model.LBWC.Split('(')[0]:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLBRELWC", (model.LB && model.LBWC != "") ? model.LBWC.Split('(')[1].Split('%')[0] : "/"),


                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLengthWc", model.LENGTHWC.Contains("(")?model.LENGTHWC.Split('(')[0]:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterWidthWc", model.WIDTHWC.Contains("(")?model.WIDTHWC.Split('(')[0]:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHeightWc", model.HEIGHTWC.Contains("(") ? model.HEIGHTWC.Split('(')[0] : "/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHxLengthWc", (cllxmodel.HXLENGTH=="Y"&&model.HXLENGTHWC!=null)?model.HXLENGTHWC:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHxWidthWc",(cllxmodel.HXWIDTH=="Y"&&model.HXWIDTHWC!=null)?model.HXWIDTHWC:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHxHeightWc",(cllxmodel.HXHEIGHT=="Y"&&model.HXHEIGHTWC!=null)?model.HXHEIGHTWC:"/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZhpd",model.PDJG=="合格"?"通过":"未通过"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZs","-"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJ1",model.YL4.Split(';')[0].Split('/')[0]==""?"/":model.YL4.Split(';')[0].Split('/')[0]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJ2",model.YL4.Split(';')[0].Split('/')[1]==""?"/":model.YL4.Split(';')[0].Split('/')[1]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJ3",model.YL4.Split(';')[0].Split('/')[2]==""?"/":model.YL4.Split(';')[0].Split('/')[2]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJ4",model.YL4.Split(';')[0].Split('/')[3]==""?"/":model.YL4.Split(';')[0].Split('/')[3]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJ5",model.YL4.Split(';')[0].Split('/')[4]==""?"/":model.YL4.Split(';')[0].Split('/')[4]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterTOTALZJBZ",model.YL4.Split(';')[1].Split('/')[5]==""?"/":model.YL4.Split(';')[1].Split('/')[5]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterTOTALZJ",model.YL4.Split(';')[0].Split('/')[5]==""?"/":model.YL4.Split(';')[0].Split('/')[5]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJXZ",model.YL4.Split(';')[1].Split('/')[5]==""?"/":strfinaloffset[2]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterTOTALZJABSWC",model.YL4.Split(';')[2].Split('/')[5]==""?"/":model.YL4.Split(';')[2].Split('/')[5].Split('(')[0]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterTOTALZJRELWC", model.YL4.Split(';')[2].Split('/')[5] == "" ? "/" : model.YL4.Split(';')[2].Split('/')[5].Split('(')[1].Split('%')[0]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJ1WC",model.YL4.Split(';')[2].Split('/')[0]==""?"/":model.YL4.Split(';')[2].Split('/')[0].Split('(')[1].Split('%')[0]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJ2WC",model.YL4.Split(';')[2].Split('/')[1]==""?"/":model.YL4.Split(';')[2].Split('/')[1]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJ3WC",model.YL4.Split(';')[2].Split('/')[2]==""?"/":model.YL4.Split(';')[2].Split('/')[2]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJ4WC",model.YL4.Split(';')[2].Split('/')[3]==""?"/":model.YL4.Split(';')[2].Split('/')[3]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJ1BZ",model.YL4.Split(';')[1].Split('/')[0]==""?"/":model.YL4.Split(';')[1].Split('/')[0]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJ2BZ",model.YL4.Split(';')[1].Split('/')[1]==""?"/":model.YL4.Split(';')[1].Split('/')[1]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJ3BZ",model.YL4.Split(';')[1].Split('/')[2]==""?"/":model.YL4.Split(';')[1].Split('/')[2]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJ4BZ",model.YL4.Split(';')[1].Split('/')[3]==""?"/":model.YL4.Split(';')[1].Split('/')[3]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJPD",model.YL4.Split(';')[3]==""?"/":model.YL4.Split(';')[3]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZzl", model.YL7),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZbzlXZ",model.ZCZBZL==""?"/":strfinaloffset[3]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZbzl",model.ZCZBZL==""?"/":model.ZCZBZL),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZbzlBZ", model.QYCZBZL==""?"/":model.QYCZBZL),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZbzlWC",model.GCZBZL==";"?"/":model.GCZBZL.Split(';')[0].Split('(')[0]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZbzlPD",model.GCZBZL==";"?"/":model.GCZBZL.Split(';')[1]),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterQycZbzl",""),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterGcZbzl",""),

                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterJsy",model.YL8.Contains(";")?model.YL8.Split(';')[1]:""),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterCzy",model.YL8.Contains(";")?model.YL8.Split(';')[0]:""),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterBz",bz),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterJczdz",Form1.stationinfdata.StationAdd),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLxdh",Form1.stationinfdata.StationTel),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterCXXZ",ZBZLBZ),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLaserFront",picturelaserfront),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLaserTop",picturelaserback),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterImageFront",picturefront),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterImageBack",pictureback),

                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterJCCS",model.JCCS),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterPPXH",model.Ppxh),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZJ",CXJSZM),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterFDJHM",model.Fdjhm),
                                                                                    
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterLengthAbsWc", model.LENGTHWC.Contains("(") ? model.LENGTHWC.Split('%')[0].Split('(')[1] : "/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterWidthAbsWc", model.WIDTHWC.Contains("(") ?model.WIDTHWC.Split('%')[0].Split('(')[1] : "/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterHeightAbsWc", model.HEIGHTWC.Contains("(") ? model.HEIGHTWC.Split('%')[0].Split('(')[1] : "/"),
                                                                                           new Microsoft.Reporting.WinForms.ReportParameter("parameterZbzlAbsWc",model.GCZBZL==";"?"/":model.GCZBZL.Split(';')[0].Split('%')[0].Split('(')[1]),
                                                                                           };
                            // Same clearing and parameter call as for the first set.
                            reportViewer1.LocalReport.DataSources.Clear();
                            reportViewer1.LocalReport.SetParameters(parameter);
                        }
                    }
                    #endregion
                }
                catch
                {
                    // Rethrows with the original stack trace, so a lookup or parsing failure
                    // leaves display_Asm before RefreshReport.
                    throw;
                }
               // Renders with the parameters just set; also reached when the '-2' check skipped
               // them.
               this.reportViewer1.RefreshReport();

        }
        /// <summary>
        /// Turns the combined correction reasons into three label lists: items 1 to 19 into
        /// l_reason, 20 to 35 into w_reason and 36 into h_reason, each joined with ',' in item
        /// order. For example '项目1项目3' gives l_reason '刮水器和洗涤器,灯光信号装置' and leaves w_reason and
        /// h_reason empty.
        /// </summary>
        private void createreason(string prereason, out string l_reason, out string w_reason, out string h_reason)
        {
            l_reason = "";
            w_reason = "";
            h_reason = "";
            // The lookahead (?!\d) stops '项目2' from matching inside '项目20' and '项目1' inside
            // '项目12'; items are tested in ascending order, so labels appear in number order
            // whatever the order in the text.
            for (int i = 1; i <20;i++ )
            {
                if (Regex.IsMatch(prereason, "项目" + i.ToString() + "(?!\\d)"))
                {
                    switch (i)
                    {
                        // Item 1 assigns instead of appending; since it is tested first, the
                        // result equals appending to the empty string.
                        case 1:
                            l_reason = "刮水器和洗涤器,";
                            break;
                        case 2:
                            l_reason = l_reason + "外部标识,";
                            break;
                        case 3:
                            l_reason = l_reason + "灯光信号装置,";
                            break;
                        case 4:
                            l_reason = l_reason + "防撞胶块,";
                            break;
                        case 5:
                            l_reason = l_reason + "遮阳装置,";
                            break;
                        case 6:
                            l_reason = l_reason + "海关密封装置,";
                            break;
                        case 7:
                            l_reason = l_reason + "防护装置,";
                            break;
                        case 8:
                            l_reason = l_reason + "锁止装置,";
                            break;
                        case 9:
                            l_reason = l_reason + "踏步爬梯,";
                            break;
                        case 10:
                            l_reason = l_reason + "标志板,";
                            break;
                        case 11:
                            l_reason = l_reason + "挂接、拖曳装置,";
                            break;
                        case 12:
                            l_reason = l_reason + "排气管,";
                            break;
                        case 13:
                            l_reason = l_reason + "进气管,";
                            break;
                        case 14:
                            l_reason = l_reason + "怜机、工具箱框等,";
                            break;
                        case 15:
                            l_reason = l_reason + "间距视野装置,";
                            break;
                        case 16:
                            l_reason = l_reason + "集电装置,";
                            break;
                        case 17:
                            l_reason = l_reason + "导流装置,";
                            break;
                        case 18:
                            l_reason = l_reason + "尾板,";
                            break;
                        case 19:
                            l_reason = l_reason + "尾梯,";
                            break;
                        default:
                            break;
                    }
                }
            }
            // Drops the trailing ',' left by the last label.
            if (l_reason.Length > 0)
                l_reason = l_reason.Remove(l_reason.Length - 1, 1);
            // Items 20 to 35 are found with a plain substring test; case 20 assigns and the rest
            // append, as in the first loop.
            for (int i = 20; i < 36; i++)
            {
                if (prereason.Contains("项目" + i.ToString()))
                {
                    switch (i)
                    {
                        case 20:
                            w_reason = "外部标识,";
                            break;
                        case 21:
                            w_reason = w_reason + "灯光信号装置,";
                            break;
                        case 22:
                            w_reason = w_reason + "海关密封装置,";
                            break;
                        case 23:
                            w_reason = w_reason + "防撞胶块,";
                            break;
                        case 24:
                            w_reason = w_reason + "防护装置,";
                            break;
                        case 25:
                            w_reason = w_reason + "局部流水槽,";
                            break;
                        case 26:
                            w_reason = w_reason + "防飞溅系统,";
                            break;
                        case 27:
                            w_reason = w_reason + "踏步爬梯,";
                            break;
                        case 28:
                            w_reason = w_reason + "锁止装置,";
                            break;
                        case 29:
                            w_reason = w_reason + "轮胎信号装置,";
                            break;
                        case 30:
                            w_reason = w_reason + "轮胎压力指示器,";
                            break;
                        case 31:
                            w_reason = w_reason + "轮胎壁变形部分,";
                            break;
                        case 32:
                            w_reason = w_reason + "倒车辅助装置,";
                            break;
                        case 33:
                            w_reason = w_reason + "排气管,";
                            break;
                        case 34:
                            w_reason = w_reason + "间距视野装置,";
                            break;
                        case 35:
                            w_reason = w_reason + "校车指示牌,";
                            break;
                        default:
                            break;
                    }
                }
            }
            if (w_reason.Length > 0)
                w_reason = w_reason.Remove(w_reason.Length - 1, 1);
            // h_reason is either empty or the one fixed label for item 36.
            if (prereason.Contains("项目36"))
                h_reason="天线软质部分";
            // Lists longer than 39 characters are cut back to the last ',' inside the first 39,
            // dropping the partial label and that comma. Every label is at most eight characters
            // and such a list has at least two labels, so a comma always exists there and
            // LastIndexOf never returns -1.
            if (l_reason.Length > 39)
                l_reason = l_reason.Substring(0, 39).Substring(0, l_reason.Substring(0, 39).LastIndexOf(","));
            if (w_reason.Length > 39)
                w_reason = w_reason.Substring(0, 39).Substring(0, w_reason.Substring(0, 39).LastIndexOf(","));

        }
        /// <summary>
        /// Releases the report sandbox AppDomain when the window closes; bound to FormClosing in
        /// InitializeComponent.
        /// </summary>
        private void reportView_panelFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            reportViewer1.LocalReport.ReleaseSandboxAppDomain();
        }
    }
}
