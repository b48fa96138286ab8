using System;
using System.Windows.Forms;

namespace vehicleContour
{
    /// <summary>
    /// Operator login box: checks the user against the database and fills Form1.usernow the way
    /// the main form's login panel does (Form1.buttonLoginIn_Click). Closing it without a login
    /// leaves usernow.loginsuccess false.
    /// </summary>
    public partial class staffLogin : Form
    {
        public staffLogin()
        {
            InitializeComponent();
        }

        private void buttonLogin_Click(object sender, EventArgs e)
        {
            string realName = Form1.vcmlogin.checkUserIsAlive(this.textBoxUserName.Text, this.textBoxPassword.Text);
            if (realName != "-2")
            {
                Form1.usernow.loginName = this.textBoxUserName.Text;
                Form1.usernow.name = realName;
                Form1.usernow.loginsuccess = true;
                Form1.usernow.realname = realName;
                Form1.usernow.sfzh = Form1.vcmlogin.getUserSfzh(this.textBoxUserName.Text);
                base.Close();
            }
            else
            {
                this.labelTip.Text = "用户名或密码错误";
                this.textBoxPassword.Text = "";
            }
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }
    }
}
