/*
 * Button and control handlers for the settings screens of the Link form. Each save handler reads
 * the form's text boxes, combo boxes and check boxes, then either fills a settings object and
 * passes it to a configini save method or writes keys straight into appConfig.ini through
 * INIIO.WritePrivateProfileString, and ends with a success or failure message box. The test
 * handlers ping the address typed in a text box. The value-changed handlers refresh colour
 * previews or show or enable panels as the user edits.
 */
using System;
using System.Windows.Forms;
using configIni;
using rod4plus;
using ini;

namespace link
{
	public partial class Link : Form
	{
	

		// 采集通道选择界面 保存按钮
		private void buttonSaveChanel_Click(object sender, EventArgs e)
		{
			// The catch below handles only FormatException from Int32.Parse. A number outside the
			// Int32 range throws OverflowException instead, and that is not caught here.
			try
			{
			// 连接程序相关
			CHANELdata chaneldata1 = chaneldata;
			// Fields are set one after another, so if a later parse fails, the fields before it on
			// chaneldata1 already hold the new values. saveChanelConfigIni is skipped in that
			// case.
			chaneldata1.LEFTZZ = Int32.Parse(comboBoxLlzChanel.Text);
			chaneldata1.RIGHTZZ = Int32.Parse(comboBoxRlzChanel.Text);
			chaneldata1.FrontZz = Int32.Parse(comboBoxFlzChanel.Text);
			
			// The four positioning channels take the combo text as a number. Their matching
			// effective flags are stored as combo indexes further down.
			chaneldata1.Zzdwgd = Int32.Parse(comboBoxDwgdChanel.Text);
			chaneldata1.Zzjgd = Int32.Parse(comboBoxZzjChanel.Text);
			chaneldata1.Zzcgd = Int32.Parse(comboBoxZzcgdChanel.Text);
			chaneldata1.Zztestgd = Int32.Parse(comboBoxZztestgdChanel.Text);
			
			chaneldata1.Zjgd1 = Int32.Parse(comboBoxZjgd1Chanel.Text);
			// Each Zjgd channel is paired with its own effective flag, taken from the combo's
			// SelectedIndex. An empty selection gives -1.
			chaneldata1.Zjeffectivegd1 = comboBoxZjgd1Effective.SelectedIndex;
			chaneldata1.Zjgd2 = Int32.Parse(comboBoxZjgd2Chanel.Text);
			chaneldata1.Zjeffectivegd2 = comboBoxZjgd2Effective.SelectedIndex;
			chaneldata1.Zjgd3 = Int32.Parse(comboBoxZjgd3Chanel.Text);
			chaneldata1.Zjeffectivegd3 = comboBoxZjgd3Effective.SelectedIndex;
			chaneldata1.Zjgd4 = Int32.Parse(comboBoxZjgd4Chanel.Text);
			chaneldata1.Zjeffectivegd4 = comboBoxZjgd4Effective.SelectedIndex;
			chaneldata1.Zjgd5 = Int32.Parse(comboBoxZjgd5Chanel.Text);
			chaneldata1.Zjeffectivegd5 = comboBoxZjgd5Effective.SelectedIndex;
			// The count is saved separately from the five channel entries; this handler does not
			// compare it with them.
			chaneldata1.ZjGdCount = Int32.Parse(comboBoxZjGdCount.Text);
			
			// Four distances are stored, one for each gap between neighbouring channels (1-2, 2-3,
			// 3-4, 4-5). They come from free-text boxes, so typing letters here is the usual cause
			// of the FormatException path.
			chaneldata1.Zjdistance1 = Int32.Parse(textBoxZjGdDistance12.Text);
			chaneldata1.Zjdistance2 = Int32.Parse(textBoxZjGdDistance23.Text);
			chaneldata1.Zjdistance3 = Int32.Parse(textBoxZjGdDistance34.Text);
			chaneldata1.Zjdistance4 = Int32.Parse(textBoxZjGdDistance45.Text);
			chaneldata1.Zjtestmode = comboBoxZjTestCount.SelectedIndex;
			chaneldata1.isCaculateXzj = checkBoxGCxzj.Checked;

            chaneldata1.Zzdwgdeffctive = comboBoxDwgdEffective.SelectedIndex;
            chaneldata1.Zzjgdeffctive = comboBoxZzjEffective.SelectedIndex;
            chaneldata1.Zzcgdeffctive = comboBoxZzcEffective.SelectedIndex;
            chaneldata1.Zztestgdeffctive = comboBoxZztesteffctive.SelectedIndex;

            // Which message appears depends only on the bool returned by saveChanelConfigIni.
            if (configini.saveChanelConfigIni(chaneldata1))
				MessageBox.Show("保存成功");
			else
				MessageBox.Show("保存失败");
			}
			catch (FormatException)
			{
				// Any non-numeric entry anywhere above ends here, and nothing is passed to the
				// save method.
				MessageBox.Show("保存失败");
			}
		}


