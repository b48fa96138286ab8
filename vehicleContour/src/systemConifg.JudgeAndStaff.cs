/*
 * Backs the judgement-limit, staff-weight and account tabs of the system settings form. Judgement
 * limits are read from Form1.configdataini into text boxes by init_judgePanel and unlocked by the
 * edit button. On save they are parsed into a new judgeConfigData and written back, then relocked
 * and reloaded through the cancel handler. Staff names and weights are held in the parallel lists
 * Form1.staffname and Form1.staffweight, and each add, update or delete rewrites both lists whole
 * through saveStaff. Passwords, user records and compensation values go either to appConfig.ini
 * through INIIO or to Form1.vcmlogin, and two of the three launcher buttons start their program
 * only after the manager password dialog.
 */
using configIni;
using ini;
using Microsoft.Win32;
using SYS_MODEL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Management;
using System.Text;
using System.Windows.Forms;
using VCM100login;

namespace vehicleContour
{
	public partial class systemConifg : Form
	{
		/// <summary>
		/// Reloads Form1.judgeconfigdata from the INI store before filling the controls, so that
		/// both the shared static copy and the form show what is on disk. The save and cancel paths
		/// depend on this to discard unsaved edits.
		/// </summary>
		private void init_judgePanel()
		{
			Form1.judgeconfigdata = Form1.configdataini.getJudgeConfigIni();
			// The two radio buttons are set from separate string comparisons, so a stored value
			// that matches neither text leaves both unchecked.
			this.radioButton轴距单独.Checked = (Form1.judgeconfigdata.Zjjudgemethod == "单独");
			this.radioButton轴距统一.Checked = (Form1.judgeconfigdata.Zjjudgemethod == "统一");
			// Setting SelectedIndex here raises comboBoxJUDGESTANDARD_SelectedIndexChanged when
			// the value changes, which picks the visible standard panel. A stored JudgeMethod
			// outside the item range makes the setter throw ArgumentOutOfRangeException.
			this.comboBoxJUDGESTANDARD.SelectedIndex = Form1.judgeconfigdata.JudgeMethod;
			// Fields with an ABS suffix hold integers and fields with a REL suffix hold doubles.
			// buttonSaveJudgeData_Click parses them back with int.Parse and double.Parse, so the
			// text written here has to round-trip through those calls.
			this.textBoxNJLWHABS.Text = Form1.judgeconfigdata.AbsErrorValue.ToString();
			this.textBoxNJLWHREL.Text = Form1.judgeconfigdata.RelativeErrorValue.ToString();
			this.textBoxXCLWHABS.Text = Form1.judgeconfigdata.xcAbsErrorValue.ToString();
			this.textBoxXCLWHREL.Text = Form1.judgeconfigdata.xcRelativeErrorValue.ToString();
			this.textBoxSLCNJLWHABS.Text = Form1.judgeconfigdata.slcAbsErrorValue.ToString();
			this.textBoxSLCNJLWHREL.Text = Form1.judgeconfigdata.slcRelativeErrorValue.ToString();
			this.textBoxSLCXCLWHABS.Text = Form1.judgeconfigdata.slcxcAbsErrorValue.ToString();
			this.textBoxSLCXCLWHREL.Text = Form1.judgeconfigdata.slcxcRelativeErrorValue.ToString();
			this.textBoxNJLBABS.Text = Form1.judgeconfigdata.lbAbsErrorValue.ToString();
			this.textBoxNJLBREL.Text = Form1.judgeconfigdata.lbRelativeErrorValue.ToString();
			this.textBoxXCLBABS.Text = Form1.judgeconfigdata.xclbAbsErrorValue.ToString();
			this.textBoxXCLBREL.Text = Form1.judgeconfigdata.xclbRelativeErrorValue.ToString();
			this.textBoxZJABS.Text = Form1.judgeconfigdata.zjAbsErrorValue.ToString();
			this.textBoxZJREL.Text = Form1.judgeconfigdata.zjRelativeErrorValue.ToString();
			this.textBoxXCZJABS.Text = Form1.judgeconfigdata.xczjAbsErrorValue.ToString();
			this.textBoxXCZJREL.Text = Form1.judgeconfigdata.xczjRelativeErrorValue.ToString();
			this.textBoxZZXZZABS.Text = Form1.judgeconfigdata.ZzxzzabsError.ToString();
			this.textBoxZZXZZREL.Text = Form1.judgeconfigdata.ZzxzzrelError.ToString();
			this.textBoxQWXZZABS.Text = Form1.judgeconfigdata.QwxzzabsError.ToString();
			this.textBoxQWXZZREL.Text = Form1.judgeconfigdata.QwxzzrelError.ToString();
			this.textBoxZZXZZABS_zyc.Text = Form1.judgeconfigdata.ZycZzxzzabsError.ToString();
			this.textBoxZZXZZREL_zyc.Text = Form1.judgeconfigdata.ZycZzxzzrelError.ToString();
			this.textBoxQWXZZABS_zyc.Text = Form1.judgeconfigdata.ZycQwxzzabsError.ToString();
			this.textBoxQWXZZREL_zyc.Text = Form1.judgeconfigdata.ZycQwxzzrelError.ToString();
			this.textBoxDSZZABS.Text = Form1.judgeconfigdata.DszzabsError.ToString();
			this.textBoxDSZZREL.Text = Form1.judgeconfigdata.DszzrelError.ToString();
			this.textBoxSLCZZABS.Text = Form1.judgeconfigdata.SlczzabsError.ToString();
			this.textBoxHEAVYLENGTH.Text = Form1.judgeconfigdata.HeavyLength.ToString();
			this.textBoxHEAVYWIDTH.Text = Form1.judgeconfigdata.HeavyWidth.ToString();
			this.textBoxHEAVYHEIGHT.Text = Form1.judgeconfigdata.HeavyHeight.ToString();
			this.textBoxMIDLENGTH.Text = Form1.judgeconfigdata.MiddleLength.ToString();
			this.textBoxMIDWIDTH.Text = Form1.judgeconfigdata.MiddleWidth.ToString();
			this.textBoxMIDHEIGHT.Text = Form1.judgeconfigdata.MiddleHeight.ToString();
			this.textBoxLIGHTLENGTH.Text = Form1.judgeconfigdata.LightLength.ToString();
			this.textBoxLIGHTWIDTH.Text = Form1.judgeconfigdata.LightWidth.ToString();
			this.textBoxLIGHTHEIGHT.Text = Form1.judgeconfigdata.LightHeight.ToString();
			// Relative limits for this panel are shown with one decimal place, e.g. 3 shows as
			// "3.0". The absolute ones below use "0" and show as plain integers, which int.Parse
			// accepts again on save.
			this.textBoxASBZ_NJLENGTHREL.Text = Form1.judgeconfigdata.asbz_lengthrel.ToString("0.0");
			this.textBoxASBZ_NJWIDTHREL.Text = Form1.judgeconfigdata.asbz_widthrel.ToString("0.0");
			this.textBoxASBZ_NJHEIGHTREL.Text = Form1.judgeconfigdata.asbz_heightrel.ToString("0.0");
			this.textBoxASBZ_NJLENGTHABS.Text = Form1.judgeconfigdata.asbz_lengthabs.ToString("0");
			this.textBoxASBZ_NJWIDTHABS.Text = Form1.judgeconfigdata.asbz_widthabs.ToString("0");
			this.textBoxASBZ_NJHEIGHTABS.Text = Form1.judgeconfigdata.asbz_heightabs.ToString("0");
			// When settings are locked, the title text changes and panelXZ is hidden, so the edit
			// and save controls it holds are out of reach.
			if (Form1.lockSystemSettings)
			{
				this.labelBZTITLE.Text = "判断限值被禁止修改";
				this.panelXZ.Visible = false;
			}
		}

