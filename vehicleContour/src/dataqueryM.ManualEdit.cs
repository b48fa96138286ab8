/*
 * Manual correction workflow for a measured vehicle record. The mouse and arrow keys pick and
 * nudge the manualLength, manualWidth and manualHeight edge counters and redraw through
 * ref_imagedataManual. button12 turns the ticked reason check boxes into textBoxReason text and
 * sets the per-dimension is*ItemSelected flags. button3 checks the reason, operator name and
 * password, stores modifyreason and modifyuser, reloads the selected record and passes it to
 * saveManualData. saveManualData recomputes errors and verdicts against Form1.judgeconfigdata and
 * writes the record and, when EnableManual is set, a modification log entry. Because
 * saveManualData reads fields that button12 and button3 set, they must run in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Emgu.CV;
using Emgu.CV.UI;
using Emgu.CV.Structure;
using SYS_MODEL;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using LedControl;

using Dynamometer;
using MatrixEquation;
using ini;

using daLeiInter;
using zhInter;
using zalviTo;
using xinDunInter;
using shangRaoInter;
using gxlzInter;
using anhuiInter;
using ksbInter;
using yzxInter;
using bhInter;
using xlyInter;
using VCM100login;
namespace vehicleContour
{
    public partial class dataqueryM : Form
    {
        /// <summary>
        /// Returns the verdict for a curb-weight error. The thresholds come from the vehicle-type
        /// text in cx, and an empty string comes back when isjudge is false.
        /// </summary>
        private string judgeZzData(int abserrorvalue, double relativeerrorvalue, bool isjudge, string cx)
        {
            if (isjudge)
            {
                // Substring match, so any cx containing "轻型" or "微型" takes this branch before the
                // "低速" test is reached.
                if (cx.Contains("轻型")||cx.Contains("微型"))
                {
                    // A weight fails only when both the relative and the absolute error exceed
                    // their limits. With limits of 3% and 50, an error of -80 at -2.5% passes,
                    // while -80 at -4% fails.
                    if (Math.Abs(relativeerrorvalue) > Form1.judgeconfigdata.QwxzzrelError && Math.Abs(abserrorvalue) > Form1.judgeconfigdata.QwxzzabsError)
                        return "不合格";
                    else
                        return "合格";
                }
                else if (cx.Contains("低速"))
                {
                    // This branch takes its relative limit from DszzrelError and its absolute
                    // limit from QwxzzabsError.
                    if (Math.Abs(relativeerrorvalue) > Form1.judgeconfigdata.DszzrelError && Math.Abs(abserrorvalue) > Form1.judgeconfigdata.QwxzzabsError)
                        return "不合格";
                    else
                        return "合格";
                }
                else
                {
                    // Every other vehicle type uses the Zzxzz pair of limits, under the same
                    // both-must-exceed rule.
                    if (Math.Abs(relativeerrorvalue) > Form1.judgeconfigdata.ZzxzzrelError && Math.Abs(abserrorvalue) > Form1.judgeconfigdata.ZzxzzabsError)
                        return "不合格";
                    else
                        return "合格";
                }
            }
            else
            {
                // An empty verdict lets callers write "error(%);" with nothing after the
                // separator.
                return "";
            }
        }
        /// <summary>
        /// Returns the verdict for a ride-height error. Both error values are compared as
        /// magnitudes against one of two configuration sets: the lb* settings when cx is exactly
        /// "车辆年检", and the xclb* settings otherwise.
        /// </summary>
        private string judgeLbData(int abserrorvalue, double relativeerrorvalue, bool isjudge, string cx)
        {
            if (isjudge)
            {
                // Taking magnitudes makes a -35 error and a +35 error judge the same.
                abserrorvalue = Math.Abs(abserrorvalue);
                relativeerrorvalue = Math.Abs(relativeerrorvalue);
                bool isabs = true;
                bool isrelative = true;
                // This is an exact string comparison, so any other category text, including an
                // empty one, uses the xclb* settings.
                if (cx == "车辆年检")
                {
                    // Limits are strict, so an error equal to the limit still counts as within
                    // tolerance.
                    if (abserrorvalue > Form1.judgeconfigdata.lbAbsErrorValue) isabs = false;
                    if (relativeerrorvalue > Form1.judgeconfigdata.lbRelativeErrorValue) isrelative = false;
                    // When the AND setting is on and both checks are enabled, both must pass. When
                    // only one check is enabled, only that one decides.
                    if (Form1.judgeconfigdata.lbIsAbsAndRelative)
                    {
                        if (Form1.judgeconfigdata.lbAbsErrorEnable && Form1.judgeconfigdata.lbRelativeErrorEnable)
                        {
                            if (isabs && isrelative) return "合格";
                            else return "不合格";
                        }
                        else if (!Form1.judgeconfigdata.lbAbsErrorEnable && Form1.judgeconfigdata.lbRelativeErrorEnable)
                        {
                            if (isrelative) return "合格";
                            else return "不合格";
                        }
                        else if (Form1.judgeconfigdata.lbAbsErrorEnable && !Form1.judgeconfigdata.lbRelativeErrorEnable)
                        {
                            if (isabs) return "合格";
                            else return "不合格";
                        }
                        else
                        {
                            // With neither check enabled, the result is always a pass.
                            return "合格";
                        }
                    }
                    else
                    {
                        // When the AND setting is off, passing either enabled check is enough. For
                        // example, absolute 12 over a limit of 10 with relative 0.3% under a limit
                        // of 1% passes.
                        if (Form1.judgeconfigdata.lbAbsErrorEnable && Form1.judgeconfigdata.lbRelativeErrorEnable)
                        {
                            if (isabs || isrelative) return "合格";
                            else return "不合格";
                        }
                        else if (!Form1.judgeconfigdata.lbAbsErrorEnable && Form1.judgeconfigdata.lbRelativeErrorEnable)
                        {
                            if (isrelative) return "合格";
                            else return "不合格";
                        }
                        else if (Form1.judgeconfigdata.lbAbsErrorEnable && !Form1.judgeconfigdata.lbRelativeErrorEnable)
                        {
                            if (isabs) return "合格";
                            else return "不合格";
                        }
                        else
                        {
                            return "合格";
                        }
                    }
                }
                else
                {
                    // Same decision table as above, driven by the xclb* settings.
                    if (abserrorvalue > Form1.judgeconfigdata.xclbAbsErrorValue) isabs = false;
                    if (relativeerrorvalue > Form1.judgeconfigdata.xclbRelativeErrorValue) isrelative = false;
                    if (Form1.judgeconfigdata.xclbIsAbsAndRelative)
                    {
                        if (Form1.judgeconfigdata.xclbAbsErrorEnable && Form1.judgeconfigdata.xclbRelativeErrorEnable)
                        {
                            if (isabs && isrelative) return "合格";
                            else return "不合格";
                        }
                        else if (!Form1.judgeconfigdata.xclbAbsErrorEnable && Form1.judgeconfigdata.xclbRelativeErrorEnable)
                        {
                            if (isrelative) return "合格";
                            else return "不合格";
                        }
                        else if (Form1.judgeconfigdata.xclbAbsErrorEnable && !Form1.judgeconfigdata.xclbRelativeErrorEnable)
                        {
                            if (isabs) return "合格";
                            else return "不合格";
                        }
                        else
                        {
                            return "合格";
                        }
                    }
                    else
                    {
                        if (Form1.judgeconfigdata.xclbAbsErrorEnable && Form1.judgeconfigdata.xclbRelativeErrorEnable)
                        {
                            if (isabs || isrelative) return "合格";
                            else return "不合格";
                        }
                        else if (!Form1.judgeconfigdata.xclbAbsErrorEnable && Form1.judgeconfigdata.xclbRelativeErrorEnable)
                        {
                            if (isrelative) return "合格";
                            else return "不合格";
                        }
                        else if (Form1.judgeconfigdata.xclbAbsErrorEnable && !Form1.judgeconfigdata.xclbRelativeErrorEnable)
                        {
                            if (isabs) return "合格";
                            else return "不合格";
                        }
                        else
                        {
                            return "合格";
                        }
                    }
                }
           }
            else
            {
                // No judgement was requested, so the verdict is empty rather than a pass.
                return "";
            }
        }
             
        private void buttonGcZpj_Click(object sender, EventArgs e)
        {
            try
            {
              
            }
            catch
            {
                MessageBox.Show("录入失败,数据格式有误");
            }
        }

        /// <summary>
        /// Hidden keyboard shortcuts for the manual correction screen, followed by arrow-key
        /// nudging of the selected edge.
        /// </summary>
        private void dataquery_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Shift && e.Control&&e.KeyCode==Keys.M)
            {
                // Ctrl+Shift+M shows or hides the manual test button on each press.
                buttonManulTest.Visible = !buttonManulTest.Visible;
            }
            if (e.Shift && e.Control && e.KeyCode == Keys.N)
            {
                // Ctrl+Shift+N makes the manual result boxes editable. Nothing in this handler
                // makes them read-only again.
                textBoxManualLength.ReadOnly = false;
                textBoxManualWidth.ReadOnly = false;
                textBoxManualHeight.ReadOnly = false;
                textBoxManualLeftLb.ReadOnly = false;
                textBoxManualRightLb.ReadOnly = false;
                textBoxManualZj1.ReadOnly = false;
                textBoxManualZj2.ReadOnly = false;
                textBoxManualZj3.ReadOnly = false;
                textBoxManualZj4.ReadOnly = false;
                textBoxManulZbzl.ReadOnly = false;
            }
            // Arrow keys are routed only while the manual panel is open. Left and Right go to the
            // length handlers, and Up and Down go to the width and height handlers. Each handler
            // ignores keys that do not match the checked radio button.
            if (panelManual.Visible)
            {
                if (e.KeyCode == Keys.Left)
                {
                    button5_Click(sender, e);
                }
                else if (e.KeyCode == Keys.Right)
                {
                    button6_Click(sender, e);
                }
                else if (e.KeyCode == Keys.Up)
                {
                    button10_Click(sender, e);
                }
                else if (e.KeyCode == Keys.Down)
                {
                    button9_Click(sender, e);
                }
            }
        }
        /// <summary>
        /// Changing the item rebuilds the manual view from scratch through init_imagedataManual.
        /// </summary>
        private void comboBoxManualItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            init_imagedataManual();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // Hiding the panel also stops the KeyDown handler from routing arrow keys.
            panelManual.Visible = false;
        }

        /// <summary>
        /// Picks which of the two edges the arrow keys will move, from where the cursor is in the
        /// image box, then redraws in the current mode.
        /// </summary>
        private void imageBoxManual_MouseDown(object sender, MouseEventArgs e)
        {
            if (radioButtonLength.Checked)
            {
                // The cursor position is converted to image-box coordinates. A click at X=620
                // selects index 1, the right edge, so later Right presses increase
                // manualLengthright.
                if (imageBoxManual.PointToClient(Control.MousePosition).X<500)
                    selectIndex = 0;
                else
                    selectIndex = 1;
                // Mode 0 is length, 1 is width and 2 is height. These numbers must match what
                // ref_imagedataManual expects.
                ref_imagedataManual(0);
            }
            else if (radioButtonWidth.Checked)
            {
                // Width and height split the box at Y=200: above the line selects the top edge
                // (index 0), below selects the bottom edge.
                if (imageBoxManual.PointToClient(Control.MousePosition).Y < 200)
                    selectIndex = 0;
                else
                    selectIndex = 1;
                ref_imagedataManual(1);
            }
            else
            {
                // This branch also runs when neither the length nor the width radio button is
                // checked, and then redraws in height mode.
                if (imageBoxManual.PointToClient(Control.MousePosition).Y < 200)
                    selectIndex = 0;
                else
                    selectIndex = 1;
                ref_imagedataManual(2);
            }
        
        }

        /// <summary>
        /// Moves the selected length edge down by one and redraws. It does nothing unless length
        /// mode is checked.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (radioButtonLength.Checked)
            {
                if (selectIndex == 0)
                    manualLengthleft--;
                else
                    manualLengthright--;
                ref_imagedataManual(0);
            }

        }

        /// <summary>
        /// Moves the selected length edge up by one, the counterpart of button5_Click.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (radioButtonLength.Checked)
            {
                if (selectIndex == 0)
                    manualLengthleft++;
                else
                    manualLengthright++;
                ref_imagedataManual(0);
            }
        }

        /// <summary>
        /// Decreases the selected top or bottom counter of the width or height view by one,
        /// depending on which radio button is checked, and redraws in that mode.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Increases the selected top or bottom counter of the width or height view by one, the
        /// counterpart of button10_Click.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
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
        /// <summary>
        /// Recomputes the errors and verdicts for the edited length, width, height, curb weight,
        /// ride height and wheelbase values, rolls them into PDJG and saves. Any parse or index
        /// failure lands in the outer catch, and in that case nothing is saved.
        /// </summary>
        private void saveManualData(recordModel model)
        {
            try
            {
                bool isezpd = true;
                double error1 = 0;
                double error2 = 0;
                double error3 = 0;
                double error4 = 0;
                double error7 = 0;
                double error8 = 0;
                double relativeeError1 = 0;
                double relativeeError2 = 0;
                double relativeeError3 = 0;
                double relativeeError4 = 0;
                double relativeeError5 = 0;
                double relativeeError6 = 0;
                double relativeeError7 = 0;
                double relativeeError8 = 0;
                double relativeeError9 = 0;
                double relativeeError10 = 0;
                double relativeeError11 = 0;
                double relativeeError12 = 0;
                string wg1 = "";
                string wg2 = "";
                string wg3 = "";


                recordModel recmodel = model;
                // These hold the change from the originally measured values (new minus pre*) and
                // are later logged as "L×W×H" differences.
                int chabuzhi1 = 0;
                int chabuzhi2 = 0;
                int chabuzhi3 = 0;
                // For Area 9 no per-dimension reason is required. The other path refuses to save a
                // changed dimension that has no matching reason group ticked.
                if (Form1.backdata.Area == 9)
                {
                    recmodel.LENGTH = textBoxLength.Text;
                    // int.Parse throws on blank or non-numeric text, which aborts the save through
                    // the outer catch.
                    chabuzhi1 = int.Parse(recmodel.LENGTH) - prelength;
                    // With no standard value the error stays 0 and the verdict stays empty, so the
                    // record stores "0(0.00%)" and a blank judgement.
                    if (textBoxLengthBz.Text != "")
                    {
                        // The error is measured minus standard. For 4520 against 4500 the error is
                        // 20 and the relative error is round(2000/4500, 2) = 0.44.
                        error1 = int.Parse(textBoxLength.Text) - int.Parse(textBoxLengthBz.Text);
                        relativeeError1 = Math.Round((error1 * 100) / (int.Parse(textBoxLengthBz.Text) * 1.0), 2);
                        // JudgeMethod 0 judges by configuration and category, 2 also passes the
                        // standard value and dimension index 1, 2 or 3, and any other value judges
                        // by the integer in YL7.
                        if (Form1.judgeconfigdata.JudgeMethod == 0)
                            wg1 = judgeData((int)error1, relativeeError1, Form1.judgeconfigdata.Length, recmodel.YL1);
                        else if (Form1.judgeconfigdata.JudgeMethod == 2)
                            wg1 = judgeData((int)error1, relativeeError1, Form1.judgeconfigdata.Length, recmodel.YL1, int.Parse(textBoxLengthBz.Text), 1);
                        else
                            wg1 = judgeLengthData((int)error1, int.Parse(recmodel.YL7));
                        // A single failing dimension is enough to make the overall verdict fail.
                        if (wg1 == "不合格")
                            isezpd = false;
                    }
                    // Stored as "error(relative%)", for example "20(0.44%)".
                    recmodel.LENGTHWC = error1.ToString() + "(" + relativeeError1.ToString("0.00") + "%)";
                    recmodel.LENGTHPD = wg1;
                    recmodel.WIDTH = textBoxWidth.Text;
                    chabuzhi2 = int.Parse(recmodel.WIDTH) - prewidth;
                    if (textBoxWidthBz.Text != "")
                    {
                        error2 = int.Parse(textBoxWidth.Text) - int.Parse(textBoxWidthBz.Text);
                        relativeeError2 = Math.Round((error2 * 100) / (int.Parse(textBoxWidthBz.Text) * 1.0), 2);
                        if (Form1.judgeconfigdata.JudgeMethod == 0)
                            wg2 = judgeData((int)error2, relativeeError2, Form1.judgeconfigdata.Width, recmodel.YL1);
                        else if (Form1.judgeconfigdata.JudgeMethod == 2)
                            wg2 = judgeData((int)error2, relativeeError2, Form1.judgeconfigdata.Width, recmodel.YL1, int.Parse(textBoxWidthBz.Text), 2);
                        else
                            wg2 = judgeWidthData((int)error2, int.Parse(recmodel.YL7));
                        if (wg2 == "不合格")
                            isezpd = false;
                    }
                    recmodel.WIDTHWC = error2 + "(" + relativeeError2.ToString("0.00") + "%)";
                    recmodel.WIDTHPD = wg2;
                    recmodel.HEIGHT = textBoxHeight.Text;
                    chabuzhi3 = int.Parse(recmodel.HEIGHT) - preheight;
                    if (textBoxHeightBz.Text != "")
                    {
                        error3 = int.Parse(textBoxHeight.Text) - int.Parse(textBoxHeightBz.Text);
                        relativeeError3 = Math.Round((error3 * 100) / (int.Parse(textBoxHeightBz.Text) * 1.0), 2);
                        if (Form1.judgeconfigdata.JudgeMethod == 0)
                            wg3 = judgeData((int)error3, relativeeError3, Form1.judgeconfigdata.Height, recmodel.YL1);
                        else if (Form1.judgeconfigdata.JudgeMethod == 2)
                            wg3 = judgeData((int)error3, relativeeError3, Form1.judgeconfigdata.Height, recmodel.YL1, int.Parse(textBoxHeightBz.Text), 3);
                        else
                            wg3 = judgeHeightData((int)error3, int.Parse(recmodel.YL7));
                        if (wg3 == "不合格")
                            isezpd = false;
                    }
                    recmodel.HEIGHTWC = error3 + "(" + relativeeError3.ToString("0.00") + "%)";
                    recmodel.HEIGHTPD = wg3;
                }
                else
                {
                    recmodel.LENGTH = textBoxLength.Text;
                    // This returns before anything is saved. The record object, however, already
                    // holds the new LENGTH, or the new dimensions set before this point.
                    if ((int.Parse(recmodel.LENGTH) != prelength) && (!isLengthItemSelected))
                    {
                        MessageBox.Show("请选择长度修改原因后再保存");
                        return;
                    }
                    chabuzhi1 = int.Parse(recmodel.LENGTH) - prelength;
                    if (textBoxLengthBz.Text != "")
                    {
                        error1 = int.Parse(textBoxLength.Text) - int.Parse(textBoxLengthBz.Text);
                        relativeeError1 = Math.Round((error1 * 100) / (int.Parse(textBoxLengthBz.Text) * 1.0), 2);
                        if (Form1.judgeconfigdata.JudgeMethod == 0)
                            wg1 = judgeData((int)error1, relativeeError1, Form1.judgeconfigdata.Length, recmodel.YL1);
                        else if (Form1.judgeconfigdata.JudgeMethod == 2)
                            wg1 = judgeData((int)error1, relativeeError1, Form1.judgeconfigdata.Length, recmodel.YL1, int.Parse(textBoxLengthBz.Text), 1);
                        else
                            wg1 = judgeLengthData((int)error1, int.Parse(recmodel.YL7));
                        if (wg1 == "不合格")
                            isezpd = false;
                    }
                    recmodel.LENGTHWC = error1.ToString() + "(" + relativeeError1.ToString("0.00") + "%)";
                    recmodel.LENGTHPD = wg1;
                    recmodel.WIDTH = textBoxWidth.Text;
                    if ((int.Parse(recmodel.WIDTH) != prewidth) && (!isWidthItemSelected))
                    {
                        MessageBox.Show("请选择宽度修改原因后再保存");
                        return;
                    }
                    chabuzhi2 = int.Parse(recmodel.WIDTH) - prewidth;
                    if (textBoxWidthBz.Text != "")
                    {
                        error2 = int.Parse(textBoxWidth.Text) - int.Parse(textBoxWidthBz.Text);
                        relativeeError2 = Math.Round((error2 * 100) / (int.Parse(textBoxWidthBz.Text) * 1.0), 2);
                        if (Form1.judgeconfigdata.JudgeMethod == 0)
                            wg2 = judgeData((int)error2, relativeeError2, Form1.judgeconfigdata.Width, recmodel.YL1);
                        else if (Form1.judgeconfigdata.JudgeMethod == 2)
                            wg2 = judgeData((int)error2, relativeeError2, Form1.judgeconfigdata.Width, recmodel.YL1, int.Parse(textBoxWidthBz.Text), 2);
                        else
                            wg2 = judgeWidthData((int)error2, int.Parse(recmodel.YL7));
                        if (wg2 == "不合格")
                            isezpd = false;
                    }
                    recmodel.WIDTHWC = error2 + "(" + relativeeError2.ToString("0.00") + "%)";
                    recmodel.WIDTHPD = wg2;
                    recmodel.HEIGHT = textBoxHeight.Text;
                    if ((int.Parse(recmodel.HEIGHT) != preheight) && (!isHeightItemSelected))
                    {
                        MessageBox.Show("请选择高度修改原因后再保存");
                        return;
                    }
                    chabuzhi3 = int.Parse(recmodel.HEIGHT) - preheight;
                    if (textBoxHeightBz.Text != "")
                    {
                        error3 = int.Parse(textBoxHeight.Text) - int.Parse(textBoxHeightBz.Text);
                        relativeeError3 = Math.Round((error3 * 100) / (int.Parse(textBoxHeightBz.Text) * 1.0), 2);
                        if (Form1.judgeconfigdata.JudgeMethod == 0)
                            wg3 = judgeData((int)error3, relativeeError3, Form1.judgeconfigdata.Height, recmodel.YL1);
                        else if (Form1.judgeconfigdata.JudgeMethod == 2)
                            wg3 = judgeData((int)error3, relativeeError3, Form1.judgeconfigdata.Height, recmodel.YL1, int.Parse(textBoxHeightBz.Text), 3);
                        else
                            wg3 = judgeHeightData((int)error3, int.Parse(recmodel.YL7));
                        if (wg3 == "不合格")
                            isezpd = false;
                    }
                    recmodel.HEIGHTWC = error3 + "(" + relativeeError3.ToString("0.00") + "%)";
                    recmodel.HEIGHTPD = wg3;
                }
                // Curb weight is recomputed only while its box is editable. The standard value for
                // the comparison comes from textBoxZBZLBZ.
                if (!textBoxZBZLMAU.ReadOnly)
                {
                    try
                    {
                        recmodel.ZCZBZL = textBoxZBZLMAU.Text;
                        // This test reads model.QYCZBZL, while the value is parsed from
                        // textBoxZBZLBZ.
                        if (model.QYCZBZL != "")
                        {
                            error7 = int.Parse(textBoxZBZLMAU.Text) - int.Parse(textBoxZBZLBZ.Text);
                            relativeeError7 = Math.Round((error7 * 100) / (int.Parse(textBoxZBZLBZ.Text) * 1.0), 2);
                            // wg1 is reused here. LENGTHPD has already taken the length verdict,
                            // so this does not change it.
                            wg1 = judgeZzData((int)error7, relativeeError7, true, recmodel.CLLX);
                            recmodel.QYCZBZL = recmodel.QYCZBZL;
                            recmodel.GCZBZL = error7 + "(" + relativeeError7.ToString("0.00") + "%);" + wg1;
                        }
                        else
                        {
                            model.QYCZBZL = "";
                            // A lone ";" keeps GCZBZL splittable, so the later Split(';')[1] check
                            // finds an empty verdict.
                            recmodel.GCZBZL = ";";
                        }
                    }
                    catch
                    {
                        // On a parse failure the weight fields are cleared but the save continues.
                        recmodel.ZCZBZL = "";
                        recmodel.QYCZBZL = "";
                        recmodel.GCZBZL = ";";
                    }
                }
                // Ride height is recomputed only while its box is editable. The single entered
                // value is written to both the left and right sides.
                if (!textBoxLBMAU.ReadOnly)
                {
                    try
                    {
                        recmodel.LBLEFT = textBoxLBMAU.Text;
                        recmodel.LBRIGHT = textBoxLBMAU.Text;

                        if (recmodel.LBBZ != "")
                        {
                            error4 = int.Parse(recmodel.LBLEFT) - int.Parse(recmodel.LBBZ);
                            relativeeError4 = Math.Round((error4 * 100) / (int.Parse(recmodel.LBBZ) * 1.0), 2);
                            wg2 = judgeLbData((int)error4, relativeeError4, true, recmodel.YL1);
                            // The same error is written twice, as "left/right", for example
                            // "12(1.50%)/12(1.50%)".
                            recmodel.LBWC = error4.ToString("0") + "(" + relativeeError4.ToString("0.00") + "%)" + "/" +
                                            error4.ToString("0") + "(" + relativeeError4.ToString("0.00") + "%)";
                            recmodel.LBPD = wg2;
                        }
                    }
                    catch
                    {
                        // A parse failure blanks the error and verdict but does not stop the save.
                        // When LBBZ is empty, the loaded LBWC and LBPD are kept.
                        recmodel.LBWC = "";
                        recmodel.LBPD = "";
                    }
                }
                if (!textBoxZj.ReadOnly)
                {
                    // This parse is outside the inner try, so a non-numeric wheelbase aborts the
                    // whole save through the outer catch.
                    int currentValue = int.Parse(textBoxZj.Text);
                     
                    int previousValue = 0;
                    // YL4 holds ';'-separated sections (measured, previous, error, verdict), each
                    // with '/'-separated slots. Up to five slots puts the wheelbase value in slot
                    // 0, more puts it in slot 5.
                    if (recmodel.YL4.Split(';')[1].Split('/').Count()<= 5)
                    {
                        // If the box still shows the measured value, YL4 is left as loaded.
                        if (textBoxZj.Text != recmodel.YL4.Split(';')[0].Split('/')[0])
                        {
                            if (int.TryParse(recmodel.YL4.Split(';')[1].Split('/')[0], out previousValue))
                            {
                                previousValue = int.Parse(recmodel.YL4.Split(';')[1].Split('/')[0]);
                                error8 = currentValue - previousValue;
                                // The relative error is rounded to one decimal. For 2710 against
                                // 2700 the error is 10 and 1000/2700 gives 0.4.
                                relativeeError8 = (Math.Round(error8 * 100 / (previousValue * 1.0), 1));
                                wg3 = judgeZjData((int)error8, relativeeError8, true, recmodel.YL1);
                                // The rebuilt string keeps the value in slot 0 with four slots per
                                // section, for example "2710///;2700///;10(0.4%)///;" followed by
                                // the verdict.
                                recmodel.YL4 = currentValue + "///;" + (previousValue) + "///;" + ((int)error8) + "(" + relativeeError8.ToString("0.0") + "%)///;" + wg3;
                            }
                            else
                            {
                                // Without a numeric previous value, only the new measurement is
                                // stored and the error and verdict sections are empty.
                                recmodel.YL4 = currentValue + "///;///;///;";
                            }
                        }
                    }
                    else
                    {
                        // Layout with the wheelbase value in slot 5 of each section.
                        if (textBoxZj.Text != recmodel.YL4.Split(';')[0].Split('/')[5])
                        {
                            if (int.TryParse(recmodel.YL4.Split(';')[1].Split('/')[5], out previousValue))
                            {
                                previousValue = int.Parse(recmodel.YL4.Split(';')[1].Split('/')[5]);
                                error8 = currentValue - previousValue;
                                relativeeError8 = (Math.Round(error8 * 100 / (previousValue * 1.0), 1));
                                wg3 = judgeZjData((int)error8, relativeeError8, true, recmodel.YL1);
                                // The value stays in slot 5, preceded by five empty slots, so the
                                // layout matches what was read.
                                recmodel.YL4 = "/////" + currentValue + ";/////" + (previousValue) + ";/////" + ((int)error8) + "(" + relativeeError8.ToString("0.0") + "%);" + wg3;

                            }
                            else
                            {
                                recmodel.YL4 = "/////" + currentValue + ";/////;/////;";
                            }
                        }
                    }
                }

                // Each enabled extra check (ride height, wheelbase, the HX dimensions, curb
                // weight) can only turn a pass into a fail, never the reverse. The "车辆年检" category
                // uses the plain settings and other categories use the xc-prefixed settings.
                if (model.YL1 == "车辆年检")
                {
                    if (Form1.judgeconfigdata.Lbheight == true && recmodel.LBPD == "不合格") isezpd = false;
                    // These lookups need YL4 to have at least four ';' sections and GCZBZL at
                    // least two. Otherwise the indexing throws and the save is abandoned.
                    if (Form1.judgeconfigdata.Zj == true && recmodel.YL4.Split(';')[3] == "不合格") isezpd = false;
                    if (Form1.judgeconfigdata.Hxlength == true && recmodel.HXLENGTHPD == "不合格") isezpd = false;
                    if (Form1.judgeconfigdata.Hxwidth == true && recmodel.HXWIDTHPD == "不合格") isezpd = false;
                    if (Form1.judgeconfigdata.Hxheight == true && recmodel.HXHEIGHTPD == "不合格") isezpd = false;
                    if (Form1.judgeconfigdata.Zz == true && recmodel.GCZBZL.Split(';')[1] == "不合格") isezpd = false;
                }
                else
                {
                    if (Form1.judgeconfigdata.xcLbheight == true && recmodel.LBPD == "不合格") isezpd = false;
                    if (Form1.judgeconfigdata.xcZj == true && recmodel.YL4.Split(';')[3] == "不合格") isezpd = false;
                    if (Form1.judgeconfigdata.xcHxlength == true && recmodel.HXLENGTHPD == "不合格") isezpd = false;
                    if (Form1.judgeconfigdata.xcHxwidth == true && recmodel.HXWIDTHPD == "不合格") isezpd = false;
                    if (Form1.judgeconfigdata.xcHxheight == true && recmodel.HXHEIGHTPD == "不合格") isezpd = false;
                    if (Form1.judgeconfigdata.xcZz == true && recmodel.GCZBZL.Split(';')[1] == "不合格") isezpd = false;
                }
                // The overall result is a pass only if no dimension or enabled extra check
                // produced "不合格".
                recmodel.PDJG = isezpd ? "合格" : "不合格";
                nowData = recmodel.LENGTH + "×" + recmodel.WIDTH + "×" + recmodel.HEIGHT;
                // For example, lengths 4520 and 4500, widths 1800 and 1800, heights 1465 and 1480
                // give "20×0×-15".
                string xiugaishuju = chabuzhi1.ToString() + "×" + chabuzhi2.ToString() + "×" + chabuzhi3.ToString();
                string yuanyin = "";
                // Area 9 logs the reason text exactly as button12 built it.
                if (Form1.backdata.Area == 9)
                {
                    yuanyin = modifyreason;
                }
                else
                {
                    // Keeps the reason text only for groups whose flag is set and leaves the other
                    // sections empty, so the logged string always has four '×' sections.
                    if (isLengthItemSelected)
                    {
                        yuanyin = modifyreason.Split('×').GetValue(0).ToString() + "×";
                    }
                    else yuanyin += "×";
                    if (isWidthItemSelected)
                    {
                        yuanyin += modifyreason.Split('×').GetValue(1).ToString() + "×";
                    }
                    else yuanyin += "×";
                    if (isHeightItemSelected)
                    {
                        yuanyin += modifyreason.Split('×').GetValue(2).ToString() + "×";                       
                    }
                    else yuanyin += "×";
                    // The fourth section holds the "other" reason. modifyreason must contain at
                    // least three '×' separators or this throws.
                    yuanyin += modifyreason.Split('×').GetValue(3).ToString();
                }


                // The modification log is written only after the record itself saves successfully,
                // and only when EnableManual is set.
                if (Form1.vcmlogin.saveCarDetect(recmodel))
                {
                    if (Form1.backdata.EnableManual)
                        Form1.vcmlogin.saveModifyRecord(DateTime.Now.ToString("yyyyMMddHHmmssfff") + "mr", recmodel.CLHP + ";" + preData + ";" + nowData + ";" + yuanyin+";" + xiugaishuju, modifyuser, DateTime.Now, recmodel.LSH);
                    MessageBox.Show("保存成功");
                }
                else MessageBox.Show("保存失败,请检查数据是否正确");
            }
            catch(Exception ex)
            {
                // Any parse, split or index failure above ends here, so a partial edit is never
                // saved.
                MessageBox.Show("保存失败,数据格式有误:"+ex.Message);
            }
           
        }
        /// <summary>
        /// Confirms a manual correction. It checks the Area 9 limits, the reason, the operator name
        /// and the password, then saves the selected record and reruns the history query.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // Area 9 only allows values to be reduced from the measurement, and by at most
            // correct_limit each.
            if (Form1.backdata.Area == 9)
            {
                int manualLength, manualWidth, manualHeight;
                if (!int.TryParse(textBoxLength.Text, out manualLength) || !int.TryParse(textBoxWidth.Text, out manualWidth) || !int.TryParse(textBoxHeight.Text, out manualHeight))
                {
                    System.Windows.Forms.MessageBox.Show("保存失败,数据格式有误");
                    return;
                }
                // Any dimension larger than its originally measured value is rejected.
                if (manualLength > prelength || manualWidth > prewidth || manualHeight > preheight)
                {
                    System.Windows.Forms.MessageBox.Show("按要求修正数据不能大于原始测量数据，请返回重新修正！", "警告");
                    return;
                }
                // For example, with prelength 4530 and correct_limit 50, a new length of 4470 is a
                // 60 reduction and is rejected, while 4490 is accepted.
                if ((prelength - manualLength > Form1.backdata.correct_limit)
                    || (prewidth - manualWidth > Form1.backdata.correct_limit)
                    || (preheight - manualHeight > Form1.backdata.correct_limit))
                {
                    System.Windows.Forms.MessageBox.Show("按要求修正量不能不能超过：" + Form1.backdata.correct_limit.ToString() + "mm，请返回重新修正！", "警告");
                    return;
                }
            }
            // Both branches carry out the same checks and set the same fields, whatever
            // EnableManual is set to.
            if (Form1.backdata.EnableManual)
            {

                if (textBoxReason.Text == "")
                {
                    MessageBox.Show("请选择修改原因", "提示");
                    return;
                }
                else
                {
                    // Rejecting ';' keeps the ';'-joined modification record from gaining extra
                    // fields.
                    if (textBoxReason.Text.Contains(";"))
                    {
                        MessageBox.Show("修改原因中不能包含符号\";\"", "提示");
                        return;
                    }
                }
                if (comboBoxUserName.Text == "")
                {
                    MessageBox.Show("请输入操作人员真实姓名", "提示");
                    return;
                }
                StringBuilder sb = new StringBuilder();
                sb.Length = 2048;
                // The stored password is read from the "管理" section of appConfig.ini in the
                // start-up folder and compared with the MD5 string of the typed text. The stored
                // value must therefore be in GetMd5Str's output form.
                ini.INIIO.GetPrivateProfileString("管理", "password", "", sb, 2048, System.Windows.Forms.Application.StartupPath + "\\appConfig.ini");
                string password = sb.ToString();
                string inputPassword = ini.INIIO.GetMd5Str(textBoxPassword.Text);
                if (password == inputPassword)
                {
                    // The password box is cleared only after a match, so every confirmation needs
                    // a fresh entry.
                    textBoxPassword.Text = "";
                }
                else
                {
                    MessageBox.Show("输入密码不正确", "提示");
                    return;
                }
                // saveManualData reads these two fields when it builds the per-dimension reasons
                // and the log entry.
                modifyreason = textBoxReason.Text;
                modifyuser = comboBoxUserName.Text;
            }
            else
            {
                if (textBoxReason.Text == "")
                {
                    MessageBox.Show("请选择修改原因", "提示");
                    return;
                }
                else
                {
                    if (textBoxReason.Text.Contains(";"))
                    {
                        MessageBox.Show("修改原因中不能包含符号\";\"", "提示");
                        return;
                    }
                }
                if (comboBoxUserName.Text == "")
                {
                    MessageBox.Show("请输入操作人员真实姓名", "提示");
                    return;
                }
                StringBuilder sb = new StringBuilder();
                sb.Length = 2048;
                ini.INIIO.GetPrivateProfileString("管理", "password", "", sb, 2048, System.Windows.Forms.Application.StartupPath + "\\appConfig.ini");
                string password = sb.ToString();
                string inputPassword = ini.INIIO.GetMd5Str(textBoxPassword.Text);
                if (password == inputPassword)
                {
                    textBoxPassword.Text = "";
                }
                else
                {
                    MessageBox.Show("输入密码不正确", "提示");
                    return;
                }
                modifyreason = textBoxReason.Text;
                modifyuser = comboBoxUserName.Text;
            }
            // The record is reloaded by selectedid, so it carries the database values before the
            // form's edits are applied to it.
            recordModel item = Form1.vcmlogin.getCarInfatDetectListByCLID(selectedid);
            // CLLX must contain '_' or this indexing throws, and that exception is not caught in
            // this handler.
            string YH = item.CLLX.Split('_')[1];
            cllxModel citem = Form1.vcmlogin.getCllxContentByName(YH);
            // The history handler runs even when the save failed, refreshing whatever is stored.
            saveManualData(item);
            buttonCheckInHistory_Click(sender, e);
        }

        /// <summary>
        /// CheckedChanged fires on both the radio button being cleared and the one being set, so
        /// one switch rebuilds the view twice.
        /// </summary>
        private void radioButtonLength_CheckedChanged(object sender, EventArgs e)
        {
            init_imagedataManual();
        }

        private void radioButtonHeight_CheckedChanged(object sender, EventArgs e)
        {
            init_imagedataManual();
        }

        private void radioButtonWidth_CheckedChanged(object sender, EventArgs e)
        {
            init_imagedataManual();
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Shows or hides the modification-reason panel, clearing every check box in it when it is
        /// about to open.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            if (!panelModifyReason.Visible)
            {
                // Clearing happens only on opening, so closing without pressing OK keeps the ticks
                // until the next open.
                foreach (Control cc in panelModifyReason.Controls)
                {
                    if (cc is CheckBox)
                    {
                        ((CheckBox)cc).Checked = false;
                    }
                }
            }
            // For Area 9 the "other" check box and its text box are shown and the text is cleared
            // on every toggle, including closing.
            if (Form1.backdata.Area == 9)
            {
                checkBoxItem37.Visible=true;
                textBox_otherReason.Visible = true;
                textBox_otherReason.Text = "";
            }
            panelModifyReason.Visible = !panelModifyReason.Visible;
        }

        /// <summary>
        /// Builds the reason text as four '×'-separated groups (length, width, height, other) and
        /// sets the per-dimension flags that saveManualData checks.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            // The flags are reset each time so that unticking a box clears its group.
            isLengthItemSelected=false;
            isWidthItemSelected=false;
            isHeightItemSelected = false;
            isOtherItemSelected = false;
            string temp="";
            // Boxes 1 to 19 form the length group.
            for(int i=1;i<20;i++)
            {
                // Each checkBoxItem must be a direct child of the panel. A missing one makes [0]
                // throw, and nothing here catches it.
                CheckBox checkBoxTemp = (CheckBox)panelModifyReason.Controls.Find("checkBoxItem" + i.ToString(), false)[0];
                if(checkBoxTemp.Checked)
                {
                    isLengthItemSelected=true;
                    temp = temp +"项目"+i.ToString()+":"+ checkBoxTemp.Text + "&";
                }
            }
            // This strips the trailing '&' left by the last ticked item in the group.
            if (isLengthItemSelected)
                temp = temp.Remove(temp.Length - 1, 1);
            temp += "×";
            // Boxes 20 to 35 form the width group.
            for (int i = 20; i < 36; i++)
            {
                CheckBox checkBoxTemp = (CheckBox)panelModifyReason.Controls.Find("checkBoxItem" + i.ToString(), false)[0];
                if (checkBoxTemp.Checked)
                {
                    isWidthItemSelected = true;
                    temp = temp +"项目"+i.ToString()+":"+ checkBoxTemp.Text + "&";
                }
            }
            if (isWidthItemSelected)
                temp = temp.Remove(temp.Length - 1, 1);
            temp += "×";
            // Box 36 alone forms the height group.
            if (checkBoxItem36.Checked)
            {
                isHeightItemSelected = true;
                temp = temp + "项目36:" + checkBoxItem36.Text + "&";
            }
            if (isHeightItemSelected)
                temp = temp.Remove(temp.Length - 1, 1);
            temp += "×";
            // Box 37 adds the free "other" text with no trailing '&', so nothing needs to be
            // stripped.
            if (checkBoxItem37.Checked)
            {
                isOtherItemSelected = true;
                temp = temp + "其他：" + textBox_otherReason.Text;
            }

            // This is true when any of the four groups has a selection.
            if (!(isLengthItemSelected == false && isWidthItemSelected == false && isHeightItemSelected == false) || isOtherItemSelected)
            {
                // ';' becomes ',' and line breaks and spaces are removed, so the text can sit
                // inside the ';'-joined record.
                temp = temp.Replace(";", ",");
                temp = temp.Replace("\r\n", "");
				temp = temp.Replace(" ", "");
            }
            else 
            {
               // With nothing ticked the reason stays empty, which button3_Click then rejects.
               temp="";
            }
                  
            // For example, ticking boxes 3 and 21 gives "项目3:<text>×项目21:<text>××", with the
            // height and other groups empty.
            textBoxReason.Text=temp;
            panelModifyReason.Visible = false;
        }
    }
}
