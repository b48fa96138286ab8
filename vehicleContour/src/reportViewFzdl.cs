/*
 * Builds a vehicle-outline inspection report in a WinForms ReportViewer and, when needed, renders
 * laser contour images for it. display_Asm loads the record, its modification history,
 * vehicle-type settings and image paths through Form1.vcmlogin, builds the report parameters and
 * refreshes the viewer. When a back image has no companion laser picture, display_Asm calls
 * init_data on Form1.printcontrol. init_data parses a scan file with readDataFileStream into flat
 * buffers, copies them into N×3 arrays, and has ref_imagedataLeft plot them onto 500×300 Emgu
 * images. The read, copy and plot steps share the buffer, array, count and dimension fields, so
 * they must run in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Text.RegularExpressions;
using Microsoft.Reporting.WinForms;

namespace vehicleContour
{
    public partial class reportViewFzdl : Form
    {
        /// <summary>
        /// Per-side point tables of N rows by 3 columns, filled by init_data from the matching flat
        /// buffer. Column 0 holds the scaled lateral value, column 1 the scaled vertical value and
        /// column 2 the scaled frame position; the reader has already converted all three to canvas
        /// coordinates.
        /// </summary>
        private float[,] arrayleft;
        private float[,] arrayright;
        /// <summary>
        /// The top tables hold only points whose height value passed the stricter threshold of 300
        /// in readDataFileStream. ref_imagedataLeft uses their column 0, not column 1, as the image
        /// row.
        /// </summary>
        private float[,] arrayleftTop;
        private float[,] arrayrightTop;

        /// <summary>
        /// Flat lists of x, y, frame triples, three floats per point. The readers clear the lists
        /// they fill before parsing, then rewrite each triple in place with canvas coordinates, so
        /// raw values exist in them only during a read.
        /// </summary>
        private List<float> databufferLeft = new List<float>();
        private List<float> databufferLeftTop = new List<float>();


        /// <summary>
        /// Point counts for the four tables, each equal to its buffer's Count divided by 3.
        /// ref_imagedataLeft loops by these counts, so init_data must set them together with the
        /// arrays.
        /// </summary>
        private int vertexarraycountLeft;
        private int vertexarraycountRight;
        private int vertexarraycountLeftTop;
        private int vertexarraycountRightTop;

        /// <summary>
        /// 500×300 BGR canvases that ref_imagedataLeft rebuilds. img1 receives the
        /// frame-against-height plot and img2 the frame-against-lateral plot; display_Asm saves
        /// img1 and img2 of Form1.printcontrol as laserFront.jpg and laserTop.jpg.
        /// </summary>
        private Emgu.CV.Image<Emgu.CV.Structure.Bgr, Byte> img1;
        private Emgu.CV.Image<Emgu.CV.Structure.Bgr, Byte> img2;
        private Emgu.CV.Image<Emgu.CV.Structure.Bgr, Byte> img3;

        /// <summary>
        /// Assigned by display_Asm from model.LENGTH with int.Parse, so a non-numeric LENGTH throws
        /// at that point.
        /// </summary>
        public int vehicleLength = 0;
        /// <summary>
        /// Scan width used to centre lateral values: the readers compute width / 2 - raw with
        /// integer division, so 4500 gives a centre of 2250. The header or the reader's fallback
        /// replaces this default before any point is converted.
        /// </summary>
        private int width = 5000;
        /// <summary>
        /// Start offset taken from the header. readData subtracts 1000 from the header value,
        /// readDataFileStream stores it unchanged, and the stream reader's fallback sets 18000.
        /// </summary>
        private int startlength = 1600;
        /// <summary>
        /// Base heights for each side. readDataFileStream turns a raw reading r into leftheight - r
        /// (or rightheight - r), while readData uses r - leftheight. leftheight also sets the
        /// vertical fit factor 300 / (leftheight + 200).
        /// </summary>
        private int leftheight = 0;
        private int rightheight = 0;
        /// <summary>
        /// Subtracted after halving with integer division, before vertical scaling: 3000 gives
        /// 1500, so a point whose height value is 1500 lands on row 150, the canvas middle.
        /// display_Asm assigns it from model.HEIGHT.
        /// </summary>
        private int vehicleheight = 3000;
        /// <summary>
        /// Frame-axis shift read from header field 5. readDataFileStream adds it only to the left
        /// and left-top frame coordinates, which moves the left side along the image's horizontal
        /// axis relative to the right.
        /// </summary>
        private int leftbeforeright = 0;

        private double k = 1.0;

        /// <summary>
        /// Builds the designer controls only; the dimension fields keep their initial values until
        /// a scan file is read.
        /// </summary>
        public reportViewFzdl()
        {
            InitializeComponent();
        }

      
        /// <summary>
        /// Wired to Load in InitializeComponent with an empty body; the report is filled only when
        /// display_Asm is called.
        /// </summary>
        private void reportView_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Parses a scan file into databufferLeft and databufferRight only, computing vertical
        /// values as raw - height. It takes the start length from the header minus 1000 and falls
        /// back to Form1.backdata dimensions; the two top buffers are left untouched.
        /// </summary>
        private void readData(string filename)
        {
            // FileMode.Open requires the file to exist and throws FileNotFoundException otherwise.
            FileStream fs = new FileStream(filename, FileMode.Open);
            StreamReader reader = new StreamReader(fs);
            reader.BaseStream.Seek(0, SeekOrigin.Begin);
            String str = "";
            int resultType = 1;

            databufferLeft.Clear();
            databufferRight.Clear();

            // The first line decides the layout. If it contains "background", it is a header of
            // ';'-separated key:value fields read by position 1 to 6, and frame data starts on the
            // next line; otherwise the first line is already frame data.
            string str1 = reader.ReadLine();
            if (str1.Contains("background"))
            {
                width = int.Parse(str1.Split(';')[1].Split(':')[1]);
                leftheight = int.Parse(str1.Split(';')[2].Split(':')[1]);
                rightheight = int.Parse(str1.Split(';')[3].Split(':')[1]);
                // Stores the header start length minus 1000, e.g. 19000 becomes 18000.
                startlength = int.Parse(str1.Split(';')[4].Split(':')[1])-1000;
                leftbeforeright = int.Parse(str1.Split(';')[5].Split(':')[1]);
                // A header without a sixth field makes Split(';')[6] throw
                // IndexOutOfRangeException here; readDataFileStream wraps the same read in
                // try/catch.
                resultType = int.Parse(str1.Split(';')[6].Split(':')[1]);
                str1 = reader.ReadLine();
            }
            else
            {
                // Fallback dimensions from the shared Form1.backdata settings, with both side
                // heights fixed at 4500.
                width = Form1.backdata.WIDTH;
                leftheight=4500;
                rightheight=4500;
                startlength = Form1.backdata.STARTLENGTH;
            }

            // Number of samples per side in each frame line: 181 for type 1, 251 for any other
            // type.
            int resultLength = 0;
            if (resultType == 1)
            {
                resultLength = 181;
            }
            else
            {
                resultLength = 251;
            }

            // Collects every frame number so the frame span, and from it the horizontal scale, can
            // be computed after the loop.
            List<float> x = new List<float>();
            
            // A do-while, so the first data line is parsed unconditionally; if the file has only a
            // header, str1 is null and Split throws. Parsing stops at end of file or at the first
            // empty line.
            do
            {
                // Each frame line has the form "label:frame;xs;ys;xs;ys": field 0 carries the
                // frame number after ':', and fields 1 to 4 carry left X, left Y, right X and
                // right Y samples as comma-separated integers.
                string[] strParts=str1.Split(';');
                string strFrame = strParts[0];
                // Parsed as an int and widened to float; it becomes the third value of every
                // triple taken from this line.
                float frameIndex = int.Parse(strFrame.Split(':')[1]);
                float[] leftXArray = new float[resultLength];
                float[] leftYArray = new float[resultLength];
                float[] rightXArray = new float[resultLength];
                float[] rightYArray = new float[resultLength];

                x.Add(frameIndex);

                // Splits each field again for every sample, so each field must hold at least
                // resultLength integers or the indexing throws.
                for (int j = 0; j <= resultLength - 1; j++)
                {    
                     // Lateral value measured from the centre: width 5000 and a raw 1000 give 2500
                     // - 1000 = 1500.
                     leftXArray[j] = width/2-int.Parse(strParts[1].Split(',')[j]);
                     leftYArray[j] = int.Parse(strParts[2].Split(',')[j])-leftheight;
                     rightXArray[j] = width / 2 - int.Parse(strParts[3].Split(',')[j]);
                     rightYArray[j] = int.Parse(strParts[4].Split(',')[j])-rightheight;

                     // Keeps left points strictly between 0 and width/2 - 200 laterally (0 to 2300
                     // for width 5000) and above 300 vertically; right points use a lateral margin
                     // of 150 instead of 200.
                     if (leftXArray[j] < width / 2 - 200 && leftXArray[j] > 0)
                     {
                         if (leftYArray[j] > 300)
                         {
                             databufferLeft.Add(leftXArray[j]);
                             databufferLeft.Add(leftYArray[j]);
                             databufferLeft.Add(frameIndex);
                         }
                     }
                     if (rightXArray[j]>0 && rightXArray[j] < width / 2-150)
                     {
                         if (rightYArray[j] > 300)
                         {
                             databufferRight.Add(rightXArray[j]);
                             databufferRight.Add(rightYArray[j]);
                             databufferRight.Add(frameIndex);
                         }
                     }
                }

                str1 = reader.ReadLine();
            } while (str1 != null && str1 != "");

            // Frame span: frames 100 to 600 give 500, so screenx is 1.0. If every line shares one
            // frame number, the span is 0, screenx becomes positive infinity, and one of the other
            // two factors is chosen.
            double databuffercx = (x.Max() - x.Min());
            double screenx = (double)(500) / databuffercx;
            // Vertical and lateral fit factors, 300 / (leftheight + 200) and 300 /
            // Form1.backdata.WIDTH; with leftheight 4500 and WIDTH 4500 they are about 0.0638 and
            // 0.0667.
            double screeny = (double)300 / ((double)this.leftheight + 200);
            double screenz = (double)300 / ((double)Form1.backdata.WIDTH*1.0);
            // The smallest of the three factors scales every axis, so the plot keeps its
            // proportions and fits the 500×300 canvas; in the example above 0.0638 wins.
            double minscreen = screenx;
            if (screeny < minscreen)
            {
                minscreen = screeny;
            }

            if (screenz < minscreen)
            {
                minscreen = screenz;
            }

            // Rewrites each triple in place to canvas coordinates. Lateral becomes 150 - x·s,
            // vertical becomes 150 + (y - vehicleheight/2)·s, and frame becomes 250 - (frame -
            // span/2)·s.
            for (int i = 0; i < databufferLeft.Count(); i += 3)
            {
                databufferLeft[i + 0] = (float)(150-databufferLeft[i + 0] * minscreen);
                databufferLeft[i + 1] = (float)(150 + (databufferLeft[i + 1] - vehicleheight / 2) * minscreen);
                databufferLeft[i + 2] = (float)(250 - (databufferLeft[i + 2] - databuffercx / 2) * minscreen);
            }

            for (int i = 0; i < databufferRight.Count(); i += 3)
            {
                databufferRight[i + 0] = (float)(150 - databufferRight[i + 0] * minscreen);
                databufferRight[i + 1] = (float)(150 + (databufferRight[i + 1] - vehicleheight / 2) * minscreen);
                databufferRight[i + 2] = (float)(250 - (databufferRight[i + 2] - databuffercx / 2) * minscreen);
            }
            reader.Close();
            reader.Dispose();
            fs.Close();
            fs.Dispose();

            Console.Write(str);
        }

        /// <summary>
        /// Parses a scan file for init_data into four flat buffers and scales them to canvas
        /// coordinates. Frame lines are converted with the stringTofloat delegates, which read
        /// width, leftheight and rightheight, so the header must be parsed first. A point joins its
        /// side buffer when its height value is above 0, and also its top buffer when above 300.
        /// </summary>
        private void readDataFileStream(string filename)
        {
            // Header field 7. A nonzero value selects 361 samples instead of 181 for type 1.
            int sectionright = 0;
            // FileMode.Open needs an existing file; init_data checks File.Exists before calling
            // this method.
            FileStream fs = new FileStream(filename, FileMode.Open);
            fs.Seek(0, SeekOrigin.Begin);
            StreamReader reader = new StreamReader(fs);
            reader.BaseStream.Seek(0, SeekOrigin.Begin);
            String str = "";
            int resultType = 1;

            // Clears all four buffers, including the two static right-side lists, so a read
            // replaces points left by any earlier read in any instance.
            databufferLeft.Clear();
            databufferRight.Clear();
            databufferLeftTop.Clear();
            databufferRightTop.Clear();


            string str1 = reader.ReadLine();
            // With a "background" header, fields 1 to 5 are required. Fields 6 and 7 are optional
            // and fall back to type 1 and 0 when missing or not numeric.
            if (str1.Contains("background"))
            {
                width = int.Parse(str1.Split(';')[1].Split(':')[1]);
                leftheight = int.Parse(str1.Split(';')[2].Split(':')[1]);
                rightheight = int.Parse(str1.Split(';')[3].Split(':')[1]);
                // Unlike readData, this stores the start length without subtracting 1000.
                startlength = int.Parse(str1.Split(';')[4].Split(':')[1]);
                leftbeforeright = int.Parse(str1.Split(';')[5].Split(':')[1]);
                try
                {
                    resultType = int.Parse(str1.Split(';')[6].Split(':')[1]);
                }
                catch
                {
                    resultType = 1;
                }
                try
                {
                    sectionright = int.Parse(str1.Split(';')[7].Split(':')[1]);
                }
                catch
                {
                    sectionright = 0;
                }
                str1 = reader.ReadLine();
            }
            else
            {
                // Fixed fallback dimensions used when the file has no header line.
                width = 4500;
                leftheight = 4500;
                rightheight = 4500;
                startlength = 18000;
            }

            // Samples per side for each frame line: type 1 takes 181, or 361 when sectionright is
            // nonzero; types 2 and 3 take 258; any other type takes 251. For example, header type
            // 2 means indices 0 to 257 are read from every field.
            int resultLength = 0;
            switch (resultType)
            {
                case 1:
                    {
                        resultLength = (sectionright == 0) ? 181 : 361;
                        break;
                    }
                case 2:
                    {
                        resultLength = 258;
                        break;
                    }
                case 3:
                    {
                        resultLength = 258;
                        break;
                    }
                default:
                    {
                        resultLength = 251;
                        break;
                    }
            }

            // Frame numbers for computing the span, the last frame and the fit factors after the
            // loop.
            List<float> x = new List<float>();

            // The first data line is parsed unconditionally, so a header with no frame lines
            // leaves str1 null and Split throws NullReferenceException. Reading stops at end of
            // file or at the first empty line.
            do
            {
                string[] strParts = str1.Split(';');
                

                string strFrame = strParts[0];
                float frameIndex = int.Parse(strFrame.Split(':')[1]);
                
                // Fields 1 to 4 hold left X, left Y, right X and right Y samples. Each must hold
                // at least resultLength entries, because the loop below indexes the converted
                // arrays up to resultLength - 1.
                string[] strleftXArray = strParts[1].Split(',');
                string[] strleftYArray = strParts[2].Split(',');
                string[] strrightXArray = strParts[3].Split(',');
                string[] strrightYArray = strParts[4].Split(',');

                float[] leftXArray = new float[resultLength];
                float[] leftYArray = new float[resultLength];
                float[] rightXArray = new float[resultLength];
                float[] rightYArray = new float[resultLength];


                // ConvertAll runs the matching instance delegate on every entry, so the conversion
                // uses the dimensions just read from the header; a non-integer entry makes
                // int.Parse throw FormatException.
                leftXArray = Array.ConvertAll(strleftXArray, new Converter<string, float>(stringTofloatLX));
                leftYArray = Array.ConvertAll(strleftYArray, new Converter<string, float>(stringTofloatLY));
                rightXArray = Array.ConvertAll(strrightXArray, new Converter<string, float>(stringTofloatRX));
                rightYArray = Array.ConvertAll(strrightYArray, new Converter<string, float>(stringTofloatRY));

                x.Add(frameIndex);

                    // On both sides, the lateral value must lie strictly between 0 and width/2 -
                    // 200 (0 to 2050 for width 4500). A point with height above 0 joins its side
                    // buffer, and one above 300 is also copied into the top buffer, so high points
                    // appear in both.
                    for (int j = 0; j <= resultLength - 1; j++)
                    {
                        if (leftXArray[j] < width / 2 - 200 && leftXArray[j] > 0)
                        {
                            if (leftYArray[j] > 0)
                            {
                                databufferLeft.Add(leftXArray[j]);
                                databufferLeft.Add(leftYArray[j]);
                                databufferLeft.Add(frameIndex);
                            }
                            if (leftYArray[j] > 300)
                            {
                                databufferLeftTop.Add(leftXArray[j]);
                                databufferLeftTop.Add(leftYArray[j]);
                                databufferLeftTop.Add(frameIndex);
                            }
                        }
                        if (rightXArray[j] > 0 && rightXArray[j] < width / 2 - 200)
                        {
                            if (rightYArray[j] > 0)
                            {
                                databufferRight.Add(rightXArray[j]);
                                databufferRight.Add(rightYArray[j]);
                                databufferRight.Add(frameIndex);
                            }
                            if (rightYArray[j] > 300)
                            {
                                databufferRightTop.Add(rightXArray[j]);
                                databufferRightTop.Add(rightYArray[j]);
                                databufferRightTop.Add(frameIndex);
                            }
                        }
                    }

                str1 = reader.ReadLine();
            } while (str1 != null && str1 != "");

            // Frame span and last frame number. Using maxx - frame places later frames further
            // left, so the last frame is at the left of the image and the first at the right.
            // Frames 0 to 999 give a span of 999 and a screenx of about 0.5005.
            double databuffercx = (x.Max()-x.Min());
            double maxx = x.Max();
            double screenx = (double)(500) / databuffercx;
            // The same three fit factors as in readData, with the smallest chosen. With leftheight
            // 4500 and Form1.backdata.WIDTH 4500 they are about 0.0638 and 0.0667; a zero frame
            // span makes screenx infinite.
            double screeny = (double)300 / ((double)this.leftheight + 200);
            double screenz = (double)300 / ((double)Form1.backdata.WIDTH*1.0);
            double minscreen = screenx;
            if (screeny < minscreen)
            {
                minscreen = screeny;
            }

            if (screenz < minscreen)
            {
                minscreen = screenz;
            }

            // Left points map as: lateral 150 + x·s, so left values lie above 150; vertical 150 -
            // (y - vehicleheight/2)·s, so greater heights get smaller rows; frame 250 + (maxx -
            // frame - span/2 + leftbeforeright)·s. With s 0.0638, vehicleheight 3000 and frames 0
            // to 999, height 3000 maps to about row 54, frame 999 to about 218 and frame 0 to
            // about 282.
            for (int i = 0; i < databufferLeft.Count(); i += 3)
            {
                databufferLeft[i + 0] = (float)(150 + databufferLeft[i + 0] * minscreen);
                databufferLeft[i + 1] = (float)(150 - (databufferLeft[i + 1] - vehicleheight / 2) * minscreen);
                databufferLeft[i + 2] = (float)(250 + (maxx - databufferLeft[i + 2] - databuffercx / 2 + leftbeforeright) * minscreen);
            }

            // Same mapping as the left side, but mirrored laterally to 150 - x·s and without
            // leftbeforeright in the frame term.
            for (int i = 0; i < databufferRight.Count(); i += 3)
            {
                databufferRight[i + 0] = (float)(150 - databufferRight[i + 0] * minscreen);
                databufferRight[i + 1] = (float)(150 - (databufferRight[i + 1] - vehicleheight / 2) * minscreen);
                databufferRight[i + 2] = (float)(250 + (maxx - databufferRight[i + 2] - databuffercx / 2) * minscreen);
            }
            // The top buffers use the same formulas as their side buffers, so a point present in
            // both gets identical coordinates.
            for (int i = 0; i < databufferLeftTop.Count(); i += 3)
            {
                databufferLeftTop[i + 0] = (float)(150 + databufferLeftTop[i + 0] * minscreen);
                databufferLeftTop[i + 1] = (float)(150 - (databufferLeftTop[i + 1] - vehicleheight / 2) * minscreen);
                databufferLeftTop[i + 2] = (float)(250 + (maxx - databufferLeftTop[i + 2] - databuffercx / 2 + leftbeforeright) * minscreen);
            }

            for (int i = 0; i < databufferRightTop.Count(); i += 3)
            {
                databufferRightTop[i + 0] = (float)(150 - databufferRightTop[i + 0] * minscreen);
                databufferRightTop[i + 1] = (float)(150 - (databufferRightTop[i + 1] - vehicleheight / 2) * minscreen);
                databufferRightTop[i + 2] = (float)(250 + (maxx - databufferRightTop[i + 2] - databuffercx / 2) * minscreen);
            }

            reader.Close();
            reader.Dispose();
            fs.Close();
            fs.Dispose();

            Console.Write(str);
        }

        //Define the delegate,return float value by the input(string)
        public float stringTofloatLX(string s)
        {
            // Reads the current width field, so the result depends on the header having been
            // parsed. For example, width 4500 and "250" give 2250 - 250 = 2000; int.Parse throws
            // on non-integer text.
            return width / 2 - int.Parse(s); ;
        }

        //Define the delegate,return float value by the input(string)
        public float stringTofloatLY(string s)
        {
            // Height measured down from leftheight: leftheight 4500 and "1500" give 3000. Readings
            // above leftheight become negative and are dropped by the caller's > 0 test.
            return leftheight- int.Parse(s);
        }

        //Define the delegate,return float value by the input(string)
        public float stringTofloatRX(string s)
        {
            // Same centring as stringTofloatLX, applied to right-side samples.
            return width / 2 - int.Parse(s);
        }

        //Define the delegate,return float value by the input(string)
        public float stringTofloatRY(string s)
        {
            // Uses rightheight, so each side can have its own base height from the header.
            return rightheight - int.Parse(s);
        }

        /// <summary>
        /// When the file is missing, returns false and leaves every field as it was. Otherwise it
        /// parses, copies and renders, so img1 and img2 are rebuilt before it returns true. Parsing
        /// exceptions propagate to the caller.
        /// </summary>
        private bool init_data(string filename)
        {
            if (File.Exists(filename))
            {
                readDataFileStream(filename);
                // Integer division by 3 gives the triple count; the buffers only grow by whole
                // triples, so no value is left over.
                vertexarraycountLeft = databufferLeft.Count / 3;
                vertexarraycountRight = databufferRight.Count / 3;


                vertexarraycountLeftTop = databufferLeftTop.Count / 3;
                vertexarraycountRightTop = databufferRightTop.Count / 3;


                // New arrays are created on each call; a buffer with no points gives a 0×3 array,
                // and its copy loop does nothing.
                arrayleft = new float[vertexarraycountLeft, 3];
                arrayright = new float[vertexarraycountRight, 3];
                arrayleftTop = new float[vertexarraycountLeftTop, 3];
                arrayrightTop = new float[vertexarraycountRightTop, 3];
                for (int i = 0; i < vertexarraycountLeft; i++)
                {
                    arrayleft[i, 0] = databufferLeft[i * 3 + 0];
                    arrayleft[i, 1] = databufferLeft[i * 3 + 1];
                    arrayleft[i, 2] = databufferLeft[i * 3 + 2];
                }
                for (int i = 0; i < vertexarraycountRight; i++)
                {
                    arrayright[i, 0] = databufferRight[i * 3 + 0];
                    arrayright[i, 1] = databufferRight[i * 3 + 1];
                    arrayright[i, 2] = databufferRight[i * 3 + 2];
                }

                for (int i = 0; i < vertexarraycountLeftTop; i++)
                {
                    arrayleftTop[i, 0] = databufferLeftTop[i * 3 + 0];
                    arrayleftTop[i, 1] = databufferLeftTop[i * 3 + 1];
                    arrayleftTop[i, 2] = databufferLeftTop[i * 3 + 2];
                }

                for (int i = 0; i < vertexarraycountRightTop; i++)
                {
                    arrayrightTop[i, 0] = databufferRightTop[i * 3 + 0];
                    arrayrightTop[i, 1] = databufferRightTop[i * 3 + 1];
                    arrayrightTop[i, 2] = databufferRightTop[i * 3 + 2];
                }

                // Rendering must come after the copy, because ref_imagedataLeft reads only the
                // arrays and counts.
                ref_imagedataLeft();

                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Plots the point tables onto new 500×300 canvases filled with the Form1.backdata
        /// background colour, setting one pixel per point to the foreground colour. img1 takes the
        /// left and right tables, with the column from the frame value and the row from the height
        /// value. img2 takes both top tables, with the column from the frame value and the row from
        /// the lateral value. It relies on init_data having filled the arrays and counts.
        /// </summary>
        public void ref_imagedataLeft()
        {
            this.img1 = null;
            this.img2 = null;

            // Emgu's Image constructor takes width 500, then height 300; Bgr takes blue, green and
            // red in that order.
            this.img1 = new Emgu.CV.Image<Emgu.CV.Structure.Bgr, byte>(500, 300, new Emgu.CV.Structure.Bgr(Form1.backdata.Backblue, Form1.backdata.Backgreen, Form1.backdata.Backred));

            int iX, iY;
            for (int i = 0; i < vertexarraycountLeft; i++)
            {
                try
                {
                    // The int cast truncates toward zero, e.g. 218.7 becomes column 218.
                    iX = (int)arrayleft[i, 2];
                    iY = (int)arrayleft[i, 1];
                    // The strict bounds skip row 0 and column 0 as well as anything outside the
                    // canvas. The Emgu indexer is [row, column], hence iY comes first.
                    if (iX > 0 && iX < 500 && iY > 0 && iY < 300)
                    {
                        this.img1[iY, iX] = new Emgu.CV.Structure.Bgr(Form1.backdata.Frontblue, Form1.backdata.Frontgreen, Form1.backdata.Frontred);
                    }
                }
                catch (SystemException ex)
                {
                }
            }
            for (int i = 0; i < vertexarraycountRight; i++)
            {
                try
                {
                    iX = (int)arrayright[i, 2];
                    iY = (int)arrayright[i, 1];
                    if (iX > 0 && iX < 500 && iY > 0 && iY < 300)
                    {
                        this.img1[iY, iX] = new Emgu.CV.Structure.Bgr(Form1.backdata.Frontblue, Form1.backdata.Frontgreen, Form1.backdata.Frontred);
                    }
                }
                catch (SystemException ex)
                {
                }
            }

            // Second canvas for the top plot, filled with the background colour before the top
            // tables are drawn.
            this.img2 = new Emgu.CV.Image<Emgu.CV.Structure.Bgr, byte>(500, 300, new Emgu.CV.Structure.Bgr(Form1.backdata.Backblue, Form1.backdata.Backgreen, Form1.backdata.Backred));
            for (int i = 0; i < vertexarraycountLeftTop; i++)
            {
                try
                {
                    iX = (int)arrayleftTop[i, 2];
                    // The row comes from column 0, the lateral value: left points map to 150 +
                    // x·s, so left-top points land below row 150, and right-top points (150 - x·s)
                    // land above it.
                    iY = (int)arrayleftTop[i, 0];
                    if (iX > 0 && iX < 500 && iY > 0 && iY < 300)
                    {
                        this.img2[iY, iX] = new Emgu.CV.Structure.Bgr(Form1.backdata.Frontblue, Form1.backdata.Frontgreen, Form1.backdata.Frontred);
                    }
                }
                catch (SystemException ex)
                {
                }
            }
            // img3 is created with the background colour, but the right-top loop below writes its
            // pixels into img2, so both top tables end up on one image.
            this.img3 = new Emgu.CV.Image<Emgu.CV.Structure.Bgr, byte>(500, 300, new Emgu.CV.Structure.Bgr(Form1.backdata.Backblue, Form1.backdata.Backgreen, Form1.backdata.Backred));
            for (int i = 0; i < vertexarraycountRightTop; i++)
            {
                try
                {
                    iX = (int)arrayrightTop[i, 2];
                    iY = (int)arrayrightTop[i, 0];
                    if (iX > 0 && iX < 500 && iY > 0 && iY < 300)
                    {
                        this.img2[iY, iX] = new Emgu.CV.Structure.Bgr(Form1.backdata.Frontblue, Form1.backdata.Frontgreen, Form1.backdata.Frontred);
                    }
                }
                catch (SystemException ex)
                {
                }
            }

        }


        /// <summary>
        /// 替换方法
        /// </summary>
        private string OutPutMatch(Match match)
        {
            // Prefixes each match with "±". With the pattern ([1-9]+) used in display_Asm, "5或8"
            // becomes "±5或±8".
            return "±" + match.Value;
        }

        /// <summary>
        /// 报告显示(汽车)
        /// </summary>
        public void display_Asm(string clid)
        {
            // Releases the report's sandbox AppDomain and disposes the current local report before
            // it is set up again for this record.
            reportViewer1.LocalReport.ReleaseSandboxAppDomain();
            reportViewer1.LocalReport.Dispose();
            reportViewer1.Visible = true;
            reportViewer1.LocalReport.EnableExternalImages = true;
            reportViewer1.LocalReport.ReportPath = System.Windows.Forms.Application.StartupPath + @"\ReportContourFzdl.rdlc";
            string tad = DateTime.Now.ToShortDateString();//当前日期
            try
            {
                // Loads the record by clid, then the vehicle-type settings by the part of CLLX
                // after the first '_', so CLLX must contain '_'. The image directories are then
                // looked up by the record's LSH.
                SYS_MODEL.recordModel model = Form1.vcmlogin.getCarInfatDetectListByCLID(clid);
                string strcllx = model.CLLX.Split('_')[1];
                SYS_MODEL.cllxModel mcllx = Form1.vcmlogin.getCllxContentByName(strcllx);
                SYS_MODEL.IMAGEModel IMAGEmodel = Form1.vcmlogin.getImageDirByLSH(model.LSH);
                // If CLID or the image LSH equals "-2", all parameter setup is skipped, and the
                // report is refreshed without SetParameters being called here.
                if (model.CLID != "-2" && IMAGEmodel.LSH!="-2")
                {
                    // Modification history for this LSH. Each modifycontent value is
                    // ';'-separated, with L×W×H strings in fields 1 and 2 and reason text in field
                    // 3, so every row needs at least four fields.
                    DataTable dtmodify = Form1.vcmlogin.getAllModifyRecord(model.LSH).Tables[0];
                    String  allmodify="";
                    String strlength = "", strwidth, strheight, strlreason = "", strwreason = "", streason = "";
                    bool blModify = false;
                    string leiXingyuanyin = "";
                    if (dtmodify != null)
                    {
                        if (dtmodify.Rows.Count > 0)
                        {
                            string reasonStr = "";
                            // Remark text built from the first row: its modify time formatted as
                            // yyyy-MM-dd HH:mm:ss, its field 3 reason, its user name and its field
                            // 1 as the original outline.
                            leiXingyuanyin = "该车于(" + DateTime.Parse(dtmodify.Rows[0]["modifytime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss") + ")因为(" + dtmodify.Rows[0]["modifycontent"].ToString().Split(';')[3] + ")由(" + dtmodify.Rows[0]["username"].ToString() + ")进行修正,原始外廓数据为： " + dtmodify.Rows[0]["modifycontent"].ToString().Split(';')[1];
                            // The displayed dimensions come from field 1 of the last row, while
                            // strlength takes field 2 of the first row; both are split on '×' in
                            // the parameters below.
                            allmodify = dtmodify.Rows[dtmodify.Rows.Count-1]["modifycontent"].ToString().Split(';')[1];
                            strlength = dtmodify.Rows[0]["modifycontent"].ToString().Split(';')[2];
                            string strallreason = "";
                            // Concatenates every row's reason field with no separator, e.g. "项目1"
                            // and "项目12" give "项目1项目12"; createreason's patterns still tell the
                            // two items apart.
                            for (int index = 0; index < dtmodify.Rows.Count; index++)
                            {
                                strallreason+=dtmodify.Rows[index]["modifycontent"].ToString().Split(';')[3];

                            }
                            createreason(strallreason, out strlreason, out strwreason, out streason);
                            blModify = true;
                        }
                    }

                    // Each image parameter defaults to tempjpeg\errorimage.jpg and is replaced
                    // only when a file is found or rendered.
                    string strim1 = "";//正视图轮廓
                    string strim2 = "";//俯视图轮廓
                    string strImFront = "file:///" + System.Windows.Forms.Application.StartupPath + @"\tempjpeg\errorimage.jpg";//正视图轮廓路径
                    string strImTop = "file:///" + System.Windows.Forms.Application.StartupPath + @"\tempjpeg\errorimage.jpg";//俯视图轮廓路径
                    string strLWHFile = "";//外廓数据路径
                    // Scan-file path: YL3 without its first character, appended to StartupPath. It
                    // is built only when LWH is true.
                    if (model.LWH)
                        strLWHFile = System.Windows.Forms.Application.StartupPath + model.YL3.Remove(0, 1);

                    string strzjResult = "";//整车结果描述

                    string strzjResultPd = "";

                    // The limit text is added only when LENGTHBZ contains ';' and the Gb1589
                    // setting is "Y". It shows the part after the first ';' of the length, width
                    // and height standards, so WIDTHBZ and HEIGHTBZ must also contain ';'.
                    if (model.LENGTHBZ.Contains(";"))
                    {
                        if(Form1.backdata.Gb1589=="Y")
                            strzjResultPd = "(外廓尺寸的最大限值:长度：" + model.LENGTHBZ.Split(';')[1] + "/宽度：" + model.WIDTHBZ.Split(';')[1] + "/高度：" + model.HEIGHTBZ.Split(';')[1] + ")";
                        else
                            strzjResultPd = "";
                    }
                    // Joins the non-empty '/'-separated entries of YL4's first ';' group with '/':
                    // "1300/1400//" gives "1300/1400/", which is then trimmed to "1300/1400".
                    if (model.YL4 != "" && model.YL4 != null)
                    {
                        string[] strzjpd=model.YL4.Split(';')[0].Split('/');
                        for (int i = 0; i < strzjpd.Length; i++)
                        {
                            if (strzjpd[i] != "")
                            {
                                strzjResult = strzjResult + strzjpd[i] + @"/";
                            }
                        }
                        if (strzjResult.Length > 0)
                        {
                            strzjResult = strzjResult.Remove(strzjResult.Length - 1);
                        }
                    }

                    // Stored directories lose their first character before being appended to
                    // StartupPath; for example, ".\pic\1.jpg" gives StartupPath + "\pic\1.jpg".
                    if (IMAGEmodel.IMAGEFRONTDIR != "")
                    {
                        if (File.Exists(System.Windows.Forms.Application.StartupPath + IMAGEmodel.IMAGEFRONTDIR.Remove(0, 1)))
                        {

                            strim1 = "file:///" +System.Windows.Forms.Application.StartupPath +IMAGEmodel.IMAGEFRONTDIR.Remove(0, 1);
                        }
                        else
                            strim1 = "file:///" + System.Windows.Forms.Application.StartupPath + @"\tempjpeg\errorimage.jpg";

                        // The laser companion replaces the last four characters with "Laser.jpg",
                        // so ".\pic\1.jpg" is checked as StartupPath + "\pic\1Laser.jpg".
                        if (File.Exists(System.Windows.Forms.Application.StartupPath + IMAGEmodel.IMAGEFRONTDIR.Remove(IMAGEmodel.IMAGEFRONTDIR.Length - 4, 4).Remove(0, 1) + @"Laser.jpg"))
                        {
                            string strImFrontL = IMAGEmodel.IMAGEFRONTDIR.Remove(IMAGEmodel.IMAGEFRONTDIR.Length - 4, 4) + @"Laser.jpg";
                            strImFront = "file:///" +System.Windows.Forms.Application.StartupPath +strImFrontL.Remove(0, 1);
                        }
                        else
                            strImFront = "file:///" + System.Windows.Forms.Application.StartupPath + @"\tempjpeg\errorimage.jpg";
                    }
                    else
                    {
                        strim1 = "file:///" + System.Windows.Forms.Application.StartupPath + @"\tempjpeg\errorimage.jpg";
                        strImFront = "file:///" + System.Windows.Forms.Application.StartupPath + @"\tempjpeg\errorimage.jpg";
                    }
                    // The back directory supplies both the back photo and the top laser view; when
                    // no companion laser file exists, the scan file can be rendered instead.
                    if (IMAGEmodel.IMAGEBACKDIR != "")
                    {
                        if (File.Exists(System.Windows.Forms.Application.StartupPath + IMAGEmodel.IMAGEBACKDIR.Remove(0, 1)))
                        {

                            strim2 = "file:///" + System.Windows.Forms.Application.StartupPath + IMAGEmodel.IMAGEBACKDIR.Remove(0, 1);
                        }
                        else
                            strim2 = "file:///" + System.Windows.Forms.Application.StartupPath + @"\tempjpeg\errorimage.jpg";


                        if (File.Exists(System.Windows.Forms.Application.StartupPath + IMAGEmodel.IMAGEBACKDIR.Remove(IMAGEmodel.IMAGEBACKDIR.Length - 4, 4).Remove(0, 1) + @"Laser.jpg"))
                        {
                            string strImBackL = IMAGEmodel.IMAGEBACKDIR.Remove(IMAGEmodel.IMAGEBACKDIR.Length - 4, 4) + @"Laser.jpg";
                            strImTop = "file:///" +System.Windows.Forms.Application.StartupPath +strImBackL.Remove(0, 1);
                        }
                        else if (strLWHFile != "" && model.LWH)
                        {
                            // int.Parse throws on an empty or non-numeric LENGTH or HEIGHT, and
                            // the outer catch rethrows the exception.
                            vehicleLength = int.Parse(model.LENGTH);
                            vehicleheight = int.Parse(model.HEIGHT);
                            // Renders with the object held in Form1.printcontrol and saves its
                            // img1 and img2 under fixed names in picture, so each render
                            // overwrites the previous files and also replaces the strImFront
                            // chosen from the front directory. If init_data returns false, both
                            // paths keep their earlier values.
                            if (Form1.printcontrol.init_data(strLWHFile))
                            {
                                Emgu.CV.CvInvoke.cvSaveImage(System.Windows.Forms.Application.StartupPath + @"\picture\laserFront.jpg", Form1.printcontrol.img1, IntPtr.Zero);
                                Emgu.CV.CvInvoke.cvSaveImage(System.Windows.Forms.Application.StartupPath + @"\picture\laserTop.jpg", Form1.printcontrol.img2, IntPtr.Zero);

                                strImFront = "file:///" +System.Windows.Forms.Application.StartupPath +@"\picture\laserFront.jpg";
                                strImTop = "file:///" + System.Windows.Forms.Application.StartupPath + @"\picture\laserTop.jpg";
                            }
                        }
                        else
                            strImTop = "file:///" + System.Windows.Forms.Application.StartupPath + @"\tempjpeg\errorimage.jpg";
                    }
                    else
                    {
                        strim2 = "file:///" + System.Windows.Forms.Application.StartupPath + @"\tempjpeg\errorimage.jpg";
                        strImTop = "file:///" + System.Windows.Forms.Application.StartupPath + @"\tempjpeg\errorimage.jpg";
                    }
                    // Four tolerance texts taken from YL5. With a ';', each part gets "±" before
                    // every run of digits 1 to 9; without one, all four entries are the unchanged
                    // YL5.
                    string[] strResult = new string[] { model.YL5, model.YL5, model.YL5, model.YL5 };
                    Regex replace = new Regex("([1-9]+)");                    
                    string matchvalue = replace.Replace(model.YL5, new MatchEvaluator(OutPutMatch));
                    if (matchvalue.Contains(';'))
                        strResult = matchvalue.Split(';');
                    // Adds a unit before each "或", so "±5或±8" becomes "±5mm或±8". Parts 0 to 2 get
                    // mm and part 3 gets kg, so a YL5 split on ';' needs at least four parts.
                    strResult[0] = strResult[0].Replace("或", "mm或");
                    strResult[1] = strResult[1].Replace("或", "mm或");
                    strResult[2] = strResult[2].Replace("或", "mm或");
                    strResult[3] = strResult[3].Replace("或", "kg或");
                    // YL4 is read as four ';' groups, each '/'-separated: group 0 feeds the ZJ
                    // parameters, group 1 the BZ ones, group 2 the WC ones and group 3 ZJPD. With
                    // at most five entries in group 1, ZJ5 and the totals reuse entry 0. YL4 must
                    // be non-null here, and groups 0 to 2 need at least four entries.
                    if (model.YL4.Split(';')[1].Split('/').Length <= 5)
                    {
                        // Every name must match a parameter in ReportContourFzdl.rdlc, and "/"
                        // stands for an empty value. For a modified record, "12000×2550×3900"
                        // gives length 12000, width 2550 and height 3900. Error texts such as
                        // "50(0.4%)" split into "50", before '(', and "0.4", between '(' and '%'.
                        // YL8 "a;b" gives Czy a and Jsy b.
                        ReportParameter[] reportParameter7 = new ReportParameter[]{
                    new ReportParameter("parameterStationName", Form1.stationinfdata.StationName),
                    new ReportParameter("parameterLsh", model.LSH),
                    new ReportParameter("parameterJcrq", model.JCSJ.ToString("yyyy年MM月dd日 HH:mm:ss")),
                    new ReportParameter("parameterClhp", model.CLHP),
                    new ReportParameter("parameterHpzl",model.HPZL),
                    new ReportParameter("parameterVID", model.VIN),
                    new ReportParameter("parameterCZ", model.CZ),
                    new ReportParameter("parameterClxh", model.CPYS),
                    new ReportParameter("parameterCllx", model.CLLX.Split('_')[1]),

                    new ReportParameter("parameterSbxh", Form1.stationinfdata.EquipName),
                    new ReportParameter("parameterSbbh", Form1.stationinfdata.EquipNumber),
                    new ReportParameter("parameterSbzzc", Form1.stationinfdata.EquipManu),
                  
                    new ReportParameter("parameterLength", model.LENGTH == "" ? "/" : blModify ? allmodify.Split('×').GetValue(0).ToString() : model.LENGTH),
                    new ReportParameter("parameterLengthBz",model.LENGTHBZ.Split(';')[0]==""?"/":model.LENGTHBZ.Split(';')[0]),
                    new ReportParameter("parameterLengthXz",model.LWH?strResult[0]:"/"),
                    new ReportParameter("parameterLengthPd",model.LENGTHPD==""?"/":model.LENGTHPD),
                    new ReportParameter("parameterLengthS", blModify ? strlength.Split('×').GetValue(0).ToString() : "/"),
                    new ReportParameter("parameterLCR", strlreason == "" ? "/" : strlreason),
                         

                    new ReportParameter("parameterWidth",model.WIDTH==""?"/":blModify? allmodify.Split('×').GetValue(1).ToString() : model.WIDTH),
                    new ReportParameter("parameterWidthBz",model.WIDTHBZ.Split(';')[0]==""?"/":model.WIDTHBZ.Split(';')[0]),
                    new ReportParameter("parameterWidthXz",model.LWH?strResult[0]:"/"),
                    new ReportParameter("parameterWidthPd",model.WIDTHPD==""?"/":model.WIDTHPD),
                    new ReportParameter("parameterWidthS", blModify ? strlength.Split('×').GetValue(1).ToString() : "/"),
                    new ReportParameter("parameterWCR", strwreason==""?"/" : strwreason),

                    new ReportParameter("parameterHeight",model.HEIGHT==""?"/":blModify? allmodify.Split('×').GetValue(2).ToString() : model.HEIGHT==""?"/" : model.HEIGHT),
                    new ReportParameter("parameterHeightBz",model.HEIGHTBZ.Split(';')[0]==""?"/":model.HEIGHTBZ.Split(';')[0]),
                    new ReportParameter("parameterHeightXz",model.LWH?strResult[0]:"/"),
                    new ReportParameter("parameterHeightPd",model.HEIGHTPD==""?"/":model.HEIGHTPD),
                    new ReportParameter("parameterHeightS", blModify ? strlength.Split('×').GetValue(2).ToString() : "/"),
                    new ReportParameter("parameterHCR",streason==""?"/" : streason),

                    new ReportParameter("parameterHxLength",model.HXLENGTH == ""?"/":model.HXLENGTH),
                    new ReportParameter("parameterHxLengthBz",model.HXLENGTH == ""?"/":model.HXLENGTHBZ),
                    new ReportParameter("parameterHxLengthXz", (model.LWH&& mcllx.HXLENGTH=="Y") ?strResult[0]:"/"),
                    new ReportParameter("parameterHxLengthPd",(model.LWH&& mcllx.HXLENGTH=="Y") ?model.HXLENGTHPD:"/"),

                    new ReportParameter("parameterHxWidth",model.HXWIDTH == ""?"/":model.HXWIDTH),
                    new ReportParameter("parameterHxWidthBz",model.HXWIDTHBZ == ""?"/":model.HXWIDTHBZ),
                    new ReportParameter("parameterHxWidthXz",(model.LWH &&mcllx.HXWIDTH=="Y")?strResult[0]:"/"),
                    new ReportParameter("parameterHxWidthPd",(model.LWH &&mcllx.HXWIDTH=="Y")?model.HXWIDTHPD:"/"),

                    new ReportParameter("parameterHxHeight",model.HXHEIGHT == ""?"/":model.HXHEIGHT),
                    new ReportParameter("parameterHxHeightBz",model.HXHEIGHTBZ == ""?"/":model.HXHEIGHTBZ),
                    new ReportParameter("parameterHxHeightXz",(model.LWH&&mcllx.HXHEIGHT=="Y") ?strResult[0]:"/"),
                    new ReportParameter("parameterHxHeightPd",(model.LWH &&mcllx.HXHEIGHT=="Y")?model.HXHEIGHTPD:"/"),

                    new ReportParameter("parameterLb",model.LB?model.LBLEFT:"/"),
                    new ReportParameter("parameterLbBz",model.LB?model.LBBZ:"/"),
                    new ReportParameter("parameterLbXz",model.LB?strResult[1] : "/"),
                    new ReportParameter("parameterLbPd",model.LBPD==""?"/":model.LBPD),
                    new ReportParameter("parameterLbWc",model.LB&&model.LBWC!=""?model.LBWC:"/"),
                    new ReportParameter("parameterLBABSWC",model.LB&&model.LBWC!=""?model.LBWC.Split('(')[0]:"/"),
                    new ReportParameter("parameterLBRELWC", model.LB &&model.LBWC!=""?model.LBWC.Split('(')[1].Split('%')[0]:"/"),

                  
                    new ReportParameter("parameterLengthWc",model.LENGTHWC.Contains("(") ? model.LENGTHWC.Split('(')[0] : "/"),
                    new ReportParameter("parameterWidthWc", model.WIDTHWC.Contains("(") ?model.WIDTHWC.Split('(')[0]:"/"),
                    new ReportParameter("parameterHeightWc", model.HEIGHTWC.Contains("(") ? model.HEIGHTWC.Split('(')[0] : "/"),
 
                        
                    new ReportParameter("parameterHxLengthWc",mcllx.HXLENGTH=="Y" && model.HXLENGTHWC!=null?model.HXLENGTHWC:"/"),
                    new ReportParameter("parameterHxWidthWc", mcllx.HXWIDTH=="Y" && model.HXWIDTHWC!=null ? model.HXWIDTHWC:"/"),
                    new ReportParameter("parameterHxHeightWc",mcllx.HXHEIGHT=="Y" && model.HXHEIGHTWC!=null ? model.HXHEIGHTWC:"/"),
                    new ReportParameter("parameterZhpd",model.PDJG=="合格"?"通过":"未通过"),
                    new ReportParameter("parameterZs","-"),
                    
                    new ReportParameter("parameterZJ1",model.YL4.Split(';')[0].Split('/')[0]==""?"/" : model.YL4.Split(';')[0].Split('/')[0]),
                    new ReportParameter("parameterZJ2",model.YL4.Split(';')[0].Split('/')[1]==""?"/" : model.YL4.Split(';')[0].Split('/')[1]),
                    new ReportParameter("parameterZJ3",model.YL4.Split(';')[0].Split('/')[2]==""?"/" : model.YL4.Split(';')[0].Split('/')[2]),
                    new ReportParameter("parameterZJ4",model.YL4.Split(';')[0].Split('/')[3]==""?"/" : model.YL4.Split(';')[0].Split('/')[3]),
                    new ReportParameter("parameterZJ5",model.YL4.Split(';')[0].Split('/')[0]==""?"/" : model.YL4.Split(';')[0].Split('/')[0]),
                    new ReportParameter("parameterTOTALZJBZ",model.YL4.Split(';')[1].Split('/')[0]==""?"/":model.YL4.Split(';')[1].Split('/')[0]),
                    new ReportParameter("parameterTOTALZJ",model.YL4.Split(';')[0].Split('/')[0]==""?"/":model.YL4.Split(';')[0].Split('/')[0]),
                    new ReportParameter("parameterZJXZ",model.YL4.Split(';')[1].Split('/')[0]==""?"/":strResult[2]),
                    new ReportParameter("parameterTOTALZJABSWC",model.YL4.Split(';')[2].Split('/')[0]==""?"/":model.YL4.Split(';')[2].Split('/')[0].Split('(')[0]),
                    new ReportParameter("parameterTOTALZJRELWC",model.YL4.Split(';')[2].Split('/')[0]==""?"/":model.YL4.Split(';')[2].Split('/')[0].Split('(')[1].Split('%')[0]),
                    new ReportParameter("parameterZJ1WC",model.YL4.Split(';')[2].Split('/')[0]==""?"/":model.YL4.Split(';')[2].Split('/')[0].Split('(')[1].Split('%')[0]),
                    new ReportParameter("parameterZJ2WC",model.YL4.Split(';')[2].Split('/')[1]==""?"/":model.YL4.Split(';')[2].Split('/')[1]),
                    new ReportParameter("parameterZJ3WC", model.YL4.Split(';')[2].Split('/')[2]==""?"/":model.YL4.Split(';')[2].Split('/')[2]),
                    new ReportParameter("parameterZJ4WC",model.YL4.Split(';')[2].Split('/')[3]==""?"/":model.YL4.Split(';')[2].Split('/')[3]),

                    new ReportParameter("parameterZJ1BZ",model.YL4.Split(';')[1].Split('/')[0]==""?"/":model.YL4.Split(';')[1].Split('/')[0]),
                    new ReportParameter("parameterZJ2BZ",model.YL4.Split(';')[1].Split('/')[1]==""?"/":model.YL4.Split(';')[1].Split('/')[1]),
                    new ReportParameter("parameterZJ3BZ",model.YL4.Split(';')[1].Split('/')[2]==""?"/":model.YL4.Split(';')[1].Split('/')[2]),
                    new ReportParameter("parameterZJ4BZ",model.YL4.Split(';')[1].Split('/')[3]==""?"/":model.YL4.Split(';')[1].Split('/')[3]),
                    new ReportParameter("parameterZJPD",model.YL4.Split(';')[3]==""?"/":model.YL4.Split(';')[3]),
                    
                    new ReportParameter("parameterZzl",model.YL7),
                    new ReportParameter("parameterZbzlXZ", model.ZCZBZL == "" ?"/" : strResult[3]),
                    new ReportParameter("parameterZbzl", model.ZCZBZL == ""?"/" : model.ZCZBZL),
                    new ReportParameter("parameterZbzlBZ", model.QYCZBZL == ""?"/" : model.QYCZBZL),
                    new ReportParameter("parameterZbzlWC", model.GCZBZL == ";" ?"/" : model.GCZBZL.Split(';')[0].Split('(')[0]),
                    new ReportParameter("parameterZbzlPD", model.GCZBZL == ";" ?"/" : model.GCZBZL.Split(';')[1]),
                    new ReportParameter("parameterQycZbzl",""),
                    new ReportParameter("parameterGcZbzl",""),
                    new ReportParameter("parameterJsy",model.YL8.Contains(";")?model.YL8.Split(';')[1]:""),
                    new ReportParameter("parameterCzy",model.YL8.Contains(";")?model.YL8.Split(';')[0]:""),
                    new ReportParameter("parameterBz",leiXingyuanyin),
                    new ReportParameter("parameterJczdz",Form1.stationinfdata.StationAdd),
                    new ReportParameter("parameterLxdh",Form1.stationinfdata.StationTel),
                    new ReportParameter("parameterCXXZ",strzjResultPd),

                    new ReportParameter("parameterLaserFront",strImFront),
                    new ReportParameter("parameterLaserTop",strImTop),
                    new ReportParameter("parameterImageFront",strim1),
                    new ReportParameter("parameterImageBack",strim2),
                    new ReportParameter("parameterJCCS",model.JCCS),
                    new ReportParameter("parameterPPXH",model.Ppxh),
                    new ReportParameter("parameterZJ",strzjResult),
                    new ReportParameter("parameterFDJHM",model.Fdjhm),

                    new ReportParameter("parameterLengthAbsWc",model.LENGTHWC.Contains("(") ? model.LENGTHWC.Split('%')[0].Split('(')[1] : "/"),
                    new ReportParameter("parameterWidthAbsWc", model.WIDTHWC.Contains("(") ?model.WIDTHWC.Split('%')[0].Split('(')[1]:"/"),
                    new ReportParameter("parameterHeightAbsWc", model.HEIGHTWC.Contains("(") ? model.HEIGHTWC.Split('%')[0].Split('(')[1] : "/"),

                    new ReportParameter("parameterZbzlAbsWc", model.GCZBZL == ";" ?"/" : model.GCZBZL.Split(';')[0].Split('%')[0].Split('(')[1])

                   
                    };

                        // The report is driven only by parameters, so any data source is cleared
                        // before SetParameters.
                        reportViewer1.LocalReport.DataSources.Clear();
                        reportViewer1.LocalReport.SetParameters(reportParameter7);
                    }
                    else
                    {
                        // Same parameters as the first branch, except that ZJ5 reads entry 4 of
                        // group 0 and the totals read entry 5 of groups 0 to 2, so those groups
                        // need at least six '/'-separated entries here.
                        ReportParameter[] reportParameter7 = new ReportParameter[]{
                    new ReportParameter("parameterStationName", Form1.stationinfdata.StationName),
                    new ReportParameter("parameterLsh", model.LSH),
                    new ReportParameter("parameterJcrq", model.JCSJ.ToString("yyyy年MM月dd日 HH:mm:ss")),
                    new ReportParameter("parameterClhp", model.CLHP),
                    new ReportParameter("parameterHpzl",model.HPZL),
                    new ReportParameter("parameterVID", model.VIN),
                    new ReportParameter("parameterCZ", model.CZ),
                    new ReportParameter("parameterClxh", model.CPYS),
                    new ReportParameter("parameterCllx", model.CLLX.Split('_')[1]),

                    new ReportParameter("parameterSbxh", Form1.stationinfdata.EquipName),
                    new ReportParameter("parameterSbbh", Form1.stationinfdata.EquipNumber),
                    new ReportParameter("parameterSbzzc", Form1.stationinfdata.EquipManu),

                    new ReportParameter("parameterLength", model.LENGTH == "" ? "/" : blModify ? allmodify.Split('×').GetValue(0).ToString() : model.LENGTH),
                    new ReportParameter("parameterLengthBz",model.LENGTHBZ.Split(';')[0]==""?"/":model.LENGTHBZ.Split(';')[0]),
                    new ReportParameter("parameterLengthXz",model.LWH?strResult[0]:"/"),
                    new ReportParameter("parameterLengthPd",model.LENGTHPD==""?"/":model.LENGTHPD),
                    new ReportParameter("parameterLengthS", blModify ? strlength.Split('×').GetValue(0).ToString() : "/"),
                    new ReportParameter("parameterLCR", strlreason == "" ? "/" : strlreason),
                         

                    new ReportParameter("parameterWidth",model.WIDTH==""?"/":blModify? allmodify.Split('×').GetValue(1).ToString() : model.WIDTH),
                    new ReportParameter("parameterWidthBz",model.WIDTHBZ.Split(';')[0]==""?"/":model.WIDTHBZ.Split(';')[0]),
                    new ReportParameter("parameterWidthXz",model.LWH?strResult[0]:"/"),
                    new ReportParameter("parameterWidthPd",model.WIDTHPD==""?"/":model.WIDTHPD),
                    new ReportParameter("parameterWidthS", blModify ? strlength.Split('×').GetValue(1).ToString() : "/"),
                    new ReportParameter("parameterWCR", strwreason==""?"/" : strwreason),

                    new ReportParameter("parameterHeight",model.HEIGHT==""?"/":model.HEIGHT==""?"/":blModify? allmodify.Split('×').GetValue(2).ToString() : model.HEIGHT),
                    new ReportParameter("parameterHeightBz",model.HEIGHTBZ.Split(';')[0]==""?"/":model.HEIGHTBZ.Split(';')[0]),
                    new ReportParameter("parameterHeightXz",model.LWH?strResult[0]:"/"),
                    new ReportParameter("parameterHeightPd",model.HEIGHTPD==""?"/":model.HEIGHTPD),
                    new ReportParameter("parameterHeightS", blModify ? strlength.Split('×').GetValue(2).ToString() : "/"),
                    new ReportParameter("parameterHCR",streason==""?"/" : streason),

                    new ReportParameter("parameterHxLength",model.HXLENGTH == ""?"/":model.HXLENGTH),
                    new ReportParameter("parameterHxLengthBz",model.HXLENGTH == ""?"/":model.HXLENGTHBZ),
                    new ReportParameter("parameterHxLengthXz", (model.LWH&& mcllx.HXLENGTH=="Y") ?strResult[0]:"/"),
                    new ReportParameter("parameterHxLengthPd",(model.LWH&& mcllx.HXLENGTH=="Y") ?model.HXLENGTHPD:"/"),

                    new ReportParameter("parameterHxWidth",model.HXWIDTH == ""?"/":model.HXWIDTH),
                    new ReportParameter("parameterHxWidthBz",model.HXWIDTHBZ == ""?"/":model.HXWIDTHBZ),
                    new ReportParameter("parameterHxWidthXz",(model.LWH &&mcllx.HXWIDTH=="Y")?strResult[0]:"/"),
                    new ReportParameter("parameterHxWidthPd",(model.LWH &&mcllx.HXWIDTH=="Y")?model.HXWIDTHPD:"/"),

                    new ReportParameter("parameterHxHeight",model.HXHEIGHT == ""?"/":model.HXHEIGHT),
                    new ReportParameter("parameterHxHeightBz",model.HXHEIGHTBZ == ""?"/":model.HXHEIGHTBZ),
                    new ReportParameter("parameterHxHeightXz",(model.LWH&&mcllx.HXHEIGHT=="Y") ?strResult[0]:"/"),
                    new ReportParameter("parameterHxHeightPd",(model.LWH &&mcllx.HXHEIGHT=="Y")?model.HXHEIGHTPD:"/"),

                    new ReportParameter("parameterLb",model.LB?model.LBLEFT:"/"),
                    new ReportParameter("parameterLbBz",model.LB?model.LBBZ:"/"),
                    new ReportParameter("parameterLbXz",model.LB?strResult[1] : "/"),
                    new ReportParameter("parameterLbPd",model.LBPD==""?"/":model.LBPD),
                    new ReportParameter("parameterLbWc",model.LB&&model.LBWC!=""?model.LBWC:"/"),
                    new ReportParameter("parameterLBABSWC",model.LB&&model.LBWC!=""?model.LBWC.Split('(')[0]:"/"),
                    new ReportParameter("parameterLBRELWC", model.LB &&model.LBWC!=""?model.LBWC.Split('(')[1].Split('%')[0]:"/"),

                  
                    new ReportParameter("parameterLengthWc",model.LENGTHWC.Contains("(") ? model.LENGTHWC.Split('(')[0] : "/"),
                    new ReportParameter("parameterWidthWc", model.WIDTHWC.Contains("(") ?model.WIDTHWC.Split('(')[0]:"/"),
                    new ReportParameter("parameterHeightWc", model.HEIGHTWC.Contains("(") ? model.HEIGHTWC.Split('(')[0] : "/"),

                        
                    new ReportParameter("parameterHxLengthWc",mcllx.HXLENGTH=="Y" && model.HXLENGTHWC!=null?model.HXLENGTHWC:"/"),
                    new ReportParameter("parameterHxWidthWc", mcllx.HXWIDTH=="Y" && model.HXWIDTHWC!=null ? model.HXWIDTHWC:"/"),
                    new ReportParameter("parameterHxHeightWc",mcllx.HXHEIGHT=="Y" && model.HXHEIGHTWC!=null ? model.HXHEIGHTWC:"/"),
                    new ReportParameter("parameterZhpd",model.PDJG=="合格"?"通过":"未通过"),
                    new ReportParameter("parameterZs","-"),
                    
                    new ReportParameter("parameterZJ1",model.YL4.Split(';')[0].Split('/')[0]==""?"/" : model.YL4.Split(';')[0].Split('/')[0]),
                    new ReportParameter("parameterZJ2",model.YL4.Split(';')[0].Split('/')[1]==""?"/" : model.YL4.Split(';')[0].Split('/')[1]),
                    new ReportParameter("parameterZJ3",model.YL4.Split(';')[0].Split('/')[2]==""?"/" : model.YL4.Split(';')[0].Split('/')[2]),
                    new ReportParameter("parameterZJ4",model.YL4.Split(';')[0].Split('/')[3]==""?"/" : model.YL4.Split(';')[0].Split('/')[3]),
                    new ReportParameter("parameterZJ5",model.YL4.Split(';')[0].Split('/')[4]==""?"/" : model.YL4.Split(';')[0].Split('/')[4]),
                    new ReportParameter("parameterTOTALZJBZ",model.YL4.Split(';')[1].Split('/')[5]==""?"/":model.YL4.Split(';')[1].Split('/')[5]),
                    new ReportParameter("parameterTOTALZJ",model.YL4.Split(';')[0].Split('/')[5]==""?"/":model.YL4.Split(';')[0].Split('/')[5]),
                    new ReportParameter("parameterZJXZ",model.YL4.Split(';')[1].Split('/')[5]==""?"/":strResult[2]),
                    new ReportParameter("parameterTOTALZJABSWC",model.YL4.Split(';')[2].Split('/')[5]==""?"/":model.YL4.Split(';')[2].Split('/')[5].Split('(')[0]),
                    new ReportParameter("parameterTOTALZJRELWC",model.YL4.Split(';')[2].Split('/')[5]==""?"/":model.YL4.Split(';')[2].Split('/')[5].Split('(')[1].Split('%')[0]),
                    new ReportParameter("parameterZJ1WC",model.YL4.Split(';')[2].Split('/')[0]==""?"/":model.YL4.Split(';')[2].Split('/')[0].Split('(')[1].Split('%')[0]),
                    new ReportParameter("parameterZJ2WC",model.YL4.Split(';')[2].Split('/')[1]==""?"/":model.YL4.Split(';')[2].Split('/')[1]),
                    new ReportParameter("parameterZJ3WC", model.YL4.Split(';')[2].Split('/')[2]==""?"/":model.YL4.Split(';')[2].Split('/')[2]),
                    new ReportParameter("parameterZJ4WC",model.YL4.Split(';')[2].Split('/')[3]==""?"/":model.YL4.Split(';')[2].Split('/')[3]),

                    new ReportParameter("parameterZJ1BZ",model.YL4.Split(';')[1].Split('/')[0]==""?"/":model.YL4.Split(';')[1].Split('/')[0]),
                    new ReportParameter("parameterZJ2BZ",model.YL4.Split(';')[1].Split('/')[1]==""?"/":model.YL4.Split(';')[1].Split('/')[1]),
                    new ReportParameter("parameterZJ3BZ",model.YL4.Split(';')[1].Split('/')[2]==""?"/":model.YL4.Split(';')[1].Split('/')[2]),
                    new ReportParameter("parameterZJ4BZ",model.YL4.Split(';')[1].Split('/')[3]==""?"/":model.YL4.Split(';')[1].Split('/')[3]),
                    new ReportParameter("parameterZJPD",model.YL4.Split(';')[3]==""?"/":model.YL4.Split(';')[3]),
                    
                    new ReportParameter("parameterZzl",model.YL7),
                    new ReportParameter("parameterZbzlXZ", model.ZCZBZL == "" ?"/" : strResult[3]),
                    new ReportParameter("parameterZbzl", model.ZCZBZL == ""?"/" : model.ZCZBZL),
                    new ReportParameter("parameterZbzlBZ", model.QYCZBZL == ""?"/" : model.QYCZBZL),
                    new ReportParameter("parameterZbzlWC", model.GCZBZL == ";" ?"/" : model.GCZBZL.Split(';')[0].Split('(')[0]),
                    new ReportParameter("parameterZbzlPD", model.GCZBZL == ";" ?"/" : model.GCZBZL.Split(';')[1]),
                    new ReportParameter("parameterQycZbzl",""),
                    new ReportParameter("parameterGcZbzl",""),
                    new ReportParameter("parameterJsy",model.YL8.Contains(";")?model.YL8.Split(';')[1]:""),
                    new ReportParameter("parameterCzy",model.YL8.Contains(";")?model.YL8.Split(';')[0]:""),
                    new ReportParameter("parameterBz",leiXingyuanyin),
                    new ReportParameter("parameterJczdz",Form1.stationinfdata.StationAdd),
                    new ReportParameter("parameterLxdh",Form1.stationinfdata.StationTel),
                    new ReportParameter("parameterCXXZ",strzjResultPd),

                    new ReportParameter("parameterLaserFront",strImFront),
                    new ReportParameter("parameterLaserTop",strImTop),
                    new ReportParameter("parameterImageFront",strim1),
                    new ReportParameter("parameterImageBack",strim2),
                    new ReportParameter("parameterJCCS",model.JCCS),
                    new ReportParameter("parameterPPXH",model.Ppxh),
                    new ReportParameter("parameterZJ",strzjResult),
                    new ReportParameter("parameterFDJHM",model.Fdjhm),

                    new ReportParameter("parameterLengthAbsWc",model.LENGTHWC.Contains("(") ? model.LENGTHWC.Split('%')[0].Split('(')[1] : "/"),
                    new ReportParameter("parameterWidthAbsWc", model.WIDTHWC.Contains("(") ?model.WIDTHWC.Split('%')[0].Split('(')[1]:"/"),
                    new ReportParameter("parameterHeightAbsWc", model.HEIGHTWC.Contains("(") ? model.HEIGHTWC.Split('%')[0].Split('(')[1] : "/"),

                    new ReportParameter("parameterZbzlAbsWc", model.GCZBZL == ";" ?"/" : model.GCZBZL.Split(';')[0].Split('%')[0].Split('(')[1])

                   
                    };

                        // Parameters only, as in the first branch.
                        reportViewer1.LocalReport.DataSources.Clear();
                        reportViewer1.LocalReport.SetParameters(reportParameter7);
                    }
                }
                
            }
            catch
            {
                // Rethrows with the original stack trace, so any failure above skips RefreshReport
                // and reaches the caller.
                throw;
            }
            // Renders with the parameters just set; this is also reached when the "-2" check
            // skipped the parameter setup.
            reportViewer1.RefreshReport();
        }


        /// <summary>
        /// Turns the concatenated reason text into three comma-separated label lists: markers 项目1
        /// to 项目19 add length labels, 项目20 to 项目35 add width labels, and 项目36 sets the single
        /// height label. Labels follow item-number order whatever order the markers appear in, and
        /// a repeated marker adds its label once.
        /// </summary>
        private void createreason(string prereason, out string l_reason, out string w_reason, out string h_reason)
        {
            l_reason = "";
            w_reason = "";
            h_reason = "";
            // The (?!\d) lookahead stops 项目1 from matching inside 项目12; items 2 and 3, which
            // prefix 项目20 to 项目36, are kept apart the same way.
            for (int i = 1; i <= 19; i++)
            {
                if (Regex.IsMatch(prereason, "项目" + i.ToString() + "(?!\\d)"))
                {
                    switch (i)
                    {
                        case 1:
                            {
                                // Assigning instead of appending gives the same result here,
                                // because case 1 is tested first, while l_reason is still empty.
                                l_reason = "刮水器和洗涤器,";
                                break;
                            }
                        case 2:
                            {
                                l_reason = l_reason + "外部标识,";
                                break;
                            }
                        case 3:
                            {
                                l_reason = l_reason + "灯光信号装置,";
                                break;
                            }
                        case 4:
                            {
                                l_reason = l_reason + "防撞胶块,";
                                break;
                            }
                        case 5:
                            {
                                l_reason = l_reason + "遮阳装置,";
                                break;
                            }
                        case 6:
                            {
                                l_reason = l_reason + "海关密封装置,";
                                break;
                            }
                        case 7:
                            {
                                l_reason = l_reason + "防护装置,";
                                break;
                            }
                        case 8:
                            {
                                l_reason = l_reason + "锁止装置,";
                                break;
                            }
                        case 9:
                            {
                                l_reason = l_reason + "踏步爬梯,";
                                break;
                            }
                        case 10:
                            {
                                l_reason = l_reason + "标志板,";
                                break;
                            }
                        case 11:
                            {
                                l_reason = l_reason + "挂接、拖曳装置,";
                                break;
                            }
                        case 12:
                            {
                                l_reason = l_reason + "排气管,";
                                break;
                            }
                        case 13:
                            {
                                l_reason = l_reason + "进气管,";
                                break;
                            }
                        case 14:
                            {
                                l_reason = l_reason + "怜机、工具箱框等,";
                                break;
                            }
                        case 15:
                            {
                                l_reason = l_reason + "间距视野装置,";
                                break;
                            }
                        case 16:
                            {
                                l_reason = l_reason + "集电装置,";
                                break;
                            }
                        case 17:
                            {
                                l_reason = l_reason + "导流装置,";
                                break;
                            }
                        case 18:
                            {
                                l_reason = l_reason + "尾板,";
                                break;
                            }
                        case 19:
                            {
                                l_reason = l_reason + "尾梯,";
                                break;
                            }
                    }
                }
            }

            // Drops the trailing comma, e.g. "A,B," becomes "A,B".
            if (l_reason.Length > 0)
            {
                l_reason = l_reason.Remove(l_reason.Length - 1, 1);
            }

            // None of the markers 项目20 to 项目35 occurs inside another of them, so plain Contains is
            // used without the lookahead.
            for (int i = 20; i <= 35; i++)
            {
                if (prereason.Contains("项目" + i.ToString()))
                {
                    switch (i)
                    {
                        case 20:
                            {
                                w_reason = "外部标识,";
                                break;
                            }
                        case 21:
                            {
                                w_reason = w_reason + "灯光信号装置,";
                                break;
                            }
                        case 22:
                            {
                                w_reason = w_reason + "海关密封装置,";
                                break;
                            }
                        case 23:
                            {
                                w_reason = w_reason + "防撞胶块,";
                                break;
                            }
                        case 24:
                            {
                                w_reason = w_reason + "防护装置,";
                                break;
                            }
                        case 25:
                            {
                                w_reason = w_reason + "局部流水槽,";
                                break;
                            }
                        case 26:
                            {
                                w_reason = w_reason + "防飞溅系统,";
                                break;
                            }
                        case 27:
                            {
                                w_reason = w_reason + "踏步爬梯,";
                                break;
                            }
                        case 28:
                            {
                                w_reason = w_reason + "锁止装置,";
                                break;
                            }
                        case 29:
                            {
                                w_reason = w_reason + "轮胎信号装置,";
                                break;
                            }
                        case 30:
                            {
                                w_reason = w_reason + "轮胎压力指示器,";
                                break;
                            }
                        case 31:
                            {
                                w_reason = w_reason + "轮胎壁变形部分,";
                                break;
                            }
                        case 32:
                            {
                                w_reason = w_reason + "倒车辅助装置,";
                                break;
                            }
                        case 33:
                            {
                                w_reason = w_reason + "排气管,";
                                break;
                            }
                        case 34:
                            {
                                w_reason = w_reason + "间距视野装置,";
                                break;
                            }
                        case 35:
                            {
                                w_reason = w_reason + "校车指示牌,";
                                break;
                            }
                    }
                }
            }

            if (w_reason.Length > 0)
            {
                w_reason = w_reason.Remove(w_reason.Length - 1, 1);
            }

            // 项目36 sets the only height label by assignment.
            if (prereason.Contains("项目36"))
            {
                h_reason = "天线软质部分";
            }
            // A list longer than 39 characters is cut back to its last comma within the first 39,
            // dropping the partial label. This needs a comma among those 39 characters, because
            // LastIndexOf returning -1 would make Substring throw.
            if (l_reason.Length > 39)
                l_reason = l_reason.Substring(0, 39).Substring(0, l_reason.Substring(0, 39).LastIndexOf(","));
            if (w_reason.Length > 39)
                w_reason = w_reason.Substring(0, 39).Substring(0, w_reason.Substring(0, 39).LastIndexOf(","));
        }

        /// <summary>
        /// Releases the report's sandbox AppDomain when the form closes, as display_Asm does before
        /// each reload.
        /// </summary>
        private void reportView_panelFormClosing(object sender, FormClosingEventArgs e)
        {
            this.reportViewer1.LocalReport.ReleaseSandboxAppDomain();
          
        }
        /// <summary>
        /// Static, unlike the left-side lists: every instance shares these two lists, so a read in
        /// one instance clears and refills the right-side points for all others.
        /// </summary>
        private static List<float> databufferRight = new List<float>();
        private static List<float> databufferRightTop = new List<float>();

    }
}