		/// <summary>
		/// Relocks every limit box and then calls init_judgePanel, so any text typed since the last
		/// save is replaced by the stored values. The save handler also calls this after a
		/// successful write.
		/// </summary>
		private void buttonCancelJudgeData_Click(object sender, EventArgs e)
		{
			this.textBoxNJLWHABS.ReadOnly = true;
			this.textBoxNJLWHREL.ReadOnly = true;
			this.textBoxXCLWHABS.ReadOnly = true;
			this.textBoxXCLWHREL.ReadOnly = true;
			this.textBoxSLCNJLWHABS.ReadOnly = true;
			this.textBoxSLCNJLWHREL.ReadOnly = true;
			this.textBoxSLCXCLWHABS.ReadOnly = true;
			this.textBoxSLCXCLWHREL.ReadOnly = true;
			this.textBoxNJLBABS.ReadOnly = true;
			this.textBoxNJLBREL.ReadOnly = true;
			this.textBoxXCLBABS.ReadOnly = true;
			this.textBoxXCLBREL.ReadOnly = true;
			this.textBoxZJABS.ReadOnly = true;
			this.textBoxZJREL.ReadOnly = true;
			this.textBoxXCZJABS.ReadOnly = true;
			this.textBoxXCZJREL.ReadOnly = true;
			this.textBoxZZXZZABS.ReadOnly = true;
			this.textBoxZZXZZREL.ReadOnly = true;
			this.textBoxQWXZZABS.ReadOnly = true;
			this.textBoxQWXZZREL.ReadOnly = true;
			this.textBoxZZXZZABS_zyc.ReadOnly = true;
			this.textBoxZZXZZREL_zyc.ReadOnly = true;
			this.textBoxQWXZZABS_zyc.ReadOnly = true;
			this.textBoxQWXZZREL_zyc.ReadOnly = true;
			this.textBoxDSZZABS.ReadOnly = true;
			this.textBoxDSZZREL.ReadOnly = true;
			this.textBoxSLCZZABS.ReadOnly = true;
			this.textBoxHEAVYLENGTH.ReadOnly = true;
			this.textBoxHEAVYWIDTH.ReadOnly = true;
			this.textBoxHEAVYHEIGHT.ReadOnly = true;
			this.textBoxMIDLENGTH.ReadOnly = true;
			this.textBoxMIDWIDTH.ReadOnly = true;
			this.textBoxMIDHEIGHT.ReadOnly = true;
			this.textBoxLIGHTLENGTH.ReadOnly = true;
			this.textBoxLIGHTWIDTH.ReadOnly = true;
			this.textBoxLIGHTHEIGHT.ReadOnly = true;
			this.textBoxASBZ_NJLENGTHREL.ReadOnly = true;
			this.textBoxASBZ_NJLENGTHABS.ReadOnly = true;
			this.textBoxASBZ_NJWIDTHREL.ReadOnly = true;
			this.textBoxASBZ_NJWIDTHABS.ReadOnly = true;
			this.textBoxASBZ_NJHEIGHTREL.ReadOnly = true;
			this.textBoxASBZ_NJHEIGHTABS.ReadOnly = true;
			this.init_judgePanel();
		}

