/*
 * Loads a vehicle measurement record file into flat vertex buffers, scales the points onto a
 * 1000×400 pixel canvas, and draws two projection images with movable guide lines into
 * imageBoxManual. init_dataManual checks that the file exists and calls readManualDataFileStream.
 * That method parses an optional header, computes the scale k and the guide positions, and fills
 * databufferLeft, databufferRight and, for sensor type 4, databufferLeftHeight with x,y,z triples.
 * init_dataManual then copies the triples into n×3 arrays and calls one of the two drawing
 * methods. ref_imagedataManual later redraws from those same arrays and guide fields and writes
 * one measured dimension to a text box, so the reader must run before any drawing.
 */
#region 命名空间
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Emgu.CV;
using Emgu.CV.Structure;
using Emgu.CV.UI;
using SYS_MODEL;
#endregion
namespace vehicleContour
{
    public partial class dataquery : Form
    {
        #region 获取记录文件数据
        /// <summary>
        /// Parses the record file into canvas-space triples. For sensor type 4, raw points are
        /// pushed first and transformed in a second pass once all lines are read. For other types,
        /// each value is converted as it is read, through the stringTo*Manul converters, which read
        /// width, leftheight, rightheight and k. Those fields must therefore be set from the
        /// header, and k computed, before the data loop starts.
        /// </summary>
        private void readManualDataFileStream(string filename)
        {
            int sensornum = 0;
            int width8 = 180;
            int height8 = 180;
            // FileMode.Open throws if the file is missing; init_dataManual checks File.Exists
            // before calling, so this open is expected to succeed.
            FileStream fs = new FileStream(filename, FileMode.Open);
            fs.Seek(0, SeekOrigin.Begin);
            StreamReader sr = new StreamReader(fs);
            sr.BaseStream.Seek(0, SeekOrigin.Begin);
            string s = "";
            // All four buffers are cleared so a second load replaces the previous file's points
            // instead of appending to them.
            databufferLeft.Clear();
            databufferRight.Clear();
            databufferLeftHeight.Clear();
            databufferRightHeight.Clear();
            string sLine = sr.ReadLine();
            // A first line without "background" is treated as data. The defaults below apply,
            // sLine is not advanced, fileSensorXH falls back to 1 and leftbeforeright to 0. An
            // empty file leaves sLine null and Contains throws.
            if (sLine.Contains("background"))
            {
                // Each header field is read with Split(';')[n].Split(':')[1], the text after the
                // colon of the nth semicolon field; a field such as "key:4500" yields 4500. Field
                // 0 is not parsed as a number, and a missing or non-numeric field among 1 to 5
                // throws out of this method.
                width = int.Parse(sLine.Split(new char[] { ';' })[1].Split(new char[] { ':' })[1]);
                leftheight = int.Parse(sLine.Split(new char[] { ';' })[2].Split(new char[] { ':' })[1]);
                rightheight = int.Parse(sLine.Split(new char[] { ';' })[3].Split(new char[] { ':' })[1]);
                startlength = int.Parse(sLine.Split(new char[] { ';' })[4].Split(new char[] { ':' })[1]);
                leftbeforeright = int.Parse(sLine.Split(new char[] { ';' })[5].Split(new char[] { ':' })[1]);
                // Fields 6 and 7 are optional: a shorter header raises IndexOutOfRangeException or
                // FormatException here, and the catch falls back to sensor type 1 and sensor count
                // 0.
                try
                {
                    fileSensorXH = int.Parse(sLine.Split(new char[] { ';' })[6].Split(new char[] { ':' })[1]);
                }
                catch
                {
                    fileSensorXH = 1;
                }
                try
                {
                    sensornum = int.Parse(sLine.Split(new char[] { ';' })[7].Split(new char[] { ':' })[1]);
                }
                catch
                {
                    sensornum = 0;
                }
                if (sLine.Split(new char[] { ';' }).Count() >= 18)
                {
                    try
                    {
                        width8 = int.Parse(sLine.Split(new char[] { ';' })[8].Split(new char[] { ':' })[1]);
                        height8 = int.Parse(sLine.Split(new char[] { ';' })[9].Split(new char[] { ':' })[1]);
                    }
                    catch
                    {
                    }
                }
                // The header line is consumed, so the data loop starts on the second line.
                sLine = sr.ReadLine();
            }
            else
            {
                // With no header, fixed raw-unit defaults are used so the converters and position
                // formula still have a width, side heights and a start position.
                width = 4500;
                leftheight = 4500;
                rightheight = 4500;
                startlength = 18000;
                fileSensorXH = 1;
                leftbeforeright = 0;
            }
            int vehldhei = (fileSensorXH == 1 ? (sensornum == 0 ? 181 : 361) : ((fileSensorXH == 2 || fileSensorXH == 3) ? 258 : 251));
            // k is the smallest of three candidates: kx fits vehicleLength into 500 px, ky fits
            // leftheight+200 into 300 px, and manualk0 caps it. Example: vehicleLength 10000 and
            // leftheight 4500 give kx 0.05 and ky ≈0.0638, so k = 0.05. With vehicleLength 5000,
            // kx is 0.1, so k becomes ky ≈0.0638, which is still below the cap.
            double kx = (500d / (vehicleLength * 1.0));
            double ky = 300d / (leftheight + 200);
            double manualk0 = 0.07894736842105263;
            k = kx;
            if (ky < k) k = ky;
            if (manualk0 < k) k = manualk0;
            // manualK keeps this scale so the drawing methods can turn guide pixel distances back
            // into raw units after k is used elsewhere.
            manualK = k;
            // The guides sit symmetrically about the canvas centre (column 500, row 200). Example:
            // vehicleLength 10000 at k 0.05 gives a half-span of 250, so the guides land on
            // columns 250 and 750. Likewise vehicleWidth 2500 gives 62, which puts the width
            // guides on rows 138 and 262.
            manualLengthleft = 500 - (int)(vehicleLength * k / 2);
            manualLengthright = 500 + (int)(vehicleLength * k / 2);
            manualWidthTop = 200 - (int)(vehicleWidth * k / 2);
            manualWidthbottom = 200 + (int)(vehicleWidth * k / 2);
            manualHeightTop = 200 - (int)(vehicleHeight * k / 2);
            manulHeightbottom = 200 + (int)(vehicleHeight * k / 2);
            // Sensor type 4 lines are '|' separated, with space-separated 0/1 flags per sensor.
            // Every other type uses ';' separated fields holding comma-separated numeric readings.
            if (fileSensorXH == 4)
            {
                // jianjuX and jianjuY are the raw-unit steps between adjacent flag indices; flag i
                // is placed i steps from a side reference.
                int jianjuX = 20;
                int jianjuY = 20;
                List<float> lengthList = new List<float>();
                List<float> heightList = new List<float>();
                do
                {
                    // Field 0 holds the position value after a colon; fields 1 to 4 hold the flag
                    // lists, read below as LX, LY, RX and RY.
                    string[] arrayTime = sLine.Split(new char[] { '|' });
                    string timeStr = arrayTime[0];
                    float lengthInt = 0;
                    // The position becomes a canvas column: the offset from startlength, plus 1000
                    // and half the vehicle length, is scaled by k and subtracted from 500, so
                    // larger positions move left. Example: value = startlength, vehicleLength
                    // 10000, k 0.05 gives (1000+5000)*0.05 = 300, which is column 200. With
                    // isThisGc the extra 4000 makes it 500, which is column 0.
                    if (!isThisGc)
                        lengthInt = -(float)((int.Parse(timeStr.Split(new char[] { ':' })[1]) - startlength + 1000 + vehicleLength / 2) * k) + 500;
                    else
                        lengthInt = -(float)((int.Parse(timeStr.Split(new char[] { ':' })[1]) - startlength + 1000 + 4000 + vehicleLength / 2) * k) + 500;
                    // The last character of each flag field is removed before splitting on spaces,
                    // so the split sees only the flag tokens. An empty field makes Remove throw.
                    string[] arrayLXSJ = arrayTime[1].Remove(arrayTime[1].Length - 1).Split(new char[] { ' ' });
                    string[] arrayLYSJ = arrayTime[2].Remove(arrayTime[2].Length - 1).Split(new char[] { ' ' });
                    string[] arrayRXSJ = arrayTime[3].Remove(arrayTime[3].Length - 1).Split(new char[] { ' ' });
                    string[] arrayRYSJ = arrayTime[4].Remove(arrayTime[4].Length - 1).Split(new char[] { ' ' });
                    int lenLXSJ = arrayLXSJ.Count();
                    int lenLYSJ = arrayLYSJ.Count();
                    int lenRXSJ = arrayRXSJ.Count();
                    int lenRYSJ = arrayRYSJ.Count();
                    bool[] boolLXSJ = new bool[lenLXSJ];
                    bool[] boolLYSJ = new bool[lenLYSJ];
                    bool[] boolRXSJ = new bool[lenRXSJ];
                    bool[] boolRYSJ = new bool[lenRYSJ];
                    // stringToBool maps each token to true only when it is exactly "1".
                    boolLXSJ = Array.ConvertAll(arrayLXSJ, new Converter<string, bool>(stringToBool));
                    boolLYSJ = Array.ConvertAll(arrayLYSJ, new Converter<string, bool>(stringToBool));
                    boolRXSJ = Array.ConvertAll(arrayRXSJ, new Converter<string, bool>(stringToBool));
                    boolRYSJ = Array.ConvertAll(arrayRYSJ, new Converter<string, bool>(stringToBool));
                    bool isFoundX = false;
                    bool isFoundY = false;
                    int L = 0;
                    int R = 0;
                    // A single loop bounded by the LX count indexes both LX and LY, so the LY list
                    // must be at least as long. Set flag i maps to x = width/2 - (len-1-i)*20,
                    // which puts the last flag at width/2 and earlier ones further inward.
                    // Example: width 4500 and 10 flags give i=9 → 2250 and i=0 → 2070. L and R end
                    // up holding the x of the highest set index.
                    for (int i = 0; i < lenLXSJ; i++)
                    {
                        if (boolLXSJ[i])
                        {
                            isFoundX = true;
                            int x = width / 2 - (lenLXSJ - 1 - i) * jianjuX;
                            databufferLeft.Add(x);
                            databufferLeft.Add(0);
                            databufferLeft.Add(lengthInt);
                            L = x;
                        }
                        if (boolLYSJ[i])
                        {
                            isFoundX = true;
                            int x = width / 2 - (lenLXSJ - 1 - i) * jianjuX;
                            databufferRight.Add(x);
                            databufferRight.Add(0);
                            databufferRight.Add(lengthInt);
                            R = x;
                        }
                    }
                    // After the outline points, each side is filled from 0 up to L or R in 20-unit
                    // steps to form a solid span. Example: L = 2070 adds x = 0, 20, …, 2060, which
                    // is 104 triples. lengthList records every line with at least one width point.
                    if (isFoundX)
                    {
                        lengthList.Add(lengthInt);
                        if (L > 0)
                        {
                            for (int i = 0; i < L; i += jianjuX)
                            {
                                databufferLeft.Add(i);
                                databufferLeft.Add(0);
                                databufferLeft.Add(lengthInt);
                            }
                        }
                        if (R > 0)
                        {
                            for (int i = 0; i < R; i += jianjuX)
                            {
                                databufferRight.Add(i);
                                databufferRight.Add(0);
                                databufferRight.Add(lengthInt);
                            }
                        }
                    }
                    // Height flags map to y = side height + i*20, starting at leftheight for RX
                    // and at rightheight for RY. Both sides go into databufferLeftHeight with x 0,
                    // and the loop bound comes from the RX count, so RY must be at least that
                    // long.
                    for (int i = 0; i < lenRXSJ; i++)
                    {
                        if (boolRXSJ[i])
                        {
                            isFoundY = true;
                            int y = leftheight + (i) * jianjuY;
                            databufferLeftHeight.Add(0);
                            databufferLeftHeight.Add(y);
                            databufferLeftHeight.Add(lengthInt);
                        }
                        if (boolRYSJ[i])
                        {
                            isFoundY = true;
                            int y = rightheight + (i) * jianjuY;
                            databufferLeftHeight.Add(0);
                            databufferLeftHeight.Add(y);
                            databufferLeftHeight.Add(lengthInt);
                        }
                    }
                    if (isFoundY) heightList.Add(lengthInt);
                    sLine = sr.ReadLine();
                } while (sLine != null && sLine != "");
                double lengthB = lengthList.Max() - lengthList.Min();
                double heightB = heightList.Max() - heightList.Min();
                double lengthTemp = lengthList.Max();
                double heightTemp = heightList.Max();
                // Second pass for type 4, turning raw triples into canvas values in place, with
                // the index stepping by 3 to visit each triple. Left x becomes 200 + x*k and right
                // x becomes 200 - x*k, so the two sides mirror about row 200. Example: x 2070 at k
                // 0.05 gives 303.5 on the left and 96.5 on the right. Y becomes 200 - (y -
                // vehicleheight/2)*k. Only the left side's column is shifted back by
                // leftbeforeright*k.
                for (int i = 0; i < databufferLeft.Count(); i += 3)
                {
                    databufferLeft[i] = (float)(200 + databufferLeft[i] * k);
                    databufferLeft[i + 1] = (float)(200 - (databufferLeft[i + 1] - vehicleheight / 2) * k);
                    databufferLeft[i + 2] = databufferLeft[i + 2] - (float)(leftbeforeright * k);
                }
                for (int i = 0; i < databufferRight.Count(); i += 3)
                {
                    databufferRight[i] = (float)(200 - databufferRight[i] * k);
                    databufferRight[i + 1] = (float)(200 - (databufferRight[i + 1] - vehicleheight / 2) * k);
                    databufferRight[i + 2] = databufferRight[i + 2];
                }
                // Height points take the same x and y mapping as the left side, but their column
                // is not shifted.
                for (int i = 0; i < databufferLeftHeight.Count(); i += 3)
                {
                    databufferLeftHeight[i] = (float)(200 + databufferLeftHeight[i] * k);
                    databufferLeftHeight[i + 1] = (float)(200 - (databufferLeftHeight[i + 1] - vehicleheight / 2) * k);
                    databufferLeftHeight[i + 2] = databufferLeftHeight[i + 2];
                }
            }
            else
                do
                {
                    // For types other than 4, each line holds the position and four comma lists:
                    // left x, left y, right x and right y. Each value is converted straight to
                    // canvas coordinates by its converter.
                    string[] arrayTime = sLine.Split(new char[] { ';' });
                    string timeStr = arrayTime[0];
                    float lengthInt = 0;
                    if (!isThisGc)
                        lengthInt = -(float)((int.Parse(timeStr.Split(new char[] { ':' })[1]) - startlength + 1000 + vehicleLength / 2) * k) + 500;
                    else
                        lengthInt = -(float)((int.Parse(timeStr.Split(new char[] { ':' })[1]) - startlength + 1000 + 4000 + vehicleLength / 2) * k) + 500;
                    string[] arrayLeft = arrayTime[1].Split(new char[] { ',' });
                    string[] arrayLeftHeight = arrayTime[2].Split(new char[] { ',' });
                    string[] arrayRight = arrayTime[3].Split(new char[] { ',' });
                    string[] arrayRightHeight = arrayTime[4].Split(new char[] { ',' });
                    float[] Leftx = Array.ConvertAll(arrayLeft, new Converter<string, float>(stringTofloatLXManul));
                    float[] Lefty = Array.ConvertAll(arrayLeftHeight, new Converter<string, float>(stringTofloatLYManul));
                    float[] Rightx = Array.ConvertAll(arrayRight, new Converter<string, float>(stringTofloatRXManul));
                    float[] Righty = Array.ConvertAll(arrayRightHeight, new Converter<string, float>(stringTofloatRYManul));
                    int count = Leftx.Count();
                    int countR = Rightx.Count();
                    // A left point is kept only when its canvas x lies strictly between
                    // 200-(width/2-200)*k and 200, and its y is below 200+(vehicleheight/2-30)*k.
                    // Example: width 4500 at k 0.05 gives an x window of 97.5 to 200. Lefty is
                    // indexed by the Leftx count, so the two lists must match in length.
                    for (int i = 0; i <= count - 1; i++)
                        if (Leftx[i] > 200 - (width / 2 - 200) * k && Leftx[i] < 200)
                            if (Lefty[i] < 200 + (vehicleheight / 2 - 30) * k)
                            {
                                databufferLeft.Add(Leftx[i]);
                                databufferLeft.Add(Lefty[i]);
                                // Left columns are shifted back by leftbeforeright*k, while right
                                // columns keep lengthInt, as in the type 4 pass.
                                databufferLeft.Add(lengthInt - (float)(leftbeforeright * k));
                            }
                    // Right points use the mirrored window, 200 up to 200+(width/2-200)*k, with
                    // the same y limit.
                    for (int i = 0; i <= countR - 1; i++)
                        if (Rightx[i] > 200 && Rightx[i] < 200 + (width / 2 - 200) * k)
                            if (Righty[i] < 200 + (vehicleheight / 2 - 30) * k)
                            {
                                databufferRight.Add(Rightx[i]);
                                databufferRight.Add(Righty[i]);
                                databufferRight.Add(lengthInt);
                            }
                    sLine = sr.ReadLine();
                } while (sLine != null && sLine != "");
            // The reader is closed before the underlying FileStream it wraps.
            sr.Close(); sr.Dispose();
            fs.Close(); fs.Dispose();
            Console.Write(s);
        }
        /// <summary>
        /// Only the exact text "1" counts as set; "0", empty and any other token are false.
        /// </summary>
        private bool stringToBool(string s)
        {
            return s == "1";
        }
        /// <summary>
        /// Maps a raw left reading v to 200 - (width/2 - v)*k, where width/2 is integer division.
        /// Example: width 4500 and k 0.05 give v 2250 → 200 and v 250 → 100. An empty entry returns
        /// 0, which fails the left window whenever its lower bound is above 0; a non-numeric entry
        /// throws.
        /// </summary>
        public float stringTofloatLXManul(string s)
        {
            if (s != "")
                return (float)200 - (float)((width / 2 - int.Parse(s)) * k);
            else return 0.0f;
        }
        /// <summary>
        /// Maps a raw left height v to (v - leftheight + vehicleheight/2)*k + 200, so v =
        /// leftheight - vehicleheight/2 lands on row 200. Empty entries give 0, which passes the y
        /// filter.
        /// </summary>
        public float stringTofloatLYManul(string s)
        {
            if (s != "")
                return (float)((int.Parse(s) - leftheight + vehicleheight / 2) * k) + 200;
            else return 0.0f;
        }
        /// <summary>
        /// Mirrors the left conversion about 200: v 250 at width 4500 and k 0.05 gives 300. An
        /// empty entry returns 0, which can never pass the right window, since that window requires
        /// x &gt; 200.
        /// </summary>
        public float stringTofloatRXManul(string s)
        {
            if (s != "")
                return (float)200 + (float)((width / 2 - int.Parse(s)) * k);
            else return 0.0f;
        }
        /// <summary>
        /// Same as the left height mapping, but measured from rightheight.
        /// </summary>
        public float stringTofloatRYManul(string s)
        {
            if (s != "")
                return (float)((int.Parse(s) - rightheight + vehicleheight / 2) * k) + 200;
            else return 0.0f;
        }
        #endregion

