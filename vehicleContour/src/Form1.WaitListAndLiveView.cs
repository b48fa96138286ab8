/*
 * Handles the main form's shutdown, hotkeys, vehicle waiting list and the front and rear camera
 * live views. On close, one LED display gets a final idle message, and then the measuring devices,
 * lasers, LED controllers and calculation thread are shut down. The waiting list is rebuilt by
 * init_waitList according to backdata.carinf. For mode 5, selecting an entry fetches that
 * vehicle's full record and fills a carWaitModel plus the inspection checkboxes before showCarInf
 * and init_gb1589xz run. openLiveView starts or stops the SDK preview into a picture box, and it
 * depends on a prior device login tracked in the user-id fields.
 */
using ini;
using Emgu.CV.UI;
using Emgu.CV;
using Emgu.CV.Structure;
using System.Drawing;
using SYS_MODEL;
using System.Data.SqlClient;
using System.Threading;
using System.IO.Ports;
using System.Windows.Forms;
using System;
using System.Data;
using System.Runtime.InteropServices;
using configIni;
using VCM100login;
using System.Drawing.Drawing2D;
using System.Collections.Concurrent; 
using System.Linq; 
using Dynamometer;


namespace vehicleContour
{
    public partial class Form1 : Form
    {
        #region form控件事件
        /// <summary>
        /// Releases hardware in a fixed order: the LED greeting goes first while the display is
        /// still open, then the devices, then the lasers, then the LED controllers, then the worker
        /// thread.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Cleared before any device is closed, so real-time data handling sees that
                // acquisition has stopped.
                realDataStart = false;
                // The else-if chain means only the first non-null LED object gets a farewell
                // message, but every non-null LED object is closed further down.
                if (ledcontrol != null)
                {
                    // Sample-board screens are cleared in two regions and then written line by
                    // line; the sleeps space out commands sent to the controller.
                    if (backdata.Ledxh == LED_yangbang)//退出软件要把屏幕上的内容清空
                    {
                        ledcontrol.led_clear(0, 0, 32, 32, 8);
                        Thread.Sleep(200);
                        ledcontrol.led_clear(0, 32, 32, 32, 8);
                        Thread.Sleep(200);
                        ledcontrol.led_display("车辆外廓尺寸测量", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                        Thread.Sleep(400);
                        ledcontrol.led_display("　　欢迎参检　　", 0, 32, 32, 32, 0, 0, 0, 0, 3, 1, 4);
                    }
                    else
                    {
                        Thread.Sleep(200);
                        ledcontrol.led_displayOfWk("车辆外廓尺寸测量", 0, 0, 16, 16, 0, 0, 0, 0, 1, 0, 0);
                        Thread.Sleep(200);
                    }

                }
                else if (ledOfTongji != null)
                {
                    ledOfTongji.writeLed("车辆外廓尺寸测量", 2);
                    Thread.Sleep(400);
                    ledOfTongji.writeLed("　　欢迎参检　　", 5);
                 }
                else if (ledoffst != null)
                {
                    Thread.Sleep(200);
                    ledoffst.writeLed("外廓尺寸测量", "欢迎参检");
                }
                else if (ledyw != null)
                {
                    Thread.Sleep(200);
                    ledyw.writeLed("外廓尺寸测量",1);
                }
                // The four closes share one try, so an exception in an earlier close skips the
                // later ones in this block; the empty catch keeps shutdown going.
                try
                {

                    if (gab_mcu != null) gab_mcu.closeEquipment();
                    if (gab100 != null) gab100.closeEquipment();
                    if (badbconfig != null) badbconfig.closeEquipment();
                    if (dltmq != null) dltmq.closeIgbt();    
                }
                catch
                { }
                if (xzjmeasure != null)
                {
                    try
                    {
                        xzjmeasure.Close_Com();
                    }
                    catch
                    { }
                   
                }


                // A laser is stopped and closed only if it was initialised. Each laser has its own
                // try, so one failure does not block the others.
                if (laserRight != null)
                {
                    if (laserRight._IsInitialed)
                    {
                        try
                        {
                            laserRight.stopTest();
                            laserRight.close_equipment();

                        }
                        catch { }

                    }
                }
                if (laserLeft != null)
                {
                    if (laserLeft._IsInitialed)
                    {
                        try
                        {
                            laserLeft.stopTest();
                            laserLeft.close_equipment();

                        }
                        catch { }

                    }
                }
                if (laserFront != null)
                {
                    if (laserFront._IsInitialed)
                    {
                        try
                        {
                            laserFront.stopTest();
                            laserFront.close_equipment();

                        }
                        catch { }

                    }
                }
                if (ledcontrol != null)
                {
                    ledcontrol.close_equipment();
                }
                if (ledOfTongji != null)
                {
                    ledOfTongji.close_equipment();
                }
                if (ledoffst != null)
                { 
                    ledoffst.close_equipment();
                }
                if (ledyw != null)
                {
                    ledyw.close_equipment();
                }
                    // The calculation thread is aborted only while it is still alive; any
                    // exception from Abort is swallowed so the form can still close.
                    try
                    {
                        if (caculateThread != null)
                        {
                            if (caculateThread.IsAlive)
                                caculateThread.Abort();
                        }
                    }
                    catch { }
               
            }
            catch
            {

                // Rethrows anything not caught by the inner handlers, which lets the close itself
                // fail.
                throw;
            }
        }