		/// <summary>
		/// Builds a fresh judgeConfigData from every box before anything is written. A single
		/// unparsable entry throws inside the try, so the INI store is left untouched and only the
		/// failure message appears. For example, "2.5" in an ABS box fails int.Parse, and nothing
		/// is saved.
		/// </summary>
		private void buttonSaveJudgeData_Click(object sender, EventArgs e)
		{
			try
			{
				// A new object is used rather than Form1.judgeconfigdata, so only the properties
				// assigned below carry the values entered on the form.
				judgeConfigData judgeConfigData = new judgeConfigData();
				judgeConfigData.JudgeMethod = this.comboBoxJUDGESTANDARD.SelectedIndex;
				judgeConfigData.AbsErrorValue = int.Parse(this.textBoxNJLWHABS.Text);
				judgeConfigData.RelativeErrorValue = double.Parse(this.textBoxNJLWHREL.Text);
				judgeConfigData.xcAbsErrorValue = int.Parse(this.textBoxXCLWHABS.Text);
				judgeConfigData.xcRelativeErrorValue = double.Parse(this.textBoxXCLWHREL.Text);
				judgeConfigData.slcAbsErrorValue = int.Parse(this.textBoxSLCNJLWHABS.Text);
				judgeConfigData.slcRelativeErrorValue = double.Parse(this.textBoxSLCNJLWHREL.Text);
				judgeConfigData.slcxcAbsErrorValue = int.Parse(this.textBoxSLCXCLWHABS.Text);
				judgeConfigData.slcxcRelativeErrorValue = double.Parse(this.textBoxSLCXCLWHREL.Text);
				judgeConfigData.lbAbsErrorValue = int.Parse(this.textBoxNJLBABS.Text);
				judgeConfigData.lbRelativeErrorValue = double.Parse(this.textBoxNJLBREL.Text);
				judgeConfigData.xclbAbsErrorValue = int.Parse(this.textBoxXCLBABS.Text);
				judgeConfigData.xclbRelativeErrorValue = double.Parse(this.textBoxXCLBREL.Text);
				judgeConfigData.zjAbsErrorValue = int.Parse(this.textBoxZJABS.Text);
				judgeConfigData.zjRelativeErrorValue = double.Parse(this.textBoxZJREL.Text);
				judgeConfigData.xczjAbsErrorValue = int.Parse(this.textBoxXCZJABS.Text);
				judgeConfigData.xczjRelativeErrorValue = double.Parse(this.textBoxXCZJREL.Text);
				judgeConfigData.ZzxzzabsError = int.Parse(this.textBoxZZXZZABS.Text);
				judgeConfigData.ZzxzzrelError = double.Parse(this.textBoxZZXZZREL.Text);
				judgeConfigData.QwxzzabsError = int.Parse(this.textBoxQWXZZABS.Text);
				judgeConfigData.QwxzzrelError = double.Parse(this.textBoxQWXZZREL.Text);
				judgeConfigData.DszzabsError = int.Parse(this.textBoxDSZZABS.Text);
				judgeConfigData.DszzrelError = double.Parse(this.textBoxDSZZREL.Text);
				judgeConfigData.SlczzabsError = int.Parse(this.textBoxSLCZZABS.Text);
				judgeConfigData.HeavyLength = int.Parse(this.textBoxHEAVYLENGTH.Text);
				judgeConfigData.HeavyWidth = int.Parse(this.textBoxHEAVYWIDTH.Text);
				judgeConfigData.HeavyHeight = int.Parse(this.textBoxHEAVYHEIGHT.Text);
				judgeConfigData.MiddleLength = int.Parse(this.textBoxMIDLENGTH.Text);
				judgeConfigData.MiddleWidth = int.Parse(this.textBoxMIDWIDTH.Text);
				judgeConfigData.MiddleHeight = int.Parse(this.textBoxMIDHEIGHT.Text);
				judgeConfigData.LightLength = int.Parse(this.textBoxLIGHTLENGTH.Text);
				judgeConfigData.LightWidth = int.Parse(this.textBoxLIGHTWIDTH.Text);
				judgeConfigData.LightHeight = int.Parse(this.textBoxLIGHTHEIGHT.Text);
				judgeConfigData.asbz_lengthrel = double.Parse(this.textBoxASBZ_NJLENGTHREL.Text);
				judgeConfigData.asbz_widthrel = double.Parse(this.textBoxASBZ_NJWIDTHREL.Text);
				judgeConfigData.asbz_heightrel = double.Parse(this.textBoxASBZ_NJHEIGHTREL.Text);
				judgeConfigData.asbz_lengthabs = int.Parse(this.textBoxASBZ_NJLENGTHABS.Text);
				judgeConfigData.asbz_widthabs = int.Parse(this.textBoxASBZ_NJWIDTHABS.Text);
				judgeConfigData.asbz_heightabs = int.Parse(this.textBoxASBZ_NJHEIGHTABS.Text);
				judgeConfigData.ZycZzxzzabsError = int.Parse(this.textBoxZZXZZABS_zyc.Text);
				judgeConfigData.ZycZzxzzrelError = double.Parse(this.textBoxZZXZZREL_zyc.Text);
				judgeConfigData.ZycQwxzzabsError = int.Parse(this.textBoxQWXZZABS_zyc.Text);
				judgeConfigData.ZycQwxzzrelError = double.Parse(this.textBoxQWXZZREL_zyc.Text);
				// The write happens only after all parses succeed, which keeps the stored limits
				// from being partly updated.
				Form1.configdataini.saveJudgeConfigData(judgeConfigData);
				MessageBox.Show("保存成功");
				// Reuses the cancel handler to relock the boxes and reload what was just saved, so
				// the form shows the values as they come back from the store.
				this.buttonCancelJudgeData_Click(sender, e);
			}
			catch
			{
				MessageBox.Show("保存失败,数据格式有误");
			}
		}