		// 站点信息 保存按钮
		private void buttonSaveStationInf_Click(object sender, EventArgs e)
		{
			// Every value is plain text, so nothing is parsed and there is no try block. The text
			// is handed on exactly as typed, including empty strings.
			stationInf inf = stationinf;
			inf.StationName = textBoxStationName.Text;
			inf.StationTel = textBoxStationTel.Text;
			inf.StationAdd = textBoxStationAdd.Text;
			inf.EquipManu = textBoxEquipManu.Text;
			inf.EquipName = textBoxEquipXh.Text;
			inf.EquipNumber = textBoxEquipNumber.Text;
			inf.PlatePrefix = textBoxPlatePrefix.Text;

			inf.Jyjgbh = textBoxJyjgbh.Text;
			inf.Jcxdh = textBoxJcxdh.Text;
			inf.Zbzlgwbh = textBoxZbzlgwbh.Text;
			inf.Outlinegwbh = textBoxOutlinegwbh.Text;
			inf.Xtlb = textBoxXtlb.Text;
			inf.Jkxlh = textBoxJkxlh.Text;

			// These four boxes hold the numbers for the front, back and axle-weight photos.
			inf.FrontPictrueBh = textBoxFRONTZPBH.Text;
			inf.BackPictureBh = textBoxBACKZPBH.Text;
			inf.ZbzlFrontPictureBh = textBoxZBZLZPFRONTBH.Text;
			inf.ZbzlBackPictureBh = textBoxZBZLZPBACKBH.Text;

			inf.lwsqm = textBoxLWSQM.Text;
			inf.Cjsqbh = textBoxCjbh.Text;
			inf.Dwjgdm = textBoxDwjgdm.Text;
			inf.Yhbz = textBoxYhbz.Text;
			inf.Yhxm = textBoxYhxm.Text;
			inf.Zdbs = textBoxZdbs.Text;

			// isManu is the only non-text field and comes straight from the check box.
			inf.isManu=checkBoxStationIsManu.Checked;

			// The message depends on the bool returned by saveStationInfIni.
			if (configini.saveStationInfIni(inf))
				MessageBox.Show("保存成功");
			else
				MessageBox.Show("保存失败");
		}


