/*
 * Lets an operator re-measure a vehicle by hand and re-judge the saved result, alongside smaller
 * main-form handlers for laser edge settings, a password-locked panel, search-field layout and
 * print, upload and monitor buttons. buttonManualTest_Click loads the saved record and sets
 * manualLength, manualWidth, manualHeight and isThisGcManual. It then calls init_dataManual, which
 * reads the contour data file through readManualDataFileStream. That method derives one scale
 * factor k and maps every point into image coordinates centred on column 500 and row 200. The
 * operator picks a guide line with the mouse and nudges it with the arrow buttons, and
 * ref_imagedataManual redraws it. button17_Click then judges the typed dimensions and weight
 * against the standards and saves the record.
 */
using System;
using System.Text;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Emgu.CV;
using Emgu.CV.Structure;
using System.Drawing.Imaging;
using System.Windows.Forms;
using rod4plus;
using System.Drawing;
using configIni;
using System.Net.Sockets;
using System.Management;

namespace vehicleContour
{
    #region 全局变量
    public partial class Form1 : Form
    {
        /// <summary>
        /// The four guide-line rows below are first set by readManualDataFileStream around the
        /// image centre row 200. The up and down buttons then move them one pixel row at a time.
        /// </summary>
        private int manualWidthTop;       //测量宽度上线距离测量图片超宽起始点的线数
        private int manualWidthbottom;    //测量宽度下线距离测量图片超宽起始点的线数
        private int manualHeightTop;      //测量高度上线距离测量图片超高起始点的线数
        private int manulHeightbottom;    //测量高度下线距离测量图片超高线数

        /// <summary>
        /// Prefixes the matched text with "±". Its signature fits Regex.Replace's MatchEvaluator,
        /// so a replace can use it directly.
        /// </summary>
        private string OutPutMatch(Match match)
        {
            return "±" + match.Value;
        }

        private void buttonMakeSure_Click(object sender, EventArgs e)
        {
            isDbMakedSure = true;
            buttonMakeSure.Visible = false;
        }
        /// <summary>
        /// 自动打印
        /// </summary>
        private void autoPrint(string lsh)
        {
            // An empty serial number means nothing is printed. Otherwise the number is passed
            // unchanged as the third argument.
            if (lsh != "")
            {
                printcontrol.printByClidOrLsh(1, "", lsh);
            }
        }

        private void button4_Click_2(object sender, EventArgs e)
        {
            // saveedLsh holds the serial number of the last saved test; both "" and "-2" count as
            // having no saved record. The success message names the plate from carTested once
            // autoUpload returns.
            if (saveedLsh != "" && saveedLsh != "-2")
            {
                autoUpload(saveedLsh);
                MessageBox.Show(carTested.CLHP + "数据上传成功");
            }
            else
                MessageBox.Show("没有可上传的数据");
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
            // These four handlers only set monitorkey, to 3, 4, 7 and 8 respectively; nothing else
            // happens on click.
            monitorkey = 3;
        }

        private void button5_Click_2(object sender, EventArgs e)
        {
            monitorkey = 4;
        }

        private void button7_Click_2(object sender, EventArgs e)
        {
            monitorkey = 7;
        }

        private void button6_Click_2(object sender, EventArgs e)
        {
            monitorkey = 8;
        }