		/// <summary>
		/// Unlocks the same set of boxes that the cancel handler locks. A box added to one list
		/// must be added to the other so that edit and cancel stay symmetric.
		/// </summary>
		private void buttonEditJudgeData_Click(object sender, EventArgs e)
		{
			this.textBoxNJLWHABS.ReadOnly = false;
			this.textBoxNJLWHREL.ReadOnly = false;
			this.textBoxXCLWHABS.ReadOnly = false;
			this.textBoxXCLWHREL.ReadOnly = false;
			this.textBoxSLCNJLWHABS.ReadOnly = false;
			this.textBoxSLCNJLWHREL.ReadOnly = false;
			this.textBoxSLCXCLWHABS.ReadOnly = false;
			this.textBoxSLCXCLWHREL.ReadOnly = false;
			this.textBoxNJLBABS.ReadOnly = false;
			this.textBoxNJLBREL.ReadOnly = false;
			this.textBoxXCLBABS.ReadOnly = false;
			this.textBoxXCLBREL.ReadOnly = false;
			this.textBoxZJABS.ReadOnly = false;
			this.textBoxZJREL.ReadOnly = false;
			this.textBoxXCZJABS.ReadOnly = false;
			this.textBoxXCZJREL.ReadOnly = false;
			this.textBoxZZXZZABS.ReadOnly = false;
			this.textBoxZZXZZREL.ReadOnly = false;
			this.textBoxQWXZZABS.ReadOnly = false;
			this.textBoxQWXZZREL.ReadOnly = false;
			this.textBoxZZXZZABS_zyc.ReadOnly = false;
			this.textBoxZZXZZREL_zyc.ReadOnly = false;
			this.textBoxQWXZZABS_zyc.ReadOnly = false;
			this.textBoxQWXZZREL_zyc.ReadOnly = false;
			this.textBoxDSZZABS.ReadOnly = false;
			this.textBoxDSZZREL.ReadOnly = false;
			this.textBoxSLCZZABS.ReadOnly = false;
			this.textBoxHEAVYLENGTH.ReadOnly = false;
			this.textBoxHEAVYWIDTH.ReadOnly = false;
			this.textBoxHEAVYHEIGHT.ReadOnly = false;
			this.textBoxMIDLENGTH.ReadOnly = false;
			this.textBoxMIDWIDTH.ReadOnly = false;
			this.textBoxMIDHEIGHT.ReadOnly = false;
			this.textBoxLIGHTLENGTH.ReadOnly = false;
			this.textBoxLIGHTWIDTH.ReadOnly = false;
			this.textBoxLIGHTHEIGHT.ReadOnly = false;
			this.textBoxASBZ_NJLENGTHREL.ReadOnly = false;
			this.textBoxASBZ_NJLENGTHABS.ReadOnly = false;
			this.textBoxASBZ_NJWIDTHREL.ReadOnly = false;
			this.textBoxASBZ_NJWIDTHABS.ReadOnly = false;
			this.textBoxASBZ_NJHEIGHTREL.ReadOnly = false;
			this.textBoxASBZ_NJHEIGHTABS.ReadOnly = false;
		}

