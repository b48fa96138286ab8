/*
 * Checks what the operator typed for a vehicle waiting to be inspected and turns it into a
 * SYS_MODEL.carWaitModel. checkLocalCarWait builds and returns that model, or null after showing a
 * message. buttonSave_Click runs its own, slightly different checks, then inserts or updates the
 * record through vcmlogin and refreshes the waiting list with init_waitList. buttonNext_Click
 * resets the inputs for the next vehicle, and the Validating and KeyPress handlers keep numeric
 * boxes to digits. textBoxZJ1_TextChanged keeps the wheelbase total box in step with the five
 * wheelbase boxes. checkLocalCarWait also writes the form fields daleizzbz and daleiczs as a side
 * effect.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Emgu.CV;
using System.Timers;//引用定时器命名空间
using Emgu.CV.Structure;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Management;

namespace vehicleContour
{
    public partial class Form1: Form
    {
        //检测数据检查
        private SYS_MODEL.carWaitModel checkLocalCarWait()
        {
            // Checks run in a fixed order and stop at the first failure. Each failure shows a
            // message box and returns null, so callers must test the result before using it.
            SYS_MODEL.carWaitModel mo = new SYS_MODEL.carWaitModel();
            mo.STATIONID = stationid;
            // The vehicle type text is expected as "code_name". For example, "H21_中型普通货车" splits
            // to give "中型普通货车" at index 1. Text without an underscore makes [1] throw
            // IndexOutOfRangeException, and because this line is outside the try, the catch below
            // does not handle it.
            SYS_MODEL.cllxModel  cmod = vcmlogin.getCllxContentByName(comboBoxCLLX.Text.Split('_')[1]);

            mo.CLHP = comboBoxCLPH.Text;
            mo.VIN = textBoxVIN.Text;
            mo.CLLX = comboBoxCLLX.Text;
            mo.CZ = textBoxCZ.Text;

            int total = 0;
            int zsTemp = 0;

            // Any int.Parse in this block throws on non-numeric or out-of-range text, and the
            // catch turns that into one generic format message and a null result. Blank boxes are
            // skipped, so only filled dimensions must be nonzero. int.Parse accepts a sign, so
            // text such as "-5" passes these checks.
            try
            {
                //long、宽、高
                if (textBoxLENGTH.Text != "")
                {
                    int wf = int.Parse(textBoxLENGTH.Text);
                    if(wf==0)
                    {
                        MessageBox.Show("长度不能为0");
                        return null;
                    }
                }

                if (textBoxWIDTH.Text != "")
                {
                    int wf = int.Parse(textBoxWIDTH.Text);
                    if (wf == 0)
                    {
                        MessageBox.Show("宽度不能为0");
                        return null;
                    }
                }

                if (textBoxHEIGHT.Text != "")
                {
                    int wf = int.Parse(textBoxHEIGHT.Text);
                    if (wf == 0)
                    {
                        MessageBox.Show("高度不能为0");
                        return null;
                    }
                }

                //栏板高度
                if (textBoxLbHeight.Text != "")
                {
                    int wf = int.Parse(textBoxLbHeight.Text);
                    if (wf == 0)
                    {
                        MessageBox.Show("栏板高度不能为0");
                        return null;
                    }
                }

                //动力车
                mo.YL7 = "";
                // When the towing box is editable, its meaning depends on backdata.GcTestStyle.
                // With 0 it holds the tractor plate, which is mandatory. With any other value it
                // holds a numeric tractor curb mass, which is optional.
                if (!textBoxQYCPH.ReadOnly)
                {
                    if (backdata.GcTestStyle == 0)//带头
                    {
                        if (textBoxQYCPH.Text == "")
                        {
                            MessageBox.Show("挂车必须填写检测时提供动力的牵引车牌号");
                            return null;
                        }
                        else
                            mo.CLHP = mo.CLHP + "(" + textBoxQYCPH.Text + "牵)";
                    }
                    else
                    {
                        if (textBoxQYCPH.Text != "")
                        {
                            int wf = int.Parse(textBoxQYCPH.Text);
                            // YL7 is assigned before the zero test, but a zero value returns null,
                            // so the assignment never reaches a caller.
                            mo.YL7 = textBoxQYCPH.Text;
                            if (wf == 0)
                            {
                                MessageBox.Show("牵引车整备质量不能为0");
                                return null;
                            }
                        }
                    }
                }

                //轴距1、2、3、4、5
                if (textBoxZJ1.Text != "")
                {
                    int wf = int.Parse(textBoxZJ1.Text);
                    if (wf == 0)
                    {
                        MessageBox.Show("轴距1不能为0");
                        return null;
                    }
                }

                if (textBoxZJ2.Text != "")
                {
                    int wf = int.Parse(textBoxZJ2.Text);
                    if (wf == 0)
                    {
                        MessageBox.Show("轴距2不能为0");
                        return null;
                    }
                }

                if (textBoxZJ3.Text != "")
                {
                    int wf = int.Parse(textBoxZJ3.Text);
                    if (wf == 0)
                    {
                        MessageBox.Show("轴距3不能为0");
                        return null;
                    }
                }

                if (textBoxZJ4.Text != "")
                {
                    int wf = int.Parse(textBoxZJ4.Text);
                    if (wf == 0)
                    {
                        MessageBox.Show("轴距4不能为0");
                        return null;
                    }
                }

                if (textBoxZJ5.Text != "")
                {
                    int wf = int.Parse(textBoxZJ5.Text);
                    if (wf == 0)
                    {
                        MessageBox.Show("轴距5不能为0");
                        return null;
                    }
                }

                if (textBoxZBZL.Text != "")
                {
                    int wf = int.Parse(textBoxZBZL.Text);
                    if (wf == 0)
                    {
                        MessageBox.Show("整备质量不能为0");
                        return null;
                    }
                }
                // Total mass is the only numeric field that this method requires to be filled, so
                // a blank box is rejected with its own message.
                if (textBoxZZL.Text != "")
                {
                    int wf = int.Parse(textBoxZZL.Text);
                    if (wf == 0)
                    {
                        MessageBox.Show("总质量不能为0");
                        return null;
                    }
                }
                else
                {
                    MessageBox.Show("总质量不能为空");
                    return null;
                }

                total = 2500;
                zsTemp = comboBoxZS.SelectedIndex + 1;
            }
            catch
            {
                MessageBox.Show("输入格式有误");
                return null;
            }

            mo.LWH = checkBoxLWH.Checked;
            mo.LB = checkBoxLB.Checked;
            mo.ZJ = checkBoxZJ.Checked;
            mo.ZBZL = checkBoxZBZL.Checked;
            mo.HX = checkBoxHX.Checked;

            // daleizzbz is written before the selection check, so it keeps the checkbox state even
            // when this method returns null.
            daleizzbz = checkBoxDLLZ.Checked;
            // At least one of length/width/height, side-board, wheelbase, curb mass or the
            // daleizzbz box must be ticked. HX is not part of this test, so ticking HX alone is
            // rejected. The single & works on bools without short-circuiting and gives the same
            // result as && here.
            if (!mo.LWH && !mo.LB && !mo.ZJ & !mo.ZBZL && !daleizzbz)
            {
                MessageBox.Show("至少选择一项测试项");
                return null;
            }

            //补充剩余数据
            mo.WIDTHBZ = textBoxWIDTH.Text;
            mo.LENGTHBZ = textBoxLENGTH.Text;
            mo.HEIGHTBZ = textBoxHEIGHT.Text;
            mo.LBBZ = textBoxLbHeight.Text;
            mo.HXWIDTHBZ = "";
            mo.HXLENGTHBZ = "";
            mo.HXHEIGHTBZ = "";
            mo.DLSJ = DateTime.Now;
            // The timestamp is formatted and stripped of separators, leaving 14 digits in
            // yyyyMMddHHmmss order. CLID is then the plate, a "T", and those digits. Two saves of
            // the same plate within one second therefore get the same CLID.
            mo.CLID = mo.CLHP + "T" + mo.DLSJ.ToString("yyyy-MM-dd HH:mm:ss").Replace("/", "").Replace("-", "").Replace(":", "").Replace(" ", "");
            mo.YL1 = comboBoxJCLX.SelectedIndex.ToString();
            // The five wheelbase texts are joined with slashes and blanks are kept. For example,
            // "3800" and "1350" with three empty boxes give "3800/1350///".
            mo.YL3 = textBoxZJ1.Text + "/" + textBoxZJ2.Text + "/" + textBoxZJ3.Text + "/" + textBoxZJ4.Text + "/" + textBoxZJ5.Text;
            mo.YL4 = textBoxZBZL.Text;
            mo.CPYS = comboBoxCpys.Text;
            mo.Hpzl = comboBoxHpzl.Text;
            mo.Jccs = "1";
            mo.Fdjhm = textBoxFdjh.Text;
            mo.Ppxh = textBoxPpxh.Text;
            mo.YL6 = textBoxZZL.Text;//总质量
            mo.YL8 = "";
             
            // These values are fixed and do not depend on any input. The same holds for the
            // tolerance fields set below.
            mo.YL5 = "20000/3000/4200";
            mo.UseXz = false;
            mo.lengthWc = 50;
            mo.widthWc = 50;
            mo.heightWc = 50;
            mo.zbzlWc = 100;
            mo.lbWc = 50;
            // The axle count is the combo index plus one. Index 1, the default set by
            // buttonNext_Click, gives 2, and no selection (-1) gives 0. The value is also copied
            // to the form field daleiczs.
            mo.zs = comboBoxZS.SelectedIndex + 1;
            daleiczs = mo.zs;
            
            
            return mo;
           
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Builds and saves the model itself instead of calling checkLocalCarWait. Its rules
            // differ from that method: side-board height and total mass are not checked, editable
            // wheelbase boxes must be filled, the test items are fixed, and YL6 is a constant.
            SYS_MODEL.carWaitModel mo = new SYS_MODEL.carWaitModel();
            mo.STATIONID = stationid;

            // This uses the same "code_name" split as in checkLocalCarWait and throws outside the
            // try if the type text has no underscore.
            SYS_MODEL.cllxModel cmod = vcmlogin.getCllxContentByName(comboBoxCLLX.Text.Split('_')[1]);
            
            mo.CLHP = comboBoxCLPH.Text;
            mo.VIN = textBoxVIN.Text;
            mo.CLLX = comboBoxCLLX.Text;
            mo.CZ = textBoxCZ.Text;

            int total = 0;
            int zsTemp = 0;

            try
            {
                //long、宽、高
                if(textBoxLENGTH.Text!="")
                {
                    int wf = int.Parse(textBoxLENGTH.Text);
                    if(wf==0)
                    {
                        MessageBox.Show("长度不能为0");
                        return ;
                    }
                }
                if (textBoxWIDTH.Text != "")
                {
                    int wf = int.Parse(textBoxWIDTH.Text);
                    if (wf == 0)
                    {
                        MessageBox.Show("宽度不能为0");
                        return;
                    }
                }
                if (textBoxHEIGHT.Text != "")
                {
                    int wf = int.Parse(textBoxHEIGHT.Text);
                    if (wf == 0)
                    {
                        MessageBox.Show("高度不能为0");
                        return;
                    }
                }

                //动力车
                mo.YL7 = "";
                if(!textBoxQYCPH.ReadOnly)
                {
                    if (backdata.GcTestStyle == 0)//带头
                    {
                        if (textBoxQYCPH.Text == "")
                        {
                            MessageBox.Show("挂车必须填写检测时提供动力的牵引车牌号");
                            return;
                        }
                        else
                            mo.CLHP = mo.CLHP + "(" + textBoxQYCPH.Text + "牵)";
                    }
                    else
                    {
                        if (textBoxQYCPH.Text != "")
                        {
                            int wf = int.Parse(textBoxQYCPH.Text);
                            mo.YL7 = textBoxQYCPH.Text;
                            if (wf == 0)
                            {
                                MessageBox.Show("牵引车整备质量不能为0");
                                return;
                            }
                        }
                    }
                }

                //轴距1、2、3、4、5
                if (!textBoxZJ1.ReadOnly)
                {
                    if (textBoxZJ1.Text != "")
                    {
                        int wf = int.Parse(textBoxZJ1.Text);
                        if (wf == 0)
                        {
                            MessageBox.Show("轴距1不能为0");
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("轴距1不能为空");
                        return;
                    }
                }

                if (!textBoxZJ2.ReadOnly)
                {
                    if (textBoxZJ2.Text != "")
                    {
                        int wf = int.Parse(textBoxZJ2.Text);
                        if (wf == 0)
                        {
                            MessageBox.Show("轴距2不能为0");
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("轴距2不能为空");
                        return;
                    }
                }

                if (!textBoxZJ3.ReadOnly)
                {
                    if (textBoxZJ3.Text != "")
                    {
                        int wf = int.Parse(textBoxZJ3.Text);
                        if (wf == 0)
                        {
                            MessageBox.Show("轴距3不能为0");
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("轴距3不能为空");
                        return;
                    }
                }

                if (!textBoxZJ4.ReadOnly)
                {
                    if (textBoxZJ4.Text != "")
                    {
                        int wf = int.Parse(textBoxZJ4.Text);
                        if (wf == 0)
                        {
                            MessageBox.Show("轴距4不能为0");
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("轴距4不能为空");
                        return;
                    }
                }
                if (!textBoxZJ5.ReadOnly)
                {
                    if (textBoxZJ5.Text != "")
                    {
                        int wf = int.Parse(textBoxZJ5.Text);
                        if (wf == 0)
                        {
                            MessageBox.Show("轴距5不能为0");
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("轴距5不能为空");
                        return;
                    }
                }
                // There is no blank test here, so an editable but empty curb mass box makes
                // int.Parse throw and shows the generic format message.
                if(!textBoxZBZL.ReadOnly)
                {
                    int wf = int.Parse(textBoxZBZL.Text);
                    if(wf==0)
                    {
                        MessageBox.Show("整备质量不能为0");
                        return;
                    }
                }

                total = 2500;
                zsTemp = comboBoxZS.SelectedIndex + 1;
            }
            catch
            {
                MessageBox.Show("输入格式有误");
                return;
            }

            // Only the length/width/height item is selected, whatever the checkboxes show. HX is
            // left at the model's default.
            mo.LWH = true;
            mo.LB = false;
            mo.ZJ = false;
            mo.ZBZL = false;
            mo.WIDTHBZ = textBoxWIDTH.Text;
            mo.LENGTHBZ = textBoxLENGTH.Text;
            mo.HEIGHTBZ = textBoxHEIGHT.Text;
            mo.LBBZ = "";
            mo.HXWIDTHBZ = "";
            mo.HXLENGTHBZ = "";
            mo.HXHEIGHTBZ = "";
            mo.DLSJ = DateTime.Now;
            mo.CLID = mo.CLHP + "T" + mo.DLSJ.ToString("yyyy-MM-dd HH:mm:ss").Replace("/", "").Replace("-", "").Replace(":", "").Replace(" ", "");
            mo.YL1 = comboBoxJCLX.SelectedIndex.ToString();
            mo.YL3 = textBoxZJ1.Text + "/" + textBoxZJ2.Text + "/" + textBoxZJ3.Text + "/" + textBoxZJ4.Text + "/" + textBoxZJ5.Text;
            mo.YL4 = textBoxZBZL.Text;
            mo.CPYS = comboBoxCpys.Text;
            mo.Hpzl = comboBoxHpzl.Text;
            mo.Jccs = "1";
            mo.Fdjhm = textBoxFdjh.Text;
            mo.Ppxh = textBoxPpxh.Text;
            // Total mass is stored as the fixed text "2500", not taken from textBoxZZL.
            mo.YL6 = "2500";
            mo.YL8 = "";

            mo.YL5 = "20000/3000/4200";

            string msg = "";
            // The lookup uses CLHP, which already includes any tractor suffix. A new plate is
            // inserted. An existing plate is updated only after the operator confirms. Choosing
            // Cancel returns without refreshing the list or showing a message.
            if (!vcmlogin.checkHPIsAlive(mo.CLHP, "待检车辆"))
            {
                if (vcmlogin.saveCarWait(mo))
                {
                    msg += "添加成功.";
                }
                else
                    msg += "未知原因导致添加失败.";
            }
            else
            {
                if (MessageBox.Show("该车辆已存在,是否更新?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    if (vcmlogin.UpdateCarWait(mo))
                        msg += "更新成功.";
                    else
                        msg += "未知原因导致更新失败.";
                }
                else
                {
                    return;
                }
            }

            // The list is refreshed after both a successful and a failed save or update, and
            // before the result message appears.
            init_waitList();
            MessageBox.Show(msg);
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            // Resets the plate to the station prefix and the type to a default whose text fits the
            // "code_name" split. VIN, total mass and the LWH, ZJ and ZBZL checkboxes are not reset
            // here.
            comboBoxCLPH.Text = stationinfdata.PlatePrefix;
            comboBoxCLLX.Text = "H21_中型普通货车";
            textBoxCZ.Text = "";
            textBoxWIDTH.Text = "";
            textBoxLENGTH.Text = "";
            textBoxHEIGHT.Text = "";
            // Index 1 makes the axle count read as 2 in the code that adds one to the index.
            comboBoxZS.SelectedIndex = 1;
            textBoxZJ1.Text = "";
            textBoxZJ2.Text = "";
            textBoxZJ3.Text = "";
            textBoxZJ4.Text = "";
            textBoxZJ5.Text = "";
            textBoxZJTOTAL.Text = "";
            textBoxQYCPH.Text = "";
            textBoxZBZL.Text = "";
            textBoxLbHeight.Text = "";
            checkBoxHX.Checked = false;
            checkBoxLB.Checked = false;

        }
        private void textBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string result = ((TextBox)sender).Text;
            // The pattern accepts only positive integers without a leading zero. For example,
            // "120" passes, while "0", "012" and "-3" fail. An empty box is accepted. Setting
            // e.Cancel keeps focus in the box until the text is corrected or cleared.
            if (!System.Text.RegularExpressions.Regex.IsMatch(result, "^[1-9]+\\d*$") && result != "")
            {
                errorProvider1.SetError((Control)sender, "只能输入合法整数!");
                e.Cancel = true;
            }
            else errorProvider1.SetError((Control)sender, null);
        }
        private void TextBoxOnlyDigit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 8 is backspace, so digits and backspace are allowed and every other typed
            // character is swallowed, including a minus sign. This handler filters keystrokes
            // only; it does not check pasted text.
            if (e.KeyChar != 8 && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        private void textBoxZJ1_TextChanged(object sender, EventArgs e)
        {
            // Recomputes the sum of all filled wheelbase boxes each time the text changes. For
            // example, "3800" and "1350" with the rest blank give "5150". If any filled box fails
            // to parse or the sum overflows, the catch clears the total box.
            try
            {
                int total = 0;
                if ((textBoxZJ1.Text != "" ||
                    textBoxZJ2.Text != "" ||
                    textBoxZJ3.Text != "" ||
                    textBoxZJ4.Text != "")
                    || textBoxZJ5.Text != "")
                {
                    if (textBoxZJ1.Text != "")
                        total += int.Parse(textBoxZJ1.Text);
                    if (textBoxZJ2.Text != "")
                        total += int.Parse(textBoxZJ2.Text);
                    if (textBoxZJ3.Text != "")
                        total += int.Parse(textBoxZJ3.Text);
                    if (textBoxZJ4.Text != "")
                        total += int.Parse(textBoxZJ4.Text);
                    if (textBoxZJ5.Text != "")
                        total += int.Parse(textBoxZJ5.Text);
                    textBoxZJTOTAL.Text = total.ToString();
                }
                else
                {
                    // When all five boxes are blank, the total box is cleared rather than set to
                    // 0.
                    textBoxZJTOTAL.Text = "";
                }
            }
            catch
            {
                textBoxZJTOTAL.Text = "";
            }
        }
    }
}
