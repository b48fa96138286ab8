/*
 * Turns stored left and right laser scans into per-row vehicle measurements.
 * CaculateResultProcessLzr walks the rows in step with realFrontLength, realLeftFrontLength and
 * realRightFrontLength. For each row it keeps the points inside each sensor's edge window and
 * derives side gap, height, side-board height, the height found near the outermost point and
 * counts of track and filtered points, then appends them to a set of parallel result lists. It
 * also builds the contourToSaveData text, calls caculateResultTest and then sets testStatusByte to
 * 0. caculateZj turns a photoelectric on/off sequence into axle spacings, using the length
 * recorded at each off-to-on edge.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.Sockets;
using configIni;
using MatrixEquation;
using Emgu.CV;
using Emgu.CV.Structure;
using Emgu.CV.UI;
using SYS_MODEL;
using rod4plus;
using LedControl;
using System.Linq;
using VCM100login;
using System.Management;
using System.Drawing.Imaging;

namespace vehicleContour
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 计算或者结果处理线程，将实时数据存入列表，供计算结果
        /// </summary>
        private void CaculateResultProcessLzr()
        {
            // Both configurations are read at the start of every run and held in fields, so every
            // row in the loop below uses the same values.
            clysccs = configdataini.getClyscConfigIni();
            amendatorydata = configdataini.getAmendatoryConfigIni();

            // The row count comes from the left scan list only. If the right scans or the
            // front-length lists have fewer rows, a row past their end throws inside the try and
            // is skipped.
            int yxsj = leftSensorProcessData.Count();

            int i = 0;

            // 如果此类为车辆尺寸检测，使用长度数据，并进行过滤宽度和过滤点数
            // 如果此类为车辆高度检测，使用高度数据
            if (carTested.CLLX.StartsWith("H1A") || carTested.CLLX.StartsWith("H2A") || carTested.CLLX.StartsWith("H3A") || carTested.CLLX.StartsWith("H4A"))
            {
                // These two flags decide whether the filtered point counts at the 过滤点数 block are
                // computed, or whether 100 is stored for every row.
                isThisClysc = true;
                isThisClysgc = false;
            }
            else
            {
                if (carTested.CLLX.StartsWith("B1V") || carTested.CLLX.StartsWith("B2V") || carTested.CLLX.StartsWith("B3V"))
                {
                    isThisClysgc = true;
                    isThisClysc = false;
                }
                else
                {
                    isThisClysc = false;
                    isThisClysgc = false;
                }
            }

            // When LWH is false, nothing is appended to the result lists and the method goes
            // straight to caculateResultTest.
            if (carTested.LWH)
            {
                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：恢复数据");
                bool tmpZdBz = false;
                bool tmpZdBz1 = false;
                int haveWidthBZ = 0;
                int haveheightBZ = 0;

                // An empty or non-numeric standard leaves the value at 0. A value of 0 turns off
                // the matching over-limit flag in the manual-station block further down.
                if (carTested.WIDTHBZ != "")
                {
                    try
                    {
                        haveWidthBZ = int.Parse(carTested.WIDTHBZ);
                    }
                    catch
                    {
                        haveWidthBZ = 0;
                    }
                }
                if (carTested.HEIGHTBZ != "")
                {
                    try
                    {
                        haveheightBZ = int.Parse(carTested.HEIGHTBZ);
                    }
                    catch
                    {
                        haveheightBZ = 0;
                    }
                }
                // realFrontLength must be non-empty here: Min() sits outside the row try block.
                int minFrontLength = realFrontLength.Min();
                // IndexOf returns the first row that has the minimum, so with repeated minima the
                // earliest one is used.
                int minFrontIndex = realFrontLength.IndexOf(minFrontLength);
                // cha is the distance the front travelled from the start length down to its
                // minimum. perlength spreads it evenly over rows 0..minFrontIndex with integer
                // division. Example: STARTLENGTH 12000, minimum 2000 at index 4 gives cha 10000
                // and perlength 10000/5 = 2000.
                int cha = backdata.STARTLENGTH - realFrontLength.Min();
                int perlength = cha / (minFrontIndex + 1);
                int startlength = backdata.STARTLENGTH;
                // Simplified calculation applies only if it is enabled and at least
                // simpleCaculateXz front lengths were recorded. It then limits the loop to the
                // rows up to and including the minimum.
                bool cc = backdata.simpleCaculate && !(realFrontLength.Count() < backdata.simpleCaculateXz);
                if (cc)
                    yxsj = minFrontIndex+1;
                for (i = 0; i < yxsj; i++)
                {
                    try
                    {
                        if (cc)
                        {
                            // Thinning before the minimum row: a row is kept only if its length is
                            // at or below the running limit, and each kept row lowers the limit by
                            // 10. The row at minFrontIndex itself is always processed.
                            if(i<minFrontIndex)
                            {
                                // Example with startlength 12000: a row of 11950 is kept and the
                                // limit drops to 11990. A following row of 11995 is then skipped
                                // with the limit unchanged.
                                if (realFrontLength[i] > startlength)
                                    continue;
                                startlength -= 10;
                            }
                        }
                        // Per-row counters: zdCount1 and zdCount3 count right and left track-band
                        // points. zdCount2 and zdCount become 1 when the right or left width was
                        // taken under the removal rule.
                        int zdCount2 = 0;
                        int zdCount = 0;
                        int zdCount1 = 0;
                        int zdCount3 = 0;
                        // Each record holds the X values and the Y values, separated by ';', with
                        // comma-separated entries. A record without ';' throws and the row is
                        // skipped.
                        string onerecord = rightSensorProcessData[i];
                        string xdata = onerecord.Split(';')[0];
                        string ydata = onerecord.Split(';')[1];
                        int[] rightX = ToIntArray(xdata.Split(','));
                        int[] rightY = ToIntArray(ydata.Split(','));
                        // These lists are fields that are refilled for every row. After the loop
                        // they hold the points of the last row that was processed.
                        vehicleDataRightX.Clear();
                        vehicleDataRightY.Clear();
                        LaserDataRightX.Clear();
                        LaserDataRightY.Clear();
                        // j runs up to dataCount inclusive, so each array needs dataCount+1
                        // entries. A shorter array throws and the whole row is dropped by the
                        // catch.
                        for (int j = 0; j <= laserRight.dataCount; j++)
                        {
                            // LaserData keeps raw points in a window that reaches 100 past edgeY2.
                            // It is filled before the angle correction below, so it stores
                            // uncorrected X.
                            if (rightX[j] > rightlaserinfo.edgeX1 && rightX[j] < rightlaserinfo.edgeX2 && rightY[j] > rightlaserinfo.edgeY1 && rightY[j] < rightlaserinfo.edgeY2 + 100)
                            {
                                LaserDataRightX.Add(rightX[j]);
                                LaserDataRightY.Add(rightY[j]);
                            }
                            // The vehicle window stops 100 short of edgeY2, which drops the points
                            // LaserData keeps near that edge.
                            if (rightX[j] > rightlaserinfo.edgeX1 && rightX[j] < rightlaserinfo.edgeX2 && rightY[j] > rightlaserinfo.edgeY1 && rightY[j] < rightlaserinfo.edgeY2 - 100)
                            {
                                if (amendatorydata.bigangle)
                                {
                                    if (rightY[j] > amendatorydata.biganglelimity)
                                    {
                                        // k is the Y/X slope of the point. Between 1.5 and
                                        // biganglek, X is reduced in proportion to
                                        // (k-1)/(biganglek-1). Example: bigangleb 40, biganglek 3
                                        // and k 2 reduce X by 40*1/2 = 20. At or above biganglek
                                        // the full bigangleb is taken off.
                                        double k = rightY[j] * 1.0 / (rightX[j] * 1.0);
                                        if (k > 1.5 && k < amendatorydata.biganglek)
                                        {
                                            rightX[j] = (int)(rightX[j] - amendatorydata.bigangleb * (k - 1.0) / (amendatorydata.biganglek - 1.0));
                                        }
                                        else if (k >= amendatorydata.biganglek)
                                        {
                                            rightX[j] = (int)(rightX[j] - amendatorydata.bigangleb);
                                        }
                                    }
                                }
                                vehicleDataRightX.Add(rightX[j]);
                                vehicleDataRightY.Add(rightY[j]);
                            }
                            // Counts corrected points whose Y lies between TrackPointsHeightXz and
                            // 100 above edgeY2. The count is stored per row in
                            // vehicleActivePointsRight.
                            if (rightX[j] > rightlaserinfo.edgeX1 && rightX[j] < rightlaserinfo.edgeX2 && rightY[j] > rightlaserinfo.edgeY2 - backdata.TrackPointsHeightXz && rightY[j] < rightlaserinfo.edgeY2 - 100)
                            {
                                zdCount1++;
                            }
                        }
                        activePointRight = vehicleDataRightX.Count();
                        activePointRight = vehicleDataRightX.Count();
                        // With fewer than two points, the else branch stores the full WIDTH as the
                        // gap and zero for height, side board and gc height.
                        if (activePointRight >= 2)
                        {
                            // Height is measured from edgeY2 to the smallest Y. Example: edgeY2
                            // 4000 and minimum Y 1500 give 2500.
                            realRightHeight = vehicleDataRightY.Min();
                            realRightHeight = rightlaserinfo.edgeY2 - realRightHeight;
                            // For a vehicle taller than 1700 with the checkbox set, only points
                            // lower than 1600 above edgeY2 count toward the gap. The gap starts at
                            // WIDTH and drops to their smallest X. When no point qualifies, it
                            // stays at WIDTH.
                            if (checkBoxRemovePb.Checked && realRightHeight > 1700)
                            {
                                int realRightWidth1 = backdata.WIDTH;
                                if (activePointRight > 6)
                                {
                                    for (int jj = 0; jj < vehicleDataRightX.Count; jj++)
                                    {
                                        if ((rightlaserinfo.edgeY2 - vehicleDataRightY[jj]) < 1600)
                                        {
                                            if (vehicleDataRightX[jj] < realRightWidth1)
                                                realRightWidth1 = vehicleDataRightX[jj];
                                        }
                                    }
                                    zdCount2 = 1;
                                    realRightWidth = realRightWidth1;
                                }
                                else
                                    realRightWidth = backdata.WIDTH;
                            }
                            else
                            {
                                if (activePointRight > 6)
                                {
                                    // Without the removal rule, the gap is the smallest X of all
                                    // vehicle points. Six or fewer points fall back to WIDTH.
                                    realRightWidth = vehicleDataRightX.Min();
                                }
                                else
                                    realRightWidth = backdata.WIDTH;
                            }
                            // Side board and gc height need more than ten points. Otherwise both
                            // are reset to 0 below.
                            if (activePointRight > 10)
                            {
                                int rightMinX = vehicleDataRightX.Min();
                                int rightMaxX = vehicleDataRightX.Max();
                                int rightGcMinX = vehicleDataRightX.Min();
                                List<int> gcQgRightYdata = new List<int>();
                                List<int> sbIndex1RightYData = new List<int>();
                                List<int> sbIndex2RightYData = new List<int>();
                                for (int k = 0; k < vehicleDataRightX.Count(); k++)
                                {
                                    // The first list gathers Y values from the inner part, at
                                    // least 300 in from both the smallest and largest X. The
                                    // second gathers Y values from the outermost 300-wide strip.
                                    // The third takes points strictly beyond the smallest X and
                                    // closer than GcQgDistance to it.
                                    if (vehicleDataRightX[k] >= rightMinX + 300 && vehicleDataRightX[k] <= rightMaxX - 300)
                                        sbIndex1RightYData.Add(vehicleDataRightY[k]);
                                    if (vehicleDataRightX[k] >= rightMinX && vehicleDataRightX[k] <= rightMinX + 300)
                                        sbIndex2RightYData.Add(vehicleDataRightY[k]);
                                    if (vehicleDataRightX[k] > rightGcMinX && vehicleDataRightX[k] < rightGcMinX + backdata.GcQgDistance)
                                        gcQgRightYdata.Add(vehicleDataRightY[k]);
                                }
                                // When five or fewer points fall in the gc band, realRightGcHeight
                                // is not assigned here and keeps whatever value it already held.
                                if (gcQgRightYdata.Count() > 5)
                                {
                                    try
                                    {
                                        realRightGcHeight = rightlaserinfo.edgeY2 - gcQgRightYdata.Min();
                                    }
                                    catch
                                    {
                                        realRightGcHeight = 0;
                                    }
                                }
                                // The side board is the largest inner Y minus the smallest Y in
                                // the outer strip. Example: inner maximum 3200 and strip minimum
                                // 2600 give 600.
                                if (sbIndex1RightYData.Count > 5 && sbIndex2RightYData.Count > 1)// 加入数量限制
                                {
                                    try
                                    {
                                        int sbIndex21 = sbIndex2RightYData.Min();
                                        int sbIndex12 = sbIndex1RightYData.Max();
                                        realRightSideBoard = sbIndex12 - sbIndex21;
                                    }
                                    catch
                                    {
                                        realRightSideBoard = 0;
                                    }
                                }
                                else
                                {
                                    realRightSideBoard = 0;
                                }
                            }
                            else
                            {
                                realRightGcHeight = 0;
                                realRightSideBoard = 0;
                            }
                        }
                        else
                        {
                            realRightWidth = backdata.WIDTH;
                            realRightHeight = 0;
                            realRightSideBoard = 0;
                            realRightGcHeight = 0;
                        }

                        // The left scan goes through the same steps as the right one, using
                        // leftlaserinfo and the left-side fields.
                        string oneRecord = leftSensorProcessData[i];
                        string xData = oneRecord.Split(';')[0];
                        string yData = oneRecord.Split(';')[1];
                        int[] leftX = ToIntArray(xData.Split(','));
                        int[] leftY = ToIntArray(yData.Split(','));
                        vehicleDataLeftX.Clear();
                        vehicleDataLeftY.Clear();
                        LaserDataLeftX.Clear();
                        LaserDataLeftY.Clear();
                        // The bound comes from laserLeft.dataCount, so the left arrays need that
                        // count plus one entries.
                        for (int j = 0; j <= laserLeft.dataCount; j++)
                        {
                            if (leftX[j] > leftlaserinfo.edgeX1 && leftX[j] < leftlaserinfo.edgeX2 && leftY[j] > leftlaserinfo.edgeY1 && leftY[j] < leftlaserinfo.edgeY2 + 100)
                            {
                                LaserDataLeftX.Add(leftX[j]);
                                LaserDataLeftY.Add(leftY[j]);
                            }
                            if (leftX[j] > leftlaserinfo.edgeX1 && leftX[j] < leftlaserinfo.edgeX2 && leftY[j] > leftlaserinfo.edgeY1 && leftY[j] < leftlaserinfo.edgeY2 - 100)
                            {
                                if (amendatorydata.bigangle)
                                {
                                    if (leftY[j] > amendatorydata.biganglelimity)
                                    {
                                        double k = leftY[j] * 1.0 / (leftX[j] * 1.0);
                                        if (k > 1.5 && k < amendatorydata.biganglek)
                                        {
                                            leftX[j] = (int)(leftX[j] - amendatorydata.bigangleb * (k - 1.0) / (amendatorydata.biganglek - 1.0));
                                        }
                                        else if (k >= amendatorydata.biganglek)
                                        {
                                            leftX[j] = (int)(leftX[j] - amendatorydata.bigangleb);
                                        }
                                    }
                                }
                                vehicleDataLeftX.Add(leftX[j]);
                                vehicleDataLeftY.Add(leftY[j]);
                            }
                            // zdCount3 holds the left track-band count and is stored in
                            // vehicleActivePointsLeft, mirroring zdCount1 on the right.
                            if (leftX[j] > leftlaserinfo.edgeX1 && leftX[j] < leftlaserinfo.edgeX2 && leftY[j] > leftlaserinfo.edgeY2 - backdata.TrackPointsHeightXz && leftY[j] < leftlaserinfo.edgeY2 - 100)
                            {
                                zdCount3++;
                            }
                        }
                        activePointLeft = vehicleDataLeftX.Count();
                        activePointLeft = vehicleDataLeftX.Count();
                        if (activePointLeft >= 2)
                        {
                            realLeftHeight = vehicleDataLeftY.Min();
                            realLeftHeight = leftlaserinfo.edgeY2 - realLeftHeight;
                            // The removal rule for the left side uses the same 1700 and 1600
                            // limits as the right side. When it applies, zdCount is set to 1.
                            if (checkBoxRemovePb.Checked && realLeftHeight > 1700)
                            {
                                int realLeftWidth1 = backdata.WIDTH;
                                if (activePointLeft > 6)
                                {
                                    for (int jj = 0; jj < vehicleDataLeftX.Count; jj++)
                                    {
                                        if ((leftlaserinfo.edgeY2 - vehicleDataLeftY[jj]) < 1600)
                                        {
                                            if (vehicleDataLeftX[jj] < realLeftWidth1)
                                                realLeftWidth1 = vehicleDataLeftX[jj];
                                        }
                                    }
                                    zdCount = 1;
                                    realLeftWidth = realLeftWidth1;
                                }
                                else
                                    realLeftWidth = backdata.WIDTH;
                            }
                            else
                            {
                                if (activePointLeft > 6)
                                {
                                    realLeftWidth = vehicleDataLeftX.Min();
                                }
                                else
                                    realLeftWidth = backdata.WIDTH;
                            }
                            // As on the right, the left side-board and gc values need more than
                            // ten points.
                            if (activePointLeft > 10)
                            {
                                int leftMinX = vehicleDataLeftX.Min();
                                int leftMaxX = vehicleDataLeftX.Max();
                                int leftGcMinX = vehicleDataLeftX.Min();
                                List<int> gcQgLeftYdata = new List<int>();
                                List<int> sbIndex1LeftYData = new List<int>();
                                List<int> sbIndex2LeftYData = new List<int>();
                                for (int k = 0; k < vehicleDataLeftX.Count(); k++)
                                {
                                    if (vehicleDataLeftX[k] >= leftMinX + 300 && vehicleDataLeftX[k] <= leftMaxX - 300)
                                        sbIndex1LeftYData.Add(vehicleDataLeftY[k]);
                                    if (vehicleDataLeftX[k] >= leftMinX && vehicleDataLeftX[k] <= leftMinX + 300)
                                        sbIndex2LeftYData.Add(vehicleDataLeftY[k]);
                                    if (vehicleDataLeftX[k] > leftGcMinX && vehicleDataLeftX[k] < leftGcMinX + backdata.GcQgDistance)
                                        gcQgLeftYdata.Add(vehicleDataLeftY[k]);
                                }

                                // As on the right, with five or fewer band points realLeftGcHeight
                                // keeps its earlier value.
                                if (gcQgLeftYdata.Count() > 5)
                                {
                                    try
                                    {
                                        realLeftGcHeight = leftlaserinfo.edgeY2 - gcQgLeftYdata.Min();
                                    }
                                    catch
                                    {
                                        realLeftGcHeight = 0;
                                    }

                                }
                                if (sbIndex1LeftYData.Count > 5 && sbIndex2LeftYData.Count > 1)// 加入数量限制
                                {
                                    try
                                    {
                                        int sbIndex21 = sbIndex2LeftYData.Min();
                                        int sbIndex12 = sbIndex1LeftYData.Max();
                                        realLeftSideBoard = sbIndex12 - sbIndex21;
                                    }
                                    catch
                                    {
                                        realLeftSideBoard = 0;
                                    }
                                }
                                else
                                {
                                    realLeftSideBoard = 0;
                                }
                            }
                            else
                            {
                                realLeftGcHeight = 0;
                                realLeftSideBoard = 0;
                            }
                        }
                        else
                        {
                            realLeftWidth = backdata.WIDTH;
                            realLeftHeight = 0;
                            realLeftSideBoard = 0;
                            realLeftGcHeight = 0;
                        }
                        // Each row that gets this far appends one entry to each of these parallel
                        // lists, so entries with the same index describe the same row.
                        vehicleLeftWidth.Add(realLeftWidth);
                        vehicleLeftHeight.Add(realLeftHeight);
                        vehicleRightWidth.Add(realRightWidth);
                        vehicleRightHeight.Add(realRightHeight);
                        // Vehicle width is the full WIDTH minus both side gaps. Example: WIDTH
                        // 4000 with gaps 800 and 700 gives 2500.
                        vehicleWidth.Add(backdata.WIDTH - realLeftWidth - realRightWidth);
                        // Front lengths still equal to STARTLENGTH are replaced by a straight-line
                        // estimate. Example with STARTLENGTH 12000 and perlength 2000: row 2
                        // becomes 8000. This writes back into the source lists as well.
                        if (backdata.IsFrontShort)
                        {
                            if (realFrontLength[i] == backdata.STARTLENGTH)
                                realFrontLength[i] = backdata.STARTLENGTH - i * perlength;
                            if (realLeftFrontLength[i] == backdata.STARTLENGTH)
                                realLeftFrontLength[i] = backdata.STARTLENGTH - i * perlength;
                            if (realRightFrontLength[i] == backdata.STARTLENGTH)
                                realRightFrontLength[i] = backdata.STARTLENGTH - i * perlength;
                        }
                        vehicleFrontLength.Add(realFrontLength[i]);
                        vehicleLeftFrontLength.Add(realLeftFrontLength[i]);
                        vehicleRightFrontLength.Add(realRightFrontLength[i]);
                        vehicleLeftPoints.Add(activePointLeft);
                        vehicleRightPoints.Add(activePointRight);
                        vehicleLeftSideBoard.Add(realLeftSideBoard);
                        vehicleRightSideBoard.Add(realRightSideBoard);
                        vehicleActivePointsLeft.Add(zdCount3);
                        vehicleActivePointsRight.Add(zdCount1);
                        // The same StartPoints value is stored for every row.
                        vehicleActivePointsFront.Add(backdata.StartPoints);
                        vehicleHasPpLeft.Add(zdCount);
                        vehicleHasPpRight.Add(zdCount2);
                        // Height set to "L" selects the left gc height. Any other value selects
                        // the right one.
                        if (backdata.Height == "L")
                        {
                            vehicleGcHeightList.Add(realLeftGcHeight);
                        }
                        else
                        {
                            vehicleGcHeightList.Add(realRightGcHeight);
                        }
                        // Filtered point counts are computed only for the two detected vehicle
                        // classes and only within the configured front-length range. Every other
                        // row records 100 for both sides.
                        if (isThisClysc || isThisClysgc)
                        {
                            // 过滤点数计算：Begin
                            if (realFrontLength[i] >= clysccs.计算开始位置 && realFrontLength[i] <= clysccs.计算结束位置)
                            {
                                if (activePointRight >= 2)
                                {
                                    List<int> xIndex = new List<int>();
                                    List<int> yIndex = new List<int>();
                                    for (int i1 = 0; i1 < vehicleDataRightX.Count(); i1++)
                                    {
                                        int number1 = 0;
                                        for (int i2 = 0; i2 < vehicleDataRightX.Count(); i2++)
                                        {
                                            // Squared distances are compared, so no square root is
                                            // taken. Example with 滤波宽度 50: points (0,0) and
                                            // (30,40) are at squared distance 2500, which is not
                                            // below 2500, so they are not neighbours.
                                            if (i2 != i1 && (vehicleDataRightX[i2] - vehicleDataRightX[i1]) * (vehicleDataRightX[i2] - vehicleDataRightX[i1]) + (vehicleDataRightY[i2] - vehicleDataRightY[i1]) * (vehicleDataRightY[i2] - vehicleDataRightY[i1]) < clysccs.滤波宽度 * clysccs.滤波宽度)
                                            {
                                                number1++;
                                                // A point is counted once it has 滤波点数 neighbours,
                                                // and its inner loop then stops. The stored value is
                                                // the number of such points. yIndex is filled but
                                                // not read.
                                                if (number1 >= clysccs.滤波点数)
                                                {
                                                    xIndex.Add(vehicleDataRightX[i1]);
                                                    yIndex.Add(vehicleDataRightY[i1]);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    vehicleClyscPointsRight.Add(xIndex.Count);
                                }
                                else
                                {
                                    vehicleClyscPointsRight.Add(0);
                                }
                                if (activePointLeft >= 2)
                                {
                                    // The left side is counted the same way, using
                                    // vehicleDataLeftX/Y.
                                    List<int> xIndex = new List<int>();
                                    List<int> yIndex = new List<int>();
                                    for (int i1 = 0; i1 < vehicleDataLeftX.Count(); i1++)
                                    {
                                        int number1 = 0;
                                        for (int i2 = 0; i2 < vehicleDataLeftX.Count(); i2++)
                                        {
                                            if (i2 != i1 && (vehicleDataLeftX[i2] - vehicleDataLeftX[i1]) * (vehicleDataLeftX[i2] - vehicleDataLeftX[i1]) + (vehicleDataLeftY[i2] - vehicleDataLeftY[i1]) * (vehicleDataLeftY[i2] - vehicleDataLeftY[i1]) < clysccs.滤波宽度 * clysccs.滤波宽度)
                                            {
                                                number1++;
                                                if (number1 >= clysccs.滤波点数)
                                                {
                                                    xIndex.Add(vehicleDataLeftX[i1]);
                                                    yIndex.Add(vehicleDataLeftY[i1]);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    vehicleClyscPointsLeft.Add(xIndex.Count);
                                }
                                else
                                {
                                    vehicleClyscPointsLeft.Add(0);
                                }
                            }
                            else
                            {
                                // 100 is stored for rows outside the configured calculation range.
                                vehicleClyscPointsLeft.Add(100);
                                vehicleClyscPointsRight.Add(100);
                            }
                            // 过滤点数计算：End
                        }
                        else
                        {
                            vehicleClyscPointsLeft.Add(100);
                            vehicleClyscPointsRight.Add(100);
                        }

                        // Flags are set only at a manual station. Otherwise both keep their
                        // earlier values, which start as false.
                        if (stationinfdata.isManu)
                        {
                            // The width flag is checked only once the front length is below
                            // STARTLENGTH minus GlassesLength. It is set when the compensated
                            // width exceeds WIDTHBZ.
                            if (realFrontLength[i] < backdata.STARTLENGTH - backdata.GlassesLength)
                            {
                                if (haveWidthBZ != 0 && (backdata.WIDTH - realLeftWidth - realRightWidth + amendatorydata.Vehiclewidthcompensation > haveWidthBZ))
                                {
                                    tmpZdBz = true;
                                }
                                else
                                {
                                    tmpZdBz = false;
                                }
                            }
                            else
                            {
                                tmpZdBz = false;
                            }
                            // The height flag uses the left height alone, plus the height
                            // compensation, compared against HEIGHTBZ.
                            if (haveheightBZ != 0 && (realLeftHeight + amendatorydata.Vehicleheightcompensation > haveheightBZ))
                            {
                                tmpZdBz1 = true;
                            }
                            else
                            {
                                tmpZdBz1 = false;
                            }
                        }
                        // Each row appends one text line: "row:" and the front length, then the
                        // raw left X, left Y, right X and right Y lists, then Y/N for the width
                        // flag and Y/N for the height flag, ending with CRLF.
                        contourToSaveData = contourToSaveData + "row:" + realFrontLength[i] + ";" + string.Join(",", LaserDataLeftX) + ";" + string.Join(",", LaserDataLeftY) + ";" + string.Join(",", LaserDataRightX) + ";" + string.Join(",", LaserDataRightY) + ";" + (tmpZdBz == true ? "Y" : "N") + ";" + (tmpZdBz1 == true ? "Y" : "N") + "\r\n";

                    }
                    catch
                    {
                        // Any exception in a row drops the rest of that row and moves on. Entries
                        // already appended for that row remain in the lists.
                        continue;

                    }
                }
            }
            else
            {
                ini.INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：未检测外廓尺寸");
            }

            // caculateResultTest runs whether or not outline data was processed. testStatusByte is
            // set to 0 only after it returns.
            caculateResultTest();

            testStatusByte = 0;
        }

        /// <summary>
        /// 计算轴距
        /// </summary>
        /// <param name="lengthlist"></param>
        /// <param name="gdlist"></param>
        /// <param name="zs"></param>
        /// <returns></returns>
        private List<int> caculateZj(List<int> lengthlist, List<bool> gdlist, int zs)
        {
            // zs is used only in this log line.
            ini.INIIO.saveLogInf(carTested.CLHP + "_计算轴距:单光电测试算法|轴数：" + zs);
            List<int> zj = new List<int>();
            List<int> zjlist = new List<int>();
            try
            {
                List<bool> filterGd = new List<bool>();
                // The smoothed sequence from filter, with the argument 5, is what is logged and
                // scanned.
                filterGd = filter(gdlist, 5);
                ini.INIIO.saveLogInf(carTested.CLHP + "_光电对应长度数据:" + string.Join(",", lengthlist));
                ini.INIIO.saveLogInf(carTested.CLHP + "_光电数据:" + string.Join(",", filterGd));
                // Each off-to-on edge records the length at the row just before the edge, so
                // lengthlist must line up index by index with gdlist.
                for (int i = 0; i < filterGd.Count - 1; i++)
                {
                    if (filterGd[i] == false && filterGd[i + 1] == true)
                    {
                        zj.Add(lengthlist[i]);
                    }
                }

                // With fewer than two edges, no spacing can be formed and an empty list is
                // returned.
                if (zj.Count >= 2)
                {
                    int aa = zj.Count - 1;
                    int[] bb = new int[aa];
                    string sssppp = "";
                    for (int i = 0; i < zj.Count - 1; i++)
                    {
                        // Each spacing is the earlier recorded length minus the next one. Example:
                        // edges at 9000, 6000 and 2000 give 3000 and 4000.
                        zjlist.Add(zj[i] - zj[i + 1]);
                        bb[i] = zj[i] - zj[i + 1];
                    }
                    for (int i = 0; i < bb.Count(); i++)
                    {
                        // The "00000" format pads each spacing to five digits for the log, so 3000
                        // is written as 03000.
                        sssppp = sssppp + bb[i].ToString("00000") + " ";
                    }
                    ini.INIIO.saveLogInf(carTested.CLHP + "_轴距数组[轴数-1]数据:" + sssppp);
                }
                return zjlist;
            }
            catch (SystemException e)
            {
                // On a SystemException the error is logged and whatever zjlist holds so far is
                // returned.
                ini.INIIO.saveLogInf(carTested.CLHP + "_轴距计算出错:" + e.Message);
                return zjlist;
            }
        }


    }
}
