/*
 * Runs axle-weighing sequences that follow a vehicle across the axle scale. Each one polls the
 * sensor flags iszzdwgd, iszzjgd, iszzcgd and iszztestgd and the live wheel readings leftzz and
 * rightzz in Thread.Sleep loops, which block the calling thread. Rising edges of the entry and
 * exit sensors are counted to know how many axles have reached or passed the plate, and the driver
 * is prompted on whichever LED object is non-null. testProcess may hand its recorded samples to
 * caculate. The other three sum per-axle weights and, when they derive vehicleprofile.zbzl,
 * subtract jkyweight and, for CLLX starting with B or G, a further mass from vcmlogin or
 * carTested.YL7. Each method sets isZzTestFinished to true near its end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Emgu.CV;
using Emgu.CV.Structure;
using System.Threading;
using System.Runtime.InteropServices; //DllImport

using SYS_MODEL;
using Microsoft.VisualBasic.PowerPacks;

using LedControl;
using VCM100login;

using configIni;
using weikeInter;
using xinDunInter;
using gxlzInter;
using anhuiInter;
using ksbInter;
using yzxInter;
using bhInter;
using xlyInter;


using System.Net.Sockets;
using MatrixEquation;
using Dynamometer;
using rod4plus;
namespace vehicleContour
{
    public partial class Form1 : Form
    {
        #region 轮轴重称重处理程序
        /// <summary>
        /// Takes one sample per 10 ms tick while more axles have entered than left, then passes the
        /// four parallel lists to caculate only if more than 40 samples were kept (at least 0.4 s
        /// of loop time).
        /// </summary>
        private void testProcess()
        {
            // isTesting first gates the wait for the scale to be occupied. It then keeps the
            // sampling loop alive until the occupancy sensor has been clear for more than 100
            // ticks.
            bool isTesting = false;
            string strtestid = "";
            // jinzl and chuzl count rising edges of the entry and exit sensors; jinzl > chuzl
            // means at least one axle has entered and not yet left.
            int jinzl = 0;
            int chuzl = 0;
            // isjgd and iscgd hold the sensor state from the previous tick, so each activation is
            // counted once however many ticks it lasts.
            bool isjgd = false;
            bool iscgd = false;
            bool isjendflag = false;
            bool iscendflag = false;
            // testsec counts consecutive ticks with iszzdwgd false; any tick with it true puts it
            // back to 0.
            int testsec = 0;

            // The four lists are always appended together, so index i in each belongs to the same
            // tick.
            List<int> value1List = new List<int>();
            List<int> value2List = new List<int>();
            List<int> zzleftList = new List<int>();
            List<int> zzrightList = new List<int>();
            int value3testval = 0;
            // Polls every 100 ms and needs iszzdwgd to read true twice, 50 ms apart, so a one-poll
            // flicker does not start a test. There is no timeout: the method waits here as long as
            // the flag stays false.
            while (!isTesting)
            {
                if (iszzdwgd == true)
                {
                    Thread.Sleep(50);
                    if (iszzdwgd == true)
                    {
                        isTesting = true;
                    }
                }
                Thread.Sleep(100);
            }
            // Runs while the scale counts as occupied or while an axle is still between the
            // sensors, so sampling goes on after the occupancy sensor clears if the exit sensor
            // has not yet seen every axle.
            while (isTesting || jinzl > chuzl)
            {
                // Hard stop once testsec passes 1000 (about 10 s with the occupancy sensor clear),
                // even if jinzl still exceeds chuzl.
                if (testsec > 1000)
                {
                    break;
                }
                // Edge counting: jinzl rises only on the first tick iszzjgd is true and can rise
                // again only after a false tick resets isjgd. For example, a sensor held true for
                // 30 ticks adds 1, not 30.
                if (iszzjgd)
                {
                    if (!isjgd)
                    {
                        jinzl = jinzl + 1;
                        isjgd = true;
                    }
                }
                else
                {
                    isjgd = false;
                    isjendflag = false;
                }
                // Same edge counting for the exit sensor into chuzl.
                if (iszzcgd)
                {
                    if (!iscgd)
                    {
                        chuzl = chuzl + 1;
                        iscgd = true;
                    }
                }
                else
                {
                    iscgd = false;
                    iscendflag = false;
                }
                // After 101 clear ticks (about 1 s) isTesting drops, but the loop condition still
                // holds while jinzl > chuzl.
                if (iszzdwgd == false)
                {
                    testsec = testsec + 1;
                    if (testsec > 100)
                    {
                        isTesting = false;
                    }
                }
                else
                {
                    testsec = 0;
                }
                // Samples are kept only while an axle is between the sensors, stored with the edge
                // counts at that tick.
                if (jinzl > chuzl)
                {
                    value1List.Add(jinzl);
                    value2List.Add(chuzl);
                    zzleftList.Add(leftzz);
                    zzrightList.Add(rightzz);
                }
                Thread.Sleep(10);
            }
            // With 40 or fewer samples caculate is not called, so a short pass yields no result
            // here, yet isZzTestFinished is still set below.
            if (value1List.Count() > 40)
            {
                caculate(value1List, value2List, zzleftList, zzrightList);
            }
            isTesting = false;
            value1List.Clear();
            value2List.Clear();
            zzleftList.Clear();
            zzrightList.Clear();
            jinzl = 0;
            chuzl = 0;
            isjgd = false;
            iscgd = false;
            isjendflag = false;
            iscendflag = false;
            testsec = 0;

            // Set last, after caculate has returned.
            isZzTestFinished = true;
        }

        /// <summary>
        /// Guided stop-and-weigh for daleiczs axles. For each axle it waits for a sensor to show an
        /// arriving axle and steers the driver with LED prompts. Once both sensors stay covered for
        /// 30 polls, it copies leftzz and rightzz into that axle's fields and adds them to
        /// realweight.
        /// </summary>
        private void testProcess_staticDlzz()
        {
            // cons counts consecutive 100 ms polls with both sensors on, and cons1 counts
            // consecutive polls with both off; seeing the other state resets each one.
            int cons = 0;
            int cons1 = 0;
            // nn is the zero-based index of the axle being weighed and indexes the nine-entry
            // zwDisplay prompt array.
            int nn = 0;
            // realweight accumulates each measured axle's left plus right weight.
            int realweight = 0;
            string[] zwDisplay = { "一轴轴重", "二轴轴重", "三轴轴重", "四轴轴重", "五轴轴重", "六轴轴重", "七轴轴重", "八轴轴重", "九轴轴重" };
            bool zzStarted = false;
            // Two prompt screens: the plate text clhp with a general forward prompt, then, after
            // 1.5 s, clhp with the first-axle prompt. The LED calls are skipped when ledcontrol is
            // null, but the waits still run.
            if (ledcontrol != null)
            {
                ledcontrol.led_display("\u3000" + clhp + "  ", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                Thread.Sleep(200);
                
                ledcontrol.led_display("\u3000\u3000前\u3000\u3000进\u3000\u3000", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                Thread.Sleep(200);
            }
            Thread.Sleep(1500);
            if (ledcontrol != null)
            {
                ledcontrol.led_display("\u3000" + clhp + "  ", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                Thread.Sleep(200);
                
                ledcontrol.led_display("一轴轴重\u3000\u3000前进", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                Thread.Sleep(200);
            }
            Thread.Sleep(1000);
            // isjCntSec counts consecutive outer ticks (about 10 ms each) with either axle sensor
            // on; a single clear tick resets it.
            int isjCntSec = 0;
            //进入轴测
            while (nn < daleiczs)
            {
                // Each new attempt for the current axle starts both counters at zero.
                cons = 0;
                cons1 = 0;

                if (iszzjgd || iszzcgd)
                {
                    isjCntSec = isjCntSec + 1;
                }
                else
                {
                    isjCntSec = 0;
                }
                // Five straight ticks with a sensor on start the guided inner loop for axle nn.
                if (isjCntSec >= 5)
                {
                    ini.INIIO.saveLogInf("【测轴重】有轴进入");
                    zzStarted = true;
                }
                else
                {
                    zzStarted = false;
                }

                // Inner loop polls every 100 ms. Entry sensor alone shows the
                // move-forward-a-little prompt, exit sensor alone shows the move-back-a-little
                // prompt, and both on shows stop.
                while (zzStarted)
                {
                    if (iszzjgd && !iszzcgd)
                    {
                        cons = 0;
                        cons1 = 0;
                        if (ledcontrol != null)
                        {
                            ledcontrol.led_display(zwDisplay[nn] + "\u3000\u3000" + "稍进", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                        }
                    }
                    else if (iszzcgd && !iszzjgd)
                    {
                        cons = 0;
                        cons1 = 0;
                        if (ledcontrol != null)
                        {
                            ledcontrol.led_display(zwDisplay[nn] + "\u3000\u3000" + "稍后", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                        }
                    }
                    else if (iszzjgd && iszzcgd)
                    {
                        
                        // Each poll with both sensors on adds to cons, and any other state resets
                        // it. Weighing therefore needs 30 uninterrupted polls, roughly 3 s plus
                        // the time spent in LED calls.
                        cons = cons + 1;
                        cons1 = 0;
                        if (ledcontrol != null)
                        {
                            ledcontrol.led_display(zwDisplay[nn] + "\u3000\u3000" + "停止", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                        }
                        if (cons >= 30)
                        {
                            ini.INIIO.saveLogInf("【测轴重】" + (nn + 1).ToString() +"轴停车称重");

                            if (ledcontrol != null)
                            {
                                ledcontrol.led_display("\u3000\u3000正在称重\u3000\u3000", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                Thread.Sleep(100);
                            }
                            // Cases cover nn 0 through 5, one set of left, right and total fields
                            // per axle. Each reads leftzz and rightzz once, at the poll where cons
                            // reaches 30.
                            switch (nn)
                            {
                                // Copies the current wheel readings, stores their sum as the axle
                                // total and adds it to realweight. It then shows both wheels
                                // through addLength(...,4) with a kg suffix and logs them. For
                                // example, left 3200 and right 3150 give a total of 6350.
                                case 0:
                                    daleiyzzlz = leftzz;
                                    daleiyzylz = rightzz;
                                    daleiyzlz = daleiyzzlz + daleiyzylz;

                                    realweight = realweight + daleiyzlz;
                                    if (ledcontrol != null)
                                    {
                                        Thread.Sleep(200);
                                        ledcontrol.led_display("左轮重 " + addLength((daleiyzzlz).ToString(), 4) + "kg", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                        Thread.Sleep(200);
                                        ledcontrol.led_display("右轮重 " + addLength((daleiyzylz).ToString(), 4) + "kg", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                        Thread.Sleep(1500);
                                    }
                                    ini.INIIO.saveLogInf("【测轴重】" + "1轴测量完毕:" + daleiyzzlz.ToString() + "+" + daleiyzylz.ToString());
                                    break;
                                // Second axle, same steps into the daleiez fields.
                                case 1:
                                    daleiezzlz = leftzz;
                                    daleiezylz = rightzz;
                                    daleiezlz = daleiezzlz + daleiezylz;
                                    realweight = realweight + daleiezlz;
                                    
                                    if (ledcontrol != null)
                                    { 
                                        Thread.Sleep(200);
                                        ledcontrol.led_display("左轮重 " + addLength((daleiezzlz).ToString(), 4) + "kg", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                        Thread.Sleep(200);
                                        ledcontrol.led_display("右轮重 " + addLength((daleiezylz).ToString(), 4) + "kg", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                        Thread.Sleep(1500);
                                    }
                                    ini.INIIO.saveLogInf("【测轴重】" + "2轴测量完毕:" + daleiezzlz.ToString() + "+" + daleiezylz.ToString());
                                    break;
                                // Third axle, into the daleisan fields.
                                case 2:
                                    daleisanzzlz = leftzz;
                                    daleisanzylz = rightzz;
                                    daleisanzlz = daleisanzzlz + daleisanzylz;
                                    realweight = realweight + daleisanzlz;
                                    
                                    if (ledcontrol != null)
                                    {
                                        Thread.Sleep(200);
                                        ledcontrol.led_display("左轮重 " + addLength((daleisanzzlz).ToString(), 4) + "kg", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                        Thread.Sleep(200);
                                        ledcontrol.led_display("右轮重 " + addLength((daleisanzylz).ToString(), 4) + "kg", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                        Thread.Sleep(1500);
                                    }
                                    ini.INIIO.saveLogInf("【测轴重】" + "3轴测量完毕:" + daleisanzzlz.ToString() + "+" + daleisanzylz.ToString());
                                    break;
                                // Fourth axle, into the daleisi fields.
                                case 3:
                                    daleisizzlz = leftzz;
                                    daleisizylz = rightzz;
                                    daleisizlz = daleisizzlz + daleisizylz;
                                    realweight = realweight + daleisizlz;
                                    
                                    if (ledcontrol != null)
                                    {
                                        Thread.Sleep(200);
                                        ledcontrol.led_display("左轮重 " + addLength((daleisizzlz).ToString(), 4) + "kg", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                        Thread.Sleep(200);
                                        ledcontrol.led_display("右轮重 " + addLength((daleisizylz).ToString(), 4) + "kg", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                        Thread.Sleep(1500);
                                    }
                                    ini.INIIO.saveLogInf("【测轴重】" + "4轴测量完毕:" + daleisizzlz.ToString() + "+" + daleisizylz.ToString());
                                    break;
                                // Fifth axle, into the daleiwu fields.
                                case 4:
                                    daleiwuzzlz = leftzz;
                                    daleiwuzylz = rightzz;
                                    daleiwuzlz = daleiwuzzlz + daleiwuzylz;
                                    realweight = realweight + daleiwuzlz;
                                    
                                    if (ledcontrol != null)
                                    {
                                        Thread.Sleep(200);
                                        ledcontrol.led_display("左轮重 " + addLength((daleiwuzzlz).ToString(), 4) + "kg", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                        Thread.Sleep(200);
                                        ledcontrol.led_display("右轮重 " + addLength((daleiwuzylz).ToString(), 4) + "kg", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                        Thread.Sleep(1500);
                                    }
                                    ini.INIIO.saveLogInf("【测轴重】" + "5轴测量完毕:" + daleiwuzzlz.ToString() + "+" + daleiwuzylz.ToString());
                                    break;
                                // Sixth axle, into the daleilz fields.
                                case 5:
                                    daleilzzlz = leftzz;
                                    daleilzylz = rightzz;
                                    daleilzlz = daleilzzlz + daleilzylz;
                                    realweight = realweight + daleilzlz;
                                    
                                    if (ledcontrol != null)
                                    {
                                        Thread.Sleep(200);
                                        ledcontrol.led_display("左轮重 " + addLength((daleilzzlz).ToString(), 4) + "kg", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                        Thread.Sleep(200);
                                        ledcontrol.led_display("右轮重 " + addLength((daleilzylz).ToString(), 4) + "kg", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                        Thread.Sleep(1500);
                                    }
                                    ini.INIIO.saveLogInf("【测轴重】" + "6轴测量完毕:" + daleilzzlz.ToString() + "+" + daleilzylz.ToString());
                                    break;
                            }
                            ini.INIIO.saveLogInf("【测轴重】" + zwDisplay[nn] + "测量完毕");
                            // The axle is counted as done here, before the prompts for the next
                            // one.
                            nn = nn + 1;
                            // After the last axle the inner loop ends, and the outer while then
                            // stops because nn equals daleiczs.
                            if (nn >= daleiczs)
                            {
                                if (ledcontrol != null)
                                {
                                    ledcontrol.led_display("\u3000轴重测量完毕\u3000", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                    Thread.Sleep(200);
                                    ledcontrol.led_display("\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                    Thread.Sleep(200);
                                }
                                ini.INIIO.saveLogInf("【测轴重】" + "轴重测量完毕");
                                break;
                            }
                            else
                            {
                                // More axles remain, so show the plate and the next axle's forward
                                // prompt.
                                if (ledcontrol != null)
                                {
                                    Thread.Sleep(200);
                                    ledcontrol.led_display("\u3000" + clhp + "  ", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                    Thread.Sleep(400);
                                    ledcontrol.led_display(zwDisplay[nn] + "\u3000\u3000前进", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                    Thread.Sleep(200);
                                }
                            }
                            // Waits until both sensors read off for 10 consecutive 50 ms checks
                            // (0.5 s), so the weighed axle has cleared before the next one can
                            // build up isjCntSec. Any sensor on restarts the wait.
                            int cons2 = 0;
                            while (cons2 < 10)
                            {
                                if (iszzjgd || iszzcgd)
                                {
                                    cons2 = 0;
                                }
                                else
                                {
                                    cons2 = cons2 + 1;
                                }
                                Thread.Sleep(50);
                            }
                            // nn was already incremented, so this logs the one-based number of the
                            // axle just weighed.
                            ini.INIIO.saveLogInf("【测轴重】" + nn.ToString() + "轴驶出");
                            break;
                        }
                    }
                    else if (!iszzjgd && !iszzcgd)
                    {
                        // Both sensors off for 10 consecutive polls (about 1 s) means the axle
                        // passed without stopping. nn is not advanced, so the same prompt is shown
                        // again and the next arriving axle is weighed as this one.
                        cons1 = cons1 + 1;
                        cons = 0;
                        if (cons1 >= 10)
                        {
                            if (ledcontrol != null)
                            {
                                Thread.Sleep(200);
                                ledcontrol.led_display("\u3000" + clhp + "  ", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                Thread.Sleep(400);
                                ledcontrol.led_display(zwDisplay[nn] + "\u3000\u3000前进", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                Thread.Sleep(200);
                            }
                            ini.INIIO.saveLogInf("【测轴重】通过一轴不测量");
                            break;
                        }
                    }
                    Thread.Sleep(100);
                }
                Thread.Sleep(10);
            }
            // Curb weight is derived only when carTested.ZBZL is set; otherwise
            // vehicleprofile.zbzl is left as it was and nothing is logged.
            if (carTested.ZBZL)
            {
                // For CLLX starting with B or G a further mass is subtracted: it comes from the
                // vcmlogin lookup when GcTestStyle is 0, otherwise from carTested.YL7.
                bool iscarb = carTested.CLLX.StartsWith("B") || carTested.CLLX.StartsWith("G");
                if (iscarb)
                {
                    if (backdata.GcTestStyle == 0)
                    {
                        // Takes the text after the first '(' in clhp and drops its last two
                        // characters. For example, "X(12345)Y" gives "12345)Y" and then "12345". A
                        // clhp with no '(' makes the [1] index throw.
                        string strzjh = clhp.Split(new char[] { '(' })[1];
                        strzjh = strzjh.Remove(strzjh.Length - 2);
                        // qycRecord is a field, so the lookup result stays on the form after this
                        // method.
                        qycRecord = vcmlogin.getCarInfatDetectList(strzjh);
                        int cons2 = 0;
                        // If ZCZBZL does not parse as an integer, only jkyweight is subtracted.
                        // For example, realweight 12000, ZCZBZL 3000 and jkyweight 75 give zbzl
                        // 8925.
                        if (int.TryParse(qycRecord.ZCZBZL, out cons2))
                            vehicleprofile.zbzl = realweight - cons2 - vehicleprofile.jkyweight;
                        else
                            vehicleprofile.zbzl = realweight - vehicleprofile.jkyweight;
                    }
                    else
                    {
                        // int.Parse throws unless YL7 holds an integer string, so this branch
                        // needs YL7 filled.
                        vehicleprofile.zbzl = realweight - int.Parse(carTested.YL7) - vehicleprofile.jkyweight;
                    }
                }
                else
                    vehicleprofile.zbzl = realweight - vehicleprofile.jkyweight;
                // The logged figure is the raw realweight, not the adjusted zbzl.
                ini.INIIO.saveLogInf(carTested.CLHP + "整备质量:" + realweight.ToString());
            }
            
            nn = 0;

            // Reached only after the outer loop has counted daleiczs weighed axles.
            isZzTestFinished = true;
        }

        /// <summary>
        /// Works like testProcess, but a third sensor iszztestgd triggers stop-and-weigh. On its
        /// rising edge, when iscnt exceeds iscnt1, the driver is told to stop and leftzz + rightzz
        /// is polled until steady, then added to totalzl.
        /// </summary>
        private void testProcess_static()
        {
            // iscnt counts rising edges of iszztestgd, and iscnt1 is set to jinzl after each
            // weighing; a new weighing needs iscnt above that value.
            int iscnt = 0;
            int iscnt1 = 0;
            bool isTesting = false;
            string strtestid = "";
            int jinzl = 0;
            int chuzl = 0;
            bool isjgd = false;
            bool iscgd = false;
            bool isjendflag = false;
            bool iscendflag = false;
            bool istestgd = false;
            bool istest = false;
            bool istestend = false;
            int testsec = 0;
            // totalzl sums the settled combined reading of each weighed axle.
            int totalzl = 0;            

            int nStatbleTime = 0;
            int nStatbleWeight = 0;

            List<int> value1List = new List<int>();
            List<int> value2List = new List<int>();
            // Six parallel lists, always appended together, so the logging loop can index all of
            // them by the same position.
            List<int> value3List = new List<int>();
            List<int> value4List = new List<int>();
            List<int> zzleftList = new List<int>();
            List<int> zzrightList = new List<int>();
            // value3testval is the previous combined reading for the stability test; it starts at
            // 0 and carries over from one axle to the next.
            int value3testval = 0;
            // Same double-read wait on iszzdwgd as in testProcess.
            while (!isTesting)
            {
                if (iszzdwgd == true)
                {
                    Thread.Sleep(50);
                    if (iszzdwgd == true)
                    {
                        isTesting = true;
                    }
                }
                Thread.Sleep(100);
            }
            while (isTesting || jinzl > chuzl)
            {
                if (testsec > 1000)
                {
                    break;
                }
                if (iszzjgd)
                {
                    if (!isjgd)
                    {
                        jinzl = jinzl + 1;
                        isjgd = true;
                    }
                }
                else
                {
                    isjgd = false;
                    isjendflag = false;
                }
                if (iszzcgd)
                {
                    if (!iscgd)
                    {
                        chuzl = chuzl + 1;
                        iscgd = true;
                    }
                }
                else
                {
                    iscgd = false;
                    iscendflag = false;
                }
                // Rising edge of the weigh sensor. For example, on the first axle jinzl is 1 and
                // iscnt is 1 > iscnt1 0, so it is weighed and iscnt1 becomes 1. The second axle
                // brings jinzl and iscnt to 2, which again exceeds 1.
                if (iszztestgd)
                {
                    if (!istestgd)
                    {
                        iscnt = iscnt + 1;
                        istestgd = true;
                        if (iscnt > iscnt1)
                        {
                            // Output goes to the first non-null of ledcontrol, ledOfTongji,
                            // ledoffst and ledyw; if all are null, only the waiting and weighing
                            // run.
                            if (ledcontrol != null)
                                ledcontrol.led_display("\u3000\u3000停车称重\u3000\u3000", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                            else if (ledOfTongji != null)
                                ledOfTongji.writeLed("停车称重", 2);
                            else if (ledoffst != null)
                            {
                                ledoffst.writeLed(clhp, "停车称重");
                            }
                            else if (ledyw != null)
                            {
                                ledyw.writeLed(clhp + " 停车称重", 2);
                            }
                            Thread.Sleep(400);
                            int cons = 0;
                            // Stability wait: each 100 ms poll compares the new combined weight
                            // with the previous one. A change below StableWeight adds 1 to cons
                            // and a larger change resets it, so StatbleTime 10 needs ten steady
                            // polls in a row, about 1 s. Entry and exit edges are not tracked
                            // during this wait.
                            while (cons < zbzlconfigdata.StatbleTime)
                            {
                                if (Math.Abs(leftzz + rightzz - value3testval) < zbzlconfigdata.StableWeight)
                                {
                                    cons = cons + 1;
                                }
                                else
                                {
                                    cons = 0;
                                }
                                // The reference is updated every poll, so neighbouring polls are
                                // compared, not a fixed baseline. A drift smaller than
                                // StableWeight per poll still counts as steady.
                                value3testval = leftzz + rightzz;
                                string strz = "轴重:" + addLength(value3testval.ToString(), 7);
                                if (ledcontrol != null)
                                    ledcontrol.led_display(strz + " ", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                else if (ledOfTongji != null)
                                    ledOfTongji.writeLed(strz + " ", 5);
                                else if (ledoffst != null)
                                {
                                    ledoffst.writeLed(clhp, strz + " ");
                                }
                                else if (ledyw != null)
                                {
                                    ledyw.writeLed(clhp + " " + strz + " ", 2);
                                }
                                // Samples taken during the wait are logged with the rest.
                                value1List.Add(jinzl);
                                value2List.Add(chuzl);
                                value3List.Add(iscnt);
                                value4List.Add(iscnt1);
                                zzleftList.Add(leftzz);
                                zzrightList.Add(rightzz);

                                Thread.Sleep(100);
                            }
                            if (ledcontrol != null)
                                ledcontrol.led_display("\u3000\u3000继续前行\u3000\u3000", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                            else if (ledOfTongji != null)
                                ledOfTongji.writeLed("继续前行", 2);
                            else if (ledoffst != null)
                            {
                                ledoffst.writeLed(clhp, "继续前行");
                            }
                            else if (ledyw != null)
                            {
                                ledyw.writeLed(clhp + " 继续前行", 2);
                            }
                            // iscnt1 takes the entry count at this moment, and the next weighing
                            // needs iscnt to exceed it.
                            iscnt1 = jinzl;
                            // Adds the last reading from the stability loop, not a fresh one.
                            totalzl = totalzl + value3testval;
                        }
                    }
                }
                else
                {
                    istestgd = false;
                    istestend = false;
                }
                // Same occupancy timing as testProcess: isTesting drops after 101 clear ticks, and
                // 1001 force the exit.
                if (iszzdwgd == false)
                {
                    testsec = testsec + 1;
                    if (testsec > 100)
                    {
                        isTesting = false;
                    }
                }
                else
                {
                    testsec = 0;
                }
                if (jinzl > chuzl)
                {
                    value1List.Add(jinzl);
                    value2List.Add(chuzl);
                    value3List.Add(iscnt);
                    value4List.Add(iscnt1);
                    zzleftList.Add(leftzz);
                    zzrightList.Add(rightzz);
                }
                Thread.Sleep(10);
            }

            // Here zbzl is derived without any ZBZL check. The B/G subtraction and the clhp
            // parsing work as in testProcess_staticDlzz.
            bool iscarb = carTested.CLLX.StartsWith("B") || carTested.CLLX.StartsWith("G");
            if (iscarb)
            {
                if (backdata.GcTestStyle == 0)
                {
                    string strzjh = clhp.Split(new char[] { '(' })[1];
                    strzjh = strzjh.Remove(strzjh.Length - 2);
                    qycRecord = vcmlogin.getCarInfatDetectList(strzjh);
                    int cons = 0;
                    if (int.TryParse(qycRecord.ZCZBZL, out cons))
                        vehicleprofile.zbzl = totalzl - cons - vehicleprofile.jkyweight;
                    else
                        vehicleprofile.zbzl = totalzl - vehicleprofile.jkyweight;
                }
                else
                {
                    vehicleprofile.zbzl = totalzl - int.Parse(carTested.YL7) - vehicleprofile.jkyweight;
                }
            }
            else
                vehicleprofile.zbzl = totalzl - vehicleprofile.jkyweight;
            
            // Each list becomes a comma-separated string with a trailing comma; for example,
            // counts 1, 1, 2 give "1,1,2,".
            string strResult = "";
            string strResult1 = "";
            string strResult2 = "";
            string strResult3 = "";
            string strResult4 = "";
            string strResult5 = "";
           
            // Indexing every list by value1List's count holds because each append adds to all six.
            for (int resultForm = 0; resultForm < value1List.Count(); resultForm++)
            {
                strResult = strResult + value1List[resultForm] + ",";
                strResult1 = strResult1 + value2List[resultForm] + ",";
                strResult2 = strResult2 + value3List[resultForm] + ",";
                strResult3 = strResult3 + value4List[resultForm] + ",";
                strResult4 = strResult4 + zzleftList[resultForm] + ",";
                strResult5 = strResult5 + zzrightList[resultForm] + ",";
            }
            ini.INIIO.saveLogInf(carTested.CLHP + "轴数进:" + strResult);
            ini.INIIO.saveLogInf(carTested.CLHP + "轴数出:" + strResult1);
            ini.INIIO.saveLogInf(carTested.CLHP + "轴数测试:" + strResult2);
            ini.INIIO.saveLogInf(carTested.CLHP + "轴数完成:" + strResult3);
            ini.INIIO.saveLogInf(carTested.CLHP + "左轴重:" + strResult4);
            ini.INIIO.saveLogInf(carTested.CLHP + "右轴重:" + strResult5);
            // Logs the raw totalzl, not the adjusted zbzl.
            ini.INIIO.saveLogInf(carTested.CLHP + "整备质量:" + totalzl.ToString());

            isTesting = false;
            value1List.Clear();
            value2List.Clear();
            zzleftList.Clear();
            zzrightList.Clear();
            value3List.Clear();
            value4List.Clear();
            totalzl = 0;
            jinzl = 0;
            chuzl = 0;
            istest = false;
            isjgd = false;
            iscgd = false;
            istestgd = false;
            isjendflag = false;
            iscendflag = false;
            testsec = 0;
            iscnt = 0;
            iscnt1 = 0;

            // Set last, after the results have been logged.
            isZzTestFinished = true;
        }

        /// <summary>
        /// Single-platform stop-and-weigh. After a loaded vehicle is detected, it weighs an axle
        /// each time a new one has entered, no extra one has left and both sensors are clear. It
        /// ends once the combined reading stays below LoadometerXz for more than 50 polls.
        /// </summary>
        private void testProcess_Longyou()
        {
            int iscnt = 0;
            int iscnt1 = 0;
            bool isTesting = false;
            string strtestid = "";
            int jinzl = 0;
            int chuzl = 0;
            // chengzl is the previous combined reading for the stability test.
            int chengzl = 0;
            int realjinzl = 0;
            bool isjgd = false;
            bool iscgd = false;
            bool isjendflag = false;
            bool iscendflag = false;
            bool istestgd = false;
            bool istest = false;
            bool istestend = false;

            int nStatbleTime = 0;
            int nStatbleWeight = 0;

            // totalweight sums one reading per weighed axle.
            int totalweight = 0;
            int testsec = 0;
            List<int> resValList = new List<int>();
            // Start messages go to the LED and, through Msg, to the on-screen labels; both are
            // skipped when ledcontrol is null.
            if (ledcontrol != null)
            {
                ledcontrol.led_display("整备质量检验开始", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                Msg(labelts1, panelts1, "整备质量检验开始", System.Drawing.Color.LightCoral);
                Thread.Sleep(200);
                ledcontrol.led_display("\u3000请上称台称重\u3000", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                Msg(labelts2, panelts2, "请上称台称重", System.Drawing.Color.LightCoral);
            }
            Thread.Sleep(1000);
            // Waits, with no timeout, until the entry sensor is on and leftzz + rightzz reaches
            // LoadometerXz.
            while (!iszzjgd || leftzz + rightzz < zbzlconfigdata.LoadometerXz)
            {
                Thread.Sleep(100);
            }

            // jinzl1 and chuzl1 count entry and exit edges. chengzl1 is the entry count as of the
            // last weighing, so jinzl1 > chengzl1 means a new axle has entered since then.
            bool isTesting1 = true;
            int outcons = 0;
            int jinzl1 = 0;
            int chuzl1 = 0;
            int chengzl1 = 0;
            while (isTesting1)
            {
                Thread.Sleep(100);
                if (iszzjgd)
                {
                    if (!isjgd)
                    {
                        jinzl1 = jinzl1 + 1;
                        isjgd = true;
                    }
                }
                else
                {
                    isjgd = false;
                }
                if (iszzcgd)
                {
                    if (!iscgd)
                    {
                        chuzl1 = chuzl1 + 1;
                        iscgd = true;
                    }
                }
                else
                {
                    iscgd = false;
                }
                // Weigh condition: a new entry since the last weighing, exits equal to chengzl1,
                // and both sensors off. For example, on the first axle jinzl1 is 1 and chuzl1 and
                // chengzl1 are 0, so once it clears the entry sensor it is weighed and chengzl1
                // becomes 1. The next axle raises jinzl1 to 2 but is weighed only after chuzl1
                // reaches 1.
                if (jinzl1 > chengzl1)
                {
                    if (chuzl1 == chengzl1)
                    {
                        if (iszzjgd == false && iszzcgd == false)
                        {
                            if (ledcontrol != null)
                            {
                                ledcontrol.led_display("\u3000\u3000停车称重\u3000\u3000", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                Msg(labelts2, panelts2, "停车称重", System.Drawing.Color.LightCoral);
                            }
                            else if (ledOfTongji != null)
                                ledOfTongji.writeLed("停车称重", 2);
                            else if (ledoffst != null)
                            {
                                ledoffst.writeLed(clhp, "停车称重");
                            }
                            else if (ledyw != null)
                            {
                                ledyw.writeLed(clhp + " 停车称重", 2);
                            }
                            int cons = 0;
                            // Unlike testProcess_static, edges are still counted during the
                            // stability wait, so entries and exits in that time are not missed.
                            while (cons < zbzlconfigdata.StatbleTime)
                            {
                                if (iszzjgd)
                                {
                                    if (!isjgd)
                                    {
                                        jinzl1 = jinzl1 + 1;
                                        isjgd = true;
                                    }
                                }
                                else
                                {
                                    isjgd = false;
                                }
                                if (iszzcgd)
                                {
                                    if (!iscgd)
                                    {
                                        chuzl1 = chuzl1 + 1;
                                        iscgd = true;
                                    }
                                }
                                else
                                {
                                    iscgd = false;
                                }
                                // Same neighbour-to-neighbour stability test as
                                // testProcess_static, with chengzl as the previous reading.
                                if (Math.Abs(leftzz + rightzz - chengzl) < zbzlconfigdata.StableWeight)
                                {
                                    cons = cons + 1;
                                }
                                else
                                {
                                    cons = 0;
                                }
                                chengzl = leftzz + rightzz;
                                string strz = "轴重:" + addLength(chengzl.ToString(), 7);
                                if (ledcontrol != null)
                                {
                                    ledcontrol.led_display(strz + " ", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                    // The label shows the reading and the entry, exit and weighed
                                    // counts.
                                    Msg(labelts2, panelts2, chengzl.ToString() +"|进"+ jinzl1.ToString() + "|出" + chuzl1.ToString()+ "|称"+chengzl1.ToString(), System.Drawing.Color.LightCoral);
                                }
                                else if (ledOfTongji != null)
                                    ledOfTongji.writeLed(strz + " ", 5);
                                else if (ledoffst != null)
                                {
                                    ledoffst.writeLed(clhp, strz + " ");
                                }
                                else if (ledyw != null)
                                {
                                    ledyw.writeLed(clhp + " " + strz + " ", 2);
                                }
                                Thread.Sleep(100);
                            }
                            // Adds a fresh leftzz + rightzz read, which can differ from the last
                            // steady poll by whatever changed after it.
                            totalweight = totalweight + leftzz + rightzz;
                            // Marks the entries so far as weighed, so the weigh condition stays
                            // false until another entry edge.
                            chengzl1 = jinzl1;
                            if (ledcontrol != null)
                            {
                                ledcontrol.led_display("\u3000\u3000继续前行\u3000\u3000", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                Msg(labelts2, panelts2, "继续前行", System.Drawing.Color.LightCoral);
                            }
                            else if (ledOfTongji != null)
                                ledOfTongji.writeLed("继续前行", 2);
                            else if (ledoffst != null)
                            {
                                ledoffst.writeLed(clhp, "继续前行");
                            }
                            else if (ledyw != null)
                            {
                                ledyw.writeLed(clhp + " 继续前行", 2);
                            }
                        }
                    }
                }
                // Exit test: the combined weight stays below LoadometerXz for more than 50
                // consecutive polls, at least 5 s at 100 ms each; any reading at or above it
                // resets the count.
                if (leftzz + rightzz < zbzlconfigdata.LoadometerXz)
                {
                    outcons = outcons + 1;
                }
                else
                {
                    outcons = 0;
                }
                if (outcons > 50)
                {
                    break;
                }
            }

            // Same curb-weight derivation from totalweight, with no ZBZL check.
            bool iscarb = carTested.CLLX.StartsWith("B") || carTested.CLLX.StartsWith("G");
            if (iscarb)
            {
                if (backdata.GcTestStyle == 0)
                {
                    string strzjh = clhp.Split(new char[] { '(' })[1];
                    strzjh = strzjh.Remove(strzjh.Length - 2);
                    qycRecord = vcmlogin.getCarInfatDetectList(strzjh);
                    int cons = 0;
                    if (int.TryParse(qycRecord.ZCZBZL, out cons))
                        vehicleprofile.zbzl = totalweight - cons - vehicleprofile.jkyweight;
                    else
                        vehicleprofile.zbzl = totalweight - vehicleprofile.jkyweight;
                }
                else
                {
                    vehicleprofile.zbzl = totalweight - int.Parse(carTested.YL7) - vehicleprofile.jkyweight;
                }
            }
            else
                vehicleprofile.zbzl = totalweight - vehicleprofile.jkyweight;
            // Finish message: ledcontrol clears the second row area and shows the plate and done;
            // otherwise the first non-null of the other LED objects is used.
            if (ledcontrol != null)
            {
                ledcontrol.led_clear(0, 32, 32, 32, 8);
                Thread.Sleep(200);
                ledcontrol.led_display("\u3000" + clhp + "  ", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                Msg(labelts1, panelts1, clhp, System.Drawing.Color.LightCoral);
                Thread.Sleep(200);
                ledcontrol.led_display("\u3000\u3000称重完毕\u3000\u3000", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                Msg(labelts2, panelts2, "称重完毕", System.Drawing.Color.LightCoral);
            }
            else if (ledOfTongji != null)
            {
                Thread.Sleep(200);
                ledOfTongji.writeLed(clhp, 2);
                Thread.Sleep(200);
                ledOfTongji.writeLed("称重完毕", 5);
            }
            else if (ledoffst != null)
            {
                ledoffst.writeLed(clhp, "称重完毕");
            }
            else if (ledyw != null)
            {
                ledyw.writeLed(clhp + " 称重完毕", 2);
            }
            // Called whichever LED exists, so the label shows completion even with no LED.
            Msg(labelts2, panelts2, "称重完毕", System.Drawing.Color.LightCoral);
            // The flag is set before the final 500 ms pause, so it is already true while the
            // method still sleeps.
            isZzTestFinished = true;
            Thread.Sleep(500);
        }
        #endregion 




    }
}