        private void label65_Click(object sender, EventArgs e)
        {
            panelMonitor.Visible = false;
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void button8_Click_2(object sender, EventArgs e)
        {
            // Both this button and button9 refresh the waiting list in the same way.
            init_waitList();
        }

        private void button9_Click_1(object sender, EventArgs e)
        {
            init_waitList();
        }
        private void buttonUpManual_Click(object sender, EventArgs e)
        {
            // The width and height modes each move one of two horizontal guide lines, chosen by
            // selectIndex from the last mouse click. Up lowers the row number by one, and the
            // argument to ref_imagedataManual names the mode (1 width, 2 height). With no mode
            // checked nothing changes.
            if (radioButtonWidth.Checked)
            {
                if (selectIndex == 0)
                    manualWidthTop--;
                else
                    manualWidthbottom--;
                ref_imagedataManual(1);
            }
            else if (radioButtonHeight.Checked)
            {
                if (selectIndex == 0)
                    manualHeightTop--;
                else
                    manulHeightbottom--;
                ref_imagedataManual(2);
            }
        }

        private void buttonDownManual_Click(object sender, EventArgs e)
        {
            // Mirrors the up button: the selected line's row grows by one, which moves it down the
            // image, before the same redraw.
            if (radioButtonWidth.Checked)
            {
                if (selectIndex == 0)
                    manualWidthTop++;
                else
                    manualWidthbottom++;
                ref_imagedataManual(1);
            }
            else if (radioButtonHeight.Checked)
            {
                if (selectIndex == 0)
                    manualHeightTop++;
                else
                    manulHeightbottom++;
                ref_imagedataManual(2);
            }
        }

        private void buttonSelectGcCac_Click(object sender, EventArgs e)
        {
            // Maps the three radio buttons to a calculation method. When none is checked, the
            // method falls back to the normal one, the same as radioNormalG.
            if (radioNormalG.Checked)
                gccacumethod = GcCaculateMethod.GcCaculateMethod_Normal;
            else if (radioLowBoardG.Checked)
                gccacumethod = GcCaculateMethod.GcCaculateMethod_LowBoard;
            else if (radioGsG.Checked)
                gccacumethod = GcCaculateMethod.GcCaculateMethod_Gs;
            else
                gccacumethod = GcCaculateMethod.GcCaculateMethod_Normal;

        }

        private void radioButtonLength_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on the radio losing its check as well as the one gaining it.
            // Switching modes can therefore rebuild the manual image twice.
            init_imagedataManual();
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // Reloads the selected laser's edge settings from the config and shows them. Setting
            // NumericUpDown.Value throws ArgumentOutOfRangeException when the stored value lies
            // outside the control's Minimum–Maximum range. Each assignment also fires the matching
            // ValueChanged handler, which writes the same value back into that laser's info.
            if (radioButtonLeftLaser.Checked)
            {
                leftlaserinfo = configdataini.getlaserinfo(LaserPosition.LASERLEFT);
                numericUpDownEDGEX1.Value = leftlaserinfo.edgeX1;
                numericUpDownEDGEX2.Value = leftlaserinfo.edgeX2;
                numericUpDownEDGEY1.Value = leftlaserinfo.edgeY1;
                numericUpDownEDGEY2.Value = leftlaserinfo.edgeY2;
            }
            else if (radioButtonRightLaser.Checked)
            {
                rightlaserinfo = configdataini.getlaserinfo(LaserPosition.LASERRIGHT);
                numericUpDownEDGEX1.Value = rightlaserinfo.edgeX1;
                numericUpDownEDGEX2.Value = rightlaserinfo.edgeX2;
                numericUpDownEDGEY1.Value = rightlaserinfo.edgeY1;
                numericUpDownEDGEY2.Value = rightlaserinfo.edgeY2;
            }
            else if (radioButtonFrontLaser.Checked)
            {
                frontlaserinfo = configdataini.getlaserinfo(LaserPosition.LASERFRONT);
                numericUpDownEDGEX1.Value = frontlaserinfo.edgeX1;
                numericUpDownEDGEX2.Value = frontlaserinfo.edgeX2;
                numericUpDownEDGEY1.Value = frontlaserinfo.edgeY1;
                numericUpDownEDGEY2.Value = frontlaserinfo.edgeY2;
            }
        }

        private void button14_Click_1(object sender, EventArgs e)
        {
            // Writes the in-memory info of whichever laser radio is checked. Edits made in the
            // numeric boxes only reach the config through this button.
            if (radioButtonLeftLaser.Checked)
            {
                configdataini.saveLaserInfo(LaserPosition.LASERLEFT, leftlaserinfo);
            }
            else if (radioButtonRightLaser.Checked)
            {
                configdataini.saveLaserInfo(LaserPosition.LASERRIGHT, rightlaserinfo);
            }
            else if (radioButtonFrontLaser.Checked)
            {
                configdataini.saveLaserInfo(LaserPosition.LASERFRONT, frontlaserinfo);
            }
        }

        private void numericUpDownEDGEX1_ValueChanged(object sender, EventArgs e)
        {
            // Each edge box writes into the info of the laser checked at the moment of the change,
            // not the one last loaded. The (int) cast truncates any decimal part toward zero. The
            // three handlers after this one follow the same pattern for EDGEX2, EDGEY1 and EDGEY2.
            if (radioButtonLeftLaser.Checked)
            {
                leftlaserinfo.edgeX1 = (int)numericUpDownEDGEX1.Value;
            }
            else if (radioButtonRightLaser.Checked)
            {
                rightlaserinfo.edgeX1 = (int)numericUpDownEDGEX1.Value;
            }
            else if (radioButtonFrontLaser.Checked)
            {
                frontlaserinfo.edgeX1 = (int)numericUpDownEDGEX1.Value;
            }
        }

        private void numericUpDownEDGEX2_ValueChanged(object sender, EventArgs e)
        {
            if (radioButtonLeftLaser.Checked)
            {
                leftlaserinfo.edgeX2 = (int)numericUpDownEDGEX2.Value;
            }
            else if (radioButtonRightLaser.Checked)
            {
                rightlaserinfo.edgeX2 = (int)numericUpDownEDGEX2.Value;
            }
            else if (radioButtonFrontLaser.Checked)
            {
                frontlaserinfo.edgeX2 = (int)numericUpDownEDGEX2.Value;
            }
        }

        private void numericUpDownEDGEY1_ValueChanged(object sender, EventArgs e)
        {
            if (radioButtonLeftLaser.Checked)
            {
                leftlaserinfo.edgeY1 = (int)numericUpDownEDGEY1.Value;
            }
            else if (radioButtonRightLaser.Checked)
            {
                rightlaserinfo.edgeY1 = (int)numericUpDownEDGEY1.Value;
            }
            else if (radioButtonFrontLaser.Checked)
            {
                frontlaserinfo.edgeY1 = (int)numericUpDownEDGEY1.Value;
            }
        }

