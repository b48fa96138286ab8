/*
 * Sets up a vehicle outline-measuring station and moves vehicle data into the form. The GB1589
 * limits for length, width and height are picked from the vehicle type, axle count and total mass.
 * Vehicle records are copied into the input boxes, and a selected axle-count index locks or
 * unlocks the axle-spacing boxes. At startup the code opens the database link, the LED screen and
 * the serial devices. Most device setups skip work when their field already holds an object, show
 * a progress label, and reset the field to null when opening fails, so a later call can try again.
 * The outcome goes into shared flags such as isSqlServerReady, isLedReady and isReadingFpgaData.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;
using System.Data.Sql;
using Dynamometer;
using ini;
using SYS_MODEL;
using VCM100login;
using LedControl;
using configIni;
using SpeechLib;

namespace vehicleContour
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs only when backdata.Gb1589 is "Y" and writes its result only into the three GB1589
        /// boxes. The first letters of the type pick a family, then words in the type name, the
        /// axle count and the total mass narrow the case. Width is 2550 and height 4000 in every
        /// branch except the M1 prefix. If no branch assigns anything, the boxes keep whatever text
        /// they already held.
        /// </summary>
        void init_gb1589xz(carWaitModel model)
        {
            if (backdata.Gb1589 == "Y")
            {
                try
                {
                    string cllx = model.CLLX;//车辆类型
                    int zs = model.zs;//轴数
                    int zz = 3500;//总质量，用于计算GB1589限值
                    // YL6 carries the total mass in kilograms as text.
                    if (!int.TryParse(model.YL6, out zz))
                        INIIO.saveLogInf("生成GB1589限值时总质量无效，采用3500kg来计算");
                    // Truck types whose names contain one of the four listed body words are graded
                    // by axle count and mass. Every other truck body gets a length of 12000.
                    if (cllx.StartsWith("H"))//货车
                    {
                        if (cllx.Contains("仓栅") || cllx.Contains("栏板") || cllx.Contains("平板") || cllx.Contains("自卸"))
                        {
                            // Two-axle example: a mass of 6000 is above 3500 and not above 8000,
                            // so the length is 7000. A mass of 15000 passes every band and lands
                            // in the last else, giving 9000.
                            if (zs == 2)
                            {
                                if (zz <= 3500)
                                {
                                    textBoxGB1589LENGTH.Text = "6000";
                                    textBoxGB1589WIDTH.Text = "2550";
                                    textBoxGB1589HEIGHT.Text = "4000";
                                }
                                else if (zz > 3500 && zz <= 8000)
                                {
                                    textBoxGB1589LENGTH.Text = "7000";
                                    textBoxGB1589WIDTH.Text = "2550";
                                    textBoxGB1589HEIGHT.Text = "4000";
                                }
                                else if (zz > 8000 && zz <= 12000)
                                {
                                    textBoxGB1589LENGTH.Text = "8000";
                                    textBoxGB1589WIDTH.Text = "2550";
                                    textBoxGB1589HEIGHT.Text = "4000";
                                }
                                else
                                {
                                    textBoxGB1589LENGTH.Text = "9000";
                                    textBoxGB1589WIDTH.Text = "2550";
                                    textBoxGB1589HEIGHT.Text = "4000";
                                }
                            }
                            else if (zs == 3)
                            {
                                // A three-axle truck with a mass up to 20000 gets 11000, and a
                                // heavier one gets 12000.
                                if (zz <= 20000)
                                {
                                    textBoxGB1589LENGTH.Text = "11000";
                                    textBoxGB1589WIDTH.Text = "2550";
                                    textBoxGB1589HEIGHT.Text = "4000";
                                }
                                else
                                {
                                    textBoxGB1589LENGTH.Text = "12000";
                                    textBoxGB1589WIDTH.Text = "2550";
                                    textBoxGB1589HEIGHT.Text = "4000";
                                }
                            }
                            else
                            {
                                // Covers every other axle count, including 0, 1 and four or more.
                                textBoxGB1589LENGTH.Text = "12000";
                                textBoxGB1589WIDTH.Text = "2550";
                                textBoxGB1589HEIGHT.Text = "4000";
                            }
                        }
                        else
                        {
                            textBoxGB1589LENGTH.Text = "12000";
                            textBoxGB1589WIDTH.Text = "2550";
                            textBoxGB1589HEIGHT.Text = "4000";
                        }
                    }
                    else if (cllx.StartsWith("B") || cllx.StartsWith("G"))//挂车
                    {
                        if (cllx.StartsWith("B"))
                        {
                            if (cllx.Contains("仓栅") || cllx.Contains("栏板") || cllx.Contains("平板") || cllx.Contains("自卸"))
                            {
                                // One axle gives 8600 and two axles give 10000. Any other count,
                                // including 0, gives 13000.
                                if (zs == 1)
                                {
                                    textBoxGB1589LENGTH.Text = "8600";
                                    textBoxGB1589WIDTH.Text = "2550";
                                    textBoxGB1589HEIGHT.Text = "4000";
                                }
                                else if (zs == 2)
                                {
                                    textBoxGB1589LENGTH.Text = "10000";
                                    textBoxGB1589WIDTH.Text = "2550";
                                    textBoxGB1589HEIGHT.Text = "4000";
                                }
                                else
                                {
                                    textBoxGB1589LENGTH.Text = "13000";
                                    textBoxGB1589WIDTH.Text = "2550";
                                    textBoxGB1589HEIGHT.Text = "4000";
                                }
                            }
                            else
                            {
                                textBoxGB1589LENGTH.Text = "13750";
                                textBoxGB1589WIDTH.Text = "2550";
                                textBoxGB1589HEIGHT.Text = "4000";
                            }
                        }
                        else
                        {
                            // A G type whose name contains either listed word gets 12000. Any
                            // other G type gets 13750.
                            if (cllx.Contains("中置轴") || cllx.Contains("牵引杆"))
                            {
                                textBoxGB1589LENGTH.Text = "12000";
                                textBoxGB1589WIDTH.Text = "2550";
                                textBoxGB1589HEIGHT.Text = "4000";
                            }
                            else
                            {
                                textBoxGB1589LENGTH.Text = "13750";
                                textBoxGB1589WIDTH.Text = "2550";
                                textBoxGB1589HEIGHT.Text = "4000";
                            }
                        }
                    }
                    else if (cllx.StartsWith("K"))//客车
                    {
                        // Up to two axles gives 12000 and three axles gives 13700. More axles set
                        // 18000 only when the name contains the listed word. Otherwise no branch
                        // runs and the boxes keep their previous text.
                        if (zs <= 2)
                        {
                            textBoxGB1589LENGTH.Text = "12000";
                            textBoxGB1589WIDTH.Text = "2550";
                            textBoxGB1589HEIGHT.Text = "4000";
                        }
                        else if (zs == 3)
                        {
                            textBoxGB1589LENGTH.Text = "13700";
                            textBoxGB1589WIDTH.Text = "2550";
                            textBoxGB1589HEIGHT.Text = "4000";
                        }
                        else if (cllx.Contains("铰接"))
                        {
                            textBoxGB1589LENGTH.Text = "18000";
                            textBoxGB1589WIDTH.Text = "2550";
                            textBoxGB1589HEIGHT.Text = "4000";
                        }
                    }
                    else if (cllx.StartsWith("Q"))//牵引车
                    {
                        textBoxGB1589LENGTH.Text = "12000";
                        textBoxGB1589WIDTH.Text = "2550";
                        textBoxGB1589HEIGHT.Text = "4000";
                    }
                    else if (cllx.StartsWith("M1"))//摩托车
                    {
                        textBoxGB1589LENGTH.Text = "4600";
                        textBoxGB1589WIDTH.Text = "1600";
                        textBoxGB1589HEIGHT.Text = "2000";
                    }
                    else
                    {
                        // Any other type, including an empty string, gets 12000, 2550 and 4000.
                        textBoxGB1589LENGTH.Text = "12000";
                        textBoxGB1589WIDTH.Text = "2550";
                        textBoxGB1589HEIGHT.Text = "4000";
                    }
                }
                catch (Exception ex)
                {
                    // A null CLLX or any other exception ends here. It is only logged, and the
                    // boxes keep whatever this method had already written.
                    INIIO.saveLogInf("生成GB1589限值时发生异常"+ex.Message);
                }
            }
        }

        void init_zbzlPanel()
        {
            textBoxZBZL.Text = "";
        }

        /// <summary>
        /// Changing the vehicle type resets the length, width and height panel and clears the
        /// gross-mass box, so values from the previous type are not kept.
        /// </summary>
        private void comboBoxCLLX_SelectedIndexChanged(object sender, EventArgs e)
        {
            init_lwhPanel();
            init_zbzlPanel();
        }

        /// <summary>
        /// Runs when the plate box loses focus after validation. The stored record for the typed
        /// plate is looked up, and its dimensions and axle data fill the form. Any existing record
        /// is skipped when its CLID is "-2", the same value other vcmlogin results here are
        /// compared against.
        /// </summary>
        private void comboBoxCLPH_Validated(object sender, EventArgs e)
        {
            if (vcmlogin.checkHPIsAlive(comboBoxCLPH.Text, "检测记录"))
            {
                recordModel model = vcmlogin.getCarInfatDetectList(comboBoxCLPH.Text);
                if (model.CLID != "-2")
                {
                    comboBoxCLPH.Text = model.CLHP;
                    comboBoxCLLX.Text = model.CLLX;
                    textBoxCZ.Text = model.CZ;
                    // The stored standard dimensions are ';'-separated strings, and only the first
                    // part is shown. For example, "2500;x" shows as "2500".
                    textBoxWIDTH.Text = model.WIDTHBZ.Split(';')[0];
                    textBoxLENGTH.Text = model.LENGTHBZ.Split(';')[0];
                    textBoxHEIGHT.Text = model.HEIGHTBZ.Split(';')[0];
                    this.textBoxVIN.Text = model.VIN;
                    
                    try
                    {
                        // The second ';' field of YL4 holds '/'-separated axle spacings. The
                        // number of non-empty pieces among the first four becomes the axle-count
                        // index. For example, "a;3200/1350//" splits into "3200", "1350", "" and
                        // "", giving index 2. A string with fewer than four pieces, or with no
                        // ';', throws and falls back to index 1.
                        string[] arrayy4 = model.YL4.Split(';')[1].Split('/');
                        int jj=0;
                        for (int i = 0; i < 4; i++)
                        {
                            if (arrayy4[i] != "")
                                jj++;
                        }
                        comboBoxZS.SelectedIndex = jj;
                    }
                    catch
                    {
                        comboBoxZS.SelectedIndex = 1;
                    }
                    try
                    {
                        // Each spacing box up to the chosen index takes the matching piece, and
                        // the rest are cleared. An exception from a missing piece is swallowed, so
                        // boxes filled before it keep their text.
                        if (comboBoxZS.SelectedIndex >= 1) textBoxZJ1.Text = model.YL4.Split(';')[1].Split('/')[0]; else textBoxZJ1.Text = "";
                        if (comboBoxZS.SelectedIndex >= 2) textBoxZJ2.Text = model.YL4.Split(';')[1].Split('/')[1]; else textBoxZJ2.Text = "";
                        if (comboBoxZS.SelectedIndex >= 3) textBoxZJ3.Text = model.YL4.Split(';')[1].Split('/')[2]; else textBoxZJ3.Text = "";
                        if (comboBoxZS.SelectedIndex >= 4) textBoxZJ4.Text = model.YL4.Split(';')[1].Split('/')[3]; else textBoxZJ4.Text = "";
                        if (comboBoxZS.SelectedIndex >= 5) textBoxZJ5.Text = model.YL4.Split(';')[1].Split('/')[4]; else textBoxZJ5.Text = "";
                    }
                    catch
                    { }
                    textBoxZBZL.Text = model.QYCZBZL;
                    textBoxLbHeight.Text = model.LBBZ;
                }
            }
            // The checkbox is cleared after every validation, whether or not a record was found.
            checkBoxDc.Checked = false;
        }

        /// <summary>
        /// Fills the form from a waiting-list record. The whole body is wrapped in one catch, so a
        /// failure on any field silently stops the fields after it from being filled. In the 新力源
        /// network mode the axle count, spacings and LbHeight are not changed here.
        /// </summary>
        void showCarInf(carWaitModel model)
        {
            try
            {
                this.comboBoxCLPH.Text = model.CLHP;
                this.comboBoxCLLX.Text = model.CLLX;
                this.comboBoxHpzl.Text = model.Hpzl;
                this.textBoxCZ.Text = model.CZ;
                this.textBoxWIDTH.Text = model.WIDTHBZ.Split(';')[0];
                this.textBoxLENGTH.Text = model.LENGTHBZ.Split(';')[0];
                this.textBoxHEIGHT.Text = model.HEIGHTBZ.Split(';')[0];
                this.textBoxVIN.Text = model.VIN;
                this.textBoxFdjh.Text = model.Fdjhm;
                this.textBoxPpxh.Text = model.Ppxh;
                this.textBoxZZL.Text = model.YL6;
                if (backdata.NetMode == Form1.netmode_新力源联网)
                {
                    
                }
                else
                {
                    // The axle count gives the first index, 2 axles giving index 1. A count of 0
                    // makes this -1, which the combo box rejects by throwing. The outer catch then
                    // skips everything below.
                    comboBoxZS.SelectedIndex = model.zs - 1;
                    try
                    {
                        // Same counting as in comboBoxCLPH_Validated, but on the '/'-separated
                        // spacings of YL3, as the waiting records store them. The count
                        // replaces the model.zs - 1 set just above, and any exception falls back
                        // to index 1.
                        string[] arrayy3 = model.YL3.Split('/');
                        int jj = 0;
                        for (int i = 0; i < 4; i++)
                        {
                            if (arrayy3[i] != "")
                                jj++;
                        }
                        comboBoxZS.SelectedIndex = jj;
                    }
                    catch
                    {
                        comboBoxZS.SelectedIndex = 1;
                    }
                    try
                    {
                        // Boxes up to the index take the matching '/' piece of YL3, and the rest
                        // are emptied. As in the validation handler, a missing piece throws and is
                        // ignored, leaving the boxes filled before it.
                        if (comboBoxZS.SelectedIndex >= 1)
                        {
                            textBoxZJ1.Text = model.YL3.Split('/')[0];
                        }
                        else
                        {
                            textBoxZJ1.Text = "";
                        }
                        if (comboBoxZS.SelectedIndex >= 2)
                        {
                            textBoxZJ2.Text = model.YL3.Split('/')[1];
                        }
                        else
                        {
                            textBoxZJ2.Text = "";
                        }
                        if (comboBoxZS.SelectedIndex >= 3)
                        {
                            textBoxZJ3.Text = model.YL3.Split('/')[2];
                        }
                        else
                        {
                            textBoxZJ3.Text = "";
                        }
                        if (comboBoxZS.SelectedIndex >= 4)
                        {
                            textBoxZJ4.Text = model.YL3.Split('/')[3];
                        }
                        else
                        {
                            textBoxZJ4.Text = "";
                        }
                        if (comboBoxZS.SelectedIndex >= 5)
                        {
                            textBoxZJ5.Text = model.YL3.Split('/')[4];
                        }
                        else
                        {
                            textBoxZJ5.Text = "";
                        }
                    }
                    catch
                    { }
                    this.textBoxLbHeight.Text = model.LBBZ;
                }
                // Here YL4 goes straight into the gross-mass box, while the plate lookup above
                // reads spacings from YL4. The two record types use that field differently.
                textBoxZBZL.Text = model.YL4;
            }
            catch { }
        }

        /// <summary>
        /// Index n unlocks the first n spacing boxes and clears and locks the rest. Index 0 and any
        /// value outside 0 to 5, such as -1 when nothing is selected, lock and clear all five
        /// boxes. Unlocked boxes among ZJ1 to ZJ4 keep their text. When this handler is attached to
        /// the combo box, the fill code above therefore sets the index before writing the spacings.
        /// </summary>
        private void comboBoxZS_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboBoxZS.SelectedIndex)
            {
                case 0:
                    textBoxZJ1.Text = "";
                    textBoxZJ1.ReadOnly = true;
                    textBoxZJ2.Text = "";
                    textBoxZJ2.ReadOnly = true;
                    textBoxZJ3.Text = "";
                    textBoxZJ3.ReadOnly = true;
                    textBoxZJ4.Text = "";
                    textBoxZJ4.ReadOnly = true;
                    textBoxZJ5.Text = "";
                    textBoxZJ5.ReadOnly = true;
                    break;
                case 1:
                    textBoxZJ1.ReadOnly = false;
                    textBoxZJ2.Text = "";
                    textBoxZJ2.ReadOnly = true;
                    textBoxZJ3.Text = "";
                    textBoxZJ3.ReadOnly = true;
                    textBoxZJ4.Text = "";
                    textBoxZJ4.ReadOnly = true;
                    textBoxZJ5.Text = "";
                    textBoxZJ5.ReadOnly = true;
                    break;
                case 2:
                    textBoxZJ1.ReadOnly = false;
                    textBoxZJ2.ReadOnly = false;
                    textBoxZJ3.Text = "";
                    textBoxZJ3.ReadOnly = true;
                    textBoxZJ4.Text = "";
                    textBoxZJ4.ReadOnly = true;
                    textBoxZJ5.Text = "";
                    textBoxZJ5.ReadOnly = true;
                    break;
                case 3:
                    textBoxZJ1.ReadOnly = false;
                    textBoxZJ2.ReadOnly = false;
                    textBoxZJ3.ReadOnly = false;
                    textBoxZJ4.Text = "";
                    textBoxZJ4.ReadOnly = true;
                    textBoxZJ5.Text = "";
                    textBoxZJ5.ReadOnly = true;
                    break;
                case 4:
                    textBoxZJ1.ReadOnly = false;
                    textBoxZJ2.ReadOnly = false;
                    textBoxZJ3.ReadOnly = false;
                    textBoxZJ4.ReadOnly = false;
                    textBoxZJ5.Text = "";
                    textBoxZJ5.ReadOnly = true;
                    break;
                // At index 5 all five boxes become editable and ZJ5 is emptied.
                case 5:
                    textBoxZJ1.ReadOnly = false;
                    textBoxZJ2.ReadOnly = false;
                    textBoxZJ3.ReadOnly = false;
                    textBoxZJ4.ReadOnly = false;
                    textBoxZJ5.Text = "";
                    textBoxZJ5.ReadOnly = false;
                    break;
                default:
                    textBoxZJ1.Text = "";
                    textBoxZJ1.ReadOnly = true;
                    textBoxZJ2.Text = "";
                    textBoxZJ2.ReadOnly = true;
                    textBoxZJ3.Text = "";
                    textBoxZJ3.ReadOnly = true;
                    textBoxZJ4.Text = "";
                    textBoxZJ4.ReadOnly = true;
                    textBoxZJ5.Text = "";
                    textBoxZJ5.ReadOnly = true;
                    break;
            }
        }

        /// <summary>
        /// The SAPI voice object is created only when backdata.VOICE is "Y". Otherwise the field is
        /// not assigned here.
        /// </summary>
        private void init_voice()
        {
            if (backdata.VOICE == "Y")
                voice = new SpVoice();
        }

        /// <summary>
        /// ShowDialog blocks until the login window closes. The static Form1.usernow.loginsuccess
        /// then decides whether the main form closes.
        /// </summary>
        private void init_user()
        {
            staffLogin f1 = new staffLogin();
            f1.ShowDialog();

            if (!Form1.usernow.loginsuccess)
                this.Close();
        }

        private void initSql()
        {
            // The buffer is sized before the native call so that GetPrivateProfileString has room
            // to write up to 2048 characters. When the key is missing, the default "" is returned.
            StringBuilder temp = new StringBuilder();
            temp.Length = 2048;
            // Reads serverIP from the sqldata section of appConfig.ini in the startup folder.
            INIIO.GetPrivateProfileString("sqldata", "serverIP", "", temp, 2048, startup + "\\appConfig.ini");
            string sqlserver = temp.ToString().Trim();//获取数据库服务器IP的数值

            // The server address is pinged before any database call. If the ping fails, the
            // station lookup is skipped and isSqlServerReady is set to false.
            if (INIIO.ping(sqlserver))
            {
                textBox1.AppendText("连接到服务器成功...\r\n");
            }
            else
            {
                textBox1.AppendText("连接到服务器失败...\r\n");
                Form1.isSqlServerReady = false;
                return;
            }
            stationid = vcmlogin.getStationID();
            // A station id of "-2" means the lookup failed.
            if (stationid != "-2")
            {
                lshmodel = vcmlogin.getLineLshInf(stationid);
                // The daily serial counter for the station restarts when its stored date differs
                // from today, compared as short date strings in the current culture, or when the
                // count reads "-2". Example: a stored date of yesterday gets today's date and a
                // count of "1". A stored date of today is left as is.
                if(lshmodel.DATE.ToShortDateString() != System.DateTime.Now.ToShortDateString() || lshmodel.COUNT=="-2")
                {
                    vcmlogin.setLineLshDate(stationid, System.DateTime.Now.ToShortDateString());
                    vcmlogin.setLineLshCount(stationid, "1");
                }
                textBox1.AppendText("获取检测站信息成功...\r\n");
                Form1.isSqlServerReady = true;
            }
            else
            {
                textBox1.AppendText("获取检测站信息失败...\r\n");
                Form1.isSqlServerReady = false;
            }
        }

        /// <summary>
        /// Named zbzlconfigdata.TestMethod values: 3 weighs on the BA platform scale (badbconfig).
        /// </summary>
        static class ZZ_TESTTYPE
        {
            public const int ZZTEST_METHOD_BADB = 3;
        }

        /// <summary>
        /// Opens the weighing-related devices according to configuration. With Zz "Y" and test
        /// method 3, the BA platform scale is opened, followed by the signal board when Zj is "Y".
        /// With Zz "Y" and another method, the FPGA board is always opened, and the MCU as well
        /// unless the FPGA contains one. With Zz not "Y", only the Zj check applies.
        /// isZzTestFinished is reset to false whenever Zz is "Y".
        /// </summary>
        private void initZbzl()
        {
            if (backdata.Zz == "Y")
            {
                if (zbzlconfigdata.TestMethod == ZZ_TESTTYPE.ZZTEST_METHOD_BADB)
                {
                    isZzTestFinished = false;
                    // The scale is opened only once, and a failed open leaves badbconfig null so
                    // that a later call tries again.
                    if (badbconfig == null)
                    {
                        this.labelProcess.Text = ("初始化地磅...");
                        // DoEvents lets the progress label repaint before the thread is blocked by
                        // the pause and the port opening.
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(500);
                        try
                        {
                            try
                            {
                                badbconfig = new BA_Protocol();
                                // The BA scale takes its port and port settings from badata. Only
                                // a successful open turns on isReadingBADBData.
                                if (!badbconfig.Init_Comm(badata.LEDCOM, badata.LEDSTRING))
                                {
                                    badbconfig = null;
                                }
                                else
                                {
                                    isReadingBADBData = true;
                                }

                            }
                            catch
                            {
                                badbconfig = null;
                                MessageBox.Show("北安地磅串口" + badata.LEDCOM + "打开失败,请检查是否有其他程序占用", "提示");
                            }
                        }
                        catch { badbconfig = null; }
                    }
                    if (backdata.Zj == "Y")
                    {
                        // When the FPGA board contains the MCU, opening it covers both signals.
                        // Otherwise only the separate MCU is opened here.
                        if (fpgaconfigdata.IsContainMcu)
                            initFPGA();
                        else
                            initMCU();
                    }
                }
                else
                {
                    initFPGA();
                    if (!fpgaconfigdata.IsContainMcu)
                        initMCU();
                    isZzTestFinished = false;
                }
            }
            else
            {
                if (backdata.Zj == "Y")
                {
                    if (fpgaconfigdata.IsContainMcu)
                        initFPGA();
                    else
                        initMCU();
                }
            }
        }

        /// <summary>
        /// Runs only when LED use is enabled in the configuration. backdata.Ledxh picks one of five
        /// controller types. A value matching none of them opens nothing and leaves isLedReady
        /// unchanged. Each branch uses the COM port and its settings string when LEDTYPE is "COM",
        /// compared without case, and otherwise the IP address and port.
        /// </summary>
        private void initLed()
        {
            if (ledconfigdata.LED)
            {
                this.labelProcess.Text = ("初始化LED屏...");
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(500);
                #region
                // The yangbang and WK types use the same BX5k1 class. They differ only in what is
                // drawn after opening: two cleared areas with a title and a welcome line for
                // yangbang, and one cleared area with a title through led_displayOfWk for WK.
                if (backdata.Ledxh == LED_yangbang)
                {
                    this.ledcontrol = new BX5k1(ledconfigdata.LEDTYPE);
                    string arg_1, arg_2;
                    if (ledconfigdata.LEDTYPE.ToUpper() == "COM")
                    {
                        arg_1 = ledconfigdata.LEDCOM;
                        arg_2 = ledconfigdata.LEDSTRING;
                    }
                    else
                    {
                        arg_1 = ledconfigdata.LEDIP;
                        arg_2 = ledconfigdata.LEDPORT;
                    }
                    // On failure these BX5k1 branches keep the ledcontrol object, and only
                    // isLedReady shows that the screen is not usable.
                    if (this.ledcontrol.init_equipment(arg_1, arg_2))
                    {
                        this.ledcontrol.led_clear(0, 0, 32, 32, 8);
                        System.Threading.Thread.Sleep(200);
                        this.ledcontrol.led_clear(0, 32, 32, 32, 8);
                        System.Threading.Thread.Sleep(200);
                        this.ledcontrol.led_display("车辆外廓尺寸测量", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                        System.Threading.Thread.Sleep(400);
                        // The U+3000 ideographic spaces pad the welcome text on both sides.
                        this.ledcontrol.led_display("\u3000\u3000欢迎参检\u3000\u3000", 0, 32, 32, 32, 0, 0, 0, 0, 3, 1, 4);
                        this.textBox1.AppendText("LED屏打开成功...\r\n");
                        Form1.isLedReady = true;
                    }
                    else
                    {
                        this.textBox1.AppendText("LED屏打开失败...\r\n");
                        Form1.isLedReady = false;
                    }
                }
                else if (backdata.Ledxh == LED_WK)
                {
                    this.ledcontrol = new BX5k1(ledconfigdata.LEDTYPE);
                    string arg_1, arg_2;
                    if (ledconfigdata.LEDTYPE.ToUpper() == "COM")
                    {
                        arg_1 = ledconfigdata.LEDCOM;
                        arg_2 = ledconfigdata.LEDSTRING;
                    }
                    else
                    {
                        arg_1 = ledconfigdata.LEDIP;
                        arg_2 = ledconfigdata.LEDPORT;
                    }
                    if (this.ledcontrol.init_equipment(arg_1, arg_2))
                    {
                        this.ledcontrol.led_clear(0, 0, 32, 32, 8);
                        System.Threading.Thread.Sleep(200);
                        this.ledcontrol.led_displayOfWk("车辆外廓尺寸测量", 0, 0, 16, 16, 0, 0, 0, 0, 1, 0, 0);
                        System.Threading.Thread.Sleep(400);
                        this.textBox1.AppendText("LED屏打开成功...\r\n");
                        Form1.isLedReady = true;
                    }
                    else
                    {
                        this.textBox1.AppendText("LED屏打开失败...\r\n");
                        Form1.isLedReady = false;
                    }
                }
                else if (backdata.Ledxh == LED_tongji)
                {
                    // The tongji, fst and YW branches set their controller field back to null when
                    // opening fails, so code using them can test for null as well as isLedReady.
                    try
                    {
                        this.ledOfTongji = new led();
                        string arg_1, arg_2;
                        if (ledconfigdata.LEDTYPE.ToUpper() == "COM")
                        {
                            arg_1 = ledconfigdata.LEDCOM;
                            arg_2 = ledconfigdata.LEDSTRING;
                        }
                        else
                        {
                            arg_1 = ledconfigdata.LEDIP;
                            arg_2 = ledconfigdata.LEDPORT;
                        }
                        if (this.ledOfTongji.Init_Comm(arg_1, arg_2))
                        {
                            this.ledOfTongji.clearLed_ph();
                            System.Threading.Thread.Sleep(200);
                            // The second argument of writeLed selects where the line is placed: 2
                            // for the title and 5 for the welcome text.
                            this.ledOfTongji.writeLed("车辆外廓尺寸测量", 2);
                            System.Threading.Thread.Sleep(200);
                            this.ledOfTongji.writeLed("\u3000\u3000欢迎参检\u3000\u3000", 5);
                            this.textBox1.AppendText("LED屏打开成功...\r\n");
                            Form1.isLedReady = true;
                        }
                        else
                        {
                            this.textBox1.AppendText("LED屏打开失败...\r\n");
                            Form1.isLedReady = false;
                            this.ledOfTongji = null;
                        }
                    }
                    catch
                    {
                        this.textBox1.AppendText("LED屏打开失败...\r\n");
                        Form1.isLedReady = false;
                        this.ledOfTongji = null;
                    }
                }
                else if (backdata.Ledxh == LED_fst)
                {
                    try
                    {
                        this.ledoffst = new led_fst();
                        string arg_1, arg_2;
                        if (ledconfigdata.LEDTYPE.ToUpper() == "COM")
                        {
                            arg_1 = ledconfigdata.LEDCOM;
                            arg_2 = ledconfigdata.LEDSTRING;
                        }
                        else
                        {
                            arg_1 = ledconfigdata.LEDIP;
                            arg_2 = ledconfigdata.LEDPORT;
                        }
                        if (this.ledoffst.Init_Comm(arg_1, arg_2))
                        {
                            this.ledoffst.clearLed_ph();
                            System.Threading.Thread.Sleep(200);
                            this.ledoffst.writeLed("外廓尺寸测量", "欢迎参检");
                            this.textBox1.AppendText("LED屏打开成功...\r\n");
                            Form1.isLedReady = true;
                        }
                        else
                        {
                            this.textBox1.AppendText("LED屏打开失败...\r\n");
                            Form1.isLedReady = false;
                            this.ledoffst = null;
                        }
                    }
                    catch
                    {
                        this.textBox1.AppendText("LED屏打开失败...\r\n");
                        Form1.isLedReady = false;
                        this.ledoffst = null;
                    }
                }
                else if (backdata.Ledxh == LED_YW)
                {
                    this.ledyw = new led_yw();
                    string arg_1, arg_2;
                    if (ledconfigdata.LEDTYPE.ToUpper() == "COM")
                    {
                        arg_1 = ledconfigdata.LEDCOM;
                        arg_2 = ledconfigdata.LEDSTRING;
                    }
                    else
                    {
                        arg_1 = ledconfigdata.LEDIP;
                        arg_2 = ledconfigdata.LEDPORT;
                    }
                    if (this.ledyw.Init_Comm(arg_1, arg_2))
                    {
                        this.ledyw.clearLed_ph();
                        System.Threading.Thread.Sleep(200);
                        this.ledyw.writeLed("外廓尺寸测量", 1);
                        this.textBox1.AppendText("LED屏打开成功...\r\n");
                        Form1.isLedReady = true;
                    }
                    else
                    {
                        this.textBox1.AppendText("LED屏打开失败...\r\n");
                        Form1.isLedReady = false;
                        this.ledyw = null;
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Opens the FPGA axle-weight board only when gab100 is null. On a successful open it sends
        /// the setup commands in this order, with short pauses between them. It then waits 500 ms,
        /// copies the left and right zero values from forceconfigdata, and only then sets
        /// isReadingFpgaData.
        /// </summary>
        private void initFPGA()
        {
            if (this.gab100 == null)
            {
                try
                {
                    try
                    {
                        this.labelProcess.Text = ("初始化轴重信号...");
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(500);
                        this.gab100 = new GAB_protocol("BNTD");
                        if (this.gab100.Init_Comm(fpgaconfigdata.LEDCOM, fpgaconfigdata.LEDSTRING))
                        {
                            if (this.gab100 != null)
                            {
                                // Value passed to setADsetState as the AD setting.
                                byte dd = 4;
                                this.gab100.setGABmodeState(0);
                                System.Threading.Thread.Sleep(10);
                                this.gab100.setADsetState(dd);
                                System.Threading.Thread.Sleep(10);
                                this.gab100.setADsetStart();
                                System.Threading.Thread.Sleep(10);
                                this.gab100.setGABADstartState(1);
                                this.gab100.setGABworkState(2);
                                System.Threading.Thread.Sleep(500);
                                this.leftzzzero = forceconfigdata.Leftzzzero;
                                this.rightzzzero = forceconfigdata.Rightzzzero;
                                this.isReadingFpgaData = true;
                            }
                        }
                        else
                        {
                            // A failed open resets gab100 so that the next call tries again.
                            gab100 = null;
                        }
                    }
                    catch
                    {
                        gab100 = null;
                        // The inner catch reports the busy port to the user. The outer catch only
                        // keeps gab100 null if anything else throws.
                        MessageBox.Show("串口" + fpgaconfigdata.LEDCOM + "打开失败,请检查是否有其他程序占用", "提示");
                    }
                }
                catch { gab100 = null; }
            }
        }

        /// <summary>
        /// Opens the MCU photoelectric board only when gab_mcu is null. Only when the open succeeds
        /// does it call Start_GAB100Sending and set isReadingMcuData. On a failed open or an
        /// exception, gab_mcu goes back to null.
        /// </summary>
        private void initMCU()
        {
            if (this.gab_mcu == null)
            {
                try
                {
                    try
                    {
                        this.labelProcess.Text = ("初始化光电信号...");
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(500);
                        this.gab_mcu = new GAB_McuProtocol();
                        if (this.gab_mcu.Init_Comm(mcuconfigdata.LEDCOM, mcuconfigdata.LEDSTRING))
                        {
                            this.gab_mcu.Start_GAB100Sending();
                            this.isReadingMcuData = true;
                        }
                        else
                        {
                            gab_mcu = null;
                        }
                    }
                    catch
                    {
                        gab_mcu = null;
                        MessageBox.Show("串口" + mcuconfigdata.LEDCOM + "打开失败,请检查是否有其他程序占用", "提示");
                    }
                }
                catch { gab_mcu = null; }
            }
        }

        /// <summary>
        /// Opens the barcode scanner only when dltmq is null. No ready flag is set, so a non-null
        /// dltmq is the only sign that the scanner opened.
        /// </summary>
        private void initTMQ()
        {
            if (dltmq == null)
            {
                try
                {
                    try
                    {
                        this.labelProcess.Text = ("初始化条码扫描枪...");
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(500);
                        dltmq = new DLTMQ("");
                        if (!dltmq.Init_Comm(tmqdata.LEDCOM, tmqdata.LEDSTRING))
                        {
                            dltmq = null;
                        }
                    }
                    catch
                    {
                        dltmq = null;
                        MessageBox.Show("串口" + tmqdata.LEDCOM + "打开失败,请检查是否有其他程序占用", "提示");
                    }
                }
                catch { dltmq = null; }
            }
        }

        /// <summary>
        /// Opens the pin-spacing light curtain only when xzjmeasure is null. Init_Com receives the
        /// port, the port settings and all of the measurement parameters from xzjdata.
        /// </summary>
        private void initXZJ()
        {
            if (xzjmeasure == null)
            {
                try
                {
                    try
                    {
                        this.labelProcess.Text = ("初始化销轴距光幕...");
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(500);
                        xzjmeasure = new xzj_measure();

                        if (!xzjmeasure.Init_Com(xzjdata.LEDCOM, xzjdata.LEDSTRING, xzjdata.GzCount, xzjdata.Gzjj,
                            xzjdata.ZeroHeight, xzjdata.Lowest, xzjdata.Highest, xzjdata.NotEffectivePoints,
                            xzjdata.MostPointsOfQian, xzjdata.MinPointsOfGua))
                        {
                            xzjmeasure = null;
                        }
                        // isXzjReady mirrors whether the device object survived. An exception
                        // jumps past this line and leaves the flag as it was.
                        isXzjReady = xzjmeasure != null;
                    }
                    catch
                    {
                        xzjmeasure = null;
                        MessageBox.Show("串口" + xzjdata.LEDCOM + "打开失败,请检查是否有其他程序占用", "提示");
                    }
                }
                catch { xzjmeasure = null; }
            }
        }
    }
}
