/*
 * Runs the weighing steps of the vehicle test and works out vehicleprofile.zbzl, the figure logged
 * as 整备质量, from measured weight. testLoadmeterProcess reads one platform weight after it settles
 * or after the operator confirms it. testProcess_RemoteControl adds up load groups recorded by key
 * presses. caculate splits recorded sample lists into segments by axle counts. All three subtract
 * vehicleprofile.jkyweight, and for CLLX starting with "B" or "G" also a value from a record
 * lookup or from carTested.YL7. The two test routines set isZzTestFinished once the result is
 * logged, and stopTest stops an active run and clears its flags.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Emgu.CV;
using SYS_MODEL;
using System.Threading;
using Dynamometer;
using LedControl;
using VCM100login;
using daLeiInter;
using zhInter;
using xinDunInter;
using zalviTo;
using shangRaoInter;
using gxlzInter;
using anhuiInter;
using yzxInter;
using ksbInter;
using ini;
using bhInter;
using xlyInter;
namespace vehicleContour
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Blocks the calling thread, polling every 200 ms until badbconfig.weight reaches
        /// zbzlconfigdata.LoadometerXz; this wait has no timeout, so the method returns only once a
        /// load is present and the later stable or confirmed step is done.
        /// </summary>
        void testLoadmeterProcess()
        {
            // Only the first non-null sign in the order ledcontrol, ledOfTongji, ledoffst is
            // written, and the same chain is reused for every status message below; the 200 ms
            // sleeps space out successive writes to the same sign.
            if (ledcontrol != null)
            {
                ledcontrol.led_clear(0, 32, 32, 32, 8);
                Thread.Sleep(200);
                // Row at y=0 carries the plate string clhp and row at y=32 carries the status
                // text, so each status change clears only the lower row first.
                ledcontrol.led_display("　" + clhp + "  ", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4,10);
                Thread.Sleep(200);
                ledcontrol.led_display("　准备进行称重　", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
            }
            else if (ledOfTongji != null)
            {
                Thread.Sleep(200);
                ledOfTongji.writeLed(clhp, 2);
                Thread.Sleep(200);
                ledOfTongji.writeLed("准备进行称重", 5);
            }
            else if (ledoffst != null)
            {
                ledoffst.writeLed(clhp, "准备进行称重");
            }
            Msg(labelts2, panelts2, "准备进行称重", Color.LightCoral);
            while ((badbconfig.weight) < zbzlconfigdata.LoadometerXz) Thread.Sleep(200);
            // Adds a fixed 2 s pause after the threshold is crossed so the vehicle can come fully
            // onto the platform before sampling starts.
            Thread.Sleep(2000);
            // DbMakesureStyle 0 selects automatic stability detection; any other value waits for
            // the operator to press buttonMakeSure.
            if (zbzlconfigdata.DbMakesureStyle == 0)
            {
                if (ledcontrol != null)
                {
                    ledcontrol.led_clear(0, 32, 32, 32, 8);
                    Thread.Sleep(200);
                    ledcontrol.led_display("　" + clhp + "  ", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                    Thread.Sleep(200);
                    ledcontrol.led_display("　等待数据稳定　", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                }
                else if (ledOfTongji != null)
                {
                    Thread.Sleep(200);
                    ledOfTongji.writeLed(clhp, 2);
                    Thread.Sleep(200);
                    ledOfTongji.writeLed("等待数据稳定", 5);
                }
                else if (ledoffst != null)
                {
                    ledoffst.writeLed(clhp, "等待数据稳定");
                }
               
                Msg(labelts2, panelts2, "等待数据稳定", Color.LightCoral);
                List<double> weightList = new List<double>();
                // Window length is StatbleTime/200 samples taken 200 ms apart, so it spans about
                // StatbleTime ms; e.g. 3000 gives 15 samples, while anything under 1000 (999/200 =
                // 4 by integer division) is raised to the minimum of 5.
                int listCount = zbzlconfigdata.StatbleTime / 200;
                int j = 0;
                if (listCount < 5) listCount = 5;
                // Fills the whole window before any stability test, so Max and Min below never run
                // on an empty list.
                while (weightList.Count < listCount)
                {
                    weightList.Add((badbconfig.weight));
                    Thread.Sleep(200);
                }
                // Slides the window one sample at a time until the spread max-min is within
                // StableWeight or 25 extra samples (about 5 s) have passed; e.g. readings
                // 1500,1510,1505,1520,1498 have spread 22, so with StableWeight 20 it slides
                // again. After 25 slides it continues even if still unstable.
                while (weightList.Max() - weightList.Min() > zbzlconfigdata.StableWeight && j < 25)
                {
                    j++;
                    weightList.Add((badbconfig.weight));
                    weightList.RemoveAt(0);
                    Thread.Sleep(200);
                }
                // Front photo is started once the window is stable or the retry limit is reached,
                // before the status changes to weighing; the back photo follows the message.
                startCaptureZbzlFrontThread("tempFront.jpeg");
                if (ledcontrol != null)
                {
                    ledcontrol.led_clear(0, 32, 32, 32, 8);
                    Thread.Sleep(200);
                    ledcontrol.led_display("　" + clhp + "  ", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                    Thread.Sleep(200);
                    ledcontrol.led_display("　　进行称重　　", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                }
                else if (ledOfTongji != null)
                {
                    Thread.Sleep(200);
                    ledOfTongji.writeLed(clhp, 2);
                    Thread.Sleep(200);
                    ledOfTongji.writeLed("进行称重", 5);
                }
                else if (ledoffst != null)
                {
                    ledoffst.writeLed(clhp, "进行称重");
                }
                
                Msg(labelts2, panelts2, "进行称重", Color.LightCoral);
                startCaptureZbzlBackThread("tempBack.jpeg");

            }
            else
            {
                // Flag is cleared before the button is shown so a confirmation from an earlier run
                // cannot end this wait; this method only reads it afterwards, so other code has to
                // set it.
                isDbMakedSure = false;
                setControlVisible(buttonMakeSure, true);
                if (ledcontrol != null)
                {
                    ledcontrol.led_clear(0, 32, 32, 32, 8);
                    Thread.Sleep(200);
                    ledcontrol.led_display("　" + clhp + "  ", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                    Thread.Sleep(200);
                    ledcontrol.led_display("　等待数据确认　", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                }
                else if (ledOfTongji != null)
                {
                    Thread.Sleep(200);
                    ledOfTongji.writeLed(clhp, 2);
                    Thread.Sleep(200);
                    ledOfTongji.writeLed("等待数据确认", 5);
                }
                else if (ledoffst != null)
                {
                    ledoffst.writeLed(clhp, "等待数据确认");
                }
                // After this message the thread polls isDbMakedSure every 500 ms with no timeout,
                // then hides the button and starts both photos back to back.
                Msg(labelts2, panelts2, "等待数据确认", Color.LightCoral);
                while (!isDbMakedSure) Thread.Sleep(500);
                setControlVisible(buttonMakeSure, false);
                startCaptureZbzlFrontThread("tempFront.jpeg");
                startCaptureZbzlBackThread("tempBack.jpeg");
            }
            // Waits 1 s more, then takes a single reading truncated to int as the gross weight;
            // the samples from the stability window are not averaged into it.
            Thread.Sleep(1000);
            int bigWeight = (int)badbconfig.weight;
            // Only CLLX values starting with "B" or "G" take the extra deduction below; every
            // other type subtracts just jkyweight.
            bool isHuoche = (carTested.CLLX.StartsWith("B") || carTested.CLLX.StartsWith("G"));
            if (isHuoche)
            {
                // GcTestStyle 0 takes the deduction from a record fetched through vcmlogin; any
                // other value parses it from carTested.YL7.
                if (backdata.GcTestStyle == 0)
                {
                    // Takes the text after the first '(' in clhp and drops its last two
                    // characters, e.g. "P(1234)X" gives "1234)X" then "1234"; a clhp without '('
                    // throws IndexOutOfRangeException here, and a remainder shorter than two
                    // characters makes Remove throw.
                    string tstr = clhp.Split('(')[1];
                    tstr = tstr.Remove(tstr.Length - 2);
                    qycRecord = vcmlogin.getCarInfatDetectList(tstr);
                    int jlWeight = 0;
                    // If ZCZBZL parses as an int it is subtracted as well, e.g. 5000 - 800 - 75 =
                    // 4125; if it does not parse, only jkyweight is subtracted, e.g. 5000 - 75 =
                    // 4925.
                    if (int.TryParse(qycRecord.ZCZBZL, out jlWeight))
                        vehicleprofile.zbzl = bigWeight - jlWeight - vehicleprofile.jkyweight;
                    else
                        vehicleprofile.zbzl = bigWeight - vehicleprofile.jkyweight;
                }
                else
                {
                    // int.Parse throws FormatException when YL7 is not an integer, which leaves
                    // the method before the log line, the final message and isZzTestFinished.
                    vehicleprofile.zbzl = bigWeight - int.Parse(carTested.YL7) - vehicleprofile.jkyweight;
                }
            }
            else
                vehicleprofile.zbzl = bigWeight - vehicleprofile.jkyweight;
            // Logs gross weight, jkyweight and the resulting zbzl together so the subtraction can
            // be checked from the log alone.
            INIIO.saveLogInf(carTested.CLHP + "总质量:" + bigWeight.ToString() + "  驾控员质量:" + vehicleprofile.jkyweight.ToString() + "  整备质量:" + vehicleprofile.zbzl.ToString());

            if (ledcontrol != null)
            {
                ledcontrol.led_clear(0, 32, 32, 32, 8);
                Thread.Sleep(200);
                ledcontrol.led_display("　" + clhp + "  ", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                Thread.Sleep(200);
                ledcontrol.led_display("　　称重完毕　　", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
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
            Msg(labelts2, panelts2, "称重完毕", Color.LightCoral);
            // isZzTestFinished is set only after zbzl has been computed and logged, so code
            // polling it sees a complete result.
            isZzTestFinished = true;
            Thread.Sleep(500);
        }

        /// <summary>
        /// Records load groups by key code, read from gab100 when IsContainMcu is set and from
        /// gab_mcu otherwise, or from monitorkey, which the monitor panel can set with the same
        /// codes: 4 records, 7 undoes the last group, 3 stores zero points, 8 finishes. The loop
        /// has no other exit than code 8.
        /// </summary>
        void testProcess_RemoteControl()
        {
            setPanelVisible(panelMonitor, true);
            // This first flag only decides whether frontzz is added into each live reading; it is
            // replaced later by the "B"/"G" test that controls the deduction.
            bool isHuoche = (carTested.CLLX.StartsWith("M") || carTested.CLLX.StartsWith("N"));

            int cishu = 0;
            int lastaxisLoad = 0;
            int currentaxisLoad = 0;
            int axisLoadTotal = 0;
            List<int> axisLoadList = new List<int>();
            bool isFinished = false;
            // Clears any pending key on the active device and monitorkey so a leftover press is
            // not taken as the first group.
            if (fpgaconfigdata.IsContainMcu) gab100.Set_ClearKey();
            else gab_mcu.Set_ClearKey();
            monitorkey = 0;
            Thread.Sleep(100);
            while (!isFinished)
            {
                // Labels cover groups 0 to 6 only; from the eighth group on ctstr stays empty, but
                // recording still works.
                string ctstr="";
                switch (cishu)
                {
                    case 0:
                        ctstr = "一组:";
                        break;
                    case 1:
                        ctstr = "二组:";
                        break;
                    case 2:
                        ctstr = "三组:";
                        break;
                    case 3:
                        ctstr = "四组:";
                        break;
                    case 4:
                        ctstr = "五组:";
                        break;
                    case 5:
                        ctstr = "六组:";
                        break;
                    case 6:
                        ctstr = "七组:";
                        break;
                }
                Thread.Sleep(100);
                // leftzz, rightzz and frontzz are only read in this loop, so the live value
                // depends on other code updating them between passes.
                currentaxisLoad = isHuoche ? this.leftzz + rightzz + frontzz : leftzz + rightzz;
                if (ledcontrol != null) ledcontrol.led_display("轴重:" + addLength(currentaxisLoad.ToString(), 5) + "kg", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                else if (ledOfTongji != null) ledOfTongji.writeLed("轴重:" + addLength(currentaxisLoad.ToString(), 5) + "kg", 2);
                Thread.Sleep(100);
                if (fpgaconfigdata.IsContainMcu)
                {
                    // Keys are checked in the order 4, 7, 3, 8, and each handled code is cleared
                    // on the device and in monitorkey so one press acts once.
                    if ((this.gab100.keynumber == 4) || monitorkey == 4)
                    {
                        // After this Add the list holds cishu+1 items, so axisLoadList[cishu]
                        // below is the value just stored; the add and increment here and the
                        // remove and decrement on key 7 keep Count equal to cishu.
                        axisLoadList.Add(currentaxisLoad);
                        // Under this network mode with Area 8 the front photo is taken with its
                        // own file name on the first group only; every other case just logs that
                        // it was not taken.
                        if (backdata.NetMode == netmode_大雷联网 && backdata.Area == 8 && ctstr=="一组:")
                        {
                            startCaptureZbzlFrontThread("tempFrontZbzl.jpeg");
                            INIIO.saveLogInf("自贡联网已拍整备质量前照");
                        }
                        else INIIO.saveLogInf("自贡联网未拍整备质量前照");
                        if (ledcontrol != null) ledcontrol.led_display(ctstr + addLength(axisLoadList[cishu].ToString(), 5) + " √", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                        else if (ledOfTongji != null) ledOfTongji.writeLed(ctstr + addLength(axisLoadList[cishu].ToString(), 5) + " √", 5);
                        if (ledoffst != null) ledoffst.writeLed("轴重:" + addLength(currentaxisLoad.ToString(), 5) + "kg", ctstr + addLength(axisLoadList[cishu].ToString(), 5) + " √");
                        else if (ledyw != null) ledyw.writeLed("轴重:" + addLength(currentaxisLoad.ToString(), 5) + " " + ctstr + addLength(axisLoadList[cishu].ToString(), 5) + " √", 2);
                        // The first recorded group writes status "5" to the status file and, for
                        // areas other than 8, starts the normal front photo.
                        if (cishu == 0)
                        {
                            writeStatusFile(carTested.CLID, carTested.CLHP, carTested.Hpzl, "5", "整备质量开始测量");
                            if (backdata.Area!=8)
                                startCaptureZbzlFrontThread("tempFront.jpeg");
                        }
                        // The 1 s sleep after recording stops one held key from storing several
                        // groups.
                        cishu++;
                        gab100.Set_ClearKey();
                        monitorkey = 0;
                        Thread.Sleep(1000);
                    }
                    else if ((this.gab100.keynumber == 7) || monitorkey == 7)
                    {
                        // Key 7 drops the most recent group and steps the label back; with no
                        // groups recorded it only clears the key.
                        if (cishu >= 1)
                        {
                            axisLoadList.RemoveAt(cishu - 1);
                            --cishu;
                        }
                        gab100.Set_ClearKey();
                        monitorkey = 0;
                    }
                    else if ((this.gab100.keynumber == 3) || monitorkey == 3)
                    {

                        // Stores the current raw CHADBUF values as zero points for the left, right
                        // and front channels; channel numbers in chanelconfigdata are 1-based,
                        // hence the -1, and each value is written to appConfig.ini under the
                        // startup folder.
                        leftzzzero = this.gab100.CHADBUF[chanelconfigdata.LEFTZZ - 1];
                        INIIO.WritePrivateProfileString("扭力系数", "左轴重零点", leftzzzero.ToString(), startup + "\\appConfig.ini");
                        rightzzzero = this.gab100.CHADBUF[chanelconfigdata.RIGHTZZ - 1];
                        INIIO.WritePrivateProfileString("扭力系数", "右轴重零点", rightzzzero.ToString(), startup + "\\appConfig.ini");
                        frontzzzero = this.gab100.CHADBUF[chanelconfigdata.FrontZz - 1];
                        INIIO.WritePrivateProfileString("扭力系数", "前轮重零点", frontzzzero.ToString(), startup + "\\appConfig.ini");
                        Thread.Sleep(300);
                        gab100.Set_ClearKey();
                        monitorkey = 0;
                    }
                    else if ((this.gab100.keynumber == 8) || monitorkey == 8)
                    {
                        // Key 8 writes status "6", ends the loop and starts the back photo: the
                        // normal name for areas other than 8, and the separate name for Area 8
                        // under this network mode.
                        writeStatusFile(carTested.CLID, carTested.CLHP, carTested.Hpzl, "6", "整备质量测量完毕");
                        isFinished = true;
                        Thread.Sleep(300);
                        gab100.Set_ClearKey();
                        monitorkey = 0;
                        if (backdata.Area != 8)
                        {
                            startCaptureZbzlBackThread("tempBack.jpeg");
                        }
                        if (backdata.NetMode == netmode_大雷联网 && backdata.Area == 8)
                        {
                            startCaptureZbzlBackThread("tempBackZbzl.jpeg");
                            INIIO.saveLogInf("已拍整备质量后照");
                        }
                    }
                    else
                    {
                        // With no key pressed the pending group shows a dash placeholder next to
                        // its label, while the upper row keeps the live load.
                        if (ledcontrol != null) ledcontrol.led_display(ctstr + "----- -", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                        else if (ledOfTongji != null) ledOfTongji.writeLed(ctstr + "----- -", 5);
                        if (ledoffst != null) ledoffst.writeLed("轴重:" + addLength(currentaxisLoad.ToString(), 5) + "kg", ctstr + "----- -");
                        else if (ledyw != null) ledyw.writeLed("轴重:" + addLength(currentaxisLoad.ToString(), 5) + " " + ctstr + "----- -", 2);
                    }
                }
                else
                {
                    // Same key handling as the branch above, with key state taken from gab_mcu.
                    if ((this.gab_mcu.keynumber == 4) || monitorkey == 4)
                    {
                        axisLoadList.Add(currentaxisLoad);
                        if (backdata.NetMode == netmode_大雷联网 && backdata.Area == 8 && ctstr == "一组:")
                        {
                            startCaptureZbzlFrontThread("tempFrontZbzl.jpeg");
                            INIIO.saveLogInf("已拍整备质量前照");
                        }
                        else INIIO.saveLogInf("未拍整备质量前照");
                        if (ledcontrol != null) ledcontrol.led_display(ctstr + addLength(axisLoadList[cishu].ToString(), 5) + " √", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                        else if (ledOfTongji != null) ledOfTongji.writeLed(ctstr + addLength(axisLoadList[cishu].ToString(), 5) + " √", 5);
                        if (ledoffst != null) ledoffst.writeLed("轴重:" + addLength(currentaxisLoad.ToString(), 5) + "kg", ctstr + addLength(axisLoadList[cishu].ToString(), 5) + " √");
                        else if (ledyw != null) ledyw.writeLed("轴重:" + addLength(currentaxisLoad.ToString(), 5) + " " + ctstr + addLength(axisLoadList[cishu].ToString(), 5) + " √", 2);
                        if (cishu == 0)
                        {
                            writeStatusFile(carTested.CLID, carTested.CLHP, carTested.Hpzl, "5", "整备质量开始测量");
                            if (backdata.Area != 8)
                                startCaptureZbzlFrontThread("tempFront.jpeg");
                        }
                        cishu++;
                        gab_mcu.Set_ClearKey();
                        monitorkey = 0;
                        Thread.Sleep(1000);
                    }
                    else if ((this.gab_mcu.keynumber == 7) || monitorkey == 7)
                    {
                        if (cishu >= 1)
                        {
                            axisLoadList.RemoveAt(cishu - 1);
                            --cishu;
                        }
                        gab_mcu.Set_ClearKey();
                        monitorkey = 0;
                    }
                    else if ((this.gab_mcu.keynumber == 3) || monitorkey == 3)
                    {
                        leftzzzero = this.gab100.CHADBUF[chanelconfigdata.LEFTZZ - 1];
                        INIIO.WritePrivateProfileString("扭力系数", "左轴重零点", leftzzzero.ToString(), startup + "\\appConfig.ini");
                        rightzzzero = this.gab100.CHADBUF[chanelconfigdata.RIGHTZZ - 1];
                        INIIO.WritePrivateProfileString("扭力系数", "右轴重零点", rightzzzero.ToString(), startup + "\\appConfig.ini");
                        frontzzzero = this.gab100.CHADBUF[chanelconfigdata.FrontZz - 1];
                        INIIO.WritePrivateProfileString("扭力系数", "前轮重零点", frontzzzero.ToString(), startup + "\\appConfig.ini");
                        gab_mcu.Set_ClearKey();
                        monitorkey = 0;
                    }
                    else if ((this.gab_mcu.keynumber == 8) || monitorkey == 8)
                    {
                        writeStatusFile(carTested.CLID, carTested.CLHP, carTested.Hpzl, "6", "整备质量测量完毕");
                        isFinished = true;
                        gab_mcu.Set_ClearKey();
                        monitorkey = 0;
                        if (backdata.Area != 8)
                            startCaptureZbzlBackThread("tempBack.jpeg");
                        if (backdata.NetMode == netmode_大雷联网 && backdata.Area == 8)
                        {
                            startCaptureZbzlBackThread("tempBackZbzl.jpeg");
                            INIIO.saveLogInf("自贡联网已拍整备质量后照");
                        }
                    }
                    else
                    {
                        if (ledcontrol != null) ledcontrol.led_display(ctstr + "----- -", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                        else if (ledOfTongji != null) ledOfTongji.writeLed(ctstr + "----- -", 5);
                        if (ledoffst != null) ledoffst.writeLed("轴重:" + addLength(currentaxisLoad.ToString(), 5) + "kg", ctstr + "----- -");
                        else if (ledyw != null) ledyw.writeLed("轴重:" + addLength(currentaxisLoad.ToString(), 5) + " " + ctstr + "----- -", 2);
                    }
                }
            }
            // Total is the sum of recorded groups; if key 8 came before any key 4, the total is 0.
            axisLoadTotal = axisLoadList.Sum();
            // The deduction below uses the same rules as testLoadmeterProcess, applied to the
            // summed groups instead of one platform reading.
            isHuoche = (carTested.CLLX.StartsWith("B") || carTested.CLLX.StartsWith("G"));
            if (isHuoche)
            {
                if (backdata.GcTestStyle == 0)
                {
                    string tstr = clhp.Split('(')[1];
                    tstr = tstr.Remove(tstr.Length - 2);
                    qycRecord = vcmlogin.getCarInfatDetectList(tstr);
                    int jlWeight = 0;
                    if (int.TryParse(qycRecord.ZCZBZL, out jlWeight))
                        vehicleprofile.zbzl = axisLoadTotal - jlWeight - vehicleprofile.jkyweight;
                    else
                        vehicleprofile.zbzl = axisLoadTotal - vehicleprofile.jkyweight;
                }
                else
                {
                    vehicleprofile.zbzl = axisLoadTotal - int.Parse(carTested.YL7) - vehicleprofile.jkyweight;
                }
            }
            else
                vehicleprofile.zbzl = axisLoadTotal - vehicleprofile.jkyweight;
            string txt="";
            for(int i=0;i<axisLoadList.Count;i++)
            {
                // Log numbers groups from 0, while the sign labels start from the first group.
                txt = txt + "第" + i.ToString() + "组：" + axisLoadList[i] + "kg  ";
            }
            INIIO.saveLogInf(carTested.CLHP + "过程数据:" + txt);
            INIIO.saveLogInf(carTested.CLHP + "总质量:" + axisLoadTotal.ToString()
                + "  驾控员质量:" + vehicleprofile.jkyweight.ToString() + "  整备质量:" + vehicleprofile.zbzl.ToString());
            cishu = 0;
            // isZzTestFinished is set after zbzl is logged and before the closing messages, so a
            // poller may continue while the result is still being shown.
            isZzTestFinished = true;
            Thread.Sleep(100);
            if (ledcontrol != null) ledcontrol.led_display("整备质量测试完成", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
            else if (ledOfTongji != null) ledOfTongji.writeLed("整备质量测试完成", 2);
            else if (ledoffst != null)
            {
                ledoffst.writeLed(clhp, "整备质量完成");
            }
            else if (ledyw != null)
            {
                ledyw.writeLed(clhp + " 称重完成" , 2);
            }
            Thread.Sleep(100);
            // Shows the final zbzl padded by addLength to five characters, held for 1 s before the
            // monitor panel is hidden.
            if (ledcontrol != null) ledcontrol.led_display("　" + addLength(vehicleprofile.zbzl.ToString(), 5) + " kg　", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
            else if (ledOfTongji != null) ledOfTongji.writeLed("　" + addLength(vehicleprofile.zbzl.ToString(), 5) + " kg　", 2);
            if (ledoffst != null) ledoffst.writeLed("整备质量完成", addLength(vehicleprofile.zbzl.ToString(), 5) + " kg");
            else if (ledyw != null)
            {
                ledyw.writeLed("整备质量:" + addLength(vehicleprofile.zbzl.ToString(), 5), 2);
            }
            Thread.Sleep(1000);
            setPanelVisible(panelMonitor, false);
        }
        /// <summary>
        /// Queues set_panelVisible on the form's UI thread with BeginInvoke, so worker threads such
        /// as the test routines can call it; it returns without waiting, and any exception from
        /// BeginInvoke, such as the form handle not yet existing, is ignored.
        /// </summary>
        public void setPanelVisible(Panel contorl, bool isvisible)
        {
            try
            {
                this.BeginInvoke(new wt_formVisible(set_panelVisible), contorl, isvisible);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on the UI thread through setPanelVisible; calling it directly from another thread
        /// would touch the control off its owning thread.
        /// </summary>
        public void set_panelVisible(Panel contorl, bool isvisible)
        {
            contorl.Visible = isvisible;
        }

        /// <summary>
        /// Takes four parallel sample lists indexed together: axle counts in, axle counts out, and
        /// left and right loads. zsoutlist, leftzzlist and rightzzlist must be at least as long as
        /// zsinlist.
        /// </summary>
        void caculate(List<int> zsinlist, List<int> zsoutlist, List<int> leftzzlist, List<int> rightzzlist)
        {
            int segmentEnd = 0, segmentStart = 0;
            int lastvalue = 0;
            int currentvalue = 0;
            int axisLoadTotal = 0;
            List<int> testList = new List<int>();
            List<int> filterlist = new List<int>();
            List<int> zsinlist2 = new List<int>();
            List<int> zsoutlist2 = new List<int>();
            List<int> axisLoadList = new List<int>();
            string zsinstr="", zsoutstr="", zhzlstr="";
            bool isHuoche;
            // Marks each index j where the in or out count differs from the next sample, i.e. the
            // moments an axle crosses.
            for (int j = 0; j < zsinlist.Count - 1; j++)
            {
                if ((zsinlist[j] != zsinlist[j + 1]) || (zsoutlist[j] != zsoutlist[j + 1]))
                {
                    filterlist.Add(j);
                }
            }
            // Keeps only samples farther than FilterPoints from every marked index, e.g.
            // FilterPoints 3 with a mark at 10 drops 8 to 12; the last sample is never kept
            // because the loop stops at Count-1.
            for (int j = 0; j < zsinlist.Count - 1; j++)
            {
                bool isFilter = false;
                for (int k = 0; k < filterlist.Count; k++)
                {
                    if (Math.Abs(j - filterlist[k]) < forceconfigdata.FilterPoints)
                    {
                        isFilter = true; break;
                    }
                }
                if (isFilter == false)
                {
                    zsinlist2.Add(zsinlist[j]);
                    zsoutlist2.Add(zsoutlist[j]);
                    testList.Add(leftzzlist[j] + rightzzlist[j]);
                }
            }
            // The three kept lists stay aligned, so the comma lists logged below line up sample by
            // sample.
            for (int k = 0; k < testList.Count; k++)
            {
                zsinstr += zsinlist2[k].ToString() + ",";
                zsoutstr += zsoutlist2[k].ToString() + ",";
                zhzlstr += testList[k].ToString() + ",";
            }
            INIIO.saveLogInf(carTested.CLHP + "轴数进:" + zsinstr);
            INIIO.saveLogInf(carTested.CLHP + "轴数出:" + zsoutstr);
            INIIO.saveLogInf(carTested.CLHP + "轴重:" + zhzlstr);
            // Each pass takes the last sample whose out count equals lastvalue, reads its in count
            // c, and averages from the first sample with in count c up to that end, exclusive.
            // E.g. in [1,1,1,1,2,2], out [0,0,0,1,1,1]: c=1 covers samples 0 to 1, then c=2 covers
            // sample 4, and the loop stops at the largest in count.
            while (lastvalue < zsinlist2.Max())
            {
                segmentEnd = zsoutlist2.LastIndexOf(lastvalue);
                currentvalue = zsinlist2[segmentEnd];
                segmentStart = zsinlist2.IndexOf(currentvalue);
                List<int> templist = new List<int>();
                for (int i = segmentStart; i < segmentEnd; i++)
                    templist.Add(testList[i]);
                // Both filters are applied in this order before averaging, and the average is
                // truncated to int. A segment with no samples makes Average throw
                // InvalidOperationException, as does an out count that never appears, because
                // LastIndexOf then returns -1 and the indexing fails.
                templist = filter_getlbbighalf(templist);
                templist = filter_getlittlehalf(templist);
                axisLoadList.Add((int)templist.Average());
                lastvalue = currentvalue;
            }
            // Same "B"/"G" deduction rules as the two test routines, applied to the summed segment
            // averages.
            axisLoadTotal = axisLoadList.Sum();
            isHuoche = (carTested.CLLX.StartsWith("B") || carTested.CLLX.StartsWith("G"));
            if (isHuoche)
            {
                if (backdata.GcTestStyle == 0)
                {
                    string tstr = clhp.Split('(')[1];
                    tstr = tstr.Remove(tstr.Length - 2);
                    qycRecord = vcmlogin.getCarInfatDetectList(tstr);
                    int jlWeight = 0;
                    if (int.TryParse(qycRecord.ZCZBZL, out jlWeight))
                        vehicleprofile.zbzl = axisLoadTotal - jlWeight - vehicleprofile.jkyweight;
                    else
                        vehicleprofile.zbzl = axisLoadTotal - vehicleprofile.jkyweight;
                }
                else
                {
                    vehicleprofile.zbzl = axisLoadTotal - int.Parse(carTested.YL7) - vehicleprofile.jkyweight;
                }
            }
            else
                vehicleprofile.zbzl = axisLoadTotal - vehicleprofile.jkyweight;
            // Result is only logged and stored in vehicleprofile.zbzl; this method does not touch
            // isZzTestFinished or the signs.
            INIIO.saveLogInf(carTested.CLHP + "整备质量:" + vehicleprofile.zbzl.ToString() + "kg");
        }

        /// <summary>
        /// The two flag blocks are checked independently, so when both isstartThRunning and
        /// isStartTest are set, both run and the stop message is spoken twice.
        /// </summary>
        void stopTest()
        {
            if (isstartThRunning)
            {
                // stopWait is set before the sign messages; this method only sets it, so other
                // code has to react to it.
                stopWait = true;
                if (ledcontrol != null)
                {
                    // When backdata.Ledxh matches this constant the sign takes the two-row
                    // led_display calls; otherwise a single 16-pixel row goes through
                    // led_displayOfWk.
                    if (backdata.Ledxh == LED_yangbang)
                    {
                        ledcontrol.led_display("车辆外廓尺寸测量", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                        Thread.Sleep(400);
                        ledcontrol.led_display("　　欢迎参检　　", 0, 32, 32, 32, 0, 0, 0, 0, 3, 1, 4);
                        speakVoice("检测中止");
                        textBox1.AppendText("检测被中止...\r\n");
                    }
                    else
                    {
                        ledcontrol.led_displayOfWk("车辆外廓尺寸测量", 0, 0, 16, 16, 0, 0, 0, 0, 1, 0, 0);
                        Thread.Sleep(400);
                        speakVoice("检测中止");
                        textBox1.AppendText("检测被中止...\r\n");
                    }
                }
                else if (ledOfTongji != null)
                {
                    ledOfTongji.writeLed("车辆外廓尺寸测量", 2);
                    Thread.Sleep(400);
                    ledOfTongji.writeLed("　　欢迎参检　　", 5);
                    speakVoice("检测中止");
                    textBox1.AppendText("检测被中止...\r\n");
                }
                else if (ledoffst != null)
                {
                    ledoffst.writeLed("外廓尺寸测量", "欢迎参检");
                    speakVoice("检测中止");
                    textBox1.AppendText("检测被中止...\r\n");
                }
                else if (ledyw != null)
                {
                    ledyw.writeLed("外廓尺寸测量", 1);
                    speakVoice("检测中止");
                    textBox1.AppendText("检测被中止...\r\n");
                }
                Msg(labelts2, panelts2, "检测中止", Color.LightCoral);
                isstartThRunning = false;
            }
            // Clearing widthStart, isStartTest and testStatusByte resets the run state before the
            // operator is told to back out.
            if (isStartTest)
            {
                widthStart = false;
                isStartTest = false;
                testStatusByte = 0;
                speakVoice("检测中止");

                if (ledcontrol != null)
                {
                    if (backdata.Ledxh == LED_yangbang)
                    {
                        ledcontrol.led_clear(0, 32, 32, 32, 8);
                        Thread.Sleep(200);
                        textBox1.AppendText("检测被中止\r\n");
                        ledcontrol.led_display("检测中止，请后退", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                    }
                    else
                    {
                        Thread.Sleep(200);
                        textBox1.AppendText("检测被中止\r\n");
                        ledcontrol.led_displayOfWk("检测中止，请后退", 0, 0, 16, 16, 0, 0, 0, 0, 1, 0, 0);
                    }
                }
                else if (ledOfTongji != null)
                {
                    Thread.Sleep(200);
                    textBox1.AppendText("检测被中止\r\n");
                    ledOfTongji.writeLed("检测中止，请后退", 5);
                }
                else if (ledoffst != null)
                {
                    Thread.Sleep(200);
                    textBox1.AppendText("检测被中止\r\n");
                    ledoffst.writeLed("检测中止", "请后退");
                }
                Msg(labelts2, panelts2, "检测中止", Color.LightCoral);
                isstartThRunning = false;
            }
            // With backdata.Zz set to "Y" the weighing thread testThread is aborted if still
            // alive, and any exception from the abort is ignored.
            if (backdata.Zz == "Y")
            {
               try
               {
                     if (testThread.IsAlive) testThread.Abort();
               }
               catch
               {
               }
            }
        }
    }
}
