/*
 * Lets an operator review a stored vehicle measurement record in the dataqueryM form, correct it,
 * re-judge it and save it. Double-clicking a grid row loads the record through Form1.vcmlogin and
 * fills panel8 with measured values, standard values and verdicts. It also keeps the row ID in
 * selectedid, which the manual-measure and save handlers use to reload the same record. Saving
 * takes each error as manual minus standard value, with a percentage, and passes both to judge
 * methods that compare them with limits in Form1.judgeconfigdata. The judge methods return "合格"
 * for a pass, "不合格" for a failure and an empty string when judging is switched off.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Emgu.CV.UI;
using Emgu.CV;
using Emgu.CV.Structure;
using SYS_MODEL;

namespace vehicleContour
{
    public partial class dataqueryM : Form
    {
        #region layout 数据修正部分

        //获得人工测量数据相关信息
        private void dataGrid_waitcar_DoubleClick(object sender, EventArgs e)
        {
            // An empty first entry in selectID means no row is chosen, so nothing is loaded and
            // panel8 stays as it was.
            if (selectID[0] != "")
            {
                // selectedid must be set here before the manual-measure and save handlers can
                // reload the right record, because both of them read it rather than selectID.
                selectedid = selectID[0];
                // The manual entry boxes are locked again on every load, whatever state an earlier
                // edit left them in.
                textBoxManualLength.ReadOnly = true;
                textBoxManualWidth.ReadOnly = true;
                textBoxManualHeight.ReadOnly = true;
                textBoxManualLeftLb.ReadOnly = true;
                textBoxManualRightLb.ReadOnly = true;
                textBoxManualZj1.ReadOnly = true;
                textBoxManualZj2.ReadOnly = true;
                textBoxManualZj3.ReadOnly = true;
                textBoxManualZj4.ReadOnly = true;
                textBoxManulZbzl.ReadOnly = true;
                // The manual-measure button is shown only when Form1.backdata.EnableManual is set.
                buttonManulTest.Visible = Form1.backdata.EnableManual;
                SYS_MODEL.recordModel model = Form1.vcmlogin.getCarInfatDetectListByCLID(selectID[0]);
                // The vehicle type name is the second '_'-separated part of CLLX. A CLLX without
                // '_' makes index [1] throw, and nothing in this handler catches it.
                String cllxmm = model.CLLX.Split('_')[1];
                cllxModel cllxmodel = Form1.vcmlogin.getCllxContentByName(cllxmm);
                // The three HX boxes are editable only when the record's HX flag is set, and they
                // show "/" when the stored value prints as empty.
                textBoxHxlength.ReadOnly = !model.HX;
                textBoxHxwidth.ReadOnly = !model.HX;
                textBoxHxheight.ReadOnly = !model.HX;
                textBoxHxlength.Text = model.HXLENGTH.ToString() == "" ? "/" : model.HXLENGTH.ToString();
                textBoxHxwidth.Text = model.HXWIDTH.ToString() == "" ? "/" : model.HXWIDTH.ToString();
                textBoxHxheight.Text = model.HXHEIGHT.ToString() == "" ? "/" : model.HXHEIGHT.ToString();
                // The stored dimensions fill both the display boxes and the manual boxes. The
                // manual values therefore start equal to the stored ones, and saving without edits
                // re-judges the stored values.
                textBoxLength.Text = model.LENGTH;
                textBoxWidth.Text = model.WIDTH;
                textBoxHeight.Text = model.HEIGHT;
                textBoxManualLength.Text = model.LENGTH;
                textBoxManualWidth.Text = model.WIDTH;
                textBoxManualHeight.Text = model.HEIGHT;
                // An empty ZCZBZL shows "/" and also locks the box, so emptiness doubles as "not
                // measured".
                textBoxZBZLMAU.Text = model.ZCZBZL == "" ? "/" : model.ZCZBZL;
                textBoxZBZLMAU.ReadOnly = (model.ZCZBZL == "") ? true : false;
                // Only the left value is shown here, and only when the LB flag is set.
                textBoxLBMAU.Text = model.LB ? model.LBLEFT : "/";
                textBoxLBMAU.ReadOnly = !model.LB;
                // YL4 holds ';'-separated sections in the layout that saveCarDetected writes:
                // measured values, standard values, error strings and the combined verdict, with
                // each of the first three split by '/'. When the measured section has more than
                // five '/' parts, the sixth goes to textBoxZj; otherwise the first does. Either
                // way an empty part shows "/" and locks the box.
                if (model.YL4.Split(';')[0].Split('/').Count() > 5)
                {
                    textBoxZj.ReadOnly = model.YL4.Split(';')[0].Split('/')[5] == "" ? true : false;
                    textBoxZj.Text = model.YL4.Split(';')[0].Split('/')[5] == "" ? "/" : model.YL4.Split(';')[0].Split('/')[5];
                }
                else
                {
                    textBoxZj.ReadOnly = model.YL4.Split(';')[0].Split('/')[0] == "" ? true : false;
                    textBoxZj.Text = model.YL4.Split(';')[0].Split('/')[0] == "" ? "/" : model.YL4.Split(';')[0].Split('/')[0];
                }
                // Left and right values depend on LBBZ being non-empty, not on the LB flag used
                // for textBoxLBMAU above.
                textBoxManualLeftLb.Text = (model.LBBZ != "") ? model.LBLEFT : "/";
                textBoxManualRightLb.Text = (model.LBBZ != "") ? model.LBRIGHT : "/";
                // These read parts 0 to 3 of the measured section, so a first section with fewer
                // than four '/' parts throws here. The layout saveCarDetected writes has exactly
                // four, for example "2800/1300//".
                textBoxManualZj1.Text = (model.YL4.Split(';')[0].Split('/')[0] == "") ? "/" : model.YL4.Split(';')[0].Split('/')[0];
                textBoxManualZj2.Text = (model.YL4.Split(';')[0].Split('/')[1] == "") ? "/" : model.YL4.Split(';')[0].Split('/')[1];
                textBoxManualZj3.Text = (model.YL4.Split(';')[0].Split('/')[2] == "") ? "/" : model.YL4.Split(';')[0].Split('/')[2];
                textBoxManualZj4.Text = (model.YL4.Split(';')[0].Split('/')[3] == "") ? "/" : model.YL4.Split(';')[0].Split('/')[3];
                textBoxManulZbzl.Text = (model.ZCZBZL == "") ? "/" : model.ZCZBZL;
                // Only the text before the first ';' of each standard field is shown. These same
                // boxes are the standards that saveCarDetected later parses as integers.
                textBoxLengthBz.Text = model.LENGTHBZ.Split(';')[0];
                textBoxWidthBz.Text = model.WIDTHBZ.Split(';')[0];
                textBoxHeightBz.Text = model.HEIGHTBZ.Split(';')[0];
                textBoxLbbz.Text = (model.LBBZ != "") ? model.LBBZ : "/";
                textBoxLbbz2.Text = (model.LBBZ != "") ? model.LBBZ : "/";
                // Section 1 of YL4 holds the four standard values. A box showing "/" makes
                // saveCarDetected skip that slot entirely.
                textBoxZJ1BZ.Text = (model.YL4.Split(';')[1].Split('/')[0] == "") ? "/" : model.YL4.Split(';')[1].Split('/')[0];
                textBoxZJ2BZ.Text = (model.YL4.Split(';')[1].Split('/')[1] == "") ? "/" : model.YL4.Split(';')[1].Split('/')[1];
                textBoxZJ3BZ.Text = (model.YL4.Split(';')[1].Split('/')[2] == "") ? "/" : model.YL4.Split(';')[1].Split('/')[2];
                textBoxZJ4BZ.Text = (model.YL4.Split(';')[1].Split('/')[3] == "") ? "/" : model.YL4.Split(';')[1].Split('/')[3];
                // The ZBZL standard comes from QYCZBZL, and saveCarDetected judges ZBZL only when
                // this box is not "/".
                textBoxZBZLBZ.Text = (model.QYCZBZL == "") ? "/" : model.QYCZBZL;
                // Verdict texts are shown as stored, without re-judging, so they reflect the last
                // save.
                textBoxLENGTHPD.Text = (model.LENGTHPD);
                textBoxWIDTHPD.Text = model.WIDTHPD;
                textBoxHEIGHTPD.Text = model.HEIGHTPD;
                // The LB verdict appears only when the Lbheight setting is on and the looked-up
                // vehicle type content has LB equal to "Y".
                textBoxLBPD.Text = (Form1.judgeconfigdata.Lbheight && cllxmodel.LB == "Y") ? model.LBPD : "/";
                // Section 3 of YL4 is the combined verdict written by saveCarDetected.
                textBoxZJPD.Text = (model.YL4.Split(';')[3] == "") ? "/" : model.YL4.Split(';')[3];
                // GCZBZL is stored as "error(percent%);verdict", so part [1] is the verdict. A
                // bare ";" means nothing was judged and shows "/".
                textBoxZBZLPD.Text = (model.GCZBZL == ";") ? "/" : model.GCZBZL.Split(';')[1];
                // panel8 is placed at childLocation and shown only after every box has been
                // filled.
                panel8.Location = childLocation;
                panel8.Visible = true;
            }
        }

        //关闭数据修正
        private void buttonCancelData_Click(object sender, EventArgs e)
        {
            // Hides the correction panel and locks every manual box again, matching the state that
            // a fresh double-click produces.
            panel8.Visible = false;
            textBoxManualLength.ReadOnly = true;
            textBoxManualWidth.ReadOnly = true;
            textBoxManualHeight.ReadOnly = true;
            textBoxManualLeftLb.ReadOnly = true;
            textBoxManualRightLb.ReadOnly = true;
            textBoxManualZj1.ReadOnly = true;
            textBoxManualZj2.ReadOnly = true;
            textBoxManualZj3.ReadOnly = true;
            textBoxManualZj4.ReadOnly = true;
            textBoxManulZbzl.ReadOnly = true;
        }

        //人工测量
        private void buttonManulTest_Click(object sender, EventArgs e)
        {
            // Reloads the record by selectedid, so a row must have been double-clicked first;
            // until then selectedid refers to no loaded row.
            panelModifyReason.Visible = false; ;
            SYS_MODEL.recordModel model = Form1.vcmlogin.getCarInfatDetectListByCLID(selectedid);
            String cllxmm = model.CLLX.Split('_')[1];
            cllxModel cllxmodel = Form1.vcmlogin.getCllxContentByName(cllxmm);
            // isThisGc is updated from the type name before any check below can return, so it
            // changes even when measuring is refused.
            if (cllxmm.Contains("挂车"))
                isThisGc = true;
            else
                isThisGc = false;
            // When Form1.backdata.Area equals 9, a record whose LSH already has any modification
            // rows is refused with a message.
            if (Form1.backdata.Area == 9)
            {
                DataTable reportTable = Form1.vcmlogin.getAllModifyRecord(model.LSH).Tables[0];
                if (reportTable.Rows.Count > 0) 
                {
                    MessageBox.Show("该车已经进行过修正，不能现进行修正");
                    return;
                }
            }
            // Manual measuring requires the LWH flag. Without it, a message says the vehicle did
            // not take the contour test.
            if (model.LWH == true)
            {//已检测，可以修改
                // Clears reason, password and user name so nothing from an earlier correction
                // carries over.
                textBoxReason.Text = "";
                textBoxPassword.Text = "";
                comboBoxUserName.Text = "";
                // preData keeps the dimensions before correction as text. For example, LENGTH
                // 4520, WIDTH 1800 and HEIGHT 1500 give "4520×1800×1500".
                preData = model.LENGTH + "×" + model.WIDTH + "×" + model.HEIGHT;
                // int.Parse throws on a non-numeric stored dimension, and this handler has no
                // catch around it.
                vehicleLength = int.Parse(model.LENGTH);
                vehicleHeight = int.Parse(model.HEIGHT);
                vehicleWidth = int.Parse(model.WIDTH);
                vehicleheight = int.Parse(model.HEIGHT);
                // prelength, prewidth and preheight record the starting dimensions next to the
                // working values.
                prelength = vehicleLength;
                prewidth = vehicleWidth;
                preheight = vehicleheight;

                // The scan file path is StartupPath followed by YL3 without its first character,
                // as in the message; Windows drops the "." left in "startup.\contour", Mono does
                // not.
                if (!init_dataManual(Application.StartupPath + model.YL3.Remove(0, 1)))
                {
                    // On failure the panel stays as it was, and the message shows the full path
                    // that was tried.
                    MessageBox.Show("没有找到数据文件" + Application.StartupPath + model.YL3.Remove(0, 1) + ",不能进行人工测量");
                }
                else
                {
                    // Only after init_dataManual succeeds is panel8 swapped for panelManual, with
                    // length mode selected.
                    panel8.Visible = false;
                    radioButtonLength.Checked = true;
                    // img1manual is assigned to the image box after init_dataManual has returned
                    // true.
                    imageBoxManual.Image = img1manual;
                    panelManual.Location = manualLocation;
                    panelManual.Visible = true;
                }
            }
            else
            {
                MessageBox.Show("该车未参检外廓尺寸,不能进行人工测量");
            }
        }

        //保存数据
        private void saveCarDetected(recordModel model)
        {
            // isqualified starts true and is cleared only by a failing length, width, height or
            // ZBZL verdict. The LB and Zj verdicts are stored but never change PDJG.
            bool isqualified = true;
            string zj11, zj21, zj31, zj41, zj12, zj22, zj32, zj42;
            double lengtherror = 0, lengtherrorbfb = 0, widtherror = 0, widtherrorbfb = 0, heighterror = 0, heighterrorbfb = 0, lb1error = 0,
                lb1errorbfb = 0, lb2error = 0, lb2errorbfb = 0, zj11error = 0, zj11errorbfb = 0, zj21error = 0, zj21errorbfb = 0,
                zj31error = 0, zj31errorbfb = 0, zj41error = 0, zj41errorbfb = 0, zzlerror = 0, zzlerrorbfb = 0;
            string pdlength, pdwidth, pdheight, pdlblorr, pdlblorl, pdzj1, pdzj2, pdzj3, pdzj4;
            // Every int.Parse below throws on text such as "/" or an empty box, and the catch
            // turns that into a format message. All parsing happens before saveCarDetect, so a bad
            // field means nothing is saved.
            try
            {
                string zj11bfbstr = "", zj21bfbstr = "", zj31bfbstr = "", zj41bfbstr = "",
                    resultstr = "", zcmaustr = "";
                // All edits go through r; the manual dimensions are copied in before any judging.
                recordModel r = model;
                r.LENGTH = textBoxManualLength.Text;
                r.WIDTH = textBoxManualWidth.Text;
                r.HEIGHT = textBoxManualHeight.Text;

                //判定-start
                if (model.LENGTHBZ != "")
                {
                    // For example, manual 4520 and standard 4500 give an error of 20, and
                    // 20*100/4500 = 0.444 rounds to 0.4, so LENGTHWC becomes "20(0.4%)".
                    lengtherror = int.Parse(textBoxManualLength.Text) - int.Parse(textBoxLengthBz.Text);
                    // Multiplying by 1.0 makes the division floating-point, so a standard of 0
                    // gives an infinite or NaN percentage rather than an exception.
                    lengtherrorbfb = Math.Round((lengtherror * 100) / (int.Parse(textBoxLengthBz.Text) * 1.0), 1);
                    // The Length setting switches this judging on or off, and r.YL1 selects the
                    // "车辆年检" limits or the xc-prefixed ones. A switched-off judge returns "",
                    // which leaves isqualified untouched.
                    pdlength = judgeData((int)lengtherror, lengtherrorbfb, Form1.judgeconfigdata.Length, r.YL1);
                    if (pdlength == "不合格")
                        isqualified = false;
                    r.LENGTHWC = (int)lengtherror + "(" + lengtherrorbfb + "%)";
                    r.LENGTHPD = pdlength;
                }

                if (model.WIDTHBZ != "")
                {
                    // Width follows the same steps with the Width switch. For example, manual 1788
                    // against standard 1800 gives -12 and -12*100/1800 = -0.667, rounded to -0.7,
                    // stored as "-12(-0.7%)".
                    widtherror = int.Parse(textBoxManualWidth.Text) - int.Parse(textBoxWidthBz.Text);
                    widtherrorbfb = Math.Round((widtherror * 100) / (int.Parse(textBoxWidthBz.Text) * 1.0), 1);
                    pdwidth = judgeData((int)widtherror, widtherrorbfb, Form1.judgeconfigdata.Width, r.YL1);
                    if (pdwidth == "不合格")
                        isqualified = false;
                    r.WIDTHWC = widtherror + "(" + widtherrorbfb + "%)";
                    r.WIDTHPD = pdwidth;
                }

                if (model.HEIGHTBZ != "")
                {
                    // Height follows the same steps, using the Height switch and the height
                    // standard box.
                    heighterror = int.Parse(textBoxManualHeight.Text) - int.Parse(textBoxHeightBz.Text);
                    heighterrorbfb = Math.Round((heighterror * 100) / (int.Parse(textBoxHeightBz.Text) * 1.0), 1);
                    pdheight = judgeData((int)heighterror, heighterrorbfb, Form1.judgeconfigdata.Height, r.YL1);
                    if (pdheight == "不合格")
                        isqualified = false;
                    r.HEIGHTWC = heighterror + "(" + heighterrorbfb + "%)";
                    r.HEIGHTPD = pdheight;
                }

                // LB is judged only when there is a standard other than "/" and the record's LB
                // flag is set. The manual left and right values replace the stored ones first.
                if (textBoxLbbz.Text != "/" && r.LB)
                {
                    r.LBLEFT = textBoxManualLeftLb.Text;
                    r.LBRIGHT = textBoxManualRightLb.Text;
                    // Both sides are measured against the single LBBZ standard, and LBWC stores
                    // them as a "left/right" pair of error strings.
                    lb1error = int.Parse(textBoxManualLeftLb.Text) - int.Parse(textBoxLbbz.Text);
                    lb2error = int.Parse(textBoxManualRightLb.Text) - int.Parse(textBoxLbbz.Text);
                    lb1errorbfb = Math.Round((lb1error * 100) / (int.Parse(textBoxLbbz.Text) * 1.0), 1);
                    lb2errorbfb = Math.Round((lb2error * 100) / (int.Parse(textBoxLbbz.Text) * 1.0), 1);
                    r.LBWC = lb1error + "(" + lb1errorbfb + "%)" + "/" + lb2error + "(" + lb2errorbfb + "%)";
                    // The two verdicts merge into one. LBPD is "不合格" if either side fails; any
                    // other result, including an empty one, becomes "合格".
                    pdlblorl = judgeLbData((int)lb1error, lb1errorbfb, true, r.YL1);
                    pdlblorr = judgeLbData((int)lb2error, lb2errorbfb, true, r.YL1);
                    if (pdlblorl == "不合格" || pdlblorr == "不合格")
                        pdlblorl = "不合格";
                    else
                        pdlblorl = "合格";
                    r.LBPD = pdlblorl;
                }

                // YL4 is rebuilt only when the ZJ flag is set; otherwise the stored YL4 is kept
                // unchanged.
                if (r.ZJ)
                {
                    // Each of the four slots is judged only when its standard box is not "/". A
                    // skipped slot contributes empty strings to every YL4 section and has an empty
                    // verdict.
                    if (textBoxZJ1BZ.Text != "/")
                    {
                        zj12 = textBoxZJ1BZ.Text;
                        zj11 = textBoxManualZj1.Text;
                        // For example, manual 2800 and standard 2810 give -10, and -10*100/2810 =
                        // -0.356 rounds to -0.4, so this slot's string is "-10(-0.4%)".
                        zj11error = int.Parse(zj11) - int.Parse(zj12);
                        zj11errorbfb = Math.Round((zj11error * 100) / (int.Parse(zj12) * 1.0), 1);
                        zj11bfbstr = zj11error + "(" + zj11errorbfb + "%)";
                        pdzj1 = judgeZjData((int)zj11error, zj11errorbfb, true, r.YL1);
                    }
                    else
                    {
                        zj12 = "";
                        zj11 = "";
                        zj11bfbstr = "";
                        pdzj1 = "";
                    }
                    if (textBoxZJ2BZ.Text != "/")
                    {
                        zj22 = textBoxZJ2BZ.Text;
                        zj21 = textBoxManualZj2.Text;
                        zj21error = int.Parse(zj21) - int.Parse(zj22);
                        zj21errorbfb = Math.Round((zj21error * 100) / (int.Parse(zj22) * 1.0), 1);
                        zj21bfbstr = zj21error + "(" + zj21errorbfb + "%)";
                        pdzj2 = judgeZjData((int)zj21error, zj21errorbfb, true, r.YL1);
                    }
                    else
                    {
                        zj22 = "";
                        zj21 = "";
                        zj21bfbstr = "";
                        pdzj2 = "";
                    }
                    if (textBoxZJ3BZ.Text != "/")
                    {
                        zj32 = textBoxZJ3BZ.Text;
                        zj31 = textBoxManualZj3.Text;
                        zj31error = int.Parse(zj31) - int.Parse(zj32);
                        zj31errorbfb = Math.Round((zj31error * 100) / (int.Parse(zj32) * 1.0), 1);
                        zj31bfbstr = zj31error + "(" + zj31errorbfb + "%)";
                        pdzj3 = judgeZjData((int)zj31error, zj31errorbfb, true, r.YL1);
                    }
                    else
                    {
                        zj32 = "";
                        zj31 = "";
                        zj31bfbstr = "";
                        pdzj3 = "";
                    }
                    if (textBoxZJ4BZ.Text != "/")
                    {
                        zj42 = textBoxZJ4BZ.Text;
                        zj41 = textBoxManualZj4.Text;
                        zj41error = int.Parse(zj41) - int.Parse(zj42);
                        zj41errorbfb = Math.Round((zj41error * 100) / (int.Parse(zj42) * 1.0), 1);
                        zj41bfbstr = zj41error + "(" + zj41errorbfb + "%)";
                        pdzj4 = judgeZjData((int)zj41error, zj41errorbfb, true, r.YL1);
                    }
                    else
                    {
                        zj42 = "";
                        zj41 = "";
                        zj41bfbstr = "";
                        pdzj4 = "";
                    }
                    // The combined result fails if any judged slot fails. When all four slots are
                    // skipped, every verdict is empty and the result is "合格".
                    if (pdzj1 == "不合格" || pdzj2 == "不合格" || pdzj3 == "不合格" || pdzj4 == "不合格")
                        resultstr = "不合格";
                    else
                        resultstr = "合格";
                    // Rebuilds YL4 in the four-section layout that dataGrid_waitcar_DoubleClick
                    // reads back. For example, two judged slots give
                    // "2800/1300//;2810/1310//;-10(-0.4%)/-10(-0.8%)//;" followed by the combined
                    // verdict.
                    r.YL4 = zj11 + "/" + zj21 + "/" + zj31 + "/" + zj41 + ";" + zj12 + "/" + zj22 + "/" + zj32 + "/" + zj42 + ";" + zj11bfbstr + "/" + zj21bfbstr + "/" + zj31bfbstr + "/" + zj41bfbstr + ";" + resultstr;
                }
                // ZCZBZL takes the manual box text even when no judging follows, so a "/" shown
                // there is stored as "/".
                r.ZCZBZL = textBoxManulZbzl.Text;
                // ZBZL is judged only when the ZBZL flag is set and the standard is not "/".
                // Unlike the other checks, it passes r.CLLX to its judge instead of r.YL1.
                if (r.ZBZL && textBoxZBZLBZ.Text != "/")
                {
                    // The error and percentage follow the same pattern as the dimensions. For
                    // example, 1580 against 1500 gives 80 and 5.3.
                    zzlerror = int.Parse(textBoxManulZbzl.Text) - int.Parse(textBoxZBZLBZ.Text);
                    zzlerrorbfb = Math.Round((zzlerror * 100) / (int.Parse(textBoxZBZLBZ.Text) * 1.0), 1);
                    zcmaustr = judgeZzData((int)zzlerror, zzlerrorbfb, true, r.CLLX);
                    r.QYCZBZL = r.QYCZBZL;
                    // GCZBZL is stored as "error(percent%);verdict", which is the layout that
                    // dataGrid_waitcar_DoubleClick splits on ';'.
                    r.GCZBZL = zzlerror + "(" + zzlerrorbfb + "%);" + zcmaustr;
                    r.ZCZBZL = textBoxManulZbzl.Text;
                    if (zcmaustr == "不合格")
                        isqualified = false;
                }
                // PDJG is written from isqualified only after every check above has run.
                r.PDJG = isqualified ? "合格" : "不合格";
                // The HX dimensions are copied without judging and only when the HX flag is set,
                // so a "/" placeholder in those boxes is stored as text.
                if (r.HX)
                {
                    r.HXLENGTH = textBoxHxlength.Text;
                    r.HXWIDTH = textBoxHxwidth.Text;
                    r.HXHEIGHT = textBoxHxheight.Text;
                }

                //判定-end

                if (Form1.vcmlogin.saveCarDetect(r))
                    MessageBox.Show("保存成功");
                else
                    MessageBox.Show("保存失败,请检查数据是否正确");
            }
            catch
            {
                // Any exception from parsing, judging or the save call ends here with this same
                // message, and the save is abandoned.
                MessageBox.Show("保存失败,数据格式有误");
            }
        }

        //保存数据
        private void buttonSaveData_Click(object sender, EventArgs e)
        {
            // Reloads by selectedid so judging starts from the stored record, with only the fields
            // taken from the boxes replaced.
            SYS_MODEL.recordModel model = Form1.vcmlogin.getCarInfatDetectListByCLID(selectedid);
            string carCategory = model.CLLX.Split('_')[1];
            cllxModel cllxmodel = Form1.vcmlogin.getCllxContentByName(carCategory);
            // saveCarDetected shows its own success or failure message and catches its exceptions,
            // so the refresh steps below run either way.
            saveCarDetected(model);
            // Refills panel8 from the database. This reads selectID[0] rather than selectedid,
            // then buttonCheckInHistory_Click runs with the same sender and arguments.
            dataGrid_waitcar_DoubleClick(sender, e);
            buttonCheckInHistory_Click(sender, e);
            // The locking and hiding come after the refill, because dataGrid_waitcar_DoubleClick
            // sets the manual-measure button from EnableManual. Done earlier, that button could
            // reappear.
            textBoxManualLength.ReadOnly = true;
            textBoxManualWidth.ReadOnly = true;
            textBoxManualHeight.ReadOnly = true;
            textBoxManualLeftLb.ReadOnly = true;
            textBoxManualRightLb.ReadOnly = true;
            textBoxManualZj1.ReadOnly = true;
            textBoxManualZj2.ReadOnly = true;
            textBoxManualZj3.ReadOnly = true;
            textBoxManualZj4.ReadOnly = true;
            textBoxManulZbzl.ReadOnly = true;
            buttonManulTest.Visible = false;
        }
        #endregion

        private string judgeLengthData(int abserrorvalue, int zzl)
        {
            // The length limit depends on the zzl band: below 4500 uses LightLength, 4500 up to
            // below 12000 uses MiddleLength, and 12000 or more uses HeavyLength. For example, zzl
            // 4500 falls in the middle band.
            if (zzl < 4500)
            {
                // The sign is dropped and the limit is inclusive, so an error of -30 against a
                // limit of 30 passes.
                if (Math.Abs(abserrorvalue) <= Form1.judgeconfigdata.LightLength)
                    return "合格";
                else
                    return "不合格";
            }
            else if (zzl < 12000)
            {
                if (Math.Abs(abserrorvalue) <= Form1.judgeconfigdata.MiddleLength)
                    return "合格";
                else
                    return "不合格";
            }
            else
            {
                if (Math.Abs(abserrorvalue) <= Form1.judgeconfigdata.HeavyLength)
                    return "合格";
                else
                    return "不合格";
            }
        }

        private string judgeWidthData(int abserrorvalue, int zzl)
        {
            // Uses the same three zzl bands as judgeLengthData, with the LightWidth, MiddleWidth
            // and HeavyWidth limits.
            if (zzl < 4500)
            {
                if (Math.Abs(abserrorvalue) <= Form1.judgeconfigdata.LightWidth)
                    return "合格";
                else
                    return "不合格";
            }
            else if (zzl < 12000)
            {
                if (Math.Abs(abserrorvalue) <= Form1.judgeconfigdata.MiddleWidth)
                    return "合格";
                else
                    return "不合格";
            }
            else
            {
                if (Math.Abs(abserrorvalue) <= Form1.judgeconfigdata.HeavyWidth)
                    return "合格";
                else
                    return "不合格";
            }
        }

        private string judgeHeightData(int abserrorvalue, int zzl)
        {
            // Uses the same bands with the height limits. For example, zzl 12000 is judged against
            // HeavyHeight.
            if (zzl < 4500)
            {
                if (Math.Abs(abserrorvalue) <= Form1.judgeconfigdata.LightHeight)
                    return "合格";
                else
                    return "不合格";
            }
            else if (zzl < 12000)
            {
                if (Math.Abs(abserrorvalue) <= Form1.judgeconfigdata.MiddleHeight)
                    return "合格";
                else
                    return "不合格";
            }
            else
            {
                if (Math.Abs(abserrorvalue) <= Form1.judgeconfigdata.HeavyHeight)
                    return "合格";
                else
                    return "不合格";
            }
        }

        //判定外廓尺寸
        private string judgeData(int abserrorvalue, double relativeerrorvalue, bool isjudge, string cx)
        {
            // With isjudge false this returns "" at once, before any setting is read.
            if (isjudge == true)
            {
                // Both errors are compared as magnitudes, so -60 and 60 are judged alike.
                abserrorvalue = Math.Abs(abserrorvalue);
                relativeerrorvalue = Math.Abs(relativeerrorvalue);
                bool ispass = true;
                bool ispassbfb = true;
                // cx must equal "车辆年检" exactly to use the plain limit set. Any other value,
                // including an empty one, uses the xc-prefixed set.
                if (cx == "车辆年检")
                {
                    // The failing side is exclusive, so an error exactly equal to AbsErrorValue
                    // still passes.
                    if (abserrorvalue > Form1.judgeconfigdata.AbsErrorValue)
                        ispass = false;
                    if (relativeerrorvalue > Form1.judgeconfigdata.RelativeErrorValue)
                        ispassbfb = false;
                    // IsAbsAndRelative true means both enabled checks must pass, and false means
                    // either one is enough. For example, with limits 50 and 1.0, an error of 60 at
                    // 0.8% fails in this branch but passes in the else branch.
                    if (Form1.judgeconfigdata.IsAbsAndRelative)
                    {
                        // The enable flags decide which checks count. With both disabled, the
                        // result is "合格" whatever the errors are.
                        if (Form1.judgeconfigdata.AbsErrorEnable && Form1.judgeconfigdata.RelativeErrorEnable)
                        {
                            if (ispass && ispassbfb)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else if (!Form1.judgeconfigdata.AbsErrorEnable && Form1.judgeconfigdata.RelativeErrorEnable)
                        {
                            if (ispassbfb)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else if (Form1.judgeconfigdata.AbsErrorEnable && !Form1.judgeconfigdata.RelativeErrorEnable)
                        {
                            if (ispass)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else
                            return "合格";
                    }
                    else
                    {
                        if (Form1.judgeconfigdata.AbsErrorEnable && Form1.judgeconfigdata.RelativeErrorEnable)
                        {
                            // When both checks are enabled, passing either the absolute or the
                            // relative limit is enough.
                            if (ispass || ispassbfb)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else if (!Form1.judgeconfigdata.AbsErrorEnable && Form1.judgeconfigdata.RelativeErrorEnable)
                        {
                            if (ispassbfb)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else if (Form1.judgeconfigdata.AbsErrorEnable && !Form1.judgeconfigdata.RelativeErrorEnable)
                        {
                            if (ispass)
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
                    // For the other inspection type, the xc-prefixed limits and flags are read,
                    // but the enable and combine rules are the same as above.
                    if (abserrorvalue > Form1.judgeconfigdata.xcAbsErrorValue)
                        ispass = false;
                    if (relativeerrorvalue > Form1.judgeconfigdata.xcRelativeErrorValue)
                        ispassbfb = false;
                    if (Form1.judgeconfigdata.xcIsAbsAndRelative)
                    {
                        if (Form1.judgeconfigdata.xcAbsErrorEnable && Form1.judgeconfigdata.xcRelativeErrorEnable)
                        {
                            if (ispass && ispassbfb)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else if (!Form1.judgeconfigdata.xcAbsErrorEnable && Form1.judgeconfigdata.xcRelativeErrorEnable)
                        {
                            if (ispassbfb)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else if (Form1.judgeconfigdata.xcAbsErrorEnable && !Form1.judgeconfigdata.xcRelativeErrorEnable)
                        {
                            if (ispass)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else
                            return "合格";
                    }
                    else
                    {
                        if (Form1.judgeconfigdata.xcAbsErrorEnable && Form1.judgeconfigdata.xcRelativeErrorEnable)
                        {
                            if (ispass || ispassbfb)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else if (!Form1.judgeconfigdata.xcAbsErrorEnable && Form1.judgeconfigdata.xcRelativeErrorEnable)
                        {
                            if (ispassbfb)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else if (Form1.judgeconfigdata.xcAbsErrorEnable && !Form1.judgeconfigdata.xcRelativeErrorEnable)
                        {
                            if (ispass)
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

        //判定外廓尺寸
        private string judgeData(int abserrorvalue, double relativeerrorvalue, bool isjudge, string cx, int standardvalue, int lx)
        {
            // This overload adds standardvalue and lx; isjudge false still returns "" at once.
            if (isjudge == true)
            {
                abserrorvalue = Math.Abs(abserrorvalue);
                relativeerrorvalue = Math.Abs(relativeerrorvalue);
                bool ispass = true;
                bool ispassbfb = true;
                // Only the "车辆年检" branch uses lx. Other cx values ignore lx and standardvalue and
                // are judged exactly as in the four-argument overload's xc branch.
                if (cx == "车辆年检")
                {
                    // lx 1 builds the limit from the standard as (int)(asbz_lengthrel ×
                    // standardvalue × 0.01) + asbz_lengthabs, and only the absolute error is
                    // tested. For example, rel 1, standard 4500 and abs 50 give (int)45.0 + 50 =
                    // 95, so an error of 95 passes and 96 fails.
                    if (lx == 1)
                    {
                        int lengtherro = (int)(Form1.judgeconfigdata.asbz_lengthrel * standardvalue * 0.01) + Form1.judgeconfigdata.asbz_lengthabs;
                        // The error, the computed limit and the verdict are each logged through
                        // ini.INIIO.saveLogInf before returning.
                        ini.INIIO.saveLogInf("安顺长度误差为：" + abserrorvalue.ToString("0"));
                        ini.INIIO.saveLogInf("安顺长度限值为：" + lengtherro.ToString("0"));
                        if (abserrorvalue > lengtherro)
                        {
                            ini.INIIO.saveLogInf("安顺长度判定：不合格");
                            return "不合格";
                        }
                        else
                        {
                            ini.INIIO.saveLogInf("安顺长度判定：合格");
                            return "合格";
                        }
                    }
                    else if (lx == 2)
                    {
                        // lx 2 uses asbz_widthrel and asbz_widthabs. The (int) cast truncates the
                        // relative part, so 0.5 × 1850 × 0.01 = 9.25 contributes 9.
                        int widerro = (int)(Form1.judgeconfigdata.asbz_widthrel * standardvalue * 0.01) + Form1.judgeconfigdata.asbz_widthabs;
                        ini.INIIO.saveLogInf("安顺宽度误差为：" + abserrorvalue.ToString("0"));
                        ini.INIIO.saveLogInf("安顺宽度限值为：" + widerro.ToString("0"));
                        if (abserrorvalue > widerro)
                        {
                            ini.INIIO.saveLogInf("安顺宽度判定：不合格");
                            return "不合格";
                        }
                        else
                        {
                            ini.INIIO.saveLogInf("安顺宽度判定：合格");
                            return "合格";
                        }
                    }
                    else if (lx == 3)
                    {
                        // lx 3 builds the height limit the same way from asbz_heightrel and
                        // asbz_heightabs.
                        int heighterro = (int)(Form1.judgeconfigdata.asbz_heightrel * standardvalue * 0.01) + Form1.judgeconfigdata.asbz_heightabs;
                        ini.INIIO.saveLogInf("安顺高度误差为：" + abserrorvalue.ToString("0"));
                        ini.INIIO.saveLogInf("安顺高度限值为：" + heighterro.ToString("0"));
                        if (abserrorvalue > heighterro)
                        {
                            ini.INIIO.saveLogInf("安顺高度判定：不合格");
                            return "不合格";
                        }
                        else
                        {
                            ini.INIIO.saveLogInf("安顺高度判定：合格");
                            return "合格";
                        }
                    }
                    else
                    {

                        // Any other lx value falls back to the fixed AbsErrorValue and
                        // RelativeErrorValue rules, combined through IsAbsAndRelative and the
                        // enable flags.
                        if (abserrorvalue > Form1.judgeconfigdata.AbsErrorValue)
                            ispass = false;
                        if (relativeerrorvalue > Form1.judgeconfigdata.RelativeErrorValue)
                            ispassbfb = false;
                        if (Form1.judgeconfigdata.IsAbsAndRelative)
                        {
                            if (Form1.judgeconfigdata.AbsErrorEnable && Form1.judgeconfigdata.RelativeErrorEnable)
                            {
                                if (ispass && ispassbfb)
                                    return "合格";
                                else
                                    return "不合格";
                            }
                            else if (!Form1.judgeconfigdata.AbsErrorEnable && Form1.judgeconfigdata.RelativeErrorEnable)
                            {
                                if (ispassbfb)
                                    return "合格";
                                else
                                    return "不合格";
                            }
                            else if (Form1.judgeconfigdata.AbsErrorEnable && !Form1.judgeconfigdata.RelativeErrorEnable)
                            {
                                if (ispass)
                                    return "合格";
                                else
                                    return "不合格";
                            }
                            else
                                return "合格";
                        }
                        else
                        {
                            if (Form1.judgeconfigdata.AbsErrorEnable && Form1.judgeconfigdata.RelativeErrorEnable)
                            {
                                if (ispass || ispassbfb)
                                    return "合格";
                                else
                                    return "不合格";
                            }
                            else if (!Form1.judgeconfigdata.AbsErrorEnable && Form1.judgeconfigdata.RelativeErrorEnable)
                            {
                                if (ispassbfb)
                                    return "合格";
                                else
                                    return "不合格";
                            }
                            else if (Form1.judgeconfigdata.AbsErrorEnable && !Form1.judgeconfigdata.RelativeErrorEnable)
                            {
                                if (ispass)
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
                    // The xc-prefixed branch never looks at standardvalue, so the standard only
                    // matters for lx 1 to 3 under "车辆年检".
                    if (abserrorvalue > Form1.judgeconfigdata.xcAbsErrorValue)
                        ispass = false;
                    if (relativeerrorvalue > Form1.judgeconfigdata.xcRelativeErrorValue)
                        ispassbfb = false;
                    if (Form1.judgeconfigdata.xcIsAbsAndRelative)
                    {
                        if (Form1.judgeconfigdata.xcAbsErrorEnable && Form1.judgeconfigdata.xcRelativeErrorEnable)
                        {
                            if (ispass && ispassbfb)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else if (!Form1.judgeconfigdata.xcAbsErrorEnable && Form1.judgeconfigdata.xcRelativeErrorEnable)
                        {
                            if (ispassbfb)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else if (Form1.judgeconfigdata.xcAbsErrorEnable && !Form1.judgeconfigdata.xcRelativeErrorEnable)
                        {
                            if (ispass)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else
                            return "合格";
                    }
                    else
                    {
                        if (Form1.judgeconfigdata.xcAbsErrorEnable && Form1.judgeconfigdata.xcRelativeErrorEnable)
                        {
                            if (ispass || ispassbfb)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else if (!Form1.judgeconfigdata.xcAbsErrorEnable && Form1.judgeconfigdata.xcRelativeErrorEnable)
                        {
                            if (ispassbfb)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else if (Form1.judgeconfigdata.xcAbsErrorEnable && !Form1.judgeconfigdata.xcRelativeErrorEnable)
                        {
                            if (ispass)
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

        //判定轴距
        private string judgeZjData(int abserrorvalue, double relativeerrorvalue, bool isjudge, string cx)
        {
            // Follows the same gating and combine rules as judgeData, using zj-prefixed limits for
            // "车辆年检" and xczj-prefixed ones otherwise. saveCarDetected passes isjudge true, so
            // from there this never returns "".
            if (isjudge == true)
            {
                abserrorvalue = Math.Abs(abserrorvalue);
                relativeerrorvalue = Math.Abs(relativeerrorvalue);
                bool ispass = true;
                bool ispassbfb = true;
                if (cx == "车辆年检")
                {
                    // An error of exactly zjAbsErrorValue passes; only a larger magnitude clears
                    // ispass.
                    if (abserrorvalue > Form1.judgeconfigdata.zjAbsErrorValue)
                        ispass = false;
                    if (relativeerrorvalue > Form1.judgeconfigdata.zjRelativeErrorValue)
                        ispassbfb = false;
                    // For example, with zj limits 20 and 0.5 and both checks enabled, an error of
                    // 25 at 0.3% fails in this branch but passes in the else branch.
                    if (Form1.judgeconfigdata.zjIsAbsAndRelative)
                    {
                        if (Form1.judgeconfigdata.zjAbsErrorEnable && Form1.judgeconfigdata.zjRelativeErrorEnable)
                        {
                            if (ispass && ispassbfb)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else if (!Form1.judgeconfigdata.zjAbsErrorEnable && Form1.judgeconfigdata.zjRelativeErrorEnable)
                        {
                            if (ispassbfb)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else if (Form1.judgeconfigdata.zjAbsErrorEnable && !Form1.judgeconfigdata.zjRelativeErrorEnable)
                        {
                            if (ispass)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else
                            return "合格";
                    }
                    else
                    {
                        if (Form1.judgeconfigdata.zjAbsErrorEnable && Form1.judgeconfigdata.zjRelativeErrorEnable)
                        {
                            if (ispass || ispassbfb)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else if (!Form1.judgeconfigdata.zjAbsErrorEnable && Form1.judgeconfigdata.zjRelativeErrorEnable)
                        {
                            if (ispassbfb)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else if (Form1.judgeconfigdata.zjAbsErrorEnable && !Form1.judgeconfigdata.zjRelativeErrorEnable)
                        {
                            if (ispass)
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
                    // The xczj settings apply to every cx other than "车辆年检", including an empty
                    // one.
                    if (abserrorvalue > Form1.judgeconfigdata.xczjAbsErrorValue)
                        ispass = false;
                    if (relativeerrorvalue > Form1.judgeconfigdata.xczjRelativeErrorValue)
                        ispassbfb = false;
                    if (Form1.judgeconfigdata.xczjIsAbsAndRelative)
                    {
                        if (Form1.judgeconfigdata.xczjAbsErrorEnable && Form1.judgeconfigdata.xczjRelativeErrorEnable)
                        {
                            if (ispass && ispassbfb)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else if (!Form1.judgeconfigdata.xczjAbsErrorEnable && Form1.judgeconfigdata.xczjRelativeErrorEnable)
                        {
                            if (ispassbfb)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else if (Form1.judgeconfigdata.xczjAbsErrorEnable && !Form1.judgeconfigdata.xczjRelativeErrorEnable)
                        {
                            if (ispass)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else
                            return "合格";
                    }
                    else
                    {
                        if (Form1.judgeconfigdata.xczjAbsErrorEnable && Form1.judgeconfigdata.xczjRelativeErrorEnable)
                        {
                            if (ispass || ispassbfb)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else if (!Form1.judgeconfigdata.xczjAbsErrorEnable && Form1.judgeconfigdata.xczjRelativeErrorEnable)
                        {
                            if (ispassbfb)
                                return "合格";
                            else
                                return "不合格";
                        }
                        else if (Form1.judgeconfigdata.xczjAbsErrorEnable && !Form1.judgeconfigdata.xczjRelativeErrorEnable)
                        {
                            if (ispass)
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
                // An empty result makes no verdict; saveCarDetected only treats "不合格" as a
                // failure.
                return "";
            }
        }
    }
}
