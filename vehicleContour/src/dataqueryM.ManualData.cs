/*
 * Loads a file of contour scan rows, scales its millimetre readings into a 1000×400 pixel canvas,
 * and draws a side view and a top view with movable guide lines. init_dataManual calls
 * readManualDataFileStream, which parses the optional header and sets the shared scale k and the
 * guide-line positions. The reader also fills the flat point buffers from either a 0/1-flag format
 * or a comma-list format. init_dataManual then copies those buffers into n×3 arrays and calls the
 * matching renderer. ref_imagedataManual redraws from the same arrays and guide-line fields, then
 * turns one pixel spacing back into millimetres through manualK. The reader must run before any
 * renderer, because it sets k, the frame positions and the arrays they draw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using Emgu.CV;
using Emgu.CV.Structure;
using Emgu.CV.UI;

using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace vehicleContour
{
    public partial class dataqueryM : Form
    {

        //直接读取数据文件
        private void readManualDataFileStream(String filename)
        {
            
            // Local defaults for the optional header fields 7 to 9; they stay in effect when the
            // header omits those fields.
            int type = 0;
            int sensorWidth = 180;
            int sensorHeight = 180;
            // FileMode.Open throws when the file is absent, which is why init_dataManual checks
            // File.Exists before calling this.
            FileStream fileStream = new FileStream(filename, FileMode.Open);
            fileStream.Seek(0, SeekOrigin.Begin);//设置指定流的当前位置
            StreamReader reader = new StreamReader(fileStream);//指定特定编码和特定缓冲区大小的StreamReader类的新实例
            reader.BaseStream.Seek(0, SeekOrigin.Begin);//设置流的位置
            string Sensorstr = "";

            // The buffers are cleared so a second load does not append to the previous file's
            // points; init_dataManual sizes every array from these counts.
            databufferLeft.Clear();
            databufferRight.Clear();
            databufferLeftHeight.Clear();
            databufferRightHeight.Clear();

            string data;
            // The first line is either a header or already the first data row. An empty file makes
            // ReadLine return null, and the Contains call then throws NullReferenceException.
            data = reader.ReadLine();//读取一行
            if (data.Contains("background"))//如果读到的字符串包含background字符串的话
            {
                // Header fields are "name:value" pairs split on ';', and only the text after the
                // first ':' is used, so position matters and names are ignored. Part 0 is the part
                // holding "background". For fields 1 to 5, a missing field or a non-numeric value
                // throws IndexOutOfRangeException or FormatException out of this method.
                width = Int32.Parse(data.Split(';')[1].Split(':')[1]);//以； 为原始，分割成几个部分，然后 取里面得一个字符串，然后以 ： 为原始，分割成几个部分，然后取编符串然后在转换int
                leftheight = Int32.Parse(data.Split(';')[2].Split(':')[1]);
                rightheight = Int32.Parse(data.Split(';')[3].Split(':')[1]);
                startlength = Int32.Parse(data.Split(';')[4].Split(':')[1]);
                leftbeforeright = Int32.Parse(data.Split(';')[5].Split(':')[1]);
                // Field 6 is optional: any failure here (no such field, no ':' or not a number)
                // falls back to 1, which selects the comma-list row format below.
                try
                {
                    fileSensorXH = Int32.Parse(data.Split(';')[6].Split(':')[1]);
                }
                catch
                {
                    fileSensorXH = 1;
                }

                //老式数据，早期784传感器没有这两个类型，无所谓，早期784传感器也没有用过，为了简单连着早期数据的类型判读，也放进去
                try
                {
                    // Field 7 is optional in the same way and defaults to 0.
                    type = Int32.Parse(data.Split(';')[7].Split(':')[1]);
                }
                catch
                {
                    type = 0;
                }
                // Fields 8 and 9 are read only when the header has at least 18 ';' parts. If the
                // first parses and the second fails, the first keeps its parsed value and the
                // second keeps 180.
                if (data.Split(';').Count() >= 18)
                {
                    try
                    {
                        //老式数据，没有这两个类型
                        sensorWidth = Int32.Parse(data.Split(';')[8].Split(':')[1]);
                        sensorHeight = Int32.Parse(data.Split(';')[9].Split(':')[1]);
                    }
                    catch
                    {
                    }
                }

                // Skipping the header here means data holds the first data row in both branches.
                data = reader.ReadLine();
            }
            else
            {
                // Without a header these fixed millimetre defaults apply, and the line already
                // read is treated as the first data row.
                width = 4500;
                leftheight = 4500;
                rightheight = 4500;
                startlength = 18000;
                fileSensorXH = 1;
                leftbeforeright = 0;
            }

                // k turns millimetres into pixels and is the smallest of three candidates.
                // Example: vehicleLength 10000 gives k1 0.05; leftheight 4500 gives k2 300/4700 ≈
                // 0.0638; k3 ≈ 0.0789; so k = 0.05. A vehicleLength of 0 makes k1 positive
                // infinity in double arithmetic, so one of the other two is chosen.
                double k1 = 500.0 / (vehicleLength * 1.0);//先根据长度找出比例，然后更具需要显示框架高于车辆高度的值 得出来第二个比例值，两个比例值哪个小取哪个，为了保证图形能完整显示
                double k2 = 300.0 / (leftheight + 200.0);
                double k3 = 15.0 / 190.0;

                k = k1;
                if (k2 < k) k = k2;
                if (k3 < k) k = k3;

                // manualK keeps this scale so ref_imagedataManual can turn guide-line pixel
                // distances back into millimetres.
                manualK = k;

                // The guide lines are centred on canvas point (500, 200). Since k ≤
                // 500/vehicleLength, half the length in pixels is at most 250, so the length lines
                // fall in columns 250 to 750. Example: 10000 at k 0.05 gives 250 and 750. The
                // width and height lines have no such bound here.
                manualLengthleft = 500 - (int)(vehicleLength * k / 2.0);
                manualLengthright = 500 + (int)(vehicleLength * k / 2.0);
                manualWidthTop = 200 - (int)(vehicleWidth * k / 2.0);
                manualWidthbottom = 200 + (int)(vehicleWidth * k / 2.0);
                manualHeightTop = 200 - (int)(vehicleHeight * k / 2.0);
                manulHeightbottom = 200 + (int)(vehicleHeight * k / 2.0);

                // A header value of 4 selects rows of '|' separated 0/1 flag lists. Any other
                // value selects ';' separated comma lists of numbers. Without a header,
                // fileSensorXH is 1 and leftbeforeright is 0.
                if (fileSensorXH==4)
                {
                    // Spacing in millimetres between neighbouring flags: vredius for the lateral
                    // lists, vredius_height for the height lists.
                    int vredius = 20;
                    int vredius_height = 20;
                    // Rows are read until end of file or the first blank line; any rows after a
                    // blank line are ignored.
                    while (data != null && data != "")
                    {
                        string[] listdata = data.Split('|');
                        string timestr = listdata[0];
                        float tempLength = 0.0f;

                        // The row's time value becomes a canvas column, and later rows give
                        // smaller columns. Example: time = startlength, vehicleLength 10000, k
                        // 0.05 gives -(1000+5000)*0.05+500 = 200. When isThisGc is true, the extra
                        // 4000 shifts the result to 0.
                        if (isThisGc == false)
                            tempLength = -(float)(((Int32.Parse(timestr.Split(':')[1]) - startlength) + 1000 + vehicleLength / 2) * k) + 500.0f;
                        else
                            tempLength = -(float)(((Int32.Parse(timestr.Split(':')[1]) - startlength) + 1000 + 4000 + vehicleLength / 2) * k) + 500.0f;
                        

                        // The last character of each field is dropped whatever it is, so "1 0 1 "
                        // splits into three flags. An empty field makes Remove(-1) throw
                        // ArgumentOutOfRangeException.
                        string[] listdatawidthlefttop = listdata[1].Remove(listdata[1].Length - 1).Split(' ');//删除逗号，然后分割字符串
                        string[] listdatawidthrighttop = listdata[2].Remove(listdata[2].Length - 1).Split(' ');//删除逗号，然后分割字符串
                        string[] listdataheightlefttop = listdata[3].Remove(listdata[3].Length - 1).Split(' ');//删除逗号，然后分割字符串
                        string[] listdataheightrighttop = listdata[4].Remove(listdata[4].Length - 1).Split(' ');//删除逗号，然后分割字符串
                        // Both loops take their length from the left lists and index the right
                        // lists with the same i. A shorter right list throws
                        // IndexOutOfRangeException, and extra right entries are ignored.
                        int widthleftlength = listdatawidthlefttop.Count();
                        int heightleftlength = listdataheightlefttop.Count();

                        bool[] widthlefttop = Array.ConvertAll(listdatawidthlefttop, stringToBool);
                        bool[] widthrighttop = Array.ConvertAll(listdatawidthrighttop, stringToBool);
                        bool[] heightlefttop = Array.ConvertAll(listdataheightlefttop, stringToBool);
                        bool[] heightrighttop = Array.ConvertAll(listdataheightrighttop, stringToBool);

                        bool newpoint = false;
                        int templeftvalue = 0;
                        int temprighttvalue = 0;

                        // Flag i maps to lateral distance width/2 - (n-1-i)*20, so the last flag
                        // sits at width/2 and each earlier one is 20 mm closer. Example: width
                        // 4500 and n 10 give 2250 for i=9 and 2070 for i=0.
                        for (int i = 0; i < widthleftlength; i++)
                        {
                            if (widthlefttop[i])
                            {
                                newpoint = true;
                                int tempvalue = width / 2 - ((widthleftlength - 1) - i) * vredius;
                                databufferLeft.Add(tempvalue);
                                databufferLeft.Add(0.0f);
                                databufferLeft.Add(tempLength);
                                // templeftvalue ends holding the distance of the highest-indexed
                                // set flag, which is the largest distance because distance grows
                                // with i.
                                templeftvalue = tempvalue;
                            }
                            if (widthrighttop[i])
                            {
                                newpoint = true;
                                int tempvalue = width / 2 - ((widthleftlength - 1) - i) * vredius;
                                databufferRight.Add(tempvalue);
                                databufferRight.Add(0.0f);
                                databufferRight.Add(tempLength);
                                temprighttvalue = tempvalue;
                            }

                        }

                        //内部补全点
                        if (newpoint)
                        {
                            // The side is filled from 0 up to that distance in 20 mm steps.
                            // Example: 2230 adds 112 points at 0, 20, …, 2220. newpoint is true
                            // when either side had a flag, but each side fills only when its own
                            // value is positive.
                            if (templeftvalue > 0)
                            {
                                for (int i = 0; i < templeftvalue; i += vredius)
                                {
                                    databufferLeft.Add(i);
                                    databufferLeft.Add(0.0f);
                                    databufferLeft.Add(tempLength);
                                }
                            }
                            if (temprighttvalue > 0)
                            {
                                for (int i = 0; i < temprighttvalue; i += vredius)
                                {
                                    databufferRight.Add(i);
                                    databufferRight.Add(0.0f);
                                    databufferRight.Add(tempLength);
                                }
                            }
                        }

                        // Height flag i maps to the mounting height plus i*20 mm. Both sides'
                        // height points go into databufferLeftHeight with lateral value 0, and the
                        // right ones are based on rightheight.
                        for (int i = 0; i < heightleftlength; i++)
                        {
                            if (heightlefttop[i])
                            {
                                int tempvalue = leftheight + i * vredius_height;
                                databufferLeftHeight.Add(0);
                                databufferLeftHeight.Add(tempvalue);
                                databufferLeftHeight.Add(tempLength);
                            }
                            if (heightrighttop[i])
                            {
                                int tempvalue = rightheight + i * vredius_height;
                                databufferLeftHeight.Add(0);
                                databufferLeftHeight.Add(tempvalue);
                                databufferLeftHeight.Add(tempLength);
                            }
                        }

                        data = reader.ReadLine();
                    }

                    // After all rows are read, millimetres become pixels in place with a stride of
                    // 3 per x,y,z point. Left lateral values go to 200 + v*k, e.g. 2250 at k 0.05
                    // gives 312.5. Left lengths are shifted by leftbeforeright*k so the two sides
                    // line up.
                    for (int i = 0; i < databufferLeft.Count; i += 3)
                    {
                        databufferLeft[i] = (float)(200.0f + databufferLeft[i] * k);
                        databufferLeft[i + 1] = (float)(200.0f - (databufferLeft[i + 1] - vehicleheight / 2) * k);
                        databufferLeft[i + 2] = (float)(databufferLeft[i + 2]) - (float)(leftbeforeright * k);

                    }

                    // Right lateral values mirror the left ones to 200 - v*k, e.g. 2250 gives
                    // 87.5. Because y was stored as 0, it becomes 200 + vehicleheight/2*k.
                    for (int i = 0; i < databufferRight.Count; i += 3)
                    {
                        databufferRight[i] = (float)(200.0f - databufferRight[i] * k);
                        databufferRight[i + 1] = (float)(200.0f - (databufferRight[i + 1] - vehicleheight / 2) * k);
                        databufferRight[i + 2] = (float)(databufferRight[i + 2]);

                    }

                    // Height points land in column-free position 200 because their lateral value
                    // is 0. Their row is 200 - (h - vehicleheight/2)*k, so taller readings get
                    // smaller rows. Example: h 4500, vehicleheight 4000, k 0.05 gives 75.
                    for (int i = 0; i < databufferLeftHeight.Count; i += 3)
                    {
                        databufferLeftHeight[i] = (float)(200.0f + databufferLeftHeight[i] * k);
                        databufferLeftHeight[i + 1] = (float)(200.0f - (databufferLeftHeight[i + 1] - vehicleheight / 2) * k);
                        databufferLeftHeight[i + 2] = (float)(databufferLeftHeight[i + 2]);
                    }
                    
                }

                else
                {


                    // In this format, fields 1 to 4 are comma lists of left widths, left heights,
                    // right widths and right heights. They are converted straight to pixels by the
                    // stringTofloat*Manul methods, which read width, leftheight, rightheight and
                    // the k just set.
                    while (data != null && data != "")
                    {
                        string[] listdata = data.Split(';');
                        string timestr = listdata[0];
                        float tempLength = 0.0f;

                        if (isThisGc == false)
                            tempLength = -(float)(((Int32.Parse(timestr.Split(':')[1]) - startlength) + 1000 + vehicleLength / 2) * k) + 500.0f;//到时候会有一个界面显示的框架长度和车辆的比例，表示第一个数据，以毫米为单位
                        else
                            tempLength = -(float)(((Int32.Parse(timestr.Split(':')[1]) - startlength) + 1000 + 4000 + vehicleLength / 2) * k) + 500.0f;
                        string[] listdatawidth = listdata[1].Split(',');
                        string[] listdataheight = listdata[2].Split(',');
                        string[] listdatawidthright = listdata[3].Split(',');
                        string[] listdataheightright = listdata[4].Split(',');

                        // Each width list is indexed together with its height list, so a height
                        // list shorter than its width list throws IndexOutOfRangeException. Empty
                        // entries, such as the one after a trailing comma, become 0.
                        float[] datawidth = Array.ConvertAll(listdatawidth, stringTofloatLXManul);//这两个同时转换
                        float[] dataheight = Array.ConvertAll(listdataheight, stringTofloatLYManul);

                        float[] datawidthRight = Array.ConvertAll(listdatawidthright, stringTofloatRXManul);
                        float[] dataheightRight = Array.ConvertAll(listdataheightright, stringTofloatRYManul);//这两个同时转换

                        int count = datawidth.Length;
                        int countRight = datawidthRight.Length;

                        for (int i = 0; i <= count - 1; i += 1)  //第一个for循环是增加第一部分数据， 增加对应的x坐标（偏移量）、y坐标（这里y是要加上车辆高度的一半），增加第一个数据的 length，数量代表着运行的次数
                        {
                            // This window keeps only raw readings s with 200 < s < width/2 mm.
                            // Since LX = 200-(width/2-s)k, the lower bound reduces to s > 200 and
                            // the upper to s < width/2. Example: width 4500 and k 0.05 give the
                            // pixel window (97.5, 200).
                            if (datawidth[i] > (200.00d - (width / 2 - 200) * k) && datawidth[i] < 200.0f)//数据范围在[100, 200] 里面的话 也就是图像里面  左上,左下限制的范围
                            {
                                // With LY = (s-leftheight+vehicleheight/2)k + 200, this test
                                // reduces to s < leftheight - 30 mm.
                                if (dataheight[i] < (200.00d + (vehicleheight / 2 - 30) * k))//在图像里面是竖线空白的地方，也就是要限制起相对数据高度  把车的近似高度看成宽度限制
                                {
                                    databufferLeft.Add(datawidth[i]);
                                    databufferLeft.Add(dataheight[i]);
                                    // Only left points are shifted by leftbeforeright*k; right
                                    // points keep tempLength unchanged.
                                    databufferLeft.Add(tempLength - (float)(leftbeforeright * k));
                                }
                            }
                        }

                        for (int i = 0; i <= countRight - 1; i += 1)  //这个第二个for循环是 右边
                        {
                            // Right readings use the same raw range, 200 < s < width/2, mapped to
                            // pixels above 200. The height test below reduces to s < rightheight -
                            // 30 mm.
                            if (datawidthRight[i] > 200.0f && datawidthRight[i] < (200.00d + (width / 2 - 200) * k))
                            {
                                if (dataheightRight[i] < (200.00d + (vehicleheight / 2 - 30) * k))
                                {
                                    databufferRight.Add(datawidthRight[i]);
                                    databufferRight.Add(dataheightRight[i]);
                                    databufferRight.Add(tempLength);
                                }
                            }
                        }
                        data = reader.ReadLine();
                    }
                }
                // The reader is closed before the stream it wraps.
                reader.Close();
                reader.Dispose();
                fileStream.Close();
                fileStream.Dispose();
                Console.Write(Sensorstr);
            
        }

        //bool函数
        private bool stringToBool(string s){
            // Only the exact string "1" is true; "0", "" and " 1" all give false.
            if(s=="1"){
                return true;
            }else{
                return false;
            }
        }

        //左右点stringTofloat函数亿种
        public float stringTofloatLXManul(string s)
        {
            // A lateral reading s in mm maps to 200 - (width/2 - s)*k, so s = width/2 lands on 200
            // and smaller readings land further below it. An empty string gives 0, which the left
            // window rejects at the default width of 4500. A non-numeric string throws
            // FormatException.
            if (s != "")
            {
                    return (float)(200.0f - (width / 2 - Int32.Parse(s)) * k);
            }
            else
            {
                return 0.0f;
            }
        }

        //左右点stringTofloat函数二种
        public float stringTofloatLYManul(string s)
        {
            if (s != "")
            {
                    // The height reading is taken relative to leftheight and offset by half of
                    // vehicleheight. Example: s = leftheight gives 200 + vehicleheight/2*k. An
                    // empty string gives 0.
                    return (float)(((Int32.Parse(s) - leftheight + (vehicleheight / 2))) * k + 200.0f);
            }
            else
            {
                return 0.0f;
            }
        }

        //左右点stringTofloat函数三种
        public float stringTofloatRXManul(string s)
        {
            if (s != "")
            {
                    // This mirrors stringTofloatLXManul: s = width/2 lands on 200 and smaller
                    // readings land above it. The 0 returned for an empty string fails the right
                    // window's "> 200" test.
                    return (float)(200.0f + (width / 2 - Int32.Parse(s)) * k);
            }
            else
            {
                return 0.0f;
            }
        }

        //左右点stringTofloat函数四种
        public float stringTofloatRYManul(string s)
        {
            if (s != "")
            {
                    // This matches stringTofloatLYManul but uses rightheight as the reference.
                    return (float)(((Int32.Parse(s) - rightheight + vehicleheight / 2) * k + 200));
            }
            else
            {
                return 0.0f;
            }
        }

        //拿buffer给array
        private bool init_dataManual(string filename)
        {
            // A missing file returns false without touching the buffers, arrays or images from the
            // last load.
            if (File.Exists(filename))
            {
                readManualDataFileStream(filename);

                //取得数据点的个数【每个点包含3个float数（3 cooridinate数据）】
                //load Data from databufferLeft to arrayLeft
                if (fileSensorXH == 4)
                {
                    // Counts are divided by 3 because the buffers hold flattened triples. Every
                    // add site in the reader adds three values, so there is no remainder.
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

                    // The flag format draws its side view from the height arrays instead of
                    // arrayleft.
                    init_imagedataLsmcManual();
                }

                else
                {

                    // The comma format builds no height arrays, and its side view uses arrayleft's
                    // y column.
                    vertexarraycountLeft = databufferLeft.Count / 3;
                    vertexarraycountRight = databufferRight.Count / 3;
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


                
                // true means the file was parsed, copied and drawn.
                return true;
                
            }
            else
            {                
                return false;
            }
        }

        #region 手动修正
        /// <summary>
        /// 手动修正作为中心的条码板存在，在一开始读取数据初始化后调用手动修正，然后修改里面调整长宽高的数据，再修改原始图片（包含移动作为中心条码板的数据），然后刷新图像即可
        /// </summary>
        public void init_imagedataLsmcManual()
        {
            img1manual = null;
            img2manual = null;

            // Emgu's Image(width, height) makes 1000 columns by 400 rows. Its indexer is [row,
            // column], so each point is written as [y, x].
            img1manual = new Image<Bgr, Byte>(1000, 400, new Bgr(0, 0, 0));//用下面的设置好点的颜色，来绘制该位图的轮廓线，
            int x;
            int y;
            // Height points are plotted with the length position as the column and y as the row.
            // Row 0 and column 0 are excluded, and the try/catch drops any point whose indexing
            // fails.
            for (int i = 0; i < vertexarraycountLeftHeight; i++)
            {
                try
                {
                    x = (int)arrayleftHeight[i, 2];
                    y = (int)arrayleftHeight[i, 1];
                    if (x > 0 && x < 1000 && y > 0 && y < 400)
                    {
                        img1manual[y, x] = new Bgr(255, 255, 255);
                    }
                }
                catch (SystemException)
                {
                }
            }

            // The vertical length guide lines cover rows 10 to 389. When the length option is
            // checked, the line matching selectIndex (0 left, 1 right) is drawn Bgr(255,0,0), pure
            // blue in Emgu's blue-green-red order; the others are green.
            for (int i = 10; i < 390; i++)//显示菜单和大体形状轮廓的代码
            {
                if (radioButtonLength.Checked && selectIndex == 0) img1manual[i, manualLengthleft] = new Bgr(255, 0, 0);
                else img1manual[i, manualLengthleft] = new Bgr(0, 255, 0);//图像里面左右竖线的长度
                if (radioButtonLength.Checked && selectIndex == 1) img1manual[i, manualLengthright] = new Bgr(255, 0, 0);
                else img1manual[i, manualLengthright] = new Bgr(0, 255, 0);
            }

            // The height guide lines span columns 10 to 989. These writes are not inside a try, so
            // manualHeightTop and manulHeightbottom must lie within rows 0 to 399.
            for (int i = 10; i < 990; i++)
            {
                if (radioButtonHeight.Checked && selectIndex == 0) img1manual[manualHeightTop, i] = new Bgr(255, 0, 0);
                else img1manual[manualHeightTop, i] = new Bgr(0, 255, 0);//图像里面中部的上下边框
                if (radioButtonHeight.Checked && selectIndex == 1) img1manual[manulHeightbottom, i] = new Bgr(255, 0, 0);
                else img1manual[manulHeightbottom, i] = new Bgr(0, 255, 0);
            }

            //(400行  1000列点) 新的2d投影图（左边方向的图） 即把原来的img1 覆盖成   img2  
            img2manual = new Image<Bgr, Byte>(1000, 400, new Bgr(0, 0, 0));
            // The top view uses the lateral pixel value as the row and the length position as the
            // column. Left and right points share this image.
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
                catch (SystemException)
                {
                }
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
                catch (SystemException)
                {
                }
            }

            // The width guide lines follow the same selection colouring as the length and height
            // lines.
            for (int i = 10; i < 990; i++)//左右边框
            {
                if (radioButtonWidth.Checked && selectIndex == 0) img2manual[manualWidthTop, i] = new Bgr(255, 0, 0);
                else img2manual[manualWidthTop, i] = new Bgr(0, 255, 0);
                if (radioButtonWidth.Checked && selectIndex == 1) img2manual[manualWidthbottom, i] = new Bgr(255, 0, 0);
                else img2manual[manualWidthbottom, i] = new Bgr(0, 255, 0);
            }


            // Both images are kept in fields, but only one is shown: the top view when the width
            // option is checked, otherwise the side view.
            if (radioButtonWidth.Checked)
            {
                imageBoxManual.Image = img2manual;
            }
            else imageBoxManual.Image = img1manual;

        }

        /// <summary>
        /// 刷新图片，当时用一个for循环遍历数组，然后大概修改了一下变量
        /// </summary>
        public void init_imagedataManual()
        {
            img1manual = null;
            img2manual = null;

            img1manual = new Image<Bgr, Byte>(1000, 400, new Bgr(0, 0, 0));//用下面的设置好点的颜色，来绘制该位图的轮廓线，
            int x;
            int y;
            // Unlike init_imagedataLsmcManual, the side view here plots arrayleft by its y column,
            // so right-side points appear only in the top view.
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
                catch (SystemException)
                {
                }
            }

            for (int i = 10; i < 390; i++)//显示菜单和大体形状轮廓的代码
            {
                if (radioButtonLength.Checked && selectIndex == 0) img1manual[i, manualLengthleft] = new Bgr(255, 0, 0);
                else img1manual[i, manualLengthleft] = new Bgr(0, 255, 0);//图像里面左右竖线的长度
                if (radioButtonLength.Checked && selectIndex == 1) img1manual[i, manualLengthright] = new Bgr(255, 0, 0);
                else img1manual[i, manualLengthright] = new Bgr(0, 255, 0);
            }

            for (int i = 10; i < 990; i++)
            {
                if (radioButtonHeight.Checked && selectIndex == 0) img1manual[manualHeightTop, i] = new Bgr(255, 0, 0);
                else img1manual[manualHeightTop, i] = new Bgr(0, 255, 0);//图像里面中部的上下边框
                if (radioButtonHeight.Checked && selectIndex == 1) img1manual[manulHeightbottom, i] = new Bgr(255, 0, 0);
                else img1manual[manulHeightbottom, i] = new Bgr(0, 255, 0);
            }

            //(400行  1000列点) 新的2d投影图（左边方向的图） 即把原来的img1 覆盖成   img2  
            img2manual = new Image<Bgr, Byte>(1000, 400, new Bgr(0, 0, 0));
            // Same top-view plotting as in init_imagedataLsmcManual, with lateral value as the row
            // and length as the column.
            for (int i = 0; i < vertexarraycountLeft; i++)
            {
                try
                {
                    x = (int)arrayleft[i, 2];
                    y = (int)arrayleft[i, 0];//同样也有x轴 y轴互换
                    if (x > 0 && x < 1000 && y > 0 && y < 400)
                    {
                        img2manual[y, x] = new Bgr(255, 255, 255);
                    }
                }
                catch (SystemException)
                {
                }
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
                catch (SystemException)
                {
                }
            }

            for (int i = 10; i < 990; i++)//左右边框
            {
                if (radioButtonWidth.Checked && selectIndex == 0) img2manual[manualWidthTop, i] = new Bgr(255, 0, 0);
                else img2manual[manualWidthTop, i] = new Bgr(0, 255, 0);
                if (radioButtonWidth.Checked && selectIndex == 1) img2manual[manualWidthbottom, i] = new Bgr(255, 0, 0);
                else img2manual[manualWidthbottom, i] = new Bgr(0, 255, 0);
            }


            // As in init_imagedataLsmcManual, the width option chooses which of the two images is
            // displayed.
            if (radioButtonWidth.Checked)
            {
                imageBoxManual.Image = img2manual;
            }
            else imageBoxManual.Image = img1manual;

        }

        /// <summary>
        /// 修改长宽高的参量的作用
        /// </summary>
        /// <param name="type"></param>
        public void ref_imagedataManual(int type)//0代表修改长设置 1代表修改宽 2代表修改高
        {
            // This local width hides the header-derived field of the same name inside this method,
            // so the field is left unchanged.
            int length = 0;
            int width = 0;
            int height = 0;

            img1manual = null;
            img2manual = null;

            img1manual = new Image<Bgr, Byte>(1000, 400, new Bgr(0, 0, 0));//用下面的设置好点的颜色，来绘制该位图的轮廓线，
            int x;
            int y;
            // The redraw matches init_imagedataManual and reads the current manual* guide
            // positions, so lines moved elsewhere appear in their new places.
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
                catch (SystemException)
                {
                }
            }



            for (int i = 10; i < 390; i++)//显示菜单和大体形状轮廓的代码
            {
                if (radioButtonLength.Checked && selectIndex == 0) img1manual[i, manualLengthleft] = new Bgr(255, 0, 0);
                else img1manual[i, manualLengthleft] = new Bgr(0, 255, 0);//图像里面左右竖线的长度
                if (radioButtonLength.Checked && selectIndex == 1) img1manual[i, manualLengthright] = new Bgr(255, 0, 0);
                else img1manual[i, manualLengthright] = new Bgr(0, 255, 0);
            }

            for (int i = 10; i < 990; i++)
            {
                if (radioButtonHeight.Checked && selectIndex == 0) img1manual[manualHeightTop, i] = new Bgr(255, 0, 0);
                else img1manual[manualHeightTop, i] = new Bgr(0, 255, 0);//图像里面中部的上下边框
                if (radioButtonHeight.Checked && selectIndex == 1) img1manual[manulHeightbottom, i] = new Bgr(255, 0, 0);
                else img1manual[manulHeightbottom, i] = new Bgr(0, 255, 0);
            }

            //(400行  1000列点) 新的2d投影图（左边方向的图） 即把原来的img1 覆盖成   img2  
            img2manual = new Image<Bgr, Byte>(1000, 400, new Bgr(0, 0, 0));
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
                catch (SystemException)
                {
                }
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
                catch (SystemException)
                {
                }
            }

            for (int i = 10; i < 990; i++)//左右边框
            {
                if (radioButtonWidth.Checked && selectIndex == 0) img2manual[manualWidthTop, i] = new Bgr(255, 0, 0);
                else img2manual[manualWidthTop, i] = new Bgr(0, 255, 0);
                if (radioButtonWidth.Checked && selectIndex == 1) img2manual[manualWidthbottom, i] = new Bgr(255, 0, 0);
                else img2manual[manualWidthbottom, i] = new Bgr(0, 255, 0);
            }


            if (radioButtonWidth.Checked)
            {
                imageBoxManual.Image = img2manual;
            }
            else imageBoxManual.Image = img1manual;

            // The guide spacing in pixels is turned back into millimetres. Example: columns 250
            // and 750 with manualK 0.05 give 500/0.05 = 10000. The int cast truncates, and a type
            // outside 0 to 2 only redraws.
            if (type == 0)
            {
                length = (int)Math.Abs((manualLengthleft - manualLengthright) / manualK);
                textBoxLength.Text = length.ToString();
            }
            else if (type == 1)
            {
                width = (int)Math.Abs((manualWidthTop - manualWidthbottom) / manualK);
                textBoxWidth.Text = width.ToString();
            }
            else if (type == 2)
            {
                height = (int)Math.Abs((manualHeightTop - manulHeightbottom) / manualK);
                textBoxHeight.Text = height.ToString();
            }

        }

        private void label35_Click(object sender, EventArgs e)
        {

        }
        #endregion


    }
}