		/// <summary>
		/// Maps the three standard indices to three panels placed at the same point (5, 31), so
		/// they overlap and exactly one is visible at a time. Any other index, such as -1 with no
		/// selection, leaves the panels as they were.
		/// </summary>
		private void comboBoxJUDGESTANDARD_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.comboBoxJUDGESTANDARD.SelectedIndex == 0)
			{
				this.panelGB21861STANDARD.Visible = true;
				this.panelGB21861STANDARD.Location = new Point(5, 31);
				this.panelGZBZ.Visible = false;
				this.panelASBZ.Visible = false;
			}
			else if (this.comboBoxJUDGESTANDARD.SelectedIndex == 1)
			{
				this.panelGZBZ.Visible = true;
				this.panelGZBZ.Location = new Point(5, 31);
				this.panelGB21861STANDARD.Visible = false;
				this.panelASBZ.Visible = false;
			}
			else if (this.comboBoxJUDGESTANDARD.SelectedIndex == 2)
			{
				this.panelASBZ.Visible = true;
				this.panelASBZ.Location = new Point(5, 31);
				this.panelGB21861STANDARD.Visible = false;
				this.panelGZBZ.Visible = false;
			}
		}

		/// <summary>
		/// Shows the weight stored at the selected index. This works only while Form1.staffweight
		/// stays index-aligned with Form1.staffname and with the combo's items.
		/// </summary>
		private void comboBoxStaffName_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.comboBoxStaffName.Items.Count > 0)
			{
				this.textBoxStaffWeight.Text = Form1.staffweight[this.comboBoxStaffName.SelectedIndex].ToString();
			}
		}

		/// <summary>
		/// Serialises the two parallel lists into one INI value of the form name/weight entries
		/// separated by semicolons. For example, names A, B with weights 60, 70 give "A/60;B/70;",
		/// and the trailing semicolon is then removed to leave "A/60;B/70". An empty list writes an
		/// empty string.
		/// </summary>
		private void saveStaff()
		{
			string text = "";
			if (Form1.staffname.Count > 0)
			{
				for (int i = 0; i < Form1.staffname.Count; i++)
				{
					text = string.Concat(new object[]
					{
						text,
						Form1.staffname[i],
						"/",
						Form1.staffweight[i],
						";"
					});
				}
				// Removes the separator appended after the last entry. The Count check above
				// ensures there is at least one character to remove.
				text = text.Remove(text.Length - 1, 1);
			}
			// The file path is relative, so it resolves against the process's current directory
			// rather than Application.StartupPath as the appConfig.ini paths do.
			INIIO.WritePrivateProfileString("员工体重", "员工", text, ".\\员工.ini");
		}

		/// <summary>
		/// Replaces the weight of the selected staff member only when the text parses as an
		/// integer, then rewrites the whole staff list. Invalid text leaves both the list and the
		/// file unchanged.
		/// </summary>
		private void button16_Click(object sender, EventArgs e)
		{
			if (this.comboBoxStaffName.Items.Count > 0)
			{
				int staffweight_intput = 0;
				if (int.TryParse(this.textBoxStaffWeight.Text, out staffweight_intput))
				{
					Form1.staffweight[this.comboBoxStaffName.SelectedIndex] = staffweight_intput;
					this.saveStaff();
					MessageBox.Show("修改成功", "提示");
				}
				else
				{
					MessageBox.Show("输入格式有误", "提示");
				}
			}
		}

		/// <summary>
		/// Removes the entry at the same index from both lists to keep them aligned. The combo's
		/// SelectedIndex is read twice but is not changed between the two removals.
		/// </summary>
		private void button3_Click_1(object sender, EventArgs e)
		{
			if (this.comboBoxStaffName.Items.Count > 0)
			{
				Form1.staffname.RemoveAt(this.comboBoxStaffName.SelectedIndex);
				Form1.staffweight.RemoveAt(this.comboBoxStaffName.SelectedIndex);
				this.saveStaff();
				MessageBox.Show("删除成功", "提示");
			}
		}

		/// <summary>
		/// Adds a staff member only when both boxes are non-empty, and does nothing silently
		/// otherwise. Duplicate detection uses List.Contains, which compares names with exact,
		/// case-sensitive string equality.
		/// </summary>
		private void button17_Click(object sender, EventArgs e)
		{
			if (this.textBoxStaffNameAdd.Text != "" && this.textBoxStaffWeightAdd.Text != "")
			{
				string staffName = this.textBoxStaffNameAdd.Text;
				if (Form1.staffname.Contains(staffName))
				{
					MessageBox.Show("该员工已存在，不能重复添加", "提示");
				}
				else
				{
					int staffWeight = 0;
					if (int.TryParse(this.textBoxStaffWeightAdd.Text, out staffWeight))
					{
						// Name and weight are appended together, so the new pair shares the last
						// index in both lists.
						Form1.staffname.Add(staffName);
						Form1.staffweight.Add(staffWeight);
						this.saveStaff();
						MessageBox.Show("添加成功", "提示");
					}
					else
					{
						MessageBox.Show("输入格式有误", "提示");
					}
				}
			}
		}

		private void buttonCancelSysSetting_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// Changes the manager password kept in appConfig.ini under section 管理, key password. The
		/// password is stored as the output of INIIO.GetMd5Str, and the old entry is compared in
		/// that same form.
		/// </summary>
		private void button13_Click(object sender, EventArgs e)
		{
			StringBuilder stringBuilder = new StringBuilder();
			// Gives the string builder a 2048-character buffer, matching the size argument passed
			// to GetPrivateProfileString, which writes the value into it.
			stringBuilder.Length = 2048;
			INIIO.GetPrivateProfileString("管理", "password", "", stringBuilder, 2048, Application.StartupPath + "\\appConfig.ini");
			string text = stringBuilder.ToString();
			// With no stored password, the comparison target becomes the hash of an empty
			// password, so the old-password check can still run against something.
			if (text == "")
			{
				text = INIIO.GetMd5Str(text);
			}
			// The new-password checks run before the old password is hashed and compared, so empty
			// or mismatched new entries are reported first.
			if (this.textBoxNewPassword.Text == "" || this.textBoxReInputNewPassword.Text == "")
			{
				MessageBox.Show("新密码不能为空");
			}
			else if (this.textBoxNewPassword.Text != this.textBoxReInputNewPassword.Text)
			{
				MessageBox.Show("新密码两次输入不正确");
			}
			else
			{
				string md5Str = INIIO.GetMd5Str(this.textBoxOldPassword.Text);
				if (md5Str != text)
				{
					MessageBox.Show("原始密码输入错误");
				}
				else
				{
					string md5Str2 = INIIO.GetMd5Str(this.textBoxNewPassword.Text);
					INIIO.WritePrivateProfileString("管理", "password", md5Str2, Application.StartupPath + "\\appConfig.ini");
					MessageBox.Show("修改成功");
				}
			}
		}

		/// <summary>
		/// Updates the logged-in user's record through vcmlogin. The ID box is passed as the second
		/// argument and the real name as the third, the same order the grid handler uses. The
		/// in-memory Form1.usernow is changed only after a successful update so it matches the
		/// store.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			if (Form1.vcmlogin.updateUserInf(Form1.usernow.loginName, this.textBoxID.Text, this.textBoxRealName.Text))
			{
				MessageBox.Show("修改成功");
				Form1.usernow.realname = this.textBoxRealName.Text;
				Form1.usernow.sfzh = this.textBoxID.Text;
			}
			else
			{
				MessageBox.Show("修改失败");
			}
		}

		/// <summary>
		/// F12 inverts the visibility of panelXZ and panelClysc independently, so two panels that
		/// start in different states swap.
		/// </summary>
		private void systemConifg_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F12)
			{
				this.panelXZ.Visible = !this.panelXZ.Visible;
				this.panelClysc.Visible = !this.panelClysc.Visible;
			}
		}

		private void button2_Click(object sender, EventArgs e)
		{
			Process.Start(Application.StartupPath + "/updateSql.exe");
		}

		/// <summary>
		/// Shows the password dialog modally and then reads Form1.isManagerPasswordRight.
		/// Cancelling the confirmation prompt returns before link.exe is started.
		/// </summary>
		private void button4_Click(object sender, EventArgs e)
		{
			new PasswordInput().ShowDialog();
			if (Form1.isManagerPasswordRight)
			{
				if (MessageBox.Show("[外廓配置工具]是对外廓测量仪器型号、串口、功能、计算方式、联网信息等进行配置的工具,\r\n请在技术人员的指导下进行修改！否则可能导致测量异常情况发生!\r\n是否继续？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
				{
					return;
				}
				MessageBox.Show("相关设置更改保存后，请重新启动外廓软件使之生效!", "注意");
				Process.Start(Application.StartupPath + "/link.exe");
			}
		}

		private void button5_Click(object sender, EventArgs e)
		{
			new PasswordInput().ShowDialog();
			if (Form1.isManagerPasswordRight)
			{
				Process.Start(Application.StartupPath + "/settingControl.exe");
			}
		}

		/// <summary>
		/// All three compensation values are parsed before any is assigned, so a bad entry changes
		/// neither Form1.clysccs nor the INI file. This path uses Form1.startup rather than
		/// Application.StartupPath.
		/// </summary>
		private void button6_Click(object sender, EventArgs e)
		{
			try
			{
				int mainCarCompensation = int.Parse(this.textBoxCLYSC_QIAN.Text);
				int trailerCompensation = int.Parse(this.textBoxCLYSC_GUA.Text);
				int kingpinCompensation = int.Parse(this.textBoxCLYSC_XIAO.Text);
				Form1.clysccs.主车补偿参数 = mainCarCompensation;
				Form1.clysccs.挂车补偿参数 = trailerCompensation;
				Form1.clysccs.牵引销补偿参数 = kingpinCompensation;
				INIIO.WritePrivateProfileString("车辆运输车", "主车补偿参数", mainCarCompensation.ToString(), Form1.startup + "\\appConfig.ini");
				INIIO.WritePrivateProfileString("车辆运输车", "挂车补偿参数", trailerCompensation.ToString(), Form1.startup + "\\appConfig.ini");
				INIIO.WritePrivateProfileString("车辆运输车", "牵引销补偿参数", kingpinCompensation.ToString(), Form1.startup + "\\appConfig.ini");
				MessageBox.Show("保存成功");
			}
			catch
			{
				MessageBox.Show("输入数据格式有误");
			}
		}

		/// <summary>
		/// Changes the logged-in user's own password through vcmlogin. Only a "-2" result from
		/// checkUserIsAlive is treated as a wrong old password, and any other result goes on to
		/// changeUserPassword.
		/// </summary>
		private void button7_Click(object sender, EventArgs e)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Length = 2048;
			if (this.textBoxNew_p.Text == "" || this.textBoxNew_p2.Text == "")
			{
				MessageBox.Show("新密码不能为空");
			}
			else if (this.textBoxNew_p.Text != this.textBoxNew_p2.Text)
			{
				MessageBox.Show("新密码两次输入不正确");
			}
			else if (Form1.vcmlogin.checkUserIsAlive(Form1.usernow.loginName, this.textBoxOld_p.Text) == "-2")
			{
				MessageBox.Show("原始密码输入错误");
			}
			else if (Form1.vcmlogin.changeUserPassword(Form1.usernow.loginName, this.textBoxOld_p.Text, this.textBoxNew_p.Text))
			{
				MessageBox.Show("修改成功");
			}
			else
			{
				MessageBox.Show("修改失败");
			}
		}

		/// <summary>
		/// Handles the grid's button columns, which are found by their names btnsave and btndelete.
		/// Cells 1, 2 and 3 of the clicked row are read as user name, real name and ID number, and
		/// ref_users runs after each update or delete attempt whatever its result.
		/// </summary>
		private void dataGridViewPerson_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == this.dataGridViewPerson.Columns["btnsave"].Index)
			{
				int index = e.RowIndex;
				string userName = this.dataGridViewPerson.Rows[index].Cells[1].Value.ToString();
				string realName = this.dataGridViewPerson.Rows[index].Cells[2].Value.ToString();
				string sfzh = this.dataGridViewPerson.Rows[index].Cells[3].Value.ToString();
				if (Form1.vcmlogin.updateUserInf(userName, sfzh, realName))
				{
					MessageBox.Show("更新" + userName + "成功", "系统提示");
				}
				else
				{
					MessageBox.Show("更新" + userName + "失败", "系统提示");
				}
				this.ref_users();
				return;
			}
			if (e.ColumnIndex == this.dataGridViewPerson.Columns["btndelete"].Index)
			{
				int index2 = e.RowIndex;
				string userName = this.dataGridViewPerson.Rows[index2].Cells[1].Value.ToString();
				// The user named exactly admin is refused before deleteUser is called.
				if (userName == "admin")
				{
					MessageBox.Show("禁止删除管理员用户", "系统提示");
					return;
				}
				if (Form1.vcmlogin.deleteUser(userName))
				{
					MessageBox.Show("删除" + userName + "成功", "系统提示");
				}
				else
				{
					MessageBox.Show("删除" + userName + "失败", "系统提示");
				}
				this.ref_users();
			}
		}

		/// <summary>
		/// Adds a user only when the two password entries match and checkUserIDIsAlive reports the
		/// ID as unused. Each failed check returns early with its own message, and ref_users runs
		/// only after an insert attempt.
		/// </summary>
		private void button8_Click(object sender, EventArgs e)
		{
			string id = this.textBoxADD_ID.Text;
			string userName = this.textBoxADD_USERNAME.Text;
			string realName = this.textBoxADD_NAME.Text;
			string sfzh = this.textBoxADD_SFZH.Text;
			string password = this.textBoxADD_PWD.Text;
			string passwordAgain = this.textBoxADD_PWD2.Text;
			if (password != passwordAgain)
			{
				MessageBox.Show("密码两次输入不一致");
				return;
			}
			if (Form1.vcmlogin.checkUserIDIsAlive(id))
			{
				MessageBox.Show("用户ID已经存在,请重新输入");
				return;
			}
			if (Form1.vcmlogin.insertUser(id, userName, password, realName, sfzh))
			{
				MessageBox.Show("添加" + userName + "成功", "系统提示");
			}
			else
			{
				MessageBox.Show("添加" + userName + "失败", "系统提示");
			}
			this.ref_users();
		}

		/// <summary>
		/// Disposes the designer-created component container when called from Dispose(), then lets
		/// the Form base class release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