		// 串口设备保存按钮
		private void buttonComSave_Click(object sender, EventArgs e)
		{
			// Success is reported once every write returns without throwing. The results of the
			// individual write calls are not checked.
			try
			{
				// Check boxes are stored as "Y" or "N" throughout this file.
				INIIO.WritePrivateProfileString("条码枪配置信息", "是否使用", checkBoxTxq.Checked ? "Y" : "N", @".\appConfig.ini");
				INIIO.WritePrivateProfileString("LED", "LED串口", comboBoxComLED.Text, @".\appConfig.ini");
				INIIO.WritePrivateProfileString("FPGA配置信息", "串口", comboBoxComFpga.Text, @".\appConfig.ini");
				// The FPGA section holds both its serial port and the containMcu flag. The MCU
				// port is written to its own section on the next lines.
				INIIO.WritePrivateProfileString("FPGA配置信息", "containMcu", checkBoxIsContainMcu.Checked ? "Y" : "N", @".\appConfig.ini");
				INIIO.WritePrivateProfileString("MCU配置信息", "串口", comboBoxComMCU.Text, @".\appConfig.ini");
				INIIO.WritePrivateProfileString("北安地磅配置信息", "串口", comboBoxBADB.Text, @".\appConfig.ini");
				INIIO.WritePrivateProfileString("条码枪配置信息", "串口", comboBoxTxq.Text, @".\appConfig.ini");


				// The serial settings are stored as one comma-joined value in the order baud,
				// parity, data bits, stop bits. For example, combos showing 9600, N, 8 and 1 store
				// "9600,N,8,1".
				INIIO.WritePrivateProfileString("LED", "LED配置字", comboBoxBAUDLED.Text + "," + comboBoxCHECKLED.Text + "," + comboBoxDATABITSLED.Text + "," + comboBoxSTOPBITSLED.Text, @".\appConfig.ini");
				INIIO.WritePrivateProfileString("LED", "LED是否联网上传后显示结果信息", checkBoxIsShowResultAtLedAfterUpload.Checked ? "Y" : "N", @".\appConfig.ini");
				INIIO.WritePrivateProfileString("FPGA配置信息", "配置字", comboBoxBAUDFPGA.Text + "," + comboBoxCHECKFPGA.Text + "," + comboBoxDATABITSFPGA.Text + "," + comboBoxSTOPBITSFPGA.Text, @".\appConfig.ini");
				INIIO.WritePrivateProfileString("MCU配置信息", "配置字", comboBoxBAUDMCU.Text + "," + comboBoxCHECKMCU.Text + "," + comboBoxDATABITSMCU.Text + "," + comboBoxSTOPBITSMCU.Text, @".\appConfig.ini");
				INIIO.WritePrivateProfileString("北安地磅配置信息", "配置字", comboBoxBAUDBADB.Text + "," + comboBoxCHECKBADB.Text + "," + comboBoxDATABITSBADB.Text + "," + comboBoxSTOPBITSBADB.Text, @".\appConfig.ini");
				// The barcode scanner uses the same four-part format as the other devices.
				INIIO.WritePrivateProfileString("条码枪配置信息", "配置字", comboBoxTxqBaudrate.Text + "," + comboBoxTxqCheckbit.Text + "," + comboBoxTxqDatabit.Text + "," + comboBoxTxqStopbit.Text, @".\appConfig.ini");

				MessageBox.Show("保存成功");
			}
			catch
			{
				MessageBox.Show("保存失败");
			}
		}


		// 切换选项卡
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		// 保存轴重配置信息
		private void buttonSaveZbzl_Click(object sender, EventArgs e)
		{
			// Any exception, including a parse failure, shows the failure message.
			try
			{
				// A new zbzlConfigData is built on every save instead of editing one kept on the
				// form.
				zbzlConfigData zbzldata = new zbzlConfigData();

				zbzldata.TestMethod = comboBoxZbzlTestMethod.SelectedIndex;
				// The stable time, stable weight and limit are parsed as int. Non-numeric text
				// jumps to the catch before saveZbzlConfigData is called.
				zbzldata.StatbleTime = int.Parse(textBoxStableTime.Text);
				zbzldata.StableWeight = int.Parse(textBoxStableWeight.Text);
				zbzldata.Loadometer = comboBoxDBPosition.SelectedIndex;
				zbzldata.LoadometerXz = int.Parse(textBoxLoadometerXz.Text);
				zbzldata.DbMakesureStyle = comboBoxDBSureStyle.SelectedIndex;
				zbzldata.RemoveDriverWeight = checkBoxDriverWeight.Checked;
				zbzldata.saveResultToCd = checkBoxSaveCdSql.Checked;
				zbzldata.printDlZbzl = checkBoxPrintDlZbzl.Checked;

				// The return value, if there is one, is not checked. A failure here shows up only
				// if it throws.
				configini.saveZbzlConfigData(zbzldata);

                // This key is written after saveZbzlConfigData has already run. A bad wait time
                // therefore shows the failure message even though the axle data was saved. The
                // parse-then-ToString round trip stores the value in normalised form, so " 030"
                // becomes "30".
                INIIO.WritePrivateProfileString("background", "等待轴重完成时间", int.Parse(textBoxWaitZbzlTime.Text).ToString(), @".\appConfig.ini");


                MessageBox.Show("保存成功");
			}
			catch
			{
				MessageBox.Show("保存失败");
			}

		}

		// 数据库服务器连接测试
		private void buttonDatabaseTest_Click(object sender, EventArgs e)
		{
			// Only a failed ping gives feedback. A reachable server leaves the success branch
			// empty.
			if (INIIO.ping(textBoxServerIP.Text))
			{

			}
			else
			{
				// Only the address is pinged; the database name and login are not tried.
				MessageBox.Show("未找到该服务器");
			}
		}

		// 数据库配置保存按钮
		private void buttonDatabaseSave_Click(object sender, EventArgs e)
		{
			// A fresh sqldata is filled from the four boxes, and the password text is stored as
			// typed.
			sqldata data = new sqldata();
			data.SERVERIP = textBoxServerIP.Text;
			data.NAME = textBoxDatabase.Text;
			data.USER = textBoxDatabaseUser.Text;
			data.PASSWORD = textBoxDatabasePassword.Text;

			if (configini.savesqldata(data))
				MessageBox.Show("保存成功");
			else
				MessageBox.Show("保存失败");
		}

