using System;
using System.Windows.Forms;

namespace vehicleContour
{
    /// <summary>
    /// Axle count prompt, shown when a GB1589 test starts without an axle count from the record.
    /// On OK with a whole number above 0 it sets Form1.daleiczs and Form1.isInputCzs; anything
    /// else is refused and the prompt stays open.
    /// </summary>
    public partial class CzsInput : Form
    {
        public CzsInput()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            int czs;
            if (int.TryParse(this.textBoxCzs.Text.Trim(), out czs) && czs > 0)
            {
                Form1.daleiczs = czs;
                Form1.isInputCzs = true;
                base.Close();
            }
            else
            {
                this.labelTip.Text = "请输入车轴数(数字)";
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }
    }
}
