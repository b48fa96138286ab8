/*
 * Handles the main form's login screen and the start-up sequence that follows it. A login click
 * checks the credentials, or skips that check in network work mode. It then calls init_register,
 * which admits a registered copy or counts one trial run in the registry. After that it starts the
 * two camera SDK instances and loads configuration, panels, devices and the three laser objects in
 * a fixed order, and finally calls init_3Dpanel. The radio-button handler switches between local
 * and network vehicle-information modes by swapping panels and restoring carinfmode and
 * original_netmode. Other handlers drag the window by a hot area, minimise or close it, record
 * curb mass from the weighed total, and load staff weights from an INI file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace vehicleContour
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs when radioButtonSQL is checked and again when it is unchecked. Checking it selects
        /// local detection: carinf becomes 0, NetMode becomes netmode_单机检测, only panelLocal is
        /// shown, and panelCarInf is editable.
        /// </summary>
        private void radioButtonSQL_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSQL.Checked)
            {
                backdata.carinf = 0;
                backdata.NetMode = netmode_单机检测;
                panelLocal.Location = panelLocalLocation;
                panelLocal.Visible = true;
                panelDaleiNet.Visible = false;
                panelZHCLXX.Visible = false;
                panelTxtCarinfo.Visible = false;
                panelCarInf.Enabled = true;
            }
            else
            {
                panelCarInf.Enabled = false;
                // Unchecking restores the configured car-info mode and net mode that local
                // detection had overridden, and locks panelCarInf.
                backdata.carinf = carinfmode;
                backdata.NetMode = original_netmode;
                panelLocal.Visible = false;
                // Maps carinfmode to a panel: 3, 4 and 2 show panelTxtCarinfo, 1 shows panelZHCLXX
                // and 5 shows panelDaleiNet. Any other value shows none of them.
                if (carinfmode == 4 || carinfmode == 3)
                {
                    panelTxtCarinfo.Location = panelNetLocation;
                    panelTxtCarinfo.Visible = true;
                }
                else if (carinfmode == 1)
                {
                    panelZHCLXX.Location = panelZhLocation;
                    panelZHCLXX.Visible = true;
                }
                else if (carinfmode == 5)
                {
                    panelDaleiNet.Location = panelNetLocation;
                    panelDaleiNet.Visible = true;
                }
                else if (carinfmode == 2)
                {
                    panelTxtCarinfo.Location = panelNetLocation;
                    panelTxtCarinfo.Visible = true;
                }
            }
            // The wait list is rebuilt after either switch, so it reflects the mode that was just
            // selected.
            init_waitList();
        }

        /// <summary>
        /// Acts only while isStartTest is true. The weighed total badbconfig.weight is cast to int,
        /// which truncates the fraction. The curb mass is written to vehicleprofile.zbzl, the
        /// result is logged, and isZzTestFinished is set.
        /// </summary>
        private void button5_Click_1(object sender, EventArgs e)
        {   
            if (isStartTest)
            {
                int weight = (int)badbconfig.weight;
                // Vehicle types whose CLLX starts with "B" or "G" get a further mass deducted.
                // Every other type keeps the full weight as curb mass.
                if (carTested.CLLX.StartsWith("B") || carTested.CLLX.StartsWith("G"))
                {
                    if (backdata.GcTestStyle == 0)
                    {
                        // Takes the text between the first '(' and the last two characters of
                        // clhp. For example, "X(1234)y" splits to "1234)y", and removing two
                        // characters leaves "1234". Without a '(' the index [1] throws, and with
                        // fewer than two characters after it Remove throws.
                        String clhp1 = clhp.Split('(')[1];
                        clhp1 = clhp1.Remove(clhp1.Length - 2);
                        qycRecord = vcmlogin.getCarInfatDetectList(clhp1);
                        //驾控员质量
                        int qycweight = 0;
                        // If ZCZBZL is not an integer, nothing is deducted. Example: a weight of
                        // 12000 with ZCZBZL "3500" gives zbzl = 8500.
                        if (Int32.TryParse(qycRecord.ZCZBZL, out qycweight))
                        {
                            vehicleprofile.zbzl = weight - qycweight;
                        }
                        else
                        {
                            vehicleprofile.zbzl = weight;
                        }
                    }
                    else
                    {
                        // YL7 must hold an integer. Otherwise Int32.Parse throws, and neither zbzl
                        // nor isZzTestFinished is updated.
                        vehicleprofile.zbzl = weight - Int32.Parse(carTested.YL7);
                    }
                }
                else
                {
                    vehicleprofile.zbzl = weight;
                }
                // jkyweight is logged as it stands; this method does not compute it.
                ini.INIIO.saveLogInf(carTested.CLHP + "总质量:" + weight.ToString() + "  驾控员质量:" + vehicleprofile.jkyweight.ToString() + "  整备质量:" + vehicleprofile.zbzl.ToString());
                isZzTestFinished = true;
            }
        }

        /// <summary>
        /// Stores the mouse screen position and the form location as the drag origin. A drag starts
        /// only if the press lies at most 300 px right of and 30 px below the form's top-left
        /// corner, measured in screen coordinates.
        /// </summary>
        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                dragStartMouse = Control.MousePosition;
                dragStartLocation = this.Location;
                isMouseDown = true;
                if (dragStartMouse.X - dragStartLocation.X <= 300 && dragStartMouse.Y - dragStartLocation.Y <= 30)
                {
                    isInDragArea = true;
                }
            }
        }

        private void Form1_MouseUp(object sender, MouseEventArgs e)
        {
            // Clearing both flags makes later moves do nothing until a new press lands in a drag
            // area.
            isMouseDown = false;
            isInDragArea = false;
        }

        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            // The new location is the start location plus the mouse displacement. Example: the
            // mouse starts at (500,20) with the form at (400,0); moving the mouse to (520,50)
            // gives w=-20 and h=-30, so the form moves to (420,30).
            if (this.isMouseDown && this.isInDragArea)
            {
                Point nowPoint = Control.MousePosition;
                int w = this.dragStartMouse.X - nowPoint.X;
                int h = this.dragStartMouse.Y - nowPoint.Y;
                this.Location = new Point(this.dragStartLocation.X - w, this.dragStartLocation.Y - h);
            }
        }

        /// <summary>
        /// The hot area for panel2 is a 100 by 100 square from the form's top-left, with lower
        /// bounds checked too. These handlers share the drag fields with the form's own handlers,
        /// so either MouseUp ends a drag.
        /// </summary>
        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)               
            {
                dragStartMouse = Control.MousePosition;
                dragStartLocation = this.Location;
                isMouseDown = true;
                if (dragStartMouse.X - dragStartLocation.X <= 100 && dragStartMouse.Y - dragStartLocation.Y <= 100 && dragStartMouse.X - dragStartLocation.X >= 0 && dragStartMouse.Y - dragStartLocation.Y >= 0)
                {
                    isInDragArea = true;
                }
            }
        }

        /// <summary>
        /// Uses the same displacement formula as Form1_MouseMove, based on screen positions, so it
        /// does not depend on which control raised the event.
        /// </summary>
        private void panel2_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.isMouseDown && this.isInDragArea)
            {
                Point nowPoint = Control.MousePosition;
                int w = this.dragStartMouse.X - nowPoint.X;
                int h = this.dragStartMouse.Y - nowPoint.Y;
                this.Location = new Point(this.dragStartLocation.X - w, this.dragStartLocation.Y - h);
            }
        }

        private void panel2_MouseUp(object sender, MouseEventArgs e)
        {
            isMouseDown = false;
            isInDragArea = false;
        }

        private void button18_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button19_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Loads SETTINGSCODE from the LWH25B key under HKLM into systemSettingUpanID. On 64-bit
        /// Windows, as reported by WindowsHelper, the path goes through Wow6432Node.
        /// </summary>
        private void init_secretID()
        {
                string sql1 = "SOFTWARE\\LWH25B";
                SoftRegister.WindowsHelper.WindowsBits windowsbit = SoftRegister.WindowsHelper.GetWindowsBits();
                if (windowsbit == SoftRegister.WindowsHelper.WindowsBits.Bit64)
                {
                    sql1 = "SOFTWARE\\Wow6432Node\\LWH25B";
                }
                //读取上次加密
                Microsoft.Win32.RegistryKey key1 = null;
                key1 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sql1, Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.FullControl);
                // If the key cannot be opened, SOFTWARE is opened writable and an LWH25B subkey is
                // created under it. Opening HKLM for writing can throw when the process lacks the
                // rights.
                if (key1 == null)
                {
                    key1 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
                    Microsoft.Win32.RegistryKey root1 = key1.CreateSubKey("LWH25B");
                }
                try
                {
                    // The key is opened again by path rather than reusing key1, because key1 may
                    // now refer to SOFTWARE. A missing SETTINGSCODE yields "". If the key is still
                    // null, the NullReferenceException lands in the catch.
                    Microsoft.Win32.RegistryKey key2 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sql1, Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.FullControl);
                    String s = key2.GetValue("SETTINGSCODE", "").ToString(); 
                    systemSettingUpanID = s;
                }
                catch
                {
                    // The fallback stores an empty SETTINGSCODE and sets systemSettingUpanID to ""
                    // as well.
                    key1 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
                    Microsoft.Win32.RegistryKey root1 = key1.CreateSubKey("LWH25B");
                    root1.SetValue("SETTINGSCODE", "");
                    systemSettingUpanID = "";
                }
        }

        /// <summary>
        /// Returns true when the copy is registered or a trial run remains. It returns false once
        /// the trial is used up, and closes the form if the user declines to register. Registered
        /// means Register.INI has a subkey whose name equals softreg.GetRNum().
        /// </summary>
        private bool init_register()
        {
            bool isRegistered = false;
            string sql = "SOFTWARE\\LWH25B\\Register.INI";
            string sql1 = "SOFTWARE\\LWH25B";
            SoftRegister.WindowsHelper.WindowsBits windowsbit = SoftRegister.WindowsHelper.GetWindowsBits();
            if (windowsbit == SoftRegister.WindowsHelper.WindowsBits.Bit64)
            {
                sql = "SOFTWARE\\Wow6432Node\\LWH25B\\Register.INI";
                sql1 = "SOFTWARE\\Wow6432Node\\LWH25B";
            }
            //读取上次加密
            Microsoft.Win32.RegistryKey key = null;
            key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sql, Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.FullControl);
            if (key != null)
            {
                // GetRNum is called again for each subkey. The first match returns at once, which
                // skips the trial messages and leaves the counter unchanged.
                string[] keyname = key.GetSubKeyNames();
                foreach (string subkeyname in keyname)
                {
                    if (subkeyname == softreg.GetRNum())
                    {
                        isRegistered = true;
                        return isRegistered;
                    }
                }
            }
            else
            {
                // Register.INI could not be opened, so keys are created here and the copy is
                // handled as unregistered.
                key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
                Microsoft.Win32.RegistryKey root = key.CreateSubKey("LWH25B");
                Microsoft.Win32.RegistryKey reg = key.CreateSubKey("Register.INI");
            }
            // Every unregistered start shows this message before the counter is read.
            MessageBox.Show("您现在使用的是试用版，可以免费试用100次！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            int usetimes;
            try
            {
                //没有读到记录
                Microsoft.Win32.RegistryKey key1 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sql1, Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.FullControl);
                // UseTimes defaults to 0 when absent. A null key1 or a non-numeric value throws;
                // the catch then writes 0 and counts from zero.
                string usetimeString = key1.GetValue("UseTimes", 0).ToString();
                usetimes = Convert.ToInt32(usetimeString);
                MessageBox.Show("您已经使用了" + usetimes.ToString() + "次！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                labelREGINF.Text = "该软件尚未注册！您现在使用的是试用版\r\n可以免费试用100次！您已经使用了" + usetimes.ToString() + "次！";
                labelREGINF.Visible = true;
            }
            catch
            {
                MessageBox.Show("欢迎使用本软件！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
                Microsoft.Win32.RegistryKey root = key.CreateSubKey("LWH25B");
                root.SetValue("UseTimes", 0);
                usetimes = 0;
            }

            // Stored counts 0 to 99 are accepted and written back plus one. A stored 99 becomes
            // 100, and the next start sees 100 and is refused, which gives 100 runs. The count is
            // written before the rest of start-up, so a run that later fails still counts.
            if (usetimes < 100)
            {
                int newuse = usetimes + 1;
                Microsoft.Win32.RegistryKey key2 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sql1, Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.FullControl);
                key2.SetValue("UseTimes", newuse);
            }
            else
            {
                // Both answers return false. Yes keeps the form open, and the caller then shows
                // the restricted screen with only System Setting enabled. No closes the form.
                DialogResult dg1 = MessageBox.Show("试用次数已到！是否进行注册？", "信息", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (dg1 == DialogResult.Yes)
                {
                    return false;
                }
                else
                {
                    this.Close();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// checkUserIsAlive returning "-2" means the login is rejected; any other string is used as
        /// both name and realname. When workModeInNet is true, that result is not consulted and the
        /// second branch runs with the existing usernow.name. Any other case reports the failure.
        /// </summary>
        private void buttonLoginIn_Click(object sender, EventArgs e)
        {   
            string success = vcmlogin.checkUserIsAlive(textBoxUserName.Text, textBoxPassword.Text);
            if (success != "-2" && !workModeInNet)
            {
                usernow.loginName = textBoxUserName.Text;
                usernow.name = success;
                usernow.loginsuccess = true;
                usernow.realname = success;
                usernow.sfzh = vcmlogin.getUserSfzh(textBoxUserName.Text);
                labelUserName.Text =textBoxUserName.Text;
                panelLogin.Visible = false;
                panelProcess.Location = panelProcessLocation;
                panelProcess.Visible = true;
                // loginsuccess was set true just above, so this block always runs.
                if (usernow.loginsuccess)
                {
                    ccy = usernow.name;
                    // When init_register returns false, start-up is skipped and the restricted
                    // screen in the else branch is shown instead.
                    if (init_register())
                    {
                        labelProcess.Text = "初始化参数...";
                        // DoEvents lets the label repaint before the long initialisation blocks
                        // the UI thread.
                        System.Windows.Forms.Application.DoEvents();
                        // If either SDK instance fails to initialise, the handler returns. The
                        // process panel stays visible and init_3Dpanel at the end is not reached.
                        m_bInitSDK = CHCNetSDK.NET_DVR_Init();
                        if (m_bInitSDK == false)
                        {
                            MessageBox.Show("NET_DVR_Init front error!");
                            return;
                        }
                        // The front and back SDK instances log to separate folders under
                        // C:\SdkLog.
                        CHCNetSDK.NET_DVR_SetLogToFile(3, "C:\\SdkLog\\Front\\", true);
                        m_bInitSDKBack = CHCNetSDKBack.NET_DVR_Init();
                        if (m_bInitSDKBack == false)
                        {
                            MessageBox.Show("NET_DVR_Init back error!");
                            return;
                        }
                        CHCNetSDKBack.NET_DVR_SetLogToFile(3, "C:\\SdkLog\\Back\\", true);
                        // init_secretID is called only on this local-login path, not in the
                        // network branch.
                        init_secretID();
                        msgPath = startup + "\\Sound\\Classic\\vista.wav";
                        Thread.Sleep(100);
                        PlaySound(msgPath);

                        // The data directory is created and initConfigData runs before the
                        // remaining init_ steps.
                        ini.INIIO.createDir(directory);
                        initConfigData();

                        //界面初始化背景数据
                        init_backdataPanel();
                        //初始化语音
                        init_voice();
                        //摄像机初始化
                        init_camera();
                        //数据区初始化
                        init_imageBoxData();
                        //初始化底盘台和货源验证方式
                        initMode();
                        //远程连接数据信息
                        initSql();
                        initLed();
                        initZbzl();
                        init_staff();
                        init_widthInf();
                        init_vehicleListinf();

                        // TMQ and XZJ start only when their config objects enable them; those
                        // flags are read after the configuration load above.
                        if (tmqdata.UseTmq) initTMQ();
                        if (xzjdata.UseXzj) initXZJ();
                        // 承载车辆登录数据
                        init_logininf();
                        //等待区初始化
                        init_waitList();
                        // preFrontLength starts at the configured STARTDISTANCE. timer1 starts
                        // only after every init step has finished.
                        preFrontLength = backdata.STARTDISTANCE;
                        textBox1.AppendText("系统已开启，请创建测试环境背景\r\n");
                        timer1.Start();
                        // When removal items are locked, the item panel is disabled and the
                        // control panel is shown; otherwise the reverse.
                        if (backdata.IsLockRemoveItems == true)
                        {
                            panel剔除项.Enabled = false;
                            panel剔除控制.Visible = true;
                        }
                        else
                        {
                            panel剔除项.Enabled = true;
                            panel剔除控制.Visible = false;
                        }
                        // Only the exact string "Y" enables the GB1589 panel.
                        panelGB1589.Enabled = backdata.Gb1589=="Y";

                        // isHideButtons changes only visibility; the buttons' Enabled state is
                        // left as it was.
                        buttonSystemSetting.Visible = !backdata.isHideButtons;
                        buttonCreateBackGround.Visible = !backdata.isHideButtons;
                        buttonRadar.Visible = !backdata.isHideButtons;
                        buttonWeight.Visible = !backdata.isHideButtons;
                        // laserXh is cast to configIni.LaserXh to pick the implementation. Lzr and
                        // both Lidar2000 kinds take md5key, and Sick also takes
                        // laserSickRevolution. M哲光雷 and 科埃斯 build the same Lidar2000 class,
                        // differing only in the last argument. A value matching no case leaves
                        // laserLeft unchanged.
                        if ((configIni.LaserXh)(leftlaserinfo.laserXh) == configIni.LaserXh.Lzr)
                        {
                            laserLeft = new rod4plus.Lzr(leftlaserinfo.laserLeanIndex, leftlaserinfo.md5key);
                        }
                        else if ((configIni.LaserXh)(leftlaserinfo.laserXh)== configIni.LaserXh.Sick)
                        {
                            laserLeft = new rod4plus.Sick(leftlaserinfo.laserLeanIndex, leftlaserinfo.laserDir, leftlaserinfo.laserSickRevolution);
                        }
                        else if ((configIni.LaserXh)(leftlaserinfo.laserXh) == configIni.LaserXh.Rod)
                        {
                            laserLeft = new rod4plus.Rod(leftlaserinfo.laserLeanIndex, leftlaserinfo.laserDir);
                        }
                        else if ((configIni.LaserXh)(leftlaserinfo.laserXh) == configIni.LaserXh.GaoTe)
                        {
                            laserLeft = new rod4plus.Gtek(leftlaserinfo.laserLeanIndex, leftlaserinfo.laserDir);
                        }
                        else if ((configIni.LaserXh)(leftlaserinfo.laserXh) == configIni.LaserXh.RSLI)
                        {
                            laserLeft = new rod4plus.Rsl(leftlaserinfo.laserLeanIndex, leftlaserinfo.laserDir);
                        }
                        else if ((configIni.LaserXh)(leftlaserinfo.laserXh) == configIni.LaserXh.M哲光雷)
                        {
                            laserLeft = new rod4plus.Lidar2000(leftlaserinfo.laserLeanIndex, leftlaserinfo.md5key, 0, true);
                        }
                        else if ((configIni.LaserXh)(leftlaserinfo.laserXh) == configIni.LaserXh.科埃斯)
                        {
                            laserLeft = new rod4plus.Lidar2000(leftlaserinfo.laserLeanIndex, leftlaserinfo.md5key, 0, false);
                        }
                        // Same selection for the right laser, using rightlaserinfo.
                        if ((configIni.LaserXh)(rightlaserinfo.laserXh) == configIni.LaserXh.Lzr)
                        {
                            laserRight = new rod4plus.Lzr(rightlaserinfo.laserLeanIndex, rightlaserinfo.md5key);
                        }
                        else if ((configIni.LaserXh)(rightlaserinfo.laserXh) == configIni.LaserXh.Sick)
                        {
                            laserRight = new rod4plus.Sick(rightlaserinfo.laserLeanIndex, rightlaserinfo.laserDir, rightlaserinfo.laserSickRevolution);
                        }
                        else if ((configIni.LaserXh)(rightlaserinfo.laserXh) == configIni.LaserXh.Rod)
                        {
                            laserRight = new rod4plus.Rod(rightlaserinfo.laserLeanIndex, rightlaserinfo.laserDir);
                        }
                        else if ((configIni.LaserXh)(rightlaserinfo.laserXh) == configIni.LaserXh.GaoTe)
                        {
                            laserRight = new rod4plus.Gtek(rightlaserinfo.laserLeanIndex, rightlaserinfo.laserDir);
                        }
                        else if ((configIni.LaserXh)(rightlaserinfo.laserXh) == configIni.LaserXh.RSLI)
                        {
                            laserRight = new rod4plus.Rsl(rightlaserinfo.laserLeanIndex, rightlaserinfo.laserDir);
                        }
                        else if ((configIni.LaserXh)(rightlaserinfo.laserXh) == configIni.LaserXh.M哲光雷)
                        {
                            laserRight = new rod4plus.Lidar2000(rightlaserinfo.laserLeanIndex, rightlaserinfo.md5key, 0, true);
                        }
                        else if ((configIni.LaserXh)(rightlaserinfo.laserXh) == configIni.LaserXh.科埃斯)
                        {
                            laserRight = new rod4plus.Lidar2000(rightlaserinfo.laserLeanIndex, rightlaserinfo.md5key, 0, false);
                        }
                        // Same selection for the front laser, using frontlaserinfo.
                        if ((configIni.LaserXh)(frontlaserinfo.laserXh) == configIni.LaserXh.Lzr)
                        {
                            laserFront = new rod4plus.Lzr(frontlaserinfo.laserLeanIndex, frontlaserinfo.md5key);
                        }
                        else if ((configIni.LaserXh)(frontlaserinfo.laserXh) == configIni.LaserXh.Sick)
                        {
                            laserFront = new rod4plus.Sick(frontlaserinfo.laserLeanIndex, frontlaserinfo.laserDir, frontlaserinfo.laserSickRevolution);
                        }
                        else if ((configIni.LaserXh)(frontlaserinfo.laserXh) == configIni.LaserXh.Rod)
                        {
                            laserFront = new rod4plus.Rod(frontlaserinfo.laserLeanIndex, frontlaserinfo.laserDir);
                        }
                        else if ((configIni.LaserXh)(frontlaserinfo.laserXh) == configIni.LaserXh.GaoTe)
                        {
                            laserFront = new rod4plus.Gtek(frontlaserinfo.laserLeanIndex, frontlaserinfo.laserDir);
                        }
                        else if ((configIni.LaserXh)(frontlaserinfo.laserXh) == configIni.LaserXh.RSLI)
                        {
                            laserFront = new rod4plus.Rsl(frontlaserinfo.laserLeanIndex, frontlaserinfo.laserDir);
                        }
                        else if ((configIni.LaserXh)(frontlaserinfo.laserXh) == configIni.LaserXh.M哲光雷)
                        {
                            laserFront = new rod4plus.Lidar2000(frontlaserinfo.laserLeanIndex, frontlaserinfo.md5key, 0, true);
                        }
                        else if ((configIni.LaserXh)(frontlaserinfo.laserXh) == configIni.LaserXh.科埃斯)
                        {
                            laserFront = new rod4plus.Lidar2000(frontlaserinfo.laserLeanIndex, frontlaserinfo.md5key, 0, false);
                        }
                        // init_leftSensor and button12_Click run last, after all three laser
                        // fields are assigned. button12_Click receives this handler's sender and
                        // event arguments.
                        init_leftSensor();
                        button12_Click(sender, e);
                    }
                    else
                    {
                        // Restricted screen for an unregistered copy with no trial left: only
                        // System Setting stays enabled, and the test panel is shown without device
                        // initialisation.
                        buttonSystemSetting.Enabled = true;
                        buttonWeight.Enabled = false;
                        buttonReportView.Enabled = false;
                        buttonRadar.Enabled = false;
                        buttonCreateBackGround.Enabled = false;
                        // Blocks the UI thread for half a second before the panels are swapped.
                        Thread.Sleep(500);
                        panelProcess.Visible = false;
                        panelTest.Location = panelTestlocation;
                        panelTest.Visible = true;
                        panelTop.Visible = true;
                        panelBottom.Visible = true;
                        panelButton.Visible = true;
                    }
                }
            }
            else if(workModeInNet)
            {
                // Network mode logs in under the name already held in usernow, without the
                // password check.
                labelUserName.Text = usernow.name;
                usernow.loginsuccess = true;
                panelLogin.Visible = false;
                panelProcess.Location = panelProcessLocation;
                panelProcess.Visible = true;
                if (usernow.loginsuccess)
                {
                    ccy = usernow.name;
                    if (init_register())
                    {
                        labelProcess.Text = "初始化参数...";
                        System.Windows.Forms.Application.DoEvents();
                        m_bInitSDK = CHCNetSDK.NET_DVR_Init();
                        if (m_bInitSDK == false)
                        {
                            MessageBox.Show("NET_DVR_Init front error!");
                            return;
                        }
                        CHCNetSDK.NET_DVR_SetLogToFile(3, "C:\\SdkLog\\Front\\", true);
                        m_bInitSDKBack = CHCNetSDKBack.NET_DVR_Init();
                        if (m_bInitSDKBack == false)
                        {
                            MessageBox.Show("NET_DVR_Init back error!");
                            return;
                        }
                        CHCNetSDKBack.NET_DVR_SetLogToFile(3, "C:\\SdkLog\\Back\\", true);
                        msgPath = startup + "\\Sound\\Classic\\vista.wav";
                        Thread.Sleep(100);
                        PlaySound(msgPath);

                        ini.INIIO.createDir(directory);

                        initConfigData();
                        //界面初始化背景数据
                        init_backdataPanel();
                        //初始化语音
                        init_voice();
                        //摄像机初始化
                        init_camera();
                        //数据区初始化
                        init_imageBoxData();
                        //初始化底盘台和货源验证方式
                        initMode();
                        //远程连接数据信息
                        initSql();
                        initLed();
                        initZbzl();
                        init_staff();
                        init_widthInf();
                        init_vehicleListinf();
                        if (tmqdata.UseTmq) initTMQ();
                        if (xzjdata.UseXzj) initXZJ();
                        // Modes 3 and 4 show panelDaleiNet and write a standby status with code
                        // "0". Mode 2 shows the same panel without writing a status.
                        if (carinfmode == 4 ||carinfmode == 3 )
                        {
                            panelDaleiNet.Location = panelNetLocation;
                            panelDaleiNet.Visible = true;
                            writeStatusFile("", "", "", "0", "待命中");
                        }
                        if (carinfmode == 2)
                        {
                            panelDaleiNet.Location = panelNetLocation;
                            panelDaleiNet.Visible = true;
                        }
                        // Setting Checked raises the radio buttons' CheckedChanged handlers when
                        // the value changes, which can rearrange the panels just shown.
                        if (carinfmode == 0)
                        {
                            radioButtonSQL.Checked = true;
                        }
                        else
                        {
                            radioButtonNet.Checked = true;
                        }
                        init_logininf();
                        //等待区初始化
                        init_waitList();
                        preFrontLength = backdata.STARTDISTANCE;
                        timer1.Start();
                        // Same removal-lock handling as the local branch.
                        if (backdata.IsLockRemoveItems == true)
                        {
                            panel剔除项.Enabled = false;
                            panel剔除控制.Visible = true;
                        }
                        else
                        {
                            panel剔除项.Enabled = true;
                            panel剔除控制.Visible = false;
                        }
                        panelGB1589.Enabled = backdata.Gb1589 == "Y";

                        buttonSystemSetting.Visible = !backdata.isHideButtons;
                        buttonCreateBackGround.Visible = !backdata.isHideButtons;
                        buttonRadar.Visible = !backdata.isHideButtons;
                        buttonWeight.Visible = !backdata.isHideButtons;
                        if ((configIni.LaserXh)(leftlaserinfo.laserXh) == configIni.LaserXh.Lzr)
                        {
                            laserLeft = new rod4plus.Lzr(leftlaserinfo.laserLeanIndex,leftlaserinfo.md5key);
                        }
                        else if ((configIni.LaserXh)(leftlaserinfo.laserXh) == configIni.LaserXh.Sick)
                        {
                            laserLeft = new rod4plus.Sick(leftlaserinfo.laserLeanIndex, leftlaserinfo.laserDir, leftlaserinfo.laserSickRevolution);
                        }
                        else if ((configIni.LaserXh)(leftlaserinfo.laserXh) == configIni.LaserXh.Rod)
                        {
                            laserLeft = new rod4plus.Rod(leftlaserinfo.laserLeanIndex, leftlaserinfo.laserDir);
                        }
                        else if ((configIni.LaserXh)(leftlaserinfo.laserXh) == configIni.LaserXh.GaoTe)
                        {
                            laserLeft = new rod4plus.Gtek(leftlaserinfo.laserLeanIndex, leftlaserinfo.laserDir);
                        }
                        else if ((configIni.LaserXh)(leftlaserinfo.laserXh) == configIni.LaserXh.RSLI)
                        {
                            laserLeft = new rod4plus.Rsl(leftlaserinfo.laserLeanIndex, leftlaserinfo.laserDir);
                        }
                        else if ((configIni.LaserXh)(leftlaserinfo.laserXh) == configIni.LaserXh.M哲光雷)
                        {
                            laserLeft = new rod4plus.Lidar2000(leftlaserinfo.laserLeanIndex, leftlaserinfo.md5key, 0, true);
                        }
                        else if ((configIni.LaserXh)(leftlaserinfo.laserXh) == configIni.LaserXh.科埃斯)
                        {
                            laserLeft = new rod4plus.Lidar2000(leftlaserinfo.laserLeanIndex, leftlaserinfo.md5key, 0, false);
                        }
                        if ((configIni.LaserXh)(rightlaserinfo.laserXh) == configIni.LaserXh.Lzr)
                        {
                            laserRight = new rod4plus.Lzr(rightlaserinfo.laserLeanIndex, rightlaserinfo.md5key);
                        }
                        else if ((configIni.LaserXh)(rightlaserinfo.laserXh) == configIni.LaserXh.Sick)
                        {
                            laserRight = new rod4plus.Sick(rightlaserinfo.laserLeanIndex, rightlaserinfo.laserDir, rightlaserinfo.laserSickRevolution);
                        }
                        else if ((configIni.LaserXh)(rightlaserinfo.laserXh) == configIni.LaserXh.Rod)
                        {
                            laserRight = new rod4plus.Rod(rightlaserinfo.laserLeanIndex, rightlaserinfo.laserDir);
                        }
                        else if ((configIni.LaserXh)(rightlaserinfo.laserXh) == configIni.LaserXh.GaoTe)
                        {
                            laserRight = new rod4plus.Gtek(rightlaserinfo.laserLeanIndex, rightlaserinfo.laserDir);
                        }
                        else if ((configIni.LaserXh)(rightlaserinfo.laserXh) == configIni.LaserXh.RSLI)
                        {
                            laserRight = new rod4plus.Rsl(rightlaserinfo.laserLeanIndex, rightlaserinfo.laserDir);
                        }
                        else if ((configIni.LaserXh)(rightlaserinfo.laserXh) == configIni.LaserXh.M哲光雷)
                        {
                            laserRight = new rod4plus.Lidar2000(rightlaserinfo.laserLeanIndex, rightlaserinfo.md5key, 0, true);
                        }
                        else if ((configIni.LaserXh)(rightlaserinfo.laserXh) == configIni.LaserXh.科埃斯)
                        {
                            laserRight = new rod4plus.Lidar2000(rightlaserinfo.laserLeanIndex, rightlaserinfo.md5key, 0, false);
                        }
                        if ((configIni.LaserXh)(frontlaserinfo.laserXh) == configIni.LaserXh.Lzr)
                        {
                            laserFront = new rod4plus.Lzr(frontlaserinfo.laserLeanIndex, frontlaserinfo.md5key);
                        }
                        else if ((configIni.LaserXh)(frontlaserinfo.laserXh) == configIni.LaserXh.Sick)
                        {
                            laserFront = new rod4plus.Sick(frontlaserinfo.laserLeanIndex, frontlaserinfo.laserDir, frontlaserinfo.laserSickRevolution);
                        }
                        else if ((configIni.LaserXh)(frontlaserinfo.laserXh) == configIni.LaserXh.Rod)
                        {
                            laserFront = new rod4plus.Rod(frontlaserinfo.laserLeanIndex, frontlaserinfo.laserDir);
                        }
                        else if ((configIni.LaserXh)(frontlaserinfo.laserXh) == configIni.LaserXh.GaoTe)
                        {
                            laserFront = new rod4plus.Gtek(frontlaserinfo.laserLeanIndex, frontlaserinfo.laserDir);
                        }
                        else if ((configIni.LaserXh)(frontlaserinfo.laserXh) == configIni.LaserXh.RSLI)
                        {
                            laserFront = new rod4plus.Rsl(frontlaserinfo.laserLeanIndex, frontlaserinfo.laserDir);
                        }
                        else if ((configIni.LaserXh)(frontlaserinfo.laserXh) == configIni.LaserXh.M哲光雷)
                        {
                            laserFront = new rod4plus.Lidar2000(frontlaserinfo.laserLeanIndex, frontlaserinfo.md5key, 0, true);
                        }
                        else if ((configIni.LaserXh)(frontlaserinfo.laserXh) == configIni.LaserXh.科埃斯)
                        {
                            laserFront = new rod4plus.Lidar2000(frontlaserinfo.laserLeanIndex, frontlaserinfo.md5key, 0, false);
                        }
                        // As in the local branch, the sensor and button12_Click run after the
                        // lasers are created.
                        init_leftSensor();
                        button12_Click(sender, e);
                    }
                    else
                    {
                        buttonSystemSetting.Enabled = true;
                        buttonWeight.Enabled = false;
                        buttonReportView.Enabled = false;
                        buttonRadar.Enabled = false;
                        buttonCreateBackGround.Enabled = false;
                        Thread.Sleep(500);
                        panelProcess.Visible = false;
                        panelTest.Location = panelTestlocation;
                        panelTest.Visible = true;
                        panelTop.Visible = true;
                        panelBottom.Visible = true;
                        panelButton.Visible = true;
                    }
                }
            }
            else
            {   
                // Failed local login: loginsuccess is cleared and no initialisation runs.
                usernow.loginsuccess = false;               
                MessageBox.Show("用户名不存在或输入密码错误,请检查");
            }
            // Runs after every branch that does not return early, including a failed login.
            init_3Dpanel();
        }

        /// <summary>
        /// Reads the 员工 key of section 员工体重 from 员工.ini in the startup folder, up to 2048
        /// characters. The format is "name/weight;name/weight", so "A/70;B/65" adds names A and B
        /// with weights 70 and 65. Each entry needs a '/' followed by an integer or it throws, and
        /// a trailing ';' yields an empty entry. Entries are appended; the lists are not cleared
        /// first.
        /// </summary>
        private void init_staff()
        {
            StringBuilder sb = new StringBuilder();
            sb.Length = 2048;
            ini.INIIO.GetPrivateProfileString("员工体重", "员工", "", sb, 2048, Application.StartupPath + "\\员工.ini");
            String tstring = sb.ToString();
            if (tstring != "")
            {
                String[] s = tstring.Split(';');
                foreach (String s1 in s)
                {
                    staffname.Add(s1.Split('/')[0]);
                    staffweight.Add(Int32.Parse(s1.Split('/')[1]));
                }
            }
            refreshStaffCombobox();
            comboBoxStaff.Visible = true;
            // The combo box is always shown but is enabled only when RemoveDriverWeight is set.
            comboBoxStaff.Enabled = zbzlconfigdata.RemoveDriverWeight;
        }

        /// <summary>
        /// Rebuilds the items from staffname in order, so item i matches staffname[i] and the
        /// weight added with it. The first item is selected; an empty list leaves no selection.
        /// </summary>
        public void refreshStaffCombobox()
        {
            comboBoxStaff.Items.Clear();
            if (staffname.Count > 0)
            {
                for (int i = 0; i < staffname.Count; i++)
                {
                    comboBoxStaff.Items.Add(staffname[i]);
                }
                comboBoxStaff.SelectedIndex = 0;
            }
        }

        #region 网络模式写入状态

        /// <summary>
        /// Overwrites all five fields of the shared teststatus before passing it to
        /// writeStatusData, so no value from an earlier status carries over.
        /// </summary>
        private void writeStatusFile(String outlookid, String clhp, String hpzl, String code, String message)
        {
            teststatus.OutlookID = outlookid;
            teststatus.Clph = clhp;
            teststatus.Hpzl = hpzl;
            teststatus.Code = code;
            teststatus.Message = message;
            carinfinicontrol.writeStatusData(teststatus);
        }
        #endregion

        private void buttonClose2_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Selecting all on mouse down lets the user replace the whole field with one click and
        /// retype.
        /// </summary>
        private void textBoxUserName_MouseDown(object sender, MouseEventArgs e)
        {
            textBoxUserName.SelectAll();
        }

        private void textBoxPassword_MouseDown(object sender, MouseEventArgs e)
        {
            textBoxPassword.SelectAll();
        }

    }
}
