namespace vehicleContour
{
    partial class CzsInput
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelCzs = new System.Windows.Forms.Label();
            this.textBoxCzs = new System.Windows.Forms.TextBox();
            this.labelTip = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelCzs
            // 
            this.labelCzs.AutoSize = true;
            this.labelCzs.Location = new System.Drawing.Point(20, 24);
            this.labelCzs.Name = "labelCzs";
            this.labelCzs.Size = new System.Drawing.Size(70, 12);
            this.labelCzs.TabIndex = 10;
            this.labelCzs.Text = "车轴数:";
            // 
            // textBoxCzs
            // 
            this.textBoxCzs.Location = new System.Drawing.Point(110, 20);
            this.textBoxCzs.Name = "textBoxCzs";
            this.textBoxCzs.Size = new System.Drawing.Size(190, 21);
            this.textBoxCzs.TabIndex = 0;
            // 
            // labelTip
            // 
            this.labelTip.AutoSize = true;
            this.labelTip.ForeColor = System.Drawing.Color.Red;
            this.labelTip.Location = new System.Drawing.Point(108, 52);
            this.labelTip.Name = "labelTip";
            this.labelTip.Size = new System.Drawing.Size(0, 12);
            this.labelTip.TabIndex = 20;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(130, 76);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(220, 76);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // CzsInput
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(320, 121);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelTip);
            this.Controls.Add(this.textBoxCzs);
            this.Controls.Add(this.labelCzs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CzsInput";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "输入车轴数";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelCzs;
        private System.Windows.Forms.TextBox textBoxCzs;
        private System.Windows.Forms.Label labelTip;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
