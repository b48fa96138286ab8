/*
 * Starts a contour measurement run and handles the rear photo for a curb-weight (ZBZL) test, plus
 * two toolbar actions and a dated capture-path helper. captureZbzlBackPicture optionally grabs a
 * JPEG from the rear camera through the CHCNetSDKBack wrapper, then sends a capture command to
 * whichever network interfaces match backdata.NetMode and backdata.carinf. startprocessNet runs on
 * a worker thread with a "name;id" request string and checks equipment, database and background
 * readiness. It validates tractor and trailer data, replies accept or reject through
 * ini.cDll.SendMess, waits for the vehicle to back out, and resets the shared measurement buffers
 * and display before raising isStartTest. Every exit from startprocessNet clears isstartThRunning.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using configIni;
using ini;
using System.Drawing.Drawing2D;
using System.IO;
using Emgu.CV;
using Emgu.CV.Structure;
using SYS_MODEL;
using VCM100login;
using daLeiInter;
using anhuiInter;
using System.Net.Sockets;
using shangRaoInter;
using ksbInter;

namespace vehicleContour
{
    public partial class Form1 : Form
    {
        #region 后视拍照
        /// <summary>
        /// Receives the target JPEG path as an object so it can be used as a thread start
        /// parameter. The local camera capture and the network capture commands are independent: a
        /// failed camera capture does not stop the network commands.
        /// </summary>
        private void captureZbzlBackPicture(object fileName)
        {
            // The rear camera is used directly only when no length/width/height test is requested,
            // curb weight is, and the area setting is 8; for other combinations only the network
            // commands below run.
            if (!carTested.LWH && carTested.ZBZL&&backdata.Area==8)
            {
                // The timestamp is taken before the configured delay, so it marks when the capture
                // was triggered, not when the picture was taken.
                zp2pssj = DateTime.Now;
                string sFileName = (string)fileName;        //图片保存路径和文件名
                Int32 i_Isphoto = 1;                                 //通道号
                CHCNetSDKBack.NET_DVR_JPEGPARA lpJpegPara = new CHCNetSDKBack.NET_DVR_JPEGPARA();
                lpJpegPara.wPicQuality = 0;                           //图像质量
                lpJpegPara.wPicSize = 0xff;
                // Blocks this thread for backCapDelayTime milliseconds before grabbing the frame.
                Thread.Sleep(backdata.backCapDelayTime);
                // m_lUserIDBack must already hold a valid login handle for the rear camera; on
                // failure the SDK's last error code is read and only logged to textBox1, with no
                // retry.
                if (!CHCNetSDKBack.NET_DVR_CaptureJPEGPicture(m_lUserIDBack, i_Isphoto, ref lpJpegPara, sFileName))
                {
                    iLastErr = CHCNetSDKBack.NET_DVR_GetLastError();
                    str = "NET_DVR_CaptureJPEGPicture failed, error code= " + iLastErr;
                    //捕捉到JPEG图片的方法失败了,查询错误代码.
                    diaplay_textBox(textBox1, str + "\r\n");
                }
                else
                {
                    str = "Successful to capture the JPEG file and the saved file is " + sFileName;
                    diaplay_textBox(textBox1, str + "\r\n");
                }
            }

            // This block is also entered when carinf is 5 whatever the NetMode, so it can run
            // together with one of the NetMode-specific blocks further down.
            if (backdata.NetMode == netmode_大雷联网 || backdata.carinf == 5 || backdata.NetMode == netmode_成都联网 || backdata.NetMode == netmode_海成大雷成都联网)   //发送大雷 多次发送拍照指令
            {
                if (backdata.Area == 2)//地面推出区域发送拍照指令
                {
                    // The loop bound is inclusive, so PictureReSendTimes = 2 gives up to three
                    // attempts (j = 0, 1, 2). It stops early on the success code, and an exception
                    // in one attempt is swallowed so the next attempt still runs.
                    for (int j = 0; j <= backdata.PictureReSendTimes; j++)
                    {
                        try
                        {
                            ini.INIIO.saveXmlLogInf("[第" + j + "次发送拍照指令]");
                            // The message object is rebuilt on each attempt; this area uses the
                            // 18H05 message with camera position "Z1".
                            daLeiInter.dalei18H05 capture = new daLeiInter.dalei18H05(carTested.CLID, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, "Z1", stationinfdata.ZbzlBackPictureBh);
                            string returnCode = "";
                            string returnMessage = "";
                            daleiinterface.write18H05(capture, ref returnCode, ref returnMessage);
                            // write18H05 reports success as "0", while the capture-picture calls
                            // in the other branches treat "1" as success.
                            if (returnCode == "0")
                            {
                                break;
                            }
                        }
                        catch
                        {

                        }
                    }
                }
                else if (backdata.Area == 3)//滚筒顶轮轴拍照指令
                {
                    for (int j = 0; j <= backdata.PictureReSendTimes; j++)
                    {
                        try
                        {
                            ini.INIIO.saveXmlLogInf("[第" + j + "次发送拍照指令]");
                            // A fresh timestamp is formatted on each attempt, so every resend
                            // carries its own send time with millisecond precision.
                            daLeiInter.capturePicture capture = new daLeiInter.capturePicture(carTested.CLID, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), "Z1", stationinfdata.ZbzlBackPictureBh);
                            string returnCode = "";
                            string returnMessage = "";
                            daleiinterface.writeOutlineCapturePicture(capture, ref returnCode, ref returnMessage);
                            if (returnCode == "1")
                            {
                                break;
                            }
                        }
                        catch
                        {

                        }
                    }
                }
                else if (backdata.Area == 10)//发送拍照指令
                {
                    for (int j = 0; j <= backdata.PictureReSendTimes; j++)
                    {
                        try
                        {
                            ini.INIIO.saveXmlLogInf("[第" + j + "次发送拍照指令]");
                            // Same retry pattern as area 3, but this area sends position code "M2"
                            // instead of "Z1".
                            daLeiInter.capturePicture capture = new daLeiInter.capturePicture(carTested.CLID, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), "M2", stationinfdata.ZbzlBackPictureBh);
                            string returnCode = "";
                            string returnMessage = "";
                            daleiinterface.writeOutlineCapturePicture(capture, ref returnCode, ref returnMessage);
                            if (returnCode == "1")
                            {
                                break;
                            }
                        }
                        catch
                        {

                        }
                    }
                }
                else if (backdata.Area == 5 || backdata.Area == 1)
                {

                }
                else
                {
                    // Any other area sends through writeZbzlCapturePicture instead of
                    // writeOutlineCapturePicture; it retries the same way and succeeds on "1".
                    for (int j = 0; j <= backdata.PictureReSendTimes; j++)
                    {
                        try
                        {
                            ini.INIIO.saveXmlLogInf("[第" + j + "次发送拍照指令]");
                            daLeiInter.capturePicture capture = new daLeiInter.capturePicture(carTested.CLID, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), "Z1", stationinfdata.ZbzlBackPictureBh);
                            string returnCode = "";
                            string returnMessage = "";
                            daleiinterface.writeZbzlCapturePicture(capture, ref returnCode, ref returnMessage);
                            if (returnCode == "1")
                            {
                                break;
                            }
                        }
                        catch
                        {

                        }
                    }
                }

            }
            // The network modes from here on are separate if statements, not else-if. Each makes a
            // single attempt with no loop, and the returned code and message are ignored.
            if (backdata.NetMode == netmode_安车联网)
            {
                // Split('_')[0] sends only the part of CLID before the first underscore, for
                // example "1234_2" becomes "1234"; an ID without an underscore is sent whole.
                // Unlike the blocks below, this call has no try/catch, so an exception from it
                // propagates out of the method.
                acInter.AccapturePicture acccapturePicture = new acInter.AccapturePicture(carTested.CLID.Split('_')[0], stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), "Z1", stationinfdata.ZbzlBackPictureBh);
                string acreturnCode = "";
                string acreturnMessage = "";
                acinterface.writeOutlineCapturePicture(acccapturePicture, out acreturnCode, out acreturnMessage);
            }

            if (backdata.NetMode == netmode_安车V60)
            {
                acNewInter.AccapturePicture acccapturePicture = new acNewInter.AccapturePicture(carTested.CLID.Split('_')[0], stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), "Z1", stationinfdata.ZbzlBackPictureBh);
                string acreturnCode = "";
                string acreturnMessage = "";
                acnewinterface.writeOutlineCapturePicture(acccapturePicture, out acreturnCode, out acreturnMessage);
            }

            if (backdata.NetMode == netmode_新力源联网)
            {
                xlyInter.XlycapturePicture xlycapturePicture = new xlyInter.XlycapturePicture(carTested.CLID.Split('_')[0], stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), "Z1", stationinfdata.ZbzlBackPictureBh);
                string acreturnCode = "";
                string acreturnMessage = "";
                xlyinterface.writeCapturePicture(xlycapturePicture, out acreturnCode, out acreturnMessage);
            }

            // This mode is the only one here that echoes the send and the returned code and
            // message to textBox1. Exceptions are swallowed.
            if (backdata.NetMode == netmode_安徽联网)
            {
                try
                {
                    //配置安徽尺寸系统
                    AhcapturePicture ahCapturePicture = new AhcapturePicture(carTested.CLID, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, "Z1", stationinfdata.ZbzlBackPictureBh);
                    diaplay_textBox(textBox1, "发送整备质量拍后照" + "\r\n");
                    string returnCode = "";
                    string returnMessage = "";
                    ahinterface.writeCapturePicture(ahCapturePicture, out returnCode, out returnMessage);
                    diaplay_textBox(textBox1, "返回：" + "code=" + returnCode + ";message=" + returnMessage + "\r\n");

                }
                catch
                {

                }

            }

            if (backdata.NetMode == netmode_益中祥联网)
            {
                try
                {
                    //配置益中祥尺寸系统
                    string[] arrayMessageText = { carTested.CLID.Split('_')[0], "M1", stationinfdata.ZbzlBackPictureBh, "by1" };
                    string returnCode = "";
                    string returnMessage = yzxinterface.SendInfo("picture", arrayMessageText, out returnCode);
                }
                catch
                {

                }

            }
        }
        #endregion

        /// <summary>
        /// Rewrites FileName into ".\CapturePicture\&lt;yyMMdd&gt;\&lt;FileName&gt;" and makes sure
        /// that day's folder exists under startup. For example, "a.jpg" becomes
        /// ".\CapturePicture\&lt;yyMMdd&gt;\a.jpg". The returned path stays relative and resolves
        /// against the process's current directory. The method always returns true.
        /// </summary>
        public static bool CreateVehiclePicturePath(string startup, ref string FileName)
        {
            string dirPath = ".\\CapturePicture\\" + DateTime.Now.ToString("yyMMdd");
            string filePath = dirPath + "\\" + FileName;
            FileName = filePath;
            // Remove(0, 1) drops the leading "." so the folder path is appended to startup, giving
            // startup + "\CapturePicture\<yyMMdd>".
            ini.INIIO.createDir(startup + dirPath.Remove(0, 1));
            return true;
        }

        /// <summary>
        /// Opens the login form modally; ShowDialog blocks the UI thread until the form is closed.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)//显示登陆框
        {
            login loginbox = new login();
            loginbox.TopLevel = true;
            loginbox.BringToFront();
            loginbox.ShowDialog();     
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the data query screen inside panelTest. panelTest.Tag always holds the form
        /// currently embedded there, so the previous one is closed before a new one is created and
        /// the panel never stacks query forms.
        /// </summary>
        private void button4_Click_1(object sender, EventArgs e)
        {
            if (panelTest.Tag != null && panelTest.Tag is Form)
            {
                ((Form)panelTest.Tag).Close();
            }
            // isManu picks between the two query form types; both are embedded the same way.
            if (stationinfdata.isManu)
            {
                dataqueryM data = new dataqueryM();
                data.FormBorderStyle = FormBorderStyle.None;
                data.WindowState = FormWindowState.Maximized;
                // TopLevel must be false before a Form can be given a control as Parent; otherwise
                // WinForms refuses to parent a top-level window.
                data.TopLevel = false;
                data.Parent = panelTest;
                panelTest.Tag = data;
                data.BringToFront();
                data.Show();
            }
            else
            {
                dataquery data = new dataquery();
                data.FormBorderStyle = FormBorderStyle.None;
                data.WindowState = FormWindowState.Maximized;
                data.TopLevel = false;
                data.Parent = panelTest;
                panelTest.Tag = data;
                data.BringToFront();
                data.Show();
            }
            
        }

        #region 启动检测进行的相关操作
        /// <summary>
        /// The argument must be a "name;id" string. Without a ';', the [1] index throws and the
        /// outer catch only clears isstartThRunning, so no reply is sent. Rejections reply with
        /// "name;id;-1;reason;" and acceptance with "name;id;1;;".
        /// </summary>
        void startprocessNet(object RespondNameAndID)//启动检测进行的相关操作
        {
            try
            {
                string jkResName = ((string)RespondNameAndID).Split(';')[0];
                string jkResID = ((string)RespondNameAndID).Split(';')[1];
                // Equipment, database and background readiness are checked in this order, and each
                // failure rejects the request and returns before any test state is touched.
                if (!isEquipmentReady)
                {
                    diaplay_textBox(textBox1, "提示:请先开启设备后开进行检测\r\n");
                    ini.cDll.SendMess(2, jkResName + ";" + jkResID + ";-1;设备未正常开启;");
                    isstartThRunning = false;
                    return;
                }
                if (!isSqlServerReady)
                {
                    diaplay_textBox(textBox1, "提示:数据库连接异常,不能进行检测\r\n");
                    ini.cDll.SendMess(2, jkResName + ";" + jkResID + ";-1;数据库连接异常;");
                    isstartThRunning = false;
                    return;
                }
                if (!isBackDataReay)
                {
                    diaplay_textBox(textBox1, "提示:请先创建背景环境后再进行检测\r\n");
                    ini.cDll.SendMess(2, jkResName + ";" + jkResID + ";-1;背景环境未创建;");
                    isstartThRunning = false;
                    return;
                }
                // If a test is already running, the request is dropped without any SendMess reply;
                // only the running flag is cleared.
                if (!isStartTest)
                {
                    // A CLID of "-2" is treated as the empty result of the pending vehicle lookup,
                    // so the request is rejected.
                    if (carTested.CLID == "-2")
                    {
                        diaplay_textBox(textBox1, "提醒:没有车在待检列表中,请先登陆车辆\r\n");
                        ini.cDll.SendMess(2, jkResName + ";" + jkResID + ";-1;没有待检车辆;");
                        isstartThRunning = false;
                        return;
                    }
                    // Both type flags are reset before being derived from the first letter of
                    // CLLX, so a value left over from the previous vehicle cannot carry over.
                    isThisGc = false;
                    isThisQian = false;
                    if (carTested.CLLX.StartsWith("Q"))
                    {
                        isThisQian = true;
                    }
                    if (carTested.CLLX.StartsWith("B") || carTested.CLLX.StartsWith("G"))
                    {
                        isThisGc = true;
                        // With GcTestStyle 0, the tractor's earlier results must already be
                        // stored. Its plate is read from clhp, its record is looked up, and its
                        // saved area data is loaded into qcyareaSaved for use by this run.
                        if (backdata.GcTestStyle == 0)
                        {
                            // Takes the text after the first '(' and drops its last two
                            // characters: for "abc(defgh" the part is "defgh", leaving "def". A
                            // clhp without '(' throws and ends in the outer catch with no reply
                            // sent.
                            string qcyclhp = clhp.Split('(')[1];
                            qcyclhp = qcyclhp.Remove(qcyclhp.Length - 2);
                            recordModel qcyModel = vcmlogin.getCarInfatDetectList(qcyclhp);
                            if (qcyModel.CLID == "-2")
                            {
                                diaplay_textBox(textBox1, "提醒:提供动力的牵引车在数据库里没有相关检测信息\r\n");
                                ini.cDll.SendMess(2, jkResName + ";" + jkResID + ";-1;未找到牵引车的相关信息;");
                                isstartThRunning = false;
                                return;
                            }
                            // The area file is expected next to the tractor's contour log, with
                            // the same path but the file name contour.log replaced by area.log.
                            string areaPath = qcyModel.YL3.Replace("contour.log", "area.log");
                            if (!File.Exists(areaPath))
                            {
                                diaplay_textBox(textBox1, "提醒:提供动力的牵引车在数据库里没有尺寸信息\r\n");
                                ini.cDll.SendMess(2, jkResName + ";" + jkResID + ";-1;未找到牵引车的尺寸信息;");
                                isstartThRunning = false;
                                return;
                            }
                            else
                            {
                                qcyareaSaved = readQycAreaData(areaPath);
                            }
                            // The tractor's curb weight is only needed when this run measures curb
                            // weight, so an empty ZCZBZL is accepted otherwise.
                            if (qcyModel.ZCZBZL == "" && carTested.ZBZL)
                            {
                                diaplay_textBox(textBox1, "提醒:提供动力的牵引车在数据库里没有整备质量信息\r\n");
                                ini.cDll.SendMess(2, jkResName + ";" + jkResID + ";-1;未找到牵引车的整备质量信息;");
                                isstartThRunning = false;
                                return;
                            }
                        }
                        else
                        {
                            // In the other test style, YL7 must parse as an integer for a
                            // curb-weight run; the parsed value is only used for this check.
                            if (carTested.ZBZL)
                            {
                                int zongzhiliang = 0;
                                if (!int.TryParse(carTested.YL7, out zongzhiliang))
                                {
                                    diaplay_textBox(textBox1, "提醒:读取牵引车整备质量出错\r\n");
                                    ini.cDll.SendMess(2, jkResName + ";" + jkResID + ";-1;读取牵引车整备质量出错;");
                                    isstartThRunning = false;
                                    return;
                                }
                            }
                        }
                    }
                    // Acceptance is sent here, before the back-out wait. If that wait is later
                    // cancelled through stopWait, no further reply follows.
                    ini.cDll.SendMess(2, jkResName + ";" + jkResID + ";1;;");

                    // The checkbox replaces the configured startPoints and processLengthWc with
                    // fixed values and also changes the finish wait and the IsFrontShort flag.
                    if (checkBoxBlackCar.Checked)
                    {
                        waitTimeWhileFinish = 150;
                        backdata.StartPoints = 1;
                        backdata.IsFrontShort = true;
                        backdata.ProcessLengthWc = 5000;
                    }
                    else
                    {
                        waitTimeWhileFinish = 50;
                        backdata.StartPoints = startPoints;
                        backdata.IsFrontShort = false;
                        backdata.ProcessLengthWc = processLengthWc;
                    }

                    // Only when the length/width/height test is requested and the front sensor
                    // reads the vehicle inside the start distance must it first back out before
                    // measuring can begin.
                    if (realFrontDistance < backdata.STARTDISTANCE && carTested.LWH)  //有轮胎定位仪时判断是否已经退场
                    {
                        speakVoice("请退至红线外准备");
                        // Only the first LED controller that is not null gets the prompt; the
                        // pauses space out successive writes to the display.
                        if (ledcontrol != null)
                        {
                            if (backdata.Ledxh == LED_yangbang)
                            {
                                ledcontrol.led_clear(0, 32, 32, 32, 8);
                                Thread.Sleep(200);

                                ledcontrol.led_display("　" + this.clhp + "  ", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                Thread.Sleep(200);
                                ledcontrol.led_display("请退至红线外准备", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                            }
                            else
                            {
                                Thread.Sleep(200);
                                ledcontrol.led_displayOfWk("请退至红线外准备", 0, 0, 16, 16, 0, 0, 0, 0, 1, 0, 0);
                            }
                        }
                        else if (ledOfTongji != null)
                        {
                            Thread.Sleep(200);
                            ledOfTongji.writeLed(this.clhp, 2);
                            Thread.Sleep(200);
                            ledOfTongji.writeLed("请退至红线外准备", 5);
                        }
                        else if (ledoffst != null)
                        {
                            Thread.Sleep(200);
                            ledoffst.writeLed(this.clhp, "请退至红线外");
                        }
                        else if (ledyw != null)
                        {
                            Thread.Sleep(200);
                            ledyw.writeLed(this.clhp + " 退出区域", 2);
                        }
                        Msg(labelts2, panelts2, "请" + clhp + "退至红线外", Color.LightCoral);
                        // The vehicle counts as out only after ten consecutive 100 ms readings at
                        // or beyond STARTDISTANCE, about one second. Any reading inside resets the
                        // count to 0, so a vehicle that keeps moving back and forth keeps the loop
                        // waiting, with no timeout.
                        int i = 0;
                        // stopWait is cleared before the loop so that only a request made during
                        // this wait can cancel it; cancelling returns without starting the test.
                        stopWait = false;
                        while (i < 10)
                        {
                            if (realFrontDistance < backdata.STARTDISTANCE)
                            {
                                i = 0;
                            }
                            else
                            {
                                i++;
                            }
                            Thread.Sleep(100);
                            if (stopWait)
                            {
                                isstartThRunning = false;
                                return;
                            }
                        }
                    }

                    // Starts a new capture record whose state header logs the background geometry,
                    // sensor model, scan frequency and per-laser point counts used for this run.
                    contourToSaveData = "";
                    this.contourToSaveDataState = "background;width:" + backdata.WIDTH + ";leftheight:" + leftlaserinfo.edgeY2 + ";rightheight:" + rightlaserinfo.edgeY2 + ";startlength:"
                            + backdata.STARTDISTANCE + ";leftbeforeright:" + backdata.LeftBeforeRight + ";sensorXH:" + thisSensorXH + ";SickFrequency:" + backdata.SickFrequency
                    + ";" + "LeftLaser:" + laserLeft.dataCount + ";" + "RightLaser:" + laserRight.dataCount + ";";

                    // All per-run measurement lists are emptied so samples from the previous
                    // vehicle cannot mix into this one.
                    vehicleLeftWidth.Clear();
                    vehicleLeftHeight.Clear();
                    vehicleRightWidth.Clear();
                    vehicleRightHeight.Clear();
                    vehicleFrontLength.Clear();
                    vehicleLeftFrontLength.Clear();
                    vehicleRightFrontLength.Clear();
                    vehicleLeftSideBoard.Clear();
                    vehicleRightSideBoard.Clear();
                    vehicleGcHeightList.Clear();
                    vehicleArea.Clear();
                    vehicleWidth.Clear();
                    vehiclezj.Clear();
                    vehicleZjGd.Clear();

                    leftSensorProcessData.Clear();
                    rightSensorProcessData.Clear();
                    frontSensorProcessData.Clear();
                    realFrontLength.Clear();
                    realLeftFrontLength.Clear();
                    realRightFrontLength.Clear();
                    // The previous front length is seeded with the start distance, so the first
                    // new reading is compared against the starting line rather than a value left
                    // from the last run.
                    preFrontLength = backdata.STARTDISTANCE;
                    zjProcessData.Clear();

                    zj1ProcessData.Clear();
                    zj2ProcessData.Clear();
                    zj3ProcessData.Clear();
                    zj4ProcessData.Clear();
                    zj5ProcessData.Clear();
                    zjLengthProcessData.Clear();
                    vehicleActivePointsLeft.Clear();
                    vehicleActivePointsRight.Clear();
                    vehicleActivePointsFront.Clear();
                    vehicleXiao.Clear();
                    vehicleQian.Clear();
                    vehicleGc.Clear();
                    leftlzrwidthprocessdata.Clear();
                    rightlzrwidthprocessdata.Clear();
                    vehicleHasPpLeft.Clear();
                    vehicleHasPpRight.Clear();
                    vehicleClyscPointsLeft.Clear();
                    vehicleClyscPointsRight.Clear();

                    char[] cc = clhp.ToCharArray();
                    char[] ccc = new char[cc.Length * 2];
                    for (int i = 0; i < cc.Length; i++)
                    {
                        ccc[2 * i] = cc[i];
                        ccc[2 * i + 1] = ' ';
                    }


                     // Shows the plate and the drive-forward prompt on whichever LED controller is
                     // present, checked in the same order as the back-out prompt.
                     if (ledcontrol != null)
                    {
                          if (backdata.Ledxh == LED_yangbang)
                            {
                                ledcontrol.led_clear(0, 32, 32, 32, 8);
                                Thread.Sleep(200);
                                 ledcontrol.led_display("　" + this.clhp + "  ", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                Thread.Sleep(200);
                                 ledcontrol.led_display("　请匀速前行　　", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                            }
                            else
                            {
                                Thread.Sleep(200);
                                ledcontrol.led_displayOfWk(this.clhp + "前行", 0, 0, 16, 16, 0, 0, 0, 0, 1, 0, 0);
                                Thread.Sleep(2000);
                            }

                    }
                    else if (ledOfTongji != null)
                    {
                        Thread.Sleep(200);
                        ledOfTongji.writeLed(this.clhp, 2);
                        Thread.Sleep(200);
                        ledOfTongji.writeLed("　请匀速前行　　", 5);
                    }
                    else if (ledoffst != null)
                    {
                        Thread.Sleep(200);
                        ledoffst.writeLed(this.clhp, "请匀速前行");
                    }
                    else if (ledyw != null)
                    {
                        Thread.Sleep(200);
                        ledyw.writeLed(this.clhp + " 驶入检测",2);
                    }

                    // Resets every result and judgement label on the form to a placeholder,
                    // measured values in yellow and judgement fields in lime, before new data
                    // arrives.
                    Msg(labelts2, panelts2, "请" + clhp + "匀速前行", Color.LightCoral);
                    Msg(labelLB, panelLB, "--", Color.Yellow);
                    Msg(labelhx, panelhx, "--", Color.Yellow);
                    Msg(labelZJ, panelZJ, "-", Color.Yellow);
                    Msg(labelLength, panelLength, "--", Color.Yellow);
                    Msg(labelVehicleWidth, panelVehicleWidth, "--", Color.Yellow);
                    Msg(labelVehicleHeight, panelVehicleHeight, "--", Color.Yellow);
                    Msg(labelRM, panelRM, "--", Color.Yellow);
                    Msg(labelTotalZj, panelTotalZj, "-", Color.Yellow);
                    Msg(labelLengthbz, panelLengthbz, "-", Color.Yellow);
                    Msg(labelWidthbz, panelLengthbz, "-", Color.Yellow);
                    Msg(labelHeightbz, panelHeightbz, "-", Color.Yellow);
                    Msg(labelRMbz, panelRMbz, "-", Color.Lime);
                    Msg(labelTotalZjbz, panelTotalZjbz, "-", Color.Lime);
                    Msg(labelLenthpd, panelLenthpd, "-", Color.Lime);
                    Msg(labelWidthpd, panelWidthpd, "-", Color.Lime);
                    Msg(labelHeightpd, panelHeightpd, "-", Color.Lime);
                    Msg(labelTotalZjpd, panelTotalZjpd, "-", Color.Lime);
                    Msg(labelRMpd, panelRMpd, "-", Color.Lime);


                    // Live readings, capture flags and picture paths are zeroed so the front and
                    // rear captures can fire again for this vehicle.
                    testCount = 0;
                    realLeftWidth = 0;
                    realLeftHeight = 0;
                    realRightWidth = 0;
                    realRightHeight = 0;
                    realFrontDistance = 0;
                    realLeftSideBoard = 0;
                    realRightSideBoard = 0;
                    isFrontCaptured = false;
                    isZjTestFinished = false;
                    FrontCapturePath = "";
                    isBackCaptured = false;
                    BackCapturePath = "";
                    widthStart = false;
                    // isStartTest is raised only after all buffers, labels and flags have been
                    // reset. Once it is true, later start requests take the already-running branch
                    // above.
                    isStartTest = true;


                    testStatusByte = 2;
                    onezuisOver = false;
                    diaplay_textBox(textBox1, "开始测量...\r\n");
                    isstartThRunning = false;
                }
                else
                {
                    isstartThRunning = false;
                }
            }
            catch
            {
                isstartThRunning = false;
            }
        }
        #endregion
    }
}
