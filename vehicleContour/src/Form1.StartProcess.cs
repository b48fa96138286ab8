/*
 * Runs the start sequence for one vehicle measurement: it checks that a vehicle is queued, waits
 * for an outline-tested vehicle to leave the start zone, prompts the driver on the first attached
 * LED board and on the form, and tells the configured NetMode interfaces that the curb-mass and
 * outline items have begun. Curb mass is weighed inline on the platform scale, read from
 * carTested.AtctrualMass, or handed to a worker on testThread, depending on
 * zbzlconfigdata.TestMethod. After that it clears every per-run buffer and result panel and sets
 * isStartTest, which hands control to the measuring code. All state is shared through Form1 fields
 * such as carTested, backdata, realFrontDistance, badbconfig.weight and isstartThRunning.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
 using  System.Xml.Serialization;
using System.Management;
using System.Drawing.Drawing2D;
using ini;
using Emgu.CV;
using Emgu.CV.Structure;
using MatrixEquation;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Security;
using Microsoft.Reporting.WinForms;

namespace vehicleContour
{
    public partial class Form1 : Form
    {
        #region delegate
        /// <summary>
        /// Every wait below is a blocking Thread.Sleep or polling loop, so calling this on the UI
        /// thread would freeze the form until the vehicle moves or the scale settles.
        /// </summary>
        private void startprocess()
        {
            try
            {
                // A call while a test is already running does nothing, and on this path
                // isstartThRunning is left unchanged.
                if (!isStartTest)
                {
                    // A CLID of "-2" means no vehicle has been loaded into the pending list; the
                    // start is refused with a log line and a dialog, and isstartThRunning is
                    // cleared so a later start can run.
                    if (carTested.CLID == "-2")
                    {
                        diaplay_textBox(textBox1, "提醒:没有车在待检列表中,请先登陆车辆\r\n");
                        MessageBox.Show("待检列表中没有车辆,请先登录", "操作出错!");
                        isstartThRunning = false;
                        return;
                    }
                    // Reset at the start of every run; it is set back to true near the end when
                    // carTested.ZJ is false, so only runs that include that item wait for it.
                    isZjTestFinished = false;
                    // Only for outline (LWH) runs: a front-laser distance below STARTDISTANCE
                    // means the vehicle is already inside the measuring zone and must reverse out
                    // before the pass can begin.
                    if (realFrontDistance < backdata.STARTDISTANCE && carTested.LWH==true)
                    {
                        speakVoice("请退至红线外准备");
                        // The four displays are tried in order, ledcontrol, ledOfTongji, ledoffst,
                        // ledyw, and only the first non-null one gets the prompt; the same pattern
                        // is repeated for every prompt in this method.
                        if (ledcontrol != null)
                        {
                            // The LED_yangbang board uses two 32-pixel rows: the lower row is
                            // cleared, then the plate goes on the top row and the prompt on the
                            // lower one, with 200 ms pauses between writes.
                            if (backdata.Ledxh == LED_yangbang)
                            {
                                ledcontrol.led_clear(0, 32, 32, 32, 8);
                                Thread.Sleep(200); 
                                ledcontrol.led_display("　" + clhp+"  ", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4,10);
                                Thread.Sleep(200); 
                                ledcontrol.led_display("请退至红线外准备" , 0, 32, 32, 32,0,0,0,0, 1,4,10);
                            }
                            else
                            {
                                // Other ledcontrol models get a single 16-pixel line through
                                // led_displayOfWk, without the plate and without a clear.
                                Thread.Sleep(200); 
                                ledcontrol.led_displayOfWk("请退至红线外准备", 0, 0, 16, 16, 0, 0, 0, 0,1, 0, 0);
                            }
                        }
                        else if (ledOfTongji != null)                        
                        { 
                            Thread.Sleep(200); 
                            // The numbers passed to writeLed, ledoffst's two-argument call and
                            // ledyw's combined text are each display's own calling form; each
                            // board keeps the layout used for it in every other prompt in this
                            // method.
                            ledOfTongji.writeLed(clhp,2);
                            Thread.Sleep(200); 
                            ledOfTongji.writeLed("请退至红线外准备",5); 
                        }
                        else if (ledoffst != null)
                        {
                            Thread.Sleep(200); 
                            ledoffst.writeLed(clhp, "请退至红线外");
                        }
                        else if (ledyw!=null)
                        {
                            Thread.Sleep(200); 
                            ledyw.writeLed(clhp+" 退出区域",2);
                        }
                        // The form panel gets the same prompt whether or not an LED board is
                        // attached.
                        Msg(labelts2, panelts2, "请" + clhp + "退至红线外", Color.LightCoral);
                        // The vehicle counts as out only after ten readings in a row at or beyond
                        // STARTDISTANCE, taken 100 ms apart (about one second); any reading inside
                        // the zone resets the count to 0. Setting stopWait elsewhere cancels the
                        // wait and the start returns with isStartTest still false.
                        int i = 0; stopWait = false;
                        while (i < 10)
                        {
                            if (realFrontDistance < backdata.STARTDISTANCE) i = 0;
                            else i++;
                            Thread.Sleep(100);
                            if (stopWait)
                            {
                                isstartThRunning = false;
                                return;
                            }
                        }
                    }

                    // The drive-forward prompt is shown when the outline or curb mass is tested;
                    // when only daleizzbz is set, a wheel-load prompt is shown, and only on the
                    // LED_yangbang board.
                    if (carTested.LWH == true || carTested.ZBZL == true)
                    {
                        if (ledcontrol != null)
                        {
                            if (backdata.Ledxh == LED_yangbang)
                            {
                                ledcontrol.led_clear(0, 32, 32, 32, 8);
                                Thread.Sleep(200);
                                ledcontrol.led_display("　" + clhp+"  ", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4,10);
                                Thread.Sleep(200);
                                // This prompt differs from the others only in its last three
                                // display arguments; the plate line keeps the same arguments as
                                // elsewhere.
                                ledcontrol.led_display("请5km/h以下匀速前行", 0, 32, 32, 32, 0, 0, 0, 0, 3, 1,2);
                            }
                            else
                            {
                                Thread.Sleep(200);
                                ledcontrol.led_displayOfWk(clhp+"前行", 0, 0, 16, 16, 0, 0, 0, 0, 1,0,0);
                                Thread.Sleep(200);
                            }
                        }
                        else if (ledOfTongji != null)                       
                        { 
                            Thread.Sleep(200); 
                            ledOfTongji.writeLed(clhp,2);

                            Thread.Sleep(200); 
                            ledOfTongji.writeLed("请缓慢前行",5); 
                        } 
                        else if (ledoffst != null)
                        {
                            Thread.Sleep(200); 
                            ledoffst.writeLed(clhp, "请缓慢前行");
                        }
                        else if (ledyw!=null)
                        {
                            Thread.Sleep(200); 
                            ledyw.writeLed(clhp+" 驶入检测",2);
                        }

                    }
                    else if (daleizzbz == true)
                    {
                        if (ledcontrol != null)
                        {
                            if (backdata.Ledxh == LED_yangbang)
                            {
                                ledcontrol.led_clear(0, 32, 32, 32, 8);
                                Thread.Sleep(200);
                                ledcontrol.led_display("　" + clhp+"  ", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                Thread.Sleep(400);
                                ledcontrol.led_display("检测轮重　　前进", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                Thread.Sleep(100);
                            }
                        }
                    }
                    // Curb-mass project-start notices for every NetMode that matches; TestMethod 4
                    // is left out because that method takes the mass from carTested.AtctrualMass
                    // instead of weighing. Each call sits in its own empty catch, so a failing
                    // interface never stops the start or the other notices.
                    if (carTested.ZBZL == true && zbzlconfigdata.TestMethod != 4)
                    {
                        #region
                        // By De Morgan this is true when NetMode is netmode_大雷联网 or netmode_成都联网,
                        // or carinf is 5, or NetMode is netmode_海成大雷成都联网; the same test guards the
                        // capture and outline notices further down.
                        if (!(backdata.NetMode != netmode_大雷联网 && backdata.carinf != 5 && backdata.NetMode != netmode_成都联网) || backdata.NetMode == netmode_海成大雷成都联网)
                        {
                            // Area 10 sends the item code "M2" while every other Area sends "Z1";
                            // the rest of the record is built the same way from carTested and
                            // stationinfdata.
                            if (backdata.Area == 10)
                            {
                                #region
                                try
                                {
                                    // The timestamp is formatted to seconds; code and message are
                                    // filled by the interface through ref.
                                    daLeiInter.projectStart writeProjectStart = new daLeiInter.projectStart(carTested.CLID, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Zbzlgwbh, "M2", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    string code = ""; string message = "";
                                    daleiinterface.writeProjectStart(writeProjectStart, ref code, ref message);
                                }
                                catch { }
                                #endregion
                            }
                            else
                            {
                                #region
                                try
                                {
                                    daLeiInter.projectStart writeProjectStart = new daLeiInter.projectStart(carTested.CLID, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Zbzlgwbh, "Z1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    string code = ""; string message = "";
                                    daleiinterface.writeProjectStart(writeProjectStart, ref code, ref message);
                                }
                                catch { }
                                #endregion
                            }


                        }
                        if (backdata.NetMode == netmode_中航联网)
                        {
                            try
                            {
                                // Unlike the daleiinterface calls, these interfaces get only the
                                // part of CLID before the first underscore, so "123_2" is sent as
                                // "123"; a CLID with no underscore is sent whole.
                                zhInter.ZhprojectStart writeProjectStart = new zhInter.ZhprojectStart(carTested.CLID.Split(new char[] { '_' })[0], stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Zbzlgwbh, "Z1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                string code = ""; string message = "";
                                zhinterface.writeProjectStart(writeProjectStart, out code, out message);
                            }
                            catch { }
                        }
                        if (backdata.NetMode == netmode_安车联网)
                        {
                            try
                            {
                                acInter.AcprojectStart writeProjectStart = new acInter.AcprojectStart(carTested.CLID.Split(new char[] { '_' })[0], stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Zbzlgwbh, "Z1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                string code = ""; string message = "";
                                acinterface.writeProjectStart(writeProjectStart, ref code, ref message);
                            }
                            catch { }
                        }
                        if (backdata.NetMode == netmode_安车V60)
                        {
                            try
                            {
                                acNewInter.AcprojectStart writeProjectStart = new acNewInter.AcprojectStart(carTested.CLID.Split(new char[] { '_' })[0], stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Zbzlgwbh, "Z1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                string code = ""; string message = "";
                                acnewinterface.writeProjectStart(writeProjectStart, out code, out message);
                            }
                            catch { }
                        }
                        //新力源
                        if (backdata.NetMode == netmode_新力源联网)
                        {
                            try
                            {
                                xlyInter.XlyprojectStart writeProjectStart = new xlyInter.XlyprojectStart(carTested.CLID.Split(new char[] { '_' })[0], stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Zbzlgwbh, "Z1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                string code = ""; string message = "";
                                xlyinterface.writeProjectStart(writeProjectStart, ref code, ref message);
                            }
                            catch { }
                        }
                        //安徽
                        if (backdata.NetMode == netmode_安徽联网)
                        {
                            try
                            {
                                // This record takes no Jyjgbh, and the call and its returned code
                                // and message are echoed to textBox1.
                                anhuiInter.AhprojectStart anhuiInfo = new anhuiInter.AhprojectStart(carTested.CLID.Split(new char[] { '_' })[0], stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Zbzlgwbh, "Z1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                diaplay_textBox(textBox1, "发送整备质量检测项目开始\r\n");
                                string code = ""; string message = "";
                                ahinterface.writeProjectStart(anhuiInfo, out code, out message);
                                diaplay_textBox(textBox1, "返回：code=" + code + ";message=" + message + "\r\n");
                            }
                            catch { }
                        }
                        // Only when the outline checkbox is cleared and the curb-mass checkbox is
                        // set, that is, curb mass alone. It sends write_record and then write_data
                        // with fixed field arrays; each send has its own try, so a failed
                        // write_record does not stop write_data.
                        if (backdata.NetMode == netmode_益中祥联网 && !checkBoxLWH.Checked && checkBoxZBZL.Checked)
                        {
                            try
                            {
                                string[] tempinfos1 = {  carTested.CLID.Split(new char[] { '_' })[0],
                                                          "18C55",
                                                          "Z1",
                                                            "by1",
                                                            "by2"
                                                          };
                                string xml1 = "";
                                string resultinfo = yzxinterface.SendInfo("write_record", tempinfos1, out xml1);
                            }
                            catch { }
                            try
                            {
                                string[] tempinfos = { carTested.CLID.Split(new char[] { '_' })[0],
                                                     "18C55",
                                                        "Z1",
                                                        "",
                                                        "",
                                                        "",
                                                        "",
                                                        "",
                                                        "0",
                                                        "0",
                                                        "0",
                                                        "0",
                                                        "0",
                                                        "",
                                                        "",
                                                        "",
                                                        "by1"
                                                      };
                                string xml2 = "";
                                string resultinfo = yzxinterface.SendInfo("write_data", tempinfos, out xml2);
                            }
                            catch { }
                        }
                        // Under the same checkbox rule, the trailer label is sent when CLLX
                        // contains "B" anywhere and an empty string otherwise; the outputs start
                        // at code -3 and message empty before the call fills them.
                        if (backdata.NetMode == netmode_宝辉联网 && !checkBoxLWH.Checked && checkBoxZBZL.Checked)
                        {
                            try
                            {
                                int code = -3;
                                string message = "";
                                bhinterface.writeProjectstart(carTested.CLID.Split(new char[] { '_' })[0], "Z1", carTested.CLLX.Contains("B") ? "挂车" : "", out code, out message);
                            }
                            catch { }
                        }
                        #endregion
                    }
                    // Inline platform-scale weighing, taken only for the BADB method with
                    // Loadometer 0: prompt, wait for load, wait for a steady reading, send the
                    // capture requests, then read and store the mass.
                    if ((carTested.ZBZL == true && zbzlconfigdata.TestMethod == ZZ_TESTTYPE.ZZTEST_METHOD_BADB && zbzlconfigdata.Loadometer == 0))
                    {
                        if (ledcontrol != null)
                        {
                            ledcontrol.led_clear(0, 32, 32, 32, 8);
                            Thread.Sleep(200);
                            ledcontrol.led_display("　" + clhp+"  ", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4,10);
                            Thread.Sleep(200);
                            ledcontrol.led_display("　请上称台称重　", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                        }
                        else if (ledOfTongji != null)                        
                        { 
                            Thread.Sleep(200); 
                            ledOfTongji.writeLed(clhp,2);
                            Thread.Sleep(200); 
                            ledOfTongji.writeLed("请上称台称重",5); 
                        } 
                        else if (ledoffst != null)
                        {
                            Thread.Sleep(200); 
                            ledoffst.writeLed(clhp, "请上称台称重");
                        }
                        else if (ledyw!=null)
                        {
                            Thread.Sleep(200); 
                            ledyw.writeLed(clhp+" 上台称重",2);
                        }

                        Msg(labelts2, panelts2, "请上称台称重", Color.LightCoral);
                        // Polls badbconfig.weight every 200 ms until it reaches LoadometerXz;
                        // stopWait is not checked here, so only the weight reaching the threshold
                        // ends this wait. The 2 s pause after it lets the vehicle settle before
                        // sampling.
                        while (badbconfig.weight < zbzlconfigdata.LoadometerXz)
                            Thread.Sleep(200);
                        Thread.Sleep(2000);
                        if (ledcontrol != null)
                        {
                            ledcontrol.led_clear(0, 32, 32, 32, 8);
                            Thread.Sleep(200);
                            ledcontrol.led_display("　" + clhp+"  ", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4,10);
                            Thread.Sleep(200);
                            ledcontrol.led_display("　等待数据稳定　", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                        }
                        else if (ledOfTongji != null)                        
                        { 
                            Thread.Sleep(200); 
                            ledOfTongji.writeLed(clhp,2);
                            Thread.Sleep(200); 
                            ledOfTongji.writeLed("等待数据稳定",5); 
                        }
                        else if (ledoffst != null)
                        {
                            Thread.Sleep(200); 
                            ledoffst.writeLed(clhp, "等待数据稳定");
                        }
                        else if (ledyw!=null)
                        {
                            Thread.Sleep(200); 
                            ledyw.writeLed(clhp+" 等待稳定",2);
                        }

                        Msg(labelts2, panelts2, "等待数据稳定", Color.LightCoral);
                        // Fills a window of loopCount readings taken 200 ms apart, with loopCount
                        // = StatbleTime / 200 and a minimum of 5. For example, StatbleTime 3000
                        // gives 15 samples over about 3 s, and StatbleTime 600 gives 3, which is
                        // raised to 5.
                        List<double> weightSamples = new List<double>();
                        int loopCount = zbzlconfigdata.StatbleTime / 200;
                        int loopCount2 = 0;
                        if (loopCount < 5) loopCount = 5;
                        while (weightSamples.Count < loopCount)
                        {
                            weightSamples.Add(badbconfig.weight);
                            Thread.Sleep(200);
                        }
                        // Slides the window, adding the newest reading and dropping the oldest,
                        // until its spread (max minus min) is no more than StableWeight. It stops
                        // after at most 25 extra samples, about 5 s, and then carries on even if
                        // the reading never steadied.
                        while (weightSamples.Max() - weightSamples.Min() > zbzlconfigdata.StableWeight && loopCount2 < 25)
                        {
                            loopCount2++;
                            weightSamples.Add(badbconfig.weight);
                            weightSamples.RemoveAt(0);
                            Thread.Sleep(200);
                        }
                        if (ledcontrol != null)
                        {
                            ledcontrol.led_clear(0, 32, 32, 32, 8);
                            Thread.Sleep(200);
                            ledcontrol.led_display("　" + clhp+"  ", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4,10);
                            Thread.Sleep(200);
                            ledcontrol.led_display("　　进行称重　　", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                        }
                        else if (ledOfTongji != null)                        
                        { 
                            Thread.Sleep(200); 
                            ledOfTongji.writeLed(clhp,2);
                            Thread.Sleep(200); 
                            ledOfTongji.writeLed("进行称重",5); 
                        }
                        else if (ledoffst != null)
                        {
                            Thread.Sleep(200); 
                            ledoffst.writeLed(clhp, "进行称重");
                        }
                        else if (ledyw!=null)
                        {
                            Thread.Sleep(200); 
                            ledyw.writeLed(clhp+" 进行称重",2);
                        }

                        Msg(labelts2, panelts2, "进行称重", Color.LightCoral);
                        // Same NetMode test as the curb-mass project start: a front and a back
                        // capture request are sent, with "M2" for Area 10 and "Z1" for any Area
                        // other than 10, 5 or 1; Areas 5 and 1 send nothing to this interface.
                        if (!(backdata.NetMode != netmode_大雷联网 && backdata.carinf != 5 && backdata.NetMode != netmode_成都联网) || backdata.NetMode == netmode_海成大雷成都联网)
                        {
                            #region
                            if (backdata.Area == 10)
                            {
                                #region
                                try
                                {
                                    // The timestamp here carries milliseconds, unlike the
                                    // seconds-only project-start records.
                                    daLeiInter.capturePicture cp = new daLeiInter.capturePicture(
                                    carTested.CLID,
                                    stationinfdata.Jyjgbh,
                                    stationinfdata.Jcxdh,
                                    carTested.Jccs,
                                    carTested.Hpzl,
                                    carTested.CLHP,
                                    carTested.VIN,
                                    "",
                                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                                    "M2",
                                    stationinfdata.ZbzlFrontPictureBh);
                                    string code = ""; string message = "";
                                    daleiinterface.writeZbzlCapturePicture(cp, ref code, ref message);
                                }
                                catch { }
                                try
                                {
                                    daLeiInter.capturePicture cp = new daLeiInter.capturePicture(
                                    carTested.CLID,
                                    stationinfdata.Jyjgbh,
                                    stationinfdata.Jcxdh,
                                    carTested.Jccs,
                                    carTested.Hpzl,
                                    carTested.CLHP,
                                    carTested.VIN,
                                    "",
                                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                                    "M2",
                                    stationinfdata.ZbzlBackPictureBh);
                                    string code = ""; string message = "";
                                    daleiinterface.writeZbzlCapturePicture(cp, ref code, ref message);
                                }
                                catch { }

                                #endregion
                            }
                            else if (backdata.Area != 5 && backdata.Area != 1)
                            {
                                #region
                                try
                                {
                                    daLeiInter.capturePicture cp = new daLeiInter.capturePicture(
                                    carTested.CLID,
                                    stationinfdata.Jyjgbh,
                                    stationinfdata.Jcxdh,
                                    carTested.Jccs,
                                    carTested.Hpzl,
                                    carTested.CLHP,
                                    carTested.VIN,
                                    "",
                                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                                    "Z1",
                                    stationinfdata.ZbzlFrontPictureBh);
                                    string code = ""; string message = "";
                                    daleiinterface.writeZbzlCapturePicture(cp, ref code, ref message);
                                }
                                catch { }
                                try
                                {
                                    daLeiInter.capturePicture cp = new daLeiInter.capturePicture(
                                    carTested.CLID,
                                    stationinfdata.Jyjgbh,
                                    stationinfdata.Jcxdh,
                                    carTested.Jccs,
                                    carTested.Hpzl,
                                    carTested.CLHP,
                                    carTested.VIN,
                                    "",
                                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                                    "Z1",
                                    stationinfdata.ZbzlBackPictureBh);
                                    string code = ""; string message = "";
                                    daleiinterface.writeZbzlCapturePicture(cp, ref code, ref message);
                                }
                                catch { }
                                #endregion
                            }
                            #endregion
                        }
                        //安徽
                        if (backdata.NetMode == netmode_安徽联网)
                        {
                            // The front and back capture requests are sent separately, so a
                            // failure of the first does not stop the second; both calls are echoed
                            // to textBox1.
                            try
                            {
                                anhuiInter.AhcapturePicture anhuiInfo = new anhuiInter.AhcapturePicture(
                                carTested.CLID,
                                stationinfdata.Jcxdh,
                                carTested.Jccs,
                                carTested.Hpzl,
                                carTested.CLHP,
                                carTested.VIN,
                                "Z1",
                                stationinfdata.ZbzlFrontPictureBh);
                                diaplay_textBox(textBox1, "发送整备质量拍前照\r\n");
                                string code = ""; string message = "";
                                ahinterface.writeCapturePicture(anhuiInfo, out code, out message);
                                diaplay_textBox(textBox1, "返回：code=" + code + ";message=" + message + "\r\n");
                            }
                            catch { }
                            try
                            {
                                anhuiInter.AhcapturePicture anhuiInfo = new anhuiInter.AhcapturePicture(
                                carTested.CLID,
                                stationinfdata.Jcxdh,
                                carTested.Jccs,
                                carTested.Hpzl,
                                carTested.CLHP,
                                carTested.VIN,
                                "Z1",
                                stationinfdata.ZbzlBackPictureBh);
                                diaplay_textBox(textBox1, "发送整备质量拍后照\r\n");
                                string code = ""; string message = "";
                                ahinterface.writeCapturePicture(anhuiInfo, out code, out message);
                                diaplay_textBox(textBox1, "返回：code=" + code + ";message=" + message + "\r\n");
                            }
                            catch { }
                        }
                        // A further 1 s pause after the capture requests, then the scale value is
                        // read once and truncated to int. The stability window above only gates
                        // timing; its samples are not used for the result.
                        Thread.Sleep(1000);
                        int testZl = (int)badbconfig.weight;
                        // For CLLX starting with "B" or "G", another mass is subtracted from the
                        // scale reading to get vehicleprofile.zbzl; other vehicle types store the
                        // reading as is.
                        bool isGcCar = carTested.CLLX.StartsWith("B") || carTested.CLLX.StartsWith("G");
                        if (isGcCar)
                        {
                            // With GcTestStyle 0 the other plate is taken from the text after the
                            // first '(' in clhp, minus its last two characters; for example
                            // "P1(Q2X)" gives "Q2X)" and then "Q2". A clhp with no '(' throws, and
                            // the outer catch ends the start.
                            if (backdata.GcTestStyle == 0)
                            {
                                string tempClhp = clhp.Split('(')[1];
                                tempClhp = tempClhp.Remove(tempClhp.Length - 2);
                                // The looked-up record is also kept in qycRecord. If its ZCZBZL
                                // does not parse as an int, nothing is subtracted and the full
                                // scale reading is stored.
                                var tempcarInfo = vcmlogin.getCarInfatDetectList(tempClhp);
                                qycRecord = tempcarInfo;
                                int zczbzl = 0;
                                if (int.TryParse(tempcarInfo.ZCZBZL, out zczbzl))
                                    vehicleprofile.zbzl = testZl - zczbzl;
                                else
                                    vehicleprofile.zbzl = testZl;
                            }
                            else
                            {
                                // Any other GcTestStyle subtracts carTested.YL7 instead; int.Parse
                                // throws on a non-numeric value, which ends the start through the
                                // outer catch.
                                vehicleprofile.zbzl = testZl - int.Parse(carTested.YL7);

                            }
                        }
                        else
                            vehicleprofile.zbzl = testZl;

                        // The log line shows the raw scale reading as total mass next to the
                        // computed curb mass; vehicleprofile.jkyweight is only read here, not set.
                        INIIO.saveLogInf(carTested.CLHP + "总质量:" + testZl + "  驾控员质量:" + vehicleprofile.jkyweight + "  整备质量:" + vehicleprofile.zbzl);
                        // Marks the inline weighing as complete before the final prompt.
                        isZzTestFinished = true;
                        if (ledcontrol != null)
                        {
                            ledcontrol.led_clear(0, 32, 32, 32, 8);
                            Thread.Sleep(200);
                            ledcontrol.led_display("　" + clhp+"  ", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4,10);
                            Thread.Sleep(200);
                            ledcontrol.led_display("　　称重完毕　　", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                        }
                        else if (ledOfTongji != null)                        
                        { 
                            Thread.Sleep(200); 
                            ledOfTongji.writeLed(clhp,2);
                            Thread.Sleep(200); 
                            ledOfTongji.writeLed("称重完毕",5); 
                        }
                        else if (ledoffst != null)
                        {
                            Thread.Sleep(200); 
                            ledoffst.writeLed(clhp, "称重完毕");
                        }
                        else if (ledyw!=null)
                        {
                            Thread.Sleep(200); 
                            ledyw.writeLed(clhp+"称重完毕",2);
                        }

                        Msg(labelts2, panelts2, "称重完毕", Color.LightCoral);
                        Thread.Sleep(500);
                    }
                    else if (carTested.ZBZL == true && zbzlconfigdata.TestMethod == 4)
                    {
                        vehicleprofile.zbzl = int.Parse(carTested.AtctrualMass);
                        INIIO.saveLogInf(carTested.CLHP + "总质量:" + vehicleprofile.zbzl + "  驾控员质量:" + vehicleprofile.jkyweight + "  整备质量:" + vehicleprofile.zbzl);
                        isZzTestFinished = true;
                    }


                    else if (backdata.Zz == "Y" && (carTested.ZBZL == true || daleizzbz == true) && zbzlconfigdata.TestMethod != ZZ_TESTTYPE.ZZTEST_METHOD_BADB && zbzlconfigdata.TestMethod != 4)
                    {
                        #region
                        // Nothing is started unless Loadometer is 0. The LED prompt appears only
                        // when carTested.ZBZL is set, while the panel prompt and the 2 s pause
                        // happen in every case.
                        if (zbzlconfigdata.Loadometer == 0)
                        {
                            if (carTested.ZBZL == true)
                            {
                                if (ledcontrol != null)
                                {
                                    ledcontrol.led_clear(0, 32, 32, 32, 8);
                                    Thread.Sleep(200);
                                    ledcontrol.led_display("　" + clhp+"  ", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                    Thread.Sleep(200);
                                    ledcontrol.led_display("　请上称台称重　", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4,10);
                                }
                                else if (ledOfTongji != null)                                
                                { 
                                    Thread.Sleep(200); 
                                    ledOfTongji.writeLed(clhp,2);
                                    Thread.Sleep(200); 
                                    ledOfTongji.writeLed("请上称台称重",5); 
                                }
                                else if (ledoffst != null)
                                {
                                    Thread.Sleep(200); 
                                    ledoffst.writeLed(clhp, "请上称台称重");
                                }
                                else if (ledyw!=null)
                                {
                                    Thread.Sleep(200); 
                                    ledyw.writeLed(clhp+"上台称重",2);
                                }

                            }
                            Msg(labelts2, panelts2, "请上称台称重", Color.LightCoral);
                            Thread.Sleep(2000);
                            // Cleared before the worker starts, so the weight is treated as
                            // pending until it is set true again.
                            isZzTestFinished = false;
                            try
                            {
                                // Any worker still running from an earlier call is stopped before
                                // testThread is replaced; a null testThread throws here, and that
                                // exception is swallowed.
                                if (testThread.IsAlive) testThread.Abort();
                            }
                            catch { }
                            // TestMethod picks the worker: 0, 1, 2, 6 and 7 each start a different
                            // test routine, and any other value starts none, which leaves
                            // isZzTestFinished false.
                            if (zbzlconfigdata.TestMethod == 0)
                            {
                                testThread = new Thread(new ThreadStart(testProcess));
                                testThread.Start();
                            }
                            else if (zbzlconfigdata.TestMethod == 1)
                            {
                                testThread = new Thread(new ThreadStart(testProcess_static));
                                testThread.Start();
                            }
                            else if (zbzlconfigdata.TestMethod == 2)
                            {
                                testThread = new Thread(new ThreadStart(testProcess_RemoteControl));
                                testThread.Start();
                            }                          
                            else if (zbzlconfigdata.TestMethod == 6)//6是龙游
                            {
                                testThread = new Thread(new ThreadStart(testProcess_Longyou));
                                testThread.Start();
                            }
                            else if (zbzlconfigdata.TestMethod == 7)
                            {
                                testThread = new Thread(new ThreadStart(testProcess_staticDlzz));
                                testThread.Start();
                            }
                        }
                        #endregion
                    }
                    // The black-car checkbox switches to a different set of detection parameters:
                    // a longer finish wait (150 instead of 50), a single start point, IsFrontShort
                    // and a fixed ProcessLengthWc of 5000. Otherwise the values kept in
                    // startPoints and processLengthWc are restored, so a black-car run does not
                    // carry over to the next vehicle. They are set before isStartTest becomes
                    // true.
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
                    // The saved contour record is restarted empty, and its state header is rebuilt
                    // from the current background width, the edge heights of both lasers, the
                    // start distance, the side order, the sensor model, the scan frequency and
                    // each laser's point count.
                    contourToSaveData = "";
                    contourToSaveDataState = "background;width:" + backdata.WIDTH + ";leftheight:" + leftlaserinfo.edgeY2 + ";rightheight:" + rightlaserinfo.edgeY2 + ";startlength:" + backdata.STARTDISTANCE + ";leftbeforeright:" + backdata.LeftBeforeRight + ";sensorXH:" + thisSensorXH.ToString() + ";SickFrequency:" + backdata.SickFrequency.ToString() + ";LeftLaser:" + laserLeft.dataCount + ";RightLaser:" + laserRight.dataCount + ";";
                    // Every per-run buffer for widths, heights, lengths, side boards, areas,
                    // active points and raw sensor data is emptied, so samples from the previous
                    // vehicle cannot mix into this run.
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
                    // The front length starts from the start distance rather than 0, because the
                    // vehicle begins the pass from the edge of the zone.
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
                    char[] chr = clhp.ToCharArray();
                    var clhpv = new char[chr.Length * 2];
                    for (int z = 0; z < chr.Length; z++)
                    {
                        clhpv[2 * z] = chr[z];
                        clhpv[2 * z + 1] = ' ';
                    }
                    // The prompt panel is updated and every result, standard and verdict panel is
                    // reset to "-" in lime, so values from the last vehicle are not shown during
                    // the new pass.
                    Msg(labelts2, panelts2, "请" + clhp + "缓慢前行", Color.LightCoral);
                    Msg(labelLB, panelLB, "-", Color.Lime);
                    Msg(labelhx, panelhx, "-", Color.Lime);
                    Msg(labelZJ, panelZJ, "-", Color.Lime);
                    Msg(labelLength, panelLength, "-", Color.Lime);

                    Msg(labelVehicleWidth, panelVehicleWidth, "-", Color.Lime);
                    Msg(labelVehicleHeight, panelVehicleHeight, "-", Color.Lime);
                    Msg(labelRM, panelRM, "-", Color.Lime);
                    Msg(labelTotalZj, panelTotalZj, "-", Color.Lime);

                    Msg(labelLengthbz, panelLengthbz, "-", Color.Lime);
                    Msg(labelWidthbz, panelLengthbz, "-", Color.Lime);
                    Msg(labelHeightbz, panelHeightbz, "-", Color.Lime);
                    Msg(labelRMbz, panelRMbz, "-", Color.Lime);
                    Msg(labelTotalZjbz, panelTotalZjbz, "-", Color.Lime);

                    Msg(labelLenthpd, panelLenthpd, "-", Color.Lime);
                    Msg(labelWidthpd, panelWidthpd, "-", Color.Lime);
                    Msg(labelHeightpd, panelHeightpd, "-", Color.Lime);
                    Msg(labelTotalZjpd, panelTotalZjpd, "-", Color.Lime);
                    Msg(labelRMpd, panelRMpd, "-", Color.Lime);


                    // The live readings are zeroed before measuring begins; realFrontDistance is
                    // also zeroed, so the next sensor update supplies the real value.
                    testCount = 0;
                    realLeftWidth = 0;
                    realLeftHeight = 0;
                    realRightWidth = 0;
                    realRightHeight = 0;
                    realFrontDistance = 0;
                    realLeftSideBoard = 0;
                    realRightSideBoard = 0;
                    isFrontCaptured = false;
                    // When this item is not requested it is marked finished now, so completion of
                    // the run does not wait for it.
                    if (!carTested.ZJ)
                        isZjTestFinished = true;
                    // Capture flags and paths are cleared so the front and back photos are taken
                    // afresh for this vehicle.
                    FrontCapturePath = "";
                    isBackCaptured = false;
                    BackCapturePath = "";
                    widthStart = false;
                    // The hand-off point: once isStartTest is true, a later call to this method
                    // returns at the top, and the measuring code takes over with testStatusByte 2.
                    isStartTest = true;
                    testStatusByte = 2;
                    onezuisOver=false;
                    diaplay_textBox(textBox1, "开始测量...\r\n");
                    // Outline project-start notices, sent only for LWH runs; they use the outline
                    // station number Outlinegwbh and item code "M1". Each call sits in its own
                    // empty catch.
                    if (carTested.LWH == true)
                    {
                        // Because the NetMode test below also matches netmode_海成大雷成都联网, that mode
                        // sends both this dalei18J11 record and the projectStart record.
                        if (backdata.NetMode == netmode_海成大雷成都联网)
                        {
                            try
                            {
                                daLeiInter.dalei18J11 cp = new daLeiInter.dalei18J11(
                                    carTested.CLID,         //委托编号
                                    carTested.CLHP,
                                    carTested.Hpzl,
                                    carTested.VIN,
                                    "M1",
                                    stationinfdata.Jcxdh,
                                    "1");
                                string code = ""; string message = "";
                                daleiinterface.write18J11(cp, out code, out message);
                            }
                            catch { }
                        }
                        if (!(backdata.NetMode != netmode_大雷联网 && backdata.carinf != 5 && backdata.NetMode != netmode_成都联网) || backdata.NetMode == netmode_海成大雷成都联网)
                        {
                            try
                            {
                                daLeiInter.projectStart writeProjectStart = new daLeiInter.projectStart(carTested.CLID, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Outlinegwbh, "M1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                string code = ""; string message = "";
                                daleiinterface.writeProjectStart(writeProjectStart, ref code, ref message);
                            }
                            catch { }
                        }
                        if (backdata.NetMode == netmode_海成联网 || backdata.NetMode == netmode_海成大雷新疆联网)
                        {
                            try
                            {
                                // These two NetModes get an HCCHK10 record, which carries no
                                // station number or item code, sent through hcinterface.
                                zalviTo.HCCHK10 tp = new zalviTo.HCCHK10(carTested.CLID.Split(new char[] { '_' })[0], stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                string code = ""; string message = "";
                                hcinterface.HCwriteCHK10(tp, ref code, ref message);
                            }
                            catch { }
                        }
                        if (backdata.NetMode == netmode_安车联网)
                        {
                            try
                            {
                                acInter.AcprojectStart writeProjectStart = new acInter.AcprojectStart(carTested.CLID.Split(new char[] { '_' })[0], stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Outlinegwbh, "M1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                string code = ""; string message = "";
                                acinterface.writeProjectStart(writeProjectStart, ref code, ref message);
                            }
                            catch { }
                        }

                        if (backdata.NetMode == netmode_新力源联网)
                        {
                            try
                            {
                                xlyInter.XlyprojectStart writeProjectStart = new xlyInter.XlyprojectStart(carTested.CLID.Split(new char[] { '_' })[0], stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Outlinegwbh, "M1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                string code = ""; string message = "";
                                xlyinterface.writeProjectStart(writeProjectStart, ref code, ref message);
                            }
                            catch { }
                        }
                    }
                    // Normal completion clears isstartThRunning and writes the status file for
                    // this CLID with state "2".
                    isstartThRunning = false;
                    writeStatusFile(carTested.CLID, carTested.CLHP, carTested.Hpzl, "2", "成功开始测量");
                }
            }
            catch { isstartThRunning = false; }
        }

        #endregion
    }
}
