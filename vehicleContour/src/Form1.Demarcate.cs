/*
 * Drives the calibration side of the main form. It judges measured errors against configured
 * limits and returns pass or fail strings. It loads, applies and saves the tilt setting of each
 * laser sensor, moves and scales the view, and opens a 3D view of the last saved vehicle.
 * Axle-load calibration runs in stages that share form state. button6_Click_1 opens the panel and
 * sets isDemarcatingForce, and timer1_Tick_1 then shows live readings while that flag is on. The
 * clear buttons capture zero points, buttonDemarcateOK_Click derives a coefficient from a known
 * load, and buttonDemarcateCancel_Click clears the flag and restores the LED text. Axle settings
 * are written to appConfig.ini under Form1.startup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using rod4plus;
using VCM100login;
using System.Threading;
using System.IO.Ports;
using SYS_MODEL;
using System.Security.Cryptography;
using System.IO; 

using configIni;
using Emgu.CV.Structure;
using Emgu.CV;
using System.Drawing;

using LedControl;
using ini;
using Microsoft.Win32;

using System.ServiceProcess;

using MatrixEquation;

using Dynamometer;
using Microsoft.Reporting.WinForms;
using zalviTo;
using zhInter;
using daLeiInter;
using xinDunInter;
using shangRaoInter;
using weikeInter;
using gxlzInter;
using anhuiInter;
using ksbInter;
using yzxInter;
using bhInter;
using xlyInter;

namespace vehicleContour
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Returns "不合格" (fail) or "合格" (pass), or an empty string when isjudge is false. The
        /// vehicle type text in carTested.CLLX picks the limit pair. For every type except those
        /// starting with "M", a result fails only when both the relative and the absolute error
        /// exceed their limits. Example with relative limit 3 and absolute limit 100: inputs 80 and
        /// 5% pass, because only one limit is exceeded; inputs 150 and 5% fail.
        /// </summary>
        private string judgeZzData_Old(int abserrorvalue, double relativeerrorvalue, bool isjudge)
        {
            if (isjudge)
            {
                // The log entry is written before any decision, so each judged call records the
                // type and both errors.
                ini.INIIO.saveLogInf("[评价整备质量][车辆类型=" + carTested.CLLX + "][绝对误差=" + abserrorvalue.ToString() + "][相对误差=" + relativeerrorvalue + "%]");
                // The Contains tests run before the prefix tests, so a type text that starts with
                // "N" or "M" but also contains one of these words is judged here.
                if ((carTested.CLLX.Contains("轻型") || carTested.CLLX.Contains("微型")) || carTested.CLLX.Contains("小型"))
                {
                    if (Math.Abs(relativeerrorvalue) > judgeconfigdata.QwxzzrelError && Math.Abs(abserrorvalue) > judgeconfigdata.QwxzzabsError)
                        return "不合格";
                    else
                        return "合格";
                }
                else
                {
                    // Prefix tests are reached only by types not matched above. Anything that
                    // starts with neither "N" nor "M" falls to the last limit pair.
                    if (carTested.CLLX.StartsWith("N"))
                    {
                        if (Math.Abs(relativeerrorvalue) > judgeconfigdata.DszzrelError && Math.Abs(abserrorvalue) > judgeconfigdata.DszzabsError)
                            return "不合格";
                        else
                            return "合格";
                    }
                    else if (carTested.CLLX.StartsWith("M"))
                    {
                        // Types starting with "M" are judged on absolute error alone;
                        // relativeerrorvalue is ignored.
                        if (Math.Abs(abserrorvalue) > judgeconfigdata.SlczzabsError)
                            return "不合格";
                        else
                            return "合格";
                    }
                    else
                    {
                        if (Math.Abs(relativeerrorvalue) > judgeconfigdata.ZzxzzrelError && Math.Abs(abserrorvalue) > judgeconfigdata.ZzxzzabsError)
                            return "不合格";
                        else
                            return "合格";
                    }
                }
            }
            else
            {
                // An empty string, rather than pass or fail, marks the item as not judged.
                return "";
            }
        }
        /// <summary>
        /// Judges one measured error and returns pass, fail or empty. carTested.YL1 equal to "0"
        /// selects the lb* settings; any other value, null included, selects the xclb* settings.
        /// Each set has its own limits, enable switches and AND/OR mode, and both branches follow
        /// the same decision tree.
        /// </summary>
        private string judgeLbData(int abserrorvalue, double relativeerrorvalue, bool isjudge)
        {
            if (isjudge)
            {
                // Signs are dropped first, so an error of -60 is judged exactly like 60.
                abserrorvalue = Math.Abs(abserrorvalue);
                relativeerrorvalue = Math.Abs(relativeerrorvalue);
                // Both checks are computed regardless of the enable switches. The switches only
                // decide which of the two flags is consulted below.
                bool isabsernormal = true;
                bool israserNormal = true;
                if (carTested.YL1 == "0")
                {
                    
                    // With this switch off the item is not judged, and an empty string is returned
                    // even though isjudge was true.
                    if (judgeconfigdata.Lbheight)
                    {
                        // The comparison is strictly greater, so an error exactly equal to the
                        // limit still counts as normal.
                        if (abserrorvalue > judgeconfigdata.lbAbsErrorValue)
                            isabsernormal = false;

                        if (relativeerrorvalue > judgeconfigdata.lbRelativeErrorValue)
                            israserNormal = false;

                        // lbIsAbsAndRelative selects AND mode; otherwise OR mode applies. Worked
                        // case with absolute limit 50 and relative limit 1, and errors 60 and 0.8:
                        // AND mode fails because the absolute error is out, while OR mode passes
                        // because the relative error is in. With one check enabled both modes give
                        // that check's result. With neither enabled the result is always pass.
                        if (judgeconfigdata.lbIsAbsAndRelative)
                        {
                            if (judgeconfigdata.lbAbsErrorEnable && judgeconfigdata.lbRelativeErrorEnable)
                            {
                                if (isabsernormal & israserNormal)
                                    return "合格";
                                else
                                    return "不合格";
                            }
                            else if (!judgeconfigdata.lbAbsErrorEnable && judgeconfigdata.lbRelativeErrorEnable)
                            {
                                if (israserNormal)
                                    return "合格";
                                else
                                    return "不合格";
                            }
                            else if (judgeconfigdata.lbAbsErrorEnable && !judgeconfigdata.lbRelativeErrorEnable)
                            {
                                if (isabsernormal)
                                    return "合格";
                                else
                                    return "不合格";
                            }
                            else
                                return "合格";
                        }
                        else
                        {
                            if (judgeconfigdata.lbAbsErrorEnable && judgeconfigdata.lbRelativeErrorEnable)
                            {
                                // In OR mode either check being normal is enough to pass.
                                if (isabsernormal | israserNormal)
                                    return "合格";
                                else
                                    return "不合格";
                            }
                            else if (!judgeconfigdata.lbAbsErrorEnable && judgeconfigdata.lbRelativeErrorEnable)
                            {
                                if (israserNormal)
                                    return "合格";
                                else
                                    return "不合格";
                            }
                            else if (judgeconfigdata.lbAbsErrorEnable && !judgeconfigdata.lbRelativeErrorEnable)
                            {
                                if (isabsernormal)
                                    return "合格";
                                else
                                    return "不合格";
                            }
                            else
                                return "合格";
                        }
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    
                    // Same tree as the branch above, driven only by the xclb* settings.
                    if (judgeconfigdata.xcLbheight)
                    {
                        if (abserrorvalue > judgeconfigdata.xclbAbsErrorValue)
                            isabsernormal = false;

                        if (relativeerrorvalue > judgeconfigdata.xclbRelativeErrorValue)
                            israserNormal = false;

                        if (judgeconfigdata.xclbIsAbsAndRelative)
                        {
                            if (judgeconfigdata.xclbAbsErrorEnable && judgeconfigdata.xclbRelativeErrorEnable)
                            {
                                if (isabsernormal & israserNormal)
                                    return "合格";
                                else
                                    return "不合格";
                            }
                            else if (!judgeconfigdata.xclbAbsErrorEnable && judgeconfigdata.xclbRelativeErrorEnable)
                            {
                                if (israserNormal)
                                    return "合格";
                                else
                                    return "不合格";
                            }
                            else if (judgeconfigdata.xclbAbsErrorEnable && !judgeconfigdata.xclbRelativeErrorEnable)
                            {
                                if (isabsernormal)
                                    return "合格";
                                else
                                    return "不合格";
                            }
                            else
                                return "合格";
                        }
                        else
                        {
                            if (judgeconfigdata.xclbAbsErrorEnable && judgeconfigdata.xclbRelativeErrorEnable)
                            {
                                if (isabsernormal | israserNormal)
                                    return "合格";
                                else
                                    return "不合格";
                            }
                            else if (!judgeconfigdata.xclbAbsErrorEnable && judgeconfigdata.xclbRelativeErrorEnable)
                            {
                                if (israserNormal)
                                    return "合格";
                                else
                                    return "不合格";
                            }
                            else if (judgeconfigdata.xclbAbsErrorEnable && !judgeconfigdata.xclbRelativeErrorEnable)
                            {
                                if (isabsernormal)
                                    return "合格";
                                else
                                    return "不合格";
                            }
                            else
                                return "合格";
                        }
                    }
                    else
                        return "";
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Copies the left laser's stored direction, edge bounds and lean index into the shared
        /// edit controls, but only while the left-laser radio button is selected. The same steps
        /// run in radioButtonLeftLaser_CheckedChanged.
        /// </summary>
        private void init_leftSensor()
        {
            if (radioButtonLeftLaser.Checked)
            {
                // If laserDir is neither DIR_LEFT nor DIR_RIGHT, both direction buttons end up
                // unchecked.
                radioButtonLeft.Checked = (leftlaserinfo.laserDir == Direction.DIR_LEFT);
                radioButtonRight.Checked = (leftlaserinfo.laserDir == Direction.DIR_RIGHT);
                // NumericUpDown.Value throws ArgumentOutOfRangeException when the stored value
                // lies outside the control's Minimum/Maximum.
                numericUpDownEDGEX1.Value = (decimal)leftlaserinfo.edgeX1;
                numericUpDownEDGEX2.Value = (decimal)leftlaserinfo.edgeX2;
                numericUpDownEDGEY1.Value = (decimal)leftlaserinfo.edgeY1;
                numericUpDownEDGEY2.Value = (decimal)leftlaserinfo.edgeY2;
                // Assigning a different Value raises numericUpDownAngle_ValueChanged, which writes
                // this lean index back to the selected laser device.
                numericUpDownAngle.Value = (decimal)leftlaserinfo.laserLeanIndex;
            }
        }

        /// <summary>
        /// The three laser radio handlers share one set of edit controls. Each acts only when its
        /// button becomes checked and ignores the event raised by the button being unchecked.
        /// </summary>
        private void radioButtonLeftLaser_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonLeftLaser.Checked)
            {
                radioButtonLeft.Checked = (leftlaserinfo.laserDir == Direction.DIR_LEFT);
                radioButtonRight.Checked = (leftlaserinfo.laserDir == Direction.DIR_RIGHT);
                numericUpDownEDGEX1.Value = (decimal)leftlaserinfo.edgeX1;
                numericUpDownEDGEX2.Value = (decimal)leftlaserinfo.edgeX2;
                numericUpDownEDGEY1.Value = (decimal)leftlaserinfo.edgeY1;
                numericUpDownEDGEY2.Value = (decimal)leftlaserinfo.edgeY2;
                numericUpDownAngle.Value = (decimal)leftlaserinfo.laserLeanIndex;
            }
        }

        /// <summary>
        /// Same loading steps as the left handler, taken from rightlaserinfo.
        /// </summary>
        private void radioButtonRightLaser_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonRightLaser.Checked)
            {
                radioButtonLeft.Checked = (rightlaserinfo.laserDir == Direction.DIR_LEFT);
                radioButtonRight.Checked = (rightlaserinfo.laserDir == Direction.DIR_RIGHT);
                numericUpDownEDGEX1.Value = (decimal)rightlaserinfo.edgeX1;
                numericUpDownEDGEX2.Value = (decimal)rightlaserinfo.edgeX2;
                numericUpDownEDGEY1.Value = (decimal)rightlaserinfo.edgeY1;
                numericUpDownEDGEY2.Value = (decimal)rightlaserinfo.edgeY2;
                numericUpDownAngle.Value = (decimal)rightlaserinfo.laserLeanIndex;
            }
        }

        /// <summary>
        /// Same loading steps, taken from frontlaserinfo.
        /// </summary>
        private void radioButtonFrontLaser_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonFrontLaser.Checked)
            {
                radioButtonLeft.Checked = (frontlaserinfo.laserDir == Direction.DIR_LEFT);
                radioButtonRight.Checked = (frontlaserinfo.laserDir == Direction.DIR_RIGHT);
                numericUpDownEDGEX1.Value = (decimal)frontlaserinfo.edgeX1;
                numericUpDownEDGEX2.Value = (decimal)frontlaserinfo.edgeX2;
                numericUpDownEDGEY1.Value = (decimal)frontlaserinfo.edgeY1;
                numericUpDownEDGEY2.Value = (decimal)frontlaserinfo.edgeY2;
                numericUpDownAngle.Value = (decimal)frontlaserinfo.laserLeanIndex;
            }
        }

        /// <summary>
        /// Applies the angle box to the selected laser's info, sends it to the device as LEANINDEX,
        /// then persists the whole info record through configdataini. With no laser radio button
        /// selected, nothing happens.
        /// </summary>
        private void buttonSaveAngle_Click(object sender, EventArgs e)
        {
            if (radioButtonLeftLaser.Checked)
            {
                // Casting a decimal to int truncates toward zero, so 3.7 is stored and sent as 3.
                leftlaserinfo.laserLeanIndex = (int)numericUpDownAngle.Value;
                laserLeft.setParaValue(ParaType.LEANINDEX, leftlaserinfo.laserLeanIndex);
                configdataini.saveLaserInfo(LaserPosition.LASERLEFT, leftlaserinfo);
            }
            else if (radioButtonRightLaser.Checked)
            {
                rightlaserinfo.laserLeanIndex = (int)numericUpDownAngle.Value;
                laserRight.setParaValue(ParaType.LEANINDEX, rightlaserinfo.laserLeanIndex);
                configdataini.saveLaserInfo(LaserPosition.LASERRIGHT, rightlaserinfo);
            }
            else if (radioButtonFrontLaser.Checked)
            {
                frontlaserinfo.laserLeanIndex = (int)numericUpDownAngle.Value;
                laserFront.setParaValue(ParaType.LEANINDEX, frontlaserinfo.laserLeanIndex);
                configdataini.saveLaserInfo(LaserPosition.LASERFRONT, frontlaserinfo);
            }
        }

        /// <summary>
        /// Live preview: each change in the angle box goes straight to the selected laser but is
        /// not saved. buttonSaveAngle_Click persists it, and button15_Click reloads the saved
        /// value.
        /// </summary>
        private void numericUpDownAngle_ValueChanged(object sender, EventArgs e)
        {

            if (radioButtonLeftLaser.Checked)
            {
                leftlaserinfo.laserLeanIndex = (int)numericUpDownAngle.Value;
                laserLeft.setParaValue(ParaType.LEANINDEX, leftlaserinfo.laserLeanIndex);
            }
            else if (radioButtonRightLaser.Checked)
            {
                rightlaserinfo.laserLeanIndex = (int)numericUpDownAngle.Value;
                laserRight.setParaValue(ParaType.LEANINDEX, rightlaserinfo.laserLeanIndex);
            }
            else if (radioButtonFrontLaser.Checked)
            {
                frontlaserinfo.laserLeanIndex = (int)numericUpDownAngle.Value;
                this.laserFront.setParaValue(ParaType.LEANINDEX, frontlaserinfo.laserLeanIndex);
            }
        }

        /// <summary>
        /// Discards unsaved angle changes by rereading the selected laser's record from
        /// configdataini, then shows and reapplies its lean index.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            if (radioButtonLeftLaser.Checked)
            {
                // Replacing the whole record also reverts the laser's other in-memory fields, such
                // as edges and direction, to their saved values.
                leftlaserinfo = configdataini.getlaserinfo(LaserPosition.LASERLEFT);
                // When the value changes, this assignment already triggers a device write through
                // numericUpDownAngle_ValueChanged. The explicit call below still sets the device
                // when the value is unchanged and no event fires.
                numericUpDownAngle.Value = (decimal)leftlaserinfo.laserLeanIndex;
                laserLeft.setParaValue(ParaType.LEANINDEX, leftlaserinfo.laserLeanIndex);
            }
            else if (radioButtonRightLaser.Checked)
            {
                rightlaserinfo = configdataini.getlaserinfo(LaserPosition.LASERRIGHT);
                numericUpDownAngle.Value = (decimal)rightlaserinfo.laserLeanIndex;
                laserRight.setParaValue(ParaType.LEANINDEX, rightlaserinfo.laserLeanIndex);
            }
            else if (radioButtonFrontLaser.Checked)
            {
                frontlaserinfo = configdataini.getlaserinfo(LaserPosition.LASERFRONT);
                numericUpDownAngle.Value = (decimal)frontlaserinfo.laserLeanIndex;
                laserFront.setParaValue(ParaType.LEANINDEX, frontlaserinfo.laserLeanIndex);
            }
        }

        /// <summary>
        /// Hides the panel and clears isDemarcate; nothing is saved here.
        /// </summary>
        private void buttonExitDemarcate_Click(object sender, EventArgs e)
        {
            this.panel5.Visible = false;
            isDemarcate = false;
        }

        /// <summary>
        /// Each arrow click moves shiftX or shiftY by 10. Up and Left subtract, Down and Right add,
        /// and no bound is applied in these handlers.
        /// </summary>
        private void buttonUp_Click(object sender, EventArgs e)
        {

            shiftY -= 10;
        }

        private void buttonDown_Click(object sender, EventArgs e)
        {

            shiftY += 10;
        }

        private void buttonLeft_Click(object sender, EventArgs e)
        {

            shiftX -= 10;
        }

        private void buttonRight_Click(object sender, EventArgs e)
        {

            shiftX += 10;
        }

        /// <summary>
        /// Zoom steps are multiplicative. One In then one Out returns K to its previous value apart
        /// from floating-point rounding, for example 1 → 0.9 → 1.
        /// </summary>
        private void buttonZoomIn_Click(object sender, EventArgs e)
        {
            K *= 0.9;
        }

        private void buttonZoomOut_Click(object sender, EventArgs e)
        {
            K /= 0.9;
        }

        /// <summary>
        /// Restores K to 1 and both offsets to 0 in one step.
        /// </summary>
        private void buttonZoomReset_Click(object sender, EventArgs e)
        {
            K = 1;
            shiftX = 0;
            shiftY = 0;
        }
        /// <summary>
        /// Opens a 3D view for the vehicle whose number is in saveedLsh, fetching its record
        /// through Form1.vcmlogin. The view opens only if CLID is not "-2" and LWH is true.
        /// Otherwise, or when no number is saved, a message is shown instead.
        /// </summary>
        private void button3Dcontour_Click(object sender, EventArgs e)
        {
            try
            {
                string path = "";
                if (this.saveedLsh != "")
                {
                    SYS_MODEL.recordModel car3Dtemp = Form1.vcmlogin.getCarInfatDetectListByLSH(this.saveedLsh);
                    if (car3Dtemp.CLID != "-2" && car3Dtemp.LWH == true)
                    {
                        // YL3 loses its first character before being appended to the startup
                        // folder. An empty YL3 makes Remove(0, 1) throw
                        // ArgumentOutOfRangeException.
                        path = Application.StartupPath + car3Dtemp.YL3.Remove(0, 1);

                            // isManu chooses between view3DM and view3D. Both forms get the same
                            // sequence: shown maximized, vertices, indices, Render, camera, and
                            // finally the model file at path.
                            if (stationinfdata.isManu)
                            {
                                view3DM v3dmform = new view3DM();
                                v3dmform.WindowState = FormWindowState.Maximized;
                                v3dmform.Show();
                                v3dmform.VertexDecleration();   //生成那些球坐标和初始贴图坐标    
                                v3dmform.IndicesDeclaration();
                                v3dmform.Render();              //生成图型的最终数据         
                                v3dmform.SetUpCamera();         //照相机定位
                                v3dmform.displayVehicle3D(path);  //打开含有车辆的模型文件
                            }
                            else
                            {
                                view3D v3dform = new view3D();
                                v3dform.WindowState = FormWindowState.Maximized;
                                v3dform.Show();
                                v3dform.VertexDecleration();   //生成那些球坐标和初始贴图坐标    
                                v3dform.IndicesDeclaration();
                                v3dform.Render();              //生成图型的最终数据         
                                v3dform.SetUpCamera();         //照相机定位
                                v3dform.displayVehicle3D(path);  //打开含有车辆的模型文件
                            }
                        }
                    else
                    {

                        MessageBox.Show("该车没有参检外廓尺寸,没有三维图可查看");
                    }
                }
                else
                {
                    MessageBox.Show("请先进行车辆外廓检测");
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace, so any failure in this
                // handler propagates out of the click.
                throw;
            }
        }

        private void timer1_Tick_1(object sender, EventArgs e)
        {
            // The clock label is refreshed on every tick, whether or not calibration is running.
            this.labelTime.Text = DateTime.Now.ToString("yyyy年MM月dd日 HH:mm:ss");
            #region 在线标定轴荷
            // Live readings run only between button6_Click_1 setting isDemarcatingForce and
            // buttonDemarcateCancel_Click clearing it, and only while gab100 is present.
            if (this.isDemarcatingForce && this.gab100 != null)
            {
                string str = "";
                // Any other selection leaves str empty, so the LED still receives a single space.
                switch (comboBoxDemarcateItems.SelectedIndex)
                {
                    case 0:
                        // Channel numbers in chanelconfigdata are 1-based, so 1 is subtracted to
                        // index CHADBUF. A channel configured as 0 would index -1 and throw.
                        textBoxAD.Text = gab100.CHADBUF[chanelconfigdata.LEFTZZ - 1].ToString();
                        // The raw reading is scaled by 10/32768 and shown with three decimals:
                        // 16384 shows 5.000 and 32768 shows 10.000.
                        textBoxVOL.Text = ((double)(gab100.CHADBUF[chanelconfigdata.LEFTZZ - 1] * 10.0) / 32768).ToString("0.000");
                        // leftzz is displayed as it stands; this handler does not compute it.
                        textBoxREALWEIGHT.Text = leftzz.ToString();
                        str = "左轴:" + addLength(leftzz.ToString(), 7);
                        break;
                    case 1:
                        textBoxAD.Text = gab100.CHADBUF[chanelconfigdata.RIGHTZZ - 1].ToString();
                        textBoxVOL.Text = ((double)(gab100.CHADBUF[chanelconfigdata.RIGHTZZ - 1] * 10.0) / 32768).ToString("0.000");
                        textBoxREALWEIGHT.Text = rightzz.ToString();
                        str = "右轴:" + addLength(rightzz.ToString(), 7);
                        break;
                    case 2:
                        textBoxAD.Text = gab100.CHADBUF[chanelconfigdata.FrontZz - 1].ToString();
                        textBoxVOL.Text = ((double)(gab100.CHADBUF[chanelconfigdata.FrontZz - 1] * 10.0) / 32768).ToString("0.000");
                        textBoxREALWEIGHT.Text = frontzz.ToString();
                        str = "前轮:" + addLength(frontzz.ToString(), 7);
                        break;
                }
                // Only the first non-null LED driver in the order ledcontrol, ledOfTongji,
                // ledoffst, ledyw is written. Each driver takes its own argument form.
                if (ledcontrol != null)
                    ledcontrol.led_display(str + " ", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                else if (ledOfTongji != null)
                    ledOfTongji.writeLed(str + " ", (byte)2);
                else if (ledoffst != null)
                    ledoffst.writeLed(str + " ", "");
                else if (ledyw != null)
                    ledyw.writeLed(str + " ", 1);
            }
            #endregion
        }

        /// <summary>
        /// Takes the current raw readings as zero points for all three channels (left, right and
        /// front), not only the left. Each is written to the 扭力系数 section of appConfig.ini.
        /// buttonDemarcateOK_Click subtracts these zeros before dividing. Without gab100 nothing
        /// changes.
        /// </summary>
        private void buttonClearLeftzz_Click(object sender, EventArgs e)
        {
            if (this.gab100 != null)
            {
                if (fpgaconfigdata.IsContainMcu)
                {
                    this.leftzzzero = gab100.CHADBUF[chanelconfigdata.LEFTZZ - 1];
                    // The field and the file entry are updated together, so the saved zero equals
                    // the one used in later coefficient calculations.
                    ini.INIIO.WritePrivateProfileString("扭力系数", "左轴重零点", this.leftzzzero.ToString(), Form1.startup + "\\appConfig.ini");
                    
                    this.rightzzzero = gab100.CHADBUF[chanelconfigdata.RIGHTZZ - 1];
                    ini.INIIO.WritePrivateProfileString("扭力系数", "右轴重零点", this.rightzzzero.ToString(), Form1.startup + "\\appConfig.ini");
                    
                    this.frontzzzero = gab100.CHADBUF[chanelconfigdata.FrontZz - 1];
                    ini.INIIO.WritePrivateProfileString("扭力系数", "前轮重零点", this.frontzzzero.ToString(), Form1.startup + "\\appConfig.ini");
                }
                else
                {
                    this.leftzzzero = gab100.CHADBUF[chanelconfigdata.LEFTZZ - 1];
                    ini.INIIO.WritePrivateProfileString("扭力系数", "左轴重零点", this.leftzzzero.ToString(), Form1.startup + "\\appConfig.ini");
                    
                    this.rightzzzero = gab100.CHADBUF[chanelconfigdata.RIGHTZZ - 1];
                    ini.INIIO.WritePrivateProfileString("扭力系数", "右轴重零点", this.rightzzzero.ToString(), Form1.startup + "\\appConfig.ini");
                    
                    this.frontzzzero = gab100.CHADBUF[chanelconfigdata.FrontZz - 1];
                    ini.INIIO.WritePrivateProfileString("扭力系数", "前轮重零点", this.frontzzzero.ToString(), Form1.startup + "\\appConfig.ini");
                }
            }
        }

        /// <summary>
        /// Rezeros only the right channel and leaves the left and front zero points untouched.
        /// </summary>
        private void buttonClearRightzz_Click(object sender, EventArgs e)
        {
            if (this.gab100 != null)
            {
                this.rightzzzero = gab100.CHADBUF[chanelconfigdata.RIGHTZZ - 1];
                ini.INIIO.WritePrivateProfileString("扭力系数", "右轴重零点", this.rightzzzero.ToString(), Form1.startup + "\\appConfig.ini");
            }
        }

        /// <summary>
        /// Derives a linear coefficient for the selected channel. It divides the known load typed
        /// in textBoxDemarcateValue by the current raw reading minus that channel's zero point.
        /// Example: load 1500, raw 2500 and zero 1000 give 1500 / 1500 = 1.0, which is accepted and
        /// stored with its zero in appConfig.ini.
        /// </summary>
        private void buttonDemarcateOK_Click(object sender, EventArgs e)
        {
            try
            {
                double demarcateZZK;
                switch (comboBoxDemarcateItems.SelectedIndex)
                {
                    case 0:
                        // int.Parse throws on blank or decimal text, which lands in the catch
                        // below. Multiplying by 1.0 and casting to double keeps the division in
                        // floating point.
                        demarcateZZK = (int.Parse(textBoxDemarcateValue.Text) * 1.0) / ((double)(gab100.CHADBUF[chanelconfigdata.LEFTZZ - 1] - leftzzzero));
                        // Coefficients whose magnitude is below 0.1 or above 10 are refused before
                        // anything is stored. A raw reading equal to the zero gives infinity for a
                        // nonzero load, so it is refused here too.
                        if (Math.Abs(demarcateZZK) < 0.1 || Math.Abs(demarcateZZK) > 10.0)
                        {
                            MessageBox.Show("标定系数不正常");
                            return;
                        }
                        forceconfigdata.Leftzz = demarcateZZK;
                        ini.INIIO.WritePrivateProfileString("扭力系数", "左轴重", forceconfigdata.Leftzz.ToString(), Form1.startup + "\\appConfig.ini");
                        // The zero point is saved alongside the coefficient, so the pair in the
                        // file matches the values that produced it.
                        ini.INIIO.WritePrivateProfileString("扭力系数", "左轴重零点", this.leftzzzero.ToString(), Form1.startup + "\\appConfig.ini");
                        break;
                    case 1:
                        demarcateZZK = (int.Parse(textBoxDemarcateValue.Text) * 1.0) / ((double)(gab100.CHADBUF[chanelconfigdata.RIGHTZZ - 1] - rightzzzero));
                        if (Math.Abs(demarcateZZK) < 0.1 || Math.Abs(demarcateZZK) > 10.0)
                        {
                            MessageBox.Show("标定系数不正常");
                            return;
                        }
                        forceconfigdata.Rightzz = demarcateZZK;
                        ini.INIIO.WritePrivateProfileString("扭力系数", "右轴重", forceconfigdata.Rightzz.ToString(), Form1.startup + "\\appConfig.ini");
                        ini.INIIO.WritePrivateProfileString("扭力系数", "右轴重零点", this.rightzzzero.ToString(), Form1.startup + "\\appConfig.ini");
                        break;
                    case 2:
                        demarcateZZK = (int.Parse(textBoxDemarcateValue.Text) * 1.0) / ((double)(gab100.CHADBUF[chanelconfigdata.FrontZz - 1] - this.frontzzzero));
                        if (Math.Abs(demarcateZZK) < 0.1 || Math.Abs(demarcateZZK) > 10.0)
                        {
                            MessageBox.Show("标定系数不正常");
                            return;
                        }
                        forceconfigdata.Frontzz = demarcateZZK;
                        ini.INIIO.WritePrivateProfileString("扭力系数", "前轮重", forceconfigdata.Frontzz.ToString(), Form1.startup + "\\appConfig.ini");
                        ini.INIIO.WritePrivateProfileString("扭力系数", "前轮重零点", frontzzzero.ToString(), Form1.startup + "\\appConfig.ini");
                        break;
                }
                MessageBox.Show("标定成功");

            }
            catch
            {
                // Any exception, such as unparsable text or a missing gab100, ends here with the
                // 标定点有误 message.
                MessageBox.Show("标定点有误");
            }
        }

        /// <summary>
        /// Leaves calibration by hiding the panel, clearing the flag and sending the idle text to
        /// whichever LED driver is present, checked in the same order as the timer.
        /// </summary>
        private void buttonDemarcateCancel_Click(object sender, EventArgs e)
        {
            panelDemarcate.Visible = false;
            // Clearing the flag first stops timer1_Tick_1 from writing axle readings over the idle
            // text sent below.
            isDemarcatingForce = false;
            // These sleeps block the UI thread. They add 200 ms before the first LED command and
            // 400 ms after writes on most drivers.
            Thread.Sleep(200);
            if (this.ledcontrol != null)
            {
                // The yangbang model gets a two-row message sent as two commands. Other ledcontrol
                // models get one led_displayOfWk call.
                if (backdata.Ledxh == LED_yangbang)
                {
                    this.ledcontrol.led_display("车辆外廓尺寸测量", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                    Thread.Sleep(400);
                    this.ledcontrol.led_display("　　欢迎参检　　", 0, 32, 32, 32, 0, 0, 0, 0, 3, 1, 4);
                }
                else
                {
                    this.ledcontrol.led_displayOfWk("车辆外廓尺寸测量", 0, 0, 16, 16, 0, 0, 0, 0, 1, 0, 0);
                }
            }
            else if (this.ledOfTongji != null)
            {
                ledOfTongji.writeLed("车辆外廓尺寸测量", (byte)2);
                Thread.Sleep(400);
                ledOfTongji.writeLed("　　欢迎参检　　", (byte)5);
            }
            else if (this.ledoffst != null)
            {
                this.ledoffst.writeLed("外廓尺寸测量", "欢迎参检");
                Thread.Sleep(400);
            }
            else if (this.ledyw != null)
            {
                this.ledyw.writeLed("外廓尺寸测量", 1);
                Thread.Sleep(400);
            }
        }

        /// <summary>
        /// Entry to axle calibration, allowed only for the login names admin and netuser. For them
        /// the panel is always shown. Live calibration starts only when gab100 exists and no test
        /// is running. In that case the selected item's name goes to the LED and isDemarcatingForce
        /// is set, which starts the readouts in timer1_Tick_1.
        /// </summary>
        private void button6_Click_1(object sender, EventArgs e)
        {
            if (usernow.loginName != "admin" && usernow.loginName != "netuser")
            {
                MessageBox.Show("非管理员用户,禁止进入轴重标定");
            }
            else
            {
                // Placed at a fixed position in form client coordinates and brought above sibling
                // controls.
                panelDemarcate.Location = new Point(433, 6);
                panelDemarcate.Visible = true;
                panelDemarcate.BringToFront();
                if (this.gab100 != null)
                {
                    if (!isStartTest)
                    {
                        Thread.Sleep(200);

                        if (ledcontrol != null)
                        {
                            // Only selections 0 and 1 put a name on the LED. Selection 2 leaves
                            // the LED as it is until the timer writes the front reading.
                            switch (comboBoxDemarcateItems.SelectedIndex)
                            {

                                case 0:
                                    ledcontrol.led_display("左轴重　　　　　", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                    Thread.Sleep(100);
                                    // A row of blanks at vertical offset 32 clears the second
                                    // line.
                                    ledcontrol.led_display("                ", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                    break;
                                case 1:
                                    ledcontrol.led_display("右轴重　　　　　", 0, 0, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                    Thread.Sleep(100);
                                    ledcontrol.led_display("                ", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);
                                    break;
                            }
                         
                        }
                        else if (ledOfTongji != null)
                        {
                            switch (comboBoxDemarcateItems.SelectedIndex)
                            {
                                case 0:
                                    ledOfTongji.writeLed("左轴重　　　　　", (byte)2);
                                    ledOfTongji.writeLed("                ", (byte)5);
                                    break;
                                case 1:
                                    ledOfTongji.writeLed("右轴重　　　　　", (byte)2);
                                    ledOfTongji.writeLed("                ", (byte)5);
                                    break;
                            }
                        }
                        else if (ledoffst != null)
                        {
                            switch (comboBoxDemarcateItems.SelectedIndex)
                            {
                                case 0:
                                    ledoffst.writeLed("左轴重      ", "");
                                    break;
                                case 1:
                                    ledoffst.writeLed("右轴重      ", "");
                                    break;
                            }
                        }
                        else if (ledyw != null)
                        {
                            switch (comboBoxDemarcateItems.SelectedIndex)
                            {
                                case 0:
                                    ledyw.writeLed("左轴重      ", 1);
                                    break;
                                case 1:
                                    ledyw.writeLed("右轴重      ", 1);
                                    break;
                            }
                        }
                        // Set on every path through this branch, even when no LED driver exists.
                        isDemarcatingForce = true;



                    }
                    else
                    {
                        MessageBox.Show("请先停止测量");
                    }
                }
            }
        }

        /// <summary>
        /// Activates the first MDI child whose caption equals the given text (a case-sensitive
        /// comparison) and returns true. Returns false when none match or there are no MDI
        /// children.
        /// </summary>
        private bool ShowChildrenForm(string p_ChildrenFormText)   //遍历内部打开了的窗体
        {
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Text == p_ChildrenFormText)
                {
                    this.MdiChildren[i].Activate();//显示该窗体
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Keeps at most one embedded settings form. The previous one, tracked in panelTest.Tag, is
        /// closed, and a new systemConifg is hosted inside panelTest and recorded in Tag for the
        /// next click.
        /// </summary>
        private void buttonSystemSetting_Click(object sender, EventArgs e)
        {
            // The is Form test on its own already excludes null.
            if (this.panelTest.Tag != null && this.panelTest.Tag is Form)
            {
                ((Form)panelTest.Tag).Close();
            }
            systemConifg tempForm = new systemConifg();
            // TopLevel must be false before Parent is set, because WinForms refuses to add a
            // top-level form to another control.
            tempForm.TopLevel = false;
            tempForm.Parent = panelTest;
            this.panelTest.Tag = tempForm;
            tempForm.BringToFront();
            tempForm.Show();

        }
        /// <summary>
        /// 图片转化成Base64字符串
        /// </summary>
        /// <param name="imagepath"></param>
        /// <returns></returns>
        private string getBase64String(string imagepath)
        {
            // Backslashes become forward slashes before loading. Image.FromFile keeps the file
            // locked until the Dispose call below.
            System.Drawing.Image img = System.Drawing.Image.FromFile(imagepath.Replace('\\', '/'));
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            MemoryStream ms = new MemoryStream();
            // The Base64 text encodes the BinaryFormatter serialization of the Image object, not
            // the raw bytes of the image file. Decoding it therefore needs the matching
            // deserialization.
            bf.Serialize(ms, img);
            img.Dispose();
            return Convert.ToBase64String(ms.GetBuffer());
        }

    }
}