        private void numericUpDownEDGEY2_ValueChanged(object sender, EventArgs e)
        {
            if (radioButtonLeftLaser.Checked)
            {
                leftlaserinfo.edgeY2 = (int)numericUpDownEDGEY2.Value;
            }
            else if (radioButtonRightLaser.Checked)
            {
                rightlaserinfo.edgeY2 = (int)numericUpDownEDGEY2.Value;
            }
            else if (radioButtonFrontLaser.Checked)
            {
                frontlaserinfo.edgeY2 = (int)numericUpDownEDGEY2.Value;
            }
        }

        private void radioButtonHeight_CheckedChanged(object sender, EventArgs e)
        {
            init_imagedataManual();
        }

        private void radioButtonWidth_CheckedChanged(object sender, EventArgs e)
        {
            init_imagedataManual();
        }

        private void button17_Click(object sender, EventArgs e)
        {
            // Rereads the saved record by serial number. CLLX must contain an underscore, since
            // the vehicle type is taken from the part after the first one.
            SYS_MODEL.recordModel model = vcmlogin.getCarInfatDetectListByLSH(saveedLsh);
            string type = model.CLLX.Split('_')[1];
            SYS_MODEL.cllxModel typemodel = vcmlogin.getCllxContentByName(type);
            try
            {
                // bxpd starts as pass, and every check below that finds "不合格" (fail) clears it. It
                // is never set back to true.
                bool bxpd = true;//标识外廓尺寸判定是否合格

                double x1 = 0;//长度差值
                double y1 = 0;//长度差值百分比

                double x2 = 0;//宽度差值
                double y2 = 0;//宽度差值百分比

                double x3 = 0;//高度差值
                double y3 = 0;//高度差值百分比

                double zhyh = 0;//质量偏差,初始值
                double zhyh2 = 0;//质量偏差百分比

                string xcflag = "";
                string kdflag = "";
                string gdflag = "";
                string bzflag = "";

                //核对外廓尺寸
                if (model.LWH)
                {
                    // The typed values replace the stored dimensions before judging, so the judged
                    // and saved values are the operator's numbers.
                    model.LENGTH = textBoxLengthManual.Text;
                    model.WIDTH = textBoxWidthManual.Text;
                    model.HEIGHT = textBoxHeightManual.Text;

                    //长度
                    if (model.LENGTHBZ.Split(';')[0] != "")
                    {
                        // Deviation in the same unit as the standard, plus a percentage rounded to
                        // two places. Example: measured 10050 against standard 10000 gives x1 = 50
                        // and y1 = 0.5.
                        x1 = int.Parse(model.LENGTH) - int.Parse(model.LENGTHBZ.Split(';')[0]);
                        y1 = Math.Round((x1 * 100) / (int.Parse(model.LENGTHBZ.Split(';')[0]) * 1.0), 2);
                        // JudgeMethod 0 and 2 both use the deviation-and-percent rule. Any other
                        // value judges the deviation alone against YL7, which must then parse as
                        // an integer or the outer catch reports a format error.
                        if (judgeconfigdata.JudgeMethod == 0)
                        {
                            xcflag = judgeData((int)x1, y1, true);
                        }
                        else if (judgeconfigdata.JudgeMethod == 2)//如果是重载判定则采用重载国标的判定值
                        {
                            xcflag = judgeData((int)x1, y1, true);
                        }
                        else
                            xcflag = judgeLengthData((int)x1, int.Parse(model.YL7));

                        if (xcflag == "不合格")
                            bxpd = false;
                        // The value is shown in the same colour either way. Only the mark differs:
                        // "√" for pass and "×" for anything else, including a flag that is neither
                        // pass nor fail, which still leaves bxpd unchanged.
                        if (xcflag == "合格")
                        {
                            Msg(labelLength, panelLength, model.LENGTH, Color.Lime);
                            Msg(labelLenthpd, panelLenthpd, "√", Color.Lime);
                        }
                        else
                        {
                            Msg(labelLength, panelLength, model.LENGTH, Color.Lime);
                            Msg(labelLenthpd, panelLenthpd, "×", Color.Lime);
                        }
                    }
                    //宽度
                    if (model.WIDTHBZ.Split(';')[0] != "")
                    {
                        x2 = int.Parse(model.WIDTH) - int.Parse(model.WIDTHBZ.Split(';')[0]);
                        y2 = Math.Round((x2 * 100) / (int.Parse(model.WIDTHBZ.Split(';')[0]) * 1.0), 2);
                        if (judgeconfigdata.JudgeMethod == 0)
                        {
                            kdflag = judgeData((int)x2, y2, true);
                        }
                        else if (judgeconfigdata.JudgeMethod == 2)//如果是重载判定则采用重载国标的判定值
                        {
                            kdflag = judgeData((int)x2, y2, true);
                        }
                        else
                            kdflag = judgeWidthData((int)x2, int.Parse(model.YL7));

                        if (kdflag == "不合格")
                            bxpd = false;
                        if (kdflag == "合格")
                        {
                            Msg(labelVehicleWidth, panelVehicleWidth, model.WIDTH, Color.Lime);
                            Msg(labelWidthpd, panelWidthpd, "√", Color.Lime);

                        }
                        else
                        {
                            Msg(labelVehicleWidth, panelVehicleWidth, model.WIDTH, Color.Lime);
                            Msg(labelWidthpd, panelWidthpd, "×", Color.Lime);
                        }
                    }
                    //高度
                    if (model.HEIGHTBZ.Split(';')[0] != "")
                    {
                        x3 = int.Parse(model.HEIGHT) - int.Parse(model.HEIGHTBZ.Split(';')[0]);
                        y3 = Math.Round((x3 * 100) / (int.Parse(model.HEIGHTBZ.Split(';')[0]) * 1.0), 2);
                        if (judgeconfigdata.JudgeMethod == 0)
                        {
                            gdflag = judgeData((int)x3, y3, true);
                        }
                        else if (judgeconfigdata.JudgeMethod == 2)//如果是重载判定则采用重载国标的判定值
                        {
                            gdflag = judgeData((int)x3, y3, true);
                        }
                        else
                            gdflag = judgeHeightData((int)x3, int.Parse(model.YL7));

                        if (gdflag == "不合格")
                            bxpd = false;
                        if (gdflag == "合格")
                        {
                            Msg(labelVehicleHeight, panelVehicleHeight, model.HEIGHT, Color.Lime);
                            Msg(labelHeightpd, panelHeightpd, "√", Color.Lime);
                        }
                        else
                        {
                            Msg(labelVehicleHeight, panelVehicleHeight, model.HEIGHT, Color.Lime);
                            Msg(labelHeightpd, panelHeightpd, "×", Color.Lime);
                        }
                    }
                }
                //核对轴荷（只核对总轴荷）
                if (model.ZBZL)
                {
                    bzflag = "";
                    try
                    {
                        model.ZCZBZL = textBoxZBZLMAU.Text;
                        // Example: typed 18500 against 18000 gives zhyh = 500 and zhyh2 =
                        // round(50000 / 18000, 2) = 2.78. GCZBZL then becomes "500(2.78%);"
                        // followed by the judge flag.
                        zhyh = int.Parse(textBoxZBZLMAU.Text) - int.Parse(model.QYCZBZL);
                        zhyh2 = Math.Round(zhyh * 100.0 / (int.Parse(model.QYCZBZL) * 1.0), 2);
                        bzflag = judgeZzData((int)zhyh, zhyh2, true);
                        model.QYCZBZL = model.QYCZBZL ;
                        model.GCZBZL = zhyh + "(" + zhyh2.ToString("0.00") + "%);" + bzflag;
                    }
                    catch
                    {
                        // When either number fails to parse, the fields are blanked and GCZBZL is
                        // set to ";". This keeps the later GCZBZL.Split(';')[1] from running past
                        // the array and makes it read "".
                        model.ZCZBZL = "";
                        model.QYCZBZL = "";
                        model.GCZBZL = ";";
                    }
                    // Any flag other than "合格", including the "" left by a parse failure, shows
                    // "×".
                    if (bzflag == "合格")
                    {
                        Msg(labelRM, panelRM, model.ZCZBZL, Color.Lime);
                        Msg(labelRMpd, panelRMpd, "√", Color.Lime);

                    }
                    else
                    {
                        Msg(labelRM, panelRM, model.ZCZBZL, Color.Lime);
                        Msg(labelRMpd, panelRMpd, "×", Color.Lime);
                    }

                }
                // The deviation strings are written even for dimensions that were not judged, so
                // those read "0(0.00%)" and their PD fields hold "".
                model.LENGTHWC = x1.ToString() + "(" + y1.ToString("0.00") + "%)";
                model.WIDTHWC = x2.ToString() + "(" + y2.ToString("0.00") + "%)";
                model.HEIGHTWC = x3.ToString() + "(" + y3.ToString("0.00") + "%)";
                model.LENGTHPD = xcflag;
                model.WIDTHPD = kdflag;
                model.HEIGHTPD = gdflag;
                // Annual inspections ("车辆年检") use the plain judge switches, and every other
                // inspection type uses the xc-prefixed set. YL4 must have at least four ';' parts,
                // or the outer catch fires. Only the enabled checks can clear bxpd.
                if (model.YL1 == "车辆年检")
                {
                    if (judgeconfigdata.Lbheight && model.LBPD == "不合格")
                        bxpd = false;
                    if (judgeconfigdata.Zj && model.YL4.Split(';')[3] == "不合格")
                        bxpd = false;
                    if (judgeconfigdata.Hxlength && model.HXLENGTHPD == "不合格")
                        bxpd = false;
                    if (judgeconfigdata.Hxwidth && model.HXWIDTHPD == "不合格")
                        bxpd = false;
                    if (judgeconfigdata.Hxheight && model.HXHEIGHTPD == "不合格")
                        bxpd = false;
                    if (judgeconfigdata.Zz && model.GCZBZL.Split(';')[1] == "不合格")
                        bxpd = false;
                }
                else
                {
                    if (judgeconfigdata.xcLbheight && model.LBPD == "不合格")
                        bxpd = false;
                    if (judgeconfigdata.xcZj && model.YL4.Split(';')[3] == "不合格")
                        bxpd = false;
                    if (judgeconfigdata.xcHxlength && model.HXLENGTHPD == "不合格")
                        bxpd = false;
                    if (judgeconfigdata.xcHxwidth && model.HXWIDTHPD == "不合格")
                        bxpd = false;
                    if (judgeconfigdata.xcHxheight && model.HXHEIGHTPD == "不合格")
                        bxpd = false;
                    if (judgeconfigdata.xcZz && model.GCZBZL.Split(';')[1] == "不合格")
                        bxpd = false;
                }
                // The manual panel closes only when the database save reports success. A false
                // result leaves it open for another try.
                if (vcmlogin.saveCarDetect(model))
                {
                    panelManual.Visible = false;
                }
                else
                    MessageBox.Show("保存失败,请检查数据是否正确");
            }
            catch
            {
                // Any exception from parsing or splitting inside the try ends here, so nothing is
                // saved.
                MessageBox.Show("保存失败,数据格式有误");
            }
        }

