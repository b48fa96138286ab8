/*
 * Loads the station's saved settings and shows them in the Link configuration form. The
 * constructor works out the executable's directory, hands it to the INI layer and to a
 * configDataIni reader, and only then builds the controls. On load, init_inf pulls each settings
 * object from that reader into the form's fields and copies every value into its control; an Area
 * value of 9 then puts the form behind a password dialog. The isIP, isPort, isCOM and isCOMString
 * helpers check typed text by pattern and tell the user about failures themselves. refBackColor
 * and refFrontColor redraw the two color previews from the numeric pickers.
 */
using configIni;
using ini;
using rod4plus;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace link
{
    public partial class Link : Form
    {
        /// <summary>
        /// Every settings field below starts as a default-constructed object. init_inf replaces it
        /// with the instance returned from configini, so a value read before the form loads is a
        /// default, not a saved setting.
        /// </summary>
        stationInf stationinf = new stationInf();
        sqldata databasedata = new sqldata();
        IPdata ipdata = new IPdata();
        daleiInterfaceData daleidata = new daleiInterfaceData();
        cameraInfConfig camerainf = new cameraInfConfig();
        backgrounddata backdata = new backgrounddata();
        FPGAdata fpgadata = new FPGAdata();
        MCUdata mcudata = new MCUdata();
        CHANELdata chaneldata = new CHANELdata();
        leddata ledinf = new leddata();
        BAdata badata = new BAdata();
        /// <summary>
        /// Stays null until the constructor builds it from the executable's directory. init_inf
        /// dereferences it, so it must be set before the form loads.
        /// </summary>
        configDataIni configini = null;
        zbzlConfigData zbzlconfigdata = new zbzlConfigData();
        LZRdata lzrdata = new LZRdata();
        udpServerInf udpinf = new udpServerInf();
        TMQdata tmqdata = new TMQdata();
        Xzjdata xzjdata = new Xzjdata();
        amendatoryData amendatorydata = new amendatoryData();
        /// <summary>
        /// Eight separate Gmdata settings. init_inf loads them with the numbers 1 to 8 and shows
        /// them in the Gm1 to Gm8 controls in the same order.
        /// </summary>
        Gmdata gmdata1 = new Gmdata();
        Gmdata gmdata2 = new Gmdata();
        Gmdata gmdata3 = new Gmdata();
        Gmdata gmdata4 = new Gmdata();
        Gmdata gmdata5 = new Gmdata();
        Gmdata gmdata6 = new Gmdata();
        Gmdata gmdata7 = new Gmdata();
        Gmdata gmdata8 = new Gmdata();
        LaserRulerdata laserrulerdata = new LaserRulerdata();
        /// <summary>
        /// Left, right and front LaserInfo, each loaded by its LaserPosition value and shown in the
        /// matching Left, Right or Front control group.
        /// </summary>
        LaserInfo leftlaserinfo = new LaserInfo();
        LaserInfo rightlaserinfo = new LaserInfo();
        LaserInfo frontlaserinfo = new LaserInfo();
        private IContainer components = null;

        /// <summary>
        /// Order matters here: the static INIIO.startpath and configini are set up before
        /// InitializeComponent, and configini must exist before Form1_Load calls init_inf.
        /// </summary>
        public Link()
        {
            // Application.ExecutablePath is the full path of the running program file, including
            // the file name.
            string path = Application.ExecutablePath;
            // The directory is everything before the last backslash or slash, so
            // "C:\\station\\link.exe" gives "C:\\station" and "/opt/station/link.exe" "/opt/station".
            int place = path.LastIndexOfAny(new char[] { '\\', '/' });
            // If the path held no separator, place would be -1 and Substring would throw
            // ArgumentOutOfRangeException.
            path = path.Substring(0, place);
            // startpath is a static value shared by every user of INIIO, and it is assigned before
            // the configDataIni reader is built.
            ini.INIIO.startpath = path;
            configini = new configDataIni(path);
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form first loads. The settings go into the fields first, so backdata.Area
        /// already holds the saved value when it is tested.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            init_inf();
            // Area 9 puts the form behind the password dialog; for any other value the form opens
            // directly.
            if (backdata.Area == 9)
            {
                FrmPwd frm = new FrmPwd();
                // ShowDialog blocks until FrmPwd closes, so CheckOK is read only after the user
                // has finished with the dialog.
                frm.ShowDialog();
                // When CheckOK is false, the form closes itself from inside its own Load handler,
                // before the user can work with the loaded settings.
                if (!frm.CheckOK)
                    Close();
            }
        }

        public bool isIP(string input)
        {
            Regex reg = new Regex(@"^([0-9]+\.){3}([0-9]+)$");
            if (!reg.IsMatch(input))
            {
                MessageBox.Show("输入非有效的IP地址，正确输入如：192.168.0.161");
                return false;
            }
            else
                return true;


        }

        /// <summary>
        /// Accepts a positive whole number written without a leading zero and with no upper bound.
        /// "2111" and "70000" pass; "0", "080" and "-1" fail. A failure is reported in a message
        /// box before false is returned.
        /// </summary>
        public bool isPort(string input)
        {
            Regex reg = new Regex(@"^[1-9][0-9]*$");
            if (!reg.IsMatch(input))
            {
                MessageBox.Show("输入非有效的端口号，正确输入如：2111");
                return false;
            }
            else
                return true;


        }

        /// <summary>
        /// Requires the upper-case prefix COM followed by a number from 1 up with no leading zero.
        /// "COM10" passes; "com3", "COM0" and "COM" fail. Failures show a message box and return
        /// false.
        /// </summary>
        public bool isCOM(string input)
        {
            Regex reg = new Regex(@"^COM([1-9][0-9]*)$");
            if (!reg.IsMatch(input))
            {
                MessageBox.Show("输入非有效的COM口，正确输入如：COM10");
                return false;
            }
            else
                return true;


        }

        /// <summary>
        /// Validates a serial setting in the same comma-separated layout of baud, parity, data bits
        /// and stop bits that init_inf splits apart. Data bits must be 8 and stop bits 1 or 2:
        /// "921600,N,8,1" passes, while "9600,N,7,1" and "9600,N,8,1.5" fail. Failures show a
        /// message box before false is returned.
        /// </summary>
        public bool isCOMString(string input)
        {
            Regex reg = new Regex(@"^([1-9][0-9]*),[N,O,E],8,[1-2]$");
            if (!reg.IsMatch(input))
            {
                MessageBox.Show("输入非有效的串口配置字，正确输入如：921600,N,8,1");
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Works in two phases: first every settings object is fetched from configini into the
        /// fields, then each field is copied into its control. Malformed settings throw here: a
        /// serial string with fewer than four comma-separated parts, a SelectedIndex outside the
        /// combo box's items, a non-numeric laser sensor string, or a color outside 0 to 255.
        /// </summary>
        private void init_inf()
        {
            stationinf = configini.getStationInfIni();
            databasedata = configini.getsqldata();
            ipdata = configini.getIPConfigIni();
            camerainf = configini.getCameraConfigIni();
            fpgadata = configini.getFPGAConfigIni();
            mcudata = configini.getMCUConfigIni();
            chaneldata = configini.getChanelConfigIni();
            ledinf = configini.getLEDConfigIni();
            zbzlconfigdata = configini.getZbzlConfigIni();
            backdata = configini.getbackgroudConfigIni();
            badata = configini.getBAConfigIni();
            daleidata = configini.getdaleidata();
            lzrdata = configini.getLZRConfigIni();
            udpinf = configini.getUdpInfConfigIni();
            tmqdata = configini.getTMQConfigIni();
            xzjdata = configini.getXzjConfigIni();
            // The argument picks which of the eight Gm sections is read; gmdata1 to gmdata8 hold
            // them in the same order.
            gmdata1 = configini.getGmConfigIni(1);
            gmdata2 = configini.getGmConfigIni(2);
            gmdata3 = configini.getGmConfigIni(3);
            gmdata4 = configini.getGmConfigIni(4);
            gmdata5 = configini.getGmConfigIni(5);
            gmdata6 = configini.getGmConfigIni(6);
            gmdata7 = configini.getGmConfigIni(7);
            gmdata8 = configini.getGmConfigIni(8);
            laserrulerdata = configini.getLaserConfigIni();
            amendatorydata = configini.getAmendatoryConfigIni();
            leftlaserinfo = configini.getlaserinfo(LaserPosition.LASERLEFT);
            rightlaserinfo = configini.getlaserinfo(LaserPosition.LASERRIGHT);
            frontlaserinfo = configini.getlaserinfo(LaserPosition.LASERFRONT);

            textBoxStationName.Text = stationinf.StationName;
            checkBoxStationIsManu.Checked = stationinf.isManu;
            textBoxStationAdd.Text = stationinf.StationAdd;
            textBoxPlatePrefix.Text = stationinf.PlatePrefix;
            textBoxStationTel.Text = stationinf.StationTel;
            textBoxEquipManu.Text = stationinf.EquipManu;
            textBoxEquipNumber.Text = stationinf.EquipNumber;
            textBoxEquipXh.Text = stationinf.EquipName;
            textBoxJyjgbh.Text = stationinf.Jyjgbh;
            textBoxJcxdh.Text = stationinf.Jcxdh;
            textBoxZbzlgwbh.Text = stationinf.Zbzlgwbh;
            textBoxOutlinegwbh.Text = stationinf.Outlinegwbh;
            textBoxXtlb.Text = stationinf.Xtlb;
            textBoxJkxlh.Text = stationinf.Jkxlh;
            textBoxFRONTZPBH.Text = stationinf.FrontPictrueBh;
            textBoxBACKZPBH.Text = stationinf.BackPictureBh;
            textBoxZBZLZPFRONTBH.Text = stationinf.ZbzlFrontPictureBh;
            textBoxZBZLZPBACKBH.Text = stationinf.ZbzlBackPictureBh;
            // An empty Lwzcm fills the box with a fixed default text instead of leaving it blank;
            // any other value is shown as stored.
            if (daleidata.Lwzcm == "")
                textBoxLWSQM.Text = "LWSQM_PLACEHOLDER";
            else
                textBoxLWSQM.Text = daleidata.Lwzcm;
            textBoxDwjgdm.Text = stationinf.Dwjgdm;
            textBoxCjbh.Text = stationinf.Cjsqbh;
            textBoxYhxm.Text = stationinf.Yhxm;
            textBoxYhbz.Text = stationinf.Yhbz;
            textBoxZdbs.Text = stationinf.Zdbs;


            textBoxServerIP.Text = databasedata.SERVERIP;
            textBoxDatabase.Text = databasedata.NAME;
            textBoxDatabaseUser.Text = databasedata.USER;
            textBoxDatabasePassword.Text = databasedata.PASSWORD;

            // The laser enum values are used directly as list positions, so each enum's numbering
            // must line up with the order of the items in its combo box.
            comboBoxRightXh.SelectedIndex = (int)rightlaserinfo.laserXh;
            comboBoxRightDir.SelectedIndex = (int)rightlaserinfo.laserDir;
            textBoxRightLaserIP.Text = rightlaserinfo.laserIpOrCom;
            textBoxRightLaserPort.Text = rightlaserinfo.laserPort;
            comboBoxRightSickRevo.SelectedIndex = (int)rightlaserinfo.laserSickRevolution;
            textBoxRightKey.Text = rightlaserinfo.md5key;

            comboBoxLeftXh.SelectedIndex = (int)leftlaserinfo.laserXh;
            comboBoxLeftDir.SelectedIndex = (int)leftlaserinfo.laserDir;
            textBoxLeftLaserIP.Text = leftlaserinfo.laserIpOrCom;
            textBoxLeftLaserPort.Text = leftlaserinfo.laserPort;
            comboBoxLeftSickRevo.SelectedIndex = (int)leftlaserinfo.laserSickRevolution;
            textBoxLeftKey.Text = leftlaserinfo.md5key;

            comboBoxFrontXh.SelectedIndex = (int)frontlaserinfo.laserXh;
            comboBoxFrontDir.SelectedIndex = (int)frontlaserinfo.laserDir;
            textBoxFrontLaserIP.Text = frontlaserinfo.laserIpOrCom;
            textBoxFrontLaserPort.Text = frontlaserinfo.laserPort;
            comboBoxFrontSickRevo.SelectedIndex = (int)frontlaserinfo.laserSickRevolution;
            textBoxFrontKey.Text = frontlaserinfo.md5key;

            textBoxFrontCameraIP.Text = camerainf.FrontCameraIP;
            // The camera settings hold ports as numbers, which are turned into text here.
            textBoxFrontCameraPort.Text = camerainf.FrontPort.ToString();
            textBoxFrontCameraUser.Text = camerainf.FrontLoginName;
            textBoxFrontCameraPassword.Text = camerainf.FrontLoginPassword;

            textBoxBackCameraIP.Text = camerainf.BackCameraIP;
            textBoxBackCameraPort.Text = camerainf.BackPort.ToString();
            textBoxBackCameraUser.Text = camerainf.BackLoginName;
            textBoxBackCameraPassword.Text = camerainf.BackLoginPassword;

            comboBoxComFpga.Text = fpgadata.LEDCOM;
            // The checkbox is set first because the five MCU serial controls below take their
            // Enabled state from it. When the FPGA setting includes the MCU, those controls are
            // disabled.
            checkBoxIsContainMcu.Checked = fpgadata.IsContainMcu;
            comboBoxComMCU.Enabled = !checkBoxIsContainMcu.Checked;
            comboBoxBAUDMCU.Enabled = !checkBoxIsContainMcu.Checked;
            comboBoxCHECKMCU.Enabled = !checkBoxIsContainMcu.Checked;
            comboBoxSTOPBITSMCU.Enabled = !checkBoxIsContainMcu.Checked;
            comboBoxDATABITSMCU.Enabled = !checkBoxIsContainMcu.Checked;
            // The MCU port and serial values still go into the disabled controls, so those
            // controls keep their saved values.
            comboBoxComMCU.Text = mcudata.LEDCOM;
            comboBoxComLED.Text = ledinf.LEDCOM;
            checkBoxIsShowResultAtLedAfterUpload.Checked = ledinf.IsShowAfterUpload;

            comboBoxBADB.Text = badata.LEDCOM;

            comboBoxGm1Com.Text = gmdata1.GMCOM;
            // COMSTRING holds baud, parity, data bits and stop bits separated by commas, and each
            // part goes to its own combo box: "9600,N,8,1" gives "9600", "N", "8" and "1". Fewer
            // than four parts throws IndexOutOfRangeException. The same split repeats for Gm2 to
            // Gm8 and the laser ruler, and for the TMQ, Xzj, FPGA, MCU, LED and BADB serial
            // strings.
            comboBoxGm1Buadrate.Text = gmdata1.COMSTRING.Split(',')[0];
            comboBoxGm1Checkrate.Text = gmdata1.COMSTRING.Split(',')[1];
            comboBoxGm1Databit.Text = gmdata1.COMSTRING.Split(',')[2];
            comboBoxGm1Stopbit.Text = gmdata1.COMSTRING.Split(',')[3];
            textBoxGm1Count.Text = gmdata1.GzCount.ToString();
            textBoxGm1Jj.Text = gmdata1.Gzjj.ToString();
            textBoxGm1Offset.Text = gmdata1.Offset.ToString();

            comboBoxGm2Com.Text = gmdata2.GMCOM;
            comboBoxGm2Buadrate.Text = gmdata2.COMSTRING.Split(',')[0];
            comboBoxGm2Checkrate.Text = gmdata2.COMSTRING.Split(',')[1];
            comboBoxGm2Databit.Text = gmdata2.COMSTRING.Split(',')[2];
            comboBoxGm2Stopbit.Text = gmdata2.COMSTRING.Split(',')[3];
            textBoxGm2Count.Text = gmdata2.GzCount.ToString();
            textBoxGm2Jj.Text = gmdata2.Gzjj.ToString();
            textBoxGm2Offset.Text = gmdata2.Offset.ToString();


            comboBoxGm3Com.Text = gmdata3.GMCOM;
            comboBoxGm3Buadrate.Text = gmdata3.COMSTRING.Split(',')[0];
            comboBoxGm3Checkrate.Text = gmdata3.COMSTRING.Split(',')[1];
            comboBoxGm3Databit.Text = gmdata3.COMSTRING.Split(',')[2];
            comboBoxGm3Stopbit.Text = gmdata3.COMSTRING.Split(',')[3];
            textBoxGm3Count.Text = gmdata3.GzCount.ToString();
            textBoxGm3Jj.Text = gmdata3.Gzjj.ToString();
            textBoxGm3Offset.Text = gmdata3.Offset.ToString();

            comboBoxGm4Com.Text = gmdata4.GMCOM;
            comboBoxGm4Buadrate.Text = gmdata4.COMSTRING.Split(',')[0];
            comboBoxGm4Checkrate.Text = gmdata4.COMSTRING.Split(',')[1];
            comboBoxGm4Databit.Text = gmdata4.COMSTRING.Split(',')[2];
            comboBoxGm4Stopbit.Text = gmdata4.COMSTRING.Split(',')[3];
            textBoxGm4Count.Text = gmdata4.GzCount.ToString();
            textBoxGm4Jj.Text = gmdata4.Gzjj.ToString();
            textBoxGm4Offset.Text = gmdata4.Offset.ToString();

            comboBoxGm5Com.Text = gmdata5.GMCOM;
            comboBoxGm5Buadrate.Text = gmdata5.COMSTRING.Split(',')[0];
            comboBoxGm5Checkrate.Text = gmdata5.COMSTRING.Split(',')[1];
            comboBoxGm5Databit.Text = gmdata5.COMSTRING.Split(',')[2];
            comboBoxGm5Stopbit.Text = gmdata5.COMSTRING.Split(',')[3];
            textBoxGm5Count.Text = gmdata5.GzCount.ToString();
            textBoxGm5Jj.Text = gmdata5.Gzjj.ToString();
            textBoxGm5Offset.Text = gmdata5.Offset.ToString();

            comboBoxGm6Com.Text = gmdata6.GMCOM;
            comboBoxGm6Buadrate.Text = gmdata6.COMSTRING.Split(',')[0];
            comboBoxGm6Checkrate.Text = gmdata6.COMSTRING.Split(',')[1];
            comboBoxGm6Databit.Text = gmdata6.COMSTRING.Split(',')[2];
            comboBoxGm6Stopbit.Text = gmdata6.COMSTRING.Split(',')[3];
            textBoxGm6Count.Text = gmdata6.GzCount.ToString();
            textBoxGm6Jj.Text = gmdata6.Gzjj.ToString();
            textBoxGm6Offset.Text = gmdata6.Offset.ToString();


            comboBoxGm7Com.Text = gmdata7.GMCOM;
            comboBoxGm7Buadrate.Text = gmdata7.COMSTRING.Split(',')[0];
            comboBoxGm7Checkrate.Text = gmdata7.COMSTRING.Split(',')[1];
            comboBoxGm7Databit.Text = gmdata7.COMSTRING.Split(',')[2];
            comboBoxGm7Stopbit.Text = gmdata7.COMSTRING.Split(',')[3];
            textBoxGm7Count.Text = gmdata7.GzCount.ToString();
            textBoxGm7Jj.Text = gmdata7.Gzjj.ToString();
            textBoxGm7Offset.Text = gmdata7.Offset.ToString();

            comboBoxGm8Com.Text = gmdata8.GMCOM;
            comboBoxGm8Buadrate.Text = gmdata8.COMSTRING.Split(',')[0];
            comboBoxGm8Checkrate.Text = gmdata8.COMSTRING.Split(',')[1];
            comboBoxGm8Databit.Text = gmdata8.COMSTRING.Split(',')[2];
            comboBoxGm8Stopbit.Text = gmdata8.COMSTRING.Split(',')[3];
            textBoxGm8Count.Text = gmdata8.GzCount.ToString();
            textBoxGm8Jj.Text = gmdata8.Gzjj.ToString();
            textBoxGm8Offset.Text = gmdata8.Offset.ToString();

            comboBoxLaserCom.Text = laserrulerdata.LASERCOM;
            comboBoxLaserBuadrate.Text = laserrulerdata.COMSTRING.Split(',')[0];
            comboBoxLaserCheckrate.Text = laserrulerdata.COMSTRING.Split(',')[1];
            comboBoxLaserDatabit.Text = laserrulerdata.COMSTRING.Split(',')[2];
            comboBoxLaserStopbit.Text = laserrulerdata.COMSTRING.Split(',')[3];
            textBoxLaserOffset.Text = laserrulerdata.Offset.ToString();
            checkBoxLaserIsUsed.Checked = laserrulerdata.LaserRulerIsUsed;

            // Unlike the Gm and laser ruler settings, TMQ and Xzj keep their four-part serial
            // string in LEDSTRING.
            checkBoxTxq.Checked = tmqdata.UseTmq;
            comboBoxTxq.Text = tmqdata.LEDCOM;
            comboBoxTxqBaudrate.Text = tmqdata.LEDSTRING.Split(',')[0];
            comboBoxTxqCheckbit.Text = tmqdata.LEDSTRING.Split(',')[1];
            comboBoxTxqDatabit.Text = tmqdata.LEDSTRING.Split(',')[2];
            comboBoxTxqStopbit.Text = tmqdata.LEDSTRING.Split(',')[3];

            checkBoxXzj.Checked = xzjdata.UseXzj;
            comboBoxXzj.Text = xzjdata.LEDCOM;
            comboBoxXzjBaudrate.Text = xzjdata.LEDSTRING.Split(',')[0];
            comboBoxXzjCheckbit.Text = xzjdata.LEDSTRING.Split(',')[1];
            comboBoxXzjDatabit.Text = xzjdata.LEDSTRING.Split(',')[2];
            comboBoxXzjStopbit.Text = xzjdata.LEDSTRING.Split(',')[3];

            // The Xzj thresholds and grating values are shown as plain text; no range is checked
            // while loading.
            textBoxZeroHeightOfXiao.Text = xzjdata.ZeroHeight.ToString();
            textBoxLowestOfXiao.Text = xzjdata.Lowest.ToString();
            textBoxHighestOfXiao.Text = xzjdata.Highest.ToString();
            textBoxNotEffectivePointsOfXiao.Text = xzjdata.NotEffectivePoints.ToString();
            textBoxMinPointsOfGuan.Text = xzjdata.MinPointsOfGua.ToString();
            textBoxMostPointsOfQian.Text = xzjdata.MostPointsOfQian.ToString();
            textBoxGzCountOfXiao.Text = xzjdata.GzCount.ToString();
            textBoxGzjjOfXiao.Text = xzjdata.Gzjj.ToString();
            textBoxDistBtGmAndGd.Text = xzjdata.DistanceBetweenGmAndGd.ToString();
            comboBoxBAUDFPGA.Text = fpgadata.LEDSTRING.Split(',')[0];
            comboBoxCHECKFPGA.Text = fpgadata.LEDSTRING.Split(',')[1];
            comboBoxDATABITSFPGA.Text = fpgadata.LEDSTRING.Split(',')[2];
            comboBoxSTOPBITSFPGA.Text = fpgadata.LEDSTRING.Split(',')[3];
            comboBoxBAUDMCU.Text = mcudata.LEDSTRING.Split(',')[0];
            comboBoxCHECKMCU.Text = mcudata.LEDSTRING.Split(',')[1];
            comboBoxDATABITSMCU.Text = mcudata.LEDSTRING.Split(',')[2];
            comboBoxSTOPBITSMCU.Text = mcudata.LEDSTRING.Split(',')[3];
            comboBoxBAUDLED.Text = ledinf.LEDSTRING.Split(',')[0];
            comboBoxCHECKLED.Text = ledinf.LEDSTRING.Split(',')[1];
            comboBoxDATABITSLED.Text = ledinf.LEDSTRING.Split(',')[2];
            comboBoxSTOPBITSLED.Text = ledinf.LEDSTRING.Split(',')[3];
            comboBoxBAUDBADB.Text = badata.LEDSTRING.Split(',')[0];
            comboBoxCHECKBADB.Text = badata.LEDSTRING.Split(',')[1];
            comboBoxDATABITSBADB.Text = badata.LEDSTRING.Split(',')[2];
            comboBoxSTOPBITSBADB.Text = badata.LEDSTRING.Split(',')[3];

            comboBoxLlzChanel.Text = chaneldata.LEFTZZ.ToString();
            comboBoxRlzChanel.Text = chaneldata.RIGHTZZ.ToString();
            comboBoxFlzChanel.Text = chaneldata.FrontZz.ToString();
            comboBoxZjgd1Chanel.Text = chaneldata.Zjgd1.ToString();
            // Effective values are list positions rather than text, so each must fall within its
            // combo box's items or the assignment throws ArgumentOutOfRangeException.
            comboBoxZjgd1Effective.SelectedIndex = chaneldata.Zjeffectivegd1;
            comboBoxZjgd2Chanel.Text = chaneldata.Zjgd2.ToString();
            comboBoxZjgd2Effective.SelectedIndex = chaneldata.Zjeffectivegd2;
            comboBoxZjgd3Chanel.Text = chaneldata.Zjgd3.ToString();
            comboBoxZjgd3Effective.SelectedIndex = chaneldata.Zjeffectivegd3;
            comboBoxZjgd4Chanel.Text = chaneldata.Zjgd4.ToString();
            comboBoxZjgd4Effective.SelectedIndex = chaneldata.Zjeffectivegd4;
            comboBoxZjgd5Chanel.Text = chaneldata.Zjgd5.ToString();
            comboBoxZjgd5Effective.SelectedIndex = chaneldata.Zjeffectivegd5;

            comboBoxZjGdCount.Text = chaneldata.ZjGdCount.ToString();
            comboBoxZjTestCount.SelectedIndex = chaneldata.Zjtestmode;
            checkBoxGCxzj.Checked = chaneldata.isCaculateXzj;
            textBoxZjGdDistance12.Text = chaneldata.Zjdistance1.ToString();
            textBoxZjGdDistance23.Text = chaneldata.Zjdistance2.ToString();
            textBoxZjGdDistance34.Text = chaneldata.Zjdistance3.ToString();
            textBoxZjGdDistance45.Text = chaneldata.Zjdistance4.ToString();
            comboBoxDwgdChanel.Text = chaneldata.Zzdwgd.ToString();
            comboBoxZzjChanel.Text = chaneldata.Zzjgd.ToString();
            comboBoxZzcgdChanel.Text = chaneldata.Zzcgd.ToString();
            comboBoxZztestgdChanel.Text = chaneldata.Zztestgd.ToString();
            comboBoxZztesteffctive.SelectedIndex = chaneldata.Zztestgdeffctive;
            comboBoxZzjEffective.SelectedIndex = chaneldata.Zzjgdeffctive;
            comboBoxZzcEffective.SelectedIndex = chaneldata.Zzcgdeffctive;
            comboBoxDwgdEffective.SelectedIndex = chaneldata.Zzdwgdeffctive;

            comboBoxZbzlTestMethod.SelectedIndex = zbzlconfigdata.TestMethod;
            textBoxStableTime.Text = zbzlconfigdata.StatbleTime.ToString();
            textBoxStableWeight.Text = zbzlconfigdata.StableWeight.ToString();
            comboBoxDBPosition.SelectedIndex = zbzlconfigdata.Loadometer;
            textBoxLoadometerXz.Text = zbzlconfigdata.LoadometerXz.ToString();
            comboBoxDBSureStyle.SelectedIndex = zbzlconfigdata.DbMakesureStyle;
            checkBoxDriverWeight.Checked = zbzlconfigdata.RemoveDriverWeight;
            checkBoxSaveCdSql.Checked = zbzlconfigdata.saveResultToCd;
            checkBoxPrintDlZbzl.Checked = zbzlconfigdata.printDlZbzl;
            // The laser side settings are stored as strings and parsed into list positions; a
            // non-numeric string throws FormatException.
            comboBoxLeftLaserSide.SelectedIndex = int.Parse(backdata.LEFTLASERSENSOR);
            comboBoxRightLaserSide.SelectedIndex = int.Parse(backdata.RIGHTLASERSENSOR);
            comboBoxFrontLaserSide.SelectedIndex = int.Parse(backdata.FRONTLASERSENSOR);
            textBoxWidth.Text = backdata.WIDTH.ToString();
            textBoxLeftBeforeRight.Text = backdata.LeftBeforeRight.ToString();
            textBoxStartDistance.Text = backdata.STARTDISTANCE.ToString();
            textBoxStartLength.Text = backdata.STARTLENGTH.ToString();
            textBoxWaitZbzlTime.Text = backdata.WaitZzFinishedTime.ToString();
            textBoxGcHeight.Text = backdata.GcQgDistance.ToString();
            comboBoxNetMode.SelectedIndex = backdata.NetMode;
            comboBoxCarWaitSource.SelectedIndex = backdata.carinf;
            comboBoxFrontCaptureTime.SelectedIndex = backdata.FrontPictureCaptureTime;
            comboBoxBackCaptureTime.SelectedIndex = backdata.BackPictureCaptureTime;

            comboBoxLengthCalculateStyle.SelectedIndex = backdata.LengthCalculateStyle;
            comboBoxGcCalculateStyle.SelectedIndex = backdata.GcTestStyle;
            comboBoxReportStyle.SelectedIndex = backdata.ReportStyle;
            textBoxGlassesArea.Text = backdata.GlassesLength.ToString();

            comboBoxSensorXH.SelectedIndex = backdata.SensorXH;

            checkBoxUseLzrTestWidth.Checked = backdata.UseLzrTestWidth;
            // NumericUpDown throws ArgumentOutOfRangeException if a stored color falls outside its
            // Minimum and Maximum.
            numericUpDownBACKBLUE.Value = (decimal)backdata.Backblue;
            numericUpDownBACKGREEN.Value = (decimal)backdata.Backgreen;
            numericUpDownBACKRED.Value = (decimal)backdata.Backred;
            // The preview panel is drawn from the stored values directly. Color.FromArgb needs
            // each channel from 0 to 255, and the (int) casts drop any fraction.
            panelBACKCOLOR.BackColor = Color.FromArgb((int)backdata.Backred, (int)backdata.Backgreen, (int)backdata.Backblue);

            // Only the exact string "Y" checks these boxes; "y", "N" or an empty string leave them
            // unchecked.
            checkBoxZBZL.Checked = backdata.Zz == "Y" ? true : false;
            checkBoxZJ.Checked = backdata.Zj == "Y" ? true : false;

            numericUpDownFRONTBLUE.Value = (decimal)backdata.Frontblue;
            numericUpDownFRONTGREEN.Value = (decimal)backdata.Frontgreen;
            numericUpDownFRONTRED.Value = (decimal)backdata.Frontred;
            panelFRONTCOLOR.BackColor = Color.FromArgb((int)backdata.Frontred, (int)backdata.Frontgreen, (int)backdata.Frontblue);
            comboBoxDisplayLED.SelectedIndex = backdata.IsDisplayResult;
            comboBoxLog.SelectedIndex = backdata.SaveLog;
            // Picture2Dsaved "Y" selects the first item and any other value selects the second.
            // GB1589 and isHideButtons below use the same mapping, with yes as the first item.
            comboBoxSave2D.SelectedIndex = backdata.Picture2Dsaved == "Y" ? 0 : 1;

            textBoxDaleiInterface.Text = daleidata.Url;
            textBoxHcUrl.Text = daleidata.hcurl;

            textBoxStartHeight.Text = backdata.Startheightxz.ToString();
            textBoxWidthCaculate.Text = backdata.WidthCaculate.ToString();
            comboBoxStartPoints.Text = backdata.StartPoints.ToString();
            comboBoxLEDXH.SelectedIndex = backdata.Ledxh;
            checkBoxAutoStart.Checked = backdata.Autostarttest;
            checkBoxAutoUpload.Checked = backdata.AutoUpload;

            // SickFrequency 0 checks the 50 button and 1 checks the 25 button; any other value
            // leaves both unchecked.
            radioButtonSick50.Checked = backdata.SickFrequency == 0;
            radioButtonSick25.Checked = backdata.SickFrequency == 1;

            checkBoxFrontLms5xx.Checked = backdata.IsFrontUseLms5xx;

            textBoxTcLengthCompensation.Text = amendatorydata.VehicleTcLengthCompensation.ToString();
            textBoxRulerCompensation.Text = amendatorydata.RulerWidthCompensation.ToString();
            // LengthA is shown with four decimals and LengthB with one, so 1.23456 appears as
            // "1.2346" and 12.34 as "12.3".
            textBoxLengtha.Text = amendatorydata.LengthA.ToString("0.0000");
            textBoxLengthb.Text = amendatorydata.LengthB.ToString("0.0");

            checkBoxFilter.Checked = backdata.EnableFilter;
            // The filter panel is enabled only when the filter is on, matching the checkbox just
            // set.
            panelFilter.Enabled = checkBoxFilter.Checked;
            textBoxFilterArea.Text = backdata.FilterArea.ToString();
            textBoxFilterPoints.Text = backdata.FilterPoints.ToString();

            textBoxLengthWc.Text = backdata.ProcessLengthWc.ToString();
            // The manual and lock settings are booleans, each shown in its combo box as one of two
            // fixed texts.
            comboBoxManual.Text = backdata.EnableManual ? "允许" : "不允许";

            // This is the same Area value that Form1_Load compares with 9, used here as a list
            // position.
            comboBoxArea.SelectedIndex = backdata.Area;
            textBoxBackCapDelayTime.Text = backdata.backCapDelayTime.ToString();
            textBoxFrontCapDelayTime.Text = backdata.frontCapDelayTime.ToString();
            checkBoxCompressPic.Checked = backdata.isCompressPic;
            textBoxPictureWidth.Text = backdata.PicWidth.ToString();
            textBoxPictureHeight.Text = backdata.PicHeight.ToString();
            checkBoxChangePicSize.Checked = backdata.isChangePicSize;
            textBoxPicSize.Text = backdata.PicSize.ToString();
            checkBoxFrontLaserShort.Checked = backdata.IsFrontShort;
            checkBoxSendCapFrontAtEnd.Checked = backdata.isSendFrontCapAtEnd;
            comboBoxLockRemoveItems.Text = backdata.IsLockRemoveItems ? "锁止" : "不锁止";
            comboBoxGB1589.SelectedIndex = backdata.Gb1589 == "Y" ? 0 : 1;
            checkBoxSimpleCaculate.Checked = backdata.simpleCaculate;
            textBoxSimpleCacuXz.Text = backdata.simpleCaculateXz.ToString();
            // The handler is attached only after Checked has been assigned, so loading the saved
            // value does not run it through this subscription.
            checkBoxSimpleCaculate.CheckedChanged += checkBoxSimpleCaculate_CheckedChanged;
            comboBoxHideButtons.SelectedIndex = backdata.isHideButtons ? 0 : 1;
            checkBoxFjUpdate.Checked = backdata.fjUpdateResult;
            comboBoxReSendTimes.Text = backdata.PictureReSendTimes.ToString();

            checkBoxBigAngle.Checked = amendatorydata.bigangle;
            // The panel with the big-angle limits and coefficients is visible only when the
            // setting is on.
            panelBigAngle.Visible = amendatorydata.bigangle;
            textBoxBigAngleLimitX.Text = amendatorydata.biganglelimitx.ToString();
            textBoxBigAngleLimitY.Text = amendatorydata.biganglelimity.ToString();
            textBoxBigAngleK.Text = amendatorydata.biganglek.ToString();
            textBoxBigAngleB.Text = amendatorydata.bigangleb.ToString();
        }

        /// <summary>
        /// Rebuilds the back color preview from the three numeric pickers in red, green, blue
        /// order. The three-argument FromArgb gives a fully opaque color, and the casts drop any
        /// fraction.
        /// </summary>
        private void refBackColor()
        {
            panelBACKCOLOR.BackColor =
                                   Color.FromArgb((int)numericUpDownBACKRED.Value,
                                       (int)numericUpDownBACKGREEN.Value, (int)numericUpDownBACKBLUE.Value);
        }
        /// <summary>
        /// Works like refBackColor for the front color, reading the FRONT pickers into
        /// panelFRONTCOLOR.
        /// </summary>
        private void refFrontColor()
        {
            panelFRONTCOLOR.BackColor =
                                    Color.FromArgb((int)numericUpDownFRONTRED.Value,
                                        (int)numericUpDownFRONTGREEN.Value, (int)numericUpDownFRONTBLUE.Value);
        }
    }
}
