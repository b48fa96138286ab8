/*
 * Lays out the form's panels, buttons, labels and inputs, and wires their event handlers; several
 * top-level panels, such as the login-related ones and the test panel, start hidden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Windows.Forms;
using SYS_MODEL;
using MatrixEquation;
using rod4plus;
using LedControl;
using Emgu.CV;
using Emgu.CV.Structure;
using Dynamometer;
using VCM100login;
using daLeiInter;
using zhInter;
using zalviTo;
using xinDunInter;
using shangRaoInter; 
using weikeInter;
using gxlzInter;
using anhuiInter;
using ksbInter;
using yzxInter;
using bhInter;
using xlyInter;
using System.Management;
using Microsoft.Win32;

namespace vehicleContour
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Every control field must already be constructed. A decimal built from
        /// {1000,0,0,-2147483648} sets the sign bit, giving -1000, so those spinners span -1000 to
        /// 1000.
        /// </summary>
        private  void InitializeComponentPart2()
        { 
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
         this.label26.BackColor = System.Drawing.Color.Transparent;
         this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
         this.label26.ForeColor = System.Drawing.Color.White;
         this.label26.Location = new System.Drawing.Point(44, 5);
         this.label26.Name = "label26";
         this.label26.Size = new System.Drawing.Size(109, 29);
         this.label26.TabIndex = 155;
         this.label26.Text = "左右宽度";
         // 
         // numericUpDownheightcompensation
         // 
         this.numericUpDownheightcompensation.Location = new System.Drawing.Point(119, 60);
         this.numericUpDownheightcompensation.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
         this.numericUpDownheightcompensation.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
         this.numericUpDownheightcompensation.Name = "numericUpDownheightcompensation";
         this.numericUpDownheightcompensation.Size = new System.Drawing.Size(76, 28);
         this.numericUpDownheightcompensation.TabIndex = 154;
         this.numericUpDownheightcompensation.ValueChanged += new System.EventHandler(this.numericUpDownheightcompensation_ValueChanged);
         // 
         // numericUpDownbacklength
         // 
         this.numericUpDownbacklength.Location = new System.Drawing.Point(119, 33);
         this.numericUpDownbacklength.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
         this.numericUpDownbacklength.Name = "numericUpDownbacklength";
         this.numericUpDownbacklength.Size = new System.Drawing.Size(76, 28);
         this.numericUpDownbacklength.TabIndex = 153;
         this.numericUpDownbacklength.ValueChanged += new System.EventHandler(this.numericUpDownbacklength_ValueChanged);
         // 
         // panel11
         // 
         this.panel11.BackColor = System.Drawing.Color.Black;
         this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.panel11.Controls.Add(this.label25);
         this.panel11.Dock = System.Windows.Forms.DockStyle.Left;
         this.panel11.Location = new System.Drawing.Point(0, 0);
         this.panel11.Name = "panel11";
         this.panel11.Size = new System.Drawing.Size(43, 116);
         this.panel11.TabIndex = 152;
         // 
         // label25
         // 
         this.label25.AutoSize = true;
         this.label25.BackColor = System.Drawing.Color.Transparent;
         this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
         this.label25.ForeColor = System.Drawing.Color.White;
         this.label25.Location = new System.Drawing.Point(5, 0);
         this.label25.Name = "label25";
         this.label25.Size = new System.Drawing.Size(43, 128);
         this.label25.TabIndex = 71;
         this.label25.Text = "参\r\n数\r\n调\r\n整";
         // 
         // numericUpDownbackwidth
         // 
         this.numericUpDownbackwidth.Location = new System.Drawing.Point(119, 5);
         this.numericUpDownbackwidth.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
         this.numericUpDownbackwidth.Name = "numericUpDownbackwidth";
         this.numericUpDownbackwidth.Size = new System.Drawing.Size(76, 28);
         this.numericUpDownbackwidth.TabIndex = 35;
         this.numericUpDownbackwidth.ValueChanged += new System.EventHandler(this.numericUpDownbackwidth_ValueChanged);
         // 
         // buttonSaveBackdata
         // 
         this.buttonSaveBackdata.Location = new System.Drawing.Point(45, 88);
         this.buttonSaveBackdata.Name = "buttonSaveBackdata";
         this.buttonSaveBackdata.Size = new System.Drawing.Size(76, 28);
         this.buttonSaveBackdata.TabIndex = 38;
         this.buttonSaveBackdata.Text = "保存";
         this.buttonSaveBackdata.UseVisualStyleBackColor = true;
         this.buttonSaveBackdata.Click += new System.EventHandler(this.buttonSaveBackdata_Click);
         // 
         // buttonCancelBackdata
         // 
         this.buttonCancelBackdata.Location = new System.Drawing.Point(121, 88);
         this.buttonCancelBackdata.Name = "buttonCancelBackdata";
         this.buttonCancelBackdata.Size = new System.Drawing.Size(76, 28);
         this.buttonCancelBackdata.TabIndex = 39;
         this.buttonCancelBackdata.Text = "复位";
         this.buttonCancelBackdata.UseVisualStyleBackColor = true;
         // 
         // panel58
         // 
         this.panel58.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.panel58.Controls.Add(this.panel59);
         this.panel58.Controls.Add(this.numericUpDownAngle);
         this.panel58.Controls.Add(this.buttonSaveAngle);
         this.panel58.Controls.Add(this.button15);
         this.panel58.Location = new System.Drawing.Point(744, 256);
         this.panel58.Name = "panel58";
         this.panel58.Size = new System.Drawing.Size(208, 107);
         this.panel58.TabIndex = 152;
         // 
         // panel59
         // 
         this.panel59.BackColor = System.Drawing.Color.Black;
         this.panel59.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.panel59.Controls.Add(this.label29);
         this.panel59.Dock = System.Windows.Forms.DockStyle.Left;
         this.panel59.Location = new System.Drawing.Point(0, 0);
         this.panel59.Name = "panel59";
         this.panel59.Size = new System.Drawing.Size(43, 105);
         this.panel59.TabIndex = 152;
         // 
         // label29
         // 
         this.label29.AutoSize = true;
         this.label29.BackColor = System.Drawing.Color.Transparent;
         this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
         this.label29.ForeColor = System.Drawing.Color.White;
         this.label29.Location = new System.Drawing.Point(5, 0);
         this.label29.Name = "label29";
         this.label29.Size = new System.Drawing.Size(43, 128);
         this.label29.TabIndex = 71;
         this.label29.Text = "水\r\n平\r\n校\r\n准";
         // 
         // numericUpDownAngle
         // 
         this.numericUpDownAngle.Location = new System.Drawing.Point(86, 5);
         this.numericUpDownAngle.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
         this.numericUpDownAngle.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
         this.numericUpDownAngle.Name = "numericUpDownAngle";
         this.numericUpDownAngle.Size = new System.Drawing.Size(76, 28);
         this.numericUpDownAngle.TabIndex = 35;
         this.numericUpDownAngle.ValueChanged += new System.EventHandler(this.numericUpDownAngle_ValueChanged);
         // 
         // buttonSaveAngle
         // 
         this.buttonSaveAngle.Location = new System.Drawing.Point(85, 35);
         this.buttonSaveAngle.Name = "buttonSaveAngle";
         this.buttonSaveAngle.Size = new System.Drawing.Size(76, 28);
         this.buttonSaveAngle.TabIndex = 38;
         this.buttonSaveAngle.Text = "保存";
         this.buttonSaveAngle.UseVisualStyleBackColor = true;
         this.buttonSaveAngle.Click += new System.EventHandler(this.buttonSaveAngle_Click);
         // 
         // button15
         // 
         this.button15.Location = new System.Drawing.Point(85, 70);
         this.button15.Name = "button15";
         this.button15.Size = new System.Drawing.Size(76, 28);
         this.button15.TabIndex = 39;
         this.button15.Text = "复位";
         this.button15.UseVisualStyleBackColor = true;
         this.button15.Click += new System.EventHandler(this.button15_Click);
         // 
         // panel55
         // 
         this.panel55.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.panel55.Controls.Add(this.radioButtonLeftAndRight);
         this.panel55.Controls.Add(this.buttonConfigMode);
         this.panel55.Controls.Add(this.buttonMeasureMode);
         this.panel55.Controls.Add(this.buttonTurnOnLed);
         this.panel55.Controls.Add(this.panel12);
         this.panel55.Controls.Add(this.panel56);
         this.panel55.Controls.Add(this.radioButtonFrontLaser);
         this.panel55.Controls.Add(this.radioButtonRightLaser);
         this.panel55.Controls.Add(this.radioButtonLeftLaser);
         this.panel55.Location = new System.Drawing.Point(744, 4);
         this.panel55.Name = "panel55";
         this.panel55.Size = new System.Drawing.Size(208, 118);
         this.panel55.TabIndex = 151;
         // 
         // radioButtonLeftAndRight
         // 
         this.radioButtonLeftAndRight.AutoSize = true;
         this.radioButtonLeftAndRight.Font = new System.Drawing.Font("宋体", 11F);
         this.radioButtonLeftAndRight.ForeColor = System.Drawing.Color.White;
         this.radioButtonLeftAndRight.Location = new System.Drawing.Point(46, 56);
         this.radioButtonLeftAndRight.Name = "radioButtonLeftAndRight";
         this.radioButtonLeftAndRight.Size = new System.Drawing.Size(123, 26);
         this.radioButtonLeftAndRight.TabIndex = 158;
         this.radioButtonLeftAndRight.Text = "左右同显";
         this.radioButtonLeftAndRight.UseVisualStyleBackColor = true;
         // 
         // buttonConfigMode
         // 
         this.buttonConfigMode.Location = new System.Drawing.Point(144, 0);
         this.buttonConfigMode.Name = "buttonConfigMode";
         this.buttonConfigMode.Size = new System.Drawing.Size(61, 25);
         this.buttonConfigMode.TabIndex = 154;
         this.buttonConfigMode.Text = "进入配置";
         this.buttonConfigMode.UseVisualStyleBackColor = true;
         this.buttonConfigMode.Click += new System.EventHandler(this.buttonConfigMode_Click);
         // 
         // buttonMeasureMode
         // 
         this.buttonMeasureMode.Location = new System.Drawing.Point(144, 47);
         this.buttonMeasureMode.Name = "buttonMeasureMode";
         this.buttonMeasureMode.Size = new System.Drawing.Size(63, 25);
         this.buttonMeasureMode.TabIndex = 153;
         this.buttonMeasureMode.Text = "恢复测量";
         this.buttonMeasureMode.UseVisualStyleBackColor = true;
         this.buttonMeasureMode.Click += new System.EventHandler(this.buttonMeasureMode_Click);
         // 
         // buttonTurnOnLed
         // 
         this.buttonTurnOnLed.Enabled = false;
         this.buttonTurnOnLed.Location = new System.Drawing.Point(144, 23);
         this.buttonTurnOnLed.Name = "buttonTurnOnLed";
         this.buttonTurnOnLed.Size = new System.Drawing.Size(61, 25);
         this.buttonTurnOnLed.TabIndex = 152;
         this.buttonTurnOnLed.Text = "开启激光";
         this.buttonTurnOnLed.UseVisualStyleBackColor = true;
         this.buttonTurnOnLed.Click += new System.EventHandler(this.buttonTurnOnLed_Click);
         // 
         // panel12
         // 
         this.panel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.panel12.Controls.Add(this.buttonSaveSensorArea);
         this.panel12.Controls.Add(this.radioButtonRight);
         this.panel12.Controls.Add(this.radioButtonLeft);
         this.panel12.Location = new System.Drawing.Point(45, 75);
         this.panel12.Name = "panel12";
         this.panel12.Size = new System.Drawing.Size(150, 37);
         this.panel12.TabIndex = 151;
         // 
         // buttonSaveSensorArea
         // 
         this.buttonSaveSensorArea.Location = new System.Drawing.Point(91, 0);
         this.buttonSaveSensorArea.Name = "buttonSaveSensorArea";
         this.buttonSaveSensorArea.Size = new System.Drawing.Size(49, 35);
         this.buttonSaveSensorArea.TabIndex = 30;
         this.buttonSaveSensorArea.Text = "保存";
         this.buttonSaveSensorArea.UseVisualStyleBackColor = true;
         this.buttonSaveSensorArea.Click += new System.EventHandler(this.buttonSaveSensorArea_Click);
         // 
         // radioButtonRight
         // 
         this.radioButtonRight.AutoSize = true;
         this.radioButtonRight.ForeColor = System.Drawing.Color.White;
         this.radioButtonRight.Location = new System.Drawing.Point(3, 19);
         this.radioButtonRight.Name = "radioButtonRight";
         this.radioButtonRight.Size = new System.Drawing.Size(123, 22);
         this.radioButtonRight.TabIndex = 1;
         this.radioButtonRight.TabStop = true;
         this.radioButtonRight.Text = "右半区有效";
         this.radioButtonRight.UseVisualStyleBackColor = true;
         // 
         // radioButtonLeft
         // 
         this.radioButtonLeft.AutoSize = true;
         this.radioButtonLeft.ForeColor = System.Drawing.Color.White;
         this.radioButtonLeft.Location = new System.Drawing.Point(3, 2);
         this.radioButtonLeft.Name = "radioButtonLeft";
         this.radioButtonLeft.Size = new System.Drawing.Size(123, 22);
         this.radioButtonLeft.TabIndex = 0;
         this.radioButtonLeft.TabStop = true;
         this.radioButtonLeft.Text = "左半区有效";
         this.radioButtonLeft.UseVisualStyleBackColor = true;
         // 
         // panel56
         // 
         this.panel56.BackColor = System.Drawing.Color.Black;
         this.panel56.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.panel56.Controls.Add(this.label6);
         this.panel56.Dock = System.Windows.Forms.DockStyle.Left;
         this.panel56.Location = new System.Drawing.Point(0, 0);
         this.panel56.Name = "panel56";
         this.panel56.Size = new System.Drawing.Size(43, 116);
         this.panel56.TabIndex = 150;
         // 
         // label6
         // 
         this.label6.AutoSize = true;
         this.label6.BackColor = System.Drawing.Color.Transparent;
         this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
         this.label6.ForeColor = System.Drawing.Color.White;
         this.label6.Location = new System.Drawing.Point(5, 3);
         this.label6.Name = "label6";
         this.label6.Size = new System.Drawing.Size(43, 128);
         this.label6.TabIndex = 71;
         this.label6.Text = "雷\r\n达\r\n选\r\n择";
         // 
         // radioButtonFrontLaser
         // 
         this.radioButtonFrontLaser.AutoSize = true;
         this.radioButtonFrontLaser.Font = new System.Drawing.Font("宋体", 11F);
         this.radioButtonFrontLaser.ForeColor = System.Drawing.Color.White;
         this.radioButtonFrontLaser.Location = new System.Drawing.Point(45, 37);
         this.radioButtonFrontLaser.Name = "radioButtonFrontLaser";
         this.radioButtonFrontLaser.Size = new System.Drawing.Size(123, 26);
         this.radioButtonFrontLaser.TabIndex = 2;
         this.radioButtonFrontLaser.Text = "前方雷达";
         this.radioButtonFrontLaser.UseVisualStyleBackColor = true;
         this.radioButtonFrontLaser.CheckedChanged += new System.EventHandler(this.radioButtonFrontLaser_CheckedChanged);
         // 
         // radioButtonRightLaser
         // 
         this.radioButtonRightLaser.AutoSize = true;
         this.radioButtonRightLaser.Font = new System.Drawing.Font("宋体", 11F);
         this.radioButtonRightLaser.ForeColor = System.Drawing.Color.White;
         this.radioButtonRightLaser.Location = new System.Drawing.Point(45, 19);
         this.radioButtonRightLaser.Name = "radioButtonRightLaser";
         this.radioButtonRightLaser.Size = new System.Drawing.Size(123, 26);
         this.radioButtonRightLaser.TabIndex = 1;
         this.radioButtonRightLaser.Text = "右侧雷达";
         this.radioButtonRightLaser.UseVisualStyleBackColor = true;
         this.radioButtonRightLaser.CheckedChanged += new System.EventHandler(this.radioButtonRightLaser_CheckedChanged);
         // 
         // radioButtonLeftLaser
         // 
         this.radioButtonLeftLaser.AutoSize = true;
         this.radioButtonLeftLaser.Checked = true;
         this.radioButtonLeftLaser.Font = new System.Drawing.Font("宋体", 11F);
         this.radioButtonLeftLaser.ForeColor = System.Drawing.Color.White;
         this.radioButtonLeftLaser.Location = new System.Drawing.Point(45, 2);
         this.radioButtonLeftLaser.Name = "radioButtonLeftLaser";
         this.radioButtonLeftLaser.Size = new System.Drawing.Size(123, 26);
         this.radioButtonLeftLaser.TabIndex = 0;
         this.radioButtonLeftLaser.TabStop = true;
         this.radioButtonLeftLaser.Text = "左侧雷达";
         this.radioButtonLeftLaser.UseVisualStyleBackColor = true;
         this.radioButtonLeftLaser.CheckedChanged += new System.EventHandler(this.radioButtonLeftLaser_CheckedChanged);
         // 
         // panel54
         // 
         this.panel54.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.panel54.Controls.Add(this.panel57);
         this.panel54.Controls.Add(this.buttonUp);
         this.panel54.Controls.Add(this.buttonRight);
         this.panel54.Controls.Add(this.buttonLeft);
         this.panel54.Controls.Add(this.buttonDown);
         this.panel54.Controls.Add(this.buttonZoomIn);
         this.panel54.Controls.Add(this.buttonZoomOut);
         this.panel54.Controls.Add(this.buttonZoomReset);
         this.panel54.Location = new System.Drawing.Point(744, 127);
         this.panel54.Name = "panel54";
         this.panel54.Size = new System.Drawing.Size(208, 129);
         this.panel54.TabIndex = 150;
         // 
         // panel57
         // 
         this.panel57.BackColor = System.Drawing.Color.Black;
         this.panel57.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.panel57.Controls.Add(this.label22);
         this.panel57.Dock = System.Windows.Forms.DockStyle.Left;
         this.panel57.Location = new System.Drawing.Point(0, 0);
         this.panel57.Name = "panel57";
         this.panel57.Size = new System.Drawing.Size(43, 127);
         this.panel57.TabIndex = 151;
         // 
         // label22
         // 
         this.label22.AutoSize = true;
         this.label22.BackColor = System.Drawing.Color.Transparent;
         this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
         this.label22.ForeColor = System.Drawing.Color.White;
         this.label22.Location = new System.Drawing.Point(5, 5);
         this.label22.Name = "label22";
         this.label22.Size = new System.Drawing.Size(43, 128);
         this.label22.TabIndex = 71;
         this.label22.Text = "视\r\n图\r\n调\r\n整";
         // 
         // buttonUp
         // 
         this.buttonUp.Image = ((System.Drawing.Image)(resources.GetObject("buttonUp.Image")));
         this.buttonUp.Location = new System.Drawing.Point(104, 3);
         this.buttonUp.Name = "buttonUp";
         this.buttonUp.Size = new System.Drawing.Size(40, 40);
         this.buttonUp.TabIndex = 25;
         this.buttonUp.UseVisualStyleBackColor = true;
         this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
         // 
         // buttonRight
         // 
         this.buttonRight.Image = ((System.Drawing.Image)(resources.GetObject("buttonRight.Image")));
         this.buttonRight.Location = new System.Drawing.Point(154, 26);
         this.buttonRight.Name = "buttonRight";
         this.buttonRight.Size = new System.Drawing.Size(40, 40);
         this.buttonRight.TabIndex = 26;
         this.buttonRight.UseVisualStyleBackColor = true;
         this.buttonRight.Click += new System.EventHandler(this.buttonRight_Click);
         // 
         // buttonLeft
         // 
         this.buttonLeft.Image = ((System.Drawing.Image)(resources.GetObject("buttonLeft.Image")));
         this.buttonLeft.Location = new System.Drawing.Point(50, 26);
         this.buttonLeft.Name = "buttonLeft";
         this.buttonLeft.Size = new System.Drawing.Size(40, 40);
         this.buttonLeft.TabIndex = 27;
         this.buttonLeft.UseVisualStyleBackColor = true;
         this.buttonLeft.Click += new System.EventHandler(this.buttonLeft_Click);
         // 
         // buttonDown
         // 
         this.buttonDown.Image = ((System.Drawing.Image)(resources.GetObject("buttonDown.Image")));
         this.buttonDown.Location = new System.Drawing.Point(104, 47);
         this.buttonDown.Name = "buttonDown";
         this.buttonDown.Size = new System.Drawing.Size(40, 40);
         this.buttonDown.TabIndex = 28;
         this.buttonDown.UseVisualStyleBackColor = true;
         this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
         // 
         // buttonZoomIn
         // 
         this.buttonZoomIn.Location = new System.Drawing.Point(44, 94);
         this.buttonZoomIn.Name = "buttonZoomIn";
         this.buttonZoomIn.Size = new System.Drawing.Size(49, 28);
         this.buttonZoomIn.TabIndex = 29;
         this.buttonZoomIn.Text = "缩小";
         this.buttonZoomIn.UseVisualStyleBackColor = true;
         this.buttonZoomIn.Click += new System.EventHandler(this.buttonZoomIn_Click);
         // 
         // buttonZoomOut
         // 
         this.buttonZoomOut.Location = new System.Drawing.Point(98, 94);
         this.buttonZoomOut.Name = "buttonZoomOut";
         this.buttonZoomOut.Size = new System.Drawing.Size(47, 28);
         this.buttonZoomOut.TabIndex = 30;
         this.buttonZoomOut.Text = "放大";
         this.buttonZoomOut.UseVisualStyleBackColor = true;
         this.buttonZoomOut.Click += new System.EventHandler(this.buttonZoomOut_Click);
         // 
         // buttonZoomReset
         // 
         this.buttonZoomReset.Location = new System.Drawing.Point(149, 94);
         this.buttonZoomReset.Name = "buttonZoomReset";
         this.buttonZoomReset.Size = new System.Drawing.Size(48, 28);
         this.buttonZoomReset.TabIndex = 33;
         this.buttonZoomReset.Text = "正常";
         this.buttonZoomReset.UseVisualStyleBackColor = true;
         this.buttonZoomReset.Click += new System.EventHandler(this.buttonZoomReset_Click);
         // 
         // buttonExitDemarcate
         // 
         this.buttonExitDemarcate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.buttonExitDemarcate.Location = new System.Drawing.Point(6, 485);
         this.buttonExitDemarcate.Name = "buttonExitDemarcate";
         this.buttonExitDemarcate.Size = new System.Drawing.Size(76, 28);
         this.buttonExitDemarcate.TabIndex = 40;
         this.buttonExitDemarcate.Text = "退出";
         this.buttonExitDemarcate.UseVisualStyleBackColor = true;
         this.buttonExitDemarcate.Click += new System.EventHandler(this.buttonExitDemarcate_Click);
         // 
         // label36
         // 
         this.label36.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.label36.AutoSize = true;
         this.label36.Location = new System.Drawing.Point(9, -130);
         this.label36.Name = "label36";
         this.label36.Size = new System.Drawing.Size(44, 18);
         this.label36.TabIndex = 36;
         this.label36.Text = "标定";
         // 
         // panelTop
         // 
         this.panelTop.Controls.Add(this.buttonMaximun);
         this.panelTop.Controls.Add(this.buttonClose);
         this.panelTop.Controls.Add(this.buttonMin);
         this.panelTop.Location = new System.Drawing.Point(1125, 1);
         this.panelTop.Name = "panelTop";
         this.panelTop.Size = new System.Drawing.Size(112, 40);
         this.panelTop.TabIndex = 221;
         this.panelTop.Visible = false;
         // 
         // buttonMaximun
         // 
         this.buttonMaximun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.buttonMaximun.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonMaximun.BackgroundImage")));
         this.buttonMaximun.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
         this.buttonMaximun.FlatAppearance.BorderSize = 0;
         this.buttonMaximun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.buttonMaximun.Location = new System.Drawing.Point(42, 3);
         this.buttonMaximun.Name = "buttonMaximun";
         this.buttonMaximun.Size = new System.Drawing.Size(32, 32);
         this.buttonMaximun.TabIndex = 157;
         this.buttonMaximun.UseVisualStyleBackColor = true;
         // 
         // buttonClose
         // 
         this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.buttonClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonClose.BackgroundImage")));
         this.buttonClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
         this.buttonClose.FlatAppearance.BorderSize = 0;
         this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.buttonClose.Location = new System.Drawing.Point(81, 3);
         this.buttonClose.Name = "buttonClose";
         this.buttonClose.Size = new System.Drawing.Size(32, 32);
         this.buttonClose.TabIndex = 152;
         this.buttonClose.UseVisualStyleBackColor = true;
         this.buttonClose.Click += new System.EventHandler(this.button18_Click);
         // 
         // buttonMin
         // 
         this.buttonMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.buttonMin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonMin.BackgroundImage")));
         this.buttonMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
         this.buttonMin.FlatAppearance.BorderSize = 0;
         this.buttonMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.buttonMin.Location = new System.Drawing.Point(3, 3);
         this.buttonMin.Name = "buttonMin";
         this.buttonMin.Size = new System.Drawing.Size(32, 32);
         this.buttonMin.TabIndex = 153;
         this.buttonMin.UseVisualStyleBackColor = true;
         this.buttonMin.Click += new System.EventHandler(this.button19_Click);
         // 
         // panelLogin
         // 
         this.panelLogin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.panelLogin.Controls.Add(this.label46);
         this.panelLogin.Controls.Add(this.label17);
         this.panelLogin.Controls.Add(this.labelSoftwareVersion);
         this.panelLogin.Controls.Add(this.labelTechSurport);
         this.panelLogin.Controls.Add(this.labelCopyRight);
         this.panelLogin.Controls.Add(this.button2);
         this.panelLogin.Controls.Add(this.buttonLoginIn);
         this.panelLogin.Controls.Add(this.textBoxPassword);
         this.panelLogin.Controls.Add(this.textBoxUserName);
         this.panelLogin.Location = new System.Drawing.Point(6, -154);
         this.panelLogin.Name = "panelLogin";
         this.panelLogin.Size = new System.Drawing.Size(460, 164);
         this.panelLogin.TabIndex = 154;
         // 
         // label46
         // 
         this.label46.AutoSize = true;
         this.label46.Font = new System.Drawing.Font("宋体", 10.5F);
         this.label46.ForeColor = System.Drawing.Color.LightGray;
         this.label46.Location = new System.Drawing.Point(103, 49);
         this.label46.Name = "label46";
         this.label46.Size = new System.Drawing.Size(WM_COPYDATA, 21);
         this.label46.TabIndex = 9;
         this.label46.Text = "密  码";
         // 
         // label17
         // 
         this.label17.AutoSize = true;
         this.label17.Font = new System.Drawing.Font("宋体", 10.5F);
         this.label17.ForeColor = System.Drawing.Color.LightGray;
         this.label17.Location = new System.Drawing.Point(103, 18);
         this.label17.Name = "label17";
         this.label17.Size = new System.Drawing.Size(WM_COPYDATA, 21);
         this.label17.TabIndex = 8;
         this.label17.Text = "用  户";
         // 
         // labelSoftwareVersion
         // 
         this.labelSoftwareVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.labelSoftwareVersion.AutoSize = true;
         this.labelSoftwareVersion.BackColor = System.Drawing.Color.Transparent;
         this.labelSoftwareVersion.Font = new System.Drawing.Font("宋体", 9F);
         this.labelSoftwareVersion.ForeColor = System.Drawing.Color.White;
         this.labelSoftwareVersion.Location = new System.Drawing.Point(170, 146);
         this.labelSoftwareVersion.Name = "labelSoftwareVersion";
         this.labelSoftwareVersion.Size = new System.Drawing.Size(0, 18);
         this.labelSoftwareVersion.TabIndex = 7;
         // 
         // labelTechSurport
         // 
         this.labelTechSurport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.labelTechSurport.AutoSize = true;
         this.labelTechSurport.BackColor = System.Drawing.Color.Transparent;
         this.labelTechSurport.Font = new System.Drawing.Font("宋体", 9F);
         this.labelTechSurport.ForeColor = System.Drawing.Color.White;
         this.labelTechSurport.Location = new System.Drawing.Point(170, 128);
         this.labelTechSurport.Name = "labelTechSurport";
         this.labelTechSurport.Size = new System.Drawing.Size(0, 18);
         this.labelTechSurport.TabIndex = 6;
         // 
         // labelCopyRight
         // 
         this.labelCopyRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.labelCopyRight.AutoSize = true;
         this.labelCopyRight.BackColor = System.Drawing.Color.Transparent;
         this.labelCopyRight.Font = new System.Drawing.Font("宋体", 9F);
         this.labelCopyRight.ForeColor = System.Drawing.Color.White;
         this.labelCopyRight.Location = new System.Drawing.Point(170, 110);
         this.labelCopyRight.Name = "labelCopyRight";
         this.labelCopyRight.Size = new System.Drawing.Size(0, 18);
         this.labelCopyRight.TabIndex = 5;
         // 
         // button2
         // 
         this.button2.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
         this.button2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
         this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.button2.Font = new System.Drawing.Font("宋体", 10.5F);
         this.button2.ForeColor = System.Drawing.Color.White;
         this.button2.Location = new System.Drawing.Point(280, 75);
         this.button2.Name = "button2";
         this.button2.Size = new System.Drawing.Size(80, 28);
         this.button2.TabIndex = 4;
         this.button2.Text = "取   消";
         this.button2.UseVisualStyleBackColor = true;
         this.button2.Click += new System.EventHandler(this.button2_Click_2);
         // 
         // buttonLoginIn
         // 
         this.buttonLoginIn.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
         this.buttonLoginIn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
         this.buttonLoginIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.buttonLoginIn.Font = new System.Drawing.Font("宋体", 10.5F);
         this.buttonLoginIn.ForeColor = System.Drawing.Color.White;
         this.buttonLoginIn.Location = new System.Drawing.Point(175, 75);
         this.buttonLoginIn.Name = "buttonLoginIn";
         this.buttonLoginIn.Size = new System.Drawing.Size(80, 28);
         this.buttonLoginIn.TabIndex = 2;
         this.buttonLoginIn.Text = "登   录";
         this.buttonLoginIn.UseVisualStyleBackColor = true;
         this.buttonLoginIn.Click += new System.EventHandler(this.buttonLoginIn_Click);
         // 
         // textBoxPassword
         // 
         this.textBoxPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.textBoxPassword.Font = new System.Drawing.Font("Verdana", 10.25F);
         this.textBoxPassword.ForeColor = System.Drawing.Color.OliveDrab;
         this.textBoxPassword.Location = new System.Drawing.Point(171, 48);
         this.textBoxPassword.Name = "textBoxPassword";
         this.textBoxPassword.PasswordChar = '*';
         this.textBoxPassword.Size = new System.Drawing.Size(193, 25);
         this.textBoxPassword.TabIndex = 1;
         this.textBoxPassword.Text = "Password:";
         this.textBoxPassword.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBoxPassword_MouseDown);
         // 
         // textBoxUserName
         // 
         this.textBoxUserName.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.textBoxUserName.Font = new System.Drawing.Font("Verdana", 10.25F);
         this.textBoxUserName.ForeColor = System.Drawing.Color.OliveDrab;
         this.textBoxUserName.Location = new System.Drawing.Point(171, 17);
         this.textBoxUserName.Name = "textBoxUserName";
         this.textBoxUserName.Size = new System.Drawing.Size(193, 25);
         this.textBoxUserName.TabIndex = 0;
         this.textBoxUserName.Text = "User Name:";
         this.textBoxUserName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBoxUserName_MouseDown);
         // 
         // panelDemarcate
         // 
         this.panelDemarcate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
         this.panelDemarcate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.panelDemarcate.Controls.Add(this.label39);
         this.panelDemarcate.Controls.Add(this.label40);
         this.panelDemarcate.Controls.Add(this.textBoxVOL);
         this.panelDemarcate.Controls.Add(this.label41);
         this.panelDemarcate.Controls.Add(this.textBoxAD);
         this.panelDemarcate.Controls.Add(this.label42);
         this.panelDemarcate.Controls.Add(this.label43);
         this.panelDemarcate.Controls.Add(this.textBoxREALWEIGHT);
         this.panelDemarcate.Controls.Add(this.panel60);
         this.panelDemarcate.Controls.Add(this.label18);
         this.panelDemarcate.Controls.Add(this.label37);
         this.panelDemarcate.Controls.Add(this.textBoxDemarcateValue);
         this.panelDemarcate.Controls.Add(this.comboBoxDemarcateItems);
         this.panelDemarcate.Controls.Add(this.buttonDemarcateCancel);
         this.panelDemarcate.Controls.Add(this.buttonDemarcateOK);
         this.panelDemarcate.Controls.Add(this.label38);
         this.panelDemarcate.Location = new System.Drawing.Point(1229, 52);
         this.panelDemarcate.Name = "panelDemarcate";
         this.panelDemarcate.Size = new System.Drawing.Size(273, 289);
         this.panelDemarcate.TabIndex = 133;
         this.panelDemarcate.Visible = false;
         // 
         // label39
         // 
         this.label39.AutoSize = true;
         this.label39.BackColor = System.Drawing.Color.Transparent;
         this.label39.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
         this.label39.ForeColor = System.Drawing.Color.White;
         this.label39.Location = new System.Drawing.Point(233, 118);
         this.label39.Name = "label39";
         this.label39.Size = new System.Drawing.Size(26, 26);
         this.label39.TabIndex = 167;
         this.label39.Text = "V";
         // 
         // label40
         // 
         this.label40.AutoSize = true;
         this.label40.BackColor = System.Drawing.Color.Transparent;
         this.label40.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
         this.label40.ForeColor = System.Drawing.Color.White;
         this.label40.Location = new System.Drawing.Point(30, 118);
         this.label40.Name = "label40";
         this.label40.Size = new System.Drawing.Size(93, 26);
         this.label40.TabIndex = 166;
         this.label40.Text = "电压值";
         // 
         // textBoxVOL
         // 
         this.textBoxVOL.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.textBoxVOL.Font = new System.Drawing.Font("宋体", 14F);
         this.textBoxVOL.Location = new System.Drawing.Point(103, 114);
         this.textBoxVOL.Name = "textBoxVOL";
         this.textBoxVOL.Size = new System.Drawing.Size(122, 39);
         this.textBoxVOL.TabIndex = 165;
         // 
         // label41
         // 
         this.label41.AutoSize = true;
         this.label41.BackColor = System.Drawing.Color.Transparent;
         this.label41.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
         this.label41.ForeColor = System.Drawing.Color.White;
         this.label41.Location = new System.Drawing.Point(30, 83);
         this.label41.Name = "label41";
         this.label41.Size = new System.Drawing.Size(67, 26);
         this.label41.TabIndex = 164;
         this.label41.Text = "AD值";
         // 
         // textBoxAD
         // 
         this.textBoxAD.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.textBoxAD.Font = new System.Drawing.Font("宋体", 14F);
         this.textBoxAD.Location = new System.Drawing.Point(103, 79);
         this.textBoxAD.Name = "textBoxAD";
         this.textBoxAD.Size = new System.Drawing.Size(122, 39);
         this.textBoxAD.TabIndex = 163;
         // 
         // label42
         // 
         this.label42.AutoSize = true;
         this.label42.BackColor = System.Drawing.Color.Transparent;
         this.label42.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
         this.label42.ForeColor = System.Drawing.Color.White;
         this.label42.Location = new System.Drawing.Point(233, 153);
         this.label42.Name = "label42";
         this.label42.Size = new System.Drawing.Size(40, 26);
         this.label42.TabIndex = 162;
         this.label42.Text = "kg";
         // 
         // label43
         // 
         this.label43.AutoSize = true;
         this.label43.BackColor = System.Drawing.Color.Transparent;
         this.label43.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
         this.label43.ForeColor = System.Drawing.Color.White;
         this.label43.Location = new System.Drawing.Point(30, 153);
         this.label43.Name = "label43";
         this.label43.Size = new System.Drawing.Size(93, 26);
         this.label43.TabIndex = 161;
         this.label43.Text = "实测值";
         // 
         // textBoxREALWEIGHT
         // 
         this.textBoxREALWEIGHT.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.textBoxREALWEIGHT.Font = new System.Drawing.Font("宋体", 14F);
         this.textBoxREALWEIGHT.Location = new System.Drawing.Point(103, 149);
         this.textBoxREALWEIGHT.Name = "textBoxREALWEIGHT";
         this.textBoxREALWEIGHT.Size = new System.Drawing.Size(122, 39);
         this.textBoxREALWEIGHT.TabIndex = 160;
         // 
         // panel60
         // 
         this.panel60.BackColor = System.Drawing.Color.Black;
         this.panel60.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.panel60.Controls.Add(this.label30);
         this.panel60.Dock = System.Windows.Forms.DockStyle.Top;
         this.panel60.Location = new System.Drawing.Point(0, 0);
         this.panel60.Name = "panel60";
         this.panel60.Size = new System.Drawing.Size(271, 30);
         this.panel60.TabIndex = 150;
         // 
         // label30
         // 
         this.label30.AutoSize = true;
         this.label30.BackColor = System.Drawing.Color.Transparent;
         this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
         this.label30.ForeColor = System.Drawing.Color.White;
         this.label30.Location = new System.Drawing.Point(88, 2);
         this.label30.Name = "label30";
         this.label30.Size = new System.Drawing.Size(127, 32);
         this.label30.TabIndex = 71;
         this.label30.Text = "轴重标定";
         // 
         // label18
         // 
         this.label18.AutoSize = true;
         this.label18.BackColor = System.Drawing.Color.Transparent;
         this.label18.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
         this.label18.ForeColor = System.Drawing.Color.White;
         this.label18.Location = new System.Drawing.Point(233, 188);
         this.label18.Name = "label18";
         this.label18.Size = new System.Drawing.Size(40, 26);
         this.label18.TabIndex = 96;
         this.label18.Text = "kg";
         // 
         // label37
         // 
         this.label37.AutoSize = true;
         this.label37.BackColor = System.Drawing.Color.Transparent;
         this.label37.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
         this.label37.ForeColor = System.Drawing.Color.White;
         this.label37.Location = new System.Drawing.Point(30, 188);
         this.label37.Name = "label37";
         this.label37.Size = new System.Drawing.Size(93, 26);
         this.label37.TabIndex = 95;
         this.label37.Text = "标定值";
         // 
         // textBoxDemarcateValue
         // 
         this.textBoxDemarcateValue.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.textBoxDemarcateValue.Font = new System.Drawing.Font("宋体", 14F);
         this.textBoxDemarcateValue.Location = new System.Drawing.Point(103, 184);
         this.textBoxDemarcateValue.Name = "textBoxDemarcateValue";
         this.textBoxDemarcateValue.Size = new System.Drawing.Size(122, 39);
         this.textBoxDemarcateValue.TabIndex = 94;
         // 
         // comboBoxDemarcateItems
         // 
         this.comboBoxDemarcateItems.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxDemarcateItems.Font = new System.Drawing.Font("宋体", 14F);
         this.comboBoxDemarcateItems.FormattingEnabled = true;
         this.comboBoxDemarcateItems.Items.AddRange(new object[] {
            "左轴重",
            "右轴重",
            "前轮重（摩托车用）"});
         this.comboBoxDemarcateItems.Location = new System.Drawing.Point(103, 46);
         this.comboBoxDemarcateItems.Name = "comboBoxDemarcateItems";
         this.comboBoxDemarcateItems.Size = new System.Drawing.Size(121, 36);
         this.comboBoxDemarcateItems.TabIndex = 93;
         this.comboBoxDemarcateItems.SelectedIndexChanged += new System.EventHandler(this.comboBoxDemarcateItems_SelectedIndexChanged);
         // 
         // buttonDemarcateCancel
         // 
         this.buttonDemarcateCancel.Location = new System.Drawing.Point(150, 252);
         this.buttonDemarcateCancel.Name = "buttonDemarcateCancel";
         this.buttonDemarcateCancel.Size = new System.Drawing.Size(75, 28);
         this.buttonDemarcateCancel.TabIndex = 80;
         this.buttonDemarcateCancel.Text = "取消";
         this.buttonDemarcateCancel.UseVisualStyleBackColor = true;
         this.buttonDemarcateCancel.Click += new System.EventHandler(this.buttonDemarcateCancel_Click);
         // 
         // buttonDemarcateOK
         // 
         this.buttonDemarcateOK.Location = new System.Drawing.Point(59, 252);
         this.buttonDemarcateOK.Name = "buttonDemarcateOK";
         this.buttonDemarcateOK.Size = new System.Drawing.Size(75, 28);
         this.buttonDemarcateOK.TabIndex = 79;
         this.buttonDemarcateOK.Text = "确认";
         this.buttonDemarcateOK.UseVisualStyleBackColor = true;
         this.buttonDemarcateOK.Click += new System.EventHandler(this.buttonDemarcateOK_Click);
         // 
         // label38
         // 
         this.label38.AutoSize = true;
         this.label38.BackColor = System.Drawing.Color.Transparent;
         this.label38.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
         this.label38.ForeColor = System.Drawing.Color.White;
         this.label38.Location = new System.Drawing.Point(28, 51);
         this.label38.Name = "label38";
         this.label38.Size = new System.Drawing.Size(93, 26);
         this.label38.TabIndex = 78;
         this.label38.Text = "标定项";
         // 
         // panelButton
         // 
         this.panelButton.Controls.Add(this.label45);
         this.panelButton.Controls.Add(this.buttonSystemSetting);
         this.panelButton.Controls.Add(this.labelREGINF);
         this.panelButton.Controls.Add(this.buttonCreateBackGround);
         this.panelButton.Controls.Add(this.buttonRadar);
         this.panelButton.Controls.Add(this.buttonWeight);
         this.panelButton.Location = new System.Drawing.Point(28, 21);
         this.panelButton.Name = "panelButton";
         this.panelButton.Size = new System.Drawing.Size(1091, 35);
         this.panelButton.TabIndex = 222;
         this.panelButton.Visible = false;
         // 
         // label45
         // 
         this.label45.AutoSize = true;
         this.label45.Font = new System.Drawing.Font("微软雅黑", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label45.ForeColor = System.Drawing.Color.Red;
         this.label45.Location = new System.Drawing.Point(347, -6);
         this.label45.Name = "label45";
         this.label45.Size = new System.Drawing.Size(806, 54);
         this.label45.TabIndex = 155;
         this.label45.Text = "机动车外廓尺寸及整备质量自动测量仪v2.0";
         this.label45.Click += new System.EventHandler(this.label45_Click);
         // 
         // buttonSystemSetting
         // 
         this.buttonSystemSetting.FlatAppearance.BorderSize = 0;
         this.buttonSystemSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.buttonSystemSetting.Font = new System.Drawing.Font("宋体", 10F);
         this.buttonSystemSetting.ForeColor = System.Drawing.Color.White;
         this.buttonSystemSetting.Location = new System.Drawing.Point(117, -1);
         this.buttonSystemSetting.Name = "buttonSystemSetting";
         this.buttonSystemSetting.Size = new System.Drawing.Size(110, 32);
         this.buttonSystemSetting.TabIndex = 104;
         this.buttonSystemSetting.Text = "系 统 设 置";
         this.buttonSystemSetting.UseVisualStyleBackColor = true;
         this.buttonSystemSetting.Click += new System.EventHandler(this.buttonSystemSetting_Click);
         // 
         // labelREGINF
         // 
         this.labelREGINF.AutoSize = true;
         this.labelREGINF.Font = new System.Drawing.Font("楷体", 10.5F);
         this.labelREGINF.ForeColor = System.Drawing.Color.Yellow;
         this.labelREGINF.Location = new System.Drawing.Point(434, 0);
         this.labelREGINF.Name = "labelREGINF";
         this.labelREGINF.Size = new System.Drawing.Size(98, 21);
         this.labelREGINF.TabIndex = 154;
         this.labelREGINF.Text = "注册信息";
         this.labelREGINF.Visible = false;
         // 
         // buttonCreateBackGround
         // 
         this.buttonCreateBackGround.FlatAppearance.BorderSize = 0;
         this.buttonCreateBackGround.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.buttonCreateBackGround.Font = new System.Drawing.Font("宋体", 10F);
         this.buttonCreateBackGround.ForeColor = System.Drawing.Color.White;
         this.buttonCreateBackGround.Location = new System.Drawing.Point(245, -1);
         this.buttonCreateBackGround.Name = "buttonCreateBackGround";
         this.buttonCreateBackGround.Size = new System.Drawing.Size(110, 32);
         this.buttonCreateBackGround.TabIndex = 110;
         this.buttonCreateBackGround.Text = "创 建 背 景";
         this.buttonCreateBackGround.UseVisualStyleBackColor = true;
         this.buttonCreateBackGround.Click += new System.EventHandler(this.button12_Click);
         // 
         // buttonRadar
         // 
         this.buttonRadar.FlatAppearance.BorderSize = 0;
         this.buttonRadar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.buttonRadar.Font = new System.Drawing.Font("宋体", 10F);
         this.buttonRadar.ForeColor = System.Drawing.Color.White;
         this.buttonRadar.Location = new System.Drawing.Point(870, -2);
         this.buttonRadar.Name = "buttonRadar";
         this.buttonRadar.Size = new System.Drawing.Size(110, 32);
         this.buttonRadar.TabIndex = 109;
         this.buttonRadar.Text = "雷 达 校 准";
         this.buttonRadar.UseVisualStyleBackColor = true;
         this.buttonRadar.Click += new System.EventHandler(this.button13_Click);
         // 
         // buttonWeight
         // 
         this.buttonWeight.FlatAppearance.BorderSize = 0;
         this.buttonWeight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.buttonWeight.Font = new System.Drawing.Font("宋体", 10F);
         this.buttonWeight.ForeColor = System.Drawing.Color.White;
         this.buttonWeight.Location = new System.Drawing.Point(975, -2);
         this.buttonWeight.Name = "buttonWeight";
         this.buttonWeight.Size = new System.Drawing.Size(110, 32);
         this.buttonWeight.TabIndex = 134;
         this.buttonWeight.Text = "轴 重 标 定";
         this.buttonWeight.UseVisualStyleBackColor = true;
         this.buttonWeight.Click += new System.EventHandler(this.button6_Click_1);
         // 
         // panelBottom
         // 
         this.panelBottom.Controls.Add(this.label60);
         this.panelBottom.Controls.Add(this.panelCPU);
         this.panelBottom.Controls.Add(this.panelZZC);
         this.panelBottom.Controls.Add(this.panelZZJ);
         this.panelBottom.Controls.Add(this.label10);
         this.panelBottom.Controls.Add(this.label12);
         this.panelBottom.Controls.Add(this.label11);
         this.panelBottom.Controls.Add(this.panelZJGD5);
         this.panelBottom.Controls.Add(this.label5);
         this.panelBottom.Controls.Add(this.panelZJGD4);
         this.panelBottom.Controls.Add(this.label4);
         this.panelBottom.Controls.Add(this.panelZJGD3);
         this.panelBottom.Controls.Add(this.label3);
         this.panelBottom.Controls.Add(this.panelZJGD2);
         this.panelBottom.Controls.Add(this.panelfrontfrequency);
         this.panelBottom.Controls.Add(this.panelZJGD1);
         this.panelBottom.Controls.Add(this.panelrightfrequency);
         this.panelBottom.Controls.Add(this.panelleftfrequency);
         this.panelBottom.Controls.Add(this.panelrh);
         this.panelBottom.Controls.Add(this.panellh);
         this.panelBottom.Controls.Add(this.panelfh);
         this.panelBottom.Location = new System.Drawing.Point(15, 716);
         this.panelBottom.Name = "panelBottom";
         this.panelBottom.Size = new System.Drawing.Size(1233, 28);
         this.panelBottom.TabIndex = 220;
         this.panelBottom.Visible = false;
         // 
         // label60
         // 
         this.label60.AutoSize = true;
         this.label60.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label60.ForeColor = System.Drawing.Color.White;
         this.label60.Location = new System.Drawing.Point(1040, 6);
         this.label60.Name = "label60";
         this.label60.Size = new System.Drawing.Size(46, 24);
         this.label60.TabIndex = 230;
         this.label60.Text = "CPU";
         // 
         // panelCPU
         // 
         this.panelCPU.BackColor = System.Drawing.Color.Transparent;
         this.panelCPU.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.panelCPU.Controls.Add(this.labelCPU);
         this.panelCPU.Location = new System.Drawing.Point(1075, 2);
         this.panelCPU.Name = "panelCPU";
         this.panelCPU.Size = new System.Drawing.Size(71, 24);
         this.panelCPU.TabIndex = 229;
         // 
         // labelCPU
         // 
         this.labelCPU.AutoSize = true;
         this.labelCPU.BackColor = System.Drawing.Color.Transparent;
         this.labelCPU.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.labelCPU.ForeColor = System.Drawing.Color.Lime;
         this.labelCPU.Location = new System.Drawing.Point(24, 3);
         this.labelCPU.Name = "labelCPU";
         this.labelCPU.Size = new System.Drawing.Size(34, 24);
         this.labelCPU.TabIndex = 37;
         this.labelCPU.Text = "00";
         this.labelCPU.Click += new System.EventHandler(this.labelCPU_Click);
         // 
         // panelZZC
         // 
         this.panelZZC.BackColor = System.Drawing.Color.Gray;
         this.panelZZC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.panelZZC.Location = new System.Drawing.Point(208, 3);
         this.panelZZC.Name = "panelZZC";
         this.panelZZC.Size = new System.Drawing.Size(20, 20);
         this.panelZZC.TabIndex = 260;
         // 
         // panelZZJ
         // 
         this.panelZZJ.BackColor = System.Drawing.Color.Gray;
         this.panelZZJ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.panelZZJ.Location = new System.Drawing.Point(178, 3);
         this.panelZZJ.Name = "panelZZJ";
         this.panelZZJ.Size = new System.Drawing.Size(20, 20);
         this.panelZZJ.TabIndex = 259;
         // 
         // label10
         // 
         this.label10.AutoSize = true;
         this.label10.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label10.ForeColor = System.Drawing.Color.White;
         this.label10.Location = new System.Drawing.Point(603, 6);
         this.label10.Name = "label10";
         this.label10.Size = new System.Drawing.Size(22, 24);
         this.label10.TabIndex = 226;
         this.label10.Text = "F";
         // 
         // label12
         // 
         this.label12.AutoSize = true;
         this.label12.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label12.ForeColor = System.Drawing.Color.White;
         this.label12.Location = new System.Drawing.Point(502, 6);
         this.label12.Name = "label12";
         this.label12.Size = new System.Drawing.Size(22, 24);
         this.label12.TabIndex = 224;
         this.label12.Text = "R";
         // 
         // label11
         // 
         this.label11.AutoSize = true;
         this.label11.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label11.ForeColor = System.Drawing.Color.White;
         this.label11.Location = new System.Drawing.Point(405, 5);
         this.label11.Name = "label11";
         this.label11.Size = new System.Drawing.Size(22, 24);
         this.label11.TabIndex = 225;
         this.label11.Text = "L";
         // 
         // panelZJGD5
         // 
         this.panelZJGD5.BackColor = System.Drawing.Color.Gray;
         this.panelZJGD5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.panelZJGD5.Location = new System.Drawing.Point(132, 3);
         this.panelZJGD5.Name = "panelZJGD5";
         this.panelZJGD5.Size = new System.Drawing.Size(20, 20);
         this.panelZJGD5.TabIndex = 253;
         // 
         // label5
         // 
         this.label5.AutoSize = true;
         this.label5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label5.ForeColor = System.Drawing.Color.White;
         this.label5.Location = new System.Drawing.Point(917, 6);
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size(22, 24);
         this.label5.TabIndex = 223;
         this.label5.Text = "F";
         // 
         // panelZJGD4
         // 
         this.panelZJGD4.BackColor = System.Drawing.Color.Gray;
         this.panelZJGD4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.panelZJGD4.Location = new System.Drawing.Point(102, 3);
         this.panelZJGD4.Name = "panelZJGD4";
         this.panelZJGD4.Size = new System.Drawing.Size(20, 20);
         this.panelZJGD4.TabIndex = 252;
         // 
         // label4
         // 
         this.label4.AutoSize = true;
         this.label4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label4.ForeColor = System.Drawing.Color.White;
         this.label4.Location = new System.Drawing.Point(810, 6);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(22, 24);
         this.label4.TabIndex = 222;
         this.label4.Text = "R";
         // 
         // panelZJGD3
         // 
         this.panelZJGD3.BackColor = System.Drawing.Color.Gray;
         this.panelZJGD3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.panelZJGD3.Location = new System.Drawing.Point(71, 3);
         this.panelZJGD3.Name = "panelZJGD3";
         this.panelZJGD3.Size = new System.Drawing.Size(20, 20);
         this.panelZJGD3.TabIndex = 251;
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label3.ForeColor = System.Drawing.Color.White;
         this.label3.Location = new System.Drawing.Point(702, 7);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(22, 24);
         this.label3.TabIndex = 221;
         this.label3.Text = "L";
         // 
         // panelZJGD2
         // 
         this.panelZJGD2.BackColor = System.Drawing.Color.Gray;
         this.panelZJGD2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.panelZJGD2.Location = new System.Drawing.Point(39, 3);
         this.panelZJGD2.Name = "panelZJGD2";
         this.panelZJGD2.Size = new System.Drawing.Size(20, 20);
         this.panelZJGD2.TabIndex = 250;
         // 
         // panelfrontfrequency
         // 
         this.panelfrontfrequency.BackColor = System.Drawing.Color.Transparent;
         this.panelfrontfrequency.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.panelfrontfrequency.Controls.Add(this.labelfrontfrequency);
         this.panelfrontfrequency.Location = new System.Drawing.Point(939, 2);
         this.panelfrontfrequency.Name = "panelfrontfrequency";
         this.panelfrontfrequency.Size = new System.Drawing.Size(79, 24);
         this.panelfrontfrequency.TabIndex = 219;
         // 
         // labelfrontfrequency
         // 
         this.labelfrontfrequency.AutoSize = true;
         this.labelfrontfrequency.BackColor = System.Drawing.Color.Transparent;
         this.labelfrontfrequency.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.labelfrontfrequency.ForeColor = System.Drawing.Color.Lime;
         this.labelfrontfrequency.Location = new System.Drawing.Point(27, 3);
         this.labelfrontfrequency.Name = "labelfrontfrequency";
         this.labelfrontfrequency.Size = new System.Drawing.Size(34, 24);
         this.labelfrontfrequency.TabIndex = 37;
         this.labelfrontfrequency.Text = "00";
         // 
         // panelZJGD1
         // 
         this.panelZJGD1.BackColor = System.Drawing.Color.Gray;
         this.panelZJGD1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.panelZJGD1.Location = new System.Drawing.Point(9, 3);
         this.panelZJGD1.Name = "panelZJGD1";
         this.panelZJGD1.Size = new System.Drawing.Size(20, 20);
         this.panelZJGD1.TabIndex = 249;
         // 
         // panelrightfrequency
         // 
         this.panelrightfrequency.BackColor = System.Drawing.Color.Transparent;
         this.panelrightfrequency.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.panelrightfrequency.Controls.Add(this.labelrightfrequency);
         this.panelrightfrequency.Location = new System.Drawing.Point(834, 2);
         this.panelrightfrequency.Name = "panelrightfrequency";
         this.panelrightfrequency.Size = new System.Drawing.Size(79, 24);
         this.panelrightfrequency.TabIndex = 219;
         // 
         // labelrightfrequency
         // 
         this.labelrightfrequency.AutoSize = true;
         this.labelrightfrequency.BackColor = System.Drawing.Color.Transparent;
         this.labelrightfrequency.Font = new System.Drawing.Font("宋体", 12F);
         this.labelrightfrequency.ForeColor = System.Drawing.Color.Lime;
         this.labelrightfrequency.Location = new System.Drawing.Point(28, 3);
         this.labelrightfrequency.Name = "labelrightfrequency";
         this.labelrightfrequency.Size = new System.Drawing.Size(34, 24);
         this.labelrightfrequency.TabIndex = 37;
         this.labelrightfrequency.Text = "00";
         // 
         // panelleftfrequency
         // 
         this.panelleftfrequency.BackColor = System.Drawing.Color.Transparent;
         this.panelleftfrequency.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.panelleftfrequency.Controls.Add(this.labeleftfrequency);
         this.panelleftfrequency.Location = new System.Drawing.Point(725, 2);
         this.panelleftfrequency.Name = "panelleftfrequency";
         this.panelleftfrequency.Size = new System.Drawing.Size(78, 24);
         this.panelleftfrequency.TabIndex = 218;
         // 
         // labeleftfrequency
         // 
         this.labeleftfrequency.AutoSize = true;
         this.labeleftfrequency.BackColor = System.Drawing.Color.Transparent;
         this.labeleftfrequency.Font = new System.Drawing.Font("宋体", 12F);
         this.labeleftfrequency.ForeColor = System.Drawing.Color.Lime;
         this.labeleftfrequency.Location = new System.Drawing.Point(30, 3);
         this.labeleftfrequency.Name = "labeleftfrequency";
         this.labeleftfrequency.Size = new System.Drawing.Size(34, 24);
         this.labeleftfrequency.TabIndex = 37;
         this.labeleftfrequency.Text = "00";
         // 
         // panelrh
         // 
         this.panelrh.BackColor = System.Drawing.Color.Transparent;
         this.panelrh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.panelrh.Controls.Add(this.labelrh);
         this.panelrh.Location = new System.Drawing.Point(526, 2);
         this.panelrh.Name = "panelrh";
         this.panelrh.Size = new System.Drawing.Size(66, 24);
         this.panelrh.TabIndex = 58;
         // 
         // labelrh
         // 
         this.labelrh.AutoSize = true;
         this.labelrh.BackColor = System.Drawing.Color.Transparent;
         this.labelrh.Font = new System.Drawing.Font("宋体", 12F);
         this.labelrh.ForeColor = System.Drawing.Color.Lime;
         this.labelrh.Location = new System.Drawing.Point(17, 3);
         this.labelrh.Name = "labelrh";
         this.labelrh.Size = new System.Drawing.Size(58, 24);
         this.labelrh.TabIndex = 37;
         this.labelrh.Text = "0000";
         // 
         // panellh
         // 
         this.panellh.BackColor = System.Drawing.Color.Transparent;
         this.panellh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.panellh.Controls.Add(this.labellh);
         this.panellh.Location = new System.Drawing.Point(424, 1);
         this.panellh.Name = "panellh";
         this.panellh.Size = new System.Drawing.Size(70, 24);
         this.panellh.TabIndex = 46;
         // 
         // labellh
         // 
         this.labellh.AutoSize = true;
         this.labellh.BackColor = System.Drawing.Color.Transparent;
         this.labellh.Font = new System.Drawing.Font("宋体", 12F);
         this.labellh.ForeColor = System.Drawing.Color.Lime;
         this.labellh.Location = new System.Drawing.Point(19, 3);
         this.labellh.Name = "labellh";
         this.labellh.Size = new System.Drawing.Size(58, 24);
         this.labellh.TabIndex = 37;
         this.labellh.Text = "0000";
         // 
         // panelfh
         // 
         this.panelfh.BackColor = System.Drawing.Color.Transparent;
         this.panelfh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.panelfh.Controls.Add(this.labelfh);
         this.panelfh.Location = new System.Drawing.Point(622, 2);
         this.panelfh.Name = "panelfh";
         this.panelfh.Size = new System.Drawing.Size(71, 24);
         this.panelfh.TabIndex = 68;
         // 
         // labelfh
         // 
         this.labelfh.AutoSize = true;
         this.labelfh.BackColor = System.Drawing.Color.Transparent;
         this.labelfh.Font = new System.Drawing.Font("宋体", 12F);
         this.labelfh.ForeColor = System.Drawing.Color.Lime;
         this.labelfh.Location = new System.Drawing.Point(14, 3);
         this.labelfh.Name = "labelfh";
         this.labelfh.Size = new System.Drawing.Size(58, 24);
         this.labelfh.TabIndex = 37;
         this.labelfh.Text = "0000";
         // 
         // panelTest
         // 
         this.panelTest.BackColor = System.Drawing.Color.Transparent;
         this.panelTest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
         this.panelTest.Controls.Add(this.panelvedio);
         this.panelTest.Controls.Add(this.panel3D);
         this.panelTest.Controls.Add(this.panel14);
         this.panelTest.Controls.Add(this.panel4);
         this.panelTest.Location = new System.Drawing.Point(15, 64);
         this.panelTest.Name = "panelTest";
         this.panelTest.Size = new System.Drawing.Size(1222, 651);
         this.panelTest.TabIndex = 151;
         this.panelTest.Visible = false;
         // 
         // panelvedio
         // 
         this.panelvedio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.panelvedio.Controls.Add(this.pictureBoxBackVedio);
         this.panelvedio.Controls.Add(this.pictureBoxFrontVedio);
         this.panelvedio.Location = new System.Drawing.Point(668, 5);
         this.panelvedio.Name = "panelvedio";
         this.panelvedio.Size = new System.Drawing.Size(540, 181);
         this.panelvedio.TabIndex = 209;
         // 
         // pictureBoxBackVedio
         // 
         this.pictureBoxBackVedio.Back = System.Drawing.Color.Empty;
         this.pictureBoxBackVedio.BackColor = System.Drawing.Color.Transparent;
         this.pictureBoxBackVedio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.pictureBoxBackVedio.Location = new System.Drawing.Point(272, 3);
         this.pictureBoxBackVedio.MatrixRound = 10;
         this.pictureBoxBackVedio.Name = "pictureBoxBackVedio";
         this.pictureBoxBackVedio.Size = new System.Drawing.Size(263, 173);
         this.pictureBoxBackVedio.TabIndex = 1;
         this.pictureBoxBackVedio.TabStop = false;
         // 
         // pictureBoxFrontVedio
         // 
         this.pictureBoxFrontVedio.Back = System.Drawing.Color.Empty;
         this.pictureBoxFrontVedio.BackColor = System.Drawing.Color.Transparent;
         this.pictureBoxFrontVedio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.pictureBoxFrontVedio.Location = new System.Drawing.Point(6, 3);
         this.pictureBoxFrontVedio.MatrixRound = 10;
         this.pictureBoxFrontVedio.Name = "pictureBoxFrontVedio";
         this.pictureBoxFrontVedio.Size = new System.Drawing.Size(260, 173);
         this.pictureBoxFrontVedio.TabIndex = 0;
         this.pictureBoxFrontVedio.TabStop = false;
         // 
         // panel3D
         // 
         this.panel3D.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.panel3D.Location = new System.Drawing.Point(682, 413);
         this.panel3D.Name = "panel3D";
         this.panel3D.Size = new System.Drawing.Size(513, 234);
         this.panel3D.TabIndex = 225;
         // 
         // panel14
         // 
         this.panel14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.panel14.Controls.Add(this.buttonManualTest);
         this.panel14.Controls.Add(this.label55);
         this.panel14.Controls.Add(this.button4);
         this.panel14.Controls.Add(this.label20);
         this.panel14.Controls.Add(this.label109);
         this.panel14.Controls.Add(this.label16);
         this.panel14.Controls.Add(this.label9);
         this.panel14.Controls.Add(this.label8);
         this.panel14.Controls.Add(this.label7);
         this.panel14.Controls.Add(this.label104);
         this.panel14.Controls.Add(this.label108);
         this.panel14.Controls.Add(this.label110);
         this.panel14.Controls.Add(this.panelWidthpd);
         this.panel14.Controls.Add(this.label111);
         this.panel14.Controls.Add(this.panelHeightpd);
         this.panel14.Controls.Add(this.panelRM);
         this.panel14.Controls.Add(this.panelLength);
         this.panel14.Controls.Add(this.panelRMpd);
         this.panel14.Controls.Add(this.panelTotalZj);
         this.panel14.Controls.Add(this.panelTotalZjpd);
         this.panel14.Controls.Add(this.panelVehicleHeight);
         this.panel14.Controls.Add(this.panelVehicleWidth);
         this.panel14.Controls.Add(this.button3Dcontour);
         this.panel14.Controls.Add(this.panelZJ);
         this.panel14.Controls.Add(this.buttonReportView);
         this.panel14.Controls.Add(this.panelhx);
         this.panel14.Controls.Add(this.panelLenthpd);
         this.panel14.Controls.Add(this.panelLB);
         this.panel14.Controls.Add(this.panelWidthbz);
         this.panel14.Controls.Add(this.label2);
         this.panel14.Controls.Add(this.panelHeightbz);
         this.panel14.Controls.Add(this.panelLengthbz);
         this.panel14.Controls.Add(this.panelRMbz);
         this.panel14.Controls.Add(this.panelTotalZjbz);
         this.panel14.Controls.Add(this.buttonPrint);
         this.panel14.Location = new System.Drawing.Point(668, 188);
         this.panel14.Name = "panel14";
         this.panel14.Size = new System.Drawing.Size(540, 219);
         this.panel14.TabIndex = 224;
        } 
    }
}
