using System;
using System.Text;
using System.Windows.Forms;
using ini;

namespace link
{
    /// <summary>
    /// 管理员密码校验: asked by Link on load when the area is 福建 (9). CheckOK turns true only when
    /// the typed password's MD5 matches [管理] password in appConfig.ini beside the program, the
    /// manager password of the main program (an empty entry stands for the empty password).
    /// </summary>
    public partial class FrmPwd : Form
    {
        public bool CheckOK = false;

        public FrmPwd()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Length = 2048;
            INIIO.GetPrivateProfileString("管理", "password", "", strBuilder, 2048, INIIO.startpath + "\\appConfig.ini");
            string password = strBuilder.ToString();
            if (password == "")
                password = INIIO.GetMd5Str(password);
            if (INIIO.GetMd5Str(textBoxPassword.Text) == password)
            {
                CheckOK = true;
                Close();
            }
            else
            {
                labelTip.Text = "密码错误";
                textBoxPassword.Text = "";
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
