/*
 * Backs the background, compensation and laser panels of the main form. Spin boxes and save
 * buttons move the background geometry and height compensation between shared fields and
 * appConfig.ini. The laser buttons switch the selected laser between configuration and measurement
 * mode, and timer7 keeps calling the red-laser request while configuring. A polling timer takes
 * barcode scans, rebuilds the vehicle list and can start a test automatically. Other members scale
 * and re-encode images, check the network registration code, drag a panel, and release SDK handles
 * when the form is disposed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using daLeiInter;
using Emgu.CV;
using Emgu.CV.Structure;
using rod4plus;
using configIni;
using Dynamometer;
using ini;
using Microsoft.Win32;
using LedControl;


using SYS_MODEL;


namespace vehicleContour
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Saves the direction for whichever laser radio button is checked. The direction is
        /// written to the laser object and to its info record before saveLaserInfo persists that
        /// record. If no laser radio button is checked, nothing happens.
        /// </summary>
        private void buttonSaveSensorArea_Click(object sender, EventArgs e)
        {
            if (radioButtonLeftLaser.Checked)
            {
                // Left is chosen only when radioButtonLeft is checked; any other state gives
                // DIR_RIGHT. The same control decides the direction in all three branches.
                laserLeft._LaserDirection = radioButtonLeft.Checked == true ? Direction.DIR_LEFT : Direction.DIR_RIGHT;
                leftlaserinfo.laserDir = laserLeft._LaserDirection;
                configdataini.saveLaserInfo(LaserPosition.LASERLEFT, leftlaserinfo);
            }
            else if (radioButtonRightLaser.Checked)
            {
                laserRight._LaserDirection = radioButtonLeft.Checked == true ? Direction.DIR_LEFT : Direction.DIR_RIGHT;
                rightlaserinfo.laserDir = laserRight._LaserDirection;
                configdataini.saveLaserInfo(LaserPosition.LASERRIGHT, rightlaserinfo);
            }
            else if (radioButtonFrontLaser.Checked)
            {
                laserFront._LaserDirection = radioButtonLeft.Checked == true ? Direction.DIR_LEFT : Direction.DIR_RIGHT;
                frontlaserinfo.laserDir = laserFront._LaserDirection;
                configdataini.saveLaserInfo(LaserPosition.LASERFRONT, frontlaserinfo);
            }
        }

        /// <summary>
        /// The live fields take the spin box values here as well as in the ValueChanged handlers,
        /// so saving does not depend on those handlers having run.
        /// </summary>
        private void buttonSaveBackdata_Click(object sender, EventArgs e)
        {
            backdata.WIDTH = (int)numericUpDownbackwidth.Value;
            backdata.STARTLENGTH = (int)numericUpDownbacklength.Value;
            // The start distance is always 1000 more than the start length, for example 2000 gives
            // 3000. It is recomputed only on save and never edited directly.
            backdata.STARTDISTANCE = backdata.STARTLENGTH + 1000;
            // Each side's margin is its side width minus half the total width. For example,
            // WIDTH2LEFT 1500 and WIDTH 2000 give 500.
            valueWidthleft2SmallThanWidth = backdata.WIDTH2LEFT - backdata.WIDTH / 2;
            valueWidthright2SmallThanWidth = backdata.WIDTH2RIGHT - backdata.WIDTH / 2;
            amendatorydata.Vehicleheightcompensation = (int)numericUpDownheightcompensation.Value;
            ini.INIIO.WritePrivateProfileString("补偿参数", "vehicleheightcompensation", amendatorydata.Vehicleheightcompensation.ToString(), startup + @"\appConfig.ini");

            // WIDTH2LEFT and WIDTH2RIGHT are written back unchanged because no control on this
            // panel edits them.
            ini.INIIO.WritePrivateProfileString("background", "width", backdata.WIDTH.ToString(), startup + @"\appConfig.ini");
            ini.INIIO.WritePrivateProfileString("background", "width2left", backdata.WIDTH2LEFT.ToString(), startup + @"\appConfig.ini");
            ini.INIIO.WritePrivateProfileString("background", "width2right", backdata.WIDTH2RIGHT.ToString(), startup + @"\appConfig.ini");
            ini.INIIO.WritePrivateProfileString("background", "startDistance", backdata.STARTDISTANCE.ToString(), startup + @"\appConfig.ini");
            ini.INIIO.WritePrivateProfileString("background", "startlength", backdata.STARTLENGTH.ToString(), startup + @"\appConfig.ini");
        }
        /// <summary>
        /// Loads the stored values into the spin boxes. Each assignment raises the matching
        /// ValueChanged handler, which writes the same value back. A stored value outside a
        /// control's Minimum to Maximum range makes NumericUpDown throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void init_backdataPanel()
        {
            numericUpDownbackwidth.Value = backdata.WIDTH;
            numericUpDownbacklength.Value = backdata.STARTLENGTH;
            numericUpDownheightcompensation.Value = amendatorydata.Vehicleheightcompensation;


        }
        /// <summary>
        /// These three handlers update the in-memory values as the user edits but write nothing to
        /// disk. Only buttonSaveBackdata_Click persists them and recomputes the derived distances.
        /// </summary>
        private void numericUpDownbackwidth_ValueChanged(object sender, EventArgs e)
        {
            backdata.WIDTH = (int)numericUpDownbackwidth.Value;
        }

        private void numericUpDownbacklength_ValueChanged(object sender, EventArgs e)
        {
            backdata.STARTLENGTH = (int)numericUpDownbacklength.Value;
        }
        private void numericUpDownheightcompensation_ValueChanged(object sender, EventArgs e)
        {
            amendatorydata.Vehicleheightcompensation = (int)numericUpDownheightcompensation.Value;
        }
        /// <summary>
        /// Polls for a barcode scan, and only while the reader object exists and the network mode
        /// matches.
        /// </summary>
        private void timer6_Tick(object sender, EventArgs e)
        {
            if ((dltmq != null) && (backdata.NetMode == netmode_大雷联网))
            {
                if (dltmq.iseffective)
                {
                    // The flag is cleared before any processing, so each scan is handled once even
                    // if the lookup below fails.
                    dltmq.iseffective = false;

                    string tempTMnum = dltmq.tmcontent.Trim();
                    ini.INIIO.saveLogInf("接收到条码器内容：" + tempTMnum + "length:" + tempTMnum.Length);
                    // The list is cleared and refilled in row order, so a combo index always
                    // equals the row index used for SelectedIndex.
                    comboBoxCarList.Items.Clear();
                    System.Data.DataTable dt = null;
                    dt = daleiinterface.GetVehicleList();
                    if (dt != null)
                    {
                        if (dt.Rows.Count > 0)
                        {
                            for (int row = 0; row < dt.Rows.Count; row++)
                            {
                                // Each entry is the plate, plate type and serial columns joined
                                // with "|".
                                comboBoxCarList.Items.Add(dt.Rows[row]["hphm"] + "|" + dt.Rows[row]["hpzl"] + "|" + dt.Rows[row]["jylsh"]);
                                // Matching is exact against the trimmed scan. If several rows
                                // match, each one is selected in turn and may start a test.
                                if (dt.Rows[row]["hphm"].ToString() == tempTMnum)
                                {
                                    comboBoxCarList.SelectedIndex = row;
                                    // Lets the UI finish handling the selection change before the
                                    // test button handler reads it.
                                    Application.DoEvents();
                                    if (backdata.Autostarttest)
                                    {
                                        button8_Click_1(sender, e);
                                    }
                                }
                            }
                        }
                    }

                }



            }
        }


        private void checkBoxQianWithGc_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Requests configuration mode for the selected laser. The LED and measure-mode buttons are
        /// enabled only when startConfig reports success.
        /// </summary>
        private void buttonConfigMode_Click(object sender, EventArgs e)
        {
            if (radioButtonLeftLaser.Checked)
            {
                if (laserLeft.startConfig())
                {
                    buttonTurnOnLed.Enabled = true;
                    buttonMeasureMode.Enabled = true;
                }
            }
            else if (radioButtonRightLaser.Checked)
            {
                if (laserRight.startConfig())
                {
                    buttonTurnOnLed.Enabled = true;
                    buttonMeasureMode.Enabled = true;
                }
            }
            else if (radioButtonFrontLaser.Checked)
            {
                if (laserFront.startConfig())
                {
                    buttonTurnOnLed.Enabled = true;
                    buttonMeasureMode.Enabled = true;
                }
            }


        }

        /// <summary>
        /// A successful red-laser request starts timer7, which repeats the same request for
        /// whichever laser is selected when it ticks.
        /// </summary>
        private void buttonTurnOnLed_Click(object sender, EventArgs e)
        {
            if (radioButtonLeftLaser.Checked)
            {
                if (laserLeft.turnOnRedLaser())
                    timer7.Start();
            }
            else if (radioButtonRightLaser.Checked)
            {
                if (laserRight.turnOnRedLaser())
                    timer7.Start();
            }
            else if (radioButtonFrontLaser.Checked)
            {
                if (laserFront.turnOnRedLaser())
                    timer7.Start();
            }
        }

        private void buttonMeasureMode_Click(object sender, EventArgs e)
        {
            // Stopping timer7 first keeps a pending tick from sending a red-laser request after
            // the laser has left configuration mode. The return value of quitConfig is not used.
            timer7.Stop();
            if (radioButtonLeftLaser.Checked)
            {
                if (laserLeft.quitConfig())
                {
                }
            }
            else if (radioButtonRightLaser.Checked)
            {
                if (laserRight.quitConfig())
                {
                }
            }
            else if (radioButtonFrontLaser.Checked)
            {
                if (laserFront.quitConfig())
                {
                }
            }
        }

        private void timer7_Tick(object sender, EventArgs e)
        {
            if (radioButtonLeftLaser.Checked)
            {
                if (laserLeft.turnOnRedLaser())
                    timer7.Start();
            }
            else if (radioButtonRightLaser.Checked)
            {
                if (laserRight.turnOnRedLaser())
                    timer7.Start();
            }
            else if (radioButtonFrontLaser.Checked)
            {
                if (laserFront.turnOnRedLaser())
                    timer7.Start();
            }
        }

        /// <summary>
        /// Toggles the label between white and yellow. Any colour other than white becomes yellow.
        /// </summary>
        private void label32_Click(object sender, EventArgs e)
        {
            if (label32.ForeColor == Color.White)
                label32.ForeColor = Color.Yellow;
            else
                label32.ForeColor = Color.White;
        }

        private void button2_Click_2(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Scales an image to fit within the target box while keeping its aspect ratio, then
        /// optionally re-encodes it as JPEG at quality changefactor. An image that already fits is
        /// returned as-is and not disposed. Otherwise the input is disposed and a new image is
        /// returned, so the caller must not use initimage afterwards.
        /// </summary>
        public Image zoomauto(Image initimage, double targetwidth, double targetheight, int changefactor)
        {
            if (initimage.Width <= targetwidth && initimage.Height <= targetheight)
            {
                return initimage;
            }
            double newWidth = initimage.Width, newHeight = initimage.Height;

            //计算等比缩放后图像的宽和高
            if (((initimage.Width > initimage.Height) || (initimage.Width == initimage.Height)))
            {
                // The longer side is scaled first. For example, 1600x1200 into 800x600 gives 800
                // and then 1200*(800/1600)=600.
                if (initimage.Width > targetwidth)
                {
                    newWidth = targetwidth;
                    newHeight = initimage.Height * (targetwidth / initimage.Width);
                }

            }
            else
            {
                if (initimage.Height > targetheight)
                {
                    newHeight = targetheight;
                    newWidth = initimage.Width * (targetheight / initimage.Height);
                }
            }
            // These two checks catch a short side that still overflows. For example, 1000x400 into
            // 800x300 first gives 800x320, and this step reduces it to 750x300.
            if (newHeight > targetheight)
            {
                newWidth = newWidth * (targetheight / newHeight);
                newHeight = targetheight;
            }
            if (newWidth > targetwidth)
            {
                newHeight = newHeight * (targetwidth / newWidth);
                newWidth = targetwidth;
            }
            //创建新图片
            System.Drawing.Image displayImage = new Bitmap((int)newWidth, (int)newHeight);
            //新建一个画板
            Graphics newG = Graphics.FromImage(displayImage);
            //设置缩放画布属性
            newG.InterpolationMode = InterpolationMode.HighQualityBicubic;
            newG.SmoothingMode = SmoothingMode.HighQuality;

            //清空画布并以白色背景色填充
            newG.Clear(Color.White);
            //在指定位置井按指定大小绘制原图片的指定部分
            newG.DrawImage(initimage, new Rectangle(0, 0, displayImage.Width, displayImage.Height),
                              new Rectangle(0, 0, initimage.Width, initimage.Height), GraphicsUnit.Pixel);
            newG.Dispose();
            // A changefactor of zero or less skips re-encoding and returns the scaled bitmap
            // directly.
            if (changefactor > 0)
            {
                using (MemoryStream msTemp = new MemoryStream())
                {
                    EncoderParameters eps = new EncoderParameters();
                    long[] qualitys = new long[1];
                    qualitys[0] = changefactor;      //压缩的比例1-100  
                    EncoderParameter ep = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, qualitys);
                    eps.Param[0] = ep;
                    try
                    {
                        //获得包含有关内置图像编码解码器的信息的ImageCodecInfo 对象。  
                        ImageCodecInfo[] arrayICI = ImageCodecInfo.GetImageEncoders();
                        ImageCodecInfo jpegICIinfo = null;
                        //找到指定格式的编码解码器  
                        for (int i = 0; i < arrayICI.Length; i++)
                        {
                            // The JPEG encoder is found by its format description. If none
                            // matches, the scaled image is kept without quality compression.
                            if (arrayICI[i].FormatDescription.Equals("JPEG"))
                            {
                                jpegICIinfo = arrayICI[i];
                                break;
                            }
                        }
                        if (jpegICIinfo != null)
                        {
                            displayImage.Save(msTemp, jpegICIinfo, eps);    //用上面指定的质量压缩方案另存为.JPG  
                            // The decoded bitmap is copied because a Bitmap built on a stream
                            // needs that stream to stay open, and msTemp is disposed when this
                            // block ends.
                            using (Bitmap streamImage = new Bitmap(msTemp))
                            {
                                displayImage = new Bitmap(streamImage);     //dispalyImage用新的质量参数重写
                            }
                        }
                    }
                    catch (Exception exp)
                    {
                        // On failure, displayImage keeps the scaled but unre-encoded bitmap and
                        // the method still returns normally.
                        ini.INIIO.saveLogInf("修改图像质量失败，原因：" + exp.Message);
                    }
                    finally
                    {
                        msTemp.Dispose();
                    }
                }
            }
            initimage.Dispose();
            return displayImage;
        }

        /// <summary> 
        /// 改变图片质量，原图的副本 
        /// </summary> 
        /// <param name="originalImege">原图</param> 
        /// <param name="factor">质量百分比(最高级为100)</param> 
        /// <returns></returns> 
        public Image changeImageSize(Image originalImege, int factor)
        {
            // factor is passed to the JPEG encoder as the Quality parameter. Unlike zoomauto, this
            // method never disposes the input image.
            Bitmap img = null;
            MemoryStream ms = new MemoryStream();
            ImageFormat thisFormat = originalImege.RawFormat;
            EncoderParameters eps = new EncoderParameters();
            long[] quality = new long[1];
            quality[0] = factor;
            EncoderParameter ep = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
            eps.Param[0] = ep;
            try
            {
                //获得包含有关内置图像编码解码器的信息的ImageCodecInfo 对象。  
                ImageCodecInfo[] arrayICI = ImageCodecInfo.GetImageEncoders();
                ImageCodecInfo jpegICIinfo = null;
                //找到指定格式的编码解码器  
                for (int i = 0; i < arrayICI.Length; i++)
                {
                    if (arrayICI[i].FormatDescription.Equals("JPEG"))
                    {
                        jpegICIinfo = arrayICI[i];
                        break;
                    }
                }
                // Without a JPEG encoder the image is saved in its own raw format, and the quality
                // setting has no effect.
                if (jpegICIinfo != null)
                    originalImege.Save(ms, jpegICIinfo, eps);    //用上面指定的质量压缩方案另存为.JPG
                else
                    originalImege.Save(ms, thisFormat);
                // The result is copied into an independent bitmap so it stays valid after ms is
                // disposed in finally.
                using (Bitmap streamImage = new Bitmap(ms))
                {
                    img = new Bitmap(streamImage);
                }
                return img;
            }
            catch (Exception exp)
            {
                ini.INIIO.saveLogInf("修改照片质量出错，原因：" + exp.Message);
                // On any error the caller gets back the same image object it passed in, not a
                // copy.
                return originalImege;
            }
            finally
            {
                ms.Dispose();
            }

        }





        /// <summary>
        /// A left-button press on panel15 records the absolute mouse position and panel5's
        /// location, which are the reference for the drag.
        /// </summary>
        private void panel15_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                panelDragStartMouse = Control.MousePosition;//获取当前鼠标的绝对位置
                panelDragStartLocation = panel5.Location;//面板的位置
                isPanelMouseDown = true;
                isPanelInDragArea = true;
            }
        }

        private void panel15_MouseMove(object sender, MouseEventArgs e)
        {
            if (isPanelMouseDown && isPanelInDragArea)
            {
                System.Drawing.Point nowPoint;
                nowPoint = Control.MousePosition;
                // The offset is measured against the press point, not the previous move, so
                // rounding errors do not build up. For example, a start at (100,100) and a move to
                // (130,90) shifts panel5 by +30,-10.
                int x = panelDragStartMouse.X - nowPoint.X;
                int y = panelDragStartMouse.Y - nowPoint.Y;
                panel5.Location = new Point(panelDragStartLocation.X - x, panelDragStartLocation.Y - y);
            }
        }

        /// <summary>
        /// Any button release ends the drag, not only the left button.
        /// </summary>
        private void panel15_MouseUp(object sender, MouseEventArgs e)
        {
            isPanelMouseDown = false;
            isPanelInDragArea = false;
        }


        /// <summary>
        /// Checks the stored registration code against a value derived from the interface serial
        /// number. An empty code returns false with no message, and an empty serial is reported in
        /// textBox1.
        /// </summary>
        private bool CheckLwRegister()
        {
            if (daleidata.Lwzcm != "")
            {
                if (stationinfdata.Jkxlh != "")
                {
                    string serialNumber = stationinfdata.Jkxlh;
                    // Serials longer than 10 characters are reduced to their middle 10. For
                    // example, length 14 takes the substring starting at index 14/2-5=2.
                    if (serialNumber.Length > 10)
                        serialNumber = serialNumber.Substring(serialNumber.Length / 2 - 5, 10);
                    // The fixed text is inserted at the midpoint of the possibly trimmed serial,
                    // for example at index 5 of a 10-character serial.
                    serialNumber = serialNumber.Insert(serialNumber.Length / 2, "REGISTRATION_SALT_PLACEHOLDER");

                    SHA1 sha1 = SHA1.Create();
                    byte[] buf = sha1.ComputeHash(Encoding.UTF8.GetBytes(serialNumber));

                    serialNumber = "";
                    // The 20-byte SHA-1 digest becomes 40 uppercase hex characters.
                    for (int i = 0; i < buf.Length; i++)
                    {
                        serialNumber = serialNumber + buf[i].ToString("x2").ToUpperInvariant();
                    }
                    // Only the 24 characters at positions 8 through 31 are compared with the
                    // stored code, and the comparison is case-sensitive.
                    if (daleidata.Lwzcm == serialNumber.Substring(8, 24))
                        return true;
                    else
                    {
                        textBox1.AppendText("联网验证码校验失败！\r\n");
                        return false;
                    }
                }
                else
                {
                    textBox1.AppendText("联网配置中接口序列号不能为空！\r\n");
                    return false;
                }
            }
            else
                return false;
        }



        /// <summary>
        /// SDK resources are released in this order: live view is stopped, then the user is logged
        /// out, then the SDK is cleaned up. Negative handles and an uninitialised SDK skip their
        /// steps. The SDK calls run for both disposing values, while designer components are
        /// disposed only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_lRealHandle >= 0)
            {
                CHCNetSDK.NET_DVR_StopRealPlay(m_lRealHandle);
            }

            //注销用户
            if (m_lUserID >= 0)
            {
                CHCNetSDK.NET_DVR_Logout(m_lUserID);
            }

            //释放SDK资源
            if (m_bInitSDK == true)
            {
                CHCNetSDK.NET_DVR_Cleanup();
            }
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
