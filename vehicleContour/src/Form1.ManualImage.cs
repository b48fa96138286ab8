/*
 * Draws two 1000x400 manual-measurement images from the left and right contour point arrays and
 * overlays pairs of movable marker lines on them. The gap between a pair of markers, divided by
 * manualK, gives a measurement. init_imagedataManual and ref_imagedataManual run the same drawing
 * steps and read the same form state: the point arrays and their counts, the marker positions,
 * selectIndex and the three radio buttons. The refresh variant also writes one result into a text
 * box chosen by its type argument. img1manual holds the length/height view and img2manual the
 * width view, and the Width radio button decides which one imageBoxManual shows. A separate label
 * click handler toggles the isDataUsed flag.
 */
using System;
using System.Windows.Forms;
using Emgu.CV;
using Emgu.CV.Structure;
using System.Drawing;
using System.Timers;
using System.Security.Cryptography;
using Microsoft.DirectX;
using Microsoft.DirectX.DirectInput;
using Microsoft.DirectX.Direct3D;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Management;


namespace vehicleContour
{
    public partial class Form1 : Form
    {
        #region 手动测量
        /// <summary>
        /// Builds both views from the current points and marker positions; unlike
        /// ref_imagedataManual it writes to no text box.
        /// </summary>
        public void init_imagedataManual()
        {
            int max_length = 0;
            int max_height = 0;
            int max_width = 0;
            img1manual = null;
            img2manual = null;
            // Each call starts from fresh black canvases, so markers from earlier calls never
            // linger; the Emgu indexer below is [row, column], so 400 is the row count and 1000
            // the column count.
            img1manual = new Image<Bgr, byte>(1000, 400, new Bgr(0, 0, 0));
            int X;
            int Y;
            #region  获取imgRecFrameLeft，添加测量线
            // Plots the left points in the side view, using column 2 of each row as the horizontal
            // pixel and column 1 as the vertical one.
            for (int m = 0; m < vertexarraycountLeft; m++)
            {
                try
                {
                    X = (int)arrayleft[m, 2];
                    Y = (int)arrayleft[m, 1];
                    // The strict bounds drop points on row 0 or column 0 as well as points beyond
                    // the canvas; for example, (X=1000, Y=50) is skipped. Any SystemException
                    // raised while reading a point only skips that point.
                    if (X > 0 && X < 1000 && Y > 0 && Y < 400)
                    {
                        img1manual[Y, X] = new Bgr(255, 255, 255);
                    }
                }
                catch (SystemException ex)
                {
                    continue;
                }
            }
            // Vertical length markers run from row 10 to 389, leaving a 10-pixel margin at top and
            // bottom. Their positions get no range check, so manualLengthleft and
            // manualLengthright must be valid columns from 0 to 999.
            for (int j = 10; j < 390; j++)
            {
                // Bgr(255,0,0) is blue. The marker chosen by selectIndex (0 for the left/top line,
                // 1 for the right/bottom line) turns blue only while its measurement's radio
                // button is checked; every other marker stays green.
                if (radioButtonLength.Checked == true && selectIndex == 0)
                    img1manual[j, manualLengthleft] = new Bgr(255, 0, 0);
                else
                    img1manual[j, manualLengthleft] = new Bgr(0, 255, 0);
                if (radioButtonLength.Checked == true && selectIndex == 1)
                    img1manual[j, manualLengthright] = new Bgr(255, 0, 0);
                else
                    img1manual[j, manualLengthright] = new Bgr(0, 255, 0);
            }
            // Horizontal height markers span columns 10 to 989, so manualHeightTop and
            // manulHeightbottom must be valid rows from 0 to 399.
            for (int i = 10; i < 990; i++)
            {
                if (radioButtonHeight.Checked == true && selectIndex == 0)
                    img1manual[manualHeightTop, i] = new Bgr(255, 0, 0);
                else
                    img1manual[manualHeightTop, i] = new Bgr(0, 255, 0);
                if (radioButtonHeight.Checked == true && selectIndex == 1)
                    img1manual[manulHeightbottom, i] = new Bgr(255, 0, 0);
                else
                    img1manual[manulHeightbottom, i] = new Bgr(0, 255, 0);
            }
            #endregion
            #region 获取imgRecFrameft和imgRecFrameight，添加测量线
            // The width view plots the points of both sides with column 0 as the vertical
            // coordinate instead of column 1, so the left and right contours appear together on
            // one canvas.
            img2manual = new Image<Bgr, byte>(1000, 400, new Bgr(0, 0, 0));
            for (int m = 0; m < vertexarraycountLeft; m++)
            {
                try
                {
                    X = (int)arrayleft[m, 2];
                    Y = (int)arrayleft[m, 0];
                    if (X > 0 && X < 1000 && Y > 0 && Y < 400)
                    {
                        img2manual[Y, X] = new Bgr(255, 255, 255);
                    }
                }
                catch (SystemException ex)
                {
                    continue;
                }
            }
            // Right-side points use the same column mapping and the same skip rules as the left
            // ones.
            for (int m = 0; m < vertexarraycountRight; m++)
            {
                try
                {
                    X = (int)arrayright[m, 2];
                    Y = (int)arrayright[m, 0];
                    if (X > 0 && X < 1000 && Y > 0 && Y < 400)
                    {
                        img2manual[Y, X] = new Bgr(255, 255, 255);
                    }
                }
                catch (SystemException ex)
                {
                    continue;
                }
            }
            // Width markers are horizontal lines like the height markers, and blue again marks the
            // one selectIndex picks while Width is selected.
            for (int i = 10; i < 990; i++)
            {
                if (radioButtonWidth.Checked == true && selectIndex == 0)
                    img2manual[manualWidthTop, i] = new Bgr(255, 0, 0);
                else
                    img2manual[manualWidthTop, i] = new Bgr(0, 255, 0);
                if (radioButtonWidth.Checked == true && selectIndex == 1)
                    img2manual[manualWidthbottom, i] = new Bgr(255, 0, 0);
                else
                    img2manual[manualWidthbottom, i] = new Bgr(0, 255, 0);
            }
            #endregion
            // Only the width measurement uses img2manual; when Length, Height or no radio button
            // is checked, the side view is shown.
            if (radioButtonWidth.Checked == true)
            {
                imageBoxManual.Image = img2manual;
            }
            else
                imageBoxManual.Image = img1manual;
            // The absolute pixel gap is divided by manualK and the int cast drops any fraction;
            // for example, markers at columns 700 and 200 with manualK of 2 give 250.
            max_length = (int)Math.Abs((manualLengthleft - manualLengthright) / manualK);
            max_width = (int)Math.Abs((manualWidthTop - manualWidthbottom) / manualK);
            max_height = (int)Math.Abs((manualHeightTop - manulHeightbottom) / manualK);
        }
        /// <summary>
        /// Redraws exactly as init_imagedataManual does, then recomputes and shows only the
        /// measurement that type selects: 0 for length, 1 for width, 2 for height. Any other value
        /// redraws without changing a text box.
        /// </summary>
        public void ref_imagedataManual(int type)
        {
            int max_length = 0;
            int max_height = 0;
            int max_width = 0;
            img1manual = null;
            img2manual = null;
            img1manual = new Image<Bgr, byte>(1000, 400, new Bgr(0, 0, 0));
            int X;
            int Y;
            #region  获取imgRecFrameLeft，添加测量线
            for (int m = 0; m < vertexarraycountLeft; m++)
            {
                try
                {
                    X = (int)arrayleft[m, 2];
                    Y = (int)arrayleft[m, 1];
                    if (X > 0 && X < 1000 && Y > 0 && Y < 400)
                    {
                        img1manual[Y, X] = new Bgr(255, 255, 255);
                    }
                }
                catch (SystemException ex)
                {
                    continue;
                }
            }
            for (int j = 10; j < 390; j++)
            {
                if (radioButtonLength.Checked == true && selectIndex == 0)
                    img1manual[j, manualLengthleft] = new Bgr(255, 0, 0);
                else
                    img1manual[j, manualLengthleft] = new Bgr(0, 255, 0);
                if (radioButtonLength.Checked == true && selectIndex == 1)
                    img1manual[j, manualLengthright] = new Bgr(255, 0, 0);
                else
                    img1manual[j, manualLengthright] = new Bgr(0, 255, 0);
            }
            for (int i = 10; i < 990; i++)
            {
                if (radioButtonHeight.Checked == true && selectIndex == 0)
                    img1manual[manualHeightTop, i] = new Bgr(255, 0, 0);
                else
                    img1manual[manualHeightTop, i] = new Bgr(0, 255, 0);
                if (radioButtonHeight.Checked == true && selectIndex == 1)
                    img1manual[manulHeightbottom, i] = new Bgr(255, 0, 0);
                else
                    img1manual[manulHeightbottom, i] = new Bgr(0, 255, 0);
            }
            #endregion
            #region 获取imgRecFrameft和imgRecFrameight，添加测量线
            img2manual = new Image<Bgr, byte>(1000, 400, new Bgr(0, 0, 0));
            for (int m = 0; m < vertexarraycountLeft; m++)
            {
                try
                {
                    X = (int)arrayleft[m, 2];
                    Y = (int)arrayleft[m, 0];
                    if (X > 0 && X < 1000 && Y > 0 && Y < 400)
                    {
                        img2manual[Y, X] = new Bgr(255, 255, 255);
                    }
                }
                catch (SystemException ex)
                {
                    continue;
                }
            }
            for (int m = 0; m < vertexarraycountRight; m++)
            {
                try
                {
                    X = (int)arrayright[m, 2];
                    Y = (int)arrayright[m, 0];
                    if (X > 0 && X < 1000 && Y > 0 && Y < 400)
                    {
                        img2manual[Y, X] = new Bgr(255, 255, 255);
                    }
                }
                catch (SystemException ex)
                {
                    continue;
                }
            }
            for (int i = 10; i < 990; i++)
            {
                if (radioButtonWidth.Checked == true && selectIndex == 0)
                    img2manual[manualWidthTop, i] = new Bgr(255, 0, 0);
                else
                    img2manual[manualWidthTop, i] = new Bgr(0, 255, 0);
                if (radioButtonWidth.Checked == true && selectIndex == 1)
                    img2manual[manualWidthbottom, i] = new Bgr(255, 0, 0);
                else
                    img2manual[manualWidthbottom, i] = new Bgr(0, 255, 0);
            }
            #endregion
            if (radioButtonWidth.Checked == true)
            {
                imageBoxManual.Image = img2manual;
            }
            else
                imageBoxManual.Image = img1manual;

            // At most one branch matches, so the other two text boxes keep their earlier values.
            if (type == 0)
            {
                max_length = (int)Math.Abs((manualLengthleft - manualLengthright) / manualK);
                textBoxLengthManual.Text = max_length.ToString();
            }
            if (type == 1)
            {
                max_width = (int)Math.Abs((manualWidthTop - manualWidthbottom) / manualK);
                textBoxWidthManual.Text = max_width.ToString();
            }
            if (type == 2)
            {
                max_height = (int)Math.Abs((manualHeightTop - manulHeightbottom) / manualK);
                textBoxHeightManual.Text = max_height.ToString();
            }
        }
        #endregion

        #region 检测设备
        /// <summary>
        /// Uses the label's color as the stored state, with Lime meaning isDataUsed is true and
        /// White meaning false. Any color other than Lime, including whatever the label starts
        /// with, switches to Lime and true on the next click.
        /// </summary>
        private void labelCPU_Click(object sender, EventArgs e)
        {
            if (labelCPU.ForeColor == Color.Lime)
            {
                labelCPU.ForeColor = Color.White;
                isDataUsed = false;
            }
            else
            {
                labelCPU.ForeColor = Color.Lime;
                isDataUsed = true;
            }
        }
        #endregion
    }
}