        private void button16_Click(object sender, EventArgs e)
        {
            panelManual.Visible = false;
        }

        private void label45_Click(object sender, EventArgs e)
        {
            // The colour toggles only while manual mode is enabled. Any colour other than white is
            // switched to white.
            if (backdata.mainFormEnableManual)
            {
                if (label45.ForeColor == Color.White)
                    label45.ForeColor = Color.Yellow;
                else
                    label45.ForeColor = Color.White;
            }
        }

        private void imageBoxManual_MouseDown(object sender, MouseEventArgs e)
        {
            // Length mode splits the image at column 500, the horizontal centre every point is
            // mapped around. A click left of it selects the left line (selectIndex 0), otherwise
            // the right one.
            if (radioButtonLength.Checked)
            {
                if (imageBoxManual.PointToClient(MousePosition).X < 500)
                    selectIndex = 0;
                else
                    selectIndex = 1;
                ref_imagedataManual(0);
            }
            else if (radioButtonWidth.Checked)
            {
                // Width and height modes split at row 200, the vertical centre used by the
                // mapping. A click above it selects the top line.
                if (imageBoxManual.PointToClient(MousePosition).Y < 200)
                    selectIndex = 0;
                else
                    selectIndex = 1;
                ref_imagedataManual(1);
            }
            else
            {
                if (imageBoxManual.PointToClient(MousePosition).Y < 200)
                    selectIndex = 0;
                else
                    selectIndex = 1;
                ref_imagedataManual(2);
            }
        }