		// 左雷达连接测试
		private void buttonLeftLaserTest_Click(object sender, EventArgs e)
		{
			// The same ping test is used for the right and front lasers and for both cameras. Only
			// the text box being read changes.
			if (INIIO.ping(textBoxLeftLaserIP.Text))
			{
				MessageBox.Show("连接成功");
			}
			else
			{
				MessageBox.Show("连接失败");
			}
		}


		// 右雷达连接测试
		private void buttonRightLaserTest_Click(object sender, EventArgs e)
		{
			if (INIIO.ping(textBoxRightLaserIP.Text))
			{
				MessageBox.Show("连接成功");
			}
			else
			{
				MessageBox.Show("连接失败");
			}
		}

		// 前雷达连接测试
		private void buttonFrontLaserTest_Click(object sender, EventArgs e)
		{
			if (INIIO.ping(textBoxFrontLaserIP.Text))
			{
				MessageBox.Show("连接成功");
			}
			else
			{
				MessageBox.Show("连接失败");
			}
		}

		// 左雷达参数配置保存
		private void buttonLeftLaserSave_Click(object sender, EventArgs e)
		{
			// Assigning an enum from SelectedIndex does not throw, even for -1. Exceptions
			// reaching the catch come from the later steps.
			try
			{
				// leftlaserinfo is updated in place. If a validation check returns early, these
				// fields keep the new values even though nothing is saved.
				leftlaserinfo.laserXh = (LASERXH)(this.comboBoxLeftXh.SelectedIndex);
				leftlaserinfo.laserDir = (Direction)(this.comboBoxLeftDir.SelectedIndex);
				leftlaserinfo.laserIpOrCom = this.textBoxLeftLaserIP.Text;
				leftlaserinfo.laserPort = this.textBoxLeftLaserPort.Text;

				// The laser type decides what the two boxes mean. For LIDAR_485 and LZR they are
				// checked as a COM port name and a COM setting string; for every other type they
				// are checked as an IP address and a port.
				if (leftlaserinfo.laserXh == LASERXH.LIDAR_485 || leftlaserinfo.laserXh == LASERXH.LZR)
				{
					// A failed check returns without any message from this handler and skips the
					// save.
					if (!isCOM(leftlaserinfo.laserIpOrCom)) return;
					if (!isCOMString(leftlaserinfo.laserPort)) return;
				}
				else
				{
					if (!isIP(leftlaserinfo.laserIpOrCom)) return;
					if (!isPort(leftlaserinfo.laserPort)) return;
				}

				leftlaserinfo.laserSickRevolution = (SICKREVOLUTION)(this.comboBoxLeftSickRevo.SelectedIndex);

				// The key is lower-cased before storing, so "AB12" and "ab12" save the same value.
				leftlaserinfo.md5key = this.textBoxLeftKey.Text.ToLower();

				// LaserPosition tells the shared saveLaserInfo which laser's section to write, so
				// the right and front handlers call the same method.
				configini.saveLaserInfo(LaserPosition.LASERLEFT, leftlaserinfo);


				MessageBox.Show("保存成功");
			}
			catch
			{
				MessageBox.Show("保存失败");
			}

		}

		// 右雷达参数配置保存
		private void buttonRightLaserSave_Click(object sender, EventArgs e)
		{
			try
			{
				// The inner catch handles exceptions from the reads, checks and save, so the outer
				// catch only sees what escapes it.
				try
				{
					rightlaserinfo.laserXh = (LASERXH)(this.comboBoxRightXh.SelectedIndex);
					rightlaserinfo.laserDir = (Direction)(this.comboBoxRightDir.SelectedIndex);
					rightlaserinfo.laserIpOrCom = this.textBoxRightLaserIP.Text;
					rightlaserinfo.laserPort = this.textBoxRightLaserPort.Text;

					// This uses the same COM-or-IP rule as the left laser, keyed on
					// rightlaserinfo.laserXh.
					if (rightlaserinfo.laserXh == LASERXH.LIDAR_485 || rightlaserinfo.laserXh == LASERXH.LZR)
					{
						if (!isCOM(rightlaserinfo.laserIpOrCom)) return;
						if (!isCOMString(rightlaserinfo.laserPort)) return;
					}
					else
					{
						if (!isIP(rightlaserinfo.laserIpOrCom)) return;
						if (!isPort(rightlaserinfo.laserPort)) return;
					}

					rightlaserinfo.laserSickRevolution = (SICKREVOLUTION)(this.comboBoxRightSickRevo.SelectedIndex);

					rightlaserinfo.md5key = this.textBoxRightKey.Text.ToLower();

					// The right laser is saved under LASERRIGHT, and the validation rules are the
					// same as for the left.
					configini.saveLaserInfo(LaserPosition.LASERRIGHT, rightlaserinfo);
				

					MessageBox.Show("保存成功");
				}
				catch
				{
					MessageBox.Show("保存失败");
				}
			}
			catch
			{
				MessageBox.Show("保存失败");
			}
		}

