using Emgu.CV;
using Emgu.CV.Structure;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace vehicleContour
{
    partial class Form1
    {
        /// <summary>
        /// Ends with the ResumeLayout and EndInit calls, so it runs last.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            // 
            // label63
            // 
            this.label63.Text = "该组确认";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Font = new System.Drawing.Font("楷体", 12F);
            this.label64.ForeColor = System.Drawing.Color.Yellow;
            this.label64.Location = new System.Drawing.Point(41, 91);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(58, 24);
            this.label64.TabIndex = 4;
            this.label64.Text = "清零";
            // 
            // button6
            // 
            this.button6.FlatAppearance.BorderSize = 0;
            this.button6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button6.Location = new System.Drawing.Point(113, 136);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(51, 23);
            this.button6.TabIndex = 3;
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click_2);
            // 
            // button7
            // 
            this.button7.FlatAppearance.BorderSize = 0;
            this.button7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button7.Location = new System.Drawing.Point(37, 135);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(51, 23);
            this.button7.TabIndex = 2;
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click_2);
            // 
            // button5
            // 
            this.button5.FlatAppearance.BorderSize = 0;
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button5.Location = new System.Drawing.Point(112, 65);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(51, 23);
            this.button5.TabIndex = 1;
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click_2);
            // 
            // button3
            // 
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Location = new System.Drawing.Point(36, 66);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(51, 23);
            this.button3.TabIndex = 0;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // buttonMakeSure
            // 
            this.buttonMakeSure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.buttonMakeSure.Font = new System.Drawing.Font("宋体", 20F);
            this.buttonMakeSure.ForeColor = System.Drawing.Color.Lime;
            this.buttonMakeSure.Location = new System.Drawing.Point(333, 433);
            this.buttonMakeSure.Name = "buttonMakeSure";
            this.buttonMakeSure.Size = new System.Drawing.Size(247, 44);
            this.buttonMakeSure.TabIndex = 226;
            this.buttonMakeSure.Text = "地磅确认称重";
            this.buttonMakeSure.UseVisualStyleBackColor = false;
            this.buttonMakeSure.Visible = false;
            this.buttonMakeSure.Click += new System.EventHandler(this.buttonMakeSure_Click);
            // 
            // panel16
            // 
            this.panel16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel16.Controls.Add(this.labelQYCHP);
            this.panel16.Controls.Add(this.label13);
            this.panel16.Controls.Add(this.textBoxQycVIN);
            this.panel16.Controls.Add(this.panelXiao);
            this.panel16.Controls.Add(this.panelQian);
            this.panel16.Controls.Add(this.textBoxQYCPH);
            this.panel16.Controls.Add(this.panelGua);
            this.panel16.Controls.Add(this.comboBoxStaff);
            this.panel16.Controls.Add(this.label35);
            this.panel16.Controls.Add(this.label34);
            this.panel16.Controls.Add(this.label33);
            this.panel16.Controls.Add(this.shapeButtonStart);
            this.panel16.Controls.Add(this.panelts1);
            this.panel16.Controls.Add(this.panelts2);
            this.panel16.Controls.Add(this.panelFrontLength);
            this.panel16.Controls.Add(this.buttonClearL);
            this.panel16.Controls.Add(this.panelweight);
            this.panel16.Location = new System.Drawing.Point(5, 428);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(252, 211);
            this.panel16.TabIndex = 219;
            // 
            // labelQYCHP
            // 
            this.labelQYCHP.AutoSize = true;
            this.labelQYCHP.Font = new System.Drawing.Font("楷体", 12F);
            this.labelQYCHP.ForeColor = System.Drawing.Color.White;
            this.labelQYCHP.Location = new System.Drawing.Point(6, 8);
            this.labelQYCHP.Name = "labelQYCHP";
            this.labelQYCHP.Size = new System.Drawing.Size(130, 24);
            this.labelQYCHP.TabIndex = 256;
            this.labelQYCHP.Text = "牵引车号牌";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("楷体", 12F);
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(5, 34);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(118, 24);
            this.label13.TabIndex = 255;
            this.label13.Text = "牵引车VIN";
            // 
            // textBoxQycVIN
            // 
            this.textBoxQycVIN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxQycVIN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxQycVIN.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxQycVIN.ForeColor = System.Drawing.Color.Black;
            this.textBoxQycVIN.Location = new System.Drawing.Point(86, 30);
            this.textBoxQycVIN.Name = "textBoxQycVIN";
            this.textBoxQycVIN.Size = new System.Drawing.Size(162, 35);
            this.textBoxQycVIN.TabIndex = 254;
            // 
            // panelXiao
            // 
            this.panelXiao.BackColor = System.Drawing.Color.Gray;
            this.panelXiao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelXiao.Location = new System.Drawing.Point(227, 147);
            this.panelXiao.Name = "panelXiao";
            this.panelXiao.Size = new System.Drawing.Size(20, 20);
            this.panelXiao.TabIndex = 248;
            // 
            // panelQian
            // 
            this.panelQian.BackColor = System.Drawing.Color.Gray;
            this.panelQian.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelQian.Location = new System.Drawing.Point(201, 147);
            this.panelQian.Name = "panelQian";
            this.panelQian.Size = new System.Drawing.Size(20, 20);
            this.panelQian.TabIndex = 248;
            // 
            // textBoxQYCPH
            // 
            this.textBoxQYCPH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxQYCPH.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxQYCPH.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxQYCPH.ForeColor = System.Drawing.Color.Black;
            this.textBoxQYCPH.Location = new System.Drawing.Point(150, 3);
            this.textBoxQYCPH.Name = "textBoxQYCPH";
            this.textBoxQYCPH.Size = new System.Drawing.Size(98, 35);
            this.textBoxQYCPH.TabIndex = 199;
            // 
            // panelGua
            // 
            this.panelGua.BackColor = System.Drawing.Color.Gray;
            this.panelGua.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelGua.Location = new System.Drawing.Point(174, 147);
            this.panelGua.Name = "panelGua";
            this.panelGua.Size = new System.Drawing.Size(20, 20);
            this.panelGua.TabIndex = 247;
            // 
            // comboBoxStaff
            // 
            this.comboBoxStaff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStaff.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxStaff.ForeColor = System.Drawing.Color.Black;
            this.comboBoxStaff.FormattingEnabled = true;
            this.comboBoxStaff.Location = new System.Drawing.Point(7, 111);
            this.comboBoxStaff.Name = "comboBoxStaff";
            this.comboBoxStaff.Size = new System.Drawing.Size(76, 32);
            this.comboBoxStaff.TabIndex = 242;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.BackColor = System.Drawing.Color.Transparent;
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label35.ForeColor = System.Drawing.Color.Lime;
            this.label35.Location = new System.Drawing.Point(226, 169);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(32, 25);
            this.label35.TabIndex = 230;
            this.label35.Text = "销";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.BackColor = System.Drawing.Color.Transparent;
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label34.ForeColor = System.Drawing.Color.Lime;
            this.label34.Location = new System.Drawing.Point(201, 169);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(32, 25);
            this.label34.TabIndex = 229;
            this.label34.Text = "牵";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.label33.ForeColor = System.Drawing.Color.Lime;
            this.label33.Location = new System.Drawing.Point(174, 169);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(32, 25);
            this.label33.TabIndex = 228;
            this.label33.Text = "挂";
            // 
            // shapeButtonStart
            // 
            this.shapeButtonStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.shapeButtonStart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("shapeButtonStart.BackgroundImage")));
            this.shapeButtonStart.Circle = true;
            this.shapeButtonStart.FlatAppearance.BorderSize = 0;
            this.shapeButtonStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shapeButtonStart.Font = new System.Drawing.Font("宋体", 14F);
            this.shapeButtonStart.ForeColor = System.Drawing.Color.White;
            this.shapeButtonStart.Location = new System.Drawing.Point(85, 114);
            this.shapeButtonStart.Name = "shapeButtonStart";
            this.shapeButtonStart.Size = new System.Drawing.Size(82, 82);
            this.shapeButtonStart.TabIndex = 117;
            this.shapeButtonStart.Text = "开始";
            this.shapeButtonStart.UseVisualStyleBackColor = false;
            this.shapeButtonStart.Click += new System.EventHandler(this.button8_Click_1);
            // 
            // panelts1
            // 
            this.panelts1.BackColor = System.Drawing.Color.Transparent;
            this.panelts1.Controls.Add(this.labelts1);
            this.panelts1.Location = new System.Drawing.Point(-1, 56);
            this.panelts1.Name = "panelts1";
            this.panelts1.Size = new System.Drawing.Size(248, 27);
            this.panelts1.TabIndex = 115;
            // 
            // labelts1
            // 
            this.labelts1.AutoSize = true;
            this.labelts1.BackColor = System.Drawing.Color.Transparent;
            this.labelts1.Font = new System.Drawing.Font("楷体", 14F);
            this.labelts1.ForeColor = System.Drawing.Color.Red;
            this.labelts1.Location = new System.Drawing.Point(38, 4);
            this.labelts1.Name = "labelts1";
            this.labelts1.Size = new System.Drawing.Size(264, 28);
            this.labelts1.TabIndex = 37;
            this.labelts1.Text = "车辆外廓尺寸测量仪";
            // 
            // panelts2
            // 
            this.panelts2.BackColor = System.Drawing.Color.Transparent;
            this.panelts2.Controls.Add(this.labelts2);
            this.panelts2.Location = new System.Drawing.Point(-3, 85);
            this.panelts2.Name = "panelts2";
            this.panelts2.Size = new System.Drawing.Size(251, 27);
            this.panelts2.TabIndex = 116;
            // 
            // labelts2
            // 
            this.labelts2.AutoSize = true;
            this.labelts2.BackColor = System.Drawing.Color.Transparent;
            this.labelts2.Font = new System.Drawing.Font("楷体", 14F);
            this.labelts2.ForeColor = System.Drawing.Color.Red;
            this.labelts2.Location = new System.Drawing.Point(82, 4);
            this.labelts2.Name = "labelts2";
            this.labelts2.Size = new System.Drawing.Size(124, 28);
            this.labelts2.TabIndex = 37;
            this.labelts2.Text = "欢迎使用";
            // 
            // panelFrontLength
            // 
            this.panelFrontLength.BackColor = System.Drawing.Color.Lime;
            this.panelFrontLength.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFrontLength.Controls.Add(this.labelFrontLength);
            this.panelFrontLength.Location = new System.Drawing.Point(169, 115);
            this.panelFrontLength.Name = "panelFrontLength";
            this.panelFrontLength.Size = new System.Drawing.Size(81, 30);
            this.panelFrontLength.TabIndex = 227;
            // 
            // labelFrontLength
            // 
            this.labelFrontLength.AutoSize = true;
            this.labelFrontLength.BackColor = System.Drawing.Color.Transparent;
            this.labelFrontLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.labelFrontLength.ForeColor = System.Drawing.Color.Black;
            this.labelFrontLength.Location = new System.Drawing.Point(15, 2);
            this.labelFrontLength.Name = "labelFrontLength";
            this.labelFrontLength.Size = new System.Drawing.Size(79, 32);
            this.labelFrontLength.TabIndex = 37;
            this.labelFrontLength.Text = "0000";
            // 
            // buttonClearL
            // 
            this.buttonClearL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.buttonClearL.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.buttonClearL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClearL.ForeColor = System.Drawing.Color.White;
            this.buttonClearL.Location = new System.Drawing.Point(7, 168);
            this.buttonClearL.Name = "buttonClearL";
            this.buttonClearL.Size = new System.Drawing.Size(76, 25);
            this.buttonClearL.TabIndex = 131;
            this.buttonClearL.Text = "轴重清零";
            this.buttonClearL.UseVisualStyleBackColor = false;
            this.buttonClearL.Click += new System.EventHandler(this.buttonClearLeftzz_Click);
            // 
            // panelweight
            // 
            this.panelweight.BackColor = System.Drawing.Color.Transparent;
            this.panelweight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelweight.Controls.Add(this.labelweight);
            this.panelweight.Location = new System.Drawing.Point(7, 136);
            this.panelweight.Name = "panelweight";
            this.panelweight.Size = new System.Drawing.Size(76, 30);
            this.panelweight.TabIndex = 124;
            // 
            // labelweight
            // 
            this.labelweight.AutoSize = true;
            this.labelweight.BackColor = System.Drawing.Color.Transparent;
            this.labelweight.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.labelweight.ForeColor = System.Drawing.Color.Lime;
            this.labelweight.Location = new System.Drawing.Point(12, 3);
            this.labelweight.Name = "labelweight";
            this.labelweight.Size = new System.Drawing.Size(79, 32);
            this.labelweight.TabIndex = 37;
            this.labelweight.Text = "0000";
            // 
            // panelItem
            // 
            this.panelItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelItem.Controls.Add(this.checkBoxDLLZ);
            this.panelItem.Controls.Add(this.label84);
            this.panelItem.Controls.Add(this.panel3);
            this.panelItem.Controls.Add(this.checkBoxQianWithGc);
            this.panelItem.Controls.Add(this.checkBoxLWH);
            this.panelItem.Controls.Add(this.checkBoxHX);
            this.panelItem.Controls.Add(this.checkBoxZBZL);
            this.panelItem.Controls.Add(this.checkBoxLB);
            this.panelItem.Controls.Add(this.checkBoxZJ);
            this.panelItem.Location = new System.Drawing.Point(5, 333);
            this.panelItem.Name = "panelItem";
            this.panelItem.Size = new System.Drawing.Size(642, 37);
            this.panelItem.TabIndex = 210;
            // 
            // checkBoxDLLZ
            // 
            this.checkBoxDLLZ.AutoSize = true;
            this.checkBoxDLLZ.Font = new System.Drawing.Font("楷体", 12F);
            this.checkBoxDLLZ.ForeColor = System.Drawing.Color.White;
            this.checkBoxDLLZ.Location = new System.Drawing.Point(218, 17);
            this.checkBoxDLLZ.Name = "checkBoxDLLZ";
            this.checkBoxDLLZ.Size = new System.Drawing.Size(84, 28);
            this.checkBoxDLLZ.TabIndex = 217;
            this.checkBoxDLLZ.Text = "轮重";
            this.checkBoxDLLZ.UseVisualStyleBackColor = true;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.label84.Font = new System.Drawing.Font("楷体", 12F);
            this.label84.ForeColor = System.Drawing.Color.White;
            this.label84.Location = new System.Drawing.Point(0, 1);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(130, 48);
            this.label84.TabIndex = 216;
            this.label84.Text = " 检测项目\r\n及检测方式";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panel3.Controls.Add(this.checkBoxReverseTest);
            this.panel3.Controls.Add(this.checkBoxZGLJC);
            this.panel3.Controls.Add(this.checkBoxBlackCar);
            this.panel3.Controls.Add(this.checkBoxDc);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(371, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(269, 35);
            this.panel3.TabIndex = 157;
            // 
            // checkBoxReverseTest
            // 
            this.checkBoxReverseTest.AutoSize = true;
            this.checkBoxReverseTest.Font = new System.Drawing.Font("楷体", 12F);
            this.checkBoxReverseTest.ForeColor = System.Drawing.Color.White;
            this.checkBoxReverseTest.Location = new System.Drawing.Point(8, 17);
            this.checkBoxReverseTest.Name = "checkBoxReverseTest";
            this.checkBoxReverseTest.Size = new System.Drawing.Size(132, 28);
            this.checkBoxReverseTest.TabIndex = 160;
            this.checkBoxReverseTest.Text = "倒车进入";
            this.checkBoxReverseTest.UseVisualStyleBackColor = true;
            // 
            // checkBoxZGLJC
            // 
            this.checkBoxZGLJC.AutoSize = true;
            this.checkBoxZGLJC.Font = new System.Drawing.Font("楷体", 12F);
            this.checkBoxZGLJC.ForeColor = System.Drawing.Color.White;
            this.checkBoxZGLJC.Location = new System.Drawing.Point(101, 17);
            this.checkBoxZGLJC.Name = "checkBoxZGLJC";
            this.checkBoxZGLJC.Size = new System.Drawing.Size(252, 28);
            this.checkBoxZGLJC.TabIndex = 159;
            this.checkBoxZGLJC.Text = "符合改装要求运输车";
            this.checkBoxZGLJC.UseVisualStyleBackColor = true;
            this.checkBoxZGLJC.Visible = false;
            // 
            // checkBoxBlackCar
            // 
            this.checkBoxBlackCar.AutoSize = true;
            this.checkBoxBlackCar.Font = new System.Drawing.Font("楷体", 12F);
            this.checkBoxBlackCar.ForeColor = System.Drawing.Color.White;
            this.checkBoxBlackCar.Location = new System.Drawing.Point(101, -1);
            this.checkBoxBlackCar.Name = "checkBoxBlackCar";
            this.checkBoxBlackCar.Size = new System.Drawing.Size(204, 28);
            this.checkBoxBlackCar.TabIndex = 158;
            this.checkBoxBlackCar.Text = "微小型车、黑车";
            this.checkBoxBlackCar.UseVisualStyleBackColor = true;
            // 
            // checkBoxDc
            // 
            this.checkBoxDc.AutoSize = true;
            this.checkBoxDc.Font = new System.Drawing.Font("楷体", 12F);
            this.checkBoxDc.ForeColor = System.Drawing.Color.White;
            this.checkBoxDc.Location = new System.Drawing.Point(8, 0);
            this.checkBoxDc.Name = "checkBoxDc";
            this.checkBoxDc.Size = new System.Drawing.Size(84, 28);
            this.checkBoxDc.TabIndex = 157;
            this.checkBoxDc.Text = "吊车";
            this.checkBoxDc.UseVisualStyleBackColor = true;
            // 
            // checkBoxQianWithGc
            // 
            this.checkBoxQianWithGc.AutoSize = true;
            this.checkBoxQianWithGc.Font = new System.Drawing.Font("楷体", 12F);
            this.checkBoxQianWithGc.ForeColor = System.Drawing.Color.White;
            this.checkBoxQianWithGc.Location = new System.Drawing.Point(287, 17);
            this.checkBoxQianWithGc.Name = "checkBoxQianWithGc";
            this.checkBoxQianWithGc.Size = new System.Drawing.Size(132, 28);
            this.checkBoxQianWithGc.TabIndex = 156;
            this.checkBoxQianWithGc.Text = "牵不脱挂";
            this.checkBoxQianWithGc.UseVisualStyleBackColor = true;
            this.checkBoxQianWithGc.CheckedChanged += new System.EventHandler(this.checkBoxQianWithGc_CheckedChanged);
            // 
            // checkBoxLWH
            // 
            this.checkBoxLWH.AutoSize = true;
            this.checkBoxLWH.Enabled = false;
            this.checkBoxLWH.Font = new System.Drawing.Font("楷体", 12F);
            this.checkBoxLWH.ForeColor = System.Drawing.Color.White;
            this.checkBoxLWH.Location = new System.Drawing.Point(93, -1);
            this.checkBoxLWH.Name = "checkBoxLWH";
            this.checkBoxLWH.Size = new System.Drawing.Size(132, 28);
            this.checkBoxLWH.TabIndex = 0;
            this.checkBoxLWH.Text = "外廓尺寸";
            this.checkBoxLWH.UseVisualStyleBackColor = true;
            // 
            // checkBoxHX
            // 
            this.checkBoxHX.AutoSize = true;
            this.checkBoxHX.Font = new System.Drawing.Font("楷体", 12F);
            this.checkBoxHX.ForeColor = System.Drawing.Color.White;
            this.checkBoxHX.Location = new System.Drawing.Point(152, 17);
            this.checkBoxHX.Name = "checkBoxHX";
            this.checkBoxHX.Size = new System.Drawing.Size(84, 28);
            this.checkBoxHX.TabIndex = 155;
            this.checkBoxHX.Text = "货箱";
            this.checkBoxHX.UseVisualStyleBackColor = true;
            // 
            // checkBoxZBZL
            // 
            this.checkBoxZBZL.AutoSize = true;
            this.checkBoxZBZL.Font = new System.Drawing.Font("楷体", 12F);
            this.checkBoxZBZL.ForeColor = System.Drawing.Color.White;
            this.checkBoxZBZL.Location = new System.Drawing.Point(185, -1);
            this.checkBoxZBZL.Name = "checkBoxZBZL";
            this.checkBoxZBZL.Size = new System.Drawing.Size(132, 28);
            this.checkBoxZBZL.TabIndex = 2;
            this.checkBoxZBZL.Text = "整备质量";
            this.checkBoxZBZL.UseVisualStyleBackColor = true;
            // 
            // checkBoxLB
            // 
            this.checkBoxLB.AutoSize = true;
            this.checkBoxLB.Enabled = false;
            this.checkBoxLB.Font = new System.Drawing.Font("楷体", 12F);
            this.checkBoxLB.ForeColor = System.Drawing.Color.White;
            this.checkBoxLB.Location = new System.Drawing.Point(93, 17);
            this.checkBoxLB.Name = "checkBoxLB";
            this.checkBoxLB.Size = new System.Drawing.Size(84, 28);
            this.checkBoxLB.TabIndex = 3;
            this.checkBoxLB.Text = "栏板";
            this.checkBoxLB.UseVisualStyleBackColor = true;
            // 
            // checkBoxZJ
            // 
            this.checkBoxZJ.AutoSize = true;
            this.checkBoxZJ.Enabled = false;
            this.checkBoxZJ.Font = new System.Drawing.Font("楷体", 12F);
            this.checkBoxZJ.ForeColor = System.Drawing.Color.White;
            this.checkBoxZJ.Location = new System.Drawing.Point(287, 0);
            this.checkBoxZJ.Name = "checkBoxZJ";
            this.checkBoxZJ.Size = new System.Drawing.Size(84, 28);
            this.checkBoxZJ.TabIndex = 1;
            this.checkBoxZJ.Text = "轴距";
            this.checkBoxZJ.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(259, 425);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(388, 214);
            this.textBox1.TabIndex = 0;
            // 
            // panelCarInf
            // 
            this.panelCarInf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelCarInf.Controls.Add(this.label86);
            this.panelCarInf.Controls.Add(this.label81);
            this.panelCarInf.Controls.Add(this.textBoxZZL);
            this.panelCarInf.Controls.Add(this.buttonNext);
            this.panelCarInf.Controls.Add(this.comboBoxCLPH);
            this.panelCarInf.Controls.Add(this.labelCLHPNAME);
            this.panelCarInf.Controls.Add(this.label94);
            this.panelCarInf.Controls.Add(this.label95);
            this.panelCarInf.Controls.Add(this.label99);
            this.panelCarInf.Controls.Add(this.labelVIN);
            this.panelCarInf.Controls.Add(this.label98);
            this.panelCarInf.Controls.Add(this.label107);
            this.panelCarInf.Controls.Add(this.label100);
            this.panelCarInf.Controls.Add(this.label106);
            this.panelCarInf.Controls.Add(this.label101);
            this.panelCarInf.Controls.Add(this.comboBoxCLLX);
            this.panelCarInf.Controls.Add(this.textBoxWIDTH);
            this.panelCarInf.Controls.Add(this.comboBoxHpzl);
            this.panelCarInf.Controls.Add(this.comboBoxJCLX);
            this.panelCarInf.Controls.Add(this.textBoxHEIGHT);
            this.panelCarInf.Controls.Add(this.textBoxCZ);
            this.panelCarInf.Controls.Add(this.textBoxVIN);
            this.panelCarInf.Controls.Add(this.textBoxLENGTH);
            this.panelCarInf.Controls.Add(this.comboBoxCpys);
            this.panelCarInf.Controls.Add(this.textBoxPpxh);
            this.panelCarInf.Controls.Add(this.textBoxFdjh);
            this.panelCarInf.Controls.Add(this.label118);
            this.panelCarInf.Controls.Add(this.label117);
            this.panelCarInf.Location = new System.Drawing.Point(5, 68);
            this.panelCarInf.Name = "panelCarInf";
            this.panelCarInf.Size = new System.Drawing.Size(642, 154);
            this.panelCarInf.TabIndex = 210;
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.label86.Font = new System.Drawing.Font("楷体", 12F);
            this.label86.ForeColor = System.Drawing.Color.White;
            this.label86.Location = new System.Drawing.Point(1, 0);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(58, 240);
            this.label86.TabIndex = 219;
            this.label86.Text = "\r\n\r\n 车 \r\n 辆 \r\n 基 \r\n 本 \r\n 信 \r\n 息 \r\n\r\n\r\n";
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Font = new System.Drawing.Font("楷体", 12F);
            this.label81.ForeColor = System.Drawing.Color.White;
            this.label81.Location = new System.Drawing.Point(490, 130);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(82, 24);
            this.label81.TabIndex = 217;
            this.label81.Text = "总质量";
            // 
            // textBoxZZL
            // 
            this.textBoxZZL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxZZL.Font = new System.Drawing.Font("宋体", 11.5F, System.Drawing.FontStyle.Bold);
            this.textBoxZZL.ForeColor = System.Drawing.Color.Black;
            this.textBoxZZL.Location = new System.Drawing.Point(553, 126);
            this.textBoxZZL.Name = "textBoxZZL";
            this.textBoxZZL.Size = new System.Drawing.Size(85, 34);
            this.textBoxZZL.TabIndex = 218;
            // 
            // buttonNext
            // 
            this.buttonNext.FlatAppearance.BorderSize = 0;
            this.buttonNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonNext.Font = new System.Drawing.Font("楷体", 12F);
            this.buttonNext.ForeColor = System.Drawing.Color.White;
            this.buttonNext.Location = new System.Drawing.Point(535, -4);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(100, 29);
            this.buttonNext.TabIndex = 200;
            this.buttonNext.Text = "清空";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // comboBoxCLPH
            // 
            this.comboBoxCLPH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.comboBoxCLPH.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.comboBoxCLPH.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxCLPH.ForeColor = System.Drawing.Color.Black;
            this.comboBoxCLPH.Location = new System.Drawing.Point(120, 1);
            this.comboBoxCLPH.Name = "comboBoxCLPH";
            this.comboBoxCLPH.Size = new System.Drawing.Size(222, 35);
            this.comboBoxCLPH.TabIndex = 180;
            this.comboBoxCLPH.Validated += new System.EventHandler(this.comboBoxCLPH_Validated);
            // 
            // labelCLHPNAME
            // 
            this.labelCLHPNAME.AutoSize = true;
            this.labelCLHPNAME.Font = new System.Drawing.Font("楷体", 12F);
            this.labelCLHPNAME.ForeColor = System.Drawing.Color.White;
            this.labelCLHPNAME.Location = new System.Drawing.Point(43, 5);
            this.labelCLHPNAME.Name = "labelCLHPNAME";
            this.labelCLHPNAME.Size = new System.Drawing.Size(106, 24);
            this.labelCLHPNAME.TabIndex = 0;
            this.labelCLHPNAME.Text = "车牌号码";
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Font = new System.Drawing.Font("楷体", 12F);
            this.label94.ForeColor = System.Drawing.Color.White;
            this.label94.Location = new System.Drawing.Point(349, 31);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(106, 24);
            this.label94.TabIndex = 1;
            this.label94.Text = "号码种类";
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Font = new System.Drawing.Font("楷体", 12F);
            this.label95.ForeColor = System.Drawing.Color.White;
            this.label95.Location = new System.Drawing.Point(43, 29);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(106, 24);
            this.label95.TabIndex = 2;
            this.label95.Text = "厂牌型号";
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Font = new System.Drawing.Font("楷体", 12F);
            this.label99.ForeColor = System.Drawing.Color.White;
            this.label99.Location = new System.Drawing.Point(43, 131);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(58, 24);
            this.label99.TabIndex = 6;
            this.label99.Text = "长度";
            // 
            // labelVIN
            // 
            this.labelVIN.AutoSize = true;
            this.labelVIN.Font = new System.Drawing.Font("楷体", 12F);
            this.labelVIN.ForeColor = System.Drawing.Color.White;
            this.labelVIN.Location = new System.Drawing.Point(43, 56);
            this.labelVIN.Name = "labelVIN";
            this.labelVIN.Size = new System.Drawing.Size(70, 24);
            this.labelVIN.TabIndex = 3;
            this.labelVIN.Text = "VIN号";
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Font = new System.Drawing.Font("楷体", 12F);
            this.label98.ForeColor = System.Drawing.Color.White;
            this.label98.Location = new System.Drawing.Point(43, 107);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(106, 24);
            this.label98.TabIndex = 5;
            this.label98.Text = "车主姓名";
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Font = new System.Drawing.Font("楷体", 12F);
            this.label107.ForeColor = System.Drawing.Color.White;
            this.label107.Location = new System.Drawing.Point(308, 58);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(106, 24);
            this.label107.TabIndex = 9;
            this.label107.Text = "车辆类型";
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Font = new System.Drawing.Font("楷体", 12F);
            this.label100.ForeColor = System.Drawing.Color.White;
            this.label100.Location = new System.Drawing.Point(211, 131);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(58, 24);
            this.label100.TabIndex = 7;
            this.label100.Text = "宽度";
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Font = new System.Drawing.Font("楷体", 12F);
            this.label106.ForeColor = System.Drawing.Color.White;
            this.label106.Location = new System.Drawing.Point(43, 82);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(106, 24);
            this.label106.TabIndex = 10;
            this.label106.Text = "发动机号";
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Font = new System.Drawing.Font("楷体", 12F);
            this.label101.ForeColor = System.Drawing.Color.White;
            this.label101.Location = new System.Drawing.Point(351, 130);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(58, 24);
            this.label101.TabIndex = 8;
            this.label101.Text = "高度";
            // 
            // comboBoxCLLX
            // 
            this.comboBoxCLLX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCLLX.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxCLLX.ForeColor = System.Drawing.Color.Black;
            this.comboBoxCLLX.FormattingEnabled = true;
            this.comboBoxCLLX.Location = new System.Drawing.Point(386, 52);
            this.comboBoxCLLX.Name = "comboBoxCLLX";
            this.comboBoxCLLX.Size = new System.Drawing.Size(251, 32);
            this.comboBoxCLLX.TabIndex = 183;
            this.comboBoxCLLX.SelectedIndexChanged += new System.EventHandler(this.comboBoxCLLX_SelectedIndexChanged);
            // 
            // textBoxWIDTH
            // 
            this.textBoxWIDTH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxWIDTH.Font = new System.Drawing.Font("宋体", 11.5F, System.Drawing.FontStyle.Bold);
            this.textBoxWIDTH.ForeColor = System.Drawing.Color.Black;
            this.textBoxWIDTH.Location = new System.Drawing.Point(257, 126);
            this.textBoxWIDTH.Name = "textBoxWIDTH";
            this.textBoxWIDTH.Size = new System.Drawing.Size(85, 34);
            this.textBoxWIDTH.TabIndex = 191;
            this.textBoxWIDTH.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // comboBoxHpzl
            // 
            this.comboBoxHpzl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHpzl.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxHpzl.ForeColor = System.Drawing.Color.Black;
            this.comboBoxHpzl.FormattingEnabled = true;
            this.comboBoxHpzl.Items.AddRange(new object[] {
            "大型汽车(01)",
            "小型汽车(02)",
            "使馆汽车(03)",
            "领馆汽车(04)",
            "境外汽车(05)",
            "外籍汽车(06)",
            "两三轮摩托车(07)",
            "轻便摩托车(08)",
            "使馆摩托车(09)",
            "领馆摩托车(10)",
            "境外摩托车(11)",
            "外籍摩托车(12)",
            "低速车(13)",
            "拖拉机(14)",
            "挂车(15)",
            "教练汽车(16)",
            "教练摩托车(17)",
            "试验汽车(18)",
            "试验摩托车(19)",
            "临时入境汽车(20)",
            "临时入境摩托车(21)",
            "临时行驶车(22)",
            "警用汽车(23)",
            "警用摩托(24)",
            "原农机号牌(25)",
            "大型新能源汽车(51)",
            "小型新能源汽车(52)"});
            this.comboBoxHpzl.Location = new System.Drawing.Point(427, 26);
            this.comboBoxHpzl.Name = "comboBoxHpzl";
            this.comboBoxHpzl.Size = new System.Drawing.Size(210, 32);
            this.comboBoxHpzl.TabIndex = 181;
            // 
            // comboBoxJCLX
            // 
            this.comboBoxJCLX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxJCLX.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxJCLX.ForeColor = System.Drawing.Color.Black;
            this.comboBoxJCLX.FormattingEnabled = true;
            this.comboBoxJCLX.Items.AddRange(new object[] {
            "车辆年检",
            "新车上牌"});
            this.comboBoxJCLX.Location = new System.Drawing.Point(427, 103);
            this.comboBoxJCLX.Name = "comboBoxJCLX";
            this.comboBoxJCLX.Size = new System.Drawing.Size(210, 32);
            this.comboBoxJCLX.TabIndex = 187;
            // 
            // textBoxHEIGHT
            // 
            this.textBoxHEIGHT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxHEIGHT.Font = new System.Drawing.Font("宋体", 11.5F, System.Drawing.FontStyle.Bold);
            this.textBoxHEIGHT.ForeColor = System.Drawing.Color.Black;
            this.textBoxHEIGHT.Location = new System.Drawing.Point(401, 126);
            this.textBoxHEIGHT.Name = "textBoxHEIGHT";
            this.textBoxHEIGHT.Size = new System.Drawing.Size(85, 34);
            this.textBoxHEIGHT.TabIndex = 192;
            this.textBoxHEIGHT.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // textBoxCZ
            // 
            this.textBoxCZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxCZ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxCZ.ForeColor = System.Drawing.Color.Black;
            this.textBoxCZ.Location = new System.Drawing.Point(120, 101);
            this.textBoxCZ.Name = "textBoxCZ";
            this.textBoxCZ.Size = new System.Drawing.Size(222, 35);
            this.textBoxCZ.TabIndex = 188;
            // 
            // textBoxVIN
            // 
            this.textBoxVIN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxVIN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxVIN.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxVIN.ForeColor = System.Drawing.Color.Black;
            this.textBoxVIN.Location = new System.Drawing.Point(120, 51);
            this.textBoxVIN.Name = "textBoxVIN";
            this.textBoxVIN.Size = new System.Drawing.Size(180, 35);
            this.textBoxVIN.TabIndex = 184;
            // 
            // textBoxLENGTH
            // 
            this.textBoxLENGTH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxLENGTH.Font = new System.Drawing.Font("宋体", 11.5F, System.Drawing.FontStyle.Bold);
            this.textBoxLENGTH.ForeColor = System.Drawing.Color.Black;
            this.textBoxLENGTH.Location = new System.Drawing.Point(120, 126);
            this.textBoxLENGTH.Name = "textBoxLENGTH";
            this.textBoxLENGTH.Size = new System.Drawing.Size(84, 34);
            this.textBoxLENGTH.TabIndex = 190;
            this.textBoxLENGTH.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // comboBoxCpys
            // 
            this.comboBoxCpys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCpys.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxCpys.ForeColor = System.Drawing.Color.Black;
            this.comboBoxCpys.FormattingEnabled = true;
            this.comboBoxCpys.Items.AddRange(new object[] {
            "蓝牌",
            "黄牌",
            "白牌",
            "黑牌"});
            this.comboBoxCpys.Location = new System.Drawing.Point(427, 78);
            this.comboBoxCpys.Name = "comboBoxCpys";
            this.comboBoxCpys.Size = new System.Drawing.Size(210, 32);
            this.comboBoxCpys.TabIndex = 185;
            // 
            // textBoxPpxh
            // 
            this.textBoxPpxh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPpxh.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxPpxh.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxPpxh.ForeColor = System.Drawing.Color.Black;
            this.textBoxPpxh.Location = new System.Drawing.Point(120, 26);
            this.textBoxPpxh.Name = "textBoxPpxh";
            this.textBoxPpxh.Size = new System.Drawing.Size(222, 35);
            this.textBoxPpxh.TabIndex = 182;
            // 
            // textBoxFdjh
            // 
            this.textBoxFdjh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxFdjh.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxFdjh.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxFdjh.ForeColor = System.Drawing.Color.Black;
            this.textBoxFdjh.Location = new System.Drawing.Point(120, 76);
            this.textBoxFdjh.Name = "textBoxFdjh";
            this.textBoxFdjh.Size = new System.Drawing.Size(222, 35);
            this.textBoxFdjh.TabIndex = 189;
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Font = new System.Drawing.Font("楷体", 12F);
            this.label118.ForeColor = System.Drawing.Color.White;
            this.label118.Location = new System.Drawing.Point(349, 83);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(106, 24);
            this.label118.TabIndex = 198;
            this.label118.Text = "号牌颜色";
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Font = new System.Drawing.Font("楷体", 12F);
            this.label117.ForeColor = System.Drawing.Color.White;
            this.label117.Location = new System.Drawing.Point(349, 106);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(106, 24);
            this.label117.TabIndex = 199;
            this.label117.Text = "检测类别";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Font = new System.Drawing.Font("楷体", 14F);
            this.label56.ForeColor = System.Drawing.Color.White;
            this.label56.Location = new System.Drawing.Point(10, 5);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(124, 28);
            this.label56.TabIndex = 211;
            this.label56.Text = "待检信息";
            // 
            // panelDaleiNet
            // 
            this.panelDaleiNet.BackColor = System.Drawing.Color.Transparent;
            this.panelDaleiNet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelDaleiNet.Controls.Add(this.label66);
            this.panelDaleiNet.Controls.Add(this.textBoxDaleiClhpPP);
            this.panelDaleiNet.Controls.Add(this.button8);
            this.panelDaleiNet.Controls.Add(this.label14);
            this.panelDaleiNet.Controls.Add(this.comboBoxCarList);
            this.panelDaleiNet.Location = new System.Drawing.Point(3, 27);
            this.panelDaleiNet.Name = "panelDaleiNet";
            this.panelDaleiNet.Size = new System.Drawing.Size(625, 35);
            this.panelDaleiNet.TabIndex = 209;
            this.panelDaleiNet.Visible = false;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.BackColor = System.Drawing.Color.Transparent;
            this.label66.Font = new System.Drawing.Font("楷体", 12F);
            this.label66.ForeColor = System.Drawing.Color.White;
            this.label66.Location = new System.Drawing.Point(278, 11);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(106, 24);
            this.label66.TabIndex = 155;
            this.label66.Text = "号牌匹配";
            // 
            // textBoxDaleiClhpPP
            // 
            this.textBoxDaleiClhpPP.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxDaleiClhpPP.Font = new System.Drawing.Font("宋体", 12F);
            this.textBoxDaleiClhpPP.Location = new System.Drawing.Point(356, 5);
            this.textBoxDaleiClhpPP.Name = "textBoxDaleiClhpPP";
            this.textBoxDaleiClhpPP.Size = new System.Drawing.Size(89, 35);
            this.textBoxDaleiClhpPP.TabIndex = 153;
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.button8.FlatAppearance.BorderSize = 0;
            this.button8.ForeColor = System.Drawing.Color.White;
            this.button8.Image = ((System.Drawing.Image)(resources.GetObject("button8.Image")));
            this.button8.Location = new System.Drawing.Point(544, 2);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(70, 30);
            this.button8.TabIndex = 123;
            this.button8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button8.UseVisualStyleBackColor = false;
            this.button8.Click += new System.EventHandler(this.button8_Click_2);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("楷体", 12F);
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Location = new System.Drawing.Point(3, 8);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(106, 24);
            this.label14.TabIndex = 120;
            this.label14.Text = "待检车辆";
            // 
            // comboBoxCarList
            // 
            this.comboBoxCarList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCarList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxCarList.Font = new System.Drawing.Font("宋体", 12F);
            this.comboBoxCarList.FormattingEnabled = true;
            this.comboBoxCarList.Location = new System.Drawing.Point(79, 5);
            this.comboBoxCarList.Name = "comboBoxCarList";
            this.comboBoxCarList.Size = new System.Drawing.Size(185, 32);
            this.comboBoxCarList.TabIndex = 40;
            this.comboBoxCarList.SelectedIndexChanged += new System.EventHandler(this.comboBoxCarList_SelectedIndexChanged);
            // 
            // panelzhsearchresult
            // 
            this.panelzhsearchresult.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panelzhsearchresult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelzhsearchresult.Controls.Add(this.labelzhsearchresult);
            this.panelzhsearchresult.Location = new System.Drawing.Point(276, 2);
            this.panelzhsearchresult.Name = "panelzhsearchresult";
            this.panelzhsearchresult.Size = new System.Drawing.Size(358, 28);
            this.panelzhsearchresult.TabIndex = 150;
            // 
            // labelzhsearchresult
            // 
            this.labelzhsearchresult.AutoSize = true;
            this.labelzhsearchresult.BackColor = System.Drawing.Color.Transparent;
            this.labelzhsearchresult.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelzhsearchresult.ForeColor = System.Drawing.Color.Lime;
            this.labelzhsearchresult.Location = new System.Drawing.Point(132, 3);
            this.labelzhsearchresult.Name = "labelzhsearchresult";
            this.labelzhsearchresult.Size = new System.Drawing.Size(21, 29);
            this.labelzhsearchresult.TabIndex = 37;
            this.labelzhsearchresult.Text = "-";
            // 
            // radioButtonNet
            // 
            this.radioButtonNet.AutoSize = true;
            this.radioButtonNet.Font = new System.Drawing.Font("楷体", 12F);
            this.radioButtonNet.ForeColor = System.Drawing.Color.White;
            this.radioButtonNet.Location = new System.Drawing.Point(212, 7);
            this.radioButtonNet.Name = "radioButtonNet";
            this.radioButtonNet.Size = new System.Drawing.Size(83, 28);
            this.radioButtonNet.TabIndex = 120;
            this.radioButtonNet.TabStop = true;
            this.radioButtonNet.Text = "联网";
            this.radioButtonNet.UseVisualStyleBackColor = true;
            // 
            // radioButtonSQL
            // 
            this.radioButtonSQL.AutoSize = true;
            this.radioButtonSQL.Font = new System.Drawing.Font("楷体", 12F);
            this.radioButtonSQL.ForeColor = System.Drawing.Color.White;
            this.radioButtonSQL.Location = new System.Drawing.Point(121, 7);
            this.radioButtonSQL.Name = "radioButtonSQL";
            this.radioButtonSQL.Size = new System.Drawing.Size(131, 28);
            this.radioButtonSQL.TabIndex = 119;
            this.radioButtonSQL.TabStop = true;
            this.radioButtonSQL.Text = "单机输入";
            this.radioButtonSQL.UseVisualStyleBackColor = true;
            this.radioButtonSQL.CheckedChanged += new System.EventHandler(this.radioButtonSQL_CheckedChanged);
            // 
            // panelLocal
            // 
            this.panelLocal.BackColor = System.Drawing.Color.Transparent;
            this.panelLocal.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelLocal.BackgroundImage")));
            this.panelLocal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelLocal.Controls.Add(this.label32);
            this.panelLocal.Controls.Add(this.labelUserName);
            this.panelLocal.Controls.Add(this.labelTime);
            this.panelLocal.Location = new System.Drawing.Point(5, 33);
            this.panelLocal.Name = "panelLocal";
            this.panelLocal.Size = new System.Drawing.Size(625, 35);
            this.panelLocal.TabIndex = 157;
            this.panelLocal.Visible = false;
            // 
            // label32
            // 
            this.label32.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label32.AutoSize = true;
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.Font = new System.Drawing.Font("楷体", 11F);
            this.label32.ForeColor = System.Drawing.Color.White;
            this.label32.Location = new System.Drawing.Point(69, 11);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(76, 22);
            this.label32.TabIndex = 155;
            this.label32.Text = "用户：";
            this.label32.Click += new System.EventHandler(this.label32_Click);
            // 
            // labelUserName
            // 
            this.labelUserName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelUserName.AutoSize = true;
            this.labelUserName.BackColor = System.Drawing.Color.Transparent;
            this.labelUserName.Font = new System.Drawing.Font("楷体", 11F);
            this.labelUserName.ForeColor = System.Drawing.Color.White;
            this.labelUserName.Location = new System.Drawing.Point(120, 11);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.Size = new System.Drawing.Size(32, 22);
            this.labelUserName.TabIndex = 156;
            this.labelUserName.Text = "--";
            // 
            // labelTime
            // 
            this.labelTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTime.AutoSize = true;
            this.labelTime.BackColor = System.Drawing.Color.Transparent;
            this.labelTime.Font = new System.Drawing.Font("楷体", 11F);
            this.labelTime.ForeColor = System.Drawing.Color.White;
            this.labelTime.Location = new System.Drawing.Point(329, 11);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(54, 22);
            this.labelTime.TabIndex = 2;
            this.labelTime.Text = "时间";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 26F);
            this.label15.ForeColor = System.Drawing.Color.Yellow;
            this.label15.Location = new System.Drawing.Point(364, 40);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(0, 67);
            this.label15.TabIndex = 117;
            // 
            // panelProcess
            // 
            this.panelProcess.Controls.Add(this.labelProcess);
            this.panelProcess.Location = new System.Drawing.Point(485, 11);
            this.panelProcess.Name = "panelProcess";
            this.panelProcess.Size = new System.Drawing.Size(393, 42);
            this.panelProcess.TabIndex = 155;
            this.panelProcess.Visible = false;
            // 
            // labelProcess
            // 
            this.labelProcess.AutoSize = true;
            this.labelProcess.Font = new System.Drawing.Font("楷体", 14F);
            this.labelProcess.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelProcess.Location = new System.Drawing.Point(9, 11);
            this.labelProcess.Name = "labelProcess";
            this.labelProcess.Size = new System.Drawing.Size(250, 28);
            this.labelProcess.TabIndex = 0;
            this.labelProcess.Text = "正在初始化设备...";
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick_1);
            // 
            // timer2
            // 
            this.timer2.Interval = 500;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick_1);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // timer5
            // 
            this.timer5.Interval = 1;
            this.timer5.Tick += new System.EventHandler(this.timer5_Tick);
            // 
            // timer6
            // 
            this.timer6.Interval = 500;
            this.timer6.Tick += new System.EventHandler(this.timer6_Tick);
            // 
            // timer7
            // 
            this.timer7.Interval = 1000;
            this.timer7.Tick += new System.EventHandler(this.timer7_Tick);
            // 
            // timer8
            // 
            this.timer8.Interval = 10;
            this.timer8.Tick += new System.EventHandler(this.button8_Click);
            // 
            // shapeContainer1
            // 
            this.shapeContainer1.Location = new System.Drawing.Point(0, 0);
            this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer1.Name = "shapeContainer2";
            this.shapeContainer1.Size = new System.Drawing.Size(256, 231);
            this.shapeContainer1.TabIndex = 228;
            this.shapeContainer1.TabStop = false;
            // 
            // shapeContainer3
            // 
            this.shapeContainer3.Location = new System.Drawing.Point(0, 0);
            this.shapeContainer3.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer3.Name = "shapeContainer2";
            this.shapeContainer3.Size = new System.Drawing.Size(256, 235);
            this.shapeContainer3.TabIndex = 228;
            this.shapeContainer3.TabStop = false;
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1250, 741);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LWH-25B";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelGcCac.ResumeLayout(false);
            this.panelGcCac.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelManual.ResumeLayout(false);
            this.panelManual.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBoxManual)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEDGEY2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEDGEX2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEDGEY1)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEDGEX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDem)).EndInit();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownheightcompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownbacklength)).EndInit();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownbackwidth)).EndInit();
            this.panel58.ResumeLayout(false);
            this.panel59.ResumeLayout(false);
            this.panel59.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAngle)).EndInit();
            this.panel55.ResumeLayout(false);
            this.panel55.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel56.ResumeLayout(false);
            this.panel56.PerformLayout();
            this.panel54.ResumeLayout(false);
            this.panel57.ResumeLayout(false);
            this.panel57.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelLogin.ResumeLayout(false);
            this.panelLogin.PerformLayout();
            this.panelDemarcate.ResumeLayout(false);
            this.panelDemarcate.PerformLayout();
            this.panel60.ResumeLayout(false);
            this.panel60.PerformLayout();
            this.panelButton.ResumeLayout(false);
            this.panelButton.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.panelCPU.ResumeLayout(false);
            this.panelCPU.PerformLayout();
            this.panelfrontfrequency.ResumeLayout(false);
            this.panelfrontfrequency.PerformLayout();
            this.panelrightfrequency.ResumeLayout(false);
            this.panelrightfrequency.PerformLayout();
            this.panelleftfrequency.ResumeLayout(false);
            this.panelleftfrequency.PerformLayout();
            this.panelrh.ResumeLayout(false);
            this.panelrh.PerformLayout();
            this.panellh.ResumeLayout(false);
            this.panellh.PerformLayout();
            this.panelfh.ResumeLayout(false);
            this.panelfh.PerformLayout();
            this.panelTest.ResumeLayout(false);
            this.panelvedio.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackVedio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFrontVedio)).EndInit();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panelWidthpd.ResumeLayout(false);
            this.panelWidthpd.PerformLayout();
            this.panelHeightpd.ResumeLayout(false);
            this.panelHeightpd.PerformLayout();
            this.panelRM.ResumeLayout(false);
            this.panelRM.PerformLayout();
            this.panelLength.ResumeLayout(false);
            this.panelLength.PerformLayout();
            this.panelRMpd.ResumeLayout(false);
            this.panelRMpd.PerformLayout();
            this.panelTotalZj.ResumeLayout(false);
            this.panelTotalZj.PerformLayout();
            this.panelTotalZjpd.ResumeLayout(false);
            this.panelTotalZjpd.PerformLayout();
            this.panelVehicleHeight.ResumeLayout(false);
            this.panelVehicleHeight.PerformLayout();
            this.panelVehicleWidth.ResumeLayout(false);
            this.panelVehicleWidth.PerformLayout();
            this.panelZJ.ResumeLayout(false);
            this.panelZJ.PerformLayout();
            this.panelhx.ResumeLayout(false);
            this.panelhx.PerformLayout();
            this.panelLenthpd.ResumeLayout(false);
            this.panelLenthpd.PerformLayout();
            this.panelLB.ResumeLayout(false);
            this.panelLB.PerformLayout();
            this.panelWidthbz.ResumeLayout(false);
            this.panelWidthbz.PerformLayout();
            this.panelHeightbz.ResumeLayout(false);
            this.panelHeightbz.PerformLayout();
            this.panelLengthbz.ResumeLayout(false);
            this.panelLengthbz.PerformLayout();
            this.panelRMbz.ResumeLayout(false);
            this.panelRMbz.PerformLayout();
            this.panelTotalZjbz.ResumeLayout(false);
            this.panelTotalZjbz.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.panel剔除控制.ResumeLayout(false);
            this.panel剔除控制.PerformLayout();
            this.panel剔除项.ResumeLayout(false);
            this.panel剔除项.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panelGB1589.ResumeLayout(false);
            this.panelGB1589.PerformLayout();
            this.panelTxtCarinfo.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panelplate.ResumeLayout(false);
            this.panelplate.PerformLayout();
            this.panelCLLX.ResumeLayout(false);
            this.panelCLLX.PerformLayout();
            this.panelZHCLXX.ResumeLayout(false);
            this.panelZHCLXX.PerformLayout();
            this.panelMonitor.ResumeLayout(false);
            this.panelMonitor.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panelts1.ResumeLayout(false);
            this.panelts1.PerformLayout();
            this.panelts2.ResumeLayout(false);
            this.panelts2.PerformLayout();
            this.panelFrontLength.ResumeLayout(false);
            this.panelFrontLength.PerformLayout();
            this.panelweight.ResumeLayout(false);
            this.panelweight.PerformLayout();
            this.panelItem.ResumeLayout(false);
            this.panelItem.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panelCarInf.ResumeLayout(false);
            this.panelCarInf.PerformLayout();
            this.panelDaleiNet.ResumeLayout(false);
            this.panelDaleiNet.PerformLayout();
            this.panelzhsearchresult.ResumeLayout(false);
            this.panelzhsearchresult.PerformLayout();
            this.panelLocal.ResumeLayout(false);
            this.panelLocal.PerformLayout();
            this.panelProcess.ResumeLayout(false);
            this.panelProcess.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