        private void buttonRightManual_Click(object sender, EventArgs e)
        {
            // Moves the selected vertical length line one pixel right. The left button below moves
            // it one pixel left. Both do nothing outside length mode.
            if (radioButtonLength.Checked)
            {
                if (selectIndex == 0)
                    manualLengthleft += 1;
                else
                    manualLengthright += 1;
                ref_imagedataManual(0);
            }
        }

        private void buttonLeftManual_Click(object sender, EventArgs e)
        {
            if (radioButtonLength.Checked)
            {
                if (selectIndex == 0)
                    manualLengthleft -= 1;
                else
                    manualLengthright -= 1;
                ref_imagedataManual(0);
            }
        }



        private void buttonManualTest_Click(object sender, EventArgs e)
        {
            // Needs a saved record; with no valid serial number the click does nothing.
            if (saveedLsh != "" && saveedLsh != "-2")
            {
                SYS_MODEL.recordModel model = vcmlogin.getCarInfatDetectListByLSH(saveedLsh);
                string type = model.CLLX.Split('_')[1];
                SYS_MODEL.cllxModel typemodel = vcmlogin.getCllxContentByName(type);
                // A vehicle type containing "挂车" (trailer) switches readManualDataFileStream to
                // measuring the x offset from gstart instead of startlength. The flag must
                // therefore be set before the file is read.
                if (type.Contains("挂车"))
                    isThisGcManual = true;
                else
                    isThisGcManual = false;
                if (model.LWH)
                {
                    textBoxReason.Text = "";
                    textBoxPassword.Text = "";
                    comboBoxUserName.Text = "";
                    // manualLength and manualHeight are parsed before the data file is read,
                    // because the scale factor and every mapped point depend on them. A
                    // non-integer stored value throws here.
                    manualLength = int.Parse(model.LENGTH);
                    manualHeight = int.Parse(model.HEIGHT);
                    manualWidth = int.Parse(model.WIDTH);
                    textBoxLengthManual.Text = model.LENGTH;
                    textBoxWidthManual.Text = model.WIDTH;
                    textBoxHeightManual.Text = model.HEIGHT;
                    // YL3 (".\contour\...") loses its leading "." before it is appended to the
                    // start-up path; Windows drops the dot left in "startup.\contour", Mono does not.
                    if (!init_dataManual(Application.StartupPath + model.YL3.Remove(0, 1)))
                    {
                        MessageBox.Show("没有找到数据文件,不能进行人工测量");
                        return;
                    }
                    // When length mode is already checked, no CheckedChanged fires, so the image
                    // prepared by init_dataManual is the one shown.
                    radioButtonLength.Checked = true;
                    imageBoxManual.Image = img1manual;
                    panelManual.Location = manualLocation;
                    panelManual.Visible = true;
                }
                else
                {
                    MessageBox.Show("该车未参检外廓尺寸,不能进行人工测量");
                }
            }
        }

