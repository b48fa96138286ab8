using System;
using System.Windows.Forms;
using configIni;
using ini;
namespace link
{
    public partial class Link:System.Windows.Forms.Form
    {
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void button1_Click(object sender, EventArgs e)
        {
            INIIO.WritePrivateProfileString("销轴距光幕配置信息", "串口", comboBoxXzj.Text, ".\\appConfig.ini");
            INIIO.WritePrivateProfileString("销轴距光幕配置信息", "是否使用", checkBoxXzj.Checked?"Y":"N", ".\\appConfig.ini");
            INIIO.WritePrivateProfileString("销轴距光幕配置信息", "配置字", comboBoxXzjBaudrate.Text + "," + comboBoxXzjCheckbit.Text + "," + comboBoxXzjDatabit.Text + "," + comboBoxXzjStopbit.Text, ".\\appConfig.ini");
            INIIO.WritePrivateProfileString("销轴距光幕配置信息", "光幕光轴数", Int32.Parse( textBoxGzCountOfXiao.Text).ToString(), ".\\appConfig.ini");
            INIIO.WritePrivateProfileString("销轴距光幕配置信息", "光轴间距", Int32.Parse(textBoxGzjjOfXiao.Text).ToString(), ".\\appConfig.ini");
            INIIO.WritePrivateProfileString("销轴距光幕配置信息", "安装最低点", Int32.Parse(textBoxZeroHeightOfXiao.Text).ToString(), ".\\appConfig.ini");
            INIIO.WritePrivateProfileString("销轴距光幕配置信息", "销最低点", Int32.Parse(textBoxLowestOfXiao.Text).ToString(), ".\\appConfig.ini" );
            INIIO.WritePrivateProfileString("销轴距光幕配置信息", "销最高点", Int32.Parse(textBoxHighestOfXiao.Text).ToString(), ".\\appConfig.ini" );
            INIIO.WritePrivateProfileString("销轴距光幕配置信息", "销最少未遮挡点数", Int32.Parse(textBoxNotEffectivePointsOfXiao.Text).ToString(), ".\\appConfig.ini");
            INIIO.WritePrivateProfileString("销轴距光幕配置信息", "挂最少遮挡点数", Int32.Parse(textBoxMinPointsOfGuan.Text).ToString(), ".\\appConfig.ini");
            INIIO.WritePrivateProfileString("销轴距光幕配置信息", "牵最多遮挡点数", Int32.Parse(textBoxMostPointsOfQian.Text).ToString(), ".\\appConfig.ini");
            INIIO.WritePrivateProfileString("销轴距光幕配置信息", "光幕与轴距的水平距离", Int32.Parse(textBoxDistBtGmAndGd.Text).ToString(), ".\\appConfig.ini");
            gmdata1.GMCOM=comboBoxGm1Com.Text;
            gmdata1.COMSTRING =comboBoxGm1Buadrate.Text + "," + comboBoxGm1Checkrate.Text + "," + comboBoxGm1Databit.Text + "," + comboBoxGm1Stopbit.Text ;
            gmdata1.GzCount = Int32.Parse(textBoxGm1Count.Text);
            gmdata1.Gzjj = Int32.Parse(textBoxGm1Jj.Text);
            gmdata1.Offset = Int32.Parse(textBoxGm1Offset.Text);
            configini.saveGmConfigIni(1, gmdata1 );

            gmdata2.GMCOM = comboBoxGm2Com.Text;
            gmdata2.COMSTRING = comboBoxGm2Buadrate.Text + "," + comboBoxGm2Checkrate.Text + "," + comboBoxGm2Databit.Text + "," + comboBoxGm2Stopbit.Text;
            gmdata2.GzCount = Int32.Parse(textBoxGm2Count.Text);
            gmdata2.Gzjj = Int32.Parse(textBoxGm2Jj.Text);
            gmdata2.Offset = Int32.Parse(textBoxGm2Offset.Text);
            configini.saveGmConfigIni(2,gmdata2);

            gmdata3.GMCOM = comboBoxGm3Com.Text;
            gmdata3.COMSTRING = comboBoxGm3Buadrate.Text + "," + comboBoxGm3Checkrate.Text + "," + comboBoxGm3Databit.Text + "," + comboBoxGm3Stopbit.Text;
            gmdata3.GzCount = Int32.Parse(textBoxGm3Count.Text);
            gmdata3.Gzjj = Int32.Parse(textBoxGm3Jj.Text);
            gmdata3.Offset = Int32.Parse(textBoxGm3Offset.Text);
            configini.saveGmConfigIni(3,gmdata3);

            gmdata4.GMCOM = comboBoxGm4Com.Text;
            gmdata4.COMSTRING = comboBoxGm4Buadrate.Text + "," + comboBoxGm4Checkrate.Text + "," + comboBoxGm4Databit.Text + "," + comboBoxGm4Stopbit.Text;
            gmdata4.GzCount = Int32.Parse(textBoxGm4Count.Text);
            gmdata4.Gzjj = Int32.Parse(textBoxGm4Jj.Text);
            gmdata4.Offset = Int32.Parse(textBoxGm4Offset.Text);
            configini.saveGmConfigIni(4,gmdata4);

            gmdata5.GMCOM = comboBoxGm5Com.Text;
            gmdata5.COMSTRING = comboBoxGm5Buadrate.Text + "," + comboBoxGm5Checkrate.Text + "," + comboBoxGm5Databit.Text + "," + comboBoxGm5Stopbit.Text;
            gmdata5.GzCount = Int32.Parse(textBoxGm5Count.Text);
            gmdata5.Gzjj = Int32.Parse(textBoxGm5Jj.Text);
            gmdata5.Offset = Int32.Parse(textBoxGm5Offset.Text);
            configini.saveGmConfigIni(5,gmdata5);

            gmdata6.GMCOM = comboBoxGm6Com.Text;
            gmdata6.COMSTRING = comboBoxGm6Buadrate.Text + "," + comboBoxGm6Checkrate.Text + "," + comboBoxGm6Databit.Text + "," + comboBoxGm6Stopbit.Text;
            gmdata6.GzCount = Int32.Parse(textBoxGm6Count.Text);
            gmdata6.Gzjj = Int32.Parse(textBoxGm6Jj.Text);
            gmdata6.Offset = Int32.Parse(textBoxGm6Offset.Text);
            configini.saveGmConfigIni(6,gmdata6);

            gmdata7.GMCOM = comboBoxGm7Com.Text;
            gmdata7.COMSTRING = comboBoxGm7Buadrate.Text + "," + comboBoxGm7Checkrate.Text + "," + comboBoxGm7Databit.Text + "," + comboBoxGm7Stopbit.Text;
            gmdata7.GzCount = Int32.Parse(textBoxGm7Count.Text);
            gmdata7.Gzjj = Int32.Parse(textBoxGm7Jj.Text);
            gmdata7.Offset = Int32.Parse(textBoxGm7Offset.Text);
            configini.saveGmConfigIni(7,gmdata7);

            gmdata8.GMCOM = comboBoxGm8Com.Text;
            gmdata8.COMSTRING = comboBoxGm8Buadrate.Text + "," + comboBoxGm8Checkrate.Text + "," + comboBoxGm8Databit.Text + "," + comboBoxGm8Stopbit.Text;
            gmdata8.GzCount = Int32.Parse(textBoxGm8Count.Text);
            gmdata8.Gzjj = Int32.Parse(textBoxGm8Jj.Text);
            gmdata8.Offset = Int32.Parse(textBoxGm8Offset.Text);
            configini.saveGmConfigIni(8, gmdata8);

            laserrulerdata.LaserRulerIsUsed = checkBoxLaserIsUsed.Checked;
            laserrulerdata.LASERCOM = comboBoxLaserCom.Text;
            laserrulerdata.COMSTRING = comboBoxLaserBuadrate.Text + "," + comboBoxLaserCheckrate.Text + "," + comboBoxLaserDatabit.Text + "," + comboBoxLaserStopbit.Text;
            laserrulerdata.Offset = Int32.Parse(textBoxLaserOffset.Text);
            configini.saveLaserConfigIni(laserrulerdata);
            MessageBox.Show("保存成功");
        }

        private void checkBoxIsContainMcu_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxComMCU.Enabled = !checkBoxIsContainMcu.Checked;
            comboBoxBAUDMCU.Enabled = !checkBoxIsContainMcu.Checked;
            comboBoxCHECKMCU.Enabled = !checkBoxIsContainMcu.Checked;
            comboBoxSTOPBITSMCU.Enabled = !checkBoxIsContainMcu.Checked;
            comboBoxDATABITSMCU.Enabled = !checkBoxIsContainMcu.Checked;
        }

        private void checkBoxSimpleCaculate_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxSimpleCaculate.Checked)
            {
                if (MessageBox.Show(
                    "选择该项可能使被测车辆细节损失,是否仍然选择该项?", "确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    checkBoxSimpleCaculate.Checked = false;
                }
                
            }
        }

        private void checkBoxBigAngle_CheckedChanged(object sender, EventArgs e)
        {
            panelBigAngle.Visible = checkBoxBigAngle.Checked;
        }

       
        #endregion
    }
}