        /// <summary>
        /// Menu exit goes through Close, so Form1_FormClosing runs the same device shutdown.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The function keys act as maintenance shortcuts. The switch runs first, and the arrow-key
        /// handling below runs on every key press whatever that key is.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F12:

                    // F12 builds a throwaway car whose plate is "test" and uploads under a fixed
                    // identifier, exercising autoUpload without a real vehicle.
                    carTested = new carWaitModel()
                    {
                        CLHP = "test"
                    };
                    autoUpload("wk011611080002");
                    break;
                case Keys.F11:
                    panelMonitor.Visible = !panelMonitor.Visible;
                    break;
                case Keys.F10:
                    // F10 toggles calibration mode and logs each entry and exit to textBox1.
                    if (!isDemarcateState)
                    {
                        textBox1.AppendText("进入标定状态...\r\n");
                        isDemarcateState = true;
                    }
                    else
                    {
                        textBox1.AppendText("退出标定状态...\r\n");
                        isDemarcateState = false;

                    }
                    break;
                case Keys.F9:
                    // F9 injects a fixed plate into the barcode reader object and marks it valid,
                    // so code reading dltmq sees a scan. It does nothing when that reader was
                    // never created.
                    if (dltmq != null)
                    {
                        dltmq.tmcontent = "冀A175PV";
                        dltmq.iseffective = true;
                    }
                    break;
                case Keys.F5:
                    // Each of the four buttons flips independently, so if they start out of step
                    // they stay out of step.
                    buttonSystemSetting.Visible = !buttonSystemSetting.Visible;
                    buttonCreateBackGround.Visible = !buttonCreateBackGround.Visible;
                    buttonRadar.Visible = !buttonRadar.Visible;
                    buttonWeight.Visible = !buttonWeight.Visible;
                    break;
                case Keys.F6:
                    FrontCapturePath = "tempFront.jpeg";
                    // A false return from the capture call is reported as success and a true
                    // return as failure. The same mapping applies to the rear capture under F7.
                    if (!btnJPEGFront_Capture(FrontCapturePath))
                        textBox1.AppendText("前照抓拍成功\r\n");
                    else
                        textBox1.AppendText("前照抓拍失败\r\n");
                    break;
                case Keys.F7:
                    BackCapturePath = "tempBack.jpeg";
                    if (!btnJPEGBack_Capture(BackCapturePath))
                        textBox1.AppendText("后照抓拍成功\r\n");
                    else
                        textBox1.AppendText("后照抓拍失败\r\n");
                    break;
            }
            // Arrow keys move the manual adjustment only while panelManual is shown; otherwise
            // they do nothing here.
            if (panelManual.Visible)//激活手动调整控件
            {
                if (e.KeyCode == Keys.Left)
                {
                    buttonLeftManual_Click(sender, e);
                }
                else if (e.KeyCode == Keys.Right)
                {
                    buttonRightManual_Click(sender, e);
                }
                else if (e.KeyCode == Keys.Up)
                {
                    buttonUpManual_Click(sender, e);
                }
                else if (e.KeyCode == Keys.Down)
                {
                    buttonDownManual_Click(sender, e);

                }
            }
           
        }
        /// <summary>
        /// Embeds a login form inside panel1 as a borderless child that fills the panel, instead of
        /// opening a separate window.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Prevents a second embedded copy. The guard works only if the added form's Name is
            // "login".
            foreach (Control ctrl in panel1.Controls)
            {
                if (ctrl.Name == "login") return;
            }

            login form = new login();
            // TopLevel must be false before a Form can be added to another control's Controls
            // collection.
            form.TopLevel = false;
            form.Dock = DockStyle.Fill;
            form.FormBorderStyle = FormBorderStyle.None;
            panel1.Controls.Add(form);
            form.BringToFront();
            form.Show();
        }

        private void button9_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region 时间标定时器
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Shows the current time as year, month and day with Chinese unit characters, followed
            // by 24-hour time.
            labelTime.Text = System.DateTime.Now.ToString("yyyy年MM月dd日 HH:mm:ss");
        }
        #endregion

        #region 准备车辆列表
        /// <summary>
        /// Runs when the waiting-list selection changes, including when init_waitList sets index 0,
        /// and loads the chosen vehicle's details for the active interface.
        /// </summary>
        private void comboBoxCarList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty list shows a prompt asking for vehicle registration and clears the type
            // label.
            if (comboBoxCarList.Items.Count == 0)
            {
                Msg(labelPlate, panelplate, "请登录车辆", Color.Yellow);
                labelCllx.Text = "";
            }
            else
            {
                if (backdata.carinf == 5)
                {
                    string stmErr = "";
                    string ret = "";

                    // Entries built by init_waitList have the form plate|plate-type|serial, so
                    // index 2 is the inspection serial number used for the lookup.
                    DataTable dt = daleiinterface.GetVehicleInf("", "", comboBoxCarList.Text.Split('|')[2], ref stmErr, ref ret);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        ini.INIIO.saveLogInf("获取车辆信息成功" + dt.Rows[0]["hphm"].ToString());
                       

                        // zs defaults to 2 and keeps that value if the record has no czs column or
                        // the column fails to parse.
                        int zs = 2;
                        bool zzl = false;
                        carWaitModel car = new carWaitModel();
                        car.STATIONID = stationid;
                        string cnname = "";
                        ini.INIIO.saveLogInf("查询车辆类型代码：" + dt.Rows[0]["cllx"].ToString());
                        // When the type code is blank, or its name is not found, the code falls
                        // back to "H11". CLLX is always stored as code_name; for example, code K33
                        // with name N gives "K33_N". Later code splits on '_' to show the name.
                        if (dt.Rows[0]["cllx"].ToString() == "")
                        {
                            ini.INIIO.saveLogInf("车辆类型代码为空");
                            cnname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                            car.CLLX = "H11_" + cnname;
                        }
                        else
                        {
                            cnname = vcmlogin.getNameByID(dt.Rows[0]["cllx"].ToString(), "车辆类型", "ID");
                            if (cnname != "" && cnname != null)
                            {
                                car.CLLX = dt.Rows[0]["cllx"].ToString() + "_" + cnname;
                                ini.INIIO.saveLogInf("查询到车辆类型：" + cnname);
                            }
                            else
                            {
                                ini.INIIO.saveLogInf("在数据库中未找到该车辆类型：" + cnname);
                                cnname = vcmlogin.getNameByID("H11", "车辆类型", "ID");
                                car.CLLX = "H11_" + cnname;
                            }
                        }
                        // Looks up type-specific content by the resolved Chinese name, which after
                        // a fallback is the name of "H11".
                        cllxModel cllxs = vcmlogin.getCllxContentByName(cnname);


                        car.CLID = dt.Rows[0]["jylsh"].ToString();

                        car.CLHP = dt.Rows[0]["hphm"].ToString();

                        car.Hpzl = dt.Rows[0]["hpzl"].ToString();

                        car.Fdjhm = dt.Rows[0]["fdjh"].ToString();

                        car.Ppxh = dt.Rows[0]["clpp"].ToString();

                        car.Jccs = dt.Rows[0]["jycs"].ToString();
                        car.YL7 ="";
                        
                        // Curb-weight checking is on only when the record flags it with "1" and
                        // the station configuration Zz is "Y".
                        car.ZBZL = dt.Rows[0]["zbzlbz"].ToString() == "1" && Form1.backdata.Zz == "Y";

                        car.VIN = dt.Rows[0]["clsbdh"].ToString();

                        car.CPYS = dt.Rows[0]["hpzl"].ToString();

                        car.CZ = dt.Rows[0]["syr"].ToString();

                        // Lamp (LB) and wheelbase (ZJ) checks are taken from the record only when
                        // outline measurement is flagged; otherwise both are forced off. HX is
                        // always false here.
                        car.LWH = (dt.Rows[0]["clwkbz"].ToString() == "1");
                        if (car.LWH)
                        {
                            car.LB = (dt.Rows[0]["lbjcbz"].ToString() == "1");
                            car.ZJ = (dt.Rows[0]["zjbz"].ToString() == "1");
                            car.HX = false;
                        }
                        else
                        {
                            car.LB = false;
                            car.ZJ = false;
                            car.HX = false;
                        }
                            int zzll = 0;
                            // An empty zzl becomes 1000; any other value goes through int.Parse.
                            if (dt.Rows[0]["zzl"].ToString() != "")
                                zzll = int.Parse(dt.Rows[0]["zzl"].ToString());
                            else
                                zzll = 1000;
                            int mk = 0;
                           
                           
                            // An axle count above 6 is clamped to 6, so "8" becomes 6. A
                            // non-numeric value falls back to 2.
                            if (dt.Columns.Contains("czs"))
                            {
                                try
                                {
                                    zs = int.Parse(dt.Rows[0]["czs"].ToString());
                                    if (zs > 6) zs = 6;
                                    car.zs = zs;
                                }
                                catch
                                {
                                    zs = 2;
                                }
                            }
                        car.zs = zs;
                            // The trailer flag defaults to false when the zzbz column is missing
                            // and is true only for the value "1".
                            if (dt.Columns.Contains("zzbz"))
                            {
                                zzl= dt.Rows[0]["zzbz"].ToString() == "1";
                            }
                            else zzl = false;

                            // Any missing column or conversion error in this block shows a message
                            // and returns, so showCarInf and init_gb1589xz do not run for this
                            // vehicle.
                            try
                            {
                                car.LENGTHBZ = dt.Rows[0]["cwkc"].ToString();

                                car.WIDTHBZ = dt.Rows[0]["cwkk"].ToString();

                                car.HEIGHTBZ = dt.Rows[0]["cwkg"].ToString();

                                car.LBBZ = dt.Rows[0]["lbgd"].ToString();

                                // The four wheelbases are joined with a trailing slash, keeping
                                // empty slots. For example, 3000, 1300 and two blanks give
                                // "3000/1300///".
                                car.YL3 = dt.Rows[0]["zj1"].ToString() + "/" + dt.Rows[0]["zj2"].ToString() + "/" + dt.Rows[0]["zj3"].ToString() + "/" + dt.Rows[0]["zj4"].ToString() + "/";

                                // Counting starts at 1 and adds one for each non-empty zj2 to zj4,
                                // so values in zj2 and zj3 give 3.
                                int zjcnt = 1;//至少是两轴以上
                                if (dt.Rows[0]["zj2"].ToString() != "") zjcnt++;
                                if (dt.Rows[0]["zj3"].ToString() != "") zjcnt++;
                                if (dt.Rows[0]["zj4"].ToString() != "") zjcnt++;


                                car.HXLENGTHBZ = dt.Rows[0]["hxcd"].ToString();

                                car.HXWIDTHBZ = dt.Rows[0]["hxkd"].ToString();

                                car.HXHEIGHTBZ = dt.Rows[0]["hxgd"].ToString();

                                car.YL4 = dt.Rows[0]["zbzl"].ToString();

                                // Checkboxes are set only after every field has been read, so a
                                // format error leaves them as they were.
                                checkBoxDLLZ.Checked = zzl;
                                checkBoxLWH.Checked = car.LWH;
                                checkBoxZJ.Checked = car.ZJ;
                                checkBoxLB.Checked = car.LB;
                                checkBoxZBZL.Checked = car.ZBZL;
                            }
                            catch
                            {
                                MessageBox.Show("检测到车辆信息中数据格式有误，该车不能参检");
                                return;
                            }

                        // Runs display first and then init_gb1589xz, both with the fully populated
                        // car.
                        showCarInf(car);
                        init_gb1589xz(car);
                    }
                    else
                    {

                        MessageBox.Show("读取车辆信息出错:" + ret, "提示");
                        // On lookup failure the start-thread running flag is cleared as well as
                        // the message being shown.
                        isstartThRunning = false;
                    }

                }
                else if (backdata.NetMode == netmode_中航联网)
                {
                    string stmErr = "";
                    string ret = "";

                    // Passes the first two '|' fields of the entry (plate and plate type) and the
                    // station code, with the serial left empty.
                    DataTable dt = zhinterface.GetVehicleInf(comboBoxCarList.Text.Split('|')[0],
                                                    comboBoxCarList.Text.Split('|')[1], "",
                                                    stationinfdata.Jyjgbh,
                                                    ref stmErr, ref ret);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        ini.INIIO.saveLogInf("获取车辆信息成功" + dt.Rows[0]["hphm"].ToString());
                      

                        carWaitModel car = new carWaitModel();
                        // Outline measurement is forced on in this mode, so ZJ always follows
                        // backdata.Zj and LB is always off. This car object only drives the
                        // checkboxes and is not shown or stored.
                        car.LWH = true;
                        if (car.LWH)
                        {
                            car.LB = false;
                            car.ZJ =backdata.Zj=="Y";
                        }
                        else
                        {
                            car.LB = false;
                            car.ZJ = false;
                        }
                        car.ZBZL = backdata.Zz == "Y";
                      

                        checkBoxLWH.Checked = car.LWH;
                        checkBoxZJ.Checked = car.ZJ;
                        checkBoxLB.Checked = car.LB;
                        checkBoxZBZL.Checked = car.ZBZL;
                    }
                    else
                    {
                        MessageBox.Show("读取车辆信息出错", "提示");
                    }
                } 
                else
                {
                }

            }




        }

        /// <summary>
        /// Prepares the waiting list according to backdata.carinf: 0 clears it and stops polling, 3
        /// and 4 switch to file reading, 5 fills it from daleiinterface, and 2 shows the single
        /// networked car.
        /// </summary>
        private void init_waitList()
        {
            if (backdata.carinf == 0)
            {
                isReadingFile = false;
                timer6.Stop();
                this.comboBoxCarList.Items.Clear();
            }
            else if (backdata.carinf == 4||backdata.carinf==3)
            {

                // Only sets the flag for file-based modes; the list is not touched here.
                isReadingFile = true;

            }
            else if (backdata.carinf == 5)
            {

                this.comboBoxCarList.Items.Clear();

                DataTable dt = null;
                  dt = daleiinterface.GetVehicleList();

                // The plate filter is trimmed and upper-cased. A row is kept when its plate
                // contains the filter text, and an empty filter keeps every row.
                string plate = textBoxDaleiClhpPP.Text.Trim().ToUpper();
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (plate != "")
                            {
                                if (dt.Rows[i]["hphm"].ToString().Contains(plate))
                                {
                                    // Builds plate|plate-type|serial, the format
                                    // comboBoxCarList_SelectedIndexChanged splits to get the
                                    // serial at index 2.
                                    comboBoxCarList.Items.Add(dt.Rows[i]["hphm"] + "|" + dt.Rows[i]["hpzl"] + "|" + dt.Rows[i]["jylsh"]);
                                }
                            }
                            else
                            {
                                comboBoxCarList.Items.Add(dt.Rows[i]["hphm"] + "|" + dt.Rows[i]["hpzl"] + "|" + dt.Rows[i]["jylsh"]);
                            }
                        }
                        if (comboBoxCarList.Items.Count > 0)
                        {
                            // After Clear the index is -1, so setting 0 raises
                            // SelectedIndexChanged and loads the first vehicle's details at once.
                            comboBoxCarList.SelectedIndex = 0;
                        }

                    } 
                }
                // Polling restarts even when the query returned null or no rows.
                timer6.Start();
            }
            else if (backdata.carinf == 2)
            {

                this.comboBoxCarList.Items.Clear(); 
                if (isCarWaitOnNet)
                {
                    Msg(labelPlate, panelplate, carOnNet.CLHP, Color.Yellow);
                    // Expects CLLX in code_name form; a value without '_' makes index 1 fail.
                    Msg(labelCllx, panelCLLX, carOnNet.CLLX.Split('_')[1], Color.Yellow);


                }

                else
                {
                    Msg(labelPlate, panelplate, "车辆号牌", Color.Yellow);
                    Msg(labelCllx, panelCLLX, "车辆类型", Color.Yellow);

                }
            }
        }
        #region control
        private void button1_Click_1(object sender, EventArgs e)
        {
            // Refreshes the waiting list on demand, for example after changing the plate filter.
            init_waitList();
        }


        private void histogramBox1_Load(object sender, EventArgs e)
        {

        }

      

        #endregion

        /// <summary>
        /// cameraIndex 1 drives the front camera and 2 the rear one through separate SDK wrappers
        /// and handle fields; any other value does nothing. A handle of -1 or below means no
        /// preview is running.
        /// </summary>
        private void openLiveView(int cameraIndex, bool isTurnedOn)
        {
            if (cameraIndex == 1)
            {
                // The device must be logged in; a negative user id means there is no session, so
                // the method only logs and returns.
                if (m_lUserID < 0)
                {
                    textBox1.AppendText("Please login the device firstly" + "\r\n");
                    return;
                }
                if (isTurnedOn)//预览感兴趣车辆视频
                {
                    // Starting is skipped if a preview handle already exists, so repeated calls do
                    // not open a second stream.
                    if (m_lRealHandle < 0)
                    {
                        //预览参数

                        CHCNetSDK.NET_DVR_PREVIEWINFO struPlayInfo = new CHCNetSDK.NET_DVR_PREVIEWINFO();
                        // Video is drawn straight into the picture box through its window handle;
                        // the call passes null where a data callback would go.
                        struPlayInfo.hPlayWnd = pictureBoxFrontVedio.Handle;//预览窗口
                        struPlayInfo.lChannel = 1;//预览通道号
                        struPlayInfo.dwStreamType = 1;//0-主码流，1-子码流，2-码流3，3-码流4，以此类推
                        struPlayInfo.dwLinkMode = 0;//0- TCP方式，1- UDP方式，2- 多播方式，3- RTP方式，4-RTP/RTSP，5-RSTP/HTTP 
                        struPlayInfo.bBlocked = true; //0- 非阻塞取流，1- 阻塞取流

                        CHCNetSDK.REALDATACALLBACK RealData = new CHCNetSDK.REALDATACALLBACK(RealDataCallBack);
                        // On failure the handle stays negative, the SDK error code is written to
                        // textBox1, and a later call can try again.
                        m_lRealHandle = CHCNetSDK.NET_DVR_RealPlay_V40(m_lUserID, ref struPlayInfo, null, IntPtr.Zero);
                        if (m_lRealHandle < 0)
                        {
                            iLastErr = CHCNetSDK.NET_DVR_GetLastError();
                            str = "NET_DVR_RealPlay_V40 failed, error code= " + iLastErr; //预览失败，输出错误号
                            textBox1.AppendText(str + "\r\n");
                            
                            return;
                        }
                        else
                        {
                        }
                    }
                }
                else
                {
                    //停止预览
                    if (m_lRealHandle >= 0)
                    {
                        // If stopping fails, the handle is kept so a later call can retry the
                        // stop; it is reset to -1 only after a successful stop.
                        if (!CHCNetSDK.NET_DVR_StopRealPlay(m_lRealHandle))
                        {
                            iLastErr = CHCNetSDK.NET_DVR_GetLastError();
                            str = "NET_DVR_StopRealPlay failed, error code= " + iLastErr;
                            textBox1.AppendText(str + "\r\n");
                            return;
                        }
                        m_lRealHandle = -1;
                    }
                }
            }

           

            else if (cameraIndex == 2)
            {
                // Same rules as the front camera, but using the rear login, rear handle, rear
                // error fields and pictureBoxBackVedio.
                if (m_lUserIDBack < 0)
                {
                    textBox1.AppendText("Please login the device firstly" + "\r\n");
                    return;
                }
                if (isTurnedOn)
                {
                    if (m_lRealHandleBack < 0)
                    {
                        //预览参数

                       CHCNetSDKBack.NET_DVR_PREVIEWINFO struPlayInfo = new CHCNetSDKBack.NET_DVR_PREVIEWINFO();
                        struPlayInfo.hPlayWnd = pictureBoxBackVedio.Handle;//预览窗口
                        struPlayInfo.lChannel = 1;//预览通道号
                        struPlayInfo.dwStreamType = 1;//0-主码流，1-子码流，2-码流3，3-码流4，以此类推
                        struPlayInfo.dwLinkMode = 0;//0- TCP方式，1- UDP方式，2- 多播方式，3- RTP方式，4-RTP/RTSP，5-RSTP/HTTP 
                        struPlayInfo.bBlocked = true; //0- 非阻塞取流，1- 阻塞取流

                        CHCNetSDKBack.REALDATACALLBACK RealData = new CHCNetSDKBack.REALDATACALLBACK(RealDataCallBackBack);
                        m_lRealHandleBack = CHCNetSDKBack.NET_DVR_RealPlay_V40(m_lUserIDBack, ref struPlayInfo, null, IntPtr.Zero);
                        if (m_lRealHandleBack < 0)
                        {
                            iLastErrBack = CHCNetSDKBack.NET_DVR_GetLastError();
                            strBack = "NET_DVR_RealPlay_V40 failed, error code= " + iLastErrBack; //预览失败，输出错误号
                            textBox1.AppendText(strBack+"\r\n");

                            return;
                        }
                        else
                        {
                        }
                    }
                    else
                    {
                    }
                }
                else
                {
                    if (m_lRealHandleBack >= 0)
                    {
                        if (!CHCNetSDKBack.NET_DVR_StopRealPlay(m_lRealHandleBack))
                        {
                            iLastErrBack = CHCNetSDKBack.NET_DVR_GetLastError();
                            strBack = "NET_DVR_StopRealPlay failed, error code= " + iLastErrBack;
                            textBox1.AppendText(strBack + "\r\n");
                            return;
                        }
                        m_lRealHandleBack = -1;
                    }
                }
            }
           
        }

        //预览回调
        public void RealDataCallBack(Int32 lRealHandle, UInt32 dwDataType, ref byte pBuffer, UInt32 dwBufSize, IntPtr pUser)
        {
        }
        //预览回调
        public void RealDataCallBackBack(Int32 lRealHandle, UInt32 dwDataType, ref byte pBuffer, UInt32 dwBufSize, IntPtr pUser)
        {
        }
        

        #endregion
     
    }
}
