/*
 * Lets an operator correct a vehicle's measured length, width, height, wheelbase, tyre and
 * curb-mass values by hand, re-judge them against the configured tolerances and store the result
 * together with a modification log entry. The save button validates the entry first: the Area 9
 * correction limits, the reason text, the operator name, and a password checked against an MD5
 * value in appConfig.ini. It then reloads the record by selectedid and passes it to
 * saveManualData, which recomputes each error, sets the per-item verdicts and the overall PDJG,
 * and calls saveCarDetect. The reason panel builds modifyreason as four "×"-separated segments
 * (length, width, height, other) and sets the isLength/isWidth/isHeightItemSelected flags that
 * saveManualData checks when Area is not 9. Mouse clicks choose the active measurement line
 * through selectIndex, and the arrow keys or direction buttons shift that line one step before the
 * image is redrawn.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SYS_MODEL;
using System.Runtime.InteropServices;
using System.ComponentModel.Design;
using System.Net.NetworkInformation;
using System.Management;
using Emgu.CV;
using Emgu.CV.Structure;
using System.Drawing.Imaging;
using Emgu.CV.UI;
using rod4plus;
using System.Resources;
using configIni;

namespace vehicleContour
{
    public partial class dataquery : Form
    {
        //判断轮廓尺寸真零值
        private string judgeZzData(int abserrorvalue, double relativeerrorvalue, bool isjudge, string cx)
        {
            // When isjudge is false the verdict is the empty string; the only caller in this
            // document passes true.
            if (isjudge)
            {
                // The first match wins, so a type containing "轻型" or "微型" uses the Qwx thresholds
                // even if it also contains "低速". A fail needs both the absolute and the relative
                // error strictly above their limits, so a 5% relative error with an absolute error
                // inside QwxzzabsError still returns "合格".
                if (cx.Contains("轻型") || cx.Contains("微型"))
                {
                    if (Math.Abs(relativeerrorvalue) > Form1.judgeconfigdata.QwxzzrelError && Math.Abs(abserrorvalue) > Form1.judgeconfigdata.QwxzzabsError)
                        return "不合格";
                    else
                        return "合格";
                }
                else if (cx.Contains("低速"))
                {
                    // Types containing "低速" compare the relative error with DszzrelError and the
                    // absolute error with QwxzzabsError.
                    if (Math.Abs(relativeerrorvalue) > Form1.judgeconfigdata.DszzrelError && Math.Abs(abserrorvalue) > Form1.judgeconfigdata.QwxzzabsError)
                        return "不合格";
                    else
                        return "合格";
                }
                else
                {
                    // Every other vehicle type uses the Zzx pair of thresholds, with the same rule
                    // that both must be exceeded to fail.
                    if (Math.Abs(relativeerrorvalue) > Form1.judgeconfigdata.ZzxzzrelError && Math.Abs(abserrorvalue) > Form1.judgeconfigdata.ZzxzzabsError)
                        return "不合格";
                    else
                        return "合格";
                }
            }
            else
            {
                return "";
            }
        }
        //判断轮廓尺寸轮胎标注值
        private string judgeLbData(int abserrorvalue, double relativeerrorvalue, bool isjudge, string cx)
        {
            if (isjudge)
            {
                // Signs are dropped first, so an undersize and an oversize of the same size are
                // judged the same, and both values below are non-negative.
                abserrorvalue = Math.Abs(abserrorvalue);
                relativeerrorvalue = Math.Abs(relativeerrorvalue);
                // f1 records the absolute check and f2 the relative check. Each starts as passing
                // and is cleared only when its limit is strictly exceeded, so a value exactly at
                // the limit passes.
                bool f1 = true;
                bool f2 = true;

                // Annual inspection ("车辆年检", taken from YL1 by the caller) uses the lb* settings.
                // Every other type falls through to the xclb* settings, which follow the same
                // decision table.
                if (cx == "车辆年检")
                {
                    //计算正负误差
                    if (abserrorvalue > Form1.judgeconfigdata.lbAbsErrorValue)
                        f1 = false;
                    if (relativeerrorvalue > Form1.judgeconfigdata.lbRelativeErrorValue)
                        f2 = false;

                    // With lbIsAbsAndRelative set, every enabled check must pass (AND). Otherwise
                    // passing any enabled check is enough (OR). Example: an absolute error of 12
                    // against a limit of 10 with a relative error of 1% against 2% gives f1 false
                    // and f2 true, which fails under AND and passes under OR. When only one check
                    // is enabled, both modes reduce to that check. When neither is enabled, the
                    // result is always "合格".
                    if (Form1.judgeconfigdata.lbIsAbsAndRelative)
                    {

                        if (Form1.judgeconfigdata.lbAbsErrorEnable && Form1.judgeconfigdata.lbRelativeErrorEnable)
                        {
                            if (f1 && f2)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else if (!Form1.judgeconfigdata.lbAbsErrorEnable && Form1.judgeconfigdata.lbRelativeErrorEnable)
                        {
                            if (f2)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else if (Form1.judgeconfigdata.lbAbsErrorEnable && !Form1.judgeconfigdata.lbRelativeErrorEnable)
                        {
                            if (f1)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else
                            return "合格";
                    }
                    else
                    {
                        // OR mode: a fail here needs every enabled check to be exceeded.
                        if (Form1.judgeconfigdata.lbAbsErrorEnable && Form1.judgeconfigdata.lbRelativeErrorEnable)
                        {
                            if (f1 || f2)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else if (!Form1.judgeconfigdata.lbAbsErrorEnable && Form1.judgeconfigdata.lbRelativeErrorEnable)
                        {
                            if (f2)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else if (Form1.judgeconfigdata.lbAbsErrorEnable && !Form1.judgeconfigdata.lbRelativeErrorEnable)
                        {
                            if (f1)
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
                    //计算正负误差
                    if (abserrorvalue > Form1.judgeconfigdata.xclbAbsErrorValue)
                        f1 = false;
                    if (relativeerrorvalue > Form1.judgeconfigdata.xclbRelativeErrorValue)
                        f2 = false;

                    // Same AND/OR table as the annual-inspection branch, driven by
                    // xclbIsAbsAndRelative and the xclb enable flags and limits.
                    if (Form1.judgeconfigdata.xclbIsAbsAndRelative)
                    {

                        if (Form1.judgeconfigdata.xclbAbsErrorEnable && Form1.judgeconfigdata.xclbRelativeErrorEnable)
                        {
                            if (f1 && f2)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else if (!Form1.judgeconfigdata.xclbAbsErrorEnable && Form1.judgeconfigdata.xclbRelativeErrorEnable)
                        {
                            if (f2)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else if (Form1.judgeconfigdata.xclbAbsErrorEnable && !Form1.judgeconfigdata.xclbRelativeErrorEnable)
                        {
                            if (f1)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else
                            return "合格";
                    }
                    else
                    {
                        if (Form1.judgeconfigdata.xclbAbsErrorEnable && Form1.judgeconfigdata.xclbRelativeErrorEnable)
                        {
                            if (f1 || f2)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else if (!Form1.judgeconfigdata.xclbAbsErrorEnable && Form1.judgeconfigdata.xclbRelativeErrorEnable)
                        {
                            if (f2)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else if (Form1.judgeconfigdata.xclbAbsErrorEnable && !Form1.judgeconfigdata.xclbRelativeErrorEnable)
                        {
                            if (f1)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else
                            return "合格";
                    }
                }
                
            }
            else
            {
                return "";
            }
        }

      

        //手动检测界面判定物理量按钮点击事件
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
     

     
        //手动检测界面快捷键
        private void dataquery_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Shift+M toggles the manual-test button on and off.
            if (e.Shift && e.Control && e.KeyCode == Keys.M)
            {
                buttonManulTest.Visible = !buttonManulTest.Visible;
            }
            if (e.Shift && e.Control && e.KeyCode == Keys.N)
            {
                // Ctrl+Shift+N makes the manual length, width, height, tyre, wheelbase and
                // curb-mass boxes editable; this handler only unlocks them.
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
            // Arrow keys work only while the manual panel is visible and reuse the
            // direction-button handlers, so keys and buttons behave the same. Left/Right act only
            // in length mode, and Up/Down only in width or height mode; each handler ignores a key
            // that does not fit the checked radio button.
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
        /// Uses the same init_imagedataManual call as the three mode radio buttons.
        /// </summary>
        private void comboBoxManualItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            //选择计量单位后刷新图象
            init_imagedataManual();
        }

        //关闭
        private void button4_Click(object sender, EventArgs e)
        {
            // Only hides the panel; nothing edited in it is saved or reset here.
            panelManual.Visible = false;
        }

        private void imageBoxManual_MouseDown(object sender, MouseEventArgs e)
        {
            if (radioButtonLength.Checked)
            {
                //手动检测界面  选择 
                if (imageBoxManual.PointToClient(Control.MousePosition).X < 500)
                    selectIndex = 0;
                else
                    selectIndex = 1;

                ref_imagedataManual(0);
            }
            else if (radioButtonWidth.Checked)
            {

                //手动检测界面  选择 
                if (imageBoxManual.PointToClient(Control.MousePosition).Y < 200)
                    selectIndex = 0;
                else
                    selectIndex = 1;

                ref_imagedataManual(1);
            }
            else
            {
                //手动检测界面  选择 
                if (imageBoxManual.PointToClient(Control.MousePosition).Y < 200)
                    selectIndex = 0;
                else
                    selectIndex = 1;

                ref_imagedataManual(2);
            }
        }



        //手动画面左
        private void button5_Click(object sender, EventArgs e)
        {
            // Left moves the selected length line one step lower: the left line when selectIndex
            // is 0, the right line otherwise.
            if (radioButtonLength.Checked)
            {
                if (selectIndex == 0)
                    manualLengthleft--;
                else
                    manualLengthright--;
                ref_imagedataManual(0);
            }
        }

        //手动画面右
        private void button6_Click(object sender, EventArgs e)
        {
            // Right is the mirror of Left: one step higher for the selected length line.
            if (radioButtonLength.Checked)
            {

                if (selectIndex == 0)
                    manualLengthleft++;
                else
                    manualLengthright++;
                ref_imagedataManual(0);
            }
        }

        //手动画面上
        private void button10_Click(object sender, EventArgs e)
        {
          

            // Up lowers the top line (selectIndex 0) or bottom line by one in width or height
            // mode; in length mode the press does nothing.
            if (radioButtonWidth.Checked)
            {
                if (selectIndex == 0)
                    manualWidthTop--;
                else
                    manualWidthbottom--;
                ref_imagedataManual(1);
            }
            else if(radioButtonHeight.Checked)
            {
                if (selectIndex == 0)
                    manualHeightTop--;
                else
                    manulHeightbottom--;
                ref_imagedataManual(2);
            }
        }

        //手动画面下
        private void button9_Click(object sender, EventArgs e)
        {
            // Down raises the selected top or bottom line by one, the mirror of Up.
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
        /// Rebuilds the correctable items of the record from the text boxes, judges each one, sets
        /// PDJG and saves it. When EnableManual is set, it also writes a modification log entry. A
        /// parse error that no inner try catches reaches the outer catch, which shows the exception
        /// text and saves nothing. Outside Area 9 it returns without saving if a dimension differs
        /// from its pre* value and button12_Click did not set that dimension's reason flag.
        /// </summary>
        private  void saveManualData(recordModel model)
        {
            try
            {
                // isPass starts true and is only ever cleared, so a single "不合格" among the judged
                // items fails the whole record.
                bool isPass = true;

                double lengthError = 0;
                double lengthRelativity = 0;

                double widthError = 0;
                double widthRelativity = 0;

                double heightError = 0;
                double heightRelativity = 0;

                double leftlbError = 0;
                double leftlbRelativity = 0;

                double zj1error = 0;

                double zbzlerror = 0;
                double zbzlrelativerror = 0;


                string lResult = "";
                string wResult = "";
                string hResult = "";

                recordModel record2 = model;
                int length2 = 0;
                int width2 = 0;
                int height2 = 0;

                // Area 9 skips the per-dimension reason check because button3_Click has already
                // required each value to be no larger than its pre* value and within correct_limit
                // of it.
                if (Form1.backdata.Area == 9)
                {
                    record2.LENGTH = textBoxLength.Text;
                    // length2 is the correction against the value before editing. For example,
                    // 4520 entered over a prelength of 4530 gives -10, which goes into the log's
                    // delta text.
                    length2 = int.Parse(record2.LENGTH) - prelength;

                    // The error is judged only when a nominal value is entered. With an empty
                    // nominal, LENGTHWC becomes "0(0.00%)" and LENGTHPD becomes empty.
                    if (textBoxLengthBz.Text != "" )
                    {
                        // The relative error is a percentage of the nominal, rounded to two
                        // places. Measured 4550 against 4500 gives an error of 50 and 5000/4500 =
                        // 1.11.
                        lengthError = int.Parse(textBoxLength.Text) - int.Parse(textBoxLengthBz.Text);
                        lengthRelativity = Math.Round(lengthError * 100 / (int.Parse(textBoxLengthBz.Text) * 1.0), 2);

                        // JudgeMethod 0 and 2 both go to judgeData; 2 also passes the nominal and
                        // an item number (1 length, 2 width, 3 height). Any other value uses the
                        // per-item judge with YL7 parsed as an integer.
                        if (Form1.judgeconfigdata.JudgeMethod == 0)
                            lResult = judgeData((int)lengthError, lengthRelativity, Form1.judgeconfigdata.Length, record2.YL1);            //正负判定法
                        else if (Form1.judgeconfigdata.JudgeMethod == 2)
                            lResult = judgeData((int)lengthError, lengthRelativity, Form1.judgeconfigdata.Length, record2.YL1,
                                            int.Parse(textBoxLengthBz.Text), 1);
                        else
                            lResult = judgeLengthData((int)lengthError, int.Parse(record2.YL7));                                        //分级判定法                                                                                              
                        if (lResult == "不合格")
                        {
                            isPass = false;
                        }
                    }
                    // The stored error text is the signed error followed by the percentage, e.g.
                    // "50(1.11%)".
                    record2.LENGTHWC = lengthError + "(" + lengthRelativity.ToString("0.00") + "%)";
                    record2.LENGTHPD = lResult;

                    // Width repeats the length steps with the Bz width box and item number 2.
                    record2.WIDTH = textBoxWidth.Text;
                    width2 = int.Parse(record2.WIDTH) - prewidth;
                    if (textBoxWidthBz.Text != "")
                    {
                        widthError = int.Parse(textBoxWidth.Text) - int.Parse(textBoxWidthBz.Text);
                        widthRelativity = Math.Round(widthError * 100 / (int.Parse(textBoxWidthBz.Text) * 1.0), 2);

                        if (Form1.judgeconfigdata.JudgeMethod == 0)
                            wResult = judgeData((int)widthError, widthRelativity, Form1.judgeconfigdata.Width, record2.YL1);          //正负判定法
                        else if (Form1.judgeconfigdata.JudgeMethod == 2)
                            wResult = judgeData((int)widthError, widthRelativity, Form1.judgeconfigdata.Width, record2.YL1,
                                            int.Parse(textBoxWidthBz.Text), 2);
                        else
                            wResult = judgeWidthData((int)widthError, int.Parse(record2.YL7));         //分级判定法

                        if (wResult == "不合格")
                        {
                            isPass = false;
                        }
                    }
                    record2.WIDTHWC = widthError + "(" + widthRelativity.ToString("0.00") + "%)";
                    record2.WIDTHPD = wResult;

                    // Height repeats the same steps with item number 3.
                    record2.HEIGHT = textBoxHeight.Text;
                    height2 = int.Parse(record2.HEIGHT) - preheight;
                    if (textBoxHeightBz.Text != "")
                    {
                        heightError = int.Parse(textBoxHeight.Text) - int.Parse(textBoxHeightBz.Text);
                        heightRelativity = Math.Round(heightError * 100 / (int.Parse(textBoxHeightBz.Text) * 1.0), 2);

                        if (Form1.judgeconfigdata.JudgeMethod == 0)
                            hResult = judgeData((int)heightError, heightRelativity, Form1.judgeconfigdata.Height, record2.YL1);      //正负判定法
                        else if (Form1.judgeconfigdata.JudgeMethod == 2)
                            hResult = judgeData((int)heightError, heightRelativity, Form1.judgeconfigdata.Height, record2.YL1,
                                            int.Parse(textBoxHeightBz.Text), 3);
                        else
                            hResult = judgeHeightData((int)heightError, int.Parse(record2.YL7));     //分级判定法

                        if (hResult == "不合格")
                        {
                            isPass = false;
                        }
                    }
                    record2.HEIGHTWC = heightError + "(" + heightRelativity.ToString("0.00") + "%)";
                    record2.HEIGHTPD = hResult;
                }
                else
                {
                    
                    //长宽高
                    record2.LENGTH = textBoxLength.Text;
                    // Outside Area 9, a length that differs from prelength needs a ticked length
                    // reason; otherwise the method returns here before anything is saved.
                    if (int.Parse(record2.LENGTH) != prelength && !isLengthItemSelected)
                    {
                        MessageBox.Show("请选择长度修改原因后再保存");
                        return;
                    }
                    length2 = int.Parse(record2.LENGTH) - prelength;

                    if (textBoxLengthBz.Text != "")
                    {
                        lengthError = int.Parse(textBoxLength.Text) - int.Parse(textBoxLengthBz.Text);
                        lengthRelativity = Math.Round(lengthError * 100 / (int.Parse(textBoxLengthBz.Text) * 1.0), 2);

                        if (Form1.judgeconfigdata.JudgeMethod == 0)
                            lResult = judgeData((int)lengthError, lengthRelativity, Form1.judgeconfigdata.Length, record2.YL1);            //正负判定法
                        else if (Form1.judgeconfigdata.JudgeMethod == 2)
                            lResult = judgeData((int)lengthError, lengthRelativity, Form1.judgeconfigdata.Length, record2.YL1,
                                            int.Parse(textBoxLengthBz.Text), 1);
                        else
                            lResult = judgeLengthData((int)lengthError, int.Parse(record2.YL7));                                        //分级判定法                                                                                              
                        if (lResult == "不合格")
                        {
                            isPass = false;
                        }
                    }
                    record2.LENGTHWC = lengthError + "(" + lengthRelativity.ToString("0.00") + "%)";
                    record2.LENGTHPD = lResult;

                    record2.WIDTH = textBoxWidth.Text;
                    // Same reason check for width, using isWidthItemSelected.
                    if (int.Parse(record2.WIDTH) != prewidth && !isWidthItemSelected)
                    {
                        MessageBox.Show("请选择宽度修改原因后再保存");
                        return;
                    }
                    width2 = int.Parse(record2.WIDTH) - prewidth;
                    if (textBoxWidthBz.Text != "")
                    {
                        widthError = int.Parse(textBoxWidth.Text) - int.Parse(textBoxWidthBz.Text);
                        widthRelativity = Math.Round(widthError * 100 / (int.Parse(textBoxWidthBz.Text) * 1.0), 2);

                        if (Form1.judgeconfigdata.JudgeMethod == 0)
                            wResult = judgeData((int)widthError, widthRelativity, Form1.judgeconfigdata.Width, record2.YL1);          //正负判定法
                        else if (Form1.judgeconfigdata.JudgeMethod == 2)
                            wResult = judgeData((int)widthError, widthRelativity, Form1.judgeconfigdata.Width, record2.YL1,
                                            int.Parse(textBoxWidthBz.Text), 2);
                        else
                            wResult = judgeWidthData((int)widthError, int.Parse(record2.YL7));         //分级判定法

                        if (wResult == "不合格")
                        {
                            isPass = false;
                        }
                    }
                    record2.WIDTHWC = widthError + "(" + widthRelativity.ToString("0.00") + "%)";
                    record2.WIDTHPD = wResult;

                    record2.HEIGHT = textBoxHeight.Text;
                    // Same reason check for height, using isHeightItemSelected.
                    if (int.Parse(record2.HEIGHT) != preheight && !isHeightItemSelected)
                    {
                        MessageBox.Show("请选择高度修改原因后再保存");
                        return;
                    }
                    height2 = int.Parse(record2.HEIGHT) - preheight;
                    if (textBoxHeightBz.Text != "")
                    {
                        heightError = int.Parse(textBoxHeight.Text) - int.Parse(textBoxHeightBz.Text);
                        heightRelativity = Math.Round(heightError * 100 / (int.Parse(textBoxHeightBz.Text) * 1.0), 2);

                        if (Form1.judgeconfigdata.JudgeMethod == 0)
                            hResult = judgeData((int)heightError, heightRelativity, Form1.judgeconfigdata.Height, record2.YL1);      //正负判定法
                        else if (Form1.judgeconfigdata.JudgeMethod == 2)
                            hResult = judgeData((int)heightError, heightRelativity, Form1.judgeconfigdata.Height, record2.YL1,
                                            int.Parse(textBoxHeightBz.Text), 3);
                        else
                            hResult = judgeHeightData((int)heightError, int.Parse(record2.YL7));     //分级判定法

                        if (hResult == "不合格")
                        {
                            isPass = false;
                        }
                    }
                    record2.HEIGHTWC = heightError + "(" + heightRelativity.ToString("0.00") + "%)";
                    record2.HEIGHTPD = hResult;

                }
                //整备质量
                if (!textBoxZBZLMAU.ReadOnly)
                {
                    // Curb mass is handled only when its manual box is editable. With a nominal
                    // present, GCZBZL becomes "error(percent%);verdict": an error of 30 over 1500
                    // gives "30(2.00%);" plus the verdict. Without one it becomes ";", so that
                    // Split(';')[1] in the final verdict still finds an empty second field.
                    try
                    {
                        record2.ZCZBZL = textBoxZBZLMAU.Text;
                        if (model.QYCZBZL != "")
                        {
                            zbzlerror = int.Parse(textBoxZBZLMAU.Text) - int.Parse(textBoxZBZLBZ.Text);
                            zbzlrelativerror = Math.Round(zbzlerror * 100 / (int.Parse(textBoxZBZLBZ.Text) * 1.0), 2);                    //计算整备质量

                            // Curb-mass judging takes its vehicle type from CLLX, whereas the tyre
                            // and wheelbase judges take YL1.
                            string judgeResult = judgeZzData((int)zbzlerror, zbzlrelativerror, true, record2.CLLX); //判定结果
                            record2.QYCZBZL = record2.QYCZBZL;
                            record2.GCZBZL = zbzlerror + "(" + zbzlrelativerror.ToString("0.00") + "%);" + judgeResult;
                        }
                        else
                        {
                           
                            record2.QYCZBZL = "";
                            record2.GCZBZL = ";";
                        }
                    }
                    catch
                    {
                        // A parse failure here clears the mass fields rather than aborting the
                        // save, and keeps the ";" shape that the final verdict splits on.
                        record2.ZCZBZL = "";
                        record2.QYCZBZL = "";
                        record2.GCZBZL = ";";
                    }
                }

                //轮胎
                if (!textBoxLBMAU.ReadOnly)
                {
                    // One manual value is written to both the left and right tyre fields. LBWC
                    // repeats the same error twice as "left/right": an error of -8 over 1500 gives
                    // "-8(-0.53%)/-8(-0.53%)". With an empty LBBZ, LBWC and LBPD keep the values
                    // the record was loaded with.
                    try
                    {
                        record2.LBLEFT = textBoxLBMAU.Text;
                        record2.LBRIGHT = textBoxLBMAU.Text;
                        if (record2.LBBZ != "")
                        {
                            leftlbError = int.Parse(record2.LBLEFT) - int.Parse(record2.LBBZ);
                            leftlbRelativity = Math.Round(leftlbError * 100 / (int.Parse(record2.LBBZ) * 1.0), 2);
                           
                            // YL1 decides the tyre thresholds, so "车辆年检" selects the lb* settings
                            // and anything else selects xclb*.
                            string leftlbResult = judgeLbData((int)leftlbError, leftlbRelativity, true, record2.YL1); 
                            record2.LBWC = leftlbError.ToString("0") + "(" + leftlbRelativity.ToString("0.00") + "%)" +"/"+ leftlbError.ToString("0") + "(" + leftlbRelativity.ToString("0.00") + "%)";
                            record2.LBPD = leftlbResult;
                        }
                       
                    }
                    catch
                    {
                        // A parse failure clears the tyre error and verdict but leaves LBLEFT and
                        // LBRIGHT set to the entered text.
                        record2.LBWC = "";
                        record2.LBPD = "";
                    }
                }
                //轴距
                if (!textBoxZj.ReadOnly)
                {
                    // A non-numeric wheelbase throws here and ends in the outer catch without
                    // saving.
                    int currentzj = int.Parse(textBoxZj.Text);
                    int zj = 0;
                    // YL4 holds four ';'-separated groups (measured, nominal, error, verdict),
                    // each split into '/' slots. When the nominal group has five slots or fewer,
                    // slot 0 is used. Otherwise slot 5 is used, and the rewritten text puts each
                    // value after five '/' so it lands back in slot 5.
                    if(System.Linq.Enumerable.Count(record2.YL4.Split(';')[1].Split('/')) <= 5)
                    {
                        // Group 0 is the measured wheelbase. When the entered value equals the
                        // stored measurement, YL4 is left exactly as loaded.
                        if (textBoxZj.Text != record2.YL4.Split(';')[0].Split('/')[0])
                        {
                            // TryParse only decides whether a numeric nominal exists, after which
                            // the value is parsed again. The relative error here is rounded to one
                            // decimal. Entered 2610 against 2600 gives an error of 10 and
                            // 1000/2600 = 0.38, rounded to 0.4, stored as
                            // "2610///;2600///;10(0.4%)///;" followed by the verdict.
                            if (int.TryParse(record2.YL4.Split(';')[1].Split('/')[0], out zj))
                            {
                                zj = int.Parse(record2.YL4.Split(';')[1].Split('/')[0]);
                                zj1error = currentzj - zj;

                                double zj1rina = Math.Round(zj1error * 100 / (zj * 1.0), 1);


                                string zj1Result = judgeZjData((int)zj1error, zj1rina, true, record2.YL1);

                                record2.YL4 = currentzj.ToString() + "///;" + zj.ToString() + "///;" + ((int)zj1error).ToString() + "(" + zj1rina.ToString("0.0") + "%)///;" + zj1Result;
                            }
                            else
                            {
                                // Without a numeric nominal, only the measured value is kept and
                                // the nominal, error and verdict groups are left empty.
                                record2.YL4 = currentzj.ToString() + "///;///;///;";
                            }
                        }
                    }
                    else
                    {
                        // Same comparison and rewrite as above, using slot 5 of each group.
                        if (textBoxZj.Text != record2.YL4.Split(';')[0].Split('/')[5])
                        {
                            if (int.TryParse(record2.YL4.Split(';')[1].Split('/')[5], out zj))
                            {
                                zj = int.Parse(record2.YL4.Split(';')[1].Split('/')[5]);
                                zj1error = currentzj - zj;

                                double zj1rina = Math.Round(zj1error * 100 / (zj * 1.0), 1);


                                string zj1Result = judgeZjData((int)zj1error, zj1rina, true, record2.YL1);

                                record2.YL4 =  "/////" +currentzj.ToString() + ";/////" + zj.ToString() + ";/////" + ((int)zj1error).ToString() + "(" + zj1rina.ToString("0.0") + "%);" + zj1Result;
                            }
                            else
                            {
                                record2.YL4 = "/////" + currentzj.ToString() + ";/////;/////;";
                            }
                        }
                    }
                }
                
                //判定结果
                if (model.YL1 == "车辆年检")
                {
                    // For annual inspection, the Lbheight, Zj, Hxlength, Hxwidth, Hxheight and Zz
                    // switches decide which further verdicts can fail the record; other types use
                    // the xc* switches. The HX* verdicts are not recomputed here, so their loaded
                    // values count as they stand. If YL4 has fewer than four groups, the index
                    // throws and the outer catch shows a format error.
                    if (Form1.judgeconfigdata.Lbheight)
                    {
                        if (record2.LBPD == "不合格") isPass = false;
                    }
                    if (Form1.judgeconfigdata.Zj)
                    {
                        if (record2.YL4.Split(';')[3] == "不合格") isPass = false;
                    }
                    if (Form1.judgeconfigdata.Hxlength)
                    {
                        if (record2.HXLENGTHPD == "不合格") isPass = false;
                    }
                    if (Form1.judgeconfigdata.Hxwidth)
                    {
                        if (record2.HXWIDTHPD == "不合格") isPass = false;
                    }
                    if (Form1.judgeconfigdata.Hxheight)
                    {
                        if (record2.HXHEIGHTPD == "不合格") isPass = false;
                    }
                    if (Form1.judgeconfigdata.Zz)
                    {
                        if (record2.GCZBZL.Split(';')[1] == "不合格") isPass = false;
                    }
                }
                else
                {
                    if (Form1.judgeconfigdata.xcLbheight)
                    {
                        if (record2.LBPD == "不合格") isPass = false;
                    }
                    if (Form1.judgeconfigdata.xcZj)
                    {
                        if (record2.YL4.Split(';')[3] == "不合格") isPass = false;
                    }
                    if (Form1.judgeconfigdata.xcHxlength)
                    {
                        if (record2.HXLENGTHPD == "不合格") isPass = false;
                    }
                    if (Form1.judgeconfigdata.xcHxwidth)
                    {
                        if (record2.HXWIDTHPD == "不合格") isPass = false;
                    }
                    if (Form1.judgeconfigdata.xcHxheight)
                    {
                        if (record2.HXHEIGHTPD == "不合格") isPass = false;
                    }
                    if (Form1.judgeconfigdata.xcZz)
                    {
                        if (record2.GCZBZL.Split(';')[1] == "不合格") isPass = false;
                    }
                }
                // The overall verdict combines the length, width and height results from above
                // with the switched-in item verdicts.
                record2.PDJG = isPass ? "合格" : "不合格";

                //保存手动检测状态到数据库

                nowData = record2.LENGTH + "×" + record2.WIDTH + "×" + record2.HEIGHT;
                // The log texts join length, width and height with "×", e.g. nowData
                // "4520×1800×1500" and delta "-10×0×0".
                string delta = length2.ToString() + "×" + width2.ToString() + "×" + height2.ToString();
                string reason ="";
                //区分小图和vcm
                if(Form1.backdata.Area == 9)
                {
                    // In Area 9 the whole reason text is logged unchanged.
                    reason = modifyreason;
                }
                else
                {
                    // Outside Area 9, each of the first three "×" segments of modifyreason is kept
                    // only when its flag is set, and blanked otherwise. With only width flagged,
                    // "A×B×C×D" becomes "×B××D". The fourth segment is always kept; a reason with
                    // fewer than four segments makes GetValue throw, which the outer catch
                    // reports.
                    if (isLengthItemSelected)
                        reason = modifyreason.Split('×').GetValue(0).ToString() + "×";
                    else
                        reason += "×";

                    if (isWidthItemSelected)
                        reason += modifyreason.Split('×').GetValue(1).ToString() + "×";
                    else
                        reason += "×";

                    if (isHeightItemSelected)
                        reason += modifyreason.Split('×').GetValue(2).ToString() + "×";
                    else
                        reason += "×";

                    reason +=  modifyreason.Split('×').GetValue(3).ToString();
                }

                // The log entry is written only after a successful save and only when EnableManual
                // is set. Its key is the current time to the millisecond plus "mr". Its text joins
                // the plate, preData, nowData, reason and delta with ';', which is why the reason
                // may not contain ';'.
                if (Form1.vcmlogin.saveCarDetect(record2))
                {
                    if (Form1.backdata.EnableManual)
                        Form1.vcmlogin.saveModifyRecord(DateTime.Now.ToString("yyyyMMddHHmmssfff") + "mr", record2.CLHP +";"+preData + ";" + nowData + ";" + reason + ";" + delta, modifyuser, DateTime.Now, record2.LSH);
                    MessageBox.Show("保存成功");
                }
                else
                    MessageBox.Show("保存失败,请检查数据是否正确");
                
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存失败,数据格式有误:" + ex.Message);
                
            }
        }



        //手动修正->保存按钮
        private void button3_Click(object sender, EventArgs e)
        {
            //小图的修正量检测
            if (Form1.backdata.Area == 9)
            {
                // Area 9 corrections may only keep or reduce length, width and height, and each
                // reduction is capped at correct_limit. With prelength 4530 and a limit of 20,
                // 4510 is accepted and 4505 (a cut of 25) is rejected.
                int length1, width1, height1;
                // Non-integer text shows the format message and stops the save.
                if (!int.TryParse(textBoxLength.Text, out length1) || !int.TryParse(textBoxWidth.Text, out width1) || !int.TryParse(textBoxHeight.Text, out height1))
                {
                    MessageBox.Show("保存失败,数据格式有误");
                    return;
                }
                if (!(length1 <= prelength && width1 <= prewidth) || height1 > preheight)
                {
                    MessageBox.Show("按要求修正数据不能大于原始测量数据，请返回重新修正！", "警告");
                    return;
                }
                if (!(prelength - length1 <= Form1.backdata.correct_limit && prewidth - width1 <= Form1.backdata.correct_limit) || preheight - height1 > Form1.backdata.correct_limit)
                {
                    MessageBox.Show("按要求修正量不能不能超过：" + Form1.backdata.correct_limit.ToString() + "mm，请返回重新修正！", "警告");
                    return;
                }
            }

            //修改验证
            if (Form1.backdata.EnableManual)
            {
                // Both EnableManual branches run the same checks in the same order: a non-empty
                // reason without ';', an operator name, and the password. The MD5 string of the
                // typed password is compared with the "password" entry under "管理" in appConfig.ini
                // in the startup folder; on a match the password box is cleared.
                if (textBoxReason.Text == "")
                {
                    MessageBox.Show("请选择修改原因", "提示");
                    return;
                }
                if (textBoxReason.Text.Contains(";"))
                {
                    MessageBox.Show("修改原因中不能包含符号\";\"", "提示");
                    return;
                }
                if (comboBoxUserName.Text == "")
                {
                    MessageBox.Show("请输入操作人员真实姓名", "提示");
                    return;
                }

                StringBuilder builder = new StringBuilder();
                // The builder is sized to the same 2048 that is passed as the buffer size to
                // GetPrivateProfileString.
                builder.Length = 2048;
                ini.INIIO.GetPrivateProfileString("管理", "password", "", builder, 2048, Application.StartupPath + "\\appConfig.ini");
                string pass = builder.ToString();

                string newPass = ini.INIIO.GetMd5Str(textBoxPassword.Text);
                if (pass == newPass)
                {
                    textBoxPassword.Text = "";
                }
                else
                {
                    MessageBox.Show("输入密码不正确", "提示");
                    return;
                }

                // modifyreason and modifyuser are set only after every check passes;
                // saveManualData reads both for the log entry.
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
                if (textBoxReason.Text.Contains(";"))
                {
                    MessageBox.Show("修改原因中不能包含符号\";\"", "提示");
                    return;
                }
                if (comboBoxUserName.Text == "")
                {
                    MessageBox.Show("请输入操作人员真实姓名", "提示");
                    return;
                }

                StringBuilder builder = new StringBuilder();
                builder.Length = 2048;
                ini.INIIO.GetPrivateProfileString("管理", "password", "", builder, 2048, Application.StartupPath + "\\appConfig.ini");
                string pass = builder.ToString();

                string newPass = ini.INIIO.GetMd5Str(textBoxPassword.Text);
                if (pass == newPass)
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
            // The record is reloaded by selectedid, so the save starts from the stored values.
            // CLLX must contain '_' for the [1] index to exist.
            recordModel model = Form1.vcmlogin.getCarInfatDetectListByCLID(selectedid);
            string cllx = model.CLLX.Split('_')[1];
            cllxModel model2 = Form1.vcmlogin.getCllxContentByName(cllx);
              saveManualData(model);
              // After the save attempt, the history query handler is run again.
              buttonCheckInHistory_Click(sender, e);
        
            
        }

        /// <summary>
        /// CheckedChanged fires on both the radio button being cleared and the one being set, so
        /// switching modes calls init_imagedataManual twice.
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
        /// Opening the hidden reason panel first unticks every checkbox directly inside it, so each
        /// opening starts blank. In Area 9, every click also shows the "other" checkbox and its
        /// text box and empties that text. The last line toggles visibility, so the same button
        /// closes the panel without clearing anything.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
                //当panel前置不可见状态下点击按钮，默认清空panel内所有控件已勾选状态
                if (!panelModifyReason.Visible)
                {
                    foreach (Control item in panelModifyReason.Controls)
                    {
                        if (item is CheckBox)
                        {
                            ((CheckBox)item).Checked = false;
                        }
                    }
                }
            if(Form1.backdata.Area == 9)
            {
                checkBoxItem37.Visible = true;
                textBox_otherReason.Visible = true;
                textBox_otherReason.Text = "";
            }
               panelModifyReason.Visible = !panelModifyReason.Visible;
        }

        private void button12_Click(object sender, EventArgs e)
        {
            // All four flags are reset before the boxes are rescanned, so unticking a box also
            // clears its flag. saveManualData reads these flags to decide which dimensions may
            // change.
            isLengthItemSelected = false;
            isWidthItemSelected = false;
            isHeightItemSelected = false;
            isOtherItemSelected = false;
            string item = "";
            // Items 1–19 are length reasons, 20–35 width, 36 height and 37 other. Items within a
            // segment are joined by "&", and the trailing "&" is removed before the "×" separator.
            // Ticking items 3 and 21 gives "项目3:<caption>×项目21:<caption>××".
            for (int i = 1; i <= 19; i++)
            {
                // Find with false searches only the panel's direct children; [0] requires every
                // checkBoxItem in the range to exist there.
                CheckBox check = (CheckBox)panelModifyReason.Controls.Find("checkBoxItem" + i.ToString(), false)[0];
                if (check.Checked)
                {
                    isLengthItemSelected = true;
                    item = item + "项目" + i.ToString() + ":" + check.Text + "&";
                }
            }
            if (isLengthItemSelected)
                item = item.Remove(item.Length - 1, 1);
            item += "×";

            for (int i = 20; i <= 35; i++)
            {
                CheckBox check = (CheckBox)panelModifyReason.Controls.Find("checkBoxItem" + i.ToString(), false)[0];
                if (check.Checked)
                {
                    isWidthItemSelected = true;
                    item = item + "项目" + i.ToString() + ":" + check.Text + "&";
                }
            }
            if (isWidthItemSelected)
                item = item.Remove(item.Length - 1, 1);
            item += "×";

            if (checkBoxItem36.Checked)
            {
                isHeightItemSelected = true;
                item = item + "项目36:" + checkBoxItem36.Text + "&";
            }
            if (isHeightItemSelected)
                item = item.Remove(item.Length - 1, 1);
            item += "×";

            if (checkBoxItem37.Checked)
            {
                isOtherItemSelected = true;
                item = item + "其他：" + textBox_otherReason.Text;
            }

            // Semicolons become commas because the log entry is ';'-separated. Line breaks and all
            // spaces are removed, including those inside checkbox captions. With nothing ticked
            // the reason becomes empty, which the save button then rejects.
            if (isLengthItemSelected || isWidthItemSelected || isHeightItemSelected || isOtherItemSelected)
            {
                item = item.Replace(";", ",");
                item = item.Replace("\r\n", "");
                item = item.Replace(" ", "");
            }
            else
            {
                item = "";
            }

            textBoxReason.Text = item;
            panelModifyReason.Visible = false;
        }
    }

    
}
