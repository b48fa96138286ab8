using System;
using System.Text;
using System.Windows.Forms;

namespace vehicleContour
{
    /// <summary>
    /// Manager password prompt. Form1.isManagerPasswordRight is false from the moment the prompt
    /// is made and turns true only when the typed password matches; callers read it after
    /// ShowDialog returns.
    /// </summary>
    public partial class PasswordInput : Form
    {
        public PasswordInput()
        {
            InitializeComponent();
            Form1.isManagerPasswordRight = false;
        }

        /// <summary>
        /// [管理] password in appConfig.ini holds the MD5 of the manager password; an empty entry
        /// stands for the MD5 of an empty password, as in systemConifg's password change.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Length = 2048;
            ini.INIIO.GetPrivateProfileString("管理", "password", "", stringBuilder, 2048, Application.StartupPath + "\\appConfig.ini");
            string text = stringBuilder.ToString();
            if (text == "")
            {
                text = ini.INIIO.GetMd5Str(text);
            }
            if (ini.INIIO.GetMd5Str(this.textBoxPassword.Text) == text)
            {
                Form1.isManagerPasswordRight = true;
                base.Close();
            }
            else
            {
                this.labelTip.Text = "密码错误";
                this.textBoxPassword.Text = "";
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }
    }
}