        private void readManualDataFileStream(string filename)
        {
            int intLaserPos = 0;
            // The file's first line may be a header containing "background" with ';'-separated
            // "name:value" fields. Data lines follow, each with a "name:value" position and four
            // comma lists: left x, left y, right x, right y. Reading stops at the end of the file
            // or at the first empty line.
            FileStream fs = new FileStream(filename, FileMode.Open);
            fs.Seek(0, SeekOrigin.Begin);
            StreamReader m_streamReader = new StreamReader(fs);
            m_streamReader.BaseStream.Seek(0, SeekOrigin.Begin);
            string body = "";
            int bypass = 1;
            // Both buffers are emptied first so points from a previously opened file are never
            // mixed in.
            databufferLeft.Clear(); //先清空数据
            databufferRight.Clear();//先清空数据

            string strLine = m_streamReader.ReadLine();
            if (strLine.Contains("background"))
            {
                width = int.Parse(strLine.Split(';')[1].Split(':')[1]);
                leftheight = int.Parse(strLine.Split(';')[2].Split(':')[1]);
                rightheight = int.Parse(strLine.Split(';')[3].Split(':')[1]);
                startlength = int.Parse(strLine.Split(';')[4].Split(':')[1]);
                leftbeforeright = int.Parse(strLine.Split(';')[5].Split(':')[1]);
                // Header fields 6 and 7 are optional. When a field is missing or unreadable, it
                // falls back to 1 for bypass and 0 for the laser position.
                try { bypass = int.Parse(strLine.Split(';')[6].Split(':')[1]); }
                catch { bypass = 1; }
                try { intLaserPos = int.Parse(strLine.Split(';')[7].Split(':')[1]); }
                catch { intLaserPos = 0; }
                // Only headers with at least 16 fields set the width, trailer and extra fields.
                // Fields 16 and 17 are plain integers with no name. With shorter headers,
                // maxleftwidth and maxrightwidth keep whatever values they already had.
                if (strLine.Split(';').Count() >= 16)
                {
                    maxwidthleftlength = int.Parse(strLine.Split(';')[8].Split(':')[1]);
                    maxwidthrightlength = int.Parse(strLine.Split(';')[9].Split(':')[1]);
                    maxheightlength = int.Parse(strLine.Split(';')[10].Split(':')[1]);
                    gstart = int.Parse(strLine.Split(';')[11].Split(':')[1]);
                    qend = int.Parse(strLine.Split(';')[12].Split(':')[1]);
                    xstart = int.Parse(strLine.Split(';')[13].Split(':')[1]);
                    hxstart = int.Parse(strLine.Split(';')[14].Split(':')[1]);
                    clzl = int.Parse(strLine.Split(';')[15].Split(':')[1]);
                    maxleftwidth = int.Parse(strLine.Split(';')[16]);
                    maxrightwidth = int.Parse(strLine.Split(';')[17]);
                }
                strLine = m_streamReader.ReadLine();
            }
            else
            {
                // Without a header these defaults apply and the first line is kept as data, since
                // no extra ReadLine happens.
                width = 4500;
                leftheight = 4500;
                rightheight = 4500;
                startlength = 18000;
            }

            // num is how many points each comma list must hold. The loop reads indexes 0 to num−1,
            // so a shorter list throws. bypass 1 gives 181, or 361 when intLaserPos is nonzero.
            // bypass 2 or 3 gives 258, and any other value gives 251.
            int num = bypass == 1 ? (intLaserPos == 0 ? 181 : 361) : (bypass == 2 || bypass == 3 ? 258 : 251);

            // k is the smallest of three scales, so the whole outline fits. Example: manualLength
            // 10000 gives 0.05 and leftheight 4500 gives 300 / 4700 ≈ 0.0638. The fixed width
            // scale is ≈ 0.0789, so k = 0.05. A zero manualLength gives an infinite setLength,
            // leaving k to the other two.
            double setLength = 500 * 1.0 / (manualLength * 1.0);
            double setHeight = 300 * 1.0 / (leftheight + 200.0);
            double setWidth = 0.07894736842105263;
            k = setLength;
            if (setHeight < k) k = setHeight;
            if (setWidth < k) k = setWidth;
            manualK = k;
            // With k = 0.05 and manualLength 10000, the length lines start at 500 − 250 = 250 and
            // 500 + 250 = 750. A height of 3000 gives rows 125 and 275.
            manualLengthleft = 500 - (int)(manualLength * k / 2.0);
            manualLengthright = 500 + (int)(manualLength * k / 2.0);
            // The width lines sit half the scaled gap between each side's widest reading and the
            // centre line away from row 200. Example: width 4500, maxleftwidth 1000 and k 0.05
            // give 200 − (int)(1250 × 0.05 / 2) = 200 − 31 = 169.
            manualWidthTop = 200 - (int)((((width) / 2 - maxleftwidth) * k) / 2.0);
            manualWidthbottom = 200 + (int)((((width) / 2 - maxrightwidth) * k) / 2.0);
            manualHeightTop = 200 - (int)(manualHeight * k / 2.0);
            manulHeightbottom = 200 + (int)(manualHeight * k / 2.0);
            do
            {
                string[] word = strLine.Split(';');
                string textlength = word[0];
                float drlength = 0;
               
                // drlength places the profile along the vehicle around column 500. Example:
                // position 18000, startlength 18000, manualLength 10000 and k 0.05 give −(1000 +
                // 5000) × 0.05 + 500 = 200. Trailers measure from gstart with no 1000 offset.
                if (!isThisGcManual)
                    drlength = -(float)(((int.Parse(textlength.Split(':')[1]) - startlength + 1000 + manualLength / 2)) * k) + 500;//x方向上的偏移量
                else
                    drlength = -(float)(((int.Parse(textlength.Split(':')[1]) - gstart + manualLength / 2)) * k) + 500;
                string[] lDataX = word[1].Split(',');
                string[] lDataY = word[2].Split(',');
                string[] rDataX = word[3].Split(',');
                string[] rDataY = word[4].Split(',');


                float[] lx = new float[num];
                float[] ly = new float[num];
                float[] rx = new float[num];
                float[] ry = new float[num];

                // ConvertAll replaces the arrays sized by num, so their length is whatever each
                // list holds. The converters use width, k, leftheight, rightheight and
                // manualHeight, all set above before this loop runs.
                lx = Array.ConvertAll(lDataX, new Converter<string, float>(stringTofloatLXManul));
                ly = Array.ConvertAll(lDataY, new Converter<string, float>(stringTofloatLYManul));
                rx = Array.ConvertAll(rDataX, new Converter<string, float>(stringTofloatRXManul));
                ry = Array.ConvertAll(rDataY, new Converter<string, float>(stringTofloatRYManul));
                for (int i = 0; i <= num - 1; i++)
                {
                    // A left point is kept only when its x lies between the scaled side limit and
                    // column 200. Its y must also be below a limit derived from vehicleheight. Its
                    // third value is drlength shifted back by leftbeforeright scaled by k.
                    if (lx[i] > ((200 * 1.0) - (((width) / 2 - 200) * k)) && lx[i] < 200)//左侧板
                    {
                        if (ly[i] < (200 * 1.0) + (((vehicleheight) / 2 - 30) * k))
                        {
                            databufferLeft.Add(lx[i]);
                            databufferLeft.Add(ly[i]);
                            databufferLeft.Add(drlength - ((float)(leftbeforeright * k)));
                        }
                    }
                    // Right points use the mirrored x band right of column 200 and the same y
                    // limit. They are stored without the leftbeforeright shift.
                    if (rx[i] > 200 * 1.0 && rx[i] < ((200 * 1.0) + (((width) / 2 - 200) * k)))//右侧板
                    {
                        if (ry[i] < ((200 * 1.0) + (((vehicleheight) / 2 - 30) * k)))
                        {
                            databufferRight.Add(rx[i]);
                            databufferRight.Add(ry[i]);
                            databufferRight.Add(drlength * 1.0f);
                        }
                    }
                }
                strLine = m_streamReader.ReadLine();
            } while (!(strLine == null || strLine == ""));
            m_streamReader.Close();
            m_streamReader.Dispose();
            fs.Close();
            fs.Dispose();
            Console.Write(body);
        }

