/*
 * Reads a vehicle contour data file into integer arrays of length positions and left/right widths
 * and heights, maps them to pixel coordinates in the image box, and paints either a top view or a
 * side view as filled columns. readData parses the file, sets the scale k so the length range
 * fills the box width, draws once through TransferLsmc and starts the timer. From then on every
 * tick calls Transfer, which recomputes coordinates from the current k and viewAngle and redraws
 * through ref_imagedataLeft. The buttons and mouse wheel only change viewAngle and k, so their
 * effect shows on the next tick.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Emgu.CV;
using Emgu.CV.Structure;
using System.IO;

namespace vehicleContour
{
    public partial class view2D : Form
    {
        /// <summary>
        /// Raw comma-separated tokens from the file. The capitalised int arrays below hold the same
        /// values parsed, and the AfterTransfer arrays hold them as pixel rows or columns.
        /// </summary>
        private string[] leftwidtharray;//2D图保留
        private string[] rightwidtharray;
        private string[] leftheightarray;
        private string[] rightheightarray;
        private string[] lengtharray;
        private int[] Leftwidtharray;
        private int[] Rightwidtharray;
        private int[] Leftheightarray;
        private int[] Rightheightarray;
        private int[] Lengtharray;

        private int[] LeftwidtharrayAfterTransfer;
        private int[] RightwidtharrayAfterTransfer;
        private int[] LeftheightarrayAfterTransfer;
        private int[] RightheightarrayAfterTransfer;
        private int[] LengtharrayAfterTransfer;
        private Image<Bgr, byte> img1;//俯视 背景图片
        private Image<Bgr, byte> img2;//侧视 背景图片
        private Image<Bgr, byte> img3;
        /// <summary>
        /// Pixels per data unit. It is set to fit the length range to the box width, and the mouse
        /// wheel and reset button change it.
        /// </summary>
        private double k = 1;
        /// <summary>
        /// 1 draws the top view; any other value draws the side view.
        /// </summary>
        private int viewAngle = 1;//观察方向 //默认俯视

        int width = 0;
        int length = 0;
        int height = 0;//当前侧视图高度

        public view2D()
        {
            InitializeComponent();
        }

        private void view2D_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns false without reading when the file does not exist; otherwise returns readData's
        /// result.
        /// </summary>
        public bool init_data(string filename)
        {
            if (File.Exists(filename))
            {
                return readData(filename);
            }
            else
            {
                return false;
            }
        }

        public int stringToInt(string s)//为了外部调用 转换类型 写的函数
        {
            return int.Parse(s);
        }

        /// <summary>
        /// Adds the offset, scales, then truncates toward zero: s=10, basevalue=5, k=1.5 gives 22.
        /// </summary>
        public int stringToInt(int s, int basevalue, double k)
        {
            return (int)((s + basevalue) * k);
        }


        //////////
        ///
        /// 数据文件格式
        /// width = 1111;
        /// length = 22,22,22,22,22,22,22;
        /// lu = 888,888,888,888,888,888,888;
        /// ru = 888,888,888,888,888,888,888;
        /// ld = 888,888,888,888,888,888,888;
        /// rd = 888,888,888,888,888,888,888;
        /////////
        public bool readData(string filename)
        {
            // Any failure inside returns false, including a bad number, a missing line, mismatched
            // array sizes or an error during the first drawing.
            try
            {
                using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
                using (StreamReader sr = new StreamReader(fs))
                {
                    sr.BaseStream.Seek(0, SeekOrigin.Begin);
                    //--------------width
                    string strLine = sr.ReadLine();
                    // Keeps the text before the first ';', then the part after '='. int.Parse
                    // accepts the surrounding spaces, so "width = 1111;" gives 1111.
                    width = Int32.Parse(strLine.Split(';')[0].Split('=')[1]);
                    //----------------length
                    strLine = sr.ReadLine();
                    // Drops the last character, the closing ';'. Each data line must end exactly
                    // with ';', or the leftover ';' makes int.Parse fail.
                    string sTemp = strLine.Remove(strLine.Length - 1, 1);
                    lengtharray = sTemp.Split('=')[1].Split(',');
                    //--------------左边宽度
                    strLine = sr.ReadLine();
                    string sTemp1 = strLine.Remove(strLine.Length - 1, 1);
                    leftwidtharray = sTemp1.Split('=')[1].Split(',');
                    //----------右边宽度
                    strLine = sr.ReadLine();
                    string sTemp2 = strLine.Remove(strLine.Length - 1, 1);
                    rightwidtharray = sTemp2.Split('=')[1].Split(',');
                    //--------------左边高度
                    strLine = sr.ReadLine();
                    string sTemp3 = strLine.Remove(strLine.Length - 1, 1);
                    leftheightarray = sTemp3.Split('=')[1].Split(',');
                    //----------右边高度
                    strLine = sr.ReadLine();
                    string sTemp4 = strLine.Remove(strLine.Length - 1, 1);
                    rightheightarray = sTemp4.Split('=')[1].Split(',');
                    Lengtharray = Array.ConvertAll<string, int>(lengtharray, new Converter<string, int>(stringToInt));//转换为整形数组
                    Leftwidtharray = Array.ConvertAll<string, int>(leftwidtharray, new Converter<string, int>(stringToInt));//转换为整形数组
                    Rightwidtharray = Array.ConvertAll<string, int>(rightwidtharray, new Converter<string, int>(stringToInt));//转换为整形数组
                    Leftheightarray = Array.ConvertAll<string, int>(leftheightarray, new Converter<string, int>(stringToInt));//转换为整形数组
                    Rightheightarray = Array.ConvertAll<string, int>(rightheightarray, new Converter<string, int>(stringToInt));//转换为整形数组
                    // Sized by the length count. The transfer loops use that count to index all
                    // four other arrays, so each must have at least as many entries.
                    LeftwidtharrayAfterTransfer = new int[Lengtharray.Count()];
                    RightwidtharrayAfterTransfer = new int[Lengtharray.Count()];
                    LeftheightarrayAfterTransfer = new int[Lengtharray.Count()];
                    RightheightarrayAfterTransfer = new int[Lengtharray.Count()];
                    LengtharrayAfterTransfer = new int[Lengtharray.Count()];
                    // The vehicle's extent along its length in data units, e.g. values 100..600
                    // give 500.
                    length = Lengtharray.Max() - Lengtharray.Min();//计算出长度
                    height = Leftheightarray.Max();//左视图最高处为车高
                    int temp = imageBoxView.Height;
                    int temp_width = imageBoxView.Width;
                    // Fits the length range to the box width: a 715-pixel box and length 500 give
                    // k = 1.43.
                    k = (temp_width * 1.0 / (length * 1.0));//按长度缩放
                    // Only the first drawing uses TransferLsmc's width mapping; each later timer
                    // tick redraws with Transfer.
                    TransferLsmc();//左视
                    timer1.Start();
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }


        public void Transfer()//坐标转换，右视图、俯视图
        {
            //重心调整
            for (int i = 0; i < Lengtharray.Count(); i++)
            {
                // Centres the length range and reverses it. With lengths 0..100, k=7 and width
                // 700, the maximum 100 maps to x=0 and the minimum 0 maps to x=700.
                LengtharrayAfterTransfer[i] = -(int)((Lengtharray[i] - Lengtharray.Max() + length / 2) * k) + imageBoxView.Width / 2;   //右视图 车头与屏幕中分线对正
            }
            //曲面展开1081
            for (int i = 0; i < Lengtharray.Count(); i++)//宽度方向中分线与屏幕对正
            {
                // A left width equal to width/2 lands on the middle row, and larger values move up
                // the image.
                LeftwidtharrayAfterTransfer[i] = -(int)((Leftwidtharray[i] - width / 2) * k) + imageBoxView.Height / 2;
            }
            for (int i = 0; i < Lengtharray.Count(); i++)
            {
                // This equals (Rightwidth - width/2)*k + Height/2, so larger right widths move
                // down the image.
                RightwidtharrayAfterTransfer[i] = -(int)((width / 2 - Rightwidtharray[i]) * k) + imageBoxView.Height / 2;
            }
            for (int i = 0; i < Lengtharray.Count(); i++)
            {
                // Half the vehicle height lands on the middle row, and taller points get smaller
                // y, so they appear higher.
                LeftheightarrayAfterTransfer[i] = -(int)((Leftheightarray[i] - height / 2) * k) + imageBoxView.Height / 2;//与屏幕中分线对正
            }
            for (int i = 0; i < Lengtharray.Count(); i++)
            {
                RightheightarrayAfterTransfer[i] = -(int)((Rightheightarray[i] - height / 2) * k) + imageBoxView.Height / 2;
            }
            ref_imagedataLeft();
        }

        public void TransferLsmc()//坐标转换，右视图、俯视图
        {

            //重心调整
            for (int i = 0; i < Lengtharray.Count(); i++)
            {
                LengtharrayAfterTransfer[i] = -(int)((Lengtharray[i] - Lengtharray.Max() + length / 2) * k) + imageBoxView.Width / 2;   //右视图 车头与屏幕中分线对正
            }
            //曲面展开1081
            for (int i = 0; i < Lengtharray.Count(); i++)//宽度方向中分线与屏幕对正
            {
                // Unlike Transfer, widths are scaled from the middle row with no centring, so both
                // edges lie at or below it for non-negative values.
                LeftwidtharrayAfterTransfer[i] = (int)((Leftwidtharray[i]) * k) + imageBoxView.Height / 2;
            }
            for (int i = 0; i < Lengtharray.Count(); i++)
            {
                RightwidtharrayAfterTransfer[i] = (int)((Rightwidtharray[i]) * k) + imageBoxView.Height / 2;
            }
            for (int i = 0; i < Lengtharray.Count(); i++)
            {
                LeftheightarrayAfterTransfer[i] = -(int)((Leftheightarray[i] - height / 2) * k) + imageBoxView.Height / 2;//与屏幕中分线对正
            }
            for (int i = 0; i < Lengtharray.Count(); i++)
            {
                RightheightarrayAfterTransfer[i] = -(int)((Rightheightarray[i] - height / 2) * k) + imageBoxView.Height / 2;
            }
            ref_imagedataLeft();
        }

        public void ref_imagedataLeft()
        {
            // Both canvases are rebuilt at the box's current size in the background colour on
            // every redraw, so the image follows box resizing and zoom.
            img1 = null;                                // 早顿底图
            img2 = null;
            img1 = new Image<Bgr, byte>(imageBoxView.Width, imageBoxView.Height,//如果始终属于二维状态则不要右视图部分
                new Bgr(Form1.backdata.Backblue, Form1.backdata.Backgreen, Form1.backdata.Backred));
            img2 = new Image<Bgr, byte>(imageBoxView.Width, imageBoxView.Height,//如果始终属于二维状态则不要右视图部分
                new Bgr(Form1.backdata.Backblue, Form1.backdata.Backgreen, Form1.backdata.Backred));

            if (viewAngle == 1)//画一个车体俯视图
            {
                // Starting from the first column keeps the gap loop from running at j=0, so index
                // j-1 is never -1.
                int temparry = LengtharrayAfterTransfer[0];
                for (int j = 0; j < LengtharrayAfterTransfer.Count(); j++)
                {
                    try
                    {
                        // Fills the columns between the previous sample and this one using the
                        // previous sample's band. This only happens when x grows, which under the
                        // reversed mapping means the raw length value fell.
                        for (int x = temparry + 1; x < LengtharrayAfterTransfer[j]; x++)
                        {
                            // The band runs from the right-width row down to the left-width row.
                            // If the right row is not smaller, the column stays empty.
                            for (int y = RightwidtharrayAfterTransfer[j - 1]; y < LeftwidtharrayAfterTransfer[j - 1]; y++)
                            {
                                //避免超过边界的报错
                                if (y >= 0 && y < imageBoxView.Height && x >= 0 && x < imageBoxView.Width)
                                    img1[y, x] = new Bgr(Form1.backdata.Frontblue, Form1.backdata.Frontgreen, Form1.backdata.Frontred);
                            }
                        }

                        // Draws this sample's own column, which also covers samples whose x did
                        // not advance.
                        for (int y = RightwidtharrayAfterTransfer[j]; y < LeftwidtharrayAfterTransfer[j]; y++)
                        {
                            if (y >= 0 && y < imageBoxView.Height && LengtharrayAfterTransfer[j] >= 0 && LengtharrayAfterTransfer[j] < imageBoxView.Width)
                                img1[y, LengtharrayAfterTransfer[j]] = new Bgr(Form1.backdata.Frontblue, Form1.backdata.Frontgreen, Form1.backdata.Frontred);
                        }

                        temparry = LengtharrayAfterTransfer[j];
                    }
                    catch (SystemException)
                    {
                        throw;
                    }
                }
                this.imageBoxView.Image = img1;
            }
            else
            {
                int temparry = LengtharrayAfterTransfer[0];

                // The row that height zero maps to, i.e. the ground line. With Height 400, height
                // 200 and k=1 it is 300, and a point 150 high maps to row 150, so rows 150..299
                // are filled.
                int scale = (int)((imageBoxView.Height / 2 + height * k / 2));
                
                for (int j = 0; j < LengtharrayAfterTransfer.Count(); j++)
                {
                    try
                    {
                        for (int x = temparry + 1; x < LengtharrayAfterTransfer[j]; x++)// 无缝拼接
                        {
                            // The side view uses only the left heights, filled from the contour
                            // down to the ground line.
                            for (int y = LeftheightarrayAfterTransfer[j - 1]; y < scale; y++)
                            {
                                //避免超过边界的报错
                                if (y >= 0 && y < imageBoxView.Height && x >= 0 && x < imageBoxView.Width)
                                    img2[y, x] = new Bgr(Form1.backdata.Frontblue, Form1.backdata.Frontgreen, Form1.backdata.Frontred);
                            }
                        }

                        for (int y = LeftheightarrayAfterTransfer[j]; y < scale; y++)
                        {
                            if (y >= 0 && y < imageBoxView.Height && LengtharrayAfterTransfer[j] >= 0 && LengtharrayAfterTransfer[j] < imageBoxView.Width)
                                img2[y, LengtharrayAfterTransfer[j]] = new Bgr(Form1.backdata.Frontblue, Form1.backdata.Frontgreen, Form1.backdata.Frontred);
                        }

                        temparry = LengtharrayAfterTransfer[j];
                    }
                    catch (SystemException)
                    {
                        throw;
                    }
                }
                this.imageBoxView.Image = img2;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs at the designer's default timer interval and repaints with the current k and
            // viewAngle.
            Transfer();
        }

        /// <summary>
        /// Restores the fit-to-width scale that readData set, undoing mouse-wheel zoom from the
        /// next tick on.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)//还原状态
        {
            int temp = imageBoxView.Height;
            int temp_width = imageBoxView.Width;
            k = temp_width * 1.0 / (length * 1.0);
        }


        protected override void OnMouseWheel(MouseEventArgs e)//模型比例控制
        {
            base.OnMouseWheel(e);
            // One notch of Delta 120 gives s = 0.94, shrinking the drawing by 6%; -120 gives 1.06.
            float s = (float)-e.Delta / 2000 + 1;
            k *= s;
        }

        private void button2_Click(object sender, EventArgs e)//俯视
        {
            this.viewAngle = 1;

        }

        private void button1_Click(object sender, EventArgs e)//侧视
        {
            this.viewAngle = 2;
        }
    }
}