        #region 绘制人工尺寸记录图形
        /// <summary>
        /// Returns false and leaves all state untouched when the file is missing. Otherwise it
        /// loads the file, copies each flat buffer into an n×3 array whose columns hold x, y and
        /// the canvas column, and draws. Count/3 uses integer division, but every buffer is filled
        /// in whole triples.
        /// </summary>
        private bool init_dataManual(string filename)
        {
            if (File.Exists(filename))
            {
                readManualDataFileStream(filename);
                // Type 4 also copies the height buffers, and its side view is drawn from the
                // height points instead of the left points.
                if (fileSensorXH == 4)
                {
                    vertexarraycountLeft = databufferLeft.Count / 3;
                    vertexarraycountRight = databufferRight.Count / 3;
                    arrayleft = new float[vertexarraycountLeft, 3];
                    arrayright = new float[vertexarraycountRight, 3];
                    vertexarraycountLeftHeight = databufferLeftHeight.Count / 3;
                    vertexarraycountRightHeight = databufferRightHeight.Count / 3;
                    arrayleftHeight = new float[vertexarraycountLeftHeight, 3];
                    arrayrightHeight = new float[vertexarraycountRightHeight, 3];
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
                    for (int i = 0; i < vertexarraycountLeftHeight; i++)
                    {
                        arrayleftHeight[i, 0] = databufferLeftHeight[i * 3];
                        arrayleftHeight[i, 1] = databufferLeftHeight[i * 3 + 1];
                        arrayleftHeight[i, 2] = databufferLeftHeight[i * 3 + 2];
                    }
                    for (int i = 0; i < vertexarraycountRightHeight; i++)
                    {
                        arrayrightHeight[i, 0] = databufferRightHeight[i * 3];
                        arrayrightHeight[i, 1] = databufferRightHeight[i * 3 + 1];
                        arrayrightHeight[i, 2] = databufferRightHeight[i * 3 + 2];
                    }
                    init_imagedataLsmcManual();
                }
                else
                {
                    vertexarraycountLeft = databufferLeft.Count() / 3;
                    vertexarraycountRight = databufferRight.Count() / 3;
                    arrayleft = new float[vertexarraycountLeft, 3];
                    arrayright = new float[vertexarraycountRight, 3];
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
                    init_imagedataManual();
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// img1manual is a side view that plots each height point at column [i,2] and row [i,1],
        /// then adds the length and height guides. img2manual is a top view that plots the left and
        /// right points at column [i,2] and row [i,0], then adds the width guides.
        /// </summary>
        public void init_imagedataLsmcManual()
        {
            int length = 0;
            int width = 0;
            int height = 0;
            img1manual = null;
            img2manual = null;
            // Each canvas is 1000 columns by 400 rows, matching the centre (500, 200) used for the
            // guide positions. The Emgu indexer is [row, column].
            img1manual = new Image<Bgr, byte>(1000, 400, new Bgr(0, 0, 0));
            int x, y;
            unsafe
            {
                for (int i = 0; i < vertexarraycountLeftHeight; i++)
                {
                    try
                    {
                        x = (int)arrayleftHeight[i, 2];
                        y = (int)arrayleftHeight[i, 1];
                        // Only points strictly inside the canvas are drawn, so row 0 and column 0
                        // stay blank, and anything scaled off-canvas is silently skipped.
                        if (x > 0 && x < 1000 && y > 0 && y < 400)
                        {
                            img1manual[y, x] = new Bgr(255, 255, 255);
                        }
                    }
                    catch (SystemException e123) { }
                }
            }
            //画辅助线
            for (int i = 10; i < 390; i++)
            {
                // Vertical length guides span rows 10 to 389. The guide picked by selectIndex (0
                // for the first, 1 for the second) is drawn as Bgr(255,0,0), which is blue in
                // Emgu's blue-green-red order, when its radio button is checked; every other guide
                // is green. These writes have no try, so a guide column outside the canvas throws.
                if (radioButtonLength.Checked && selectIndex == 0)
                    img1manual[i, manualLengthleft] = new Bgr(255, 0, 0);
                else
                    img1manual[i, manualLengthleft] = new Bgr(0, 255, 0);
                if (radioButtonLength.Checked && selectIndex == 1)
                    img1manual[i, manualLengthright] = new Bgr(255, 0, 0);
                else
                    img1manual[i, manualLengthright] = new Bgr(0, 255, 0);

            }
            // Horizontal height guides span columns 10 to 989 and use the same colour rule.
            for (int i = 10; i < 990; i++)
            {
                if (radioButtonHeight.Checked && selectIndex == 0)
                    img1manual[manualHeightTop, i] = new Bgr(255, 0, 0);
                else
                    img1manual[manualHeightTop, i] = new Bgr(0, 255, 0);

                if (radioButtonHeight.Checked && selectIndex == 1)
                    img1manual[manulHeightbottom, i] = new Bgr(255, 0, 0);
                else
                    img1manual[manulHeightbottom, i] = new Bgr(0, 255, 0);
            }

            img2manual = new Image<Bgr, byte>(1000, 400, new Bgr(0, 0, 0));
            for (int i = 0; i < vertexarraycountLeft; i++)
            {
                try
                {
                    x = (int)arrayleft[i, 2];
                    y = (int)arrayleft[i, 0];
                    if (x > 0 && x < 1000 && y > 0 && y < 400)
                    {
                        img2manual[y, x] = new Bgr(255, 255, 255);
                    }
                }
                catch (SystemException e123) { }
            }
            for (int i = 0; i < vertexarraycountRight; i++)
            {
                try
                {
                    x = (int)arrayright[i, 2];
                    y = (int)arrayright[i, 0];
                    if (x > 0 && x < 1000 && y > 0 && y < 400)
                    {
                        img2manual[y, x] = new Bgr(255, 255, 255);
                    }
                }
                catch (SystemException e123) { }
            }
            //画辅助线
            for (int i = 10; i < 990; i++)
            {
                // Width guides are drawn on the top view only, because width is measured across
                // the rows of that image.
                if (radioButtonWidth.Checked && selectIndex == 0)
                    img2manual[manualWidthTop, i] = new Bgr(255, 0, 0);
                else
                    img2manual[manualWidthTop, i] = new Bgr(0, 255, 0);

                if (radioButtonWidth.Checked && selectIndex == 1)
                    img2manual[manualWidthbottom, i] = new Bgr(255, 0, 0);
                else
                    img2manual[manualWidthbottom, i] = new Bgr(0, 255, 0);
            }

            // The top view is shown while the width radio button is checked; otherwise the side
            // view is shown.
            if (radioButtonWidth.Checked)
            {
                imageBoxManual.Image = img2manual;
            }
            else
                imageBoxManual.Image = img1manual;

            // A pixel gap divided by manualK gives raw units again. Example: guides at columns 250
            // and 750 with manualK 0.05 give |−500|/0.05 = 10000.
            length = (int)Math.Abs((double)(manualLengthleft - manualLengthright) / manualK);
            width = (int)Math.Abs((double)(manualWidthTop - manualWidthbottom) / manualK);
            height = (int)Math.Abs((double)(manualHeightTop - manulHeightbottom) / manualK);
        }
        /// <summary>
        /// Same drawing as the type 4 version, except the side view plots the left points at column
        /// [i,2] and row [i,1] instead of the height points.
        /// </summary>
        public void init_imagedataManual()
        {
            int length = 0;
            int width = 0;
            int height = 0;
            img1manual = null;
            img2manual = null;
            img1manual = new Image<Bgr, byte>(1000, 400, new Bgr(0, 0, 0));
            int x, y;
            unsafe
            {
                for (int i = 0; i < vertexarraycountLeft; i++)
                {
                    try
                    {
                        x = (int)arrayleft[i, 2];
                        y = (int)arrayleft[i, 1];
                        if (x > 0 && x < 1000 && y > 0 && y < 400)
                        {
                            img1manual[y, x] = new Bgr(255, 255, 255);
                        }
                    }
                    catch (SystemException e123) { }
                }
            }
            //画辅助线
            for (int i = 10; i < 390; i++)
            {
                if (radioButtonLength.Checked && selectIndex == 0)
                    img1manual[i, manualLengthleft] = new Bgr(255, 0, 0);
                else
                    img1manual[i, manualLengthleft] = new Bgr(0, 255, 0);
                if (radioButtonLength.Checked && selectIndex == 1)
                    img1manual[i, manualLengthright] = new Bgr(255, 0, 0);
                else
                    img1manual[i, manualLengthright] = new Bgr(0, 255, 0);

            }
            for (int i = 10; i < 990; i++)
            {
                if (radioButtonHeight.Checked && selectIndex == 0)
                    img1manual[manualHeightTop, i] = new Bgr(255, 0, 0);
                else
                    img1manual[manualHeightTop, i] = new Bgr(0, 255, 0);

                if (radioButtonHeight.Checked && selectIndex == 1)
                    img1manual[manulHeightbottom, i] = new Bgr(255, 0, 0);
                else
                    img1manual[manulHeightbottom, i] = new Bgr(0, 255, 0);
            }

            img2manual = new Image<Bgr, byte>(1000, 400, new Bgr(0, 0, 0));
            for (int i = 0; i < vertexarraycountLeft; i++)
            {
                try
                {
                    x = (int)arrayleft[i, 2];
                    y = (int)arrayleft[i, 0];
                    if (x > 0 && x < 1000 && y > 0 && y < 400)
                    {
                        img2manual[y, x] = new Bgr(255, 255, 255);
                    }
                }
                catch (SystemException e123) { }
            }
            for (int i = 0; i < vertexarraycountRight; i++)
            {
                try
                {
                    x = (int)arrayright[i, 2];
                    y = (int)arrayright[i, 0];
                    if (x > 0 && x < 1000 && y > 0 && y < 400)
                    {
                        img2manual[y, x] = new Bgr(255, 255, 255);
                    }
                }
                catch (SystemException e123) { }
            }
            //画辅助线
            for (int i = 10; i < 990; i++)
            {
                if (radioButtonWidth.Checked && selectIndex == 0)
                    img2manual[manualWidthTop, i] = new Bgr(255, 0, 0);
                else
                    img2manual[manualWidthTop, i] = new Bgr(0, 255, 0);

                if (radioButtonWidth.Checked && selectIndex == 1)
                    img2manual[manualWidthbottom, i] = new Bgr(255, 0, 0);
                else
                    img2manual[manualWidthbottom, i] = new Bgr(0, 255, 0);
            }

            if (radioButtonWidth.Checked)
            {
                imageBoxManual.Image = img2manual;
            }
            else
                imageBoxManual.Image = img1manual;

            length = (int)Math.Abs((double)(manualLengthleft - manualLengthright) / manualK);
            width = (int)Math.Abs((double)(manualWidthTop - manualWidthbottom) / manualK);
            height = (int)Math.Abs((double)(manualHeightTop - manulHeightbottom) / manualK);
        }
        /// <summary>
        /// Redraws both views from the current arrays and guide fields, the same way
        /// init_imagedataManual does, then converts one guide gap to raw units for display. The
        /// type argument selects which one: 0 is length, 1 is width and 2 is height, and any other
        /// value updates no text box.
        /// </summary>
        public void ref_imagedataManual(int type)
        {
            int length = 0;
            int width = 0;
            int height = 0;
            img1manual = null;
            img2manual = null;
            img1manual = new Image<Bgr, byte>(1000, 400, new Bgr(0, 0, 0));
            int x, y;
            unsafe
            {
                for (int i = 0; i < vertexarraycountLeft; i++)
                {
                    try
                    {
                        x = (int)arrayleft[i, 2];
                        y = (int)arrayleft[i, 1];
                        if (x > 0 && x < 1000 && y > 0 && y < 400)
                        {
                            img1manual[y, x] = new Bgr(255, 255, 255);
                        }
                    }
                    catch (SystemException e123) { }
                }
            }
            //画辅助线
            for (int i = 10; i < 390; i++)
            {
                if (radioButtonLength.Checked && selectIndex == 0)
                    img1manual[i, manualLengthleft] = new Bgr(255, 0, 0);
                else
                    img1manual[i, manualLengthleft] = new Bgr(0, 255, 0);
                if (radioButtonLength.Checked && selectIndex == 1)
                    img1manual[i, manualLengthright] = new Bgr(255, 0, 0);
                else
                    img1manual[i, manualLengthright] = new Bgr(0, 255, 0);

            }
            for (int i = 10; i < 990; i++)
            {
                if (radioButtonHeight.Checked && selectIndex == 0)
                    img1manual[manualHeightTop, i] = new Bgr(255, 0, 0);
                else
                    img1manual[manualHeightTop, i] = new Bgr(0, 255, 0);

                if (radioButtonHeight.Checked && selectIndex == 1)
                    img1manual[manulHeightbottom, i] = new Bgr(255, 0, 0);
                else
                    img1manual[manulHeightbottom, i] = new Bgr(0, 255, 0);
            }

            img2manual = new Image<Bgr, byte>(1000, 400, new Bgr(0, 0, 0));
            for (int i = 0; i < vertexarraycountLeft; i++)
            {
                try
                {
                    x = (int)arrayleft[i, 2];
                    y = (int)arrayleft[i, 0];
                    if (x > 0 && x < 1000 && y > 0 && y < 400)
                    {
                        img2manual[y, x] = new Bgr(255, 255, 255);
                    }
                }
                catch (SystemException e123) { }
            }
            for (int i = 0; i < vertexarraycountRight; i++)
            {
                try
                {
                    x = (int)arrayright[i, 2];
                    y = (int)arrayright[i, 0];
                    if (x > 0 && x < 1000 && y > 0 && y < 400)
                    {
                        img2manual[y, x] = new Bgr(255, 255, 255);
                    }
                }
                catch (SystemException e123) { }
            }
            //画辅助线
            for (int i = 10; i < 990; i++)
            {
                if (radioButtonWidth.Checked && selectIndex == 0)
                    img2manual[manualWidthTop, i] = new Bgr(255, 0, 0);
                else
                    img2manual[manualWidthTop, i] = new Bgr(0, 255, 0);

                if (radioButtonWidth.Checked && selectIndex == 1)
                    img2manual[manualWidthbottom, i] = new Bgr(255, 0, 0);
                else
                    img2manual[manualWidthbottom, i] = new Bgr(0, 255, 0);
            }

            if (radioButtonWidth.Checked)
            {
                imageBoxManual.Image = img2manual;
            }
            else
                imageBoxManual.Image = img1manual;
            
            // Each dimension is the absolute pixel gap between its two guides divided by manualK
            // and truncated to int. Example: height guides on rows 100 and 300 with manualK 0.05
            // show 4000.
            if (type == 0)
            {
                length = (int)Math.Abs((double)(manualLengthleft - manualLengthright) / manualK);
                textBoxLength.Text = length.ToString();
            }
            else if (type == 1)
            {
                width = (int)Math.Abs((double)(manualWidthTop - manualWidthbottom) / manualK);
                textBoxWidth.Text = width.ToString();
            }
            else if (type == 2)
            {
                height = (int)Math.Abs((double)(manualHeightTop - manulHeightbottom) / manualK);
                textBoxHeight.Text = height.ToString();
            }
        }
        #endregion

        private void label35_Click(object sender, System.EventArgs e)
        {

        }
    }
}