        private void button11_Click(object sender, EventArgs e)
        {
            StringBuilder timeDealy = new StringBuilder();
            timeDealy.Length = 2048;
            ini.INIIO.GetPrivateProfileString("管理", "password", "", timeDealy, 2048, Application.StartupPath + "\\appConfig.ini");
            string password = timeDealy.ToString();
            // The stored password is compared with the MD5 string of the typed text. A missing key
            // reads as "", which a typed hash will not equal. A match clears the box and unlocks
            // the removal panel.
            if (password == ini.INIIO.GetMd5Str(textBox剔除密码.Text))
            {
                textBox剔除密码.Text = "";
                panel剔除项.Enabled = true;
            }
            else
            {
                MessageBox.Show("密码不正确");
            }
        }

        private void button12_Click_1(object sender, EventArgs e)
        {
            // Unchecks all seven removal options and locks the panel again, so the password is
            // needed before the next change.
            checkBoxRemoveSb.Checked = false;
            checkBoxRemovePb.Checked = false;
            checkBoxRemoveJsd.Checked = false;
            checkBoxRemoveTx.Checked = false;
            checkBoxRemoveGcSx.Checked = false;
            checkBoxRemoveGcHj.Checked = false;
            checkBoxRemoveWb.Checked = false;
            panel剔除项.Enabled = false;
        }

