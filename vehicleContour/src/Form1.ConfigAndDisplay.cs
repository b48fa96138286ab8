/*
 * Loads every configuration section into form fields at startup and sets up the station network
 * interface that matches the configured network mode. For many modes it also reads the server's
 * time and passes it to SetLocalTimeByStr. It then picks which vehicle-information panel to show
 * from the car-information mode. initMode reads the measure mode from the background section that
 * initConfigData loads, and it only acts once usernow reports a successful login. The manual
 * start/stop button switches isStartTest on and off, resets the measurement buffers and readouts,
 * and drives whichever LED controller exists. The remaining helpers route control updates onto the
 * form's UI thread through Invoke or BeginInvoke, so worker threads can write to labels, text
 * boxes, panels and shapes.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Drawing;
using System.Threading;
using System.Xml.XPath;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks;
using rod4plus;
using configIni;
using Emgu.CV;
using Emgu.CV.Structure;
using Emgu.CV.UI;
using MatrixEquation;
using ini;
using LedControl;
using Dynamometer;
using VCM100login;
using daLeiInter;

namespace vehicleContour
{
    public partial class Form1 : Form
    {
        #region 初始化各项配置
        //初始化配置数据
        private void initConfigData()                       
        {
            //读取配置文件
            backdata = configdataini.getbackgroudConfigIni();
            // All three laser sections come from the same getter, selected by LaserPosition, and
            // each is kept in its own field.
            leftlaserinfo = configdataini.getlaserinfo(LaserPosition.LASERLEFT);
            rightlaserinfo = configdataini.getlaserinfo(LaserPosition.LASERRIGHT);
            frontlaserinfo = configdataini.getlaserinfo(LaserPosition.LASERFRONT);
            // These two background values are copied into their own fields, so later code reads
            // them without going through backdata.
            startPoints = backdata.StartPoints;
            processLengthWc = backdata.ProcessLengthWc;

            // The sense is inverted: a SaveLog value of 0 turns INI read/write logging on, and any
            // other value turns it off.
            ini.INIIO.isSaveLog = backdata.SaveLog == 0 ? true : false;//是否记录INI读写日志

            ipdata = configdataini.getIPConfigIni();
            ledconfigdata = configdataini.getLEDConfigIni();
            amendatorydata = configdataini.getAmendatoryConfigIni();
            camerainfdata = configdataini.getCameraConfigIni();
            fpgaconfigdata = configdataini.getFPGAConfigIni();
            mcuconfigdata = configdataini.getMCUConfigIni();
            chanelconfigdata = configdataini.getChanelConfigIni();
            forceconfigdata = configdataini.getForceConfigIni();
            printerinfdata = configdataini.getPrinterConfigIni();
            stationinfdata = configdataini.getStationInfIni();
            
            judgeconfigdata = configdataini.getJudgeConfigIni();
            zbzlconfigdata = configdataini.getZbzlConfigIni();
            clysccs = configdataini.getClyscConfigIni();
            tcptestbccs = configdataini.getTcpBccs();
            badata = configdataini.getBAConfigIni();

            lzrdata = configdataini.getLZRConfigIni();
            tmqdata = configdataini.getTMQConfigIni();
            xzjdata = configdataini.getXzjConfigIni();

            #region 打印机配置文件初始化
            // The eight sections are read with indices 1 through 8, and each is stored in a
            // separately named field rather than in an array.
            gmdata1 = configdataini.getGmConfigIni(1);
            gmdata2 = configdataini.getGmConfigIni(2);
            gmdata3 = configdataini.getGmConfigIni(3);
            gmdata4 = configdataini.getGmConfigIni(4);
            gmdata5 = configdataini.getGmConfigIni(5);
            gmdata6 = configdataini.getGmConfigIni(6);
            gmdata7 = configdataini.getGmConfigIni(7);
            gmdata8 = configdataini.getGmConfigIni(8);
            #endregion

            #region 传感器型号，目前只支持传感器型号5001

            // The sensor model is stored exactly as read; this method does not check it against
            // any supported value.
            thisSensorXH = backdata.SensorXH;
            #endregion

            #region 雷达配置文件初始化
            // daleidata supplies Url and hcurl to almost every network-mode branch below, so it
            // has to be loaded before them.
            daleidata = configdataini.getdaleidata();
            #endregion

            #region 模式初始化

            // carinfmode starts as the configured value, but the workModeInNet check further down
            // can override it.
            carinfmode = backdata.carinf;

            // Selects the second entry of the inspection-category combo; the combo needs at least
            // two items, otherwise setting SelectedIndex throws ArgumentOutOfRangeException.
            comboBoxJylb.SelectedIndex = 1;
            // The configured mode is also kept in original_netmode, separately from
            // backdata.NetMode.
            original_netmode = backdata.NetMode;                    //配置的网络模式
            #region 大雷系统网络连接初始化
            // The network-mode checks are separate ifs, not an else-if chain, so one mode can
            // enter several blocks; 成都联网 also enters the time-sync block further down. Every block
            // catches its own exceptions and only logs them, so startup always goes on, even when
            // the interface field is left null or the probe call failed.
            if (backdata.NetMode == netmode_成都联网)
            {
                textBox1.AppendText("初始化海成接口...\r\n");
                try
                {
                    string Cjsq = null, JylshRet = null;
                    // The probe call passes empty vehicle arguments and ignores the returned Cjsq
                    // and JylshRet; the only thing that matters is whether it throws.
                    hcinterface = new zalviTo.hcInterface(daleidata.hcurl, stationinfdata.Xtlb, stationinfdata.Jkxlh);
                    hcinterface.GetVehicleInfByHc("", "", "", "", stationinfdata.Jyjgbh, stationinfdata.EquipNumber, ref Cjsq, ref JylshRet);

                    textBox1.AppendText("连接成功!\r\n");
                }
                catch
                {
                    textBox1.AppendText("站点服务器连接失败,请检查网络配置及服务器是否开启!\r\n");
                }
            }
            // This follows the same pattern as the previous block, but probes with
            // HCGetVehicleInfByHc and stores the result in the same hcinterface field.
            if (backdata.NetMode == netmode_海成联网 || backdata.NetMode == netmode_海成大雷新疆联网)
            {
                textBox1.AppendText("初始化海成接口...\r\n");
                try
                {
                    String Cjsq = null, JylshRet = null;
                    hcinterface = new zalviTo.hcInterface(daleidata.hcurl, stationinfdata.Xtlb, stationinfdata.Jkxlh);

                    hcinterface.HCGetVehicleInfByHc("", "", "", "", stationinfdata.Jyjgbh, stationinfdata.EquipNumber, ref Cjsq, ref JylshRet);

                    textBox1.AppendText("连接成功!\r\n");
                }
                catch
                {
                    textBox1.AppendText("站点服务器连接失败,请检查网络配置及服务器是否开启!\r\n");
                }
            }
            // For these two modes only the hcInterfaceNew constructor runs, with no probe call, so
            // "连接成功" is never logged and a failure is only seen if the constructor throws.
            if (backdata.NetMode == netmode_海成大雷成都联网 || backdata.NetMode == netmode_海成成都联网)
            {
                textBox1.AppendText("初始化海成接口...\r\n");

                try
                {
                    hcinterfaceNew = new zalviTo.hcInterfaceNew(daleidata.hcurl, stationinfdata.Xtlb, stationinfdata.Jkxlh, stationinfdata.Cjsqbh, stationinfdata.Dwjgdm, stationinfdata.StationName, stationinfdata.Yhbz, stationinfdata.Yhxm, stationinfdata.Zdbs);
                }
                catch
                {
                    textBox1.AppendText("站点服务器连接失败,请检查网络配置及服务器是否开启!\r\n");
                }
            }
            if (backdata.NetMode == netmode_海成四川联网)
            {
                textBox1.AppendText("初始化海成四川接口...\r\n");

                try
                {
                    hcinterfacesc = new zalviTo.hcInterfaceSc(daleidata.hcurl, stationinfdata.Xtlb, stationinfdata.Jkxlh, stationinfdata.Cjsqbh, stationinfdata.Dwjgdm, stationinfdata.StationName, stationinfdata.Yhbz, stationinfdata.Yhxm, stationinfdata.Zdbs);

                    String Cjsq = null, JylshRet = null;
                    // The probe uses usernow.realname and usernow.sfzh, so the logged-in user has
                    // to be filled in before this method runs; if it is not, the exception is
                    // caught and reported as a server connection failure.
                    hcinterfacesc.GetVehicleInfBy18J52("", "", "", usernow.realname, usernow.sfzh, ref Cjsq, ref JylshRet);
                    textBox1.AppendText("连接成功!\r\n");
                }
                catch
                {
                    textBox1.AppendText("站点服务器连接失败,请检查网络配置及服务器是否开启!\r\n");
                }
            }
            // Time sync against daleiInterface runs for the listed network modes and also whenever
            // carinf is 5, whatever the network mode. The daleiinterface created here is reused
            // later by the carinf 5 panel setup.
            if (backdata.NetMode == netmode_大雷联网 ||
                backdata.carinf == 5 ||
                backdata.NetMode == netmode_成都联网 ||
                backdata.NetMode == netmode_海成大雷新疆联网 ||
                backdata.NetMode == netmode_海成大雷成都联网)
            {
                #region 时间同步
                labelProcess.Text = "同步与大雷站点服务器的时间...";
                // DoEvents lets labelProcess repaint before the blocking server call.
                System.Windows.Forms.Application.DoEvents();
                try
                {
                    daleiinterface = new daLeiInter.daleiInterface(daleidata.Url);
                    DataTable dt2 = new DataTable();
                    // The return value replaces the empty DataTable created on the line above.
                    dt2 = daleiinterface.GetSystemDatetime(stationinfdata.Jyjgbh);        //查询服务器上的时间

                    if (dt2 != null)
                    {
                        // Expects row 0 to hold an "sj" column that parses as a DateTime; an empty
                        // table or unparsable text throws, and the catch below reports it as a
                        // sync failure.
                        DateTime serverDatetime = System.DateTime.Parse(dt2.Rows[0]["sj"].ToString());
                        // The server time goes to SetLocalTimeByStr formatted as yyyy-MM-dd
                        // HH:mm:ss.fff, so the milliseconds are kept.
                        configIni.SetSystemDateTime.SetLocalTimeByStr(serverDatetime.ToString("yyyy-MM-dd HH:mm:ss.fff"), 0);
                        textBox1.AppendText("时间同步成功，当前时间为：" + serverDatetime.ToString("yyyy-MM-dd HH:mm:ss.fff") + "\r\n");
                        labelProcess.Text = "时间同步成功，当前时间为：" + serverDatetime.ToString("yyyy-MM-dd HH:mm:ss.fff");
                        System.Windows.Forms.Application.DoEvents();
                    }
                    else
                    {
                        labelProcess.Text = "时间同步失败...";
                        System.Windows.Forms.Application.DoEvents();

                        textBox1.AppendText("时间同步失败\r\n");
                    }
                }
                catch
                {
                    labelProcess.Text = "时间同步失败...";
                    System.Windows.Forms.Application.DoEvents();
                    textBox1.AppendText("时间同步失败\r\n");
                }
                #endregion
            }
            // This follows the same sync pattern through acInterface, but only textBox1 is
            // updated, not labelProcess.
            if (backdata.NetMode == netmode_安车联网)
            {
                #region 服务器时间同步（安车新接口）

                textBox1.AppendText("连接站点服务器...\r\n");
                try
                {
                    acinterface = new acInter.acInterface(daleidata.Url, stationinfdata.Xtlb, stationinfdata.Jkxlh);                    
                    DataTable dt2 = new DataTable();
                    dt2 = acinterface.GetSystemDatetime(stationinfdata.Jyjgbh);        //查询服务器上的时间

                    if (dt2 != null)
                    {
                        DateTime serverDatetime = System.DateTime.Parse(dt2.Rows[0]["sj"].ToString());
                        configIni.SetSystemDateTime.SetLocalTimeByStr(serverDatetime.ToString("yyyy-MM-dd HH:mm:ss.fff"), 0);
                        textBox1.AppendText("时间同步成功，当前时间为：" + serverDatetime.ToString("yyyy-MM-dd HH:mm:ss.fff") + "\r\n");
                    }
                    else
                    {
                        textBox1.AppendText("时间同步失败\r\n");
                    }
                }
                catch
                {
                    textBox1.AppendText("时间同步失败,请检查网络配置及服务器是否开启!\r\n");
                }
                #endregion
            }
            // The V60 interface uses the longer constructor that also takes the station identity
            // fields, and then runs the same DataTable-based time sync.
            if (backdata.NetMode == netmode_安车V60)
            {
                #region 服务器时间同步（安车新接口）

                textBox1.AppendText("连接站点服务器...\r\n");
                try
                {
                    acnewinterface = new acNewInter.acNewInterface(daleidata.Url, stationinfdata.Xtlb, stationinfdata.Jkxlh, stationinfdata.Cjsqbh, stationinfdata.Dwjgdm, stationinfdata.StationName, stationinfdata.Yhbz, stationinfdata.Yhxm, stationinfdata.Zdbs);

                    DataTable dt2 = new DataTable();
                    dt2 = acnewinterface.GetSystemDatetime(stationinfdata.Jyjgbh);        //查询服务器上的时间

                    if (dt2 != null)
                    {
                        DateTime serverDatetime = System.DateTime.Parse(dt2.Rows[0]["sj"].ToString());
                        configIni.SetSystemDateTime.SetLocalTimeByStr(serverDatetime.ToString("yyyy-MM-dd HH:mm:ss.fff"), 0);
                        textBox1.AppendText("时间同步成功，当前时间为：" + serverDatetime.ToString("yyyy-MM-dd HH:mm:ss.fff") + "\r\n");
                    }
                    else
                    {
                        textBox1.AppendText("时间同步失败\r\n");
                    }
                }
                catch
                {
                    textBox1.AppendText("时间同步失败,请检查网络配置及服务器是否开启!\r\n");
                }
                #endregion

            }
            if (backdata.NetMode == netmode_新力源联网)
            {
                #region 服务器时间同步
                textBox1.AppendText("连接站点服务器...\r\n");
                try
                {
                    // serverTime starts at the local time because it is passed by ref; it is
                    // applied only when GetSystemDatetime returns true.
                    DateTime serverTime = System.DateTime.Now;

                    xlyinterface = new xlyInter.xlyInterface(daleidata.Url, stationinfdata.Xtlb, stationinfdata.Jkxlh);

                    if (xlyinterface.GetSystemDatetime(stationinfdata.Jyjgbh, ref serverTime))
                    {
                        configIni.SetSystemDateTime.SetLocalTimeByStr(serverTime.ToString("yyyy-MM-dd HH:mm:ss.fff"), 0);
                        textBox1.AppendText("时间同步成功，当前时间为：" + serverTime.ToString("yyyy-MM-dd HH:mm:ss.fff") + "\r\n");
                    }
                    else
                    {
                        textBox1.AppendText("时间同步失败\r\n");
                    }
                }
                catch
                {
                    textBox1.AppendText("时间同步失败,请检查网络配置及服务器是否开启!\r\n");
                }
                #endregion
            }
            if (backdata.NetMode == netmode_安徽联网)
            {
                #region 服务器时间同步
                textBox1.AppendText("连接站点服务器...\r\n");
                try
                {
                    // The Anhui interface reports through ref strings; when the call returns
                    // false, code and CLTG_message are put in the log to show why.
                    String code = null, CLTG_message = null, serbertime = "";
                    ahinterface = new anhuiInter.ahInterface(daleidata.Url, stationinfdata.Jkxlh);
                    bool bl = ahinterface.GetSystemDatetime(ref code, ref CLTG_message, ref serbertime);
                    if (bl)
                    {
                        // The returned string is parsed with DateTime.Parse under the current
                        // culture; text that fails to parse throws FormatException, which the
                        // catch reports as a connection problem.
                        DateTime serverDatetime = System.DateTime.Parse(serbertime);
                        configIni.SetSystemDateTime.SetLocalTimeByStr(serverDatetime.ToString("yyyy-MM-dd HH:mm:ss.fff"), 0);
                        textBox1.AppendText("时间同步成功，当前时间为：" + serverDatetime.ToString("yyyy-MM-dd HH:mm:ss.fff") + "\r\n");
                    }
                    else
                    {
                        textBox1.AppendText("时间同步失败,code="+code+",message="+CLTG_message + "\r\n");
                    }
                }
                catch
                {
                    textBox1.AppendText("时间同步失败,请检查网络配置及服务器是否开启!\r\n");
                }
                #endregion
            }



            // Here and in the next five network blocks, a failure also shows a modal MessageBox,
            // so startup pauses until the operator dismisses it; the caught exception is not used.
            if (backdata.NetMode == netmode_中航联网)
            {
                textBox1.AppendText("连接站点服务器...\r\n");
                try
                {
                    // 正航联网
                    zhinterface = new zhInter.zhInterface(daleidata.Url, stationinfdata.Xtlb, stationinfdata.Jkxlh);
                    zhinterface.GetVehicleList();
                    textBox1.AppendText("连接成功!\r\n");
                }
                catch(System.Exception ex)
                {
                    textBox1.AppendText("站点服务器连接失败,请检查网络配置及服务器是否开启!\r\n");
                    System.Windows.Forms.MessageBox.Show("站点服务器连接失败,请检查网络配置及服务器是否开启!", "提示");
                }
            }
            if (backdata.NetMode == netmode_万国联网)
            {
                textBox1.AppendText("连接站点服务器...\r\n");
                try
                {
                    wginterface = new wgInter.wgInterface(daleidata.Url, stationinfdata.Jyjgbh, stationinfdata.Jkxlh);
                    // For Area 3 the probe is GetVehicleInfHN with "01" as the first argument and
                    // the station code; every other area probes with GetVehicleList.
                    if(backdata.Area==3)
                    {
                        String fwqschbz = null, fwqschxx = null;
                        wginterface.GetVehicleInfHN("01", "", "", "", stationinfdata.Jyjgbh, ref fwqschbz, ref fwqschxx);
                    }
                    else
                    {
                        wginterface.GetVehicleList();
                    }
                    textBox1.AppendText("连接成功!\r\n");
                }
                catch(System.Exception ex)
                {
                    textBox1.AppendText("站点服务器连接失败,请检查网络配置及服务器是否开启!\r\n");
                    System.Windows.Forms.MessageBox.Show("站点服务器连接失败,请检查网络配置及服务器是否开启!", "提示");
                }
            }
            if (backdata.NetMode == netmode_上饶源丰)
            {
                textBox1.AppendText("连接站点服务器...\r\n");
                try
                {
                    srinterface = new shangRaoInter.srInterface(daleidata.Url, stationinfdata.Xtlb, stationinfdata.Jkxlh);
                    srinterface.GetVehicleList();
                    textBox1.AppendText("连接成功!\r\n");
                }
                catch(System.Exception ex)
                {
                    textBox1.AppendText("站点服务器连接失败,请检查网络配置及服务器是否开启!\r\n");
                    System.Windows.Forms.MessageBox.Show("站点服务器连接失败,请检查网络配置及服务器是否开启!", "提示");
                }
            }
            if (backdata.NetMode == netmode_新盾联网)
            {
                textBox1.AppendText("连接站点服务器...\r\n");
                try
                {
                    xdinterface = new xinDunInter.xdInterface(daleidata.Url, stationinfdata.Xtlb, stationinfdata.Jkxlh);
                    string Cjsq = null, JylshRet = null;
                    xdinterface.GetVehicleInfBy18J52("", "", "", usernow.realname, usernow.sfzh, ref Cjsq, ref JylshRet);
                    textBox1.AppendText("连接成功!\r\n");
                }
                catch(System.Exception ex)
                {
                    textBox1.AppendText("站点服务器连接失败,请检查网络配置及服务器是否开启!\r\n");
                    System.Windows.Forms.MessageBox.Show("站点服务器连接失败,请检查网络配置及服务器是否开启!", "提示");
                }
            }
            if (backdata.NetMode == netmode_维柯联网)
            {
                textBox1.AppendText("连接站点服务器...\r\n");
                try
                {
                    wkinterface = new weikeInter.wkInterface(daleidata.Url, stationinfdata.Xtlb, stationinfdata.Jkxlh);
                    string fwqschbz = null, fwqschxx = null;
                    wkinterface.GetVehicleInf("", "", ref fwqschbz, ref fwqschxx);
                    textBox1.AppendText("连接成功!\r\n");
                }
                catch(System.Exception ex)
                {
                    textBox1.AppendText("站点服务器连接失败,请检查网络配置及服务器是否开启!\r\n");
                    System.Windows.Forms.MessageBox.Show("站点服务器连接失败,请检查网络配置及服务器是否开启!", "提示");
                }
            }
            if (backdata.NetMode == netmode_广西联网)
            {
                textBox1.AppendText("连接站点服务器...\r\n");
                try
                {
                    // This interface is built from Xtlb and two fixed "9001" literals and does not
                    // use daleidata.Url.
                    gxinterface = new gxlzInter.gxInter(stationinfdata.Xtlb, "9001", "9001");
                    string fwqschbz = null, fwqschxx = null;
                    gxinterface.GetVehicleInf("", "", ref fwqschbz, ref fwqschxx);
                    textBox1.AppendText("连接成功!\r\n");
                }
                catch(System.Exception ex)
                {
                    textBox1.AppendText("站点服务器连接失败,请检查网络配置及服务器是否开启!\r\n");
                    System.Windows.Forms.MessageBox.Show("站点服务器连接失败,请检查网络配置及服务器是否开启!", "提示");
                }
            }
            if (backdata.NetMode == netmode_康士柏联网)
            {
                #region 服务器时间同步
                textBox1.AppendText("连接站点服务器...\r\n");
                try
                {
                    ksbinterface = new ksbInter.ksblwInterface(daleidata.Url);
                    // GetDatetime takes no station code; its result is handled like the other
                    // DataTable-based syncs, including the "sj" column.
                    DataTable dt2 = ksbinterface.GetDatetime();

                    if (dt2 != null)
                    {
                        DateTime serverDatetime = System.DateTime.Parse(dt2.Rows[0]["sj"].ToString());
                        configIni.SetSystemDateTime.SetLocalTimeByStr(serverDatetime.ToString("yyyy-MM-dd HH:mm:ss.fff"), 0);
                        textBox1.AppendText("时间同步成功，当前时间为：" + serverDatetime.ToString("yyyy-MM-dd HH:mm:ss.fff") + "\r\n");
                    }
                    else
                    {
                        textBox1.AppendText("时间同步失败\r\n");
                    }
                }
                catch
                {
                    textBox1.AppendText("时间同步失败,请检查网络配置及服务器是否开启!\r\n");
                }
                #endregion
            }
            if (backdata.NetMode == netmode_益中祥联网)
            {
                textBox1.AppendText("连接站点服务器...\r\n");
                // The interface is created before the try, so the catch below only covers
                // InitWebService.
                yzxinterface = new yzxInter.yzxInterface();
                try
                {
                    string error = "";
                    // InitWebService reports failure by its return value and by the ref error
                    // string; the error text is not logged here.
                    bool result = yzxinterface.InitWebService(daleidata.Url, ref error);
                    if (result)
                    {
                        textBox1.AppendText(DateTime.Now.ToString() + ":接口初始化成功！");

                    }
                    else
                    {
                        textBox1.AppendText("接口初始化失败\r\n");
                    }
                }
                catch
                {
                    textBox1.AppendText("接口初始化失败,请检查网络配置及服务器是否开启!\r\n");
                }
            }
            if (backdata.NetMode == netmode_宝辉联网)
            {
                textBox1.AppendText("连接宝辉联网接口...\r\n");
                // As with the previous mode, construction happens outside the try, and only
                // getSystemTime is guarded.
                bhinterface = new bhInter.bhInterface(stationinfdata.Jkxlh, stationinfdata.Jcxdh,daleidata.Url);
                try
                {
                    int resultCode = -3;
                    string message = "";
                    DateTime serverTime = DateTime.Now;
                    // On success the returned server time is applied as the local time. On failure
                    // the operator gets both a log line and a modal MessageBox.
                    if (bhinterface.getSystemTime(ref resultCode, ref message, ref serverTime))
                    {
                        configIni.SetSystemDateTime.SetLocalTimeByStr(serverTime.ToString("yyyy-MM-dd HH:mm:ss.fff"), 0);
                        textBox1.AppendText("接口初始化成功！\r\n");
                    }
                    else
                    {
                        textBox1.AppendText("时间同步失败！\r\n");
                        System.Windows.Forms.MessageBox.Show("服务器时间同步失败，请检查网络配置及服务器是否开启!", "提示");

                    }
                }
                catch
                {
                    textBox1.AppendText("接口初始化失败,请检查网络配置及服务器是否开启!\r\n");
                }
            }
            #endregion

            // In network work mode, carinf is forced to 2 in backdata itself, so the panel checks
            // below, which read backdata.carinf, choose the plain text-entry panel. Otherwise a
            // carinfmode of 0 is changed to 3, but backdata.carinf stays 0, so the local SQL radio
            // path below still applies.
            if (workModeInNet)
            {
                backdata.carinf = 2;
                carinfmode = backdata.carinf;
            }
            else
            {
                if (carinfmode == 0)
                {
                    carinfmode = 3;
                }//安车站点模式
            }

            
            // Panel selection reads backdata.carinf, not carinfmode. Values 3 and 4 show the
            // text-entry panel, record an idle status and start timer2. This if is independent of
            // the 2/1 chain that follows.
            if (backdata.carinf == 4 || backdata.carinf == 3)                        //手工录入车辆信息(信顿扫描枪/安车扫描枪/启博士JSON扫描枪)
            {
                panelTxtCarinfo.Location = this.panelNetLocation;
                panelTxtCarinfo.Visible = true;
                panelLocal.Visible = false;

                // Writes a status with empty first three fields, "0", and the idle text.
                writeStatusFile("", "", "", "0", "待命中");

                // timer2 is started only for carinf 3 and 4; value 2 shows the same panel without
                // it.
                timer2.Start();
            }

            if (backdata.carinf == 2)                                               //手工录入车辆信息(普通输入框)
            {
                panelTxtCarinfo.Location = this.panelNetLocation;
                panelTxtCarinfo.Visible = true;
                panelLocal.Visible = false;
            }
            else if (backdata.carinf == 1)                                          //正航无线扫描枪
            {
                // Value 1 shows panelZHCLXX in the shared network-panel position and pre-fills the
                // plate box with the station's PlatePrefix.
                panelZHCLXX.Location = this.panelNetLocation;
                panelZHCLXX.Visible = true;
                panelLocal.Visible = false;
                textBoxZhhphm.Text = stationinfdata.PlatePrefix;
                #region 益中祥联网
                // In 益中祥 mode the search row becomes a single 检验流水号 search. The category, plate
                // and plate-type controls and the VIN label are hidden, and textBoxZhclsbm is
                // moved to (250, 5) and widened to 250.
                if (backdata.NetMode == netmode_益中祥联网)
                {
                    labelClhpSearch.Text = "检验流水号：";
                    comboBoxJylb.Visible = false;
                    textBoxZhhphm.Visible = false;
                    labelHpzlSearch.Visible = false;
                    comboBoxZhhpzl.Visible = false;
                    labelVinSearch.Visible = false;
                    textBoxZhclsbm.Location = new System.Drawing.Point(250, 5);
                    textBoxZhclsbm.Width = 250;
                }
                #endregion
            }

            if (backdata.carinf == 5)                                               //启博士扫描枪
            {
                // Normally daleiinterface already exists, because the sync block runs for every
                // carinf 5 case. If that constructor threw, the field is null and is created again
                // here.
                if (daleiinterface == null) daleiinterface = new daLeiInter.daleiInterface(daleidata.Url);
                panelDaleiNet.Location = this.panelNetLocation;
                panelDaleiNet.Visible = true;
                panelLocal.Visible = false;
            }


            // carinf 0 selects the local SQL source and enables panelCarInf for manual entry. Any
            // other value selects the network source and disables that panel.
            if (backdata.carinf == 0)
            {
                radioButtonSQL.Checked = true;
                panelCarInf.Enabled = true;
            }
            else
            {
                radioButtonNet.Checked = true;
                panelCarInf.Enabled = false;
            }

            // The manual-check checkbox is shown only when EnableManual is set in the background
            // configuration.
            checkBoxZGLJC.Visible = backdata.EnableManual;

            // The waiting list is set up last, after the interfaces and panels are in place.
            this.init_waitList();
            #endregion

            

        }
        
        //初始化测量模式
        private void initMode()                             //初始化模式
        {

            // If login did not succeed, nothing changes and isAutoMeasure keeps whatever value it
            // already had.
            if (usernow.loginsuccess)//获取测量模式
            {
                // The comparison is exact and case-sensitive, so a value such as "Auto" falls
                // through to the error branch.
                if (backdata.MEASUREMODE == "auto")//修改显示工作模式
                {
                    isAutoMeasure = true;
                    textBox1.AppendText("----------工作模式:全自动模式----------\r\n");
                    textBox1.AppendText("----------version:vcm_100(15F.01)----------\r\n");
                    textBox1.AppendText("----------"+DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")+"----------\r\n");

                }
                else if (backdata.MEASUREMODE == "manual")//修改显示工作模式
                {
                    isAutoMeasure = false;
                    textBox1.AppendText("----------工作模式:半自动模式----------\r\n");
                    textBox1.AppendText("----------version:vcm_100(15F.01)----------\r\n");
                    textBox1.AppendText("----------" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "----------\r\n");

                }
                else
                {
                    // Any value other than "auto" or "manual" shows a notice and falls back to
                    // semi-automatic mode, printing the same banner lines.
                    MessageBox.Show("measure mode configure data is wrong, the machine will work manually.", "notice");//测量文件错误，默认半自动模式
                    textBox1.AppendText("----------工作模式:半自动模式----------\r\n");
                    textBox1.AppendText("----------version:vcm_100(15F.01)----------\r\n");
                    textBox1.AppendText("----------" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "----------\r\n");
                    isAutoMeasure = false;

                }
            }
        }
        #endregion

        #region 主显示界面按钮事件
        private void button7_Click(object sender, EventArgs e)
        {
        }

        #region 手动模式开始和停止测量
        /// <summary>
        /// Acts only in semi-automatic mode; when isAutoMeasure is true the click does nothing.
        /// Each click flips between starting and stopping, based on isStartTest.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)              //开始测量
        {
            if (!isAutoMeasure)
            {
                if (!isStartTest)//开始测量
                {
                    //测量数据清空
                    vehicleLeftWidth.Clear();
                    // These Clear calls, together with the one above for vehicleLeftWidth, empty
                    // every per-sensor sample list, so a new measurement does not mix with samples
                    // from the previous vehicle.
                    vehicleLeftHeight.Clear();
                    vehicleRightWidth.Clear();
                    vehicleRightHeight.Clear();
                    vehicleFrontLength.Clear();
                    vehicleLeftSideBoard.Clear();
                    vehicleRightSideBoard.Clear();
                    vehicleWidth.Clear();

                    {
                        // Only the first non-null controller, checked in the order ledcontrol,
                        // ledOfTongji, ledoffst, ledyw, is driven. The 200 ms sleeps run on the UI
                        // thread and block the form while they last.
                        if (ledcontrol != null)
                        {

                            // The yangbang model gets a region clear followed by two separate
                            // led_display calls, one for the plate and one for the prompt, with
                            // pauses between them. Other models on ledcontrol get a single
                            // combined line through led_displayOfWk.
                            if(backdata.Ledxh==LED_yangbang)
                            {
                                ledcontrol.led_clear(0, 32, 32, 32, 8);
                                System.Threading.Thread.Sleep(200);
                                ledcontrol.led_display("　" + clhp + "  ", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                System.Threading.Thread.Sleep(200);
                                ledcontrol.led_display("　请匀速前行　　", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                            }
                            else
                            {
                                System.Threading.Thread.Sleep(200);
                                ledcontrol.led_displayOfWk(clhp+"请前行", 0, 0, 16, 16, 0, 0, 0, 0, 1,0,0);
                            } 
                        }
                        else if (ledOfTongji != null)
                        {

                            System.Threading.Thread.Sleep(200);
                            // The plate and the prompt are sent as two writes, each with its own
                            // mode value.
                            ledOfTongji.writeLed(clhp, 0x02);
                            System.Threading.Thread.Sleep(200);
                            ledOfTongji.writeLed("请匀速前行", 0x05);
                            
                        }
                        else if (ledoffst != null)
                        {
                            System.Threading.Thread.Sleep(200);
                            ledoffst.writeLed(clhp, "请匀速前行");
                        }
                        else if (ledyw != null)
                        {
                            System.Threading.Thread.Sleep(200);
                            ledyw.writeLed(clhp + " 驶入检测", 2);
                        }

                    }

                    //车辆长宽高初始化
                    Msg(labelLength, panelLength, "--", Color.Yellow);
                    Msg(labelVehicleWidth, panelVehicleWidth, "--", Color.Yellow);
                    Msg(labelVehicleHeight, panelVehicleHeight, "--", Color.Yellow);
                    Msg(labelLB, panelLB, "--", Color.Yellow);

                    // The real* results are zeroed so that a stop before new data arrives does not
                    // leave the previous vehicle's figures behind.
                    realLeftWidth = 0;
                    realLeftHeight = 0;
                    realRightWidth = 0;
                    realRightHeight = 0;
                    realFrontDistance = 0;
                    realLeftSideBoard = 0;
                    realRightSideBoard = 0;

                    widthStart = false;

                    // isStartTest is set only after every buffer, readout and result has been
                    // reset.
                    isStartTest = true;
                    textBox1.AppendText("开始测量...\r\n");
                }
                else//停止测量
                {
                    #region  停止测量开始提示
                    // Stopping clears both flags but keeps the collected sample lists; they are
                    // emptied only on the next start.
                    widthStart = false; isStartTest = false;
                    if(ledcontrol != null)
                    {
                        if (backdata.Ledxh == LED_yangbang)
                        {
                            ledcontrol.led_clear(0, 32, 32, 32, 8);
                           
                            System.Threading.Thread.Sleep(200);
                            ledcontrol.led_display("检测中止，请后退", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(200);
                            ledcontrol.led_displayOfWk("检测中止，请后退", 0, 0, 16, 16, 0, 0, 0, 0, 1, 0, 0);
                        } 
                    }
                    else if (ledOfTongji != null)
                    {
                        System.Threading.Thread.Sleep(200);
                        ledOfTongji.writeLed("检测中止，请后退", 0x05);
                    }
                    else if (ledoffst != null)
                    {
                        System.Threading.Thread.Sleep(200);
                        // This controller takes the plate and the status text as two arguments,
                        // where the others get one combined string.
                        ledoffst.writeLed(clhp, "检测中止");
                    }
                    else if (ledyw != null)
                    {
                        System.Threading.Thread.Sleep(200);
                        ledyw.writeLed(clhp + " 检测中止", 2);
                    }
                    #endregion
                }
            }
            else
            {

            }
        }
        #endregion
        #endregion

        #region 跨线程界面显示
        /// <summary>
        /// The color argument is accepted but not used. Every entry is preceded by a line break, so
        /// each message starts on its own line. The method touches textBox1 directly and must run
        /// on the UI thread.
        /// </summary>
        public void LogAppend(Color color, string text)
        {
            textBox1.AppendText("\r\n");
            textBox1.AppendText(text);
        }

        public void LogError(string text)
        {
            LogAppendDelegate la = new LogAppendDelegate(LogAppend);
            // Invoke is synchronous, so the calling thread waits until the UI thread has appended
            // the text. Each entry gets an HH:mm:ss prefix, for example "14:03:27 text".
            textBox1.Invoke(la, new object[] { Color.Red, DateTime.Now.ToString("HH:mm:ss ") + text });
        }

        public void LogWarning(string text)
        {
            LogAppendDelegate la = new LogAppendDelegate(LogAppend);
            // This matches LogError except for the color passed, which LogAppend ignores, so
            // warnings look the same as errors in the log.
            textBox1.Invoke(la, new object[] { Color.Violet, DateTime.Now.ToString("HH:mm:ss ") + text });
        }

        public void LogMessage(string text)
        {
            LogAppendDelegate la = new LogAppendDelegate(LogAppend);
            textBox1.Invoke(la, new object[] { Color.Black, DateTime.Now.ToString("HH:mm:ss ") + text });
        }

        /// <summary>
        /// Sets Enabled directly without marshaling, so it is only valid when called on the UI
        /// thread.
        /// </summary>
        public void setFormEnable(Panel Msgowner, bool enabled)
        {
            Msgowner.Enabled = enabled;
        }

        /// <summary>
        /// Queues two BeginInvoke calls, first the text and color and then the centering. Because
        /// they run in the order they were posted, the centering uses the label's width after the
        /// text change. Any exception from posting, such as a form handle that does not exist yet,
        /// is swallowed and the update is lost.
        /// </summary>
        public void Msg(Label Msgowner, Panel Msgfather, string Msgstr, Color color)
        {
            try
            {
                // The label's parent panel is not needed to set the text, so only the label,
                // string and color are passed to Msg_Show.
                this.BeginInvoke(new wtlsb(Msg_Show), new object[] { Msgowner, Msgstr, color });
                this.BeginInvoke(new wtlp(Msg_Position), new object[] { Msgowner, Msgfather });
            }
            catch
            {
            }
        }

        public void Msg_Show(Label Msgowner, string Msgstr, Color color)
        {
            Msgowner.Text = Msgstr;
            Msgowner.ForeColor = color;
        }

        public void diaplay_textBox(TextBox Msgowner, string textContent)
        {
            try
            {
                // The append happens asynchronously on the UI thread, and failures to post it are
                // discarded.
                this.BeginInvoke(new wt_textBoxTest(displayTextBox), new object[] { Msgowner, textContent });
            }
            catch
            {
            }
        }

        public void displayTextBox(TextBox Msgowner, string textContent)
        {
            Msgowner.AppendText(textContent);
        }

        /// <summary>
        /// Centers the label horizontally and leaves Y unchanged. For example, a 300-wide panel and
        /// a 120-wide label give x = (300 - 120) / 2 = 90. A label as wide as the panel or wider is
        /// placed at x = 0.
        /// </summary>
        public void Msg_Position(Label Msgowner, Panel Msgfather)
        {
            if (Msgowner.Width < Msgfather.Width)
                Msgowner.Location = new Point((Msgfather.Width - Msgowner.Width) / 2, Msgowner.Location.Y);
            else
                Msgowner.Location = new Point(0, Msgowner.Location.Y);
        }

        /// <summary>
        /// This overload sets FillColor on a RectangleShape; the Panel overload below sets
        /// BackColor instead. Both post the change asynchronously and drop posting failures.
        /// </summary>
        public void RectangleColor(RectangleShape contorl, Color color)
        {
            try
            {
                this.BeginInvoke(new wt_areaColor(area_Show), new object[] { contorl, color });
            }
            catch
            {
            }
        }

        public void RectangleColor(Panel contorl, Color color)
        {
            try
            {
                this.BeginInvoke(new wt_panelColor(panel_Show), new object[] { contorl, color });
            }
            catch
            {
            }
        }

        public void panel_Show(Panel contorl, Color color)
        {
            contorl.BackColor = color;
        }

        public void area_Show(RectangleShape contorl, Color color)
        {
            contorl.FillColor = color;
        }

        /// <summary>
        /// Sets any control's Text asynchronously on the UI thread, so worker threads can call it;
        /// posting failures are ignored.
        /// </summary>
        public void setControlText(Control controlname, string text)
        {
            try
            {
                this.BeginInvoke(new wt_ControlText(control_showText), new object[] { controlname, text });
            }
            catch
            {
            }
        }

        public void control_showText(Control controlname, string text)
        {
            controlname.Text = text;
        }

        /// <summary>
        /// Uses the same asynchronous pattern for Visible; the change happens later on the UI
        /// thread, not by the time this method returns.
        /// </summary>
        public void setControlVisible(Control controlname, bool isvisible)
        {
            try
            {
                this.BeginInvoke(new wt_ControlVisible(control_SetVisible), new object[] { controlname, isvisible });
            }
            catch
            {
            }
        }

        public void control_SetVisible(Control controlname, bool isvisible)
        {
            controlname.Visible = isvisible;
        }
        #endregion
    }
}
