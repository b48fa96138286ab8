/*
 * Handles the measuring form's stop button, the calibration entry and background capture, and
 * turns recorded laser scan files into scaled pixel coordinates drawn as point images. Stopping a
 * run sends an abort message to whichever LED display is present, clears the run flags and, when
 * configured, aborts the test thread. Starting background capture initialises each of the three
 * laser scanners not yet initialised, then resets the per-side background counters and raises the
 * collect flags. The file readers fill the shared databuffer lists with (x, y, position) triples
 * in image space, and ref_imageLaser paints the arrayleft/arrayright families into a 500 by 300
 * side view and a matching top view.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;
using rod4plus;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using Emgu.CV;
using Emgu.CV.Structure;
using configIni; 
using LedControl;
namespace vehicleContour
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Stop handler with two independent blocks: one for an automatic run (isstartThRunning)
        /// and one for a manual run (isStartTest). If both flags are set, both blocks run in turn.
        /// The thread abort at the end depends only on backdata.Zz, not on either flag.
        /// </summary>
        private void button7_Click_1(object sender, EventArgs e)
        { //退出系统
            if (isstartThRunning)//如果自动线线程正在运行 结束线程
            {
                // stopWait is raised before any display or voice output, so it is set even if a
                // later display call throws.
                stopWait = true;
                // Only the first non-null display is written, checked in the order ledcontrol,
                // ledOfTongji, ledoffst, ledyw. With none of them present, only the panel message
                // below is shown.
                if (ledcontrol!=null)
                {
                    // Comparing backdata.Ledxh with LED_yangbang picks between two write methods
                    // on the same controller. The yangbang path writes two messages; the other
                    // path writes only the first.
                    if (backdata.Ledxh==LED_yangbang)
                    {
                        ledcontrol.led_display("车辆外廓尺寸测量", 0x00, 0x00, 0x20, 0x20, 0, 0, 0, 0x00, 1, 4, 10);
                        // This is a click handler, so these Sleep calls block the UI thread for
                        // their full length, here 400 ms between two writes to the same display.
                        Thread.Sleep(400);
                        ledcontrol.led_display("　　欢迎参检　　", 0x00, 0x20, 0x20, 0x20, 0, 0, 0, 0x00, 3, 1, 4);
                        speakVoice("检测中止");
                        textBox1.AppendText("检测被中止...\r\n");
                     }
                   else
                   {
                        ledcontrol.led_displayOfWk("车辆外廓尺寸测量", 0x00, 0x00, 0x10, 0x10, 0, 0, 0, 0x00, 1,0,0);
                        Thread.Sleep(400);
                        speakVoice("检测中止");
                        textBox1.AppendText("检测被中止...\r\n");
                   }
                }
                else if (ledOfTongji!=null)
                {
                    ledOfTongji.writeLed("车辆外廓尺寸测量", 0x02);
                    Thread.Sleep(400);
                    ledOfTongji.writeLed("　　欢迎参检　　", 0x05);
                    speakVoice("检测中止");
                    textBox1.AppendText("检测被中止...\r\n");
                }
                else if(ledoffst!=null)
                {
                    ledoffst.writeLed("外廓尺寸测量", "欢迎参检");
                    speakVoice("检测中止");
                    textBox1.AppendText("检测被中止...\r\n");
                }
                else if (ledyw != null)
                {
                    ledyw.writeLed("外廓尺寸测量",1);
                    speakVoice("检测中止");
                    textBox1.AppendText("检测被中止...\r\n");
                }
                // The panel message is shown whether or not any LED display was found.
                Msg(labelts2, panelts2, "检测中止", Color.LightCoral);
                isstartThRunning = false;//主线程运行标志位
            }
            // Manual path: it resets the width flag, the manual-run flag and the status byte
            // before any output. Unlike the automatic path, it speaks the abort message once no
            // matter which display is present.
            if (isStartTest)//如果手动线线程正在运行 结束线程
            {
                widthStart = false;
                isStartTest = false;
                testStatusByte=0;
                speakVoice("检测中止");
                if (ledcontrol!=null)
                {
                    if (backdata.Ledxh == LED_yangbang)
                    {
                        // The screen is cleared first, then 200 ms later the "stop, please
                        // reverse" text is written.
                        ledcontrol.led_clear(0x00, 0x20, 0x20, 0x20, 0x08);
                        Thread.Sleep(200);
                        textBox1.AppendText("检测被中止\r\n");
                        ledcontrol.led_display("检测中止，请后退", 0x00, 0x20, 0x20, 0x20, 0, 0, 0, 0x00, 1, 4, 10);
                    }
                   else
                   {
                       Thread.Sleep(200);
                       textBox1.AppendText("检测被中止\r\n");
                       ledcontrol.led_displayOfWk("检测中止，请后退", 0x00, 0x00, 0x10, 0x10, 0, 0, 0, 0x00, 1,0,0);
                   }
                }
                else if (ledOfTongji != null)
                {
                    Thread.Sleep(200);
                    textBox1.AppendText("检测被中止\r\n");
                    ledOfTongji.writeLed("检测中止，请后退", 0x05);
                }
                else if (ledoffst != null)
                {
                    Thread.Sleep(200);
                    textBox1.AppendText("检测被中止\r\n");
                    ledoffst.writeLed("检测中止", "请后退");
                }
                else if(ledyw!=null)
                {
                    Thread.Sleep(200);
                    textBox1.AppendText("检测被中止\r\n");
                    ledyw.writeLed("检测被中止",1);   
                }
                Msg(labelts2, panelts2, "检测中止", Color.LightCoral);
                isstartThRunning = false;//主线程运行标志位
            }
          // With Zz set to "Y", testThread is aborted if it is alive. The empty catch swallows
          // every exception here, including the NullReferenceException that occurs when testThread
          // is null.
          if (backdata.Zz=="Y")
          {
              try
              {
                  if (testThread.IsAlive)
                      testThread.Abort();//终止线程
              }
              catch
              { }
          }
        }
       
        
        /// <summary>
        /// Calibration entry: only the login names "admin" and "netuser" get past the first check.
        /// Then a modal password dialog runs, and isManagerPasswordRight is read only after
        /// ShowDialog returns.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {    //标定按钮
            if (Form1.usernow.loginName != "admin" && Form1.usernow.loginName != "netuser")
            {
                MessageBox.Show("非管理员用户,禁止进入标定界面");
            }
            else
            {
                PasswordInput form = new PasswordInput();
                form.ShowDialog();
                if (isManagerPasswordRight == true)
                {
                    // The calibration panel is moved to a fixed point and brought to front.
                    // isDemarcate is set only when the equipment is already marked ready,
                    // otherwise just a hint is logged.
                    panel5.Location = new Point(257, 6);
                    panel5.Visible = true;
                    panel5.BringToFront();
                    if (isEquipmentReady == true)
                    {
                        isDemarcate = true;
                    }
                    else
                    {
                        textBox1.AppendText("提示:设备未开启\r\n");
                    }
                }
            }
        }
        /// <summary>
        /// 为3台激光开启程序并创建背景
        /// </summary>
        private void createBackground(string respondName,string respondID)
        {
            // Each scanner is initialised only if its _IsInitialed flag is false, so repeated
            // calls leave running scanners alone. A failed init is only logged and the method
            // carries on with the next scanner.
            if (!this.laserLeft._IsInitialed)
                if (this.laserLeft.init_equipment(leftlaserinfo.laserIpOrCom, leftlaserinfo.laserPort))
                {
                    this.laserLeft.startTest();
                    LogMessage("左侧激光开启成功");
                }
                else
                {
                    LogError("左侧激光开启失败");
                }
            if (!this.laserRight._IsInitialed)
                if (this.laserRight.init_equipment(rightlaserinfo.laserIpOrCom, rightlaserinfo.laserPort))
                {
                    this.laserRight.startTest();
                    LogMessage("右侧激光开启成功");
                }
                else
                {
                    LogError("右侧激光开启失败");
                }
            if (!this.laserFront._IsInitialed)
                if (this.laserFront.init_equipment(frontlaserinfo.laserIpOrCom, frontlaserinfo.laserPort))
                {
                    this.laserFront.startTest();
                    LogMessage("前方激光开启成功");
                }
                else
                {
                    LogError("前方激光开启失败");
                }
            LogMessage("创建测试背景环境...");
            // timer5 is started and both pretime and nowtime are stamped with the same moment,
            // giving a common start time for the capture.
            this.timer5.Enabled = true;
            this.pretime = System.DateTime.Now;
            nowtime = System.DateTime.Now;
            this.timer5.Start();

            // For each side the finished flag is cleared and the sample count zeroed before the
            // collect flag is raised, so collection starts from a clean count.
            isCreateBackgroundFinishedRight = false;
            backgroundDataCountRight = 0;
            isCreateBackgroundRight = true;
            isCreateBackgroundFinishedLeft = false;
            backgroundDataCountLeft = 0;
            isCreateBackgroundLeft = true;
            isCreateBackgroundFinishedFront = false;
            backgroundDataCountFront = 0;
            isCreateBackgroundFront = true;
            // Both ready flags are set even if one or more scanners failed to initialise above.
            isEquipmentReady = true;
            isBackDataReay = true;
            // The reply is sent on channel 2 as "name;id;1;;", e.g. respondName "A" and respondID
            // "7" give "A;7;1;;".
            ini.cDll.SendMess(2, respondName + ";"+respondID+";1;;");
        }
        //点击标定界面中创建背景按钮
        private void button12_Click(object sender, EventArgs e)
        {
            // Button version of createBackground. It updates labelProcess and calls DoEvents so
            // the text repaints before the blocking scanner init calls. It sends no reply message,
            // and it switches the layout back to the test panels at the end.
            this.labelProcess.Text = "开启激光雷达...";
            Application.DoEvents();//刷新文本
            if (!this.laserLeft._IsInitialed)
                if (this.laserLeft.init_equipment(leftlaserinfo.laserIpOrCom, leftlaserinfo.laserPort))
                {
                    this.laserLeft.startTest();
                    LogMessage("左侧激光开启成功");
                }
                else
                {
                    LogError("左侧激光开启失败");
                }
            if (!this.laserRight._IsInitialed)
                if (this.laserRight.init_equipment(rightlaserinfo.laserIpOrCom, rightlaserinfo.laserPort))
                {
                    this.laserRight.startTest();
                    LogMessage("右侧激光开启成功");
                }
                else
                {
                    LogError("右侧激光开启失败");
                }
            if (!this.laserFront._IsInitialed)
                if (this.laserFront.init_equipment(frontlaserinfo.laserIpOrCom, frontlaserinfo.laserPort))
                {
                    this.laserFront.startTest();
                    LogMessage("前方激光开启成功");
                }
                else
                {
                    LogError("前方激光开启失败");
                }


            // Timer.Start also sets Enabled, so this matches the Enabled-then-Start pair in
            // createBackground.
            this.timer5.Start();
            this.labelProcess.Text = "创建测试背景环境...";
            Application.DoEvents();//刷新文本
            LogMessage("创建测试背景环境...");
            this.pretime = System.DateTime.Now;
            nowtime = System.DateTime.Now;


            //创建背景数据 新模式

            isCreateBackgroundFinishedRight = false;
            backgroundDataCountRight = 0;
            isCreateBackgroundRight = true;
            isCreateBackgroundFinishedLeft = false;
            backgroundDataCountLeft = 0;
            isCreateBackgroundLeft = true;
            isCreateBackgroundFinishedFront = false;
            backgroundDataCountFront = 0;
            isCreateBackgroundFront = true;
            isEquipmentReady = true;
            isBackDataReay = true;
          
            // The 500 ms pause runs on the UI thread before the progress panel is hidden and the
            // test layout is restored from panelTestlocation.
            Thread.Sleep(500);
            this.panelProcess.Visible = false;
            this.panel2.BackgroundImage = null;
            this.panelTest.Location = panelTestlocation;
            this.panelTest.Visible = true;
            this.panelTop.Visible = true;
            this.panelBottom.Visible = true;
            this.panelButton.Visible = true;
        }

        private void button14_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Returns the whole file as one string. FileMode.Open throws if the file does not exist,
        /// and the reader detects the encoding from a byte-order mark, falling back to UTF-8.
        /// </summary>
        private string readQycAreaData(string filename)
        {

            FileStream FincomingFile = new FileStream(filename, FileMode.Open);
            StreamReader SincomingStr = new StreamReader(FincomingFile);
            SincomingStr.BaseStream.Seek(0, SeekOrigin.Begin);
            string fsresult = SincomingStr.ReadToEnd();
            SincomingStr.Close();
            SincomingStr.Dispose();
            FincomingFile.Close();
            FincomingFile.Dispose();
            return fsresult;

        }

        /// <summary>
        /// 读取文件并对外轮廓数据封装
        /// </summary>
        private void readDataFileStream(string filename)
        {
            // Parses a scan file into the four databuffer lists as flat (x, y, position) triples,
            // then rescales them in place to pixel space. An optional first line containing
            // "background" is a header of ';'-separated "key:value" fields. Fields 1 to 5 give
            // width, leftheight, rightheight, startlength and leftbeforeright, field 6 stepLength
            // (default 1) and field 7 isAdd (default 0). With no header, fixed defaults are used,
            // leftbeforeright keeps its previous value, and that first line is parsed as data. An
            // empty file gives a null first line, so Contains throws.
            int isAdd = 0;
            FileStream FincomingFile = new FileStream(filename, FileMode.Open);
            FincomingFile.Seek(0, SeekOrigin.Begin);
            StreamReader SincomingStr = new StreamReader(FincomingFile);
            SincomingStr.BaseStream.Seek(0, SeekOrigin.Begin);
            string strinput = "";
            int stepLength = 1;
            databufferLeft.Clear();
            databufferRight.Clear();
            databufferLeftTop.Clear();
            databufferRightTop.Clear();
            var str = SincomingStr.ReadLine();
            if (str.Contains("background"))
            {
                width = int.Parse(str.Split(';')[1].Split(':')[1]);
                leftheight = int.Parse(str.Split(';')[2].Split(':')[1]);
                rightheight = int.Parse(str.Split(';')[3].Split(':')[1]);
                startlength = int.Parse(str.Split(';')[4].Split(':')[1]);
                leftbeforeright = int.Parse(str.Split(';')[5].Split(':')[1]);
                try
                {
                    stepLength = int.Parse(str.Split(';')[6].Split(':')[1]);
                }
                catch
                {
                    stepLength = 1;
                }
                try
                {
                    isAdd = int.Parse(str.Split(';')[7].Split(':')[1]);
                }
                catch
                {
                    isAdd = 0;
                }
                str = SincomingStr.ReadLine();
            }
            else
            {
                width = 4500;
                leftheight = 4500;
                rightheight = 4500;
                startlength = 18000;
            }
           //根据为激光模式确定点数
            int vertexcount;
            // Expected points per scan line: step 1 gives 181, or 361 when isAdd is non-zero; step
            // 2 or 3 gives 258; anything else gives 251.
            switch (stepLength)
            {
                case 1:
                    vertexcount = isAdd == 0 ? 181 : 361;
                    break;
                case 2:
                case 3:
                    vertexcount = 258;
                    break;
                default:
                    vertexcount = 251;
                    break;
            }
            List<float> scannum = new List<float>();
            // Each data line is "key:position;leftX;leftY;rightX;rightY", the last four being
            // comma lists. Reading stops at end of file or at the first empty line.
            while (str != null && str != "")
            {

                string[] s = str.Split(';');
                string ss = s[0];//系统数据
                float yy = int.Parse(ss.Split(':')[1]);
                scannum.Add(yy);
               
            
                //如果是1度模式 在读取数据时直接读取实际轮廓
                string[] cs_leftx = s[1].Split(',');
                string[] cs_lefty = s[2].Split(',');
                string[] cs_rightx = s[3].Split(',');
                string[] cs_righty = s[4].Split(',');


                float[] finaldatax = new float[vertexcount];
                float[] finaldatay = new float[vertexcount];
                float[] finaldatax2 = new float[vertexcount];
                float[] finaldatay2 = new float[vertexcount];

                #region 四个
                // ConvertAll replaces the preallocated arrays, so their length is the field count
                // of the line. Each list needs at least vertexcount values, or the loop below
                // throws IndexOutOfRangeException. For example, width 4500 and a raw x of 1500
                // give 4500/2 - 1500 = 750.
                finaldatax = Array.ConvertAll(cs_leftx, new Converter<string, float>(stringTofloatLX));
                finaldatay = Array.ConvertAll(cs_lefty, new Converter<string, float>(stringTofloatLY));

                finaldatax2 = Array.ConvertAll(cs_rightx, new Converter<string, float>(stringTofloatRX));
                finaldatay2 = Array.ConvertAll(cs_righty, new Converter<string, float>(stringTofloatRY));
                // A point is kept only if 0 < x < width/2 - 200 (1850 for width 4500). Points with
                // y > 0 go into the side buffer, and those with y > 300 also go into the Top
                // buffer, so one point can land in both.
                for (int i = 0; i <= vertexcount - 1; i++)
                {
                    if (finaldatax[i] < (width / 2 - 200) && finaldatax[i] > 0)
                    {
                        if (finaldatay[i] > 0)
                        {
                            databufferLeft.Add(finaldatax[i]);
                            databufferLeft.Add(finaldatay[i]);
                            databufferLeft.Add(yy);
                        }
                        if (finaldatay[i] > 300)
                        {
                            databufferLeftTop.Add(finaldatax[i]);
                            databufferLeftTop.Add(finaldatay[i]);
                            databufferLeftTop.Add(yy);
                        }
                    }

                    if (finaldatax2[i] > 0 && finaldatax2[i] < (width / 2 - 200))
                    {

                        if (finaldatay2[i] > 0)
                        {
                            databufferRight.Add(finaldatax2[i]);
                            databufferRight.Add(finaldatay2[i]);
                            databufferRight.Add(yy);
                        }
                        if (finaldatay2[i] > 300)
                        {
                            databufferRightTop.Add(finaldatax2[i]);
                            databufferRightTop.Add(finaldatay2[i]);
                            databufferRightTop.Add(yy);
                        }
                    }
                }
                #endregion
                //读下一行
                str = SincomingStr.ReadLine();
            }
            //点集调整
            double xx = scannum.Max() - scannum.Min(); //长度 mm
            // xx is the span of positions along the vehicle and yy1 the largest position. With no
            // data lines scannum is empty, and Max throws InvalidOperationException.
            double yy1 = scannum.Max();
            //标准化图片为 宽300 高320 长500
            //比例计算 计算最终比例
            double cc = 500 / xx;
            // finalyl is the smallest of three fits: length 500/xx, height 300/(leftheight+200)
            // and width 300/backdata.WIDTH. For example, xx 10000, leftheight 4500 and WIDTH 3000
            // give 0.05, about 0.064 and 0.1, so the scale is 0.05. If xx is 0, 500/0 is positive
            // infinity and one of the other two is chosen.
            double bb = 300 / ((this.leftheight) * 1d + 200);
            double aa = 300 / ((backdata.WIDTH)*1d);
            double finalyl = cc;
            if (bb < finalyl)
            {
                finalyl = bb;
            }
            if (aa < finalyl)
            {
                finalyl = aa;
            }
            //左侧数据转换2d像素坐标系
            for (int ii = 0; ii < databufferLeft.Count(); ii += 3)
            {
                // Left points land right of column 150 (150 + x*s), with height flipped about
                // vehicleheight/2. The position maps to 250 + (yy1 - pos - xx/2 +
                // leftbeforeright)*s. With s 0.05, xx 10000 and leftbeforeright 0, pos = yy1 gives
                // 0 and pos = yy1 - xx gives 500.
                databufferLeft[ii] = (float) (150 + databufferLeft[ii] *finalyl);//将x坐标变为 150+-150
                databufferLeft[ii + 1] = (float) (150 -( databufferLeft[ii + 1] - this.vehicleheight / 2) * finalyl);//将y坐标变为150-xx
                databufferLeft[ii + 2] = (float) (250 + (yy1 - databufferLeft[ii + 2] - xx / 2 + this.leftbeforeright) * finalyl);//将z坐标变为250+-250
            }
            //右侧数据转换2d像素坐标系
            for (int ii = 0; ii < databufferRight.Count(); ii += 3)
            {
                // Right points mirror the left ones to 150 - x*s. They get no leftbeforeright
                // shift, so only the left side is offset along the length.
                databufferRight[ii] = (float)(150 - databufferRight[ii] * finalyl);//将x坐标变为 150+-150
                databufferRight[ii + 1] = (float)(150 - (databufferRight[ii + 1] - this.vehicleheight/2) * finalyl); ;//将y坐标变为150-xx
                databufferRight[ii + 2] = (float)(250 + (yy1 - databufferRight[ii + 2] - xx / 2) * finalyl);//将z坐标变为250+-250
            }
            //左侧数据转换2d像素坐标系
            for (int ii = 0; ii < databufferLeftTop.Count(); ii += 3)
            {
                // Same mapping as the left side buffer, applied to the Top subset.
                databufferLeftTop[ii] = (float)(150 + databufferLeftTop[ii] * finalyl);//将x坐标变为 150+-150
                databufferLeftTop[ii + 1] = (float)(150 - (databufferLeftTop[ii + 1]-this.vehicleheight / 2) * finalyl); //将y坐标变为150-xx
                databufferLeftTop[ii + 2] = (float)(250 + (yy1 - databufferLeftTop[ii + 2] - xx / 2 + this.leftbeforeright) * finalyl);//将z坐标变为250+-250
            }
            //右侧数据转换2d像素坐标系
            for (int ii = 0; ii < databufferRightTop.Count(); ii += 3)
            {
                // Same mapping as the right side buffer, applied to the Top subset.
                databufferRightTop[ii] = (float)(150 - databufferRightTop[ii] * finalyl);//将x坐标变为 150+-150
                databufferRightTop[ii + 1] = (float)(150 - (databufferRightTop[ii + 1] - this.vehicleheight / 2) * finalyl); ;//将y坐标变为150-xx
                databufferRightTop[ii + 2] = (float)(250 + (yy1 - databufferRightTop[ii + 2] - xx / 2) * finalyl);//将z坐标变为250+-250
            }

            SincomingStr.Close();
            SincomingStr.Dispose();
            FincomingFile.Close();
            FincomingFile.Dispose();
            Console.Write(strinput);
        }
        //回调函数
        public float stringTofloatLX(string s)
        {
            // LX and RX share one formula: the raw value is subtracted from half the width, e.g.
            // width 4500 and raw 2000 give 250.
            return width / 2 - int.Parse(s);
        }
        public float stringTofloatLY(string s)
        {
            // The raw value is subtracted from the left mounting height, e.g. leftheight 4500 and
            // raw 3200 give 1300; RY does the same with rightheight.
            return leftheight - int.Parse(s);
        }
        public float stringTofloatRX(string s)
        {
            return width / 2 - int.Parse(s);
        }
        public float stringTofloatRY(string s)
        {
            return rightheight - int.Parse(s);
        }



        /// <summary>
        /// 读取文件并重组数据
        /// </summary>
        /// <param name="filename">路径文件</param>
        private void readContourData(string filename)
        {
            // Like readDataFileStream, but it converts to pixels while parsing and fills only
            // databufferLeft and databufferRight. The header must hold field 6, since its parse
            // has no fallback. Without a header, width and startlength come from backdata instead
            // of fixed numbers.
            FileStream FincomingFile = new FileStream(filename, FileMode.Open);
            StreamReader SincomingStr = new StreamReader(FincomingFile);
            SincomingStr.BaseStream.Seek(0, SeekOrigin.Begin);
            string strinput = "";
            int stepLength = 1;
            databufferLeft.Clear();
            databufferRight.Clear();
            var str = SincomingStr.ReadLine();
            if (str.Contains("background"))
            {
                width = int.Parse(str.Split(';')[1].Split(':')[1]);
                leftheight = int.Parse(str.Split(';')[2].Split(':')[1]);
                rightheight = int.Parse(str.Split(';')[3].Split(':')[1]);
                startlength = int.Parse(str.Split(';')[4].Split(':')[1]);
                leftbeforeright = int.Parse(str.Split(';')[5].Split(':')[1]);
                stepLength = int.Parse(str.Split(';')[6].Split(':')[1]);


                str = SincomingStr.ReadLine();
            }
            else
            {
                width = backdata.WIDTH;
                leftheight = 4500;
                rightheight = 4500;
                startlength = backdata.STARTLENGTH;
            }
            //根据为激光模式确定点数
            int vertexcount;
            // Points per line here: step 1 gives 181, step 2 gives 251, and any other step gives
            // 258.
            switch (stepLength)
            {
                case 1:
                    vertexcount = 181;
                    break;
                case 2:
                    vertexcount = 251;
                    break;
                default:
                    vertexcount = 258;
                    break;
            }
            //标准化图片为 宽500 高320 长500
            //比例计算
            double cc = 500 / (vehicleLength * 1d);
            // The length fit uses vehicleLength instead of the scanned span. A zero vehicleLength
            // gives positive infinity, leaving the height or width fit as the scale.
            double bb = 300 / ((this.leftheight ) * 1d + 200);
            double aa = 300 / ((backdata.WIDTH)*1d);
            double finalyl = cc;
            if (bb < finalyl)
            {
                finalyl = bb;
            }
            if (aa < finalyl)
            {
                finalyl = aa;
            }

            while (str != null && str != "")
            {

                string[] s = str.Split(';');
                string ss = s[0];
                // Position pixel = (pos - startlength + vehicleLength/2 + 1500)*s. For example,
                // pos equal to startlength, vehicleLength 10000 and s 0.05 give (0 + 5000 +
                // 1500)*0.05 = 325.
                float yy = (float)((int.Parse(ss.Split(':')[1]) - this.startlength + vehicleLength / 2 + 1500) *finalyl);//将长度方向坐标换算为像素
                                                                                                                                               //如果是1度模式 在读取数据时直接读取实际轮廓
                string[] cs_leftx = s[1].Split(',');
                string[] cs_lefty = s[2].Split(',');
                string[] cs_rightx = s[3].Split(',');
                string[] cs_righty = s[4].Split(',');
                float[] finaldatax = new float[vertexcount];
                float[] finaldatay = new float[vertexcount];
                float[] finaldatax2 = new float[vertexcount];
                float[] finaldatay2 = new float[vertexcount];

                // The comma lists are indexed directly by i, so each must have at least
                // vertexcount entries. The preallocated arrays are filled in place.
                for (int i = 0; i <= vertexcount - 1; i++)
                {
                    // Left x becomes 150 - (width/2 - raw)*s, so left points fall left of column
                    // 150 and right points right of it; this is the opposite of
                    // readDataFileStream. For example, width 4500, raw 1500 and s 0.05 give 150 -
                    // 37.5 = 112.5. Heights here rise with the raw reading instead of falling.
                    finaldatax[i] = 150 - (float)((this.width / 2 - int.Parse(cs_leftx[i]))* finalyl);//将x坐标变为 150+-150
                    finaldatay[i] = (float)((int.Parse(cs_lefty[i]) - this.leftheight + this.vehicleheight / 2) * finalyl) + 150;//将y坐标变为150-xx
                    finaldatax2[i] = 150 + (float)((this.width / 2 - int.Parse(cs_rightx[i])) * finalyl);//将x坐标变为 150+-150
                    finaldatay2[i] = (float)((int.Parse(cs_righty[i]) - this.rightheight + this.vehicleheight / 2) * finalyl) + 150;//将y坐标变为150-xx

                    // A left point is kept only between 150 - (width/2 - 200)*s and 150 (57.5 to
                    // 150 for width 4500, s 0.05), and with y below 150 + (vehicleheight/2 -
                    // 30)*s.
                    if (finaldatax[i] > 150 - ((width / 2 - 200) * finalyl) && finaldatax[i] < 150)
                    {
                        if (finaldatay[i] < 150 + ((this.vehicleheight / 2 - 30) * finalyl))
                        {
                            databufferLeft.Add(finaldatax[i]);
                            databufferLeft.Add(finaldatay[i]);
                            // Only left points get the leftbeforeright*s shift along the length
                            // axis.
                            databufferLeft.Add(yy + (float)(this.leftbeforeright* finalyl));
                        }
                    }

                    if (finaldatax2[i] > 150 && finaldatax2[i] < 150 + ((this.width / 2 - 200)* finalyl))
                    {
                        if (finaldatay2[i] < 150 + ((this.vehicleheight / 2- 30) * finalyl))
                        {
                            databufferRight.Add(finaldatax2[i]);
                            databufferRight.Add(finaldatay2[i]);
                            databufferRight.Add(yy);
                        }
                    }
                }
                //读下一行
                str = SincomingStr.ReadLine();

            }


            SincomingStr.Close();
            SincomingStr.Dispose();
            FincomingFile.Close();
            FincomingFile.Dispose();
            Console.Write(strinput);
        }
        //将获取的数据写入图像中
        public void ref_imageLaser()
        {
            // Builds two 500 by 300 images from the arrayleft, arrayright, arrayleftTop and
            // arrayrightTop arrays. The matching vertexarraycount fields are used as row counts,
            // and column 2 gives the image x. The side view imgLaser1 takes its row from column 1,
            // and the top view imgLaser2 from column 0. Colours come from backdata in blue, green,
            // red order, as Bgr expects.
            this.imgLaser1 = null;
            this.imgLaser2 = null;
            //刷新激光点云图
            this.imgLaser1 = new Image<Bgr, Byte>(500, 300, new Bgr(backdata.Backblue, backdata.Backgreen, backdata.Backred));//背景色

            int x;
            int y;
            // The strict bounds skip row 0 and column 0 as well as anything beyond the image. Emgu
            // indexes [row, column], hence [y, x]. A SystemException on any single point is
            // swallowed and the loop moves on.
            for (int i = 0; i < vertexarraycountLeft; i++)
            {
                try
                {
                    x = (int)arrayleft[i, 2];
                    y = (int)arrayleft[i, 1];
                    if (x > 0 && x < 500 && y > 0 && y < 300)
                    {
                        this.imgLaser1[y, x] = new Bgr(backdata.Frontblue, backdata.Frontgreen, backdata.Frontred);//前景色
                    }
                }
                catch (SystemException s1ex)
                {

                }
            }
            for (int i = 0; i < vertexarraycountRight; i++)
            {
                try
                {
                    x = (int)arrayright[i, 2];
                    y = (int)arrayright[i, 1];
                    if (x > 0 && x < 500 && y > 0 && y < 300)
                    {
                        this.imgLaser1[y, x] = new Bgr(backdata.Frontblue, backdata.Frontgreen, backdata.Frontred);
                    }
                }
                catch (SystemException s1ex)
                {

                }
            }
            //顶部检测图
            this.imgLaser2 = new Image<Bgr, Byte>(500, 300, new Bgr(backdata.Backblue, backdata.Backgreen, backdata.Backred));//背景色
            // The top view uses column 0, the across-vehicle coordinate, as its row instead of the
            // height in column 1.
            for (int i = 0; i < vertexarraycountLeftTop; i++)
            {
                try
                {
                    x = (int)arrayleftTop[i, 2];
                    y = (int)arrayleftTop[i, 0];
                    if (x > 0 && x < 500 && y > 0 && y < 300)
                    {
                        this.imgLaser2[y, x] = new Bgr(backdata.Frontblue, backdata.Frontgreen, backdata.Frontred);//前景色
                    }
                }
                catch (SystemException s1ex)
                {

                }
            }
            for (int i = 0; i < vertexarraycountRightTop; i++)
            {
                try
                {
                    x = (int)arrayrightTop[i, 2];
                    y = (int)arrayrightTop[i, 0];
                    if (x > 0 && x < 500 && y > 0 && y < 300)
                    {
                        this.imgLaser2[y, x] = new Bgr(backdata.Frontblue, backdata.Frontgreen, backdata.Frontred);
                    }
                }
                catch (SystemException s1ex)
                {

                }
            }

        }

        /// <summary>
        /// Converts each string with Convert.ToInt32. A null entry throws at ToString and a
        /// non-numeric one throws FormatException. An empty input gives an empty array.
        /// </summary>
        private int[] ToIntArray(string[] Content)
        {
            int[] IntArray = new int[Content.Length];
            for (int i = 0; i < Content.Length; i++)
            {
                IntArray[i] = Convert.ToInt32(Content[i].ToString());
            }
            return IntArray;
        }

    }
}