        private void checkBoxGB1589_CheckedChanged(object sender, EventArgs e)
        {
            // The three GB1589 boxes are editable only while the checkbox is ticked.
            textBoxGB1589WIDTH.ReadOnly = !checkBoxGB1589.Checked;
            textBoxGB1589LENGTH.ReadOnly = !checkBoxGB1589.Checked;
            textBoxGB1589HEIGHT.ReadOnly = !checkBoxGB1589.Checked;
        }

        private void comboBoxJylb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the listed network modes change the search layout. Index 0 shows one wider box
            // labelled for the vehicle-office serial number and hides plate type and VIN. Any
            // other index restores the plate layout. Other network modes keep the layout
            // unchanged.
            if (comboBoxJylb.SelectedIndex == 0)//年检
            {
                if (backdata.NetMode == (int)netmode.nanhai || backdata.NetMode == (int)netmode.zhongshan ||
                    backdata.NetMode == netmode_海成大雷新疆联网 || backdata.NetMode == netmode_海成大雷成都联网 || backdata.NetMode == netmode_海成成都联网)
                {
                    labelClhpSearch.Text = "车管流水号";
                    this.textBoxZhhphm.Location = new System.Drawing.Point(200, 4);
                    this.textBoxZhhphm.Size = new System.Drawing.Size(170, 26);

                    labelHpzlSearch.Visible = false;
                    comboBoxZhhpzl.Visible = false;
                    labelVinSearch.Visible = false;
                    textBoxZhclsbm.Visible = false;
                }
                
            }
            else
            {
                if (backdata.NetMode == (int)netmode.nanhai || backdata.NetMode == (int)netmode.zhongshan ||
                    backdata.NetMode == netmode_海成大雷新疆联网 || backdata.NetMode == netmode_海成大雷成都联网 || backdata.NetMode == netmode_海成成都联网)
                {
                    labelClhpSearch.Text = "号牌";
                    this.textBoxZhhphm.Location = new System.Drawing.Point(157, 4);
                    this.textBoxZhhphm.Size = new System.Drawing.Size(89, 26);
                    labelHpzlSearch.Visible = true;
                    comboBoxZhhpzl.Visible = true;
                    labelVinSearch.Visible = true;
                    textBoxZhclsbm.Visible = true;

                }
                
            }
        }

        /// <summary>
        /// Maps a left-side x reading to an image column left of 200. Example: width 4500, reading
        /// 1000 and k 0.05 give 200 − 1250 × 0.05 = 137.5. width / 2 is integer division.
        /// </summary>
        public float stringTofloatLXManul(string s)
        {
            return 200f - (float)((width / 2 - int.Parse(s)) * k);
        }

        /// <summary>
        /// Maps a left y reading relative to leftheight, with half the manual height added, so
        /// readings equal to leftheight − manualHeight/2 land on row 200.
        /// </summary>
        public float stringTofloatLYManul(string s)
        {
            return (float)((int.Parse(s) - leftheight + manualHeight / 2) * k) + 200f;
        }

        /// <summary>
        /// Mirror of the left x mapping. The same example reading gives 262.5.
        /// </summary>
        public float stringTofloatRXManul(string s)
        {
            return 200f + (float)((width / 2 - int.Parse(s)) * k);
        }

        /// <summary>
        /// Same as the left y mapping but relative to rightheight.
        /// </summary>
        public float stringTofloatRYManul(string s)
        {
            return (float)((int.Parse(s) - rightheight + manualHeight / 2) * k) + 200f;
        }

        private bool init_dataManual(string filename)
        {
            // A missing file returns false before any buffer is touched, so the previous arrays
            // stay in place.
            if (!File.Exists(filename))
                return false;
            readManualDataFileStream(filename);
            // Each buffer holds x, y, z triples, so dividing by three gives the vertex count. The
            // flat lists are copied into N×3 arrays before the image is rebuilt from them.
            vertexarraycountLeft = databufferLeft.Count / 3;
            vertexarraycountRight = databufferRight.Count / 3;
            arrayleft = new float[vertexarraycountLeft, 3];
            arrayright = new float[vertexarraycountRight, 3];
            for (int i = 0; i < vertexarraycountLeft; i++)
            {
                arrayleft[i, 0] = databufferLeft[i * 3];
                arrayleft[i, 1] = databufferLeft[i * 3 + 1];
                arrayleft[i, 2] = databufferLeft[i * 3 + 2];
            }
            for (int i = 0; i < vertexarraycountRight; i++)
            {
                arrayright[i, 0] = databufferRight[i * 3];
                arrayright[i, 1] = databufferRight[i * 3 + 1];
                arrayright[i, 2] = databufferRight[i * 3 + 2];
            }
            init_imagedataManual();
            return true;
        }

    }
    #endregion
}
