/*
 * Draws the calibration view in pictureBoxDem from laser scan points, either for one laser or for
 * a left and right laser pair. Each point is mapped to canvas pixels as sensor offset plus value
 * times canvas size times K over 10000 plus shift, and only points strictly inside the canvas are
 * dotted. An optional overlay adds green axes through the mapped origin with a labelled tick every
 * xx or yy pixels, plus blue dashed edge lines. The single-laser method redraws on every call. The
 * dual-laser method buffers the left scan first and redraws both only when the right scan arrives,
 * so callers must send left (0) before right (1).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Emgu.CV;
using Emgu.CV.Structure;
using configIni;
using rod4plus;
using LedControl;
using System.Xml.Serialization;
using VCM100login;

namespace vehicleContour
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 标定界面
        /// </summary>
        public void ref_imagedataDemarcate(List<LaserPoint> databyte, Int32 edgeX1, Int32 edgeX2, Int32 edgeY1, Int32 edgeY2)
        {
            // Clearing first means every call rebuilds the whole picture from the given points
            // rather than adding to the previous frame.
            grp.Clear(pictureBoxDem.BackColor);

            // A scan value of 1000 maps to xx pixels, the one-centimetre tick spacing; with
            // canvasWidth=600 and K=1, xx is 60. If canvasWidth*K is below 10, xx is 0 and the modulo
            // in the scale loops throws, ending the redraw.
            Int32 xx = (int)(canvasWidth * K / 10);//1cm对应的像素点长度
            Int32 yy = (int)(canvasHeight * K / 10);

            // The X and Y values are copied into plain arrays so the loops below index them
            // directly. Index 264 is read next, so fewer than 265 points throws and the outer
            // catch ends the redraw with the canvas cleared and no image assigned.
            int count = databyte.Count();
            try
            {
                int[] dataintX = new int[count];
                int[] dataintY = new int[count];

                for (int i = 0; i < count; i++)
                {
                    dataintX[i] = databyte[i].X;
                    dataintY[i] = databyte[i].Y;

                }
                int drowpointX = (int)(sensorX + dataintX[264] * canvasWidth * K / 10000 + shiftX);
                int drowpointY = (int)(sensorY + dataintY[264] * canvasHeight * K / 10000 + shiftY);

                // The edge values use the same mapping as the points. For example, with sensorX
                // 20, shiftX 10, canvasWidth 600 and K 1, an edgeX1 of 2500 lands at 20 + 150 + 10
                // = 180 pixels.
                int edgeX11 = (int)(sensorX + edgeX1 * canvasWidth * K / 10000 + shiftX);
                int edgeX22 = (int)(sensorX + edgeX2 * canvasWidth * K / 10000 + shiftX);
                int edgeY11 = (int)(sensorY + edgeY1 * canvasHeight * K / 10000 + shiftY);
                int edgeY22 = (int)(sensorY + edgeY2 * canvasHeight * K / 10000 + shiftY);

                if (isDisplayDemarcateLine)
                {
                    //布1cm横线
                    for (int i = 10; i <= canvasWidth - 10; i++)
                    {
                        // The horizontal axis sits on the mapped origin row. The range check
                        // mainly drops it when that row falls outside the canvas.
                        int dotY = sensorY + shiftY;
                        if (dotY > 0 && dotY < canvasHeight && i > 0 && i < canvasWidth)
                        {
                            // A tick falls where the distance from the origin column is a multiple
                            // of xx, and the label is that distance in xx steps. With an origin
                            // column of 30 and xx of 60, i = 90 gives 1, and i = 30 gives 0.
                            // Columns left of the origin get negative labels, because C# remainder
                            // is zero for exact negative multiples too.
                            if ((i - shiftX - sensorX) % xx == 0)
                            {
                                grp.FillEllipse(Brushes.Green, i, dotY + 2, 2, 2);
                                int lineNumx = (i - shiftX - sensorX) / xx;
                                grp.DrawString(lineNumx + "", sfont, Brushes.Green, new Point(i + 2, dotY + 2));
                            }

                            grp.FillEllipse(Brushes.Green, i, dotY, 2, 2);
                        }
                    }

                    //布1cm列线
                    for (int i = 10; i <= canvasHeight - 10; i++)
                    {
                        // The vertical axis mirrors the horizontal one, using the origin column
                        // and yy spacing.
                        int dotX = sensorX + shiftX;
                        if (dotX > 0 && dotX < canvasWidth && i > 0 && i < canvasHeight)
                        {
                            if ((i - shiftY - sensorY) % yy == 0)
                            {
                                grp.FillEllipse(Brushes.Green, dotX + 2, i, 2, 2);
                                int lineNumy = (i - shiftY - sensorY) / yy;
                                grp.DrawString(lineNumy + "", sfont, Brushes.Green, new Point(dotX + 2, i + 2));
                            }

                            grp.FillEllipse(Brushes.Green, dotX, i, 2, 2);

                        }
                    }

                    //X正方向，左
                    for (int i = edgeX11; i <= edgeX22; i++)
                    {
                        int dotY = edgeY11;
                        if (dotY > 0 && dotY < canvasHeight && i > 0 && i < canvasWidth)
                        {
                            // The dash pattern depends on the absolute pixel coordinate, not the
                            // distance from the corner, so all four edges share the same phase. If
                            // edgeX11 exceeds edgeX22, the loop draws nothing.
                            if (i % 6 < 4)//4-1-4-1-4-1虚线
                            {
                                grp.FillEllipse(Brushes.Blue, i, dotY, 2, 2);
                            }
                        }
                    }

                    //X正方向线，右
                    for (int i = edgeX11; i <= edgeX22; i++)
                    {
                        int dotY = edgeY22;
                        if (dotY > 0 && dotY < canvasHeight && i > 0 && i < canvasWidth)
                        {
                            if (i % 6 < 4)//4-1-4-1-4-1虚线
                            {
                                grp.FillEllipse(Brushes.Blue, i, dotY, 2, 2);
                            }
                        }
                    }

                    //Y正方向线，上
                    for (int i = edgeY11; i <= edgeY22; i++)
                    {
                        int dotX = edgeX11;
                        if (dotX > 0 && dotX < canvasWidth && i > 0 && i < canvasHeight)
                        {
                            if (i % 6 < 4)//4-1-4-1-4-1虚线
                            {
                                grp.FillEllipse(Brushes.Blue, dotX, i, 2, 2);
                            }
                        }
                    }

                    //Y正方向线，下
                    for (int i = edgeY11; i <= edgeY22; i++)
                    {
                        int dotX = edgeX22;
                        if (dotX > 0 && dotX < canvasWidth && i > 0 && i < canvasHeight)
                        {
                            if (i % 6 < 4)//4-1-4-1-4-1虚线
                            {
                                grp.FillEllipse(Brushes.Blue, dotX, i, 2, 2);
                            }
                        }
                    }
                }

               


                // The per-point try keeps one bad conversion from stopping the remaining points.
                // The form's pointX and pointY fields are overwritten here and hold the last point
                // processed afterwards.
                for (int i = 0; i < count; i++)
                {
                    try
                    {
                        pointX = (int)(sensorX + dataintX[i] * canvasWidth * K / 10000 + shiftX);
                        pointY = (int)(sensorY + dataintY[i] * canvasHeight * K / 10000 + shiftY);
                        if (pointX > 0 && pointX < canvasWidth && pointY > 0 && pointY < canvasHeight)
                        {
                            grp.FillEllipse(Brushes.Red, pointX, pointY, 2, 2);
                        }
                    }
                    catch (SystemException)
                    {
                    }
                }

                // Assigning bmp is what makes the redraw visible. Any exception before this line
                // leaves it unassigned.
                pictureBoxDem.Image = bmp;

            }
            catch
            {

            }

        }



        //双激光器标定
        public void ref_imagedataDemarcateLR( int lx, List<LaserPoint> databyte)
        {

            // Only lx values 0 and 1 do anything; any other value neither stores nor draws.
            int count = databyte.Count();

            if (lx == 0)
            {
                // The left scan is only stored, not drawn. Its values stay in dataintXleft and
                // dataintYleft until the next lx 0 call and are drawn alongside the next right
                // scan. These copy loops sit outside any try, so a count larger than the arrays
                // throws to the caller.
                for (int i = 0; i < count; i++)
                {
                    dataintXleft[i] = databyte[i].X;
                    dataintYleft[i] = databyte[i].Y;

                }

            }
            else if (lx == 1)
            {
                for (int i = 0; i < count; i++)
                {
                    // Right-laser X is mirrored across backdata.WIDTH so both scans share one
                    // frame. For example, with WIDTH 5000, an X of 1200 becomes 3800, and the
                    // right laser's own zero lands at 5000.
                    dataintXright[i] = backdata.WIDTH - databyte[i].X;
                    dataintYright[i] = databyte[i].Y;
                }
            }

            // Drawing waits for the right scan so both halves appear together. A repeated lx 0
            // call only replaces the buffered left data.
            if (lx == 1)//右激光器图像画出来
            {
                grp.Clear(pictureBoxDem.BackColor);

                Int32 xx = (int)(canvasWidth * K / 10);//1cm对应的像素点长度
                Int32 yy = (int)(canvasHeight * K / 10);
                try
                {
                    if (isDisplayDemarcateLine)
                    {
                        for (int i = 10; i <= canvasWidth - 10; i++)
                        {
                            int dotY = sensorY + shiftY;
                            if (dotY > 0 && dotY < canvasHeight && i > 0 && i < canvasWidth)
                            {
                                if ((i - shiftX - sensorX) % xx == 0)
                                {
                                    grp.FillEllipse(Brushes.Green, i, dotY + 2, 2, 2);
                                    int lineNumx = (i - shiftX - sensorX) / xx;
                                    grp.DrawString(lineNumx + "", sfont, Brushes.Green, new Point(i + 2, dotY + 2));
                                }

                                grp.FillEllipse(Brushes.Green, i, dotY, 2, 2);

                            }
                        }

                        for (int i = 10; i <= canvasHeight - 10; i++)
                        {
                            int dotX = sensorX + shiftX;
                            if (dotX > 0 && dotX < canvasWidth && i > 0 && i < canvasHeight)
                            {

                                if ((i - shiftY - sensorY) % yy == 0)
                                {
                                    grp.FillEllipse(Brushes.Green, dotX + 2, i, 2, 2);
                                    int lineNumy = (i - shiftY - sensorY) / yy;
                                    grp.DrawString(lineNumy + "", sfont, Brushes.Green, new Point(dotX + 2, i + 2));
                                }

                                grp.FillEllipse(Brushes.Green, dotX, i, 2, 2);

                            }
                        }

                        //左激光器平面边缘部分
                        for (int i = 10; i <= canvasWidth - 10; i++)
                        {
                            // This horizontal line is offset from the origin row by the left
                            // laser's edgeY1 minus edgeY2, mapped with the same vertical scale as
                            // the points.
                            int dotY = (int)(sensorY + shiftY + (leftlaserinfo.edgeY1 - leftlaserinfo.edgeY2) * canvasHeight * K / 10000);
                            if (dotY > 0 && dotY < canvasHeight && i > 0 && i < canvasWidth)
                            {
                                grp.FillEllipse(Brushes.Green, i, dotY, 2, 2);
                            }
                        }

                        //右激光器边缘部分
                        for (int i = 10; i <= canvasHeight - 10; i++)
                        {
                            // This vertical line sits at the mapped position of backdata.WIDTH,
                            // where mirrored right-laser points with an original X of 0 are drawn.
                            int dotX = (int)(sensorX + shiftX + backdata.WIDTH * canvasWidth * K / 10000);
                            if (dotX > 0 && dotX < canvasWidth && i > 0 && i < canvasHeight)
                            {
                                grp.FillEllipse(Brushes.Green, dotX, i, 2, 2);
                            }
                        }

                    }

                   

                    // Both arrays are walked with the right scan's count. Left entries beyond it
                    // are not drawn, and if the left scan was shorter, older values still in the
                    // left arrays are drawn. Left points are red and right points are blue.
                    for (int i = 0; i < count; i++)
                    {
                        try
                        {
                            pointX = (int)(sensorX + dataintXleft[i] * canvasWidth * K / 10000 + shiftX);
                            pointY = (int)(sensorY + dataintYleft[i] * canvasHeight * K / 10000 + shiftY);
                            if (pointX > 0 && pointX < canvasWidth && pointY > 0 && pointY < canvasHeight)
                            {
                                grp.FillEllipse(Brushes.Red, pointX, pointY, 2, 2);
                            }

                            pointX = (int)(sensorX + dataintXright[i] * canvasWidth * K / 10000 + shiftX);
                            pointY = (int)(sensorY + dataintYright[i] * canvasHeight * K / 10000 + shiftY);
                            if (pointX > 0 && pointX < canvasWidth && pointY > 0 && pointY < canvasHeight)
                            {
                                grp.FillEllipse(Brushes.Blue, pointX, pointY, 2, 2);
                            }

                        }
                        catch (SystemException)
                        {
                        }
                    }

                    pictureBoxDem.Image = bmp;

                }
                catch
                {

                }
            }
        }


    }
}
