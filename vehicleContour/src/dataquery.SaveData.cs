/*
 * Lets an operator review one detected vehicle record, measure it again by hand and save corrected
 * values with recomputed errors and 合格 (pass) or 不合格 (fail) verdicts. Double-clicking the grid
 * loads the record into panel8 and stores its id in selectedid. The manual-test and save handlers
 * reload the record from the database by that id, so a double-click must come first. Absent values
 * are shown as "/", and the save path checks for that same placeholder to decide which comparisons
 * to run. Saving compares each hand value with its standard, passes the absolute and percentage
 * error to the judge helpers, writes composite strings back onto the record and reloads the panel
 * from storage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Emgu.CV;
using Emgu.CV.UI;
using Emgu.CV.Structure;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
using ini;
namespace vehicleContour
{
    public partial class dataquery : Form
    {
        
         /// <summary>
         /// Fills the detail panel for the row whose id is in selectID[0]; an empty id does
         /// nothing. The id is copied into selectedid for buttonManulTest_Click and
         /// buttonSaveData_Click. Every manual entry box starts locked each time a record is
         /// opened, whatever state the last record left it in.
         /// </summary>
         private void dataGrid_waitcar_DoubleClick(object sender, EventArgs e)
        {
            if (selectID[0] != "")
            {
                selectedid = selectID[0];
                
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
                // The manual-test button follows the global EnableManual switch on every open.
                // buttonSaveData_Click re-runs this method and then hides the button, so after a
                // save it stays hidden.
                buttonManulTest.Visible = Form1.backdata.EnableManual;
                SYS_MODEL.recordModel carInfDetected = Form1.vcmlogin.getCarInfatDetectListByCLID(selectID[0]);
                // CLLX must contain an underscore. Only the text between the first and second
                // underscore is used as the vehicle-type name: "a_b" and "a_b_c" both give "b".
                // With no underscore, index [1] throws, and this handler has no catch.
                string cllxcontentname = carInfDetected.CLLX.Split('_')[1];
                SYS_MODEL.cllxModel CLLXmodel = Form1.vcmlogin.getCllxContentByName(cllxcontentname);
               
                // The HX boxes are editable only when the record has HX set. saveCarDetected
                // copies them back onto the record only in that same case.
                textBoxHxlength.ReadOnly = !carInfDetected.HX;
                textBoxHxwidth.ReadOnly = !carInfDetected.HX;
                textBoxHxheight.ReadOnly = !carInfDetected.HX;

                // A value whose string form is empty is shown as "/", the placeholder this panel
                // uses for any absent value.
                textBoxHxlength.Text = carInfDetected.HXLENGTH.ToString() == "" ? "/" : carInfDetected.HXLENGTH.ToString();
                textBoxHxwidth.Text = carInfDetected.HXWIDTH.ToString() == "" ? "/" : carInfDetected.HXWIDTH.ToString();
                textBoxHxheight.Text = carInfDetected.HXHEIGHT.ToString() == "" ? "/" : carInfDetected.HXHEIGHT.ToString();

                textBoxLength.Text = carInfDetected.LENGTH;
                textBoxWidth.Text = carInfDetected.WIDTH;
                textBoxHeight.Text = carInfDetected.HEIGHT;

                // The detected values fill both the read-only boxes and the manual boxes. Saving
                // without edits therefore keeps the detected length, width and height and only
                // recomputes their errors and verdicts.
                textBoxManualLength.Text = carInfDetected.LENGTH;
                textBoxManualWidth.Text = carInfDetected.WIDTH;
                textBoxManualHeight.Text = carInfDetected.HEIGHT;

                // ZCZBZL is shown and left editable only when it is non-empty; otherwise the box
                // holds "/" and is locked.
                textBoxZBZLMAU.Text = carInfDetected.ZCZBZL == "" ? "/" : carInfDetected.ZCZBZL;
                textBoxZBZLMAU.ReadOnly = carInfDetected.ZCZBZL == "" ? true : false;

                // The LB box shows the left value only for records with LB set. For any other
                // record it holds a locked "/".
                textBoxLBMAU.Text = carInfDetected.LB ? carInfDetected.LBLEFT : "/";
                textBoxLBMAU.ReadOnly = !carInfDetected.LB;
                // YL4 holds ';'-separated segments: measured values, standard values, error
                // strings and the overall verdict. Each of the first three is split by '/', in the
                // layout saveCarDetected writes. With at most five measured parts the first is
                // shown; with six or more the sixth is shown instead. For example, "1850/1300//"
                // splits into four parts, so textBoxZj shows "1850".
                if (Enumerable.Count(carInfDetected.YL4.Split(';')[0].Split('/')) <= 5)
                {
                    textBoxZj.ReadOnly = carInfDetected.YL4.Split(';')[0].Split('/')[0] == "" ? true : false;
                    textBoxZj.Text = carInfDetected.YL4.Split(';')[0].Split('/')[0] == "" ? "/" : carInfDetected.YL4.Split(';')[0].Split('/')[0];
                }
                else
                {
                    textBoxZj.ReadOnly = carInfDetected.YL4.Split(';')[0].Split('/')[5] == "" ? true : false;
                    textBoxZj.Text = carInfDetected.YL4.Split(';')[0].Split('/')[5] == "" ? "/" : carInfDetected.YL4.Split(';')[0].Split('/')[5];
                }

                // Both manual LB boxes depend on LBBZ being non-empty. That is the same condition
                // that gives textBoxLbbz a value other than "/", so saveCarDetected parses these
                // boxes only when they were filled from the record.
                textBoxManualLeftLb.Text = carInfDetected.LBBZ != "" ? carInfDetected.LBLEFT : "/";
                textBoxManualRightLb.Text = carInfDetected.LBBZ != "" ? carInfDetected.LBRIGHT : "/";


                // Parts [0] to [3] require the measured segment to split into at least four '/'
                // parts, which the four-axle layout from saveCarDetected provides; a shorter
                // segment throws here. Each empty part becomes "/".
                textBoxManualZj1.Text = carInfDetected.YL4.Split(';')[0].Split('/')[0] == "" ? "/" : carInfDetected.YL4.Split(';')[0].Split('/')[0];
                textBoxManualZj2.Text = carInfDetected.YL4.Split(';')[0].Split('/')[1] == "" ? "/" : carInfDetected.YL4.Split(';')[0].Split('/')[1];
                textBoxManualZj3.Text = carInfDetected.YL4.Split(';')[0].Split('/')[2] == "" ? "/" : carInfDetected.YL4.Split(';')[0].Split('/')[2];
                textBoxManualZj4.Text = carInfDetected.YL4.Split(';')[0].Split('/')[3] == "" ? "/" : carInfDetected.YL4.Split(';')[0].Split('/')[3];

                textBoxManulZbzl.Text = carInfDetected.ZCZBZL == "" ? "/" : carInfDetected.ZCZBZL;


                // Only the first ';' segment of each standard string is displayed. saveCarDetected
                // later parses these boxes as integers, so they must hold plain numbers whenever
                // their standard string is non-empty.
                textBoxLengthBz.Text = carInfDetected.LENGTHBZ.Split(';')[0];
                textBoxWidthBz.Text = carInfDetected.WIDTHBZ.Split(';')[0];
                textBoxHeightBz.Text = carInfDetected.HEIGHTBZ.Split(';')[0];
                // Both LBBZ boxes get the same value. saveCarDetected reads textBoxLbbz twice: as
                // the gate for the LB check and as the single standard that both the left and
                // right sides are compared with.
                textBoxLbbz.Text = carInfDetected.LBBZ != "" ? carInfDetected.LBBZ : "/";
                textBoxLbbz2.Text = carInfDetected.LBBZ != "" ? carInfDetected.LBBZ : "/";

                // These come from the standard segment [1] of YL4. A "/" here switches off that
                // axle's comparison on save, and the axle is then written back blank.
                textBoxZJ1BZ.Text = carInfDetected.YL4.Split(';')[1].Split('/')[0] == "" ? "/" : carInfDetected.YL4.Split(';')[1].Split('/')[0];
                textBoxZJ2BZ.Text = carInfDetected.YL4.Split(';')[1].Split('/')[1] == "" ? "/" : carInfDetected.YL4.Split(';')[1].Split('/')[1];
                textBoxZJ3BZ.Text = carInfDetected.YL4.Split(';')[1].Split('/')[2] == "" ? "/" : carInfDetected.YL4.Split(';')[1].Split('/')[2];
                textBoxZJ4BZ.Text = carInfDetected.YL4.Split(';')[1].Split('/')[3] == "" ? "/" : carInfDetected.YL4.Split(';')[1].Split('/')[3];

                // QYCZBZL is the standard for the ZBZL comparison. A "/" here makes
                // saveCarDetected skip that check.
                textBoxZBZLBZ.Text =carInfDetected.QYCZBZL == "" ? "/" : carInfDetected.QYCZBZL;

                textBoxLENGTHPD.Text = carInfDetected.LENGTHPD;
                textBoxWIDTHPD.Text = carInfDetected.WIDTHPD;
                textBoxHEIGHTPD.Text = carInfDetected.HEIGHTPD;

                // The LB verdict is shown only when the LB-height check is switched on in the
                // judge configuration and the vehicle type's LB flag is exactly "Y".
                textBoxLBPD.Text = Form1.judgeconfigdata.Lbheight && CLLXmodel.LB == "Y" ? carInfDetected.LBPD : "/";
                // Segment [3] is the overall axle verdict that saveCarDetected appends. YL4 must
                // have at least four ';' segments, or this line throws.
                textBoxZJPD.Text = carInfDetected.YL4.Split(';')[3] == "" ? "/" : carInfDetected.YL4.Split(';')[3];

                // GCZBZL is stored as "error(percent%);verdict", so segment [1] is the verdict. A
                // bare ";" means both parts are empty and is shown as "/". A value without any ';'
                // would throw on index [1].
                textBoxZBZLPD.Text = carInfDetected.GCZBZL == ";" ? "/" : carInfDetected.GCZBZL.Split(';')[1];


                // The panel is moved to the stored childLocation before it becomes visible, so it
                // always opens in the same place.
                panel8.Location = childLocation;
                panel8.Visible = true;
               
              
            }
        }

         /// <summary>
         /// Closes the detail panel without saving and relocks every manual box. selectedid is left
         /// unchanged, so the manual-test and save handlers still target the last record opened.
         /// </summary>
         private void buttonCancelData_Click(object sender, EventArgs e)
         {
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

         /// <summary>
         /// Starts a hand measurement for the record chosen by the last double-click. The record is
         /// reloaded by selectedid, so the latest stored values are used rather than whatever the
         /// panel shows.
         /// </summary>
         private void buttonManulTest_Click(object sender, EventArgs e)
         {

            panelModifyReason.Visible = false;

            bool ISLWH = false;
           
             SYS_MODEL.recordModel carInfDetected = Form1.vcmlogin.getCarInfatDetectListByCLID(selectedid);
           string cllxcontentname = carInfDetected.CLLX.Split('_')[1];
            SYS_MODEL.cllxModel CLLXmodel = Form1.vcmlogin.getCllxContentByName(cllxcontentname);

            // isThisGc is set from whether the vehicle-type name contains 挂车. It is updated before
            // either check below can return, so it changes even when the manual test is refused.
            if (cllxcontentname.Contains("挂车"))
                isThisGc = true;
            else
                isThisGc = false;

            // In area 9 a record may be corrected only once. Any existing modification row for its
            // LSH blocks the manual test with a message, before the LWH check.
            if (Form1.backdata.Area == 9)
            {
                DataTable dt = Form1.vcmlogin.getAllModifyRecord(carInfDetected.LSH).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    MessageBox.Show("该车已经进行过修正，不能现进行修正");
                    return;
                }
            }


             // Manual measurement is offered only for records whose LWH flag is set. Otherwise a
             // message says that outline dimensions were not part of the inspection.
             ISLWH = carInfDetected.LWH;

           
            if (ISLWH)
             {
                 // The reason, password and user inputs are cleared so that each correction starts
                 // with empty entries.
                 textBoxReason.Text = "";
                 textBoxPassword.Text = "";
                 comboBoxUserName.Text = "";
                 // preData keeps the pre-correction dimensions as "L×W×H", for example
                 // "4500×1800×1500".
                 preData = carInfDetected.LENGTH + "×" + carInfDetected.WIDTH + "×" + carInfDetected.HEIGHT;

                 // int.Parse throws on empty or non-numeric text, and this handler has no catch.
                 // The stored LENGTH, WIDTH and HEIGHT must therefore be plain integers for any
                 // record with LWH set.
                 vehicleLength = int.Parse(carInfDetected.LENGTH);
                 vehicleHeight = int.Parse(carInfDetected.HEIGHT);
                 vehicleWidth = int.Parse(carInfDetected.WIDTH);
                 vehicleheight = int.Parse(carInfDetected.HEIGHT);

                 // The pre* fields keep the starting dimensions next to the working vehicle*
                 // fields.
                 prelength = vehicleLength;
                 prewidth = vehicleWidth;
                 preheight = vehicleheight;

                 // YL3 (".\contour\...") loses its leading "." before it is appended to the startup
                 // path, as in the message below; Windows drops the dot left in "startup.\contour",
                 // Mono does not.
                 if (!init_dataManual(Application.StartupPath + carInfDetected.YL3.Remove(0, 1)))
                 {
                     MessageBox.Show("没有找到数据文件" + Application.StartupPath + carInfDetected.YL3.Remove(0, 1) + ",不能进行人工测量");
                 }
                 else
                 {
                     // The panels are switched only when init_dataManual succeeds. On failure
                     // panel8 stays open and only the message appears. On success length mode is
                     // selected and img1manual is shown in the manual panel.
                     panel8.Visible = false;
                     radioButtonLength.Checked = true;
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

         /// <summary>
         /// Recomputes every judged quantity of model from the panel's text boxes and writes the
         /// record back through saveCarDetect. The whole body sits in one try. A conversion
         /// failure, such as "/" or blank text in a box that gets converted, jumps to the catch,
         /// shows the format-error message and skips the save call. Fields already set on model
         /// before the failure stay changed on that in-memory object.
         /// </summary>
         private void saveCarDetected(SYS_MODEL.recordModel model)
         {
             bool ISPASS;
             try
             {
                 // PDJG is derived only from the length, width, height and ZBZL verdicts. The LB
                 // and ZJ verdicts go into their own fields and never clear ISPASS.
                 ISPASS = true;
                 double a_abserrorvalueL = 0;
                 double a_abserrorvalueW = 0;
                 double a_abserrorvalueH = 0;
                 double a_relativeerrorvalueL = 0;
                 double a_relativeerrorvalueW = 0;
                 double a_relativeerrorvalueH = 0;

                 double a_abserrorvalueLbL = 0;
                 double a_abserrorvalueLbR = 0;
                 double a_relativeerrorvalueLbL = 0;
                 double a_relativeerrorvalueLbR = 0;

                 double a_abserrorvalueZj1 = 0;
                 double a_abserrorvalueZj2 = 0;
                 double a_abserrorvalueZj3 = 0;
                 double a_abserrorvalueZj4 = 0;
                 double a_relativeerrorvalueZj1 = 0;
                 double a_relativeerrorvalueZj2 = 0;
                 double a_relativeerrorvalueZj3 = 0;
                 double a_relativeerrorvalueZj4 = 0;

                 double relativeerrorvaluezzbzl = 0;
                 double abserrorvaluezzbzl = 0;

                 string zj1bz;
                 string zj2bz ;
                 string zj3bz ;
                 string zj4bz;

                 string zj1Measured;
                 string zj2Measured;
                 string zj3Measured;
                 string zj4Measured;

                 string zj1WC;
                 string zj2WC ;
                 string zj3WC ;
                 string zj4WC;

                 string judge_length_data;
                 string judge_width_data;
                 string judge_height_data;
                 string judge_zj1;
                 string judge_zj2;
                 string judge_zj3;
                 string judge_zj4;
                 string judge_lb_left;
                 string judge_lb_right;
                 string judge_zj_all;
                 string judge_zzbzl;


                 string judge_hwsb_length;
                 string judge_hwsb_width;
                 string judge_hwsb_height;
                 string judge_hwsb;

                 // The hand-entered dimensions are stored as typed, before any check runs, even
                 // when no standard exists for them.
                 model.LENGTH = textBoxManualLength.Text;
                 model.WIDTH = textBoxManualWidth.Text;
                 model.HEIGHT = textBoxManualHeight.Text;



                 // Errors are computed only when a standard string exists. The absolute error is
                 // the hand value minus the standard. The relative error is that difference times
                 // 100 over the standard, rounded to one decimal. Example: 4530 against 4500 gives
                 // 30 and 0.7, stored as "30(0.7%)". A standard of 0 does not throw, because the
                 // division is done in double.
                 if (model.LENGTHBZ != "")
                 {

                     a_abserrorvalueL = (Convert.ToInt32(textBoxManualLength.Text)) - Convert.ToInt32(textBoxLengthBz.Text);
                     a_relativeerrorvalueL = Math.Round(a_abserrorvalueL * 100 / (Convert.ToInt32(textBoxLengthBz.Text) * 1.0), 1);
                     // The Length switch turns judging on. When it is off, judgeData returns "",
                     // so LENGTHPD is blank and ISPASS is untouched. cx is model.YL1: "车辆年检"
                     // selects the annual-inspection limits and any other value selects the xc
                     // limits.
                     judge_length_data = judgeData((int)a_abserrorvalueL, a_relativeerrorvalueL, Form1.judgeconfigdata.Length, model.YL1);

                     if (judge_length_data == "不合格") ISPASS = false;

                     model.LENGTHWC = a_abserrorvalueL.ToString() + "(" + a_relativeerrorvalueL.ToString() + "%)";
                     model.LENGTHPD = judge_length_data;

                 }

                 // Width follows the same steps as length, using the Width switch and the width
                 // standard box.
                 if (model.WIDTHBZ != "")
                 {
                     a_abserrorvalueW = (Convert.ToInt32(textBoxManualWidth.Text)) - Convert.ToInt32(textBoxWidthBz.Text);
                     a_relativeerrorvalueW = Math.Round(a_abserrorvalueW * 100 / (Convert.ToInt32(textBoxWidthBz.Text) * 1.0), 1);
                     judge_width_data = judgeData((int)a_abserrorvalueW, a_relativeerrorvalueW, Form1.judgeconfigdata.Width, model.YL1);

                     if (judge_width_data == "不合格") ISPASS = false;

                     model.WIDTHWC = a_abserrorvalueW + "(" + a_relativeerrorvalueW + "%)";
                     model.WIDTHPD = judge_width_data;


                 }


                 // Height follows the same steps, using the Height switch and the height standard
                 // box.
                 if (model.HEIGHTBZ != "")
                 {
                     a_abserrorvalueH = (Convert.ToInt32(textBoxManualHeight.Text)) - Convert.ToInt32(textBoxHeightBz.Text);
                     a_relativeerrorvalueH = Math.Round(a_abserrorvalueH * 100 / (Convert.ToInt32(textBoxHeightBz.Text) * 1.0), 1);
                     judge_height_data = judgeData((int)a_abserrorvalueH, a_relativeerrorvalueH, Form1.judgeconfigdata.Height, model.YL1);

                     if (judge_height_data == "不合格") ISPASS = false;

                     model.HEIGHTWC = a_abserrorvalueH + "(" + a_relativeerrorvalueH + "%)";
                     model.HEIGHTPD = judge_height_data;
                 }

                 // LB is checked only when the record has LB set and a standard is shown. Both
                 // sides are measured against the one LBBZ value. LBWC stores them as
                 // "left(%)/right(%)"; for a standard of 500 with sides 495 and 503 that is
                 // "-5(-1%)/3(0.6%)".
                 if (textBoxLbbz.Text != "/" && model.LB)
                 {

                     model.LBLEFT = textBoxManualLeftLb.Text;
                     model.LBRIGHT = textBoxManualRightLb.Text;

                     a_abserrorvalueLbL = (Convert.ToInt32(textBoxManualLeftLb.Text)) - Convert.ToInt32(textBoxLbbz.Text);
                     a_abserrorvalueLbR = (Convert.ToInt32(textBoxManualRightLb.Text)) - Convert.ToInt32(textBoxLbbz.Text);

                     a_relativeerrorvalueLbL = Math.Round(a_abserrorvalueLbL * 100 / (Convert.ToInt32(textBoxLbbz.Text) * 1.0), 1);
                     a_relativeerrorvalueLbR = Math.Round(a_abserrorvalueLbR * 100 / (Convert.ToInt32(textBoxLbbz.Text) * 1.0), 1);

                     model.LBWC = a_abserrorvalueLbL.ToString()+ "(" + a_relativeerrorvalueLbL.ToString() + "%)/" + a_abserrorvalueLbR.ToString() + "(" + a_relativeerrorvalueLbR + "%)";


                     // judgeLbData always gets isjudge true here. Either side failing makes LBPD
                     // 不合格.
                     judge_lb_left = judgeLbData((int)a_abserrorvalueLbL, a_relativeerrorvalueLbL, true, model.YL1);
                     judge_lb_right = judgeLbData((int)a_abserrorvalueLbR, a_relativeerrorvalueLbR, true, model.YL1);

                     if (judge_lb_left == "不合格" || judge_lb_right == "不合格")
                         judge_hwsb = "不合格";
                     else
                         judge_hwsb = "合格";

                     model.LBPD = judge_hwsb;

                 }

                 // When ZJ is set, YL4 is rebuilt from the four axle boxes. An axle whose standard
                 // shows "/" is left blank in the measured, standard and error lists and gets a
                 // blank verdict. When ZJ is not set, YL4 keeps its stored value.
                 if (model.ZJ)
                 {
                     if (textBoxZJ1BZ.Text != "/")
                     {
                         zj1bz = textBoxZJ1BZ.Text;

                         zj1Measured = textBoxManualZj1.Text;
                         a_abserrorvalueZj1 = (Convert.ToInt32(zj1Measured)) - Convert.ToInt32(zj1bz);
                         a_relativeerrorvalueZj1 = Math.Round(a_abserrorvalueZj1 * 100 / (Convert.ToInt32(zj1bz) * 1.0), 1);
                         zj1WC = a_abserrorvalueZj1.ToString() + "(" + a_relativeerrorvalueZj1.ToString() + "%)";

                         // judgeZjData always gets isjudge true here, with YL1 as the category, as
                         // for the dimensions.
                         judge_zj1 = judgeZjData((int)a_abserrorvalueZj1, a_relativeerrorvalueZj1, true, model.YL1);
                     }
                     else
                     {
                         zj1bz = "";
                         zj1Measured = "";
                         zj1WC = "";

                         judge_zj1 = "";
                     }

                     if (textBoxZJ2BZ.Text != "/")
                     {
                         zj2bz = textBoxZJ2BZ.Text;

                         zj2Measured = textBoxManualZj2.Text;
                         a_abserrorvalueZj2 = (Convert.ToInt32(zj2Measured)) - Convert.ToInt32(zj2bz);
                         a_relativeerrorvalueZj2 = Math.Round(a_abserrorvalueZj2 * 100 / (Convert.ToInt32(zj2bz) * 1.0), 1);
                         zj2WC = a_abserrorvalueZj2.ToString() + "(" + a_relativeerrorvalueZj2.ToString() + "%)";

                         judge_zj2 = judgeZjData((int)a_abserrorvalueZj2, a_relativeerrorvalueZj2, true, model.YL1);
                     }
                     else
                     {
                         zj2bz = "";
                         zj2Measured = "";
                         zj2WC = "";

                         judge_zj2 = "";
                     }


                     if (textBoxZJ3BZ.Text != "/")
                     {
                         zj3bz = textBoxZJ3BZ.Text;

                         zj3Measured = textBoxManualZj3.Text;
                         a_abserrorvalueZj3 = (Convert.ToInt32(zj3Measured)) - Convert.ToInt32(zj3bz);
                         a_relativeerrorvalueZj3 = Math.Round(a_abserrorvalueZj3 * 100 / (Convert.ToInt32(zj3bz) * 1.0), 1);
                         zj3WC = a_abserrorvalueZj3.ToString() + "(" + a_relativeerrorvalueZj3.ToString() + "%)";

                         judge_zj3 = judgeZjData((int)a_abserrorvalueZj3, a_relativeerrorvalueZj3, true, model.YL1);
                     }
                     else
                     {
                         zj3bz = "";
                         zj3Measured = "";
                         zj3WC = "";

                         judge_zj3 = "";
                     }

                     if (textBoxZJ4BZ.Text != "/")
                     {
                         zj4bz = textBoxZJ4BZ.Text;

                         zj4Measured = textBoxManualZj4.Text;
                         a_abserrorvalueZj4 = (Convert.ToInt32(zj4Measured)) - Convert.ToInt32(zj4bz);
                         a_relativeerrorvalueZj4 = Math.Round(a_abserrorvalueZj4 * 100 / (Convert.ToInt32(zj4bz) * 1.0), 1);
                         zj4WC = a_abserrorvalueZj4.ToString() + "(" + a_relativeerrorvalueZj4.ToString() + "%)";

                         judge_zj4 = judgeZjData((int)a_abserrorvalueZj4, a_relativeerrorvalueZj4, true, model.YL1);
                     }
                     else
                     {
                         zj4bz = "";
                         zj4Measured = "";
                         zj4WC = "";
                         zj4Measured = "";

                         judge_zj4 = "";
                     }

                     // A blank verdict counts as a pass, so when no axle has a standard the
                     // overall result is 合格.
                     if (judge_zj1 == "不合格" || judge_zj2 == "不合格" || judge_zj3 == "不合格" || judge_zj4 == "不合格")
                         judge_zj_all = "不合格";
                     else
                         judge_zj_all = "合格";





                     // Rebuilds YL4 in the layout dataGrid_waitcar_DoubleClick reads back: the
                     // measured values, standards and errors are each joined by '/', the overall
                     // verdict is appended, and all four segments are joined by ';'. Example with
                     // two axles: "1850/1300//;1800/1300//;50(2.8%)/0(0%)//;合格".
                     model.YL4 = zj1Measured + "/" + zj2Measured + "/" + zj3Measured + "/" + zj4Measured + ";" + zj1bz + "/" + zj2bz + "/" + zj3bz + "/" + zj4bz + ";" + zj1WC + "/" + zj2WC + "/" + zj3WC + "/" + zj4WC + ";" + judge_zj_all;
                 }

                 // ZCZBZL always takes the manual box text, even "/", whether or not the check
                 // below runs.
                 model.ZCZBZL = textBoxManulZbzl.Text;

                 // The ZBZL check runs when the record has ZBZL set and a standard is shown. It
                 // passes model.CLLX rather than YL1 as the category to judgeZzData. GCZBZL is
                 // stored as "error(percent%);verdict", the form the double-click handler splits
                 // to show the verdict. For example, 1020 against 1000 gives "20(2%);" followed by
                 // the verdict.
                 if (model.ZBZL && textBoxZBZLBZ.Text != "/")
                 {
                     abserrorvaluezzbzl = Convert.ToInt32(textBoxManulZbzl.Text) - Convert.ToInt32(textBoxZBZLBZ.Text);

                     relativeerrorvaluezzbzl = Math.Round(abserrorvaluezzbzl * 100 / (Convert.ToInt32(textBoxZBZLBZ.Text) * 1.0), 1);

                     judge_zzbzl = judgeZzData((int)abserrorvaluezzbzl, relativeerrorvaluezzbzl, true, model.CLLX);

                     model.QYCZBZL = model.QYCZBZL;

                     model.GCZBZL = abserrorvaluezzbzl + "(" + relativeerrorvaluezzbzl + "%);" + judge_zzbzl;

                     model.ZCZBZL = textBoxManulZbzl.Text;

                     if (judge_zzbzl == "不合格")
                         ISPASS = false;

                 }

                 // Example: if length fails and every other judged item passes, PDJG is 不合格. If
                 // nothing was judged, it stays 合格.
                 model.PDJG = ISPASS ? "合格" : "不合格";

                 // HX values are copied as typed, and only when the record has HX set, matching
                 // the boxes that the double-click handler left editable.
                 if (model.HX)
                 {
                     model.HXLENGTH = textBoxHxlength.Text;
                     model.HXWIDTH = textBoxHxwidth.Text;
                     model.HXHEIGHT = textBoxHxheight.Text;
                 }

                 // saveCarDetect's boolean result picks the success message or the check-your-data
                 // message. A false result does not throw, so the catch only covers exceptions
                 // raised before or during this call.
                 if (Form1.vcmlogin.saveCarDetect(model))
                     MessageBox.Show("保存成功");
                 else
                     MessageBox.Show("保存失败,请检查数据是否正确");
             }
             catch
             {
                 MessageBox.Show("保存失败,数据格式有误");
             }

         }

        /// <summary>
        /// Saves the record chosen by the last double-click, then re-runs the double-click handler
        /// so the panel shows the stored values, and then runs the history handler. The reload
        /// reads selectID[0], the grid's current selection, not selectedid. The last steps relock
        /// the manual boxes and hide the manual-test button after the reload has set it from
        /// EnableManual, so it ends up hidden.
        /// </summary>
        private void buttonSaveData_Click(object sender, EventArgs e)
         {
              // A fresh copy is loaded so saveCarDetected starts from the stored record. Its CLLX
              // must contain an underscore, or the split throws before anything is saved.
              SYS_MODEL.recordModel carInfDetected = Form1.vcmlogin.getCarInfatDetectListByCLID(selectedid);
           string cllxcontentname = carInfDetected.CLLX.Split('_')[1];
            SYS_MODEL.cllxModel CLLXmodel = Form1.vcmlogin.getCllxContentByName(cllxcontentname);

             saveCarDetected(carInfDetected);
             dataGrid_waitcar_DoubleClick(sender, e);
             buttonCheckInHistory_Click(sender,e);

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

         /// <summary>
         /// Returns 合格 when the absolute length error fits the band chosen by zzl: the light limit
         /// below 4500, the middle limit below 12000, and the heavy limit otherwise. Each band's
         /// upper bound is exclusive, so zzl 4500 uses the middle limit. An error equal to its
         /// limit passes, and the error's sign is ignored.
         /// </summary>
         private string judgeLengthData(int abserrorvalue, int zzl)
         {
             if (zzl < 4500)
             {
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
         /// <summary>
         /// Uses the same zzl bands and pass-at-limit rule as judgeLengthData, with the light,
         /// middle and heavy width limits.
         /// </summary>
         private string judgeWidthData(int abserrorvalue, int zzl)
         {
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

         /// <summary>
         /// Uses the same zzl bands and pass-at-limit rule as judgeLengthData, with the light,
         /// middle and heavy height limits.
         /// </summary>
         private string judgeHeightData(int abserrorvalue, int zzl)
         {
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


        /// <summary>
        /// Judges one dimension error against the configured limits. With isjudge false it returns
        /// "", which callers treat as neither a pass nor a fail. Signs are dropped first, so -30
        /// and 30 are judged alike. An error then fails only when it is strictly greater than its
        /// limit. cx equal to 车辆年检 picks the annual limits and switches; any other value, including
        /// an empty string, picks the xc set.
        /// </summary>
        private string judgeData(int abserrorvalue, double relativeerrorvalue, bool isjudge, string cx)
         {

             if (isjudge == true)
             {
                 abserrorvalue = Math.Abs(abserrorvalue);
                 relativeerrorvalue = Math.Abs(relativeerrorvalue);

                 bool ISABSERROR = true;
                 bool ISRELATIVEERROR = true;

                 // Both sets follow the same rule. With both errors enabled, IsAbsAndRelative
                 // requires both to be within limits; otherwise either one is enough. With only
                 // one enabled, only that one counts. With neither enabled, the result is always
                 // 合格. Example with limits 50 and 1.0: an error of 60 at 0.8% fails under AND but
                 // passes under OR.
                 if (cx == "车辆年检")
                 {
                     if (abserrorvalue > Form1.judgeconfigdata.AbsErrorValue)
                         ISABSERROR = false;
                     if (relativeerrorvalue >  Form1.judgeconfigdata.RelativeErrorValue)
                         ISRELATIVEERROR = false;
                     if (Form1.judgeconfigdata.IsAbsAndRelative)//绝对值和相对值关系
                     {
                         if( Form1.judgeconfigdata.AbsErrorEnable &&  Form1.judgeconfigdata.RelativeErrorEnable)
                         {
                             if (ISABSERROR && ISRELATIVEERROR)
                                 return "合格";
                             else
                                 return "不合格";
                         }
                         else if (!Form1.judgeconfigdata.AbsErrorEnable && Form1.judgeconfigdata.RelativeErrorEnable)
                         {
                             if (ISRELATIVEERROR)
                                 return "合格";
                             else
                                 return "不合格";
                         }
                         else if(Form1.judgeconfigdata.AbsErrorEnable && !Form1.judgeconfigdata.RelativeErrorEnable)
                         {
                             if (ISABSERROR)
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
                             if (ISABSERROR || ISRELATIVEERROR)
                                 return "合格";
                             else
                                 return "不合格";
                         }
                         else if (!Form1.judgeconfigdata.AbsErrorEnable && Form1.judgeconfigdata.RelativeErrorEnable)
                         {
                             if (ISRELATIVEERROR)
                                 return "合格";
                             else
                                 return "不合格";
                         }
                         else if (Form1.judgeconfigdata.AbsErrorEnable && !Form1.judgeconfigdata.RelativeErrorEnable)
                         {
                             if (ISABSERROR)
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
                     // The xc limits and switches apply exactly the same enable and AND/OR rules
                     // as the annual branch above.
                     if (abserrorvalue > Form1.judgeconfigdata.xcAbsErrorValue)
                         ISABSERROR = false;
                     if (relativeerrorvalue > Form1.judgeconfigdata.xcRelativeErrorValue)
                         ISRELATIVEERROR = false;
                     if (Form1.judgeconfigdata.xcIsAbsAndRelative)//绝对值和相对值关系
                     {
                         if (Form1.judgeconfigdata.xcAbsErrorEnable && Form1.judgeconfigdata.xcRelativeErrorEnable)
                         {
                             if (ISABSERROR && ISRELATIVEERROR)
                                 return "合格";
                             else
                                 return "不合格";
                         }
                         else if (!Form1.judgeconfigdata.xcAbsErrorEnable && Form1.judgeconfigdata.xcRelativeErrorEnable)
                         {
                             if (ISRELATIVEERROR)
                                 return "合格";
                             else
                                 return "不合格";
                         }
                         else if (Form1.judgeconfigdata.xcAbsErrorEnable && !Form1.judgeconfigdata.xcRelativeErrorEnable)
                         {
                             if (ISABSERROR)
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
                             if (ISABSERROR || ISRELATIVEERROR)
                                 return "合格";
                             else
                                 return "不合格";
                         }
                         else if (!Form1.judgeconfigdata.xcAbsErrorEnable && Form1.judgeconfigdata.xcRelativeErrorEnable)
                         {
                             if (ISRELATIVEERROR)
                                 return "合格";
                             else
                                 return "不合格";
                         }
                         else if (Form1.judgeconfigdata.xcAbsErrorEnable && !Form1.judgeconfigdata.xcRelativeErrorEnable)
                         {
                             if (ISABSERROR)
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

         //重载判定尺寸相关函数
         private string judgeData(int abserrorvalue, double relativeerrorvalue, bool isjudge, string cx, int standardvalue, int lx)
         {

             // This overload adds the standard value and lx. For annual inspections with lx 1, 2
             // or 3 (length, width, height), the limit is a configured percentage of the standard
             // plus a base value. Only the absolute error is compared there; the relative error is
             // ignored. Any other lx, and every non-annual case, falls back to the same rules as
             // the four-argument judgeData.
             if (isjudge == true)
             {
                 abserrorvalue = Math.Abs(abserrorvalue);
                 relativeerrorvalue = Math.Abs(relativeerrorvalue);

                 bool ISABSERROR = true;
                 bool ISRELATIVEERROR = true;

                 if (cx == "车辆年检")
                 {
                     //添加安顺判定方式，限值=基本限值+参考尺寸*比率
                     #region 安顺判定方式
                     if (lx == 1)
                     {
                         // Example: asbz_lengthrel 1 and a standard of 4550 give 45.5, which the
                         // int cast truncates to 45. Adding an asbz_lengthabs of 50 gives a limit
                         // of 95, so an error of 95 passes and 96 fails. The error, the limit and
                         // the verdict are written to the log before returning.
                         int LimitLengthError = (int)(Form1.judgeconfigdata.asbz_lengthrel * standardvalue * 0.01) + Form1.judgeconfigdata.asbz_lengthabs;
                         INIIO.saveLogInf("安顺长度误差为：" + abserrorvalue.ToString("0"));
                         INIIO.saveLogInf("安顺长度限值为：" + LimitLengthError.ToString("0"));
                         if (abserrorvalue > LimitLengthError)
                         {
                             INIIO.saveLogInf("安顺长度判定：不合格");
                             return "不合格";
                         }
                         else
                         {
                             INIIO.saveLogInf("安顺长度判定：合格"); 
                             return "合格";
                         }
                     }
                     else if (lx == 2)
                     {
                         // Width uses its own percentage and base, with the same truncation,
                         // comparison and logging as length.
                         int LimitWidthError = (int)(Form1.judgeconfigdata.asbz_widthrel * standardvalue * 0.01) + Form1.judgeconfigdata.asbz_widthabs;
                         INIIO.saveLogInf("安顺宽度误差为：" + abserrorvalue.ToString("0"));
                         INIIO.saveLogInf("安顺宽度限值为：" + LimitWidthError.ToString("0"));
                         if (abserrorvalue > LimitWidthError)
                         {
                             INIIO.saveLogInf("安顺宽度判定：不合格");
                             return "不合格";
                         }
                         else
                         {
                             INIIO.saveLogInf("安顺宽度判定：合格"); 
                             return "合格";
                         }
                     }
                     else if (lx == 3)
                     {
                         // Height uses its own percentage and base, with the same truncation,
                         // comparison and logging as length.
                         int LimitHeightError = (int)(Form1.judgeconfigdata.asbz_heightrel * standardvalue * 0.01) + Form1.judgeconfigdata.asbz_heightabs;
                         INIIO.saveLogInf("安顺高度误差为：" + abserrorvalue.ToString("0"));
                         INIIO.saveLogInf("安顺高度限值为：" + LimitHeightError.ToString("0"));
                         if (abserrorvalue > LimitHeightError)
                         {
                             INIIO.saveLogInf("安顺高度判定：不合格");
                             return "不合格";
                         }
                         else
                         {
                             INIIO.saveLogInf("安顺高度判定：合格"); 
                             return "合格";
                         }
                     }
                     #endregion
                     else
                     {
                         // Reached only for annual inspections with an lx other than 1 to 3.
                         // standardvalue plays no part here, and the usual enable and AND/OR rules
                         // apply.
                         if (abserrorvalue > Form1.judgeconfigdata.AbsErrorValue)
                             ISABSERROR = false;
                         if (relativeerrorvalue > Form1.judgeconfigdata.RelativeErrorValue)
                             ISRELATIVEERROR = false;
                         if (Form1.judgeconfigdata.IsAbsAndRelative)//绝对值和相对值关系
                         {
                             if (Form1.judgeconfigdata.AbsErrorEnable && Form1.judgeconfigdata.RelativeErrorEnable)
                             {
                                 if (ISABSERROR && ISRELATIVEERROR)
                                     return "合格";
                                 else
                                     return "不合格";
                             }
                             else if (!Form1.judgeconfigdata.AbsErrorEnable && Form1.judgeconfigdata.RelativeErrorEnable)
                             {
                                 if (ISRELATIVEERROR)
                                     return "合格";
                                 else
                                     return "不合格";
                             }
                             else if (Form1.judgeconfigdata.AbsErrorEnable && !Form1.judgeconfigdata.RelativeErrorEnable)
                             {
                                 if (ISABSERROR)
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
                                 if (ISABSERROR || ISRELATIVEERROR)
                                     return "合格";
                                 else
                                     return "不合格";
                             }
                             else if (!Form1.judgeconfigdata.AbsErrorEnable && Form1.judgeconfigdata.RelativeErrorEnable)
                             {
                                 if (ISRELATIVEERROR)
                                     return "合格";
                                 else
                                     return "不合格";
                             }
                             else if (Form1.judgeconfigdata.AbsErrorEnable && !Form1.judgeconfigdata.RelativeErrorEnable)
                             {
                                 if (ISABSERROR)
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
                     // Non-annual records ignore both lx and standardvalue and use the xc limits,
                     // exactly as the four-argument judgeData does.
                     if (abserrorvalue > Form1.judgeconfigdata.xcAbsErrorValue)
                         ISABSERROR = false;
                     if (relativeerrorvalue > Form1.judgeconfigdata.xcRelativeErrorValue)
                         ISRELATIVEERROR = false;
                     if (Form1.judgeconfigdata.xcIsAbsAndRelative)//绝对值和相对值关系
                     {
                         if (Form1.judgeconfigdata.xcAbsErrorEnable && Form1.judgeconfigdata.xcRelativeErrorEnable)
                         {
                             if (ISABSERROR && ISRELATIVEERROR)
                                 return "合格";
                             else
                                 return "不合格";
                         }
                         else if (!Form1.judgeconfigdata.xcAbsErrorEnable && Form1.judgeconfigdata.xcRelativeErrorEnable)
                         {
                             if (ISRELATIVEERROR)
                                 return "合格";
                             else
                                 return "不合格";
                         }
                         else if (Form1.judgeconfigdata.xcAbsErrorEnable && !Form1.judgeconfigdata.xcRelativeErrorEnable)
                         {
                             if (ISABSERROR)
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
                             if (ISABSERROR || ISRELATIVEERROR)
                                 return "合格";
                             else
                                 return "不合格";
                         }
                         else if (!Form1.judgeconfigdata.xcAbsErrorEnable && Form1.judgeconfigdata.xcRelativeErrorEnable)
                         {
                             if (ISRELATIVEERROR)
                                 return "合格";
                             else
                                 return "不合格";
                         }
                         else if (Form1.judgeconfigdata.xcAbsErrorEnable && !Form1.judgeconfigdata.xcRelativeErrorEnable)
                         {
                             if (ISABSERROR)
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

         /// <summary>
         /// Judges an axle-related error. It uses the zj limits for annual inspections and the xczj
         /// limits otherwise, with the same enable and AND/OR rules as judgeData. With isjudge
         /// false it returns "", which saveCarDetected's overall axle verdict treats as a pass.
         /// </summary>
         private string judgeZjData(int abserrorvalue, double relativeerrorvalue, bool isjudge, string cx)
         {

             if (isjudge == true)
             {
                 abserrorvalue = Math.Abs(abserrorvalue);
                 relativeerrorvalue = Math.Abs(relativeerrorvalue);

                 bool ISABSERROR = true;
                 bool ISRELATIVEERROR = true;

                 if (cx == "车辆年检")
                 {
                     if (abserrorvalue > Form1.judgeconfigdata.zjAbsErrorValue)
                         ISABSERROR = false;
                     if (relativeerrorvalue > Form1.judgeconfigdata.zjRelativeErrorValue)
                         ISRELATIVEERROR = false;
                     // Example with zjAbsErrorValue 30 and zjRelativeErrorValue 2: an error of 50
                     // at 2.8% fails under both AND and OR, since both values exceed their limits.
                     // An error of 20 at 2.5% passes only under OR.
                     if (Form1.judgeconfigdata.zjIsAbsAndRelative)//绝对值和相对值关系
                     {
                         if (Form1.judgeconfigdata.zjAbsErrorEnable && Form1.judgeconfigdata.zjRelativeErrorEnable)
                         {
                             if (ISABSERROR && ISRELATIVEERROR)
                                 return "合格";
                             else
                                 return "不合格";
                         }
                         else if (!Form1.judgeconfigdata.zjAbsErrorEnable && Form1.judgeconfigdata.zjRelativeErrorEnable)
                         {
                             if (ISRELATIVEERROR)
                                 return "合格";
                             else
                                 return "不合格";
                         }
                         else if (Form1.judgeconfigdata.zjAbsErrorEnable && !Form1.judgeconfigdata.zjRelativeErrorEnable)
                         {
                             if (ISABSERROR)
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
                             if (ISABSERROR || ISRELATIVEERROR)
                                 return "合格";
                             else
                                 return "不合格";
                         }
                         else if (!Form1.judgeconfigdata.zjAbsErrorEnable && Form1.judgeconfigdata.zjRelativeErrorEnable)
                         {
                             if (ISRELATIVEERROR)
                                 return "合格";
                             else
                                 return "不合格";
                         }
                         else if (Form1.judgeconfigdata.zjAbsErrorEnable && !Form1.judgeconfigdata.zjRelativeErrorEnable)
                         {
                             if (ISABSERROR)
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
                     // The xczj set applies whenever cx is anything other than 车辆年检, including an
                     // empty category.
                     if (abserrorvalue > Form1.judgeconfigdata.xczjAbsErrorValue)
                         ISABSERROR = false;
                     if (relativeerrorvalue > Form1.judgeconfigdata.xczjRelativeErrorValue)
                         ISRELATIVEERROR = false;
                     if (Form1.judgeconfigdata.xczjIsAbsAndRelative)//绝对值和相对值关系
                     {
                         if (Form1.judgeconfigdata.xczjAbsErrorEnable && Form1.judgeconfigdata.xczjRelativeErrorEnable)
                         {
                             if (ISABSERROR && ISRELATIVEERROR)
                                 return "合格";
                             else
                                 return "不合格";
                         }
                         else if (!Form1.judgeconfigdata.xczjAbsErrorEnable && Form1.judgeconfigdata.xczjRelativeErrorEnable)
                         {
                             if (ISRELATIVEERROR)
                                 return "合格";
                             else
                                 return "不合格";
                         }
                         else if (Form1.judgeconfigdata.xczjAbsErrorEnable && !Form1.judgeconfigdata.xczjRelativeErrorEnable)
                         {
                             if (ISABSERROR)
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
                             if (ISABSERROR || ISRELATIVEERROR)
                                 return "合格";
                             else
                                 return "不合格";
                         }
                         else if (!Form1.judgeconfigdata.xczjAbsErrorEnable && Form1.judgeconfigdata.xczjRelativeErrorEnable)
                         {
                             if (ISRELATIVEERROR)
                                 return "合格";
                             else
                                 return "不合格";
                         }
                         else if (Form1.judgeconfigdata.xczjAbsErrorEnable && !Form1.judgeconfigdata.xczjRelativeErrorEnable)
                         {
                             if (ISABSERROR)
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
                 // saveCarDetected always passes isjudge true, so a blank axle verdict there comes
                 // from a "/" standard and not from this branch.
                 return "";
             }
         }
    }
}