		// 前雷达参数配置保存
		private void buttonFrontLaserSave_Click(object sender, EventArgs e)
		{
			try
			{
				try
				{
					// The front laser follows the same steps as the left, using the front controls
					// and LASERFRONT.
					frontlaserinfo.laserXh = (LASERXH)(this.comboBoxFrontXh.SelectedIndex);
					frontlaserinfo.laserDir = (Direction)(this.comboBoxFrontDir.SelectedIndex);
					frontlaserinfo.laserIpOrCom = this.textBoxFrontLaserIP.Text;
					frontlaserinfo.laserPort = this.textBoxFrontLaserPort.Text;

					// As with the other lasers, LIDAR_485 and LZR are checked as serial settings
					// and all other types as network settings.
					if (frontlaserinfo.laserXh == LASERXH.LIDAR_485 || frontlaserinfo.laserXh == LASERXH.LZR)
					{
						if (!isCOM(frontlaserinfo.laserIpOrCom)) return;
						if (!isCOMString(frontlaserinfo.laserPort)) return;
					}
					else
					{
						if (!isIP(frontlaserinfo.laserIpOrCom)) return;
						if (!isPort(frontlaserinfo.laserPort)) return;
					}

					frontlaserinfo.laserSickRevolution = (SICKREVOLUTION)(this.comboBoxFrontSickRevo.SelectedIndex);


                    // The key is lower-cased here as for the other two lasers.
                    frontlaserinfo.md5key = this.textBoxFrontKey.Text.ToLower();

					configini.saveLaserInfo(LaserPosition.LASERFRONT, frontlaserinfo);


					MessageBox.Show("保存成功");
				}
				catch
				{
					MessageBox.Show("保存失败");
				}
			}
			catch
			{
				MessageBox.Show("保存失败");
			}
		}

		// 前摄像机连接测试
		private void buttonFrontCameraTest_Click(object sender, EventArgs e)
		{
			// Only the camera's IP is pinged. The port and login are not tried.
			if (INIIO.ping(textBoxFrontCameraIP.Text))
			{
				MessageBox.Show("连接成功");
			}
			else
			{
				MessageBox.Show("连接失败");
			}
		}

		// 后摄像机连接测试
		private void buttonBackCameraTest_Click(object sender, EventArgs e)
		{
			if (INIIO.ping(textBoxBackCameraIP.Text))
			{
				MessageBox.Show("连接成功");
			}
			else
			{
				MessageBox.Show("连接失败");
			}
		}

		// 前摄像机配置保存 
		private void buttonFrontCameraSave_Click(object sender, EventArgs e)
		{
			// The front save also writes all four back-camera keys, so it stores both cameras at
			// once.
			try
			{
				INIIO.WritePrivateProfileString("CAMERA", "frontCameraIP", textBoxFrontCameraIP.Text, @".\appConfig.ini");
				INIIO.WritePrivateProfileString("CAMERA", "frontPort", textBoxFrontCameraPort.Text, @".\appConfig.ini");
				INIIO.WritePrivateProfileString("CAMERA", "frontLoginName", textBoxFrontCameraUser.Text, @".\appConfig.ini");
				INIIO.WritePrivateProfileString("CAMERA", "frontLoginPassword", textBoxFrontCameraPassword.Text, @".\appConfig.ini");

				INIIO.WritePrivateProfileString("CAMERA", "backCameraIP", textBoxBackCameraIP.Text, @".\appConfig.ini");
				INIIO.WritePrivateProfileString("CAMERA", "backPort", textBoxBackCameraPort.Text, @".\appConfig.ini");
				INIIO.WritePrivateProfileString("CAMERA", "backLoginName", textBoxBackCameraUser.Text, @".\appConfig.ini");
				INIIO.WritePrivateProfileString("CAMERA", "backLoginPassword", textBoxBackCameraPassword.Text, @".\appConfig.ini");


				MessageBox.Show("保存成功");
			}
			catch
			{
				MessageBox.Show("保存失败");
			}
		}

		// 后摄像机配置保存
		private void buttonBackCameraSave_Click(object sender, EventArgs e)
		{
			try
			{
				// The back save writes only the back keys and leaves the front ones as they are.
				INIIO.WritePrivateProfileString("CAMERA", "backCameraIP", textBoxBackCameraIP.Text, @".\appConfig.ini");
				INIIO.WritePrivateProfileString("CAMERA", "backPort", textBoxBackCameraPort.Text, @".\appConfig.ini");
				INIIO.WritePrivateProfileString("CAMERA", "backLoginName", textBoxBackCameraUser.Text, @".\appConfig.ini");
				INIIO.WritePrivateProfileString("CAMERA", "backLoginPassword", textBoxBackCameraPassword.Text, @".\appConfig.ini");

				MessageBox.Show("保存成功");
			}
			catch
			{
				MessageBox.Show("保存失败");
			}

		}

		// 系统配置保存
		private void buttonSaveTestMethod_Click(object sender, EventArgs e)
		{
			// The keys are written in order with no rollback. If the int.Parse further down fails,
			// every key before it has already been written when the failure message appears.
			try
			{
				// Combo choices are stored as their index, so the order of a combo's items matters
				// to whatever reads these keys back. An empty selection stores "-1".
				INIIO.WritePrivateProfileString("measure", "area", comboBoxArea.SelectedIndex.ToString(), @".\appConfig.ini");
				INIIO.WritePrivateProfileString("measure", "待检车辆信息", comboBoxCarWaitSource.SelectedIndex.ToString(), @".\appConfig.ini");
				INIIO.WritePrivateProfileString("measure", "联网模式", comboBoxNetMode.SelectedIndex.ToString(), @".\appConfig.ini");
				INIIO.WritePrivateProfileString("background", "车头拍照时机", comboBoxFrontCaptureTime.SelectedIndex.ToString(), @".\appConfig.ini");
				INIIO.WritePrivateProfileString("background", "车尾拍照时机", comboBoxBackCaptureTime.SelectedIndex.ToString(), @".\appConfig.ini");

				// The delay times are stored as raw text with no numeric check.
				INIIO.WritePrivateProfileString("background", "frontCapDelayTime", textBoxFrontCapDelayTime.Text, @".\appConfig.ini");
				INIIO.WritePrivateProfileString("background", "backCapDelayTime", textBoxBackCapDelayTime.Text, @".\appConfig.ini");




				INIIO.WritePrivateProfileString("background", "出门架时上传拍前照指令", checkBoxSendCapFrontAtEnd.Checked ? "Y" : "N", @".\appConfig.ini");
				INIIO.WritePrivateProfileString("background", "长度计算方式", comboBoxLengthCalculateStyle.SelectedIndex.ToString(), @".\appConfig.ini");
				INIIO.WritePrivateProfileString("background", "挂车测量方式", comboBoxGcCalculateStyle.SelectedIndex.ToString(), @".\appConfig.ini");
				INIIO.WritePrivateProfileString("background", "报表样式", comboBoxReportStyle.SelectedIndex.ToString(), @".\appConfig.ini");
				INIIO.WritePrivateProfileString("background", "后视镜范围", textBoxGlassesArea.Text, @".\appConfig.ini");
				INIIO.WritePrivateProfileString("background", "起始高度", textBoxStartHeight.Text, @".\appConfig.ini");
				INIIO.WritePrivateProfileString("background", "宽度计算范围", textBoxWidthCaculate.Text, @".\appConfig.ini");
				INIIO.WritePrivateProfileString("background", "检测开始点数", comboBoxStartPoints.Text, @".\appConfig.ini");
				// Each colour is stored as "R,G,B" from the three spinners, for example "0,0,255".
				INIIO.WritePrivateProfileString("background", "二维图背景色", numericUpDownBACKRED.Value.ToString() + "," + numericUpDownBACKGREEN.Value.ToString() + "," + numericUpDownBACKBLUE.Value.ToString(), @".\appConfig.ini");
				INIIO.WritePrivateProfileString("background", "二维图前景色", numericUpDownFRONTRED.Value.ToString() + "," + numericUpDownFRONTGREEN.Value.ToString() + "," + numericUpDownFRONTBLUE.Value.ToString(), @".\appConfig.ini");
				INIIO.WritePrivateProfileString("background", "设备型号", comboBoxSensorXH.SelectedIndex.ToString(), @".\appConfig.ini");
				INIIO.WritePrivateProfileString("background", "增加雷达测宽度", checkBoxUseLzrTestWidth.Checked ? "Y" : "N", @".\appConfig.ini");
				INIIO.WritePrivateProfileString("background", "显示结果", comboBoxDisplayLED.SelectedIndex.ToString(), @".\appConfig.ini");
				INIIO.WritePrivateProfileString("background", "生成日志", comboBoxLog.SelectedIndex.ToString(), @".\appConfig.ini");
				// Index 0 stores "Y" and any other index stores "N". picture2Dsaved and 不显示设置按钮
				// use the same rule.
				INIIO.WritePrivateProfileString("background", "GB1589", comboBoxGB1589.SelectedIndex == 0 ? "Y" : "N", @".\appConfig.ini");
				INIIO.WritePrivateProfileString("background", "picture2Dsaved", comboBoxSave2D.SelectedIndex == 0 ? "Y" : "N", @".\appConfig.ini");
				INIIO.WritePrivateProfileString("大雷联网", "url", textBoxDaleiInterface.Text, @".\appConfig.ini");
                INIIO.WritePrivateProfileString("大雷联网", "hcurl", textBoxHcUrl.Text, @".\appConfig.ini");
                INIIO.WritePrivateProfileString("background", "zz", checkBoxZBZL.Checked ? "Y" : "N", @".\appConfig.ini");
				INIIO.WritePrivateProfileString("background", "zj", checkBoxZJ.Checked ? "Y" : "N", @".\appConfig.ini");
				INIIO.WritePrivateProfileString("background", "LED型号", comboBoxLEDXH.SelectedIndex.ToString(), @".\appConfig.ini");
				INIIO.WritePrivateProfileString("background", "自动开始测量", checkBoxAutoStart.Checked ? "Y" : "N", @".\appConfig.ini");
				INIIO.WritePrivateProfileString("background", "自动上传结果", checkBoxAutoUpload.Checked ? "Y" : "N", @".\appConfig.ini");
				// The 50 radio button stores "0" and any other choice stores "1".
				INIIO.WritePrivateProfileString("background", "SickFrequency", radioButtonSick50.Checked ? "0" : "1", @".\appConfig.ini");
				INIIO.WritePrivateProfileString("background", "IsFrontUseLms5xx", checkBoxFrontLms5xx.Checked ? "Y" : "N", @".\appConfig.ini");
				INIIO.WritePrivateProfileString("background", "前雷达测量距离短", checkBoxFrontLaserShort.Checked ? "Y" : "N", @".\appConfig.ini");

				INIIO.WritePrivateProfileString("background", "滤波", checkBoxFilter.Checked ? "Y" : "N", @".\appConfig.ini");
				INIIO.WritePrivateProfileString("background", "滤波范围", textBoxFilterArea.Text, @".\appConfig.ini");
				INIIO.WritePrivateProfileString("background", "滤波点数", textBoxFilterPoints.Text, @".\appConfig.ini");

				INIIO.WritePrivateProfileString("background", "检测过程长度误差", textBoxLengthWc.Text, @".\appConfig.ini");
				// The tail-plate length comes from backdata.wblength rather than from a control on
				// this page.
				INIIO.WritePrivateProfileString("background","尾板长度", backdata.wblength.ToString(), @".\appConfig.ini");


				INIIO.WritePrivateProfileString("补偿参数", "突出物补偿", textBoxTcLengthCompensation.Text, @".\appConfig.ini");
				INIIO.WritePrivateProfileString("补偿参数", "标尺补偿", textBoxRulerCompensation.Text, @".\appConfig.ini");
				INIIO.WritePrivateProfileString("补偿参数", "lengtha", textBoxLengtha.Text, @".\appConfig.ini");
				INIIO.WritePrivateProfileString("补偿参数", "lengthb", textBoxLengthb.Text, @".\appConfig.ini");

				// This compares the combo's text with a fixed word, not its index, so renaming
				// that item changes what is stored. 锁止剔除项 below works the same way.
				INIIO.WritePrivateProfileString("background", "允许人工修正", comboBoxManual.Text == "允许" ? "Y" : "N", @".\appConfig.ini");

				INIIO.WritePrivateProfileString("background", "压缩照片", checkBoxCompressPic.Checked ? "Y" : "N", @".\appConfig.ini");
				INIIO.WritePrivateProfileString("background", "压缩照片宽", textBoxPictureWidth.Text, @".\appConfig.ini");
				INIIO.WritePrivateProfileString("background", "压缩照片高", textBoxPictureHeight.Text, @".\appConfig.ini");
				INIIO.WritePrivateProfileString("background", "压缩照片质量", checkBoxChangePicSize.Checked ? "Y" : "N", @".\appConfig.ini");
				INIIO.WritePrivateProfileString("background", "压缩照片质量系数", textBoxPicSize.Text, @".\appConfig.ini");

				INIIO.WritePrivateProfileString("background", "锁止剔除项", comboBoxLockRemoveItems.Text == "锁止" ? "Y" : "N", @".\appConfig.ini");

				INIIO.WritePrivateProfileString("background", "简化计算量", checkBoxSimpleCaculate.Checked ? "Y" : "N", @".\appConfig.ini");
				// This is the only parsed value in this handler. It stores a normalised integer,
				// and non-numeric text sends control to the catch.
				INIIO.WritePrivateProfileString("background", "简化计算量限值", int.Parse(textBoxSimpleCacuXz.Text).ToString(), @".\appConfig.ini");

				INIIO.WritePrivateProfileString("background", "不显示设置按钮", comboBoxHideButtons.SelectedIndex == 0 ? "Y" : "N", @".\appConfig.ini");
				INIIO.WritePrivateProfileString("background", "复检更新结果", checkBoxFjUpdate.Checked ? "Y" : "N", @".\appConfig.ini");

				INIIO.WritePrivateProfileString("background", "拍照指令重发次数", comboBoxReSendTimes.Text, @".\appConfig.ini");

				INIIO.WritePrivateProfileString("补偿参数", "biganglelimitx", textBoxBigAngleLimitX.Text, @".\appConfig.ini");
				INIIO.WritePrivateProfileString("补偿参数", "biganglelimity", textBoxBigAngleLimitY.Text, @".\appConfig.ini");
				INIIO.WritePrivateProfileString("补偿参数", "biganglek", textBoxBigAngleK.Text, @".\appConfig.ini");
				INIIO.WritePrivateProfileString("补偿参数", "bigangleb", textBoxBigAngleB.Text, @".\appConfig.ini");
				INIIO.WritePrivateProfileString("补偿参数", "bigangle", checkBoxBigAngle.Checked ? "Y" : "N", @".\appConfig.ini");


				MessageBox.Show("保存成功");
			}
			catch
			{
				MessageBox.Show("保存失败");
			}

		}


		/// <summary>
		/// All three background colour spinners route to refBackColor, so changing any one channel
		/// redraws the background preview.
		/// </summary>
		private void numericUpDownBACKBLUE_ValueChanged(object sender, EventArgs e)
		{
			refBackColor();
		}

		private void numericUpDownBACKGREEN_ValueChanged(object sender, EventArgs e)
		{
			refBackColor();
		}

		private void numericUpDownBACKRED_ValueChanged(object sender, EventArgs e)
		{
			refBackColor();
		}

		/// <summary>
		/// The three foreground spinners route to refFrontColor in the same way.
		/// </summary>
		private void numericUpDownFRONTBLUE_ValueChanged(object sender, EventArgs e)
		{
			refFrontColor();
		}

		private void numericUpDownFRONTGREEN_ValueChanged(object sender, EventArgs e)
		{
			refFrontColor();
		}

		private void numericUpDownFRONTRED_ValueChanged(object sender, EventArgs e)
		{
			refFrontColor();
		}

		private void comboBoxSensorXH_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The Sick panel is shown only for sensor model index 1 or 5 and hidden for every
			// other index, including -1.
			panelSick.Visible = comboBoxSensorXH.SelectedIndex == 1 || comboBoxSensorXH.SelectedIndex == 5;

		}

		private void checkBoxFilter_CheckedChanged(object sender, EventArgs e)
		{
			// The filter settings panel is enabled exactly when the filter check box is ticked.
			panelFilter.Enabled = this.checkBoxFilter.Checked;
		}


	}
}
